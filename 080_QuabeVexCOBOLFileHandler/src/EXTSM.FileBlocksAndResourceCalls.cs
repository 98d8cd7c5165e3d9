/*
 * Moves fixed-size blocks between the shared working-storage array and buffers reached through
 * stored 64-bit pointers. It reads header fields from a control record whose layout is chosen by
 * the byte at its offset 4, and drives MVS_JOB_STEP_RESOURCE_MGR with a sequence of function
 * codes. Each _MF_PERFORM routine aliases _MF_WSBLOCK as _MF_LSBLOCK and passes state through
 * fixed offsets in it and through instance fields, so call order matters. For example, offset 688
 * is recomputed before each 7936-byte copy, and a pointer is placed at offset 640 for
 * _MF_PERFORM_346_30 while its source slot is zeroed. Resource and memory call results land
 * big-endian at 284920, and _MF_PERFORM_346_214 later splits them into the two bytes at
 * 13476-13477.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Builds an int from length bytes, most significant first: bytes 0x01,0x02 with length 2
        /// give (1&lt;&lt;8)+2 = 258. The first byte is always read, so length must be at least 1.
        /// With length 4 and a leading byte of 0x80 or more the int is negative, and callers cast
        /// it to uint to keep the unsigned bit pattern.
        /// </summary>
        private static int ReadBigEndian(byte[] bytes, int offset, int length)
        {
            int value = bytes[offset];
            for (int i = 1; i < length; i++)
            {
                value = (value << 8) + bytes[offset + i];
            }
            return value;
        }

        /// <summary>
        /// Inverse of ReadBigEndian with length 4: 258 is stored as 00 00 01 02, with the most
        /// significant byte at offset.
        /// </summary>
        private static void StoreBigEndian32(int value, byte[] bytes, int offset)
        {
            bytes[offset + 3] = (byte)value;
            bytes[offset + 2] = (byte)(value >> 8);
            bytes[offset + 1] = (byte)(value >> 16);
            bytes[offset] = (byte)(value >> 24);
        }


        [SpecialName]
        private void _MF_PERFORM_346_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {
                // Offset 688 becomes zq*7936+zo in three in-place steps, so the first store must
                // come first. Example: zq=2, zo=0 gives 15872.
                Comp5.Store32bit((int)zq, _MF_LSBLOCK, 688);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LSBLOCK, 688, 4) * 7936), _MF_LSBLOCK, 688);

                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LSBLOCK, 688, 4) + zo), _MF_LSBLOCK, 688);

                // Writes the 7936-byte block at 5440 into aet at aeu plus the offset held at 688;
                // the +1 and -1 cancel, turning a 1-based position into an index.
                Buffer.BlockCopy(_MF_LSBLOCK, 5440, _MF_LCDATA.aet, _MF_LCDATA.aeu + (int)(Comp5.Load32bitU(_MF_LSBLOCK, 688, 4) + 1) - 1, 7936);
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_44(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // Copies 98 bytes from 5336 to aet at aeu+zp. Because _MF_PERFORM_346_90 adds 98
                // to zp each pass, successive calls fill consecutive 98-byte slots starting at
                // aeu.
                Buffer.BlockCopy(_MF_LSBLOCK, 5336, _MF_LCDATA.aet, _MF_LCDATA.aeu + (int)zp + 1 - 1, 98);
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_56(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {
                // Same offset computation as _MF_PERFORM_346_45 but the opposite direction: the
                // block is read from aet into 5440, so the two routines bracket work done on the
                // block in place.
                Comp5.Store32bit((int)zq, _MF_LSBLOCK, 688);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LSBLOCK, 688, 4) * 7936), _MF_LSBLOCK, 688);

                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LSBLOCK, 688, 4) + zo), _MF_LSBLOCK, 688);

                Buffer.BlockCopy(_MF_LCDATA.aet, _MF_LCDATA.aeu + (int)(Comp5.Load32bitU(_MF_LSBLOCK, 688, 4) + 1) - 1, _MF_LSBLOCK, 5440, 7936);
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_90(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // zp must restart at 0 so the 98-byte slots written by _MF_PERFORM_346_44 begin at
                // the start of the buffer.
                zp = 0;
                {
                    // Resolves the pointer stored at 5280 into aet/aeu, the buffer that every copy
                    // in the loop addresses.
                    Reference _MF_LTMP = Reference.GetReference((long)Comp5.Load64bitU(_MF_LSBLOCK, 5280, 8), 0, this);
                    _MF_LCDATA.aet = _MF_LTMP.Bytes;
                    _MF_LCDATA.aeu = _MF_LTMP.Index;
                }

                zq = 0;
                // Runs for zq = 0 up to but not including zs; if zs is 0 or less the body is
                // skipped.
                while (!(zq >= zs))
                {

                    // Order per pass: 55, then load block zq (56), then 91, then append the
                    // 98-byte record (44), then write block zq back (45).
                    _MF_PERFORM_346_55(ref _MF_LCDATA);

                    _MF_PERFORM_346_56(ref _MF_LCDATA);

                    _MF_PERFORM_346_91(ref _MF_LCDATA);

                    _MF_PERFORM_346_44(ref _MF_LCDATA);

                    _MF_PERFORM_346_45(ref _MF_LCDATA);

                    zp += 98;

                    zq += 1;
                }

                // The pointer at 5280 is handed to _MF_PERFORM_346_30 through offset 640, then
                // cleared so it is not handed over again.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 5280, 8), _MF_LSBLOCK, 640);
                _MF_PERFORM_346_30(ref _MF_LCDATA);
                Comp5.Store64bit(0, _MF_LSBLOCK, 5280);
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // The pointer at 13416 is handed to _MF_PERFORM_346_30 through 640 and then
                // zeroed.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 13416, 8), _MF_LSBLOCK, 640);
                _MF_PERFORM_346_30(ref _MF_LCDATA);
                Comp5.Store64bit(0, _MF_LSBLOCK, 13416);

                // With zs above 1 the block loop runs only when the pointer at 5280 is non-zero;
                // otherwise _MF_PERFORM_346_91 is called once directly.
                if (zs > 1)
                {

                    if (Comp5.Load64bitU(_MF_LSBLOCK, 5280, 8) != 0)
                    {

                        _MF_PERFORM_346_90(ref _MF_LCDATA);
                    }
                }
                else
                {

                    _MF_PERFORM_346_91(ref _MF_LCDATA);
                }

                // Byte 1046 is reset on every path through this routine.
                _MF_LSBLOCK[1046] = 0;
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_89(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // Copies the layout byte into acw offset 4. Value 1 selects fields at 5, 8, 9,
                // 4-byte big-endian values at 96 and 92, and the 8-byte pointer at 160. Any other
                // value selects 54, 41, 2-byte values at 45 and 57, and the pointer at 63.
                _MF_LCDATA.acw[_MF_LCDATA.acx + 4] = _MF_LCDATA.acm[_MF_LCDATA.acn + 4];

                if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] == 1)
                {

                    yx = _MF_LCDATA.acw[_MF_LCDATA.acx + 5];

                    yy = _MF_LCDATA.acw[_MF_LCDATA.acx + 8];

                    za = _MF_LCDATA.acw[_MF_LCDATA.acx + 9];

                    yu = (uint)ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 96, 4);

                    yv = (uint)ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 92, 4);

                    zd = _MF_LCDATA.acw[_MF_LCDATA.acx + 17];

                    zi = _MF_LCDATA.acw[_MF_LCDATA.acx + 23];

                    {
                        // The pointer kept at 1064 is what _MF_PERFORM_346_210 later releases and
                        // _MF_PERFORM_346_213 writes back to the same layout offset.
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.acw, _MF_LCDATA.acx + 160, 8), _MF_LSBLOCK, 1064);
                    }
                }
                else
                {

                    yx = _MF_LCDATA.acw[_MF_LCDATA.acx + 5];

                    yy = _MF_LCDATA.acw[_MF_LCDATA.acx + 54];

                    za = _MF_LCDATA.acw[_MF_LCDATA.acx + 41];

                    yu = (uint)ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 45, 2);

                    yv = (uint)ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 57, 2);

                    zd = _MF_LCDATA.acw[_MF_LCDATA.acx + 116];

                    zi = _MF_LCDATA.acw[_MF_LCDATA.acx + 118];

                    {
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.acw, _MF_LCDATA.acx + 63, 8), _MF_LSBLOCK, 1064);
                    }
                }

                // Only when byte 267120 is non-zero and byte 627 is zero does yu grow by 4, and
                // then only if yy is 1 or za is 15 or 16; e.g. yu 80 becomes 84.
                if (_MF_LSBLOCK[267120] != 0 && _MF_LSBLOCK[627] == 0)
                {

                    if (1 == yy ||
                        15 == za ||
                        16 == za)
                    {

                        yu += 4;
                    }
                }
            }
        }


        [SpecialName]
        private bool _MF_PERFORM_346_88(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // 13488 starts at the value of byte 5272 and is pre-incremented each pass, while
                // 13492 counts 1 through byte 5273 inclusive. With 3 and 2, 13488 takes 4 then 5.
                // A count of 0 runs nothing and returns false.
                Comp5.Store32bit((int)_MF_LSBLOCK[5272], _MF_LSBLOCK, 13488);
                Comp5.Store32bit(1, _MF_LSBLOCK, 13492);
                while (!(Comp5.Load32bitU(_MF_LSBLOCK, 13492, 4) > _MF_LSBLOCK[5273]))
                {

                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LSBLOCK, 13488, 4) + 1, _MF_LSBLOCK, 13488);

                    _MF_PERFORM_346_72(ref _MF_LCDATA);

                    // Stops at the first pass where _MF_PERFORM_346_86 returns true, leaving 13488
                    // at that slot number.
                    if (_MF_PERFORM_346_86(ref _MF_LCDATA)) return true;

                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LSBLOCK, 13492, 4) + 1, _MF_LSBLOCK, 13492);
                }
            }

            return false;
        }


        [SpecialName]
        private void _MF_PERFORM_346_173(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            // Resolves the record's 8-byte pointer into ael/aem, taking it from acw offset 168 for
            // layout 1 and from 71 otherwise.
            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] == 1)
            {

                {
                    Reference _MF_LTMP = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.acw, _MF_LCDATA.acx + 168, 8), 0, this);
                    _MF_LCDATA.ael = _MF_LTMP.Bytes;
                    _MF_LCDATA.aem = _MF_LTMP.Index;
                }
            }
            else
            {

                {
                    Reference _MF_LTMP = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.acw, _MF_LCDATA.acx + 71, 8), 0, this);
                    _MF_LCDATA.ael = _MF_LTMP.Bytes;
                    _MF_LCDATA.aem = _MF_LTMP.Index;
                }
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_167(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // The function code is taken from 284880 and passed with a 268-byte reference to
                // the jseb area; the call result is stored big-endian at 284920, overwriting the
                // previous result.
                object[] _MF_LTMP_L0 = new object[2];
                _MF_LTMP_L0[0] = Comp5.Load32bitU(_MF_LSBLOCK, 284880, 4);
                _MF_LTMP_L0[1] = new Reference(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb, 268, -1744830464);
                int _MF_LTMP_L2 = (int)Control.Call(_MF_NESTED_1
                                               , 0u, "MVS_JOB_STEP_RESOURCE_MGR", _MF_LTMP_L0, this);
                StoreBigEndian32(_MF_LTMP_L2, _MF_LSBLOCK, 284920);
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_174(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // Saves the 16 bytes at jseb+204 in working storage so they can be restored after
                // the code 13 and code 5 calls.
                Buffer.BlockCopy(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 204, _MF_LSBLOCK, 723, 16);

                Comp5.Store32bit(13, _MF_LSBLOCK, 284880);
                _MF_PERFORM_346_167(ref _MF_LCDATA);
                // The 8-byte field at jseb+16 is space-filled first, then receives yw bytes from
                // ael.
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 16, (byte)32, 8);
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ael, _MF_LCDATA.aem, _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 16, (int)yw, 8);
                Comp5.Store32bit(5, _MF_LSBLOCK, 284880);
                _MF_PERFORM_346_167(ref _MF_LCDATA);

                Buffer.BlockCopy(_MF_LSBLOCK, 723, _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 204, 16);

                // Decrements the 2-byte count at jseb+152; the tests below use the decremented
                // value.
                Comp5.Store16bit(
                    (short)(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 152, 2) - 1), _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 152);

                // Issues codes 12 then 13 with the restored 16-byte field in place.
                Comp5.Store32bit(12, _MF_LSBLOCK, 284880);
                _MF_PERFORM_346_167(ref _MF_LCDATA);
                Comp5.Store32bit(13, _MF_LSBLOCK, 284880);
                _MF_PERFORM_346_167(ref _MF_LCDATA);

                // Byte 81 of jseb becomes 114 or 117 depending on which 2-byte literal matches
                // 1088; if neither matches it is left unchanged.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 1088, _MF_LITBLOCK, 290, 2) == 0)
                {
                    _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 81] = 114;
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 1088, _MF_LITBLOCK, 58, 2) == 0)
                {
                    _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 81] = 117;
                }

                // For the second literal, bit 64 of jseb byte 141 is also set if it is clear.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 1088, _MF_LITBLOCK, 58, 2) == 0 &&
                    (_MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 141] & 64) != 64)
                {
                    _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 141] = (byte)(_MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 141] | 64);
                }

                // A count still above zero issues code 69; exactly zero issues code 33. A negative
                // count issues neither.
                if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 152, 2) > 0)
                {

                    Comp5.Store32bit(69, _MF_LSBLOCK, 284880);
                    _MF_PERFORM_346_167(ref _MF_LCDATA);
                }

                if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 152, 2) == 0)
                {

                    // When acw begins with the literal at 424, 14599 is stored at jseb+248 before
                    // code 33 is issued.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.acw, _MF_LCDATA.acx, _MF_LITBLOCK, 424, 2) == 0)
                    {

                        Comp5.Store32bit(14599, _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 248);
                    }

                    Comp5.Store32bit(33, _MF_LSBLOCK, 284880);
                    _MF_PERFORM_346_167(ref _MF_LCDATA);
                }
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_87(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {
                // Selects the jseb area from a pointer table at 1096 with 8 bytes per slot,
                // indexed 1-based by 13488: slot 3 is at offset 1112.
                Reference _MF_LTMP = Reference.GetReference((long)Comp5.Load64bitU(_MF_LSBLOCK, 1096 + ((int)Comp5.Load32bitU(_MF_LSBLOCK, 13488, 4) - 1) * 8, 8), 0, this);
                _MF_LCDATA._MF_LINK_jseb = _MF_LTMP.Bytes;
                _MF_LCDATA._MF_LNKO_jseb = _MF_LTMP.Index;
            }

            // _MF_PERFORM_346_173 must run first because _MF_PERFORM_346_174 reads ael/aem.
            _MF_PERFORM_346_173(ref _MF_LCDATA);

            _MF_PERFORM_346_174(ref _MF_LCDATA);

            // After processing, the slot's pointer goes to _MF_PERFORM_346_30 through 640 and the
            // slot is zeroed.
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 1096 + ((int)Comp5.Load32bitU(_MF_LSBLOCK, 13488, 4) - 1) * 8, 8), _MF_LSBLOCK, 640);
            _MF_PERFORM_346_30(ref _MF_LCDATA);
            Comp5.Store64bit(0, _MF_LSBLOCK, 1096 + ((int)Comp5.Load32bitU(_MF_LSBLOCK, 13488, 4) - 1) * 8);
        }


        [SpecialName]
        private void _MF_PERFORM_346_213(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            // Writes the value at 1064 back to the same layout-dependent offset (63 or 160) that
            // _MF_PERFORM_346_89 read it from.
            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] != 1)
            {

                {
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 1064, 8), _MF_LCDATA.acw, _MF_LCDATA.acx + 63);
                }
            }
            else
            {

                {
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 1064, 8), _MF_LCDATA.acw, _MF_LCDATA.acx + 160);
                }
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_210(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            // The memory removal runs only when aah and aai are both non-zero.
            if (0 != aah &&
                0 != aai)
            {

                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 1064, 8), _MF_LSBLOCK, 640);

                if (aah != 0)
                {

                    // aai of 1 uses the 4-byte literal at 0 and the 4-byte area at 284880; any
                    // other value uses the literal at 60 and the 8-byte area at 284884.
                    if (1 == aai)
                    {

                        Alphanumeric.CopyBlock(_MF_LSBLOCK, 284896, _MF_LITBLOCK, 0, 4);

                        {
                            // The result stored at 284920 is overwritten by the CBL_MF_REMOVE_MEM
                            // result, so only the latter remains.
                            int _MF_LTMP_L2 = Runtime.MfpmAPI.CBL_MF_GET_LINEAR(
                                                  (uint)ReadBigEndian(_MF_LSBLOCK, 284896, 4), (nint)Comp5.Load64bitU(_MF_LSBLOCK, 640, 8), new Reference(_MF_LSBLOCK, 284880, 4, 168345603));
                            StoreBigEndian32(_MF_LTMP_L2, _MF_LSBLOCK, 284920);
                        }

                        aah = 1;

                        StoreBigEndian32(Runtime.MfpmAPI.CBL_MF_REMOVE_MEM(
                                             (uint)ReadBigEndian(_MF_LSBLOCK, 284896, 4), new Reference(_MF_LSBLOCK, 284880, 4, 168345603)), _MF_LSBLOCK, 284920);
                    }
                    else
                    {

                        Alphanumeric.CopyBlock(_MF_LSBLOCK, 284896, _MF_LITBLOCK, 60, 4);

                        {
                            int _MF_LTMP_L5 = Runtime.MfpmAPI.CBL_MF_GET_LINEAR(
                                                  (uint)ReadBigEndian(_MF_LSBLOCK, 284896, 4), (nint)Comp5.Load64bitU(_MF_LSBLOCK, 640, 8), new Reference(_MF_LSBLOCK, 284884, 8, 169000967));
                            StoreBigEndian32(_MF_LTMP_L5, _MF_LSBLOCK, 284920);
                        }

                        aah = 1;

                        StoreBigEndian32(Runtime.MfpmAPI.CBL_MF_REMOVE_MEM(
                                             (uint)ReadBigEndian(_MF_LSBLOCK, 284896, 4), new Reference(_MF_LSBLOCK, 284884, 8, 169000967)), _MF_LSBLOCK, 284920);
                    }
                }
            }

            // On every path, the pointer from 1064 is placed at 640 and passed through
            // Reference.ChangePointer64Address with -8 before _MF_PERFORM_346_30 runs.
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 1064, 8), _MF_LSBLOCK, 640);

            Reference.ChangePointer64Address(_MF_LSBLOCK, 640, -8, 0, this);
            _MF_PERFORM_346_30(ref _MF_LCDATA);
            // 1064 is cleared first, so _MF_PERFORM_346_213 writes zero into the record's pointer
            // field.
            Comp5.Store64bit(0, _MF_LSBLOCK, 1064);
            _MF_PERFORM_346_213(ref _MF_LCDATA);
        }


        [SpecialName]
        private void _MF_PERFORM_346_216(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            // Saves the 49-byte entry at 13824 into a table at 54808, with 49 bytes per entry and
            // a 1-based index at 5460: index 2 is at 54857.
            Buffer.BlockCopy(_MF_LSBLOCK, 13824, _MF_LSBLOCK, 54808 + ((int)Comp5.Load32bitU(_MF_LSBLOCK, 5460, 4) - 1) * 49, 49);
        }


        [SpecialName]
        private void _MF_PERFORM_346_226(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // The pointer at 13856 lies inside the current 49-byte entry; it is moved to 640
                // and cleared before _MF_PERFORM_346_30 runs.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 13856, 8), _MF_LSBLOCK, 640);

                Comp5.Store64bit(0, _MF_LSBLOCK, 13856);
                _MF_PERFORM_346_30(ref _MF_LCDATA);
            }
        }


        [SpecialName]
        private bool _MF_PERFORM_346_214(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            {

                // Keeps only the low two bytes of the result at 284920, stored high then low at
                // 13476-13477; higher bytes are dropped.
                int _MF_LTMP = ReadBigEndian(_MF_LSBLOCK, 284920, 4);
                _MF_LSBLOCK[13477] = (byte)_MF_LTMP;
                _MF_LSBLOCK[13476] = (byte)(_MF_LTMP >> 8);

                // A value equal to the literal at 248 is replaced by the literal at 6.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 13476, _MF_LITBLOCK, 248, 2) == 0)
                {

                    Alphanumeric.CopyBlock(_MF_LSBLOCK, 13476, _MF_LITBLOCK, 6, 2);
                }

                // The result follows _MF_PERFORM_346_204: false if it returns false, otherwise
                // true.
                if (!(_MF_PERFORM_346_204(ref _MF_LCDATA))) return false;
            }

            return true;
        }


        [SpecialName]
        private void _MF_PERFORM_346_221(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] == 1)
            {

                // The 4-byte big-endian entry number comes from acw offset 152 for layout 1 and
                // from 31 otherwise.
                Comp5.Store32bit(ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 152, 4), _MF_LSBLOCK, 692);
            }
            else
            {

                {

                    Comp5.Store32bit(ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 31, 4), _MF_LSBLOCK, 692);
                }
            }

            // Only when the number differs from the current one at 5460 is the entry reloaded from
            // the table into 13824. Edits at 13824 reach the table only through
            // _MF_PERFORM_346_216.
            if (Comp5.Load32bitU(_MF_LSBLOCK, 692, 4) != Comp5.Load32bitU(_MF_LSBLOCK, 5460, 4))
            {

                Buffer.BlockCopy(_MF_LSBLOCK, 692, _MF_LSBLOCK, 5460, 4);

                Buffer.BlockCopy(_MF_LSBLOCK, 54808 + ((int)Comp5.Load32bitU(_MF_LSBLOCK, 5460, 4) - 1) * 49, _MF_LSBLOCK, 13824, 49);
            }

            {
                // Resolves the entry's pointer at 13856 into adp/adq.
                Reference _MF_LTMP = Reference.GetReference((long)Comp5.Load64bitU(_MF_LSBLOCK, 13856, 8), 0, this);
                _MF_LCDATA.adp = _MF_LTMP.Bytes;
                _MF_LCDATA.adq = _MF_LTMP.Index;
            }
        }


        [SpecialName]
        private void _MF_PERFORM_346_178(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;

            // 14160 is 13 for the first _MF_PERFORM_346_211 call and 14 for the second.
            Comp5.Store32bit(13, _MF_LSBLOCK, 14160);

            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] == 1)
            {

                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.acw, _MF_LCDATA.acx + 168, 8), _MF_LSBLOCK, 1080);

                // The length yw comes from a 2-byte big-endian field at 54 for layout 1 and at 11
                // otherwise; the pointer comes from 168 or 71.
                yw = (uint)ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 54, 2);
            }
            else
            {

                {

                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.acw, _MF_LCDATA.acx + 71, 8), _MF_LSBLOCK, 1080);
                    yw = (uint)ReadBigEndian(_MF_LCDATA.acw, _MF_LCDATA.acx + 11, 2);
                }
            }

            {
                Reference _MF_LTMP = Reference.GetReference((long)Comp5.Load64bitU(_MF_LSBLOCK, 1080, 8), 0, this);
                _MF_LCDATA.adc = _MF_LTMP.Bytes;
                _MF_LCDATA.ade = _MF_LTMP.Index;
            }

            // Moves yw bytes from the record's buffer into the 80-byte area at 135528.
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LSBLOCK, 135528, (int)yw, 80);
            _MF_PERFORM_346_211(ref _MF_LCDATA);

            Comp5.Store32bit(14, _MF_LSBLOCK, 14160);

            // When byte 13476 is 57, a 5-byte field is built at 14208: byte 57 followed by 13477
            // as three display digits at 14210, e.g. 7 gives "007".
            if (_MF_LSBLOCK[13476] == 57)
            {

                _MF_LSBLOCK[14208] = 57;

                Display.Store32bitUU((uint)_MF_LSBLOCK[13477], _MF_LSBLOCK, 14210, 3);

                Alphanumeric.MoveAlphaToAlpha(_MF_LSBLOCK, 14208, _MF_LSBLOCK, 135528, 5, 80);
            }
            else
            {

                // Otherwise the two raw bytes at 13476 are moved.
                Alphanumeric.MoveAlphaToAlpha(_MF_LSBLOCK, 13476, _MF_LSBLOCK, 135528, 2, 80);
            }

            _MF_PERFORM_346_211(ref _MF_LCDATA);
        }
    }
}
