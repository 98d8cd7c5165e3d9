/*
 * Message severities, from Fatal at zero, the most serious, to Flag at five.
 */
namespace QuabeVex.COBOL.CompilerUtil
{
    public enum CheckerMessageSeverity : int
    {
        Fatal = 0,
        Severe = 1,
        Error = 2,
        Warning = 3,
        Information = 4,
        Flag = 5,
    }
}
