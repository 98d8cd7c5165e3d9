/*
 * Record-level routines of EXTSM work on one shared working-storage byte array (_MF_WSBLOCK) at
 * fixed offsets, and on byte-array views with index pairs (acy/acz, adc/ade, adx/ady, acw/acx,
 * acm/acn) carried in the by-ref _MF_LCTYPE_1 state. Each bool routine returns true to abandon its
 * work, and every caller shown passes that true straight up without running its remaining steps.
 * _MF_PERFORM_346_5 binds the views from stored 64-bit pointers and then calls _52, which runs _64
 * once or in a loop; _64 reads a record and fixes up its length fields, calling _70 in one mode.
 * _257 sends a record to one entry or to every entry of a pointer table through _260. The 64-bit
 * slot at offset 640 carries a value into callees, so it must be stored just before each call that
 * reads it.
 */
using System;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    //Program-ID.
    //      EXTSM.
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Repeats a step cycle: _181, rebinding of the adc/ade record view, _161, then a branch on
        /// the two-byte code at offset 13476. The loop ends with false when ws[14168] is 1 after a
        /// step or when the code matches none of the handled cases.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_70(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            while (true)
            {
                _MF_PERFORM_346_181(ref _MF_LCDATA);
                // The record view is resolved again on every pass from the 64-bit pointer at
                // offset 1064, so _161 and later steps see whatever address is stored there at
                // this point.
                QuabeVex.COBOL.Program.Reference record = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(ws, 1064, 8), 0, this);
                _MF_LCDATA.adc = record.Bytes;
                _MF_LCDATA.ade = record.Index;
                if (_MF_PERFORM_346_161(ref _MF_LCDATA))
                {
                    return true;
                }
                // The two bytes are joined big-endian before the numeric compare; for example,
                // bytes 0x01 and 0x02 give 258.
                ushort command = (ushort)(((uint)ws[13476] << 8) + ws[13477]);
                if (command == 12336)
                {
                    if (_MF_PERFORM_346_182(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    if (ws[14168] == 1)
                    {
                        break;
                    }
                }
                else
                {
                    if (command == 12592)
                    {
                        // The fuller path runs only when byte 7 of the acw view is 8, the top bit
                        // of zd is set and ws[629] is nonzero; otherwise the else branch runs _183
                        // alone.
                        if ((_MF_LCDATA.acw[_MF_LCDATA.acx + 7] == 8 && (zd & 128) != 0) && ws[629] != 0)
                        {
                            if (_MF_PERFORM_346_162(ref _MF_LCDATA))
                            {
                                return true;
                            }
                            // After _162 the code is checked again, this time against the literal
                            // at 70. If it differs and equals the literal at 6, it is handled like
                            // the first branch; if it matches neither, the loop ends.
                            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 
                            13476, _MF_LITBLOCK, 70, 2) != 0)
                            {
                                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(
                                ws, 13476, _MF_LITBLOCK, 6, 2) == 0)
                                {
                                    if (_MF_PERFORM_346_182(ref _MF_LCDATA))
                                    {
                                        return true;
                                    }
                                    if (ws[14168] == 1)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (_MF_PERFORM_346_183(ref _MF_LCDATA))
                                {
                                    return true;
                                }
                                if (ws[14168] == 1)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (_MF_PERFORM_346_183(ref _MF_LCDATA))
                            {
                                return true;
                            }
                            if (ws[14168] == 1)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Any other code value ends the loop, and the method returns false.
                        break;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Does nothing when the 8-byte key at 267100 matches the literal at 27 and both acb() and
        /// acc() return true. Otherwise it reads a record, either by copying from the acy view or
        /// through _69/_70. It then adjusts the record length held at 13800 and increments the
        /// 64-bit counter at 13384.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_64(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 267100, 
            _MF_LITBLOCK, 27, 8, 7) == 0 && acb()) && acc())
            {
            }
            else
            {
                int offset, length;
                // A value of 1 at 5428 selects a direct copy from the acy buffer into the
                // working-storage area that starts at 65893.
                if (Comp5.Load32bitU(ws, 5428, 4) == 1)
                {
                    if (_MF_PERFORM_346_68(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    if (ws[1055] == 0)
                    {
                        // The stored position is offset by 14 and made zero-based; for example, a
                        // value of 1 at 13908 reads from acz + 14.
                        offset = (int)Comp5.Load32bitU(ws, 13908, 4) + 14 - 1;
                        length = (int)Comp5.Load32bitU(ws, 5408, 4);
                        System.Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + offset, ws, 65893, length);
                    }
                    else
                    {
                        // This branch adds the displacement at 5368 to both the source and the
                        // destination, and takes its length from 5404 instead of 5408. For
                        // example, 13908 = 1 and 5368 = 20 copy from acz + 34 to offset 65913.
                        offset = (int)(Comp5.Load32bitU(ws, 13908, 4) + 
                        Comp5.Load32bitU(ws, 5368, 4)) + 14 - 1;
                        int displacement = (int)Comp5.Load32bitU(ws, 5368, 4);
                        length = (int)Comp5.Load32bitU(ws, 5404, 4);
                        System.Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + offset, ws, 65893 + displacement, length);
                    }
                    // The flag is cleared first, so it ends as 1 only when the value at 13904 is
                    // nonzero and never keeps a stale setting.
                    ws[1056] = 0;
                    if (Comp5.Load32bitU(ws, 13904, 4) != 0)
                    {
                        ws[1056] = 1;
                    }
                }
                else
                {
                    // A value of 2 at ws[1050] selects _70; any other value selects _69.
                    if (ws[1050] != 2)
                    {
                        if (_MF_PERFORM_346_69(ref _MF_LCDATA))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (_MF_PERFORM_346_70(ref _MF_LCDATA))
                        {
                            return true;
                        }
                    }
                }
                // The length fix-up runs only when the code at 13476 differs from the literal at
                // 70 and ws[1050] is 0.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 13476, 
                _MF_LITBLOCK, 70, 2) != 0 && ws[1050] == 0)
                {
                    // The length at 13800 defaults to the value at 5248. When ws[1053] is set, it
                    // is replaced by 4 bytes taken from the copied data at 65893 plus the
                    // displacement stored at 5368.
                    System.Buffer.BlockCopy(ws, 5248, ws, 13800, 4);
                    if (ws[1053] != 0)
                    {
                        offset = (int)Comp5.Load32bitU(ws, 5368, 4);
                        System.Buffer.BlockCopy(ws, 65893 + offset, ws, 13800, 4);
                    }
                    // When ws[5432] is 0, 8 bytes of the copied data go to 13512. The value at
                    // 13488 is parked at 13496 and replaced, either from 5484 or, when ws[5272]
                    // exceeds 1, from the data at 65880 plus the offset at 5424. The parked value
                    // is put back after the calls below.
                    if (ws[5432] == 0)
                    {
                        offset = (int)Comp5.Load32bitU(ws, 5416, 4);
                        System.Buffer.BlockCopy(ws, 65880 + offset, ws, 13512, 8);
                        System.Buffer.BlockCopy(ws, 13488, ws, 13496, 4);
                        System.Buffer.BlockCopy(ws, 5484, ws, 13488, 4);
                        if (ws[5272] > 1)
                        {
                            offset = (int)Comp5.Load32bitU(ws, 5424, 4);
                            System.Buffer.BlockCopy(ws, 65880 + offset, ws, 13488, 4);
                        }
                        // An all-ones value at 13488 selects _71; any other value runs _72 and
                        // then _73.
                        if (Comp5.Load32bitU(ws, 13488, 4) == uint.MaxValue)
                        {
                            if (_MF_PERFORM_346_71(ref _MF_LCDATA))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            _MF_PERFORM_346_72(ref _MF_LCDATA);
                            if (_MF_PERFORM_346_73(ref _MF_LCDATA))
                            {
                                return true;
                            }
                        }
                        // Restores the value at 13488 that was parked before the calls above.
                        System.Buffer.BlockCopy(ws, 13496, ws, 13488, 4);
                    }
                    else
                    {
                        // When ws[5432] is nonzero, _74 runs only if ws[13962] is 0. The value 1
                        // at ws[5432] then also runs _75 or _76, chosen by the value at 5428;
                        // other values run nothing more.
                        if (ws[13962] == 0)
                        {
                            _MF_PERFORM_346_74(ref _MF_LCDATA);
                        }
                        if (ws[5432] == 1)
                        {
                            if (Comp5.Load32bitU(ws, 5428, 4) == 1)
                            {
                                _MF_PERFORM_346_75(ref _MF_LCDATA);
                            }
                            else
                            {
                                _MF_PERFORM_346_76(ref _MF_LCDATA);
                            }
                        }
                    }
                    // When the record is shorter than the length at 5248, the shortfall is stored
                    // at 696 for _77; for example, 100 and 60 give 40.
                    if (Comp5.Load32bitU(ws, 13800, 4) < 
                    Comp5.Load32bitU(ws, 5248, 4))
                    {
                        System.Buffer.BlockCopy(ws, 5248, ws, 696, 4);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 696, 4) - 
                        Comp5.Load32bitU(ws, 13800, 4)), ws, 696);
                        _MF_PERFORM_346_77(ref _MF_LCDATA);
                    }
                    // With ws[5275] at 0, the length at 13800 is reset to the value at 5248.
                    // Otherwise it is written big-endian into the acm view: 4 bytes at acn + 88
                    // when ws[5274] is 1, else 2 bytes at acn + 55.
                    if (ws[5275] == 0)
                    {
                        System.Buffer.BlockCopy(ws, 5248, ws, 13800, 4);
                    }
                    else
                    {
                        if (ws[5274] == 1)
                        {
                            int start = _MF_LCDATA.acn + 88;
                            int index = start + 4;
                            int value = (int)Comp5.Load32bitU(ws, 13800, 4);
                            // The index starts one past the field and is decremented before each
                            // write, so the lowest byte lands last; for example, 336 is written as
                            // 00 00 01 50.
                            do
                            {
                                index--;
                                _MF_LCDATA.acm[index] = (byte)value;
                                value >>= 8;
                            }
                            while (index != start);
                        }
                        else
                        {
                            // Only the low 16 bits survive here; for example, 70000 (0x11170) is
                            // written as 11 70.
                            int start = _MF_LCDATA.acn + 55;
                            int index = start + 2;
                            int value = (int)Comp5.Load32bitU(ws, 13800, 4);
                            do
                            {
                                index--;
                                _MF_LCDATA.acm[index] = (byte)value;
                                value >>= 8;
                            }
                            while (index != start);
                        }
                    }
                }
                // On the first call, while the counter at 13384 is still 0, and when the code
                // equals the literal at 70, the record area is zero-filled for the length held at
                // 5248.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 
                13476, _MF_LITBLOCK, 70, 2) == 0 && Comp5.Load64bitU(ws, 13384, 8) == 0)
                {
                    length = (int)Comp5.Load32bitU(ws, 5248, 4);
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.adc, _MF_LCDATA.ade, (byte)0, 
                    length);
                }
                // Every pass through this branch bumps the counter, so the zero-fill above can
                // happen only before the first increment.
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 13384, 8) + 1L, ws, 13384);
            }
            return false;
        }
        /// <summary>
        /// When ws[14172] is 0, makes a single _64 call. Otherwise it binds adx/ady from the
        /// pointer at 14016 and repeats _64 and _67 until a stop condition is met; it returns false
        /// when the loop ends normally.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_52(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[14172] == 0)
            {
                if (_MF_PERFORM_346_64(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else
            {
                QuabeVex.COBOL.Program.Reference buffer = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(ws, 14016, 8), 0, this);
                _MF_LCDATA.adx = buffer.Bytes;
                _MF_LCDATA.ady = buffer.Index;
                while (true)
                {
                    if (_MF_PERFORM_346_64(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    // This code check applies only when the code at 13476 equals the literal at
                    // 70. A set ws[14202] is cleared and skips the check once; otherwise the
                    // 8-byte key at 267100 selects the action.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 
                    13476, _MF_LITBLOCK, 70, 2) == 0)
                    {
                        if (ws[14202] == 1)
                        {
                            ws[14202] = 0;
                        }
                        else
                        {
                            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(
                            ws, 267100, _MF_LITBLOCK, 16, 8, 7) == 0)
                            {
                                // The current code is parked at 13480 and replaced with the
                                // literal at 6, and ws[13482] is set. The loop then goes on to
                                // _67, and the restore step further down may undo this swap.
                                System.Buffer.BlockCopy(ws, 13476, ws, 13480, 2);
                                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 13476
                                , _MF_LITBLOCK, 6, 2);
                                ws[13482] = 1;
                            }
                            else
                            {
                                if (QuabeVex.COBOL.Program.Alphanumeric.
                                CompareAlphaToAlpha(ws, 267100, _MF_LITBLOCK, 9, 8, 7) == 
                                0)
                                {
                                    // The key matching the literal at 9 runs _65 and ends the
                                    // loop.
                                    _MF_PERFORM_346_65(ref _MF_LCDATA);
                                    break;
                                }
                                else
                                {
                                    if (QuabeVex.COBOL.Program.Alphanumeric.
                                    CompareAlphaToAlpha(ws, 267100, _MF_LITBLOCK, 27, 8, 7) == 
                                    0)
                                    {
                                        // The key matching the literal at 27 ends the loop when
                                        // acd() is true, or else after _66 when ace() is true. Any
                                        // other key ends the loop at once.
                                        if (acd())
                                        {
                                            break;
                                        }
                                        _MF_PERFORM_346_66(ref _MF_LCDATA);
                                        if (ace())
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (_MF_PERFORM_346_67(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    // Undoes the earlier swap when ws[14174] is 0, the key matches the literal at
                    // 16 and the 4 bytes at 40688 match the literal at 23. The parked code returns
                    // to 13476, 13480 is reset to the literal at 6, and ws[13482] is cleared.
                    if (ws[14174] == 0 && QuabeVex.COBOL.Program.Alphanumeric.
                    CompareAlphaToAlpha(ws, 267100, _MF_LITBLOCK, 16, 8, 7) == 0 && 
                    QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 
                    40688, _MF_LITBLOCK, 23, 4) == 0)
                    {
                        System.Buffer.BlockCopy(ws, 13480, ws, 13476, 2);
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 13480, 
                        _MF_LITBLOCK, 6, 2);
                        ws[13482] = 0;
                        break;
                    }
                    // The loop keeps going only while ws[14174] stays 0.
                    if (ws[14174] != 0)
                    {
                        break;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Binds solbenor/acv from the pointer at 5216. It continues when ws[1046] is 2 and the two
        /// 4-byte big-endian values match; otherwise it calls _16, and only when _16 returns false.
        /// The ada/adb and acy/acz views are bound before _52, because _64 copies from acy. It
        /// returns true when _16 or _52 does.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_5(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Reference reference = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(ws, 5216, 8), 0, this);
            _MF_LCDATA.solbenor = reference.Bytes;
            _MF_LCDATA.acv = reference.Index;
            // Both sides are read big-endian; for example, the bytes 00 00 01 00 at 1040 and at
            // 5264 both give 256, so they match.
            if ((ws[1046] == 2 && ((((uint)ws[1040] << 8) + ws[1041] << 8) + ws[1042] << 8) + ws[1043] == 
            ((((uint)ws[5264] << 8) + ws[5265] << 8) + ws[5266] << 8) + ws[5267]) || !_MF_PERFORM_346_16(ref 
            _MF_LCDATA))
            {
                reference = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(ws, 5352, 8), 0, this);
                _MF_LCDATA.ada = reference.Bytes;
                _MF_LCDATA.adb = reference.Index;
                reference = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(ws, 5344, 8), 0, this);
                _MF_LCDATA.acy = reference.Bytes;
                _MF_LCDATA.acz = reference.Index;
                if (!_MF_PERFORM_346_52(ref _MF_LCDATA))
                {
                    // After a successful _52, the 64-bit counter at 284424 rises only when
                    // ws[14169] is 1, the code equals the literal at 6 and ws[5273] is 0.
                    if (ws[14169] == 1 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(ws, 13476, _MF_LITBLOCK, 6, 2) == 0 && 
                    ws[5273] == 0)
                    {
                        Comp5.Store64bit((long)Comp5.Load64bitU(ws, 284424, 8) + 1L, ws, 284424);
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Runs three stages. First, the value at 267024 goes through slot 640 to _245. Next, a
        /// count limit is checked. Last, with the value at 267032 in slot 640, the record area is
        /// rebuilt from the adx buffer and its length is recorded in zj.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_244(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[14174] != 0 && Comp5.Load64bitU(ws, 267024, 8) != 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 267024, 8), ws, 640);
                if (_MF_PERFORM_346_245(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            // A limit of 0 means no limit. When the limit is nonzero and reached (limit 10, count
            // 10), ws[14174] is cleared and the code becomes the literal at 70, which also skips
            // the last stage.
            if (Comp5.Load32bitU(ws, 267088, 4) != 0 && 
            Comp5.Load64bitU(ws, 13992, 8) >= Comp5.Load32bitU(ws, 267088, 4))
            {
                ws[14174] = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 13476, _MF_LITBLOCK, 
                70, 2);
            }
            if (ws[14174] != 0 && Comp5.Load64bitU(ws, 267032, 8) != 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 267032, 8), ws, 640);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 14156, _MF_LITBLOCK, 
                0, 4);
                // The length at 5248 is raised, never lowered, to the value at 5256; for example,
                // 100 becomes 120. The result is copied to 1012 for _240.
                if (Comp5.Load32bitU(ws, 5256, 4) > 
                Comp5.Load32bitU(ws, 5248, 4))
                {
                    System.Buffer.BlockCopy(ws, 5256, ws, 5248, 4);
                }
                System.Buffer.BlockCopy(ws, 5248, ws, 1012, 4);
                if (_MF_PERFORM_346_240(ref _MF_LCDATA))
                {
                    return true;
                }
                // The record area is padded for the full length with byte 32 or byte 64, chosen by
                // ws[13960]. Only the first 13800-length bytes are then overwritten from adx, so
                // the tail keeps the padding.
                int length = (int)Comp5.Load32bitU(ws, 5248, 4);
                if (ws[13960] == 0)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.adc, _MF_LCDATA.ade, (byte)32, length);
                }
                else
                {
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.adc, _MF_LCDATA.ade, (byte)64, length);
                }
                length = (int)Comp5.Load32bitU(ws, 13800, 4);
                System.Buffer.BlockCopy(_MF_LCDATA.adx, _MF_LCDATA.ady, _MF_LCDATA.adc, _MF_LCDATA.ade, 
                length);
                // The value at 13488 is used one-based, so a value of 1 stores into the first
                // element.
                zj[(int)Comp5.Load32bitU(ws, 13488, 4) - 1] = Comp5.Load32bitU
                (ws, 13800, 4);
            }
            return false;
        }
        /// <summary>
        /// Sets the code at 13476 to the literal at 261 and returns _14's result.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_250(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 13476, _MF_LITBLOCK, 
            261, 2);
            if (!_MF_PERFORM_346_14(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Steps the 64-bit pointer at 14016 back by one and passes it through slot 640 to _30. It
        /// sets 13952 to the big-endian value at 40696 plus one; for example, bytes 00 00 00 07
        /// give 8. It then runs _26, stores whatever slot 640 now holds back into 14016, and
        /// advances it by one.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private void _MF_PERFORM_346_248(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Reference.ChangePointer64Address(ws, 14016, -1, 0, this);
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 14016, 8), ws, 640);
            _MF_PERFORM_346_30(ref _MF_LCDATA);
            Comp5.Store32bit((((ws[40696] << 8) + 
            ws[40697] << 8) + ws[40698] << 8) + ws[40699], ws, 13952);
            Comp5.Store32bit((int)Comp5.Load32bitU(ws, 13952, 4) + 
            1, ws, 13952);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 640, 8), ws, 14016);
            QuabeVex.COBOL.Program.Reference.ChangePointer64Address(ws, 14016, 1, 0, this);
        }
        /// <summary>
        /// Passes the value at 14088 through slot 640 and returns _252's result. It differs from
        /// _258 only in its source offset.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_259(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 14088, 8), ws, 640);
            if (!_MF_PERFORM_346_252(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Passes the value at 265948 through slot 640 and returns _252's result.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_258(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 265948, 8), ws, 640);
            if (!_MF_PERFORM_346_252(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles one table entry. It binds acw/acx from the one-based 8-byte pointer table at
        /// 266218, using the index at 14124, so index 2 reads offset 266226. The pointer at 1064 is
        /// parked at 648 around _189, with the record address placed in local slot 1050.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_260(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Reference file = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(ws, 266218 + ((int)Comp5.Load32bitU(ws, 14124, 4) - 1) * 8, 8), 0, this);
            _MF_LCDATA.acw = file.Bytes;
            _MF_LCDATA.acx = file.Index;
            _MF_PERFORM_346_89(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 1064, 8), ws, 648);
            Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, 
            this), _MF_LCDATA._MF_LCBLOCK, 1050);
            _MF_PERFORM_346_189(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 
            8), ws, 1064);
            // A lock record is written only when ws[267124] is 0, ws[5275] is 1, yy is 1, the
            // length exceeds yu and the top bit of ws[5276] is set. Any true result along this
            // path ends the method.
            if (ws[267124] == 0 && ws[5275] == 1 && 
            yy == 1 && Comp5.Load32bitU(ws, 
            13800, 4) > yu && (ws[5276] & 128) == 128)
            {
                //*    Write lock record
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 13476, _MF_LITBLOCK, 
                263, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(ws, 284920, _MF_LITBLOCK, 
                265, 4);
                Comp5.Store32bit(243, ws, 14160);
                // The modulo keeps at most nine digits for the display field; for example,
                // 1234567890 becomes 234567890.
                aba = (uint)((int)Comp5.Load32bitU(ws, 13800, 4) % 1000000000);
                QuabeVex.COBOL.Program.Display.Store32bitUAlpha(aba, ws, 135528, 80, 9);
                _MF_PERFORM_346_211(ref _MF_LCDATA);
                Comp5.Store32bit(207, ws, 14160);
                _MF_PERFORM_346_241(ref _MF_LCDATA);
                if (_MF_PERFORM_346_14(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            // When _191 returns false, local slot 1050 is reset from the pointer parked at 648 and
            // _189 runs again before false is returned.
            if (!_MF_PERFORM_346_191(ref _MF_LCDATA))
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 648, 8), 
                _MF_LCDATA._MF_LCBLOCK, 1050);
                _MF_PERFORM_346_189(ref _MF_LCDATA);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Increments the counter at 14224 and takes the step at 14244 into 1036, using 1 instead
        /// of 0 when the value at 265920 is nonzero. It parks the record address at 656, may switch
        /// to the adx view, trims trailing bytes and calls _260 for one entry or for many. It then
        /// restores the record view and updates the running total at 14240.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_257(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 14224, 8) + 1L, ws, 14224);
            System.Buffer.BlockCopy(ws, 14244, ws, 1036, 4);
            if (Comp5.Load32bitU(ws, 265920, 4) != 0 && 
            Comp5.Load32bitU(ws, 1036, 4) == 0)
            {
                Comp5.Store32bit(1, ws, 1036);
            }
            Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, 
            this), ws, 656);
            if (Comp5.Load64bitU(ws, 265948, 8) != 0 || 
            ws[627] == 1 || Comp5.Load32bitU(ws, 
            265924, 4) == 1)
            {
                // The record view switches to the adx buffer when any of the three conditions
                // holds; the original view is restored from 656 at the end.
                _MF_LCDATA.adc = _MF_LCDATA.adx;
                _MF_LCDATA.ade = _MF_LCDATA.ady;
            }
            //*    Handle trailing characters
            if (ws[266201] == _MF_LITBLOCK[269])
            {
                System.Buffer.BlockCopy(ws, 13800, ws, 13800, 4);
                // The record length shrinks while its last byte equals ws[266202]. It never goes
                // below 5 when ws[267120] is set, or below 1 otherwise; for example, length 8 with
                // three matching trailing bytes and minimum 1 ends at 5.
                while (true)
                {
                    if ((ws[267120] != 0 && Comp5.Load32bitU(ws, 
                    13800, 4) == 5) || (ws[267120] == 0 && 
                    Comp5.Load32bitU(ws, 13800, 4) == 1))
                    {
                        break;
                    }
                    int last = (int)Comp5.Load32bitU(ws, 13800, 4) - 1;
                    if (_MF_LCDATA.adc[_MF_LCDATA.ade + last] != ws[266202])
                    {
                        break;
                    }
                    Comp5.Store32bit((int)Comp5.Load32bitU(ws, 13800, 4) + 
                    -1, ws, 13800);
                }
            }
            // When the value at 266184 is 0, entries 1 through the count at 266188 each get _260.
            // The loop stops early once the first byte of the code at 13476 is no longer 48 and
            // ws[624] is not 1.
            if (Comp5.Load32bitU(ws, 266184, 4) == 0)
            {
                Comp5.Store32bit(1, ws, 14124);
                while (true)
                {
                    if ((Comp5.Load32bitU(ws, 14124, 4) > 
                    Comp5.Load32bitU(ws, 266188, 4)) || (ws[13476] != 48 && ws[624] != 1))
                    {
                        break;
                    }
                    // The length at 13800 is parked at 13808 and restored after each entry, so
                    // every entry starts from the same trimmed length.
                    System.Buffer.BlockCopy(ws, 13800, ws, 13808, 4);
                    if (_MF_PERFORM_346_260(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    System.Buffer.BlockCopy(ws, 13808, ws, 13800, 4);
                    Comp5.Store32bit((int)Comp5.Load32bitU(ws, 14124, 4) + 1, ws, 14124);
                }
            }
            else
            {
                // Otherwise a single entry is chosen in rotation. The last index at 14232 is
                // advanced and wraps back to 1 past the count; for example, last 3 with count 3
                // gives 1. The new index is saved for the next call.
                System.Buffer.BlockCopy(ws, 14232, ws, 14124, 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 14124, 4) + 
                1, ws, 14124);
                if (Comp5.Load32bitU(ws, 14124, 4) > 
                Comp5.Load32bitU(ws, 266188, 4))
                {
                    Comp5.Store32bit(1, ws, 14124);
                }
                System.Buffer.BlockCopy(ws, 14124, ws, 14232, 4);
                if (_MF_PERFORM_346_260(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            // Restores the original record view from the address parked at 656.
            QuabeVex.COBOL.Program.Reference record = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(ws, 656, 8), 0, this);
            _MF_LCDATA.adc = record.Bytes;
            _MF_LCDATA.ade = record.Index;
            // An all-ones step resets the total at 14240 to 1; otherwise the step is added to it,
            // so 10 plus 2 gives 12.
            if (Comp5.Load32bitU(ws, 1036, 4) == uint.MaxValue)
            {
                Comp5.Store32bit(1, ws, 14240);
            }
            else
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 14240, 4) + 
                Comp5.Load32bitU(ws, 1036, 4)), ws, 14240);
            }
            return false;
        }
        /// <summary>
        /// When slot 640 is nonzero, stores -1 at 14156, copies the length at 5260 into 1012 and
        /// returns _240's result. When slot 640 is zero, it does nothing and returns false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private bool _MF_PERFORM_346_256(ref 
        _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load64bitU(ws, 640, 8) != 0)
            {
                Comp5.Store32bit(-1, ws, 14156);
                System.Buffer.BlockCopy(ws, 5260, ws, 1012, 4);
                if (_MF_PERFORM_346_240(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
