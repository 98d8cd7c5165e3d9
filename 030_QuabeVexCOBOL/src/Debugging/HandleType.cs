namespace QuabeVex.COBOL.Debugging
{
    /// <summary>
    /// Specifies the kind of object a handle refers to.
    /// </summary>
    public enum HandleType
    {
        /// <summary>
        /// Unknown handle
        /// </summary>
        UNKNOWN = 0,
        /// <summary>
        /// Procedure pointer
        /// </summary>
        PROCEDURE_POINTER = 1,
        /// <summary>
        /// Mutex pointer
        /// </summary>
        MUTEX_POINTER = 2,
        /// <summary>
        /// Event pointer
        /// </summary>
        EVENT_POINTER = 3,
        /// <summary>
        /// Monitor pointer
        /// </summary>
        MONITOR_POINTER = 4,
        /// <summary>
        /// Semaphore pointer
        /// </summary>
        SEMAPHORE_POINTER = 5,
        /// <summary>
        /// File handle
        /// </summary>
        FILE_HANDLE = 6,
        /// <summary>
        /// Thread pointer
        /// </summary>
        THREAD_POINTER = 7
    }
}
