/*
 * Carries out a group of performed paragraphs of GARDELIO that work on a local block passed by
 * reference and on the shared working-storage and literal blocks. _MF_PERFORM_346_183 and
 * _MF_PERFORM_346_180 turn an eight-byte value at working-storage offset 672 into a byte-array
 * reference and zero the area it points to. They then copy a zero-terminated byte string into that
 * area and call _MF_PERFORM_346_184 after placing a four-byte literal at local offset 13760,
 * reading the big-endian value at 14040..14043 after each call. _MF_PERFORM_346_182 fills linkage
 * fields from flag bits in the local block and may call the nested programs MFJXMSG and MFJXABND,
 * whose return codes land in working-storage bytes 15464..15467. _MF_PERFORM_346_149 pads a
 * 260-byte buffer through _MF_PERFORM_346_154 and afterwards reads those same four bytes back into
 * alb, and _MF_PERFORM_346_187 resets marker bytes in a table of 16-byte entries.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Leaves amc at 9 unless the scan below finds a matching entry, in which case it becomes
        /// 0. A two-byte literal is written at local offset 14048 when the value at 14040 exceeds 4
        /// or no area is stored at working-storage offset 672.
        /// </summary>
        private void _MF_PERFORM_346_183(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;

            // Seeds the four bytes at 14040 from literal offset 0, so that when the ma branch
            // below is skipped, the check at 14040 reads this literal and not a value from an
            // earlier run.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14040, _MF_LITBLOCK, 0, 4);
            _MF_LCDATA.amc = 9;
            // A zero eight-byte value at working-storage offset 672 means no area is attached;
            // otherwise it is turned into a byte array and index, and the first 10476 bytes there
            // are zeroed before use.
            if (Comp5.Load64bitU(workingStorage, 672, 8) != (ulong)(0))
            {
                Reference anchor = Reference.GetReference((long)(Comp5.Load64bitU(workingStorage, 672, 8)), 0, this);
                _MF_LCDATA.akk = anchor.Bytes;
                _MF_LCDATA.akl = anchor.Index;
                Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl, (byte)(0), 10476);
            }

            // Runs _MF_PERFORM_346_184 with the literal from offset 754 at 13760 only while ma is
            // not 2; a value of 1 then moves to 2, so a later entry with ma at 2 skips this call.
            if (2 != ma)
            {
                System.Buffer.BlockCopy(_MF_LITBLOCK, 754, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
                _MF_PERFORM_346_184(ref _MF_LCDATA);
                if (1 == ma)
                {
                    ma = 2;
                }
            }

            byte[] statusBlock = _MF_LCDATA._MF_LCBLOCK;
            // Reads bytes 14040..14043 as an unsigned big-endian number; for example 00 00 00 08
            // gives 8, which is above 4 and takes this branch, while 00 00 00 04 does not.
            if ((uint)((((((statusBlock[14040] << 8) + statusBlock[14041]) << 8) + statusBlock[14042]) << 8) + statusBlock[14043]) > 4u)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 758, 2);
            }
            else
                if (Comp5.Load64bitU(workingStorage, 672, 8) == (ulong)(0))
                {
                    // Reached when the value at 14040 is 4 or less but no area is attached at
                    // offset 672, so no scan can run.
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 760, 2);
                }
                else
                {
                    // Blank-fills the 260-byte field at offset 52 of the attached area, so a
                    // string shorter than 260 bytes ends up space-padded.
                    Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl + 52, (byte)(32), 260);

                    byte[] target = _MF_LCDATA.akk;
                    int targetOffset = _MF_LCDATA.akl + 52;
                    int written = 0;
                    byte[] source = _MF_LCDATA.ahz;
                    int sourceOffset = _MF_LCDATA.aia;
                    int length = 0;
                    // Counts source bytes up to the first zero byte, stopping at 260; a source of
                    // 41 42 43 00 gives length 3, and a zero first byte gives 0 and copies
                    // nothing.
                    for (; 0 != source[sourceOffset + length];)
                    {
                        length = 1 + length;
                        if (260 <= length) break;
                    }

                    Alphanumeric.CopyBlock(target, targetOffset + written, _MF_LCDATA.ahz, _MF_LCDATA.aia, length);
                    written = length + written;

                    // Places the literal from offset 762 at 13760 before the first call; later
                    // calls in the loop use the literal from offset 766 instead.
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 762, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
                    _MF_PERFORM_346_184(ref _MF_LCDATA);
                    while (true)
                    {
                        // The local block is reread after each call, and the loop ends as soon as
                        // the value at 14040..14043 goes above 4.
                        statusBlock = _MF_LCDATA._MF_LCBLOCK;
                        if ((uint)((((((statusBlock[14040] << 8) + statusBlock[14041]) << 8) + statusBlock[14042]) << 8) + statusBlock[14043]) > 4u)
                        {
                            break;
                        }

                        // Only an entry whose byte at offset 409 equals 67 is checked, and the
                        // loop stops at the first such entry whether or not its numbers match.
                        if (_MF_LCDATA.akk[_MF_LCDATA.akl + 409] == 67)
                        {
                            uint jobNumber = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14148, 4);
                            // Compares the four-byte value at local offset 14148 with the
                            // big-endian 16-bit number at bytes 470..471 of the area; for example
                            // 01 F4 gives 500.
                            int storedNumber = (_MF_LCDATA.akk[_MF_LCDATA.akl + 470] << 8) + _MF_LCDATA.akk[_MF_LCDATA.akl + 471];
                            if ((int)jobNumber == storedNumber)
                            {
                                uint currentNumber = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14148, 4);
                                int storedSequence = (_MF_LCDATA.akk[_MF_LCDATA.akl + 472] << 8) + _MF_LCDATA.akk[_MF_LCDATA.akl + 473];
                                // amc becomes 0 only if that value is also at least the 16-bit
                                // number at bytes 472..473; with 500 at 14148 and 01 F0 (496)
                                // stored, the test passes.
                                if (currentNumber >= (uint)storedSequence)
                                {
                                    _MF_LCDATA.amc = 0;
                                }
                            }

                            break;
                        }

                        // Entries without 67 at offset 409 advance the scan with the literal from
                        // offset 766.
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 766, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
                        _MF_PERFORM_346_184(ref _MF_LCDATA);
                    }
                }
        }



        /// <summary>
        /// Fills linkage fields at offsets 146, 154..160 and 168 from the byte at ahx+5 and flag
        /// bits in local bytes 14212..14228, and may in turn update bit 128 of 14228 and bit 64 of
        /// 14212.
        /// </summary>
        private void _MF_PERFORM_346_182(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // Under ye, the four bytes at linkage offset 146 get the literal from 770 when the
            // byte at ahx+5 is 2 or 3 or local byte 14217 is 15 or 16, and the one from 774 in
            // every other case.
            if (ye(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
            {
                if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 3 || _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 2 || _MF_LCDATA._MF_LCBLOCK[14217] == 15 || _MF_LCDATA._MF_LCBLOCK[14217] == 16)
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 770, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 146, 4);
                }
                else
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 774, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 146, 4);
                }
            }

            if (yi(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
            {
                // Keeps only bits 32 and 64 of byte 14228, so byte 76 can be 0, 32, 64 or 96; 0
                // and 64 are tested below, and 32 or 96 fall into the last pair of branches.
                _MF_LCDATA._MF_LCBLOCK[76] = (byte)(_MF_LCDATA._MF_LCBLOCK[14228] & 96u);
                // The literal for linkage offset 160 is picked in order: ahx+5 of 0, 2 or 3 first,
                // then 14217 of 15 or 16, then byte 76 together with whether byte 14214 is zero.
                if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 0)
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 778, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                }
                else
                {
                    if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 2)
                    {
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 782, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                    }
                    else
                        if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 3)
                        {
                            System.Buffer.BlockCopy(_MF_LITBLOCK, 786, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                        }
                        else
                            if (_MF_LCDATA._MF_LCBLOCK[14217] == 15 || _MF_LCDATA._MF_LCBLOCK[14217] == 16)
                            {
                                System.Buffer.BlockCopy(_MF_LITBLOCK, 790, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                            }
                            else
                                if (_MF_LCDATA._MF_LCBLOCK[76] == 0)
                                {
                                    if (_MF_LCDATA._MF_LCBLOCK[14214] == 0)
                                    {
                                        System.Buffer.BlockCopy(_MF_LITBLOCK, 731, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                                    }
                                    else
                                    {
                                        System.Buffer.BlockCopy(_MF_LITBLOCK, 745, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                                    }
                                }
                                else
                                    if (_MF_LCDATA._MF_LCBLOCK[76] == 64)
                                    {
                                        if (_MF_LCDATA._MF_LCBLOCK[14214] == 0)
                                        {
                                            System.Buffer.BlockCopy(_MF_LITBLOCK, 794, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                                        }
                                        else
                                        {
                                            System.Buffer.BlockCopy(_MF_LITBLOCK, 798, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                                        }
                                    }
                                    else
                                        if (_MF_LCDATA._MF_LCBLOCK[14214] == 0)
                                        {
                                            System.Buffer.BlockCopy(_MF_LITBLOCK, 802, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                                        }
                                        else
                                        {
                                            System.Buffer.BlockCopy(_MF_LITBLOCK, 806, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 160, 4);
                                        }
                }
            }

            // Runs only while the two-byte field at linkage offset 154 is zero and local byte 369
            // is nonzero. With 10 at 14148 and byte 75 nonzero, offset 154 becomes 11 and is
            // copied to 158. Then 156 also gets 11 if 14214 or ahx+5 is zero; otherwise 154 rises
            // to 15 and 156 keeps the low 16 bits from 14144.
            if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154, 2) == 0 && _MF_LCDATA._MF_LCBLOCK[369] > 0)
            {
                Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14144, 4)), _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 156);
                Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14148, 4)), _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154);
                // Must run after 154 is loaded and before the increment, since it sets byte 75,
                // which decides the increment.
                _MF_PERFORM_346_181(ref _MF_LCDATA);
                if (_MF_LCDATA._MF_LCBLOCK[75] != 0)
                {
                    Comp5.Store16bit((short)(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154, 2) + 1), _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154);
                }

                System.Buffer.BlockCopy(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 158, 2);
                if (_MF_LCDATA._MF_LCBLOCK[14214] == 0 || _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 0)
                {
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 156, 2);
                }
                else
                {
                    Comp5.Store16bit((short)(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154, 2) + 4), _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 154);
                }
            }

            // Byte 168 may be set to 'A' here and then overwritten just below when neither yj nor
            // yk holds.
            if (yh(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
            {
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 168] = (byte)'A';
            }

            if (!yj(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB) && !yk(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
            {
                // With neither yj nor yk, bit 128 of byte 14228 picks 'A' when clear and 'E' when
                // set.
                if ((_MF_LCDATA._MF_LCBLOCK[14228] & 128) == 0)
                {
                    _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 168] = (byte)'A';
                }
                else
                {
                    _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 168] = (byte)'E';
                }
            }

            // Runs when bit 128 of 14228 is set and yk holds, or when it is clear and yj holds.
            if ((_MF_LCDATA._MF_LCBLOCK[14228] & 128) != 0 && yk(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB) || (_MF_LCDATA._MF_LCBLOCK[14228] & 128) == 0 && yj(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
            {
                // Linkage byte 126 equal to 128, or the eight-byte field at offset 16 matching one
                // of the literals at 664, 810 or 817, leads to setting bit 64 of 14212; otherwise
                // the checks below decide.
                if (_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 126] == 128 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 664, 8, 6) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 810, 8, 7) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 817, 8, 6) == 0)
                {
                    // Only a literal match, not byte 126 alone, rewrites bit 128 of 14228: it is
                    // set under yj and cleared otherwise, since the mask 4294967167 is all ones
                    // except that bit.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 664, 8, 6) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 810, 8, 7) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, _MF_LITBLOCK, 817, 8, 6) == 0)
                    {
                        if (yj(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
                        {
                            _MF_LCDATA._MF_LCBLOCK[14228] = (byte)(_MF_LCDATA._MF_LCBLOCK[14228] | 128);
                        }
                        else
                        {
                            _MF_LCDATA._MF_LCBLOCK[14228] = (byte)(_MF_LCDATA._MF_LCBLOCK[14228] & 4294967167u);
                        }
                    }

                    _MF_LCDATA._MF_LCBLOCK[14212] = (byte)(_MF_LCDATA._MF_LCBLOCK[14212] | 64);
                }
                else
                    if (workingStorage[750] != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 60, _MF_LITBLOCK, 823, 3, 3) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 60, _MF_LITBLOCK, 826, 3, 3) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 60, _MF_LITBLOCK, 829, 3, 3) != 0)
                    {
                        // Reached only when working-storage byte 750 is nonzero and the three-byte
                        // field at linkage offset 60 differs from all three literals at 823, 826
                        // and 829; bit 64 of 14212 is then left as it was.
                        _MF_LCDATA.amk = 64u;
                        // Moves the 61-byte literal from offset 832 into the 64-byte field at
                        // 13296, which the first call receives by reference.
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 832, _MF_LCDATA._MF_LCBLOCK, 13296, 61, 64);
                        _MF_LCDATA.aml = 0u;
                        _MF_LCDATA.ami = 1u;
                        _MF_LCDATA.amj = 19u;

                        object[] arguments = new object[3];
                        NestedProgram nested = _MF_NESTED_1;
                        uint callFlags = 0;
                        string messageProgram = "MFJXMSG";
                        arguments[0] = _MF_LCDATA.aml;
                        arguments[1] = _MF_LCDATA.amk;
                        arguments[2] = new Reference(_MF_LCDATA._MF_LCBLOCK, 13296, 64, -1744830464);
                        // Calls the nested program MFJXMSG with aml of 0, amk of 64 and the field
                        // at 13296, then MFJXABND with ami of 1 and amj of 19.
                        int messageResult = (int)Control.Call(nested, callFlags, messageProgram, arguments, this);
                        byte[] result;
                        (result = workingStorage)[15467] = (byte)(messageResult);
                        result[15466] = (byte)(messageResult >>= 8);
                        result[15465] = (byte)(messageResult >>= 8);
                        result[15464] = (byte)(messageResult >>= 8);

                        arguments = new object[2];
                        NestedProgram abendNested = _MF_NESTED_1;
                        uint abendFlags = 0;
                        string abendProgram = "MFJXABND";
                        arguments[0] = _MF_LCDATA.ami;
                        arguments[1] = _MF_LCDATA.amj;
                        int abendResult = (int)Control.Call(abendNested, abendFlags, abendProgram, arguments, this);
                        (result = workingStorage)[15467] = (byte)(abendResult);
                        result[15466] = (byte)(abendResult >>= 8);
                        result[15465] = (byte)(abendResult >>= 8);
                        result[15464] = (byte)(abendResult >>= 8);
                    }
                    else
                    {
                        // Clears bit 64 of 14212, since 4294967231 masks out only that bit.
                        _MF_LCDATA._MF_LCBLOCK[14212] = (byte)(_MF_LCDATA._MF_LCBLOCK[14212] & 4294967231u);
                    }
            }
        }



        /// <summary>
        /// Sets byte 75 to bits 32 and 64 of byte 14228 when bit 16 there is set, and to 0
        /// otherwise; for example 14228 of 112 gives 96, and 96 alone gives 0.
        /// </summary>
        private void _MF_PERFORM_346_181(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;

            _MF_LCDATA._MF_LCBLOCK[75] = 0;
            if ((_MF_LCDATA._MF_LCBLOCK[14228] & 16) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[75] = (byte)(_MF_LCDATA._MF_LCBLOCK[14228] & 96u);
            }
        }



        /// <summary>
        /// Attaches and zeroes the area at working-storage offset 672, or runs _MF_PERFORM_346_192
        /// when none is stored, then runs one lookup through _MF_PERFORM_346_184 with the literal
        /// from offset 762.
        /// </summary>
        private void _MF_PERFORM_346_180(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;

            if (Comp5.Load64bitU(workingStorage, 672, 8) != (ulong)(0))
            {
                Reference anchor = Reference.GetReference((long)(Comp5.Load64bitU(workingStorage, 672, 8)), 0, this);
                _MF_LCDATA.akk = anchor.Bytes;
                _MF_LCDATA.akl = anchor.Index;
                Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl, (byte)(0), 10476);
            }
            else
            {
                _MF_PERFORM_346_192(ref _MF_LCDATA);
            }
            // Offset 672 is read again here, after _MF_PERFORM_346_192 may have run; when it is
            // still zero and bytes 14040..14043 equal the literal at 647, only the two-byte
            // literal from 760 goes to 14048 and no lookup runs.
            if (Comp5.Load64bitU(workingStorage, 672, 8) == (ulong)(0) && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14040, _MF_LITBLOCK, 647, 4) == 0)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 760, 2);
            }
            else
            {
                // Moves ma from 1 to 2 before the call, whereas _MF_PERFORM_346_183 does so only
                // after its own call to _MF_PERFORM_346_184.
                if (1 == ma)
                {
                    ma = 2;
                }

                Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl + 52, (byte)(32), 260);

                byte[] target = _MF_LCDATA.akk;
                int targetOffset = _MF_LCDATA.akl + 52;
                int written = 0;
                byte[] source = _MF_LCDATA.ahz;
                int sourceOffset = _MF_LCDATA.aia;
                int length = 0;
                // Same bounded scan as in _MF_PERFORM_346_183: length stops at the first zero byte
                // or at 260.
                for (; 0 != source[sourceOffset + length];)
                {
                    length = 1 + length;
                    if (260 <= length) break;
                }

                Alphanumeric.CopyBlock(target, targetOffset + written, _MF_LCDATA.ahz, _MF_LCDATA.aia, length);
                written = length + written;

                System.Buffer.BlockCopy(_MF_LITBLOCK, 762, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
                _MF_PERFORM_346_184(ref _MF_LCDATA);
                byte[] statusBlock = _MF_LCDATA._MF_LCBLOCK;
                // The two-byte literal from 658 goes to local offset 368 only if the value at
                // 14040 is 4 or less and byte 418 of the area equals 49; this also writes byte
                // 369, which _MF_PERFORM_346_182 checks before filling offsets 154..158.
                if ((uint)((((((statusBlock[14040] << 8) + statusBlock[14041]) << 8) + statusBlock[14042]) << 8) + statusBlock[14043]) <= 4u && _MF_LCDATA.akk[_MF_LCDATA.akl + 418] == 49)
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 658, _MF_LCDATA._MF_LCBLOCK, 368, 2);
                }
            }
        }



        /// <summary>
        /// Space-fills the 260-byte buffer at local offset 968 from index alb to its end and
        /// records the count, 260 minus alb, at offset 44; for example alb of 100 stores 160 and
        /// blanks bytes 1068..1227. With alb of 260 or more nothing is written, offset 44 included.
        /// </summary>
        private void _MF_PERFORM_346_154(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;

            if (_MF_LCDATA.alb < 260u)
            {
                Comp5.Store32bit(260, _MF_LCDATA._MF_LCBLOCK, 44);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - _MF_LCDATA.alb), _MF_LCDATA._MF_LCBLOCK, 44);

                byte[] block = _MF_LCDATA._MF_LCBLOCK;
                // The +1 and -1 cancel, so the index is alb itself.
                int position = ((int)(_MF_LCDATA.alb)) + 1 - 1;
                Alphanumeric.InitBlock(block, 968 + position, (byte)(32), (int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)));
            }
        }



        /// <summary>
        /// Pads the buffer through _MF_PERFORM_346_154, writes a zero byte at index alb, stores alb
        /// at local offset 24, sets byte 76 to 1 and runs _MF_PERFORM_346_158.
        /// </summary>
        private void _MF_PERFORM_346_149(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;

            _MF_PERFORM_346_154(ref _MF_LCDATA);
            byte[] block = _MF_LCDATA._MF_LCBLOCK;
            int position = ((int)(_MF_LCDATA.alb)) + 1 - 1;
            block[968 + position] = 0;
            Comp5.Store32bit((int)(_MF_LCDATA.alb), _MF_LCDATA._MF_LCBLOCK, 24);
            _MF_LCDATA._MF_LCBLOCK[76] = 1;
            _MF_PERFORM_346_158(ref _MF_LCDATA);
            // alb is then replaced by the signed big-endian number in working-storage bytes
            // 15464..15467, where _MF_PERFORM_346_182 stores call results; the sbyte cast
            // sign-extends, so FF FF FF FF gives 4294967295.
            _MF_LCDATA.alb = (uint)((((((sbyte)workingStorage[15464] << 8) + workingStorage[15465]) << 8) + workingStorage[15466] << 8) + workingStorage[15467]);
        }



        /// <summary>
        /// Walks entries 1 to the count byte of the current 368-byte row in ajd, where the row
        /// number is the one-based value at local offset 388, and changes a leading 255 in each
        /// 16-byte aix entry to 0.
        /// </summary>
        private void _MF_PERFORM_346_187(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;

            _MF_LCDATA.amd = 1u;
            // With 2 at offset 388 the count is read at aje+87+368; a count of 3 visits aix
            // offsets aiy, aiy+16 and aiy+32, and a count of 0 skips the loop.
            for (; _MF_LCDATA.amd <= _MF_LCDATA.ajd[_MF_LCDATA.aje + 87 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368];)
            {
                if (_MF_LCDATA.aix[_MF_LCDATA.aiy + ((int)_MF_LCDATA.amd - 1) * 16] == 255)
                {
                    _MF_LCDATA.aix[_MF_LCDATA.aiy + ((int)_MF_LCDATA.amd - 1) * 16] = 0;
                }

                _MF_LCDATA.amd = _MF_LCDATA.amd + 1u;
            }
        }
    }
}
