/*
 * Writes text as national characters (two bytes each) into the buffer at _MF_LINK_NATTGT. Every
 * write lands at byte offset twice the character count kept in the first four bytes of
 * _MF_TLBLOCK, and that count is then advanced. _MF_PERFORM_169780_10 writes the 128-byte field at
 * _MF_LCBLOCK offset 3048 between fixed characters from _MF_LITBLOCK. The other three methods work
 * on a range of g: it starts at offset h, at the 1-based position in 3008, and is ak bytes long.
 * _MF_PERFORM_169780_8 may skip one leading byte, _MF_PERFORM_169780_9 counts the bytes needing
 * special output into 3012 and 3016, and _MF_PERFORM_169780_11 writes the range, spending the 3012
 * count.
 */
#line 1 "xmlchk.cbl"
#line 1 "c:\\documents and settings\\devuser\\application data\\quabevex\\visual cobol edit and continue\\pidb8db7e7.98d\\0\\xmlchk.i"

namespace QuabeVex.COBOL.Xmlgen {
    // The class attributes, _MF_WSBLOCK and _MF_LITBLOCK are declared in INC2XML.CBL.cs.
    public partial class xmlchk: QuabeVex.COBOL.Program.IObjectControl {
        #line 196 "xmlchk.cbl"
        /// <summary>
        /// Writes the range of g into the target. When flag byte 3022 is zero, the range is
        /// enclosed by one character from literal offset 88 on each side. When the count at 3012 is
        /// zero, the whole range is converted in one move. Otherwise bytes are examined one at a
        /// time, with special output for the values listed below, until that count is used up. Any
        /// remaining tail is then converted in one move without being examined.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private void _MF_PERFORM_169780_11(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ws = _MF_WSBLOCK;
            int ru_idx;
            // This opening character has a matching closing write at the end of the method under
            // the same test, so the two stay paired.
            if (_MF_LCDATA._MF_LCBLOCK[3022]==0) {
                #line 197 "xmlchk.cbl"
                // Every fixed character written by these methods comes from _MF_LITBLOCK at a
                // literal offset, here 88, which is also written before the field in
                // _MF_PERFORM_169780_10.
                byte[] bl_0008073186 = _MF_LITBLOCK;
                #line 197 "xmlchk.cbl"
                int bl_0008073188 = 88;
                #line 197 "xmlchk.cbl"
                byte[] bl_0008073193 = _MF_LCDATA._MF_LINK_NATTGT;
                #line 197 "xmlchk.cbl"
                int bl_0008073194 = _MF_LCDATA._MF_LNKO_NATTGT;
                #line 197 "xmlchk.cbl"
                // The character count is a 1-based position minus one (the "+ 1U - 1"). The next
                // line doubles it into a byte offset because each national character takes two
                // bytes. Example: count 7 gives byte offset 14 past _MF_LNKO_NATTGT.
                uint bl_0008083198 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                ru_idx = (int)(bl_0008083198 + bl_0008083198);
                #line 197 "xmlchk.cbl"
                // Source and destination lengths of 2 bytes move exactly one national character.
                QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073186, bl_0008073188, bl_0008073193, bl_0008073194 + ru_idx, 2, 2, false);
                #line 198 "xmlchk.cbl"
                // Advances the count by the one character just written. Every write here is
                // followed by such an update; leaving one out would let the next write overwrite
                // this character.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // Offset 3012 holds how many bytes in the range need special output, as counted by
            // _MF_PERFORM_169780_9 over the same start and length. Zero means no byte needs
            // examining.
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4)==0U) {
                #line 200 "xmlchk.cbl"
                // When flag byte 3023 is set, one character from literal offset 29 goes before the
                // text. This happens only on the one-move path; the byte-by-byte path never writes
                // it.
                if (_MF_LCDATA._MF_LCBLOCK[3023]!=0) {
                    #line 201 "xmlchk.cbl"
                    byte[] bl_0008073213 = _MF_LITBLOCK;
                    #line 201 "xmlchk.cbl"
                    int bl_0008073215 = 29;
                    #line 201 "xmlchk.cbl"
                    byte[] bl_0008073220 = _MF_LCDATA._MF_LINK_NATTGT;
                    #line 201 "xmlchk.cbl"
                    int bl_0008073221 = _MF_LCDATA._MF_LNKO_NATTGT;
                    #line 201 "xmlchk.cbl"
                    uint bl_0008083225 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                    ru_idx = (int)(bl_0008083225 + bl_0008083225);
                    #line 201 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073213, bl_0008073215, bl_0008073220, bl_0008073221 + ru_idx, 2, 2, false);
                    #line 202 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                }
                #line 204 "xmlchk.cbl"
                byte[] bl_0008073242 = _MF_LCDATA.g;
                #line 204 "xmlchk.cbl"
                int bl_0008073243 = _MF_LCDATA.h;
                #line 204 "xmlchk.cbl"
                int bl_0008073246 = 1;
                // Converts the 1-based start position at 3008 into a zero-based offset from h into
                // g.
                ru_idx = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - bl_0008073246;
                #line 204 "xmlchk.cbl"
                // The source length runs from the start position to i, that is i minus (start −
                // 1). Example: i = 10 and start = 2 give 9 bytes from g[h + 1]. If the start lies
                // beyond i the result is negative, and COBOLRefModOverflowException is thrown
                // before anything is moved.
                int bl_0008073250 = (int)_MF_LCDATA.i - ru_idx;
                if ((int) _MF_LCDATA.i - ru_idx < 0) {
                    throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                }
                int bl_0008073253 = bl_0008073250;
                #line 204 "xmlchk.cbl"
                int bl_0008073245 = bl_0008073243 + ru_idx;
                #line 204 "xmlchk.cbl"
                byte[] bl_0008073257 = _MF_LCDATA._MF_LINK_NATTGT;
                #line 204 "xmlchk.cbl"
                int bl_0008073258 = _MF_LCDATA._MF_LNKO_NATTGT;
                #line 204 "xmlchk.cbl"
                uint bl_0008083262 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                // bl_0008073246 is reused here: it no longer holds the constant 1 but the output
                // byte offset.
                bl_0008073246 = (int)(bl_0008083262 + bl_0008083262);
                #line 204 "xmlchk.cbl"
                uint bl_0008083263 = _MF_LCDATA.ak;
                #line 204 "xmlchk.cbl"
                // The destination span is 2 × ak bytes, which is ak national characters, while the
                // source span above is measured from i. The count update below advances by ak to
                // match the destination.
                int bl_0008073256 = (int)(bl_0008083263 + bl_0008083263);
                #line 204 "xmlchk.cbl"
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(bl_0008073242, bl_0008073245, bl_0008073257, bl_0008073258 + bl_0008073246, bl_0008073253, bl_0008073256, false, this);
                #line 205 "xmlchk.cbl"
                // ak is added as a whole, because the one move above wrote ak characters at once.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.ak), _MF_LCDATA._MF_TLBLOCK, 0);
            } else {
                #line 207 "xmlchk.cbl"
                // RARY_0002AB0B becomes the last 1-based position of the range, start + ak − 1.
                // Example: start 1 and ak 5 give positions 1 through 5. If ak is 0 it is start −
                // 1, so the loop below runs no pass and the tail copy finds nothing left.
                _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1;
                #line 209 "xmlchk.cbl"
                // TEMP_0002AAA8 walks the positions from the start. It lives in _MF_LCDATA, so
                // after the loop it still shows where scanning stopped.
                _MF_LCDATA.TEMP_0002AAA8 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
                while (true) {
                    // The loop ends past the last position, or as soon as the count at 3012 is
                    // back to zero. In the second case the remaining bytes are left unexamined for
                    // the tail copy after the loop.
                    if (_MF_LCDATA.TEMP_0002AAA8>_MF_LCDATA.RARY_0002AB0B || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4)==0U) {
                        break;
                    }
                    #line 210 "xmlchk.cbl"
                    byte[] bl_0008073309 = _MF_LCDATA.g;
                    #line 210 "xmlchk.cbl"
                    int bl_0008073310 = _MF_LCDATA.h;
                    ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                    #line 210 "xmlchk.cbl"
                    byte[] bl_0008083314 = _MF_LCDATA._MF_LCBLOCK;
                    #line 210 "xmlchk.cbl"
                    // Copies the current byte to _MF_LCBLOCK offset 3176. The below-32 test and
                    // the conversion into offset 3184 read it from there; the equality tests read
                    // g directly.
                    System.Buffer.BlockCopy(bl_0008073309, bl_0008073310 + ru_idx, bl_0008083314, 3176, 1);
                    #line 213 "xmlchk.cbl"
                    bool conditional_0;
                    #line 213 "xmlchk.cbl"
                    byte[] bl_0008073314 = _MF_LCDATA.g;
                    #line 213 "xmlchk.cbl"
                    int bl_0008073315 = _MF_LCDATA.h;
                    ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                    #line 213 "xmlchk.cbl"
                    // Byte value 8 is written as the two characters at literal offset 299 instead
                    // of itself.
                    if (bl_0008073314[bl_0008073315 + ru_idx]==8) {
                        #line 216 "xmlchk.cbl"
                        // Each special branch lowers 3012 by one. This is what lets the loop stop
                        // once every byte counted by _MF_PERFORM_169780_9 has been handled.
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                        #line 217 "xmlchk.cbl"
                        byte[] bl_0008073329 = _MF_LITBLOCK;
                        #line 217 "xmlchk.cbl"
                        int bl_0008073332 = 299;
                        #line 217 "xmlchk.cbl"
                        byte[] bl_0008073337 = _MF_LCDATA._MF_LINK_NATTGT;
                        #line 217 "xmlchk.cbl"
                        int bl_0008073338 = _MF_LCDATA._MF_LNKO_NATTGT;
                        #line 217 "xmlchk.cbl"
                        uint bl_0008083342 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                        ru_idx = (int)(bl_0008083342 + bl_0008083342);
                        #line 217 "xmlchk.cbl"
                        // Source and destination lengths of 4 bytes move two national characters,
                        // so the count advances by 2 below.
                        QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073329, bl_0008073332, bl_0008073337, bl_0008073338 + ru_idx, 4, 4, false);
                        #line 218 "xmlchk.cbl"
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                    } else {
                        #line 219 "xmlchk.cbl"
                        byte[] bl_0008073360 = _MF_LCDATA.g;
                        #line 219 "xmlchk.cbl"
                        int bl_0008073361 = _MF_LCDATA.h;
                        ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                        #line 219 "xmlchk.cbl"
                        // Byte value 133 is written as the two characters at literal offset 329.
                        if (bl_0008073360[bl_0008073361 + ru_idx]==133) {
                            #line 222 "xmlchk.cbl"
                            QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                            #line 223 "xmlchk.cbl"
                            byte[] bl_0008073380 = _MF_LITBLOCK;
                            #line 223 "xmlchk.cbl"
                            int bl_0008073383 = 329;
                            #line 223 "xmlchk.cbl"
                            byte[] bl_0008073388 = _MF_LCDATA._MF_LINK_NATTGT;
                            #line 223 "xmlchk.cbl"
                            int bl_0008073389 = _MF_LCDATA._MF_LNKO_NATTGT;
                            #line 223 "xmlchk.cbl"
                            uint bl_0008083393 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                            ru_idx = (int)(bl_0008083393 + bl_0008083393);
                            #line 223 "xmlchk.cbl"
                            QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073380, bl_0008073383, bl_0008073388, bl_0008073389 + ru_idx, 4, 4, false);
                            #line 224 "xmlchk.cbl"
                            QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                        } else {
                            #line 225 "xmlchk.cbl"
                            byte[] bl_0008073412 = _MF_LCDATA.g;
                            #line 225 "xmlchk.cbl"
                            int bl_0008073413 = _MF_LCDATA.h;
                            ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                            #line 225 "xmlchk.cbl"
                            // Byte value 10 is written as the two characters at literal offset
                            // 311.
                            if (bl_0008073412[bl_0008073413 + ru_idx]==10) {
                                #line 228 "xmlchk.cbl"
                                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                #line 229 "xmlchk.cbl"
                                byte[] bl_0008073432 = _MF_LITBLOCK;
                                #line 229 "xmlchk.cbl"
                                int bl_0008073435 = 311;
                                #line 229 "xmlchk.cbl"
                                byte[] bl_0008073440 = _MF_LCDATA._MF_LINK_NATTGT;
                                #line 229 "xmlchk.cbl"
                                int bl_0008073441 = _MF_LCDATA._MF_LNKO_NATTGT;
                                #line 229 "xmlchk.cbl"
                                uint bl_0008083445 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                                ru_idx = (int)(bl_0008083445 + bl_0008083445);
                                #line 229 "xmlchk.cbl"
                                QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073432, bl_0008073435, bl_0008073440, bl_0008073441 + ru_idx, 4, 4, false);
                                #line 230 "xmlchk.cbl"
                                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                            } else {
                                #line 231 "xmlchk.cbl"
                                byte[] bl_0008073464 = _MF_LCDATA.g;
                                #line 231 "xmlchk.cbl"
                                int bl_0008073465 = _MF_LCDATA.h;
                                ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                                #line 231 "xmlchk.cbl"
                                // Byte value 9 is written as the two characters at literal offset
                                // 305.
                                if (bl_0008073464[bl_0008073465 + ru_idx]==9) {
                                    #line 234 "xmlchk.cbl"
                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                    #line 235 "xmlchk.cbl"
                                    byte[] bl_0008073484 = _MF_LITBLOCK;
                                    #line 235 "xmlchk.cbl"
                                    int bl_0008073487 = 305;
                                    #line 235 "xmlchk.cbl"
                                    byte[] bl_0008073492 = _MF_LCDATA._MF_LINK_NATTGT;
                                    #line 235 "xmlchk.cbl"
                                    int bl_0008073493 = _MF_LCDATA._MF_LNKO_NATTGT;
                                    #line 235 "xmlchk.cbl"
                                    uint bl_0008083497 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                                    ru_idx = (int)(bl_0008083497 + bl_0008083497);
                                    #line 235 "xmlchk.cbl"
                                    QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073484, bl_0008073487, bl_0008073492, bl_0008073493 + ru_idx, 4, 4, false);
                                    #line 236 "xmlchk.cbl"
                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                } else {
                                    #line 237 "xmlchk.cbl"
                                    byte[] bl_0008073516 = _MF_LCDATA.g;
                                    #line 237 "xmlchk.cbl"
                                    int bl_0008073517 = _MF_LCDATA.h;
                                    ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                                    #line 237 "xmlchk.cbl"
                                    // Byte value 12 is written as the two characters at literal
                                    // offset 317.
                                    if (bl_0008073516[bl_0008073517 + ru_idx]==12) {
                                        #line 239 "xmlchk.cbl"
                                        QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                        #line 240 "xmlchk.cbl"
                                        byte[] bl_0008073536 = _MF_LITBLOCK;
                                        #line 240 "xmlchk.cbl"
                                        int bl_0008073539 = 317;
                                        #line 240 "xmlchk.cbl"
                                        byte[] bl_0008073544 = _MF_LCDATA._MF_LINK_NATTGT;
                                        #line 240 "xmlchk.cbl"
                                        int bl_0008073545 = _MF_LCDATA._MF_LNKO_NATTGT;
                                        #line 240 "xmlchk.cbl"
                                        uint bl_0008083549 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                                        ru_idx = (int)(bl_0008083549 + bl_0008083549);
                                        #line 240 "xmlchk.cbl"
                                        QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073536, bl_0008073539, bl_0008073544, bl_0008073545 + ru_idx, 4, 4, false);
                                        #line 241 "xmlchk.cbl"
                                        QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                    } else {
                                        #line 242 "xmlchk.cbl"
                                        byte[] bl_0008073568 = _MF_LCDATA.g;
                                        #line 242 "xmlchk.cbl"
                                        int bl_0008073569 = _MF_LCDATA.h;
                                        ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                                        #line 242 "xmlchk.cbl"
                                        // Byte value 13 is written as the two characters at
                                        // literal offset 323.
                                        if (bl_0008073568[bl_0008073569 + ru_idx]==13) {
                                            #line 244 "xmlchk.cbl"
                                            QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                            #line 245 "xmlchk.cbl"
                                            byte[] bl_0008073588 = _MF_LITBLOCK;
                                            #line 245 "xmlchk.cbl"
                                            int bl_0008073591 = 323;
                                            #line 245 "xmlchk.cbl"
                                            byte[] bl_0008073596 = _MF_LCDATA._MF_LINK_NATTGT;
                                            #line 245 "xmlchk.cbl"
                                            int bl_0008073597 = _MF_LCDATA._MF_LNKO_NATTGT;
                                            #line 245 "xmlchk.cbl"
                                            uint bl_0008083601 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                                            ru_idx = (int)(bl_0008083601 + bl_0008083601);
                                            #line 245 "xmlchk.cbl"
                                            QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073588, bl_0008073591, bl_0008073596, bl_0008073597 + ru_idx, 4, 4, false);
                                            #line 246 "xmlchk.cbl"
                                            QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                        } else {
                                            #line 247 "xmlchk.cbl"
                                            byte[] bl_0008073620 = _MF_LCDATA.g;
                                            #line 247 "xmlchk.cbl"
                                            int bl_0008073621 = _MF_LCDATA.h;
                                            ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                                            #line 247 "xmlchk.cbl"
                                            // Values 34 and 92 share one branch. The second
                                            // comparison runs only when the first fails, so
                                            // conditional_0 is true for either value.
                                            conditional_0 = bl_0008073620[bl_0008073621 + ru_idx]==34;
                                            if (!conditional_0) {
                                                #line 249 "xmlchk.cbl"
                                                byte[] bl_0008073625 = _MF_LCDATA.g;
                                                #line 249 "xmlchk.cbl"
                                                int bl_0008073626 = _MF_LCDATA.h;
                                                ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                                                #line 249 "xmlchk.cbl"
                                                conditional_0 = bl_0008073625[bl_0008073626 + ru_idx]==92;
                                            }
                                            // These two values are kept rather than replaced: one
                                            // character from literal offset 333 is written first,
                                            // then the byte itself. Each costs two characters in
                                            // the output.
                                            if (conditional_0) {
                                                #line 252 "xmlchk.cbl"
                                                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                                #line 253 "xmlchk.cbl"
                                                byte[] bl_0008073648 = _MF_LITBLOCK;
                                                #line 253 "xmlchk.cbl"
                                                int bl_0008073651 = 333;
                                                #line 253 "xmlchk.cbl"
                                                byte[] bl_0008073656 = _MF_LCDATA._MF_LINK_NATTGT;
                                                #line 253 "xmlchk.cbl"
                                                int bl_0008073657 = _MF_LCDATA._MF_LNKO_NATTGT;
                                                #line 253 "xmlchk.cbl"
                                                uint bl_0008083661 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                                                ru_idx = (int)(bl_0008083661 + bl_0008083661);
                                                #line 253 "xmlchk.cbl"
                                                QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073648, bl_0008073651, bl_0008073656, bl_0008073657 + ru_idx, 2, 2, false);
                                                #line 254 "xmlchk.cbl"
                                                // The count advances by 1 for the prefix, and the
                                                // byte's own character follows at the new position.
                                                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                                #line 255 "xmlchk.cbl"
                                                byte[] bl_0008073670 = _MF_LCDATA.g;
                                                #line 255 "xmlchk.cbl"
                                                int bl_0008073671 = _MF_LCDATA.h;
                                                ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                                                #line 255 "xmlchk.cbl"
                                                int bl_0008073673 = bl_0008073671 + ru_idx;
                                                #line 255 "xmlchk.cbl"
                                                byte[] bl_0008073678 = _MF_LCDATA._MF_LINK_NATTGT;
                                                #line 255 "xmlchk.cbl"
                                                int bl_0008073679 = _MF_LCDATA._MF_LNKO_NATTGT;
                                                #line 255 "xmlchk.cbl"
                                                uint bl_0008083683 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                                                bl_0008073651 = (int)(bl_0008083683 + bl_0008083683);
                                                #line 255 "xmlchk.cbl"
                                                // The original byte is converted into one national
                                                // character (1 source byte, 2 destination bytes).
                                                // The count then advances again, for two characters
                                                // in total.
                                                QuabeVex.COBOL.Program.National.MoveAlphaToNat(bl_0008073670, bl_0008073673, bl_0008073678, bl_0008073679 + bl_0008073651, 1, 2, false, this);
                                                #line 256 "xmlchk.cbl"
                                                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                            } else {
                                                #line 257 "xmlchk.cbl"
                                                // Reached only by bytes that none of the tests above
                                                // matched. Any such byte below 32 is one of those
                                                // counted in 3012 by _MF_PERFORM_169780_9 with the
                                                // larger extra of 5.
                                                if (_MF_LCDATA._MF_LCBLOCK[3176]<32) {
                                                    #line 259 "xmlchk.cbl"
                                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                                    #line 260 "xmlchk.cbl"
                                                    // Converts the byte from 3176 into a national
                                                    // character at _MF_LCBLOCK offset 3184, not into the
                                                    // target. This branch does not advance the count at
                                                    // _MF_TLBLOCK offset 0; the character at 3184 is in
                                                    // place before _MF_PERFORM_169780_45 is called.
                                                    QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3176, _MF_LCDATA._MF_LCBLOCK, 3184, 1, 2, false, this);
                                                    #line 262 "xmlchk.cbl"
                                                    _MF_PERFORM_169780_45(ref _MF_LCDATA);
                                                } else {
                                                    #line 264 "xmlchk.cbl"
                                                    // Any other byte of value 32 or above, except 133,
                                                    // 34 and 92 which were matched earlier, is converted
                                                    // unchanged: one byte to one national character.
                                                    byte[] bl_0008073716 = _MF_LCDATA.g;
                                                    #line 264 "xmlchk.cbl"
                                                    int bl_0008073717 = _MF_LCDATA.h;
                                                    ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                                                    #line 264 "xmlchk.cbl"
                                                    int bl_0008073719 = bl_0008073717 + ru_idx;
                                                    #line 264 "xmlchk.cbl"
                                                    byte[] bl_0008073724 = _MF_LCDATA._MF_LINK_NATTGT;
                                                    #line 264 "xmlchk.cbl"
                                                    int bl_0008073725 = _MF_LCDATA._MF_LNKO_NATTGT;
                                                    #line 264 "xmlchk.cbl"
                                                    uint bl_0008083729 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                                                    int bl_0008073651 = (int)(bl_0008083729 + bl_0008083729);
                                                    #line 264 "xmlchk.cbl"
                                                    QuabeVex.COBOL.Program.National.MoveAlphaToNat(bl_0008073716, bl_0008073719, bl_0008073724, bl_0008073725 + bl_0008073651, 1, 2, false, this);
                                                    #line 265 "xmlchk.cbl"
                                                    // One byte gave one character, so the count advances
                                                    // by 1.
                                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #line 269 "xmlchk.cbl"
                    // Runs after every branch. So when the loop exits through the 3012 test,
                    // TEMP_0002AAA8 is one past the last byte handled.
                    _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 + 1;
                }
                #line 271 "xmlchk.cbl"
                // Steps back to the last position handled. Example: start 1, ak 5 and one counted
                // byte at position 2. The loop handles positions 1 and 2 and exits with
                // TEMP_0002AAA8 = 3, which this step makes 2.
                _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 - 1;
                #line 272 "xmlchk.cbl"
                // RARY_0002AB0B now becomes the number of positions not yet written. In the
                // example that is 5 − 2 = 3. It is zero when the loop ran to the last position.
                _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.RARY_0002AB0B - _MF_LCDATA.TEMP_0002AAA8;
                if (_MF_LCDATA.RARY_0002AB0B!=0U) {
                    #line 273 "xmlchk.cbl"
                    byte[] bl_0008073788 = _MF_LCDATA.g;
                    #line 273 "xmlchk.cbl"
                    int bl_0008073789 = _MF_LCDATA.h;
                    // The tail starts at 1-based position TEMP_0002AAA8 + 1, which is zero-based
                    // TEMP_0002AAA8. In the example bytes 3 to 5 are moved from g[h + 2].
                    ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 + 1 - 1;
                    #line 273 "xmlchk.cbl"
                    int bl_0008073791 = bl_0008073789 + ru_idx;
                    #line 273 "xmlchk.cbl"
                    int bl_0008073792 = (int)_MF_LCDATA.RARY_0002AB0B;
                    #line 273 "xmlchk.cbl"
                    byte[] bl_0008073803 = _MF_LCDATA._MF_LINK_NATTGT;
                    #line 273 "xmlchk.cbl"
                    int bl_0008073804 = _MF_LCDATA._MF_LNKO_NATTGT;
                    #line 273 "xmlchk.cbl"
                    uint bl_0008083808 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                    int bl_0008073796 = (int)(bl_0008083808 + bl_0008083808);
                    #line 273 "xmlchk.cbl"
                    uint bl_0008073798 = _MF_LCDATA.RARY_0002AB0B;
                    #line 273 "xmlchk.cbl"
                    // The destination is 2 bytes per remaining source byte, and the count below
                    // advances by the remaining count. So the tail is written with no byte
                    // changed.
                    int bl_0008073799 = (int)(bl_0008073798 + bl_0008073798);
                    #line 273 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.National.MoveAlphaToNat(bl_0008073788, bl_0008073791, bl_0008073803, bl_0008073804 + bl_0008073796, bl_0008073792, bl_0008073799, false, this);
                    #line 274 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002AB0B), _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
            #line 279 "xmlchk.cbl"
            // Closing character, paired with the opening one under the same 3022 test.
            if (_MF_LCDATA._MF_LCBLOCK[3022]==0) {
                #line 282 "xmlchk.cbl"
                byte[] bl_0008083831 = _MF_LITBLOCK;
                #line 282 "xmlchk.cbl"
                int bl_0008083833 = 88;
                #line 282 "xmlchk.cbl"
                byte[] bl_0008083838 = _MF_LCDATA._MF_LINK_NATTGT;
                #line 282 "xmlchk.cbl"
                int bl_0008083839 = _MF_LCDATA._MF_LNKO_NATTGT;
                #line 282 "xmlchk.cbl"
                uint bl_0008093843 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                ru_idx = (int)(bl_0008093843 + bl_0008093843);
                #line 282 "xmlchk.cbl"
                QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008083831, bl_0008083833, bl_0008083838, bl_0008083839 + ru_idx, 2, 2, false);
                #line 283 "xmlchk.cbl"
                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            }
        }
        #line 291 "xmlchk.cbl"
        /// <summary>
        /// Writes the 128-byte field at _MF_LCBLOCK offset 3048, unless flag 3035 is set while flag
        /// 3037 is clear. The output is built in order from the steps below. Each step advances the
        /// character count by exactly what it wrote.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private void _MF_PERFORM_169780_10(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            #line 29 "xmlchk.i"
            byte[] ws = _MF_WSBLOCK;
            #line 296 "xmlchk.cbl"
            // The empty branch is the skip case. Only the combination of 3035 set and 3037 clear
            // writes nothing; every other combination writes the field.
            if (_MF_LCDATA._MF_LCBLOCK[3035]!=0 && _MF_LCDATA._MF_LCBLOCK[3037]==0) {
                #line 298 "xmlchk.cbl"
            } else {
                int ru_idx;
                #line 299 "xmlchk.cbl"
                // _MF_TLBLOCK byte 8, next to the count at offset 0, decides whether the one
                // character from literal offset 262 is written before everything else.
                if (_MF_LCDATA._MF_TLBLOCK[8]!=0) {
                    #line 300 "xmlchk.cbl"
                    byte[] bl_0008073878 = _MF_LITBLOCK;
                    #line 300 "xmlchk.cbl"
                    int bl_0008073880 = 262;
                    #line 300 "xmlchk.cbl"
                    byte[] bl_0008073885 = _MF_LCDATA._MF_LINK_NATTGT;
                    #line 300 "xmlchk.cbl"
                    int bl_0008073886 = _MF_LCDATA._MF_LNKO_NATTGT;
                    #line 300 "xmlchk.cbl"
                    uint bl_0008083890 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                    ru_idx = (int)(bl_0008083890 + bl_0008083890);
                    #line 300 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073878, bl_0008073880, bl_0008073885, bl_0008073886 + ru_idx, 2, 2, false);
                    #line 301 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                }
                #line 303 "xmlchk.cbl"
                // One character from literal offset 88, the same one _MF_PERFORM_169780_11 places
                // around its range when 3022 is zero, opens the field.
                byte[] bl_0008073909 = _MF_LITBLOCK;
                #line 303 "xmlchk.cbl"
                int bl_0008073911 = 88;
                #line 303 "xmlchk.cbl"
                byte[] bl_0008073916 = _MF_LCDATA._MF_LINK_NATTGT;
                #line 303 "xmlchk.cbl"
                int bl_0008073917 = _MF_LCDATA._MF_LNKO_NATTGT;
                #line 303 "xmlchk.cbl"
                uint bl_0008083921 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                ru_idx = (int)(bl_0008083921 + bl_0008083921);
                #line 303 "xmlchk.cbl"
                QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073909, bl_0008073911, bl_0008073916, bl_0008073917 + ru_idx, 2, 2, false);
                #line 304 "xmlchk.cbl"
                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                #line 306 "xmlchk.cbl"
                byte[] bl_0008073942 = _MF_LCDATA._MF_LCBLOCK;
                #line 306 "xmlchk.cbl"
                int bl_0008073944 = 3048;
                #line 306 "xmlchk.cbl"
                byte[] bl_0008073949 = _MF_LCDATA._MF_LINK_NATTGT;
                #line 306 "xmlchk.cbl"
                int bl_0008073950 = _MF_LCDATA._MF_LNKO_NATTGT;
                #line 306 "xmlchk.cbl"
                uint bl_0008083954 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                ru_idx = (int)(bl_0008083954 + bl_0008083954);
                #line 306 "xmlchk.cbl"
                // The source is a fixed 128 bytes and the destination is 2 × am bytes. The count
                // then advances by am, so am is the field's length in characters as far as the
                // output position is concerned.
                uint bl_0008093955 = _MF_LCDATA.am;
                #line 306 "xmlchk.cbl"
                int bl_0008073948 = (int)(bl_0008093955 + bl_0008093955);
                #line 306 "xmlchk.cbl"
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(bl_0008073942, bl_0008073944, bl_0008073949, bl_0008073950 + ru_idx, 128, bl_0008073948, false, this);
                #line 307 "xmlchk.cbl"
                QuabeVex.COBOL.Program.Comp5.Store32bit((int) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am), _MF_LCDATA._MF_TLBLOCK, 0);
                #line 309 "xmlchk.cbl"
                // Two characters from literal offset 264 follow the field, written as 4 bytes with
                // the count raised by 2.
                byte[] bl_0008073977 = _MF_LITBLOCK;
                #line 309 "xmlchk.cbl"
                int bl_0008073979 = 264;
                #line 309 "xmlchk.cbl"
                byte[] bl_0008073984 = _MF_LCDATA._MF_LINK_NATTGT;
                #line 309 "xmlchk.cbl"
                int bl_0008073985 = _MF_LCDATA._MF_LNKO_NATTGT;
                #line 309 "xmlchk.cbl"
                uint bl_0008083989 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                ru_idx = (int)(bl_0008083989 + bl_0008083989);
                #line 309 "xmlchk.cbl"
                QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008073977, bl_0008073979, bl_0008073984, bl_0008073985 + ru_idx, 4, 4, false);
                #line 310 "xmlchk.cbl"
                QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                #line 311 "xmlchk.cbl"
                // When 3037 is set, the skip test above cannot hold, so the field is always
                // written and then followed by the one character at literal offset 268.
                if (_MF_LCDATA._MF_LCBLOCK[3037]!=0) {
                    #line 312 "xmlchk.cbl"
                    byte[] bl_0008074010 = _MF_LITBLOCK;
                    #line 312 "xmlchk.cbl"
                    int bl_0008074012 = 268;
                    #line 312 "xmlchk.cbl"
                    byte[] bl_0008074017 = _MF_LCDATA._MF_LINK_NATTGT;
                    #line 312 "xmlchk.cbl"
                    int bl_0008074018 = _MF_LCDATA._MF_LNKO_NATTGT;
                    #line 312 "xmlchk.cbl"
                    uint bl_0008084022 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1U - 1;
                    ru_idx = (int)(bl_0008084022 + bl_0008084022);
                    #line 312 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.National.MoveNatToNat(bl_0008074010, bl_0008074012, bl_0008074017, bl_0008074018 + ru_idx, 2, 2, false);
                    #line 313 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
        }
        #line 319 "xmlchk.cbl"
        /// <summary>
        /// Counts the bytes in the range that _MF_PERFORM_169780_11 gives special output, using the
        /// same start at 3008 and the same ak. Offset 3012 gains one per such byte. Offset 3016
        /// gains the extra output characters: 1 for each of the eight listed values, 5 for any
        /// other byte below 32. Neither counter is cleared here, so their values on entry are
        /// included in the totals.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private void _MF_PERFORM_169780_9(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            #line 29 "xmlchk.i"
            byte[] ws = _MF_WSBLOCK;
            #line 320 "xmlchk.cbl"
            // Unlike _MF_PERFORM_169780_11, RARY_0002AB0B here is one past the last position (no −
            // 1), because the loop below stops on equality. Example: start 2 and ak 4 scan
            // positions 2 to 5 and stop at 6. With ak 0 it stops at once.
            _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
            #line 321 "xmlchk.cbl"
            _MF_LCDATA.TEMP_0002AAA8 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
            while (true) {
                if (_MF_LCDATA.TEMP_0002AAA8==_MF_LCDATA.RARY_0002AB0B) {
                    break;
                }
                #line 322 "xmlchk.cbl"
                byte[] bl_0008074104 = _MF_LCDATA.g;
                #line 322 "xmlchk.cbl"
                int bl_0008074105 = _MF_LCDATA.h;
                // Converts the 1-based position to a zero-based offset from h.
                int ru_idx = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                #line 322 "xmlchk.cbl"
                byte[] bl_0008084107 = _MF_LCDATA._MF_LCBLOCK;
                #line 322 "xmlchk.cbl"
                System.Buffer.BlockCopy(bl_0008074104, bl_0008074105 + ru_idx, bl_0008084107, 3176, 1);
                #line 324 "xmlchk.cbl"
                // These are the same eight values _MF_PERFORM_169780_11 handles before its
                // below-32 test. Each adds one to 3012 and one extra character to 3016, since each
                // becomes two characters where the byte alone would give one.
                if (_MF_LCDATA._MF_LCBLOCK[3176]==10 || _MF_LCDATA._MF_LCBLOCK[3176]==9 || _MF_LCDATA._MF_LCBLOCK[3176]==8 || _MF_LCDATA._MF_LCBLOCK[3176]==133 || _MF_LCDATA._MF_LCBLOCK[3176]==12 || _MF_LCDATA._MF_LCBLOCK[3176]==13 || _MF_LCDATA._MF_LCBLOCK[3176]==34 || _MF_LCDATA._MF_LCBLOCK[3176]==92) {
                    #line 332 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                    #line 334 "xmlchk.cbl"
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3016);
                } else {
                    // The below-32 test runs only for values not in the list. So values 8, 9, 10,
                    // 12 and 13 count with an extra of 1, not 5.
                    if (_MF_LCDATA._MF_LCBLOCK[3176]<32) {
                        #line 338 "xmlchk.cbl"
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                        #line 340 "xmlchk.cbl"
                        // An extra of 5 means such a byte is counted as six output characters in
                        // place of one.
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 5, _MF_LCDATA._MF_LCBLOCK, 3016);
                    }
                }
                #line 344 "xmlchk.cbl"
                // Bytes of 32 or above that are not in the list leave both counters unchanged.
                _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 + 1;
            }
        }
        #line 349 "xmlchk.cbl"
        /// <summary>
        /// If the first byte of the range is 32 and ak is not 1, sets the start at 3008 to 2 and
        /// lowers ak by one, so the later methods skip that byte. Example: ak 5 becomes start 2 and
        /// ak 4. Only one leading byte is dropped, and a one-byte range is kept as it is.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName] private void _MF_PERFORM_169780_8(ref xmlchk._MF_LCTYPE_1 _MF_LCDATA) {
            #line 29 "xmlchk.i"
            byte[] ws = _MF_WSBLOCK;
            #line 350 "xmlchk.cbl"
            byte[] bl_0008074193 = _MF_LCDATA.g;
            #line 350 "xmlchk.cbl"
            int bl_0008074194 = _MF_LCDATA.h;
            // The test always reads g[h], position 1, whatever 3008 held before. The ak != 1 check
            // keeps at least one byte in the range.
            if (bl_0008074193[bl_0008074194]==32 && _MF_LCDATA.ak!=1U) {
                #line 352 "xmlchk.cbl"
                // 3008 is set to 2 outright rather than increased. This matches the byte just
                // tested only because that test read position 1.
                QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 3008);
                #line 353 "xmlchk.cbl"
                // ak shrinks by the one skipped byte, so start + ak still ends at the same last
                // position.
                _MF_LCDATA.ak = _MF_LCDATA.ak - 1;
            }
        }
    }
}
