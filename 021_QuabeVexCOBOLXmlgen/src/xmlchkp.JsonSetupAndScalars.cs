 /*
  * Prepares and writes one item of output into a national target buffer, each character taking two
  * bytes. The running character position is the 32-bit count at _MF_TLBLOCK offset 0. _0 copies
  * the aw text into a 128-byte work area at 3048 and clears the 37-byte state area at 3008. _1
  * then sets one-byte flags there from bits of cd, so _1 must follow _0. _6 and _7 trim the az
  * value by moving the 1-based start at 3008 and the length bv. _2 checks the estimated size
  * against bz, and _3, _4 and _5 append text and advance the position.
  */
 namespace QuabeVex.COBOL.Xmlgen {
    public partial class xmlchkp: QuabeVex.COBOL.Program.IObjectControl {

        /// <summary>
        /// Skips a leading byte 45 or 32 and then leading 48 bytes of the az value, storing the new
        /// 1-based start at 3008 and lowering bv for each byte skipped. Example: bytes 48,48,46,53
        /// with bv 4 start at 1. Two 48 bytes are skipped (start 3, bv 2), but byte 46 follows, so
        /// one step is taken back, giving start 2 and bv 3 over 48,46,53.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169692_7 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            // A leading byte 45 is always dropped and recorded as 1 in the byte at 3023, which _2
            // adds to its estimate.
            if (_MF_LCDATA.az[(((int)(_MF_LCDATA.ba + 1)))-1] == 45) {
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(2)), _MF_LCDATA._MF_LCBLOCK, ((int)(3008)));
                _MF_LCDATA.bv = _MF_LCDATA.bv-1;
                _MF_LCDATA._MF_LCBLOCK[((int)(3023))] = 1;
            }
            else if (_MF_LCDATA.az[(((int)(_MF_LCDATA.ba + 1)))-1] == 32) {
                // A lone byte 32 is kept so the value does not shrink to nothing; in that case the
                // start at 3008 is not rewritten here.
                if (_MF_LCDATA.bv != 1) {
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(2)), _MF_LCDATA._MF_LCBLOCK, ((int)(3008)));
                    _MF_LCDATA.bv = _MF_LCDATA.bv-1;
                }
                _MF_LCDATA._MF_LCBLOCK[((int)(3023))] = 0;
            }
            else {{
                // Any other first byte stays part of the value.
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(1)), _MF_LCDATA._MF_LCBLOCK, ((int)(3008)));
                _MF_LCDATA._MF_LCBLOCK[((int)(3023))] = 0;
            }
            }
            // The zero skip only runs when the byte at the current start is 48.
            if (_MF_LCDATA.az[((int)(_MF_LCDATA.ba + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, ((int)(3008)), 4))-1)] == 48) {
                _MF_LCDATA.TEMP_0002A926 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, ((int)(3008)), 4);
                while(true) {
                    // Stops at the first non-48 byte or once bv has come down to 1.
                    if (!(_MF_LCDATA.az[((int)(_MF_LCDATA.ba + _MF_LCDATA.TEMP_0002A926)) - 1] == 48 && _MF_LCDATA.bv != 1)) break;
                    {
                        _MF_LCDATA.bv = _MF_LCDATA.bv-1;
                        _MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926+1;
                    }
                }
                // When the skip stopped on byte 46 or 44, one 48 is put back in front of it, as in
                // the example above.
                if (!(_MF_LCDATA.az[(((int)(_MF_LCDATA.ba + _MF_LCDATA.TEMP_0002A926)))-1] != 46  &&  _MF_LCDATA.az[(((int)(_MF_LCDATA.ba + _MF_LCDATA.TEMP_0002A926)))-1] != 44))
                {
                    _MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926-1;
                    _MF_LCDATA.bv = _MF_LCDATA.bv+1;
                }
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)_MF_LCDATA.TEMP_0002A926), _MF_LCDATA._MF_LCBLOCK, ((int)(3008)));
            }
        }

        /// <summary>
        /// Trims 32 bytes from the az value: from the front when the flag at 3020 is set, from the
        /// back otherwise, stopping at one byte. The front trim moves the start at 3008; the back
        /// trim only lowers bv. Example, front: bytes 32,32,65 with bv 3 move the start from 1 to
        /// 3, where it meets bv, and bv becomes 3+1-3 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169692_6 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            // The start is reset to 1 before either trim, so an earlier start from _7 is
            // discarded.
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(1)), _MF_LCDATA._MF_LCBLOCK, ((int)(3008)));
            if (_MF_LCDATA._MF_LCBLOCK[((int)(3020))] != 0) {
                // The front trim only runs when the first byte is 32; otherwise bv and the start
                // of 1 stay as they are.
                if (_MF_LCDATA.az[(((int)(_MF_LCDATA.ba + 1)))-1] == 32) {
                    while(true) {
                        if (!(_MF_LCDATA.az[(((int)(_MF_LCDATA.ba + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, ((int)(3008)), 4))))-1] == 32 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, ((int)(3008)), 4) != _MF_LCDATA.bv)) break;
                        {
                            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, ((int)(3008)), 4) + 1)), _MF_LCDATA._MF_LCBLOCK, ((int)(3008)));
                        }
                    }
                    // Turns the end index bv into the length remaining after the new start.
                    _MF_LCDATA.bv = _MF_LCDATA.bv + 1 - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, ((int)(3008)), 4);
                }
            }
            else {{
                // Back trim: bv is both the length and the 1-based index of the last byte.
                while(true) {
                    if (!(_MF_LCDATA.az[(((int)(_MF_LCDATA.ba + _MF_LCDATA.bv)))-1] == 32 && _MF_LCDATA.bv != 1)) break;
                    {
                        _MF_LCDATA.bv = _MF_LCDATA.bv-1;
                    }
                }
            }
            }
        }

        /// <summary>
        /// Appends one of two literals: 4 characters when the flag at 3043 is set, 5 otherwise. It
        /// advances the output position by that count, with _10 performed before the write and _12
        /// after it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169692_5 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_169692_10(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[((int)(3043))] != 0) {
                // The target byte offset is the link offset plus the position times two, so
                // writing at position+1 appends right after the last character.
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, ((int)(333)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 4, 8, true, this);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 4)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
            }
            else {{
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, ((int)(337)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 5, 10, true, this);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 5)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
            }
            }
            _MF_PERFORM_169692_12(ref _MF_LCDATA);
        }

        /// <summary>
        /// Builds at 1000 a string of ca = 1 + bx + 3 characters: a one-character literal, the bx
        /// characters of the work area and a three-character literal. For bx 4, the text fills
        /// positions 2 to 5, the literal 6 to 8, and ca ends at 8. If the output ends with this
        /// string and flags 3032 and 3042 are clear, the match is blanked and the position moves
        /// back by ca. Otherwise one character is written or replaced, plus another when the flag
        /// at 3031 is set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169692_4 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, ((int)(50)), _MF_LCDATA._MF_LCBLOCK, ((int)(1000)), 1, 2, true, this);
            _MF_LCDATA.ca = ((ushort)(1));
            // The alpha text at 3048 is widened to national characters; bx gives both the source
            // length and the target byte count bx*2.
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, ((int)(3048)), _MF_LCDATA._MF_LCBLOCK, ((int)(((int)(1000)) + ((int)(_MF_LCDATA.ca + 1 - 1) * 2))), (int)_MF_LCDATA.bx, (int)_MF_LCDATA.bx * 2, true, this);
            _MF_LCDATA.ca = ((ushort)((int)(_MF_LCDATA.ca + _MF_LCDATA.bx)));
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, ((int)(342)), _MF_LCDATA._MF_LCBLOCK, ((int)(((int)(1000)) + ((int)(_MF_LCDATA.ca + 1 - 1) * 2))), 3, 6, true, this);
            _MF_LCDATA.ca = ((ushort)(_MF_LCDATA.ca + 3));
            // The tail comparison needs at least ca characters already written; with position 20
            // and ca 8 it compares positions 13 to 20.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) >= _MF_LCDATA.ca) {
                if (QuabeVex.COBOL.Program.National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) - _MF_LCDATA.ca + 1 - 1) * 2))), _MF_LCDATA._MF_LCBLOCK, ((int)(1000)), _MF_LCDATA.ca * 2, (int)_MF_LCDATA.ca * 2, true) == 0 && _MF_LCDATA._MF_LCBLOCK[((int)(3032))] == 0 && _MF_LCDATA._MF_LCBLOCK[((int)(3042))] == 0) {
                    // Moving the position back first makes the fill below start at the first
                    // matched character, so later writes overwrite the blanked span.
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) - _MF_LCDATA.ca)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
                    QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat(_MF_LITBLOCK, ((int)(0)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 1, (int)_MF_LCDATA.ca * 2, true, this);
                }
                else {{
                    // If the last character written equals the literal at 279, it is overwritten
                    // in place by the one at 277, leaving the position unchanged; otherwise 277 is
                    // appended and the position advances by one.
                    if (QuabeVex.COBOL.Program.National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) - 1) * 2))), _MF_LITBLOCK, ((int)(279)), 2, 2, true) == 0) {
                        QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(277)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) - 1) * 2))), 2, 2, true);
                    }
                    else {{
                        QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(277)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 2, 2, true);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
                    }
                    }
                    // With flag 3031 set, the literal at 279 is appended; a later call that finds
                    // it still last replaces it as above.
                    if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                        QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(279)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 2, 2, true);
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
                    }
                }
                }
            }
            else {{
                // Same handling as above when fewer than ca characters have been written, without
                // the tail comparison.
                if (QuabeVex.COBOL.Program.National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) - 1) * 2))), _MF_LITBLOCK, ((int)(279)), 2, 2, true) == 0) {
                    QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(277)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) - 1) * 2))), 2, 2, true);
                }
                else {{
                    QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(277)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 2, 2, true);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
                }
                }
                if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                    QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(279)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 2, 2, true);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
                }
            }
            }
        }

        /// <summary>
        /// Appends 1 + bx + 3 characters at the output position: the literal at 78, the bx
        /// characters of the work area, and the literal at 345, advancing the position after each
        /// piece. For bx 4, a position of 10 becomes 18.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169692_3 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(78)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 2, 2, true);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
            // The source is given as the full 128-byte work area, but the target length bx*2 bytes
            // limits the move to bx characters.
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, ((int)(3048)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 128, (int)_MF_LCDATA.bx * 2, true, this);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + _MF_LCDATA.bx)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
            // The 6 bytes copied are three national characters, hence the advance of 3.
            QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, ((int)(345)), _MF_LCDATA._MF_LINK_NATTGT, ((int)(_MF_LCDATA._MF_LNKO_NATTGT + ((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 1 - 1) * 2))), 6, 6, true);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4) + 3)), _MF_LCDATA._MF_TLBLOCK, ((int)(0)));
        }

        /// <summary>
        /// Estimates the output position after the current item: cb is the current position plus a
        /// count chosen by the flags, and is compared with bz. If cb exceeds bz, bs becomes 1, _20
        /// is performed and true is returned; otherwise it returns false. Example: flag 3043 with
        /// bx 4 and flag 3031 gives position+4+7+1 = position+12.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_169692_2 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.cb = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, ((int)(0)), 4);
            // The flag tests are exclusive and taken in this order, so with several flags set only
            // the first one counts.
            if (_MF_LCDATA._MF_LCBLOCK[((int)(3038))] != 0) {
                _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx + 5;
                if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                }
            }
            else if (_MF_LCDATA._MF_LCBLOCK[((int)(3039))] != 0) {
                _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
            }
            else if (_MF_LCDATA._MF_LCBLOCK[((int)(3041))] != 0) {
                // bx+4 equals the 1+bx+3 characters _3 appends.
                _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx + 4;
            }
            else if (_MF_LCDATA._MF_LCBLOCK[((int)(3040))] != 0) {
                if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                }
            }
            else if (_MF_LCDATA._MF_LCBLOCK[((int)(3043))] != 0) {
                _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx + 7;
                if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                }
            }
            else if (_MF_LCDATA._MF_LCBLOCK[((int)(3044))] != 0) {
                _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx + 8;
                if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                    _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                }
            }
            else {{
                bool _MF_WSBOOL1;
                // With both az and bc null, bv and the bytes at 3016 and 3023 are not counted.
                if (_MF_LCDATA.az == null && _MF_LCDATA.bc == null) {
                    if (_MF_LCDATA._MF_LCBLOCK[((int)(3035))] != 0) {
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3029))] == 0) {
                            if (_MF_LCDATA._MF_LCBLOCK[((int)(3037))] != 0) {
                                _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx;
                                _MF_LCDATA.cb = _MF_LCDATA.cb + 5;
                            }
                            else {
                                _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            }
                        }
                        else if (_MF_LCDATA._MF_LCBLOCK[((int)(3036))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 2;
                            if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                                _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            }
                        }
                        else {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 2;
                        }
                    }
                    else {{
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3029))] == 0) {
                            // A nonzero byte at offset 8 of _MF_TLBLOCK adds one character.
                            if (_MF_LCDATA._MF_TLBLOCK[((int)(8))] != 0) {
                                _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            }
                            _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx;
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 4;
                        }
                        else {
                            // The flag at 3029, set by _0 when it removed a leading byte 47,
                            // replaces the bx-based count with one character.
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            _MF_WSBOOL1 = true;
                            if (_MF_LCDATA._MF_LCBLOCK[((int)(3032))] != 0) {
                                _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            }
                            else if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                                _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            }
                        }
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3037))] != 0 || _MF_LCDATA._MF_LCBLOCK[((int)(3036))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                        }
                    }
                    }
                }
                else {{
                    // bv is counted as it stands, so trimming done by _6 or _7 before this call is
                    // reflected in the estimate.
                    if (_MF_LCDATA._MF_LCBLOCK[((int)(3035))] != 0) {
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3037))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx + 4;
                        }
                        // The flag at 3022 drops the two characters otherwise added with bv.
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3022))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bv;
                        }
                        else {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bv + 2;
                        }
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3036))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                                _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                            }
                        }
                        else {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                        }
                    }
                    else {{
                        if (_MF_LCDATA._MF_TLBLOCK[((int)(8))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                        }
                        _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bx + 3;
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3022))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bv;
                        }
                        else {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA.bv + 2;
                        }
                        _MF_WSBOOL1 = true;
                        if (_MF_LCDATA._MF_LCBLOCK[((int)(3032))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                        }
                        else if (_MF_LCDATA._MF_LCBLOCK[((int)(3031))] != 0) {
                            _MF_LCDATA.cb = _MF_LCDATA.cb + 1;
                        }
                    }
                    }
                    // Adds the 32-bit count at 3016 and the byte at 3023, which _7 sets to 1 when
                    // it dropped a leading byte 45.
                    _MF_LCDATA.cb = _MF_LCDATA.cb + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, ((int)(3016)), 4);
                    _MF_LCDATA.cb = _MF_LCDATA.cb + _MF_LCDATA._MF_LCBLOCK[((int)(3023))];
                }
                }
            }
            }
            // The test is strict: an estimate equal to bz still fits.
            if (_MF_LCDATA.cb > _MF_LCDATA.bz) {
                _MF_LCDATA.bs = 1;
                _MF_PERFORM_169692_20(ref _MF_LCDATA);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expands the bit mask cd into one-byte flags, setting a byte to 1 for each bit present,
        /// from bit 20 (1048576, byte 3043) down to bit 0 (byte 3022). Bits do not map to bytes in
        /// order; for example, 8192 sets 3036 while 4096 sets 3037. Flags are only set here, never
        /// cleared, so the clearing in _0 must come first. Bytes 3021, 3023, 3025 and 3029 get no
        /// bit.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169692_1 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            if ((_MF_LCDATA.cd & 1048576) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3043))] = 1;
            }
            if ((_MF_LCDATA.cd & 524288) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3044))] = 1;
            }
            if ((_MF_LCDATA.cd & 262144) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3042))] = 1;
            }
            if ((_MF_LCDATA.cd & 131072) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3040))] = 1;
            }
            if ((_MF_LCDATA.cd & 65536) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3041))] = 1;
            }
            if ((_MF_LCDATA.cd & 32768) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3039))] = 1;
            }
            if ((_MF_LCDATA.cd & 16384) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3038))] = 1;
            }
            if ((_MF_LCDATA.cd & 8192) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3036))] = 1;
            }
            if ((_MF_LCDATA.cd & 4096) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3037))] = 1;
            }
            if ((_MF_LCDATA.cd & 2048) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3035))] = 1;
            }
            if ((_MF_LCDATA.cd & 1024) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3034))] = 1;
            }
            if ((_MF_LCDATA.cd & 512) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3033))] = 1;
            }
            if ((_MF_LCDATA.cd & 256) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3032))] = 1;
            }
            if ((_MF_LCDATA.cd & 128) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3030))] = 1;
            }
            if ((_MF_LCDATA.cd & 64) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3026))] = 1;
            }
            if ((_MF_LCDATA.cd & 32) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3028))] = 1;
            }
            if ((_MF_LCDATA.cd & 16) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3020))] = 1;
            }
            if ((_MF_LCDATA.cd & 8) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3031))] = 1;
            }
            if ((_MF_LCDATA.cd & 4) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3027))] = 1;
            }
            if ((_MF_LCDATA.cd & 2) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3024))] = 1;
            }
            if ((_MF_LCDATA.cd & 1) != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[((int)(3022))] = 1;
            }
        }

        /// <summary>
        /// Loads the aw text and resets per-item state. When aw is present, bx becomes ay and ay
        /// bytes from aw at offset ax are moved into the 128-byte work area at 3048; when aw is
        /// null, bx is 0. It then zeroes the state bytes, clears bs and sets the start at 3008 to
        /// 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_169692_0 (ref _MF_LCTYPE_1 _MF_LCDATA)        {
            byte []_MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.aw != null) {
                _MF_LCDATA.bx = ((uint)(_MF_LCDATA.ay));
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aw, ((int)(_MF_LCDATA.ax)), _MF_LCDATA._MF_LCBLOCK, ((int)(3048)), _MF_LCDATA.ay, 128);
            }
            else {{
                _MF_LCDATA.bx = 0;
            }
            }
            // The 37 bytes from 3008 reach 3044, the highest flag byte, so the start, the count at
            // 3016 and all flags from an earlier item are cleared.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, ((int)(3008)), ((byte)(0)), 37);
            _MF_LCDATA.bs = 0;
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(1)), _MF_LCDATA._MF_LCBLOCK, ((int)(3008)));
            // A leading byte 47 is removed by shifting the text left one byte. bx shrinks by one
            // and the freed last byte becomes 32. Example: bx 5 becomes 4, bytes 2 to 5 move to 1
            // to 4, and byte 5 becomes 32. The flag at 3029 records the removal for _2.
            if (_MF_LCDATA.bx != 0 && _MF_LCDATA._MF_LCBLOCK[((int)(3048))] == 47) {
                _MF_LCDATA.bx = _MF_LCDATA.bx-1;
                _MF_LCDATA.TEMP_0002A926 = 1;
                while(true) {
                    if (!(_MF_LCDATA.TEMP_0002A926 <= _MF_LCDATA.bx)) break;
                    {
                        _MF_LCDATA._MF_LCBLOCK[((int)(3048 + _MF_LCDATA.TEMP_0002A926))-1] = _MF_LCDATA._MF_LCBLOCK[((int)(3048 + _MF_LCDATA.TEMP_0002A926+1))-1];
                        _MF_LCDATA.TEMP_0002A926 = _MF_LCDATA.TEMP_0002A926+1;
                    }
                }
                _MF_LCDATA._MF_LCBLOCK[((int)(3048 + _MF_LCDATA.bx + 1))-1] = 32;
                _MF_LCDATA._MF_LCBLOCK[((int)(3029))] = 1;
            }
        }
    }
}
