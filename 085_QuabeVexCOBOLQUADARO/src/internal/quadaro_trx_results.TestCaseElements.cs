/*
 * Builds XML fragments into a 63488-byte output area of working storage at offset 132080 using a
 * lazily loaded xmlchk generator, and formats a fixed-layout timestamp text. _7 walks the
 * per-entry table in _MF_LCDATA.cjs, whose entries are 77336 bytes apart with at most 1024
 * allowed. For each entry it selects, it copies fields into fixed working-storage slots and calls
 * _20, which turns those slots into an element, sets amz to its length, calls _15 and _13, and
 * then does follow-up work driven by values in the same entry. _19 and _18 build smaller elements
 * from other slots and leave the length in amz without calling _15 or _13. Every generator call
 * shares the status field anb, and each guarded step runs only while anb is still zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
#pragma warning disable ConvertIfToOrExpression
using System.ComponentModel.Design;
using System.Runtime;
#pragma warning disable 0109
#pragma warning disable 0219
#pragma warning disable 0162

namespace QuabeVex.COBOL.QUADARO.@internal {

    public partial class quadaro_trx_results: global::QuabeVex.COBOL.Program.IObjectControl {
        
        /// <summary>
        /// Generates one element from the slots _7 fills: 36 bytes at 260296, 80 at 260332, 1024 at
        /// 260412, and a 32-bit count at 261436. It then uses the current entry (cka) to choose
        /// extra work: a 17-byte literal when the value at entry offset 85346 is non-zero, and a
        /// quadaro_nls conversion when the length at 9822 is non-zero. It ends with _24, _25 and
        /// _12 on every path that does not throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_1261562_20(
           ref _MF_LCTYPE_1 _MF_LCDATA) {
            // xmlLength starts at 0 and is passed by ref to every generator call, so it carries
            // the running length of generated text; amz receives it at the end.
            int xmlLength = default(int);
            byte[] workingStorage = _MF_WSBLOCK;
            // amz is zeroed and the whole 63488-byte output area is filled with spaces (32) before
            // generation, so bytes from an earlier element are cleared first.
            amz = 0;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 132080, 32, 63488);
            // The xmlchk instance is loaded on first use and cached in _MF_CIPTR_6; every later
            // block repeats the null test but reuses the cached instance.
            global::QuabeVex.COBOL.Program.IObjectControl resetChecker = _MF_CIPTR_6;
            if (resetChecker == null) {
                _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                resetChecker = _MF_CIPTR_6;
            }
            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)resetChecker).MFCHK_XMLRESET(global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull());
            // After the reset, the first generator call passes the 8-byte literal at 1167, a null
            // content reference and mode 8; its status lands in anb and gates every later call.
            int work = 8;
            global::QuabeVex.COBOL.Program.IObjectControl openChecker = _MF_CIPTR_6;
            if (openChecker == null) {
                _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                openChecker = _MF_CIPTR_6;
            }
            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)openChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1167, 8), global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, work, ref anb);
            // If the first call reported a non-zero status, nothing more is generated and amz gets
            // whatever xmlLength held after it.
            if (anb == 0) {
                // A field is left out when it consists entirely of the one-byte literal at 258
                // repeated, or entirely of the one at 1175 repeated; any other content in the
                // 36-byte slot is written with mode 72 under the 2-byte literal at 852.
                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, workingStorage, 260296, 1, 36) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 1175, workingStorage, 260296, 1, 36) != 0) {
                    work = 72;
                    global::QuabeVex.COBOL.Program.IObjectControl guidChecker = _MF_CIPTR_6;
                    if (guidChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        guidChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)guidChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 852, 2), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 260296, 36), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, work, ref anb);
                }
                // The 80-byte slot at 260332 follows the same two-literal rule and also needs anb
                // still zero, so a failed earlier call skips it; it is written under the 4-byte
                // literal at 854.
                if (anb == 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, workingStorage, 260332, 1, 80) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 1175, workingStorage, 260332, 1, 80) != 0) {
                    work = 72;
                    global::QuabeVex.COBOL.Program.IObjectControl nameChecker = _MF_CIPTR_6;
                    if (nameChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        nameChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)nameChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 854, 4), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 260332, 80), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, work, ref anb);
                }
                // The 1024-byte slot at 260412 is tested the same way and written under the 7-byte
                // literal at 1176.
                if (anb == 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, workingStorage, 260412, 1, 1024) != 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 1175, workingStorage, 260412, 1, 1024) != 0) {
                    work = 72;
                    global::QuabeVex.COBOL.Program.IObjectControl textChecker = _MF_CIPTR_6;
                    if (textChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        textChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)textChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1176, 7), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 260412, 1024), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, work, ref anb);
                }
                // The signed count is edited into an 11-byte text using the literal data at 89 and
                // 91 before the zero test, so this conversion runs even when the count is later
                // not written.
                byte[] countText = new byte[11];
                global::QuabeVex.COBOL.Program.Edited.Store64bitNumericEdited(
                  global::QuabeVex.COBOL.Program.Comp5.Load32bitS(workingStorage, 261436, 4), countText, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                // Only a non-zero count is written, with mode 65 and the 8-byte literal at 1183; a
                // count of 0 produces no output for it.
                if (anb == 0 && 0 != global::QuabeVex.COBOL.Program.Comp5.Load32bitS(workingStorage, 261436, 4)) {
                    work = 65;
                    global::QuabeVex.COBOL.Program.IObjectControl countChecker = _MF_CIPTR_6;
                    if (countChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        countChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)countChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1183, 8), new global::QuabeVex.COBOL.Program.Reference(countText, 0, 11), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, work, ref anb);
                }
                // The closing call uses mode 264, the 9-byte literal at 1191 and no content, and
                // runs whenever anb is still zero, even if every field above was skipped.
                if (anb == 0) {
                    work = 264;
                    global::QuabeVex.COBOL.Program.IObjectControl closeChecker = _MF_CIPTR_6;
                    if (closeChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        closeChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)closeChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1191, 9), global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, work, ref anb);
                }
            }
            // amz takes the accumulated length for _15 and _13; after a failed status it holds
            // only what was written before the failure.
            amz = xmlLength;
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            // Each entry field lives at cjt + field offset + (cka - 1) * 77336; for example, cka =
            // 2 with offset 85346 reads from cjt + 162682.
            byte[] flagData = _MF_LCDATA.cjs;
            int flagOffset = _MF_LCDATA.cjt + 85346;
            work = _MF_LCDATA.cka - 1;
            // The check accepts only cka from 1 to 1024 and throws COBOLSubscriptOverflowException
            // for anything else, including cka = 0.
            if (work >= 1024 || work < 0) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // A non-zero 32-bit value here moves the 17-byte literal at 1200 into the output area,
            // sets amz to 17, and runs _15, _13, _21 and _12 in that order.
            if (0 !=
              global::QuabeVex.COBOL.Program.Comp5.Load32bitU(flagData, flagOffset + work * 77336, 4)) {
                global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1200, workingStorage, 132080, 17, 63488);
                amz = 17;
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
                _MF_PERFORM_1261562_13(ref _MF_LCDATA);
                _MF_PERFORM_1261562_21(ref _MF_LCDATA);
                _MF_PERFORM_1261562_12(ref _MF_LCDATA);
            }
            // _22 runs on both paths, before the length test below.
            _MF_PERFORM_1261562_22(ref _MF_LCDATA);
            byte[] lengthData = _MF_LCDATA.cjs;
            int lengthOffset = _MF_LCDATA.cjt + 9822;
            work = _MF_LCDATA.cka - 1;
            if (work >= 1024 || work < 0) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // A non-zero length at 9822 triggers conversion of the 128-byte text at 9694 of the
            // same entry through quadaro_picx2utf8. The output goes into the 63488-byte slot at
            // 327976, the call's return value is stored in ang, and _23 runs afterwards.
            if (0 !=
              global::QuabeVex.COBOL.Program.Comp5.Load32bitU(lengthData, lengthOffset + work * 77336, 4)) {
                global::QuabeVex.COBOL.QUADARO.@internal.quadaro_trx_results self = this;
                // quadaro_nls is loaded on first use and cached in _MF_CIPTR_26, following the
                // same pattern as xmlchk.
                global::QuabeVex.COBOL.Program.IObjectControl nlsControl = _MF_CIPTR_26;
                if (nlsControl == null) {
                    _MF_CIPTR_26 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls).TypeHandle, this);
                    nlsControl = _MF_CIPTR_26;
                }
                global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls nls = (global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls)nlsControl;
                byte[] textData = _MF_LCDATA.cjs;
                int textOffset = _MF_LCDATA.cjt + 9694;
                // The subscript is recomputed and checked again before each field access; cka does
                // not change in between, so every check gives the same outcome as the first.
                work = _MF_LCDATA.cka - 1;
                if (work >= 1024 || work < 0) {
                    throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                global::QuabeVex.COBOL.Program.Reference text = new global::QuabeVex.COBOL.Program.Reference(textData, textOffset + work * 77336, 128, -1744830464);
                byte[] textLengthData = _MF_LCDATA.cjs;
                int textLengthOffset = _MF_LCDATA.cjt + 9822;
                work = _MF_LCDATA.cka - 1;
                if (work >= 1024 || work < 0) {
                    throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                // The stored length is read unsigned and cast to int for the source length, and
                // the destination capacity of 63488 is passed separately.
                self.ang = nls.quadaro_picx2utf8(text, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(textLengthData, textLengthOffset + work * 77336, 4), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 327976, 63488, -1744830464), 63488);
                _MF_PERFORM_1261562_23(ref _MF_LCDATA);
            }
            // _24, _25 and _12 run whether or not either optional branch above was taken.
            _MF_PERFORM_1261562_24(ref _MF_LCDATA);
            _MF_PERFORM_1261562_25(ref _MF_LCDATA);
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Emits the 35-byte literal at 1217 via _15 and _13, then visits entries from cka = 1 up
        /// to the count at cjt + 8466. For each entry that aoq returns false for, it builds and
        /// emits an element through _20, and it finishes with _12. cka is left one past the last
        /// visited entry.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_1261562_7(
           ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] workingStorage = _MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1217, workingStorage, 132080, 35, 63488);
            amz = 35;
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            // cka is the shared 1-based entry index; _20 reads it as well, so it must stay
            // unchanged between the copies below and that call.
            _MF_LCDATA.cka = 1;
            while (true) {
                int current = _MF_LCDATA.cka;
                // The limit is reread on every pass and compared as an int; a limit of 3 visits
                // entries 1, 2 and 3 and stops at cka = 4, while a limit of 0 visits none.
                uint limit =
                  global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 8466, 4);
                if ((int)limit >= 0 && current > (int)limit) {
                    break;
                }
                // aoq receives the buffer, the base offset and the zero-based index; entries it
                // returns true for are skipped without touching the slots, but cka still advances.
                if (!aoq(_MF_LCDATA.cjs, _MF_LCDATA.cjt, _MF_LCDATA.cka - 1)) {
                    byte[] guidData = _MF_LCDATA.cjs;
                    int guidOffset = _MF_LCDATA.cjt + 8761;
                    int work = _MF_LCDATA.cka - 1;
                    if (work >= 1024 || work < 0) {
                        throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // The 36-byte field at 8761 of the current entry is copied byte for byte into
                    // slot 260296; for example, entry 2 reads from cjt + 86097.
                    System.Buffer.BlockCopy(guidData, guidOffset + work * 77336, workingStorage, 260296, 36);
                    byte[] countData = _MF_LCDATA.cjs;
                    int countOffset = _MF_LCDATA.cjt + 85210;
                    work = _MF_LCDATA.cka - 1;
                    if (work >= 1024 || work < 0) {
                        throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    // The count at 85210 is read unsigned and stored as a 32-bit value at 261436,
                    // which _20 later reads back with Load32bitS.
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(countData, countOffset + work * 77336, 4), workingStorage, 261436);
                    // The name slot is filled with spaces first, then receives as many bytes as
                    // the stored length at 8669 states, with 80 given as the target length.
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 260332, 32, 80);
                    byte[] nameData = _MF_LCDATA.cjs;
                    int nameOffset = _MF_LCDATA.cjt + 8589;
                    work = _MF_LCDATA.cka - 1;
                    if (work >= 1024 || work < 0) {
                        throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    int namePosition = nameOffset + work * 77336;
                    byte[] nameLengthData = _MF_LCDATA.cjs;
                    int nameLengthOffset = _MF_LCDATA.cjt + 8669;
                    work = _MF_LCDATA.cka - 1;
                    if (work >= 1024 || work < 0) {
                        throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                    }
                    work = (int)
                      global::QuabeVex.COBOL.Program.Comp5.Load32bitU(nameLengthData, nameLengthOffset + work * 77336, 4);
                    global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(nameData, namePosition, workingStorage, 260332, work, 80);
                    // Unlike the other fields, the text and its length come from fixed offsets
                    // 6132 and 6387 that are not scaled by the entry index, so every entry in one
                    // pass copies the same text into the 1024-byte slot.
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 260412, 32, 1024);
                    byte[] textData = _MF_LCDATA.cjs;
                    int textOffset = _MF_LCDATA.cjt + 6132;
                    work = (int)
                      global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 6387, 4);
                    global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(textData, textOffset, workingStorage, 260412, work, 1024);
                    // _20 consumes the slots just filled, together with the current cka.
                    _MF_PERFORM_1261562_20(ref _MF_LCDATA);
                }
                _MF_LCDATA.cka = _MF_LCDATA.cka + 1;
            }
            // _12 runs once after the loop, even when no entry was visited.
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Builds one element from the 10-byte literal at 1252 and the 80-byte slot at 259536. It
        /// uses the same reset, space-filled output area and anb gating as _20, but leaves the
        /// length in amz without calling _15 or _13 itself.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_1261562_19(
           ref _MF_LCTYPE_1 _MF_LCDATA) {
            int xmlLength = default(int);
            byte[] workingStorage = _MF_WSBLOCK;
            amz = 0;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 132080, 32, 63488);
            global::QuabeVex.COBOL.Program.IObjectControl resetChecker = _MF_CIPTR_6;
            if (resetChecker == null) {
                _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                resetChecker = _MF_CIPTR_6;
            }
            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)resetChecker).MFCHK_XMLRESET(global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull());
            int flags = 8;
            global::QuabeVex.COBOL.Program.IObjectControl openChecker = _MF_CIPTR_6;
            if (openChecker == null) {
                _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                openChecker = _MF_CIPTR_6;
            }
            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)openChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1252, 10), global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, flags, ref anb);
            if (anb == 0) {
                // Only the all-258 test applies here, whereas _20 also skips fields filled with
                // the literal at 1175; this field is written with mode 64 under the 17-byte
                // literal at 1262.
                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, workingStorage, 259536, 1, 80) != 0) {
                    flags = 64;
                    global::QuabeVex.COBOL.Program.IObjectControl nameChecker = _MF_CIPTR_6;
                    if (nameChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        nameChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)nameChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1262, 17), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 259536, 80), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, flags, ref anb);
                }
                if (anb == 0) {
                    // The closing call uses the 11-byte literal at 1279 with mode 264 and runs
                    // even when the name was skipped.
                    flags = 264;
                    global::QuabeVex.COBOL.Program.IObjectControl closeChecker = _MF_CIPTR_6;
                    if (closeChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        closeChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)closeChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1279, 11), global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, flags, ref anb);
                }
            }
            // If the opening call failed, amz gets only the length written before the failure.
            amz = xmlLength;
        }
        
        /// <summary>
        /// Follows the same pattern as _19, starting with the 12-byte literal at 1290. It writes a
        /// 36-byte slot at 259416 under the literal at 852 (mode 72) and an 80-byte slot at 259452
        /// under the literal at 854 (mode 64), then closes with the 13-byte literal at 1302.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_1261562_18(
           ref _MF_LCTYPE_1 _MF_LCDATA) {
            int xmlLength = default(int);
            byte[] workingStorage = _MF_WSBLOCK;
            amz = 0;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workingStorage, 132080, 32, 63488);
            global::QuabeVex.COBOL.Program.IObjectControl resetChecker = _MF_CIPTR_6;
            if (resetChecker == null) {
                _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                resetChecker = _MF_CIPTR_6;
            }
            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)resetChecker).MFCHK_XMLRESET(global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull(), global::QuabeVex.COBOL.Program.Reference.getNull());
            int flags = 8;
            global::QuabeVex.COBOL.Program.IObjectControl openChecker = _MF_CIPTR_6;
            if (openChecker == null) {
                _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                openChecker = _MF_CIPTR_6;
            }
            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)openChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1290, 12), global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, flags, ref anb);
            if (anb == 0) {
                // Each slot is skipped only when it is filled entirely with the literal at 258;
                // there is no test against the literal at 1175 here.
                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, workingStorage, 259416, 1, 36) != 0) {
                    flags = 72;
                    global::QuabeVex.COBOL.Program.IObjectControl guidChecker = _MF_CIPTR_6;
                    if (guidChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        guidChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)guidChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 852, 2), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 259416, 36), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, flags, ref anb);
                }
                if (anb == 0 && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, workingStorage, 259452, 1, 80) != 0) {
                    // The name uses mode 64 here, while _20 writes its name slot with mode 72.
                    flags = 64;
                    global::QuabeVex.COBOL.Program.IObjectControl nameChecker = _MF_CIPTR_6;
                    if (nameChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        nameChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)nameChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 854, 4), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 259452, 80), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, flags, ref anb);
                }
                if (anb == 0) {
                    flags = 264;
                    global::QuabeVex.COBOL.Program.IObjectControl closeChecker = _MF_CIPTR_6;
                    if (closeChecker == null) {
                        _MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        closeChecker = _MF_CIPTR_6;
                    }
                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)closeChecker).MFCHK_XMLGENERATE(new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 1302, 13), global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, 132080, 63488), ref xmlLength, flags, ref anb);
                }
            }
            // amz holds the accumulated length for whichever caller uses it next.
            amz = xmlLength;
        }
        
        /// <summary>
        /// Writes a 33-byte text at 6744 of _MF_LCBLOCK from the 20 bytes stored at 6720 to 6739.
        /// The result is 4 bytes, ASCII '-' (45), 2 bytes, '-', 2 bytes, 'T' (84), 2 bytes, ':'
        /// (58), 2 bytes, ':', 2 bytes, '.' (46), 6 bytes, and then the 6-byte literal at 1349,
        /// which gives 32 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_1261562_16(
           ref _MF_LCTYPE_1 _MF_LCDATA) {
            // The target is filled with spaces first, so the 33rd byte, which nothing below
            // writes, stays a space.
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 6744, 32, 33);
            byte[] block = _MF_LCDATA._MF_LCBLOCK;
            int start = 6744;
            // stamp, block and the source are the same array; the source range 6720 to 6739 and
            // the target range 6744 to 6776 do not overlap, so the copies cannot disturb each
            // other.
            byte[] stamp = block;
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6720, stamp, start, 4);
            stamp[start + 4] = 45;
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6724, stamp, start + 5, 2);
            stamp[start + 7] = 45;
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6726, stamp, start + 8, 2);
            stamp[start + 10] = 84;
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6728, stamp, start + 11, 2);
            stamp[start + 13] = 58;
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6730, stamp, start + 14, 2);
            stamp[start + 16] = 58;
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6732, stamp, start + 17, 2);
            stamp[start + 19] = 46;
            System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 6734, stamp, start + 20, 6);
            // The last six bytes come from the literal block rather than the stored fields, ending
            // at offset start + 31.
            System.Buffer.BlockCopy(_MF_LITBLOCK, 1349, stamp, start + 26, 6);
        }
    }
}
