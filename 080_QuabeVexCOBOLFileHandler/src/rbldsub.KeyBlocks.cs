/*
 * Reads and writes counters, lengths, flags and key bytes kept at fixed offsets in _MF_WSBLOCK and
 * in the arrays reached through _MF_LCDATA; the methods pass their state mostly through those
 * offsets, not through parameters. _MF_PERFORM_346_77 steps a counter at offset 404 and hands
 * flagged entries to _MF_PERFORM_346_98, which builds key data and loops over entries, comparing
 * each key with the one before it. _MF_PERFORM_346_83 looks keys up in a sorted 8-byte table at
 * 22320 through the binary search in _MF_PERFORM_346_87. Unmatched keys go through
 * _MF_PERFORM_346_88 and _MF_PERFORM_346_113 into a 32768-byte buffer, which _MF_PERFORM_346_76
 * writes with CBL_WRITE_FILE. When a called method returns true, every caller shown here returns
 * true at once.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;

    public partial class rbldsub : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Shifts the total left one byte and adds the next byte, most significant first, so bytes
        /// 0x01 0x02 give 258.
        /// </summary>
        private static long LoadBigEndian(byte[] data, int offset, int length)
        {
            long value = 0;
            for (int i = 0; i < length; i++)
            {
                value = (value << 8) + data[offset + i];
            }
            return value;
        }

        /// <summary>
        /// Fills the field from its last byte backwards, dropping bytes that do not fit, so 258
        /// with length 2 becomes 0x01 0x02; it reverses LoadBigEndian for values that fit.
        /// </summary>
        private static void StoreBigEndian(long value, byte[] data, int offset, int length)
        {
            for (int i = offset + length - 1; i >= offset; i--)
            {
                data[i] = (byte)value;
                value >>= 8;
            }
        }
        
        /// <summary>
        /// Returns false only on the path at the end of the nested checks, after restoring offset
        /// 404; every other path returns true.
        /// </summary>
        private bool _MF_PERFORM_346_98(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            // Records the counter from 404 in a two-byte field at bbs offset 60, so only its low
            // two bytes are kept.
            StoreBigEndian(Comp5.Load32bitU(_MF_MEMBASE, 404, 4), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 60, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 319, _MF_MEMBASE, 2560, 2);
            // A true result skips the whole body and reaches the final return true.
            if (!_MF_PERFORM_346_45(ref _MF_LCDATA))
            {
                _MF_MEMBASE[469] = (byte)1;
                _MF_PERFORM_346_86(ref _MF_LCDATA);
                // Builds the 16-byte block at 22248 that is later copied into bby at offset 14.
                Alphanumeric.InitBlock(_MF_MEMBASE, 22248, (byte)0, 16);
                Alphanumeric.CopyBlock(_MF_MEMBASE, 22250, _MF_LITBLOCK, 305, 2);
                Alphanumeric.CopyBlock(_MF_MEMBASE, 22248, _MF_LITBLOCK, 147, 2);
                _MF_MEMBASE[2584] = (byte)0;
                // The bytes from 2584 are filled twice around the two _MF_PERFORM_346_99 calls:
                // first with '=' and the 424 total at 2590, then with a zero at 2585, the 424
                // total at 2586 and the 22312 length at 2590.
                _MF_MEMBASE[2585] = (byte)('=');
                Alphanumeric.CopyBlock(_MF_MEMBASE, 2586, _MF_LITBLOCK, 31, 4);
                StoreBigEndian(Comp5.Load32bitU(_MF_MEMBASE, 424, 4), _MF_MEMBASE, 2590, 4);
                Comp5.Store32bit(30, _MF_MEMBASE, 412);
                _MF_PERFORM_346_99(ref _MF_LCDATA);
                StoreBigEndian(Comp5.Load32bitU(_MF_MEMBASE, 22312, 4), _MF_MEMBASE, 2590, 4);
                _MF_MEMBASE[2585] = (byte)0;
                StoreBigEndian(Comp5.Load32bitU(_MF_MEMBASE, 424, 4), _MF_MEMBASE, 2586, 4);
                // Adds the 22312 length to the 424 total. The subtraction before the loop gets
                // back the old total if the calls in between leave both values alone: 10 plus 8
                // gives 18, and 18 minus 8 gives 10.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBASE, 424, 4) + Comp5.Load32bitU(_MF_MEMBASE, 22312, 4)), _MF_MEMBASE, 424);
                _MF_PERFORM_346_99(ref _MF_LCDATA);
                // Saves the counter in 432 before azt replaces it. The 52-byte slot copy and the
                // restore before return false both use the saved value.
                Buffer.BlockCopy(_MF_MEMBASE, 404, _MF_MEMBASE, 432, 4);
                Comp5.Store32bit((int)azt, _MF_MEMBASE, 404);
                if (!_MF_PERFORM_346_100(ref _MF_LCDATA))
                {
                    // Closes the handle at bdk offset 264, then stores the 424 total as the length
                    // field at offset 272.
                    baj = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 264, 4, 168345603));
                    StoreBigEndian(Comp5.Load32bitU(_MF_MEMBASE, 424, 4), _MF_LCDATA.bdk, _MF_LCDATA.bdl + 272, 4);
                    if (!_MF_PERFORM_346_101(ref _MF_LCDATA))
                    {
                        Buffer.BlockCopy(_MF_MEMBASE, 22248, _MF_LCDATA.bby, _MF_LCDATA.bbz + 14, 16);
                        Buffer.BlockCopy(_MF_LITBLOCK, 307, _MF_MEMBASE, 2612, 2);
                        if (!_MF_PERFORM_346_81(ref _MF_LCDATA))
                        {
                            _MF_MEMBASE[467] = (byte)0;
                            // Offset 412 now holds the key-prefix length used by every comparison
                            // and copy in the loop.
                            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBASE, 424, 4) - Comp5.Load32bitU(_MF_MEMBASE, 22312, 4)), _MF_MEMBASE, 412);
                            // Clears the 4080-byte area at 18168 that holds the previous key, so
                            // the first comparison is made against zeros.
                            Alphanumeric.InitBlock(_MF_MEMBASE, 18168, (byte)0, 4080);
                            while (true)
                            {
                                if (_MF_PERFORM_346_102(ref _MF_LCDATA))
                                {
                                    return true;
                                }
                                if (_MF_MEMBASE[467] != 0)
                                {
                                    // A saved counter n picks the 52-byte slot at n*52 in bcm, so
                                    // counter 3 writes at offset 156.
                                    Buffer.BlockCopy(_MF_LCDATA.bck, _MF_LCDATA.bcl, _MF_LCDATA.bcm, _MF_LCDATA.bcn + ((int)Comp5.Load32bitU(_MF_MEMBASE, 432, 4) + 1 - 1) * 52, 52);
                                    break;
                                }
                                // Only entries whose type byte is 1, 2 or 3 are compared with the
                                // previous key.
                                if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == (byte)(3) || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == (byte)(1) || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == (byte)(2))
                                {
                                    // Checks whether the current key begins with the same prefix
                                    // of length 412 as the previous one.
                                    if (Alphanumeric.CompareAlphaToAlpha(_MF_MEMBASE, 18168, _MF_LCDATA.bck, _MF_LCDATA.bcl, (int)Comp5.Load32bitU(_MF_MEMBASE, 412, 4)) == 0)
                                    {
                                        // Acts only when the two bytes after the prefix are not
                                        // lower than the previous key's two bytes.
                                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bck, _MF_LCDATA.bcl + ((int)Comp5.Load32bitU(_MF_MEMBASE, 412, 4) + 1 - 1), _MF_MEMBASE, 18168 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 412, 4) + 1 - 1), 2) >= 0)
                                        {
                                            Alphanumeric.CopyBlock(_MF_MEMBASE, 2898, _MF_LITBLOCK, 321, 2);
                                            // Moves the prefix into the 60-byte field at 4952.
                                            // With a prefix length of 20, the 40 bytes from 4972
                                            // through 5011 are zeroed, which includes position 59.
                                            Alphanumeric.MoveAlphaToAlpha(_MF_MEMBASE, 18168, _MF_MEMBASE, 4952, (int)Comp5.Load32bitU(_MF_MEMBASE, 412, 4), 60);
                                            Buffer.BlockCopy(_MF_LITBLOCK, 0, _MF_MEMBASE, 4952 + 59, 1);
                                            if (Comp5.Load32bitU(_MF_MEMBASE, 412, 4) < 60u)
                                            {
                                                Alphanumeric.InitBlock(_MF_MEMBASE, 4952 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 412, 4) + 1 - 1), (byte)0, (int)(60L - Comp5.Load32bitU(_MF_MEMBASE, 412, 4)));
                                            }
                                            // Puts a pointer to the 4952 field at 2914, the same
                                            // slot that _MF_PERFORM_346_96 fills before its own
                                            // call.
                                            Comp5.Store64bit(Reference.GetPointer64(_MF_MEMBASE, 4952, 0, this), _MF_MEMBASE, 2914);
                                            _MF_PERFORM_346_103(ref _MF_LCDATA);
                                            _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = (byte)1;
                                        }
                                    }
                                    // Keeps the current prefix plus its two following bytes as the
                                    // previous key for the next comparison.
                                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bck, _MF_LCDATA.bcl, _MF_MEMBASE, 18168, (int)(Comp5.Load32bitU(_MF_MEMBASE, 412, 4) + 2L), (int)(Comp5.Load32bitU(_MF_MEMBASE, 412, 4) + 2L));
                                }
                                // Places the 22312 key bytes, taken from bbs at the 22308 offset
                                // past 128, into bck right after the prefix.
                                Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 22308, 4) + 1 - 1), _MF_LCDATA.bck, _MF_LCDATA.bcl + ((int)Comp5.Load32bitU(_MF_MEMBASE, 412, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_MEMBASE, 22312, 4));
                                Buffer.BlockCopy(_MF_LITBLOCK, 323, _MF_MEMBASE, 2612, 2);
                                if (_MF_PERFORM_346_81(ref _MF_LCDATA))
                                {
                                    return true;
                                }
                            }
                            Buffer.BlockCopy(_MF_LITBLOCK, 325, _MF_MEMBASE, 2612, 2);
                            if (!_MF_PERFORM_346_81(ref _MF_LCDATA))
                            {
                                // Restores the counter so that _MF_PERFORM_346_77 continues from
                                // its own value after azt overwrote it.
                                Buffer.BlockCopy(_MF_MEMBASE, 432, _MF_MEMBASE, 404, 4);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Runs the counter at 404 from its starting literal until it equals the two-byte
        /// big-endian limit at bci offset 6; the test is for equality, so a start that already
        /// equals the limit runs no pass.
        /// </summary>
        private bool _MF_PERFORM_346_77(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            Alphanumeric.CopyBlock(_MF_MEMBASE, 404, _MF_LITBLOCK, 31, 4);
            while (!((int)Comp5.Load32bitU(_MF_MEMBASE, 404, 4) == (int)LoadBigEndian(_MF_LCDATA.bci, _MF_LCDATA.bcj + 6, 2)))
            {
                _MF_PERFORM_346_59(ref _MF_LCDATA);
                // Mask 96 tests bits 0x20 and 0x40; when neither is set, the && short-circuits and
                // _MF_PERFORM_346_98 is not called.
                if ((_MF_MEMBASE[2572] & 96) != 0 && _MF_PERFORM_346_98(ref _MF_LCDATA))
                {
                    return true;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_MEMBASE, 404, 4) + 1, _MF_MEMBASE, 404);
            }
            return false;
        }
        
        /// <summary>
        /// Binary search of the 8-byte table at 22320, with the low bound at 4936, the high bound
        /// at 4944 starting from azx, and the probe index at 4940, looking for the big-endian key
        /// at bbs offset 128.
        /// </summary>
        private void _MF_PERFORM_346_87(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            Alphanumeric.CopyBlock(_MF_MEMBASE, 4936, _MF_LITBLOCK, 31, 4);
            Comp5.Store32bit((int)azx, _MF_MEMBASE, 4944);
            // Stops when the bounds are at most one apart, so each probe lies strictly between
            // them.
            while (!((long)Comp5.Load32bitU(_MF_MEMBASE, 4944, 4) - (long)Comp5.Load32bitU(_MF_MEMBASE, 4936, 4) <= 1L))
            {
                Buffer.BlockCopy(_MF_MEMBASE, 4944, _MF_MEMBASE, 4940, 4);
                // Computes the probe as (high + low + 1) / 2, rounding up: a low of 3 and a high
                // of 10 probe index 7.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBASE, 4940, 4) + Comp5.Load32bitU(_MF_MEMBASE, 4936, 4)), _MF_MEMBASE, 4940);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_MEMBASE, 4940, 4) + 1, _MF_MEMBASE, 4940);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBASE, 4940, 4) / 2u), _MF_MEMBASE, 4940);
                // The entry at index i sits at 22320 + i*8; a smaller entry moves the low bound up
                // to the probe.
                if (Comp5.Load64bitU(_MF_MEMBASE, 22320 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 4940, 4) + 1 - 1) * 8, 8) < (ulong)LoadBigEndian(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128, 8))
                {
                    Buffer.BlockCopy(_MF_MEMBASE, 4940, _MF_MEMBASE, 4936, 4);
                    continue;
                }
                if (Comp5.Load64bitU(_MF_MEMBASE, 22320 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 4940, 4) + 1 - 1) * 8, 8) > (ulong)LoadBigEndian(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128, 8))
                {
                    Buffer.BlockCopy(_MF_MEMBASE, 4940, _MF_MEMBASE, 4944, 4);
                    continue;
                }
                // An exact match returns with 4940 holding the matching index.
                return;
            }
            // With no match, the index is reset to the same starting literal used for the low
            // bound.
            Alphanumeric.CopyBlock(_MF_MEMBASE, 4940, _MF_LITBLOCK, 31, 4);
        }
        
        /// <summary>
        /// Writes the buffer at bdk offset 280, using the handle at 264, the file offset at 256 and
        /// the byte count at 268, then moves the offset past the bytes written so the next write
        /// follows them.
        /// </summary>
        private bool _MF_PERFORM_346_76(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            baj = ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 264, 4, 168345603), new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 256, 8, 169000967), new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, 4, 168345603), ref _MF_MEMBASE[488], new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 280, 32768, -1744830464));
            StoreBigEndian(LoadBigEndian(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 256, 8) + LoadBigEndian(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, 4), _MF_LCDATA.bdk, _MF_LCDATA.bdl + 256, 8);
            return _MF_PERFORM_346_62(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Appends the 412 bytes at 10008 to the 32768-byte buffer, whose fill level is at bdk
        /// offset 268, and flushes it through _MF_PERFORM_346_76 once when the data would overflow.
        /// </summary>
        private bool _MF_PERFORM_346_113(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            Comp5.Store32bit((int)LoadBigEndian(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 272, 4), _MF_MEMBASE, 412);
            Alphanumeric.CopyBlock(_MF_MEMBASE, 408, _MF_LITBLOCK, 31, 4);
            Comp5.Store32bit((int)LoadBigEndian(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, 4), _MF_MEMBASE, 416);
            StoreBigEndian((uint)LoadBigEndian(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, 4) + Comp5.Load32bitU(_MF_MEMBASE, 412, 4), _MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, 4);
            // The test is strict, so data that fills the buffer to exactly 32768 is not flushed
            // here.
            if (LoadBigEndian(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, 4) > 32768)
            {
                Comp5.Store32bit(32768, _MF_MEMBASE, 420);
                // Room left in the buffer: a fill of 32760 and a length of 20 give 8 bytes copied
                // now and 12 left over.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBASE, 420, 4) - Comp5.Load32bitU(_MF_MEMBASE, 416, 4)), _MF_MEMBASE, 420);
                Buffer.BlockCopy(_MF_MEMBASE, 10008, _MF_LCDATA.bdk, _MF_LCDATA.bdl + 280 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 416, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_MEMBASE, 420, 4));
                // The count for the write is taken from a literal, not from the computed fill.
                Alphanumeric.CopyBlock(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, _MF_LITBLOCK, 327, 4);
                if (_MF_PERFORM_346_76(ref _MF_LCDATA))
                {
                    return true;
                }
                // Moves the source offset past the bytes already copied and stores the remaining
                // length as the new fill.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBASE, 408, 4) + Comp5.Load32bitU(_MF_MEMBASE, 420, 4)), _MF_MEMBASE, 408);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_MEMBASE, 412, 4) - Comp5.Load32bitU(_MF_MEMBASE, 420, 4)), _MF_MEMBASE, 412);
                StoreBigEndian(Comp5.Load32bitU(_MF_MEMBASE, 412, 4), _MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, 4);
                Alphanumeric.CopyBlock(_MF_MEMBASE, 416, _MF_LITBLOCK, 31, 4);
            }
            // Copies what is left to the buffer position in 416: the reset literal after a flush,
            // otherwise the old fill.
            Buffer.BlockCopy(_MF_MEMBASE, 10008 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 408, 4) + 1 - 1), _MF_LCDATA.bdk, _MF_LCDATA.bdl + 280 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 416, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_MEMBASE, 412, 4));
            return false;
        }
        
        /// <summary>
        /// Builds a record at 10008 from the key bytes followed by four bytes from bcc at the 444
        /// offset, then adds it to the buffer selected by azu in the pointer table at 5888.
        /// </summary>
        private bool _MF_PERFORM_346_88(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            Buffer.BlockCopy(_MF_LCDATA.bcc, _MF_LCDATA.bcd + ((int)Comp5.Load32bitU(_MF_MEMBASE, 444, 4) + 1 - 1), _MF_MEMBASE, 22272, 4);
            Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 22308, 4) + 1 - 1), _MF_MEMBASE, 10008, (int)Comp5.Load32bitU(_MF_MEMBASE, 22312, 4));
            Buffer.BlockCopy(_MF_MEMBASE, 22272, _MF_MEMBASE, 10008 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 22312, 4) + 1 - 1), 4);
            // Saves the current bdk position at 10000 before switching, because
            // _MF_PERFORM_346_113 works on whatever bdk points to.
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bdk, _MF_LCDATA.bdl, 0, this), _MF_MEMBASE, 10000);
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_MEMBASE, 5888 + ((int)azu + 1 - 1) * 8, 8), 0, this);
            _MF_LCDATA.bdk = reference.Bytes;
            _MF_LCDATA.bdl = reference.Index;
            if (!_MF_PERFORM_346_113(ref _MF_LCDATA))
            {
                // The saved position is restored only on false; a true result returns with bdk
                // still pointing at the azu buffer.
                reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_MEMBASE, 10000, 8), 0, this);
                _MF_LCDATA.bdk = reference.Bytes;
                _MF_LCDATA.bdl = reference.Index;
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Looks up each key read through _MF_PERFORM_346_81, stopping when a byte at 2128 is not
        /// 48, and handles keys not found in the table at 22320.
        /// </summary>
        private bool _MF_PERFORM_346_83(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            if (_MF_MEMBASE[489] != 0)
            {
                Alphanumeric.CopyBlock(_MF_MEMBASE, 2898, _MF_LITBLOCK, 331, 2);
                _MF_PERFORM_346_85(ref _MF_LCDATA);
            }
            // Stores the pointer from 384 at bbs offset 160 and then reads it back to set bcc,
            // which _MF_PERFORM_346_88 reads.
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_MEMBASE, 384, 8), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 160);
            azb = (0ul);
            azc = (0ul);
            _MF_PERFORM_346_86(ref _MF_LCDATA);
            // Copies the 424 total to 444, the offset into bcc that _MF_PERFORM_346_88 uses.
            Buffer.BlockCopy(_MF_MEMBASE, 424, _MF_MEMBASE, 444, 4);
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 160, 8), 0, this);
            _MF_LCDATA.bcc = reference.Bytes;
            _MF_LCDATA.bcd = reference.Index;
            while (true)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 309, _MF_MEMBASE, 2612, 2);
                if (_MF_PERFORM_346_81(ref _MF_LCDATA))
                {
                    return true;
                }
                if (_MF_MEMBASE[2128] != 48)
                {
                    break;
                }
                // Clears all 8 key bytes before copying the shorter key in, so bytes the copy does
                // not reach keep the literal.
                Alphanumeric.CopyBlock(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128, _MF_LITBLOCK, 15, 8);
                Buffer.BlockCopy(_MF_LCDATA.bck, _MF_LCDATA.bcl + ((int)Comp5.Load32bitU(_MF_MEMBASE, 22296, 4) + 1 - 1), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 128 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 22308, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_MEMBASE, 22312, 4));
                // Without a search, because azx is zero or the 404 counter is zero, the comparison
                // below uses the entry at the starting index.
                Alphanumeric.CopyBlock(_MF_MEMBASE, 4940, _MF_LITBLOCK, 31, 4);
                if (azx > 0u && Comp5.Load32bitU(_MF_MEMBASE, 404, 4) != 0u)
                {
                    _MF_PERFORM_346_87(ref _MF_LCDATA);
                }
                if (LoadBigEndian(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128, 8) != (long)Comp5.Load64bitU(_MF_MEMBASE, 22320 + ((int)Comp5.Load32bitU(_MF_MEMBASE, 4940, 4) + 1 - 1) * 8, 8))
                {
                    Buffer.BlockCopy(_MF_MEMBASE, 2610, _MF_MEMBASE, 2560, 2);
                    // Reads as A || (B && C && D): _MF_PERFORM_346_45 is called first, and
                    // _MF_PERFORM_346_88 runs only if 45 returns false, 2610 matches the literal
                    // and a bit in mask 96 is set.
                    if (_MF_PERFORM_346_45(ref _MF_LCDATA) || Alphanumeric.CompareAlphaToAlpha(_MF_MEMBASE, 2610, _MF_LITBLOCK, 333, 2) == 0 && (_MF_MEMBASE[2572] & 96) != 0 && _MF_PERFORM_346_88(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    _MF_PERFORM_346_71(ref _MF_LCDATA);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Sets the same literal in 2912 and 2904, calls _MF_PERFORM_346_53, then clears the flag
        /// at 492.
        /// </summary>
        private void _MF_PERFORM_346_134(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            Alphanumeric.CopyBlock(_MF_MEMBASE, 2912, _MF_LITBLOCK, 291, 2);
            Alphanumeric.CopyBlock(_MF_MEMBASE, 2904, _MF_LITBLOCK, 291, 2);
            _MF_PERFORM_346_53(ref _MF_LCDATA);
            _MF_MEMBASE[492] = (byte)0;
        }
        
        /// <summary>
        /// Only when the byte at bbo offset 10 is zero: formats the 4932 value as numeric-edited
        /// text in the 10 bytes at 4720, points 2914 at it and calls _MF_PERFORM_346_134.
        /// </summary>
        private void _MF_PERFORM_346_96(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_MEMBASE = _MF_WSBLOCK;
            
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == (byte)(0))
            {
                Edited.Store64bitNumericEdited((long)Comp5.Load32bitU(_MF_MEMBASE, 4932, 4), _MF_MEMBASE, 4720, 10, _MF_LITBLOCK, 56, 2, _MF_LITBLOCK, 58);
                Comp5.Store64bit(Reference.GetPointer64(_MF_MEMBASE, 4720, 0, this), _MF_MEMBASE, 2914);
                _MF_PERFORM_346_134(ref _MF_LCDATA);
            }
        }
    }
}
