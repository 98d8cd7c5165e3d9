using System.Windows;
using System.Windows.Media;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// What a CustomListView asks of its owner: the columns, the drawing of the header and of each
    /// row part by part, widths for auto-sizing, the text of a cell and the clicks on an item.
    /// </summary>
    internal interface ICustomListViewHandler
    {
        ColumnInfo[] DefineColumns();

        void BeginDrawRow(int itemIndex);

        void DrawColumnHeader(DrawingContext drawingContext, string columnText, Rect bounds);

        void DrawRowPart(DrawingContext drawingContext, string columnName, Rect bounds);

        void EndDrawRow();

        double GetItemColumnWidth(int itemIndex, string columnName);

        double GetColumnTextWidth(string columnText);

        string GetItemTextInColumn(TraceEntryWrapper item, string columnName);

        void OnItemMouseDown(long itemIndex, int columnIndex);
    }

    /// <summary>
    /// Where the cursor is in a CustomListView: on an item, on a column header, or on the edge
    /// between two headers that resizes a column.
    /// </summary>
    internal enum CustomListViewLocationType
    {
        Item,
        Column,
        ColumnResize
    }
}
