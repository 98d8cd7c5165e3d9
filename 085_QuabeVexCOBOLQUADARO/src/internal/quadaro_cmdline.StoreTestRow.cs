/*
 * Copies one test row's values from several source buffers into a 77336-byte slot of bpu chosen by
 * brb - 1, then checks two limit values and decides whether the row is accepted. When tk() is true
 * it converts the copied text fields through CODESET, and it stores lengths from quadaro_nls into
 * the 4-byte COMP-5 fields that follow them. It then sets a 3-byte field at 8568 from a chain of
 * comparisons. If the value in boq or bow is out of range, it builds an 80-byte message at bpv +
 * 372, runs _MF_PERFORM_1261562_19 and returns true. Otherwise it copies changed limits into the
 * row and returns false. The helpers share the row arithmetic and the 80-byte message cap, and
 * cache each loaded program in the ref slot their caller passes in.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
namespace QuabeVex.COBOL.QUADARO.@internal {
    public partial class quadaro_cmdline : IObjectControl {
        [SpecialName]
        private bool _MF_PERFORM_1261562_18(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // Each field offset passed to RowOffset is relative to the start of a row, so the same
            // numbers address the same field in every row.
            Buffer.BlockCopy(_MF_LCDATA.boo, _MF_LCDATA.bop, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 9694), 128);
            Buffer.BlockCopy(_MF_LCDATA.bpc, _MF_LCDATA.bpd, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85218), 128);
            Buffer.BlockCopy(_MF_LCDATA.bos, _MF_LCDATA.bot, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 9826), 128);
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 12166)] = _MF_LCDATA.bou[_MF_LCDATA.bov];
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 12167)] = _MF_LCDATA.bpk[_MF_LCDATA.bpl];
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 76076)] = _MF_LCDATA.boy[_MF_LCDATA.boz + 388];
            Buffer.BlockCopy(_MF_LCDATA.boy, _MF_LCDATA.boz + 389, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 76077), 128);
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 12300)] = _MF_LCDATA.boy[_MF_LCDATA.boz + 387];
            Buffer.BlockCopy(_MF_LCDATA.boy, _MF_LCDATA.boz + 517, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 75789), 4);
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 85206)] = _MF_LCDATA.bpm[_MF_LCDATA.bpn];
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 85207)] = _MF_LCDATA.bpo[_MF_LCDATA.bpp];
            // Unlike the row writes around it, this byte sits at bpv + 3170 and is not scaled by
            // the row index.
            if(sf(_MF_LCDATA.bpu, _MF_LCDATA.bpv, (Int32)_MF_LCDATA.brb - 1)) {
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 3170] = 89;
            }
            Buffer.BlockCopy(_MF_LCDATA.bpa, _MF_LCDATA.bpb, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 75801), 255);
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 76073)] = _MF_LCDATA.bpa[_MF_LCDATA.bpb + 270];
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 76074)] = _MF_LCDATA.bpa[_MF_LCDATA.bpb + 271];
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 76075)] = _MF_LCDATA.bpa[_MF_LCDATA.bpb + 272];
            Buffer.BlockCopy(_MF_LCDATA.bpe, _MF_LCDATA.bpf, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85649), 80);
            Buffer.BlockCopy(_MF_LCDATA.bpg, _MF_LCDATA.bph, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85733), 80);
            Buffer.BlockCopy(_MF_LCDATA.bpi, _MF_LCDATA.bpj, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85817), 80);
            // The result is kept so that the conversion and the length store below act on the
            // 128-byte field at 12168 only when it was copied here.
            bool copyName = !rb(_MF_LCDATA.bpu, _MF_LCDATA.bpv);
            if(copyName) {
                Buffer.BlockCopy(_MF_LCDATA.boy, _MF_LCDATA.boz, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 12168), 128);
            }
            // Every conversion works in place on the row. Besides the fields copied above, it also
            // touches 76066 (7 bytes, with different flags) and 8573, which this method does not
            // write.
            if(tk()) {
                ConvertField(ref _MF_CIPTR_16, ref _MF_LCDATA, 136, 85218, 128, -1744830464);
                ConvertField(ref _MF_CIPTR_17, ref _MF_LCDATA, 136, 9694, 128, -1744830464);
                ConvertField(ref _MF_CIPTR_18, ref _MF_LCDATA, 136, 9826, 128, -1744830464);
                ConvertField(ref _MF_CIPTR_19, ref _MF_LCDATA, 140, 12166, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_20, ref _MF_LCDATA, 136, 12168, 128, -1744830464);
                ConvertField(ref _MF_CIPTR_21, ref _MF_LCDATA, 140, 76076, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_22, ref _MF_LCDATA, 136, 76077, 128, -1744830464);
                ConvertField(ref _MF_CIPTR_23, ref _MF_LCDATA, 140, 12300, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_24, ref _MF_LCDATA, 144, 75801, 255, -1744830464);
                ConvertField(ref _MF_CIPTR_25, ref _MF_LCDATA, 148, 76066, 7, 302399488);
                ConvertField(ref _MF_CIPTR_26, ref _MF_LCDATA, 140, 76073, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_27, ref _MF_LCDATA, 140, 76074, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_28, ref _MF_LCDATA, 140, 76075, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_29, ref _MF_LCDATA, 140, 8573, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_30, ref _MF_LCDATA, 140, 85206, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_31, ref _MF_LCDATA, 140, 85207, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_32, ref _MF_LCDATA, 140, 12167, 1, -1744830464);
                ConvertField(ref _MF_CIPTR_33, ref _MF_LCDATA, 152, 85649, 80, -1744830464);
                ConvertField(ref _MF_CIPTR_34, ref _MF_LCDATA, 152, 85733, 80, -1744830464);
                ConvertField(ref _MF_CIPTR_35, ref _MF_LCDATA, 152, 85817, 80, -1744830464);
            }
            if(copyName) {
                // This length is stored whenever the field was copied, even when it is zero.
                long nameLength = ReverseLength(ref _MF_CIPTR_15, ref _MF_LCDATA, 12168, 128);
                Comp5.Store64bitS(nameLength, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 12296), 4);
            }
            // A zero result leaves the earlier 4-byte value at 85346 unchanged. The next two
            // blocks follow the same rule.
            mw = ReverseLength(ref _MF_CIPTR_36, ref _MF_LCDATA, 85218, 128);
            if( 0L!= mw){
                Comp5.Store64bitS(mw, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85346), 4);
            }
            mw = ReverseLength(ref _MF_CIPTR_37, ref _MF_LCDATA, 9694, 128);
            if( 0L!= mw){
                Comp5.Store64bitS(mw, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 9822), 4);
            }
            mw = ReverseLength(ref _MF_CIPTR_38, ref _MF_LCDATA, 9826, 128);
            if( 0L!= mw){
                Comp5.Store64bitS(mw, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 9954), 4);
            }
            // These three 80-byte fields always have their length stored, zero included.
            long length = ReverseLength(ref _MF_CIPTR_39, ref _MF_LCDATA, 85817, 80);
            Comp5.Store64bitS(length, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85897), 4);
            length = ReverseLength(ref _MF_CIPTR_40, ref _MF_LCDATA, 85649, 80);
            Comp5.Store64bitS(length, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85729), 4);
            length = ReverseLength(ref _MF_CIPTR_41, ref _MF_LCDATA, 85733, 80);
            Comp5.Store64bitS(length, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85813), 4);
            // The 3-byte field at 8568 is set by the steps below in order, and a later move
            // overwrites an earlier one. For example, if 75801 and 12168 both differ from the
            // repeated literal and 8589 equals the 4-byte literal at 157, the field ends up with
            // the 3 bytes at literal offset 165.
            if( 0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 75801), _MF_LITBLOCK, 4, 255, 1)){
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 156, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8568), 1, 3);
            }
            if( 0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 75801), _MF_LITBLOCK, 4, 255, 1)){
                if( 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8589), _MF_LITBLOCK, 157, 4, 4)){
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 161, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8568), 2, 3);
                } else {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 156, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8568), 1, 3);
                }
            }
            // rb is called again here instead of reusing copyName. The 128-byte field at 12168 is
            // compared only on this path.
            if( !rb(_MF_LCDATA.bpu, _MF_LCDATA.bpv)){
                if( 0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 12168), _MF_LITBLOCK, 4, 128, 1)){
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 163, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8568), 2, 3);
                }
            }
            if( 0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 75801), _MF_LITBLOCK, 4, 255, 1)){
                if( 0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 12168), _MF_LITBLOCK, 4, 128, 1)){
                    if( 0 == Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8589), _MF_LITBLOCK, 157, 4, 4)){
                        Buffer.BlockCopy(_MF_LITBLOCK, 165, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8568), 3);
                    } else {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 168, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 8568), 2, 3);
                    }
                }
            }
            // This byte at row offset 8577 is set before any limit check, so it is written on
            // every return path.
            _MF_LCDATA.bpu[RowOffset(ref _MF_LCDATA, 8577)] = 121;
            // A zero value in boq skips both limit checks. For a nonzero value, the clear always
            // runs, even when neither branch below returns.
            if(0u != Comp5.Load32bitU(_MF_LCDATA.boq, _MF_LCDATA.bor, 4)){
                Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, 32, 80);
                // The threshold depends on rw. With rw false a value under 3000 is rejected, with
                // rw true a value under 5000. For example, 4000 with rw false passes both tests
                // and falls through to the check at 126.
                if(!rw(_MF_LCDATA.bpu, _MF_LCDATA.bpv, (Int32)_MF_LCDATA.brb - 1) && 3000u > Comp5.Load32bitU(_MF_LCDATA.boq, _MF_LCDATA.bor, 4)){
                    // These 4 literal bytes are staged in _MF_LCBLOCK at 36888 so that AppendText
                    // can copy them into the message two calls later.
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36888, _MF_LITBLOCK, 170, 4);
                    // The message is built as prefix text, row name, suffix text, a 3-byte
                    // literal, the staged 4 bytes, and another 3-byte literal. It is cut off at 80
                    // bytes in all.
                    int used = AppendRowMessage(ref _MF_LCDATA, 3200, 3280);
                    used = AppendText(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, used, _MF_LITBLOCK, 174, 3);
                    used = AppendText(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, used, _MF_LCDATA._MF_LCBLOCK, 36888, 4);
                    AppendText(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, used, _MF_LITBLOCK, 177, 3);
                    _MF_PERFORM_1261562_19(ref _MF_LCDATA);
                    return true;
                }
                if(rw(_MF_LCDATA.bpu, _MF_LCDATA.bpv, (Int32)_MF_LCDATA.brb - 1) && 5000u > Comp5.Load32bitU(_MF_LCDATA.boq, _MF_LCDATA.bor, 4)){
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 36888, _MF_LITBLOCK, 180, 4);
                    int used = AppendRowMessage(ref _MF_LCDATA, 3200, 3280);
                    used = AppendText(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, used, _MF_LITBLOCK, 174, 3);
                    used = AppendText(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, used, _MF_LCDATA._MF_LCBLOCK, 36888, 4);
                    AppendText(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, used, _MF_LITBLOCK, 177, 3);
                    _MF_PERFORM_1261562_19(ref _MF_LCDATA);
                    return true;
                }
            }
            // Values above 999999999 produce a message ending with a 33-byte literal. This path
            // falls through to return true.
            if(999999999u < Comp5.Load32bitU(_MF_LCDATA.bow, _MF_LCDATA.box, 4)){
                Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, 32, 80);
                int used = AppendRowMessage(ref _MF_LCDATA, 3360, 3440);
                AppendText(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, used, _MF_LITBLOCK, 184, 33);
                _MF_PERFORM_1261562_19(ref _MF_LCDATA);
            } else {
                uint timeout = Comp5.Load32bitU(_MF_LCDATA.bow, _MF_LCDATA.box, 4);
                // The row copy is updated only when the value differs. A change also sets the byte
                // at bpv + 8012, which is not row-scaled.
                if(timeout != Comp5.Load32bitU(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85210), 4)){
                    _MF_LCDATA.bpu[_MF_LCDATA.bpv + 8012] = 121;
                    Buffer.BlockCopy(_MF_LCDATA.bow, _MF_LCDATA.box, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 85210), 4);
                }
                uint limit = Comp5.Load32bitU(_MF_LCDATA.boq, _MF_LCDATA.bor, 4);
                if(limit != Comp5.Load32bitU(_MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 12162), 4)){
                    Buffer.BlockCopy(_MF_LCDATA.boq, _MF_LCDATA.bor, _MF_LCDATA.bpu, RowOffset(ref _MF_LCDATA, 12162), 4);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rows are numbered from 1 in brb. For example, brb = 3, bpv = 100 and field 9694 give row
        /// 2 and offset 100 + 9694 + 2 * 77336 = 164466. A brb of 0 or above 1024 throws
        /// COBOLSubscriptOverflowException.
        /// </summary>
        private static int RowOffset(ref _MF_LCTYPE_1 data, int field) {
            int row = (Int32)data.brb - 1;
            if( row >= 1024 || row < 0){
                throw new COBOLSubscriptOverflowException();
            }
            return data.bpv + field + row * 77336;
        }

        private long ReverseLength(ref IObjectControl cache, ref _MF_LCTYPE_1 data, int field, int length) {
            // The loaded quadaro_nls instance is stored in the caller's cache slot, so each call
            // site loads it at most once.
            quadaro_nls nls = (quadaro_nls)(cache ?? (cache = Control.Load(typeof(quadaro_nls).TypeHandle, this)));
            // The field is handed over as a Reference over the row bytes with the given length,
            // and the long result is returned unchanged.
            return nls.quadaro_getlen_rev(new Reference(data.bpu, RowOffset(ref data, field), length, -1744830464), length);
        }

        private void ConvertField(ref IObjectControl cache, ref _MF_LCTYPE_1 data, int literal, int field, int length, int flags) {
            // bre is cleared before each call because it is passed by ref into _CODESET.
            data.bre = 0;
            // The 4 literal bytes at the given offset are staged at 36896 in _MF_LCBLOCK and
            // passed as the first Reference. Each call site therefore picks its own literal, 136
            // to 152.
            Alphanumeric.CopyBlock(data._MF_LCBLOCK, 36896, _MF_LITBLOCK, literal, 4);
            CODESET codeset = (CODESET)(cache ?? (cache = Control.Load(typeof(CODESET).TypeHandle, this)));
            Reference direction = new Reference(data._MF_LCBLOCK, 36896, 4, 168345603);
            // Only the last conversion's result stays in mw, and the length steps after the
            // conversions overwrite it.
            mw = codeset._CODESET(ref data.bre, direction, new Reference(data.bpu, RowOffset(ref data, field), length, flags));
        }

        private int AppendRowMessage(ref _MF_LCTYPE_1 data, int prefixField, int suffixField) {
            byte[] message = data.bpu;
            int messageOffset = data.bpv + 372;
            int nameOffset = RowOffset(ref data, 9614);
            // Prefix and suffix texts are read from bps at bpt plus the given field and end at the
            // 3-byte delimiter. The row name at row offset 9614 ends at its first byte 32.
            int used = AppendText(message, messageOffset, 0, data.bps, data.bpt + prefixField, FindDelimiter(data.bps, data.bpt + prefixField));
            used = AppendText(message, messageOffset, used, data.bpu, nameOffset, SpaceDelimitedLength(data.bpu, nameOffset));
            return AppendText(message, messageOffset, used, data.bps, data.bpt + suffixField, FindDelimiter(data.bps, data.bpt + suffixField));
        }

        /// <summary>
        /// Returns the number of bytes before the first match of the 3-byte literal at offset 108.
        /// For example, a match at position 5 gives 5. If no match occurs before position 78, it
        /// returns 80.
        /// </summary>
        private int FindDelimiter(byte[] source, int offset) {
            int position = 0;
            while(Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 108, source, offset + position, 3) != 0){
                position = 1 + position;
                if(position >= 78){
                    return 80;
                }
            }
            return position;
        }

        /// <summary>
        /// Counts bytes up to the first byte 32, at most 80. A field with no such byte in its first
        /// 80 bytes gives 80.
        /// </summary>
        private static int SpaceDelimitedLength(byte[] source, int offset) {
            int position = 0;
            while(position < 80 && source[offset + position] != 32){
                position = 1 + position;
            }
            return position;
        }

        /// <summary>
        /// Copies at most the room left in the 80-byte message and returns the new used count. For
        /// example, used = 70 and length = 20 copy 10 bytes and return 80. Later appends then copy
        /// nothing.
        /// </summary>
        private static int AppendText(byte[] message, int messageOffset, int used, byte[] source, int sourceOffset, int length) {
            int count = 80 - used;
            if(length < count){
                count = length;
            }
            Alphanumeric.CopyBlock(message, messageOffset + used, source, sourceOffset, count);
            return count + used;
        }
    }
}
