using System.Threading;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Wrapper around the ReaderWriterLock class: a monitor that many readers or one writer hold.
    /// </summary>
    internal class CobolMonitor
    {
        private readonly ReaderWriterLock rwLock = new ReaderWriterLock();

        internal ReaderWriterLock Lock
        {
            get { return rwLock; }
        }

        public override string ToString()
        {
            if (rwLock.IsWriterLockHeld)
                return "Write";
            return rwLock.IsReaderLockHeld ? "Read" : "Open";
        }
    }
}
