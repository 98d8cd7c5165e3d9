/*
 * Encodings a checker stream may use; NoEncoding sits at 255, apart from the run 0 to 5.
 */
namespace QuabeVex.COBOL.CompilerUtil
{
    public enum CheckerStreamEncodings : int
    {
        NoEncoding = 255,
        UTF8 = 0,
        UTF16Native = 1,
        UTF16Portable = 2,
        ANSI = 3,
        EBCDIC = 4,
        OEM = 5,
    }
}
