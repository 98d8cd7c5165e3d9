/*
 * Drive information: three byte counts, a query status, and flags for remote and writable.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    public interface ILogicalDrive
    {
        long BytesAvailable { get; }

        long BytesOnDisk { get; }

        long FreeBytesOnDisk { get; }

        FileSystemInfoStatus Status { get; }

        bool IsRemote { get; }
        bool CanWrite { get; }
    }
}
