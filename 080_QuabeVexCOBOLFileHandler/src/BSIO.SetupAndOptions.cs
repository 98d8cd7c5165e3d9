/*
 * Reads length-prefixed text entries from the shared working-storage array, checks them and
 * converts them into numeric settings, and keeps a bit mask and a ten-slot table in step with a
 * property query. Every method aliases the same _MF_WSBLOCK array and passes inputs, results and
 * flags through fixed offsets in it rather than through parameters or return values, so the order
 * of calls matters. The main path is _346_144, then _346_2, then _346_37, which picks an entry by
 * writing its position to offset 188 and calling _346_100, then parses it with _346_104 or
 * _346_99. Each step is gated on the four-byte result field at 11936 still equalling the literal
 * block's first four bytes. A rejected value overwrites that field with the literal at offset 44.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class BSIO: IObjectControl
    {
        /// <summary>
        /// Runs _346_37. Only if the result field at 11936 still matches the literal's first four
        /// bytes does it set the two bytes at 288 from the literal at offset 6 and branch on 188: 1
        /// selects _346_38 and any other value selects _346_39. _346_37 stores 1 in 188 whenever it
        /// takes its parsing branch, so _346_39 is reached only when _346_93 left another value
        /// there.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            _MF_PERFORM_346_37(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 11936, _MF_LITBLOCK, 0, 4) == 0)
            {
                Alphanumeric.CopyBlock(_MF_WS0003, 288, _MF_LITBLOCK, 6, 2);
                if (Comp5.Load32bitU(_MF_WS0003, 188, 4) == 1U)
                {
                    _MF_PERFORM_346_38(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_39(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Copies the caller's data into working storage, runs _346_2, then hands results back
        /// through the caller's arrays. It returns true on every path, so the caller learns the
        /// outcome only from the bytes written back and from working storage.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_144(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            // _346_1 runs only while the 32-bit value at 10536 is zero.
            if (Comp5.Load32bitU(_MF_WS0003, 10536, 4) == 0U)
            {
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            // The 255 bytes at bt/bu land in the 260-byte field at 312. _346_37 later copies that
            // field to the scan buffer at 2200 unless byte 133 is 1.
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bt, _MF_LCDATA.bu, _MF_WS0003, 312, 255, 260);
            // One byte is taken from each of four caller arrays at its own index. Byte 1622 is
            // written back to ca after _346_2, so it is both input and output.
            _MF_WS0003[1620] = _MF_LCDATA.bv[_MF_LCDATA.bw];
            _MF_WS0003[1621] = _MF_LCDATA.bx[_MF_LCDATA.bz];
            _MF_WS0003[1622] = _MF_LCDATA.ca[_MF_LCDATA.cb];
            _MF_WS0003[306] = _MF_LCDATA.cc[_MF_LCDATA.cd];
            _MF_WS0003[304] = 0;
            _MF_PERFORM_346_2(ref _MF_LCDATA);
            // The four bytes at 288 go back to ce at cf. _346_2 overwrites them only when the
            // result field matched.
            Buffer.BlockCopy(_MF_WS0003, 288, _MF_LCDATA.ce, _MF_LCDATA.cf, 4);
            _MF_LCDATA.ca[_MF_LCDATA.cb] = _MF_WS0003[1622];
            // When the 32-bit count at 10592 is 0 or 1, 100 is stored at 11208 before _346_3 runs.
            if (1 >= Comp5.Load32bitU(_MF_WS0003, 10592, 4))
            {
                Comp5.Store32bit(100, _MF_WS0003, 11208);
                _MF_PERFORM_346_3(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Scans the 260-byte buffer at 2200 for a space, starting from the value that the two-byte
        /// literal at offset 6 puts in 9968, and leaves the offset of the first space in 9968. The
        /// subscript is written 1-based and then shifted back, so counter n tests byte 2200+n.
        /// Example: starting at 0 with the text ABC followed by a space, 9968 ends at 3, the text
        /// length.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_34(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS0003, 9968, _MF_LITBLOCK, 6, 2);
            while (true)
            {
                if (_MF_WS0003[2200 + ((int)Comp5.Load32bitU(_MF_WS0003, 9968, 2) + 1 - 1)] == (byte)32)
                {
                    break;
                }
                Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_WS0003, 9968, 2) + 1), _MF_WS0003, 9968);
            }
        }

        /// <summary>
        /// Upper-cases the first n bytes of the buffer at 2200, where n is the 16-bit length from
        /// 9968 widened into 176. CBL_TOUPPER's 32-bit result is stored at 11936 to 11939 most
        /// significant byte first, the layout that _346_91 reassembles.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_35(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0003, 9968, 2), _MF_WS0003, 176);
            var upperResult = CharAPI.CBL_TOUPPER(new Reference(_MF_WS0003, 2200, 260, -1744830464), Comp5.Load32bitU(_MF_WS0003, 176, 4));
            _MF_WS0003[11936] = (byte)((upperResult >> 24) & 255);
            _MF_WS0003[11937] = (byte)((upperResult >> 16) & 255);
            _MF_WS0003[11938] = (byte)((upperResult >> 8) & 255);
            _MF_WS0003[11939] = (byte)((upperResult) & 255);
        }

        /// <summary>
        /// Fetches one entry from the length-prefixed table at offset 16. Offset 188 holds the
        /// entry position p, byte 16+p is its length, and that many bytes starting at 17+p are
        /// copied to 9984. Example: with 188 = 9, the length comes from byte 25 and the text from
        /// byte 26 on. Filling 10240 with 256 spaces first means any byte not written before
        /// _346_104 scans it reads as a space.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_100(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Alphanumeric.InitBlock(_MF_WS0003, 10240, (byte)32, 256);
            Comp5.Store16bit((short)256, _MF_WS0003, 9972);
            _MF_WS0003[9978] = 0;
            Comp5.Store16bit((short)20, _MF_WS0003, 9946);
            // The +1-1 converts the 1-based subscript back to a 0-based offset, so the length byte
            // sits at 16 + p.
            _MF_WS0003[208] = _MF_WS0003[(16 + ((int)Comp5.Load32bitU(_MF_WS0003, 188, 4) + 1 - 1))];
            Comp5.Store16bit((short)_MF_WS0003[208], _MF_WS0003, 9970);
            // The text starts one byte after its length byte.
            Buffer.BlockCopy(_MF_WS0003, (16 + ((int)Comp5.Load32bitU(_MF_WS0003, 188, 4) + 2 - 1)), _MF_WS0003, 9984, (int)Comp5.Load32bitU(_MF_WS0003, 9970, 2));
            _MF_PERFORM_346_34(ref _MF_LCDATA);
            // The buffer at 2200 is compared with the field at 832 only when its scanned length
            // equals the 32-bit length at 1612. If byte 10498 is 128, the upper-casing is skipped.
            if (Comp5.Load32bitU(_MF_WS0003, 9968, 2) == Comp5.Load32bitU(_MF_WS0003, 1612, 4))
            {
                if (_MF_WS0003[10498] != 128)
                {
                    _MF_PERFORM_346_35(ref _MF_LCDATA);
                }
                // On a match, the 260 bytes at 1092 replace the buffer and 9968 takes the 16-bit
                // truncation of the length at 1616.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 2200, _MF_WS0003, 832, (int)Comp5.Load32bitU(_MF_WS0003, 9968, 2)) == 0)
                {
                    Buffer.BlockCopy(_MF_WS0003, 1092, _MF_WS0003, 2200, 260);
                    Comp5.Store16bit((short)Comp5.Load32bitU(_MF_WS0003, 1616, 4), _MF_WS0003, 9968);
                }
            }
            _MF_PERFORM_346_103(ref _MF_LCDATA);
        }

        /// <summary>
        /// Reads the entry at position 188. It is accepted when its first four bytes, upper-cased,
        /// match the four-byte literal at 48, which sets 188 from the literal's first four bytes,
        /// or when they match the three-byte literal at 52, which sets 188 to 1. Any other text
        /// sets flag 9974 to 1 and stores the literal at 44 in the result field.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_99(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) == 0)
            {
                var upperText = Intrinsic.ToUpper(_MF_WS0003, 10240, 4, this);
                var upperLength = upperText.Length;
                Alphanumeric.MoveAlphaToAlpha(upperText, 0, _MF_WS0003, 1680, upperLength, 4);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 1680, _MF_LITBLOCK, 48, 4, 4) == 0)
                {
                    Alphanumeric.CopyBlock(_MF_WS0003, 188, _MF_LITBLOCK, 0, 4);
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 1680, _MF_LITBLOCK, 52, 3, 3) == 0)
                {
                    Comp5.Store32bit(1, _MF_WS0003, 188);
                }
                else
                {
                    Comp5.Store16bit((short)1, _MF_WS0003, 9974);
                    Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 44, 4);
                }
            }
        }

        /// <summary>
        /// Reads the entry whose position is the literal's first four bytes. If that entry is
        /// rejected, 188 falls back to the byte at 132, and _346_37 then tests 188 against 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_93(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS0003, 188, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_346_99(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) != 0)
            {
                Comp5.Store32bit((int)_MF_WS0003[132], _MF_WS0003, 188);
            }
        }

        /// <summary>
        /// Parses entry 54 as a number into 176 and rejects values above 1, setting flag 9974 and
        /// storing the literal at 44 in the result field. When the flag is non-zero at the end,
        /// whether set here or by _346_100, 176 is replaced with the four bytes at 128.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_97(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Comp5.Store32bit(54, _MF_WS0003, 188);
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) == 0)
            {
                _MF_PERFORM_346_102(ref _MF_LCDATA);
                if (Comp5.Load32bitU(_MF_WS0003, 176, 4) > 1)
                {
                    Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 44, 4);
                    Comp5.Store16bit((short)1, _MF_WS0003, 9974);
                }
            }
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) != 0)
            {
                Buffer.BlockCopy(_MF_WS0003, 128, _MF_WS0003, 176, 4);
            }
        }

        /// <summary>
        /// Follows the pattern of _346_97 for entry 38: it accepts 1 to 5 and falls back to the
        /// four bytes at 124. The range matters because _346_37 uses the value stored at 6320 as a
        /// 1-based index into a five-entry table of 16-bit values at offset 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_96(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Comp5.Store32bit(38, _MF_WS0003, 188);
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) == 0)
            {
                _MF_PERFORM_346_102(ref _MF_LCDATA);
                if (Comp5.Load32bitU(_MF_WS0003, 176, 4) == 0 || Comp5.Load32bitU(_MF_WS0003, 176, 4) > 5)
                {
                    Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 44, 4);
                    Comp5.Store16bit((short)1, _MF_WS0003, 9974);
                }
            }
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) != 0)
            {
                Buffer.BlockCopy(_MF_WS0003, 124, _MF_WS0003, 176, 4);
            }
        }

        /// <summary>
        /// Parses the text at 10240 through _346_104, starting at the offset given by the literal's
        /// first four bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_102(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS0003, 192, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_346_104(ref _MF_LCDATA);
        }

        /// <summary>
        /// Parses entry 23 into 176. Zero, or a flag set by _346_100, takes the default from 120.
        /// Values above 255 are clamped to 255 and the literal at 44 is stored in the result field,
        /// but flag 9974 is not set. Example: 300 yields 255 and a changed result field, which
        /// stops the later steps in _346_37.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_95(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Comp5.Store32bit(23, _MF_WS0003, 188);
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) == 0)
            {
                _MF_PERFORM_346_102(ref _MF_LCDATA);
                uint parsedValue = Comp5.Load32bitU(_MF_WS0003, 176, 4);
                if (parsedValue == 0)
                {
                    Buffer.BlockCopy(_MF_WS0003, 120, _MF_WS0003, 176, 4);
                }
                else if (parsedValue > 255)
                {
                    Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 44, 4);
                    Comp5.Store32bit(255, _MF_WS0003, 176);
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_WS0003, 120, _MF_WS0003, 176, 4);
            }
        }

        /// <summary>
        /// Measures and converts one space-terminated token in the 256-byte area at 10240. The
        /// counter at 188 starts at the offset in 192 and advances until a space, then becomes the
        /// token length (end minus start). If Display.IsNumericAlpha accepts the token, it is
        /// stored as a 32-bit integer at 176; otherwise 176 gets the literal's first four bytes.
        /// Example: start 0 and the text 512 followed by a space give length 3 and 176 = 512. Any
        /// entry position a caller kept in 188 is overwritten.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_104(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WS0003, 192, _MF_WS0003, 188, 4);
            while (true)
            {
                if (_MF_WS0003[10240 + ((int)Comp5.Load32bitU(_MF_WS0003, 188, 4) + 1 - 1)] == (byte)32)
                {
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0003, 188, 4) + 1, _MF_WS0003, 188);
            }
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0003, 188, 4) - Comp5.Load32bitU(_MF_WS0003, 192, 4)), _MF_WS0003, 188);
            if (Display.IsNumericAlpha(_MF_WS0003, 10240 + ((int)Comp5.Load32bitU(_MF_WS0003, 192, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_WS0003, 188, 4)))
            {
                BigDecimal.StoreComp5S(BigDecimal.LoadDisplayU(_MF_WS0003, 10240 + ((int)Comp5.Load32bitU(_MF_WS0003, 192, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_WS0003, 188, 4), 0), _MF_WS0003, 176, 4, 0, 0);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_WS0003, 176, _MF_LITBLOCK, 0, 4);
            }
        }

        /// <summary>
        /// Runs only while flag 9974 is clear. It parses the token into 176, widens it into the
        /// 64-bit field at 216 and clamps it to 65536 through 140737488355327 (2^16 to 2^47 - 1),
        /// storing the literal at 44 in the result field when a limit applies. Example: 1000
        /// becomes 65536. With the flag set, 216 keeps what the caller put there.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_101(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) == 0)
            {
                _MF_PERFORM_346_104(ref _MF_LCDATA);
                Comp5.Store64bit((long)Comp5.Load32bitU(_MF_WS0003, 176, 4), _MF_WS0003, 216);
                if (Comp5.Load64bitU(_MF_WS0003, 216, 8) > 140737488355327L)
                {
                    Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 44, 4);
                    Comp5.Store64bit(140737488355327L, _MF_WS0003, 216);
                }
                else if (Comp5.Load64bitU(_MF_WS0003, 216, 8) < 65536L)
                {
                    Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 44, 4);
                    Comp5.Store64bit(65536L, _MF_WS0003, 216);
                }
            }
        }

        /// <summary>
        /// Reads entry 9 and leaves a 64-bit value at 216. The eight bytes at 112 are copied there
        /// first as the default, so if _346_100 sets flag 9974, _346_101 skips parsing and the
        /// default stands. _346_37 then copies 216 to 5776.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_94(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Comp5.Store32bit(9, _MF_WS0003, 188);
            _MF_PERFORM_346_100(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_WS0003, 112, _MF_WS0003, 216, 8);
            Alphanumeric.CopyBlock(_MF_WS0003, 192, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_346_101(ref _MF_LCDATA);
        }

        /// <summary>
        /// Applies the query's outcome to the mask at 10552 only when _346_107 left 0 in br.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_106(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_107(ref _MF_LCDATA);
            if (br == 0)
            {
                _MF_PERFORM_346_108(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Expands the ten low bits of the mask at 10552 into ten 32-bit slots at 10568. Slot i
        /// gets the four bytes at 10548 when bit i-1 is set and -1 otherwise, with 11192 counting i
        /// from 1 to 10 and 11196 holding the bit. Example: mask 5 fills slots 1 and 3 from 10548
        /// and the other eight with -1. The 40-byte table is then moved into the 128-byte field at
        /// 10696. 11192 and 11196 are also used by _346_107 and _346_108, so their earlier contents
        /// are lost.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_105(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_WS0003, 11196);
            Comp5.Store32bit(1, _MF_WS0003, 11192);
            while (true)
            {
                if (!(Comp5.Load32bitU(_MF_WS0003, 11192, 4) <= 10U))
                {
                    break;
                }
                if ((Comp5.Load32bitU(_MF_WS0003, 10552, 4) & Comp5.Load32bitU(_MF_WS0003, 11196, 4)) != 0)
                {
                    Buffer.BlockCopy(_MF_WS0003, 10548, _MF_WS0003, (10568 + ((int)Comp5.Load32bitU(_MF_WS0003, 11192, 4) - 1) * 4), 4);
                }
                else
                {
                    Comp5.Store32bit(-1, _MF_WS0003, (10568 + ((int)Comp5.Load32bitU(_MF_WS0003, 11192, 4) - 1) * 4));
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0003, 11196, 4) * 2, _MF_WS0003, 11196);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0003, 11192, 4) + 1, _MF_WS0003, 11192);
            }
            Alphanumeric.MoveAlphaToAlpha(_MF_WS0003, 10568, _MF_WS0003, 10696, 40, 128);
        }

        /// <summary>
        /// Reads entry 82 through _346_99 and keeps the low byte of the chosen value at 133, or 0
        /// when the entry is rejected. _346_37 tests that byte for 1 to choose between _346_83 and
        /// a plain copy of the field at 312.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_98(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Comp5.Store32bit(82, _MF_WS0003, 188);
            _MF_PERFORM_346_99(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_WS0003, 9974, 2) == 0)
            {
                _MF_WS0003[133] = (byte)Comp5.Load32bitU(_MF_WS0003, 188, 4);
            }
            else
            {
                _MF_WS0003[133] = 0;
            }
        }

        /// <summary>
        /// Resets the result field, fills the scan buffer at 2200 and sets 188 through _346_93.
        /// When 188 is 1, it reads entry 9 into 5776, entry 23 into 6316, entry 38 into 6320 and
        /// entry 54 into 6308. Each step after the entry 9 read runs only while the result field
        /// still matches, so the first rejected or clamped value skips the rest.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_37(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 0, 4);
            if (_MF_WS0003[133] == 1)
            {
                _MF_PERFORM_346_83(ref _MF_LCDATA);
            }
            else
            {
                Buffer.BlockCopy(_MF_WS0003, 312, _MF_WS0003, 2200, 260);
            }
            _MF_PERFORM_346_93(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_WS0003, 188, 4) == 1U)
            {
                _MF_PERFORM_346_80(ref _MF_LCDATA);
                _MF_PERFORM_346_94(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_WS0003, 216, _MF_WS0003, 5776, 8);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 11936, _MF_LITBLOCK, 0, 4) == 0)
                {
                    _MF_PERFORM_346_95(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WS0003, 176, _MF_WS0003, 6316, 4);
                }
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 11936, _MF_LITBLOCK, 0, 4) == 0)
                {
                    _MF_PERFORM_346_96(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WS0003, 176, _MF_WS0003, 6320, 4);
                }
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 11936, _MF_LITBLOCK, 0, 4) == 0)
                {
                    _MF_PERFORM_346_97(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_WS0003, 176, _MF_WS0003, 6308, 4);
                }
                // 188 may have been reused as a scan counter by _346_104, so it is set back to 1
                // for the branch in _346_2.
                Comp5.Store32bit(1, _MF_WS0003, 188);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 11936, _MF_LITBLOCK, 0, 4) == 0)
                {
                    // Cross-check: the 16-bit value at offset 2*(k-1), where k is the value at
                    // 6320, must not be below the value at 6316. Example: k = 3 reads bytes 4 and
                    // 5; if they hold 10 and 6316 holds 20, the literal at 44 goes into the result
                    // field.
                    if (Comp5.Load32bitU(_MF_WS0003, (0 + ((int)Comp5.Load32bitU(_MF_WS0003, 6320, 4) - 1) * 2), 2) < Comp5.Load32bitU(_MF_WS0003, 6316, 4))
                    {
                        Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 44, 4);
                    }
                }
            }
        }

        /// <summary>
        /// Calls ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET with the fields at 10544 and
        /// 11400 and the four-byte field at 11196, and keeps its return code in br for _346_106.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_107(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            br = (uint)ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(536870915U, new Reference(_MF_WS0003, 10544, 4, 185122819), new Reference(_MF_WS0003, 11400, 271, -1744830464), Reference.getNull(), new Reference(_MF_WS0003, 11196, 4, 185122819));
        }

        /// <summary>
        /// Applies a query result to the mask at 10552. When 11192 is 0, the whole mask becomes -1
        /// if 11196 is non-zero, or the literal's first four bytes if it is zero. Otherwise 11192
        /// is a 1-based bit number: 11216 becomes 2^(n-1) by repeated doubling, and that bit is set
        /// or cleared according to 11196. Example: 11192 = 3 and 11196 = 1 give mask 4 and 10552 |=
        /// 4, which _346_105 maps to slot 3.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_108(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_WS0003, 11192, 4) == 0)
            {
                if (Comp5.Load32bitU(_MF_WS0003, 11196, 4) != 0)
                {
                    Comp5.Store32bit(-1, _MF_WS0003, 10552);
                }
                else
                {
                    Alphanumeric.CopyBlock(_MF_WS0003, 10552, _MF_LITBLOCK, 0, 4);
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_WS0003, 11192, _MF_WS0003, 11200, 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0003, 11200, 4) - 1, _MF_WS0003, 11200);
                Comp5.Store32bit(1, _MF_WS0003, 11216);
                for (uint shiftCount = Comp5.Load32bitU(_MF_WS0003, 11200, 4); shiftCount > 0; shiftCount--)
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0003, 11216, 4) * 2, _MF_WS0003, 11216);
                }
                if (Comp5.Load32bitU(_MF_WS0003, 11196, 4) != 0)
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WS0003, 10552, 4) | Comp5.Load32bitU(_MF_WS0003, 11216, 4)), _MF_WS0003, 10552);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS0003, 10552, 4) & ~(int)Comp5.Load32bitU(_MF_WS0003, 11216, 4), _MF_WS0003, 10552);
                }
            }
        }

        /// <summary>
        /// Prints the message and ends the run with the result field at 11936 as exit code. Its
        /// four bytes are rebuilt most significant first, with the first byte sign-extended, which
        /// reverses how _346_41 and _346_35 split their results.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_91(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.ConsoleIO.WriteLine("Not enough memory to run File Handler");
            Control.StopRun((int)(((((sbyte)_MF_WS0003[11936] << 8) + (byte)_MF_WS0003[11937] << 8) + (byte)_MF_WS0003[11938] << 8) + (byte)_MF_WS0003[11939]), this);
        }

        /// <summary>
        /// <para>*****************************************************************</para>
        /// <para>*                                                               *</para>
        /// <para>*                 Allocate Work Buffer                          *</para>
        /// <para>*                                                               *</para>
        /// <para>*****************************************************************</para>
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_41(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The flags argument comes from the literal's first four bytes and the size from 176.
            // The pointer is written to the eight-byte field at 152.
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS0003, 180, _MF_LITBLOCK, 0, 4);
            var allocResult = MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_WS0003, 152, 8, -1627389952)/*Pointer*/, Comp5.Load32bitU(_MF_WS0003, 176, 4), Comp5.Load32bitU(_MF_WS0003, 180, 4));
            // The return code is stored most significant byte first so _346_91 can rebuild it.
            _MF_WS0003[11936] = (byte)((allocResult >> 24) & 255);
            _MF_WS0003[11937] = (byte)((allocResult >> 16) & 255);
            _MF_WS0003[11938] = (byte)((allocResult >> 8) & 255);
            _MF_WS0003[11939] = (byte)((allocResult) & 255);
            // Any result other than the literal's first four bytes is replaced by the literal at
            // offset 28, so every non-matching result looks the same to callers.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WS0003, 11936, _MF_LITBLOCK, 0, 4) != 0)
            {
                Alphanumeric.CopyBlock(_MF_WS0003, 11936, _MF_LITBLOCK, 28, 4);
            }
        }

        /// <summary>
        /// Fills the 35-byte block at 9944 and runs _346_103 without going through the entry table.
        /// The clear also zeroes flag 9974 and byte 9978, and the block's first 16-bit word is set
        /// to 35, its own length. The 255 bytes at bt/bu go to 9984, and the 32-bit value at cn/co
        /// is truncated to 16 bits at 9972. The length 11 stored at 9968 matches the 11 literal
        /// bytes copied to 312. Those bytes then reach the scan buffer at 2200 as part of the full
        /// 260-byte field.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_92(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS0003 = _MF_WSBLOCK;
            Alphanumeric.InitBlock(_MF_WS0003, 9944, (byte)0, 35);
            Comp5.Store16bit((short)35, _MF_WS0003, 9944);
            _MF_WS0003[9976] = 1;
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bt, _MF_LCDATA.bu, _MF_WS0003, 9984, 255, 256);
            Comp5.Store16bit((short)Comp5.Load32bitU(_MF_LCDATA.cn, _MF_LCDATA.co, 4), _MF_WS0003, 9972);
            Comp5.Store16bit((short)1, _MF_WS0003, 9946);
            Comp5.Store16bit((short)11, _MF_WS0003, 9968);
            Buffer.BlockCopy(_MF_LITBLOCK, 55, _MF_WS0003, 312, 11);
            Buffer.BlockCopy(_MF_WS0003, 312, _MF_WS0003, 2200, 260);
            _MF_PERFORM_346_103(ref _MF_LCDATA);
        }

    }
}
