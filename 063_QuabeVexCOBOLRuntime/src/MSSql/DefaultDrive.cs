/*
 * Reports a drive that never limits the runtime: every size property returns Int64.MaxValue,
 * Status is OK, writes are allowed and the drive is never remote. The constructor ignores its
 * drive argument, so every instance gives the same answers.
 */
namespace QuabeVex.COBOL.Runtime.MSSql {
    public class DefaultDrive : ILogicalDrive {
        public DefaultDrive(string drive) {
            return;
        }

        public long BytesAvailable {
            get {
                return System.Int64.MaxValue;
            }
        }

        public long BytesOnDisk {
            get {
                return System.Int64.MaxValue;
            }
        }

        public long FreeBytesOnDisk {
            get {
                return System.Int64.MaxValue;
            }
        }

        public FileSystemInfoStatus Status {
            get {
                return FileSystemInfoStatus.OK;
            }
        }

        public bool CanWrite {
            get {
                return true;
            }
        }

        public bool IsRemote {
            get {
                return false;
            }
        }
    }
}
