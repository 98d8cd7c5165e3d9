/*
 * Draws a 10 by 10 expand or collapse glyph centered on a given point in a tree row, choosing the
 * image from the row item's Collapsed state when it is built. A click is passed to the button's
 * visual parent, not to the stored row, and that parent toggles expansion. Redrawing with the
 * other image is left to whoever calls RenderCollapsed or RenderExpanded.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace QuabeVex.CTF.Viewer.UI
{
    public class ExpandButton : DrawingVisual, IMouseDown
    {
        static BitmapImage collapsedImage = new BitmapImage(new System.Uri("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/collapsed.bmp"));
        static BitmapImage expandedImage = new BitmapImage(new System.Uri("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/expanded.bmp"));

        TreeItemVisual rowItem;
        double xCenter;
        double yCenter;
        public ExpandButton(TreeItemVisual rowItem, int xCenter, double yCenter)
        {
            this.rowItem = rowItem;
            this.xCenter = xCenter;
            this.yCenter = yCenter;
            if (rowItem.Item.Collapsed)
                RenderCollapsed();
            else
                RenderExpanded();
        }

        public void RenderCollapsed()
        {
            DrawingContext drawingContext = RenderOpen();
            // The point is moved back by half the bitmap's own size; e.g. center (20, 10) with a
            // 10 by 10 bitmap draws at x 15..25 and y 5..15.
            Rect rect = new Rect(new Point(xCenter - collapsedImage.Width / 2, yCenter - collapsedImage.Height / 2), new System.Windows.Size(10, 10));
            drawingContext.DrawImage(collapsedImage, rect);
            drawingContext.Close();
        }

        public void RenderExpanded()
        {
            DrawingContext drawingContext = RenderOpen();
            // The position uses the collapsed bitmap's size, so both glyphs sit in the same place.
            Rect rect = new Rect(new Point(xCenter - collapsedImage.Width / 2, yCenter - collapsedImage.Height / 2), new System.Windows.Size(10, 10));
            drawingContext.DrawImage(expandedImage, rect);
            drawingContext.Close();
        }    
        
        public void MouseDown(MouseEventArgs e)
        {
            // The parent is found through the visual tree, so a button that is not yet added as a
            // child does nothing.
            TreeItemVisual ti = VisualTreeHelper.GetParent(this) as TreeItemVisual;
            if(ti == null)
            {
                return;
            }

            ti.ExpandCollapse();
        }
    }
}
