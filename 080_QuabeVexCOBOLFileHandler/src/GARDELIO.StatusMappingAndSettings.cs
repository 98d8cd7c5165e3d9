/*
 * Maps a two-byte code held at local offsets 368–369 into the two-byte result at ahx[ahy], either
 * through working-storage tables or through an entry check in the table reached via mo and mp, and
 * adjusts flag bits in the ahx record. Some routines fill a parameter area around local
 * 14280–14928 with counts, lengths and pointers, then call _MF_PERFORM_346_76. Others call
 * _MF_PERFORM_346_87 or _MF_PERFORM_346_90 and copy the value left at local 24 or 74 into single
 * working-storage settings or ml. A guarded one-time lookup keeps a function table address at
 * working-storage 12512.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO: IObjectControl
    {
        /// <summary>
        /// Builds the parameter area before calling _MF_PERFORM_346_76. Pointers to the 2-byte
        /// field at 14416 and the 4-byte field at 14296 go to 14920 and 14928, and the lengths 2
        /// and 4 go to 14804 and 14808. These match the sizes _MF_PERFORM_346_77 copies into those
        /// fields. 14280 holds 2, the number of pointers written.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_297(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14280);
            Comp5.Store64bit((Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14416, 0, this)), _MF_LCDATA._MF_LCBLOCK, 14920);
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14804);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14860, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit((Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14296, 0, this)), _MF_LCDATA._MF_LCBLOCK, 14920 + 8);
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14804 + 4);
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 14860 + 4);
            _MF_PERFORM_346_76(ref _MF_LCDATA);
            return;
        }
        /// <summary>
        /// Writes 1 and 1 to the words at 14288 and 14292 before the shared setup;
        /// _MF_PERFORM_346_94 writes 18 and 1 to the same slots.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_40(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14288);
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
            _MF_PERFORM_346_297(ref _MF_LCDATA);
            return;
        }
        /// <summary>
        /// Resolves the result at ahx[ahy]. When byte ahy+7 is below 128 and the 1-based index at
        /// local 388 lies between 1 and mu, it checks that entry of the table ajd at aje, whose
        /// entries are 368 bytes apart. A match with the key at 14168 ends early through
        /// _MF_PERFORM_346_78. Otherwise control falls through to the default copy and the
        /// code-driven mapping.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_77(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            Int32 lastOffset; Byte[] bytes; Int32 offset;
            if ((_MF_LCDATA.ahx[_MF_LCDATA.ahy + 7] < 128) && (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) != 0) && (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) <= mu)) {
                // The entry field sits at aje + 78 + (index − 1) × 368, so index 3 gives aje +
                // 814. The loop runs exactly once, so value is the two bytes there read most
                // significant first.
                Byte[] source = _MF_LCDATA.ajd; bytes = source; offset = _MF_LCDATA.aje + 78 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)) - 1) * 368; Int32 value = bytes[offset]; lastOffset = offset + 1; while (offset != lastOffset) { offset += 1; value = (value << 8) + (Byte)bytes[offset]; }
                if (value == (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14168, 2))) {
                    // If byte 86 of the entry is 1, the 40 bytes at working-storage 168 are copied
                    // to 40. Any other value fills that area with 255, which makes the word at 44
                    // read above 1, so the step below is skipped.
                    if (_MF_LCDATA.ajd[_MF_LCDATA.aje + 86 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)) - 1) * 368] == 1) {
                        Buffer.BlockCopy(_MF_WSBL, 168, _MF_WSBL, 40, 40);
                    }
                    else {
                        Alphanumeric.InitBlock(_MF_WSBL, 40, (byte)255, 40);
                    }
                    // Only when the word at working-storage 44 is 0 or 1 are the two code bytes at
                    // 368 and the key bytes from 14168 passed on through _MF_PERFORM_346_40. The
                    // key bytes are packed most significant first into 14296.
                    if (Comp5.Load32bitU(_MF_WSBL, 44, 4) <= 1) {
                        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LCDATA._MF_LCBLOCK, 14416, 2);
                        bytes = _MF_LCDATA._MF_LCBLOCK; Comp5.Store32bit(((((((((bytes[14168]) << 8) + bytes[14169]) << 8) + bytes[14170]) << 8) + bytes[14171])), _MF_LCDATA._MF_LCBLOCK, 14296);
                        _MF_PERFORM_346_40(ref _MF_LCDATA);
                    }
                    _MF_PERFORM_346_78(ref _MF_LCDATA);
                    return;
                }
            }
            // On the fallback path, working-storage 168 is always copied to 40, so the same 0-or-1
            // test decides whether the code and key are passed on.
            Buffer.BlockCopy(_MF_WSBL, 168, _MF_WSBL, 40, 40);
            if (Comp5.Load32bitU(_MF_WSBL, 44, 4) <= 1) {
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LCDATA._MF_LCBLOCK, 14416, 2);
                bytes = _MF_LCDATA._MF_LCBLOCK; Comp5.Store32bit(((((((((bytes[14168]) << 8) + bytes[14169]) << 8) + bytes[14170]) << 8) + bytes[14171])), _MF_LCDATA._MF_LCBLOCK, 14296);
                _MF_PERFORM_346_40(ref _MF_LCDATA);
            }
            // Starts ahx[ahy] from a fixed two-byte literal and overrides it when the first code
            // byte is 250. A second code byte of 128 or 136 also sets ahx[ahy+7] to 128, and the
            // check at the top requires that byte to be below 128.
            Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1208, 2);
            if (_MF_LCDATA._MF_LCBLOCK[368] == (byte)250) {
                if (_MF_LCDATA._MF_LCBLOCK[369] == 128 || _MF_LCDATA._MF_LCBLOCK[369] == 136) {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 7] = 128;
                }
            }
            if ((_MF_LCDATA._MF_LCBLOCK[368] == (byte)250) && (_MF_LCDATA._MF_LCBLOCK[369] >= 128)) {
                // A second code byte of 128 or more indexes the table at working-storage 12744
                // from zero, so 130 reads 12746. The byte found is kept at local 14048 and selects
                // the pair at 12872 + 2 × byte; for example, 5 gives 12882, which is copied into
                // ahx[ahy].
                _MF_LCDATA._MF_LCBLOCK[14048] = (byte)_MF_WSBL[12744 + (_MF_LCDATA._MF_LCBLOCK[369] - 127 - 1)];
                Buffer.BlockCopy(_MF_WSBL, 12872 + (((_MF_LCDATA._MF_LCBLOCK[14048]) + 1 - 1)) * 2, _MF_LCDATA.ahx, _MF_LCDATA.ahy, 2);
            }
        }
        /// <summary>
        /// Loads the four-byte key into local 14168, from ahx offset 152 when byte ahy+4 is 1 and
        /// from offset 31 otherwise, and keeps it in akx packed most significant first. The last
        /// two key bytes at 14170 become the entry index at 388. ajd and aje are pointed at mo and
        /// mp before _MF_PERFORM_346_77 reads the table.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] != 1) {
                Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, _MF_LCDATA._MF_LCBLOCK, 14168, 4);
            }
            else {
                Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, _MF_LCDATA._MF_LCBLOCK, 14168, 4);
            }
            { ref _MF_LCTYPE_1 data = ref (_MF_LCDATA); var block = _MF_LCDATA._MF_LCBLOCK; data.akx = (((((((((UInt32)(block[14168])) << 8) + block[14169]) << 8) + block[14170]) << 8) + block[14171])); }
            _MF_LCDATA.aje = mp;
            _MF_LCDATA.ajd = mo;
            Comp5.Store32bit(((Int32)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14170, 2))), _MF_LCDATA._MF_LCBLOCK, 388);
            _MF_PERFORM_346_77(ref _MF_LCDATA);
            return;
        }
        /// <summary>
        /// When the switch at working-storage 3418 is 1, sets the bit of value 2 in ahx byte
        /// ahy+116 if 3419 is nonzero and clears it otherwise. The masks are the complements of 2
        /// and 8, so 4294967293 turns 0x0B into 0x09 and leaves the other bits alone. Bytes 3420
        /// and 3421 do the same for the bit of value 8 in byte ahy+119. A switch other than 1
        /// leaves the byte untouched.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_122(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            if (_MF_WSBL[3418] == 1) {
                if (_MF_WSBL[3419] != 0) {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 116] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 116]) | 2);
                }
                else {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 116] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 116]) & 4294967293);
                }
            }
            if (_MF_WSBL[3420] == 1) {
                if (_MF_WSBL[3421] != 0) {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 119] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 119]) | 8);
                }
                else {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 119] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 119]) & 4294967287);
                }
            }
        }
        /// <summary>
        /// Uses the same flag logic as _MF_PERFORM_346_122, but on ahx bytes ahy+17 and ahy+24;
        /// _MF_PERFORM_346_22 picks this routine when byte ahy+4 is 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_121(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            if (_MF_WSBL[3418] == 1) {
                if (_MF_WSBL[3419] != 0) {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 17] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 17]) | 2);
                }
                else {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 17] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 17]) & 4294967293);
                }
            }
            if (_MF_WSBL[3420] == 1) {
                if (_MF_WSBL[3421] != 0) {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 24] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 24]) | 8);
                }
                else {
                    _MF_LCDATA.ahx[_MF_LCDATA.ahy + 24] = (byte)((uint)(_MF_LCDATA.ahx[_MF_LCDATA.ahy + 24]) & 4294967287);
                }
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 1) {
                _MF_PERFORM_346_121(ref _MF_LCDATA);
            }
            else {
                _MF_PERFORM_346_122(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Sets aly to 1 and clears local 12348, and updates the flag bits when bit value 4 of
        /// working-storage 3417 is set. It then picks a handler from the code at local 368. A
        /// nonzero lg skips that choice, forces a literal result and sets ahx[ahy+7] to 128.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_LCDATA.aly = 1;
            _MF_LCDATA._MF_LCBLOCK[12348] = 0;
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 1) {
                Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 70, _MF_LITBLOCK, 0, 4);
            }
            if ((_MF_WSBL[3417] & 4) != 0) {
                _MF_PERFORM_346_22(ref _MF_LCDATA);
            }
            if (0 == lg) {
                if (_MF_LCDATA._MF_LCBLOCK[368] == (byte)250) {
                    // With a first code byte of 250, the second byte indexes the table at
                    // working-storage 12880 (3 reads 12883). A table value of 0 goes to _23 and 1
                    // goes to _24. Any other value clears aly before _25.
                    _MF_LCDATA._MF_LCBLOCK[76] = (byte)_MF_WSBL[12880 + (_MF_LCDATA._MF_LCBLOCK[369] + 1 - 1)];
                    switch (_MF_LCDATA._MF_LCBLOCK[76]) {
                        case (byte)0:
                            _MF_PERFORM_346_23(ref _MF_LCDATA);
                            break;
                        case (byte)1:
                            _MF_PERFORM_346_24(ref _MF_LCDATA);
                            break;
                        default:
                            _MF_LCDATA.aly = 0;
                            _MF_PERFORM_346_25(ref _MF_LCDATA);
                            break;
                    }
                }
                else if (_MF_LCDATA._MF_LCBLOCK[368] == (byte)255) {
                    _MF_PERFORM_346_26(ref _MF_LCDATA);
                }
                else if (_MF_LCDATA._MF_LCBLOCK[368] == (byte)2) {
                    _MF_PERFORM_346_27(ref _MF_LCDATA);
                }
                else if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 600, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1210, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1212, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1214, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1011, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1216, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1218, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1220, 2) != 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1222, 2) != 0)) {
                    _MF_PERFORM_346_23(ref _MF_LCDATA);
                }
                else {
                    _MF_PERFORM_346_24(ref _MF_LCDATA);
                }
            }
            else {
                Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1224, 2);
                _MF_LCDATA.ahx[_MF_LCDATA.ahy + 7] = 128;
            }
            // A result that differs from the literal at 324 is passed to _28. When its first byte
            // is 57, the two result bytes are also kept at working-storage 4040.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 324, 2) != 0) {
                if (_MF_LCDATA.ahx[_MF_LCDATA.ahy] == 57) {
                    Buffer.BlockCopy(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_WSBL, 4040, 2);
                }
                _MF_PERFORM_346_28(ref _MF_LCDATA);
            }
            return;
        }
        /// <summary>
        /// Resolves the entry point once per instance, guarded by nw. The 16-byte name at
        /// working-storage 13136 is resolved into local 13752. Unless Compare64 against 0 returns
        /// true, the nested GET_MFDBFH_FUNCS call supplies the address stored at 12512. nw becomes
        /// 1 even when that call is skipped, so later calls do not retry.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            bool bet = true;
            var _MF_WSBL = _MF_WSBLOCK;
            if ((nw == 0)) {
                Comp5.Store64bit((ProcedurePointer.GetProcedurePointer64Handle(Helper.MoveAlphaToString(_MF_WSBL, 13136, 16, this), this)), _MF_LCDATA._MF_LCBLOCK, 13752);
                if (ProcedurePointer.Compare64((Int64)(Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 13752, 8)), 0, this) != bet) {
                    object[] args = new object[0];
                    Comp5.Store64bit(Reference.Value64((Reference)(Control.CallReturningObject(_MF_NESTED_1, 0, "GET_MFDBFH_FUNCS", args, this)), 0, this), _MF_WSBL, 12512);
                }
                nw = 1;
            }
            // With an address present, the routine at offset 8 of the addressed block is called.
            // Its return is stored most significant byte first at 15464, so 258 gives 00 00 01 02.
            // A result not equal to the four-byte literal at 0 replaces local 14048 with a
            // literal.
            if (Comp5.Load64bitU(_MF_WSBL, 12512, 8) != 0) {
                { Reference reference = Reference.GetReference(((Int64)(Comp5.Load64bitU(_MF_WSBL, 12512, 8))), 0, this); _MF_LCDATA.ake = reference.Bytes; _MF_LCDATA.akf = reference.Index; }
                Int32 result = Control.Call(0, (Int64)(Comp5.Load64bitU(_MF_LCDATA.ake, _MF_LCDATA.akf + 8, 8)), this); Byte[] target = _MF_WSBL; Int32 value = result; target[15467] = (byte)value; value >>= 8; target[15466] = (byte)value; value >>= 8; target[15465] = (byte)value; value >>= 8; target[15464] = (byte)value;
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBL, 15464, _MF_LITBLOCK, 0, 4) != 0) {
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 1188, 2);
                }
            }
        }
        /// <summary>
        /// Uses the same layout as _MF_PERFORM_346_297, with three differences. The first pointer
        /// is to 14440, its length is copied from the word at 14284 instead of being set, and 14860
        /// holds 1 instead of literal bytes.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_126(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14280);
            Comp5.Store64bit((Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14440, 0, this)), _MF_LCDATA._MF_LCBLOCK, 14920);
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14280 + 4, _MF_LCDATA._MF_LCBLOCK, 14804, 4);
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14860);
            Comp5.Store64bit((Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14296, 0, this)), _MF_LCDATA._MF_LCBLOCK, 14920 + 8);
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14804 + 4);
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 14860 + 4);
            _MF_PERFORM_346_76(ref _MF_LCDATA);
            return;
        }
        [SpecialName]
        private void _MF_PERFORM_346_94(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(18, _MF_LCDATA._MF_LCBLOCK, 14288);
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
            _MF_PERFORM_346_126(ref _MF_LCDATA);
            return;
        }
        [SpecialName]
        private void _MF_PERFORM_346_289(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255) {
                _MF_WSBL[771] = (byte)_MF_LCDATA._MF_LCBLOCK[74];
            }
            return;
        }
        [SpecialName]
        private void _MF_PERFORM_346_288(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255) {
                _MF_WSBL[744] = (byte)_MF_LCDATA._MF_LCBLOCK[74];
            }
            return;
        }
        /// <summary>
        /// The setting at 770 defaults to 17. It takes the value at local 24 only when that value
        /// is below 23 and the flag byte at 12536 + value is nonzero; for example, 5 needs 12541 to
        /// be nonzero, and 23 or more keeps 17.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_287(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_WSBL[770] = (byte)17;
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)) < 23) && (_MF_WSBL[12536 + (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)) + 1 - 1))] != 0)) {
                _MF_WSBL[770] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
            }
        }
        /// <summary>
        /// Clears the setting at 769. It sets 21 only when the 256-byte field at 12032 matches none
        /// of three literals and the text at 3584, with the length held at local 24, matches the
        /// literal at 1248.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_286(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_WSBL[769] = 0;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 4, 256, 11) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1226, 256, 11) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1237, 256, 11) == 0) {
            }
            else if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1248, (Int32)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4))), 2) == 0))
                _MF_WSBL[769] = 21;
            else
                _MF_WSBL[769] = 0;
        }
        /// <summary>
        /// Works like _MF_PERFORM_346_286 but excludes a fourth literal. The two tests run in
        /// order, so when both match, the later 1248 test leaves 2.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_285(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_WSBL[768] = 0;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 4, 256, 11) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1226, 256, 11) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1237, 256, 11) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1250, 256, 11) == 0) {
            }
            else {
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1261, (Int32)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4))), 3) == 0))
                    _MF_WSBL[768] = 1;
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1248, (Int32)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4))), 2) == 0))
                    _MF_WSBL[768] = 2;
            }
        }
        /// <summary>
        /// Fills the eight bytes at 759 with byte 32 and stores the length from local 24 in 767.
        /// That is a byte cast, so 260 becomes 4 in the default unchecked context. It then moves
        /// that many bytes from 3584 into the eight-byte field.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_284(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            Alphanumeric.InitBlock(_MF_WSBL, 759, (Byte)32, 8);
            _MF_WSBL[767] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_WSBL, 759, _MF_WSBL[767], 8);
        }
        /// <summary>
        /// Values above 255 are ignored rather than truncated, keeping the previous byte at 758;
        /// _MF_PERFORM_346_277 applies the same rule to 748.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_283(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)) <= 255)) {
                _MF_WSBL[758] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_282(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255) {
                _MF_WSBL[756] = (byte)_MF_LCDATA._MF_LCBLOCK[74];
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_281(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255) {
                ml = (byte)_MF_LCDATA._MF_LCBLOCK[74];
            }
        }
        /// <summary>
        /// Stores the whole 32-bit value from local 24 at working-storage 752–755, most significant
        /// byte first, so 300 becomes 00 00 01 2C.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_280(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            {
                var loaded = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4); Byte[] target = _MF_WSBL; Int32 value = (Int32)loaded; target[755] = (byte)value; target[754] = (byte)(value >>= 8); target[753] = (byte)(value >>= 8); target[752] = (byte)(value >>= 8);
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_279(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255) {
                _MF_WSBL[750] = (byte)_MF_LCDATA._MF_LCBLOCK[74];
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_278(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255) {
                _MF_WSBL[749] = (byte)_MF_LCDATA._MF_LCBLOCK[74];
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_277(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBL = _MF_WSBLOCK;
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4)) <= 255)) {
                _MF_WSBL[748] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
            }
        }
    }
}
