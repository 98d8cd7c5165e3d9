namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Defines COBOL synchronization runtime errors.
    /// </summary>
    /// <remarks>
    /// This is a Visual COBOL class and does not form part of any Standard
    /// </remarks>
    public abstract class SyncErrors
    {
        /// <summary>
        /// These synchronization errors occupy the 1000 range. Codes 1003 to 1005 are not defined
        /// in this class.
        /// </summary>
        internal const int NoError                = 0;
        internal const int MemoryAllocationerror  = 1000;
        internal const int InvalidHandle          = 1001;
        internal const int HandleClosed           = 1002;
        internal const int InvalidOperation       = 1006;
        internal const int SystemError            = 1007;
        internal const int ThreadingNotSupported  = 1008;
        internal const int InvalidParameter       = 1009;
        internal const int NoResources            = 1010;
    }
}
