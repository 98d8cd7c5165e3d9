/*
 * Writes one record sequentially, using fixed offsets in the shared byte block _MF_WSBLOCK as
 * fields and _MF_LCDATA's reference pairs (apj/apk for the caller's record, art/aru for the work
 * area). The path from 728 runs through 804, then 805 or 803. 805 turns the code at 37078 into a
 * control kind at 37090 and a count at 37056, then calls 802. 802 writes through 815 or 816. 815
 * emits control bytes through 817, sets the lengths through 412, may call TLOGWRTE, then writes
 * through 813. Most steps run only while the status byte at 35296 is 48, so the first failure
 * stops the later steps.
 */
namespace QuabeVex.COBOL.FileHandler {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    public partial class GARDELIO : IObjectControl {
        [SpecialName()]
        private void _MF_PERFORM_802794_725(ref _MF_LCTYPE_3 _MF_LCDATA) {
            // Every method takes the same alias. Comp5 loads read unsigned values of the given
            // byte width at the given offset, and stores write them back at that offset.
            byte[] _MF_Q = _MF_WSBLOCK;
            // 35396 starts as the record length. When 64936 is nonzero (the record mark of formats
            // 1 and 2), the record is written from the work area (art, which 172 sized for the
            // slot, as 898 builds its slot there): the caller's record area need not hold the 2
            // bytes past the record. They are saved to 37098, replaced by the mark for the 834
            // call, and restored afterwards. With a length of 80 and 64936 = 2, 35396 becomes 82.
            Buffer.BlockCopy(_MF_Q, 37376, _MF_Q, 35396, 4);
            if (Comp5.Load32bitU(_MF_Q, 64936, 4) == 0U) {
                _MF_PERFORM_802794_834(ref _MF_LCDATA);
            }
            else {
                // The record is copied into the work area first, so the mark can be written just
                // past it without touching the caller's buffer.
                Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk, _MF_LCDATA.art, _MF_LCDATA.aru, (int)Comp5.Load32bitU(_MF_Q, 37376, 4));
                byte[] record = _MF_LCDATA.apj;
                int at = _MF_LCDATA.apk;
                _MF_LCDATA.apj = _MF_LCDATA.art;
                _MF_LCDATA.apk = _MF_LCDATA.aru;
                // The offset apk + length + 1 - 1 is the first byte after the record. With a
                // length of 80 it is apk + 80.
                Buffer.BlockCopy(_MF_LCDATA.apj, unchecked(_MF_LCDATA.apk + ((int)(Comp5.Load32bitU(_MF_Q, 37376, 4)) + 1 - 1))
                , _MF_Q, 37098, 2);
                // The mark comes from 64964 only when all of these hold: 64969 is 2, 37078 matches
                // the literal at 231 or at 250, and 64540 is 1. In every other case it comes from
                // 64960.
                if (_MF_Q[64969] == 2 && (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 231, 2)
                    == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 250, 2)
                    == 0) && _MF_Q[64540] == 1) {
                    Buffer.BlockCopy(_MF_Q, 64964, _MF_LCDATA.apj, unchecked(_MF_LCDATA.apk + ((int)(Comp5.
                    Load32bitU(_MF_Q, 37376, 4)) + 1 - 1)), 2);
                }
                else {
                    Buffer.BlockCopy(_MF_Q, 64960, _MF_LCDATA.apj, unchecked(_MF_LCDATA.apk + ((int)(Comp5.Load32bitU(
                    _MF_Q, 37376, 4)) + 1 - 1)), 2);
                }
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_Q, 35396, 4) + Comp5.Load32bitU(_MF_Q, 64936, 4)))
                , _MF_Q, 35396);
                _MF_PERFORM_802794_834(ref _MF_LCDATA);
                // Putting back the two saved bytes leaves the work area unchanged past the record
                // once 834 has written it.
                Buffer.BlockCopy(_MF_Q, 37098, _MF_LCDATA.apj, unchecked(_MF_LCDATA.apk + ((int)(Comp5.Load32bitU
                (_MF_Q, 37376, 4)) + 1 - 1)), 2);
                _MF_LCDATA.apj = record;
                _MF_LCDATA.apk = at;
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_897(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // When 64952 is zero the record is written by 725. Otherwise 898 builds the slot.
            if (Comp5.Load32bitU(_MF_Q, 64952, 4) == 0U) {
                _MF_PERFORM_802794_725(ref _MF_LCDATA);
            }
            else {
                _MF_PERFORM_802794_898(ref _MF_LCDATA);
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_543(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // 37094 is cleared before each write that 543 starts.
            _MF_Q[37094] = 0;
            _MF_PERFORM_802794_897(ref _MF_LCDATA);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_447(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            _MF_Q[37174] = 1;
            _MF_PERFORM_802794_821(ref _MF_LCDATA);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_820(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // Only when 64971 is 1 does 394 run before 447, and only then can 822 run.
            if (_MF_Q[64971] == 1) {
                _MF_PERFORM_802794_394(ref _MF_LCDATA);
            }
            _MF_PERFORM_802794_447(ref _MF_LCDATA);
            if (_MF_Q[64971] == 1 && _MF_Q[64556] == 0 && (_MF_Q[37449] & 64) == 0) {
                Comp5.Store32bit(65536, _MF_Q, 35392);
                Buffer.BlockCopy(_MF_Q, 64820, _MF_Q, 35460, 4);
                _MF_PERFORM_802794_822(ref _MF_LCDATA);
            }
            _MF_Q[64556] = 1;
            _MF_Q[64973] = 1;
            Buffer.BlockCopy(_MF_Q, 64496, _MF_Q, 64804, 4);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_424(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            if (_MF_Q[64564] == 1) {
                _MF_PERFORM_802794_917(ref _MF_LCDATA);
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_813(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            if (_MF_Q[35296] == 48) {
                // When bit 64 of 37449 is set and 64542 is nonzero, 820 runs before the write
                // instead of after it.
                if ((_MF_Q[37449] & 64) != 0 && _MF_Q[64542] != 0) {
                    _MF_PERFORM_802794_820(ref _MF_LCDATA);
                }
                // The status is tested again because 820 may have changed it.
                if (_MF_Q[35296] == 48) {
                    // The 8-byte position at 35320 is kept at 37296 for 784. 37082 is set to 64,
                    // which 786 requires as at least 64.
                    Buffer.BlockCopy(_MF_Q, 35320, _MF_Q, 37296, 8);
                    _MF_Q[37082] = 64;
                    _MF_PERFORM_802794_543(ref _MF_LCDATA);
                    // After a good write with bit 64 clear, 820 runs when 64540 is 1. Otherwise
                    // 424 runs when 64971 is nonzero, and 424 itself acts only when 64564 is 1.
                    if (_MF_Q[35296] == 48 && (_MF_Q[37449] & 64) == 0) {
                        if (_MF_Q[64540] == 1) {
                            _MF_PERFORM_802794_820(ref _MF_LCDATA);
                        }
                        else if (_MF_Q[64971] != 0) {
                            _MF_PERFORM_802794_424(ref _MF_LCDATA);
                        }
                    }
                    // 35320 is reset from 64680 whether or not the write succeeded.
                    Buffer.BlockCopy(_MF_Q, 64680, _MF_Q, 35320, 8);
                    if (_MF_Q[35296] == 48 && (_MF_Q[37449] & 64) != 0 && _MF_Q[64542] != 0) {
                        _MF_PERFORM_802794_394(ref _MF_LCDATA);
                        _MF_Q[37174] = 0;
                        _MF_PERFORM_802794_821(ref _MF_LCDATA);
                    }
                }
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_902(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            if (_MF_Q[64982] != 0) {
                if ((_MF_Q[64584] & 16) != 0 && _MF_Q[64579] != 0) {
                    if ((ulong)(long)Comp5.Load32bitU(_MF_Q, 37388, 4) > (ulong)(Comp5.Load32bitU(_MF_Q, 64796, 4) + 1L) || Comp5.Load32bitU(_MF_Q, 37388, 4) < Comp5.Load32bitU(_MF_Q, 64788, 4) && _MF_Q[64583] == 0) {
                        Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 3013, 2);
                        // On failure the status comes from the literal at 3013 and 37447 is set to
                        // 8. Nothing else in this method stops the caller, so callers test the
                        // status.
                        _MF_Q[37447] = 8;
                    }
                }
                else if (Comp5.Load32bitU(_MF_Q, 37388, 4) > Comp5.Load32bitU(_MF_Q, 64796, 4) || Comp5.Load32bitU(_MF_Q, 37388, 4) < Comp5.Load32bitU(_MF_Q, 64788, 4) && _MF_Q[64583] == 0) {
                    Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 3013, 2);
                    _MF_Q[37447] = 8;
                }
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_899(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // 899 fills a parameter area before calling 903. 35572 (16-bit) and 35576 (32-bit) get
            // rl minus 64952. 35574 (16-bit) and 35580 (32-bit) get the record length. arh/ari
            // point at the record. For example, rl = 120 and 64952 = 4 store 116.
            _MF_LCDATA.ark = qd;
            _MF_LCDATA.arj = qc;
            // The (short) cast keeps the low 16 bits, and the unsigned 2-byte load reads them
            // back. So 35572 can differ from 35576 once a value exceeds 65535.
            Comp5.Store16bit(unchecked((short)(rl)), _MF_Q, 35572);
            Comp5.Store32bit(((int)(rl)), _MF_Q, 35576);
            Comp5.Store16bit(unchecked((short)(Comp5.Load32bitU(_MF_Q, 35572, 2) - Comp5.Load32bitU(_MF_Q, 64952, 4)
            )), _MF_Q, 35572);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_Q, 35576, 4) - Comp5.Load32bitU(_MF_Q, 64952, 4))),
            _MF_Q, 35576);
            Comp5.Store16bit(unchecked((short)(Comp5.Load32bitU(_MF_Q, 37376, 4))), _MF_Q, 35574);
            Buffer.BlockCopy(_MF_Q, 37376, _MF_Q, 35580, 4);
            (_MF_LCDATA.arh, _MF_LCDATA.ari) = (_MF_LCDATA.apj, _MF_LCDATA.apk);
            _MF_Q[35584] = 0;
            _MF_PERFORM_802794_903(ref _MF_LCDATA);
            if (_MF_Q[35296] == 48) {
                // When 64990 is 101 or 103, the 32-bit result at 35576 is checked against the
                // maximum at 64792. For any other nonzero 64990, the 16-bit result at 35572 is
                // checked.
                if (_MF_Q[64990] == 101 || _MF_Q[64990] == 103) {
                    if (Comp5.Load32bitU(_MF_Q, 35576, 4) > Comp5.Load32bitU(_MF_Q, 64792, 4)) {
                        Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 3013, 2);
                    }
                }
                else if (Comp5.Load32bitU(_MF_Q, 35572, 2) > Comp5.Load32bitU(_MF_Q, 64792, 4)) {
                    Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 3013, 2);
                }
            }
            _MF_Q[37045] = 1;
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_412(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // When 64981 is zero, the length fields come from the fixed length at 64792 and 37380
            // becomes 64800 minus 64952. Status is set from the literal at 324, and 786 then tests
            // that value.
            if (_MF_Q[64981] == 0) {
                Buffer.BlockCopy(_MF_Q, 64792, _MF_Q, 37376, 4);
                Buffer.BlockCopy(_MF_Q, 64792, _MF_Q, 37384, 4);
                Buffer.BlockCopy(_MF_Q, 64800, _MF_Q, 37380, 4);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_Q, 37380, 4) - Comp5.Load32bitU(_MF_Q, 64952, 4)))
                , _MF_Q, 37380);
                Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 324, 2);
            }
            else {
                // On this path, 37388 is range-checked, and 37376 takes it as the record length.
                _MF_PERFORM_802794_902(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_Q, 37388, _MF_Q, 37376, 4);
                if (_MF_Q[64990] == 0) {
                    Buffer.BlockCopy(_MF_Q, 37388, _MF_Q, 35396, 4);
                }
                else {
                    // With 64990 nonzero and 64982 zero, 37376 takes the maximum at 64796 instead.
                    // 899 then starts from 35396 = 64952, and its result replaces 35396.
                    if (_MF_Q[64982] == 0) {
                        Buffer.BlockCopy(_MF_Q, 64796, _MF_Q, 37376, 4);
                    }
                    Buffer.BlockCopy(_MF_Q, 64952, _MF_Q, 35396, 4);
                    _MF_PERFORM_802794_899(ref _MF_LCDATA);
                    if (_MF_Q[64990] == 101 || _MF_Q[64990] == 103) {
                        Buffer.BlockCopy(_MF_Q, 35576, _MF_Q, 35396, 4);
                    }
                    else {
                        Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_Q, 35572, 2)), _MF_Q, 35396);
                    }
                }
                // 37384 keeps the length before 136, and 37380 takes 35396 after 136 has run on
                // it.
                Buffer.BlockCopy(_MF_Q, 35396, _MF_Q, 37384, 4);
                _MF_PERFORM_802794_136(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_Q, 35396, _MF_Q, 37380, 4);
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_826(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // 826 and 825 each put one literal byte into the work area and send it with 770. Both
            // then reset the counter at 64528 to 1.
            Buffer.BlockCopy(_MF_LITBLOCK, 3126, _MF_LCDATA.art, _MF_LCDATA.aru, 1);
            _MF_PERFORM_802794_770(ref _MF_LCDATA);
            Comp5.Store32bit(1, _MF_Q, 64528);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_825(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 3127, _MF_LCDATA.art, _MF_LCDATA.aru, 1);
            _MF_PERFORM_802794_770(ref _MF_LCDATA);
            Comp5.Store32bit(1, _MF_Q, 64528);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_824(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // A value from 1 up to the count byte at 34365 is replaced by the byte at 34368 +
            // value - 1. For example, 3 is replaced by the byte at 34370. Any other value,
            // including 0, becomes 1.
            if (Comp5.Load32bitU(_MF_Q, 37056, 4) >= 1U && Comp5.Load32bitU(_MF_Q, 37056, 4
            ) <= _MF_Q[34365]) {
                Comp5.Store32bit(((int)(_MF_Q[unchecked(34368 + (Comp5.Load32bitU(_MF_Q, 37056, 4)) - 1)])), _MF_Q, 37056)
                ;
            }
            else {
                Comp5.Store32bit(1, _MF_Q, 37056);
            }
            // When the target is at or below the current counter at 64528, 825 runs first and
            // resets the counter to 1. So the difference below is never negative. For example,
            // with target 3 and counter 5: 825 runs, 2 repeats are sent, and the counter ends at
            // 3.
            if (Comp5.Load32bitU(_MF_Q, 37056, 4) <= Comp5.Load32bitU(_MF_Q, 64528, 4)) {
                _MF_PERFORM_802794_825(ref _MF_LCDATA);
            }
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_Q, 37056, 4) - Comp5.Load32bitU(_MF_Q, 64528, 4))), _MF_Q
            , 37056);
            _MF_PERFORM_802794_823(ref _MF_LCDATA);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_823(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // The counter at 64528 is advanced by the repeat count before sending. The byte at
            // 64961 is placed once, and 770 is called once per count, with no call when the count
            // is zero.
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_Q, 64528, 4) + Comp5.Load32bitU(_MF_Q, 37056, 4))), _MF_Q
            , 64528);
            Buffer.BlockCopy(_MF_Q, 64961, _MF_LCDATA.art, _MF_LCDATA.aru, 1);
            while (true) {
                if (Comp5.Load32bitU(_MF_Q, 37056, 4) == 0U) {
                    break;
                }
                _MF_PERFORM_802794_770(ref _MF_LCDATA);
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_Q, 37056, 4) - 1), _MF_Q, 37056);
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_817(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // The comparison with 64961 is tested first, so it wins even if 64961 holds 255, 12 or
            // 11. Any other code emits nothing.
            if (_MF_Q[37090] == _MF_Q[64961]) {
                _MF_PERFORM_802794_823(ref _MF_LCDATA);
            }
            else if (_MF_Q[37090] == 255) {
                _MF_PERFORM_802794_824(ref _MF_LCDATA);
            }
            else if (_MF_Q[37090] == 12) {
                _MF_PERFORM_802794_825(ref _MF_LCDATA);
            }
            else if (_MF_Q[37090] == 11) {
                _MF_PERFORM_802794_826(ref _MF_LCDATA);
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_815(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // 35320 is reset from 64680 before each attempt.
            Buffer.BlockCopy(_MF_Q, 64680, _MF_Q, 35320, 8);
            // 37089 is 1 after 728 and is cleared by 805 when 37081 is 3. Only in the first case
            // are control bytes emitted before the record.
            if (_MF_Q[37089] == 1) {
                _MF_PERFORM_802794_817(ref _MF_LCDATA);
            }
            _MF_PERFORM_802794_412(ref _MF_LCDATA);
            if (_MF_Q[35296] == 48 && _MF_Q[64541] == 1 && _MF_Q[37081] != 255 && 
            0 == se) {
                // The instance used for TLOGWRTE is loaded with Control.Load on first use and kept
                // in _MF_CIPTR_71 for later calls.
                IObjectControl _MF_T1 = _MF_CIPTR_71;
                if (_MF_T1 == 
                null) {
                    _MF_CIPTR_71 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    _MF_T1 = _MF_CIPTR_71;
                }
                GARDELIO _MF_T = (GARDELIO)_MF_T1;
                uint handle
                = Comp5.Load32bitU(_MF_Q, 64496, 4);
                Reference idRef = new Reference(_MF_Q, 30000, 8, -1627389952)
                ;
                Reference recordRef = new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464)
                ;
                uint recordLength = Comp5.Load32bitU
                (_MF_Q, 37376, 4);
                ulong position = Comp5.Load64bitU(_MF_Q, 35320, 8);
                ulong nextPosition
                = Comp5.Load64bitU(_MF_Q, 35320, 8);
                int result = _MF_T.TLOGWRTE(ref handle, idRef, recordRef
                , ref recordLength, ref position, ref nextPosition, new Reference(_MF_Q, 39896, 14, -1744830464
                ));
                {
                    // The int result is stored big-endian at 15464-15467.
                    byte[] _MF_T2 = _MF_Q;
                    int _MF_T3;
                    _MF_T3 = result;
                    _MF_T2[15467] = ((byte)_MF_T3);
                    _MF_T2[15466] = ((byte)(_MF_T3 = _MF_T3 >> 8));
                    _MF_T2[15465] = ((byte)(_MF_T3 = _MF_T3 >> 8));
                    _MF_T2[15464] = ((byte)(_MF_T3 >> 8));
                }
                Comp5.Store32bit((
                int)handle, _MF_Q, 64496);
                Comp5.Store32bit((int)recordLength, _MF_Q, 37376);
                Comp5.Store64bit(
                (long)position, _MF_Q, 35320);
                Comp5.Store64bit((long)nextPosition, _MF_Q, 35320);
                // A nonzero result is rebuilt as a signed big-endian int, and its low 16 bits go
                // big-endian into the status pair. For example, 0x0102 stores 1 at 35296 and 2 at
                // 35297.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 15464, _MF_LITBLOCK, 0, 4
                ) != 0) {
                    int status = ((((((sbyte)_MF_Q[15464]) << 8) + _MF_Q[15465]) << 8) + _MF_Q[15466]
                    << 8) + _MF_Q[15467];
                    {
                        byte[] _MF_T4 = _MF_Q;
                        int _MF_T5;
                        _MF_T5 = status;
                        _MF_T4[35297] = ((byte)_MF_T5);
                        _MF_T4[35296] = ((byte)(_MF_T5 = _MF_T5 >> 8));
                    }
                }
            }
            // 813 and 818 run even when the block above was skipped. 813 acts only while the
            // status is 48.
            _MF_PERFORM_802794_813(ref _MF_LCDATA);
            _MF_PERFORM_802794_818(ref _MF_LCDATA);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_802(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // When 64971 is nonzero, 323 runs with 2 at 37072, and 722 runs only if 65152 is zero
            // and the status is 48.
            if (_MF_Q[64971] != 0) {
                Comp5.Store32bit(2, _MF_Q, 37072);
                _MF_PERFORM_802794_323(ref _MF_LCDATA);
                if (_MF_Q[65152] == 0 && _MF_Q[35296] == 48) {
                    _MF_PERFORM_802794_722(ref _MF_LCDATA);
                }
            }
            if (_MF_Q[37095] != 0) {
                _MF_PERFORM_802794_39(ref _MF_LCDATA);
            }
            if (_MF_Q[35296] == 48) {
                // When 64556 differs from 64973, nothing is written. Instead, 64804 is copied to
                // 37396 and the status comes from the literal at 2879.
                if (_MF_Q[64556] == _MF_Q[64973]) {
                    if (_MF_Q[64985] == 0) {
                        _MF_PERFORM_802794_815(ref _MF_LCDATA);
                    }
                    else {
                        _MF_PERFORM_802794_816(ref _MF_LCDATA);
                    }
                    // When the status then equals the literal at 717 and 64571 is nonzero, the
                    // write is tried exactly once more.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 35296, _MF_LITBLOCK, 717, 2) == 0 && _MF_Q[64571] != 0) {
                        if (_MF_Q[64985] == 0) {
                            _MF_PERFORM_802794_815(ref _MF_LCDATA);
                        }
                        else {
                            _MF_PERFORM_802794_816(ref _MF_LCDATA);
                        }
                    }
                }
                else {
                    Buffer.BlockCopy(_MF_Q, 64804, _MF_Q, 37396, 4);
                    Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 2879, 2);
                }
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_805(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // The test only matters when 64985 is zero. There, 64591 nonzero forces 37081 to 3. If
            // 37078 matches the literal at 3120 and bit 64 of 37444 is set, the 16-bit count at
            // 37412 goes down by one while above 1; once it is at 1 or below, 37081 becomes 3. For
            // example, 3 becomes 2 and 37081 is left as it was.
            if (_MF_Q[64985] == 0) {
                if (_MF_Q[64591] != 0) {
                    _MF_Q[37081] = 3;
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 3120, 2) == 0 && (_MF_Q[37444] & 64) != 0) {
                    if ((int)Comp5.Load32bitU(_MF_Q, 37412, 2) > 1) {
                        Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(_MF_Q, 37412, 2)) - 1)), _MF_Q
                        , 37412);
                    }
                    else {
                        _MF_Q[37081] = 3;
                    }
                }
            }
            // With 37081 at 3, 37078 is reset from the literal at 231, the count at 37056 is
            // cleared, and 37089 is zeroed. So 815 emits no control bytes.
            if (_MF_Q[37081] == 3) {
                Buffer.BlockCopy(_MF_LITBLOCK, 231, _MF_Q, 37078, 2);
                Alphanumeric.CopyBlock(_MF_Q, 37056, _MF_LITBLOCK, 0, 4);
                _MF_Q[37089] = 0;
            }
            else {
                // The count defaults to 1. Only the 64961 and 255 kinds take their count from
                // 37412. If no pair matches, 37090 keeps its earlier value.
                Comp5.Store32bit(1, _MF_Q, 37056);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 233, 2
                ) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 3120, 2
                ) == 0) {
                    _MF_Q[37090] = _MF_Q[64961];
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_Q, 37412, 2)), _MF_Q, 37056);
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 3128, 2
                ) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 3130, 2
                ) == 0) {
                    _MF_Q[37090] = 11;
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 3122, 2
                ) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 235, 2
                ) == 0) {
                    _MF_Q[37090] = 12;
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 237, 2
                ) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_Q, 37078, _MF_LITBLOCK, 239, 2
                ) == 0) {
                    _MF_Q[37090] = 255;
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_Q, 37412, 2)), _MF_Q, 37056);
                }
            }
            _MF_PERFORM_802794_802(ref _MF_LCDATA);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_804(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // 788 runs first when 64580 is nonzero. If 64585 is zero, only the status from the
            // literal at 328 is set and nothing is written.
            if (_MF_Q[64580] != 0) {
                _MF_PERFORM_802794_788(ref _MF_LCDATA);
            }
            if (_MF_Q[64585] == 0) {
                Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 328, 2);
            }
            else if (_MF_Q[64579] == 0) {
                _MF_PERFORM_802794_805(ref _MF_LCDATA);
            }
            else {
                // When 64579 is nonzero, 805's classification is skipped, and 803 gets its count
                // at 37056 from 37412.
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_Q, 37412, 2)), _MF_Q, 37056);
                _MF_PERFORM_802794_803(ref _MF_LCDATA);
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_728(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // Setting 37089 lets 815 emit control bytes, unless 805 clears it.
            _MF_Q[37089] = 1;
            _MF_PERFORM_802794_804(ref _MF_LCDATA);
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_786(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            // This check runs only when the status equals the literal at 324, which 412 sets for
            // fixed lengths.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_Q, 35296, _MF_LITBLOCK, 324, 2) == 0) {
                bool valid = false;
                // The length must lie between 37368 and 37372 inclusive, and 37082 must be at
                // least 64.
                if (_MF_Q[37082] >= 64 && Comp5.Load32bitU(_MF_Q, 37388, 4
                ) <= Comp5.Load32bitU(_MF_Q, 37372, 4) && Comp5.Load32bitU(_MF_Q, 37388, 4
                ) >= Comp5.Load32bitU(_MF_Q, 37368, 4)) {
                    // When 64952 + 37388 is a multiple of 4, the length is valid at once.
                    // Otherwise, 4 minus the remainder bytes from that offset in the work area are
                    // compared with the one-byte literal at 651. For example, 10 + 4 = 14 has
                    // remainder 2, so 2 bytes from aru + 14 are compared.
                    if (((long)Comp5.Load32bitU(_MF_Q, 37388, 4) + (long)Comp5.Load32bitU(_MF_Q, 64952, 4
                    ) & 3L) == 0) {
                        valid = true;
                    }
                    else {
                        byte[] _MF_T = _MF_LCDATA.art;
                        int _MF_T1 = _MF_LCDATA.aru;
                        int _MF_T2 = unchecked((int)(Comp5.Load32bitU(_MF_Q, 64952, 4) + Comp5.Load32bitU(_MF_Q, 37388, 4)) + 1 - 1);
                        int _MF_T3 = ((int)(4L - ((long)Comp5.Load32bitU(_MF_Q, 37388, 4) + (long)Comp5.Load32bitU(_MF_Q, 64952, 4
                        ) & 3L)));
                        valid = Alphanumeric.CompareAlphaToAllAlpha(_MF_T, _MF_T1
                        + _MF_T2, _MF_LITBLOCK, 651, _MF_T3, 1) == 0;
                    }
                }
                if (valid) {
                    Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 324, 2);
                }
                else {
                    // A failed check changes the status to the literal at 2905.
                    Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 2905, 2);
                }
            }
        }
        [SpecialName()]
        private void _MF_PERFORM_802794_784(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] _MF_Q = _MF_WSBLOCK;
            if (_MF_Q[64985] == 0) {
                do {
                    // Each pass restarts from the position saved at 37296 by 813. The loop repeats
                    // while the byte at 35298 is 1, and any pass where 37082 is 32 sets the status
                    // from the literal at 1196.
                    Buffer.BlockCopy(_MF_Q, 37296, _MF_Q, 35320, 8);
                    _MF_PERFORM_802794_338(ref _MF_LCDATA);
                    if (_MF_Q[37082] == 32) {
                        Alphanumeric.CopyBlock(_MF_Q, 35296, _MF_LITBLOCK, 1196, 2);
                    }
                }
                while (_MF_Q[35298] == 1);
                // When 37454 is nonzero, 64549 is set to 5, and 35408 and the final 35320 are
                // saved to 64480 and 64424.
                if (_MF_Q[37454] != 0) {
                    _MF_Q[64549] = 5;
                    Buffer.BlockCopy(_MF_Q, 35408, _MF_Q, 64480, 4);
                    Buffer.BlockCopy(_MF_Q, 35320, _MF_Q, 64424, 8);
                }
            }
            else {
                // When 64985 is nonzero, 37455 is set and 726 runs in place of the loop.
                _MF_Q[37455] = 1;
                _MF_PERFORM_802794_726(ref _MF_LCDATA);
            }
        }
    }
}
