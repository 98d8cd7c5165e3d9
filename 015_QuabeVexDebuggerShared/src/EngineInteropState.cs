namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Whether the native engine is stopped: false once a debuggee starts, true after termination.
    /// </summary>
    public static class EngineInteropState
    {
        public static bool IsDebugEngineStopped { get; set; } = true;
    }
}
