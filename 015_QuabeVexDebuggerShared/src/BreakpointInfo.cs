namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The breakpoint named by a bound or break event: the pending breakpoint that the client set,
    /// the engine's bound breakpoint, and where it is bound (from BoundContext).
    /// </summary>
    public class BreakpointInfo
    {
        public DBID PendingId { get; set; }
        public DBID BoundId { get; set; }
        public uint Line { get; set; }
        public string FilePath { get; set; }
        public byte BreakpointFlag { get; set; }
    }
}
