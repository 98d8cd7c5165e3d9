/*
 * Builds a key image in the working-storage array from one field of a record. The record bytes
 * come from _MF_LCDATA.adc, starting at _MF_LCDATA.ade. The field's offset is read from 41008 and
 * its length from 41012, and bytes are written from offset 65893 onward at the position held in
 * 696, which each copying helper advances. _MF_PERFORM_346_131 picks a path from the code byte at
 * 41021; the helpers below copy the field, add a leading byte, reverse, normalize digits,
 * translate through byte tables, append big-endian counters or run the runtime NLS transform. The
 * write position at 696 and the start offset at 700 are read here without being set first, so they
 * must be correct on entry.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler {
    public partial class EXTSM : IObjectControl 
    {
        /// <summary>
        /// Dispatches on the code byte at 41021. Each listed code either writes the field itself or
        /// stages bytes and counters in 688, 708, 712, 716 and 717 for a follow-on routine; any
        /// other code falls back to a plain copy through _MF_PERFORM_346_120.
        /// </summary>
        private void _MF_PERFORM_346_131(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            switch (_WSBLOCK[41021]) {
            // Plain copy, then the span from offset [700] to the last written byte is reversed,
            // but only when the byte at 13959 is 1.
            case 35: {
                {
                    this._MF_PERFORM_346_120(ref _MF_LCDATA);
                    this._MF_PERFORM_346_128(ref _MF_LCDATA);
                }
                return;
            }
            case 40: {
                {
                    this._MF_PERFORM_346_120(ref _MF_LCDATA);
                    // The copy has already advanced 696, so [696] - 1 is the last byte written.
                    // The byte at offset [700] keeps only its low four bits and that last byte
                    // keeps only its high four bits, with 719 holding each mask.
                    _WSBLOCK[719] = 0xF;
                    _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 700, 4) + 1 - 1] = (byte)(_WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 700, 4) + 1 - 1] & _WSBLOCK[719]);
                    _WSBLOCK[719] = 0xF0;
                    _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 696, 4) - 1] = (byte)(_WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 696, 4) - 1] & _WSBLOCK[719]);
                }
                return;
            }
            // Cases 41 and 43 stage the field's first two bytes in 716 and 717. Cases 42 and 44
            // stage only the first byte, in 716 or 717 respectively.
            case 41: {
                {
                    byte[] _Src;
                    _Src = _MF_LCDATA.adc;
                    System.Buffer.BlockCopy(_Src, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, _WSBLOCK, 716, 2);
                    this._MF_PERFORM_346_133(ref _MF_LCDATA);
                }
                return;
            }
            case 42: {
                {
                    byte[] _Src0;
                    _Src0 = _MF_LCDATA.adc;
                    _WSBLOCK[716] = _Src0[_MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1];
                    this._MF_PERFORM_346_134(ref _MF_LCDATA);
                }
                return;
            }
            case 44: {
                {
                    byte[] _Src1;
                    _Src1 = _MF_LCDATA.adc;
                    _WSBLOCK[717] = _Src1[_MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1];
                    this._MF_PERFORM_346_135(ref _MF_LCDATA);
                }
                return;
            }
            case 43: {
                {
                    byte[] _Src2;
                    _Src2 = _MF_LCDATA.adc;
                    System.Buffer.BlockCopy(_Src2, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, _WSBLOCK, 716, 2);
                    this._MF_PERFORM_346_136(ref _MF_LCDATA);
                }
                return;
            }
            case 45: {
                {
                    byte[] _Src3;
                    _Src3 = _MF_LCDATA.adc;
                    System.Buffer.BlockCopy(_Src3, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, _WSBLOCK, 716, 2);
                    // The first staged byte picks the route. A 0x00 or 0xFF goes to
                    // _MF_PERFORM_346_137 unchanged, and an ASCII or EBCDIC space (0x20, 0x40) is
                    // replaced by 1 first. Anything else goes with both bytes to
                    // _MF_PERFORM_346_136, as in case 43.
                    switch (_WSBLOCK[716]) {
                    case (byte)(0x0): case unchecked((byte)-1): {
                        {
                            this._MF_PERFORM_346_137(ref _MF_LCDATA);
                        }
                        break;
                    }
                    case (byte)(0x20): case (byte)(0x40): {
                        {
                            _WSBLOCK[716] = 1;
                            this._MF_PERFORM_346_137(ref _MF_LCDATA);
                        }
                        break;
                    }
                    default: {
                        {
                            byte[] _Src4;
                            _Src4 = _MF_LCDATA.adc;
                            System.Buffer.BlockCopy(_Src4, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, _WSBLOCK, 716, 2);
                            this._MF_PERFORM_346_136(ref _MF_LCDATA);
                        }
                        break;
                    }
                    }
                }
                return;
            }
            // Cases 46 and 49 differ only in the staged pair. Case 46 puts the four literal bytes
            // in 708 and 2 in 712, while 49 puts the field length minus 2 in 708 and the literal
            // bytes in 712; for example, a length of 10 gives 8.
            case 46: {
                {
                    Alphanumeric.CopyBlock(_WSBLOCK, 708, _MF_LITBLOCK, 0, 4);
                    Comp5.Store32bit(2, _WSBLOCK, 712);
                    this._MF_PERFORM_346_138(ref _MF_LCDATA);
                }
                return;
            }
            case 49: {
                {
                    System.Buffer.BlockCopy(_WSBLOCK, 41012, _WSBLOCK, 708, 4);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 708, 4) - 2, _WSBLOCK, 708);
                    Alphanumeric.CopyBlock(_WSBLOCK, 712, _MF_LITBLOCK, 0, 4);
                    this._MF_PERFORM_346_138(ref _MF_LCDATA);
                }
                return;
            }
            // Cases 47, 48, 50 and 51 first seed 688, either with the four literal bytes or with
            // 1, and call _MF_PERFORM_346_139. The rest of each case runs only when 688 is zero
            // after that call.
            case 47: {
                {
                    Alphanumeric.CopyBlock(_WSBLOCK, 688, _MF_LITBLOCK, 0, 4);
                    this._MF_PERFORM_346_139(ref _MF_LCDATA);
                    // When 688 is zero, 712 becomes 1 and the field's first byte is staged in 716
                    // before the two further routines run in order.
                    if (Comp5.Load32bitU(_WSBLOCK, 688, 4) == 0) {
                        Comp5.Store32bit(1, _WSBLOCK, 712);
                        byte[] _Src5;
                        _Src5 = _MF_LCDATA.adc;
                        _WSBLOCK[716] = _Src5[_MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1];
                        this._MF_PERFORM_346_134(ref _MF_LCDATA);
                        this._MF_PERFORM_346_140(ref _MF_LCDATA);
                    }
                }
                return;
            }
            case 48: {
                {
                    Comp5.Store32bit(1, _WSBLOCK, 688);
                    this._MF_PERFORM_346_139(ref _MF_LCDATA);
                    if (Comp5.Load32bitU(_WSBLOCK, 688, 4) == 0) {
                        Alphanumeric.CopyBlock(_WSBLOCK, 708, _MF_LITBLOCK, 0, 4);
                        Comp5.Store32bit(1, _WSBLOCK, 712);
                        this._MF_PERFORM_346_141(ref _MF_LCDATA);
                    }
                }
                return;
            }
            // Same staging as case 49, but guarded by the result of _MF_PERFORM_346_139; case 51
            // repeats it with 688 seeded to 1 instead.
            case 50: {
                {
                    Alphanumeric.CopyBlock(_WSBLOCK, 688, _MF_LITBLOCK, 0, 4);
                    this._MF_PERFORM_346_139(ref _MF_LCDATA);
                    if (Comp5.Load32bitU(_WSBLOCK, 688, 4) == 0) {
                        System.Buffer.BlockCopy(_WSBLOCK, 41012, _WSBLOCK, 708, 4);
                        Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 708, 4) - 2, _WSBLOCK, 708);
                        Alphanumeric.CopyBlock(_WSBLOCK, 712, _MF_LITBLOCK, 0, 4);
                        this._MF_PERFORM_346_141(ref _MF_LCDATA);
                    }
                }
                return;
            }
            case 51: {
                {
                    Comp5.Store32bit(1, _WSBLOCK, 688);
                    this._MF_PERFORM_346_139(ref _MF_LCDATA);
                    if (Comp5.Load32bitU(_WSBLOCK, 688, 4) == 0) {
                        System.Buffer.BlockCopy(_WSBLOCK, 41012, _WSBLOCK, 708, 4);
                        Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 708, 4) - 2, _WSBLOCK, 708);
                        Alphanumeric.CopyBlock(_WSBLOCK, 712, _MF_LITBLOCK, 0, 4);
                        this._MF_PERFORM_346_141(ref _MF_LCDATA);
                    }
                }
                return;
            }
            // Any other code copies the field unchanged.
            default: {
                this._MF_PERFORM_346_120(ref _MF_LCDATA);
                break;
            }
            }
        }
        /// <summary>
        /// Right-aligns the accepted bytes of the field into an area whose length is held at 5368.
        /// The area is filled with '0' (0x30) and its first byte replaced by a literal byte, then
        /// the field is scanned from its last byte back to its first. Accepted bytes are written
        /// from the area's last position leftward, so skipped bytes close up: a length of 5 with
        /// three accepted bytes fills positions 3 to 5 and leaves position 2 as '0'.
        /// </summary>
        private void _MF_PERFORM_346_130(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            // Both the fill and the scan range use the length at 5368, not the field length at
            // 41012.
            Alphanumeric.InitBlock(_WSBLOCK, 65893, 0x30, (int)Comp5.Load32bitU(_WSBLOCK, 5368, 4));
            System.Buffer.BlockCopy(_MF_LITBLOCK, 383, _WSBLOCK, 65893, 1);
            // The scan starts at the last byte of the field. For example, with a start of 10 and a
            // length of 6, the index begins at 16 and moves down to 11, never reaching 10.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK, 41008, 4) + Comp5.Load32bitU(_WSBLOCK, 5368, 4)), _WSBLOCK, 14128);
            // 14124 is the 1-based write position in the area, starting at its last byte; 14112 is
            // the scan position, counting down.
            System.Buffer.BlockCopy(_WSBLOCK, 5368, _WSBLOCK, 14124, 4);
            System.Buffer.BlockCopy(_WSBLOCK, 14128, _WSBLOCK, 14112, 4);
            while (Comp5.Load32bitU(_WSBLOCK, 14112, 4) > Comp5.Load32bitU(_WSBLOCK, 41008, 4)) {
                byte[] _Src;
                _Src = _MF_LCDATA.adc;
                // Only bytes that Display.IsNumericAlpha accepts are copied, and only they move
                // the write position left. Because writing starts at the area's last byte, a field
                // made entirely of accepted bytes also overwrites the leading literal byte at
                // position 1.
                if (Display.IsNumericAlpha(_Src, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 14112, 4) - 1, 1)) {
                    byte[] _Src0;
                    _Src0 = _MF_LCDATA.adc;
                    _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 14124, 4) - 1] = _Src0[_MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 14112, 4) - 1];
                    Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 14124, 4) - 1, _WSBLOCK, 14124);
                } else if (_WSBLOCK[41021] == 5) {
                    byte[] _Src1;
                    _Src1 = _MF_LCDATA.adc;
                    switch (_Src1[_MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 14112, 4) - 1]) {
                    case (byte)(0x2D): case (byte)(0x29): {
                        {
                            System.Buffer.BlockCopy(_MF_LITBLOCK, 390, _WSBLOCK, (65893 + 1), 1);
                            _WSBLOCK[1052] = 0x40;
                            System.Buffer.BlockCopy(_WSBLOCK, 5368, _WSBLOCK, 696, 4);
                        }
                        break;
                    }
                    }
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 14112, 4) + -1, _WSBLOCK, 14112);
            }
        }
        /// <summary>
        /// Writes literal byte 383 at the current key position and advances 696 by one, then
        /// appends the field. This gives the key a one-byte lead before the field data;
        /// _MF_PERFORM_346_127, 126 and 125 all start with this step.
        /// </summary>
        private void _MF_PERFORM_346_129(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_LITBLOCK, 383, _WSBLOCK, 65893 + (int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 1 - 1, 1);
            Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 1, _WSBLOCK, 696);
            this._MF_PERFORM_346_120(ref _MF_LCDATA);
        }
        /// <summary>
        /// When the byte at 13959 is 1, reverses in place the bytes from offset [700] through [696]
        /// - 1, swapping inward from both ends with 719 as the temporary. For example, 700 = 4 and
        /// 696 = 8 swap 4 with 7 and 5 with 6, then stop because 6 is not below 5. An odd-sized
        /// span leaves its middle byte where it is.
        /// </summary>
        private void _MF_PERFORM_346_128(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            if (_WSBLOCK[13959] == 1) {
                System.Buffer.BlockCopy(_WSBLOCK, 696, _WSBLOCK, 704, 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 704, 4) - 1, _WSBLOCK, 704);
                System.Buffer.BlockCopy(_WSBLOCK, 700, _WSBLOCK, 708, 4);
                while (Comp5.Load32bitU(_WSBLOCK, 708, 4) < Comp5.Load32bitU(_WSBLOCK, 704, 4)) {
                    _WSBLOCK[719] = _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 708, 4) + 1 - 1];
                    _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 708, 4) + 1 - 1] = _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1];
                    _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1] = _WSBLOCK[719];
                    Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 704, 4) - 1, _WSBLOCK, 704);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 708, 4) + 1, _WSBLOCK, 708);
                }
            }
        }
        /// <summary>
        /// Appends the lead byte and field, then walks back from offset [704] plus the field length
        /// toward [700]. A trailing run of ASCII or EBCDIC digits is kept. From the first other
        /// byte down to, but not including, [700], everything is overwritten with '0', or with 0xF0
        /// if an EBCDIC digit was seen in the run.
        /// </summary>
        private void _MF_PERFORM_346_127(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_129(ref _MF_LCDATA);
            // 704 is not set in this routine; whatever it holds on entry is the base the field
            // length is added to.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK, 704, 4) + Comp5.Load32bitU(_WSBLOCK, 41012, 4)), _WSBLOCK, 704);
            _WSBLOCK[720] = 0x30;
            while (Comp5.Load32bitU(_WSBLOCK, 704, 4) != Comp5.Load32bitU(_WSBLOCK, 700, 4)) {
                _WSBLOCK[719] = _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1];
                if (_WSBLOCK[719] >= 0x30 && _WSBLOCK[719] <= 0x39) {
                    ;
                } else if (_WSBLOCK[719] >= 0xF0 && _WSBLOCK[719] <= 0xF9) {
                    _WSBLOCK[720] = 0xF0;
                } else {
                    // A minus sign in ASCII (0x2D) or EBCDIC (0x60) sets the byte at 1052 to 0x40.
                    // Any other non-digit just ends the scan without setting it.
                    if (_WSBLOCK[719] == 0x2D || _WSBLOCK[719] == 0x60) {
                        _WSBLOCK[1052] = 0x40;
                    }
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 704, 4) - 1, _WSBLOCK, 704);
            }
            // Example: 700 = 3 and a start of 7 with bytes 4 to 7 being ' ', '-', '1', '2' keep 7
            // and 6, stop at the '-' at 5, then write the fill byte at 5 and 4, giving "0012".
            while (Comp5.Load32bitU(_WSBLOCK, 704, 4) != Comp5.Load32bitU(_WSBLOCK, 700, 4)) {
                _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1] = _WSBLOCK[720];
                Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 704, 4) - 1, _WSBLOCK, 704);
            }
        }
        /// <summary>
        /// Appends the lead byte and field, then checks only the byte at offset [704], read as it
        /// stands on entry, for an ASCII or EBCDIC minus sign.
        /// </summary>
        private void _MF_PERFORM_346_126(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_129(ref _MF_LCDATA);
            _WSBLOCK[719] = _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1];
            if (_WSBLOCK[719] == 0x2D || _WSBLOCK[719] == 0x60) {
                _WSBLOCK[1052] = 0x40;
            }
        }
        /// <summary>
        /// Appends the lead byte and field, then treats the byte at offset [704] through 256-entry
        /// tables indexed directly by the byte value.
        /// </summary>
        private void _MF_PERFORM_346_125(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            this._MF_PERFORM_346_129(ref _MF_LCDATA);
            _WSBLOCK[719] = _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1];
            // With 0x80 at 13960, the byte is kept and ORed with literal byte 378, and the table
            // at 265664 decides only the 1052 flag. Otherwise the table at 265408 decides the flag
            // and the table at 265152 supplies the replacement byte.
            if (_WSBLOCK[13960] == 0x80) {
                if (_WSBLOCK[265664 + (_WSBLOCK[719] + 1 - 1)] != 0) {
                    _WSBLOCK[1052] = 0x40;
                }
                _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1] = (byte)(_WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1] | _MF_LITBLOCK[378]);
            } else {
                if (_WSBLOCK[265408 + (_WSBLOCK[719] + 1 - 1)] != 0) {
                    _WSBLOCK[1052] = 0x40;
                }
                _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 704, 4) + 1 - 1] = _WSBLOCK[265152 + (_WSBLOCK[719] + 1 - 1)];
            }
        }
        /// <summary>
        /// Appends the 32-bit value at 5248 as four big-endian bytes staged at 680 to 683, then
        /// advances 696 by 4; for example, 0x00012345 is written as 00 01 23 45.
        /// </summary>
        private void _MF_PERFORM_346_123(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            uint count = Comp5.Load32bitU(_WSBLOCK, 5248, 4);
            _WSBLOCK[683] = (byte)count;
            _WSBLOCK[682] = (byte)(count = count >> 8);
            _WSBLOCK[681] = (byte)(count = count >> 8);
            _WSBLOCK[680] = (byte)(count >> 8);
            System.Buffer.BlockCopy(_WSBLOCK, 680, _WSBLOCK, 65893 + (int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 1 - 1, 4);
            Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 4, _WSBLOCK, 696);
        }
        /// <summary>
        /// Appends a four-byte big-endian counter kept at 1032 to 1035. The field is compared with
        /// the copy saved at 131432; on a difference the copy is replaced and the counter
        /// incremented. Successive fields "A", "A", "B" after a different earlier value thus get
        /// n+1, n+1, n+2. The counter is also incremented whenever it still equals the four literal
        /// bytes, whatever the field holds.
        /// </summary>
        private void _MF_PERFORM_346_122(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            {
                byte[] _Src;
                _Src = _MF_LCDATA.adc;
                uint count;
                byte[] _Src0;
                if (Alphanumeric.CompareAlphaToAlpha(_WSBLOCK, 1032, _MF_LITBLOCK, 0, 4) == 0 || Alphanumeric.CompareAlphaToAlpha(_Src, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, _WSBLOCK, 131432, (int)Comp5.Load32bitU(_WSBLOCK, 41012, 4)) != 0) {
                    _Src0 = _MF_LCDATA.adc;
                    System.Buffer.BlockCopy(_Src0, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, _WSBLOCK, 131432, (int)Comp5.Load32bitU(_WSBLOCK, 41012, 4));
                    // The counter is assembled most significant byte first, incremented, and
                    // stored back from 1035 upward, so a carry ripples: 00 00 01 FF becomes 00 00
                    // 02 00.
                    count = (uint)((((((_WSBLOCK[1032] << 8) + _WSBLOCK[1033]) << 8) + _WSBLOCK[1034]) << 8) + _WSBLOCK[1035] + 1);
                    _WSBLOCK[1035] = (byte)count;
                    _WSBLOCK[1034] = (byte)(count = count >> 8);
                    _WSBLOCK[1033] = (byte)(count = count >> 8);
                    _WSBLOCK[1032] = (byte)(count = count >> 8);
                }
                System.Buffer.BlockCopy(_WSBLOCK, 1032, _WSBLOCK, 65893 + (int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 1 - 1, 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 4, _WSBLOCK, 696);
            }
        }
        /// <summary>
        /// Runs the runtime NLS transform from the field into the key area. zl is the field length,
        /// and zm reserves length times the byte at 13963 plus the byte at 13964 for output; for
        /// example, length 10, factor 2 and extra 2 give 22. The key position advances by exactly
        /// zm unless _MF_PERFORM_346_14 returns true, in which case true is returned and 696 is
        /// unchanged.
        /// </summary>
        private bool _MF_PERFORM_346_121(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            this.zl = Comp5.Load32bitU(_WSBLOCK, 41012, 4);
            this.zm = Comp5.Load32bitU(_WSBLOCK, 41012, 4);
            this.zm *= _WSBLOCK[13963];
            this.zm += _WSBLOCK[13964];
            {
                QuabeVex.COBOL.Program.Reference _KeySource = new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.adc, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, 1, (-1744830464));
                QuabeVex.COBOL.Program.Reference _KeyTarget = new QuabeVex.COBOL.Program.Reference(_WSBLOCK, 65893 + (int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 1 - 1, 1, (-1744830464));
                this.zn = (uint)(QuabeVex.COBOL.Runtime.NLSAPI.CBL_NLS_TRANSFORM(this.zk, (int)this.zl, (int)this.zm, _KeySource, _KeyTarget));
            }
            // When the transform reports more than zm bytes, a two-byte literal is loaded into
            // 13476 before the call. If the call returns false, processing continues and only zm
            // bytes are counted.
            if (this.zn > this.zm) {
                Alphanumeric.CopyBlock(_WSBLOCK, 13476, _MF_LITBLOCK, 391, 2);
                if (this._MF_PERFORM_346_14(ref _MF_LCDATA)) {
                    return true;
                }
            }
            // Shorter output is padded with zero bytes up to zm. For example, with zm 22 and zn
            // 18, 696 advances by 18, the next 4 bytes are zeroed, and 696 advances by 4 more.
            if (this.zn < this.zm) {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK, 696, 4) + this.zn), _WSBLOCK, 696);
                this.zm -= this.zn;
                Alphanumeric.InitBlock(_WSBLOCK, 65893 + (int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 1 - 1, 0, (int)this.zm);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK, 696, 4) + this.zm), _WSBLOCK, 696);
            } else {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK, 696, 4) + this.zm), _WSBLOCK, 696);
            }
            return false;
        }
        /// <summary>
        /// Copies [41012] field bytes from the record to offset 65893 + [696], then advances 696 by
        /// that length. When aam holds 0xC0, each copied byte except the last is ORed with literal
        /// byte 378; for a length of 4, the loop runs with 712 at 1, 2 and 3 and stops at 4.
        /// </summary>
        private void _MF_PERFORM_346_120(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _WSBLOCK;
            _WSBLOCK = this._MF_WSBLOCK;
            byte[] _Src;
            _Src = _MF_LCDATA.adc;
            System.Buffer.BlockCopy(_Src, _MF_LCDATA.ade + (int)Comp5.Load32bitU(_WSBLOCK, 41008, 4) + 1 - 1, _WSBLOCK, 65893 + (int)Comp5.Load32bitU(_WSBLOCK, 696, 4) + 1 - 1, (int)Comp5.Load32bitU(_WSBLOCK, 41012, 4));
            if (0xC0 == this.aam) {
                Comp5.Store32bit(1, _WSBLOCK, 712);
                while (Comp5.Load32bitU(_WSBLOCK, 712, 4) != Comp5.Load32bitU(_WSBLOCK, 41012, 4)) {
                    _WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 696, 4) + Comp5.Load32bitU(_WSBLOCK, 712, 4) - 1] = (byte)(_WSBLOCK[65893 + Comp5.Load32bitU(_WSBLOCK, 696, 4) + Comp5.Load32bitU(_WSBLOCK, 712, 4) - 1] | _MF_LITBLOCK[378]);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_WSBLOCK, 712, 4) + 1, _WSBLOCK, 712);
                }
                // 712 is left holding the four literal bytes rather than the final loop count.
                Alphanumeric.CopyBlock(_WSBLOCK, 712, _MF_LITBLOCK, 0, 4);
            }
            Comp5.Store32bit((int)(Comp5.Load32bitU(_WSBLOCK, 696, 4) + Comp5.Load32bitU(_WSBLOCK, 41012, 4)), _WSBLOCK, 696);
        }
    }
}
