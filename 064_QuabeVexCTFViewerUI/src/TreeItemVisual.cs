using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Base for the process, thread and trace entry tree rows, each drawn as a WPF DrawingVisual.
    /// It holds the state they share: the tree, the item the row shows, the open drawing context,
    /// the expand button, and static pens, icons, font and indent sizes. Subclasses set item and
    /// call Render in their constructors. Render must open drawingContext with RenderOpen and close
    /// it, since drawing helpers use that field. ExpandCollapse and Redraw keep the expand button's
    /// look matched to the item's Collapsed state.
    /// </summary>
    public abstract class TreeItemVisual : DrawingVisual, IMouseDown
    {
        protected ITreeItem item;
        protected DrawingContext drawingContext;
        protected static int indent = 20;
        /// <summary>
        /// One static pen is used by every row; the static constructor makes it dashed, so all
        /// connector lines are dotted.
        /// </summary>
        protected static System.Windows.Media.Pen blackPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, 1);
        protected static System.Windows.Media.Pen bluePen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.CornflowerBlue, 1);
        protected ExpandButton expandButton;
        protected ProcessThreadTreeView tree;
        protected static int expandButtonWidth = 15;
        protected static BitmapImage errorImage = new BitmapImage(new Uri("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/error.bmp"));
        protected static BitmapImage debugImage = new BitmapImage(new Uri("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/debug.bmp"));
        protected static BitmapImage warningImage = new BitmapImage(new Uri("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/warning.bmp"));
        protected static Typeface typeFace = new Typeface("Lucida Console");
        /// <summary>
        /// This public flag is never read or written in the code here.
        /// </summary>
        public bool invalidate;
        protected bool isDataLoaded = true;

        static TreeItemVisual()
        {
            // Dashes of 2 units on, 2 off, with an offset of 1, set once before any row draws.
            blackPen.DashStyle = new DashStyle(new double[] { 2, 2 }, 1);
        }

        public TreeItemVisual(ProcessThreadTreeView tree)
        {
            this.tree = tree;
        }

        /// <summary>
        /// Every row's text is 12-unit Lucida Console in black, laid out in the current culture.
        /// </summary>
        protected FormattedText GetFormattedText(string text)
        {
            return new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture,
                                        FlowDirection.LeftToRight, typeFace, 12,
                                        Brushes.Black);
        }

        public ProcessThreadTreeView Tree
        {
            get
            {
                return tree;
            }
        }

        /// <summary>
        /// Rows without an expand button cannot expand. The tree must toggle the item first,
        /// because the button is drawn from the item's state afterward.
        /// </summary>
        public void ExpandCollapse()
        {
            if (expandButton == null)
            {
                return;
            }

            Tree.ExpandCollapseItem(item);

            if (item.Collapsed)
            {
                expandButton.RenderCollapsed();
            }
            else
            {
                expandButton.RenderExpanded();
            }
        }

        /// <summary>
        /// Re-renders the row and redraws the button to match the current Collapsed state, for rows
        /// whose item changed state outside ExpandCollapse.
        /// </summary>
        public void Redraw()
        {
            Render();
            if (expandButton != null)
            {
                if (item.Collapsed)
                {
                    expandButton.RenderCollapsed();
                }
                else
                {
                    expandButton.RenderExpanded();
                }
            }
        }

        public ITreeItem Item
        {
            get
            {
                return item;
            }
        }

        public static double RowHeight
        {
            get
            {
                return ProcessThreadTreeView.RowHeight;
            }
        }

        public bool IsDataLoaded
        {
            get
            {
                return isDataLoaded;
            }
        }

        /// <summary>
        /// The default reports data as always loaded; TraceEntryTreeItemVisual has its own
        /// Update(TraceEntry) that can return false.
        /// </summary>
        public virtual bool Update()
        {
            return true;
        }

        /// <summary>
        /// A click on a row selects its item in the tree; overrides call this first and then add
        /// their own behaviour.
        /// </summary>
        public virtual void MouseDown(System.Windows.Input.MouseEventArgs e)
        {
            Tree.SelectedItem = Item;
        }

        protected abstract void Render();

    }
}
