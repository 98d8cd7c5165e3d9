/*
 * Scans and emits 2-byte national characters through state shared in the _MF_LCDATA structure,
 * which each method takes by reference. Two methods step through the text in j, starting at offset
 * k. They compare one character at a time against 2-byte literals built from _MF_LITBLOCK, and
 * they adjust a 1-based position kept as a 32-bit value at _MF_LCBLOCK offset 3008 along with the
 * counter ak. The other two methods append literal or table characters to _MF_LINK_NATTGT from
 * offset _MF_LNKO_NATTGT. They use the 32-bit count at _MF_TLBLOCK offset 0 as the next free
 * character slot and advance it after each write.
 */
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Xmlgen
{
    public partial class @xmlchk: IObjectControl
    {
        #region Declarations

        /// <summary>
        /// Picks a start position and sets the flag byte at 3023 from the first character of j. If
        /// the first literal matches, the position becomes 2, ak drops by one and the flag is set.
        /// If the second literal matches, the same step is taken only while ak is not 1. Otherwise
        /// the position stays at 1. If the character at the chosen position matches the literal at
        /// 335, the position then moves past a run of such characters.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169780_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // MoveAlphaToNat widens one literal byte into a 2-byte national character, and a fresh
            // 2-byte buffer is built before every comparison.
            byte[] literal = new byte[2];
            National.MoveAlphaToNat(_MF_LITBLOCK, 201, literal, 0, 1, 2, false, (IObjectControl)this);
            if (National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k, literal, 0, 2, 2, false) == 0)
            {
                Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 3008);
                _MF_LCDATA.ak--;
                _MF_LCDATA._MF_LCBLOCK[3023] = 1;
            }
            else
            {
                literal = new byte[2];
                National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, literal, 0, 1, 2, false, (IObjectControl)this);
                if (National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k, literal, 0, 2, 2, false) == 0)
                {
                    // Guard so ak is not stepped down from 1, which leaves the position at 1 even
                    // though the character matched.
                    if (_MF_LCDATA.ak != 1U)
                    {
                        Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 3008);
                        _MF_LCDATA.ak--;
                    }
                    _MF_LCDATA._MF_LCBLOCK[3023] = 0;
                }
                else
                {
                    Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 3008);
                    _MF_LCDATA._MF_LCBLOCK[3023] = 0;
                }
            }
            literal = new byte[2];
            National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 335, literal, 0, 1, 2, false, (IObjectControl)this);
            // A 1-based position p addresses byte k + 2*(p-1), so position 3 reads the character
            // at k+4.
            if (National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2*((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1U)), literal, 0, 2, 2, false) == 0)
            {
                _MF_LCDATA.TEMP_0002AAA8 = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4));
                // Worked case: TEMP starts at 1 with ak 5, and characters 1 and 2 match while 3
                // does not. TEMP goes to 2 and then 3, and ak goes to 4 and then 3. The loop also
                // stops once ak reaches 1, even in the middle of a run.
                while (true)
                {
                    literal = new byte[2];
                    National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 335, literal, 0, 1, 2, false, (IObjectControl)this);
                    if (!(National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2*((int)(_MF_LCDATA.TEMP_0002AAA8 - 1U)), literal, 0, 2, 2, false) != 0 || _MF_LCDATA.ak == 1U))
                    {
                        _MF_LCDATA.ak--;
                        _MF_LCDATA.TEMP_0002AAA8++;
                        continue;
                    }
                    break;
                }
                literal = new byte[2];
                National.MoveAlphaToNat(_MF_LITBLOCK, 336, literal, 0, 1, 2, false, (IObjectControl)this);
                // If the first non-matching character equals either the literal at 336 or the one
                // at 270, the scan backs up one character and gives the count back to ak.
                bool stepBack = National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2*((int)(_MF_LCDATA.TEMP_0002AAA8 - 1U)), literal, 0, 2, 2, false) == 0;
                if (!stepBack)
                {
                    literal = new byte[2];
                    National.MoveAlphaToNat(_MF_LITBLOCK, 270, literal, 0, 1, 2, false, (IObjectControl)this);
                    stepBack = National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2*((int)(_MF_LCDATA.TEMP_0002AAA8 - 1U)), literal, 0, 2, 2, false) == 0;
                }
                if (stepBack)
                {
                    _MF_LCDATA.TEMP_0002AAA8--;
                    _MF_LCDATA.ak++;
                }
                // Only this branch rewrites the position, so when the 335 check fails, the value
                // set above is kept.
                Comp5.Store32bit((int)(_MF_LCDATA.TEMP_0002AAA8), _MF_LCDATA._MF_LCBLOCK, 3008);
            }
        }
        /// <summary>
        /// Resets the position to 1 and then trims matches of the literal at 10, with the flag byte
        /// at 3020 choosing the end. When the flag is set, leading matches are skipped by advancing
        /// the position, which stops no later than ak. When it is clear, trailing matches are
        /// dropped by lowering ak, which stops at 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169780_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 3008);
            if (_MF_LCDATA._MF_LCBLOCK[3020] != 0)
            {
                byte[] literal = new byte[2];
                National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, literal, 0, 1, 2, false, (IObjectControl)this);
                if (National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k, literal, 0, 2, 2, false) == 0)
                {
                    while (true)
                    {
                        literal = new byte[2];
                        National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, literal, 0, 1, 2, false, (IObjectControl)this);
                        // The loop ends at the first non-matching character, or when the position
                        // equals ak, so the position never passes ak.
                        if (!(National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2*((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1U)), literal, 0, 2, 2, false) != 0 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) == _MF_LCDATA.ak))
                        {
                            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) + 1), _MF_LCDATA._MF_LCBLOCK, 3008);
                            continue;
                        }
                        break;
                    }
                    // This removes the skipped prefix from ak: with ak 6 and characters 1 and 2
                    // matching, the position ends at 3 and ak becomes 6 + 1 - 3 = 4.
                    _MF_LCDATA.ak = _MF_LCDATA.ak + 1U - (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4));
                }
            }
            else
            {
                // Here ak is used as a 1-based index from the end: with ak 5, where characters 5
                // and 4 match and 3 does not, ak ends at 3.
                while (true)
                {
                    byte[] literal = new byte[2];
                    National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, literal, 0, 1, 2, false, (IObjectControl)this);
                    if (!(National.CompareNatToNat(_MF_LCDATA.j, _MF_LCDATA.k + 2*((int)(_MF_LCDATA.ak - 1U)), literal, 0, 2, 2, false) != 0 || _MF_LCDATA.ak == 1U))
                    {
                        _MF_LCDATA.ak--;
                        continue;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Appends zero, one or two literal characters, depending on the flag bytes at 3035, 3036,
        /// 3032 and 3031. If 3035 is set and 3036 is clear, it writes only the literal at 287 and
        /// returns. If both are set, it writes the literal at 285 and then still applies the
        /// 3032/3031 choice below. If 3035 is clear, only that choice applies, and it writes
        /// nothing when both of those flags are clear.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169780_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA._MF_LCBLOCK[3035] != 0)
            {
                if (_MF_LCDATA._MF_LCBLOCK[3036] != 0)
                {
                    byte[] source = _MF_LITBLOCK;
                    int sourceOffset = 285;
                        byte[] target = _MF_LCDATA._MF_LINK_NATTGT;
                        int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                        // The count at _MF_TLBLOCK is a 0-based number of characters already
                        // written, so slot n begins 2*n bytes past _MF_LNKO_NATTGT; a count of 7
                        // writes at byte offset 14.
                        uint index = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1);
                        int offset = (int)(index + index);
                    National.MoveNatToNat(source, sourceOffset, target, targetOffset + offset, 2, 2, false);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                else
                {
                    byte[] source = _MF_LITBLOCK;
                    int sourceOffset = 287;
                        byte[] target = _MF_LCDATA._MF_LINK_NATTGT;
                        int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint index = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1);
                        int offset = (int)(index + index);
                    National.MoveNatToNat(source, sourceOffset, target, targetOffset + offset, 2, 2, false);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
                    // Returning here skips the 3032/3031 choice for this case.
                    return;
                }
            }
            // Reached when 3035 is clear, or after the literal at 285 has been written; 3032 takes
            // priority over 3031.
            if (_MF_LCDATA._MF_LCBLOCK[3032] != 0)
            {
                byte[] source = _MF_LITBLOCK;
                int sourceOffset = 283;
                    byte[] target = _MF_LCDATA._MF_LINK_NATTGT;
                    int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint index = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1);
                    int offset = (int)(index + index);
                National.MoveNatToNat(source, sourceOffset, target, targetOffset + offset, 2, 2, false);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else if (_MF_LCDATA._MF_LCBLOCK[3031] != 0)
            {
                byte[] source = _MF_LITBLOCK;
                int sourceOffset = 287;
                    byte[] target = _MF_LCDATA._MF_LINK_NATTGT;
                    int targetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint index = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1);
                    int offset = (int)(index + index);
                National.MoveNatToNat(source, sourceOffset, target, targetOffset + offset, 2, 2, false);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
            }
        }
        /// <summary>
        /// Appends six national characters in one block: the 4-byte literal at 337, then two 4-byte
        /// entries from the working-storage table at 528. These entries are indexed by the bytes at
        /// 3184 and 3185. For example, with a count of 10 the pieces land at byte offsets 20, 24
        /// and 28, and the count becomes 16.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169780_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = this._MF_WSBLOCK;
            byte[] literalSource = _MF_LITBLOCK;
            int literalOffset = 337;
                byte[] firstTarget = _MF_LCDATA._MF_LINK_NATTGT;
                int firstTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                uint firstIndex = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1);
                int offset = (int)(firstIndex + firstIndex);
            National.MoveNatToNat(literalSource, literalOffset, firstTarget, firstTargetOffset + offset, 4, 4, false);
            byte[] depthSource = workingStorage;
            int depthOffset = 528;
            offset = _MF_LCDATA._MF_LCBLOCK[3184] + 1 - 1;
            // The table is treated as 256 four-byte entries, and an index outside 0 to 255 raises
            // COBOLSubscriptOverflowException before any bytes move.
            if (offset >=256 || offset <0){throw new COBOLSubscriptOverflowException();}
            depthOffset +=  offset*4;
                byte[] secondTarget = _MF_LCDATA._MF_LINK_NATTGT;
                int secondTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                // Slot count+2 follows the two characters of the literal just written.
                uint secondIndex = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 3 - 1);
                offset = (int)(secondIndex + secondIndex);
            National.MoveNatToNat(depthSource, depthOffset, secondTarget, secondTargetOffset + offset, 4, 4, false);
            byte[] nextSource = workingStorage;
            int nextOffset = 528;
            offset = _MF_LCDATA._MF_LCBLOCK[3185] + 1 - 1;
            if (offset >=256 || offset <0){throw new COBOLSubscriptOverflowException();}
            nextOffset +=  offset*4;
                byte[] thirdTarget = _MF_LCDATA._MF_LINK_NATTGT;
                int thirdTargetOffset = _MF_LCDATA._MF_LNKO_NATTGT;
                uint thirdIndex = (uint)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 5 - 1);
                offset = (int)(thirdIndex + thirdIndex);
            National.MoveNatToNat(nextSource, nextOffset, thirdTarget, thirdTargetOffset + offset, 4, 4, false);
            // One advance by 6 covers all three 4-byte moves, so the count is updated only after
            // every write has succeeded.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6), _MF_LCDATA._MF_TLBLOCK, 0);
        }
        #endregion
    }
}
