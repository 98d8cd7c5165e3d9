namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The BPWPFlag that EVENTGETBPINFO returns: which kind of breakpoint the event is for.
    /// </summary>
    public enum BreakpointFlags : byte
    {
        Breakpoint = 0,
        Watchpoint = 1
    }
}
