/*
 * Debugger kind stored in one byte; the value 2 has no name here.
 */
namespace QuabeVex.Debugger.Shared
{
    public enum EcDebuggerType : byte
    {
        Cobol = 0,
        NoCobol = 1,
        PLI = 3
    }
}
