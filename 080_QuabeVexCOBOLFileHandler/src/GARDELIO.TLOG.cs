/*
 * Thirteen paragraphs each forward one TLOG request from the caller's local data to an entry on a
 * GARDELIO instance. Each paragraph loads that instance through Control.Load the first time it
 * runs and keeps it in its own pointer field. Numbers the entry may change are passed by reference
 * into _MF_LCDATA, and byte areas go as Reference views over the caller's arrays. Each result
 * passes through four bytes of working storage and ends in _MF_LCDATA._MF_RETTEMP. Every paragraph
 * overwrites the same four bytes, so a value left there lasts only until the next perform, and
 * within this file no paragraph needs another to run first.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The XFH_TLOG* entries (GARDELIO.XfhTlogEntries, GARDELIO.XfhTlogCommitEntries) each
    /// perform one of these paragraphs. Each calls the matching TLOG* entry
    /// (GARDELIO.TlogInitEntries, GARDELIO.TlogEntries, GARDELIO.TlogRecordEntries) on a loaded
    /// GARDELIO, the same way _MF_PERFORM_346_312 to 314 and 321 do: the entry's by-reference
    /// number (aho, ahw) is passed by reference, its caller areas go on as references, the
    /// result is stored big-endian at 15464 and read back signed as the entry's return value.
    /// The call pointers follow the order of the calls, 1 to 7 before 346_312 (8) and 11 to 16
    /// between 346_314 (10) and 346_321 (17).
    /// </summary>
    public partial class GARDELIO
        : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>XFH_TLOGGETSEQ: calls TLOGGETSEQ.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_305(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // Local alias of the working-storage array; the result bytes below are written into
            // it, so they stay visible in the block after the paragraph returns.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Lazy load: the pointer is null only before the first perform of this paragraph, so
            // later performs reuse the loaded instance instead of loading again.
            if (_MF_CIPTR_1 == null) { _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGGETSEQ takes only an area, viewed from offset ajy of the ajx array, and no
            // by-reference number.
            var _MF_OC_RETTEMP_305 = ((GARDELIO) _MF_CIPTR_1).TLOGGETSEQ(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ajx, _MF_LCDATA.ajy));
            // The lowest byte of the result goes in first. Example: 0x12345678 puts 0x78 at 15467,
            // 0x56 at 15466, 0x34 at 15465 and 0x12 at 15464.
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_305;
            // The compound shift changes the temporary itself, so after this line and the next it
            // holds only the upper bits of the result.
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_305 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_305 >>= 8);
            // Plain shift, not compound: the temporary already holds the result shifted by 16, so
            // this yields the top byte without a further write.
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_305 >> 8);
            // The value is rebuilt from the bytes because the temporary has been shifted away. The
            // sbyte cast carries the sign of the top byte. Example: -1 is stored as four 0xFF
            // bytes; (sbyte)0xFF is -1, and (-1 << 8) + 255 stays -1 at each step, so -1 comes
            // back.
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            // Every paragraph in this file returns true, whatever the entry's result; the outcome
            // lies only in _MF_RETTEMP.
            return true;
        }

        /// <summary>XFH_TLOGROLB: calls TLOGROLB.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_306(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_2 == null) { _MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // The number aho goes by reference, so a change TLOGROLB makes to it lands in the
            // caller's local data; the area is the ahu array from offset ahv.
            var _MF_OC_RETTEMP_306 = ((GARDELIO) _MF_CIPTR_2).TLOGROLB(ref _MF_LCDATA.aho, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahu, _MF_LCDATA.ahv));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_306;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_306 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_306 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_306 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGROLL: calls TLOGROLL.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_307(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_3 == null) { _MF_CIPTR_3 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // Same call shape as the rollback at 346_306, with TLOGROLL: aho by reference, then
            // the ahu/ahv area.
            var _MF_OC_RETTEMP_307 = ((GARDELIO) _MF_CIPTR_3).TLOGROLL(ref _MF_LCDATA.aho, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahu, _MF_LCDATA.ahv));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_307;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_307 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_307 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_307 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGCOMB: calls TLOGCOMB.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_308(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_4 == null) { _MF_CIPTR_4 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGCOMB takes the same two arguments as 346_306 and 346_307.
            var _MF_OC_RETTEMP_308 = ((GARDELIO) _MF_CIPTR_4).TLOGCOMB(ref _MF_LCDATA.aho, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahu, _MF_LCDATA.ahv));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_308;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_308 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_308 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_308 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGCOMC: calls TLOGCOMC.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_309(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_5 == null) { _MF_CIPTR_5 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // The count comes in through the data-bytes area and is written back there; the
            // work area stands where the plain commit passes it, and the link area goes last.
            uint _MF_WSLENGTH1309byref = Comp5.Load32bitU(_MF_LCDATA.ajf, _MF_LCDATA.ajg, 4);
            // Unlike the other paragraphs, this call has four arguments. The local count is passed
            // by reference, so any change TLOGCOMC makes reaches it before it is stored back.
            var _MF_OC_RETTEMP_309 = ((GARDELIO) _MF_CIPTR_5).TLOGCOMC(ref _MF_LCDATA.aho, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahu, _MF_LCDATA.ahv), ref _MF_WSLENGTH1309byref, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.aih, _MF_LCDATA.aii));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_309;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_309 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_309 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_309 >> 8);
            // The count goes back into the caller's area after the call and before _MF_RETTEMP is
            // set. The int cast keeps all 32 bits, so a count of 4294967295 is stored as the same
            // bytes as -1.
            Comp5.Store32bit((int) _MF_WSLENGTH1309byref, _MF_LCDATA.ajf, _MF_LCDATA.ajg);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGCOMP: calls TLOGCOMP.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_310(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_6 == null) { _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGCOMP takes the same aho and ahu/ahv pair as the other commit paragraphs; only
            // the work-area-and-count variant at 346_309 passes more.
            var _MF_OC_RETTEMP_310 = ((GARDELIO) _MF_CIPTR_6).TLOGCOMP(ref _MF_LCDATA.aho, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahu, _MF_LCDATA.ahv));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_310;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_310 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_310 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_310 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGENDS: calls TLOGENDS.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_311(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_7 == null) { _MF_CIPTR_7 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGENDS takes only the by-reference number, with no area.
            var _MF_OC_RETTEMP_311 = ((GARDELIO) _MF_CIPTR_7).TLOGENDS(ref _MF_LCDATA.aho);
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_311;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_311 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_311 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_311 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGINITB: calls TLOGINITB.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_315(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The pointers jump from 7 to 11 here; each paragraph still checks only its own
            // pointer.
            if (_MF_CIPTR_11 == null) { _MF_CIPTR_11 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGINITB, like TLOGENDS, takes aho alone.
            var _MF_OC_RETTEMP_315 = ((GARDELIO) _MF_CIPTR_11).TLOGINITB(ref _MF_LCDATA.aho);
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_315;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_315 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_315 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_315 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGNEWL: calls TLOGNEWL.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_316(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_12 == null) { _MF_CIPTR_12 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // Argument order is reversed here: the area comes first and the by-reference number is
            // ahw, not aho, so aho is left untouched by this call.
            var _MF_OC_RETTEMP_316 = ((GARDELIO) _MF_CIPTR_12).TLOGNEWL(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahu, _MF_LCDATA.ahv), ref _MF_LCDATA.ahw);
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_316;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_316 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_316 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_316 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGREOPEN: calls TLOGREOPEN.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_317(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_13 == null) { _MF_CIPTR_13 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGREOPEN gets only an area, from the ajz array at offset aka, and no by-reference
            // number.
            var _MF_OC_RETTEMP_317 = ((GARDELIO) _MF_CIPTR_13).TLOGREOPEN(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ajz, _MF_LCDATA.aka));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_317;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_317 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_317 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_317 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGINIT: calls TLOGINIT.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_318(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_14 == null) { _MF_CIPTR_14 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGINIT takes no arguments; only its result reaches the caller, through
            // _MF_RETTEMP.
            var _MF_OC_RETTEMP_318 = ((GARDELIO) _MF_CIPTR_14).TLOGINIT();
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_318;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_318 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_318 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_318 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGCHKPNTB: calls TLOGCHKPNTB.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_319(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_15 == null) { _MF_CIPTR_15 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGCHKPNTB receives aho by reference and a different area, the ahr array from
            // offset ahs, rather than ahu/ahv.
            var _MF_OC_RETTEMP_319 = ((GARDELIO) _MF_CIPTR_15).TLOGCHKPNTB(ref _MF_LCDATA.aho, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahr, _MF_LCDATA.ahs));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_319;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_319 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_319 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_319 >> 8);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>XFH_TLOGTRAN: calls TLOGTRAN.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_320(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_CIPTR_16 == null) { _MF_CIPTR_16 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            // TLOGTRAN receives aho by reference and the area at ahp from offset ahq, the only
            // paragraph using that pair.
            var _MF_OC_RETTEMP_320 = ((GARDELIO) _MF_CIPTR_16).TLOGTRAN(ref _MF_LCDATA.aho, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ahp, _MF_LCDATA.ahq));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_320;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_320 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_320 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_320 >> 8);
            // As in every paragraph here, the signed rebuild from 15464-15467 is the last step
            // before returning, so _MF_RETTEMP always matches the bytes left in working storage.
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }
    }
}
