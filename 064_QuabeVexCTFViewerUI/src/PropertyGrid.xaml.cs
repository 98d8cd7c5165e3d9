/*
 * Builds a categorised property list from any object by reflection and hands it to the grid's
 * bound item collection. Setting SelectedObject, through the dependency property callback,
 * rebuilds the rows. Only public properties that carry both a CategoryAttribute and a
 * DisplayNameAttribute show up. Rows come out in category order and then property-name order: a
 * header row for each category, one row for each property, and, for List<NameValuePair>
 * properties, one indented child row for each pair.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Interaction logic for PropertyGrid.xaml
    /// </summary>
    public partial class PropertyGrid : ContentControl
    {
        public static DependencyProperty SelectedObjectProperty;

        static PropertyGrid()
        {
            // The change callback is what turns every new SelectedObject value into a rebuild
            // through BindTo.
            SelectedObjectProperty = DependencyProperty.Register("SelectedObject", typeof(object), typeof(PropertyGrid), new PropertyMetadata(3, propertyChangedCallBack));
        }
        PropertyGridItemCollection collection = new PropertyGridItemCollection();
        List<Control> controls = new List<Control>();

        public PropertyGrid()
        {
            InitializeComponent();
        }

        public PropertyGridItemCollection DataCollection
        {
            get
            {
                return collection;
            }
        }


        /// <summary>
        /// The "as" cast yields null if the dependency object is not a PropertyGrid.
        /// </summary>
        private static void propertyChangedCallBack(DependencyObject property, DependencyPropertyChangedEventArgs args)
        {
            (property as PropertyGrid).BindTo(args.NewValue);
        }

        public object SelectedObject
        {
            get
            {
                return GetValue(SelectedObjectProperty);
            }
            set
            {
                SetValue(SelectedObjectProperty, value);
            }
        }

        private void BindTo(object o)
        {
            // A null selection returns before anything is built, so the rows from the last bound
            // object stay in place.
            if (o == null)
            {
                return;
            }

            // CategoryAttribute compares equal by its category text, so properties with the same
            // category land in one list even when their attribute instances differ.
            Dictionary<CategoryAttribute, List<PropertyInfo>> cats = new Dictionary<CategoryAttribute, List<PropertyInfo>>();
            foreach (var property in o.GetType().GetProperties())
            {
                // Properties with no category attribute are skipped and never shown.
                var cat = property.GetCustomAttributes(typeof(CategoryAttribute), true).FirstOrDefault() as CategoryAttribute;
                if (cat != null)
                {
                    if (!cats.ContainsKey(cat))
                    {
                        cats.Add(cat, new List<PropertyInfo>());
                    }
                    cats[cat].Add(property);
                }
            }

            List<CategoryAttribute> cs = cats.Keys.OrderBy(c => c.Category).ToList();

            PropertyGridItemCollection cc = new PropertyGridItemCollection();
            foreach (var c in cs)
            {
                // A category header has no parent, which PropertyGridItem treats as a category,
                // and its value and description are empty.
                var pgi = new PropertyGridItem(null, c.Category, "", "");
                cc.Add(pgi);
                foreach (var property in cats[c].OrderBy(p => p.Name).ToList())
                {
                    var da = property.GetCustomAttributes(typeof(DisplayNameAttribute), true).FirstOrDefault() as DisplayNameAttribute;
                    // A categorised property with no DisplayNameAttribute is left out of its
                    // category.
                    if (da != null)
                    {
                        string description = "";
                        var descriptionAttribute = property.GetCustomAttributes(typeof(DescriptionAttribute), true).FirstOrDefault() as DescriptionAttribute;
                        if (descriptionAttribute != null)
                        {
                            description = descriptionAttribute.Description;
                        }
                        string value = "";

                        // A list property gets an empty value on its own row; its contents become
                        // child rows below it.
                        if (property.PropertyType != typeof(List<NameValuePair>))
                        {
                            // A null property value shows as an empty string.
                            value = (property.GetValue(o, null) ?? "").ToString();
                        }

                        PropertyGridItem item = new PropertyGridItem(pgi, da.DisplayName, value, description);
                        cc.Add(item);

                        if (property.PropertyType == typeof(List<NameValuePair>))
                        {
                            var nameValueList = property.GetValue(o, null) as List<NameValuePair>;
                            foreach (var nameValuePair in nameValueList ?? new List<NameValuePair>())
                            {
                                // Each pair becomes a child of the property row, indented by three
                                // spaces; a null list adds no children, so the row stands alone.
                                cc.Add(new PropertyGridItem(item, "   " + nameValuePair.Name, nameValuePair.Value, ""));
                            }
                        }
                    }
                }
            }
            // The whole new list replaces the bound collection's contents in one call, rather than
            // item by item.
            collection.ReplaceItems(cc);
            cc.Clear();
        }
    }

    /// <summary>
    /// Holds one name and value pair that PropertyGrid shows as an indented child row beneath a
    /// list property.
    /// </summary>
    public struct NameValuePair
    {
        public string Name;
        public string Value;

        public NameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
