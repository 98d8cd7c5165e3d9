/*
 * Events on a source line: a switch between fixed, free and variable source format, or the start
 * or stop of conditional-compile skipping.
 */
namespace QuabeVex.COBOL.CompilerUtil
{
    public enum CheckerSourceLineEventCode : int
    {
        SourceformatFixed = 0,
        SourceformatFree = 1,
        SourceformatVariable = 2,
        ConditionalCompileStartSkipping = 3,
        ConditionalCompileStopSkiiping = 4,
    }
}
