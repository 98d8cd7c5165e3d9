/*
 * Copies up to four optional inputs into fixed slots with their trailing padding trimmed, then
 * writes short literal sequences and a name into a national output buffer that uses two bytes per
 * character. A 32-bit counter at offset 0 of _MF_TLBLOCK holds how many characters have been
 * written so far. Each writer puts its next character at byte offset _MF_LNKO_NATTGT + counter * 2
 * and advances the counter by the number of characters it wrote, while _MF_PERFORM_169780_18 can
 * also move the counter back to drop characters. _MF_PERFORM_169780_51 seeds that counter and a
 * flag byte at offset 8, so it has to run before the writers rely on either. The writers branch on
 * flag bytes in _MF_LCBLOCK (3031, 3032 and 3034 to 3037) and take the name from _MF_LCBLOCK at
 * 3048, with its length in am; _MF_PERFORM_169780_20 hands the final counter to ag and clears the
 * offset-8 flag.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.Xmlgen
{
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    
    public partial class xmlchk : IObjectControl
    {
        /// <summary>
        /// Resets the shared state: it seeds the counter and flag, zeroes the four lengths, and
        /// copies each non-null input (m, p, s, v) into its slot in _MF_TLBLOCK with its trailing
        /// padding trimmed. It always returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_169780_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            // The four literal bytes copied to offset 0 become the starting value of the output
            // character counter that every writer below reads and advances.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_TLBLOCK, 0, _MF_LITBLOCK, 258, 4);
            // Flag byte 8 set here makes _MF_PERFORM_169780_19 write the literal-262 character
            // before its name; _MF_PERFORM_169780_20 clears it again.
            _MF_LCDATA._MF_TLBLOCK[8] = 1;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_TLBLOCK, 16, _MF_LITBLOCK, 0, 2);
            // Zeroes the four 16-bit lengths at offsets 24, 26, 28 and 30, so an input that is
            // null is left with length 0.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_TLBLOCK, 24, 0, 8);
            if (_MF_LCDATA.m != null) 
            {
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.m, _MF_LCDATA.n, _MF_LCDATA._MF_TLBLOCK, 32, _MF_LCDATA.o, 1000);
                Comp5.Store16bit((short)_MF_LCDATA.o, _MF_LCDATA._MF_TLBLOCK, 24);
                // Trims trailing bytes of value 32 (the ASCII space) by lowering the length. For
                // example, with o = 4 and content "ab" followed by two spaces, the length goes 4 →
                // 3 → 2 and stops at 'b'.
                while (true) 
                {
                    // Checking for zero first means an empty or all-space value ends with length 0
                    // and never reads before the start of the slot.
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) == 0) 
                    {
                        break;
                    }
                    
                    // The last byte of the slot is at 32 + length - 1, because the length counts
                    // bytes from 1.
                    if (_MF_LCDATA._MF_TLBLOCK[32 +                         (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2)
                                 - 1] != 32) 
                    {
                        break;
                    }
                    
                    Comp5.Store16bit(
                    (short)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) - 1), 
                    _MF_LCDATA._MF_TLBLOCK, 24);
                }
                
            }
            
            if (_MF_LCDATA.p != null) 
            {
                // National input p goes into the 2000-byte slot at 1032. Because r is a byte
                // count, the stored length r / 2 is in characters; r = 8 gives 4.
                National.MoveNatToNat(_MF_LCDATA.p, _MF_LCDATA.q, _MF_LCDATA._MF_TLBLOCK, 1032, _MF_LCDATA.r, 2000, false);
                Comp5.Store16bit((short)(_MF_LCDATA.r / 2), _MF_LCDATA._MF_TLBLOCK, 26);
                while (true) 
                {
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) == 0) 
                    {
                        break;
                    }
                    
                    // Builds the two-byte padding character from the literal at offset 10 on every
                    // pass; character k of the slot is compared at 1032 + (k - 1) * 2.
                    var _temp_0 = new byte[2];
                    National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, _temp_0, 0, 1, 2, false, this);
                    if (National.CompareNatToNat(_MF_LCDATA._MF_TLBLOCK, 1032 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) - 1)) * 2, 
                            _temp_0, 0, 2, 2, false) != 0) 
                    {
                        break;
                    }
                    
                    Comp5.Store16bit(
                    (short)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) - 1), 
                    _MF_LCDATA._MF_TLBLOCK, 26);
                }
                
            }
            
            if (_MF_LCDATA.s != null) 
            {
                // Same trimming as for m, applied to s in the slot at 3032, with its length at
                // offset 28.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.s, _MF_LCDATA.t, _MF_LCDATA._MF_TLBLOCK, 3032, _MF_LCDATA.u, 
                1000);
                Comp5.Store16bit((short)_MF_LCDATA.u, _MF_LCDATA._MF_TLBLOCK, 28);
                while (true) 
                {
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) == 0) 
                    {
                        break;
                    }
                    
                    if (_MF_LCDATA._MF_TLBLOCK[3032 +                         (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)
                                 - 1] != 32) 
                    {
                        break;
                    }
                    
                    Comp5.Store16bit(
                    (short)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) - 1), 
                    _MF_LCDATA._MF_TLBLOCK, 28);
                }
                
            }
            
            if (_MF_LCDATA.v != null) 
            {
                // Same trimming as for p, applied to v in the slot at 4032, with its length in
                // characters at offset 30.
                National.MoveNatToNat(_MF_LCDATA.v, _MF_LCDATA.w, _MF_LCDATA._MF_TLBLOCK, 4032, _MF_LCDATA.x, 2000, false);
                Comp5.Store16bit((short)(_MF_LCDATA.x / 2), _MF_LCDATA._MF_TLBLOCK, 30);
                while (true) 
                {
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) == 0) 
                    {
                        break;
                    }
                    
                    var _temp_1 = new byte[2];
                    National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, _temp_1, 0, 1, 2, false, this);
                    if (National.CompareNatToNat(_MF_LCDATA._MF_TLBLOCK, 4032 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) - 1)) * 2, 
                            _temp_1, 0, 2, 2, false) != 0) 
                    {
                        break;
                    }
                    
                    Comp5.Store16bit(
                    (short)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) - 1), 
                    _MF_LCDATA._MF_TLBLOCK, 30);
                }
                
            }
            
            return true;
        }
        
        /// <summary>
        /// Publishes the final output character count into ag and clears the flag that
        /// _MF_PERFORM_169780_51 set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_LCDATA.ag = (int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
            _MF_LCDATA._MF_TLBLOCK[8] = 0;
        }
        
        /// <summary>
        /// Writes one item at the counter position. If flag 3035 is set and 3037 is clear, it
        /// writes only the literal-262 character; otherwise it writes an optional leading
        /// literal-262 character, the literal-88 character, the name, two literal-264 characters,
        /// an optional literal-268 character and a closing literal-262 character.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA._MF_LCBLOCK[3035] != 0 && _MF_LCDATA._MF_LCBLOCK[3037] == 0) 
            {
                National.MoveNatToNat(_MF_LITBLOCK, 262, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(
                            _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else 
            {
                // Flag byte 8 is set by _MF_PERFORM_169780_51 and cleared by
                // _MF_PERFORM_169780_20; only while it is set does the extra literal-262 character
                // come before the item.
                if (_MF_LCDATA._MF_TLBLOCK[8] != 0) 
                {
                    National.MoveNatToNat(_MF_LITBLOCK, 262, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(
                                _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                
                National.MoveNatToNat(_MF_LITBLOCK, 88, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                            0, 4) + 1 - 1)) * 2, 2, 2, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(
                            _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 128, (int)(_MF_LCDATA.am * 2), false, this);
                Comp5.Store32bit((int)(
                            Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am), _MF_LCDATA._MF_TLBLOCK, 0);
                National.MoveNatToNat(_MF_LITBLOCK, 264, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(
                            _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 4, 4, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2)), _MF_LCDATA._MF_TLBLOCK, 0);
                if (_MF_LCDATA._MF_LCBLOCK[3037] != 0) 
                {
                    National.MoveNatToNat(_MF_LITBLOCK, 268, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                0, 4) + 1 - 1)) * 2, 2, 2, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                
                National.MoveNatToNat(_MF_LITBLOCK, 262, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(
                            _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            
        }
        
        /// <summary>
        /// Closes an item. It first drops a trailing literal-270 character if one was just written,
        /// then takes one of two paths. One path handles a single trailing character. The other
        /// builds a closing sequence in scratch space and either cancels it against a matching
        /// sequence at the end of the output or appends further marker characters.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            var _temp_2 = new byte[2];
            National.MoveAlphaToNat(_MF_LITBLOCK, 270, _temp_2, 0, 1, 2, false, this);
            // Compares the last written character, at byte offset (counter - 1) * 2. When it
            // matches, the counter drops by one, so the next write overwrites that character.
            if (National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1)) * 2, 
                    _temp_2, 0, 2, 2, false) == 0) 
            {
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            
            // With flag 3035 set and 3036 clear, a trailing literal-271 character is removed;
            // otherwise two literal-272 characters are appended.
            if (_MF_LCDATA._MF_LCBLOCK[3035] != 0 && _MF_LCDATA._MF_LCBLOCK[3036] == 0) 
            {
                var _temp_3 = new byte[2];
                National.MoveAlphaToNat(_MF_LITBLOCK, 271, _temp_3, 0, 1, 2, false, this);
                if (National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                            0, 4) - 1)) * 2, _temp_3, 0, 2, 2, false) == 0) 
                {
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                else 
                {
                    National.MoveNatToNat(_MF_LITBLOCK, 272, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                0, 4) + 1 - 1)) * 2, 4, 4, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                
            }
            else 
            {
                // Builds in _MF_LCBLOCK at 1000 a sequence of the literal-60 character, the first
                // am characters of the name, and then 4 literal-276 or 3 literal-280 characters;
                // ao counts its characters.
                National.MoveAlphaToNat(_MF_LITBLOCK, 60, _MF_LCDATA._MF_LCBLOCK, 1000, 1, 2, false, this);
                _MF_LCDATA.ao = 1;
                // Because ao starts at 1, the name begins at character position 2, which is byte
                // offset 1002.
                National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LCBLOCK, 1000 + (_MF_LCDATA.ao + 1 - 1) * 2, (int)_MF_LCDATA.am, (int)_MF_LCDATA.am * 2, false, this);
                _MF_LCDATA.ao = (ushort)(_MF_LCDATA.ao + _MF_LCDATA.am);
                if (_MF_LCDATA._MF_LCBLOCK[3036] != 0) 
                {
                    National.MoveAlphaToNat(_MF_LITBLOCK, 276, _MF_LCDATA._MF_LCBLOCK, 1000 + (_MF_LCDATA.ao + 1 - 1) * 2, 4, 8, false, this);
                    _MF_LCDATA.ao = (ushort)(_MF_LCDATA.ao + 4);
                }
                else 
                {
                    National.MoveAlphaToNat(_MF_LITBLOCK, 280, _MF_LCDATA._MF_LCBLOCK, 1000 + (_MF_LCDATA.ao + 1 - 1) * 2, 3, 6, false, this);
                    _MF_LCDATA.ao = (ushort)(_MF_LCDATA.ao + 3);
                }
                
                var collapsed = false;
                // Requiring counter >= ao keeps the start position counter - ao + 1 at 1 or above,
                // so the comparison never reads before the output start.
                if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) >= _MF_LCDATA.ao) 
                {
                    // If the last ao characters of the output equal the built sequence, flag 3032
                    // is clear and flag 3034 is set, those characters are taken back. For example,
                    // with am = 3 and 3036 clear, ao = 7; with counter 20, characters 14 to 20 are
                    // compared from byte offset 26.
                    if (National.CompareNatToNat(_MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                0, 4) - _MF_LCDATA.ao + 1 - 1)) * 2, _MF_LCDATA._MF_LCBLOCK, 1000, _MF_LCDATA.ao * 2, _MF_LCDATA.ao * 2, false) == 0 && 
                                _MF_LCDATA._MF_LCBLOCK[3032] == 0 && _MF_LCDATA._MF_LCBLOCK[3034] != 0) 
                    {
                        // Moves the counter back by ao and then fills the dropped characters with
                        // the literal-10 character, so no stale output is left past the new end.
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) - _MF_LCDATA.ao)), _MF_LCDATA._MF_TLBLOCK, 0);
                        National.MoveAllAlphaLitToNat(_MF_LITBLOCK, 10, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(
                                    _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 1, _MF_LCDATA.ao * 2, false, this);
                        collapsed = true;
                    }
                    
                }
                
                // When the sequence is not cancelled, a literal-283 character is appended,
                // followed by a literal-285 character when flag 3036 is set.
                if (!collapsed) 
                {
                    National.MoveNatToNat(_MF_LITBLOCK, 283, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                0, 4) + 1 - 1)) * 2, 2, 2, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                    if (_MF_LCDATA._MF_LCBLOCK[3036] != 0) 
                    {
                        National.MoveNatToNat(_MF_LITBLOCK, 285, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                    0, 4) + 1 - 1)) * 2, 2, 2, false);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    
                    // Flag 3032 takes priority: it appends a second literal-283 character, and
                    // only when it is clear does flag 3031 add a literal-287 character.
                    if (_MF_LCDATA._MF_LCBLOCK[3032] != 0) 
                    {
                        National.MoveNatToNat(_MF_LITBLOCK, 283, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                    0, 4) + 1 - 1)) * 2, 2, 2, false);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    else 
                    {
                        if (_MF_LCDATA._MF_LCBLOCK[3031] != 0) 
                        {
                            National.MoveNatToNat(_MF_LITBLOCK, 287, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                        0, 4) + 1 - 1)) * 2, 2, 2, false);
                            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                        }
                        
                    }
                    
                }
                
            }
            
        }
        
        /// <summary>
        /// Writes the literal-88 character, the name (am characters), four literal-289 characters,
        /// and then one literal-283 or literal-287 character depending on flags 3032 and 3031,
        /// advancing the counter after each write.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169780_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_WSBLOCK = this._MF_WSBLOCK;
            National.MoveNatToNat(_MF_LITBLOCK, 88, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                        0, 4) + 1 - 1)) * 2, 2, 2, false);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(
                        _MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 128, (int)(_MF_LCDATA.am * 2), false, this);
            Comp5.Store32bit((int)(
                        Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am), _MF_LCDATA._MF_TLBLOCK, 0);
            National.MoveNatToNat(_MF_LITBLOCK, 289, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                        0, 4) + 1 - 1)) * 2, 8, 8, false);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4)), _MF_LCDATA._MF_TLBLOCK, 0);
            // The same choice as the closing branch of _MF_PERFORM_169780_18: flag 3032 wins, and
            // flag 3031 is consulted only when 3032 is clear.
            if (_MF_LCDATA._MF_LCBLOCK[3032] != 0) 
            {
                National.MoveNatToNat(_MF_LITBLOCK, 283, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                            0, 4) + 1 - 1)) * 2, 2, 2, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else 
            {
                if (_MF_LCDATA._MF_LCBLOCK[3031] != 0) 
                {
                    National.MoveNatToNat(_MF_LITBLOCK, 287, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 
                                0, 4) + 1 - 1)) * 2, 2, 2, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
                
            }
            
        }
        
    }
}
