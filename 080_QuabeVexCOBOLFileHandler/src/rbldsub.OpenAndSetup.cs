/*
 * Sets up the state rbldsub needs before it works through a file whose descriptor block sits in
 * _MF_LCDATA.bbq at bbr. _MF_PERFORM_346_4 resets working storage and registers CLOSE_REBUILD with
 * CBL_EXIT_PROC. It then turns the pointers at bbr+168 and bbr+184 into array references and hands
 * off to _MF_PERFORM_346_40, _MF_PERFORM_346_41, _MF_PERFORM_346_42 or _MF_PERFORM_346_43, as bav,
 * bat and bau decide. _MF_PERFORM_346_40 sizes the file through _MF_PERFORM_346_50 and runs steps
 * picked by the level byte at bbp+24 and the flag word at bbp+22; it allocates a zeroed area and
 * may enter the interactive address loop of _MF_PERFORM_346_54. Values pass between methods
 * through fixed offsets of _MF_WSBLOCK, such as the two-byte code put at ws 2560 before
 * _MF_PERFORM_346_22, _MF_PERFORM_346_44 or _MF_PERFORM_346_45. Multi-byte numbers in these byte
 * arrays are big-endian and are read with shift-and-add loops.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub : IObjectControl
    {
        /// <summary>
        /// Prompts on the console for addresses until the parsed value is 0 and hands each accepted
        /// one to _MF_PERFORM_346_136 as an index node, or to _MF_PERFORM_346_137 as a data record
        /// when the reply starts with 'r' or 'R'. Before the loop, the byte at bbr+9 sets azn and
        /// azo: values up to 3 give 2 and 2, larger values give 4 and 0. Each address is written
        /// into the descriptor at bbr+128 before it is checked.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_54(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] <= 3)
            {
                azn = 2u;
                azo = 2u;
                azo = 2u;
            }
            else
            {
                azn = 4u;
                azo = 0u;
            }
            while (true)
            {
                ConsoleIO.Write("Enter node address (hex) - 0 terminates: ");
                // The reply goes into the 16-byte field at ws 4800; its first byte is tested below
                // for the 'r' prefix.
                Helper.MoveStringToAlpha(ws, 4800, 16, ConsoleIO.ReadLine(), this);
                azp = 0;
                // ws 4936 is reset from literal 31 on every pass, and the prefix branch stores 1
                // there instead; after _MF_PERFORM_346_135 an all-ones value there marks the line
                // as bad input.
                Alphanumeric.CopyBlock(ws, 4936, _MF_LITBLOCK, 31, 4);
                if (ws[4800] == 114 || ws[4800] == 82)
                {
                    azp = 1;
                    Comp5.Store32bit(1, ws, 4936);
                }

                // _MF_PERFORM_346_135 runs after the prefix test, and the 64-bit value at ws 4912
                // is read right after it as the address.
                _MF_PERFORM_346_135(ref _MF_LCDATA);
                ulong address = Comp5.Load64bitU(ws, 4912, 8);
                byte[] source = _MF_LCDATA.bbq;
                byte[] target;
                // Writes the address into bytes bbr+128 to bbr+135, most significant first: pos
                // starts one past the end and steps back, each pass taking the low byte and
                // shifting the rest down. Address 0x1234 gives 00 00 00 00 00 00 12 34.
                int start = _MF_LCDATA.bbr + 128;
                target = source;
                int pos = start + 8;
                long remaining = (long)address;
                do
                {
                    byte[] dest = target;
                    pos--;
                    int index = pos;
                    long current = remaining;
                    remaining >>= 8;
                    dest[index] = (byte)(int)current;
                } while (pos != start);

                // The bad-input test comes before the zero test, so a rejected line never ends the
                // loop, even when ws 4912 reads 0.
                if (Comp5.Load32bitU(ws, 4936, 4) == uint.MaxValue)
                {
                    ConsoleIO.WriteLine("Bad input - try again");
                }
                else if (Comp5.Load64bitU(ws, 4912, 8) == 0UL)
                {
                    // A zero address leaves the loop, and it has already been written to bbr+128
                    // above.
                    break;
                }
                else if (0 == azp)
                {
                    // Index-node path: literal 438 goes to ws 2560 for _MF_PERFORM_346_22, and
                    // only an ASCII '0' in the first byte at bbr afterwards lets
                    // _MF_PERFORM_346_136 run.
                    Buffer.BlockCopy(_MF_LITBLOCK, 438, ws, 2560, 2);
                    _MF_PERFORM_346_22(ref _MF_LCDATA);
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == 0x30)
                    {
                        _MF_PERFORM_346_136(ref _MF_LCDATA);
                    }
                    else
                    {
                        ConsoleIO.WriteLine("Invalid index node address");
                    }
                }
                else
                {
                    // Data-record path: the same pattern with literal 157, leading to
                    // _MF_PERFORM_346_137.
                    Buffer.BlockCopy(_MF_LITBLOCK, 157, ws, 2560, 2);
                    _MF_PERFORM_346_22(ref _MF_LCDATA);
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == 0x30)
                    {
                        _MF_PERFORM_346_137(ref _MF_LCDATA);
                    }
                    else
                    {
                        ConsoleIO.WriteLine("Invalid data record address");
                    }
                }
            }
        }

        /// <summary>
        /// Runs _MF_PERFORM_346_55 according to the two-byte flag word at bbo[bbp+22]. With bit
        /// 0x100 clear, it runs once with literal 440 in ws 2898 and once more for each of bits
        /// 0x08 and 0x02 that is set (literals 442 and 444). With bit 0x100 set, it runs once with
        /// literal 446. Both branches end with two calls to _MF_PERFORM_346_20.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_52(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] flagsBytes = _MF_LCDATA.bbo;
            byte[] buffer;
            // The loop makes one pass because end is pos+1, so flags becomes bbo[bbp+22]*256 +
            // bbo[bbp+23]. Bytes 0x01 0x0A give 0x010A, which has bit 0x100 set.
            int pos = _MF_LCDATA.bbp + 22;
            buffer = flagsBytes;
            int end = pos + 1;
            int flags = buffer[pos];
            do
            {
                int shifted = flags << 8;
                byte[] current = buffer;
                pos = 1 + pos;
                flags = shifted + current[pos];
            } while (pos != end);

            if ((flags & 256) == 0)
            {
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 440, 2);
                _MF_PERFORM_346_55(ref _MF_LCDATA);
                // The flag word is decoded again after each _MF_PERFORM_346_55 call rather than
                // reused, so each bit test reads the bytes as they stand at that moment.
                byte[] flagsBytes2 = _MF_LCDATA.bbo;
                pos = _MF_LCDATA.bbp + 22;
                buffer = flagsBytes2;
                end = pos + 1;
                int flags2 = buffer[pos];
                do
                {
                    int shifted = flags2 << 8;
                    byte[] current = buffer;
                    pos = 1 + pos;
                    flags2 = shifted + current[pos];
                } while (pos != end);

                if ((flags2 & 8) != 0)
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 442, 2);
                    _MF_PERFORM_346_55(ref _MF_LCDATA);
                }

                byte[] flagsBytes3 = _MF_LCDATA.bbo;
                pos = _MF_LCDATA.bbp + 22;
                buffer = flagsBytes3;
                end = pos + 1;
                int flags3 = buffer[pos];
                do
                {
                    int shifted = flags3 << 8;
                    byte[] current = buffer;
                    pos = 1 + pos;
                    flags3 = shifted + current[pos];
                } while (pos != end);

                if ((flags3 & 2) != 0)
                {
                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 444, 2);
                    _MF_PERFORM_346_55(ref _MF_LCDATA);
                }
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 446, 2);
                _MF_PERFORM_346_55(ref _MF_LCDATA);
            }

            _MF_PERFORM_346_20(ref _MF_LCDATA);
            _MF_PERFORM_346_20(ref _MF_LCDATA);
        }

        /// <summary>
        /// Opens the file named by the 256-byte field at bco/bcp with CBL_OPEN_FILE, using the
        /// handle field at ws 4672. It asks CBL_READ_FILE for the file size, stores it in azz, sets
        /// ws 22308 and ws 22312 by size band and closes the handle. When the open leaves a nonzero
        /// status in baj, no read or close happens, and azz and both fields keep their values.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_50(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The access mode becomes 65 (1 plus 64) and the deny mode 3; azg is passed as the
            // device argument as it stands.
            aze = 1;
            aze = (byte)(aze + 64U);
            azf = 3;
            baj = ByteStreamAPI.CBL_OPEN_FILE(new Reference(_MF_LCDATA.bco, _MF_LCDATA.bcp, 256, -1744830464), ref aze, ref azf, ref azg, new Reference(ws, 4672, 4, -1744830464));
            // With flags 128, CBL_READ_FILE returns the file size in the 8-byte offset field at ws
            // 4680 rather than reading data.
            azh = 128;
            if (0 == baj)
            {
                baj = ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 4672, 4, -1744830464), new Reference(ws, 4680, 8, 169000967), new Reference(ws, 4688, 4, 168345603), ref azh, new Reference(ws, 10008, 4080, -1744830464));
                rbldsub self = this;
                byte[] source = ws;
                byte[] buffer;
                // Seven shift-and-add passes turn the eight bytes at ws 4680 into one big-endian
                // value; 4 GiB arrives as 00 00 00 01 00 00 00 00.
                int pos = 4680;
                buffer = source;
                int end = pos + 7;
                long fileSize = (int)buffer[pos];
                do
                {
                    long shifted = fileSize << 8;
                    byte[] current = buffer;
                    pos = 1 + pos;
                    fileSize = shifted + (int)current[pos];
                } while (pos != end);

                self.azz = (ulong)fileSize;
                // The same eight bytes are decoded a second time for the band test below.
                byte[] source2 = ws;
                pos = 4680;
                buffer = source2;
                end = pos + 7;
                long sizeValue = (int)buffer[pos];
                do
                {
                    long shifted = sizeValue << 8;
                    byte[] current = buffer;
                    pos = 1 + pos;
                    sizeValue = shifted + (int)current[pos];
                } while (pos != end);

                ulong size = (ulong)sizeValue;
                // Above 2^48-1, ws 22308 takes literal 31 and ws 22312 gets 8; above 2^32-1 they
                // get 2 and 6; otherwise 4 and 4. A 5,000,000,000-byte file falls in the middle
                // band.
                if (size > 281474976710655UL)
                {
                    Alphanumeric.CopyBlock(ws, 22308, _MF_LITBLOCK, 31, 4);
                    Comp5.Store32bit(8, ws, 22312);
                }
                else if (size > 4294967295UL)
                {
                    Comp5.Store32bit(2, ws, 22308);
                    Comp5.Store32bit(6, ws, 22312);
                }
                else
                {
                    Comp5.Store32bit(4, ws, 22308);
                    Comp5.Store32bit(4, ws, 22312);
                }

                baj = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, 4672, 4, -1744830464));
            }
        }

        /// <summary>
        /// Sets ws 2904 from literal 291 and runs _MF_PERFORM_346_53.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_37(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 2904, _MF_LITBLOCK, 291, 2);
            _MF_PERFORM_346_53(ref _MF_LCDATA);
        }

        /// <summary>
        /// Puts literal 291 into ws 2912 too, then goes through _MF_PERFORM_346_37, so
        /// _MF_PERFORM_346_53 runs with both fields set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 2912, _MF_LITBLOCK, 291, 2);
            _MF_PERFORM_346_37(ref _MF_LCDATA);
        }

        /// <summary>
        /// Setup path that _MF_PERFORM_346_4 takes when bav holds. It returns false only when it
        /// reaches the end with the byte at bbp+25 zero. A true result from _MF_PERFORM_346_9,
        /// _MF_PERFORM_346_10 or _MF_PERFORM_346_44 returns true, and so does the path through
        /// _MF_PERFORM_346_54; _MF_PERFORM_346_4 passes that true on to its caller.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_40(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // ws[493] is set before _MF_PERFORM_346_50 sizes the file; _MF_PERFORM_346_4 clears it
            // at the start of each run.
            ws[493] = 1;
            _MF_PERFORM_346_50(ref _MF_LCDATA);
            ayv = 1;
            // The byte at bbp+24 works as a level. At 1 or more the block below runs, at 2 or more
            // _MF_PERFORM_346_52 runs too, and below 3 the _MF_PERFORM_346_10 call further down is
            // skipped. Bit 0x80 was already removed by _MF_PERFORM_346_4.
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] >= 1)
            {
                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 448, 2);
                // Moves the five-byte literal 450 into the 13-byte field at ws 4768 and stores a
                // 64-bit pointer to that field at ws 2914 for the _MF_PERFORM_346_51 call.
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 450, ws, 4768, 5, 13);
                Comp5.Store64bit(Reference.GetPointer64(ws, 4768, 0, this), ws, 2914);
                _MF_PERFORM_346_51(ref _MF_LCDATA);
                _MF_PERFORM_346_20(ref _MF_LCDATA);
            }

            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] >= 2)
            {
                _MF_PERFORM_346_52(ref _MF_LCDATA);
            }

            byte[] flagsBytes = _MF_LCDATA.bbo;
            byte[] buffer;
            int pos = _MF_LCDATA.bbp + 22;
            buffer = flagsBytes;
            int end = pos + 1;
            int flags = buffer[pos];
            do
            {
                int shifted = flags << 8;
                byte[] current = buffer;
                pos = 1 + pos;
                flags = shifted + current[pos];
            } while (pos != end);

            // Only bit 0x100 of the flag word is kept, written big-endian into ws 464 and 465: set
            // gives 01 00, clear gives 00 00. That pair is compared with literal 147 here and
            // again after _MF_PERFORM_346_44.
            int variableFlag = flags & 256;
            byte[] target = ws;
            pos = variableFlag;
            target[465] = (byte)pos;
            target[464] = (byte)(pos >> 8);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 464, _MF_LITBLOCK, 147, 2) == 0)
            {
                _MF_LCDATA.bbq[_MF_LCDATA.bbr + 11] = 1;
            }
            else
            {
                _MF_LCDATA.bbq[_MF_LCDATA.bbr + 11] = 4;
            }

            if (!_MF_PERFORM_346_9(ref _MF_LCDATA))
            {
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] < 3 || !_MF_PERFORM_346_10(ref _MF_LCDATA))
                {
                    // ws 2604 and ws 2606 start from literal 427, and ws 2608 from literal 147.
                    Buffer.BlockCopy(_MF_LITBLOCK, 427, ws, 2604, 2);
                    Buffer.BlockCopy(_MF_LITBLOCK, 427, ws, 2606, 2);
                    // A file of format 9 keeps its records in its index: they are read back by
                    // key (309), as 346_41 reads them.
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 9)
                    {
                        Buffer.BlockCopy(_MF_LITBLOCK, 309, ws, 2606, 2);
                    }
                    Buffer.BlockCopy(_MF_LITBLOCK, 147, ws, 2608, 2);
                    // Values 4, 8, 12 and 16 in the byte at bbr+9 set ws[490], which
                    // _MF_PERFORM_346_4 clears beforehand.
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 4 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 8 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 12 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 16)
                    {
                        ws[490] = 1;
                    }

                    // The byte at bbr+6 is set to 8 and literal 103 goes to ws 2560 before
                    // _MF_PERFORM_346_44; a true result from it ends the method with true.
                    _MF_LCDATA.bbq[_MF_LCDATA.bbr + 6] = 8;
                    Buffer.BlockCopy(_MF_LITBLOCK, 103, ws, 2560, 2);
                    if (!_MF_PERFORM_346_44(ref _MF_LCDATA))
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(ws, 464, _MF_LITBLOCK, 147, 2) == 0)
                        {
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LITBLOCK, 455, 2) == 0)
                            {
                                // ayq is the byte at bbr+13 divided by 8 with the remainder
                                // dropped, so 96 to 103 all give 12, which picks literal 388 and 3
                                // at bbp+3. Any other value picks literal 457 and 1.
                                ayq = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 13];
                                ayq = (byte)(ayq / 8U);
                                if (12 == ayq)
                                {
                                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 388, 2);
                                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 3;
                                }
                                else
                                {
                                    Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 457, 2);
                                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                                }

                                _MF_PERFORM_346_53(ref _MF_LCDATA);
                            }
                            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LITBLOCK, 459, 2) == 0)
                            {
                                // ayv is 1 around the two _MF_PERFORM_346_53 calls with literals
                                // 461 and 463 and is left at 0 afterwards, though the method set
                                // it to 1 near its start.
                                ayv = 1;
                                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 461, 2);
                                _MF_PERFORM_346_53(ref _MF_LCDATA);
                                Alphanumeric.CopyBlock(ws, 2898, _MF_LITBLOCK, 463, 2);
                                _MF_PERFORM_346_53(ref _MF_LCDATA);
                                ayv = 0;
                                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                            }
                        }

                        // Copies 216 bytes of the block at bbq/bbr to bbs/bbt, so at this point
                        // both begin with the same 216 bytes.
                        Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 216);
                        Buffer.BlockCopy(_MF_LITBLOCK, 305, ws, 2610, 2);
                        // The two-byte big-endian count at bci[bcj+6] times 52 is the area size: a
                        // count of 3 stores 156 in ws 480, and 65535 gives 3,407,820. The 64-bit
                        // value at ws 472, read right after _MF_PERFORM_346_16, becomes bcm/bcn,
                        // and that many bytes there are zeroed.
                        byte[] keyBytes = _MF_LCDATA.bci;
                        pos = _MF_LCDATA.bcj + 6;
                        buffer = keyBytes;
                        end = pos + 1;
                        int keyCount = buffer[pos];
                        do
                        {
                            int shifted = keyCount << 8;
                            byte[] current = buffer;
                            pos = 1 + pos;
                            keyCount = shifted + current[pos];
                        } while (pos != end);

                        Comp5.Store32bit(keyCount, ws, 480);
                        Comp5.Store32bit((int)Comp5.Load32bitU(ws, 480, 4) * 52, ws, 480);
                        _MF_PERFORM_346_16(ref _MF_LCDATA);
                        Reference area = Reference.GetReference((long)Comp5.Load64bitU(ws, 472, 8), 0, this);
                        _MF_LCDATA.bcm = area.Bytes;
                        _MF_LCDATA.bcn = area.Index;
                        byte[] areaBytes = _MF_LCDATA.bcm;
                        int areaIndex = _MF_LCDATA.bcn;
                        pos = (int)Comp5.Load32bitU(ws, 480, 4);
                        Alphanumeric.InitBlock(areaBytes, areaIndex, 0x00, pos);
                        _MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] = 0;
                        byte[] flagsBytes2 = _MF_LCDATA.bbo;
                        pos = _MF_LCDATA.bbp + 22;
                        buffer = flagsBytes2;
                        end = pos + 1;
                        int flags2 = buffer[pos];
                        do
                        {
                            int shifted = flags2 << 8;
                            byte[] current = buffer;
                            pos = 1 + pos;
                            flags2 = shifted + current[pos];
                        } while (pos != end);

                        // ws[2615], set to 1 by _MF_PERFORM_346_4, is cleared only when bits 0x08,
                        // 0x02 and 0x100 of the flag word are all clear; the word is decoded
                        // afresh for each test.
                        if ((flags2 & 8) == 0)
                        {
                            byte[] flagsBytes3 = _MF_LCDATA.bbo;
                            pos = _MF_LCDATA.bbp + 22;
                            buffer = flagsBytes3;
                            end = pos + 1;
                            int flags3 = buffer[pos];
                            do
                            {
                                int shifted = flags3 << 8;
                                byte[] current = buffer;
                                pos = 1 + pos;
                                flags3 = shifted + current[pos];
                            } while (pos != end);

                            if ((flags3 & 2) == 0)
                            {
                                byte[] flagsBytes4 = _MF_LCDATA.bbo;
                                pos = _MF_LCDATA.bbp + 22;
                                buffer = flagsBytes4;
                                end = pos + 1;
                                int flags4 = buffer[pos];
                                do
                                {
                                    int shifted = flags4 << 8;
                                    byte[] current = buffer;
                                    pos = 1 + pos;
                                    flags4 = shifted + current[pos];
                                } while (pos != end);

                                if ((flags4 & 256) == 0)
                                {
                                    ws[2615] = 0;
                                }
                            }
                        }

                        // A nonzero byte at bbp+25 runs the address loop of _MF_PERFORM_346_54 and
                        // returns true. Zero returns false, so _MF_PERFORM_346_4 goes on with its
                        // closing steps.
                        if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 25] != 0)
                        {
                            _MF_PERFORM_346_54(ref _MF_LCDATA);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sets 1024 in both ws 480 and ws 484 before _MF_PERFORM_346_16, then turns the 64-bit
        /// value found at ws 472 into the reference bby/bbz.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_39(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store32bit(1024, ws, 480);
            Comp5.Store32bit(1024, ws, 484);
            _MF_PERFORM_346_16(ref _MF_LCDATA);
            Reference area = Reference.GetReference((long)Comp5.Load64bitU(ws, 472, 8), 0, this);
            _MF_LCDATA.bby = area.Bytes;
            _MF_LCDATA.bbz = area.Index;
        }

        /// <summary>
        /// Returns true when _MF_PERFORM_346_38 returns true, or when the path chosen among
        /// _MF_PERFORM_346_40, _MF_PERFORM_346_41 and _MF_PERFORM_346_43 returns true. Otherwise it
        /// returns false after the closing steps. _MF_PERFORM_346_42 gives no result, so the
        /// closing steps run after it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Builds the 9-byte record at ws 2856: a 64-bit procedure-pointer handle for
            // CLOSE_REBUILD followed by the byte 1 at ws 2864. The record goes to CBL_EXIT_PROC
            // with 3 as its first argument.
            ws[2864] = 1;
            Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("CLOSE_REBUILD", this), ws, 2856);
            ws[2865] = 3;
            RunUnitAPI.CBL_EXIT_PROC(ref ws[2865], new Reference(ws, 2856, 9, -1744830464));
            // ayx keeps the byte at bbp+32. When it is 1, the byte at bbp+43 is cleared, and a
            // nonzero ayx later keeps ws[489] at 0.
            ayx = _MF_LCDATA.bbo[_MF_LCDATA.bbp + 32];
            if (1 == ayx)
            {
                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] = 0;
            }

            // These working-storage fields and counters are set to fixed starting values here, so
            // each call begins from the same values.
            Alphanumeric.InitBlock(ws, 5888, 0x00, 4112);
            Alphanumeric.CopyBlock(ws, 496, _MF_LITBLOCK, 31, 4);
            Alphanumeric.CopyBlock(ws, 500, _MF_LITBLOCK, 31, 4);
            Alphanumeric.CopyBlock(ws, 444, _MF_LITBLOCK, 31, 4);
            azt = 0U;
            azv = 0U;
            ws[2614] = 0;
            ws[490] = 0;
            azx = 0U;
            ws[493] = 0;
            ws[491] = 0;
            ws[492] = 0;
            ayw = 0U;
            azr = 0;
            ws[494] = 0;
            ws[495] = 0;
            bah = 0UL;
            Comp5.Store64bit(0, ws, 31760);
            Comp5.Store64bit(0, ws, 384);
            Alphanumeric.InitBlock(ws, 2736, 0x70, 109);
            // ws[2615] starts at 1 here, and _MF_PERFORM_346_40 may clear it.
            ws[2615] = 1;
            // The byte at bbr+16 becomes 0x14 when bbo[bbp+27] is nonzero and 0x0c otherwise,
            // while bbs[bbt+16] always gets 0x0c; _MF_PERFORM_346_40 later sets bbp+27 to 0.
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] != 0)
            {
                _MF_LCDATA.bbq[_MF_LCDATA.bbr + 16] = 0x14;
            }
            else
            {
                _MF_LCDATA.bbq[_MF_LCDATA.bbr + 16] = 0x0c;
            }

            _MF_LCDATA.bbs[_MF_LCDATA.bbt + 16] = 0x0c;
            // The OR sets bit 0x10 of the byte at bbr+25 and keeps its other bits: 0x03 becomes
            // 0x13.
            ws[2616] = 0x10;
            byte[] fcd = _MF_LCDATA.bbq;
            int pos = _MF_LCDATA.bbr + 25;
            byte[] buffer = fcd;
            fcd[pos] = (byte)((uint)buffer[pos] | (uint)ws[2616]);
            baj = 0;
            // The 64-bit values at bbr+168 and bbr+184 become bco/bcp and bci/bcj.
            // _MF_PERFORM_346_50 reads bco/bcp as the 256-byte file name, and _MF_PERFORM_346_40
            // reads bci/bcj bytes 6 and 7 as a count, so this happens before those paths run.
            Reference pointer = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8), 0, this);
            _MF_LCDATA.bco = pointer.Bytes;
            _MF_LCDATA.bcp = pointer.Index;
            pointer = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 184, 8), 0, this);
            _MF_LCDATA.bci = pointer.Bytes;
            _MF_LCDATA.bcj = pointer.Index;
            _MF_LCDATA.bcy = null;
            _MF_LCDATA.bda = null;
            _MF_LCDATA.bdc = null;
            _MF_LCDATA.bde = null;
            _MF_LCDATA.bdg = null;
            _MF_LCDATA.bdi = null;
            ws[471] = 0;
            // Bit 0x80 of the level byte at bbp+24 moves into ws[471] and is removed from the
            // byte, so the level tests in _MF_PERFORM_346_40 see only the low seven bits: 130
            // becomes 2 with ws[471] set to 1.
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] >= 128)
            {
                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] = (byte)(_MF_LCDATA.bbo[_MF_LCDATA.bbp + 24] - 128U);
                ws[471] = 1;
            }

            if (!_MF_PERFORM_346_38(ref _MF_LCDATA))
            {
                _MF_PERFORM_346_39(ref _MF_LCDATA);
                // The four bytes at bbr+96 are read big-endian in three shift passes and stored as
                // a 32-bit value at ws 22300; bytes 00 00 10 00 give 4096.
                byte[] source = _MF_LCDATA.bbq;
                pos = _MF_LCDATA.bbr + 96;
                buffer = source;
                int end = pos + 3;
                int length = buffer[pos];
                do
                {
                    int shifted = length << 8;
                    byte[] current = buffer;
                    pos = 1 + pos;
                    length = shifted + current[pos];
                } while (pos != end);

                Comp5.Store32bit(length, ws, 22300);
                Alphanumeric.InitBlock(ws, 30328, 0x20, 1024);
                // bav, bat and bau are tried in that order on the block at bbo/bbp, and the first
                // that holds picks the path; _MF_PERFORM_346_43 runs when none does.
                if (bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
                {
                    if (_MF_PERFORM_346_40(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                else if (bat(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
                {
                    if (_MF_PERFORM_346_41(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                else if (bau(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
                {
                    _MF_PERFORM_346_42(ref _MF_LCDATA);
                }
                else if (_MF_PERFORM_346_43(ref _MF_LCDATA))
                {
                    return true;
                }

                // ws[489] is set only when the byte at bbp+21 is 1 or 3 and ayx is 0. The cursor
                // step below also needs a zero byte at bbp+10 and a false bav before
                // _MF_PERFORM_346_20 runs and the position is read into ws 462.
                ws[489] = 0;
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] == 1 && 0 == ayx || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] == 3 && 0 == ayx)
                {
                    ws[489] = 1;
                }

                azw = 0U;
                Alphanumeric.InitBlock(ws, 22320, 0xff, 8008);
                if (ws[489] != 0 && 0 == _MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] && !bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
                {
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    try
                    {
                        baj = ScreenAPI.CBL_GET_CSR_POS(new Reference(ws, 462, 2, -1744830464));
                    }
                    catch (System.NotImplementedException)
                    {
                        // No screen window in this run unit: no cursor to read; the call ends
                        // as on a screen, and the console goes on where it is.
                        baj = 0;
                    }
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true on every path, so its effect lies only in the calls it makes. When
        /// _MF_PERFORM_346_45 returns false, literal 153 goes to ws 2560 for _MF_PERFORM_346_22,
        /// and the first byte at bbr picks the branch. Above ASCII '1' it tries _MF_PERFORM_346_47,
        /// then _MF_PERFORM_346_48. Otherwise it runs _MF_PERFORM_346_49 and the conversion step.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 465, ws, 2560, 2);
            if (!_MF_PERFORM_346_45(ref _MF_LCDATA))
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 153, ws, 2560, 2);
                _MF_PERFORM_346_22(ref _MF_LCDATA);
                if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] > 0x31)
                {
                    // The two bytes at bbr are saved in ws 360 and put back before
                    // _MF_PERFORM_346_13, which therefore finds the value _MF_PERFORM_346_22 left,
                    // even if the calls between changed it. baj is 1 here, where
                    // _MF_PERFORM_346_115 sets 2.
                    Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr, ws, 360, 2);
                    // Through the && short-circuit, _MF_PERFORM_346_48 runs only when
                    // _MF_PERFORM_346_47 returns false.
                    if (!_MF_PERFORM_346_47(ref _MF_LCDATA) && !_MF_PERFORM_346_48(ref _MF_LCDATA))
                    {
                        Buffer.BlockCopy(ws, 360, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 2);
                        baj = 1;
                        if (!_MF_PERFORM_346_13(ref _MF_LCDATA))
                        {
                        }
                    }
                }
                else
                {
                    // ayq takes the byte at bbr+13 before _MF_PERFORM_346_49 runs, and a true
                    // result from _MF_PERFORM_346_CONVERT ends the method at once.
                    ayq = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 13];
                    _MF_PERFORM_346_49(ref _MF_LCDATA);
                    if (_MF_PERFORM_346_CONVERT(ref _MF_LCDATA))
                    {
                        return true;
                    }

                    rbldsub self = this;
                    byte[] source = _MF_LCDATA.bbq;
                    byte[] buffer;
                    // The eight bytes at bbr+144 are read big-endian into azy before
                    // _MF_PERFORM_346_46 runs.
                    int pos = _MF_LCDATA.bbr + 144;
                    buffer = source;
                    int end = pos + 7;
                    long value = (int)buffer[pos];
                    do
                    {
                        long shifted = value << 8;
                        byte[] current = buffer;
                        pos = 1 + pos;
                        value = shifted + (int)current[pos];
                    } while (pos != end);

                    self.azy = (ulong)value;
                    if (!_MF_PERFORM_346_46(ref _MF_LCDATA))
                    {
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Puts literal 44 into ws 2560 and returns what _MF_PERFORM_346_45 returns.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_48(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 44, ws, 2560, 2);
            if (!_MF_PERFORM_346_45(ref _MF_LCDATA))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Puts literal 44 into ws 2560 like _MF_PERFORM_346_48, but returns the result of
        /// _MF_PERFORM_346_44.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 44, ws, 2560, 2);
            if (!_MF_PERFORM_346_44(ref _MF_LCDATA))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries _MF_PERFORM_346_47, then _MF_PERFORM_346_48. The byte at bbp+33 is set to 1 and
        /// _MF_PERFORM_346_13 runs only when both return false. Always returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_46(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (!_MF_PERFORM_346_47(ref _MF_LCDATA) && !_MF_PERFORM_346_48(ref _MF_LCDATA))
            {
                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 33] = 1;
                if (!_MF_PERFORM_346_13(ref _MF_LCDATA))
                {
                }
            }

            return true;
        }

        /// <summary>
        /// Puts literal 469 into ws 2612 and passes on the result of _MF_PERFORM_346_81.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_84(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 469, ws, 2612, 2);
            if (!_MF_PERFORM_346_81(ref _MF_LCDATA))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works on the block at bbs/bbt in the way _MF_PERFORM_346_3 works on bbq/bbr. Returns
        /// true after the _MF_PERFORM_346_84 path and false after _MF_PERFORM_346_49.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_115(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // When ws 2560 holds literal 471 and the first two bytes at bbt hold literal 473,
            // those bytes become literal 351 before the test below, so that pair is judged by the
            // new value.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 2560, _MF_LITBLOCK, 471, 2) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 473, 2) == 0)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 351, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
            }

            // When the first byte is above ASCII '1' and bav is false, the two bytes are saved in
            // ws 360. If _MF_PERFORM_346_84 returns false, they are restored before
            // _MF_PERFORM_346_13, with baj set to 2.
            if (_MF_LCDATA.bbs[_MF_LCDATA.bbt] > 0x31 && !bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
            {
                Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt, ws, 360, 2);
                if (!_MF_PERFORM_346_84(ref _MF_LCDATA))
                {
                    Buffer.BlockCopy(ws, 360, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
                    baj = 2;
                    if (!_MF_PERFORM_346_13(ref _MF_LCDATA))
                    {
                    }
                }
            }
            else
            {
                // This branch also runs whenever bav holds, whatever the byte at bbt is; ayq takes
                // the byte at bbt+13 before _MF_PERFORM_346_49.
                ayq = _MF_LCDATA.bbs[_MF_LCDATA.bbt + 13];
                _MF_PERFORM_346_49(ref _MF_LCDATA);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs _MF_PERFORM_346_116 and nothing else.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_346_116(ref _MF_LCDATA);
        }
    }
}
