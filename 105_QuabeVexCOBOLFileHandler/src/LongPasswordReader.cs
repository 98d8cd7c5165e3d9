/*
 * Offers two callable entry points that share one calling pattern. The two Reference parameters
 * are split into byte array and offset, the ref byte PAR1 is copied into a fresh per-call record,
 * and a paragraph runs between ProgramEnter and ProgramExit. After ProgramExit, the possibly
 * changed byte is written back to the caller. Both entry points return the instance field Result,
 * and the static constructor registers the type with the runtime control before first use.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    [Callable()]
    [Settings(0x4003, 0x1804, 0)]
    [Charset("ASCII")]
    public partial class LongPasswordReader : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Counts as set only when it holds exactly 1; 0 and every other value read as not set.
        /// </summary>
        private byte optionFlag = ((byte)(0));
        internal int Result = ((int)(0));
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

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
        /// Runs _MF_PERFORM_1386_2 and ignores its bool result; it otherwise matches
        /// XFH_FHRDRLNGPWD, which runs _MF_PERFORM_1386_1.
        /// </summary>
        [Callable()]
        public int GetLongPassword(ref byte PAR1, Reference PAR2, Reference PAR3)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RTDATA;
            Reference _MF_WSTEMP1;
            _MF_RTDATA = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try
            {
                this._MF_INITDAT_0000056A(ref _MF_LCDATA);
                _MF_WSTEMP1 = PAR2;
                _MF_LCDATA._MF_LINK_PAR2 = _MF_WSTEMP1.Bytes;
                _MF_LCDATA._MF_LNKO_PAR2 = _MF_WSTEMP1.Index;
                _MF_WSTEMP1 = PAR3;
                _MF_LCDATA._MF_LINK_PAR3 = _MF_WSTEMP1.Bytes;
                _MF_LCDATA._MF_LNKO_PAR3 = _MF_WSTEMP1.Index;
                _MF_LCDATA._MF_LINK_ITEM1 = null;
                _MF_LCDATA._MF_LNKO_ITEM1 = 0;
                _MF_LCDATA._MF_LINK_ITEM2 = null;
                _MF_LCDATA._MF_LNKO_ITEM2 = 0;
                // PAR1 is a byte copied into the record, so the paragraph's changes reach the
                // caller only through the copy-back after the finally block.
                _MF_LCDATA.PAR1 = PAR1;
                if (this._MF_PERFORM_1386_2(ref _MF_LCDATA))
                {
                    ;
                }

            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RTDATA);
            }

            // Skipped if the body throws, so the caller's byte then keeps its old value.
            PAR1 = _MF_LCDATA.PAR1;
            // Result is an instance field, so its value outlives the call.
            return (Result);
        }

        [Callable()]
        public int XFH_FHRDRLNGPWD(ref byte PAR1, Reference PAR2, Reference PAR3)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RTDATA;
            Reference _MF_WSTEMP1;
            _MF_RTDATA = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try
            {
                this._MF_INITDAT_0000056A(ref _MF_LCDATA);
                _MF_WSTEMP1 = PAR2;
                _MF_LCDATA._MF_LINK_PAR2 = _MF_WSTEMP1.Bytes;
                _MF_LCDATA._MF_LNKO_PAR2 = _MF_WSTEMP1.Index;
                _MF_WSTEMP1 = PAR3;
                _MF_LCDATA._MF_LINK_PAR3 = _MF_WSTEMP1.Bytes;
                _MF_LCDATA._MF_LNKO_PAR3 = _MF_WSTEMP1.Index;
                _MF_LCDATA._MF_LINK_ITEM1 = null;
                _MF_LCDATA._MF_LNKO_ITEM1 = 0;
                _MF_LCDATA._MF_LINK_ITEM2 = null;
                _MF_LCDATA._MF_LNKO_ITEM2 = 0;
                _MF_LCDATA.PAR1 = PAR1;
                this._MF_PERFORM_1386_1(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RTDATA);
            }

            PAR1 = _MF_LCDATA.PAR1;
            return (Result);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool IsOptionSet()
        {
            return optionFlag == (byte)(1);
        }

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

        /// <summary>
        /// Zero-filled 216-byte working area for each instance.
        /// </summary>
        public LongPasswordReader()
        {
            _MF_WSBLOCK = new byte[216];
        }

        /// <summary>
        /// Runs once for the type, before the first instance or static use, and registers the type
        /// with the runtime control.
        /// </summary>
        static LongPasswordReader()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(LongPasswordReader).TypeHandle);
        }

        /// <summary>
        /// Per-call record holding the copied PAR1 byte and an array/offset pair for each linkage
        /// item; both entry points set ITEM1 and ITEM2 to null.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte PAR1;
            public byte[] _MF_LINK_PAR2;
            public int _MF_LNKO_PAR2;
            public byte[] _MF_LINK_PAR3;
            public int _MF_LNKO_PAR3;
            public byte[] _MF_LINK_ITEM1;
            public int _MF_LNKO_ITEM1;
            public byte[] _MF_LINK_ITEM2;
            public int _MF_LNKO_ITEM2;
        }
    }

}
