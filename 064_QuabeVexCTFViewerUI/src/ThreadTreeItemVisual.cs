/*
 * Draws the tree row for one thread: connector lines, an expand button, and a "Thread <id>" label
 * one indent level deeper than its process row. Like the process row, it stores the thread as the
 * base item and renders in its constructor, using the "t" column's left edge as x.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    class ThreadTreeItemVisual : TreeItemVisual
    {
        ThreadInfo ti;

        public ThreadTreeItemVisual(ProcessThreadTreeView tree, ThreadInfo threadInfo)
            : base(tree)
        {
            ti = threadInfo;
            item = ti;
            Render();
        }

        protected override void Render()
        {
            if (expandButton == null)
            {
                expandButton = new ExpandButton(this, indent * 3, RowHeight / 2);
                Children.Add(expandButton);
            }

            double x = Tree.GetColumnRowExtent("t").X;

            drawingContext = RenderOpen();

            expandButton.Transform = new TranslateTransform(x, 0);

            if (!item.Collapsed)
            {
                drawingContext.DrawLine(blackPen, new Point(x + indent * 3, RowHeight / 2), new Point(x + indent * 3, RowHeight));
            }

            // This line carries the process-level connector past the thread row when more
            // processes follow, keeping the process column's line unbroken.
            if (ti.Process.Machine.NextProcess(ti.Process) != null)
            {
                double y2 = RowHeight;
                drawingContext.DrawLine(blackPen, new Point(x + indent, 0), new Point(x + indent, y2));
            }

            double y1 = RowHeight;
            // The last thread of its process gets a half-height line for an └ shape; other threads
            // draw it over the full row to meet the next thread.
            if (ti.Process.NextThread(ti) == null)
            {
                y1 = y1 / 2;
            }
            drawingContext.DrawLine(blackPen, new Point(x + indent * 2, 0), new Point(x + indent * 2, y1));
            drawingContext.DrawLine(blackPen, new Point(x + indent * 2, RowHeight / 2), new Point(x + indent * 3, RowHeight / 2));

            // The id is cast to uint so it prints as an unsigned number; the label starts at x +
            // 75 (three indents plus the button width).
            FormattedText threadHeader = GetFormattedText("Thread " + ((uint)ti.Id).ToString());
            drawingContext.DrawText(threadHeader, new Point(x + indent * 3 + expandButtonWidth, RowHeight / 2 - threadHeader.Height / 2));

            drawingContext.Close();
        }

    }
}
