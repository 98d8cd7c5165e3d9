namespace QuabeVex.Debugger.Shared.CICS
{
    /// <summary>An interface giving access to CICS container properties and data from the debug engine.</summary>
    public interface ICicsContainerDebugEngine
    {
        /// <summary>Gets the container data.</summary>
        /// <param name="container">The container.</param>
        /// <param name="offset">The offset to start retrieving data from.</param>
        /// <param name="count">The count.</param>
        /// <returns>The data from the container.</returns>
        byte[] GetContainerData(ICicsContainer container, int offset, int count);

        /// <summary>
        /// Gets a container expression that can be used to obtain a dynamic watch expression of the container data
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        string GetContainerExpression(ICicsContainer container);
    }
}
