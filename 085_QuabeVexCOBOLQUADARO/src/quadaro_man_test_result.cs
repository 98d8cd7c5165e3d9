/*
 * QUADARO_MANAGED_RUNNER passes its result object and argument straight to tz and returns what tz
 * returns. The class can also test whether one entry of a 1024-entry table holds byte 52, ASCII
 * '4', at offset 8572 of its 77336-byte row. Its 1024-byte working storage is space-filled once
 * per instance until _MF_CANCEL clears the first-time flag.
 */
using QuabeVex.COBOL.QUADARO.Ide;
namespace QuabeVex.COBOL.QUADARO
{
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    [Settings(49155, 7172, 0)]
    [Charset("ASCII")]
    [Callable]
    public partial class quadaro_man_test_result: QuabeVex.COBOL.Program.IObjectControl
    {
        internal long returnValue = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        #region ObjectControl
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }

            set
            {
                _MF_control = value;
            }
        }

        #endregion ObjectControl
        [Callable]
        public long QUADARO_MANAGED_RUNNER(MFUTestResult res, ulong argument)
        {
            return tz(res, argument);
        }

        /// <summary>
        /// The index is zero-based, 0 to 1023, and any other value throws
        /// COBOLSubscriptOverflowException; entry 2, for example, is checked at base + 8572 + 2 *
        /// 77336 = base + 163244.
        /// </summary>
        [SpecialName]
        private bool IsResultEntryFlagFour(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            byte[] _MF_ADDR1 = _MF_ADDR;
            int _MF_ADDO1 = _MF_ADDO + (8573 - 1);
            int _MF_NSYNC2 = _MF_SUB_1;
            int _MF_NIDX3 = _MF_NSYNC2;
            if (_MF_NIDX3 >= 1024 || _MF_NIDX3 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR1[(int)(_MF_ADDO1 + _MF_NIDX3 * 77336)] == 52;
        }

        /// <summary>
        /// Space-fills the 1024-byte working storage and zeroes returnValue, only on the first call
        /// after construction or cancel.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00133FFA()
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == (int)(00U + 0))
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 1024);
                returnValue = (int)(0U + 0);
            }

            return ;
        }

        /// <summary>
        /// Clears the first-time flag so that the next initialisation space-fills working storage
        /// again.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (this._MF_FIRST_TIME_1 != 0)
            {
                this._MF_FIRST_TIME_1 = (int)(00U + 0);
            }

            return ;
        }

        /// <summary>
        /// Allocates 1024 bytes, the size the first initialisation space-fills.
        /// </summary>
        public quadaro_man_test_result()
        {
            this._MF_FIRST_TIME_1 = (int)(00U + 0);
            this._MF_WSBLOCK = new byte[1024];
        }

        static quadaro_man_test_result()
        {
            Control.Init(typeof(quadaro_man_test_result).TypeHandle);
            return ;
        }
    }
}
