/*
 * Writes one item's text into the byte array _MF_LINK_TGT, but only after checking that it will
 * fit; below, "method N" means _MF_PERFORM_169692_N. Method 47 is the entry: it decodes a 4-byte
 * value into cd, runs methods 0 and 1, sets bz from _MF_LNKL_TGT, and calls method 22, which adds
 * the item's byte count to the current position to get cb. Method 39 compares cb with bz; when cb
 * is larger, it sets bs to 400 and runs method 20 in place of the writers. The current position is
 * the 32-bit value at _MF_TLBLOCK offset 0. Every writer puts its bytes at _MF_LNKO_TGT plus that
 * position and then advances it. All methods share state through the one _MF_LCDATA struct passed
 * by reference.
 */
namespace QuabeVex.COBOL.Xmlgen
{
    using System;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;

    public partial class xmlchkp : IObjectControl
    {
        #region METHODS

        /// <summary>
        /// Builds cb from the position at _MF_TLBLOCK offset 0 and returns method 39's result, so
        /// true means no room and method 20 has already run. When flag 3021 is set, it also stores
        /// 1 at _MF_LCBLOCK offset 3008 and copies bw into bv, so callers see changed state after
        /// sizing.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_169692_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] SCAN_ITEM = _MF_WSBLOCK;
            bool THROW;
            // Method 47 reaches this with az null on one path, but this branch also needs bc null;
            // if bc is set, the formulas in the else branch apply instead.
            if (_MF_LCDATA.az == null && _MF_LCDATA.bc == null)
            {
                // The 2 covers the single bytes that method 25 writes before and after the bx
                // bytes. Example: counter 10, bx 5, flag 3025 set and a length of 3 at offset 28
                // give 10+5+2+1+1+3 = 22.
                _MF_LCDATA.cb = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bx + 2u;
                if (_MF_LCDATA._MF_LCBLOCK[3025] != 0)
                {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1u;
                }
                if (_MF_LCDATA._MF_LCBLOCK[3029] != 0)
                {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1u;
                }
                THROW = true;
                // Only one of the 2-byte lengths at offsets 28 and 30 is counted, and offset 30 is
                // used only when offset 28 is zero; either adds one byte beyond its own length.
                if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0u)
                {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1u;
                    _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2);
                }
                else
                {
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0u)
                    {
                        _MF_LCDATA.cb = _MF_LCDATA.cb + 1u;
                        _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2);
                    }
                }
            }
            else
            {
                // Flag 3026 selects this first formula set only while byte 8 of _MF_TLBLOCK is
                // zero.
                if (_MF_LCDATA._MF_LCBLOCK[3026] != 0 && _MF_LCDATA._MF_TLBLOCK[8] == 0)
                {
                    if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
                    {
                        Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 3008);
                        _MF_LCDATA.bv = _MF_LCDATA.bw;
                        // Example: bw 4 copied into bv, bx 3 and counter 10 give 2*4+3+8+10 = 29.
                        _MF_LCDATA.cb = (2u * _MF_LCDATA.bv + _MF_LCDATA.bx) + 8u + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
                    }
                    else
                    {
                        // The bx+4 term applies only when bx is nonzero and flag 3027 is clear;
                        // method 47 uses the same test to decide whether to run methods 28 and 29
                        // around 27.
                        if (_MF_LCDATA.bx != 0u && _MF_LCDATA._MF_LCBLOCK[3027] == 0)
                        {
                            _MF_LCDATA.cb = (_MF_LCDATA.bx + 4u + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4)) + _MF_LCDATA.bv;
                        }
                        else
                        {
                            _MF_LCDATA.cb = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bv;
                        }
                        // Both alternatives then add the 32-bit value at _MF_LCBLOCK offset 3016
                        // and the byte at offset 3023, read as an unsigned number.
                        _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4);
                        _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA._MF_LCBLOCK[3023];
                    }
                    if (_MF_LCDATA._MF_LCBLOCK[3025] != 0)
                    {
                        _MF_LCDATA.cb = _MF_LCDATA.cb + 1u;
                    }
                }
                else
                {
                    if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
                    {
                        Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 3008);
                        _MF_LCDATA.bv = _MF_LCDATA.bw;
                        // The sum is done in long and then cast to uint. Example: bx 3, bv 4 and
                        // counter 10 give 2*(3+4)+13+10 = 37.
                        _MF_LCDATA.cb = (uint)(2u * ((long)_MF_LCDATA.bx + _MF_LCDATA.bv) + 13L) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
                    }
                    else
                    {
                        // Unlike the first formula set, this one doubles bx and adds 5 even when
                        // bx is zero.
                        _MF_LCDATA.cb = (2u * _MF_LCDATA.bx + 5u + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4)) + _MF_LCDATA.bv;
                        _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4);
                        _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA._MF_LCBLOCK[3023];
                    }
                    // In this branch the flag and the offset 28 or 30 lengths count double: 2 for
                    // flag 3025 and 2+2*length for the field.
                    if (_MF_LCDATA._MF_LCBLOCK[3025] != 0)
                    {
                        _MF_LCDATA.cb = _MF_LCDATA.cb + 2u;
                    }
                    THROW = true;
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0u)
                    {
                        _MF_LCDATA.cb = _MF_LCDATA.cb + 2u + 2u * Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2);
                    }
                    else
                    {
                        if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0u)
                        {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 2u + 2u * Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2);
                        }
                    }
                }
            }
            // Applies after either branch above. Byte 8 adds 9 plus the length at offset 24 (or
            // offset 26 when 24 is zero), then 1 plus the length at offset 28 or 30. When offset
            // 24 is nonzero, this equals what method 25 writes under byte 8.
            if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
            {
                THROW = true;
                if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) != 0u)
                {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 9u;
                    _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2);
                }
                else
                {
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) != 0u)
                    {
                        _MF_LCDATA.cb = _MF_LCDATA.cb + 9u;
                        _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2);
                    }
                }
                THROW = true;
                if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0u)
                {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1u;
                    _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2);
                }
                else
                {
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0u)
                    {
                        _MF_LCDATA.cb = _MF_LCDATA.cb + 1u;
                        _MF_LCDATA.cb = _MF_LCDATA.cb + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2);
                    }
                }
            }
            // The fit test runs last, after every addition to cb.
            if (!_MF_PERFORM_169692_39(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when cb exceeds bz; in that case it sets bs to 400 and runs method 20
        /// first. When cb is equal to or below bz, it returns false and changes nothing.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_169692_39(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] SCAN_ITEM = _MF_WSBLOCK;
            // bz must be set before this runs; method 47 assigns it before calling method 21 or
            // 22.
            if (_MF_LCDATA.cb > _MF_LCDATA.bz)
            {
                _MF_LCDATA.bs = 400;
                _MF_PERFORM_169692_20(ref _MF_LCDATA);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reserves 22 bytes and, when they fit, writes the 22 literal bytes at _MF_LITBLOCK offset
        /// 220. Its result is the reverse of the write: false means the bytes were written, true
        /// means there was no room and method 20 ran.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_169692_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] SCAN_ITEM = _MF_WSBLOCK;
            _MF_LCDATA.cb = 22u;
            if (!_MF_PERFORM_169692_39(ref _MF_LCDATA))
            {
                // The index _MF_LNKO_TGT + (counter + 1) - 1 equals _MF_LNKO_TGT + counter. The
                // counter holds the bytes already written, so each write lands right after the
                // previous one.
                System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 220, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 22);
                // The counter must be advanced after each copy, because every later write takes
                // its index from it; for example, 40 becomes 62.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)22L)), _MF_LCDATA._MF_TLBLOCK, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the item's pieces in a fixed order and advances the counter after each piece. It
        /// does no size check of its own; both of its callers in method 47 run method 22 first.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169692_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] SCAN_ITEM = _MF_WSBLOCK;
            System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 41, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 1);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)), _MF_LCDATA._MF_TLBLOCK, 0);
            // When the 2-byte length at offset 28 is nonzero, that many bytes from _MF_TLBLOCK
            // offset 3032 are moved, then one literal byte, which makes 1+length bytes in all.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0u)
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_TLBLOCK, 3032, _MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), (int)1000L, (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2));
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
                System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 219, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 1);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // Flag 3021 adds four literal bytes taken from _MF_LITBLOCK offset 184.
            if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
            {
                System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 184, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)4L)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // Only the value 1 writes a byte; any other value of flag 3025, including other
            // nonzero ones, writes nothing.
            switch (_MF_LCDATA._MF_LCBLOCK[3025])
            {
                case 1:
                {
                    System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 188, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 1);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)), _MF_LCDATA._MF_TLBLOCK, 0);
                    break;
                }
                default:
                    break;
            }
            // bx serves as both the source and the target length, so the counter advances by
            // exactly bx, and by zero when bx is zero.
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), (int)_MF_LCDATA.bx, (int)_MF_LCDATA.bx);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bx), _MF_LCDATA._MF_TLBLOCK, 0);
            // Needs both byte 8 and a nonzero length at offset 24. It writes 6+2+1 literal bytes
            // plus that length, and when offset 28 is set, one more byte plus that length.
            if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
            {
                if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) != 0u)
                {
                    System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 242, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 6);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)6L)), _MF_LCDATA._MF_TLBLOCK, 0);
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0u)
                    {
                        System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 219, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 1);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)), _MF_LCDATA._MF_TLBLOCK, 0);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_TLBLOCK, 3032, _MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), (int)1000L, (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2));
                        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 189, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 2);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)2L)), _MF_LCDATA._MF_TLBLOCK, 0);
                    // Copies bytes from _MF_TLBLOCK offset 32, with the offset 24 length used as
                    // both source and target size.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_TLBLOCK, 32, _MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2), (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2));
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
                    System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 50, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 1);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
            // The closing byte is written on every path. With every option off, it and the opening
            // byte make bx+2 bytes, the same bx+2 that method 22's first branch counts.
            System.Buffer.BlockCopy((Array)_MF_LITBLOCK, 32, (Array)_MF_LCDATA._MF_LINK_TGT, (int)(_MF_LCDATA._MF_LNKO_TGT + ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)) - ((long)1L))), 1);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)), _MF_LCDATA._MF_TLBLOCK, 0);
            return;
        }

        /// <summary>
        /// Every return path yields true, so the result says nothing about fit; an overflow shows
        /// only through method 20 having run with bs set to 400. When method 21 or 22 finds no
        /// room, it returns at once and skips the writers and the final method 20.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_169692_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] SCAN_ITEM = _MF_WSBLOCK;
            int SCAN_ITEM_0 = (int)_MF_LCDATA.bu;
            byte[] SCAN_ITEM_1 = _MF_LCDATA.bt;
            // Reads four bytes of bt, starting at index bu, as a big-endian signed integer. The
            // first byte is sign-extended through sbyte, and each of three loop passes shifts left
            // by 8 and adds the next byte. Example: 00 00 01 2C gives 300, and FF FF FF FE gives
            // -2, stored in cd as 4294967294.
            int MFTEMP1 = (int)(sbyte)SCAN_ITEM_1[SCAN_ITEM_0];
            for (int SCAN_ITEM_2 = SCAN_ITEM_0 + 3; SCAN_ITEM_0 != SCAN_ITEM_2; MFTEMP1 = (MFTEMP1 << 8) + SCAN_ITEM_1[++SCAN_ITEM_0])
            {
            }
            _MF_LCDATA.cd = (uint)MFTEMP1;
            _MF_PERFORM_169692_0(ref _MF_LCDATA);
            // The check runs only when bx is nonzero. If the first byte at _MF_LCBLOCK offset 3048
            // passes Display.IsNumericAlpha, flag 3025 is set; method 22 then counts one more byte
            // and method 25 writes it.
            if (_MF_LCDATA.bx != 0u && Display.IsNumericAlpha(_MF_LCDATA._MF_LCBLOCK, 3048, 1))
            {
                _MF_LCDATA._MF_LCBLOCK[3025] = 1;
            }
            _MF_PERFORM_169692_1(ref _MF_LCDATA);
            // bz must be assigned here, before methods 21 and 22, because method 39 compares cb
            // against it.
            _MF_LCDATA.bz = (uint)_MF_LCDATA._MF_LNKL_TGT;
            // When byte 8 is set, flag 3028 decides whether the 22-byte literal from method 21
            // goes first. If method 21 finds no room, the item ends here.
            if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
            {
                if (_MF_LCDATA._MF_LCBLOCK[3028] == 0 || !_MF_PERFORM_169692_21(ref _MF_LCDATA))
                {
                    // The short cast keeps only the low 16 bits of the counter plus one; for
                    // example, a counter of 62 stores 63.
                    Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + ((long)1L)), _MF_LCDATA._MF_TLBLOCK, 16);
                }
                else
                {
                    return true;
                }
            }
            // With az null, bv and bw are zeroed before sizing, so the formulas in method 22 get
            // nothing from them.
            if (_MF_LCDATA.az == null)
            {
                _MF_LCDATA.bv = 0u;
                _MF_LCDATA.bw = 0u;
                if (!_MF_PERFORM_169692_22(ref _MF_LCDATA))
                {
                    // Flag 3029 sends the item to methods 23 and 24 rather than method 25.
                    // TE_0002A66B first saves the counter as it stood before method 23 writes.
                    if (_MF_LCDATA._MF_LCBLOCK[3029] != 0)
                    {
                        _MF_LCDATA.TE_0002A66B = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
                        _MF_PERFORM_169692_23(ref _MF_LCDATA);
                        _MF_PERFORM_169692_24(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_169692_25(ref _MF_LCDATA);
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // bb goes into both bv and bw before methods 6, 7 or 8 and 26 run, and before
                // method 22, which reads bv and, under flag 3021, copies bw into bv.
                int MFTEMP5 = _MF_LCDATA.bb;
                _MF_LCDATA.bv = (uint)MFTEMP5;
                _MF_LCDATA.bw = (uint)MFTEMP5;
                _MF_PERFORM_169692_6(ref _MF_LCDATA);
                if (_MF_LCDATA._MF_LCBLOCK[3022] != 0)
                {
                    if (_MF_LCDATA._MF_LCBLOCK[3024] == 0)
                    {
                        _MF_PERFORM_169692_7(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_169692_8(ref _MF_LCDATA);
                    }
                }
                _MF_PERFORM_169692_26(ref _MF_LCDATA);
                // Sizing comes after methods 6 to 26, so cb counts the state those methods leave.
                if (_MF_PERFORM_169692_22(ref _MF_LCDATA))
                {
                    return true;
                }
                // This is the same test as the one selecting method 22's first formula set: flag
                // 3026 set with byte 8 clear.
                if (_MF_LCDATA._MF_LCBLOCK[3026] != 0 && _MF_LCDATA._MF_TLBLOCK[8] == 0)
                {
                    if (_MF_LCDATA.bx == 0u || _MF_LCDATA._MF_LCBLOCK[3027] != 0)
                    {
                        _MF_PERFORM_169692_27(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_169692_28(ref _MF_LCDATA);
                        _MF_PERFORM_169692_27(ref _MF_LCDATA);
                        _MF_PERFORM_169692_29(ref _MF_LCDATA);
                    }
                }
                else
                {
                    _MF_PERFORM_169692_25(ref _MF_LCDATA);
                    _MF_PERFORM_169692_27(ref _MF_LCDATA);
                    _MF_PERFORM_169692_23(ref _MF_LCDATA);
                }
            }
            // Reached only when the item fit. Method 20 runs here without this method setting bs
            // to 400.
            _MF_PERFORM_169692_20(ref _MF_LCDATA);
            return true;
        }

        #endregion
    }
}
