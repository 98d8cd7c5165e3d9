/*
 * Draws the tree row for one machine: an expand button, a vertical connector line when the row is
 * expanded, and the label "Machine" followed by the machine name. All of these are shifted right
 * to where the tree's "t" column starts. The machine name is also the tooltip text. A right-click
 * opens the tree's shared CollapseToProcessesMenu at the pointer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;


using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    class MachineTreeItemVisual : TreeItemVisual, IToolTip
    {
        private MachineInfo mi;
        private ToolTip tooltip = new ToolTip();

        public MachineTreeItemVisual(ProcessThreadTreeView tree, MachineInfo machineInfo) : base(tree)
        {
            mi = machineInfo;
            // item must be set before Render because Render reads item.Collapsed.
            item = mi;
            this.Render();
        }

        protected override void Render()
        {
            // The expand button is created once, and later renders only change its transform so it
            // follows the current X of the "t" column.
            if (expandButton == null)
            {
                expandButton = new ExpandButton(this, indent, RowHeight / 2);
                this.Children.Add(expandButton);
            }

            double offset = Tree.GetColumnRowExtent("t").X;
            expandButton.Transform = new TranslateTransform(offset, 0);

            drawingContext = RenderOpen();
            // The line runs from the middle of the row down to its bottom edge and is drawn only
            // when the row is expanded.
            if (!item.Collapsed)
                drawingContext.DrawLine(blackPen, new Point(offset + indent, RowHeight / 2), new Point(offset + indent, RowHeight));


            FormattedText text = GetFormattedText("Machine " + mi.Name);

            // The white box starts at the label and is 1000 wide, covering whatever lies under the
            // text in the row.
            drawingContext.DrawRectangle(Brushes.White, null, new Rect(offset + indent + expandButtonWidth, RowHeight / 2 - text.Height / 2, 1000, RowHeight));
            drawingContext.DrawText(text, new Point(offset + indent + expandButtonWidth, RowHeight / 2 - text.Height / 2));

            drawingContext.Close();
        }

        #region IToolTip Members

        public string Text
        {
            get
            {
                return mi.Name;
            }
        }

        #endregion

        public override void MouseDown(MouseEventArgs e)
        {
            base.MouseDown(e);

            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu contextMenu = (ContextMenu)Tree.Resources["CollapseToProcessesMenu"];
                // With RelativePoint the offsets are measured from PlacementTarget's top-left
                // corner, so the pointer position is taken relative to Tree.
                contextMenu.Placement = PlacementMode.RelativePoint;
                contextMenu.PlacementTarget = Tree;
                contextMenu.HorizontalOffset = e.GetPosition(Tree).X;
                contextMenu.VerticalOffset = e.GetPosition(Tree).Y;
                contextMenu.IsOpen = true;
            }
        }

    }
}
