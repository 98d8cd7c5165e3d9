// Source Block "CEEUTC" 1
// 
//       *=================================================================
//        IDENTIFICATION DIVISION.                                       
//       *=================================================================
//                                                                       
//        PROGRAM-ID.     CEEUTC.                                        
//                                                                       
//       ***************************************************************$
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using FileHandlerLd = QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
namespace QuabeVex.SEE.LE370.Safe
{
    [Charset("ASCII")]
    [Callable()]
    [Settings(0,19620,0)]
    public partial class CEEUTC : IObjectControl
    {
        /// <summary>
        /// Set to 0 on first call and after cancel; no other code shown here reads or writes it.
        /// </summary>
        private byte workByte1;
        private byte workByte2;
        private int workInt;
        private long workLong;
        private ushort workHalfword;
        private byte conversionFlag;
        /// <summary>
        /// The ASCII branch of _MF_PERFORM_169_2 runs only when this flag equals 1.
        /// </summary>
        private byte parentIsAsciiFlag;
        /// <summary>
        /// Returned from _CEEUTC; the CODESET call in the ASCII branch overwrites it.
        /// </summary>
        internal int returnCode;

        #region  ASCII Literals
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        #endregion

        #region CONTROL
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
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
        #endregion


        #region CONTROL-IMPL
        /// <summary>
        /// Caches the loaded CODESET program; the ?? in _MF_PERFORM_169_2 loads it once per
        /// instance and reuses it afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        #endregion

        // 
        //        DATA DIVISION.                                           
        // 
        //        WORKING-STORAGE SECTION.                                 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;

        /// <summary>
        /// 120-byte working storage: offsets 0 to 11 act as the feedback area when no FC is passed,
        /// and offsets 112 to 115 hold CODESET's 4-byte first argument.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK = new byte[120];

        /// <summary>
        /// Per-call bindings, rebuilt on each entry, including a copy of the caller's TDO value.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] externalData;
            public int externalOffset;
            public byte[] argumentData;
            public int argumentOffset;
            public double timeValue;
            public byte[] _MF_LINK_FC;
            public int _MF_LNKO_FC;
        };

        /// <summary>
        /// Returns returnCode; TDO is passed by ref and receives timeValue back only after a normal
        /// return.
        /// </summary>
        [Callable()]
        public int _CEEUTC(
            Reference CUI,
            ref double TDO,
            Reference FC
            )
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUR = default(RunUnitThread);
            try
            {
                _MF_RUR = Control.ProgramEnter(this);
                _MF_INITDAT_000000A9(ref _MF_LCDATA);
                {
                    Reference _MF_TEMPREF = CUI;
                    _MF_LCDATA.argumentData = _MF_TEMPREF.Bytes;
                    _MF_LCDATA.argumentOffset = _MF_TEMPREF.Index;
                }
                {
                    Reference _MF_TEMPREF = FC;
                    _MF_LCDATA._MF_LINK_FC = _MF_TEMPREF.Bytes;
                    _MF_LCDATA._MF_LNKO_FC = _MF_TEMPREF.Index;
                }
                // The paragraphs work on this copy, never on TDO itself.
                _MF_LCDATA.timeValue = TDO;
                _MF_PERFORM_169_4(ref _MF_LCDATA);
            }
            finally {
                Control.ProgramExit(_MF_RUR);
            }
            // Runs after the finally block, so if a paragraph throws, the caller's TDO is left
            // unchanged.
            TDO = _MF_LCDATA.timeValue;
            return returnCode;
        }

        [SpecialName]
        private bool HasMarkerByte(byte[] _MF_ADDR, int _MF_ADDO)
        {
            // Reads the byte after the given offset, so it throws when _MF_ADDO+1 lies outside the
            // array.
            return _MF_ADDR[_MF_ADDO+1] == 232;
        }

        [SpecialName]
        private bool parentisascii_000040C0()
        {
            return 1 == parentIsAsciiFlag;
        }

        [SpecialName]
        private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSPTR = _MF_WSBLOCK;
            // Scalar fields are reset only on the first call, or after _MF_CANCEL clears the flag;
            // the external block is bound again on every call.
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                workByte1 = 0;
                workByte2 = 0;
                workInt = 0;
                workLong = 0;
                workHalfword = 0;
                conversionFlag = 0;
                parentIsAsciiFlag = 0;
                returnCode = 0;
            }
            {
                Reference _MF_TEMPREF = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
                _MF_LCDATA.externalData = _MF_TEMPREF.Bytes;
                _MF_LCDATA.externalOffset = _MF_TEMPREF.Index;
            }
            return;
        }
        #region  Migrated MF LE Paragraphs

        [SpecialName]
        private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Holds true so the address comparison below can be tested against a bool; FC is
            // unbound only when that comparison returns true.
            bool _MF_NON_SHARED_STORE_1 = true;
            byte[] _MF_WSPTR = _MF_WSBLOCK;
            if(parentisascii_000040C0())
            {
                conversionFlag = 0;
                Alphanumeric.CopyBlock(_MF_WSPTR, 112, _MF_LITBLOCK, 0, 4);
                // Converts the three feedback bytes at offset 5, using the literal just copied to
                // working storage offset 112 as the first argument.
                returnCode = ((FileHandlerLd.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(FileHandlerLd.CODESET).TypeHandle, this)))). _CODESET(ref conversionFlag, new Reference( _MF_WSPTR, 112, 4, 168345603), new Reference( _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
            }
            // If FC was bound to working storage by _MF_PERFORM_169_4, this unbinds it before
            // returning.
            if(Reference.CompareAddressToAddress(_MF_WSPTR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_NON_SHARED_STORE_1)
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
            return;
        }

        [SpecialName]
        private bool _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSPTR = _MF_WSBLOCK;
            // A caller that passes a null FC gets the first 12 bytes of working storage as its
            // feedback area.
            if(_MF_LCDATA._MF_LINK_FC == null)
            {
                _MF_LCDATA._MF_LINK_FC = _MF_WSPTR;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // Compares the 12 feedback bytes with the literal at offset 15; _MF_PERFORM_169_1 runs
            // only on equality.
            if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 15, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            // Must run last, because it is the step that releases a working-storage FC bound
            // above.
            _MF_PERFORM_169_2(ref _MF_LCDATA);
            // Always returns true; _CEEUTC ignores the result.
            return true;
        }
        #endregion

        #region Constructors
        public CEEUTC()
        {
        }
        #endregion
        #region CANCEL-ROUTINE


        /// <summary>
        /// Resets this sub-program so that its data is initialized again on the next call
        /// </summary>
        /// <remarks>
        /// Used by the system to reset this sub-program when it is cancelled. Must not be called directly.
        /// </remarks>
        public void _MF_CANCEL()
        {
            // Clearing the flag makes the next _CEEUTC call run the first-time resets in
            // _MF_INITDAT_000000A9 again.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        #endregion
    }
}
