namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The type of pointer
    /// </summary>
    public enum PointerType : byte
    {
        /// <summary>
        /// The normal pointer
        /// </summary>
        NormalPointer = 1,
        /// <summary>
        /// The procedure pointer
        /// </summary>
        ProcedurePointer = 2,
        /// <summary>
        /// The object reference
        /// </summary>
        ObjectReference = 3,
        /// <summary>
        /// The thread pointer
        /// </summary>
        ThreadPointer = 4,
        /// <summary>
        /// The mutex pointer
        /// </summary>
        MutexPointer = 5,
        /// <summary>
        /// The semaphore pointer
        /// </summary>
        SemaphorePointer = 6,
        /// <summary>
        /// The monitor pointer
        /// </summary>
        MonitorPointer = 7,
        /// <summary>
        /// The event pointer
        /// </summary>
        EventPointer = 8,
        /// <summary>
        /// The class reference
        /// </summary>
        ClassReference = 9,
    }
}
