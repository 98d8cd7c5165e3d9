using System;

namespace QuabeVex.COBOL.Runtime.Common.ByteStream {

    /// <summary>
    /// Denotes a stream with locking capabilities.
    /// </summary>
    internal interface ILockStream {
        #region Public methods

        /// <summary>
        /// Locks a range of the stream.
        /// </summary>
        /// <param name="offset">Offset in bytes of the first byte.</param>
        /// <param name="length">Length in bytes of the range.</param>
        /// <exception cref="System.ObjectDisposedException">object has been disposed.</exception>
        /// <exception cref="System.IO.IOException">range already locked.</exception>
        /// <exception cref="System.UnauthorizedAccessException">Permission problem.</exception>
        void Lock(long offset, long length);

        /// <summary>
        /// Unlocks a range of the stream.
        /// </summary>
        /// <param name="offset">Offset in bytes of the first byte.</param>
        /// <param name="length">Length in bytes of the range.</param>
        /// <exception cref="System.ObjectDisposedException">object has been disposed.</exception>
        /// <exception cref="System.IO.IOException">range not locked with same range and handle.</exception>
        /// <exception cref="System.UnauthorizedAccessException">Permission problem.</exception>
        void Unlock(long offset, long length);

        #endregion
    }
}
