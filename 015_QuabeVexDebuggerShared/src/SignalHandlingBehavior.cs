namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Whether the debugger catches a signal or lets it pass.
    /// </summary>
    public enum SignalHandlingBehavior
    {
        Catch = 0,
        Ignore = 1,
        // Names under which the debug adapter (084) reads these values.
        Break = Catch,
    };
}
