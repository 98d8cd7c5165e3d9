/*
 * Compares the key stream coming back from a sort file against a second key stream and reports
 * keys found on only one side, then prints a series of formatted statistics. The second stream is
 * read from a compare file when byte 468 is nonzero; otherwise it is generated by stepping the
 * 8-byte key at 32 by bad up to bac. _MF_PERFORM_346_125 sets up names, mode and message codes and
 * then calls _MF_PERFORM_346_127, which opens the sort, runs the merge in _MF_PERFORM_346_128 and
 * deletes the work files. Every method works on the shared working-storage array through the local
 * mf. Each report call is preceded by writing a two-byte message code into 2898-2899.
 */
using System;
using System.CodeDom.Compiler;

using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;

#region RBLDSUB
namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub : global::QuabeVex.COBOL.Program.IObjectControl
    {    
        /// <summary>
        /// Reports statistics for one entry: it copies a 52-byte table entry into 14088, then
        /// formats several of its fields in turn. Each report loads the value into the 8-byte field
        /// at 4912, writes a two-byte code at 2898 and calls _MF_PERFORM_346_120.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_126(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            _MF_PERFORM_346_20(ref _MF_LCDATA);
            // The 32-bit value at 404 indexes a table of 52-byte entries in bcm starting at bcn,
            // so a value of 2 copies bytes bcn+104 to bcn+155 into 14088.
            global::System.Buffer.BlockCopy(_MF_LCDATA.bcm, _MF_LCDATA.bcn + (int)(Comp5.Load32bitU(mf, 40+364+0, 4)+1-1)*(52+0), mf, 40+14048+0, 52);
            _MF_PERFORM_346_59(ref _MF_LCDATA);
            // Passes the same index to _MF_PERFORM_346_96 through the 4-byte field at 4932.
            global::System.Buffer.BlockCopy(mf, 40+364+0, mf, 4932+0, 4);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 165, 2);
            _MF_PERFORM_346_96(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 167, 2);
            _MF_PERFORM_346_55(ref _MF_LCDATA);
            // 32-bit counters are widened to 64 bits before being stored at 4912, because
            // _MF_PERFORM_346_120 always reads 8 bytes there.
            Comp5.Store64bit((long)Comp5.Load32bitU(mf, 40+14096+0, 4), mf, 4912+0);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 169, 2);
            _MF_PERFORM_346_120(ref _MF_LCDATA);
            global::System.Buffer.BlockCopy(mf, 40+14048+0, mf, 4912+0, 8);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 171, 2);
            _MF_PERFORM_346_120(ref _MF_LCDATA);
            global::System.Buffer.BlockCopy(mf, 40+14056+0, mf, 4912+0, 8);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 173, 2);
            _MF_PERFORM_346_120(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load32bitU(mf, 40+14092+0, 4), mf, 4912+0);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 175, 2);
            _MF_PERFORM_346_120(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load32bitU(mf, 40+14088+0, 4), mf, 4912+0);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 177, 2);
            _MF_PERFORM_346_120(ref _MF_LCDATA);
            global::System.Buffer.BlockCopy(mf, 40+14064+0, mf, 4912+0, 8);
            // Replaces the value just copied from 14104 with its unsigned quotient by the 64-bit
            // value at 14088, truncated, so 1000 over 8 reports 125; when the divisor is zero, the
            // undivided value is reported.
            if (Comp5.Load64bitU(mf, 40+14048+0, 8) > 0)
            {

                ulong wk_num1 = Comp5.Load64bitU(mf, 4912+0, 8);
                ulong wk_num2 = Comp5.Load64bitU(mf, 40+14048+0, 8);
                if (wk_num2 != 0)
                {
                    Comp5.Store64bit((long)(wk_num1 / wk_num2), mf, 4912+0);
                }
            }

            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 179, 2);
            _MF_PERFORM_346_120(ref _MF_LCDATA);
            // These extra lines are printed only when bit 32 or bit 64 of byte 2572 is set.
            if ((mf[40+2532+0] & 96) != 0)
            {
                Comp5.Store64bit((long)Comp5.Load32bitU(mf, 40+14084+0, 4), mf, 4912+0);
                Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 181, 2);
                _MF_PERFORM_346_120(ref _MF_LCDATA);
                // The reported limit depends on byte 9 of the bbs entry: 4294967295 for 4, 8 or
                // 12, and 65535 for any other value.
                if ((_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 4 || (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 8 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 12)))
                    Comp5.Store64bit(4294967295L, mf, 4912+0);
                else
                    Comp5.Store64bit(65535L, mf, 4912+0);
                Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 183, 2);
                _MF_PERFORM_346_120(ref _MF_LCDATA);
            }

            // Bits 2, 4 and 1 of byte 2573 each enable one report through _MF_PERFORM_346_133,
            // which takes its 4-byte value from 4928.
            if ((mf[40+2533+0] & 2) != 0)
            {
                global::System.Buffer.BlockCopy(mf, 40+14072+0, mf, 4928+0, 4);
                Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 185, 2);
                _MF_PERFORM_346_133(ref _MF_LCDATA);
            }

            if ((mf[40+2533+0] & 4) != 0)
            {
                global::System.Buffer.BlockCopy(mf, 40+14076+0, mf, 4928+0, 4);
                Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 187, 2);
                _MF_PERFORM_346_133(ref _MF_LCDATA);
            }

            if ((mf[40+2533+0] & 1) != 0)
            {
                global::System.Buffer.BlockCopy(mf, 40+14080+0, mf, 4928+0, 4);
                Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 189, 2);
                _MF_PERFORM_346_133(ref _MF_LCDATA);
            }

        }
    
        /// <summary>
        /// Formats the 64-bit value at 4912 into an 18-character numeric-edited field at 4696 and
        /// passes its address in 2914 to _MF_PERFORM_346_134, which reports it under the code
        /// already set at 2898.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_120(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            // The remainder by 10^18 keeps at most 18 digits, so a value of 10^18 + 5 is shown as
            // 5.
            Edited.Store64bitNumericEdited((long)Comp5.Load64bitU(mf, 4912+0, 8)%1000000000000000000L, mf, 4696+0, 18, _MF_LITBLOCK, 191, 3, _MF_LITBLOCK, 58);
            Comp5.Store64bit(Reference.GetPointer64(mf, 4696+0, 0, this), mf, 2914+0);
            _MF_PERFORM_346_134(ref _MF_LCDATA);
        }
    
        /// <summary>
        /// Reads the next record from the sort file into the key at 48 and handles its status byte
        /// at 33624.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_129(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            // bak is set to 16 in _MF_PERFORM_346_127 and cleared when end of input is reached;
            // this exception is caught there so the sort is still closed.
            if (16 == bak)
                throw new COBOLSortAbortException();
            CallSortFile(245, ref _MF_LCDATA);
            // Status bytes above 50 throw. A status of 49 ends this side, and a status below 49
            // goes to _MF_PERFORM_346_71; a status of exactly 50 takes neither path.
            if (50 < mf[33624+0])
                throw new COBOLFileHandlingException(mf, 33624+0);
            if (49 >= mf[33624+0])
            {
                // End of input adds 1 to the side counter at 467 and stores a very large key at
                // 48, so in the merge loop this side now compares greater and is not advanced
                // again.
                if (49 == mf[33624+0])
                {
                    _MF_FIELD_1 = 0;
                    bak = (short)0;
                    mf[467+0] = (byte)(mf[467+0] + 1);
                    Comp5.Store64bit(72057594037927935L, mf, 48+0);
                }
                else
                {
                    _MF_PERFORM_346_71(ref _MF_LCDATA);
                }
            }
        }
    
        /// <summary>
        /// Fetches the next key on the second side at 32, either from the compare file or by
        /// stepping it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_130(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            // In file mode the status at 33408 is handled like the sort status, but end of input
            // adds 2 to 467, so 467 reaches 3 only after both sides have ended.
            if (0 != mf[468+0])
            {
                CallCompareFile(245, ref _MF_LCDATA);
                if (50 < mf[33408+0])
                    throw new COBOLFileHandlingException(mf, 33408+0);
                if (49 >= mf[33408+0])
                {
                    if (49 == mf[33408+0])
                    {
                        mf[467+0] = (byte)(mf[467+0] + 2);
                        Comp5.Store64bit(72057594037927935L, mf, 32+0);
                    }
                }
            }
            else
            {
                // In generated mode the key advances by bad and this side ends once it reaches
                // bac: with bad 1 and bac 5, a key of 4 becomes 5, which is replaced by the large
                // end key instead of being compared.
                Comp5.Store64bit((long)Comp5.Load64bitU(mf, 32+0, 8) + bad, mf, 32+0);
                if (Comp5.Load64bitU(mf, 32+0, 8) >= bac)
                {
                    mf[467+0] = (byte)(mf[467+0] + 2);
                    Comp5.Store64bit(72057594037927935L, mf, 32+0);
                }
                // Resets the 4 bytes after the key, which the merge compares against the 4 bytes
                // at 56 when the keys match.
                Alphanumeric.CopyBlock(mf, 40+0, _MF_LITBLOCK, 31, 4);
            }
        }
    
        /// <summary>
        /// Reports a key found only on the second side, under the message code held in the 32-bit
        /// field at 452.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_132(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            uint tempIntegerField;
            tempIntegerField = Comp5.Load32bitU(mf, 452+0, 4);
            // The code is written big-endian, with the high byte at 2898 and the low byte at 2899,
            // so 72 becomes bytes 0 and 72.
            mf[40+2859+0] = (byte)((ushort)(tempIntegerField));
            mf[40+2858+0] = (byte)((ushort)(tempIntegerField) >> 8);
            global::System.Buffer.BlockCopy(mf, 32+0, mf, 4912+0, 8);
            _MF_PERFORM_346_73(ref _MF_LCDATA);
            return;
        }
    
        /// <summary>
        /// Reports a key found only in the sort output, using the code held at 448 and the key at
        /// 48.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_131(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            uint tempIntegerField;
            tempIntegerField = Comp5.Load32bitU(mf, 448+0, 4);
            mf[40+2859+0] = (byte)((ushort)(tempIntegerField));
            mf[40+2858+0] = (byte)((ushort)(tempIntegerField) >> 8);
            global::System.Buffer.BlockCopy(mf, 48+0, mf, 4912+0, 8);
            _MF_PERFORM_346_73(ref _MF_LCDATA);
            return;
        }
    
        /// <summary>
        /// Merges the two ascending key streams. Unmatched sort keys are counted at 396 and
        /// unmatched second-side keys at 400, and a nonzero count is reported once the loop ends.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_128(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            azb = 0;
            azc = 0;
            // In file mode the compare file is opened with 32104 as its name and 32 as its record
            // area; a status above 50 aborts the merge.
            if (mf[468+0] != 0)
            {
                mf[33408+0+(28)] = (byte)0;
                Comp5.Store64bit(Reference.GetPointer64(mf, 32104+0, 0, this), mf, 33408+0+(168));
                Comp5.Store64bit(Reference.GetPointer64(mf, 32+0, 0, this), mf, 33408+0+(160));
                CallCompareFile(0, ref _MF_LCDATA);
                if (50 < mf[33408+0])
                    throw new COBOLFileHandlingException(mf, 33408+0);
            }
            else
            {
                // In generated mode the starting key is loaded from an 8-byte literal instead.
                Alphanumeric.CopyBlock(mf, 32+0, _MF_LITBLOCK, 15, 8);
            }

            // The side counter and both mismatch counts must be reset before the first reads,
            // because the reads may immediately update them.
            mf[467+0] = 0;
            Alphanumeric.CopyBlock(mf, 396+0, _MF_LITBLOCK, 31, 4);
            Alphanumeric.CopyBlock(mf, 400+0, _MF_LITBLOCK, 31, 4);
            // Both sides are read once before the loop so that the keys at 48 and 32 hold their
            // first values.
            _MF_PERFORM_346_129(ref _MF_LCDATA);
            _MF_PERFORM_346_130(ref _MF_LCDATA);
            while (true)
            {
                if (mf[467+0] == 3)
                {
                    break;
                }

                // Equal keys are a match; both sides advance. If the 4 bytes that follow each key
                // differ, the key is reported under code literal 194.
                if (Comp5.Load64bitU(mf, 48+0, 8) == Comp5.Load64bitU(mf, 32+0, 8))
                {
                    if (Comp5.Load32bitU(mf, 56+0, 4) != Comp5.Load32bitU(mf, 40+0, 4))
                    {
                        Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 194, 2);
                        global::System.Buffer.BlockCopy(mf, 48+0, mf, 4912+0, 8);
                        _MF_PERFORM_346_73(ref _MF_LCDATA);
                    }

                    _MF_PERFORM_346_129(ref _MF_LCDATA);
                    _MF_PERFORM_346_130(ref _MF_LCDATA);
                }
                else if (Comp5.Load64bitU(mf, 48+0, 8) < Comp5.Load64bitU(mf, 32+0, 8))
                {
                    // A lower sort key exists only in the sort output. It is reported only when
                    // flag byte 26 of the bbo entry is set, but it is always counted, and byte 3
                    // of that entry is set to 1.
                    if (0 != _MF_LCDATA.bbo[_MF_LCDATA.bbp + 26])
                    {
                        _MF_PERFORM_346_131(ref _MF_LCDATA);
                    }

                    Comp5.Store32bit((int)Comp5.Load32bitU(mf, 396+0, 4) + 1, mf, 396+0);
                    _MF_PERFORM_346_129(ref _MF_LCDATA);
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                }
                else
                {
                    // A lower second-side key exists only on that side; it is reported under the
                    // same flag and counted at 400.
                    if (0 != _MF_LCDATA.bbo[_MF_LCDATA.bbp + 26])
                    {
                        _MF_PERFORM_346_132(ref _MF_LCDATA);
                    }

                    Comp5.Store32bit((int)Comp5.Load32bitU(mf, 400+0, 4) + 1, mf, 400+0);
                    _MF_PERFORM_346_130(ref _MF_LCDATA);
                }
            }

            // Closes the compare file with operation 128, which is only needed in file mode.
            if (mf[468+0] != 0)
            {
                CallCompareFile(128, ref _MF_LCDATA);
                if (50 < mf[33408+0])
                    throw new COBOLFileHandlingException(mf, 33408+0);
            }

            // The summary code is the detail code plus one: 448 holds 70 from _MF_PERFORM_346_125,
            // so the count at 396 is reported under code 71.
            if (Comp5.Load32bitU(mf, 396+0, 4) != 0)
            {
                uint tempIntegerField;
                tempIntegerField = Comp5.Load32bitU(mf, 448+0, 4);
                mf[40+2859+0] = (byte)((ushort)(tempIntegerField));
                mf[40+2858+0] = (byte)((ushort)(tempIntegerField) >> 8);
                int tempIntegerField2;
                // The two bytes are reassembled big-endian before the increment, so 0 and 70 give
                // 70, and the result 71 is written back the same way.
                tempIntegerField2 = mf[40+2858];
                tempIntegerField2 = tempIntegerField2 * 256;
                tempIntegerField2 = tempIntegerField2 + mf[40+2859];
                tempIntegerField2 = tempIntegerField2 + (1);
                mf[40+2859+0] = (byte)((ushort)(tempIntegerField2));
                mf[40+2858+0] = (byte)((ushort)(tempIntegerField2) >> 8);
                // The count is passed to _MF_PERFORM_346_96 through the 4-byte field at 4932, as
                // in _MF_PERFORM_346_126.
                global::System.Buffer.BlockCopy(mf, 396+0, mf, 4932+0, 4);
                _MF_PERFORM_346_20(ref _MF_LCDATA);
                _MF_PERFORM_346_96(ref _MF_LCDATA);
            }

            // The same summary is made for second-side-only keys, using 452 (72) to give code 73.
            if (Comp5.Load32bitU(mf, 400+0, 4) != 0)
            {
                uint tempIntegerField3;
                tempIntegerField3 = Comp5.Load32bitU(mf, 452+0, 4);
                mf[40+2859+0] = (byte)((ushort)(tempIntegerField3));
                mf[40+2858+0] = (byte)((ushort)(tempIntegerField3) >> 8);
                int tempIntegerField4;
                tempIntegerField4 = mf[40+2858];
                tempIntegerField4 = tempIntegerField4 * 256;
                tempIntegerField4 = tempIntegerField4 + mf[40+2859];
                tempIntegerField4 = tempIntegerField4 + (1);
                mf[40+2859+0] = (byte)((ushort)(tempIntegerField4));
                mf[40+2858+0] = (byte)((ushort)(tempIntegerField4) >> 8);
                global::System.Buffer.BlockCopy(mf, 400+0, mf, 4932+0, 4);
                _MF_PERFORM_346_20(ref _MF_LCDATA);
                _MF_PERFORM_346_96(ref _MF_LCDATA);
            }

        }
    
        /// <summary>
        /// Runs the sort and the merge, then deletes the work files named at 31832 and, in file
        /// mode, at 32104.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_127(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            // When byte 489 is set, a header is reported under code literal 147 first.
            if (0 != mf[489+0])
            {
                Alphanumeric.CopyBlock(mf, 2912+0, _MF_LITBLOCK, 147, 2);
                _MF_PERFORM_346_20(ref _MF_LCDATA);
                _MF_PERFORM_346_53(ref _MF_LCDATA);
            }

            // Sets up the sort control block at 33624, which holds the name at 32376 and uses 48
            // as its record area; a second block at 33192 uses the name at 31832 and 16 as its
            // record area.
            Alphanumeric.CopyBlock(mf, 32376+0, _MF_LITBLOCK, 196, 5);
            Comp5.Store64bit(Reference.GetPointer64(mf, 32376+0, 0, this), mf, 33624+0+(168));
            Comp5.Store64bit(Reference.GetPointer64(mf, 48+0, 0, this), mf, 33624+0+(160));
            bak = (short)0;
            _MF_FIELD_1 = 0;
            // This 8-byte buffer holds the address of the block at 33192, and the sort block
            // stores the buffer's address at offset 200.
            byte[] mfdow_rbldsub92_p1 = new byte[8];
            Comp5.Store64bit(Reference.GetPointer64(mf, 31832+0, 0, this), mf, 33192+0+(168));
            Comp5.Store64bit(Reference.GetPointer64(mf, 16+0, 0, this), mf, 33192+0+(160));
            Comp5.Store64bit(Reference.GetPointer64(mf, 33192+0, 0, this), mfdow_rbldsub92_p1, 0);
            mf[33624+0+(64)] = (byte)1;
            mf[33624+0+(65)] = (byte)0;
            CompX.Store32bitU(0, mf, 33624+0+(192), 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LITBLOCK, 241, 0, this), mf, 33624+0+(176));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LITBLOCK, 201, 0, this), mf, 33624+0+(184));
            Comp5.Store64bit(Reference.GetPointer64(mfdow_rbldsub92_p1, 0, 0, this), mf, 33624+0+(200));
            // _MF_FIELD_1 becomes 8 only after the open call with operation 1 returns; reaching
            // end of input in _MF_PERFORM_346_129 sets it back to 0.
            try
            {
                CallSortFile(1, ref _MF_LCDATA);
                _MF_FIELD_1 = 8;
                if (50 < mf[33624+0])
                    throw new COBOLFileHandlingException(mf, 33624+0);
                _MF_PERFORM_346_128(ref _MF_LCDATA);
                CallSortFile(136, ref _MF_LCDATA);
                // Only the buffer's address is held in mf, so it is kept reachable until the sort
                // has been closed.
                GC.KeepAlive(mfdow_rbldsub92_p1);
            }
            catch (COBOLSortAbortException)
            {
                // The sort is closed with operation 136 on both the normal and the aborted path.
                CallSortFile(136, ref _MF_LCDATA);
            }

            // bak ends as 0 only when the sort status is 48 and _MF_FIELD_1 is not 8; otherwise it
            // is 16.
            if (48 != mf[33624+0])
                bak = (short)16;
            else if (8 != _MF_FIELD_1)
                bak = (short)0;
            else
                bak = (short)16;
            // Both blocks are checked after the close, so a failure still throws before the work
            // files are deleted.
            if (50 < mf[33192+0])
                throw new COBOLFileHandlingException(mf, 33192+0);
            if (50 < mf[33624+0])
                throw new COBOLFileHandlingException(mf, 33624+0);
            // The result of each delete is stored in baj and not checked here.
            baj = FileAPI.CBL_DELETE_FILE(new Reference(mf, 31832+0, 265, -1744830464));
            if (mf[468+0] != 0)
            {
                baj = FileAPI.CBL_DELETE_FILE(new Reference(mf, 32104+0, 265, -1744830464));
            }

        }
    
        /// <summary>
        /// Entry point for the check. It chooses the mode, copies both names into their work
        /// fields, sets the detail codes 70 and 72, and runs _MF_PERFORM_346_127.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_125(ref rbldsub._MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] mf = _MF_WSBLOCK;
            // Byte 9 of the bbs entry equal to 8, 16 or 9 selects file mode: the name at 30584
            // becomes the compare file name and byte 468 is set.
            if (8 == _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] || (16 == _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] || 9 == _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9]))
            {
                Alphanumeric.MoveAlphaToAlpha(mf, 30584+0, mf, 32104+0, 256, 265);
                mf[468+0] = (byte)1;
            }
            else
            {
                mf[468+0] = (byte)0;
            }

            Alphanumeric.MoveAlphaToAlpha(mf, 31096+0, mf, 31832+0, 256, 265);
            // These codes must be stored before _MF_PERFORM_346_127 runs, because both the detail
            // and the summary reports read them.
            Comp5.Store32bit(72, mf, 452+0);
            Comp5.Store32bit(70, mf, 448+0);
            Alphanumeric.CopyBlock(mf, 40+2858+0, _MF_LITBLOCK, 273, 2);
            _MF_PERFORM_346_127(ref _MF_LCDATA);
            // Both 256-byte source names are filled with spaces after the run, so a later call
            // starts without the old names.
            Alphanumeric.InitBlock(mf, 31096+0, (byte)32, 256);
            Alphanumeric.InitBlock(mf, 30584+0, (byte)32, 256);
        }
    }
}
#endregion
