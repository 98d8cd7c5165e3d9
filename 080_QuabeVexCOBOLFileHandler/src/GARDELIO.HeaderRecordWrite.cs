/*
 * These routines move data between the working-storage block _MF_WSBLOCK and the record and table
 * areas held in _MF_LCDATA. _MF_PERFORM_802794_262 drives one header pass: _MF_PERFORM_802794_225
 * first prepares the 241-byte area at art/aru and then fills it from working storage.
 * _MF_PERFORM_802794_536 and _MF_PERFORM_802794_538 repeatedly drain 8-byte table entries into
 * that area through _MF_PERFORM_802794_537. _MF_PERFORM_802794_539 and _MF_PERFORM_802794_540
 * search and relink chained nodes stored in apx. The status byte at 35296 is compared with 48
 * after most calls to decide whether to continue, and the fields sx, sy, sz, ta and vl carry
 * counts and positions between the table routines.
 */
namespace QuabeVex.COBOL.FileHandler {

    using System;
    using QuabeVex.COBOL.Program;

    public partial class GARDELIO : IObjectControl {
        /// <summary>
        /// Fills the area at art/aru from working storage: big-endian 64-bit values at offsets 152,
        /// 160, 184, 128 and 120, big-endian 32-bit values at 104 and 100, optionally offsets 64
        /// and 77, then byte 119 and three raw 8-byte copies.
        /// </summary>
        private void _MF_PERFORM_802794_621(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            ulong loaded = Comp5.Load64bitU(ws, 64728, 8);
            byte[] target;
            int start;
            int pos;
            long value;
            target = _MF_LCDATA.art;
            // The pattern repeated below writes eight bytes from right to left, low byte first,
            // giving big-endian order: 0x0102 becomes 00 00 00 00 00 00 01 02 at start..start+7.
            // The arithmetic shift on a signed long does no harm because only eight bytes are
            // written.
            start = _MF_LCDATA.aru + 152;
            pos = start + 8;
            value = (long)loaded;
            do {
                pos--;
                target[pos] = (byte)value;
                value >>= 8;
            } while (pos != start);
            loaded = Comp5.Load64bitU(ws, 64736, 8);
            target = _MF_LCDATA.art;
            start = _MF_LCDATA.aru + 160;
            pos = start + 8;
            value = (long)loaded;
            do {
                pos--;
                target[pos] = (byte)value;
                value >>= 8;
            } while (pos != start);
            loaded = Comp5.Load64bitU(ws, 64744, 8);
            target = _MF_LCDATA.art;
            start = _MF_LCDATA.aru + 184;
            pos = start + 8;
            value = (long)loaded;
            do {
                pos--;
                target[pos] = (byte)value;
                value >>= 8;
            } while (pos != start);
            loaded = Comp5.Load64bitU(ws, 64672, 8);
            target = _MF_LCDATA.art;
            start = _MF_LCDATA.aru + 128;
            pos = start + 8;
            value = (long)loaded;
            do {
                pos--;
                target[pos] = (byte)value;
                value >>= 8;
            } while (pos != start);
            // Offset 120 gets the value at 64688 when byte 65074 is zero, and otherwise the same
            // 64672 value already written at offset 128.
            if (ws[65074] == 0) {
                loaded = Comp5.Load64bitU(ws, 64688, 8);
                target = _MF_LCDATA.art;
                start = _MF_LCDATA.aru + 120;
                pos = start + 8;
                value = (long)loaded;
                do {
                    pos--;
                    target[pos] = (byte)value;
                    value >>= 8;
                } while (pos != start);
            } else {
                loaded = Comp5.Load64bitU(ws, 64672, 8);
                target = _MF_LCDATA.art;
                start = _MF_LCDATA.aru + 120;
                pos = start + 8;
                value = (long)loaded;
                do {
                    pos--;
                    target[pos] = (byte)value;
                    value >>= 8;
                } while (pos != start);
            }
            // The 32-bit fields use the same right-to-left loop over four bytes. Note that 64808
            // goes to offset 104 and 64812 to offset 100, in reverse of their order in working
            // storage.
            uint loaded32 = Comp5.Load32bitU(ws, 64808, 4);
            target = _MF_LCDATA.art;
            start = _MF_LCDATA.aru + 104;
            pos = start + 4;
            int value32 = (int)loaded32;
            do {
                pos--;
                target[pos] = (byte)value32;
                value32 >>= 8;
            } while (pos != start);
            loaded32 = Comp5.Load32bitU(ws, 64812, 4);
            target = _MF_LCDATA.art;
            start = _MF_LCDATA.aru + 100;
            pos = start + 4;
            value32 = (int)loaded32;
            do {
                pos--;
                target[pos] = (byte)value32;
                value32 >>= 8;
            } while (pos != start);
            // When byte 64974 is zero, offsets 64 and 77 keep whatever _MF_PERFORM_802794_620 left
            // there: zeros, the result of _MF_PERFORM_802794_52, or the saved copy.
            if (ws[64974] != 0) {
                _MF_LCDATA.art[_MF_LCDATA.aru + 77] = ws[64974];
                loaded = Comp5.Load64bitU(ws, 64704, 8);
                target = _MF_LCDATA.art;
                start = _MF_LCDATA.aru + 64;
                pos = start + 8;
                value = (long)loaded;
                do {
                    pos--;
                    target[pos] = (byte)value;
                    value >>= 8;
                } while (pos != start);
            }
            _MF_LCDATA.art[_MF_LCDATA.aru + 119] = ws[64977];
            // BlockCopy moves these bytes exactly as stored, with no reordering, unlike the loops
            // above.
            Buffer.BlockCopy(ws, 64624, _MF_LCDATA.art, _MF_LCDATA.aru + 208, 8);
            Buffer.BlockCopy(ws, 64632, _MF_LCDATA.art, _MF_LCDATA.aru + 216, 8);
            Buffer.BlockCopy(ws, 64640, _MF_LCDATA.art, _MF_LCDATA.aru + 224, 8);
        }

        /// <summary>
        /// When the 64-bit value at 30000 is nonzero, saves the 241-byte area into apx at apy+568
        /// and sets byte 64989. _MF_PERFORM_802794_620 then restores from that copy instead of
        /// calling _MF_PERFORM_802794_52 again. The "+ 1 - 1" leaves the offset at aru.
        /// </summary>
        private void _MF_PERFORM_802794_227(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load64bitU(ws, 30000, 8) != 0) {
                Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + 1 - 1, _MF_LCDATA.apx, _MF_LCDATA.apy + 568, 241);
                ws[64989] = 1;
            }
        }

        private void _MF_PERFORM_802794_620(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            // The status at 35296 is loaded from literal bytes before any branch, so the zeroing
            // and restore paths leave it at that literal value. Only the _MF_PERFORM_802794_52
            // path can change it before it is tested.
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            // If the four bytes at 64816 match literal bytes 0..3, which are also the bytes used
            // to reset counters elsewhere, the whole 241-byte area is zeroed.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 64816, _MF_LITBLOCK, 0, 4) == 0) {
                Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 1 - 1, 0x00, 241);
            } else
                if (ws[64989] == 0) {
                _MF_PERFORM_802794_52(ref _MF_LCDATA);
                if (ws[35296] == 48) {
                    _MF_PERFORM_802794_227(ref  _MF_LCDATA);
                }
            } else {
                Buffer.BlockCopy(_MF_LCDATA.apx, _MF_LCDATA.apy + 568, _MF_LCDATA.art, _MF_LCDATA.aru + 1 - 1, 241);
            }
        }

        /// <summary>
        /// Preparation must come first: _MF_PERFORM_802794_621 and _MF_PERFORM_802794_622 write
        /// over an area that _MF_PERFORM_802794_620 has already zeroed, loaded or restored. A value
        /// of 3 or more at 64979 selects _MF_PERFORM_802794_621.
        /// </summary>
        private void _MF_PERFORM_802794_225(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_620(ref  _MF_LCDATA);
            if (ws[64979] >= 3) {
                _MF_PERFORM_802794_621(ref  _MF_LCDATA);
            } else {
                _MF_PERFORM_802794_622(ref  _MF_LCDATA);
            }
        }

        private void _MF_PERFORM_802794_262(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            // Runs nothing unless the status is 48 and 64816 differs from literal bytes 0..3. Byte
            // 65152 equal to 11 skips only the inner block, while _MF_PERFORM_802794_249 and the
            // _90/_261 pair still run.
            if (ws[35296] == 48 && Alphanumeric.CompareAlphaToAlpha(ws, 64816, _MF_LITBLOCK, 0, 4) != 0) {
                if (ws[65152] != 11) {
                    _MF_PERFORM_802794_225(ref  _MF_LCDATA);
                    // When the count at 64864 is 0 or 1, the 8 bytes at offset 232 differ from
                    // literal 2590, 37427 is nonzero and 37081 is 11, literal 2590 goes into 64648
                    // and flag 64988 is set. That flag is tested again at the else branch below.
                    if (Comp5.Load32bitU(ws, 64864, 4) <= 1 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 232, _MF_LITBLOCK, 2590, 8) != 0 && ws[37427] != 0 && ws[37081] == 11) {
                        Alphanumeric.CopyBlock(ws, 64648, _MF_LITBLOCK, 2590, 8);
                        ws[65153] = 0;
                        ws[64988] = 1;
                    }
                    // Once byte 64987 is set here, later passes enter this branch directly.
                    // Because of short-circuit evaluation, xf() is called only when the earlier
                    // tests are false.
                    if (ws[64987] != 0 || (ws[64541] == 1 && ws[37081] == 11) || (xf() && ws[37081] == 11)) {
                        if (ws[64987] == 0) {
                            ws[64987] = 1;
                        }
                        _MF_PERFORM_802794_170(ref  _MF_LCDATA);
                        _MF_PERFORM_802794_140(ref  _MF_LCDATA);
                        if (ws[35680] == 48) {
                            // The four bytes 64998..65001 form a big-endian unsigned value, since
                            // + binds tighter than <<. For example, 00 00 01 02 gives 258.
                            if (Comp5.Load32bitU(ws, 64864, 4) > 0 && (uint)((((ws[64998] << 8) + ws[64999] << 8) + ws[65000] << 8) + ws[65001]) > 0) {
                                _MF_PERFORM_802794_75(ref  _MF_LCDATA);
                            } else {
                                _MF_PERFORM_802794_171(ref  _MF_LCDATA);
                                if (ws[37081] == 11) {
                                    _MF_PERFORM_802794_76(ref  _MF_LCDATA);
                                }
                            }
                        } else if (ws[35680] == 130) {
                            // With status 130, the _171/_76 pair runs when that big-endian value
                            // is at most 1 or the count at 64864 is zero, and 37081 is 11.
                            // Otherwise _MF_PERFORM_802794_75 runs.
                            if (((uint)((((ws[64998] << 8) + ws[64999] << 8) + ws[65000] << 8) + ws[65001]) <= 1 || Comp5.Load32bitU(ws, 64864, 4) == 0) && ws[37081] == 11) {
                                _MF_PERFORM_802794_171(ref  _MF_LCDATA);
                                _MF_PERFORM_802794_76(ref  _MF_LCDATA);
                            } else {
                                _MF_PERFORM_802794_75(ref  _MF_LCDATA);
                            }
                        } else {
                            Alphanumeric.CopyBlock(ws, 64328, _MF_LITBLOCK, 2657, 8);
                            _MF_PERFORM_802794_76(ref  _MF_LCDATA);
                        }
                    } else {
                        // The literal placed in 64328 depends on flag 64988 first and then 64997.
                        // Only the last case skips _MF_PERFORM_802794_76.
                        if (ws[64988] != 0) {
                            Alphanumeric.CopyBlock(ws, 64328, _MF_LITBLOCK, 3076, 8);
                            _MF_PERFORM_802794_76(ref  _MF_LCDATA);
                        } else if (ws[64997] != 0) {
                            Alphanumeric.CopyBlock(ws, 64328, _MF_LITBLOCK, 3084, 8);
                            _MF_PERFORM_802794_76(ref  _MF_LCDATA);
                        } else {
                            Alphanumeric.CopyBlock(ws, 64328, _MF_LITBLOCK, 3092, 8);
                        }
                    }
                    // The cleanup step depends on the same 64979 threshold as
                    // _MF_PERFORM_802794_225. At 3 or more it tests two bytes at offset 6; below 3
                    // it tests the byte at offset 12 for 130.
                    if (Comp5.Load32bitU(ws, 64864, 4) == 0 && ws[37427] != 0 && ws[37081] == 11 && ws[35296] == 48) {
                        if (ws[64979] >= 3) {
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 6, _MF_LITBLOCK, 2975, 2) == 0) {
                                ws[64362] = 26;
                                _MF_PERFORM_802794_268(ref  _MF_LCDATA);
                                Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 6, _MF_LITBLOCK, 696, 2);
                                _MF_PERFORM_802794_76(ref  _MF_LCDATA);
                            }
                        } else if (_MF_LCDATA.art[_MF_LCDATA.aru + 12] == 130) {
                            ws[64362] = 26;
                            _MF_PERFORM_802794_268(ref  _MF_LCDATA);
                            _MF_LCDATA.art[_MF_LCDATA.aru + 12] = 0;
                            _MF_PERFORM_802794_76(ref  _MF_LCDATA);
                        }
                    }
                    // 64328 always ends as literal 2590, so the literals written above stay in
                    // place only during the calls made inside this block.
                    Alphanumeric.CopyBlock(ws, 64328, _MF_LITBLOCK, 2590, 8);
                }
                _MF_PERFORM_802794_249(ref  _MF_LCDATA);
                if (Comp5.Load32bitU(ws, 64880, 4) != 0 && ws[65074] != 0) {
                    _MF_PERFORM_802794_90(ref  _MF_LCDATA);
                    _MF_PERFORM_802794_261(ref  _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Drains the table counted at 64944 in passes. Each pass sets up the table with
        /// _MF_PERFORM_802794_526, hands the count to _MF_PERFORM_802794_537 through sx, and stores
        /// back what remains. _MF_PERFORM_802794_535 runs between passes while 37081 is 11 and
        /// entries remain.
        /// </summary>
        private void _MF_PERFORM_802794_538(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            while (true) {
                if (ws[35296] != 48) {
                    if (ws[64980] <= 2) {
                        _MF_PERFORM_802794_216(ref  _MF_LCDATA);
                    }
                    break;
                }
                _MF_PERFORM_802794_526(ref  _MF_LCDATA);
                sx = Comp5.Load32bitU(ws, 64944, 4);
                _MF_PERFORM_802794_537(ref  _MF_LCDATA);
                Comp5.Store32bit((int)sx, ws, 64944);
                if (ws[35296] != 48) {
                    // On failure, vj is saved to 64736, which _MF_PERFORM_802794_621 later writes
                    // to offset 160.
                    Comp5.Store64bit((long)vj, ws, 64736);
                    break;
                }
                if (ws[37081] != 11 || Comp5.Load32bitU(ws, 64944, 4) == 0) {
                    break;
                }
                _MF_PERFORM_802794_535(ref  _MF_LCDATA);
            }
        }

        private void _MF_PERFORM_802794_267(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            // Setting 255 here makes _MF_PERFORM_802794_537 convert entries with
            // _MF_PERFORM_802794_221, because it selects _MF_PERFORM_802794_467 only for 254.
            ws[35302] = 255;
            Buffer.BlockCopy(ws, 64736, ws, 35320, 8);
            if (Comp5.Load64bitU(ws, 35320, 8) == 0) {
                // With vl at uint.MaxValue, the test below holds for every value except
                // uint.MaxValue itself.
                vl = uint.MaxValue;
            } else {
                _MF_PERFORM_802794_379(ref  _MF_LCDATA);
            }
            if (ws[35296] == 48) {
                Buffer.BlockCopy(ws, 64776, ws, 35396, 4);
                // The limit at 35396 is reduced by the per-entry byte count at 64912, which is the
                // length _MF_PERFORM_802794_537 copies for each entry. For example, 4096 becomes
                // 4080 when that count is 16.
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 35396, 4) - Comp5.Load32bitU(ws, 64912, 4)), ws, 35396);
                if (Comp5.Load32bitU(ws, 35396, 4) < vl) {
                    _MF_PERFORM_802794_535(ref  _MF_LCDATA);
                }
                _MF_PERFORM_802794_538(ref  _MF_LCDATA);
            }
            if (ws[35296] != 48) {
                Alphanumeric.CopyBlock(ws, 64944, _MF_LITBLOCK, 0, 4);
            }
        }

        /// <summary>
        /// Points aqr/aqs into apx at apy plus the 32-bit offset stored at 65032.
        /// _MF_PERFORM_802794_537 reads its 8-byte entries from there.
        /// </summary>
        private void _MF_PERFORM_802794_523(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            _MF_LCDATA.aqr = _MF_LCDATA.apx;
            _MF_LCDATA.aqs = _MF_LCDATA.apy + (int)Comp5.Load32bitU(ws, 65032, 4) + 1 - 1;
        }

        private void _MF_PERFORM_802794_467(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            // Only the low four bytes of the 64-bit value go into 35464. That value is divided by
            // 64800 and then incremented; a zero divisor skips the division, so the value is just
            // incremented. For example, 8192 with divisor 4096 gives 3, and 8191 gives 2.
            Comp5.Store64bitS((long)Comp5.Load64bitU(ws, 35368, 8), ws, 35464, 4);
            uint dividend = Comp5.Load32bitU(ws, 35464, 4);
            uint divisor = Comp5.Load32bitU(ws, 64800, 4);
            if (divisor == 0) {
            } else {
                Comp5.Store32bit((int)(dividend / divisor), ws, 35464);
            }
            Comp5.Store32bit((int)Comp5.Load32bitU(ws, 35464, 4) + 1, ws, 35464);
            Comp5.Store64bit((long)Comp5.Load32bitU(ws, 35464, 4), ws, 35368);
        }

        /// <summary>
        /// sz keeps the starting count; a nonzero td lowers the working limit sx by 32. The first
        /// loop consumes entries while vl does not exceed the limit at 35396. The second loop moves
        /// the unconsumed entries to the front of the table, so sx ends as the count left and ta as
        /// the count consumed.
        /// </summary>
        private void _MF_PERFORM_802794_537(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            sz = sx;
            if (0 != td) {
                sx -= 32;
            }
            sy = 0;
            while (true) {
                if (vl > Comp5.Load32bitU(ws, 35396, 4) || sy == sx) {
                    break;
                }
                Buffer.BlockCopy(_MF_LCDATA.aqr, _MF_LCDATA.aqs + ((int)sy + 1 - 1) * 8, ws, 35368, 8);
                sy++;
                // Entries are converted by _MF_PERFORM_802794_467 or _MF_PERFORM_802794_221 only
                // when 64979 is below 3; otherwise they are used unchanged.
                if (ws[64979] < 3) {
                    if (ws[35302] == 254) {
                        _MF_PERFORM_802794_467(ref  _MF_LCDATA);
                    } else {
                        _MF_PERFORM_802794_221(ref  _MF_LCDATA);
                    }
                }
                _MF_PERFORM_802794_468(ref  _MF_LCDATA);
                // _MF_PERFORM_802794_468 has just laid the entry out big-endian at 35384. The copy
                // takes 64912 bytes starting 64916 into it and places them at aru+vl. For example,
                // count 4 at skip 4 places the low four bytes.
                Buffer.BlockCopy(ws, 35384 + (int)Comp5.Load32bitU(ws, 64916, 4), _MF_LCDATA.art, _MF_LCDATA.aru + ((int)vl + 1 - 1), (int)Comp5.Load32bitU(ws, 64912, 4));
                vl += Comp5.Load32bitU(ws, 64912, 4);
            }
            sx = 0;
            ta = sy;
            while (true) {
                if (sy == sz) {
                    break;
                }
                // Entry sy moves down to slot sx. If no entries were consumed, sx equals sy and
                // each entry is copied onto itself.
                Buffer.BlockCopy(_MF_LCDATA.aqr, _MF_LCDATA.aqs + ((int)sy + 1 - 1) * 8, _MF_LCDATA.aqr, _MF_LCDATA.aqs + ((int)sx + 1 - 1) * 8, 8);
                sx++;
                sy++;
            }
            _MF_PERFORM_802794_534(ref  _MF_LCDATA);
            if (ws[35296] != 48) {
                Alphanumeric.CopyBlock(ws, 64944, _MF_LITBLOCK, 0, 4);
            }
        }

        /// <summary>
        /// Does the same as _MF_PERFORM_802794_538, but with the count at 64940 and the table set
        /// up by _MF_PERFORM_802794_523. It also reduces 64948 by the entries consumed in each
        /// pass.
        /// </summary>
        private void _MF_PERFORM_802794_536(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            while (true) {
                if (ws[35296] != 48) {
                    if (ws[64980] <= 2) {
                        _MF_PERFORM_802794_216(ref  _MF_LCDATA);
                    }
                    break;
                }
                _MF_PERFORM_802794_523(ref  _MF_LCDATA);
                sx = Comp5.Load32bitU(ws, 64940, 4);
                _MF_PERFORM_802794_537(ref  _MF_LCDATA);
                Comp5.Store32bit((int)sx, ws, 64940);
                // When ta reaches or exceeds 64948, the field is reset from literal bytes 0..3
                // rather than subtracted. This keeps the unsigned count from wrapping.
                if (ta < Comp5.Load32bitU(ws, 64948, 4)) {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 64948, 4) - ta), ws, 64948);
                } else {
                    Alphanumeric.CopyBlock(ws, 64948, _MF_LITBLOCK, 0, 4);
                }
                if (ws[35296] != 48) {
                    Comp5.Store64bit((long)vj, ws, 64728);
                    break;
                }
                if (ws[37081] != 11 || Comp5.Load32bitU(ws, 64940, 4) == 0) {
                    break;
                }
                _MF_PERFORM_802794_535(ref  _MF_LCDATA);
            }
        }

        /// <summary>
        /// The flag set here is what _MF_PERFORM_802794_262 tests when it chooses literal 3076.
        /// </summary>
        private void _MF_PERFORM_802794_215(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            ws[64988] = 1;
        }

        /// <summary>
        /// Adds bytes 35389 and 35390, the sixth and seventh bytes of the big-endian value at
        /// 35384, into one byte. The sum wraps at 256, so 200 + 100 gives 44.
        /// </summary>
        private void _MF_PERFORM_802794_618(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            ws[35298] = ws[35389];
            ws[35298] = (byte)((int)ws[35298] + (int)ws[35390]);
        }

        private void _MF_PERFORM_802794_540(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            ulong loaded = Comp5.Load64bitU(ws, 65100, 8);
            byte[] target;
            int start;
            int pos;
            long value;
            target = ws;
            start = 35384;
            pos = start + 8;
            value = (long)loaded;
            do {
                pos--;
                target[pos] = (byte)value;
                value >>= 8;
            } while (pos != start);
            // The byte sum selects a 4-byte slot in aqp/aqq.
            _MF_PERFORM_802794_618(ref  _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCDATA.aqp, _MF_LCDATA.aqq + (ws[35298] + 1 - 1) * 4, ws, 35540, 4);
            // If the slot itself holds the value at 65096, it is replaced by 65108. Otherwise the
            // chain is walked: each nonzero link is an offset from apy in apx, and the walk
            // follows the 4 bytes at +8 of each node. It stops when that field equals 65096,
            // replacing it with 65108, or at a zero link, leaving everything unchanged.
            if (Comp5.Load32bitU(ws, 35540, 4) == Comp5.Load32bitU(ws, 65096, 4)) {
                Buffer.BlockCopy(ws, 65108, _MF_LCDATA.aqp, _MF_LCDATA.aqq + (ws[35298] + 1 - 1) * 4, 4);
            } else {
                while (true) {
                    if (Comp5.Load32bitU(ws, 35540, 4) == 0) {
                        break;
                    }
                    _MF_LCDATA.arn = _MF_LCDATA.apx;
                    _MF_LCDATA.aro = _MF_LCDATA.apy;
                    _MF_LCDATA.aro = _MF_LCDATA.aro + (int)Comp5.Load32bitU(ws, 35540, 4);
                    if (Comp5.Load32bitU(_MF_LCDATA.arn, _MF_LCDATA.aro + 8, 4) == Comp5.Load32bitU(ws, 65096, 4)) {
                        Buffer.BlockCopy(ws, 65108, _MF_LCDATA.arn, _MF_LCDATA.aro + 8, 4);
                        break;
                    } else {
                        Buffer.BlockCopy(_MF_LCDATA.arn, _MF_LCDATA.aro + 8, ws, 35540, 4);
                    }
                }
            }
        }

        /// <summary>
        /// Walks nodes from the offset at 65040, following the link at +16, and examines at most
        /// the count at 65092. For example, with 3 it checks three nodes. A node whose first 8
        /// bytes equal the key at 35320 is cleared at +0, +28 and +32, and the key is passed to
        /// _MF_PERFORM_802794_540 through 65100.
        /// </summary>
        private void _MF_PERFORM_802794_539(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 65040, ws, 35540, 4);
            Comp5.Store32bit(1, ws, 35484);
            while (true) {
                _MF_LCDATA.arn = _MF_LCDATA.apx;
                _MF_LCDATA.aro = _MF_LCDATA.apy;
                _MF_LCDATA.aro = _MF_LCDATA.aro + (int)Comp5.Load32bitU(ws, 35540, 4);
                if (Comp5.Load64bitU(_MF_LCDATA.arn, _MF_LCDATA.aro, 8) == Comp5.Load64bitU(ws, 35320, 8)) {
                    Alphanumeric.CopyBlock(_MF_LCDATA.arn, _MF_LCDATA.aro, _MF_LITBLOCK, 2590, 8);
                    Alphanumeric.CopyBlock(_MF_LCDATA.arn, _MF_LCDATA.aro + 28, _MF_LITBLOCK, 0, 4);
                    _MF_LCDATA.arn[_MF_LCDATA.aro + 32] = 0;
                    Buffer.BlockCopy(ws, 35320, ws, 65100, 8);
                    _MF_PERFORM_802794_540(ref  _MF_LCDATA);
                    break;
                }
                if (Comp5.Load32bitU(ws, 35484, 4) == Comp5.Load32bitU(ws, 65092, 4)) {
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 35484, 4) + 1, ws, 35484);
                Buffer.BlockCopy(_MF_LCDATA.arn, _MF_LCDATA.aro + 16, ws, 35540, 4);
            }
        }

        private void _MF_PERFORM_802794_613(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            // When 65074 is zero, the start at 35320 plus the length at 35396, as left by
            // _MF_PERFORM_802794_387, is compared with 64696. On status 48 a larger end becomes
            // the new 64696. Otherwise the start is recovered and may lower 64688, the value
            // _MF_PERFORM_802794_621 writes at offset 120 in this mode.
            if (ws[65074] == 0) {
                Buffer.BlockCopy(ws, 35320, ws, 35312, 8);
                Buffer.BlockCopy(ws, 35396, ws, 35392, 4);
                _MF_PERFORM_802794_387(ref  _MF_LCDATA);
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 35312, 8) + Comp5.Load32bitU(ws, 35392, 4), ws, 35312);
                if (Comp5.Load64bitU(ws, 35312, 8) > Comp5.Load64bitU(ws, 64696, 8)) {
                    if (ws[35296] == 48) {
                        Buffer.BlockCopy(ws, 35312, ws, 64696, 8);
                    } else {
                        Comp5.Store64bit((long)Comp5.Load64bitU(ws, 35312, 8) - Comp5.Load32bitU(ws, 35392, 4), ws, 35312);
                        if (Comp5.Load64bitU(ws, 35312, 8) < Comp5.Load64bitU(ws, 64688, 8)) {
                            Buffer.BlockCopy(ws, 35312, ws, 64688, 8);
                        }
                    }
                }
            } else {
                _MF_PERFORM_802794_629(ref  _MF_LCDATA);
            }
        }

        /// <summary>
        /// The file buffer link is aimed at the record area, and 64816 is copied to 35460, before
        /// _MF_PERFORM_802794_613 runs.
        /// </summary>
        private void _MF_PERFORM_802794_624(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.art;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.aru;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_613(ref  _MF_LCDATA);
        }

        private void _MF_PERFORM_802794_221(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            // Does the same as _MF_PERFORM_802794_467 with divisor 64784, but leaves zero
            // unchanged instead of turning it into 1.
            if (Comp5.Load64bitU(ws, 35368, 8) != 0) {
                Comp5.Store64bitS((long)Comp5.Load64bitU(ws, 35368, 8), ws, 35464, 4);
                uint dividend = Comp5.Load32bitU(ws, 35464, 4);
                uint divisor = Comp5.Load32bitU(ws, 64784, 4);
                if (divisor == 0) {
                } else {
                    Comp5.Store32bit((int)(dividend / divisor), ws, 35464);
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 35464, 4) + 1, ws, 35464);
                Comp5.Store64bit((long)Comp5.Load32bitU(ws, 35464, 4), ws, 35368);
            }
        }

        /// <summary>
        /// Lays the entry at 35368 out big-endian at 35384, which the copy in
        /// _MF_PERFORM_802794_537 reads with its byte skip.
        /// </summary>
        private void _MF_PERFORM_802794_468(ref _MF_LCTYPE_3 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            ulong loaded = Comp5.Load64bitU(ws, 35368, 8);
            byte[] target;
            int start;
            int pos;
            long value;
            target = ws;
            start = 35384;
            pos = start + 8;
            value = (long)loaded;
            do {
                pos--;
                target[pos] = (byte)value;
                value >>= 8;
            } while (pos != start);
        }
    }
}
