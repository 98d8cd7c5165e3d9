// Source Block "CEETEST" 1
// 
//       *=================================================================
//        IDENTIFICATION DIVISION.                                       
//       *=================================================================
//                                                                       
//        PROGRAM-ID.     CEETEST.                                       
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
    [Settings(0,19620,0)]
    [Callable()]
    public partial class CEETEST : IObjectControl
    {
        private ushort workHalfword;
        /// <summary>
        /// Passed by ref into each CODESET call and set back to 0 before and after the first call,
        /// so every call starts with it at 0.
        /// </summary>
        private byte conversionFlag;
        /// <summary>
        /// The ASCII branch of _MF_PERFORM_169_2 runs only when this flag equals 1.
        /// </summary>
        private byte parentIsAsciiFlag;
        /// <summary>
        /// Value returned from _CEETEST; each CODESET call assigns it, so after the ASCII branch it
        /// holds the result of the second call only.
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
        /// Caches the first loaded CODESET program; the ?? in _MF_PERFORM_169_2 loads it on first
        /// use and reuses it on later calls to this instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        /// <summary>
        /// Separate cache for the second CODESET call in _MF_PERFORM_169_2, loaded the same way as
        /// _MF_CIPTR_1.
        /// </summary>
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
        /// 24-byte working storage: offsets 0 to 11 act as the feedback area when the caller passes
        /// none, and offsets 16 to 19 hold the 4-byte first argument of each CODESET call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK = new byte[24];

        /// <summary>
        /// Per-call bindings, built new on every entry, so argument and feedback references never
        /// carry over from one call to the next.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] externalData;
            public int externalOffset;
            public byte[] argumentData;
            public int argumentOffset;
            public byte[] _MF_LINK_FC;
            public int _MF_LNKO_FC;
        };

        [Callable()]
        public int _CEETEST(
            Reference ATS,
            Reference FC
            )
        {
            // Holds true so the address comparison below can be tested against a bool; the
            // feedback area is released only when that comparison returns true.
            bool _MF_NON_SHARED_STORE_1 = true;
            // A fresh struct each call means a null FC always falls back to working storage here,
            // never to an earlier caller's buffer.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUR = default(RunUnitThread);
            try
            {
                // ProgramEnter must run before any paragraph; the finally block pairs it with
                // ProgramExit even when a paragraph throws.
                _MF_RUR = Control.ProgramEnter(this);
                _MF_INITDAT_000000A9(ref _MF_LCDATA);
                {
                    Reference _MF_TEMPREF = ATS;
                    _MF_LCDATA.argumentData = _MF_TEMPREF.Bytes;
                    _MF_LCDATA.argumentOffset = _MF_TEMPREF.Index;
                }
                {
                    Reference _MF_TEMPREF = FC;
                    _MF_LCDATA._MF_LINK_FC = _MF_TEMPREF.Bytes;
                    _MF_LCDATA._MF_LNKO_FC = _MF_TEMPREF.Index;
                }
                byte[] _MF_WSPTR = _MF_WSBLOCK;
                // A caller that omits FC still gets a 12-byte feedback area, taken from working
                // storage at offset 0.
                if(_MF_LCDATA._MF_LINK_FC == null)
                {
                    _MF_LCDATA._MF_LINK_FC = _MF_WSPTR;
                    _MF_LCDATA._MF_LNKO_FC = 0;
                }
                _MF_PERFORM_169_0(ref _MF_LCDATA);
                // Compares the 12 feedback bytes with the literal at offset 11; _MF_PERFORM_169_1
                // runs only on equality, and it returns without doing anything.
                if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
                {
                    _MF_PERFORM_169_1(ref _MF_LCDATA);
                }
                _MF_PERFORM_169_2(ref _MF_LCDATA);
                // If FC was bound to working storage above, it is unbound here so the struct no
                // longer points into this instance's storage.
                if(Reference.CompareAddressToAddress(_MF_WSPTR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_NON_SHARED_STORE_1)
                {
                    _MF_LCDATA._MF_LINK_FC = null;
                }
            }
            finally {
                Control.ProgramExit(_MF_RUR);
            }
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
        private bool parentisascii_0000356A()
        {
            return 1 == parentIsAsciiFlag;
        }

        [SpecialName]
        private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSPTR = _MF_WSBLOCK;
            // Scalar fields are reset only on the first call, or after _MF_CANCEL clears the flag;
            // the external block below is bound again on every call.
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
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
            byte[] _MF_WSPTR = _MF_WSBLOCK;
            // Zeroes all 12 feedback bytes first, so any byte the copies below leave alone reads
            // as 0.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
            // The three bytes at offset 5 are copied raw, then byte 4 is set to 96; the ASCII
            // branch later converts exactly these three bytes.
            Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
            if(parentisascii_0000356A())
            {
                conversionFlag = 0;
                // Copies a 4-byte literal into working storage at 16 to serve as CODESET's first
                // argument for converting the feedback bytes.
                Alphanumeric.CopyBlock(_MF_WSPTR, 16, _MF_LITBLOCK, 7, 4);
                returnCode = ((FileHandlerLd.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(FileHandlerLd.CODESET).TypeHandle, this)))). _CODESET(ref conversionFlag, new Reference( _MF_WSPTR, 16, 4, 168345603), new Reference( _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
                conversionFlag = 0;
                // Reads the first two argument bytes as a signed big-endian halfword: 0x00 0x0A
                // gives 10, and 0xFF 0xFE gives -256 + 254 = -2.
                int argumentLength = (((sbyte)_MF_LCDATA.argumentData[_MF_LCDATA.argumentOffset]) << 8) + _MF_LCDATA.argumentData[_MF_LCDATA.argumentOffset + 1];
                // Stores that length big-endian across bytes 16 to 19, overwriting the literal
                // used by the first call; -2 becomes FF FF FF FE.
                _MF_WSPTR[16] = (byte)(argumentLength >> 24);
                _MF_WSPTR[17] = (byte)(argumentLength >> 16);
                _MF_WSPTR[18] = (byte)(argumentLength >> 8);
                _MF_WSPTR[19] = (byte)argumentLength;
                // Converts 100 bytes of argument text starting just after the two length bytes,
                // whatever length value was stored above.
                returnCode = ((FileHandlerLd.CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(FileHandlerLd.CODESET).TypeHandle, this)))). _CODESET(ref conversionFlag, new Reference( _MF_WSPTR, 16, 4, 168345603), new Reference( _MF_LCDATA.argumentData, _MF_LCDATA.argumentOffset + 2, 100, -1207959552));
            }
            return;
        }

        [SpecialName]
        private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSPTR = _MF_WSBLOCK;
            return;
        }
        #endregion

        #region Constructors
        public CEETEST()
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
            // Clearing the flag makes the next _CEETEST call run the first-time resets in
            // _MF_INITDAT_000000A9 again.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
        #endregion
    }
}
