/*
 * Routines that work on one shared byte block, _MF_WSBLOCK, read and written at fixed offsets,
 * together with the caller's _MF_LCDATA, whose byte-array and index pairs stand for resolved
 * addresses. 346_36 reads a header and 10-byte descriptors, marks their byte ranges in a
 * 65535-byte map at 65893 and appends 18-byte entries to a table at 41032. 346_37 splits that map
 * into runs of equal bytes. The sizing routines 346_39, 346_43 and 346_40 each put a byte count at
 * 13952, call 346_26 and keep the 64-bit value then found at 640. 346_19 and 346_38 walk entries 1
 * up to the byte at 5272, with the entry number held at 13488 in the shared block, and most calls
 * to bool routines pass a true result straight back up.
 */
using System;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Saves the two-byte code at 13476 in 13480 first, so it can be put back after 346_79
        /// fails, and sets byte 1046 to 2 before either path. Returns false only when 346_79 and
        /// then 346_23 both return false; every other path returns true.
        /// </summary>
        private bool _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_PARAMSTACK, 13476, _MF_PARAMSTACK, 13480, 2);
            _MF_PARAMSTACK[1046] = 2;
            // When the flag at 13820 is set and the one at 5432 clear, the 32-bit value at 13816
            // is written high byte first into 1008–1011 (0x01020304 gives 01, 02, 03, 04), and the
            // address of offset 135528 in this block goes to 640 before 346_78 runs; only a true
            // result from 346_78 ends the routine here.
            if (_MF_PARAMSTACK[13820] != 0 && _MF_PARAMSTACK[5432] == 0) {
                uint _MF_METHODLOC_LC181;
                _MF_METHODLOC_LC181 = Comp5.Load32bitU(_MF_PARAMSTACK, 13816, 4);
                _MF_PARAMSTACK[1011] = (byte)(_MF_METHODLOC_LC181 >> 0);
                _MF_PARAMSTACK[1010] = (byte)(_MF_METHODLOC_LC181 >> 8);
                _MF_PARAMSTACK[1009] = (byte)(_MF_METHODLOC_LC181 >> 16);
                _MF_PARAMSTACK[1008] = (byte)(_MF_METHODLOC_LC181 >> 24);
                Comp5.Store64bit(Reference.GetPointer64(_MF_PARAMSTACK, 135528, 0, this), _MF_PARAMSTACK, 640);
                if (_MF_PERFORM_346_78(ref _MF_LCDATA)) {
                    return true;
                }
            }
            zp = 0;
            zq = 0;
            // A sort of several entries gives the output of entry 0 first: it is loaded (its
            // state, its block, its tree), as 346_51 loads each next one.
            if (zs > 1) {
                _MF_PERFORM_346_55(ref _MF_LCDATA);
                _MF_PERFORM_346_56(ref _MF_LCDATA);
                _MF_PERFORM_346_3(ref _MF_LCDATA);
            }
            if (!_MF_PERFORM_346_79(ref _MF_LCDATA)) {
                // On failure of 346_79, 13384 is reset from the literal block and adc/ade are
                // re-pointed at the address stored at 5200; the saved code then goes back to 13476
                // only if it differs from the literal pair at 6, and 346_23 decides the result.
                Alphanumeric.CopyBlock(_MF_PARAMSTACK, 13384, _MF_LITBLOCK, 72, 8);
                Reference _MF_LC183 = Reference.GetReference((long)Comp5.Load64bitU(_MF_PARAMSTACK, 5200, 8), 0, this);
                _MF_LCDATA.adc = _MF_LC183.Bytes; _MF_LCDATA.ade = _MF_LC183.Index;
                if (Alphanumeric.CompareAlphaToAlpha(_MF_PARAMSTACK, 13480, _MF_LITBLOCK, 6, 2) != 0) {
                    Buffer.BlockCopy(_MF_PARAMSTACK, 13480, _MF_PARAMSTACK, 13476, 2);
                }
                if (!_MF_PERFORM_346_23(ref _MF_LCDATA)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// If the two bytes at 13476 equal the literal pair at 70 they are replaced by the pair at
        /// 6; any other code is left alone.
        /// </summary>
        private void _MF_PERFORM_346_165(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_PARAMSTACK, 13476, _MF_LITBLOCK, 70, 2) == 0) {
                Alphanumeric.CopyBlock(_MF_PARAMSTACK, 13476, _MF_LITBLOCK, 6, 2);
            }
        }

        /// <summary>
        /// Stores yy into the record at acw/acx: at byte 8 when the record's byte 4 is 1, otherwise
        /// at byte 54.
        /// </summary>
        private void _MF_PERFORM_346_159(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] == 1) {
                _MF_LCDATA.acw[_MF_LCDATA.acx + 8] = yy;
            } else {
                _MF_LCDATA.acw[_MF_LCDATA.acx + 54] = yy;
            }
        }

        /// <summary>
        /// Visits entries 1 through the byte at 5272 (at most 255; none when it is 0). yy is saved
        /// at 1054 after 346_72 runs, may be replaced while the entry is worked on, and is put back
        /// and written to the record again at the end of the pass. Returns true as soon as any
        /// called bool routine does, else false after the final step.
        /// </summary>
        private bool _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_PARAMSTACK, 5460, _MF_LITBLOCK, 0, 4);
            Comp5.Store32bit(1, _MF_PARAMSTACK, 13488);
            while (true) {
                if (Comp5.Load32bitU(_MF_PARAMSTACK, 13488, 4) > _MF_PARAMSTACK[5272]) {
                    break;
                }
                _MF_PERFORM_346_72(ref _MF_LCDATA);
                _MF_PARAMSTACK[1054] = yy;
                // When yx is 0 and the flag at 14173 is set, yy becomes 1 if the byte at 14170 is
                // 0 and 0 otherwise; the value is written to the record whether or not it changed.
                if (0 == yx) {
                    if (_MF_PARAMSTACK[14173] == 1) {
                        if (_MF_PARAMSTACK[14170] == 0) {
                            yy = 1;
                        } else {
                            yy = 0;
                        }
                    }
                    _MF_PERFORM_346_159(ref _MF_LCDATA);
                }
                if (_MF_PERFORM_346_160(ref _MF_LCDATA)) {
                    return true;
                }
                Reference _MF_LC300 = Reference.GetReference((long)Comp5.Load64bitU(_MF_PARAMSTACK, 1064, 8), 0, this);
                _MF_LCDATA.adc = _MF_LC300.Bytes; _MF_LCDATA.ade = _MF_LC300.Index;
                // Repeats while the first byte of the code at 13476 is 48. Once 346_161 changes
                // it, the pass goes on to 346_163 in only one case: the code matches the pair at
                // 70, the record's byte 7 is 8, bit 128 of zd is set, byte 629 is non-zero, and
                // 346_162 then leaves the code equal to the pair at 6. Any other changed code
                // leaves the loop.
                while (_MF_PARAMSTACK[13476] == 48) {
                    if (_MF_PERFORM_346_161(ref _MF_LCDATA)) {
                        return true;
                    }
                    if (_MF_PARAMSTACK[13476] != 48) {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_PARAMSTACK, 13476, _MF_LITBLOCK, 70, 2) == 0 && _MF_LCDATA.acw[_MF_LCDATA.acx + 7] == 8 && (zd & 128) != 0 && _MF_PARAMSTACK[629] != 0) {
                            if (_MF_PERFORM_346_162(ref _MF_LCDATA)) {
                                return true;
                            }
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_PARAMSTACK, 13476, _MF_LITBLOCK, 6, 2) != 0) {
                                break;
                            }
                        } else {
                            break;
                        }
                    }
                    _MF_PERFORM_346_163(ref _MF_LCDATA);
                    // A non-zero value at 5256 is copied to 13800, four more when the flag at
                    // 267120 is set and the one at 627 is clear (100 becomes 104); a zero value
                    // leaves 13800 as it was.
                    if (Comp5.Load32bitU(_MF_PARAMSTACK, 5256, 4) != 0) {
                        Buffer.BlockCopy(_MF_PARAMSTACK, 5256, _MF_PARAMSTACK, 13800, 4);
                        if (_MF_PARAMSTACK[267120] != 0 && _MF_PARAMSTACK[627] == 0) {
                            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 13800, 4) + 4), _MF_PARAMSTACK, 13800);
                        }
                    }
                    _MF_PERFORM_346_164(ref _MF_LCDATA);
                    if (_MF_PERFORM_346_50(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                _MF_PERFORM_346_165(ref _MF_LCDATA);
                // A value of all ones at 5484 (uint.MaxValue) calls for 346_86 before the entry is
                // finished.
                if (Comp5.Load32bitU(_MF_PARAMSTACK, 5484, 4) == uint.MaxValue) {
                    if (_MF_PERFORM_346_86(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                yy = _MF_PARAMSTACK[1054];
                _MF_PERFORM_346_159(ref _MF_LCDATA);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 13488, 4) + 1), _MF_PARAMSTACK, 13488);
            }
            // After the last entry, when the flag at 14172 is set and the eight bytes at 267092 do
            // not match the literal at 8, the entry number is set back to the last entry, 40688 is
            // loaded from the literal at 23, 346_166 runs and the code mapping is applied again;
            // 14207 is cleared whenever 14172 is set.
            if (_MF_PARAMSTACK[14172] != 0) {
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_PARAMSTACK, 267092, _MF_LITBLOCK, 8, 8, 1) != 0) {
                    Comp5.Store32bit(_MF_PARAMSTACK[5272], _MF_PARAMSTACK, 13488);
                    Alphanumeric.CopyBlock(_MF_PARAMSTACK, 40688, _MF_LITBLOCK, 23, 4);
                    if (_MF_PERFORM_346_166(ref _MF_LCDATA)) {
                        return true;
                    }
                    _MF_PERFORM_346_165(ref _MF_LCDATA);
                }
                _MF_PARAMSTACK[14207] = 0;
            }
            return false;
        }

        /// <summary>
        /// Sets the size at 13952 to the value at 5248 plus a sixteenth of it, rounded down: 1000
        /// gives 1000 + 62 = 1062, with 13800 left holding the 62. After 346_26, the 64-bit value
        /// then at 640 is kept at 13968.
        /// </summary>
        private void _MF_PERFORM_346_39(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_PARAMSTACK, 5248, _MF_PARAMSTACK, 13952, 4);
            Buffer.BlockCopy(_MF_PARAMSTACK, 5248, _MF_PARAMSTACK, 13800, 4);
            // Dividing as a double and truncating gives the same result as integer division, since
            // any 32-bit unsigned value is exact in a double.
            Comp5.Store32bit((int)Math.Truncate((double)Comp5.Load32bitU(_MF_PARAMSTACK, 13800, 4) / 16), _MF_PARAMSTACK, 13800);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 13952, 4) + Comp5.Load32bitU(_MF_PARAMSTACK, 13800, 4)), _MF_PARAMSTACK, 13952);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_PARAMSTACK, 640, 8), _MF_PARAMSTACK, 13968);
        }

        /// <summary>
        /// Calls 346_72 for each entry and stops with the flag at 1053 set at the first entry where
        /// yy is non-zero or yx is 0. A yu below the value at 5248 sets the same flag on any entry
        /// after the first; on the first entry it instead lowers 5248 to yu, and only when the
        /// eight bytes at 267092 match the literal at 8. The flag is never cleared here.
        /// </summary>
        private void _MF_PERFORM_346_38(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_PARAMSTACK, 13488);
            while (true) {
                if (Comp5.Load32bitU(_MF_PARAMSTACK, 13488, 4) > _MF_PARAMSTACK[5272]) {
                    break;
                }
                _MF_PERFORM_346_72(ref _MF_LCDATA);
                if (0 != yy || 0 == yx) {
                    _MF_PARAMSTACK[1053] = 1;
                    break;
                }
                if (yu < Comp5.Load32bitU(_MF_PARAMSTACK, 5248, 4)) {
                    if (yu != Comp5.Load32bitU(_MF_PARAMSTACK, 5248, 4) && Comp5.Load32bitU(_MF_PARAMSTACK, 13488, 4) != 1) {
                        _MF_PARAMSTACK[1053] = 1;
                        break;
                    }
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_PARAMSTACK, 267092, _MF_LITBLOCK, 8, 8, 1) == 0) {
                        Comp5.Store32bit((int)yu, _MF_PARAMSTACK, 5248);
                    }
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 13488, 4) + 1), _MF_PARAMSTACK, 13488);
            }
        }

        /// <summary>
        /// Sizes an area as the value at 692 times the value at 5396 (3 × 512 = 1536), runs 346_26,
        /// keeps the 64-bit value then at 640 in 5352, points ada/adb there and fills that many
        /// bytes with 0, so the area must hold at least the product.
        /// </summary>
        private void _MF_PERFORM_346_43(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_PARAMSTACK, 692, _MF_PARAMSTACK, 13952, 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 13952, 4) * Comp5.Load32bitU(_MF_PARAMSTACK, 5396, 4)), _MF_PARAMSTACK, 13952);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_PARAMSTACK, 640, 8), _MF_PARAMSTACK, 5352);
            Reference _MF_LC449 = Reference.GetReference((long)Comp5.Load64bitU(_MF_PARAMSTACK, 5352, 8), 0, this);
            _MF_LCDATA.ada = _MF_LC449.Bytes; _MF_LCDATA.adb = _MF_LC449.Index;
            Alphanumeric.InitBlock(_MF_LCDATA.ada, _MF_LCDATA.adb, 0, (int)(Comp5.Load32bitU(_MF_PARAMSTACK, 13952, 4)));
        }

        /// <summary>
        /// Clears 310 bytes from 13512 and sets the flag at 13821 when the value at 5248 is below
        /// 65536; at 65536 or more the flag keeps its earlier value.
        /// </summary>
        private void _MF_PERFORM_346_42(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Alphanumeric.InitBlock(_MF_PARAMSTACK, 13512, 0, 310);
            if (Comp5.Load32bitU(_MF_PARAMSTACK, 5248, 4) < 65536) {
                _MF_PARAMSTACK[13821] = 1;
            }
        }

        /// <summary>
        /// Each run starts at 692 and ends before 696, beginning at the position loaded from the
        /// literal at 0. A run of 0 bytes is appended to aap (start) and aaq (length) with the
        /// count at 5480; any other run only adds its length to 5372. With 5248 = 6, a start of 0
        /// and map 0 0 1 1 1 0, aap/aaq get 0/2 and 5/1, and 5372 grows by 3.
        /// </summary>
        private void _MF_PERFORM_346_37(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_PARAMSTACK, 696, _MF_LITBLOCK, 0, 4);
            do {
                Buffer.BlockCopy(_MF_PARAMSTACK, 696, _MF_PARAMSTACK, 692, 4);
                _MF_PARAMSTACK[719] = _MF_PARAMSTACK[65893 + (int)Comp5.Load32bitU(_MF_PARAMSTACK, 692, 4) + 1 - 1];
                while (true) {
                    // The end is advanced before it is tested, so every run has at least one byte
                    // and the scan stops at 5248 even if later bytes match; the outer loop ends
                    // only when the end lands exactly on 5248, which this test ensures when the
                    // start is below it.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 696, 4) + 1), _MF_PARAMSTACK, 696);
                    if (_MF_PARAMSTACK[65893 + (int)Comp5.Load32bitU(_MF_PARAMSTACK, 696, 4) + 1 - 1] != _MF_PARAMSTACK[719] || Comp5.Load32bitU(_MF_PARAMSTACK, 696, 4) >= Comp5.Load32bitU(_MF_PARAMSTACK, 5248, 4)) {
                        break;
                    }
                }
                if (_MF_PARAMSTACK[719] == 0) {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 5480, 4) + 1), _MF_PARAMSTACK, 5480);
                    // Slots are indexed by the new count minus 1, so slot 0 holds the first run;
                    // 5480 is not reset here, so runs append after any already counted.
                    aap[Comp5.Load32bitU(_MF_PARAMSTACK, 5480, 4) - 1] = Comp5.Load32bitU(_MF_PARAMSTACK, 692, 4);
                    Buffer.BlockCopy(_MF_PARAMSTACK, 696, _MF_PARAMSTACK, 700, 4);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 700, 4) - Comp5.Load32bitU(_MF_PARAMSTACK, 692, 4)), _MF_PARAMSTACK, 700);
                    aaq[Comp5.Load32bitU(_MF_PARAMSTACK, 5480, 4) - 1] = Comp5.Load32bitU(_MF_PARAMSTACK, 700, 4);
                } else {
                    // Adding the end and then subtracting the start adds the run length: a run
                    // from 2 to 5 adds 3.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 5372, 4) + Comp5.Load32bitU(_MF_PARAMSTACK, 696, 4)), _MF_PARAMSTACK, 5372);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 5372, 4) - Comp5.Load32bitU(_MF_PARAMSTACK, 692, 4)), _MF_PARAMSTACK, 5372);
                }
            } while (Comp5.Load32bitU(_MF_PARAMSTACK, 696, 4) != Comp5.Load32bitU(_MF_PARAMSTACK, 5248, 4));
        }

        /// <summary>
        /// For each descriptor, marks its byte range in the map, adds its size to a total at 5368
        /// and appends an 18-byte entry. zt counts entries across calls and 5364 keeps its value
        /// from before this call. Returns true when 346_118 or 346_14 does.
        /// </summary>
        private bool _MF_PERFORM_346_36(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Comp5.Store32bit((int)zt, _MF_PARAMSTACK, 5364);
            // The whole map is first filled with 0 when the flag at 1047 is clear and with 1 when
            // it is set, so bytes named by no descriptor keep that value.
            if (_MF_PARAMSTACK[1047] == 0) {
                Alphanumeric.InitBlock(_MF_PARAMSTACK, 65893, 0, 65535);
            } else {
                Alphanumeric.InitBlock(_MF_PARAMSTACK, 65893, 1, 65535);
            }
            Buffer.BlockCopy(_MF_LCDATA.aco, _MF_LCDATA.acp + (int)zu + 1 - 1, _MF_PARAMSTACK, 265128, 16);
            zu += 16;
            // Header bytes are read high byte first: bytes 0–1 give the descriptor count (5360)
            // and bytes 2–3 the offset of the first descriptor in the same area (696); bytes 00 03
            // 00 20 give 3 descriptors starting at offset 32.
            Comp5.Store32bit((_MF_PARAMSTACK[265130] << 8) + _MF_PARAMSTACK[265131], _MF_PARAMSTACK, 696);
            Alphanumeric.CopyBlock(_MF_PARAMSTACK, 5368, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(_MF_PARAMSTACK, 13464, _MF_LITBLOCK, 0, 4);
            Comp5.Store32bit((_MF_PARAMSTACK[265128] << 8) + _MF_PARAMSTACK[265129], _MF_PARAMSTACK, 5360);
            // 346_118 is called only for more than 765 descriptors, and only its true result stops
            // the routine; after a false result all descriptors are still processed.
            if (Comp5.Load32bitU(_MF_PARAMSTACK, 5360, 4) > 765 && _MF_PERFORM_346_118(ref _MF_LCDATA)) {
                return true;
            }
            aal = 0;
            Comp5.Store32bit(1, _MF_PARAMSTACK, 692);
            while (true) {
                if (Comp5.Load32bitU(_MF_PARAMSTACK, 692, 4) > Comp5.Load32bitU(_MF_PARAMSTACK, 5360, 4)) {
                    break;
                }
                // Each 10-byte descriptor holds byte 0, a code byte 1, byte 2, a 24-bit start in
                // 3–5, byte 6 and a 24-bit length in 7–9, read high byte first (01 02 03 gives
                // 66051), and is spread into the record at 41008, whose field at 41016 begins as
                // the length.
                Buffer.BlockCopy(_MF_LCDATA.aco, _MF_LCDATA.acp + (int)Comp5.Load32bitU(_MF_PARAMSTACK, 696, 4) + 1 - 1, _MF_PARAMSTACK, 265128, 10);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 696, 4) + 10), _MF_PARAMSTACK, 696);
                _MF_PARAMSTACK[41020] = _MF_PARAMSTACK[265128];
                _MF_PARAMSTACK[41021] = _MF_PARAMSTACK[265129];
                // When zk is non-zero a code of 0 is handled as 62 from here on; aal records
                // whether any descriptor of this call has code 225.
                if (_MF_PARAMSTACK[265129] == 0 && zk != 0) {
                    _MF_PARAMSTACK[41021] = 62;
                }
                if (_MF_PARAMSTACK[265129] == 225) {
                    aal = 1;
                }
                Comp5.Store32bit((((_MF_PARAMSTACK[265131] << 8) + _MF_PARAMSTACK[265132] << 8) + _MF_PARAMSTACK[265133]), _MF_PARAMSTACK, 41008);
                _MF_PARAMSTACK[41023] = _MF_PARAMSTACK[265130];
                Comp5.Store32bit((((_MF_PARAMSTACK[265131] << 8) + _MF_PARAMSTACK[265132] << 8) + _MF_PARAMSTACK[265133]), _MF_PARAMSTACK, 700);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 700, 4) + (((_MF_PARAMSTACK[265135] << 8) + _MF_PARAMSTACK[265136] << 8) + _MF_PARAMSTACK[265137])), _MF_PARAMSTACK, 700);
                // 13464 keeps the largest start plus length seen, e.g. start 100 and length 28
                // give 128.
                if (Comp5.Load32bitU(_MF_PARAMSTACK, 700, 4) > Comp5.Load32bitU(_MF_PARAMSTACK, 13464, 4)) {
                    Buffer.BlockCopy(_MF_PARAMSTACK, 700, _MF_PARAMSTACK, 13464, 4);
                }
                Comp5.Store32bit((((_MF_PARAMSTACK[265135] << 8) + _MF_PARAMSTACK[265136] << 8) + _MF_PARAMSTACK[265137]), _MF_PARAMSTACK, 41012);
                _MF_PARAMSTACK[41024] = _MF_PARAMSTACK[265134];
                Comp5.Store32bit((((_MF_PARAMSTACK[265135] << 8) + _MF_PARAMSTACK[265136] << 8) + _MF_PARAMSTACK[265137]), _MF_PARAMSTACK, 41016);
                _MF_PARAMSTACK[41022] = 0;
                // Ranges are marked only when the value at 5248 is at most 4096 + aao or the flag
                // at 1047 is set: the listed codes set their bytes to 0 and the flag at 41022, all
                // others set them to 1.
                if (Comp5.Load32bitU(_MF_PARAMSTACK, 5248, 4) <= (4096L + aao) || _MF_PARAMSTACK[1047] != 0) {
                    switch (_MF_PARAMSTACK[41021]) {
                        case 1: 
                        case 62: 
                        case 61: 
                        case 60: 
                        case 194: 
                        case 192: 
                        case 196: 
                        case 197: 
                        case 198: 
                        case 168: 
                        case 169: 
                        case 170: 
                        case 171: 
                        case 172: 
                        case 173: 
                        case 174: 
                        case 175: 
                        case 176: 
                        case 177: 
                        case 178: 
                        case 179: 
                        case 160: 
                            _MF_PARAMSTACK[41022] = 1;
                            Alphanumeric.InitBlock(_MF_PARAMSTACK, 65893 + (int)Comp5.Load32bitU(_MF_PARAMSTACK, 41008, 4) + 1 - 1, 0, (int)Comp5.Load32bitU(_MF_PARAMSTACK, 41012, 4));
                            break;
                        default: 
                            Alphanumeric.InitBlock(_MF_PARAMSTACK, 65893 + (int)Comp5.Load32bitU(_MF_PARAMSTACK, 41008, 4) + 1 - 1, 1, (int)Comp5.Load32bitU(_MF_PARAMSTACK, 41012, 4));
                            break;
                    }
                }
                // The size is the length plus one for the codes in this list; for 62 it is the
                // length times the byte at 13963 plus the byte at 13964 (10 × 2 + 3 = 23); for 60
                // and 61 it is 4; any other code keeps the plain length.
                switch (_MF_PARAMSTACK[41021]) {
                    case 170: 
                    case 172: 
                    case 175: 
                    case 176: 
                    case 178: 
                    case 179: 
                    case 192: 
                    case 193: 
                    case 194: 
                    case 195: 
                    case 196: 
                    case 197: 
                    case 198: 
                    case 225: 
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 41016, 4) + 1), _MF_PARAMSTACK, 41016);
                        break;
                    default: 
                        switch (_MF_PARAMSTACK[41021]) {
                            case 62: 
                                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_PARAMSTACK, 41016, 4) * _MF_PARAMSTACK[13963], _MF_PARAMSTACK, 41016);
                                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 41016, 4) + _MF_PARAMSTACK[13964]), _MF_PARAMSTACK, 41016);
                                break;
                            case 61: 
                            case 60: 
                                Comp5.Store32bit(4, _MF_PARAMSTACK, 41016);
                                break;
                        }
                        break;
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 5368, 4) + Comp5.Load32bitU(_MF_PARAMSTACK, 41016, 4)), _MF_PARAMSTACK, 5368);
                zt++;
                // The record is copied after zt is raised, so entry n lands at 41032 + (n − 1) ×
                // 18: the first at 41032, the second at 41050.
                Buffer.BlockCopy(_MF_PARAMSTACK, 41008, _MF_PARAMSTACK, 41032 + ((int)zt - 1) * 18, 18);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PARAMSTACK, 692, 4) + 1), _MF_PARAMSTACK, 692);
            }
            _MF_PARAMSTACK[5433] = 0;
            // The flag at 5433 is set only for a single descriptor whose code, after the 62
            // substitution, is 0 and whose byte 0 has bit 64 clear.
            if (Comp5.Load32bitU(_MF_PARAMSTACK, 5360, 4) == 1 && _MF_PARAMSTACK[41021] == 0 && (_MF_PARAMSTACK[41020] & 64) == 0) {
                _MF_PARAMSTACK[5433] = 1;
            }
            // A size total above 4096 puts the literal code at 80 into 13476 and calls 346_14;
            // otherwise the routine returns false.
            if (Comp5.Load32bitU(_MF_PARAMSTACK, 5368, 4) > 4096) {
                Alphanumeric.CopyBlock(_MF_PARAMSTACK, 13476, _MF_LITBLOCK, 80, 2);
                if (_MF_PERFORM_346_14(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the value at 13920 as the size for 346_26, keeps the 64-bit value then at 640 in
        /// 5344 and points acy/acz at that address.
        /// </summary>
        private void _MF_PERFORM_346_40(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_PARAMSTACK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_PARAMSTACK, 13920, _MF_PARAMSTACK, 13952, 4);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_PARAMSTACK, 640, 8), _MF_PARAMSTACK, 5344);
            Reference _MF_LC1040 = Reference.GetReference((long)Comp5.Load64bitU(_MF_PARAMSTACK, 5344, 8), 0, this);
            _MF_LCDATA.acy = _MF_LC1040.Bytes; _MF_LCDATA.acz = _MF_LC1040.Index;
        }
    }
}
