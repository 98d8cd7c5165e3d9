
/*
 * Holds named integer character codes, such as line feed, space and double quote, for use as byte
 * values across the runtime.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    public class Ascii
    {
        internal const int Null = 0;
        internal const int LineFeed = 10;
        internal const int PageThrow = 12;
        internal const int CarriageReturn = 13;
        internal const int Space = 32;
        internal const int DQuote = 34;
        internal const int HighValue = 255;
    }
}
