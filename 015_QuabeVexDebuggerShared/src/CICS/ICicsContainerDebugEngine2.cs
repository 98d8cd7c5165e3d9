namespace QuabeVex.Debugger.Shared.CICS
{
    /// <summary>
    /// An extended interface giving write access to CICS container properties and data from the debug engine
    /// </summary>
    public interface ICicsContainerDebugEngine2 : ICicsContainerDebugEngine
    {
        /// <summary>
        /// Writes count bytes from bytes starting at offset. Returns the engine's status code.
        /// </summary>
        int SetContainerData(ICicsContainer container, int offset, int count, byte[] bytes);
    }
}
