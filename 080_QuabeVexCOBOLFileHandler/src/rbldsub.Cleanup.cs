/*
 * Performs the closing steps of a rebuild run. It deletes temporary files, closes and deletes
 * files opened through the nested FS_ routines, and frees memory blocks. It puts back bytes saved
 * from the two 216-byte control areas bbs and bbq, settles the run status and, in some modes,
 * starts another pass through _MF_PERFORM_346_1. _MF_PERFORM_346_13 drives it all: it writes baj
 * as a big-endian status at bbo+28, lets the routines it calls change that field, then reads it
 * back. Every method shares _MF_WSBLOCK, addressed by fixed offsets, and the array/offset pairs in
 * _MF_LCDATA; the loops in _MF_PERFORM_346_19 and _MF_PERFORM_346_36 reseed their shared counters
 * before starting.
 */
namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Writes the low length bytes of value most significant first, filling from the last
        /// position backward and shifting right one byte per step; higher bytes are dropped.
        /// Example: 0x00012345 with length 2 gives 23 45, with length 4 it gives 00 01 23 45.
        /// </summary>
        private static void StoreBigEndian(int value, byte[] target, int offset, int length)
        {
            for (int index = offset + length - 1; index >= offset; index--)
            {
                target[index] = (byte)value;
                value >>= 8;
            }
        }

        /// <summary>
        /// Reads length bytes most significant first; the first byte goes through sbyte so its top
        /// bit sets the sign, and each later byte is shifted in unsigned. Example: FF FF FF FE
        /// gives -2 and 00 00 00 16 gives 22, so it undoes StoreBigEndian for length 4.
        /// </summary>
        private static int LoadBigEndianSigned(byte[] source, int offset, int length)
        {
            int value = (sbyte)source[offset];
            for (int index = offset + 1; index < offset + length; index++)
            {
                value = (value << 8) + source[index];
            }
            return value;
        }

        /// <summary>
        /// Like LoadBigEndianSigned but the first byte is taken unsigned, so for lengths 1 to 3 the
        /// result is never negative. Example: 01 00 gives 256; it reads the 2-byte record length at
        /// bbs+54.
        /// </summary>
        private static int LoadBigEndianUnsigned(byte[] source, int offset, int length)
        {
            int value = source[offset];
            for (int index = offset + 1; index < offset + length; index++)
            {
                value = (value << 8) + source[index];
            }
            return value;
        }

        /// <summary>
        /// Called from _MF_PERFORM_346_23 when the byte at 2614 is set. It removes the file named
        /// by the 256-byte field at 4048 and, when the 4-byte handle at 4624 is not filled with the
        /// single literal byte, closes that handle and deletes the file named at bde through the
        /// nested FS_ routines. When the byte at 491 is 2 it does the same for the name at 4304,
        /// handle 4632 and name at bdg. Each call overwrites baj, so only the last result remains.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            this.baj = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference(workingStorage, 4048,
            256, -1744830464));
            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(workingStorage, 4624, _MF_LITBLOCK, 35, 4, 1) !=
            0)
            {
                object[] callArgs = new object[1];
                callArgs[0] = new global::QuabeVex.COBOL.Program.Reference(workingStorage, 4624, 4, -1744830464);
                this.baj = (int)global::QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1, 0, "FS_CLOSE_FILE", callArgs, this);
                callArgs = new object[1];
                callArgs[0] = new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bde, _MF_LCDATA.bdf, 256, -1744830464);
                this.baj = (int)global::QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1, 0, "FS_DELETE_FILE", callArgs, this);
            }
            if (workingStorage[491] == (byte)2)
            {
                this.baj = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference
                (workingStorage, 4304, 256, -1744830464));
                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(workingStorage, 4632, _MF_LITBLOCK, 35, 4, 1) !=
                0)
                {
                    object[] indexCallArgs = new object[1];
                    indexCallArgs[0] = new global::QuabeVex.COBOL.Program.Reference(workingStorage, 4632, 4, -1744830464);
                    this.baj = (int)global::QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1, 0,
                    "FS_CLOSE_FILE", indexCallArgs, this);
                    indexCallArgs = new object[1];
                    indexCallArgs[0] = new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.bdg, _MF_LCDATA.bdh, 256, -1744830464);
                    this.baj = (int)global::QuabeVex.COBOL.Program.Control.Call(_MF_NESTED_1, 0,
                    "FS_DELETE_FILE", indexCallArgs, this);
                }
            }
        }

        /// <summary>
        /// Builds the block at 2912 (a 2-byte code set by the caller, then two 8-byte pointers at
        /// 2914 and 2922) and passes it to _MF_PERFORM_346_37 while ayv is 1; ayv goes back to 0
        /// afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_36(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            this.ayv = (byte)1;
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(256, workingStorage, 4936);
            // Scans back from position 256 of the field at 5368 to its last non-space byte,
            // stopping at 1. Example: a field holding ABC then spaces stops with the counter at
            // 4936 equal to 3; an all-space field stops at 1.
            while (true)
            {
                if (workingStorage[5368 + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 4936, 4) - 1] != 32 ||
                global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 4936, 4) == 1)
                {
                    break;
                }
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 4936, 4)
                 + (-1), workingStorage, 4936);
            }
            // Writes the first literal byte just after that last character, at 5368 plus the
            // counter, so the name ends there and not after its trailing spaces. For ABC it lands
            // at 5371; for an all-space field at 5369, after the first space.
            global::System.Buffer.BlockCopy(_MF_LITBLOCK, 0, workingStorage, 5368 + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
            (workingStorage, 4936, 4) + 1 - 1, 1);
            // The pointer at 2922 addresses the name; the one at 2914, set below, addresses the
            // number text.
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64(workingStorage, 5368,
            0, this), workingStorage, 2922);
            // The signed value at 4560 is reduced modulo 1,000,000,000 so it fits the 9-byte
            // display field at 4564: 1234567890 becomes 234567890. A negative value stays
            // negative, since the C# remainder takes the dividend's sign.
            global::QuabeVex.COBOL.Program.Display.Store32bitLS((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitS(workingStorage,
            4560, 4) % 1000000000, workingStorage, 4564, 9);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64(workingStorage, 4564,
            0, this), workingStorage, 2914);
            _MF_PERFORM_346_37(ref _MF_LCDATA);
            this.ayv = (byte)0;
        }

        /// <summary>
        /// Only when the byte at bbo+10 and ayx are both 0: loads the 2-byte literal at offset 36
        /// as the code at 2912, then builds and passes the block through _MF_PERFORM_346_36.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_32(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == 0 && 0 == this.ayx)
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 2912, _MF_LITBLOCK, 36, 2);
                _MF_PERFORM_346_36(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// When the byte at 491 is nonzero, runs _MF_PERFORM_346_35; the byte is read again
        /// afterwards, so if that call leaves it at 2 the file named at 4304 is deleted as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if (workingStorage[491] != (byte)0)
            {
                _MF_PERFORM_346_35(ref _MF_LCDATA);
                if (workingStorage[491] == (byte)2)
                {
                    this.baj = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference
                    (workingStorage, 4304, 256, -1744830464));
                }
            }
        }

        /// <summary>
        /// Chooses the follow-up from the status at bbo+28. If it differs from the 4-byte literal
        /// at offset 31, it runs _MF_PERFORM_346_27 and then, in modes 2 and 3 (byte bbo+43) with
        /// the field at bco matching either literal and the byte at 2614 set, removes the temporary
        /// files through _MF_PERFORM_346_28.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28,
            _MF_LITBLOCK, 31, 4) != 0)
            {
                _MF_PERFORM_346_27(ref _MF_LCDATA);
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte)2 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte)3)
                {
                    if
                    (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp,
                    _MF_LITBLOCK, 38, 2, 2) == 0
                    ||
                    global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp,
                    _MF_LITBLOCK, 40, 3, 3) == 0)
                    {
                        if (workingStorage[2614] != (byte)0)
                        {
                            _MF_PERFORM_346_28(ref _MF_LCDATA);
                        }
                    }
                }
            }
            else
            {
                // Status equal to the literal: modes 2 and 3 with a matching field at bco go to
                // _MF_PERFORM_346_29 only; every other case goes to _MF_PERFORM_346_30.
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte)2 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte)3)
                {
                    if
                    (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp,
                    _MF_LITBLOCK, 38, 2, 2) == 0
                    ||
                    global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp,
                    _MF_LITBLOCK, 40, 3, 3) == 0)
                    {
                        _MF_PERFORM_346_29(ref _MF_LCDATA);
                        return;
                    }
                }
                _MF_PERFORM_346_30(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Removes one entry of the pointer table at 5888, picked by the counter at 404 (slot at
        /// 5888 + counter × 8). It deletes the file named by the entry's first 256 bytes, frees the
        /// entry's memory and zeroes the slot, so the scan in _MF_PERFORM_346_19 skips that slot
        /// afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_112(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            this.baj = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference
            (_MF_LCDATA.bdk, _MF_LCDATA.bdl, 256, -1744830464));
            this.baj = global::QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((global::System.IntPtr)(long)
            global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 5888 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage,
            404, 4) + 1 - 1) * 8, 8));
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(0, workingStorage, 5888 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
            (workingStorage, 404, 4) + 1 - 1) * 8);
        }

        /// <summary>
        /// Two cleanup loops share the counter at 404, each reseeded from the 4-byte literal at
        /// offset 31.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 404, _MF_LITBLOCK, 31, 4);
            // First loop: walks the pointer table until the counter equals azt, visiting only
            // nonzero slots; counter 2, for example, reads the slot at 5904. Each entry is mapped
            // into bdk/bdl for _MF_PERFORM_346_112.
            while (true)
            {
                if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 404, 4) == this.azt)
                {
                    break;
                }
                if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 5888 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
                (workingStorage, 404, 4) + 1 - 1) * 8, 8) != 0)
                {
                    global::QuabeVex.COBOL.Program.Reference entry = global::QuabeVex.COBOL.Program.Reference.GetReference(
                    (long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 5888 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
                    (workingStorage, 404, 4) + 1 - 1) * 8, 8), 0, this);
                    _MF_LCDATA.bdk = entry.Bytes;
                    _MF_LCDATA.bdl = entry.Index;
                    if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 5888 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
                    (workingStorage, 404, 4) + 1 - 1) * 8, 8) != 0)
                    {
                        // The 4-byte handle at entry+264 is closed only when it differs from the
                        // literal. The close has to come before _MF_PERFORM_346_112, because the
                        // handle lives in the memory that call frees.
                        if
                        (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 264,
                        _MF_LITBLOCK, 31, 4) != 0)
                        {
                            this.baj = global::QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new global::QuabeVex.COBOL.Program.Reference
                            (_MF_LCDATA.bdk, _MF_LCDATA.bdl + 264, 4, 168345603));
                        }
                        _MF_PERFORM_346_112(ref _MF_LCDATA);
                    }
                }
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 404,
                 4) + 1, workingStorage, 404);
            }
            // Second loop: scans the 256-byte names at 30328 (counter n at 30328 + n × 256, so 1
            // gives 30584) until the counter reaches 4; names filled with the single literal byte
            // are skipped and the others deleted.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 404, _MF_LITBLOCK, 31, 4);
            while (true)
            {
                if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 404, 4) == 4u)
                {
                    break;
                }
                if
                (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(workingStorage, 30328 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
                (workingStorage, 404, 4) + 1 - 1) * 256, _MF_LITBLOCK, 43, 256, 1) != 0)
                {
                    this.baj = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference
                    (workingStorage, 30328 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
                    (workingStorage, 404, 4) + 1 - 1) * 256, 256, -1744830464));
                }
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 404,
                 4) + 1, workingStorage, 404);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage, 508, 4) != 0u)
            {
                _MF_CALLFH_RECOVEREDFILE_00000B53(128, ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Ends a run. It publishes the status and azy into the bbo block and, unless baw returns
        /// true for that block, cleans up, restores bbs and bbq, settles baj and may start another
        /// pass through _MF_PERFORM_346_1. Every return gives true, so the early returns only skip
        /// the remaining steps.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // baj goes out as a 4-byte big-endian status at bbo+28; the routines called below may
            // change it, and it is read back into baj further down.
            StoreBigEndian(this.baj, _MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, 4);
            // azy is written big-endian at 4584, then its low half goes to bbo+13 and its high
            // half to bbo+15. Example: 0x00012345 gives 23 45 at bbo+13 and 00 01 at bbo+15.
            StoreBigEndian((int)this.azy, workingStorage, 4584, 4);
            global::System.Buffer.BlockCopy(workingStorage, 4584, _MF_LCDATA.bbo, _MF_LCDATA.bbp + 15, 2);
            global::System.Buffer.BlockCopy(workingStorage, 4586, _MF_LCDATA.bbo, _MF_LCDATA.bbp + 13, 2);
            if (this.baw(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
            {
            }
            else
            {
                // Cleanup comes first: files and memory from the tables, then the block whose
                // pointer is at 384, which is zeroed after freeing so the nonzero test skips it
                // later. The 8-byte fields at offset 160 of bbs and bbq are cleared too.
                _MF_PERFORM_346_19(ref _MF_LCDATA);
                if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 384, 8) != 0UL)
                {
                    this.baj = global::QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((global::System.IntPtr)(long)
                    global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 384, 8));
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit(0L, workingStorage, 384);
                }
                global::QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 160);
                global::QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LCDATA.bbq, _MF_LCDATA.bbr + 160);
                if (workingStorage[489] == (byte)0)
                {
                }
                else if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 10] == (byte)0)
                {
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                }
                // The first 2 bytes of bbs are saved at 4588 and put back after
                // _MF_PERFORM_346_21, undoing anything that call writes there. 4588 is then reused
                // for bbq, which is why bbs must be restored first. The code at 2560 comes from
                // the literal at offset 44 before _MF_PERFORM_346_21 and _MF_PERFORM_346_22 run.
                global::System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt, workingStorage, 4588, 2);
                global::System.Buffer.BlockCopy(_MF_LITBLOCK, 44, workingStorage, 2560, 2);
                if (workingStorage[493] == (byte)0)
                {
                    // A byte 128 at offset 7 of bbs skips _MF_PERFORM_346_21; a true result from
                    // it ends the method at once.
                    if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 7] != 128 && _MF_PERFORM_346_21(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    global::System.Buffer.BlockCopy(workingStorage, 4588, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
                    global::System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr, workingStorage, 4588, 2);
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 7] != 128)
                    {
                        _MF_PERFORM_346_22(ref _MF_LCDATA);
                    }
                    global::System.Buffer.BlockCopy(workingStorage, 4588, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 2);
                }
                else
                {
                    // With the byte at 493 set, _MF_PERFORM_346_21 runs only when neither bbs nor
                    // bbq has 128 at offset 7, and bbq gets no _MF_PERFORM_346_22 pass.
                    if
                    (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 7] != 128 &&
                    _MF_LCDATA.bbq[_MF_LCDATA.bbr + 7] != 128 &&
                    _MF_PERFORM_346_21(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    global::System.Buffer.BlockCopy(workingStorage, 4588, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
                    // If the status matches the literal at offset 46, it is replaced by the one at
                    // offset 50 and all 216 bytes of bbs are copied over bbq, so both areas agree.
                    if
                    (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbo, _MF_LCDATA.bbp
                    + 28, _MF_LITBLOCK, 46, 4) == 0)
                    {
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28,
                        _MF_LITBLOCK, 50, 4);
                        global::System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 216);
                    }
                }
                if (workingStorage[491] != (byte)0)
                {
                    _MF_PERFORM_346_23(ref _MF_LCDATA);
                }
                _MF_PERFORM_346_24(ref _MF_LCDATA);
                _MF_LCDATA.bbo[_MF_LCDATA.bbp + 33] = 1;
                // bbo+33 is set to 1, then the status is read back after _MF_PERFORM_346_23 and
                // _MF_PERFORM_346_24 have run, so any value they left at bbo+28 becomes baj.
                this.baj = LoadBigEndianSigned(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, 4);
                // Mode 2 with a first byte of bbs other than 48 switches to mode 3 and runs
                // another pass. ayo, the 2 bytes saved at 360 and the status kept in azs let the
                // final branch put these back, since it restores them whenever ayo is 1.
                if (_MF_LCDATA.bbs[_MF_LCDATA.bbt] != 48 && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte)2)
                {
                    this.ayo = (byte)1;
                    global::System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt, workingStorage, 360, 2);
                    this.azs = this.baj;
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] = 3;
                    if (!_MF_PERFORM_346_1(ref _MF_LCDATA))
                    {
                    }
                }
                // A file of type 9, or of any type under a new key set, rebuilt in place went into
                // the work file (bbs names 4048, 346_43): the second pass (bbo+42 2) copies it
                // back into the file.
                else if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] != (byte)2 &&
                global::QuabeVex.COBOL.Program.Reference.ComparePointerToAddress((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU
                (_MF_LCDATA.bbs, _MF_LCDATA.bbt + 168, 8), workingStorage, 4048, 0, this) && 0 == this.baj)
                {
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] = 2;
                    // bbq's buffer pointer at offset 168 is saved at 3784 first, because the
                    // 216-byte copy below overwrites it.
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU
                    (_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8), workingStorage, 3784);
                    global::QuabeVex.COBOL.Program.Reference target = global::QuabeVex.COBOL.Program.Reference.GetReference(
                    (long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 168, 8), 0, this);
                    _MF_LCDATA.bcs = target.Bytes;
                    _MF_LCDATA.bct = target.Index;
                    // Copies the record in bbs's buffer, its length read from bbs+54 (01 00 gives
                    // 256 bytes), into the area bco/bcp points to at that moment.
                    global::System.Buffer.BlockCopy(_MF_LCDATA.bcs, _MF_LCDATA.bct, _MF_LCDATA.bco, _MF_LCDATA.bcp,
                    LoadBigEndianUnsigned(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 54, 2));
                    global::System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 216);
                    // bbq gets its own buffer back from 3784 and bco is re-pointed at it; bbs then
                    // gets length aza and a buffer at 3792 before _MF_PERFORM_346_1 runs.
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU
                    (workingStorage, 3784, 8), _MF_LCDATA.bbq, _MF_LCDATA.bbr + 168);
                    target = global::QuabeVex.COBOL.Program.Reference.GetReference(
                    (long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8), 0, this);
                    _MF_LCDATA.bco = target.Bytes;
                    _MF_LCDATA.bcp = target.Index;
                    StoreBigEndian((int)this.aza, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 54, 2);
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64
                    (workingStorage, 3792, 0, this), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 168);
                    if (!_MF_PERFORM_346_1(ref _MF_LCDATA))
                    {
                    }
                }
                else
                {
                    // When ayy is 1, _MF_PERFORM_346_25 runs with the code from the literal at
                    // offset 44; baj is reloaded from bbo+28 afterwards, picking up any change
                    // that call made.
                    if (1 == this.ayy)
                    {
                        global::System.Buffer.BlockCopy(_MF_LITBLOCK, 44, workingStorage, 2560, 2);
                        _MF_PERFORM_346_25(ref _MF_LCDATA);
                    }
                    this.baj = LoadBigEndianSigned(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, 4);
                    if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] == (byte)2)
                    {
                        this.azs = this.baj;
                        // The work file (bbq since the swap, closed) is removed by 54 x"FAF8"
                        // through GARDELIO, which removes its index file (RB<name>.idx) too;
                        // azs keeps the rebuild status and it is put back into baj afterwards.
                        global::System.Buffer.BlockCopy(_MF_LITBLOCK, 54, workingStorage, 2560, 2);
                        _MF_PERFORM_346_22(ref _MF_LCDATA);
                        this.baj = this.azs;
                    }
                    if (1 == this.ayo)
                    {
                        this.baj = this.azs;
                        global::System.Buffer.BlockCopy(workingStorage, 360, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
                    }
                    // Status mapping: 2 becomes 22 when bbs's buffer is the field at 4048, and 1
                    // becomes 21 when bbq's buffer pointer equals the one saved at 3784, as it
                    // does after the swap above. The result is then kept in azs.
                    if
                    (global::QuabeVex.COBOL.Program.Reference.ComparePointerToAddress((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU
                    (_MF_LCDATA.bbs, _MF_LCDATA.bbt + 168, 8), workingStorage, 4048, 0, this)
                    && 2 == this.baj)
                    {
                        this.baj = 22;
                    }
                    if
                    (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8) ==
                    global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workingStorage, 3784, 8) && 1 == this.baj)
                    {
                        this.baj = 21;
                    }
                    this.azs = this.baj;
                    // A rebuild into a new file (its name is not the input's buffer) that failed
                    // (2: a write refused, 22 when it was the work file; 8: too many records set
                    // aside), with mode 0, removes the new file: 54 deletes it (x"FAF8" on the
                    // closed output); the status of the run is kept.
                    if (2 == this.baj || 8 == this.baj || 22 == this.baj)
                    {
                        if
                        (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8) !=
                        global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 168, 8)
                        && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] == (byte)0)
                        {
                            // The ayo restore above has already consumed 360, so it is reused here
                            // to save bbs's first 2 bytes around _MF_PERFORM_346_21, whose true
                            // result ends the method.
                            global::System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt, workingStorage, 360, 2);
                            global::System.Buffer.BlockCopy(_MF_LITBLOCK, 54, workingStorage, 2560, 2);
                            if (_MF_PERFORM_346_21(ref _MF_LCDATA))
                            {
                                return true;
                            }
                            global::System.Buffer.BlockCopy(workingStorage, 360, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 2);
                            this.baj = this.azs;
                        }
                    }
                    // Each of the six areas still held (bda, bde, bcy, bdc, bdg, bdi) has its
                    // address put in the 8-byte slot at 472 and is handed to _MF_PERFORM_346_26.
                    // The field is set to null afterwards, so no later pass hands it on again.
                    if (_MF_LCDATA.bda != null)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64
                        (_MF_LCDATA.bda, _MF_LCDATA.bdb, 0, this), workingStorage, 472);
                        _MF_PERFORM_346_26(ref _MF_LCDATA);
                        _MF_LCDATA.bda = null;
                    }
                    if (_MF_LCDATA.bde != null)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64
                        (_MF_LCDATA.bde, _MF_LCDATA.bdf, 0, this), workingStorage, 472);
                        _MF_PERFORM_346_26(ref _MF_LCDATA);
                        _MF_LCDATA.bde = null;
                    }
                    if (_MF_LCDATA.bcy != null)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64
                        (_MF_LCDATA.bcy, _MF_LCDATA.bcz, 0, this), workingStorage, 472);
                        _MF_PERFORM_346_26(ref _MF_LCDATA);
                        _MF_LCDATA.bcy = null;
                    }
                    if (_MF_LCDATA.bdc != null)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64
                        (_MF_LCDATA.bdc, _MF_LCDATA.bdd, 0, this), workingStorage, 472);
                        _MF_PERFORM_346_26(ref _MF_LCDATA);
                        _MF_LCDATA.bdc = null;
                    }
                    if (_MF_LCDATA.bdg != null)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64
                        (_MF_LCDATA.bdg, _MF_LCDATA.bdh, 0, this), workingStorage, 472);
                        _MF_PERFORM_346_26(ref _MF_LCDATA);
                        _MF_LCDATA.bdg = null;
                    }
                    if (_MF_LCDATA.bdi != null)
                    {
                        global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.Reference.GetPointer64
                        (_MF_LCDATA.bdi, _MF_LCDATA.bdj, 0, this), workingStorage, 472);
                        _MF_PERFORM_346_26(ref _MF_LCDATA);
                        _MF_LCDATA.bdi = null;
                    }
                    // The calls to _MF_PERFORM_346_26 each write baj, so the settled status kept
                    // in azs is put back last.
                    this.baj = this.azs;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends the byte at 4950 to the text at 2968, taking the counter at 4936 as the count
        /// already written: with the counter at 5 the byte lands at 2973 and the counter becomes 6.
        /// _MF_PERFORM_346_36 also uses that counter and reseeds it to 256 before its scan.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_123(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            global::System.Buffer.BlockCopy(workingStorage, 4950, workingStorage, 2968 + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU
            (workingStorage, 4936, 4) + 1 - 1, 1);
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(workingStorage,
            4936, 4) + 1, workingStorage, 4936);
        }
    }
}
