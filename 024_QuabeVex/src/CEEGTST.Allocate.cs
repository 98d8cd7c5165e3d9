/*
 * Works out a memory size from a table entry and a requested size, gets that much memory through
 * CBL_ALLOC_MEM with the pointer landing at offset 1432 of the working block, then registers the
 * block through CBL_MF_REGISTER_MEM. If registration returns nonzero, the block is freed and the
 * pointer zeroed. When heapId matches the literal at 1208, the 4-byte values at leExternal+726 and
 * +730 are saved into wf and wg before one of them is raised to the new size, and both are written
 * back on either nonzero path. Each nonzero path also writes fixed bytes into the _MF_LINK_FC
 * area. Between steps, when the flag word at 332 and the word at 328 allow it, a text line is
 * built in the 1000-byte area at 1672 and handed to _MF_PERFORM_169_4.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class CEEGTST: IObjectControl
   {
    /// <summary>
    /// Uses the fields vo (size), vp (call status), wf and wg (saved values) and wl and wm. On the
    /// path where both calls return zero, vo holds the size used and offset 1432 holds the pointer
    /// from CBL_ALLOC_MEM.
    /// </summary>
    [SpecialName]
    void _MF_PERFORM_169_13(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Occurrence refers to the same array as _MF_WSBLOCK, so writes through either name land
        // in the same bytes; the 1672 text area is filled through one name and appended to through
        // the other.
        Byte[] Occurrence = _MF_WSBLOCK;

            int byte_0;

            // The 2-byte value at 813 is a 1-based subscript into 24-byte entries, so only stored
            // values 1 to 999 pass. Example: a stored 3 gives index 2, so the entry's words sit at
            // 873, 877 and 883 past leExternalOffset. A stored 0 or 1000 throws. The same read and
            // check are repeated before every table access below.
            byte_0 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 813), 2) - 1;
            if(byte_0 >= 999 || byte_0 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            // The entry's word at 835 picks the source of the base size. When it is zero, the word
            // at 825 and the display fields at 694 or 670 are used; otherwise the word at 829 and
            // the display fields at 702 or 678.
            if(Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 835 + byte_0 * 24, 4) == 0)
            {
                byte_0 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 813), 2) - 1;
                if(byte_0 >= 999 || byte_0 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }

                // A positive entry value overrides the fallback. Zero falls through to an 8-byte
                // display field chosen by isLocationOne().
                if(Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 825 + byte_0 * 24, 4) > 0)
                {
                    byte_0 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 813), 2) - 1;
                    if(byte_0 >= 999 || byte_0 < 0)
                    {
                        throw new COBOLSubscriptOverflowException();
                    }

                    // The positive entry value itself becomes the base size in vo.
                    vo = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 825 + byte_0 * 24, 4);
                }

                else
                if(isLocationOne())
                {
                    vo = (uint)Display.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 694), 8);
                }

                else
                {
                    vo = (uint)Display.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 670), 8);
                }
            }

            else
            {
                byte_0 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 813), 2) - 1;
                if(byte_0 >= 999 || byte_0 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }

                // The structure matches the zero branch above, with the entry word at 829 and the
                // 8-byte display fields at 702 and 678.
                if(Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 829 + byte_0 * 24, 4) > 0)
                {
                    byte_0 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 813), 2) - 1;
                    if(byte_0 >= 999 || byte_0 < 0)
                    {
                        throw new COBOLSubscriptOverflowException();
                    }

                    vo = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 829 + byte_0 * 24, 4);
                }

                else
                if(isLocationOne())
                {
                    vo = (uint)Display.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 702), 8);
                }

                else
                {
                    vo = (uint)Display.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 678), 8);
                }
            }

            int int_0;
            int int_2;
            int int_16;

            // Reads the requested size as a 4-byte big-endian signed number. Only the first byte
            // is sign-extended through sbyte; the other three are added unsigned. Bytes 00 00 01
            // 2C give 300, and FF FF FF FF give -1.
            Byte[] return_intermediate_0 = _MF_LCDATA.size;
            byte_0 = _MF_LCDATA.sizeOffset;
            {
                Byte[] byte_1;
                int int_1;
                byte_1 = return_intermediate_0;
                int_1 = byte_0 + 3;
                int_0 = (sbyte)byte_1[byte_0]; do
                {
                    int_0 = (int_0 * 256) + byte_1[++byte_0];
                }
                while(byte_0 != int_1);
            }

            // Rounding happens only when vo is nonnegative as an int and the request is larger. A
            // request that is zero, negative or not above vo leaves the base size as it is.
            if((int)vo < 0)
            {

            }

            else
            if(int_0 > (int)vo)
            {
                // Rounds the request up to a multiple of 8. A request of 13 gives vq 1 and
                // remainder 5, so vq becomes 2 and vo becomes 16. A request of 16 gives vq 2 and
                // remainder 0, so vo stays 16.
                vq = (uint)(int_0 / 8);
                rem_00012223 = (ushort)(int_0 - vq * 8);
                if(rem_00012223 != 0)
                {
                    vq = vq + 1;
                }

                vo = (uint)(8L * vq);
            }

            uint uint_0;

            // Stores vo big-endian at 1448..1451, with the lowest byte going to 1451. This is the
            // size field passed by reference to CBL_MF_REGISTER_MEM, and the text lines rebuild it
            // from there, so it must be written before both.
            uint_0 = vo;
            {
                Byte[] byte_2;
                byte_2 = Occurrence;
                int_2 = (int)uint_0;
                byte_2[1451] = (byte)int_2;

                int_2 = int_2 >> 8;
                byte_2[1450] = (byte)int_2;

                int_2 = int_2 >> 8;
                byte_2[1449] = (byte)int_2;

                int_2 = int_2 >> 8;
                byte_2[1448] = (byte)int_2;
            }

            // When heapId matches the literal at 1208, the values at 726 and 730 are copied into
            // wf and wg before either can be raised below. This lets both nonzero paths write the
            // old values back.
            if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.heapId, _MF_LCDATA.heapIdOffset, _MF_LITBLOCK, 1208, 4) == 0)
            {
                byte_0 = _MF_LCDATA.leExternalOffset + 726;
                {
                    Byte[] byte_23;
                    byte_23 = _MF_LCDATA.leExternal;
                    int int_38;
                    int_38 = byte_0 + 3;
                    int int_39;
                    // Here the first byte is not sign-extended, unlike the size read above. The
                    // int can wrap, but the uint cast keeps the same 32-bit pattern.
                    int_39 = byte_23[byte_0]; do
                    {
                        int_39 = (int_39 * 256) + byte_23[++byte_0];
                    }
                    while(byte_0 != int_38);
                    wf = (uint)int_39;
                }
                byte_0 = _MF_LCDATA.leExternalOffset + 730;
                {
                    Byte[] byte_24;
                    byte_24 = _MF_LCDATA.leExternal;
                    int int_40;
                    int_40 = byte_0 + 3;
                    int int_41;
                    int_41 = byte_24[byte_0]; do
                    {
                        int_41 = (int_41 * 256) + byte_24[++byte_0];
                    }
                    while(byte_0 != int_40);
                    wg = (uint)int_41;
                }
                byte_0 = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 813), 2) - 1;
                if(byte_0 >= 999 || byte_0 < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }

                // The same entry word at 835 decides which value may be raised: zero means the one
                // at 726, nonzero the one at 730. A raise happens only when vo is larger in an
                // unsigned compare, so the stored value keeps the maximum. Example: a stored 64
                // with vo 128 becomes 128, while a stored 256 is left alone.
                if(Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 835 + byte_0 * 24, 4) == 0)
                {
                    byte_0 = _MF_LCDATA.leExternalOffset + 726;
                    uint_0 = vo;
                    {
                        int int_3;

                        Byte[] return_intermediate_1 = _MF_LCDATA.leExternal;
                        int int_4;

                        Byte[] return_intermediate_2 = _MF_LCDATA.leExternal;
                        int_3 = byte_0 + 3;
                        int_4 = return_intermediate_2[byte_0]; do
                        {
                            int_4 = int_4 * 256;
                            int_4 = int_4 + return_intermediate_1[++byte_0];
                        }
                        while(byte_0 != int_3);

                        if(uint_0 > (uint)int_4)
                        {
                            byte_0 = _MF_LCDATA.leExternalOffset + 726;
                            uint_0 = vo;
                            {
                                int int_5;
                                Byte[] byte_4;
                                byte_4 = _MF_LCDATA.leExternal;

                                // Writes uint_0 big-endian by stepping from byte_0+4 down to
                                // byte_0 and shifting 8 bits on each pass. For 128, the bytes
                                // become 00 00 00 80.
                                int_5 = byte_0 + 4;
                                int uint_1;
                                uint_1 = (int)uint_0;
                                do
                                {
                                    Byte[] byte_5;
                                    byte_5 = byte_4;
                                    int_5 = int_5 - 1;
                                    int int_6;
                                    int_6 = int_5;
                                    int int_7;
                                    int_7 = uint_1;
                                    uint_1 = uint_1 >> 8;
                                    byte_5[int_6] = (byte)int_7;
                                }
                                while(int_5 != byte_0);
                            }
                        }
                    }
                }

                else
                {
                    // Mirrors the branch above for the value at 730, using the same unsigned
                    // compare and big-endian store.
                    byte_0 = _MF_LCDATA.leExternalOffset + 730;
                    uint_0 = vo;
                    {
                        int int_8;

                        Byte[] return_intermediate_3 = _MF_LCDATA.leExternal;
                        int int_9;

                        Byte[] return_intermediate_4 = _MF_LCDATA.leExternal;
                        int_8 = byte_0 + 3;
                        int_9 = return_intermediate_4[byte_0]; do
                        {
                            int_9 = int_9 * 256;
                            int_9 = int_9 + return_intermediate_3[++byte_0];
                        }
                        while(byte_0 != int_8);

                        if(uint_0 > (uint)int_9)
                        {
                            byte_0 = _MF_LCDATA.leExternalOffset + 730;
                            uint_0 = vo;
                            {
                                int int_10;
                                Byte[] byte_7;
                                byte_7 = _MF_LCDATA.leExternal;

                                int_10 = byte_0 + 4;
                                int int_11;
                                int_11 = (int)uint_0;
                                do
                                {
                                    Byte[] byte_8;
                                    byte_8 = byte_7;
                                    int_10 = int_10 - 1;
                                    int int_12;
                                    int_12 = int_10;
                                    int int_13;
                                    int_13 = int_11;
                                    int_11 = int_11 >> 8;
                                    byte_8[int_12] = (byte)int_13;
                                }
                                while(int_10 != byte_0);
                            }
                        }
                    }
                }
            }

            // This text is built only when bit 128 of the word at 332 is set and the word at 328
            // is zero; the test 0u >= x holds only for x equal to 0. Every text block below uses
            // the same test.
            if((128u & Comp5.Load32bitU(Occurrence, 332, 4)) != 0 && 0u >= Comp5.Load32bitU(Occurrence, 328, 4))
            {
                // wl differs by stage: 20 around the allocation call, 22 around registration and
                // 21 around freeing.
                wm = 0u;
                wl = 20u;
                // Filling the 1000 bytes at 1672 with byte 64 first stops text from an earlier
                // line from trailing the new one.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
                // The modulo keeps the value within the nine digits of the edited field. For
                // example, 1234567890 is shown as 234567890.
                Edited.Store32bitNumericEditedE((int)vo % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                Edited.Store32bitNumericEditedE((int)flags_0001200D % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                // Copies the pointer word at 1432 to 2772 before _MF_PERFORM_169_3 runs. Before
                // allocation, this is whatever 1432 already held.
                Comp5.Store32bit((int)Comp5.Load32bitU(Occurrence, 1432, 4), Occurrence, 2772);
                _MF_PERFORM_169_3(ref _MF_LCDATA);

                // Pieces are appended with int_0 as the running offset and int_2 as the last
                // length. Here the pieces start at 0, 14, 23, 31 and 40, and the text from 2672
                // goes at offset 52.
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = 0)), _MF_LITBLOCK, 1216, (int_2 = 14));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 996, (int_2 = 9));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 1230, (int_2 = 8));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1005, (int_2 = 9));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 954, (int_2 = 12));
                int int_14;

                int_0 = int_2 + int_0;
                {
                    Byte[] byte_9;
                    int int_15;
                    int_15 = 2672;
                    byte_9 = Occurrence;
                    // Measures the text at 2672 by counting bytes up to the first byte 64, with a
                    // cap of 100. A field with no byte 64 is copied at its full 100 bytes.
                    int_14 = 0; do
                    {
                        if(64 == byte_9[int_15 + int_14])
                        {
                            break;
                        }

                        int_14 = 1 + int_14;
                    }
                    while(100 > int_14);
                }
                Alphanumeric.CopyBlock(Occurrence, 1672 + int_0, Occurrence, 2672, (int_2 = int_14));
                int_0 = int_2 + int_0;
                _MF_PERFORM_169_4(ref _MF_LCDATA);
            }

            // CBL_ALLOC_MEM gets a reference to 1432 to receive the pointer, with size vo and the
            // flags value. Its status goes to vp: zero leads on to registration, and nonzero takes
            // the restore path below.
            vp = (uint)MemoryAPI.CBL_ALLOC_MEM(new Reference(Occurrence, 1432, 4, -1627389952), vo, flags_0001200D);
            if((128u & Comp5.Load32bitU(Occurrence, 332, 4)) != 0 && 0u >= Comp5.Load32bitU(Occurrence, 328, 4))
            {
                wm = 0u;
                wl = 20u;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
                // The status is stored as nine digits at 1058, and ten bytes from 1058 are
                // appended below.
                Display.Store32bitLSE((int)vp % 1000000000, _MF_WSBLOCK, 1058, 9);
                Edited.Store32bitNumericEditedE((int)vo % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                Edited.Store32bitNumericEditedE((int)flags_0001200D % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                Comp5.Store32bit((int)Comp5.Load32bitU(Occurrence, 1432, 4), Occurrence, 2772);
                _MF_PERFORM_169_3(ref _MF_LCDATA);

                // Here the offsets run 0, 15, 25, 32, 41, 49 and 58, so the text from 2672 lands
                // at offset 70.
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = 0)), _MF_LITBLOCK, 1238, (int_2 = 15));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1058, (int_2 = 10));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 947, (int_2 = 7));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 996, (int_2 = 9));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 1230, (int_2 = 8));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1005, (int_2 = 9));
                Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 954, (int_2 = 12));

                int_0 = int_2 + int_0;
                {
                    Byte[] byte_10;
                    int int_17;
                    int_17 = 2672;
                    byte_10 = Occurrence;
                    int_16 = 0; do
                    {
                        if(64 == byte_10[int_17 + int_16])
                        {
                            break;
                        }

                        int_16 = 1 + int_16;
                    }
                    while(100 > int_16);
                }
                Alphanumeric.CopyBlock(Occurrence, 1672 + int_0, Occurrence, 2672, (int_2 = int_16));
                int_0 = int_2 + int_0;
                _MF_PERFORM_169_4(ref _MF_LCDATA);
            }

            // A nonzero status from CBL_ALLOC_MEM skips registration. If heapId matched, the
            // values at 726 and 730 are written back from wf and wg, undoing any raise made above.
            if(0u != vp)
            {
                if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.heapId, _MF_LCDATA.heapIdOffset, _MF_LITBLOCK, 1208, 4) == 0)
                {
                    byte_0 = _MF_LCDATA.leExternalOffset + 726;
                    uint_0 = wf;
                    {
                        int int_18;
                        Byte[] byte_11;
                        byte_11 = _MF_LCDATA.leExternal;

                        int_18 = byte_0 + 4;
                        int int_19;
                        int_19 = (int)uint_0;
                        do
                        {
                            Byte[] byte_12;
                            byte_12 = byte_11;
                            int_18 = int_18 - 1;
                            int int_20;
                            int_20 = int_18;
                            int int_21;
                            int_21 = int_19;
                            int_19 = int_19 >> 8;
                            byte_12[int_20] = (byte)int_21;
                        }
                        while(int_18 != byte_0);
                    }
                    byte_0 = _MF_LCDATA.leExternalOffset + 730;
                    uint_0 = wg;
                    {
                        int int_22;
                        Byte[] byte_13;
                        byte_13 = _MF_LCDATA.leExternal;

                        int_22 = byte_0 + 4;
                        int int_23;
                        int_23 = (int)uint_0;
                        do
                        {
                            Byte[] byte_14;
                            byte_14 = byte_13;
                            int_22 = int_22 - 1;
                            int int_24;
                            int_24 = int_22;
                            int int_25;
                            int_25 = int_23;
                            int_23 = int_23 >> 8;
                            byte_14[int_24] = (byte)int_25;
                        }
                        while(int_22 != byte_0);
                    }
                }

                // Sets fixed bytes in the link area at _MF_LNKO_FC: two literal bytes at +0, two
                // at +2, byte 89 at +4 and three literal bytes at +5. The same pattern closes the
                // registration-failure path.
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1253, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1255, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)89;
            }

            else
            {
                // Puts the 2-byte value at 1456 that is passed to the registration call.
                // isLocationOne() chooses which literal is used.
                if(isLocationOne())
                {
                    Alphanumeric.CopyBlock(Occurrence, 1456, _MF_LITBLOCK, 1260, 2);
                }

                else
                {
                    Alphanumeric.CopyBlock(Occurrence, 1456, _MF_LITBLOCK, 1262, 2);
                }

                if((128u & Comp5.Load32bitU(Occurrence, 332, 4)) != 0 && 0u >= Comp5.Load32bitU(Occurrence, 328, 4))
                {
                    wm = 0u;
                    wl = 22u;
                    Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
                    // Rebuilds the size from 1448..1451 big-endian, so bytes 00 00 00 80 show as
                    // 128. The 2-byte value at 1456 is shown modulo 10000 in the 4-character field
                    // at 1050. The word at 1440 is formatted only after _MF_PERFORM_169_3 has run.
                    Edited.Store32bitNumericEditedE((((((Occurrence[1448] * 256) + Occurrence[1449]) * 256) + Occurrence[1450]) * 256 + Occurrence[1451]) % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE(((Occurrence[1456] * 256) + Occurrence[1457]) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
                    Comp5.Store32bit((int)Comp5.Load32bitU(Occurrence, 1432, 4), Occurrence, 2772);
                    _MF_PERFORM_169_3(ref _MF_LCDATA);
                    Edited.Store32bitNumericEditedE((((((Occurrence[1440] * 256) + Occurrence[1441]) * 256) + Occurrence[1442]) * 256 + Occurrence[1443]) % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);

                    // This line starts with a 13-byte literal followed by the scanned text from
                    // 2672. The offsets of every later piece therefore depend on the length that
                    // scan finds.
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = 0)), _MF_LITBLOCK, 1264, (int_2 = 13));
                    int_0 = int_2 + int_0;
                    {
                        Byte[] byte_15;
                        int int_26;
                        int_26 = 2672;
                        byte_15 = Occurrence;
                        int_16 = 0; do
                        {
                            if(64 == byte_15[int_26 + int_16])
                            {
                                break;
                            }

                            int_16 = 1 + int_16;
                        }
                        while(100 > int_16);
                    }
                    Alphanumeric.CopyBlock(Occurrence, 1672 + int_0, Occurrence, 2672, (int_2 = int_16));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 947, (int_2 = 7));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 996, (int_2 = 9));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 1230, (int_2 = 8));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1050, (int_2 = 4));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 1277, (int_2 = 18));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1005, (int_2 = 9));
                    _MF_PERFORM_169_4(ref _MF_LCDATA);
                }

                // CBL_MF_REGISTER_MEM takes references to the pointer at 1432, the size at 1448,
                // the 2-byte value at 1456 and the word at 1440. This is why the stores at 1448
                // and 1456 must come before this call.
                vp = (uint)MfpmAPI.CBL_MF_REGISTER_MEM(new Reference(Occurrence, 1432, 4, -1627389952), new Reference(Occurrence, 1448, 4, 168345603), new Reference(Occurrence, 1456, 2, 168017921), new Reference(Occurrence, 1440, 4, 34127875));
                if((128u & Comp5.Load32bitU(Occurrence, 332, 4)) != 0 && 0u >= Comp5.Load32bitU(Occurrence, 328, 4))
                {
                    wm = 0u;
                    wl = 22u;
                    Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
                    Display.Store32bitLSE((int)vp % 1000000000, _MF_WSBLOCK, 1058, 9);
                    Edited.Store32bitNumericEditedE((((((Occurrence[1448] * 256) + Occurrence[1449]) * 256) + Occurrence[1450]) * 256 + Occurrence[1451]) % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE(((Occurrence[1456] * 256) + Occurrence[1457]) % 10000, _MF_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
                    Comp5.Store32bit((int)Comp5.Load32bitU(Occurrence, 1432, 4), Occurrence, 2772);
                    _MF_PERFORM_169_3(ref _MF_LCDATA);
                    Edited.Store32bitNumericEditedE((((((Occurrence[1440] * 256) + Occurrence[1441]) * 256) + Occurrence[1442]) * 256 + Occurrence[1443]) % 1000000000, _MF_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);

                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = 0)), _MF_LITBLOCK, 1238, (int_2 = 15));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1058, (int_2 = 10));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 954, (int_2 = 12));
                    int_0 = int_2 + int_0;
                    {
                        Byte[] byte_16;
                        int int_27;
                        int_27 = 2672;
                        byte_16 = Occurrence;
                        int_16 = 0; do
                        {
                            if(64 == byte_16[int_27 + int_16])
                            {
                                break;
                            }

                            int_16 = 1 + int_16;
                        }
                        while(100 > int_16);
                    }
                    Alphanumeric.CopyBlock(Occurrence, 1672 + int_0, Occurrence, 2672, (int_2 = int_16));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 947, (int_2 = 7));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 996, (int_2 = 9));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 1230, (int_2 = 8));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1050, (int_2 = 4));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 1277, (int_2 = 18));
                    Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_WSBLOCK, 1005, (int_2 = 9));
                    _MF_PERFORM_169_4(ref _MF_LCDATA);
                }

                // A nonzero registration status frees the memory just allocated, zeroes the
                // pointer, writes back the saved values and sets the link bytes.
                if(0u != vp)
                {
                    if((128u & Comp5.Load32bitU(Occurrence, 332, 4)) != 0 && 0u >= Comp5.Load32bitU(Occurrence, 328, 4))
                    {
                        wm = 0u;
                        wl = 21u;
                        Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
                        Comp5.Store32bit((int)Comp5.Load32bitU(Occurrence, 1432, 4), Occurrence, 2772);
                        _MF_PERFORM_169_3(ref _MF_LCDATA);

                        Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = 0)), _MF_LITBLOCK, 1295, (int_2 = 10));
                        Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 954, (int_2 = 12));
                        int_0 = int_2 + int_0;
                        {
                            Byte[] byte_17;
                            int int_28;
                            int_28 = 2672;
                            byte_17 = Occurrence;
                            int_16 = 0; do
                            {
                                if(64 == byte_17[int_28 + int_16])
                                {
                                    break;
                                }

                                int_16 = 1 + int_16;
                            }
                            while(100 > int_16);
                        }
                        Alphanumeric.CopyBlock(Occurrence, 1672 + int_0, Occurrence, 2672, (int_2 = int_16));
                        int_0 = int_2 + int_0;
                        _MF_PERFORM_169_4(ref _MF_LCDATA);
                    }

                    // The pointer word at 1432 is passed as an IntPtr through an int cast. The
                    // status returned here replaces vp and is only formatted into the next text
                    // line.
                    vp = (uint)MemoryAPI.CBL_FREE_MEM((IntPtr)(int)Comp5.Load32bitU(Occurrence, 1432, 4));
                    if((128u & Comp5.Load32bitU(Occurrence, 332, 4)) != 0 && 0u >= Comp5.Load32bitU(Occurrence, 328, 4))
                    {
                        wm = 0u;
                        wl = 21u;
                        Alphanumeric.InitBlock(_MF_WSBLOCK, 1672, (byte)64, 1000);
                        Edited.Store32bitNumericEditedE((int)vp % 1000000000, _MF_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);

                        Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = 0)), _MF_LITBLOCK, 1305, (int_2 = 10));
                        Alphanumeric.CopyBlock(Occurrence, 1672 + ((int_0 = int_2 + int_0)), _MF_LITBLOCK, 1315, (int_2 = 14));
                        int_0 = int_2 + int_0;
                        {
                            Byte[] byte_18;
                            int int_29;
                            // Trims the edited status at 996 at its first byte 64, within 9 bytes,
                            // before appending it.
                            int_29 = 996;
                            byte_18 = _MF_WSBLOCK;
                            int_16 = 0; do
                            {
                                if(64 == byte_18[int_29 + int_16])
                                {
                                    break;
                                }

                                int_16 = 1 + int_16;
                            }
                            while(9 > int_16);
                        }
                        Alphanumeric.CopyBlock(Occurrence, 1672 + int_0, _MF_WSBLOCK, 996, (int_2 = int_16));
                        int_0 = int_2 + int_0;
                        _MF_PERFORM_169_4(ref _MF_LCDATA);
                    }

                    // Zeroing 1432 after the free leaves the pointer field without the freed
                    // address.
                    Comp5.Store32bit(0, Occurrence, 1432);
                    // Writes back the values saved in wf and wg, as on the allocation path, so a
                    // raise made for this block does not remain.
                    if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.heapId, _MF_LCDATA.heapIdOffset, _MF_LITBLOCK, 1208, 4) == 0)
                    {
                        byte_0 = _MF_LCDATA.leExternalOffset + 726;
                        uint_0 = wf;
                        {
                            int int_30;
                            Byte[] byte_19;
                            byte_19 = _MF_LCDATA.leExternal;

                            int_30 = byte_0 + 4;
                            int int_31;
                            int_31 = (int)uint_0;
                            do
                            {
                                Byte[] byte_20;
                                byte_20 = byte_19;
                                int_30 = int_30 - 1;
                                int int_32;
                                int_32 = int_30;
                                int int_33;
                                int_33 = int_31;
                                int_31 = int_31 >> 8;
                                byte_20[int_32] = (byte)int_33;
                            }
                            while(int_30 != byte_0);
                        }
                        byte_0 = _MF_LCDATA.leExternalOffset + 730;
                        uint_0 = wg;
                        {
                            int int_34;
                            Byte[] byte_21;
                            byte_21 = _MF_LCDATA.leExternal;

                            int_34 = byte_0 + 4;
                            int int_35;
                            int_35 = (int)uint_0;
                            do
                            {
                                Byte[] byte_22;
                                byte_22 = byte_21;
                                int_34 = int_34 - 1;
                                int int_36;
                                int_36 = int_34;
                                int int_37;
                                int_37 = int_35;
                                int_35 = int_35 >> 8;
                                byte_22[int_36] = (byte)int_37;
                            }
                            while(int_34 != byte_0);
                        }
                    }

                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1253, 2);
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1255, 2);
                    Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                    _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)89;
                }
            }
        }
}
