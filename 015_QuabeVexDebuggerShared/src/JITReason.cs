/*
 * Negative members equal their commented unsigned forms; -1 is 0xFFFFFFFF.
 */
namespace QuabeVex.Debugger.Shared
{
    public enum JITReason
    {
        Fault = 0,
        PlusA = -1, // 0xFFFFFFFF
        DebugBreak = -2, // 0xFFFFFFFE
        WaitForAnim = -3, // 0xFFFFFFFD
    }
}
