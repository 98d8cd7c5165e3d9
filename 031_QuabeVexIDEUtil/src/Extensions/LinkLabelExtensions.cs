/*
 * Fills the label's format placeholders with the given texts. When the last text is a string, its
 * first occurrence in the result becomes the link area, or the area is cleared if it is not found.
 */
using System;
using System.Windows.Forms;

namespace QuabeVex.IDE.Util.Extensions
{
    public static class LinkLabelExtensions
    {
        public static void FormatLinks(this LinkLabel linkLabel, params object[] linkTexts)
        {
            linkLabel.Text = string.Format(linkLabel.Text, linkTexts);

            string linkText3 = linkTexts[linkTexts.Length - 1] as string;

            if (linkText3 != null)
            {
                int index = linkLabel.Text.IndexOf(linkText3, StringComparison.Ordinal);
                linkLabel.LinkArea = index > -1 ? new LinkArea(index, linkText3.Length) : new LinkArea(0, 0);
            }
        }
    }
}
