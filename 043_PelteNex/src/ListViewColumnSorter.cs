using System;
using System.Collections;
using System.Windows.Forms;

namespace PelteNex
{
    /// <summary>
    /// Sorts list view rows by the text of one column; SetSortIcon marks the sorted column's
    /// header with an arrow.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private const string Up = " \u25B2";
        private const string Down = " \u25BC";

        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None) return 0;
            var a = Text((ListViewItem)x);
            var b = Text((ListViewItem)y);
            int result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            return Order == SortOrder.Ascending ? result : -result;
        }

        private string Text(ListViewItem item)
        {
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : "";
        }

        public static void SetSortIcon(ListView listView, int columnIndex, SortOrder order)
        {
            if (columnIndex < 0 || columnIndex >= listView.Columns.Count) return;
            var header = listView.Columns[columnIndex];
            var headerText = header.Text ?? "";
            if (headerText.EndsWith(Up) || headerText.EndsWith(Down)) headerText = headerText.Substring(0, headerText.Length - Up.Length);
            header.Text = order == SortOrder.Ascending ? headerText + Up : order == SortOrder.Descending ? headerText + Down : headerText;
        }
    }
}
