/*
 * Holds the per-instance state of a callable program: an 8224-byte working storage, a counter and
 * a return code, all set up lazily by InitialiseData. Cancelling clears the initialised flag, so
 * the next InitialiseData space-fills the storage again and zeroes the counter and return code.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [QuabeVex.COBOL.Info.Callable]
    [QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public class quadaro_runexe : IObjectControl
    {
        private const byte Space = 0x20;
        private const int WorkingStorageSize = 8224;

        private int counter;
        internal long returnCode;
        private ObjectControl control;
        private bool initialised;
        private byte[] workingStorage;

        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return control;
            }
            set
            {
                control = value;
            }
        }

        private void InitialiseData()
        {
            if (!initialised)
            {
                initialised = true;
                Alphanumeric.InitBlock(workingStorage, 0, Space, WorkingStorageSize);
                counter = 0;
                returnCode = 0L;
            }
        }

        public void _MF_CANCEL()
        {
            if (initialised)
            {
                initialised = false;
            }
        }

        public quadaro_runexe()
        {
            initialised = false;
            // The new buffer starts zeroed; it is filled with spaces only when InitialiseData
            // runs.
            workingStorage = new byte[WorkingStorageSize];
        }
    }
}
