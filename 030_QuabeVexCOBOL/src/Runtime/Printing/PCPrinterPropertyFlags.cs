using System;

namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// One bit per property, 0x1 to 0x400; COPIES | DUPLEX gives 0x110.
    /// </summary>
    [Flags]
    internal enum PCPrinterPropertyFlags : uint
    {
        PAPERSIZE = 1 << 0,
        PAPERLENGTH = 1 << 1,
        PAPERWIDTH = 1 << 2,
        SCALE = 1 << 3,
        COPIES = 1 << 4,
        PAPERTRAY = 1 << 5,
        PRINTQUALITY = 1 << 6,
        COLOR = 1 << 7,
        DUPLEX = 1 << 8,
        ORIENTATION = 1 << 9,
        YRESOLUTION = 1 << 10,
    }
}
