/*
 * Draws one trace entry row as connector lines at the process, thread and entry levels, plus a
 * level icon, the time, event, component and data text in their columns, and a bookmark button.
 * Update fills the cached text fields from the trace entry once, and Render paints from those
 * fields. Render also records each text column's drawn width for GetContentWidth. The row listens
 * to its current bookmark's PropertyChanged and re-renders when the bookmark changes, and
 * ToggleBookmark re-renders right after a toggle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    public class TraceEntryTreeItemVisual : TreeItemVisual
    {
        TraceEntryInfo tei;
        BookmarkButton bookmarkButton;
        /// <summary>
        /// A non-empty annotation doubles as the sign that Update has already filled these fields.
        /// </summary>
        string eventAnnotation = "";
        string dateTime = "";
        string component = "";
        string eventData = "";
        string level = "";
        Bookmark savedBookmark;

        /// <summary>
        /// Holds the last drawn text width for each column name; it stays empty until the first
        /// Render.
        /// </summary>
        Dictionary<string, double> columnMaxTextWidth = new Dictionary<string, double>();

        public TraceEntryTreeItemVisual(ProcessThreadTreeView tree, TraceEntryInfo traceEntryInfo)
            : base(tree)
        {
            tei = traceEntryInfo;
            item = tei;
            // False when the trace entry could not be fetched, so IsDataLoaded reports that the
            // row was rendered with empty fields.
            isDataLoaded = Update();

            Render();
        }

        public TraceEntryInfo TraceEntryInfo
        {
            get
            {
                return tei;
            }
        }

        /// <summary>
        /// Must be called between RenderOpen and Close. Text is clipped to the cell, starts 5
        /// pixels in and is centred vertically. The returned width is unclipped, so it can exceed
        /// the cell.
        /// </summary>
        private double DrawText(string text, Rect bounds)
        {
            drawingContext.PushClip(new RectangleGeometry(bounds));
            drawingContext.DrawRectangle(Brushes.White, null, bounds);
            FormattedText formattedText = GetFormattedText(text);
            drawingContext.DrawText(formattedText, new Point(bounds.Left + 5, bounds.Top + bounds.Height / 2 - formattedText.Height / 2));
            drawingContext.Pop();
            return formattedText.Width;
        }

        /// <summary>
        /// The image is drawn as an imageWidth square centred in the cell; a null image leaves just
        /// the white cell.
        /// </summary>
        private void DrawImage(BitmapImage image, Rect bounds, double imageWidth)
        {
            drawingContext.PushClip(new RectangleGeometry(bounds));
            drawingContext.DrawRectangle(Brushes.White, null, bounds);
            if (image != null)
            {
                drawingContext.DrawImage(image, new Rect(bounds.Left + bounds.Width / 2 - imageWidth / 2, bounds.Height / 2 - imageWidth / 2, imageWidth, imageWidth));
            }
            drawingContext.Pop();
        }

        protected override void Render()
        {
            if (bookmarkButton == null)
            {
                bookmarkButton = new BookmarkButton(this);
                Children.Add(bookmarkButton);
                // The button is rendered once with no bookmark so it has content before the first
                // lookup.
                bookmarkButton.Render(null);
            }

            drawingContext = RenderOpen();

            double x = Tree.GetColumnRowExtent("t").X;
            // Painting an empty string fills the "t" column with white before the connectors are
            // drawn over it.
            DrawText("", Tree.GetColumnRowExtent("t"));

            if (tei.Process.Machine.NextProcess(tei.Process) != null)
            {
                drawingContext.DrawLine(blackPen, new Point(x + indent, 0), new Point(x + indent, RowHeight));
            }

            if (tei.Process.NextThread(tei.Thread) != null)
            {
                drawingContext.DrawLine(blackPen, new Point(x + indent * 2, 0), new Point(x + indent * 2, RowHeight));
            }

            double y1 = RowHeight;
            // When the next item is not a trace entry, this is the last entry under its thread, so
            // the line stops at mid-row.
            if (!(tei.Next() is TraceEntryInfo))
            {
                y1 = y1 / 2;
            }
            drawingContext.DrawLine(blackPen, new Point(x + indent * 3, 0), new Point(x + indent * 3, y1));

            BitmapImage image = null;
            // Levels other than these four get no icon, only a blank cell.
            if (level == "Debug")
            {
                image = debugImage;
            }
            else if (level == "Warning")
            {
                image = warningImage;
            }
            else if (level == "Error" || level == "Exception")
            {
                image = errorImage;
            }

            Bookmark bookmark = Engine.Model.BookmarkManager.GetBookmark(tei.TraceFileRecordId, Tree.Model.TraceFilePath);
            // The handler is moved only when the bookmark instance changes, so a bookmark gets one
            // subscription and a replaced one stops triggering renders here.
            if (bookmark != savedBookmark)
            {
                if (savedBookmark != null)
                {
                    savedBookmark.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(bookmark_PropertyChanged);
                }
                savedBookmark = bookmark;
                if (bookmark != null)
                {
                    bookmark.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(bookmark_PropertyChanged);
                }
            }

            if (bookmark != null)
            {
                bookmarkButton.Opacity = 1;
                bookmarkButton.Render(bookmark);
            }
            else
            {
                // Without a bookmark the button stays a child but is made fully transparent.
                bookmarkButton.Opacity = 0;
            }

            Rect levelBounds = Tree.GetColumnRowExtent(".");
            // The horizontal branch runs from the entry connector to 2 pixels before the level
            // column.
            drawingContext.DrawLine(blackPen, new Point(x + indent * 3, RowHeight / 2), new Point(levelBounds.Left - 2, RowHeight / 2));
            DrawImage(image, levelBounds, RowHeight - 4);

            columnMaxTextWidth["Time"] = DrawText(dateTime, Tree.GetColumnRowExtent("Time"));
            columnMaxTextWidth["Event Id"] = DrawText(eventAnnotation, Tree.GetColumnRowExtent("Event Id"));
            columnMaxTextWidth["Component"] = DrawText(component, Tree.GetColumnRowExtent("Component"));
            columnMaxTextWidth["Data"] = DrawText(eventData, Tree.GetColumnRowExtent("Data"));

            drawingContext.Close();
        }

        /// <summary>
        /// Returns the recorded text width plus 5 for the text inset; a column that has not been
        /// drawn yet reports 100.
        /// </summary>
        public double GetContentWidth(string columnName)
        {
            double result;
            if (columnMaxTextWidth.TryGetValue(columnName, out result))
            {
                return result + 5;
            }
            else
            {
                return 100;
            }
        }

        void bookmark_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Render();
        }

        /// <summary>
        /// The bookmark label is the entry's component and event joined by a space. The render
        /// afterward shows or hides the button at once.
        /// </summary>
        public void ToggleBookmark()
        {
            TraceEntryWrapper wrapper = new TraceEntryWrapper(Tree.Model, tei.GetTraceEntry(), 0, 0);
            Engine.Model.BookmarkManager.ToggleBookmark(tei.TraceFileRecordId, Tree.Model.TraceFilePath, wrapper.Component + " " + wrapper.Event);
            Render();
        }

        public bool Update(TraceEntry traceEntry = null)
        {
            // Fields are filled only once; later calls, with or without an entry, return true
            // without re-reading.
            if (eventAnnotation != "")
            {
                return true;
            }

            if (traceEntry == null)
            {
                traceEntry = tei.GetTraceEntry();
            }

            if (traceEntry == null)
            {
                return false;
            }

            TraceEntryWrapper wrapper = new TraceEntryWrapper(Tree.Model, traceEntry, 0, 0);
            dateTime = wrapper.CreationTime;
            component = wrapper.Component;
            eventData = wrapper.EventDataString;
            level = wrapper.Level;
            eventAnnotation = Tree.Model.GetEventAnnotation(traceEntry);
            // When the model has no annotation for the entry, the event name is used in its place.
            if (eventAnnotation == null)
            {
                eventAnnotation = Tree.Model.GetEvent(traceEntry);
            }

            return true;
        }
    }
}
