/*
 * These EXTSM methods run paragraph-sized steps over a shared working-storage byte array, a
 * literal block and a per-call local struct passed by ref, addressing every field by a fixed byte
 * offset. Pointers are kept as 64-bit values in those arrays and resolved into a byte array plus
 * index through Reference.GetReference before use. Several steps put a byte count in the field at
 * 13952, call _MF_PERFORM_346_26, and then use the pointer at 640 only when the two-byte status at
 * 13476 equals the literal at offset 6. Call return codes are written big-endian into the four
 * bytes at 284920, which later steps compare against a literal. The boolean steps return true as
 * an early exit that callers pass straight up.
 */
using System;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class EXTSM: QuabeVex.COBOL.Program.IObjectControl
	{
	#pragma warning disable 0162, 1720, 0219, 0618

        /// <summary>
        /// Copies the 44-byte table entry numbered zy (counting from 1) from the table at 7700 into
        /// the staging area at 5288, then resolves the 64-bit pointer at 5316, which is 28 bytes
        /// into the staged copy, and caches it in adn/ado. For example, zy = 3 copies from 7700 + 2
        /// * 44 = 7788.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_114(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_WSBLOCK0, 7700 + ((int)zy - 1) * 44, _MF_WSBLOCK0, 5288, 44);
            QuabeVex.COBOL.Program.Reference _MF_ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 5316, 8), 0, this);
            _MF_LCDATA.adn = _MF_ref0.Bytes;
            _MF_LCDATA.ado = _MF_ref0.Index;
        }

        /// <summary>
        /// Stages the zy entry, then works on the record that the pointer at 13424 points to. It
        /// clears byte 8 of that record and fills bytes 4..7 from literal 0. It also copies the
        /// pointer into 13432 and adjusts that copy with ChangePointer64Address by 4. Returns true
        /// if _MF_PERFORM_346_115 succeeds, or if it fails but byte 8 is not 2 and
        /// _MF_PERFORM_346_116 then succeeds.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_237(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            _MF_PERFORM_346_114(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 13424, 8), 0, this);
            _MF_ref0.Bytes[_MF_ref0.Index + 8] = 0;
            _MF_ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 13424, 8), 0, this);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_ref0.Bytes, _MF_ref0.Index + 4, _MF_LITBLOCK, 0, 4);
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 13424, 8), _MF_WSBLOCK0, 13432);
            QuabeVex.COBOL.Program.Reference.ChangePointer64Address(_MF_WSBLOCK0, 13432, 4, 0, this);
            // Sets the 32-bit field at 1016 to 4 when byte 5432 is 2 and to 1 for any other value,
            // before the _MF_PERFORM_346_115 call that follows.
            if (_MF_WSBLOCK0[5432] == 2)
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_WSBLOCK0, 1016);
            }
            else
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK0, 1016);
            }
            if (!_MF_PERFORM_346_115(ref _MF_LCDATA))
            {
                // The pointer at 13424 is resolved again here, so the byte-8 test sees the record
                // as it is after _MF_PERFORM_346_115 has run.
                _MF_ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 13424, 8), 0, this);
                if (_MF_ref0.Bytes[_MF_ref0.Index + 8] == 2 || !_MF_PERFORM_346_116(ref _MF_LCDATA))
                {
                    // Writes the 44 staged bytes back into table entry zy, so changes made to the
                    // staging area in the meantime are kept. It depends on zy still holding the
                    // value it had when _MF_PERFORM_346_114 staged the entry.
                    System.Buffer.BlockCopy(_MF_WSBLOCK0, 5288, _MF_WSBLOCK0, 7700 + ((int)zy - 1) * 44, 44);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the status at 13476 from the two-byte literal at 288 before the call, then returns
        /// exactly what _MF_PERFORM_346_14 returns.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_238(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK0, 13476, _MF_LITBLOCK, 288, 2);
            if (!_MF_PERFORM_346_14(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets byte 151 of the linked record to 0x80, which clears every other bit, and stores
        /// 12 at 284880. It then ORs in 0x4 when the two bytes at 1088 match literal 58, or 0x8
        /// when they match literal 290. The first match wins, so at most one of the two bits is
        /// added; for example, a match on literal 290 leaves 0x88. _MF_PERFORM_346_167 runs in
        /// every case.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_170(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 151] = (byte)((uint)0 | 0x80);
            QuabeVex.COBOL.Program.Comp5.Store32bit(12, _MF_WSBLOCK0, 284880);
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK0, 1088, _MF_LITBLOCK, 58, 2) == 0)
            {
                _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 151] = (byte)((uint)_MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 151] | 0x4);
            }
            else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK0, 1088, _MF_LITBLOCK, 290, 2) == 0)
            {
                _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 151] = (byte)((uint)_MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 151] | 0x8);
            }
            _MF_PERFORM_346_167(ref _MF_LCDATA);
        }

        /// <summary>
        /// Reads the two-byte count at offset 152 of the linked record, adds 1, stores it back as
        /// 16 bits and then runs _MF_PERFORM_346_170. The short cast wraps, so 32767 becomes
        /// -32768.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_205(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store16bit((short)((short)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 152, 2) + (short)1), _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 152);
            _MF_PERFORM_346_170(ref _MF_LCDATA);
        }

        /// <summary>
        /// Changes the four bytes at offset 146 of the linked record only when they equal literal
        /// 292; in that case literal 296 replaces them, and otherwise they are left as they were.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_180(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 146, _MF_LITBLOCK, 292, 4) == 0)
            {
                System.Buffer.BlockCopy(_MF_LITBLOCK, 296, _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 146, 4);
            }
        }

        /// <summary>
        /// Space-fills the local buffer at 1072 from position aff + 1 up to a total length of 264,
        /// and uses field 688 to hold the pad length 264 - aff. With aff = 9, 255 spaces go into
        /// bytes 1081..1335; with aff at 264 or above, nothing is written.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_179(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            if (_MF_LCDATA.aff < (uint)264)
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit(264, _MF_WSBLOCK0, 688);
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 688, 4) - _MF_LCDATA.aff), _MF_WSBLOCK0, 688);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1072 + (int)((_MF_LCDATA.aff + 1) - 1), (byte)' ', (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 688, 4));
            }
        }

        /// <summary>
        /// Rebuilds the local 264-byte buffer at 1072 from the zero-terminated string that the
        /// pointer at offset 40 of the linked record points to. Flag bits in byte 90 can then
        /// replace that text with fixed literals before it is padded with spaces. Afterwards it may
        /// change the two bytes at 1088 and set aag, and it finishes by normalizing offset 146
        /// through _MF_PERFORM_346_180.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_168(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Reference _MF_ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 40, 8), 0, this);
            _MF_LCDATA.aej = _MF_ref0.Bytes;
            _MF_LCDATA.aek = _MF_ref0.Index;
            _MF_LCDATA.aff = (uint)0;
            // Each byte passes through the scratch byte at 1064 and is tested for zero before it
            // is stored. aff ends equal to the number of bytes copied without the terminator, for
            // example 5 for a five-byte string.
            while (true)
            {
                System.Buffer.BlockCopy(_MF_LCDATA.aej, _MF_LCDATA.aek + (int)((_MF_LCDATA.aff + 1) - 1), _MF_LCDATA._MF_LCBLOCK, 1064, 1);
                if (_MF_LCDATA._MF_LCBLOCK[1064] == 0)
                {
                    break;
                }
                System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1064, _MF_LCDATA._MF_LCBLOCK, 1072 + (int)((_MF_LCDATA.aff + 1) - 1), 1);
                _MF_LCDATA.aff = _MF_LCDATA.aff + 1;
            }
            // Byte 721 is a scratch mask, here 0x40 ANDed with flag byte 90. When the bit is set,
            // the copied text is replaced by a 9-byte literal if byte 594 is 128, or by a 3-byte
            // literal otherwise, and aff is set to that length.
            _MF_WSBLOCK0[721] = (byte)0x40;
            _MF_WSBLOCK0[721] = (byte)((uint)_MF_WSBLOCK0[721] & (uint)_MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 90]);
            if (_MF_WSBLOCK0[721] != 0)
            {
                if (_MF_WSBLOCK0[594] == 128)
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 300, _MF_LCDATA._MF_LCBLOCK, 1072, 9);
                    _MF_LCDATA.aff = (uint)9;
                }
                else
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 309, _MF_LCDATA._MF_LCBLOCK, 1072, 3);
                    _MF_LCDATA.aff = (uint)3;
                }
            }
            // Same test for bit 0x10, using a 12- or 3-byte literal. It runs after the 0x40 test,
            // so when both bits are set the 0x10 text is the one kept.
            _MF_WSBLOCK0[721] = (byte)0x10;
            _MF_WSBLOCK0[721] = (byte)((uint)_MF_WSBLOCK0[721] & (uint)_MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 90]);
            if (_MF_WSBLOCK0[721] != 0)
            {
                if (_MF_WSBLOCK0[594] == 128)
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 312, _MF_LCDATA._MF_LCBLOCK, 1072, 12);
                    _MF_LCDATA.aff = (uint)12;
                }
                else
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 324, _MF_LCDATA._MF_LCBLOCK, 1072, 3);
                    _MF_LCDATA.aff = (uint)3;
                }
            }
            _MF_PERFORM_346_179(ref _MF_LCDATA);
            // Byte 90 is compared here as a whole value against 0x10 and 0x40, not bit by bit. A
            // flag byte of 0x50 therefore still passes, and the two bytes at 1088 become literal
            // 48 with aag set to 1.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK0, 1088, _MF_LITBLOCK, 58, 2) == 0 && _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 83] == 2 && _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 90] != (byte)0x10 && _MF_LCDATA._MF_LINK_jseb[_MF_LCDATA._MF_LNKO_jseb + 90] != (byte)0x40)
            {
                System.Buffer.BlockCopy(_MF_LITBLOCK, 48, _MF_WSBLOCK0, 1088, 2);
                aag = 1;
            }
            _MF_PERFORM_346_180(ref _MF_LCDATA);
        }

        /// <summary>
        /// Sets the status at 13476 to literal 327 and runs _MF_PERFORM_346_178. It then calls the
        /// nested program named by the string below through Control.Call with the unsigned
        /// arguments 1 and 1058. The 32-bit return value is stored with its most significant byte
        /// at 284920 and its least significant byte at 284923.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_175(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK0, 13476, _MF_LITBLOCK, 327, 2);
            _MF_PERFORM_346_178(ref _MF_LCDATA);
            object[] _MF_parms0 = new object[2];
            QuabeVex.COBOL.Program.NestedProgram _MF_dest0 = _MF_NESTED_1;
            uint _MF_off0 = (uint)0;
            string _MF_nm0 = "MFJXABND";
            _MF_parms0[0] = 1U;
            _MF_parms0[1] = 1058U;
            int _MF_ret0 = (int)QuabeVex.COBOL.Program.Control.Call(_MF_dest0, _MF_off0, _MF_nm0, _MF_parms0, this);
            _MF_WSBLOCK0[284923] = ((byte)((int)(_MF_ret0)));
            _MF_WSBLOCK0[284922] = ((byte)(((int)(_MF_ret0)) >> 8));
            _MF_WSBLOCK0[284921] = ((byte)(((int)(_MF_ret0)) >> 16));
            _MF_WSBLOCK0[284920] = ((byte)(((int)(_MF_ret0)) >> 24));
        }

        /// <summary>
        /// Requests 268 bytes through 13952 and _MF_PERFORM_346_26. Nothing further happens unless
        /// the status at 13476 equals literal 6.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_212(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store32bit(268, _MF_WSBLOCK0, 13952);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK0, 13476, _MF_LITBLOCK, 6, 2) == 0)
            {
                // Points the linked record at the new area and records the area's pointer in the
                // 8-byte table at 1096, indexed from 1 by the 32-bit value at 13488. For example,
                // a value of 3 stores it at 1096 + 2 * 8 = 1112.
                QuabeVex.COBOL.Program.Reference _MF_ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 640, 8), 0, this);
                _MF_LCDATA._MF_LINK_jseb = _MF_ref0.Bytes;
                _MF_LCDATA._MF_LNKO_jseb = _MF_ref0.Index;
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 640, 8), _MF_WSBLOCK0, (int)(1096 + (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 13488, 4) - 1) * 8));
                _MF_PERFORM_346_173(ref _MF_LCDATA);
                // The order matters: 268 bytes are zeroed first, then the leading 4 bytes get the
                // length 268, and bytes 16..23 are space-filled before up to yw bytes from ael/aem
                // are moved into them.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb, (byte)'\x0', 268);
                QuabeVex.COBOL.Program.Comp5.Store32bit(268, _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 16, (byte)' ', 8);
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ael, _MF_LCDATA.aem, _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 16, (int)yw, 8);
                // The same yw source bytes go into the 260-byte local buffer at 1072, which is the
                // buffer that _MF_PERFORM_346_168 and the 0x24 count in _MF_PERFORM_346_201 read
                // later.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ael, _MF_LCDATA.aem, _MF_LCDATA._MF_LCBLOCK, 1072, (int)yw, 260);
                QuabeVex.COBOL.Program.Comp5.Store32bit(5, _MF_WSBLOCK0, 284880);
                _MF_PERFORM_346_167(ref _MF_LCDATA);
                // When the return code at 284920 differs from the four-byte literal 0,
                // _MF_PERFORM_346_175 runs. Otherwise the local buffer is rebuilt by
                // _MF_PERFORM_346_168 and its 260 bytes are copied to 65893.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK0, 284920, _MF_LITBLOCK, 0, 4) != 0)
                {
                    _MF_PERFORM_346_175(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_168(ref _MF_LCDATA);
                    System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1072, _MF_WSBLOCK0, 65893, 260);
                }
            }
        }

        /// <summary>
        /// Unpacks fields from the record at acw/acx into yz, za, zb, zc, ze, zf, zg, zh and yw.
        /// Byte 4 of the record chooses the layout: the value 1 selects one set of offsets and any
        /// other value selects a second set, in which zh is forced to 0. The method then decides
        /// the flag at 719; 0 lets further work proceed and 1 stops it. It returns true only when
        /// _MF_PERFORM_346_202 returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_201(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] == 1)
            {
                yz = _MF_LCDATA.acw[_MF_LCDATA.acx + 12];
                za = _MF_LCDATA.acw[_MF_LCDATA.acx + 9];
                zb = _MF_LCDATA.acw[_MF_LCDATA.acx + 21];
                zc = _MF_LCDATA.acw[_MF_LCDATA.acx + 28];
                ze = _MF_LCDATA.acw[_MF_LCDATA.acx + 26];
                zf = _MF_LCDATA.acw[_MF_LCDATA.acx + 27];
                {
                int _MF_ix0;
                byte[] _MF_dst0;
                // Builds yw big-endian from two bytes, 54..55 here and 11..12 in the other layout.
                // Bytes 0x01 then 0x02 give yw = 258.
                for (_MF_ix0 = _MF_LCDATA.acx + 54, _MF_dst0 = _MF_LCDATA.acw, yw = (uint)(((int)(_MF_dst0[_MF_ix0])));
                     _MF_ix0 != _MF_LCDATA.acx + 55;
                     ++_MF_ix0, yw = (yw << 8) + (uint)(((int)(_MF_dst0[_MF_ix0]))));
                }
                zg = _MF_LCDATA.acw[_MF_LCDATA.acx + 19];
                zh = _MF_LCDATA.acw[_MF_LCDATA.acx + 36];
            }
            else
            {
                yz = _MF_LCDATA.acw[_MF_LCDATA.acx + 105];
                za = _MF_LCDATA.acw[_MF_LCDATA.acx + 41];
                zb = _MF_LCDATA.acw[_MF_LCDATA.acx + 28];
                zc = _MF_LCDATA.acw[_MF_LCDATA.acx + 27];
                ze = _MF_LCDATA.acw[_MF_LCDATA.acx + 121];
                zf = _MF_LCDATA.acw[_MF_LCDATA.acx + 122];
                {
                int _MF_ix0;
                byte[] _MF_dst0;
                for (_MF_ix0 = _MF_LCDATA.acx + 11, _MF_dst0 = _MF_LCDATA.acw, yw = (uint)(((int)(_MF_dst0[_MF_ix0])));
                     _MF_ix0 != _MF_LCDATA.acx + 12;
                     ++_MF_ix0, yw = (yw << 8) + (uint)(((int)(_MF_dst0[_MF_ix0]))));
                }
                zg = _MF_LCDATA.acw[_MF_LCDATA.acx + 49];
                zh = (byte)0;
            }
            // The flag at 719 is set from zb masked with 131 only when every one of these tests
            // holds. The tests are: yx is 1, yy, yz and za are 0, and byte 7 of the record is 128
            // or more. In addition, the counter at 5452 must not be 100, bytes 13504 and 13958
            // must be 0, and the 8-byte entry at 267125 indexed by 13488 must compare equal to the
            // repeated literal at 8. If any test fails, 719 becomes 1.
            if (1 == yx && 0 == yy && 0 == yz && _MF_LCDATA.acw[_MF_LCDATA.acx + 7] >= 128 && 0 == za && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 5452, 4) != (uint)100 && _MF_WSBLOCK0[13504] == 0 && _MF_WSBLOCK0[13958] == 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK0, (int)(267125 + (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 13488, 4) - 1) * 8), _MF_LITBLOCK, 8, 8, 1) == 0)
            {
                _MF_WSBLOCK0[719] = ((byte)((uint)zb & (uint)131));
            }
            else
            {
                _MF_WSBLOCK0[719] = (byte)1;
            }
            if (_MF_WSBLOCK0[719] == 0)
            {
                // First branch, taken when neither zd nor ze has bit 0x80. It copies the pointer
                // at 1064 into 640 and points local 1050 at working storage 65893 for
                // _MF_PERFORM_346_189. It then loads literal 329 into 1044 and calls
                // _MF_PERFORM_346_202, returning true at once if that call succeeds.
                if ((zd & (0x80)) == 0 && (ze & (0x80)) == 0)
                {
                    QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 1064, 8), _MF_WSBLOCK0, 640);
                    QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK0, 65893, 0, this), _MF_LCDATA._MF_LCBLOCK, 1050);
                    _MF_PERFORM_346_189(ref _MF_LCDATA);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 329, _MF_WSBLOCK0, 1044, 2);
                    if (_MF_PERFORM_346_202(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    // If the status no longer equals literal 6, 719 is set to 1 and the status is
                    // reset to literal 6; otherwise 49 bytes at 13824 are zeroed. In both cases
                    // local 1050 is then reloaded from the pointer now at 640, and
                    // _MF_PERFORM_346_189 runs again.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK0, 13476, _MF_LITBLOCK, 6, 2) != 0)
                    {
                        _MF_WSBLOCK0[719] = (byte)1;
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK0, 13476, _MF_LITBLOCK, 6, 2);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK0, 13824, (byte)'\x0', 49);
                    }
                    QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 640, 8), _MF_LCDATA._MF_LCBLOCK, 1050);
                    _MF_PERFORM_346_189(ref _MF_LCDATA);
                }
                else if (_MF_WSBLOCK0[629] != 0)
                {
                    // Second branch, taken when byte 629 is non-zero. It builds a 268-byte area
                    // through _MF_PERFORM_346_212, then counts the bytes equal to 0x24 among the
                    // 260 bytes at local 1072..1331. The count is added to field 688, which starts
                    // from the four-byte literal 0.
                    _MF_PERFORM_346_212(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK0, 688, _MF_LITBLOCK, 0, 4);
                    int count = 0;
                    {
                    int _MF_ix0;
                    byte[] _MF_dst0;
                    for (_MF_ix0 = 260, _MF_dst0 = _MF_LCDATA._MF_LCBLOCK;
                         0 < _MF_ix0;
                         --_MF_ix0)
                    {
                        count += (_MF_dst0[1071 + _MF_ix0] == 0x24 ? 1 : 0);
                    }
                    }
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 688, 4) + count, _MF_WSBLOCK0, 688);
                    // && binds tighter than ||, so 719 becomes 1 either when offset 160 of the
                    // linked record matches none of the four literals at 331, 335, 339 and 343, or
                    // when the value at 688 is 1 or more. Otherwise the 49 bytes at 13824 are
                    // zeroed.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 160, _MF_LITBLOCK, 331, 4) != 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 160, _MF_LITBLOCK, 335, 4) != 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 160, _MF_LITBLOCK, 339, 4) != 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 160, _MF_LITBLOCK, 343, 4) != 0 || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 688, 4) >= 1)
                    {
                        _MF_WSBLOCK0[719] = (byte)1;
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK0, 13824, (byte)'\x0', 49);
                    }
                    // Even after that, a six-byte match of the buffer at 1072 against literal 347
                    // sets 719 to 1.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 1072, _MF_LITBLOCK, 347, 6, 6) == 0)
                    {
                        _MF_WSBLOCK0[719] = (byte)1;
                    }
                }
                else
                {
                    _MF_WSBLOCK0[719] = (byte)1;
                }
            }
            return false;
        }

        /// <summary>
        /// Requests yu + 12 bytes through 13952 and _MF_PERFORM_346_26. On status literal 6, it
        /// copies the pointer at 640 to 1064 and adjusts that copy with ChangePointer64Address by
        /// 8. When aah is non-zero, it may also make a CBL_MF_ADD_MEM call. _MF_PERFORM_346_213
        /// runs at the end on every path.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_217(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)yu, _MF_WSBLOCK0, 13952);
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 13952, 4) + 12), _MF_WSBLOCK0, 13952);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK0, 13476, _MF_LITBLOCK, 6, 2) == 0)
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 640, 8), _MF_WSBLOCK0, 1064);
                QuabeVex.COBOL.Program.Reference.ChangePointer64Address(_MF_WSBLOCK0, 1064, 8, 0, this);
                if (0 != aah)
                {
                    // C# binds & before |, so 722 = (zg & 3) | (zh & 4); for example, zg = 1 and
                    // zh = 0 give 1. The switch writes a four-byte literal into 284896 only for
                    // the values 1, 2 and 4, so any other value leaves 284896 as it was.
                    _MF_WSBLOCK0[722] = (byte)((uint)zg & (uint)3);
                    _MF_WSBLOCK0[722] = (byte)((uint)_MF_WSBLOCK0[722] | (uint)zh & (uint)4);
                    if (_MF_WSBLOCK0[722] != 0)
                    {
                        switch (_MF_WSBLOCK0[722])
                        {
                            case 1:
                                {
                                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK0, 284896, _MF_LITBLOCK, 0, 4);
                                }
                                break;
                            case 2:
                                {
                                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK0, 284896, _MF_LITBLOCK, 353, 4);
                                }
                                break;
                            case 4:
                                {
                                    // Both arms name the same literal block; bit 0x8 of zh only
                                    // selects offset 357 when clear or 361 when set.
                                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK0, 284896, (zh & (0x8)) == 0 ? (_MF_LITBLOCK) : (_MF_LITBLOCK), (zh & (0x8)) == 0 ? 357 : 361, 4);
                                }
                                break;
                        }
                        // aai becomes 2 when 722 is 4 and 1 for every other non-zero value.
                        if (_MF_WSBLOCK0[722] != 4)
                        {
                            aai = (byte)1;
                        }
                        else
                        {
                            aai = (byte)2;
                        }
                        // The requested size from 13952 is stored big-endian in 284892..284895.
                        // That way, both it and the selector at 284896..284899 can be rebuilt as
                        // unsigned values by byte shifts in the call arguments.
                        uint _MF_M_0 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 13952, 4);
                        _MF_WSBLOCK0[284895] = ((byte)((int)(_MF_M_0)));
                        _MF_WSBLOCK0[284894] = ((byte)(((int)(_MF_M_0)) >> 8));
                        _MF_WSBLOCK0[284893] = ((byte)(((int)(_MF_M_0)) >> 16));
                        _MF_WSBLOCK0[284892] = ((byte)(((int)(_MF_M_0)) >> 24));
                        if (0 != aah)
                        {
                            int _MF_ret0;
                            if (_MF_WSBLOCK0[722] != 4)
                            {
                                _MF_ret0 = 0;
                                // Passes the selector, the pointer at 640, the size and a
                                // reference to the four bytes at 284880. The return code goes
                                // big-endian into 284920..284923.
                                int _MF_ret1 = QuabeVex.COBOL.Runtime.MfpmAPI.CBL_MF_ADD_MEM((((((((uint)(_MF_WSBLOCK0[284896])) << 8) + (byte)(_MF_WSBLOCK0[284897])) << 8) + (byte)(_MF_WSBLOCK0[284898])) << 8) + (byte)(_MF_WSBLOCK0[284899]), (System.IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 640, 8), (((((((uint)(_MF_WSBLOCK0[284892])) << 8) + (byte)(_MF_WSBLOCK0[284893])) << 8) + (byte)(_MF_WSBLOCK0[284894])) << 8) + (byte)(_MF_WSBLOCK0[284895]), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK0, 284880, 4, 0x0a08c003));
                                _MF_WSBLOCK0[284923] = ((byte)((int)(_MF_ret1)));
                                _MF_WSBLOCK0[284922] = ((byte)(((int)(_MF_ret1)) >> 8));
                                _MF_WSBLOCK0[284921] = ((byte)(((int)(_MF_ret1)) >> 16));
                                _MF_WSBLOCK0[284920] = ((byte)(((int)(_MF_ret1)) >> 24));
                                if (_MF_ret0 != 0)
                                {
                                    aah = (byte)0;
                                }
                                else
                                {
                                    aah = (byte)1;
                                }
                            }
                            else
                            {
                                _MF_ret0 = 0;
                                // Same call for selector value 4, except that the reference covers
                                // the eight bytes at 284884.
                                int _MF_ret1 = QuabeVex.COBOL.Runtime.MfpmAPI.CBL_MF_ADD_MEM((((((((uint)(_MF_WSBLOCK0[284896])) << 8) + (byte)(_MF_WSBLOCK0[284897])) << 8) + (byte)(_MF_WSBLOCK0[284898])) << 8) + (byte)(_MF_WSBLOCK0[284899]), (System.IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 640, 8), (((((((uint)(_MF_WSBLOCK0[284892])) << 8) + (byte)(_MF_WSBLOCK0[284893])) << 8) + (byte)(_MF_WSBLOCK0[284894])) << 8) + (byte)(_MF_WSBLOCK0[284895]), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK0, 284884, 8, 0x0a12c007));
                                _MF_WSBLOCK0[284923] = ((byte)((int)(_MF_ret1)));
                                _MF_WSBLOCK0[284922] = ((byte)(((int)(_MF_ret1)) >> 8));
                                _MF_WSBLOCK0[284921] = ((byte)(((int)(_MF_ret1)) >> 16));
                                _MF_WSBLOCK0[284920] = ((byte)(((int)(_MF_ret1)) >> 24));
                                if (_MF_ret0 != 0)
                                {
                                    aah = (byte)0;
                                }
                                else
                                {
                                    aah = (byte)1;
                                }
                            }
                        }
                    }
                }
            }
            _MF_PERFORM_346_213(ref _MF_LCDATA);
        }

        /// <summary>
        /// Requests 65536 bytes through 13952 and _MF_PERFORM_346_26, and keeps the resulting
        /// pointer from 640 in 13856.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_215(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store32bit(65536, _MF_WSBLOCK0, 13952);
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 640, 8), _MF_WSBLOCK0, 13856);
        }

        /// <summary>
        /// Returns true at once, with no other effect, when _MF_PERFORM_346_214 returns true.
        /// Otherwise it chooses the area that 13856 points to and resolves it into adp/adq. It then
        /// increments the counter at 5452, copies the counter into the record and 5460, and marks
        /// record byte 7 as 8. It runs _MF_PERFORM_346_216, and finally runs _MF_PERFORM_346_217
        /// when ze has bit 0x80 or clears aai otherwise, before returning false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_218(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK0 = _MF_WSBLOCK;
            if (!_MF_PERFORM_346_214(ref _MF_LCDATA))
            {
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)yu, _MF_WSBLOCK0, 13852);
                // yu is stored as a 32-bit value. Below 65536, a new 65536-byte area is requested.
                // Otherwise the existing pointer at 1064 is reused when byte 13872 is 0, or the
                // one at 5200 when it is not.
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 13852, 4) < (uint)65536)
                {
                    _MF_PERFORM_346_215(ref _MF_LCDATA);
                }
                else if (_MF_WSBLOCK0[13872] == 0)
                {
                    QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 1064, 8), _MF_WSBLOCK0, 13856);
                }
                else
                {
                    QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 5200, 8), _MF_WSBLOCK0, 13856);
                }
                QuabeVex.COBOL.Program.Reference _MF_ref0 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK0, 13856, 8), 0, this);
                _MF_LCDATA.adp = _MF_ref0.Bytes;
                _MF_LCDATA.adq = _MF_ref0.Index;
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 5452, 4) + 1, _MF_WSBLOCK0, 5452);
                // The counter is written big-endian into record bytes 152..155 when byte 4 is 1,
                // and into bytes 31..34 otherwise. The loop starts one past the field and writes
                // to index - 1, so the least significant byte lands last in the field; a count of
                // 258 becomes 00 00 01 02.
                if (_MF_LCDATA.acw[_MF_LCDATA.acx + 4] == 1)
                {
                    int _MF_ix0;
                    byte[] _MF_dst0;
                    uint _MF_lv0;
                    for (_MF_ix0 = _MF_LCDATA.acx + 156,
                         _MF_dst0 = _MF_LCDATA.acw,
                         _MF_lv0 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 5452, 4);
                         _MF_ix0 != _MF_LCDATA.acx + 152;
                         --_MF_ix0,
                         _MF_lv0 = _MF_lv0 >> 8)
                    {
                        _MF_dst0[_MF_ix0 - 1] = ((byte)((int)(_MF_lv0)));
                    }
                }
                else
                {
                    int _MF_ix0;
                    byte[] _MF_dst0;
                    uint _MF_lv0;
                    for (_MF_ix0 = _MF_LCDATA.acx + 35,
                         _MF_dst0 = _MF_LCDATA.acw,
                         _MF_lv0 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK0, 5452, 4);
                         _MF_ix0 != _MF_LCDATA.acx + 31;
                         --_MF_ix0,
                         _MF_lv0 = _MF_lv0 >> 8)
                    {
                        _MF_dst0[_MF_ix0 - 1] = ((byte)((int)(_MF_lv0)));
                    }
                }
                _MF_LCDATA.acw[_MF_LCDATA.acx + 7] = ((byte)8);
                System.Buffer.BlockCopy(_MF_WSBLOCK0, 5452, _MF_WSBLOCK0, 5460, 4);
                _MF_PERFORM_346_216(ref _MF_LCDATA);
                // ze bit 0x80 decides whether the memory step in _MF_PERFORM_346_217 runs. Without
                // it, aai is reset to 0 so no earlier selector stays in effect.
                if ((ze & (0x80)) != 0)
                {
                    _MF_PERFORM_346_217(ref _MF_LCDATA);
                }
                else
                {
                    aai = (byte)0;
                }
                return false;
            }
            return true;
        }


	#pragma warning restore 0162, 1720, 0219, 0618
	}
}
