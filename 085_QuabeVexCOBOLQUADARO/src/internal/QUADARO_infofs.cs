/*
 * Turns a pair of code bytes into readable text inside a 360-byte working-storage block that
 * persists across calls. The entry points `lj` and `quadaro_infofs2con` wrap each call in runtime
 * enter/exit, set up 80 bytes of local storage and the caller's buffer reference, run one-time
 * initialisation, then hand off to a perform routine. They return `li`. `_MF_PERFORM_1267_0` reads
 * the first code byte at offset 240. It writes a header into bytes 0–79 and delegates to one of
 * five sub-routines, which use the second code byte at offset 241 to fill the detail field at
 * 80–159. It then writes a bracketed tag of both codes at offset 160.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using CBLRTS = QuabeVex.COBOL.Program.Control;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [Callable()]
    [Charset("ASCII")]
    [Settings(49155, 7172, 0)]
    public partial class quadaro_infofs:IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)][SpecialName]
        public virtual ObjectControl _MF_CONTROL { get; set; }
        protected internal IObjectControl _MF_CIPTR_1;
        protected internal IObjectControl _MF_CIPTR_2;
        protected internal IObjectControl _MF_CIPTR_3;
        protected internal IObjectControl _MF_CIPTR_4;
        protected internal IObjectControl _MF_CIPTR_5;
        protected internal IObjectControl _MF_CIPTR_6;
        protected internal IObjectControl _MF_CIPTR_7;
        protected internal IObjectControl _MF_CIPTR_8;
        /// <summary>
        /// Zero means working storage still needs first-time setup. `_MF_INITDAT_000004F3` sets it
        /// to 1, and `_MF_CANCEL` clears it so the next call re-initialises.
        /// </summary>
        int _MF_FIRST_TIME_1;
        /// <summary>
        /// Layout used below: 0–79 header text, 80–159 detail text, 160 onward the bracketed tag,
        /// 240 and 241 the two code bytes, 248–250 three display digits, 256–271 a 16-byte prefix,
        /// 272–274 three display digits, 280–359 spaces.
        /// </summary>
        byte[] _MF_WSBLOCK;
        /// <summary>
        /// Returned by both entry points. It is zeroed only during first-time setup, so it
        /// otherwise keeps whatever value the last call left.
        /// </summary>
        internal long li;
        /// <summary>
        /// Text pool read by offset and length. Several codes share one slice, e.g. offset 163 with
        /// length 14 and offset 217 with length 15 each serve two different codes.
        /// </summary>
        static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Only sizes the block and marks it uninitialised. Contents are filled on the first entry
        /// call, not here.
        /// </summary>
        public quadaro_infofs()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[360];
        }

        /// <summary>
        /// Detail text for header code 57. Unlike the other sub-routines, byte 241 is matched as a
        /// binary value (2, 4, 5 … 213) rather than as an ASCII digit, and unlisted values fall to
        /// a generic message.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_1267_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            switch (_MF_WSBLOCK[241])
            {
                case 2:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 0, _MF_WSBLOCK, 80, 13, 80);
                    break;
                case 4:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 13, _MF_WSBLOCK, 80, 41, 80);
                    break;
                case 5:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 54, _MF_WSBLOCK, 80, 47, 80);
                    break;
                case 7:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 101, _MF_WSBLOCK, 80, 20, 80);
                    break;
                case 10:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 121, _MF_WSBLOCK, 80, 42, 80);
                    break;
                case 13:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 163, _MF_WSBLOCK, 80, 14, 80);
                    break;
                case 21:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 177, _MF_WSBLOCK, 80, 40, 80);
                    break;
                case 23:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 217, _MF_WSBLOCK, 80, 15, 80);
                    break;
                case 24:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 232, _MF_WSBLOCK, 80, 29, 80);
                    break;
                case 25:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 261, _MF_WSBLOCK, 80, 27, 80);
                    break;
                case 26:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 288, _MF_WSBLOCK, 80, 16, 80);
                    break;
                case 29:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 304, _MF_WSBLOCK, 80, 28, 80);
                    break;
                case 30:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 332, _MF_WSBLOCK, 80, 44, 80);
                    break;
                case 34:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 376, _MF_WSBLOCK, 80, 53, 80);
                    break;
                case 35:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 429, _MF_WSBLOCK, 80, 56, 80);
                    break;
                case 37:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 485, _MF_WSBLOCK, 80, 13, 80);
                    break;
                case 38:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 498, _MF_WSBLOCK, 80, 46, 80);
                    break;
                case 39:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 544, _MF_WSBLOCK, 80, 50, 80);
                    break;
                case 41:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 594, _MF_WSBLOCK, 80, 40, 80);
                    break;
                case 42:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 634, _MF_WSBLOCK, 80, 43, 80);
                    break;
                case 43:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 677, _MF_WSBLOCK, 80, 52, 80);
                    break;
                case 44:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 729, _MF_WSBLOCK, 80, 23, 80);
                    break;
                case 46:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 752, _MF_WSBLOCK, 80, 44, 80);
                    break;
                case 47:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 796, _MF_WSBLOCK, 80, 41, 80);
                    break;
                case 48:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 837, _MF_WSBLOCK, 80, 44, 80);
                    break;
                case 49:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 881, _MF_WSBLOCK, 80, 52, 80);
                    break;
                case 65:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 933, _MF_WSBLOCK, 80, 17, 80);
                    break;
                case 68:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 950, _MF_WSBLOCK, 80, 17, 80);
                    break;
                case 69:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 967, _MF_WSBLOCK, 80, 19, 80);
                    break;
                case 100:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 986, _MF_WSBLOCK, 80, 34, 80);
                    break;
                case 124:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1020, _MF_WSBLOCK, 80, 20, 80);
                    break;
                case 126:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1040, _MF_WSBLOCK, 80, 17, 80);
                    break;
                case 146:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1057, _MF_WSBLOCK, 80, 19, 80);
                    break;
                case 173:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1076, _MF_WSBLOCK, 80, 44, 80);
                    break;
                case 180:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1120, _MF_WSBLOCK, 80, 19, 80);
                    break;
                case 208:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1139, _MF_WSBLOCK, 80, 19, 80);
                    break;
                case 213:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1158, _MF_WSBLOCK, 80, 19, 80);
                    break;
                // Builds a 19-byte message from the 16-byte prefix at 256 followed by byte 241
                // rendered as three digits at 272. For example, a byte of '8' (56) is not listed
                // above, loads as 8, is stored as "008", and the prefix plus "008" is moved to the
                // detail field.
                default: 
                    BigDecimal.StoreDisplayU(
                     BigDecimal.LoadDisplayU(_MF_WSBLOCK,241, 1, 0), _MF_WSBLOCK,272, 3, 0);
                    Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 256, _MF_WSBLOCK, 80, 19, 80);
                    break;
            }

        }

        /// <summary>
        /// Detail text for header code '4' (52), keyed on byte 241 values '1' to '8' except '3'.
        /// Any other value leaves the detail field at 80 untouched.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_1267_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            switch (_MF_WSBLOCK[241])
            {
                case 49:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1177, _MF_WSBLOCK, 80, 17, 80);
                    break;
                case 50:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1194, _MF_WSBLOCK, 80, 26, 80);
                    break;
                case 51:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1220, _MF_WSBLOCK, 80, 38, 80);
                    break;
                case 52:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1258, _MF_WSBLOCK, 80, 19, 80);
                    break;
                case 54:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1277, _MF_WSBLOCK, 80, 27, 80);
                    break;
                case 55:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1304, _MF_WSBLOCK, 80, 29, 80);
                    break;
                case 56:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1333, _MF_WSBLOCK, 80, 24, 80);
                    break;
            }

        }

        /// <summary>
        /// Detail text for header code '3' (51). Byte 241 values '5' to '9' except '4' select a
        /// text, and others leave offset 80 as it was.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_1267_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            switch (_MF_WSBLOCK[241])
            {
                // Same 14-byte slice as code 13 in `_MF_PERFORM_1267_5`, so editing that literal
                // changes both messages.
                case 53:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 163, _MF_WSBLOCK, 80, 14, 80);
                    break;
                case 55:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1357, _MF_WSBLOCK, 80, 26, 80);
                    break;
                case 56:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1383, _MF_WSBLOCK, 80, 40, 80);
                    break;
                case 57:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1423, _MF_WSBLOCK, 80, 54, 80);
                    break;
            }

        }

        /// <summary>
        /// Detail text for header code '2' (50), handling only '2' and '3'.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_1267_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            switch (_MF_WSBLOCK[241])
            {
                case 50:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1477, _MF_WSBLOCK, 80, 24, 80);
                    break;
                // Reuses the 15-byte slice that `_MF_PERFORM_1267_5` uses for code 23.
                case 51:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 217, _MF_WSBLOCK, 80, 15, 80);
                    break;
            }

        }

        /// <summary>
        /// Detail text for header code '1' (49), handling only byte 241 equal to '0'.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_1267_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            switch (_MF_WSBLOCK[241])
            {
                case 48:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1501, _MF_WSBLOCK, 80, 22, 80);
                    break;
            }

        }

        /// <summary>
        /// Main formatter, driven by bytes 240 and 241, which must already be set before the call.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_1267_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Only the header field is blanked. The detail field at 80 is not cleared here, so a
            // sub-routine with no matching case leaves the previous call's detail text in place.
            Alphanumeric.InitBlock(_MF_WSBLOCK,0, (byte)32, 80);
            // Header code '0' (48) writes nothing. Codes '5' to '8' have no case, so the header
            // stays blank but the tag below is still written.
            switch (_MF_WSBLOCK[240])
            {
                case 48:
                    break;
                case 49:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1523, _MF_WSBLOCK, 0, 32, 80);
                    _MF_PERFORM_1267_1(ref _MF_LCDATA);
                    break;
                case 50:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1555, _MF_WSBLOCK, 0, 24, 80);
                    _MF_PERFORM_1267_2(ref _MF_LCDATA);
                    break;
                case 51:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1579, _MF_WSBLOCK, 0, 28, 80);
                    _MF_PERFORM_1267_3(ref _MF_LCDATA);
                    break;
                case 52:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1607, _MF_WSBLOCK, 0, 24, 80);
                    _MF_PERFORM_1267_4(ref _MF_LCDATA);
                    break;
                case 57:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1631, _MF_WSBLOCK, 0, 34, 80);
                    _MF_PERFORM_1267_5(ref _MF_LCDATA);
                    break;
            }
            // For code '0', the tag area at 160 is also left as it was and the method returns with
            // only a blank header.
            if (_MF_WSBLOCK[240] == 48)
            {
                return;
            }
            // Writes a 5-byte tag "(x/y)" from both code bytes as they are. For example, 240 = '3'
            // and 241 = '7' give "(3/7)".
            if (_MF_WSBLOCK[240] != 57)
            {
                byte[] _MF_W0 = _MF_WSBLOCK;
                int _MF_R1 = 160;
                byte[] _MF_I0 = _MF_W0;
                _MF_I0[_MF_R1]=40;
                _MF_I0[_MF_R1+1] = _MF_W0[240];
                _MF_I0[_MF_R1+2] = 47;
                _MF_I0[_MF_R1+3] = _MF_W0[241];
                _MF_I0[_MF_R1+4] = 41;
            }
            else
            {
                // For code '9', byte 241 is a binary value, so it is first converted to three
                // ASCII digits at 248. For example, 35 becomes "035".
                Display.Store32bitUU((uint)_MF_WSBLOCK[241], _MF_WSBLOCK, 248, 3);
                byte[] _MF_W0 = _MF_WSBLOCK;
                int _MF_R1 = 160;
                byte[] _MF_I0 = _MF_W0;
                _MF_I0[_MF_R1]=40;
                _MF_I0[_MF_R1+1] = _MF_W0[240];
                _MF_I0[_MF_R1+2] = 47;
                // The three digits make this tag 7 bytes, e.g. "(9/035)", closed at 166 instead of
                // 164.
                Buffer.BlockCopy(_MF_W0, 248, _MF_I0, _MF_R1 + 3, 3);
                _MF_I0[_MF_R1+6] = 41;
            }

        }

        /// <summary>
        /// Per-call state. `cdk`, `cdl` and `cdm` hold the caller's buffer, start index and length,
        /// and `_MF_LCBLOCK` is the 80 bytes of local storage allocated for that call.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        struct _MF_LCTYPE_1
        {
            public byte[] cdk;
            public int cdl;
            public int cdm;
            public int cdn;
            public int cdo;
            public byte[] _MF_LCBLOCK;
        }

        /// <summary>
        /// Entry point that runs `_MF_PERFORM_1267_8` against the caller's buffer and returns `li`.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public long lj(QuabeVex.COBOL.Program.Reference cdk, int cdl)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            // Must be paired with `ProgramExit`, which the finally block guarantees even if the
            // perform throws.
            RunUnitThread _MF_RUTH = CBLRTS.ProgramEnter(this);
            try
            {
                // Local variables
                _MF_LCDATA._MF_LCBLOCK = CBLRTS.AllocateLocalStorage(_MF_RUTH, 80);
                // Runs before the linkage is stored, and only the first call after construction or
                // cancel resets working storage.
                _MF_INITDAT_000004F3(ref _MF_LCDATA);
                // Initialize linkage references
                _MF_LCDATA.cdk = cdk.Bytes; _MF_LCDATA.cdl = cdk.Index; _MF_LCDATA.cdm = (cdl);
                _MF_PERFORM_1267_8(ref _MF_LCDATA);
            }
            finally
            {
                // Cleanup for local storage
                CBLRTS.ProgramExit(_MF_RUTH);
            }
            // Read after `ProgramExit`, so it reflects whatever the perform stored during the
            // call.
            return li;
        }

        /// <summary>
        /// Same setup and teardown as `lj`, but dispatches to `_MF_PERFORM_1267_7`.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public long quadaro_infofs2con(QuabeVex.COBOL.Program.Reference cdk, int cdl)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default;
            RunUnitThread _MF_RUTH = CBLRTS.ProgramEnter(this);
            try
            {
                // Local variables
                _MF_LCDATA._MF_LCBLOCK = CBLRTS.AllocateLocalStorage(_MF_RUTH, 80);
                _MF_INITDAT_000004F3(ref _MF_LCDATA);
                // Initialize linkage references
                _MF_LCDATA.cdk = cdk.Bytes; _MF_LCDATA.cdl = cdk.Index; _MF_LCDATA.cdm = (cdl);
                _MF_PERFORM_1267_7(ref _MF_LCDATA);
            }
            finally
            {
                // Cleanup for local storage
                CBLRTS.ProgramExit(_MF_RUTH);
            }
            return li;
        }

        /// <summary>
        /// First-time setup of the shared block. Later calls skip it, so text and code bytes
        /// written by one call remain visible to the next.
        /// </summary>
        [SpecialName]
        void _MF_INITDAT_000004F3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK,0, (byte)32, 360);
                // Loads the 16-byte prefix that the generic message in `_MF_PERFORM_1267_5` places
                // before its three digits.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 256, _MF_LITBLOCK,1665, 16);
                Alphanumeric.InitBlock(_MF_WSBLOCK,280, (byte)32, 80);
                li = 0L;
            }
        }

        /// <summary>
        /// Clearing the flag forces the next entry call to re-blank working storage, reload the
        /// prefix and zero `li`.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0) {
                _MF_FIRST_TIME_1 = 0;
            }
        }
    }
}
