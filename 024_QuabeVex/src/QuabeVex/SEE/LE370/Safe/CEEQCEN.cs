/*
 * Returns a century-start value from shared external data as a 4-byte binary field, together with
 * a 12-byte feedback code. _CEEQCEN binds the two Reference arguments into a per-call
 * _MF_LCTYPE_1, substitutes working storage when no feedback argument is given, and calls
 * _MF_PERFORM_169_0. Only when the feedback code then equals the literal at offset 4 repeated over
 * 12 bytes does _MF_PERFORM_169_1 store the century. _MF_PERFORM_169_2 always runs last, calling
 * CODESET on the feedback bytes when LS_CODESETS_SUPPORTED is 1, and L_CODESET is the return
 * value.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;

namespace QuabeVex.SEE.LE370.Safe
{
    [global::QuabeVex.COBOL.Info.SettingsAttribute(0, 19620, 0)]
    [global::QuabeVex.COBOL.Info.CallableAttribute()]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class CEEQCEN : global::QuabeVex.COBOL.Program.IObjectControl
    {
        private ushort LS_CLASS_ID;
        
        /// <summary>
        /// Read by parentisascii_000034C7. When it is 1, _MF_PERFORM_169_2 passes bytes 5 to 7 of
        /// the feedback code through CODESET.
        /// </summary>
        private byte LS_CODESETS_SUPPORTED;
        
        private byte LS_FUNCTION_RESULT;
        
        /// <summary>
        /// Returned by _CEEQCEN. It holds the last value stored here, such as a CODESET result, or
        /// 0 after the first-call reset.
        /// </summary>
        internal int L_CODESET;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// Provides a means for the runtime to store a state between calls to
        /// this program
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }
            
            set
            {
                this._MF_control = value;
            }
        }

        /// <summary>
        /// Cached loaded program instances, each loaded through Control.Load on first use and
        /// reused on later calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// 24-byte working storage: offset 0 is the fallback feedback code, and offsets 16 to 19
        /// hold the literal passed to CODESET.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] LS_EXTERNAL;

            public int LS_EXTERNALO;

            public byte[] LS_CENTURY_ADDR;

            public int LS_CENTURY_ADDRO;

            public byte[] _MF_LINK_FC;

            public int _MF_LNKO_FC;
        }

        /// <summary>
        /// When conversion is on, converts bytes 5 to 7 of the feedback code with CODESET function
        /// code 0. It then nulls the feedback reference if that reference is the working-storage
        /// fallback.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            bool _MF_TRUE = true;
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            if (parentisascii_000034C7())
            {
                this.LS_FUNCTION_RESULT = 0;
                Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 0, 4);
                this.L_CODESET = ((global::QuabeVex.COBOL.FileHandler.CODESET)((this._MF_CIPTR_1 != null) ? this._MF_CIPTR_1 : (this._MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.LS_FUNCTION_RESULT, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            }
            if ((Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_TRUE))
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
        }
        
        /// <summary>
        /// Reads two display digits at offset 642 of the external area and stores the number
        /// big-endian in the 4 bytes of centuryStart.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int _MF_TEMP_1 = Display.Load32bitU(_MF_LCDATA.LS_EXTERNAL, _MF_LCDATA.LS_EXTERNALO + 642, 2);
            byte[] target = _MF_LCDATA.LS_CENTURY_ADDR;
            int targetOffset = _MF_LCDATA.LS_CENTURY_ADDRO;
            int position = targetOffset + 4;
            int remaining = _MF_TEMP_1;
            // Writes from the last byte backwards, one low byte per pass, and stops after the
            // first byte. For example, 19 becomes 0, 0, 0, 19, and any value up to 99 leaves the
            // top three bytes at 0.
            do
            {
                --position;
                target[position] = ((byte)(remaining & 255));
                remaining >>= 8;
            }
            while ((position != targetOffset));
        }
        
        /// <summary>
        /// Entry point. ProgramEnter and ProgramExit bracket the work, and the finally block runs
        /// the exit even when a step throws.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int _CEEQCEN(Reference centuryStart, Reference FC)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_000000A9(ref _MF_LCDATA);
                Reference parameter;
                parameter = centuryStart;
                _MF_LCDATA.LS_CENTURY_ADDR = parameter.Bytes;
                _MF_LCDATA.LS_CENTURY_ADDRO = parameter.Index;
                parameter = FC;
                _MF_LCDATA._MF_LINK_FC = parameter.Bytes;
                _MF_LCDATA._MF_LNKO_FC = parameter.Index;
                byte[] _MF_ADDR = this._MF_WSBLOCK;
                // Without a feedback argument, the feedback code is kept in working storage
                // starting at offset 0.
                if ((_MF_LCDATA._MF_LINK_FC == null))
                {
                    _MF_LCDATA._MF_LINK_FC = _MF_ADDR;
                    _MF_LCDATA._MF_LNKO_FC = 0;
                }
                _MF_PERFORM_169_0(ref _MF_LCDATA);
                // The century is stored only when all 12 feedback bytes equal the single literal
                // byte at offset 4.
                if ((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 12, 1) == 0))
                {
                    _MF_PERFORM_169_1(ref _MF_LCDATA);
                }
                _MF_PERFORM_169_2(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }
            return this.L_CODESET;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private bool IsSecondByte232(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return (_MF_ADDR[_MF_ADDO + 1] == 232);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName()]
        private bool parentisascii_000034C7()
        {
            return (1 == this.LS_CODESETS_SUPPORTED);
        }
        
        /// <summary>
        /// Resets the fields on the first call after construction or cancel. Every call rebinds the
        /// named external data area that _MF_PERFORM_169_1 reads.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if ((this._MF_FIRST_TIME_1 == 0))
            {
                this._MF_FIRST_TIME_1 = 1;
                this.LS_CLASS_ID = 0;
                this.LS_FUNCTION_RESULT = 0;
                this.LS_CODESETS_SUPPORTED = 0;
                this.L_CODESET = 0;
            }
            Reference externalData = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
            _MF_LCDATA.LS_EXTERNAL = externalData.Bytes;
            _MF_LCDATA.LS_EXTERNALO = externalData.Index;
        }
        
        /// <summary>
        /// Clearing the flag makes the next call redo the first-time reset.
        /// </summary>
        public void _MF_CANCEL()
        {
            //   Cancel program if invoked dynamically
            if ((this._MF_FIRST_TIME_1 != 0))
            {
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        public CEEQCEN()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[24];
        }
    }
}
