/*
 * Builds report lines and checks for files, with all program state held in one shared byte array,
 * _MF_WSBLOCK, addressed by fixed offsets. _MF_PERFORM_1261562_4 sets bbj and runs
 * _MF_PERFORM_1261562_10. It then either writes a short line pair or walks the entry table through
 * _MF_PERFORM_1261562_24. That walk copies each entry into a working record, and
 * _MF_PERFORM_1261562_26 builds lines from it in the 8157-byte line buffer at 2458600, handing
 * each line to _MF_PERFORM_1261562_9. Separately, _MF_PERFORM_1261562_33 builds paths from the
 * directory field at 2394808 in the 1024-byte buffer at 2480040, checks them with
 * CBL_CHECK_FILE_EXIST and reports the outcome as a bool.
 */
using QuabeVex.COBOL.Info;
using static QuabeVex.COBOL.Program.Alphanumeric;
using static QuabeVex.COBOL.Program.Display;
using static QuabeVex.COBOL.Program.Intrinsic;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    #line 1 "_gensources/quadaro_genexecsnippet.cbl"
    
    #line 19 "_gensources/quadaro_genexecsnippet.cbl"
    
    public partial class quadaro_genexecsnippet : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Writes the lines for the entry currently copied to the working record at 127216, but
        /// only when the one-byte unsigned value at 127217 equals bbj; otherwise it does nothing.
        /// Each line is built in the buffer at 2458600 and passed to _MF_PERFORM_1261562_9, so the
        /// order of the steps below is the order of the lines.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Load32bitU(ws, 127217, 1) == bbj) {
                // The buffer is cleared to spaces here only, because later lines are written by
                // CopyBlock just up to outPos and the bytes after that keep whatever the previous
                // line left.
                InitBlock(ws, 2458600, (byte)32, 8157);
                MoveAlphaToAlpha(_MF_LITBLOCK, 4344, ws, 2458600, 45, 
                        8157);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                {
                    // Line layout: the 31-byte literal at 4389, then the 35-byte field at 127346
                    // cut at its first space, then one literal byte from 673.
                    int outPos = 0;
                    int litLen = 31;
                    CopyBlock(ws, 2458600 + outPos, _MF_LITBLOCK, 
                            4389, litLen);
                    outPos = litLen + outPos;
                    int nameLen = 0;
                    {
                        // Counts the bytes before the first space, up to 35. The do-while tests
                        // offset 0 first, so a leading space gives 0 and a field with no space
                        // gives 35; for example, 'AB CD' gives 2.
                        do {
                            if (32 == ws[127346 + nameLen]) {
                                break;
                            }
                            nameLen = 1 + nameLen;
                        } while (35 > nameLen);
                    }
                    CopyBlock(ws, 2458600 + outPos, ws, 127346, nameLen);
                    outPos = nameLen + outPos;
                    // This test always passes here, since at most 31 + 35 = 66 bytes precede it,
                    // but it keeps the trailing byte inside the 8157-byte buffer.
                    if (8157 > outPos) {
                        CopyBlock(ws, 2458600 + outPos, _MF_LITBLOCK, 
                                673, 1);
                        outPos = 1 + outPos;
                    }
                }
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                MoveAlphaToAlpha(_MF_LITBLOCK, 4420, ws, 2458600, 44, 
                        8157);
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                {
                    // Same layout as the earlier line, but with the 50-byte field at 127381, which
                    // _MF_PERFORM_1261562_24 also compares with the field at 135637.
                    int outPos = 0;
                    int litLen = 31;
                    CopyBlock(ws, 2458600 + outPos, _MF_LITBLOCK, 
                            4389, litLen);
                    outPos = litLen + outPos;
                    int nameLen = 0;
                    {
                        do {
                            if (32 == ws[127381 + nameLen]) {
                                break;
                            }
                            nameLen = 1 + nameLen;
                        } while (50 > nameLen);
                    }
                    CopyBlock(ws, 2458600 + outPos, ws, 127381, nameLen);
                    outPos = nameLen + outPos;
                    if (8157 > outPos) {
                        CopyBlock(ws, 2458600 + outPos, _MF_LITBLOCK, 
                                673, 1);
                        outPos = 1 + outPos;
                    }
                }
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                {
                    // Works on the bytes ToUpper returns for the 50-byte field at 127381; unlike
                    // the two lines above, nothing is appended after the name.
                    byte[] upper = ToUpper(ws, 127381, 50, this);
                    int upperLen = upper.Length;
                    int outPos = 0;
                    int litLen = 41;
                    CopyBlock(ws, 2458600 + outPos, _MF_LITBLOCK, 4464, litLen);
                    outPos = litLen + outPos;
                    int trimmedLen = 0;
                    // An empty result leaves trimmedLen at 0, so only the 41-byte literal is
                    // written.
                    if (0 != upperLen) {
                        {
                            do {
                                if (32 == upper[trimmedLen]) {
                                    break;
                                }
                                trimmedLen = 1 + trimmedLen;
                            } while (upperLen > trimmedLen);
                        }
                    }
                    // The copy length is the smaller of the room left and the trimmed length. For
                    // example, 'ORDERS' followed by spaces gives trimmedLen 6 against 8157 - 41 =
                    // 8116 bytes of room, so 6 bytes are copied.
                    int copyLen = 8157 - outPos;
                    if (trimmedLen < copyLen) {
                        copyLen = trimmedLen;
                    }
                    CopyBlock(ws, 2458600 + outPos, upper, 0, copyLen);
                    outPos = copyLen + outPos;
                }
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Walks table entries 1 through bbd, using the shared field bbc as the counter, and
        /// reaches _MF_PERFORM_1261562_26 for each entry not skipped. If bbd is below 1, the loop
        /// body never runs.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            bbc = 1;
            for (;;) {
                if (bbc > bbd) {
                    break;
                }
                int tableOffset = 144712;
                int index = bbc - 1;
                // Only 128 entries exist. When bbd exceeds 128, entries 1 to 128 are processed and
                // the 129th pass throws COBOLSubscriptOverflowException.
                if (index >= 128 || index < 0) {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                // Entries lie 17503 bytes apart, but only the first 17496 bytes are copied to the
                // record at 127216, which ends exactly at 144712 where the table starts. For
                // example, bbc 3 gives index 2 and source 144712 + 2 * 17503 = 179718.
                System.Buffer.BlockCopy(ws, tableOffset + index * 
                        17503, ws, 127216, 17496);
                // An entry is skipped when its byte at 127217 is '1' and bcz holds, or is '2' and
                // bda holds, and in either case the 50-byte fields at 135637 and 127381 of the
                // copied entry are equal. Every other entry goes to _MF_PERFORM_1261562_26.
                if (ws[127217] == 49 && bcz(_MF_LCDATA.cca, _MF_LCDATA.
                        ccb) && 0 == CompareAlphaToAlpha(ws, 135637, ws, 
                        127381, 50)) {
                } else if (ws[127217] == 50 && bda(_MF_LCDATA.cca, _MF_LCDATA.
                        ccb) && 0 == CompareAlphaToAlpha(ws, 135637, ws, 
                        127381, 50)) {
                } else {
                    _MF_PERFORM_1261562_26(ref _MF_LCDATA);
                }
                bbc++;
            }
        }
        
        /// <summary>
        /// bbj is set to 1 before _MF_PERFORM_1261562_10 runs; _MF_PERFORM_1261562_26 later
        /// compares each entry's byte at 127217 with bbj.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            bbj = 1;
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            #line 376 "_gensources/quadaro_genexecsnippet.cbl"
            // When bcz holds and bbp equals bbl, only the 28-byte literal at 3924 is written, and
            // _MF_PERFORM_1261562_9 is called twice with the same buffer.
            if (bcz(_MF_LCDATA.cca, _MF_LCDATA.ccb) && bbp == bbl) {
                #line 377 "_gensources/quadaro_genexecsnippet.cbl"
                MoveAlphaToAlpha(_MF_LITBLOCK, 3924, ws, 2458600, 28, 
                        8157);
                #line 378 "_gensources/quadaro_genexecsnippet.cbl"
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                #line 379 "_gensources/quadaro_genexecsnippet.cbl"
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
            #line 384 "_gensources/quadaro_genexecsnippet.cbl"
            else {
                #line 385 "_gensources/quadaro_genexecsnippet.cbl"
                MoveAlphaToAlpha(_MF_LITBLOCK, 3952, ws, 2458600, 28, 
                        8157);
                #line 386 "_gensources/quadaro_genexecsnippet.cbl"
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                #line 387 "_gensources/quadaro_genexecsnippet.cbl"
                // The table walk runs only in this branch, after the 28-byte literal at 3952 has
                // been passed on, and _MF_PERFORM_1261562_25 runs after every entry has been
                // handled.
                _MF_PERFORM_1261562_24(ref _MF_LCDATA);
                #line 388 "_gensources/quadaro_genexecsnippet.cbl"
                _MF_PERFORM_1261562_25(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Checks two paths under the directory at 2394808 and returns true only when
        /// CBL_CHECK_FILE_EXIST gives status zero for both. In that case it also builds a message
        /// in the local block, calls _MF_PERFORM_1261562_17 and sets _MF_RETTEMP. A nonzero status
        /// on either check returns false with no message, leaving that status in bbx.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1261562_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            #line 515 "_gensources/quadaro_genexecsnippet.cbl"
            // Clearing to spaces means every byte after the built path is a space.
            InitBlock(ws, 2480040, (byte)32, 1024);
            #line 516 "_gensources/quadaro_genexecsnippet.cbl"
            {
                // Path layout: the 5-byte literal at 4505, the directory up to its first space (at
                // most 128 bytes), the 4-byte literal at 1200, then one byte from 43. For example,
                // directory 'data' gives 5 + 4 + 4 = 13 bytes, and the extra byte brings outPos to
                // 14.
                int outPos = 0;
                int partLen = 5;
                CopyBlock(ws, 2480040 + outPos, _MF_LITBLOCK, 4505, 
                        partLen);
                outPos = partLen + outPos;
                int dirLen = 0;
                {
                    do {
                        if (32 == ws[2394808 + dirLen]) {
                            break;
                        }
                        dirLen = 1 + dirLen;
                    } while (128 > dirLen);
                }
                partLen = dirLen;
                CopyBlock(ws, 2480040 + outPos, ws, 2394808, partLen);
                outPos = partLen + outPos;
                partLen = 4;
                CopyBlock(ws, 2480040 + outPos, _MF_LITBLOCK, 1200, 
                        partLen);
                outPos = partLen + outPos;
                #line 519 "_gensources/quadaro_genexecsnippet.cbl"
                // This test always passes, since the path is at most 5 + 128 + 4 = 137 bytes.
                if (1024 > outPos) {
                    #line 520 "_gensources/quadaro_genexecsnippet.cbl"
                    CopyBlock(ws, 2480040 + outPos, _MF_LITBLOCK, 43, 1);
                    outPos = 1 + outPos;
                }
            }
            #line 523 "_gensources/quadaro_genexecsnippet.cbl"
            // The 16 bytes at offset 4096 of the local block are the second argument. The status
            // is kept in the shared field bbx, so the test below and _MF_RETTEMP both read it.
            bbx = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new QuabeVex.COBOL.Program.Reference(
                    ws, 2480040, 1024, -1744830464), new QuabeVex.COBOL.Program.Reference(
                    _MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));
            #line 525 "_gensources/quadaro_genexecsnippet.cbl"
            if (0L == bbx) {
                #line 526 "_gensources/quadaro_genexecsnippet.cbl"
                // The buffer is rebuilt from spaces because the second path uses the 12-byte
                // literal at 1204 in place of the 4-byte one, giving at most 5 + 128 + 12 = 145
                // bytes.
                InitBlock(ws, 2480040, (byte)32, 1024);
                #line 527 "_gensources/quadaro_genexecsnippet.cbl"
                {
                    int outPos = 0;
                    int partLen = 5;
                    CopyBlock(ws, 2480040 + outPos, _MF_LITBLOCK, 4505, 
                            partLen);
                    outPos = partLen + outPos;
                    int dirLen = 0;
                    {
                        do {
                            if (32 == ws[2394808 + dirLen]) {
                                break;
                            }
                            dirLen = 1 + dirLen;
                        } while (128 > dirLen);
                    }
                    partLen = dirLen;
                    CopyBlock(ws, 2480040 + outPos, ws, 2394808, partLen);
                    outPos = partLen + outPos;
                    partLen = 12;
                    CopyBlock(ws, 2480040 + outPos, _MF_LITBLOCK, 1204, 
                            partLen);
                    outPos = partLen + outPos;
                    #line 530 "_gensources/quadaro_genexecsnippet.cbl"
                    if (1024 > outPos) {
                        #line 531 "_gensources/quadaro_genexecsnippet.cbl"
                        CopyBlock(ws, 2480040 + outPos, _MF_LITBLOCK, 43, 1);
                        outPos = 1 + outPos;
                    }
                }
                #line 534 "_gensources/quadaro_genexecsnippet.cbl"
                bbx = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new QuabeVex.COBOL.Program.Reference(
                        ws, 2480040, 1024, -1744830464), new QuabeVex.COBOL.Program.Reference(
                        _MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));
                #line 536 "_gensources/quadaro_genexecsnippet.cbl"
                if (0L == bbx) {
                    #line 538 "_gensources/quadaro_genexecsnippet.cbl"
                    {
                        // The message is written from offset 0 of the local block without
                        // clearing, so bytes past outPos keep earlier content. It is at most 39 +
                        // 5 + 128 + 9 + 5 + 128 + 13 + 24 = 351 bytes, so the area at 4096 is
                        // never reached.
                        byte[] message = _MF_LCDATA._MF_LCBLOCK;
                        int outPos = 0;
                        int partLen = 39;
                        CopyBlock(message, outPos, _MF_LITBLOCK, 1216, partLen);
                        outPos = partLen + outPos;
                        partLen = 5;
                        CopyBlock(message, outPos, _MF_LITBLOCK, 4505, partLen);
                        outPos = partLen + outPos;
                        int dirLen = 0;
                        {
                            do {
                                if (32 == ws[2394808 + dirLen]) {
                                    break;
                                }
                                dirLen = 1 + dirLen;
                            } while (128 > dirLen);
                        }
                        partLen = dirLen;
                        CopyBlock(message, outPos, ws, 2394808, partLen);
                        outPos = partLen + outPos;
                        partLen = 9;
                        CopyBlock(message, outPos, _MF_LITBLOCK, 1255, partLen);
                        outPos = partLen + outPos;
                        partLen = 5;
                        CopyBlock(message, outPos, _MF_LITBLOCK, 4505, partLen);
                        outPos = partLen + outPos;
                        // The directory is measured again by the same first-space rule. For
                        // example, 'data' gives 4 both times, so the message is 95 + 8 = 103 bytes
                        // before the final byte.
                        dirLen = 0;
                        {
                            do {
                                if (32 == ws[2394808 + dirLen]) {
                                    break;
                                }
                                dirLen = 1 + dirLen;
                            } while (128 > dirLen);
                        }
                        partLen = dirLen;
                        CopyBlock(message, outPos, ws, 2394808, partLen);
                        outPos = partLen + outPos;
                        partLen = 13;
                        CopyBlock(message, outPos, _MF_LITBLOCK, 1264, partLen);
                        outPos = partLen + outPos;
                        partLen = 24;
                        CopyBlock(message, outPos, _MF_LITBLOCK, 1277, partLen);
                        outPos = partLen + outPos;
                        #line 546 "_gensources/quadaro_genexecsnippet.cbl"
                        // This test always passes given the 351-byte maximum; it appends the byte
                        // at literal offset 0.
                        if (4096 > outPos) {
                            #line 547 "_gensources/quadaro_genexecsnippet.cbl"
                            CopyBlock(message, outPos, _MF_LITBLOCK, 0, 1);
                            outPos = 1 + outPos;
                        }
                    }
                    #line 549 "_gensources/quadaro_genexecsnippet.cbl"
                    _MF_PERFORM_1261562_17(ref _MF_LCDATA);
                    #line 550 "_gensources/quadaro_genexecsnippet.cbl"
                    // bbx is zero on this path, so _MF_RETTEMP is set to zero.
                    _MF_LCDATA._MF_RETTEMP = bbx;
                    #line 551 "_gensources/quadaro_genexecsnippet.cbl"
                    return true;
                }
            }
            return false;
        }
    }
}
