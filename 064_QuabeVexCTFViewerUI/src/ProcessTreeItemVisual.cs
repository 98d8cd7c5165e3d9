/*
 * Draws the tree row for one process as dashed connector lines, an expand button and a "Process
 * <id> <name>" header, all shifted right by the left edge of the tree's "t" column. The
 * constructor stores the process as the base class's item and renders at once. The row also gives
 * the process command line as tooltip text. A right-click opens the tree's "CollapseToThreadsMenu"
 * at the click point, after the base class has selected the row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    class ProcessTreeItemVisual : TreeItemVisual, IToolTip
    {
        ProcessInfo pi;
        ToolTip tooltip = new ToolTip();

        public ProcessTreeItemVisual(ProcessThreadTreeView tree, ProcessInfo processInfo)
            : base(tree)
        {
            pi = processInfo;
            item = pi;
            Render();
        }

        protected override void Render()
        {
            if (expandButton == null)
            {
                // The button is created once and reused on later renders; it sits indent * 2
                // across and half a row down, and the translation below moves it into the "t"
                // column.
                expandButton = new ExpandButton(this, TreeItemVisual.indent * 2, TreeItemVisual.RowHeight / 2);
                Children.Add(expandButton);
            }

            double x = Tree.GetColumnRowExtent("t").X;

            expandButton.Transform = new TranslateTransform(x, 0);

            drawingContext = RenderOpen();

            // An expanded process gets a stub from mid-row to the row's bottom at x + 40, which
            // joins the connector lines of its thread rows.
            if (!item.Collapsed)
            {
                drawingContext.DrawLine(blackPen, new Point(x + indent * 2, RowHeight / 2), new Point(x + indent * 2, RowHeight));
            }

            double y1 = RowHeight;
            // For the machine's last process the vertical line stops at mid-row, which gives an └
            // shape; any other process draws it over the full row height so it meets the next
            // process row.
            if (pi.Machine.NextProcess(pi) == null)
            {
                y1 = y1 / 2;
            }

            drawingContext.DrawLine(blackPen, new Point(x + indent, 0), new Point(x + indent, y1));
            drawingContext.DrawLine(blackPen, new Point(x + indent, RowHeight / 2), new Point(x + indent * 2, RowHeight / 2));

            FormattedText processHeader = GetFormattedText("Process " + pi.Id.ToString() + " " + pi.ProcessName);
            // A 1000-wide white rectangle is painted behind the header first; with indent 20 and
            // button width 15 the text starts at x + 55.
            drawingContext.DrawRectangle(Brushes.White, null, new Rect(x + indent * 2 + expandButtonWidth, RowHeight / 2 - processHeader.Height / 2, 1000, RowHeight));
            drawingContext.DrawText(processHeader, new Point(x + indent * 2 + expandButtonWidth, RowHeight / 2 - processHeader.Height / 2));

            drawingContext.Close();
        }

        public string Text
        {
            get
            {
                return pi.GetCommandLine();
            }
        }

        public override void MouseDown(System.Windows.Input.MouseEventArgs e)
        {
            base.MouseDown(e);

            if (e.RightButton == MouseButtonState.Pressed)
            {
                ContextMenu contextMenu = (ContextMenu)Tree.Resources["CollapseToThreadsMenu"];
                contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.RelativePoint;
                contextMenu.PlacementTarget = Tree;
                contextMenu.HorizontalOffset = e.GetPosition(Tree).X;
                contextMenu.VerticalOffset = e.GetPosition(Tree).Y;
                contextMenu.IsOpen = true;
            }
        }

    }
}
