namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Status values of the engine calls.
    /// </summary>
    public enum EngineConstants : uint
    {
        ERROR_SUCCESS = 0
    }
}
