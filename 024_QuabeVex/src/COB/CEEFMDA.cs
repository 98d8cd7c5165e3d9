// This is generated code.
#pragma warning disable 1591
namespace COB {
	using System;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Info;
    [Charset("ASCII")]
    [Callable()]
    [Settings(0,  19620,  0)]
    public partial class CEEFMDA: IObjectControl {
        /// <summary>
        /// Objects of this class are run through the QuabeVex control layer; the field below holds
        /// that layer's object control, and the _MF_CONTROL property exposes it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        private ushort workWord;
        /// <summary>
        /// Passed by ref to each CODESET call and reset to 0 before each one, so every conversion
        /// starts from the same flag value whatever the previous call left in it.
        /// </summary>
        private byte codesetFlag;
        /// <summary>
        /// Read by parentisascii_000035F5; the three CODESET conversions in _MF_PERFORM_169_2 run
        /// only when this holds 1.
        /// </summary>
        private byte parentIsAsciiFlag;
        /// <summary>
        /// Holds the result of the most recent CODESET call and is what _CEEFMDA returns; when the
        /// conversions are skipped it keeps its earlier value, which is 0 after first-time
        /// initialisation.
        /// </summary>
        internal int returnCode;
        /// <summary>
        /// Per-call view of the caller's arguments: each byte[] is the buffer a Reference points
        /// into and the matching int is the field's start offset within it, so a field byte is read
        /// as buffer[offset + n].
        /// </summary>
        private struct _MF_LCTYPE_1 {
            public byte[] LINK_LE_EXTERNAL;
            public int LNKO_LE_EXTERNAL;
            public byte[] LINK_COUNTRY;
            public int LNKO_COUNTRY;
            public byte[] LINK_PICSTR;
            public int LNKO_PICSTR;
            public byte[] LINK_FC;
            public int LNKO_FC;
        }
        /// <summary>
        /// Last step of each call: converts three argument fields in place when parentIsAsciiFlag
        /// is 1, then undoes the default FC binding that _CEEFMDA may have made.
        /// </summary>
        private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            const Boolean or = true;
            var WS = _MF_WSBLOCK;
            if (parentisascii_000035F5()) {
                this.codesetFlag = Convert.ToByte("0");
                // Each conversion first puts a 4-byte literal at WS[104..107], then passes that
                // area together with the target field: FC bytes 5 to 7, then the 2-byte country,
                // then the 80-byte picture string.
                Alphanumeric.CopyBlock(WS, 104, _MF_LITBLOCK, 0, 4);
                // The CODESET program is loaded on first use and cached in _MF_CIPTR_1 through
                // ??=, so later calls reuse it; returnCode is overwritten by each of the three
                // calls, so only the last call's result survives.
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag,new Reference(WS, 104, 4, 168345603),new Reference(_MF_LCDATA.LINK_FC,  _MF_LCDATA.LNKO_FC + 5, 3, -1207959552));
                this.codesetFlag = Convert.ToByte("0");
                Alphanumeric.CopyBlock(WS, 104, _MF_LITBLOCK, 4, 4);
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag,new Reference(WS, 104, 4, 168345603),new Reference(_MF_LCDATA.LINK_COUNTRY,  _MF_LCDATA.LNKO_COUNTRY, 2, -1207959552));
                this.codesetFlag = Convert.ToByte("0");
                Alphanumeric.CopyBlock(WS, 104, _MF_LITBLOCK, 8, 4);
                returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.codesetFlag,new Reference(WS, 104, 4, 168345603),new Reference(_MF_LCDATA.LINK_PICSTR,  _MF_LCDATA.LNKO_PICSTR, 80, -1207959552));
            }
            // Compares addresses, not contents: this is true only when FC still points at WS
            // offset 0, which happens when the caller passed no FC buffer, and the link is then
            // cleared.
            if (Reference.CompareAddressToAddress(WS, 0,_MF_LCDATA.LINK_FC,_MF_LCDATA.LNKO_FC) == or) {
                _MF_LCDATA.LINK_FC = null;
            }
        }
        /// <summary>
        /// Entry point: binds the three caller References and supplies a default FC buffer if none
        /// was given. It then runs step 0, step 1 when a condition holds, and step 2, in that
        /// order, and returns returnCode.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int _CEEFMDA(Reference country,Reference pictureString,Reference FC) {
            // Created fresh for each call and passed by ref to every step, so all steps share the
            // same argument buffers and see any change a step makes to them.
            var _MF_LCDATA = new _MF_LCTYPE_1();
            var _MF_THREAD = default(RunUnitThread);
            try {
                // ProgramEnter must run before any data work; the matching ProgramExit in finally
                // runs even if a step throws.
                _MF_THREAD = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Does the one-time initialisation on the first call after construction or cancel,
                // and rebinds the external area on every call.
                _MF_INITDAT_000000A9(ref _MF_LCDATA);
                {
                    var _MF_TMP_1 = country;
                    _MF_LCDATA.LINK_COUNTRY = _MF_TMP_1.Bytes;
                    _MF_LCDATA.LNKO_COUNTRY = _MF_TMP_1.Index;
                }
                {
                    var _MF_TMP_2 = pictureString;
                    _MF_LCDATA.LINK_PICSTR = _MF_TMP_2.Bytes;
                    _MF_LCDATA.LNKO_PICSTR = _MF_TMP_2.Index;
                }
                {
                    var _MF_TMP_3 = FC;
                    _MF_LCDATA.LINK_FC = _MF_TMP_3.Bytes;
                    _MF_LCDATA.LNKO_FC = _MF_TMP_3.Index;
                }
                var WS = _MF_WSBLOCK;
                // An FC Reference with no bytes is redirected to working storage offset 0, so the
                // later steps always have a buffer to read and write; _MF_PERFORM_169_2 recognises
                // this case by its address.
                if (_MF_LCDATA.LINK_FC == null) {
                    var _MF_TMP_4 = WS;
                    _MF_LCDATA.LINK_FC = _MF_TMP_4;
                    _MF_LCDATA.LNKO_FC = 0;
                }
                _MF_PERFORM_169_0(ref _MF_LCDATA);
                // Step 1 runs only when the comparison of FC against the literal-block pattern at
                // offset 31 reports equal (0).
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.LINK_FC,  _MF_LCDATA.LNKO_FC,_MF_LITBLOCK,  31, 12, 1) == 0) {
                     _MF_PERFORM_169_1(ref _MF_LCDATA);
                }
                _MF_PERFORM_169_2(ref _MF_LCDATA);
            }
            finally {
                Control.ProgramExit(_MF_THREAD);
            }
            return returnCode;
        }
        private Boolean SecondByteIs232(byte[] _MF_ADDR,int _MF_ADDO) {
            return (_MF_ADDR[_MF_ADDO + 1] == 232);
        }
        private Boolean parentisascii_000035F5() {
            return (1 ==  parentIsAsciiFlag);
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK = new byte[112];
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        /// <summary>
        /// The setup inside the _MF_FIRST_TIME_1 guard sets WS[18] and zeroes the scalar fields
        /// only once, so later calls keep whatever values earlier calls left in them.
        /// </summary>
        private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            var WS = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                 WS[18] = 245;
                this.workWord = Convert.ToUInt16("0");
                this.codesetFlag = Convert.ToByte("0");
                this.parentIsAsciiFlag = Convert.ToByte("0");
                this.returnCode = Convert.ToInt32("0");
            }
             {
                // This lookup sits outside the guard, so the shared external area MF-LE-EXTERNAL
                // is fetched on every call, and its buffer and offset go into the per-call struct.
                var _MF_TMP_1 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797,this);
                _MF_LCDATA.LINK_LE_EXTERNAL = _MF_TMP_1.Bytes;
                _MF_LCDATA.LNKO_LE_EXTERNAL = _MF_TMP_1.Index;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
            get {
                return _MF_control;
            }
            set {
                _MF_control = value;
            }
        }
        /// <summary>
        /// Clears the first-time flag so the next call repeats the one-time initialisation in
        /// _MF_INITDAT_000000A9.
        /// </summary>
        public void _MF_CANCEL() {
            if (this._MF_FIRST_TIME_1 != 0) {
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        public CEEFMDA() {
            this._MF_FIRST_TIME_1 = 0;
        }
        /// <summary>
        /// Lazily filled caches for loaded programs; _MF_CIPTR_1 to _MF_CIPTR_3 hold the CODESET
        /// instances used by the three conversions.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
    }
}; // END OF NAMESPACE COB
#pragma warning restore 1591
