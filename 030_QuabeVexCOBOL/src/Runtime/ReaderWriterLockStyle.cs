/*
 * Lock styles taken by GetReaderWriterLock; None is zero, the default.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    public enum ReaderWriterLockStyle
    {
        None,
        Serial,
        CpuLock,
        System
    }
}
