/*
 * Builds two fixed collections of category and number pairs, five items each, when the view model
 * is constructed, and exposes them as observable collections together with a selected item that
 * can hold any object. Nothing in the shown code adds to or removes from the collections after
 * construction.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace TestApplication
{
    public class TestPageViewModel
    {
        #region Properties
        /// <summary>
        /// Both collections are assigned only in the constructor. The private setter keeps outside
        /// code from replacing them, but items can still be added through the collection itself.
        /// </summary>
        public ObservableCollection<TestClass> Image1 { get; private set; }
        public ObservableCollection<TestClass> Image2 { get; private set; }
        #endregion

        /// <summary>
        /// Backing field for SelectedItem. It starts null, so nothing is selected until the setter
        /// is called.
        /// </summary>
        private object selectedItem = null;
        #region Constructor

        public TestPageViewModel()
        {
            this.Image1= new ObservableCollection<TestClass>();

            this.Image1.Add(new TestClass() { Category = "Globalization", Number = 75});
            this.Image1.Add(new TestClass() { Category = "Features", Number = 2 });
            this.Image1.Add(new TestClass() { Category = "ContentTypes", Number = 12 });
            this.Image1.Add(new TestClass() { Category = "Correctness", Number = 83 });
            this.Image1.Add(new TestClass() { Category = "Best Practices", Number = 29 });

            this.Image2 = new ObservableCollection<TestClass>();

            this.Image2.Add(new TestClass() { Category = "Ventas", Number = 65 });
            this.Image2.Add(new TestClass() { Category = "Compras", Number = 15 });
            this.Image2.Add(new TestClass() { Category = "Contribuyente", Number = 10 });
            this.Image2.Add(new TestClass() { Category = "Cartera", Number = 52 });
            this.Image2.Add(new TestClass() { Category = "cotizacion", Number = 12 });
        }

        /// <summary>
        /// Accepts an object of any type and returns it unchanged. Nothing ties it to the items in
        /// Image1 or Image2.
        /// </summary>
        public object SelectedItem
        {
          get { return selectedItem; }
          set { selectedItem = value; }
        }
        #endregion
    }

    /// <summary>
    /// A plain pair of a text label and an integer value, used as the element type of both
    /// collections.
    /// </summary>
    public class TestClass
    {

        #region Properties
        public string Category { get; set; }
        public int Number { get; set; }
        #endregion
    }

}
