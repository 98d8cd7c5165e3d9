/*
 * Draws a 20 by 20 bookmark icon for a trace entry row and passes clicks on it to that row, which
 * toggles its bookmark. The disabled image is chosen only when a bookmark exists and is disabled,
 * so a null bookmark still shows the normal image.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    public class BookmarkButton : DrawingVisual, IMouseDown 
    {
        private static BitmapImage bookmarkImage = new BitmapImage(new System.Uri("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/bookmark.bmp"));
        private static BitmapImage bookmarkDisabledImage = new BitmapImage(new System.Uri("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/bookmarkDisabled.png"));
        private TraceEntryTreeItemVisual rowItem;

        public BookmarkButton(TraceEntryTreeItemVisual rowItem)
        {
            this.rowItem = rowItem;
        }

        public void Render(Bookmark bookmark)
        {
            // Each call replaces the visual's whole drawing, so Render can be called again after
            // the bookmark's state changes.
            DrawingContext drawingContext = RenderOpen();
            BitmapImage image = bookmarkImage;
            if (bookmark != null && !bookmark.IsEnabled)
            {
                image = bookmarkDisabledImage;
            }

            drawingContext.DrawImage(image, new Rect(0, 0, 20, 20));
            drawingContext.Close();
        }

        public void MouseDown(System.Windows.Input.MouseEventArgs e)
        {
            // A button built with a null row ignores clicks instead of throwing.
            if (rowItem == null)
            {
                return;
            }

            rowItem.ToggleBookmark();
        }
    }
}
