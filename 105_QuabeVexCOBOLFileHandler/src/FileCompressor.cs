/*
 * Object-control class holding a Result value and a 32-byte per-instance working area. Besides its
 * constructor, its members are the control property and a cancel routine that sets the first-time
 * flag to 0.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    [Callable()]
    [Settings(0x4003, 0x1804, 0)]
    [Charset("ASCII")]
    public class FileCompressor : QuabeVex.COBOL.Program.IObjectControl
    {
        internal int Result = ((int)(0));
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get        {
                return _MF_control;
            }

            set        {
                _MF_control = value;
            }
        }

        /// <summary>
        /// Sets the first-time flag to 0 whatever it held; the working area is left as it is.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }

        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        public FileCompressor()
        {
            // A new byte array is zero-filled, so each instance starts with all 32 working bytes
            // at 0.
            _MF_WSBLOCK = new byte[32];
        }

    }

}
