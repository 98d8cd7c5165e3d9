/*
 * Escapes a run of national (two-byte) characters into an output buffer, using two passes over the
 * same source slice: bv characters of the data at bc/bd, starting at the 1-based position held at
 * _MF_LCBLOCK offset 3008. _MF_PERFORM_169692_15 scans the slice and counts at _MF_LCBLOCK offset
 * 3012 the characters that match one of eight one-character literals or have a code unit below 32,
 * and it keeps a length tally at offset 3016. _MF_PERFORM_169692_16 then writes the slice to
 * _MF_LINK_NATTGT, optionally framed by the literal at offset 78, and replaces each matched
 * character with a two-character sequence. It uses the 3012 count to stop checking each character
 * and block-copy the rest once no flagged characters remain. The number of characters written so
 * far is kept at _MF_TLBLOCK offset 0, and each direct write in this code advances it.
 */
using System;

using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.Xmlgen {
    // The class attributes are declared in xmlchkp.cs.
    public partial class xmlchkp : IObjectControl {
        /// <summary>
        /// Writes the source slice to the output, escaping characters as it goes. It relies on the
        /// 3012 counter having been filled by _MF_PERFORM_169692_15 for the same slice, and it
        /// decrements that counter once for each flagged character it handles.
        /// </summary>
        private void _MF_PERFORM_169692_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // A zero flag byte at 3022 wraps the output in the one-character literal at offset 78,
            // written here and again at the end of the method.
            if (_MF_LCDATA._MF_LCBLOCK[3022] == 0) {
                // The write position is the base offset plus the character count times two,
                // because each character is two bytes. For example, a count of 7 writes at byte 14
                // past _MF_LNKO_NATTGT.
                National.MoveNatToNat(_MF_LITBLOCK, 78, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 2, 2, true);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // Fast path: with no flagged characters counted, the whole slice needs no escaping and
            // is copied in one move.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0) {
                // The literal at offset 19 is written only on this fast path, when flag byte 3023
                // is nonzero.
                if (_MF_LCDATA._MF_LCBLOCK[3023] != 0) {
                    National.MoveNatToNat(_MF_LITBLOCK, 19, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 2, 2, true);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                }
                // Converts the 1-based start position to a byte offset. For example, start 3 gives
                // byte offset 4.
                int sourceOffset = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1) * 2;
                int fieldLength = (int)_MF_LCDATA.bv * 2;
                National.MoveNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + sourceOffset, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, fieldLength, fieldLength, true);
                // Advances the output count by the bv characters that were just copied.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bv), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else {
                // Sets the inclusive last position of the slice. For example, start 1 and bv 10
                // give 10.
                _MF_LCDATA.RARY_0002A989 = _MF_LCDATA.bv + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1;
                _MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
                for (; ;) {
                    // The loop stops at the end of the slice or as soon as every counted flagged
                    // character has been handled, which leaves any tail for the block copy after
                    // the loop.
                    if ((_MF_LCDATA.TEMP_0002A926 > _MF_LCDATA.RARY_0002A989) || (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0))
                        break;
                    // Stages the current character at 3184, where the code-unit check below reads
                    // it.
                    National.MoveNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LCDATA._MF_LCBLOCK, 3184, 2, 2, true);
                    System.Int32 _MF_ST_0008;
                    // In the literal block, each two-byte match character is directly followed by
                    // its four-byte replacement, for example a match at 289 and its replacement at
                    // 291. Each of these six branches writes two characters and advances the count
                    // by 2.
                    _MF_ST_0008 = National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 289, 2, 2, true);
                    if (_MF_ST_0008 == 0) {
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                        National.MoveNatToNat(_MF_LITBLOCK, 291, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 4, 4, true);
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    else {
                        System.Int32 _MF_ST_0025;
                        _MF_ST_0025 = National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 295, 2, 2, true);
                        if (_MF_ST_0025 == 0) {
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                            National.MoveNatToNat(_MF_LITBLOCK, 297, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 4, 4, true);
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                        }
                        else {
                            System.Int32 _MF_ST_0042;
                            _MF_ST_0042 = National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 301, 2, 2, true);
                            if (_MF_ST_0042 == 0) {
                                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                National.MoveNatToNat(_MF_LITBLOCK, 303, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 4, 4, true);
                                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                            }
                            else {
                                System.Int32 _MF_ST_0059;
                                _MF_ST_0059 = National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 307, 2, 2, true);
                                if (_MF_ST_0059 == 0) {
                                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                    National.MoveNatToNat(_MF_LITBLOCK, 309, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 4, 4, true);
                                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                }
                                else {
                                    System.Int32 _MF_ST_0076;
                                    _MF_ST_0076 = National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 313, 2, 2, true);
                                    if (_MF_ST_0076 == 0) {
                                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                        National.MoveNatToNat(_MF_LITBLOCK, 315, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 4, 4, true);
                                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                    }
                                    else {
                                        System.Int32 _MF_ST_0093;
                                        _MF_ST_0093 = National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 319, 2, 2, true);
                                        if (_MF_ST_0093 == 0) {
                                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                            National.MoveNatToNat(_MF_LITBLOCK, 321, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 4, 4, true);
                                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                        }
                                        else if (National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 78, 2, 2, true) == 0
                                                 || National.CompareNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LITBLOCK, 325, 2, 2, true) == 0) {
                                            // A character equal to the literal at 78 or at 325 is
                                            // written as the literal at 325 followed by the
                                            // character itself, which advances the count by two.
                                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                            National.MoveNatToNat(_MF_LITBLOCK, 325, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 2, 2, true);
                                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                            National.MoveNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 2, 2, true);
                                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                        }
                                        else if ((_MF_LCDATA._MF_LCBLOCK[3184] << 8) + _MF_LCDATA._MF_LCBLOCK[3185] < 32) {
                                            // The staged bytes are read as a big-endian 16-bit
                                            // code unit, and units below 32 are handed to
                                            // _MF_PERFORM_169692_44. This branch does not advance
                                            // the output count itself.
                                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                            _MF_PERFORM_169692_44(ref _MF_LCDATA);
                                        }
                                        else {
                                            // Characters that are not flagged are copied
                                            // unchanged, one at a time, until the counter reaches
                                            // zero.
                                            National.MoveNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 2, 2, true);
                                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    _MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926 + 1;
                }
                // After the loop, TEMP is backed up to the last processed position, and RARY
                // becomes the number of unprocessed characters. For example, with start 1 and bv
                // 10, an early exit after position 4 gives TEMP 4 and RARY 6, so positions 5 to 10
                // are copied below.
                _MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926 - 1;
                _MF_LCDATA.RARY_0002A989 = _MF_LCDATA.RARY_0002A989 - _MF_LCDATA.TEMP_0002A926;
                // If the loop ran to the end of the slice, TEMP backs up to the last position and
                // RARY becomes 0, so nothing is copied.
                if ((_MF_LCDATA.RARY_0002A989 != 0)) {
                    int remainingLength = (int)_MF_LCDATA.RARY_0002A989 * 2;
                    // The tail starts one position after the last processed character.
                    National.MoveNatToNat(_MF_LCDATA.bc, _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 + 1 - 1) * 2, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, remainingLength, remainingLength, true);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002A989), _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
            // Writes the closing half of the frame that was opened at the start of the method.
            if (_MF_LCDATA._MF_LCBLOCK[3022] == 0) {
                National.MoveNatToNat(_MF_LITBLOCK, 78, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, 2, 2, true);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            }
            return;
        }
        /// <summary>
        /// Counting pass over the same slice that _MF_PERFORM_169692_16 writes. It adds to the
        /// values at 3012 and 3016 rather than resetting them, so the totals build up across calls
        /// unless they are cleared first.
        /// </summary>
        private void _MF_PERFORM_169692_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // Unlike _MF_PERFORM_169692_16, RARY here is one past the last position. For example,
            // start 1 and bv 10 give 11, so positions 1 to 10 are scanned, and bv 0 scans nothing.
            _MF_LCDATA.RARY_0002A989 = _MF_LCDATA.bv + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
            _MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
            for (; ;) {
                if ((_MF_LCDATA.TEMP_0002A926 == _MF_LCDATA.RARY_0002A989))
                    break;
                int charOffset = _MF_LCDATA.bd + (int)(_MF_LCDATA.TEMP_0002A926 - 1) * 2;
                National.MoveNatToNat(_MF_LCDATA.bc, charOffset, _MF_LCDATA._MF_LCBLOCK, 3184, 2, 2, true);
                // This checks the same eight literals that _MF_PERFORM_169692_16 replaces, so the
                // 3012 count matches the number of characters that method's loop must handle
                // before it can block-copy the rest.
                if (National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 289, 2, 2, true) == 0
                    || National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 295, 2, 2, true) == 0
                    || National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 301, 2, 2, true) == 0
                    || National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 307, 2, 2, true) == 0
                    || National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 313, 2, 2, true) == 0
                    || National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 319, 2, 2, true) == 0
                    || National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 78, 2, 2, true) == 0
                    || National.CompareNatToNat(_MF_LCDATA.bc, charOffset, _MF_LITBLOCK, 325, 2, 2, true) == 0) {
                    // A literal match adds one to the flagged count and one to the tally at 3016,
                    // matching the one extra character written when a single character becomes
                    // two.
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3016);
                }
                else if ((_MF_LCDATA._MF_LCBLOCK[3184] << 8) + _MF_LCDATA._MF_LCBLOCK[3185] < 32) {
                    // A code unit below 32 also counts as flagged, but it adds 5 to the tally at
                    // 3016 instead of 1.
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 5, _MF_LCDATA._MF_LCBLOCK, 3016);
                }
                // Steps to the next position, which ends the loop once TEMP reaches the exclusive
                // end in RARY.
                _MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926 + 1;
            }
            return;
        }
    }
}
