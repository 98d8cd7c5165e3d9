/*
 * Connects PERFORM ranges of GARDELIO to its TLOGTERMB, TLOGTERM, TLOGTERMALL and TLOGCFG calls,
 * and fills a caller text area. Each call wrapper follows the same steps: load its control pointer
 * on first use, copy an _MF_LCDATA field into a buffer or uint that is passed by reference, make
 * the call, and split the int result into working-storage bytes 15464..15467 with the high byte
 * first. It then writes the argument back and rebuilds _MF_RETTEMP from those four bytes.
 * _MF_PERFORM_346_322 fills a length-prefixed area at ajf/ajg, first through helper 198 and then,
 * if that leaves the area blank, through helper 86.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO
        : QuabeVex.COBOL.Program.IObjectControl
    {
        #region SupportCode

        /// <summary>
        /// Passes aht by reference to TLOGTERMB, along with aho by ref, and returns the call's int
        /// result through _MF_RETTEMP.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_312(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            #region CSCallValidCheck
            // _MF_CIPTR_8 is loaded only once, on first use, and is reused by later calls.
            if (_MF_CIPTR_8 == null) { _MF_CIPTR_8 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            #endregion
            // The callee takes a Reference to a 4-byte area, so aht is staged here and copied back
            // after the call.
            byte[] _MF_WSTDSERV_CALL8byref = new byte[4];
            Comp5.Store32bit((int) _MF_LCDATA.aht, _MF_WSTDSERV_CALL8byref, 0);
            var _MF_OC_RETTEMP__93935 = ((GARDELIO) _MF_CIPTR_8).TLOGTERMB(new QuabeVex.COBOL.Program.Reference(_MF_WSTDSERV_CALL8byref, 0, 4, 185122819),ref _MF_LCDATA.aho);
            // The result is stored high byte first. For example, 0x01020304 leaves bytes 01 02 03
            // 04 at 15464..15467.
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP__93935;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP__93935 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP__93935 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP__93935 >> 8);
            // Picks up any value the callee wrote into the by-reference buffer.
            _MF_LCDATA.aht = Comp5.Load32bitU(_MF_WSTDSERV_CALL8byref, 0, 4);
            // The sbyte cast sign-extends the high byte. Bytes FF FF FF FF rebuild as -1 rather
            // than 4294967295.
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>
        /// Does the same as _MF_PERFORM_346_312, but calls TLOGTERM with only the aht buffer.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_313(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            #region CSCallValidCheck
            if (_MF_CIPTR_9 == null) { _MF_CIPTR_9 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            #endregion
            byte[] _MF_WSTDSERV_CALL9byref = new byte[4];
            Comp5.Store32bit((int) _MF_LCDATA.aht, _MF_WSTDSERV_CALL9byref, 0);
            var _MF_OC_RETTEMP_96805 = ((GARDELIO) _MF_CIPTR_9).TLOGTERM(new QuabeVex.COBOL.Program.Reference(_MF_WSTDSERV_CALL9byref, 0, 4, 185122819));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_96805;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_96805 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_96805 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_96805 >> 8);
            _MF_LCDATA.aht = Comp5.Load32bitU(_MF_WSTDSERV_CALL9byref, 0, 4);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>
        /// Does the same as _MF_PERFORM_346_312, but calls TLOGTERMALL with only the aht buffer.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_314(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            #region CSCallValidCheck
            if (_MF_CIPTR_10 == null) { _MF_CIPTR_10 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            #endregion
            byte[] _MF_WSTDSERV_CALL10byref = new byte[4];
            Comp5.Store32bit((int) _MF_LCDATA.aht, _MF_WSTDSERV_CALL10byref, 0);
            var _MF_OC_RETTEMP_98680 = ((GARDELIO) _MF_CIPTR_10).TLOGTERMALL(new QuabeVex.COBOL.Program.Reference(_MF_WSTDSERV_CALL10byref, 0, 4, 185122819));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_98680;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_98680 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_98680 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_98680 >> 8);
            _MF_LCDATA.aht = Comp5.Load32bitU(_MF_WSTDSERV_CALL10byref, 0, 4);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>
        /// Passes the 32-bit value at ahm/ahn by ref, and a 264-byte Reference at ajf/ajg, to
        /// TLOGCFG. Any change the callee makes to the value is written back to ahm/ahn.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_321(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            #region CSCallValidCheck
            if (_MF_CIPTR_17 == null) { _MF_CIPTR_17 = QuabeVex.COBOL.Program.Control.Load(typeof(GARDELIO).TypeHandle, this); }
            #endregion
            uint _MF_WSLENGTH1346byref = Comp5.Load32bitU(_MF_LCDATA.ahm, _MF_LCDATA.ahn, 4);
            var _MF_OC_RETTEMP_99952 = ((GARDELIO) _MF_CIPTR_17).TLOGCFG(ref _MF_WSLENGTH1346byref, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.ajf, _MF_LCDATA.ajg, 264, -1744830464));
            _MF_WSBLOCK[15467] = (byte) _MF_OC_RETTEMP_99952;
            _MF_WSBLOCK[15466] = (byte) (_MF_OC_RETTEMP_99952 >>= 8);
            _MF_WSBLOCK[15465] = (byte) (_MF_OC_RETTEMP_99952 >>= 8);
            _MF_WSBLOCK[15464] = (byte) (_MF_OC_RETTEMP_99952 >> 8);
            // The write-back happens after the result bytes are stored. It does not affect
            // _MF_RETTEMP.
            Comp5.Store32bit((int) _MF_WSLENGTH1346byref, _MF_LCDATA.ahm, _MF_LCDATA.ahn);
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>
        /// Fills the caller area at ajf/ajg. The 32-bit word at offset 0 caps how many bytes are
        /// copied and afterwards holds the copied count. The data starts at offset 4.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_322(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Blanking the first data byte lets the check before the second lookup detect that
            // nothing was copied.
            Alphanumeric.InitBlock(_MF_LCDATA.ajf, _MF_LCDATA.ajg + 4, 0x20, 1);
            _MF_PERFORM_346_194(ref _MF_LCDATA);
            _MF_PERFORM_346_195(ref _MF_LCDATA);
            // The first lookup runs only when lm equals 1. It sets up literal fields, counts and a
            // 4096-byte blank buffer before calling helper 198.
            if ((1.CompareTo(lm) == 0)) {
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LCBLOCK, 12032, 11, 256);
                Comp5.Store16bit((short) 11, _MF_WSBLOCK, 3472);
                Comp5.Store16bit((short) 14, _MF_WSBLOCK, 3474);
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 15, _MF_LCDATA._MF_LCBLOCK, 11776, 14, 256);
                _MF_WSBLOCK[3481] = 0;
                Comp5.Store16bit((short) 20, _MF_WSBLOCK, 3450);
                Comp5.Store16bit((short) 256, _MF_WSBLOCK, 3476);
                Alphanumeric.InitBlock(_MF_WSBLOCK, 8408, 0x20, 0x1000);
                _MF_PERFORM_346_198(ref _MF_LCDATA);
                // A zero status word at 3478 means the lookup produced data at LCBLOCK 3584. The
                // length of that data is at 3476.
                if ((Comp5.Load32bitU(_MF_WSBLOCK, 3478, 2).CompareTo(0x00000000) == 0)) {
                    // When the first result byte is 36, helper 200 may adjust the length. The
                    // length is passed in and out through LCBLOCK offset 24.
                    if ((36.CompareTo(_MF_LCDATA._MF_LCBLOCK[3584]) == 0)) {
                        Comp5.Store32bit((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2), _MF_LCDATA._MF_LCBLOCK, 24);
                        _MF_PERFORM_346_200(ref _MF_LCDATA);
                        Comp5.Store16bit((short) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4), _MF_WSBLOCK, 3476);
                    }
                    // Keeps the smaller of the found length and the caller's cap. For example,
                    // with a found length of 300 and a cap of 264, 264 bytes are copied.
                    if ((Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2).CompareTo(Comp5.Load32bitU(_MF_LCDATA.ajf, _MF_LCDATA.ajg, 4)) < 0)) {
                        Comp5.Store32bit((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2), _MF_LCDATA.ajf, _MF_LCDATA.ajg);
                    }
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LCDATA.ajf, _MF_LCDATA.ajg + 4, (int) Comp5.Load32bitU(_MF_LCDATA.ajf, _MF_LCDATA.ajg, 4));
                }
            }
            // This second lookup runs when the first copied nothing, or copied data that starts
            // with a blank.
            if ((32.CompareTo(_MF_LCDATA.ajf[_MF_LCDATA.ajg + 4]) == 0)) {
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 29, _MF_LCDATA._MF_LCBLOCK, 1748, 20, 260);
                _MF_PERFORM_346_86(ref _MF_LCDATA);
                // Continues only if the result starts with the 12-byte literal at LITBLOCK 49.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 49, 12, 12).CompareTo(0) == 0)) {
                    Comp5.Store16bit((short) 0x1000, _MF_WSBLOCK, 3476);
                    // Trims trailing blanks from the 4096-byte result. This stops at the last
                    // non-blank byte.
                    while (((32.CompareTo(_MF_LCDATA._MF_LCBLOCK[3584 + ((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2) - 1)]) == 0))) {
                        Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2) + -1), _MF_WSBLOCK, 3476);
                    }
                    // Drops the 12-byte prefix. For example, 30 non-blank bytes leave a length of
                    // 18, copied from 3584+12. A result that is only the prefix leaves 0, and
                    // nothing is copied.
                    Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2) - 12), _MF_WSBLOCK, 3476);
                    if ((Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2).CompareTo(0x00000000) != 0)) {
                        if ((Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2).CompareTo(Comp5.Load32bitU(_MF_LCDATA.ajf, _MF_LCDATA.ajg, 4)) < 0)) {
                            Comp5.Store32bit((int) Comp5.Load32bitU(_MF_WSBLOCK, 3476, 2), _MF_LCDATA.ajf, _MF_LCDATA.ajg);
                        }
                        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584 + 0x0C, _MF_LCDATA.ajf, _MF_LCDATA.ajg + 4, (int) Comp5.Load32bitU(_MF_LCDATA.ajf, _MF_LCDATA.ajg, 4));
                    }
                }
            }
            // Nothing in this method writes 15464..15467 directly. The bytes hold whatever the
            // last writer, a helper or an earlier call, left there.
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        /// <summary>
        /// Copies the 260-byte working-storage field at 4046 into the area at aib/aic. The target
        /// length comes from the 32-bit value at aih/aii.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_323(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The copy is skipped when aib is null or the target length is zero.
            if ((_MF_LCDATA.aib != null && (Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4).CompareTo(0x00000000) > 0))) {
                Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 4046, _MF_LCDATA.aib, _MF_LCDATA.aic, 260, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
            }
            _MF_LCDATA._MF_RETTEMP = (((((((sbyte)_MF_WSBLOCK[15464]) << 8) + _MF_WSBLOCK[15465]) << 8) + _MF_WSBLOCK[15466]) << 8) + _MF_WSBLOCK[15467];
            return true;
        }

        #endregion

    }
}
