/*
 * Status codes for printer operations, with Success at zero. The numbers 15 to 17 are skipped, and
 * PermissionDenied stands apart at 128.
 */
namespace QuabeVex.COBOL.Runtime.Printing
{
    internal enum PCPrinterStatus : uint
    {
        Success = 0,

        OpenFailed = 1,

        BadControlCode = 2,

        BadHandle = 3,

        OutOfMemory = 4,

        FileOpenFailed = 5,

        DiskFull = 6,

        PrintAborted = 7,

        BadPrinterInfo = 8,

        NoDefaultPrinter = 9,

        DialogError = 10,

        WriteFailed = 11,

        NoFonts = 12,

        FontError = 13,

        UserAborted = 14,

        /// <summary>
        /// The bitmap codes resume at 18, after the gap from 15 to 17.
        /// </summary>
        BMPLoadFailed = 18,

        InvalidBMPId = 19,

        BMPFreeFailed = 20,

        BMPPrintFailed = 21,

        BadParameter = 22,

        BadNumberOfCopies = 23,

        UserCancelled = 24,

        BadFunction = 25,

        NoDuplex = 26,

        TrayNotFound = 27,

        BadPaperSize = 28,

        /// <summary>
        /// Codes 29 and 30 are the two enumeration failures.
        /// </summary>
        EnumFailure_Already_Finished = 29,

        EnumFailure_Name_Too_Small = 30,

        BadPosition = 31,

        BadMove = 32,

        BadLineTo = 33,

        BadRectangle = 34,

        /// <summary>
        /// 128 is bit 7 alone, well clear of the sequential codes.
        /// </summary>
        PermissionDenied = 128
    }
}
