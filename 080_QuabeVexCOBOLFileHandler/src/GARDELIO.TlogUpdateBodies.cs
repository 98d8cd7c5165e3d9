/*
 * Runs one family of record-update entry points over a shared working-storage byte block
 * (_MF_WSBLOCK), a literal block (_MF_LITBLOCK) and the caller's _MF_LCTYPE_2 state passed by ref.
 * Each entry point picks a current record, either from the 8-byte value at offset 22208 or from a
 * 24-byte table slot in any/anz chosen by the 1-based index at 17792. It then screens the record
 * and, when the screen fails, sets a type byte at 18011 and a length at 18004, and builds and
 * copies an output entry through _34 (which runs _63 then _64) or _33. The 4-byte status at 15464
 * is reset to the literal at offset 0 first, and every later step runs only while it still
 * matches. A countdown at 17900 is stepped around that work.
 */
using sys = System;
using cd = QuabeVex.COBOL.Program;



namespace QuabeVex.COBOL.FileHandler {
    public partial class GARDELIO : cd.IObjectControl  {

        [sys.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_496014_106(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_LSWBLOCK = _MF_WSBLOCK;
            // A zero at 15480 triggers _1 before anything else reads the block, so setup runs only
            // on the first call or after that field is cleared.
            if (cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15480, 4) == 0u) {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            cd.Reference _MF_LREF1;
            // 18012 records which source the record came from: 0 for the pointer at 22208, 1 for a
            // table slot. _108 later reads it to choose the length.
            if(1 == _MF_LCDATA.ank) {
                _MF_LSWBLOCK[18012]=0;
                _MF_LREF1 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LSWBLOCK, 22208, 8), 0, this);
                _MF_LCDATA.aoc = _MF_LREF1.Bytes;
                _MF_LCDATA.aod = _MF_LREF1.Index;
            }
            else {
                _MF_LSWBLOCK[18012]=1;
                _MF_PERFORM_496014_10(ref _MF_LCDATA);
                // A nonzero 17696 after _10 aborts the call. The handler _18 runs only when 15540
                // is 3 or less, and the return comes before any record is selected.
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17696, 4)) {
                    if(3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                        cd.Comp5.Store32bit(20, _MF_LSWBLOCK, 17652);
                        _MF_PERFORM_496014_18(ref _MF_LCDATA);
                    }
                    return true;
                }
                // The table holds 24-byte slots, and the pointer sits 8 bytes into each one. With
                // index 3 at 17792 it is read from anz + 8 + 2*24 = anz + 56. An index of 0 would
                // reach 16 bytes before anz.
                _MF_LREF1 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 8 + ((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17792, 4) - 1) * 24, 8), 0, this);
                _MF_LCDATA.aoc = _MF_LREF1.Bytes;
                _MF_LCDATA.aod = _MF_LREF1.Index;
            }
            // The || chain short-circuits, so _17 is called only when the 12 bytes at record
            // offset 48 all equal the one literal byte at 651 and the 4-byte field at offset 8 is
            // 3. The body runs when any of the three tests fails, and otherwise the call does
            // nothing more.
            if(0 != cd.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) || 3u != cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) || !_MF_PERFORM_496014_17(ref _MF_LCDATA)) {
                // The countdown at 17900 is stepped here only when 17904 is 1. A value of 1 runs
                // _4 without changing it, a larger value is decremented, and 0 is left alone.
                if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17904, 4)) {
                    if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                            _MF_PERFORM_496014_4(ref _MF_LCDATA);
                        }
                        else {
                            cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                        }
                    }
                }
                // Resets the status at 15464 to the 4-byte literal at offset 0. Each later
                // CompareAlphaToAlpha against that literal treats equality as success.
                cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4);
                // The type byte written here (3 in this method) is copied by _64 into the entry at
                // 17269 and chooses its 79-byte or 71-byte layout.
                _MF_LSWBLOCK[18011]=3;
                cd.Comp5.Store32bit((int)_MF_LCDATA.ans, _MF_LSWBLOCK, 18004);
                _MF_PERFORM_496014_34(ref _MF_LCDATA);
                // If the status no longer matches the literal after _34, _5 runs, but only when
                // 15540 is 3 or less. The 20 stored at 17652 beforehand distinguishes this entry
                // point, because the sibling methods store 19, 18, 17 or 16.
                if(0 != cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4) && 3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                    cd.Comp5.Store32bit(20, _MF_LSWBLOCK, 17652);
                    _MF_PERFORM_496014_5(ref _MF_LCDATA);
                }
                // The second countdown step has no 17904 condition. With 17904 equal to 1 and
                // 17900 starting at 3, and no change in between, the two steps leave 2 and then 1.
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                    if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        _MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else {
                        cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                    }
                }
            }
            // Reached both when the screen passes and after the update, so true is returned on
            // every path.
            return true;
        }
        [sys.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_496014_107(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_LSWBLOCK = _MF_WSBLOCK;
            if (cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15480, 4) == 0u) {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            cd.Reference _MF_LREF2;
            if(1 == _MF_LCDATA.ank) {
                _MF_LSWBLOCK[18012]=0;
                _MF_LREF2 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LSWBLOCK, 22208, 8), 0, this);
                _MF_LCDATA.aoc = _MF_LREF2.Bytes;
                _MF_LCDATA.aod = _MF_LREF2.Index;
            }
            else {
                _MF_LSWBLOCK[18012]=1;
                _MF_PERFORM_496014_10(ref _MF_LCDATA);
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17696, 4)) {
                    if(3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                        // Code 19 in place of 20 marks this entry point for the handler.
                        cd.Comp5.Store32bit(19, _MF_LSWBLOCK, 17652);
                        _MF_PERFORM_496014_18(ref _MF_LCDATA);
                    }
                    return true;
                }
                _MF_LREF2 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 8 + ((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17792, 4) - 1) * 24, 8), 0, this);
                _MF_LCDATA.aoc = _MF_LREF2.Bytes;
                _MF_LCDATA.aod = _MF_LREF2.Index;
            }
            if(0 != cd.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) || 3u != cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) || !_MF_PERFORM_496014_17(ref _MF_LCDATA)) {
                if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17904, 4)) {
                    if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                            _MF_PERFORM_496014_4(ref _MF_LCDATA);
                        }
                        else {
                            cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                        }
                    }
                }
                cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4);
                // Type 2 makes _64 take its else branch, which writes the shorter 71-byte entry.
                _MF_LSWBLOCK[18011]=2;
                cd.Comp5.Store32bit((int)_MF_LCDATA.ans, _MF_LSWBLOCK, 18004);
                _MF_PERFORM_496014_34(ref _MF_LCDATA);
                if(0 != cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4) && 3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                    cd.Comp5.Store32bit(19, _MF_LSWBLOCK, 17652);
                    _MF_PERFORM_496014_5(ref _MF_LCDATA);
                }
                // The field is unsigned, so 0u >= value holds only when 15540 is exactly 0. _6
                // then runs even if the status still matches.
                if(0u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                    cd.Comp5.Store32bit(19, _MF_LSWBLOCK, 17652);
                    _MF_PERFORM_496014_6(ref _MF_LCDATA);
                }
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                    if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        _MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else {
                        cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                    }
                }
            }
            return true;
        }
        [sys.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_64(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_LSWBLOCK = _MF_WSBLOCK;
            /* MOVE */
            {
                uint src_42 = _MF_LCDATA.anc;
                cd.Comp5.Store32bit((int)src_42, _MF_LSWBLOCK, 17236);
            }
            // Copies the first 4 bytes of the current 24-byte table slot, offset 0 rather than the
            // pointer at offset 8. A later step writes record offset 20 back into this same slot.
            System.Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17792, 4) - 1) * 24, _MF_LSWBLOCK, 17240, 4);
            /* MOVE */
            {
                byte src_43 = _MF_LSWBLOCK[18011];
                // The one-byte type from 18011 is widened into a 2-byte field at 17269. Both
                // layouts keep this field.
                cd.Comp5.Store16bit((int)src_43, _MF_LSWBLOCK, 17269);
            }
            System.Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, _MF_LSWBLOCK, 17279, 14);
            System.Buffer.BlockCopy(_MF_LCDATA.amy, _MF_LCDATA.amz, _MF_LSWBLOCK, 17271, 8);
            // A type-3 entry carries an extra 8-byte value at 17303 in addition to the one at
            // 17293, so its entry is 8 bytes longer than the other types.
            if(3 == _MF_LSWBLOCK[18011]) {
                cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 17234, _MF_LITBLOCK, 2574, 2);
                /* MOVE */
                {
                    ulong src_44 = _MF_LCDATA.anu;
                    cd.Comp5.Store64bit((long)src_44, _MF_LSWBLOCK, 17293);
                }
                /* MOVE */
                {
                    ulong src_45 = _MF_LCDATA.ant;
                    cd.Comp5.Store64bit((long)src_45, _MF_LSWBLOCK, 17303);
                }
                /* MOVE */
                {
                    uint src_46 = cd.Comp5.Load32bitU(_MF_LSWBLOCK, 18004, 4);
                    cd.Comp5.Store16bit((int)src_46, _MF_LSWBLOCK, 17301);
                }
                /* MOVE */
                {
                    byte src_47 = pm;
                    cd.Comp5.Store32bit(src_47, _MF_LSWBLOCK, 17988);
                }
                /* ADD */
                {
                    // The length at 17301 is read back as high byte then low byte. For a length of
                    // 300, 17301 holds 1 and 17302 holds 44, giving (1 << 8) + 44 = 300, which is
                    // added to pm in 17988. Store16bit keeps only 16 bits of the value from 18004.
                    int sum_1 = (int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17988, 4) + ((_MF_LSWBLOCK[17301] << 8) + _MF_LSWBLOCK[17302]);
                    cd.Comp5.Store32bit(sum_1, _MF_LSWBLOCK, 17988);
                }
                // When pm plus the payload length exceeds od, _19 runs first, and the copy below
                // still depends on the status afterwards.
                if(cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17988, 4) > od) {
                    _MF_PERFORM_496014_19(ref _MF_LCDATA);
                }
                // The copy proceeds only if the status still matches the literal. That can stop it
                // when _19 has run.
                if(0 == cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4)) {
                    cd.Reference _MF_LREF3;
                    _MF_LREF3 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LSWBLOCK, 18152, 8), 0, this);
                    _MF_LCDATA.aom = _MF_LREF3.Bytes;
                    _MF_LCDATA.aon = _MF_LREF3.Index;
                    // The 79 bytes run from 17232 through 17310: the 71-byte common entry plus the
                    // 8-byte value at 17303 (17303 + 8 = 17311 = 17232 + 79).
                    System.Buffer.BlockCopy(_MF_LSWBLOCK, 17232, _MF_LCDATA.aom, _MF_LCDATA.aon, 79);
                    // A zero length skips the payload copy. The payload lands right after the
                    // 79-byte entry, so the destination needs 79 + length bytes.
                    if(0 < (_MF_LSWBLOCK[17301] << 8) + _MF_LSWBLOCK[17302]) {
                        System.Buffer.BlockCopy(_MF_LCDATA.anq, _MF_LCDATA.anr, _MF_LCDATA.aom, _MF_LCDATA.aon + 79, (_MF_LSWBLOCK[17301] << 8) + _MF_LSWBLOCK[17302]);
                    }
                }
            }
            else {
                /* MOVE */
                {
                    ulong src_48 = _MF_LCDATA.ant;
                    cd.Comp5.Store64bit((long)src_48, _MF_LSWBLOCK, 17293);
                }
                /* MOVE */
                {
                    uint src_49 = cd.Comp5.Load32bitU(_MF_LSWBLOCK, 18004, 4);
                    cd.Comp5.Store16bit((int)src_49, _MF_LSWBLOCK, 17301);
                }
                // Non-type-3 entries get a different 2-byte literal tag at 17234, and pl replaces
                // pm in the size sum.
                cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 17234, _MF_LITBLOCK, 2576, 2);
                /* MOVE */
                {
                    byte src_50 = pl;
                    cd.Comp5.Store32bit(src_50, _MF_LSWBLOCK, 17988);
                }
                /* ADD */
                {
                    int sum_2 = (int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17988, 4) + ((_MF_LSWBLOCK[17301] << 8) + _MF_LSWBLOCK[17302]);
                    cd.Comp5.Store32bit(sum_2, _MF_LSWBLOCK, 17988);
                }
                if(cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17988, 4) > od) {
                    _MF_PERFORM_496014_19(ref _MF_LCDATA);
                }
                if(0 == cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4)) {
                    cd.Reference _MF_LREF4;
                    _MF_LREF4 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LSWBLOCK, 18152, 8), 0, this);
                    _MF_LCDATA.aom = _MF_LREF4.Bytes;
                    _MF_LCDATA.aon = _MF_LREF4.Index;
                    // Copying only 71 bytes stops at 17303, so a value left there by an earlier
                    // type-3 entry is not written out.
                    System.Buffer.BlockCopy(_MF_LSWBLOCK, 17232, _MF_LCDATA.aom, _MF_LCDATA.aon, 71);
                    if(0 < (_MF_LSWBLOCK[17301] << 8) + _MF_LSWBLOCK[17302]) {
                        System.Buffer.BlockCopy(_MF_LCDATA.anq, _MF_LCDATA.anr, _MF_LCDATA.aom, _MF_LCDATA.aon + 71, (_MF_LSWBLOCK[17301] << 8) + _MF_LSWBLOCK[17302]);
                    }
                }
            }
            // The status is tested again before each follow-up, so a step that changes 15464 stops
            // every step after it.
            if(0 == cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4)) {
                _MF_PERFORM_496014_20(ref _MF_LCDATA);
            }
            if(0 == cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4)) {
                /* MOVE */
                {
                    // The 4-byte field at offset 20 of the current record overwrites offset 0 of
                    // the table slot that was copied into 17240 above.
                    uint src_51 = cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, 4);
                    cd.Comp5.Store32bit((int)src_51, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17792, 4) - 1) * 24);
                }
            }
            if(0 == cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4)) {
                _MF_PERFORM_496014_65(ref _MF_LCDATA);
            }
            // _22 runs only when the record field at offset 56 is greater than the field at offset
            // 1148, and the status still matches.
            if(cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 56, 4) > cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4) && 0 == cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4)) {
                _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
        }
        [sys.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_34(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_LSWBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_496014_63(ref _MF_LCDATA);
            if(0 == cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4)) {
                _MF_PERFORM_496014_64(ref _MF_LCDATA);
            }
        }
        [sys.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_496014_108(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_LSWBLOCK = _MF_WSBLOCK;
            if (cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15480, 4) == 0u) {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            cd.Reference _MF_LREF5;
            if(1 == _MF_LCDATA.ank) {
                _MF_LREF5 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LSWBLOCK, 22208, 8), 0, this);
                _MF_LCDATA.aoc = _MF_LREF5.Bytes;
                _MF_LCDATA.aod = _MF_LREF5.Index;
                _MF_LSWBLOCK[18012]=0;
            }
            else {
                _MF_LSWBLOCK[18012]=1;
                _MF_PERFORM_496014_10(ref _MF_LCDATA);
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17696, 4)) {
                    if(3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                        cd.Comp5.Store32bit(18, _MF_LSWBLOCK, 17652);
                        _MF_PERFORM_496014_18(ref _MF_LCDATA);
                    }
                    return true;
                }
                _MF_LREF5 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LCDATA.any, _MF_LCDATA.anz + 8 + ((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17792, 4) - 1) * 24, 8), 0, this);
                _MF_LCDATA.aoc = _MF_LREF5.Bytes;
                _MF_LCDATA.aod = _MF_LREF5.Index;
            }
            if(0 != cd.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) || 3u != cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) || !_MF_PERFORM_496014_17(ref _MF_LCDATA)) {
                if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17904, 4)) {
                    if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                            _MF_PERFORM_496014_4(ref _MF_LCDATA);
                        }
                        else {
                            cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                        }
                    }
                }
                cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4);
                _MF_LSWBLOCK[18011]=1;
                // 18012 was set to 1 only on the table-slot path above, so anp is used only when
                // the record came from the table.
                if(1 == _MF_LSWBLOCK[18012]) {
                    cd.Comp5.Store32bit((int)_MF_LCDATA.anp, _MF_LSWBLOCK, 18004);
                }
                else {
                    // This is a raw byte copy, so whatever the literal bytes are becomes the
                    // length that _64 reads from 18004.
                    cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 18004, _MF_LITBLOCK, 0, 4);
                }
                _MF_PERFORM_496014_34(ref _MF_LCDATA);
                if(0 != cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4) && 3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                    cd.Comp5.Store32bit(18, _MF_LSWBLOCK, 17652);
                    _MF_PERFORM_496014_5(ref _MF_LCDATA);
                }
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                    if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        _MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else {
                        cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                    }
                }
            }
            return true;
        }
        [sys.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_496014_109(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_LSWBLOCK = _MF_WSBLOCK;
            if (cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15480, 4) == 0u) {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            cd.Reference _MF_LREF6;
            _MF_LSWBLOCK[18012]=0;
            _MF_LREF6 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LSWBLOCK, 22208, 8), 0, this);
            _MF_LCDATA.aoc = _MF_LREF6.Bytes;
            _MF_LCDATA.aod = _MF_LREF6.Index;
            if(0 != cd.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) || 3u != cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) || !_MF_PERFORM_496014_17(ref _MF_LCDATA)) {
                if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17904, 4)) {
                    if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                            _MF_PERFORM_496014_4(ref _MF_LCDATA);
                        }
                        else {
                            cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                        }
                    }
                }
                cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4);
                _MF_LSWBLOCK[18011]=3;
                cd.Comp5.Store32bit((int)_MF_LCDATA.ans, _MF_LSWBLOCK, 18004);
                // _33 replaces _34 here. The status check after it works the same way, with 17
                // identifying this entry point.
                _MF_PERFORM_496014_33(ref _MF_LCDATA);
                if(0 != cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4) && 3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                    cd.Comp5.Store32bit(17, _MF_LSWBLOCK, 17652);
                    _MF_PERFORM_496014_5(ref _MF_LCDATA);
                }
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                    if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        _MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else {
                        cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                    }
                }
            }
            return true;
        }
        [sys.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_496014_110(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] _MF_LSWBLOCK = _MF_WSBLOCK;
            if (cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15480, 4) == 0u) {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            cd.Reference _MF_LREF7;
            _MF_LSWBLOCK[18012]=0;
            _MF_LREF7 = cd.Reference.GetReference((long)cd.Comp5.Load64bitU(_MF_LSWBLOCK, 22208, 8), 0, this);
            _MF_LCDATA.aoc = _MF_LREF7.Bytes;
            _MF_LCDATA.aod = _MF_LREF7.Index;
            if(0 != cd.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) || 3u != cd.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) || !_MF_PERFORM_496014_17(ref _MF_LCDATA)) {
                if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17904, 4)) {
                    if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                            _MF_PERFORM_496014_4(ref _MF_LCDATA);
                        }
                        else {
                            cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                        }
                    }
                }
                cd.Alphanumeric.CopyBlock(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4);
                _MF_LSWBLOCK[18011]=2;
                cd.Comp5.Store32bit((int)_MF_LCDATA.ans, _MF_LSWBLOCK, 18004);
                _MF_PERFORM_496014_33(ref _MF_LCDATA);
                if(0 != cd.Alphanumeric.CompareAlphaToAlpha(_MF_LSWBLOCK, 15464, _MF_LITBLOCK, 0, 4) && 3u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                    cd.Comp5.Store32bit(16, _MF_LSWBLOCK, 17652);
                    _MF_PERFORM_496014_5(ref _MF_LCDATA);
                }
                // As in _107, this holds only when 15540 is 0, and it does not depend on the
                // status.
                if(0u >= cd.Comp5.Load32bitU(_MF_LSWBLOCK, 15540, 4)) {
                    cd.Comp5.Store32bit(16, _MF_LSWBLOCK, 17652);
                    _MF_PERFORM_496014_6(ref _MF_LCDATA);
                }
                if(0u != cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                    if(1u == cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4)) {
                        _MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else {
                        cd.Comp5.Store32bit((int)cd.Comp5.Load32bitU(_MF_LSWBLOCK, 17900, 4) - 1, _MF_LSWBLOCK, 17900);
                    }
                }
            }
            return true;
        }
    }
}
