/*
 * Kinds of trace event data, numbered 0 to 7. The later names are aliases that share those same
 * numbers.
 */
namespace QuabeVex.COBOL.Tracing
{
    public enum TracerEventType
    {
        Binary,

        Text,

        Pointer,

        Comp5,

        CompX,

        UTF8,

        SignedCX,

        SignedC5,

        // the spellings the tracing parts use
        String = Text,
        STRING = Text,
        AsciiString = Text,
        CHARACTER = Text,
        /// <summary>
        /// Integer, INTEGER and NUMERIC_INT all equal Comp5, which is 3.
        /// </summary>
        Integer = Comp5,
        INTEGER = Comp5,
        NUMERIC_INT = Comp5,
        SignedComp5 = SignedC5,
        SigComp5 = SignedC5,
        SignedCompX = SignedCX,
        SigCompX = SignedCX
    }
}
