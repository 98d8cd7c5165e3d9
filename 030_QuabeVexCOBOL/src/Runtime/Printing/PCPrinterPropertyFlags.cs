/*
 * Bit flags that say which printer default properties are read or set, as in QueryPrinterDefaults
 * with oldflags and flags. Each property takes one bit, from bit 0 to bit 10, and the
 * PD_PRINTERDEFAULT_ names share those same bits.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Printing
{
    [Flags]
    internal enum PCPrinterPropertyFlags : uint
    {
        PAPERSIZE = 1 << 0,
        PAPERLENGTH = 1 << 1,
        PAPERWIDTH = 1 << 2,
        /// <summary>
        /// SCALE, bit 3, has no PD_PRINTERDEFAULT_ alias below.
        /// </summary>
        SCALE = 1 << 3,
        COPIES = 1 << 4,
        PAPERTRAY = 1 << 5,
        PRINTQUALITY = 1 << 6,
        COLOR = 1 << 7,
        DUPLEX = 1 << 8,
        ORIENTATION = 1 << 9,
        YRESOLUTION = 1 << 10,

        // the names the printing module (093) uses
        PD_PRINTERDEFAULT_PAPERSIZE = PAPERSIZE,
        /// <summary>
        /// The HEIGHT alias maps onto PAPERLENGTH, so both equal 2.
        /// </summary>
        PD_PRINTERDEFAULT_PAPERHEIGHT = PAPERLENGTH,
        PD_PRINTERDEFAULT_PAPERWIDTH = PAPERWIDTH,
        PD_PRINTERDEFAULT_COPIES = COPIES,
        PD_PRINTERDEFAULT_PAPERTRAY = PAPERTRAY,
        PD_PRINTERDEFAULT_PRINTQUALITY = PRINTQUALITY,
        PD_PRINTERDEFAULT_COLOR = COLOR,
        PD_PRINTERDEFAULT_DUPLEX = DUPLEX,
        PD_PRINTERDEFAULT_ORIENT = ORIENTATION,
        PD_PRINTERDEFAULT_YRESOLUTION = YRESOLUTION,
    }
}
