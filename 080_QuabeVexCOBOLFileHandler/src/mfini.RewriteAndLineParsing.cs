/*
 * Works through a set of numbered entries tied to a record found by the 64-bit handle at 3220,
 * copying that record's 36-byte state block from offset 6144 into working storage at 2128. One
 * path walks a byte stream entry by entry, writes framed copies of some entries into the record,
 * then closes handles and renames a working-storage name over an entry's stored name. Other paths
 * step the entry index at 2150 between 1 and the count at 2157 and hand a delimited line from 872
 * to the caller's area at asq/asr. Failures are reported in 3246, and all methods share one
 * working-storage array.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class mfini : IObjectControl
    {
        /// <summary>
        /// Writes one framed entry at asu/asv: the byte at 2124, then len bytes taken from 2192 +
        /// len, then the byte at 2125, then two literal bytes. Here len is the 16-bit value at
        /// 2188. For len = 10 this fills asv..asv+13, which is 14 bytes. That is why the big-endian
        /// counter at 2136..2139 is first set to len and then raised by 4. 346_91 runs only after
        /// the counter holds that full size.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_61(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            // This is the working-storage array itself, not a copy, so every write below changes
            // state that the other methods read.
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            _MF_PERFORM_346_92(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_SAVEWS, 2124, _MF_LCDATA.asu, _MF_LCDATA.asv, 1);
            // The source starts len bytes past 2192. For len 10, bytes 2202..2211 go to
            // asv+1..asv+10.
            Buffer.BlockCopy(_MF_SAVEWS, 2192 + (int) Comp5.Load32bitU(_MF_SAVEWS, 2188, 2), _MF_LCDATA.asu, _MF_LCDATA.asv + 1, (int) Comp5.Load32bitU(_MF_SAVEWS, 2188, 2));
            // The closing byte lands right after the copied text, at asv + len + 1.
            Buffer.BlockCopy(_MF_SAVEWS, 2125, _MF_LCDATA.asu, _MF_LCDATA.asv + (int) Comp5.Load32bitU(_MF_SAVEWS, 2188, 2) + 2 - 1, 1);
            Buffer.BlockCopy(_MF_LITBLOCK, 105, _MF_LCDATA.asu, _MF_LCDATA.asv + (int) Comp5.Load32bitU(_MF_SAVEWS, 2188, 2) + 3 - 1, 2);
            // scblk
            unchecked {
                // Bytes are stored from the least significant at 2139 up to 2136, so the field
                // reads most significant first whatever the platform's byte order.
                uint tmpVar = Comp5.Load32bitU(_MF_SAVEWS, 2188, 2);
                _MF_SAVEWS[2139] = (byte) tmpVar;
                _MF_SAVEWS[2138] = (byte) (tmpVar >>= 8);
                _MF_SAVEWS[2137] = (byte) (tmpVar >>= 8);
                _MF_SAVEWS[2136] = (byte) (tmpVar >>= 8);
            }
            // scadd
            uint tmpVar2;
            unchecked {
                unchecked {
                    // The field is rebuilt from its four bytes most significant first, raised by 4
                    // and split back the same way. Unchecked arithmetic lets a total past 2^32
                    // wrap instead of throwing.
                    tmpVar2 = (uint) (((((_MF_SAVEWS[2136] << 8) + _MF_SAVEWS[2137] << 8) + _MF_SAVEWS[2138] << 8) + _MF_SAVEWS[2139]) + 4);
                }
                _MF_SAVEWS[2139] = (byte) tmpVar2;
                _MF_SAVEWS[2138] = (byte) (tmpVar2 >>= 8);
                _MF_SAVEWS[2137] = (byte) (tmpVar2 >>= 8);
                _MF_SAVEWS[2136] = (byte) (tmpVar2 >>= 8);
            }
            _MF_PERFORM_346_91(ref _MF_LCDATA);
        }

        /// <summary>
        /// Walks a stream from the position at 1984 until that position equals the value at 2108.
        /// Each step advances by 24 + 2 * len, where len is the 16-bit value at 2188. When an
        /// entry's bytes at 2168 match a literal, it calls 346_58 again with the full entry length
        /// and emits a framed copy through 346_61. The choice made by 2184 decides whether the
        /// big-endian total at 1940 is raised by 2180, or only a scratch copy at 1960 that is
        /// passed on through 346_63. Afterwards the method closes handles and swaps files.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            // The stream position (native order at 1984) and the running total (big-endian at
            // 1940) both start from the same four literal bytes.
            Alphanumeric.CopyBlock(_MF_SAVEWS, 1984, _MF_LITBLOCK, 81, 4);
            Alphanumeric.CopyBlock(_MF_SAVEWS, 1940, _MF_LITBLOCK, 81, 4);
            while (true)
            {
                // The loop ends only when the position equals 2108 exactly, so steps of 24 + 2 *
                // len must land on that value.
                if (Comp5.Load32bitU(_MF_SAVEWS, 1984, 4) != Comp5.Load32bitU(_MF_SAVEWS, 2108, 4))
                {
                    {
                        // The length at 1988 is 24 for this first 346_58 call of each step.
                        Comp5.Store32bit(24, _MF_SAVEWS, 1988);
                    }
                    _MF_PERFORM_346_58(ref _MF_LCDATA);
                    // The next position is built in 1976, so 1984 still holds the current one
                    // while the entry is handled. For example, position 100 with len 10 gives 100
                    // + 24 + 10 + 10 = 144.
                    Buffer.BlockCopy(_MF_SAVEWS, 1984, _MF_SAVEWS, 1976, 4);
                    // scadd
                    unchecked {
                        int tmpVar;
                        unchecked {
                            tmpVar = (int) (Comp5.Load32bitU(_MF_SAVEWS, 1976, 4) + 24);
                        }
                        Comp5.Store32bit(tmpVar, _MF_SAVEWS, 1976);
                    }
                    int tmpVar2;
                    unchecked {
                        tmpVar2 = (int) (Comp5.Load32bitU(_MF_SAVEWS, 1976, 4) + Comp5.Load32bitU(_MF_SAVEWS, 2188, 2));
                    }
                    Comp5.Store32bit(tmpVar2, _MF_SAVEWS, 1976);
                    // scadd
                    unchecked {
                        tmpVar2 = (int) (Comp5.Load32bitU(_MF_SAVEWS, 1976, 4) + Comp5.Load32bitU(_MF_SAVEWS, 2188, 2));
                    }
                    Comp5.Store32bit(tmpVar2, _MF_SAVEWS, 1976);
                    // Entries are handled only when dh() holds; otherwise the loop just moves on
                    // to the next position.
                    if (dh())
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVEWS, 2168, _MF_LITBLOCK, 107, 4) == 0)
                        {
                            {
                                // Bytes 2116..2119 are read most significant first and stored in
                                // native order at 2048 before 346_60 runs.
                                Comp5.Store32bit(((((_MF_SAVEWS[2116] << 8) + _MF_SAVEWS[2117] << 8) + _MF_SAVEWS[2118] << 8) + _MF_SAVEWS[2119]), _MF_SAVEWS, 2048);
                            }
                            _MF_PERFORM_346_60(ref _MF_LCDATA);
                            {
                                // The length grows from 24 to the whole entry, 24 + 2 * len,
                                // before the second 346_58 call; len 10 gives 44.
                                Comp5.Store32bit(24, _MF_SAVEWS, 1988);
                                Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_SAVEWS, 1988, 4) + Comp5.Load32bitU(_MF_SAVEWS, 2188, 2)), _MF_SAVEWS, 1988);
                                Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_SAVEWS, 1988, 4) + Comp5.Load32bitU(_MF_SAVEWS, 2188, 2)), _MF_SAVEWS, 1988);
                            }
                            _MF_PERFORM_346_58(ref _MF_LCDATA);
                            _MF_PERFORM_346_61(ref _MF_LCDATA);
                        }
                        else
                        {
                            {
                                // For a non-matching entry, the value handed to 346_60 comes from
                                // the four bytes at 2168 instead of 2116.
                                Comp5.Store32bit(((((_MF_SAVEWS[2168] << 8) + _MF_SAVEWS[2169] << 8) + _MF_SAVEWS[2170] << 8) + _MF_SAVEWS[2171]), _MF_SAVEWS, 2048);
                            }
                            _MF_PERFORM_346_60(ref _MF_LCDATA);
                        }
                        // A nonzero 2184 adds 2180 to 1940 itself after 346_62, so the total keeps
                        // growing. A zero adds 2180 to a copy at 1960 only, leaving 1940
                        // unchanged, and then calls 346_63.
                        if (Comp5.Load32bitU(_MF_SAVEWS, 2184, 4) != 0)
                        {
                            _MF_PERFORM_346_62(ref _MF_LCDATA);
                            {
                                int tmpVar3;
                                unchecked {
                                    tmpVar3 = (int) (((((_MF_SAVEWS[1940] << 8) + _MF_SAVEWS[1941] << 8) + _MF_SAVEWS[1942] << 8) + _MF_SAVEWS[1943]) + Comp5.Load32bitU(_MF_SAVEWS, 2180, 4));
                                }
                                _MF_SAVEWS[1943] = (byte) tmpVar3;
                                _MF_SAVEWS[1942] = (byte) (tmpVar3 >>= 8);
                                _MF_SAVEWS[1941] = (byte) (tmpVar3 >>= 8);
                                _MF_SAVEWS[1940] = (byte) (tmpVar3 >>= 8);
                            }
                        }
                        else
                        {
                            Buffer.BlockCopy(_MF_SAVEWS, 1940, _MF_SAVEWS, 1960, 4);
                            {
                                int tmpVar4;
                                unchecked {
                                    tmpVar4 = (int) (((((_MF_SAVEWS[1960] << 8) + _MF_SAVEWS[1961] << 8) + _MF_SAVEWS[1962] << 8) + _MF_SAVEWS[1963]) + Comp5.Load32bitU(_MF_SAVEWS, 2180, 4));
                                }
                                _MF_SAVEWS[1963] = (byte) tmpVar4;
                                _MF_SAVEWS[1962] = (byte) (tmpVar4 >>= 8);
                                _MF_SAVEWS[1961] = (byte) (tmpVar4 >>= 8);
                                _MF_SAVEWS[1960] = (byte) (tmpVar4 >>= 8);
                            }
                            _MF_PERFORM_346_63(ref _MF_LCDATA);
                        }
                    }
                    // The precomputed next position becomes current only after all per-entry calls
                    // have run.
                    Buffer.BlockCopy(_MF_SAVEWS, 1976, _MF_SAVEWS, 1984, 4);
                }
                else
                {
                    break;
                }
            }
            {
                // After the walk, the value from 2116 is passed to 346_60 once more, then 346_25
                // closes the handle at 2104.
                Comp5.Store32bit(((((_MF_SAVEWS[2116] << 8) + _MF_SAVEWS[2117] << 8) + _MF_SAVEWS[2118] << 8) + _MF_SAVEWS[2119]), _MF_SAVEWS, 2048);
            }
            _MF_PERFORM_346_60(ref _MF_LCDATA);
            _MF_PERFORM_346_25(ref _MF_LCDATA);
            // The swap runs only when the handles at 2128 and 2104 differ. The status of each call
            // lands in 2072, and each later step runs only if that status is zero. Any nonzero
            // status sets 3246 to 3 and stops the swap.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVEWS, 2128, _MF_SAVEWS, 2104, 4) != 0)
            {
                {
                    Comp5.Store32bit(ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_SAVEWS, 2128, 4, -1744830464)), _MF_SAVEWS, 2072);
                }
                if (Comp5.Load32bitU(_MF_SAVEWS, 2072, 4) == 0)
                {
                    {
                        // The name is 265 bytes long, in an entry table that starts at record
                        // offset 6180 with 288 bytes per entry, indexed from 1 by 2150. For
                        // example, entry 2 starts at 6180 + 288 = 6468.
                        Comp5.Store32bit(FileAPI.CBL_DELETE_FILE(new Reference(_MF_LCDATA.asu, _MF_LCDATA.asv + 6180 + ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) - 1) * 288, 265, -1744830464)), _MF_SAVEWS, 2072);
                    }
                    if (Comp5.Load32bitU(_MF_SAVEWS, 2072, 4) == 0)
                    {
                        {
                            Comp5.Store32bit(FileAPI.CBL_RENAME_FILE(new Reference(_MF_SAVEWS, 576, 265, -1744830464), new Reference(_MF_LCDATA.asu, _MF_LCDATA.asv + 6180 + ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) - 1) * 288, 265, -1744830464)), _MF_SAVEWS, 2072);
                        }
                        if (Comp5.Load32bitU(_MF_SAVEWS, 2072, 4) != 0)
                        {
                            {
                                Comp5.Store16bit((short) 3, _MF_SAVEWS, 3246);
                            }
                        }
                    }
                    else
                    {
                        {
                            Comp5.Store16bit((short) 3, _MF_SAVEWS, 3246);
                        }
                    }
                }
                else
                {
                    {
                        Comp5.Store16bit((short) 3, _MF_SAVEWS, 3246);
                    }
                }
            }
        }

        /// <summary>
        /// Closes the handle at 2104 and sets 3246 to 3 on a nonzero status, but carries on either
        /// way. It then passes the 2-byte values at 2120 and 2122 in turn through 2078 to 346_69,
        /// setting flag bytes 2159 and 2160 after each call.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_25(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            {
                Comp5.Store32bit(ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_SAVEWS, 2104, 4, -1744830464)), _MF_SAVEWS, 2072);
            }
            if (Comp5.Load32bitU(_MF_SAVEWS, 2072, 4) != 0)
            {
                {
                    Comp5.Store16bit((short) 3, _MF_SAVEWS, 3246);
                }
            }
            Buffer.BlockCopy(_MF_SAVEWS, 2120, _MF_SAVEWS, 2078, 2);
            _MF_PERFORM_346_69(ref _MF_LCDATA);
            _MF_SAVEWS[2159] = 1;
            Buffer.BlockCopy(_MF_SAVEWS, 2122, _MF_SAVEWS, 2078, 2);
            _MF_PERFORM_346_69(ref _MF_LCDATA);
            _MF_SAVEWS[2160] = 1;
        }

        /// <summary>
        /// Loads the record's state block, then runs the entries from the count at 2157 down to 1.
        /// When di() holds, the top entry gets the full pass of 346_24, which ends in 346_25, and
        /// each lower entry gets only 346_25. When di() is false, every entry gets only 346_25. For
        /// example, with a count of 3 and di() true, entry 3 goes through 346_24 and entries 2 and
        /// 1 go through 346_25. Finally the handle is copied to 1920 for 346_26 and 3220 is zeroed.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            Reference recordRef = Reference.GetReference((long) Comp5.Load64bitU(_MF_SAVEWS, 3220, 8), 0, this);
            // asu/asv now point into the record, so later offsets such as 6144 and 6180 are
            // relative to it.
            _MF_LCDATA.asu = recordRef.Bytes;
            _MF_LCDATA.asv = recordRef.Index;
            Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_SAVEWS, 2128, 36);
            // Bytes 2156 and 2157 lie inside the block just copied, at its offsets 28 and 29, and
            // 2157 seeds the index at 2150.
            _MF_SAVEWS[3209] = _MF_SAVEWS[2156];
            Comp5.Store16bit((short) _MF_SAVEWS[2157], _MF_SAVEWS, 2150);
            if (di())
            {
                _MF_PERFORM_346_23(ref _MF_LCDATA);
                _MF_PERFORM_346_24(ref _MF_LCDATA);
                Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) - 1), _MF_SAVEWS, 2150);
            }
            // A zero count with di() false skips this loop entirely.
            while (Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) != 0)
            {
                _MF_PERFORM_346_23(ref _MF_LCDATA);
                _MF_PERFORM_346_25(ref _MF_LCDATA);
                Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) - 1), _MF_SAVEWS, 2150);
            }
            Comp5.Store64bit((long) Comp5.Load64bitU(_MF_SAVEWS, 3220, 8), _MF_SAVEWS, 1920);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            Comp5.Store64bit(0L, _MF_SAVEWS, 3220);
        }

        /// <summary>
        /// Searches for a line starting from the current entry, stepping the index at 2150 up when
        /// dd() holds and down otherwise, always within 1 to the count at 2157. Each step runs
        /// 346_23 and 346_29. When dk() holds, 346_30 and 346_31 run, and if dk() still holds the
        /// search ends. Running out of range sets 3246 to 1. The state block is copied back at the
        /// end, so the new index persists in the record.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            Reference recordRef = Reference.GetReference((long) Comp5.Load64bitU(_MF_SAVEWS, 3220, 8), 0, this);
            _MF_LCDATA.asu = recordRef.Bytes;
            _MF_LCDATA.asv = recordRef.Index;
            Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_SAVEWS, 2128, 36);
            _MF_PERFORM_346_27(ref _MF_LCDATA);
            _MF_PERFORM_346_28(ref _MF_LCDATA);
            _MF_SAVEWS[3210] = 1;
            while (true)
            {
                _MF_PERFORM_346_23(ref _MF_LCDATA);
                _MF_PERFORM_346_29(ref _MF_LCDATA);
                if (dk())
                {
                    _MF_PERFORM_346_30(ref _MF_LCDATA);
                    _MF_PERFORM_346_31(ref _MF_LCDATA);
                    if (dk())
                    {
                        break;
                    }
                }
                if (dd())
                {
                    // Upward moves stop at the count byte 2157. With a count of 4 and the index at
                    // 4, the search gives up rather than moving to 5.
                    if (Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) != _MF_SAVEWS[2157])
                    {
                        Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) + 1), _MF_SAVEWS, 2150);
                    }
                    else
                    {
                        Comp5.Store16bit((short) 1, _MF_SAVEWS, 3246);
                        break;
                    }
                }
                else if (Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) != 1)
                {
                    // Downward moves stop at 1, so this path never lets the index reach 0.
                    Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) - 1), _MF_SAVEWS, 2150);
                }
                else
                {
                    Comp5.Store16bit((short) 1, _MF_SAVEWS, 3246);
                    break;
                }
            }
            // Writing the 36 bytes back stores the final index and state in the record for the
            // next call.
            Buffer.BlockCopy(_MF_SAVEWS, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
        }

        /// <summary>
        /// Normalises the line at 872 through 346_37, which leaves its usable length in 2152. It
        /// then copies the smaller of 2152 and 3244 bytes to asq/asr and leaves that count in 3244.
        /// For example, a request of 80 with a 12-byte line copies 12 and sets 3244 to 12, while a
        /// request of 8 copies 8 and stays 8. The low byte of the current index goes to 3248.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_34(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            _MF_PERFORM_346_37(ref _MF_LCDATA);
            _MF_SAVEWS[3248] = (byte) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2);
            if ((int) Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) < (int) Comp5.Load32bitU(_MF_SAVEWS, 3244, 2))
            {
                Buffer.BlockCopy(_MF_SAVEWS, 2152, _MF_SAVEWS, 3244, 2);
            }
            Buffer.BlockCopy(_MF_SAVEWS, 872, _MF_LCDATA.asq, _MF_LCDATA.asr, (int) Comp5.Load32bitU(_MF_SAVEWS, 3244, 2));
        }

        /// <summary>
        /// After 346_32 and 346_38, the line is handed out through 346_34, except in two cases that
        /// set 3213 to 1 instead. One is when EOF_00004296() holds. The other is when the line's
        /// last byte, at position 2152, equals the byte at 2124 and has no value-92 byte just
        /// before it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_31(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            _MF_PERFORM_346_32(ref _MF_LCDATA);
            _MF_PERFORM_346_38(ref _MF_LCDATA);
            // The 2152 == 1 test keeps the check of the preceding byte from reading offset 871,
            // which lies just before the line buffer.
            if (EOF_00004296()
                || (_MF_SAVEWS[872 + (int) Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) - 1] == _MF_SAVEWS[2124]
                    && (Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) == 1
                        || _MF_SAVEWS[872 + (int) Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) - 2] != 92)))
            {
                _MF_SAVEWS[3213] = 1;
            }
            else
            {
                _MF_PERFORM_346_34(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Sets 3213 to 2 only when the byte at position 2152 equals the byte at 2124 and
        /// EOF_00004296() is false; otherwise it sets 1. Unlike 346_31, it does not look for a
        /// preceding value-92 byte.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_33(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            _MF_PERFORM_346_38(ref _MF_LCDATA);
            if (_MF_SAVEWS[872 + (int) Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) - 1] != _MF_SAVEWS[2124] || EOF_00004296())
            {
                _MF_SAVEWS[3213] = 1;
            }
            else
            {
                _MF_SAVEWS[3213] = 2;
            }
        }

        /// <summary>
        /// Works like 346_3, but tests the current entry first. When dk() and EOF_00004296() are
        /// both false, the line is taken at once through 346_34. Otherwise the index is stepped
        /// before each search, so the starting entry is not read again, and running out of range
        /// sets 3246 to 2 rather than 1. In both cases the state block is written back.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            Reference recordRef = Reference.GetReference((long) Comp5.Load64bitU(_MF_SAVEWS, 3220, 8), 0, this);
            _MF_LCDATA.asu = recordRef.Bytes;
            _MF_LCDATA.asv = recordRef.Index;
            Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_SAVEWS, 2128, 36);
            _MF_SAVEWS[3210] = 1;
            _MF_PERFORM_346_32(ref _MF_LCDATA);
            _MF_PERFORM_346_33(ref _MF_LCDATA);
            if (dk() || EOF_00004296())
            {
                while (true)
                {
                    if (dd())
                    {
                        if (Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) != _MF_SAVEWS[2157])
                        {
                            Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) + 1), _MF_SAVEWS, 2150);
                        }
                        else
                        {
                            Comp5.Store16bit((short) 2, _MF_SAVEWS, 3246);
                            break;
                        }
                    }
                    else if (Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) != 1)
                    {
                        Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) - 1), _MF_SAVEWS, 2150);
                    }
                    else
                    {
                        Comp5.Store16bit((short) 2, _MF_SAVEWS, 3246);
                        break;
                    }
                    _MF_PERFORM_346_23(ref _MF_LCDATA);
                    _MF_PERFORM_346_29(ref _MF_LCDATA);
                    if (dk())
                    {
                        _MF_PERFORM_346_30(ref _MF_LCDATA);
                        _MF_PERFORM_346_31(ref _MF_LCDATA);
                        if (dk())
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                _MF_PERFORM_346_34(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(_MF_SAVEWS, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
        }

        /// <summary>
        /// Runs the same stepping search as 346_3, with 346_36 in place of 346_31. A true result
        /// from 346_36 returns true at once. Running out of range sets 3246 to 1 and returns false,
        /// and a dk() that still holds after 346_36 also returns false.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_35(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            while (true)
            {
                _MF_PERFORM_346_23(ref _MF_LCDATA);
                _MF_PERFORM_346_29(ref _MF_LCDATA);
                if (dk())
                {
                    _MF_PERFORM_346_30(ref _MF_LCDATA);
                    if (_MF_PERFORM_346_36(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    if (dk())
                    {
                        break;
                    }
                }
                if (dd())
                {
                    if (Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) != _MF_SAVEWS[2157])
                    {
                        Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) + 1), _MF_SAVEWS, 2150);
                    }
                    else
                    {
                        Comp5.Store16bit((short) 1, _MF_SAVEWS, 3246);
                        break;
                    }
                }
                else if (Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) != 1)
                {
                    Comp5.Store16bit((short) ((int) Comp5.Load32bitU(_MF_SAVEWS, 2150, 2) - 1), _MF_SAVEWS, 2150);
                }
                else
                {
                    Comp5.Store16bit((short) 1, _MF_SAVEWS, 3246);
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the state block, runs 346_27 and 346_28, then runs the search of 346_35. The block
        /// is written back to the record only on the false path; a true result returns without that
        /// copy.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            Reference recordRef = Reference.GetReference((long) Comp5.Load64bitU(_MF_SAVEWS, 3220, 8), 0, this);
            _MF_LCDATA.asu = recordRef.Bytes;
            _MF_LCDATA.asv = recordRef.Index;
            Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_SAVEWS, 2128, 36);
            _MF_PERFORM_346_27(ref _MF_LCDATA);
            _MF_PERFORM_346_28(ref _MF_LCDATA);
            if (!_MF_PERFORM_346_35(ref _MF_LCDATA))
            {
                Buffer.BlockCopy(_MF_SAVEWS, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trims the line at 872, whose length is in 2094, and unescapes delimiters in place. It
        /// leaves in 2152 the count of bytes before the first delimiter (the byte at 2126) that has
        /// no value-92 byte before it, or 2094 if there is none. Leading value-32 bytes are
        /// skipped. If a value-92 byte follows them, the text after it is moved to the start of the
        /// line. Shifts go through the scratch area at 1128.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_37(ref _MF_LCTYPE_1 _MF_LCDATA) 
        {
            byte[] _MF_SAVEWS = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_SAVEWS, 2152, _MF_LITBLOCK, 2, 2);
            while (true)
            {
                // The byte tested is at 872 + pos, which is 1-based position pos + 1, the one just
                // after the pos bytes already counted.
                if (_MF_SAVEWS[872 + Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 1 - 1] != 32)
                {
                    break;
                }
                else
                {
                    {
                        Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 1), _MF_SAVEWS, 2152);
                    }
                }
            }
            if (_MF_SAVEWS[872 + Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 1 - 1] == 92)
            {
                // The amount to move is 2094 - pos, taken from just after the value-92 byte.
                Buffer.BlockCopy(_MF_SAVEWS, 2094, _MF_SAVEWS, 2082, 2);
                {
                    Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_SAVEWS, 2082, 2) - Comp5.Load32bitU(_MF_SAVEWS, 2152, 2)), _MF_SAVEWS, 2082);
                }
                Buffer.BlockCopy(_MF_SAVEWS, 872 + (int) Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 2 - 1, _MF_SAVEWS, 1128, (int) Comp5.Load32bitU(_MF_SAVEWS, 2082, 2));
                Buffer.BlockCopy(_MF_SAVEWS, 1128, _MF_SAVEWS, 872, (int) Comp5.Load32bitU(_MF_SAVEWS, 2082, 2));
                // pos restarts from the literal, so the delimiter scan covers the moved text from
                // its start.
                Alphanumeric.CopyBlock(_MF_SAVEWS, 2152, _MF_LITBLOCK, 2, 2);
            }
            while (true)
            {
                // Suppose pos is 0 here, the bytes are a, 92, D, b, D with 2094 = 5, and D is the
                // 2126 byte. pos climbs to 2 and finds D after 92, and the shift below gives a, D,
                // b, D with 2094 = 4. The scan then passes b and stops at the next D with pos = 3,
                // leaving a, D, b.
                if (_MF_SAVEWS[872 + Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 1 - 1] != _MF_SAVEWS[2126] && Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) < Comp5.Load32bitU(_MF_SAVEWS, 2094, 2))
                {
                    {
                        Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 1), _MF_SAVEWS, 2152);
                    }
                }
                else if (_MF_SAVEWS[872 + Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 1 - 1] != _MF_SAVEWS[2126])
                {
                    // Reached when the length limit is hit and the next byte is not a delimiter.
                    break;
                }
                else if (_MF_SAVEWS[872 + Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) - 1] != 92 || Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) == Comp5.Load32bitU(_MF_SAVEWS, 2094, 2))
                {
                    // Stops at an unescaped delimiter, or at the length limit even when the
                    // delimiter found there is escaped.
                    break;
                }
                else
                {
                    {
                        // Moves 2094 - pos + 1 bytes, from the delimiter on, one place left over
                        // the value-92 byte, and shortens the line by one. pos stays where it is,
                        // so the next test looks at the byte after the kept delimiter.
                        Buffer.BlockCopy(_MF_SAVEWS, 2094, _MF_SAVEWS, 2082, 2);
                        Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_SAVEWS, 2082, 2) - Comp5.Load32bitU(_MF_SAVEWS, 2152, 2)), _MF_SAVEWS, 2082);
                        Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_SAVEWS, 2082, 2) + 1), _MF_SAVEWS, 2082);
                        Buffer.BlockCopy(_MF_SAVEWS, 872 + (int) Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) + 1 - 1, _MF_SAVEWS, 1128, (int) Comp5.Load32bitU(_MF_SAVEWS, 2082, 2));
                        Buffer.BlockCopy(_MF_SAVEWS, 1128, _MF_SAVEWS, 872 + (int) Comp5.Load32bitU(_MF_SAVEWS, 2152, 2) - 1, (int) Comp5.Load32bitU(_MF_SAVEWS, 2082, 2));
                        Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_SAVEWS, 2094, 2) - 1), _MF_SAVEWS, 2094);
                    }
                }
            }
        }
    }
}
