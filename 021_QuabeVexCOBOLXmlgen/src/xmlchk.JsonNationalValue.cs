/*
 * Escapes a national string, two bytes per character, into a national target buffer. The counting
 * pass (_MF_PERFORM_169780_15) walks ak characters from the 1-based position stored at offset
 * 3008. It tallies at 3012 each character that matches one of eight literals or has a code below
 * 32, and tallies extra output length at 3016. The writing pass (_MF_PERFORM_169780_16) replaces
 * those characters and decrements 3012 for each one, copying the untouched rest in one move once
 * the count reaches zero. Helpers read source characters by position and append at the target
 * character index kept at offset 0 of _MF_TLBLOCK, advancing that index.
 */
namespace QuabeVex.COBOL.Xmlgen {
    /// <summary>
    /// Program xmlchk
    /// </summary>
    public partial class xmlchk : global::QuabeVex.COBOL.Program.IObjectControl {
        /// <summary>
        /// Writes the span starting at the position held at 3008, ak characters long, to the
        /// target, escaping the characters counted at 3012.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169780_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // When the byte at 3022 is zero, literal 88 is written both before and after the span.
            if ((_MF_LCDATA._MF_LCBLOCK[3022] == (byte)0)) {
                AppendLiteral(ref _MF_LCDATA, 88, 1);
            }
            // With nothing counted, the whole span is copied in a single move, preceded by literal
            // 29 if the byte at 3023 is set.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3012, (int)4) == 0u) {
                if ((_MF_LCDATA._MF_LCBLOCK[3023] != (byte)0)) {
                    AppendLiteral(ref _MF_LCDATA, 29, 1);
                }
                AppendSource(ref _MF_LCDATA, QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3008, (int)4), _MF_LCDATA.ak);
            } else {
                // The end is inclusive: start 5 with ak 4 gives 8. The loop also stops as soon as
                // the count at 3012 reaches zero.
                _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3008, (int)4) - 1u;
                _MF_LCDATA.TEMP_0002AAA8 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3008, (int)4);
                while (_MF_LCDATA.TEMP_0002AAA8 <= _MF_LCDATA.RARY_0002AB0B
                    && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3012, (int)4) != 0u) {
                    uint position = _MF_LCDATA.TEMP_0002AAA8;
                    uint sourceIndex = position - 1u;
                    // The current character is copied into 3184 so its code can be tested against
                    // 32 below.
                    QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + (int)(sourceIndex + sourceIndex), _MF_LCDATA._MF_LCBLOCK, (int)3184, (int)2, (int)2, false);
                    if (IsCharacter(ref _MF_LCDATA, position, 297)) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        AppendLiteral(ref _MF_LCDATA, 299, 2);
                    } else if (IsCharacter(ref _MF_LCDATA, position, 303)) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        AppendLiteral(ref _MF_LCDATA, 305, 2);
                    } else if (IsCharacter(ref _MF_LCDATA, position, 309)) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        AppendLiteral(ref _MF_LCDATA, 311, 2);
                    } else if (IsCharacter(ref _MF_LCDATA, position, 315)) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        AppendLiteral(ref _MF_LCDATA, 317, 2);
                    } else if (IsCharacter(ref _MF_LCDATA, position, 321)) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        AppendLiteral(ref _MF_LCDATA, 323, 2);
                    } else if (IsCharacter(ref _MF_LCDATA, position, 327)) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        AppendLiteral(ref _MF_LCDATA, 329, 2);
                    } else if (IsCharacter(ref _MF_LCDATA, position, 88) || IsCharacter(ref _MF_LCDATA, position, 333)) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        AppendLiteral(ref _MF_LCDATA, 333, 1);
                        AppendSource(ref _MF_LCDATA, position, 1u);
                    } else if ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3184, (int)2) < 32) {
                        AddToCounter(ref _MF_LCDATA, 3012, -1);
                        _MF_PERFORM_169780_45(ref _MF_LCDATA);
                    } else {
                        AppendSource(ref _MF_LCDATA, position, 1u);
                    }
                    _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 + 1u;
                }
                // This steps back to the last position handled, and RARY_0002AB0B becomes the
                // count left unprocessed. With end 8 and the count reaching zero at position 6,
                // TEMP ends as 7, then 6, leaving 2, so positions 7 and 8 are copied in bulk. A
                // full run leaves 0.
                _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 - 1u;
                _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.RARY_0002AB0B - _MF_LCDATA.TEMP_0002AAA8;
                if (_MF_LCDATA.RARY_0002AB0B != 0u) {
                    AppendSource(ref _MF_LCDATA, _MF_LCDATA.TEMP_0002AAA8 + 1u, _MF_LCDATA.RARY_0002AB0B);
                }
            }
            if ((_MF_LCDATA._MF_LCBLOCK[3022] == (byte)0)) {
                AppendLiteral(ref _MF_LCDATA, 88, 1);
            }
        }

        /// <summary>
        /// Scans the same span without writing anything and adds to the counters at 3012 and 3016
        /// that the writing pass relies on.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169780_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // Here the end is exclusive (start plus ak), so ak of zero skips the loop.
            _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3008, (int)4);
            _MF_LCDATA.TEMP_0002AAA8 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3008, (int)4);
            while ((_MF_LCDATA.TEMP_0002AAA8 != _MF_LCDATA.RARY_0002AB0B)) {
                uint position = _MF_LCDATA.TEMP_0002AAA8;
                uint sourceIndex = position - 1u;
                QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + (int)(sourceIndex + sourceIndex), _MF_LCDATA._MF_LCBLOCK, (int)3184, (int)2, (int)2, false);
                if (IsCharacter(ref _MF_LCDATA, position, 297)
                    || IsCharacter(ref _MF_LCDATA, position, 303)
                    || IsCharacter(ref _MF_LCDATA, position, 309)
                    || IsCharacter(ref _MF_LCDATA, position, 315)
                    || IsCharacter(ref _MF_LCDATA, position, 321)
                    || IsCharacter(ref _MF_LCDATA, position, 327)
                    || IsCharacter(ref _MF_LCDATA, position, 88)
                    || IsCharacter(ref _MF_LCDATA, position, 333)) {
                    // Each literal match adds 1 to 3016, matching the one extra character that the
                    // writing pass emits for these cases.
                    AddToCounter(ref _MF_LCDATA, 3012, 1);
                    AddToCounter(ref _MF_LCDATA, 3016, 1);
                } else if ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, (int)3184, (int)2) < 32) {
                    AddToCounter(ref _MF_LCDATA, 3012, 1);
                    // A control character adds 5 to 3016.
                    AddToCounter(ref _MF_LCDATA, 3016, 5);
                }
                _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 + 1u;
            }
        }

        /// <summary>
        /// Position is 1-based and each character is 2 bytes, so position 3 compares source bytes
        /// k+4 and k+5 with the 2-byte literal. A zero compare result means equal.
        /// </summary>
        private static bool IsCharacter(ref _MF_LCTYPE_1 data, uint position, int literalOffset) {
            uint sourceIndex = position - 1u;
            return QuabeVex.COBOL.Program.National.CompareNatToNat(data.j, data.k + (int)(sourceIndex + sourceIndex), _MF_LITBLOCK, literalOffset, 2, 2, false) == 0;
        }

        /// <summary>
        /// The stored value is read unsigned, cast to int, shifted by delta and written back, so a
        /// delta of -1 reduces 3 to 2.
        /// </summary>
        private static void AddToCounter(ref _MF_LCTYPE_1 data, int counterOffset, int delta) {
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(data._MF_LCBLOCK, counterOffset, 4) + delta, data._MF_LCBLOCK, counterOffset);
        }

        /// <summary>
        /// The target index counts characters, so its byte offset is doubled. At index 10, a
        /// 2-character literal fills bytes 20 to 23 and moves the index to 12.
        /// </summary>
        private static void AppendLiteral(ref _MF_LCTYPE_1 data, int literalOffset, int charCount) {
            uint outputIndex = QuabeVex.COBOL.Program.Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4);
            QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, literalOffset, data._MF_LINK_NATTGT, data._MF_LNKO_NATTGT + (int)(outputIndex + outputIndex), charCount * 2, charCount * 2, false);
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + charCount, data._MF_TLBLOCK, 0);
        }

        /// <summary>
        /// Copies charCount source characters beginning at the 1-based position and advances the
        /// target index by the same count.
        /// </summary>
        private static void AppendSource(ref _MF_LCTYPE_1 data, uint position, uint charCount) {
            uint sourceIndex = position - 1u;
            int byteCount = (int)(charCount + charCount);
            uint outputIndex = QuabeVex.COBOL.Program.Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4);
            QuabeVex.COBOL.Program.National.MoveNatToNat(data.j, data.k + (int)(sourceIndex + sourceIndex), data._MF_LINK_NATTGT, data._MF_LNKO_NATTGT + (int)(outputIndex + outputIndex), byteCount, byteCount, false);
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(data._MF_TLBLOCK, 0, 4) + charCount), data._MF_TLBLOCK, 0);
        }
    }
}
