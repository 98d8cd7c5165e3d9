namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// How the process that ran the program exited on process destroyed callback.
    /// </summary>
    public enum ProcessDestroyFlag : byte
    {
        /// <summary>
        /// Run completed and process had no caller.
        /// </summary>
        Terminated = 0,
        /// <summary>
        /// Run completed and runtime system is clean and ready for a new local start.
        /// </summary>
        ReturnToWaitForAttach = 1,
        /// <summary>
        /// The process exit reason is not known (e.g. enterprise server).
        /// </summary>
        Unknown = byte.MaxValue, // 0xFF
        // Names under which the debug adapter (084) reads these values.
        NormalTermination = Terminated,
        FreeRunStop = ReturnToWaitForAttach,
    }
}
