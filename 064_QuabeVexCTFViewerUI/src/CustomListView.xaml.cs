/*
 * A list control that paints only the rows visible in its viewport and hands row content, column
 * definitions, text widths and item clicks to a handler. CustomListView owns the item count,
 * selection and top visible index; it clamps them and keeps the vertical and horizontal scrollbars
 * in step. CustomListViewElement paints headers and rows by asking the handler for each cell, and
 * maps mouse positions to rows, columns and resizable column borders. CustomListViewHandler serves
 * rows from a trace file viewer. SetHandler must run before the control is sized or rendered,
 * since column info is read there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    public partial class CustomListView : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        private ColumnInfo[] columnInfo;
        /// <summary>
        /// Set when End is pressed. While it is set, every item count change moves the selection to
        /// the last item, so new items stay in view; selecting anything above the last item clears
        /// it.
        /// </summary>
        private bool autoscroll = false;

        /// <summary>
        /// -1 means nothing is selected; OnRender replaces it with 0 once items exist.
        /// </summary>
        private long selectedItemIndex = -1;
        private long itemCount;
        private long topItemIndex;
        /// <summary>
        /// Set by OnItemUpdated; Refresh(true) repaints only while this is set.
        /// </summary>
        private bool dirty;

        public double ItemHeight { get; set; }
        public double ColumnHeight { get; set; }

        internal ICustomListViewHandler Handler { get; private set; }

        public CustomListView()
        {
            InitializeComponent();
            // customList is the drawing element declared in XAML; it reads counts, selection and
            // columns back through this parent while painting.
            customList.SetParent(this);
            customList.SizeChanged += CustomList_SizeChanged;
            ItemHeight = 20;
            ColumnHeight = 20;
        }

        public ColumnInfo[] ColumnInfo
        {
            get { return columnInfo; }
        }

        internal void SetHandler(ICustomListViewHandler handler)
        {
            Handler = handler;
            columnInfo = handler.DefineColumns();
        }

        /// <summary>
        /// Every key goes through the SelectedItemIndex setter, which clamps and scrolls. Page keys
        /// move two rows fewer than ItemsInViewport, e.g. 10 rows in view move by 8. Up and Down
        /// are not marked handled, so other handlers still see them.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Down)
            {
                SelectedItemIndex++;
            }
            if (e.Key == Key.Up)
            {
                SelectedItemIndex--;
            }
            if (e.Key == Key.PageDown)
            {
                SelectedItemIndex += ItemsInViewport - 2;
                e.Handled = true;
            }
            if (e.Key == Key.PageUp)
            {
                SelectedItemIndex -= ItemsInViewport - 2;
                e.Handled = true;
            }
            if (e.Key == Key.Home)
            {
                SelectedItemIndex = 0;
                e.Handled = true;
            }
            if (e.Key == Key.End)
            {
                SelectedItemIndex = ItemCount - 1;
                e.Handled = true;
                // Makes the selection follow items that are added later; see the ItemCount setter.
                autoscroll = true;
            }
        }

        /// <summary>
        /// Scrolls one row per wheel event whatever the delta size, without moving the selection;
        /// the TopItemIndex setter clamps and repaints.
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                TopItemIndex += -1;
            }
            else if (e.Delta < 0)
            {
                TopItemIndex += 1;
            }
            UpdateVerticalScrollbar();
        }

        internal void ClearItems()
        {
            ItemCount = 0;
            SelectedItemIndex = -1;
            Refresh();
        }

        internal void OnMouseDown(MouseButtonEventArgs e, CustomListViewLocationInfo cursorLocation)
        {
            // A double-click on a column border fits the column to its content: the widest of the
            // header text width and each visible row's text width plus 5, then another 5. E.g.
            // header 40 and widest cell 60 give 65 + 5 = 70.
            if (e.ClickCount == 2 && cursorLocation.Type == CustomListViewLocationType.ColumnResize)
            {
                var colIndex = cursorLocation.Index;
                if (colIndex != -1)
                {
                    var maxWidth = 0d;
                    var column = columnInfo[colIndex];
                    maxWidth += Handler.GetColumnTextWidth(column.Text);
                    for (var i = TopItemIndex; i <= TopItemIndex + ItemsInViewport; i++)
                    {
                        var width = Handler.GetItemColumnWidth((int)i, column.Name) + 5;
                        if (width > maxWidth)
                            maxWidth = width;
                    }

                    column.Width = maxWidth + 5;
                }
            }

            if (cursorLocation.Type == CustomListViewLocationType.Item && cursorLocation.Index >= 0)
            {
                // cursorLocation.Index is the row within the viewport, so adding the top index
                // gives the absolute item; Index2 is the column under the cursor.
                var index = TopItemIndex + cursorLocation.Index;
                SelectedItemIndex = index;
                var col = cursorLocation.Index2;
                OnItemMouseDown(index, col);
            }
        }

        public long ItemCount
        {
            get { return itemCount; }
            set
            {
                var previousCount = itemCount;
                // Setting the same count does nothing, not even a scrollbar update.
                if (previousCount == value)
                    return;

                itemCount = value;
                // If the top row now lies past the end, the TopItemIndex setter pulls it back and
                // repaints. Otherwise the control repaints only when the range between old and new
                // counts overlaps the visible rows. E.g. with top 100 and 20 rows in view, growing
                // from 50 to 60 skips the repaint, while growing from 110 to 120 repaints.
                if (TopItemIndex > itemCount - 1)
                {
                    TopItemIndex = itemCount - 1;
                }
                else
                {
                    var min = Math.Min(itemCount, previousCount);
                    var max = Math.Max(itemCount, previousCount);
                    if (max >= topItemIndex && min <= topItemIndex + ItemsInViewport)
                    {
                        Refresh();
                    }
                }
                UpdateVerticalScrollbar();

                if (autoscroll)
                {
                    SelectedItemIndex = ItemCount - 1;
                }
            }
        }

        internal void OnItemMouseDown(long itemIndex, int columnIndex)
        {
            Handler.OnItemMouseDown(itemIndex, columnIndex);
        }

        /// <summary>
        /// Clamps to 0..itemCount-1 and repaints on every set. The lower bound is checked last, so
        /// with no items the top index ends at 0, not -1.
        /// </summary>
        public long TopItemIndex
        {
            get { return topItemIndex; }
            set
            {
                topItemIndex = value;
                if (TopItemIndex > itemCount - 1)
                    topItemIndex = itemCount - 1;
                if (TopItemIndex < 0)
                    topItemIndex = 0;
                Refresh();
            }
        }

        public event Action OnSelectedItemChanged;

        private void ScrollBar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            // Dragging the vertical scrollbar reaches TopItemIndex through the element, which
            // truncates the value to a whole row.
            customList.OnScrollValueChanged(e.NewValue);
        }

        private void ScrollBar_HorizontalScroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            // Row and header drawing read the horizontal scrollbar value directly, so a repaint is
            // enough to apply the new offset.
            customList.Refresh();
        }

        private double ColumnWidthSum
        {
            get { return columnInfo.Sum(c => c.Width); }
        }

        internal void OnColumnWidthChanged()
        {
            UpdateHorizontalScrollbar();
        }

        private void CustomList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // When the control is wider than all columns together, the last column absorbs the gap
            // so no blank area shows at the right. Columns are never shrunk here.
            if (customList.ActualWidth > ColumnWidthSum)
            {
                columnInfo.Last().Width += customList.ActualWidth - ColumnWidthSum;
                Refresh();
            }
            UpdateHorizontalScrollbar();
        }

        private void UpdateHorizontalScrollbar()
        {
            horizontalScrollbar.Minimum = 0;
            // The range is how far the columns overflow the view, e.g. 900 px of columns in a 700
            // px view gives 200; it is 0 when they fit.
            horizontalScrollbar.Maximum = Math.Max(ColumnWidthSum - customList.ActualWidth, 0);
            horizontalScrollbar.ViewportSize = customList.ActualWidth;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public long SelectedItemIndex
        {
            get
            {
                return selectedItemIndex;
            }
            set
            {
                // Clamps to 0..ItemCount-1. The upper bound is checked last, so with no items the
                // selection becomes -1.
                var newValue = value;
                if (newValue < 0)
                {
                    newValue = 0;
                }
                if (newValue > ItemCount - 1)
                {
                    newValue = ItemCount - 1;
                }
                selectedItemIndex = newValue;

                // Writes the field directly, skipping the TopItemIndex setter, so the scroll
                // happens in the single repaint below. The selection is kept at least two rows
                // above the viewport's end: with 10 rows in view and the top at 10, selecting 25
                // moves the top to 25 - 10 + 2 = 17.
                if (selectedItemIndex < TopItemIndex)
                {
                    topItemIndex = selectedItemIndex;
                }
                else if (selectedItemIndex > topItemIndex + ItemsInViewport - 2)
                {
                    topItemIndex = selectedItemIndex - ItemsInViewport + 2;
                }
                if (topItemIndex < 0)
                {
                    topItemIndex = 0;
                }

                if (SelectedItemIndex < ItemCount - 1)
                    autoscroll = false;

                // Listeners run before the repaint, on every set, even when the value is
                // unchanged.
                if (OnSelectedItemChanged != null)
                {
                    OnSelectedItemChanged();
                }
                Refresh();

                UpdateVerticalScrollbar();
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SelectedItemIndex"));
            }
        }

        public int ItemsInViewport
        {
            get
            {
                // Counts rows from the header's bottom edge down, with 0.4 of a row added before
                // rounding up. E.g. height 200, header 20 and rows of 20 give ceil(188 / 20) = 10,
                // while 9 full rows fit; paging and selection scrolling subtract 2 from this
                // count.
                return (int)Math.Ceiling((customList.ActualHeight - ColumnHeight + ItemHeight * 0.4) / ItemHeight);
            }
        }

        private void UpdateVerticalScrollbar()
        {
            // Scrollbar units are rows: Value is the top item index and ViewportSize is the number
            // of rows in view.
            verticalScrollbar.Maximum = ItemCount - ItemsInViewport;
            verticalScrollbar.Value = TopItemIndex;
            verticalScrollbar.ViewportSize = ItemsInViewport;
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            // Taking focus on click lets this control receive the arrow and paging keys.
            Focus();
            base.OnMouseDown(e);
        }

        internal void Refresh(bool onlyIfDirty = false)
        {
            if (onlyIfDirty && !dirty)
                return;

            // The repaint is queued on the dispatcher, so it runs after the current work finishes,
            // while dirty is cleared at once.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                customList.Refresh();
            }));
            dirty = false;
        }

        internal void SetDirty()
        {
            dirty = true;
        }

        internal void OnItemUpdated(int recordNum)
        {
            // Listeners may re-read the updated item; the repaint waits until someone calls
            // Refresh(true).
            if (OnSelectedItemChanged != null)
                OnSelectedItemChanged();

            SetDirty();
        }
    }

    /// <summary>
    /// Width is the only value that changes after construction: column dragging, double-click
    /// fitting and widening of the control all write it. Name selects what the handler draws in the
    /// cell, and Text is the header label.
    /// </summary>
    public class ColumnInfo
    {
        public ColumnInfo(string name, string text, double width, bool allowResize)
        {
            Name = name;
            Text = text;
            Width = width;
            AllowResize = allowResize;
        }

        public bool AllowResize { get; private set; }
        public double Width { get; set; }
        public string Name { get; private set; }
        public string Text { get; private set; }
    }

    public class CustomListViewElement : FrameworkElement
    {
        private CustomListView parent;
        private Pen pen;
        private Brush selectBrush;
        private Brush columnBrush;

        /// <summary>
        /// Rewritten on every mouse move unless a column is being dragged. A press acts on the
        /// location found by the latest move.
        /// </summary>
        private CustomListViewLocationInfo cursorLocation = new CustomListViewLocationInfo();
        private bool isDraggingColumn;
        private Point dragStart;
        private int dragColumnIndex;

        public CustomListViewElement()
        {
            pen = new Pen(Brushes.Black, 2);
            selectBrush = new SolidColorBrush(Color.FromArgb(100, 153, 217, 234));
            columnBrush = new SolidColorBrush(Color.FromArgb(255, 250, 250, 250));
        }

        internal void SetParent(CustomListView parent)
        {
            this.parent = parent;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point position = e.GetPosition(this);
            if (isDraggingColumn)
            {
                // The new width is the pointer's distance from the column's left edge, never below
                // 15 px.
                parent.ColumnInfo[dragColumnIndex].Width = Math.Max(15, position.X - GetColumnOffsetX(dragColumnIndex));
                Refresh();
            }
            else
            {
                UpdateCursorContextInfo(position);
                if (cursorLocation.Type == CustomListViewLocationType.ColumnResize)
                {
                    Cursor = Cursors.SizeWE;
                }
                else
                    Cursor = Cursors.Arrow;
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            Focus();
            // The parent handles the press first, so a double-click on a border fits the column
            // and then also starts a drag.
            parent.OnMouseDown(e, cursorLocation);
            if (cursorLocation.Type == CustomListViewLocationType.ColumnResize)
            {
                isDraggingColumn = true;
                dragStart = e.GetPosition(this);
                dragColumnIndex = cursorLocation.Index;
                Refresh();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            if (isDraggingColumn)
            {
                isDraggingColumn = false;
                // The horizontal scrollbar range is only recomputed when the drag ends, not while
                // the column is moving.
                parent.OnColumnWidthChanged();
            }
            base.OnMouseUp(e);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Selecting the first item here runs the setter, which raises the selection event and
            // queues another repaint.
            if (parent.SelectedItemIndex < 0 && parent.ItemCount > 0)
            {
                parent.SelectedItemIndex = 0;
            }
            Rect bounds = new Rect(0, 0, ActualWidth, ActualHeight);
            // Clips everything to the control, so scrolled columns and rows cannot paint outside
            // it.
            drawingContext.PushClip(new RectangleGeometry(bounds));

            drawingContext.DrawRectangle(Brushes.Azure, pen, bounds);
            DrawColumns(drawingContext);
            DrawItems(drawingContext);

            drawingContext.Pop();
            base.OnRender(drawingContext);
        }

        private void DrawColumns(DrawingContext drawingContext)
        {
            // Starts at the negative horizontal scroll value so headers move with the scrollbar.
            // Each column draws a full-height separator at its left edge and a header box, clipped
            // so the handler cannot draw into neighbouring headers.
            double offsetX = XOffset;
            for (int i = 0; i < parent.ColumnInfo.Length; i++)
            {
                var columnData = parent.ColumnInfo[i];
                drawingContext.DrawLine(pen, new Point(offsetX, 0), new Point(offsetX, ActualHeight));
                var headerBounds = new Rect(offsetX, 0, columnData.Width, parent.ColumnHeight);
                drawingContext.DrawRectangle(columnBrush, pen, headerBounds);
                drawingContext.PushClip(new RectangleGeometry(headerBounds));
                parent.Handler.DrawColumnHeader(drawingContext, columnData.Text, headerBounds);
                drawingContext.Pop();
                offsetX += columnData.Width;
            }
        }

        private void DrawItems(DrawingContext drawingContext)
        {
            for (int i = 0; i < parent.ItemsInViewport; i++)
            {
                // Row i sits below the header at ColumnHeight + i * ItemHeight, e.g. row 3 at 20 +
                // 60 = 80.
                double offsetY = parent.ColumnHeight + i * parent.ItemHeight;
                long itemIndex = parent.TopItemIndex + i;
                if (itemIndex < 0)
                    continue;
                if (itemIndex >= parent.ItemCount)
                    break;
                if (parent.SelectedItemIndex == itemIndex)
                {
                    drawingContext.DrawRectangle(selectBrush, pen, new Rect(0, offsetY, ActualWidth, parent.ItemHeight));
                }
                DrawItem(drawingContext, (int)itemIndex, offsetY);
            }
        }

        private void DrawItem(DrawingContext drawingContext, int itemIndex, double y)
        {
            var offset = -parent.horizontalScrollbar.Value;
            // BeginDrawRow and EndDrawRow bracket the cells, so the handler holds the current item
            // only while this row is drawn.
            parent.Handler.BeginDrawRow(itemIndex);
            for (int i = 0; i < parent.ColumnInfo.Length; i++)
            {
                var columnData = parent.ColumnInfo[i];
                var bounds = new Rect(offset, y, columnData.Width, parent.ItemHeight);
                var clipGeometry = new RectangleGeometry(bounds);
                drawingContext.PushClip(clipGeometry);
                parent.Handler.DrawRowPart(drawingContext, columnData.Name, bounds);
                drawingContext.Pop();
                offset += columnData.Width;
            }
            parent.Handler.EndDrawRow();
        }

        public void Refresh()
        {
            InvalidateVisual();
        }

        internal void OnScrollValueChanged(double newValue)
        {
            // The cast drops any fraction of the scrollbar value.
            parent.TopItemIndex = (int)newValue;
        }

        private double XOffset
        {
            get
            {
                return -parent.horizontalScrollbar.Value;
            }
        }

        private int GetColumnBorderAt(Point position)
        {
            // Borders are only found in the header row, which GetRowIndexAtYPosition reports as
            // -1.
            var row = GetRowIndexAtYPosition(position.Y);
            if (row != -1)
                return -1;

            var offset = XOffset;
            for (int i = 0; i < parent.ColumnInfo.Length; i++)
            {
                var columnData = parent.ColumnInfo[i];
                offset += columnData.Width;
                // A border matches within 10 px of a column's right edge; the leftmost match wins.
                if (Math.Abs(position.X - offset) < 10)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns i - 1 at the first column whose left edge lies to the right of the point, and -1
        /// if no left edge does. E.g. columns 30, 30, 100 with no scroll and x = 45 give 1.
        /// </summary>
        private int GetColumnIndexAtXPosition(double positionX)
        {
            var offset = XOffset;
            for (int i = 0; i < parent.ColumnInfo.Length; i++)
            {
                if (positionX < offset)
                    return i - 1;
                var columnData = parent.ColumnInfo[i];
                offset += columnData.Width;
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 for the header, 0 and up for rows in view, and -2 below them. E.g. with
        /// header and rows of 20, y = 10 gives -1 and y = 45 gives 1.
        /// </summary>
        private int GetRowIndexAtYPosition(double positionY)
        {
            for (int i = 0; i <= parent.ItemsInViewport; i++)
            {
                double row = parent.ColumnHeight + i * parent.ItemHeight;

                if (positionY < row)
                    return i - 1;
            }
            return -2;
        }

        /// <summary>
        /// Left edge of the column in element coordinates, including the horizontal scroll.
        /// </summary>
        private double GetColumnOffsetX(int columnIndex)
        {
            double offset = XOffset;

            for (int i = 0; i < columnIndex; i++)
            {
                offset += parent.ColumnInfo[i].Width;
            }
            return offset;
        }

        private void UpdateCursorContextInfo(Point position)
        {
            int row = GetRowIndexAtYPosition(position.Y);
            int col = GetColumnIndexAtXPosition(position.X);
            // In the header the border test comes first, and only columns that allow resizing
            // become ColumnResize targets.
            if (row == -1)
            {
                int colBorderIndex = GetColumnBorderAt(position);
                if (colBorderIndex != -1 && parent.ColumnInfo[colBorderIndex].AllowResize)
                {
                    cursorLocation.Type = CustomListViewLocationType.ColumnResize;
                    cursorLocation.Index = colBorderIndex;
                }
                else
                {
                    cursorLocation.Type = CustomListViewLocationType.Column;
                    cursorLocation.Index = col;
                }
            }
            else
            {
                cursorLocation.Type = CustomListViewLocationType.Item;
                cursorLocation.Index = row;
                cursorLocation.Index2 = col;
            }
        }
    }

    /// <summary>
    /// For header and border locations Index is a column; for items Index is the row within the
    /// viewport and Index2 is the column.
    /// </summary>
    internal class CustomListViewLocationInfo
    {
        public CustomListViewLocationType Type;
        public int Index;
        public int Index2;
    }

    internal class CustomListViewHandler : ICustomListViewHandler
    {
        private TraceEntryWrapper currentItem;
        private TraceFileViewer viewer;

        public CustomListViewHandler(TraceFileViewer viewer)
        {
            this.viewer = viewer;
        }

        public void BeginDrawRow(int itemIndex)
        {
            // The cell drawing methods read currentItem, so they work only between BeginDrawRow
            // and EndDrawRow.
            currentItem = (TraceEntryWrapper)viewer.TraceEntryCollection[itemIndex];
        }

        public void DrawColumnHeader(DrawingContext drawingContext, string columnText, Rect bounds)
        {
            FormattedText formattedText = GetFormattedColumnText(columnText);
            drawingContext.DrawText(formattedText, new Point(bounds.X + 2, 2));
        }

        private FormattedText GetFormattedColumnText(string columnText)
        {
            return new FormattedText(columnText, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("arial"), 12, Brushes.Black);
        }

        public void DrawRowPart(DrawingContext drawingContext, string columnName, Rect bounds)
        {
            if (columnName == "bookmark")
            {
                // A bookmark image is shown when a bookmark exists for this entry's trace file
                // index in the viewer's file.
                if (Engine.Model.BookmarkManager.GetBookmark(currentItem.TraceFileIndex, viewer.FullFilePath) != null)
                {
                    var image = GetResourceImage("bookmark.png");
                    drawingContext.DrawImage(image, new Rect(bounds.X + 5, bounds.Y + bounds.Height / 2 - image.Height / 2, image.Width, image.Height));
                }
            }
            else if (columnName == "icon")
            {
                var image = GetImageForTraceEntryLevel(currentItem.Level);
                if (image != null)
                {
                    double size = 16;
                    // The two size / 2 terms cancel, so the 16 px icon sits 1 px below the row
                    // top.
                    drawingContext.DrawImage(image, new Rect(bounds.X + 5, bounds.Y + size / 2 - size / 2 + 1, size, size));
                }
            }
            else
            {
                FormattedText formattedText = GetFormattedTextForColumn(currentItem, columnName);
                drawingContext.DrawText(formattedText, new Point(bounds.X + 5, bounds.Y + 1));
            }
        }

        public double GetItemColumnWidth(int itemIndex, string columnName)
        {
            var item = (TraceEntryWrapper)viewer.TraceEntryCollection[itemIndex];
            // A null entry counts as zero width during column fitting.
            if (item == null)
                return 0;
            return GetFormattedTextForColumn(item, columnName).Width;
        }

        public void EndDrawRow()
        {
            currentItem = null;
        }

        public void OnItemMouseDown(long itemIndex, int columnIndex)
        {
            if (columnIndex == 0)
            {
                // Acts on the viewer's selected item rather than itemIndex. Column 0 is the
                // bookmark column in DefineColumns, and the list updates its selection before it
                // calls here.
                Engine.Model.BookmarkManager.ToggleBookmark(viewer.SelectedTraceItem.TraceFileIndex, viewer.FullFilePath, "");
            }
        }

        public ColumnInfo[] DefineColumns()
        {
            // These names must match the cases in DrawRowPart and GetItemTextInColumn; the two
            // image columns cannot be resized.
            return new ColumnInfo[]{
                    new ColumnInfo("bookmark", "", 30, false),
                    new ColumnInfo("icon", "", 30, false),
                    new ColumnInfo("time", "Time", 100, true),
                    new ColumnInfo("component", "Component", 150, true),
                    new ColumnInfo("process", "Process", 50, true),
                    new ColumnInfo("appdomain", "AppDomain", 60, true),
                    new ColumnInfo("thread", "Thread", 50, true),
                    new ColumnInfo("rununit", "Run-Unit", 50, true),
                    new ColumnInfo("eventid", "Event Id", 130, true),
                    new ColumnInfo("data", "Data", 200, true),
                };
        }

        private FormattedText GetFormattedTextForColumn(TraceEntryWrapper item, string columnName)
        {
            string text = GetItemTextInColumn(item, columnName);
            return new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("arial"), 12, Brushes.Black);
        }

        public string GetItemTextInColumn(TraceEntryWrapper item, string columnName)
        {
            switch (columnName)
            {
                case "time":
                    return item.CreationTime;
                case "component":
                    return item.Component;
                case "process":
                    return item.Process;
                case "appdomain":
                    return item.AppDomain;
                case "thread":
                    return item.Thread;
                case "rununit":
                    return item.RunUnit;
                case "eventid":
                    return item.Event;
                case "data":
                    return item.EventDataString;
                default:
                    // Unknown columns draw as empty text.
                    return "";
            }
        }

        /// <summary>
        /// Static, so every handler shares it, keyed by the lowercased image name.
        /// </summary>
        private static Dictionary<string, BitmapImage> cachedImages = new Dictionary<string, BitmapImage>();

        private BitmapImage GetImageForTraceEntryLevel(string levelName)
        {
            switch (levelName)
            {
                case "Debug":
                    return GetResourceImage("debug.bmp");
                case "Warning":
                    return GetResourceImage("warning.bmp");
                case "Error":
                    return GetResourceImage("error.bmp");
                default:
                    return null;
            }
        }

        private static BitmapImage GetResourceImage(string imageName)
        {
            // The key ignores case but the URI uses the name as given, so names that differ only
            // in case share whichever image loaded first.
            var imageKey = imageName.ToLower();
            if (!cachedImages.ContainsKey(imageKey))
            {
                string uri = string.Format("pack://application:,,,/QuabeVex.CTF.Viewer.UI;component/Resources/{0}", imageName);
                cachedImages[imageKey] = new BitmapImage(new Uri(uri, UriKind.Absolute));
            }
            return cachedImages[imageKey];
        }

        public double GetColumnTextWidth(string columnText)
        {
            return GetFormattedColumnText(columnText).Width;
        }
    }
}
