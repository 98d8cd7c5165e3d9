/*
 * These routines produce a totals summary and rebuild keyed entries, sharing state through the
 * working-storage array _MF_WSBLOCK, the literal array _MF_LITBLOCK and the buffers held in
 * _MF_LCDATA, which is passed by ref so callees can repoint them. Each bool routine returns true
 * as soon as a called step returns true, and returns false when it reaches its normal end.
 * _MF_PERFORM_346_8 sums and checks counters, sets a status byte and passes rows of counters to
 * _MF_PERFORM_346_53. _MF_PERFORM_346_80 first runs _MF_PERFORM_346_101 and then reads entries
 * through _MF_PERFORM_346_81, matching keys against a stored list, while _MF_PERFORM_346_79 runs a
 * similar read loop through _MF_PERFORM_346_21. The four bytes at offset 404 act as a loop counter
 * in one routine and as the table index that _MF_PERFORM_346_101 reads, so a callee that writes
 * them changes the caller's state.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub : IObjectControl
    {
        private bool _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Every call to _MF_PERFORM_346_45 in these routines follows a two-byte copy into
            // offset 2560, so that value is in place before the call.
            Buffer.BlockCopy(_MF_LITBLOCK, 275, _MF_WSBLOCK, 2560, 2);
            if (!_MF_PERFORM_346_45(ref _MF_LCDATA))
            {
                // bdm and bdn are pointed at working storage at offset 33408, so the two stores
                // that follow land at _MF_WSBLOCK offsets 33504 and 33568.
                _MF_LCDATA.bdm = _MF_WSBLOCK;
                _MF_LCDATA.bdn = 33408;
                Alphanumeric.CopyBlock(_MF_LCDATA.bdm, _MF_LCDATA.bdn + 96, _MF_LITBLOCK, 277, 4);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 32, 0, this), _MF_LCDATA.bdm, _MF_LCDATA.bdn + 160);
                // options is a big-endian 16-bit value from bytes 22 and 23 of bbo; for example,
                // bytes 0x00 and 0x06 give 6, which has bit value 2 set, so both routines run.
                int options = (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 22] << 8) + _MF_LCDATA.bbo[_MF_LCDATA.bbp + 23];
                if ((options & 2) != 0)
                {
                    _MF_PERFORM_346_124(ref _MF_LCDATA);
                    _MF_PERFORM_346_125(ref _MF_LCDATA);
                }

                // The counters at 31408 and 31416 are added as unsigned 64-bit values in the
                // scratch slot at 4912; in the default unchecked context, a sum past the ulong
                // range wraps.
                Buffer.BlockCopy(_MF_WSBLOCK, 31360 + 48, _MF_WSBLOCK, 4912, 8);
                Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_WSBLOCK, 4912, 8) + Comp5.Load64bitU(_MF_WSBLOCK, 31360 + 56, 8)), _MF_WSBLOCK, 4912);
                // A mismatch counts only while the two bytes at 464 equal literal 147; for
                // example, 5 + 3 = 8 against 9 at 31400 sets the status byte bbo+3 to 1.
                if (Comp5.Load64bitU(_MF_WSBLOCK, 4912, 8) != Comp5.Load64bitU(_MF_WSBLOCK, 31360 + 40, 8) && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 464, _MF_LITBLOCK, 147, 2) == 0)
                {
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 281, 2);
                    _MF_PERFORM_346_53(ref _MF_LCDATA);
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                }

                ayv = 1;
                // Byte 24 of bbo works as a level: 4 or more runs this table, 5 or more can run
                // the extra loop below, and 1 or more runs the closing block.
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] >= 4)
                {
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    // Counters 10 through 13 sit at 31360 + (i - 1) * 8, that is offsets 31432 to
                    // 31456; if any of them is nonzero, the status becomes 2, replacing a 1 set
                    // above.
                    Comp5.Store32bit(10, _MF_WSBLOCK, 404);
                    while (Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) <= 13u)
                    {
                        if (Comp5.Load64bitU(_MF_WSBLOCK, 31360 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) - 1) * 8, 8) > 0ul)
                        {
                            _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 2;
                        }

                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) + 1, _MF_WSBLOCK, 404);
                    }

                    if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] == 2)
                    {
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 283, 2);
                        _MF_PERFORM_346_53(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 285, 2);
                    }
                    else
                    {
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 287, 2);
                        _MF_PERFORM_346_53(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 289, 2);
                    }

                    // Rows 1 to 8 read the counters at 31360 to 31416; each row stores i mod 10 as
                    // one display digit at 4760 and keeps pointers to the digit and to the edited
                    // value at 2914 and 2922.
                    Comp5.Store32bit(1, _MF_WSBLOCK, 404);
                    while (Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) <= 8u)
                    {
                        Display.Store32bitUU((uint)((int)Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) % 10), _MF_WSBLOCK, 4760, 1);
                        Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 4760, 0, this), _MF_WSBLOCK, 2914);
                        // Taking the value mod 10^18 keeps it within the 18-digit edited field at
                        // 4696, so higher digits are dropped.
                        Edited.Store64bitNumericEdited((long)Comp5.Load64bitU(_MF_WSBLOCK, 31360 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) - 1) * 8, 8) % 1000000000000000000L, _MF_WSBLOCK, 4696, 18, _MF_LITBLOCK, 191, 3, _MF_LITBLOCK, 58);
                        Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 4696, 0, this), _MF_WSBLOCK, 2922);
                        // The two bytes at 2912 are reset on each row; the branch below raises
                        // this big-endian value by one when a second value is added to the row.
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 2912, _MF_LITBLOCK, 36, 2);
                        // Rows 4, 5, 7 and 8 are paired with counters 10, 11, 12 and 13 through
                        // the slot at 408; all other rows take 408 from literal 31.
                        switch (Comp5.Load32bitU(_MF_WSBLOCK, 404, 4))
                        {
                            case 4:
                                Comp5.Store32bit(10, _MF_WSBLOCK, 408);
                                break;
                            case 5:
                                Comp5.Store32bit(11, _MF_WSBLOCK, 408);
                                break;
                            case 7:
                                Comp5.Store32bit(12, _MF_WSBLOCK, 408);
                                break;
                            case 8:
                                Comp5.Store32bit(13, _MF_WSBLOCK, 408);
                                break;
                            default:
                                Alphanumeric.CopyBlock(_MF_WSBLOCK, 408, _MF_LITBLOCK, 31, 4);
                                break;
                        }

                        // A paired value is added only when the status is 2; for example, row 5
                        // reads index 11, offset 31360 + 80 = 31440, and stores that value mod
                        // 10^10 in the 10-byte field at 4720.
                        if (Comp5.Load32bitU(_MF_WSBLOCK, 408, 4) > 0u && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] == 2)
                        {
                            Edited.Store64bitNumericEdited((long)Comp5.Load64bitU(_MF_WSBLOCK, 31360 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 408, 4) - 1) * 8, 8) % 10000000000L, _MF_WSBLOCK, 4720, 10, _MF_LITBLOCK, 56, 2, _MF_LITBLOCK, 58);
                            Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 4720, 0, this), _MF_WSBLOCK, 2930);
                            // This is a big-endian 16-bit increment; 0xFFFF + 1 = 65536 leaves
                            // both bytes zero, because the cast to byte drops the ninth bit.
                            int count = (_MF_WSBLOCK[2912] << 8) + _MF_WSBLOCK[2913] + 1;
                            _MF_WSBLOCK[2913] = (byte)count;
                            _MF_WSBLOCK[2912] = (byte)(count >> 8);
                        }

                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 2904, _MF_LITBLOCK, 291, 2);
                        _MF_PERFORM_346_53(ref _MF_LCDATA);
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) + 1, _MF_WSBLOCK, 404);
                    }

                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    // Four more values pass one at a time through 4912 to _MF_PERFORM_346_120,
                    // each with its own two-byte literal at 2898: azy, the 32-bit value at 31488
                    // widened to 64 bits, azz, and the raw eight bytes at 31352.
                    Comp5.Store64bit((long)azy, _MF_WSBLOCK, 4912);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 293, 2);
                    _MF_PERFORM_346_120(ref _MF_LCDATA);
                    Comp5.Store64bit((long)Comp5.Load32bitU(_MF_WSBLOCK, 31488, 4), _MF_WSBLOCK, 4912);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 295, 2);
                    _MF_PERFORM_346_120(ref _MF_LCDATA);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    Comp5.Store64bit((long)azz, _MF_WSBLOCK, 4912);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 297, 2);
                    _MF_PERFORM_346_120(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WSBLOCK, 31352, _MF_WSBLOCK, 4912, 8);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 299, 2);
                    _MF_PERFORM_346_120(ref _MF_LCDATA);
                }

                // Offset 404 starts from literal 31 and goes up until it equals the big-endian
                // 16-bit limit in bytes 6 and 7 of bci; the limit is read again on every pass, so
                // a change made by _MF_PERFORM_346_126 moves the end point.
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] >= 5 && _MF_WSBLOCK[2615] != 0)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 404, _MF_LITBLOCK, 31, 4);
                    while (true)
                    {
                        uint index = Comp5.Load32bitU(_MF_WSBLOCK, 404, 4);
                        int limit = (_MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << 8) + _MF_LCDATA.bci[_MF_LCDATA.bcj + 7];
                        if ((int)index == limit)
                        {
                            break;
                        }

                        _MF_PERFORM_346_126(ref _MF_LCDATA);
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) + 1, _MF_WSBLOCK, 404);
                    }
                }

                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] >= 1)
                {
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 81, 2);
                    _MF_PERFORM_346_55(ref _MF_LCDATA);
                    // The middle call's literal depends on the status: 0 uses 301, 2 or 3 uses 83,
                    // and any other value, including 1, uses 85.
                    switch (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 3])
                    {
                        case 0:
                            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 301, 2);
                            break;
                        case 2:
                        case 3:
                            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 83, 2);
                            break;
                        default:
                            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 85, 2);
                            break;
                    }

                    _MF_PERFORM_346_55(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 81, 2);
                    _MF_PERFORM_346_55(ref _MF_LCDATA);
                }

                // baj is 0 for a clean status and 4 for any nonzero status.
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] == 0)
                {
                    baj = 0;
                }
                else
                {
                    baj = 4;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Before its work, this routine sets 404 to azu, the table index that _MF_PERFORM_346_101
        /// reads, and clears 469 so that routine takes its close step.
        /// </summary>
        private bool _MF_PERFORM_346_80(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_WSBLOCK[489] != 0)
            {
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 303, 2);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 2912, _MF_LITBLOCK, 147, 2);
                _MF_PERFORM_346_63(ref _MF_LCDATA);
            }

            azb = 0;
            azc = 0;
            Comp5.Store32bit((int)azu, _MF_WSBLOCK, 404);
            _MF_WSBLOCK[469] = 0;
            if (!_MF_PERFORM_346_101(ref _MF_LCDATA))
            {
                // The 16-byte block built at 2568 is copied to 22248 and to bby at bbz+14; since
                // _MF_PERFORM_346_101 zeroed bby from bbz to bbz+13, together they fill 30 bytes.
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 22264, 0, this), _MF_WSBLOCK, 2288);
                Alphanumeric.InitBlock(_MF_WSBLOCK, 2568, (byte)0, 16);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 2568, _MF_LITBLOCK, 291, 2);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 2570, _MF_LITBLOCK, 305, 2);
                Buffer.BlockCopy(_MF_WSBLOCK, 2568, _MF_WSBLOCK, 22248, 16);
                Buffer.BlockCopy(_MF_WSBLOCK, 22248, _MF_LCDATA.bby, _MF_LCDATA.bbz + 14, 16);
                _MF_WSBLOCK[2584] = 0;
                _MF_WSBLOCK[2585] = 0;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 2586, _MF_LITBLOCK, 31, 4);
                // The key length at 22312 is stored big-endian in bytes 2590 to 2593 of the
                // 10-byte block at 2584; for example, 300 gives 00 00 01 2C.
                int keyLength = (int)Comp5.Load32bitU(_MF_WSBLOCK, 22312, 4);
                _MF_WSBLOCK[2593] = (byte)keyLength;
                _MF_WSBLOCK[2592] = (byte)(keyLength >> 8);
                _MF_WSBLOCK[2591] = (byte)(keyLength >> 16);
                _MF_WSBLOCK[2590] = (byte)(keyLength >> 24);
                // The offset is read big-endian from 2570 and 2571, which literal 305 just filled,
                // and it places the 10-byte block inside bby.
                int offset = (_MF_WSBLOCK[2570] << 8) + _MF_WSBLOCK[2571];
                Buffer.BlockCopy(_MF_WSBLOCK, 2584, _MF_LCDATA.bby, _MF_LCDATA.bbz + offset, 10);
                // azw indexes the list of expected 64-bit keys at 22320 + azw * 8 and starts at
                // the first entry.
                azw = 0;
                Buffer.BlockCopy(_MF_LITBLOCK, 307, _MF_WSBLOCK, 2612, 2);
                if (!_MF_PERFORM_346_81(ref _MF_LCDATA))
                {
                    while (true)
                    {
                        // The first read uses literal 307 at 2612; every later read in this loop
                        // uses literal 309.
                        Buffer.BlockCopy(_MF_LITBLOCK, 309, _MF_WSBLOCK, 2612, 2);
                        if (_MF_PERFORM_346_81(ref _MF_LCDATA))
                        {
                            return true;
                        }

                        if (_MF_WSBLOCK[2128] != 48)
                        {
                            break;
                        }

                        // Eight bytes at bbs+bbt+128 are set from literal 15, then the key from
                        // 22264, whose length is held at 22312, is written at the offset held at
                        // 22308 within that area.
                        Alphanumeric.CopyBlock(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128, _MF_LITBLOCK, 15, 8);
                        Buffer.BlockCopy(_MF_WSBLOCK, 22264, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 128 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 22308, 4), (int)Comp5.Load32bitU(_MF_WSBLOCK, 22312, 4));
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 408, _MF_LITBLOCK, 31, 4);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 412, _MF_LITBLOCK, 31, 4);
                        // Each pass copies the four bytes that follow the key at 22264 into bcc;
                        // 412 moves forward by four and 408 by one until 408 reaches the limit at
                        // 2600.
                        while (true)
                        {
                            Buffer.BlockCopy(_MF_WSBLOCK, 22264 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 22312, 4), _MF_LCDATA.bcc, _MF_LCDATA.bcd + (int)Comp5.Load32bitU(_MF_WSBLOCK, 412, 4), 4);
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 412, 4) + 4, _MF_WSBLOCK, 412);
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK, 408, 4) + 1, _MF_WSBLOCK, 408);
                            if (Comp5.Load32bitU(_MF_WSBLOCK, 408, 4) >= Comp5.Load32bitU(_MF_WSBLOCK, 2600, 4))
                            {
                                break;
                            }

                            if (_MF_PERFORM_346_81(ref _MF_LCDATA))
                            {
                                return true;
                            }

                            // A further entry stays in the group only while byte 2128 is 48 and
                            // its key equals the stored one; any other entry writes the message
                            // and ends the group.
                            if (_MF_WSBLOCK[2128] == 48 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 22264, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 128 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 22308, 4), (int)Comp5.Load32bitU(_MF_WSBLOCK, 22312, 4)) == 0)
                            {
                                continue;
                            }

                            ConsoleIO.WriteLine("Internal error...");
                            break;
                        }

                        // The eight bytes at bbs+bbt+128 are read as a big-endian 64-bit key; for
                        // example, with azw at 2, it is compared with the entry at 22336.
                        long recordKey = 0;
                        for (int i = 0; i < 8; i++)
                        {
                            recordKey = (recordKey << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt + 128 + i];
                        }

                        // A match moves azw to the next expected key; a mismatch sets literal 311
                        // at 2560 and runs _MF_PERFORM_346_45, and returns true if that call does.
                        if (recordKey == (long)Comp5.Load64bitU(_MF_WSBLOCK, 22320 + (int)azw * 8, 8))
                        {
                            azw++;
                        }
                        else
                        {
                            Buffer.BlockCopy(_MF_LITBLOCK, 311, _MF_WSBLOCK, 2560, 2);
                            if (_MF_PERFORM_346_45(ref _MF_LCDATA))
                            {
                                return true;
                            }
                        }

                        _MF_PERFORM_346_71(ref _MF_LCDATA);
                    }

                    // The outer loop ends once byte 2128 is no longer 48; _MF_PERFORM_346_84 then
                    // decides the result.
                    if (!_MF_PERFORM_346_84(ref _MF_LCDATA))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private bool _MF_PERFORM_346_79(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LITBLOCK, 313, _MF_WSBLOCK, 2560, 2);
            if (!_MF_PERFORM_346_45(ref _MF_LCDATA))
            {
                azc = 0;
                azb = 0;
                // The 64-bit value at 384 goes into bbs at bbt+160 once, before the loop starts.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 384, 8), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 160);
                while (true)
                {
                    // The two bytes at 2606 are copied into 2560 before each call to
                    // _MF_PERFORM_346_21.
                    Buffer.BlockCopy(_MF_WSBLOCK, 2606, _MF_WSBLOCK, 2560, 2);
                    if (_MF_PERFORM_346_21(ref _MF_LCDATA))
                    {
                        return true;
                    }

                    if (bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
                    {
                        // When the first two bytes match literal 315 or 317, the 216-byte record
                        // is copied to bbq for _MF_PERFORM_346_67 and then copied back, so the
                        // result returns to bbs.
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 315, 2) == 0
                            || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 317, 2) == 0)
                        {
                            Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 216);
                            _MF_PERFORM_346_67(ref _MF_LCDATA);
                            Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 216);
                        }
                    }

                    // The loop continues only while the first byte of bbs is 48; after that,
                    // _MF_PERFORM_346_72 decides the result.
                    if (_MF_LCDATA.bbs[_MF_LCDATA.bbt] != 48)
                    {
                        break;
                    }

                    if (_MF_PERFORM_346_70(ref _MF_LCDATA))
                    {
                        return true;
                    }

                    _MF_PERFORM_346_71(ref _MF_LCDATA);
                }

                if (!_MF_PERFORM_346_72(ref _MF_LCDATA))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// _MF_PERFORM_346_103 sets both 2912 and 2904 from literal 291, passes them to
        /// _MF_PERFORM_346_53 and then clears byte 492.
        /// </summary>
        private void _MF_PERFORM_346_103(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_20(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2912, _MF_LITBLOCK, 291, 2);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2904, _MF_LITBLOCK, 291, 2);
            _MF_PERFORM_346_53(ref _MF_LCDATA);
            _MF_WSBLOCK[492] = 0;
        }

        private bool _MF_PERFORM_346_101(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_WSBLOCK[469] == 0)
            {
                // The entry is found through the 8-byte pointer table at 5888 indexed by the value
                // at 404; for example, index 3 reads 5912.
                Reference fileEntry = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 5888 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) * 8, 8), 0, this);
                _MF_LCDATA.bdk = fileEntry.Bytes;
                _MF_LCDATA.bdl = fileEntry.Index;
                // If the four bytes at entry+268 differ from literal 31 and _MF_PERFORM_346_76
                // returns true, the routine stops there with true.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, _MF_LITBLOCK, 31, 4) != 0 && _MF_PERFORM_346_76(ref _MF_LCDATA))
                {
                    return true;
                }

                // The four bytes at entry+264 go to CBL_CLOSE_FILE, and its return value is kept
                // in baj; then that field is overwritten with literal 31.
                baj = Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 264, 4, 168345603));
                Alphanumeric.CopyBlock(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 264, _MF_LITBLOCK, 31, 4);
            }

            Alphanumeric.InitBlock(_MF_LCDATA.bby, _MF_LCDATA.bbz, (byte)0, 14);
            Alphanumeric.CopyBlock(_MF_LCDATA.bby, _MF_LCDATA.bbz + 6, _MF_LITBLOCK, 291, 2);
            int start = _MF_LCDATA.bdl + 272;
            // The 32-bit value at entry+272 is read big-endian and stored at 424 in Comp5 form
            // before _MF_PERFORM_346_109 runs.
            int recordLength = (_MF_LCDATA.bdk[start] << 24) + (_MF_LCDATA.bdk[start + 1] << 16) + (_MF_LCDATA.bdk[start + 2] << 8) + _MF_LCDATA.bdk[start + 3];
            Comp5.Store32bit(recordLength, _MF_WSBLOCK, 424);
            _MF_PERFORM_346_109(ref _MF_LCDATA);
            if (_MF_WSBLOCK[469] == 0)
            {
                _MF_WSBLOCK[2192] = 1;
            }
            else
            {
                _MF_WSBLOCK[2193] = 1;
            }

            // 2328 holds the address of 22288, which holds the address of the 216-byte block at
            // 2344 that is zeroed and filled next.
            Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 2344, 0, this), _MF_WSBLOCK, 22288);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 22288, 0, this), _MF_WSBLOCK, 2328);
            Alphanumeric.InitBlock(_MF_WSBLOCK, 2344, (byte)0, 216);
            _MF_WSBLOCK[2351] = 128;
            _MF_WSBLOCK[2349] = 1;
            Buffer.BlockCopy(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 272, _MF_WSBLOCK, 2440, 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bdk, _MF_LCDATA.bdl, 0, this), _MF_WSBLOCK, 2512);
            // The big-endian length at 2398 starts from literal 185 and drops by one while the
            // last byte of the entry within that length is 32; for example, 10 with bytes 8 and 9
            // set to 32 ends at 8.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2398, _MF_LITBLOCK, 185, 2);
            while (true)
            {
                int length = (_MF_WSBLOCK[2398] << 8) + _MF_WSBLOCK[2399];
                if (_MF_LCDATA.bdk[_MF_LCDATA.bdl + length - 1] != 32)
                {
                    break;
                }

                length--;
                _MF_WSBLOCK[2399] = (byte)length;
                _MF_WSBLOCK[2398] = (byte)(length >> 8);
            }

            Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 10008, 0, this), _MF_WSBLOCK, 2504);
            return false;
        }
    }
}
