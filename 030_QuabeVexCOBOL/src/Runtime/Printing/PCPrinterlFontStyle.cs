/*
 * Font style bits that combine, for example Bold with Underline gives 10.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Printing
{
    [Flags]
    internal enum PCPrinterlFontStyle
    {
        Normal = 0,
        Italic = 1,
        Underline = 2,
        Strikeout = 4,
        Bold = 8,
        /// <summary>
        /// Bit 15, far above the style bits, so it never overlaps them.
        /// </summary>
        CharsetDefined = 32768, // 0x8000

        // the names the printing module (093) uses
        ITALIC = Italic,
        UNDERLINE = Underline,
        STRIKEOUT = Strikeout,
        BOLD = Bold,
    }
}
