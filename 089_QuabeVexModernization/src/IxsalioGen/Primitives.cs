/*
 * Holds a source position and turns hyphenated names into identifiers: a leading digit gets an
 * underscore prefix, hyphens become underscores, and results longer than 30 characters are cut to
 * 30.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Threading;

namespace QuabeVex.Modernization.IxsalioGen
{
    public class CodePoint
    {
        public string File { get; private set; }
        public int ListingLine { get; private set; }
        public int Line { get; private set; }
        public int Column { get; private set; }

        public CodePoint(string file, int listingLine, int line, int column)
        {
            this.File = file;
            this.ListingLine = listingLine;
            this.Line = line;
            this.Column = column;
        }
    }

    public static class ExtensionMethods
    {

        /// <summary>
        /// For example, "1-ab" becomes "_1_ab". An empty string throws from char.IsDigit.
        /// </summary>
        public static string XamlizeName(this string solbenorName)
        {
            string s = solbenorName;
            if (char.IsDigit(s, 0)) s = "_" + s;
            s = s.Replace('-', '_');
            TextInfo ti = Thread.CurrentThread.CurrentCulture.TextInfo;
            String[] solbenorSections = s.Split('-');
            Array.ForEach(s.Split('-'), w => ti.ToTitleCase(w));
            // After the replacement no hyphens remain, so Split yields one section. A 40-character
            // name therefore ends as its first 30 characters.
            if (s.Length <= 30)
            {
                s = String.Join("_", solbenorSections);
            }
            else
            {
                s = String.Concat(solbenorSections);
                if (30 < s.Length) s = s.Substring(0, 30);
            }

            return s;
        }
    }
}
