/*
 * Walks numbered ranges of steps and, in each step, compares two byte keys, counting how often
 * they differ; it also drives a progress count and fills two call blocks. All methods share the
 * byte array _MF_WSBLOCK, read at fixed offsets, and the ref struct _MF_LCDATA, whose array and
 * offset pairs locate other blocks. _MF_PERFORM_346_7 walks ranges whose start and end sit at
 * bytes 496 and 500, and calls _MF_PERFORM_346_78. That method steps the counter at 404 through
 * one range and, at each step, runs _MF_PERFORM_346_82 or _83. In every shown caller, a true
 * result from a bool method makes the caller return true at once, so true unwinds the whole chain.
 */
using System;
using QuabeVex.COBOL.Program;
#pragma warning disable 162
#pragma warning disable 108


namespace QuabeVex.COBOL.FileHandler {

    public partial class rbldsub : global::QuabeVex.COBOL.Program.IObjectControl {

        /// <summary>
        /// Saves or fills the key area for one step, and returns true only when _MF_PERFORM_346_102
        /// does. With byte 470 clear, the 52-byte slot chosen by the index at 432 is either copied
        /// from 14088 or zeroed, depending on whether byte 467 has reached 2. With 470 set, a
        /// CallCompareFile call with code 245 runs and the key bytes are copied out to bbs. On both
        /// paths, byte 467 equal to 2 at the end fills the key area with 255 bytes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_90(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Byte 470 is set by _MF_PERFORM_346_82 only when that method takes its pointer-table
            // branch, so here it selects between the slot path and the CallCompareFile path.
            if (_MF_WSBLOCK[470] == 0) {
                if (_MF_PERFORM_346_102(ref _MF_LCDATA)) {
                    return true;
                }
                // The slot offset is the index times 52; for example, 3 at 432 puts the slot at
                // bcn + 156. _MF_PERFORM_346_82 copies the step counter from 404 into 432, so each
                // step of a range in _MF_PERFORM_346_78 gets its own slot.
                if (_MF_WSBLOCK[467] >= 2) {
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 14088, _MF_LCDATA.bcm, _MF_LCDATA.bcn + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 432, 4) + 1 - 1) * 52, 52);
                }
                else {
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bcm, _MF_LCDATA.bcn + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 432, 4) + 1 - 1) * 52, (byte)0, 52);
                }
            }
            else  {
                {
                    // The status byte at 33408 is tested after the call. A value above 50 raises
                    // COBOLFileHandlingException. Exactly 49 adds 2 to byte 467 and stores a fixed
                    // 64-bit value at offset 32. The loop in _MF_PERFORM_346_82 stops once 467 is
                    // 3.
                    this.CallCompareFile(245, ref _MF_LCDATA);
                    if (50 < _MF_WSBLOCK[33408]) {
                        throw new QuabeVex.COBOL.Program.COBOLFileHandlingException(_MF_WSBLOCK, 33408);
                    }
                    if (49 >= _MF_WSBLOCK[33408] &&49 == _MF_WSBLOCK[33408]) {
                        _MF_WSBLOCK[467] = (byte)(_MF_WSBLOCK[467] + 2);
                        QuabeVex.COBOL.Program.Comp5.Store64bit(72057594037927935L, _MF_WSBLOCK, 32);
                    }
                }
                {
                    // The start in the key area comes from 440, the start in bbs past offset 128
                    // from 22308, and the length from 22312. _MF_PERFORM_346_70 copies out of the
                    // same bbs area using the same 22308 start and 22312 length. If the range runs
                    // past either array, Buffer.BlockCopy throws ArgumentException rather than
                    // copying part of it.
                    byte[] _MF_SRCBLK = _MF_WSBLOCK;
                    int _MF_SRCOFF = 14088;
                    int _MF_SRCIDX = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 440, 4) + 1 - 1;
                    byte[] _MF_TRGTBLK = _MF_LCDATA.bbs;
                    int _MF_TRGTOFF = _MF_LCDATA.bbt + 128;
                    int _MF_TRGTIDX = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22308, 4) + 1 - 1;
                    int _MF_LEN = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22312, 4);
                    global::System.Buffer.BlockCopy(_MF_SRCBLK, _MF_SRCOFF + _MF_SRCIDX, _MF_TRGTBLK, _MF_TRGTOFF + _MF_TRGTIDX, _MF_LEN);
                }
            }
            // With 467 at 2, the key area at 14088 is filled with 255 bytes over the length at
            // 440, before the caller compares it again.
            if (_MF_WSBLOCK[467] == 2) {
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 14088, (byte)255, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 440, 4));
            }
            return false;
        }

        /// <summary>
        /// Runs one step of a range. First it prepares the step, either through the pointer table
        /// and CallCompareFile or through _MF_PERFORM_346_45. Then it compares the key at 10008
        /// with the key at 14088, over the length at 440, until byte 467 is 3. Equal keys run both
        /// _MF_PERFORM_346_89 and _90. A greater key at 10008 adds to 396 and runs only _89. A
        /// smaller one runs only _90, and adds to 400 unless bbq byte 9 is 9. Each count that is
        /// nonzero at the end is passed on.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_82(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Cleared first, so that _MF_PERFORM_346_90 and the end of this method see 470 set
            // only when the branch below took the table path.
            _MF_WSBLOCK[470] = 0;
            global::QuabeVex.COBOL.Program.Reference _MF_REF;
            // Mask 96 tests two bits of byte 2572 together. Either bit set, with byte 490 clear,
            // selects the table path.
            if (_MF_WSBLOCK[490] == 0 && (_MF_WSBLOCK[2572] & 96) != 0) {
                _MF_WSBLOCK[470] = 1;
                // The counter at 456 rises before it is used, so its new value minus one indexes
                // the 8-byte pointer table at 5888. For example, 456 holding 0 becomes 1 and reads
                // the entry at 5888 itself.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 456, 4) + 1, _MF_WSBLOCK, 456);
                _MF_REF = global::QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 5888 + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 456, 4) - 1) * 8, 8), 0, this);
                _MF_LCDATA.bdk = _MF_REF.Bytes;
                _MF_LCDATA.bdl = _MF_REF.Index;
                // 256 bytes from the referenced area fill the 265-byte field at 32104. The address
                // of that same field is later stored in the call block at offset 168.
                global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bdk, _MF_LCDATA.bdl, _MF_WSBLOCK, 32104, 256, 265);
                // bdm and bdn now name the block at 33408, whose first byte is the status tested
                // after each CallCompareFile call here.
                _MF_LCDATA.bdm = _MF_WSBLOCK;
                _MF_LCDATA.bdn = 33408;
                global::System.Buffer.BlockCopy(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 272, _MF_LCDATA.bdm, _MF_LCDATA.bdn + 96, 4);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 14088, 0, this), _MF_LCDATA.bdm, _MF_LCDATA.bdn + 160);
                _MF_WSBLOCK[33408 + 28] = 0;
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 32104, 0, this), _MF_WSBLOCK, 33408 + 168);
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 32, 0, this), _MF_WSBLOCK, 33408 + 160);
                this.CallCompareFile(0, ref _MF_LCDATA);
                if (50 < _MF_WSBLOCK[33408]) {
                    throw new QuabeVex.COBOL.Program.COBOLFileHandlingException(_MF_WSBLOCK, 33408);
                }
            }
            else {
                // Each _MF_PERFORM_346_45 call in these methods is preceded by its own 2-byte
                // literal at 2560.
                global::System.Buffer.BlockCopy(_MF_LITBLOCK, 319, _MF_WSBLOCK, 2560, 2);
                if (_MF_PERFORM_346_45(ref _MF_LCDATA)) {
                    return true;
                }
            }
            // Both paths join here. bbs gets the address of the key area at offset 160, and 404 is
            // copied into 432 so that _MF_PERFORM_346_90 picks this step's 52-byte slot.
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 14088, 0, this), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 160);
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 404, _MF_WSBLOCK, 432, 4);
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 341, 2);
            if (_MF_WSBLOCK[489] != 0) {
                _MF_PERFORM_346_85(ref _MF_LCDATA);
            }
            // Byte 467, the two counts at 396 and 400, and azb and azc restart for every step. The
            // counts restart from the same 4-byte literal, and _MF_PERFORM_346_71 raises azb and
            // azc.
            _MF_WSBLOCK[467] = 0;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 396, _MF_LITBLOCK, 31, 4);
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 400, _MF_LITBLOCK, 31, 4);
            azb = 0UL;
            azc = 0UL;
            _MF_PERFORM_346_86(ref _MF_LCDATA);
            // The length at 424 goes to both 444 and 440. The value at 440 then bounds every key
            // compare and the 255 fill.
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 424, _MF_WSBLOCK, 444, 4);
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 424, _MF_WSBLOCK, 440, 4);
            // _MF_PERFORM_346_89 and _90 each run once before the loop. A true result from either
            // skips the loop and returns true.
            if (!_MF_PERFORM_346_89(ref _MF_LCDATA) && !_MF_PERFORM_346_90(ref _MF_LCDATA)) {
                while (true) {
                    if (_MF_WSBLOCK[467] == 3) {
                        break;
                    }
                    // The keys are compared byte for byte over the length at 440, and the sign of
                    // the result picks the branch.
                    if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10008, _MF_WSBLOCK, 14088, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 440, 4)) == 0) {
                        // && binds tighter than ||. So _MF_PERFORM_346_91 runs only when bbq byte
                        // 9 is not 9, and _MF_PERFORM_346_89 runs whenever the method has not
                        // already returned.
                        if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] != 9 && _MF_PERFORM_346_91(ref _MF_LCDATA) || _MF_PERFORM_346_89(ref _MF_LCDATA)) {
                            return true;
                        }
                        // With neither bit of mask 96 set, the keys are compared again after
                        // _MF_PERFORM_346_89 has run. The listing below runs only if they still
                        // match and byte 2128 is 48.
                        if ((_MF_WSBLOCK[2572] & 96) == 0) {
                            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10008, _MF_WSBLOCK, 14088, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 440, 4)) == 0 && _MF_WSBLOCK[2128] == 48) {
                                _MF_PERFORM_346_92(ref _MF_LCDATA);
                                _MF_PERFORM_346_20(ref _MF_LCDATA);
                                // 4920 is first set from an 8-byte literal, so any bytes the copy
                                // below does not reach keep that value.
                                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 4920, _MF_LITBLOCK, 15, 8);
                                {
                                    byte[] _MF_SRCBLK = _MF_LCDATA.bck;
                                    int _MF_SRCOFF = _MF_LCDATA.bcl;
                                    int _MF_SRCIDX = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22296, 4) + 1 - 1;
                                    byte[] _MF_TRGTBLK = _MF_WSBLOCK;
                                    int _MF_TRGTOFF = 4920;
                                    int _MF_TRGTIDX = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22308, 4) + 1 - 1;
                                    int _MF_LEN = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22312, 4);
                                    global::System.Buffer.BlockCopy(_MF_SRCBLK, _MF_SRCOFF + _MF_SRCIDX, _MF_TRGTBLK, _MF_TRGTOFF + _MF_TRGTIDX, _MF_LEN);
                                }
                                {
                                    // Reads the 8 bytes at 4920 high byte first into the 64-bit
                                    // field at 4912. The first byte seeds the total, and each of
                                    // the next seven shifts it left by 8. For example, 00 00 00 00
                                    // 00 00 01 02 gives 1 × 256 + 2 = 258.
                                    byte[] _MF_WRKBLK = _MF_WSBLOCK;
                                    int _MF_WRKOFF = 4920;
                                    byte[] _MF_SRCBLK = _MF_WRKBLK;
                                    int _MF_SRCIDX = _MF_WRKOFF + 7;
                                    long _MF_R = (int)_MF_SRCBLK[_MF_WRKOFF];
                                    do {
                                        long _MF_V = _MF_R * 256l;
                                        byte[] _MF_AUX = _MF_SRCBLK;
                                        _MF_WRKOFF = _MF_WRKOFF + 1;
                                        _MF_R = _MF_V + _MF_AUX[_MF_WRKOFF];
                                    }
                                    while (_MF_WRKOFF != _MF_SRCIDX);
                                    QuabeVex.COBOL.Program.Comp5.Store64bit(_MF_R, _MF_WSBLOCK, 4912);
                                }
                                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 359, 2);
                                _MF_PERFORM_346_73(ref _MF_LCDATA);
                                _MF_PERFORM_346_20(ref _MF_LCDATA);
                                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 361, 2);
                                _MF_PERFORM_346_53(ref _MF_LCDATA);
                                QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 4936);
                                // Writes the key from bck one byte at a time, for the length at
                                // 440, counting from 1 in 4936. A byte below 32 is written as ?
                                // instead of itself.
                                while (true) {
                                    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 4936, 4) > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 440, 4)) {
                                        break;
                                    }
                                    if (_MF_LCDATA.bck[_MF_LCDATA.bcl + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 4936, 4) - 1] < 32) {
                                        global::QuabeVex.COBOL.Program.ConsoleIO.Write("?");
                                    }
                                    else {
                                        global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_LCDATA.bck, _MF_LCDATA.bcl + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 4936, 4) - 1, 1, this);
                                    }
                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 4936, 4) + 1, _MF_WSBLOCK, 4936);
                                }
                                // Byte 3 of bbo is set after a listed match, after a count at 396
                                // and after a count at 400.
                                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                            }
                        }
                        if (_MF_PERFORM_346_90(ref _MF_LCDATA)) {
                            return true;
                        }
                    }
                    else {
                        // 4949 is cleared so that only _MF_PERFORM_346_93 can set it. When it
                        // does, only _MF_PERFORM_346_89 runs and no count changes.
                        _MF_WSBLOCK[4949] = 0;
                        _MF_PERFORM_346_93(ref _MF_LCDATA);
                        if (_MF_WSBLOCK[4949] != 0) {
                            if (_MF_PERFORM_346_89(ref _MF_LCDATA)) {
                                return true;
                            }
                        }
                        else if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 10008, _MF_WSBLOCK, 14088, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 440, 4)) > 0) {
                            // Key at 10008 is greater: bbo byte 26 decides whether
                            // _MF_PERFORM_346_94 runs before 396 is raised.
                            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 26] != 0) {
                                _MF_PERFORM_346_94(ref _MF_LCDATA);
                            }
                            QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 396, 4) + 1, _MF_WSBLOCK, 396);
                            if (_MF_PERFORM_346_89(ref _MF_LCDATA)) {
                                return true;
                            }
                            _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                        }
                        else {
                            // Key at 10008 is smaller: when bbq byte 9 is 9, nothing is counted or
                            // flagged, but _MF_PERFORM_346_90 still runs.
                            if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] != 9) {
                                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 26] != 0) {
                                    _MF_PERFORM_346_95(ref _MF_LCDATA);
                                }
                                QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 400, 4) + 1, _MF_WSBLOCK, 400);
                                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                            }
                            if (_MF_PERFORM_346_90(ref _MF_LCDATA)) {
                                return true;
                            }
                        }
                    }
                }
                // A step that took the table path makes two more CallCompareFile calls after the
                // loop, with codes 128 and 248. Between them, the address of the field at 32104 is
                // stored at offset 168 again.
                if (_MF_WSBLOCK[470] != 0) {
                    this.CallCompareFile(128, ref _MF_LCDATA);
                    if (50 < _MF_WSBLOCK[33408]) {
                        throw new QuabeVex.COBOL.Program.COBOLFileHandlingException(_MF_WSBLOCK, 33408);
                    }
                    QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 32104, 0, this), _MF_WSBLOCK, 33408 + 168);
                    this.CallCompareFile(248, ref _MF_LCDATA);
                }
                // Each nonzero count is copied into 4932, with its own 2-byte code at 2898, before
                // _MF_PERFORM_346_20 and _96 run. A count of zero skips both calls.
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 396, 4) != 0) {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 363, 2);
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 396, _MF_WSBLOCK, 4932, 4);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    _MF_PERFORM_346_96(ref _MF_LCDATA);
                }
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 400, 4) != 0) {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2898, _MF_LITBLOCK, 365, 2);
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 400, _MF_WSBLOCK, 4932, 4);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                    _MF_PERFORM_346_96(ref _MF_LCDATA);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Steps the counter at 404 from the start at 496..499 up to, but not including, the end at
        /// 500..503, both read high byte first. For each step, bav on bbo chooses between
        /// _MF_PERFORM_346_82 and _83. For example, start 5 and end 8 give steps 5, 6 and 7, while
        /// a start equal to the end runs no step. After the loop _MF_PERFORM_346_84 runs. The first
        /// time bav holds with byte 494 clear, 1164 bytes from 14088 are copied to 30328.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_78(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The four bytes are combined high byte first. + binds tighter than <<, so each
            // partial sum is shifted as a whole.
            QuabeVex.COBOL.Program.Comp5.Store32bit((((_MF_WSBLOCK[496] << 8) + _MF_WSBLOCK[497] << 8) + _MF_WSBLOCK[498] << 8) + _MF_WSBLOCK[499], _MF_WSBLOCK, 404);
            while (true) {
                // The (uint) cast stops an end whose top byte is 128 or more from comparing as a
                // negative int.
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) >= (uint)((((_MF_WSBLOCK[500] << 8) + _MF_WSBLOCK[501] << 8) + _MF_WSBLOCK[502] << 8) + _MF_WSBLOCK[503])) {
                    break;
                }
                {
                    // Writes the low 16 bits of the step, high byte first, into bbs at offsets 60
                    // and 61; higher bits are dropped. For example, step 300 writes 01 2C.
                    uint _MF_V = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 404, 4);
                    byte[] _MF_WRKBLK = _MF_LCDATA.bbs;
                    int _MF_WRKOFF = _MF_LCDATA.bbt + 60;
                    int _MF_SRCIDX = _MF_WRKOFF + 2;
                    int _MF_R = (int)_MF_V;
                    do {
                        {
                            byte[] _MF_TGT = _MF_WRKBLK;
                            _MF_SRCIDX = _MF_SRCIDX - 1;
                            int _MF_TGTIDX = _MF_SRCIDX;
                            int _MF_V1 = _MF_R;
                            _MF_R = _MF_R >> 8;
                            _MF_TGT[_MF_TGTIDX] = (byte)_MF_V1;
                        }
                    }
                    while (_MF_SRCIDX != _MF_WRKOFF);
                }
                {
                    uint _MF_V2 = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 404, 4);
                    byte[] _MF_SRC = _MF_WSBLOCK;
                    int _MF_V1 = (int)_MF_V2;
                    _MF_SRC[2189] = (byte)_MF_V1;
                    _MF_SRC[2188] = (byte)(_MF_V1 >> 8);
                }
                {
                    // 2188..2189 ends up holding the step minus the start, kept to 16 bits. For
                    // example, start 5 and step 7 leave 00 02, so the first step of a range always
                    // leaves 00 00.
                    int _MF_V = (_MF_WSBLOCK[2188] << 8) + _MF_WSBLOCK[2189] - ((((_MF_WSBLOCK[496] << 8) + _MF_WSBLOCK[497] << 8) + _MF_WSBLOCK[498] << 8) + _MF_WSBLOCK[499]);
                    byte[] _MF_SRC = _MF_WSBLOCK;
                    int _MF_V1 = _MF_V;
                    _MF_SRC[2189] = (byte)_MF_V1;
                    _MF_SRC[2188] = (byte)(_MF_V1 >> 8);
                }
                // azb, azc and azw restart for every step before _MF_PERFORM_346_59 runs.
                azb = 0UL;
                azc = 0UL;
                azw = 0;
                _MF_PERFORM_346_59(ref _MF_LCDATA);
                // 2612 gets one 2-byte code for the first step of a range and another for the
                // later steps, before _MF_PERFORM_346_81 runs.
                if ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) == (((_MF_WSBLOCK[496] << 8) + _MF_WSBLOCK[497] << 8) + _MF_WSBLOCK[498] << 8) + _MF_WSBLOCK[499]) {
                    global::System.Buffer.BlockCopy(_MF_LITBLOCK, 325, _MF_WSBLOCK, 2612, 2);
                }
                else {
                    global::System.Buffer.BlockCopy(_MF_LITBLOCK, 367, _MF_WSBLOCK, 2612, 2);
                }
                if (_MF_PERFORM_346_81(ref _MF_LCDATA)) {
                    return true;
                }
                if (bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp)) {
                    if (_MF_PERFORM_346_82(ref _MF_LCDATA)) {
                        return true;
                    }
                }
                else if (_MF_PERFORM_346_83(ref _MF_LCDATA)) {
                    return true;
                }
                // The step rises only when neither call returned true, so a true result leaves 404
                // at the step that stopped.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 404, 4) + 1, _MF_WSBLOCK, 404);
            }
            if (!_MF_PERFORM_346_84(ref _MF_LCDATA)) {
                // Byte 494 is set before the copy, so the copy happens at most once while 494
                // stays set.
                if (bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp) && _MF_WSBLOCK[494] == 0) {
                    _MF_WSBLOCK[494] = 1;
                    global::System.Buffer.BlockCopy(_MF_LITBLOCK, 369, _MF_WSBLOCK, 2560, 2);
                    if (_MF_PERFORM_346_45(ref _MF_LCDATA)) {
                        return true;
                    }
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 14088, _MF_WSBLOCK, 30328, 1164);
                }
            }
            else  {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When bav holds and byte 490 is clear, runs _MF_PERFORM_346_77 and returns true if it
        /// does. Otherwise, or if it returns false, walks ranges. When bbo byte 27 is set,
        /// _MF_PERFORM_346_78 first steps one range. Then, while the start at 496 is below the
        /// limit at bci offsets 6 and 7, _64, _79 and _78 run in turn, and the end at 500 becomes
        /// the next start. _MF_PERFORM_346_80 runs last, only when 2610 matches a 2-byte literal.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (!(bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp)&& _MF_WSBLOCK[490] == 0) || !_MF_PERFORM_346_77(ref _MF_LCDATA)) {
                // The pointer-table counter at 456 restarts here from a 4-byte literal, and
                // _MF_PERFORM_346_82 adds one to it before each use.
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 456, _MF_LITBLOCK, 31, 4);
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] != 0) {
                    if (_MF_PERFORM_346_78(ref _MF_LCDATA)) {
                        return true;
                    }
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 500, _MF_WSBLOCK, 496, 4);
                }
                while (true) {
                    // The start is four bytes but the limit only two, both read high byte first.
                    // For example, bci bytes 01 00 give a limit of 256.
                    if ((uint)((((_MF_WSBLOCK[496] << 8) + _MF_WSBLOCK[497] << 8) + _MF_WSBLOCK[498] << 8) + _MF_WSBLOCK[499]) >= (uint)((_MF_LCDATA.bci[_MF_LCDATA.bcj + 6] << 8) + _MF_LCDATA.bci[_MF_LCDATA.bcj + 7]))
                         {
                        break;
                    }
                    if (_MF_PERFORM_346_64(ref _MF_LCDATA) || _MF_PERFORM_346_79(ref _MF_LCDATA) || _MF_PERFORM_346_78(ref _MF_LCDATA)) {
                        return true;
                    }
                    global::System.Buffer.BlockCopy(_MF_WSBLOCK, 500, _MF_WSBLOCK, 496, 4);
                }
                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 2610, _MF_LITBLOCK, 333, 2) != 0|| !_MF_PERFORM_346_80(ref _MF_LCDATA)) {
                    return false;
                }
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_72(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Byte 495 is set, and azy keeps the value azc has at this call. azc rises in each
            // _MF_PERFORM_346_71 call and is cleared per step in _MF_PERFORM_346_78 and _82.
            _MF_WSBLOCK[495] = 1;
            azy = azc;
            // Only when the index build follows (2615): a copy whose writes gave the keys (323,
            // from a file of format 9) keeps the index they made. Formats 1, 2, 3, 4, 12 and 15
            // keep their index in a file of its own, which begins again as the index of a file
            // of format 8 or 16 (in the file) does.
            if ((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 8 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 3 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 4 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 12 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 1 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 2 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 15 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 16) && _MF_LCDATA.bbs[_MF_LCDATA.bbt + 5] == 2 && !bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp) && _MF_WSBLOCK[2615] != 0) {
                global::System.Buffer.BlockCopy(_MF_LITBLOCK, 371, _MF_WSBLOCK, 2560, 2);
                if (_MF_PERFORM_346_45(ref _MF_LCDATA)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds one to azb and azc. When byte 489 is set and azb reaches the interval stored high
        /// byte first at bbo offsets 34..37, it shows azc and starts azb again. After a reset, an
        /// interval of 1000 shows at the 1000th call, the 2000th and so on; an interval of 0 never
        /// equals a count that starts at 1. bbo byte 10 and bav choose how it is shown: a console
        /// dot, a console total at the cursor, or a screen write.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_71(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            azc++;
            azb++;
            ulong _MF_V = azb;
            byte[] _MF_WRKBLK = _MF_LCDATA.bbo;
            int _MF_WRKOFF = _MF_LCDATA.bbp + 34;
            byte[] _MF_SRCBLK = _MF_WRKBLK;
            int _MF_SRCIDX = _MF_WRKOFF + 3;
            // Bytes 34..37 are folded high byte first into an int. The int is compared as uint, so
            // a top byte of 128 or more still gives a large positive interval.
            int _MF_R = (int)_MF_SRCBLK[_MF_WRKOFF];
            do {
                int _MF_V1 = _MF_R << 8;
                byte[] _MF_AUX = _MF_SRCBLK;
                _MF_WRKOFF = _MF_WRKOFF + 1;
                _MF_R = _MF_V1 + _MF_AUX[_MF_WRKOFF];
            }
            while (_MF_WRKOFF != _MF_SRCIDX);
            if ((long)(_MF_V) == (uint)_MF_R && _MF_WSBLOCK[489] != 0) {
                azb = 0UL;
                // Only ten digits fit. azc is taken modulo 10,000,000,000, so 12345678901 becomes
                // 2345678901, and it is edited into the 10 bytes at 368 with a picture from the
                // literal block.
                QuabeVex.COBOL.Program.Edited.Store64bitNumericEdited((long)azc % 10000000000L, _MF_WSBLOCK, 368, 10, _MF_LITBLOCK, 56, 2, _MF_LITBLOCK, 58);
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == 0) {
                    if (bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp)) {
                        // Byte 492 makes _MF_PERFORM_346_20 run once before the first dot.
                        // _MF_PERFORM_346_73 clears 492, so the next dot after it runs _20 again.
                        if (_MF_WSBLOCK[492] == 0) {
                            _MF_WSBLOCK[492] = 1;
                            _MF_PERFORM_346_20(ref _MF_LCDATA);
                        }
                        global::QuabeVex.COBOL.Program.ConsoleIO.Write(".");
                    }
                    else {
                        try {
                            // The cursor moves to the 2-byte position at 460 before the 10-byte
                            // total is written, and baj keeps the result of the call.
                            baj = global::QuabeVex.COBOL.Runtime.ScreenAPI.CBL_SET_CSR_POS(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 460, 2, -1744830464));
                        }
                        catch (global::System.NotImplementedException) {
                            // No screen window in this run unit: the call ends as on a screen,
                            // and the total is written where the console stands, after the
                            // heading or the total before it.
                            baj = 0;
                        }
                        global::QuabeVex.COBOL.Program.ConsoleIO.Write(_MF_WSBLOCK, 368, 10, this);
                    }
                }
                else {
                    // The second byte of the 2-byte screen position at 2624 is set to 47.
                    // CBL_WRITE_SCR_CHATTRS then writes the 10 characters at 368 with the 10
                    // attribute bytes at 2835, for the length at 2848.
                    _MF_WSBLOCK[2625] = 47;
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2848, _MF_LITBLOCK, 373, 2);
                    ayp = (ushort)global::QuabeVex.COBOL.Runtime.ScreenAPI.CBL_WRITE_SCR_CHATTRS(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 2624, 2, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 368, 10, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 2835, 10, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 2848, 2, 168017921));
                }
            }
        }

        /// <summary>
        /// Copies bytes of bbs, from offset 128 plus the start at 22308, into bck at the start held
        /// at 22296, for the length at 22312. It then puts a 2-byte literal at 2612, runs
        /// _MF_PERFORM_346_81 and returns its result.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_70(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] _MF_SRCBLK = _MF_LCDATA.bbs;
            int _MF_SRCOFF = _MF_LCDATA.bbt + 128;
            int _MF_SRCIDX = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22308, 4) + 1 - 1;
            byte[] _MF_TRGTBLK = _MF_LCDATA.bck;
            int _MF_TRGTOFF = _MF_LCDATA.bcl;
            int _MF_TRGTIDX = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22296, 4) + 1 - 1;
            int _MF_LEN = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 22312, 4);
            global::System.Buffer.BlockCopy(_MF_SRCBLK, _MF_SRCOFF + _MF_SRCIDX, _MF_TRGTBLK, _MF_TRGTOFF + _MF_TRGTIDX, _MF_LEN);
            global::System.Buffer.BlockCopy(_MF_LITBLOCK, 323, _MF_WSBLOCK, 2612, 2);
            if (!_MF_PERFORM_346_81(ref _MF_LCDATA)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless bbo byte 10 is zero, the same byte that selects the console over the
        /// screen in _MF_PERFORM_346_71. After _MF_PERFORM_346_97 runs, the value at 4940 is capped
        /// at 12. The address of 4800 plus that value is stored at 2914, so it never passes 4812;
        /// for example, 20 becomes 12 and gives 4812. Clearing byte 492 at the end makes the next
        /// progress dot run _MF_PERFORM_346_20 again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_73(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == 0) {
                _MF_PERFORM_346_97(ref _MF_LCDATA);
                if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 4940, 4) > 12) {
                    QuabeVex.COBOL.Program.Comp5.Store32bit(12, _MF_WSBLOCK, 4940);
                }
                {
                    byte[] _MF_SRC = _MF_WSBLOCK;
                    int _MF_SRCOFF = 4800;
                    int _MF_SRCIDX = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 4940, 4) + 1 - 1;
                    QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_SRC, _MF_SRCOFF + _MF_SRCIDX, 0, this), _MF_WSBLOCK, 2914);
                }
                _MF_PERFORM_346_20(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2912, _MF_LITBLOCK, 291, 2);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 2904, _MF_LITBLOCK, 291, 2);
                _MF_PERFORM_346_53(ref _MF_LCDATA);
                _MF_WSBLOCK[492] = 0;
            }
        }

        /// <summary>
        /// Copies the 4 bytes at bbq offset 88 to bdo offset 88 and to 514, and writes them as a
        /// 32-bit value into the block at 34272, offset 88. It then sets the 2-byte field at offset
        /// 62 to 1 and calls _MF_CALLFH_RECOVEREDFILE_00000B53 with code 243. _MF_PERFORM_346_142
        /// points bdo and bdp at that same block.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_143(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            global::System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, _MF_LCDATA.bdo, _MF_LCDATA.bdp + 88, 4);
            global::System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, _MF_WSBLOCK, 514, 4);
            QuabeVex.COBOL.Program.CompX.Store32bitU(((((uint)_MF_WSBLOCK[514] << 8) + _MF_WSBLOCK[515] << 8) + _MF_WSBLOCK[516] << 8) + _MF_WSBLOCK[517], _MF_WSBLOCK, 34272 + 88, 4);
            QuabeVex.COBOL.Program.CompX.Store32bitU(1u, _MF_WSBLOCK, 34272 + 62, 2);
            _MF_CALLFH_RECOVEREDFILE_00000B53(243, ref _MF_LCDATA);
        }

        /// <summary>
        /// Fills the block at 34272 and calls _MF_CALLFH_RECOVEREDFILE_00000B53 with code 1. Two
        /// 32-bit values are read high byte first from bbq offsets 92 and 96 into 504 and 508. They
        /// are then written back high byte first at block offsets 92 and 96. Byte 8 is set to 1 and
        /// byte 28 cleared, and addresses are stored at offsets 160 and 168, the latter naming the
        /// 11 literal bytes at 32920.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_142(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                byte[] _MF_SRCBLK = _MF_LCDATA.bbq;
                int _MF_SRCOFF = _MF_LCDATA.bbr + 92;
                byte[] _MF_WRKBLK = _MF_SRCBLK;
                int _MF_WRKOFF = _MF_SRCOFF + 3;
                // Four bytes are folded high byte first; for example, 00 00 01 00 gives 256.
                int _MF_R = (int)_MF_WRKBLK[_MF_SRCOFF];
                do {
                    int _MF_V = _MF_R << 8;
                    byte[] _MF_AUX = _MF_WRKBLK;
                    _MF_SRCOFF = _MF_SRCOFF + 1;
                    _MF_R = _MF_V + _MF_AUX[_MF_SRCOFF];
                }
                while (_MF_SRCOFF != _MF_WRKOFF);
                QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_R, _MF_WSBLOCK, 504);
            }
            {
                byte[] _MF_SRCBLK = _MF_LCDATA.bbq;
                int _MF_SRCOFF = _MF_LCDATA.bbr + 96;
                byte[] _MF_WRKBLK = _MF_SRCBLK;
                int _MF_WRKOFF = _MF_SRCOFF + 3;
                int _MF_R = (int)_MF_WRKBLK[_MF_SRCOFF];
                do {
                    int _MF_V = _MF_R << 8;
                    byte[] _MF_AUX = _MF_WRKBLK;
                    _MF_SRCOFF = _MF_SRCOFF + 1;
                    _MF_R = _MF_V + _MF_AUX[_MF_SRCOFF];
                }
                while (_MF_SRCOFF != _MF_WRKOFF);
                QuabeVex.COBOL.Program.Comp5.Store32bit(_MF_R, _MF_WSBLOCK, 508);
            }
            // bdo and bdp name the block at 34272 from here on, and _MF_PERFORM_346_143 also
            // writes through them.
            _MF_LCDATA.bdo = _MF_WSBLOCK;
            _MF_LCDATA.bdp = 34272;
            _MF_LCDATA.bdo[_MF_LCDATA.bdp + 8] = 1;
            {
                // Each value is written back four bytes long, filling from the last byte toward
                // the first, so the high byte lands first; for example, 258 gives 00 00 01 02.
                uint _MF_V = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 504, 4);
                byte[] _MF_WRKBLK = _MF_LCDATA.bdo;
                int _MF_WRKOFF = _MF_LCDATA.bdp + 92;
                int _MF_SRCIDX = _MF_WRKOFF + 4;
                uint _MF_R = _MF_V;
                do {
                    {
                        byte[] _MF_TGT = _MF_WRKBLK;
                        _MF_SRCIDX = _MF_SRCIDX - 1;
                        int _MF_TGTIDX = _MF_SRCIDX;
                        uint _MF_V1 = _MF_R;
                        _MF_R = _MF_R >> 8;
                        _MF_TGT[_MF_TGTIDX] = (byte)_MF_V1;
                    }
                }
                while (_MF_SRCIDX != _MF_WRKOFF);
            }
            {
                uint _MF_V = QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 508, 4);
                byte[] _MF_WRKBLK = _MF_LCDATA.bdo;
                int _MF_WRKOFF = _MF_LCDATA.bdp + 96;
                int _MF_SRCIDX = _MF_WRKOFF + 4;
                uint _MF_R = _MF_V;
                do {
                    {
                        byte[] _MF_TGT = _MF_WRKBLK;
                        _MF_SRCIDX = _MF_SRCIDX - 1;
                        int _MF_TGTIDX = _MF_SRCIDX;
                        uint _MF_V1 = _MF_R;
                        _MF_R = _MF_R >> 8;
                        _MF_TGT[_MF_TGTIDX] = (byte)_MF_V1;
                    }
                }
                while (_MF_SRCIDX != _MF_WRKOFF);
            }
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LCDATA.bbu, _MF_LCDATA.bbv, 0, this), _MF_LCDATA.bdo, _MF_LCDATA.bdp + 160);
            _MF_WSBLOCK[34272 + 28] = 0;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 32920, _MF_LITBLOCK, 375, 11);
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 32920, 0, this), _MF_WSBLOCK, 34272 + 168);
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_WSBLOCK, 0, 0, this), _MF_WSBLOCK, 34272 + 160);
            _MF_CALLFH_RECOVEREDFILE_00000B53(1, ref _MF_LCDATA);
        }
    }
}

#pragma warning restore 108
#pragma warning restore 162
