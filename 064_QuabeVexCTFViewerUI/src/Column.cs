/*
 * Draws one header cell of the tree view's column bar. For a resizable column it also adds an
 * invisible thumb on its right edge: dragging it or double-clicking it changes Width, and each
 * change raises ColumnChanged. The column does not redraw itself, so the new width and thumb
 * position show only on the next Render. Render also updates MinWidth from the measured header
 * text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;


namespace QuabeVex.CTF.Viewer.UI
{
    public class Column : DrawingVisual
    {
        static Pen borderPen = new Pen(Brushes.Gray, 0.5);
        static Color veryLightGray = Color.FromRgb(250, 250, 250);
        public double Left;
        public double Width;

        bool resizeable;
        string text;
        InvisibleThumb thumb;

        double height;
        ProcessThreadTreeView tree;

        public string Text { get { return text; } }

        public event EventHandler ColumnChanged;

        public double MinWidth { get { return minWidth; } }
        double minWidth = 5;

        public Column(ProcessThreadTreeView tree, double height, string text, bool resizeable)
        {
            this.text = text;
            this.resizeable = resizeable;
            this.height = height;
            this.tree = tree;
        }

        public double Right
        {
            get { return Left + Width; }

        }

        public void Render()
        {
            DrawingContext drawingContext = RenderOpen();
            // The rectangle is one unit wider than Width so the right border is not clipped; e.g.
            // Left 100 and Width 50 clip to x 100..151.
            Rect rect = new Rect(Left, 0, Width + 1, height);
            drawingContext.PushClip(new RectangleGeometry(rect));

            LinearGradientBrush b = new LinearGradientBrush(Colors.White, Column.veryLightGray, 90);
            drawingContext.DrawRectangle(b, Column.borderPen, rect);

            // Header text of zero or one character is not drawn, and minWidth then keeps its
            // previous value (5 at first).
            if(text.Length > 1)
            { 
                FormattedText formattedText = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Lucida Console"), 12, Brushes.Black);
                drawingContext.DrawText(formattedText, new Point(Left + 5, rect.Height / 2 - formattedText.Height / 2));
                // This is the text width plus the 5 unit left inset and the same on the right;
                // e.g. text 80 wide gives MinWidth 90.
                minWidth = formattedText.Width + 10;

            }
            drawingContext.Close();

            if (resizeable)
            {
                // The thumb is created on the first render and reused, so its event handlers are
                // attached only once.
                if (thumb == null)
                {
                    thumb = new InvisibleThumb();
                    thumb.OverridesDefaultStyle = true;
                    this.Children.Add(thumb);
                    thumb.Cursor = ((TextBlock)this.tree.Resources["ResizeCursor"]).Cursor;
                    thumb.DragDelta += new DragDeltaEventHandler(thumb_DragDelta);
                    thumb.MouseDoubleClick += new MouseButtonEventHandler(thumb_MouseDoubleClick);
                }

                // A 4 unit strip that ends at the column's right edge; e.g. Left 100 and Width 50
                // place it at x 146..150.
                thumb.Arrange(new Rect(Left + Width - 4, 0, 4, height));
            }
        }

        void thumb_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click sets the width the tree reports for the widest data under this header
            // text, and MinWidth is not applied to it.
            double width = tree.MaxWidthOfDataInColumn(text);

            Width = width;
            if (ColumnChanged != null)
            {
                ColumnChanged(this, new EventArgs());
            }
        }

        void thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Width += e.HorizontalChange;
            // A drag never shrinks the column below 5, even when the text-based MinWidth is
            // larger.
            if (Width < 5)
            {
                Width = 5;
            }

            if (ColumnChanged != null)
            {
                ColumnChanged(this, new EventArgs());
            }
        }
    }


    class InvisibleThumb : Thumb
    {

        static Pen pen = new Pen(Brushes.DarkGray, 1);

        protected override void OnRender(DrawingContext drawingContext)
        {
            // With opacity 0 the white rectangle stays invisible while the thumb can still be hit
            // by the mouse and dragged.
            this.Opacity = 0;

            drawingContext.DrawRectangle(Brushes.White, null, new Rect(0, 0, ActualWidth, ActualHeight));
        }
    }
}
