/*
 * Runs the RBLDSUB entry bar over three caller parameter blocks (bbo, bbq, bbs) and a
 * working-storage byte block that every step shares through fixed offsets. bar binds the blocks,
 * then 346_146 clears a few fields and 346_1 picks one of three processing paths, most of them
 * ending in a message write through 346_13. Messages are fetched with CBL_NLS_GET_MSG into a
 * 280-byte buffer and printed by 346_53 in lines of at most 80 columns, unless bbo+10 is nonzero.
 * 346_117 keeps up to 1000 eight-byte values in an ascending table. On its first run, 346_119 also
 * builds a copy of the second block that points at a derived file name. Class fields carry state
 * between steps: baj holds the latest result code, which bar returns, and ayy, azl and azx persist
 * from one step to the next.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// Dynamic call interface implementing the RBLDSUB program
    /// </summary>
    public partial class rbldsub: IObjectControl
    {
        /// <summary>
        /// Allocates memory through CBL_ALLOC_MEM. The size comes from the 4-byte field at
        /// working-storage 480 and the pointer comes back in the 8-byte field at 472, so the caller
        /// must store the size first, as 346_119 does with 216. The return code overwrites baj.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            baj = QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_LWSBLOCK, 472, 8, -1627389952), Comp5.Load32bitU(_MF_LWSBLOCK, 480, 4), 0x00000000);
            // END-PERFORM _MF_PERFORM_346_16
        }
        /// <summary>
        /// While ayy is not 1, builds a 216-byte copy of the second parameter block in new memory,
        /// derives a file name, deletes any existing file of that name and performs 346_25 on the
        /// copy. Because ayy then becomes 1, later runs skip that set-up. Every run copies the
        /// 4-byte count at bbs+88 into the copy and performs 346_25.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_119(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            // ayy is set to 1 inside this branch, so the allocation, the delete and the first
            // 346_25 happen once for as long as ayy keeps that value.
            if (1 != ayy) {
                // The size 216 must be in place before 346_16 reads it. It matches the 216 bytes
                // copied into the new block below.
                Comp5.Store32bit(216, _MF_LWSBLOCK, 480);
                _MF_PERFORM_346_16(ref _MF_LCDATA);
                // The pointer that CBL_ALLOC_MEM left at 472 becomes the array/offset pair
                // bdq/bdr, through which all later stores reach the new block.
                Reference LCOPYBY = QuabeVex.COBOL.Program.Reference.GetReference((long) Comp5.Load64bitU(_MF_LWSBLOCK, 472, 8), 0, this);
                _MF_LCDATA.bdq = LCOPYBY.Bytes;
                _MF_LCDATA.bdr = LCOPYBY.Index;
                // The 8-byte pointer at offset 168 of the second block becomes bco/bcp, the source
                // of the name moved below.
                LCOPYBY = QuabeVex.COBOL.Program.Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8), 0, this);
                _MF_LCDATA.bco = LCOPYBY.Bytes;
                _MF_LCDATA.bcp = LCOPYBY.Index;
                {
                    // Reads the 2-byte big-endian length at bbq+54. The loop body runs once, so
                    // the bytes 0x00,0x0C give azl = 12.
                    byte[] LB1 = _MF_LCDATA.bbq;
                    byte[] LR1;
                    int LR2 = _MF_LCDATA.bbr + 54;
                    LR1 = LB1;
                    int LR3 = LR2 + 1;
                    int LR4 = LR1[LR2];
                    do {
                        int LR5 = LR4 << 8;
                        byte[] LR6 = LR1;
                        LR2 = 1 + LR2;
                        LR4 = LR5 + LR6[LR2];
                    } while (LR2 != LR3);
                    azl = (uint) LR4; 
                }// MOVE
                // Moves the first azl bytes that bco addresses into the 256-byte field at 3272.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp, _MF_LWSBLOCK, 3272, (int) azl, 256); //MOVE
                {
                    // Appends four literal bytes straight after the name. With azl 12 they land at
                    // 3284 to 3287, which is why azl is raised by 4 before it is stored in the
                    // copy.
                    byte[] LB1 = _MF_LLITBLOCK;
                    int LR2 = 475;
                    byte[] LR3 = _MF_LWSBLOCK;
                    int LR4 = 3272;
                    int LR5 = (int) azl + 1 - 1;
                    System.Buffer.BlockCopy(LB1, LR2, LR3, LR4 + LR5, 4); 
                }// MOVE
                // Fills the 16 bytes at 4592 with details of the named file. baj takes the return
                // code, but only the detail bytes are tested.
                baj = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_LWSBLOCK, 3272, 256, -1744830464), new Reference(_MF_LWSBLOCK, 4592, 16, -1744830464));
                // The bytes 4600 to 4603 are read as a big-endian value, and any nonzero value
                // deletes the file before the copy is prepared.
                if ((uint) ((((((_MF_LWSBLOCK[4600] << 8) + _MF_LWSBLOCK[4601]) << 8) + _MF_LWSBLOCK[4602]) << 8) + _MF_LWSBLOCK[4603]) > 0) {
                    baj = QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new Reference(_MF_LWSBLOCK, 3272, 256, -1744830464));
                }
                // END-IF
                ayy = (byte) 1;
                // Later stores go through bdq/bdr, so they alter the copy and not the 216 bytes at
                // bbq.
                System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LCDATA.bdq, _MF_LCDATA.bdr, 216); //MOVE
                _MF_LCDATA.bdq[_MF_LCDATA.bdr + 7] = 128;
                // Offset 168 of the copy now points at the built name at 3272 instead of the
                // original name, and offset 160 points at the bck data. For that reason bck/bcl
                // must be bound by now, since bar starts them null.
                Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LWSBLOCK, 3272, 0, this), _MF_LCDATA.bdq, _MF_LCDATA.bdr + 168);
                Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.bck, _MF_LCDATA.bcl, 0, this), _MF_LCDATA.bdq, _MF_LCDATA.bdr + 160);
                // The stored length includes the four appended bytes: 12 becomes 16.
                azl += 4;
                {
                    // Writes azl back as 2-byte big-endian at copy+54: the low byte goes to +55,
                    // then the high byte to +54. 16 gives 0x00,0x10.
                    uint LS1 = azl;
                    byte[] LB1 = _MF_LCDATA.bdq;
                    int LR1 = _MF_LCDATA.bdr + 54;
                    byte[] LR2 = LB1;
                    int LR3 = LR1 + 2;
                    int LR4 = (int) LS1;
                    do {
                        byte[] LR6 = LR2;
                        LR3--;
                        int LR7 = LR3;
                        int LR8 = (int) LR4;
                        LR4 = LR4 >> 8;
                        LR6[LR7] = (byte) LR8;
                    } while (LR3 != LR1);
                }// MOVE
                _MF_LCDATA.bdq[_MF_LCDATA.bdr + 9] = (byte) 1;
                _MF_LCDATA.bdq[_MF_LCDATA.bdr + 5] = (byte) 1;
                _MF_LCDATA.bdq[_MF_LCDATA.bdr + 6] = (byte) 0;
                {
                    // Each performance of 346_25 follows a two-byte move into 2560. This one uses
                    // literal 307, the same literal 346_2 moves there before 346_45.
                    byte[] LB1 = _MF_LLITBLOCK;
                    int LR1 = 307;
                    byte[] LR2 = _MF_LWSBLOCK;
                    int LR3 = 2560;
                    int LR4 = 2;
                    System.Buffer.BlockCopy(LB1, LR1, LR2, LR3, LR4); 
                }// MOVE
                _MF_PERFORM_346_25(ref _MF_LCDATA);
                // END-IF
            }
            {
                // Runs on every call, the first included, so the first call performs 346_25 twice,
                // with literal 323 in 2560 the second time.
                byte[] LB1 = _MF_LLITBLOCK;
                int LR1 = 323;
                byte[] LR2 = _MF_LWSBLOCK;
                int LR3 = 2560;
                int LR4 = 2;
                System.Buffer.BlockCopy(LB1, LR1, LR2, LR3, LR4); 
            }// MOVE
            {
                // The count copied is the same 4-byte field at bbs+88 that 346_118 uses as the
                // number of bck bytes to show.
                byte[] LB1 = _MF_LCDATA.bbs;
                int LR1 = _MF_LCDATA.bbt + 88;
                byte[] LR2 = _MF_LCDATA.bdq;
                int LR3 = _MF_LCDATA.bdr + 88;
                int LR4 = 4;
                System.Buffer.BlockCopy(LB1, LR1, LR2, LR3, LR4); 
            }// MOVE
            _MF_PERFORM_346_25(ref _MF_LCDATA);
            // END-PERFORM _MF_PERFORM_346_119
        }
        /// <summary>
        /// Acts only when bbo+21 is 1 or 3, bav is false for the first block, and the four bytes at
        /// bbo+34 differ from literal 31. In that case it writes a blank line, saves the cursor
        /// position at 462, prints the message chosen by literal 1 and then saves the cursor
        /// position at 460.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_75(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] == (byte) 1 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] == (byte) 3) {
                if (!bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp)) {
                    if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 34, _MF_LLITBLOCK, 31, 4) != 0)) {
                        _MF_PERFORM_346_20(ref _MF_LCDATA);
                        try {
                            baj = QuabeVex.COBOL.Runtime.ScreenAPI.CBL_GET_CSR_POS(new Reference(_MF_LWSBLOCK, 462, 2, -1744830464));
                        }
                        catch (System.NotImplementedException) {
                            // No screen window in this run unit: no cursor to read; the call
                            // ends as on a screen.
                            baj = 0;
                        }
                        // The message number at 2898 must be set before 346_55, which reaches it
                        // through 346_53. 2898 lies inside the 10-byte argument at 2896 that is
                        // passed to CBL_NLS_GET_MSG.
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2898, _MF_LLITBLOCK, 1, 2); //MOVE
                        _MF_PERFORM_346_55(ref _MF_LCDATA);
                        try {
                            baj = QuabeVex.COBOL.Runtime.ScreenAPI.CBL_GET_CSR_POS(new Reference(_MF_LWSBLOCK, 460, 2, -1744830464));
                        }
                        catch (System.NotImplementedException) {
                            // Same fallback as the first cursor read: baj is zeroed, so the
                            // missing screen leaves no nonzero code from this call.
                            baj = 0;
                        }
                    }// END-IF
                }// END-IF
            }// END-IF
            // END-PERFORM _MF_PERFORM_346_75
        }
        /// <summary>
        /// Writes a blank line first when bbo+21 is 3. It then prints two messages (literals 465
        /// and 479), every byte of bck from position 1 up to the 4-byte big-endian count at bbs+88,
        /// and a blank line, then performs 346_75.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_118(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] == (byte) 3) {
                _MF_PERFORM_346_20(ref _MF_LCDATA);
            }
            // END-IF
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2898, _MF_LLITBLOCK, 465, 2); //MOVE
            _MF_PERFORM_346_55(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2898, _MF_LLITBLOCK, 479, 2); //MOVE
            _MF_PERFORM_346_55(ref _MF_LCDATA);
            // The 1-based index at 4936 is the same field 346_117 uses as its insertion slot, so
            // this loop overwrites that value.
            Comp5.Store32bit(1, _MF_LWSBLOCK, 4936);
            while (true)
            {
                // The count is reread on each pass, and a count of 0 prints nothing. For bytes
                // 0x41,0x09,0x42 with count 3 the output is A?B, because bytes below 32 print as
                // "?".
                uint LS1 = Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4);
                int LR1 = _MF_LCDATA.bbt + 88;
                int LR2 = LR1 + 3;
                int LR3 = _MF_LCDATA.bbs[LR1];
                do {
                    LR1 = 1 + LR1;
                    LR3 = (LR3 << 8) + _MF_LCDATA.bbs[LR1];
                } while (LR1 != LR2);
                if (LS1 > (uint) LR3) {
                    break;
                }
                // The index is 1-based, so element index-1 from bcl is shown.
                if ((_MF_LCDATA.bck[_MF_LCDATA.bcl + (int) Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) - 1] < 32)) {
                    QuabeVex.COBOL.Program.ConsoleIO.Write("?");
                }
                else {
                    QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LCDATA.bck,_MF_LCDATA.bcl+(int)Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) - 1, 1, this);
                }// END-IF
                Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) + 1, _MF_LWSBLOCK, 4936);
            }// END-PERFORM
            _MF_PERFORM_346_20(ref _MF_LCDATA);
            _MF_PERFORM_346_75(ref _MF_LCDATA);
            // END-PERFORM _MF_PERFORM_346_118
        }
        /// <summary>
        /// Counts calls in azx. Past 1000 it sets baj to 8, performs 346_13 and returns true
        /// without storing. Otherwise it inserts the 8-byte value from bbs+128 into the ascending
        /// table at 22320 and returns the result of 346_45. When that result is false, it may first
        /// perform 346_118 and 346_119.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_117(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            // azx is the 1-based entry count, and the table holds 1000 8-byte entries from 22320
            // to 30319. The 1001st call takes the overflow branch.
            azx++;
            if (azx > 1000) {
                baj = 8;
                if (!(_MF_PERFORM_346_13(ref _MF_LCDATA))) {
                    // RESUME WRITE-MESSAGE
                }
                // End if for PERFORM UNTIL
                return true;
            }
            else {
                // Insertion starts at slot azx, the first free entry.
                Comp5.Store32bit((int) azx, _MF_LWSBLOCK, 4936);
                while (true) {
                    long LR1 = 0;
                    // Builds a big-endian 64-bit value from the eight bytes at bbs+128.
                    for (int LR2 = 0; LR2 < 8; LR2++) {
                        LR1 = (LR1 << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt + 128 + LR2];
                    }
                    // Shifts larger-or-equal entries up one slot until a smaller one or slot 1 is
                    // reached. Example: table 5,9 with azx 3 and value 7 gives 9 moved to slot 3,
                    // then 7 stored in slot 2, so the table reads 5,7,9. Because the test uses <=,
                    // a new value goes before any equal ones.
                    if ((Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) != 1) && (ulong) LR1 <= Comp5.Load64bitU(_MF_LWSBLOCK, 22320 + ((int) Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) - 1 - 1) * 8, 8)) {
                        System.Buffer.BlockCopy(_MF_LWSBLOCK, 22320 + ((int) Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) - 1 - 1) * 8, _MF_LWSBLOCK, 22320 + ((int) Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) - 1) * 8, 8); //MOVE
                        if ((Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) == 1)) {
                            break;
                        }
                        Comp5.Store32bit((int) Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) + -1, _MF_LWSBLOCK, 4936);
                    }
                    else {
                        // When the index is 1, the value is the smallest and lands in the first
                        // slot.
                        Comp5.Store64bit(LR1, _MF_LWSBLOCK, 22320 + ((int) Comp5.Load32bitU(_MF_LWSBLOCK, 4936, 4) - 1) * 8);
                        break;
                    }// END-IF
                }// END-PERFORM
                // Copies the 8-byte field at 384 into bbs+160 with the same encoding on both
                // sides.
                Comp5.Store64bit((long) Comp5.Load64bitU(_MF_LWSBLOCK, 384, 8), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 160);
                // Literal 471 goes into 2560 before 346_45, as with the other moves into 2560
                // before a step.
                System.Buffer.BlockCopy(_MF_LLITBLOCK, 471, _MF_LWSBLOCK, 2560, 2); //MOVE
                if (!_MF_PERFORM_346_45(ref _MF_LCDATA)) {
                    // 346_118 and 346_119 run only when bbo+10 is 0, ayx is 0 and bbo+21 is not 5.
                    // false is returned whether or not they ran.
                    if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == (byte) 0 && 0 == ayx && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] != (byte) 5) {
                        _MF_PERFORM_346_118(ref _MF_LCDATA);
                        _MF_PERFORM_346_119(ref _MF_LCDATA);
                    }
                    return false;
                }
                // END-IF
            }
            // END-IF
            return true;
            // END-PERFORM _MF_PERFORM_346_117
        }
        /// <summary>
        /// Returns true when 346_21 or 346_115 returns true. Because &amp;&amp; short-circuits,
        /// 346_115 runs only when 346_21 returns false.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_45(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            if (!_MF_PERFORM_346_21(ref _MF_LCDATA) && !_MF_PERFORM_346_115(ref _MF_LCDATA)) {
                return false;
            }
            // END-IF
            return true;
            // END-PERFORM _MF_PERFORM_346_45
        }
        /// <summary>
        /// Writes ayt bytes from the message buffer at 2968. A line end follows only while ayv is
        /// 1, and 346_49 and 346_68 set ayv to 1 just around their 346_55 calls.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_141(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            if (ayv == (byte) 1) {
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(_MF_LWSBLOCK,2968,ayt,this);
            }
            else {
                QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LWSBLOCK,2968,ayt,this);
            }// END-IF
            // END-PERFORM _MF_PERFORM_346_141
        }
        /// <summary>
        /// Fetches a message. It clears the 280-byte buffer to spaces and calls CBL_NLS_GET_MSG. On
        /// a nonzero return it puts 35 literal bytes at 483 in the buffer and literal 471 in the
        /// length at 2902. ayu = 1 then marks text as ready for 346_53.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_114(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LWSBLOCK, 2968, (byte)0x20, 280); // INITIALIZE
            // The 2-byte fields at 2898, 2902 and 2904 lie inside the 10-byte argument at 2896.
            // Callers' values at 2898 and 2904 therefore reach the call, and 2902 comes back as
            // the big-endian length that 346_53 wraps by.
            baj = QuabeVex.COBOL.Runtime.NLSMessageAPI.CBL_NLS_GET_MSG(new Reference(_MF_LWSBLOCK, 2872, 1, -1744830464), new Reference(_MF_LWSBLOCK, 2880, 8, -1744830464), new Reference(_MF_LWSBLOCK, 2888, 4, -1744830464), new Reference(_MF_LWSBLOCK, 2896, 10, -1744830464), new Reference(_MF_LWSBLOCK, 2968, 280, -1744830464), new Reference(_MF_LWSBLOCK, 2912, 50, -1744830464));
            if (0 != baj) {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 483, _MF_LWSBLOCK, 2968, 35, 280); //MOVE
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2902, _MF_LITBLOCK, 471, 2); //MOVE
            }
            // END-IF
            ayu = (byte) 1;
            // Unless the length equals literal 147, the first byte is dropped: the text shifts
            // left one byte inside the 280 bytes.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LWSBLOCK, 2902, _MF_LITBLOCK, 147, 2) != 0)) {
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LWSBLOCK, 2968 + 1, _MF_LWSBLOCK, 2968, 279, 280); //MOVE
                // Big-endian decrement of the length. 0x01,0x00 (256) becomes 0x00,0xFF (255).
                int LR1 = (_MF_LWSBLOCK[2902] << 8) + _MF_LWSBLOCK[2903] - 1;
                _MF_LWSBLOCK[2903] = (byte) LR1;
                _MF_LWSBLOCK[2902] = (byte) (LR1 >> 8);
            }
            // END-IF
            // END-PERFORM _MF_PERFORM_346_114
        }
        /// <summary>
        /// Prints the current message in lines of at most 80 columns, and only when bbo+10 is 0.
        /// When 2898 equals literal 147 there is no message, so ayu becomes 0 and nothing prints.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_53(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == (byte) 0) {
                #region CONSTANT-SEGMENT SECTION.
                byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
                #endregion
                if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LWSBLOCK, 2898, _MF_LITBLOCK, 147, 2) == 0)) {
                    ayu = (byte) 0;
                }
                else {
                    _MF_PERFORM_346_114(ref _MF_LCDATA);
                }// END-IF
                if (ayu == (byte) 1) {
                    ays = 1;
                    // The length at 2902 is big-endian, and lines are cut only while more than 80
                    // bytes remain.
                    while (((_MF_LWSBLOCK[2902] << 8) + _MF_LWSBLOCK[2903]) > 80) {
                        ayr = (byte) 80;
                        // Scans back from column 80 for a space, stopping at column ays. On the
                        // first line ays is 1, so the scan cannot go below column 1.
                        while ((_MF_LWSBLOCK[2968 + ayr - 1] != 32 && ayr != ays))
                        {
                            // Adding 255 steps the column back by one when ayr is a byte, as its
                            // (byte) stores imply.
                            ayr += 255;
                        }// END-PERFORM
                        // On later lines ays is 0, so reaching 0 means no space was found, and the
                        // line is cut hard at column 80.
                        if (ayr == 0) {
                            ayr = 80;
                        }// END-IF
                        // The printed line includes the space found at column ayr.
                        ayt = ayr;
                        _MF_PERFORM_346_141(ref _MF_LCDATA);
                        // From here on, ays is 0 for the move, the padding and the length
                        // arithmetic below.
                        ays = 0;
                        if (280 - (ayr - 1) < 0 || 280 - (ays - 1) < 0) {
                            throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                        }
                        // Moves the text from column ayr onward toward the front of the buffer,
                        // with the target and both lengths derived from ays.
                        QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LWSBLOCK, 2968 + ayr - 1, _MF_LWSBLOCK, 2968 + ays - 1, 280 - (ayr - 1), 280 - (ays - 1)); //MOVE
                        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LWSBLOCK, 2968, (byte)(0x20), ays); // INITIALIZE
                        // The length drops by ayr and then rises by ays, which is now 0. Example:
                        // 130 bytes with a space at column 70 leave 60, and the loop ends.
                        int LR1 = (_MF_LWSBLOCK[2902] << 8) + _MF_LWSBLOCK[2903] - ayr;
                        _MF_LWSBLOCK[2903] = (byte) LR1;
                        _MF_LWSBLOCK[2902] = (byte) (LR1 >> 8);
                        LR1 = (_MF_LWSBLOCK[2902] << 8) + _MF_LWSBLOCK[2903] + ays;
                        _MF_LWSBLOCK[2903] = (byte) LR1;
                        _MF_LWSBLOCK[2902] = (byte) (LR1 >> 8);
                    }// END-PERFORM
                    // The remainder, at most 80 bytes, is printed last. The buffer is then blanked
                    // and literal 147 is put at 2912.
                    ayt = (ushort) ((_MF_LWSBLOCK[2902] << 8) + _MF_LWSBLOCK[2903]);
                    _MF_PERFORM_346_141(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LWSBLOCK, 2968, (byte)(0x20), 280); // INITIALIZE
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2912, _MF_LLITBLOCK, 147, 2); //MOVE
                }// END-IF
            }// END-IF
            // END-PERFORM _MF_PERFORM_346_53
        }
        /// <summary>
        /// Every message print in this document goes through here: 2904 is set to literal 147
        /// before 346_53 runs.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_55(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2904, _MF_LLITBLOCK, 147, 2); //MOVE
            _MF_PERFORM_346_53(ref _MF_LCDATA);
            // END-PERFORM _MF_PERFORM_346_55
        }
        /// <summary>
        /// Writes a blank line only when bbo+10 is 0, the same flag that silences 346_53.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == (byte) 0) {
                QuabeVex.COBOL.Program.ConsoleIO.WriteLine(" ");
            }
            // END-IF
            // END-PERFORM _MF_PERFORM_346_20
        }
        /// <summary>
        /// Integer-divides ayq by 8 and picks a message. 1 gives literal 518. 7 and 22 give
        /// literals 520 and 522, with a blank line first and bbo+3 set to 1. Any other value gives
        /// none. Example: 60 / 8 = 7.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_49(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            ayq = (byte) (ayq / 8);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2898, _MF_LLITBLOCK, 147, 2); //MOVE
            switch (ayq) {
                case 1: {
                    System.Buffer.BlockCopy(_MF_LLITBLOCK, 518, _MF_LWSBLOCK, 2898, 2); //MOVE
                    break;
                }
                case 7: {
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = (byte) 1;
                    System.Buffer.BlockCopy(_MF_LLITBLOCK, 520, _MF_LWSBLOCK, 2898, 2); //MOVE
                    break;
                }
                case 22: {
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = (byte) 1;
                    System.Buffer.BlockCopy(_MF_LLITBLOCK, 522, _MF_LWSBLOCK, 2898, 2); //MOVE
                    break;
                }
                default: break;
            }// END-EVALUATE
            // Prints with line ends only when a message was chosen and bbo+10 is 0. 2898 is reset
            // to literal 147 afterward, so the choice does not carry over.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LWSBLOCK, 2898, _MF_LITBLOCK, 147, 2) != 0)) {
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == (byte) 0) {
                    ayv = (byte) 1;
                    _MF_PERFORM_346_55(ref _MF_LCDATA);
                    ayv = (byte) 0;
                }// END-IF
            }// END-IF
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2898, _MF_LLITBLOCK, 147, 2); //MOVE
            // END-PERFORM _MF_PERFORM_346_49
        }
        /// <summary>
        /// Loads ayq from bbq+13. After 346_49 divides it, 14 means an original value from 112 to
        /// 119. Returns true, after setting baj to 1 and performing 346_13, when bbq's first byte
        /// exceeds 49, and false otherwise.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_68(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            ayq = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 13];
            _MF_PERFORM_346_49(ref _MF_LCDATA);
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            // Both sub-branches end by setting bbo+3 to 1.
            if (14 == ayq && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] == (byte) 0) {
                if (!bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp) && !bat(_MF_LCDATA.bbo, _MF_LCDATA.bbp)) {
                    // Writes literal 315 into bbq's first two bytes, and the test below reads that
                    // first byte afterward, so this write can change the return value.
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LLITBLOCK, 315, 2); //MOVE
                }
                else {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LWSBLOCK, 2898, _MF_LLITBLOCK, 524, 2); //MOVE
                    // A set bbo+3, left by 346_49 or by an earlier pass here, suppresses message
                    // 524.
                    if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == (byte) 0 && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] == (byte) 0) {
                        ayv = (byte) 1;
                        _MF_PERFORM_346_55(ref _MF_LCDATA);
                        ayv = (byte) 0;
                    }
                    // END-IF
                }// END-IF
                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = (byte) 1;
            }
            // END-IF
            if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] > 49) {
                baj = 1;
                if (!(_MF_PERFORM_346_13(ref _MF_LCDATA))) {
                    // RESUME WRITE-MESSAGE
                }
                // End if for PERFORM UNTIL
                return true;
            }
            else {
                return false;
            }// END-IF
            // END-PERFORM _MF_PERFORM_346_68
        }
        /// <summary>
        /// Performs 346_22 and then returns the result of 346_68.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_44(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            _MF_PERFORM_346_22(ref _MF_LCDATA);
            if (!_MF_PERFORM_346_68(ref _MF_LCDATA)) {
                return false;
            }
            // END-IF
            return true;
            // END-PERFORM _MF_PERFORM_346_44
        }
        /// <summary>
        /// Returns true on every path. Only a false from 346_44 leads on, with bbs+6 set, 2560
        /// loaded and 346_45 performed.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            System.Buffer.BlockCopy(_MF_LLITBLOCK, 526, _MF_LWSBLOCK, 2560, 2); //MOVE
            if (!_MF_PERFORM_346_44(ref _MF_LCDATA)) {
                // The indexed file takes dynamic access, so that it takes the records in the order
                // the file gives them, not only in key order (as 346_41's copy).
                _MF_LCDATA.bbs[_MF_LCDATA.bbt + 6] = 8;
                System.Buffer.BlockCopy(_MF_LLITBLOCK, 307, _MF_LWSBLOCK, 2560, 2); //MOVE
                // 346_CONVERT runs only when 346_45 returns false. When both return false, azy is
                // loaded from the 8-byte big-endian field at bbs+144 and 346_46 is performed.
                if (!_MF_PERFORM_346_45(ref _MF_LCDATA) && !_MF_PERFORM_346_CONVERT(ref _MF_LCDATA)) {
                    {
                        long LR1 = 0;
                        for (int LR2 = 0; LR2 < 8; LR2++) {
                            LR1 = (LR1 << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt + 144 + LR2];
                        }
                        azy = (ulong) LR1;
                    }// MOVE
                    if (!_MF_PERFORM_346_46(ref _MF_LCDATA)) {
                        // RESUME NEXT-SENTENCE
                    }
                    // End if for PERFORM UNTIL
                }
                // End if for PERFORM UNTIL
            }
            // End if for PERFORM UNTIL
            return true;
            // END-PERFORM _MF_PERFORM_346_2
        }
        [SpecialName]
        private bool _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            azy = 0;
            // Chooses one of three paths (steps 2, 3 or 4) from tests on the first parameter
            // block. Every jump to mf283 skips the final write of the error message. A copy into
            // a new file (bat) of another organization (-O without -L) is such a conversion too:
            // into an indexed file step 2, out of one step 3.
            if (bax(_MF_LCDATA.bbo, _MF_LCDATA.bbp) || bat(_MF_LCDATA.bbo, _MF_LCDATA.bbp) && _MF_LCDATA.bbq[_MF_LCDATA.bbr + 5] != 2 && _MF_LCDATA.bbs[_MF_LCDATA.bbt + 5] == 2) {
                if (!_MF_PERFORM_346_2(ref _MF_LCDATA)) {
                    // RESUME
                }
                // End if for PERFORM UNTIL
            }
            else if (bay(_MF_LCDATA.bbo, _MF_LCDATA.bbp) || bat(_MF_LCDATA.bbo, _MF_LCDATA.bbp) && _MF_LCDATA.bbq[_MF_LCDATA.bbr + 5] == 2 && _MF_LCDATA.bbs[_MF_LCDATA.bbt + 5] != 2) {
                if (!_MF_PERFORM_346_3(ref _MF_LCDATA)) {
                    // RESUME
                }
                // End if for PERFORM UNTIL
            }
            else {
                // Step 4 continues only when 346_4 returns false.
                if (!_MF_PERFORM_346_4(ref _MF_LCDATA)) {
                    if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte) 2 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte) 3) {
                        // When bbo+43 is 2 or 3, the text at bco is compared with a 2-byte and a
                        // 3-byte literal. A match performs 346_5, which ends the step when it
                        // returns true. Otherwise literal 528 is written to bbq+104.
                        if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp, _MF_LLITBLOCK, 38, 2, 2) == 0) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp, _MF_LLITBLOCK, 40, 3, 3) == 0)) {
                            if (_MF_PERFORM_346_5(ref _MF_LCDATA)) {
                                goto mf283;
                            }
                            // End if for PERFORM UNTIL
                            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 104, _MF_LLITBLOCK, 528, 2); //MOVE
                        }// End if for PERFORM UNTIL
                    }// End if for PERFORM UNTIL
                    // Parsed as (2614 == 0 && bbo+27 == 0) || !346_6. 346_6 therefore runs only
                    // when either flag is nonzero, and a true result from it skips everything
                    // below, the message write included.
                    if (_MF_LWSBLOCK[2614] == (byte) 0 && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] == (byte) 0 || !_MF_PERFORM_346_6(ref _MF_LCDATA)) {
                        // 346_7 runs only when the byte at 2615 is nonzero, and a true result
                        // skips the rest.
                        if (_MF_LWSBLOCK[2615] == (byte) 0 || !_MF_PERFORM_346_7(ref _MF_LCDATA)) {
                            if (bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp)) {
                                if (_MF_PERFORM_346_8(ref _MF_LCDATA)) {
                                    goto mf283;
                                }
                                // End if for PERFORM UNTIL
                            }
                            else if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 44] != (byte) 0) {
                                if (_MF_PERFORM_346_9(ref _MF_LCDATA)) {
                                    goto mf283;
                                }
                                // End if for PERFORM UNTIL
                                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 44] == (byte) 1) {
                                    if (_MF_PERFORM_346_10(ref _MF_LCDATA)) {
                                        goto mf283;
                                    }
                                    // End if for PERFORM UNTIL
                                    if (_MF_LWSBLOCK[2614] == (byte) 0) {
                                        _MF_PERFORM_346_11(ref _MF_LCDATA); {
                                            // RESUME
                                        }
                                        // End if for PERFORM UNTIL
                                    }
                                    // End if for PERFORM UNTIL
                                }
                                else {
                                    _MF_PERFORM_346_12(ref _MF_LCDATA); {
                                        // RESUME
                                    }
                                    // End if for PERFORM UNTIL
                                }// End if for PERFORM UNTIL
                            }
                            // The message write is reached by any path here that did not jump to
                            // mf283.
                            if (!_MF_PERFORM_346_13(ref _MF_LCDATA)) {
                                // RESUME WRITE-MESSAGE
                            }
                            // End if for PERFORM UNTIL
                        }
                        // End if for PERFORM UNTIL
                    }
                    // End if for PERFORM UNTIL
                }
                // End if for PERFORM UNTIL
            }// End if for PERFORM UNTIL
            mf283:;
            // END-PERFORM _MF_PERFORM_346_1
            return true;
        }
        /// <summary>
        /// Clears azs and ayo and moves literal 351 into 360. 346_146 runs this before 346_1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            #region CONSTANT-SEGMENT SECTION.
            byte[] _MF_LLITBLOCK = _MF_LITBLOCK;
            #endregion
            azs = 0;
            ayo = (byte) 0;
            System.Buffer.BlockCopy(_MF_LLITBLOCK, 351, _MF_LWSBLOCK, 360, 2); //MOVE
            // END-PERFORM _MF_PERFORM_346_0
        }
        /// <summary>
        /// Returns true on every path, and bar ignores the result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_146(ref _MF_LCTYPE_1 _MF_LCDATA) {
            #region WORKING-STORAGE SECTION.
            byte[] _MF_LWSBLOCK = _MF_WSBLOCK;
            #endregion
            _MF_PERFORM_346_0(ref _MF_LCDATA);
            if (!_MF_PERFORM_346_1(ref _MF_LCDATA)) {
				// no action
            }
            return true;
            // END-PERFORM _MF_PERFORM_346_146
        }
        /// <summary>
        /// Entry for program RBLDSUB
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public int bar(Reference @as, Reference by, Reference @do) {
            // ProgramEnter sits inside the try, so ProgramExit in the finally also runs when a
            // step throws, for example COBOLRefModOverflowException from 346_53.
            QuabeVex.COBOL.Program.RunUnitThread @in = default(QuabeVex.COBOL.Program.RunUnitThread);
            try { @in = Control.ProgramEnter(this);
                #region LOCAL-STORAGE SECTION.
                // The local-storage struct is rebuilt by _MF_INITDAT_0000015A on each call.
                // Nothing in it survives between calls, unlike class fields such as ayy, azx and
                // baj.
                _MF_LCTYPE_1 @if = default(_MF_LCTYPE_1);
                _MF_INITDAT_0000015A(ref @if);
                // Each parameter's array and offset become the pairs bbo/bbp, bbq/bbr and bbs/bbt,
                // and every step addresses the parameters by offsets from these.
                @if.bbo = @as.Bytes; @if.bbp = @as.Index; @if.bbq = by.Bytes; @if.bbr = by.Index; @if.bbs = @do.Bytes; @if.bbt = @do.Index;
                #region 01 LINKAGE SECTION.
                // The remaining pointer pairs start null. bdq and bco are set by 346_119, and it
                // and 346_118 read bck, so those pairs must be bound before the code reads them.
                @if.bbu = null; @if.bbv = 0;
                @if.bbw = null; @if.bbx = 0;
                @if.bby = null; @if.bbz = 0;
                @if.bca = null; @if.bcb = 0;
                @if.bcc = null; @if.bcd = 0;
                @if.bce = null; @if.bcf = 0;
                @if.bcg = null; @if.bch = 0;
                @if.bci = null; @if.bcj = 0;
                @if.bck = null; @if.bcl = 0;
                @if.bcm = null; @if.bcn = 0;
                @if.bco = null; @if.bcp = 0;
                @if.bcq = null; @if.bcr = 0;
                @if.bcs = null; @if.bct = 0;
                @if.bcu = null; @if.bcv = 0;
                @if.bcw = null; @if.bcx = 0;
                @if.bcy = null; @if.bcz = 0;
                @if.bda = null; @if.bdb = 0;
                @if.bdc = null; @if.bdd = 0;
                @if.bde = null; @if.bdf = 0;
                @if.bdg = null; @if.bdh = 0;
                @if.bdi = null; @if.bdj = 0;
                @if.bdk = null; @if.bdl = 0;
                @if.bdm = null; @if.bdn = 0;
                @if.bdo = null; @if.bdp = 0;
                @if.bdq = null; @if.bdr = 0;
                #endregion
                #endregion
                if (!(_MF_PERFORM_346_146(ref @if))) {
                    // RESUME
                }
                // End if for PERFORM UNTIL
            }
            finally {
                Control.ProgramExit(@in);
            
            }
            // The result is whatever baj last held: for example 8 after the table overflow in
            // 346_117, or 1 from 346_68.
            return baj;
            // EXIT PROGRAM
        }
    }
}
