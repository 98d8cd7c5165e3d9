using System;
using System.ComponentModel;

namespace QuabeVex.COBOL.Runtime.SEE
{
    /// <summary>
    /// Required interface
    /// for any non System
    /// class that provides shared memory functionality.
    /// </summary>
    [CLSCompliant(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface ISharedMemoryProvider
    {
        #region Public methods

        /// <summary>
        /// Returns the managed copy of a block of shared memory associated with a given native address.
        /// </summary>
        /// <param name="addr">Native address.</param>
        /// <param name="baseAddr">Native base address associated with the managed byte array.</param>
        /// <param name="memLen">Length of corresponding shared memory.</param>
        byte[] GetMemory(ulong addr, out ulong baseAddr, out uint memLen);

        /// <summary>
        /// Creates a native address in shared memory for a native procedure pointer handle.
        /// </summary>
        /// <param name="procPointerHandle">Procedure pointer handle.</param>
        /// <returns>A boolean indicating if the operation was successful.</returns>
        bool CreateSharedProcedurePointer(int procPointerHandle);

        #endregion
    }
}
