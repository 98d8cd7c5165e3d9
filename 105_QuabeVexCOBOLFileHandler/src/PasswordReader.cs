/*
 * Provides two callable entry points, GetPassword and XFH_FHRDRPWD, that differ only in the
 * paragraph they run. Each binds the two Reference parameters as byte array plus offset, copies
 * the ref byte PAR1 into a fresh per-call record and runs its paragraph between ProgramEnter and
 * ProgramExit. It then writes the byte back and returns the instance field Result. Working storage
 * is a 56-byte block per instance.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    [Callable()]
    [Settings(0x4003, 0x1804, 0)]
    [Charset("ASCII")]
    public partial class PasswordReader : QuabeVex.COBOL.Program.IObjectControl
    {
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
        /// Runs _MF_PERFORM_1386_2 and discards its bool result; XFH_FHRDRPWD runs
        /// _MF_PERFORM_1386_1 instead.
        /// </summary>
        [Callable()]
        public int GetPassword(ref byte PAR1, Reference PAR2, Reference PAR3)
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
                // Copied in by value, so the caller sees changes only through the copy-back after
                // ProgramExit.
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

            // Not reached if the body throws, leaving the caller's byte unchanged.
            PAR1 = _MF_LCDATA.PAR1;
            return (Result);
        }

        [Callable()]
        public int XFH_FHRDRPWD(ref byte PAR1, Reference PAR2, Reference PAR3)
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

        public PasswordReader()
        {
            _MF_WSBLOCK = new byte[56];
        }

        /// <summary>
        /// Runs once for the type and registers it with the runtime control before any entry point
        /// is used.
        /// </summary>
        static PasswordReader()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(PasswordReader).TypeHandle);
        }

        /// <summary>
        /// Unlike the LongPasswordReader record, this one has no extra linkage slots, only PAR1 and
        /// the two parameter pairs.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte PAR1;
            public byte[] _MF_LINK_PAR2;
            public int _MF_LNKO_PAR2;
            public byte[] _MF_LINK_PAR3;
            public int _MF_LNKO_PAR3;
        }
    }

}
