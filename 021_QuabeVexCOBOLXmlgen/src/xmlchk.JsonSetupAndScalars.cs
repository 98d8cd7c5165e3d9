/*
 * Builds and measures two-byte-character output from a local-state record passed by ref. The
 * record's _MF_LCBLOCK holds a 128-byte work copy at 3048, a 1-based start position at 3008, a
 * word at 3016 and one-byte flags from 3020 to 3044. The linked target receives characters at a
 * running count kept in the first word of _MF_TLBLOCK. _MF_PERFORM_169780_0 loads the work copy
 * and zeroes the position and flags, and _MF_PERFORM_169780_1 raises flags from ar, so flags stay
 * set until _0 clears them. _7 and _6 narrow a byte run at g[h], _2 checks a projected count
 * against an, and _3, _4 and _5 append characters and advance the count.
 */
namespace QuabeVex.COBOL.Xmlgen
{
    using QuabeVex.COBOL;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    public partial class xmlchk : IObjectControl {
        
        /// <summary>
        /// Picks the start of the run at g[h] and stores it, 1-based, at 3008, shrinking ak by each
        /// byte skipped. Flag 3023 records whether a leading byte 45 was dropped, and _2 later adds
        /// that flag to its projected count. Example: bytes 45,48,48,46,53 with ak 5 give position
        /// 2 and ak 4. The 48s at positions 2 and 3 then move it to 4 with ak 2. The 46 there steps
        /// it back to 3 with ak 3, so the run becomes 48,46,53.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            // A leading 45 is always skipped, even when ak is already 1.
            if ((_MF_LCDATA.g[_MF_LCDATA.h] == 45)) {
                QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 3008);
                _MF_LCDATA.ak = (_MF_LCDATA.ak - 1);
                _MF_LCDATA._MF_LCBLOCK[3023] = 1;
            }
            else {
                // A leading 32 is skipped only while more than one byte remains. When ak is 1,
                // position 3008 is not written and keeps its earlier value.
                if ((_MF_LCDATA.g[_MF_LCDATA.h] == 32)) {
                    if ((_MF_LCDATA.ak != 1)) {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 3008);
                        _MF_LCDATA.ak = (_MF_LCDATA.ak - 1);
                    }
                    _MF_LCDATA._MF_LCBLOCK[3023] = 0;
                }
                else {
                    // Any other first byte keeps the run starting at its first byte.
                    QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 3008);
                    _MF_LCDATA._MF_LCBLOCK[3023] = 0;
                }
            }
            // The position is read back from 3008, so this check sees the start chosen by the
            // branches above.
            if ((_MF_LCDATA.g[(_MF_LCDATA.h 
                        + (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1))] 
                        == 48)) {
                _MF_LCDATA.TEMP_0002AAA8 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
                // Skips repeated 48 bytes, but stops once ak reaches 1 so at least one byte stays
                // counted.
                while (((_MF_LCDATA.g[(_MF_LCDATA.h + (_MF_LCDATA.TEMP_0002AAA8 - 1))] == 48) 
                            && (_MF_LCDATA.ak != 1))) {
                    _MF_LCDATA.ak = (_MF_LCDATA.ak - 1);
                    _MF_LCDATA.TEMP_0002AAA8 = (_MF_LCDATA.TEMP_0002AAA8 + 1);
                }
                // If the first byte kept after the 48s is 46 or 44, one 48 is taken back so that a
                // single 48 still precedes it.
                if (((_MF_LCDATA.g[(_MF_LCDATA.h + (_MF_LCDATA.TEMP_0002AAA8 - 1))] == 46) 
                            || (_MF_LCDATA.g[(_MF_LCDATA.h + (_MF_LCDATA.TEMP_0002AAA8 - 1))] == 44))) {
                    _MF_LCDATA.TEMP_0002AAA8 = (_MF_LCDATA.TEMP_0002AAA8 - 1);
                    _MF_LCDATA.ak = (_MF_LCDATA.ak + 1);
                }
                // Only this branch rewrites 3008 after the leading-byte step, which is why the
                // temporary is copied back.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_LCDATA.TEMP_0002AAA8, _MF_LCDATA._MF_LCBLOCK, 3008);
            }
        }
        
        /// <summary>
        /// Trims 32 bytes from the run at g[h], resetting the start at 3008 to 1 first. When flag
        /// 3020 is set, leading 32s are skipped and ak becomes the count from the new start.
        /// Otherwise trailing 32s are cut by lowering ak. Example with 3020 set: bytes
        /// 32,32,65,66,32 and ak 5 stop at position 3, so ak becomes 5 + 1 - 3 = 3.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 3008);
            // With 3020 set and a first byte other than 32, only the position reset above takes
            // effect.
            if ((_MF_LCDATA._MF_LCBLOCK[3020] != 0)) {
                if ((_MF_LCDATA.g[_MF_LCDATA.h] == 32)) {
                    // Stops when the position equals ak, so an all-32 run still keeps one byte.
                    // For example, ak 4 ends at position 4 and ak 1.
                    while (((_MF_LCDATA.g[(_MF_LCDATA.h 
                                    + (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1))] 
                                    == 32) 
                                && (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) != _MF_LCDATA.ak))) {
                        QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) + 1), _MF_LCDATA._MF_LCBLOCK, 3008);
                    }
                    // Turns ak from a length measured from position 1 into a length measured from
                    // the new start.
                    _MF_LCDATA.ak = ((_MF_LCDATA.ak + 1) 
                                - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4));
                }
            }
            else {
                // Compares the byte at offset ak, the current last byte, and never lowers ak below
                // 1.
                while (((_MF_LCDATA.g[(_MF_LCDATA.h + (_MF_LCDATA.ak - 1))] == 32) 
                            && (_MF_LCDATA.ak != 1))) {
                    _MF_LCDATA.ak = (_MF_LCDATA.ak - 1);
                }
            }
        }
        
        /// <summary>
        /// Runs _MF_PERFORM_169780_10, appends one of two literals chosen by flag 3043, then runs
        /// _MF_PERFORM_169780_12. Each write goes at the character index given by the count, with
        /// the byte offset being the count times 2, and the count grows by the number of characters
        /// written.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            this._MF_PERFORM_169780_10(ref _MF_LCDATA);
            // With 3043 set, 4 characters (8 bytes) are written from literal offset 341. Otherwise
            // 5 characters (10 bytes) come from offset 345.
            if ((_MF_LCDATA._MF_LCBLOCK[3043] != 0)) {
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, 341, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                + (1 - 1)) 
                                * 2)), 4, 8, false, this);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else {
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, 345, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                + (1 - 1)) 
                                * 2)), 5, 10, false, this);
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 5), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            this._MF_PERFORM_169780_12(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Builds a sequence of am + 4 characters at _MF_LCBLOCK 1000, which is the same count that
        /// _3 appends. It consists of one literal character, the am work-copy bytes from 3048 and
        /// three literal characters. If the target's last characters equal this sequence and flags
        /// 3032 and 3042 are both clear, the count is pulled back over them and those characters
        /// are overwritten. Otherwise one or two single characters are written at the end of the
        /// target.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, 60, _MF_LCDATA._MF_LCBLOCK, 1000, 1, 2, false, this);
            _MF_LCDATA.ao = 1;
            // ao is a 1-based character count inside the sequence, so ao + 1 is the next free
            // slot.
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LCBLOCK, (1000 
                            + (((_MF_LCDATA.ao + 1) 
                            - 1) 
                            * 2)), (int)_MF_LCDATA.am, (int)(_MF_LCDATA.am * 2), false, this);
            // The cast keeps ao as ushort, and at this point ao equals am + 1.
            _MF_LCDATA.ao = ((ushort)((_MF_LCDATA.ao + _MF_LCDATA.am)));
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LITBLOCK, 350, _MF_LCDATA._MF_LCBLOCK, (1000 
                            + (((_MF_LCDATA.ao + 1) 
                            - 1) * 2)), 3, 6, false, this);
            _MF_LCDATA.ao = ((ushort)((_MF_LCDATA.ao + 3)));
            // Compares the ao characters from index count - ao up to count - 1. Example: am 3
            // gives ao 7, and with a count of 20 characters 13 to 19 are compared. The count check
            // keeps the start index from going below zero.
            if (((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) >= _MF_LCDATA.ao) 
                        && (QuabeVex.COBOL.Program.National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                + ((1 - 1) - _MF_LCDATA.ao)) 
                                * 2)), _MF_LCDATA._MF_LCBLOCK, 1000, (_MF_LCDATA.ao * 2), (_MF_LCDATA.ao * 2), false) 
                            == 0) 
                        && ((_MF_LCDATA._MF_LCBLOCK[3032] == 0) 
                        && (_MF_LCDATA._MF_LCBLOCK[3042] == 0)))) {
                // The count drops by ao, for example from 20 to 13, so later writes go over the
                // matched characters.
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - _MF_LCDATA.ao), _MF_LCDATA._MF_TLBLOCK, 0);
                // Fills the ao characters from the new count with the one-byte literal at offset
                // 10, repeated.
                QuabeVex.COBOL.Program.National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                + (1 - 1)) 
                                * 2)), 1, (_MF_LCDATA.ao * 2), false, this);
            }
            else {
                // Looks at the last written character at index count - 1. If it equals the literal
                // at 287, it is replaced in place with the literal at 285 and the count does not
                // change.
                if ((QuabeVex.COBOL.Program.National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                - 1) 
                                * 2)), _MF_LITBLOCK, 287, 2, 2, false) 
                            == 0)) {
                    QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, 285, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT 
                                    + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                    - 1) 
                                    * 2)), 2, 2, false);
                }
                else {
                    // If it does not match, the literal at 285 is appended and the count grows by
                    // one.
                    QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, 285, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT 
                                    + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                    + (1 - 1)) 
                                    * 2)), 2, 2, false);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                // Flag 3031 adds the character at 287 after whichever of the two writes happened.
                if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                    QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, 287, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT 
                                    + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                                    + (1 - 1)) 
                                    * 2)), 2, 2, false);
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
        }
        
        /// <summary>
        /// Appends one literal character, then the am work-copy bytes widened to two-byte
        /// characters, then a 3-character literal. The count grows by am + 4 in total.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, 88, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                            + (1 - 1)) 
                            * 2)), 2, 2, false);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
            // Up to 128 source bytes are offered, but the target length am * 2 limits the write to
            // am characters, matching the am added to the count just after.
            QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT 
                            + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                            + (1 - 1)) 
                            * 2)), 128, (int)(_MF_LCDATA.am * 2), false, this);
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am), _MF_LCDATA._MF_TLBLOCK, 0);
            // The literal is 6 bytes, which is 3 characters, so the count advances by 3 and not by
            // 6.
            QuabeVex.COBOL.Program.National.MoveNatToNat(_MF_LITBLOCK, 353, _MF_LCDATA._MF_LINK_NATTGT, (_MF_LCDATA._MF_LNKO_NATTGT + (int)((QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) 
                            + (1 - 1)) 
                            * 2)), 6, 6, false);
            QuabeVex.COBOL.Program.Comp5.Store32bit(((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 3), _MF_LCDATA._MF_TLBLOCK, 0);
        }
        
        /// <summary>
        /// Projects the character count after the next write into ap by starting from the current
        /// count and adding an amount chosen by the flags. If ap exceeds an, it sets ah to 1, runs
        /// _MF_PERFORM_169780_20 and returns true. Otherwise it returns false. localReg is never
        /// set to false, so the result is true exactly when ap &gt; an.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_169780_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            _MF_LCDATA.ap = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
            bool localReg = true;
            // The flags are tested in a fixed order: 3038, 3039, 3041, 3040, 3043, 3044. Only the
            // first set flag adds its amount. Example: 3038 and 3031 set, a count of 100 and am 5
            // give ap = 100 + 5 + 5 + 1 = 111. With an at 110, _20 runs.
            if ((_MF_LCDATA._MF_LCBLOCK[3038] != 0)) {
                _MF_LCDATA.ap = ((_MF_LCDATA.ap + _MF_LCDATA.am) 
                            + 5);
                if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                }
            }
            else {
                if ((_MF_LCDATA._MF_LCBLOCK[3039] != 0)) {
                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                }
                else {
                    if ((_MF_LCDATA._MF_LCBLOCK[3041] != 0)) {
                        _MF_LCDATA.ap = ((_MF_LCDATA.ap + _MF_LCDATA.am) 
                                    + 4);
                    }
                    else {
                        if ((_MF_LCDATA._MF_LCBLOCK[3040] != 0)) {
                            if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                            }
                        }
                        else {
                            if ((_MF_LCDATA._MF_LCBLOCK[3043] != 0)) {
                                _MF_LCDATA.ap = ((_MF_LCDATA.ap + _MF_LCDATA.am) 
                                            + 7);
                                if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                }
                            }
                            else {
                                if ((_MF_LCDATA._MF_LCBLOCK[3044] != 0)) {
                                    _MF_LCDATA.ap = ((_MF_LCDATA.ap + _MF_LCDATA.am) 
                                                + 8);
                                    if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                                        _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                    }
                                }
                                else {
                                    // When none of those flags is set, the amount depends on
                                    // whether g and j are both null. Flag 3029, which _0 raises
                                    // after dropping a leading byte 47, adds about two characters
                                    // in place of am plus four.
                                    if (((_MF_LCDATA.g == null) 
                                                && (_MF_LCDATA.j == null))) {
                                        if ((_MF_LCDATA._MF_LCBLOCK[3035] != 0)) {
                                            if ((_MF_LCDATA._MF_LCBLOCK[3029] == 0)) {
                                                if ((_MF_LCDATA._MF_LCBLOCK[3037] != 0)) {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + _MF_LCDATA.am);
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 5);
                                                }
                                                else {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                }
                                            }
                                            else {
                                                if ((_MF_LCDATA._MF_LCBLOCK[3036] != 0)) {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 2);
                                                    if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                                                        _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                    }
                                                }
                                                else {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 2);
                                                }
                                            }
                                        }
                                        else {
                                            // With 3035 clear and 3029 clear, the amount is am +
                                            // 4, plus one more if the byte at _MF_TLBLOCK offset 8
                                            // is nonzero.
                                            if ((_MF_LCDATA._MF_LCBLOCK[3029] == 0)) {
                                                if ((_MF_LCDATA._MF_TLBLOCK[8] != 0)) {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                }
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + _MF_LCDATA.am);
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 4);
                                            }
                                            else {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                localReg = true;
                                                if ((_MF_LCDATA._MF_LCBLOCK[3032] != 0)) {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                }
                                                else {
                                                    if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                                                        _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                    }
                                                }
                                            }
                                            if (((_MF_LCDATA._MF_LCBLOCK[3037] != 0) 
                                                        || (_MF_LCDATA._MF_LCBLOCK[3036] != 0))) {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                            }
                                        }
                                    }
                                    else {
                                        // A non-null g or j also adds ak, the run length left by
                                        // _7 or _6. Two more are added unless flag 3022 is set.
                                        if ((_MF_LCDATA._MF_LCBLOCK[3035] != 0)) {
                                            if ((_MF_LCDATA._MF_LCBLOCK[3037] != 0)) {
                                                _MF_LCDATA.ap = ((_MF_LCDATA.ap + _MF_LCDATA.am) 
                                                            + 4);
                                            }
                                            if ((_MF_LCDATA._MF_LCBLOCK[3022] != 0)) {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + _MF_LCDATA.ak);
                                            }
                                            else {
                                                _MF_LCDATA.ap = ((_MF_LCDATA.ap + _MF_LCDATA.ak) 
                                                            + 2);
                                            }
                                            if ((_MF_LCDATA._MF_LCBLOCK[3036] != 0)) {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                }
                                            }
                                            else {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                            }
                                        }
                                        else {
                                            if ((_MF_LCDATA._MF_TLBLOCK[8] != 0)) {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                            }
                                            _MF_LCDATA.ap = (_MF_LCDATA.ap + _MF_LCDATA.am);
                                            _MF_LCDATA.ap = (_MF_LCDATA.ap + 3);
                                            if ((_MF_LCDATA._MF_LCBLOCK[3022] != 0)) {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + _MF_LCDATA.ak);
                                            }
                                            else {
                                                _MF_LCDATA.ap = ((_MF_LCDATA.ap + _MF_LCDATA.ak) 
                                                            + 2);
                                            }
                                            localReg = true;
                                            if ((_MF_LCDATA._MF_LCBLOCK[3032] != 0)) {
                                                _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                            }
                                            else {
                                                if ((_MF_LCDATA._MF_LCBLOCK[3031] != 0)) {
                                                    _MF_LCDATA.ap = (_MF_LCDATA.ap + 1);
                                                }
                                            }
                                        }
                                        // Only this non-null path adds the word at 3016 and flag
                                        // byte 3023, which _7 sets to 1 after dropping a leading
                                        // 45.
                                        _MF_LCDATA.ap = (_MF_LCDATA.ap + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4));
                                        _MF_LCDATA.ap = (_MF_LCDATA.ap + _MF_LCDATA._MF_LCBLOCK[3023]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // ah is set only on the overflow path, and _0 resets it to 0.
            if ((_MF_LCDATA.ap > _MF_LCDATA.an)) {
                _MF_LCDATA.ah = 1;
                this._MF_PERFORM_169780_20(ref _MF_LCDATA);
            }
            else {
                return false;
            }
            return localReg;
        }
        
        /// <summary>
        /// Copies 21 bits of ar into one-byte flags in _MF_LCBLOCK, for example bit value 1048576
        /// to 3043 and bit value 1 to 3022. Bytes are only ever set to 1, so a flag raised earlier
        /// stays set until _0 clears the block. Example: ar 264 (256 + 8) raises 3032 and 3031.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            // The bit-to-offset mapping is not in ascending order. For instance, bit 8192 maps to
            // 3036 and bit 4096 maps to 3037, so each pair must be kept exactly as written.
            if ((unchecked((_MF_LCDATA.ar & 1048576u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3043] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 524288u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3044] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 262144u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3042] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 131072u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3040] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 65536u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3041] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 32768u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3039] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 16384u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3038] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 8192u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3036] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 4096u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3037] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 2048u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3035] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 1024u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3034] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 512u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3033] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 256u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3032] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 128u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3030] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 64u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3026] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 32u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3028] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 16u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3020] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 8u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3031] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 4u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3027] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 2u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3024] = 1;
            }
            if ((unchecked((_MF_LCDATA.ar & 1u)) != 0U)) {
                _MF_LCDATA._MF_LCBLOCK[3022] = 1;
            }
        }
        
        /// <summary>
        /// Loads the bytes of d from offset e into the 128-byte work area at 3048 and sets am to
        /// their count f, or to 0 when d is null. It then resets the state the other routines
        /// share. A first byte 47 is removed by shifting the rest left and recording the removal in
        /// flag 3029.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] LS = this._MF_WSBLOCK;
            if ((_MF_LCDATA.d != null)) {
                _MF_LCDATA.am = (uint)(_MF_LCDATA.f);
                // The target length is 128, so the work area holds at most 128 bytes, while am
                // takes f as given.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.d, _MF_LCDATA.e, _MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA.f, (128 
                                - 0));
            }
            else {
                _MF_LCDATA.am = 0;
            }
            // Zeroes 37 bytes from 3008 to 3044. This clears the position, the word at 3016 and
            // every flag tested in this file, but leaves the work copy at 3048 untouched.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 3008, 0, 37);
            _MF_LCDATA.ah = 0;
            QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 3008);
            // The am check keeps an empty input from being tested for byte 47 and avoids lowering
            // am below zero.
            if (((_MF_LCDATA.am != 0) 
                        && (_MF_LCDATA._MF_LCBLOCK[3048] == 47))) {
                _MF_LCDATA.am = (_MF_LCDATA.am - 1);
                _MF_LCDATA.TEMP_0002AAA8 = 1;
                // Moves each byte one place left. Example: f 4 with bytes 47,65,66,67 gives am 3
                // and bytes 65,66,67.
                while ((_MF_LCDATA.TEMP_0002AAA8 <= _MF_LCDATA.am)) {
                    _MF_LCDATA._MF_LCBLOCK[(3048 + (_MF_LCDATA.TEMP_0002AAA8 - 1))] = _MF_LCDATA._MF_LCBLOCK[(3048 
                                + ((_MF_LCDATA.TEMP_0002AAA8 + 1) 
                                    - 1))];
                    _MF_LCDATA.TEMP_0002AAA8 = (_MF_LCDATA.TEMP_0002AAA8 + 1);
                }
                // The byte freed at the end of the run is set to 32, giving 65,66,67,32 in the
                // example.
                _MF_LCDATA._MF_LCBLOCK[(3048 
                            + ((_MF_LCDATA.am + 1) - 1))] = 32;
                _MF_LCDATA._MF_LCBLOCK[3029] = 1;
            }
        }
    }
}
