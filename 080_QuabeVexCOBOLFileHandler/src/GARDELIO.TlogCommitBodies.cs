/*
 * Assembles fixed-layout records in the shared working block _MF_WSBLOCK and hands them to
 * _MF_PERFORM_496014_25, with every step working at fixed byte offsets in that block.
 * _MF_PERFORM_496014_119 and _MF_PERFORM_496014_120 share one sequence: resolve the area at
 * aoc/aod, settle the pending value in the current 24-byte entry of any/anz, build and emit a
 * record, then optionally flush. _MF_PERFORM_496014_23 picks between _MF_PERFORM_496014_60 and
 * _MF_PERFORM_496014_61, which bump a counter in the aoc/aod area before emitting. The status at
 * 15464 is reset at the start of each sequence, and each later step runs only while it still holds
 * that reset value.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO
        : IObjectControl
    {
        /// <summary>
        /// Always returns true, so callers learn the outcome only from the status at 15464 and the
        /// side effects in the working block. The 32-bit word at 15480 being zero makes
        /// _MF_PERFORM_496014_1 run first. The 8-byte value at 22208 is then resolved into aoc/aod,
        /// so every later access to that area follows it.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_119(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] __ws_block = _MF_WSBLOCK;
            if (Comp5.Load32bitU(__ws_block, 15480, 4) == 0u)
            {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            __ws_block[18012] = 0;
            Reference _MF_var = Reference.GetReference((long)Comp5.Load64bitU(__ws_block, 22208, 8), 0, this);
            _MF_LCDATA.aoc = _MF_var.Bytes;
            _MF_LCDATA.aod = _MF_var.Index;
            // The word at 17900 works as a countdown, but here only when 17904 equals 1. A value
            // of 0 leaves it idle. Above 1 it drops by one per call, so 3 becomes 2, then 1. At 1
            // _MF_PERFORM_496014_4 runs instead of a decrement.
            if (Comp5.Load32bitU(__ws_block, 17904, 4) == 1u && Comp5.Load32bitU(__ws_block, 17900, 4) != 0u)
            {
                if (Comp5.Load32bitU(__ws_block, 17900, 4) == 1u)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(__ws_block, 17900, 4) - 1, __ws_block, 17900);
                }
            }
            // The status is reset here. Every later "equals the first four literal bytes" test at
            // 15464 asks whether nothing has changed it since.
            Alphanumeric.CopyBlock(__ws_block, 15464, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_496014_10(ref _MF_LCDATA);
            _MF_PERFORM_496014_24(ref _MF_LCDATA);
            // Entry addressing is one-based: with index 3 at 17792, the entry starts at anz + (3 -
            // 1) * 24 = anz + 48.
            if (Comp5.Load32bitU(__ws_block, 17696, 4) == 0u)
            {
                // When the entry's first four bytes match the same literal used for the status
                // reset, there is nothing to emit, and the status is reset again.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) == 0)
                {
                    Alphanumeric.CopyBlock(__ws_block, 15464, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    // Only when the word at aod+8 equals 3 does this extra stage run. Its status
                    // checks chain, so _MF_PERFORM_496014_29 runs only if _MF_PERFORM_496014_28
                    // left the status unchanged.
                    if (Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) == 3u)
                    {
                        _MF_PERFORM_496014_28(ref _MF_LCDATA);
                        if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
                        {
                            _MF_PERFORM_496014_29(ref _MF_LCDATA);
                        }
                        if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0 && Alphanumeric.CompareAlphaToAlpha(__ws_block, 20400, _MF_LITBLOCK, 2590, 8) == 0)
                        {
                            // On the success path the 8 bytes at 17644 replace the value at 20400
                            // before _MF_PERFORM_496014_30 runs.
                            Buffer.BlockCopy(__ws_block, 17644, __ws_block, 20400, 8);
                            _MF_PERFORM_496014_30(ref _MF_LCDATA);
                        }
                        else
                        {
                            _MF_PERFORM_496014_31(ref _MF_LCDATA);
                            // After _MF_PERFORM_496014_31 the status is overwritten from a
                            // different literal position. Because of that, the record-building
                            // block below tests against the reset value again.
                            Alphanumeric.CopyBlock(__ws_block, 15464, _MF_LITBLOCK, 2598, 4);
                            // When the word at 15540 is at most 3, parameter words are filled in
                            // and _MF_PERFORM_496014_9 is called. The 64-bit pointer at 16784
                            // addresses the 8 bytes at 20400, and 16668 carries that length of 8.
                            if (3u >= Comp5.Load32bitU(__ws_block, 15540, 4))
                            {
                                Comp5.Store32bit(415, __ws_block, 16152);
                                Comp5.Store32bit(1, __ws_block, 16144);
                                Comp5.Store32bit(4, __ws_block, 16724);
                                Comp5.Store64bit(Reference.GetPointer64(__ws_block, 20400, 0, this), __ws_block, 16784);
                                Comp5.Store32bit(8, __ws_block, 16668);
                                _MF_PERFORM_496014_9(ref _MF_LCDATA);
                            }
                        }
                    }
                    if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
                    {
                        // Record layout: a 2-byte type code at 17234, anc as 4 big-endian bytes at
                        // 17236–17239, the entry's previous 4-byte head at 17240, and 14 bytes
                        // from ane at 17244.
                        Alphanumeric.CopyBlock(__ws_block, 17234, _MF_LITBLOCK, 897, 2);
                        uint __displayBinary = _MF_LCDATA.anc;
                        byte[] __displayArray = __ws_block;
                        int __index = (int)__displayBinary;
                        __displayArray[17239] = (byte)(__index);
                        __displayArray[17238] = (byte)(__index >>= 8);
                        __displayArray[17237] = (byte)(__index >>= 8);
                        __displayArray[17236] = (byte)(__index >> 8);
                        Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, __ws_block, 17240, 4);
                        Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, __ws_block, 17244, 14);
                        // The head is copied into the record first and only then overwritten with
                        // the 4 bytes at aod+56, so the record holds the old value.
                        Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 56, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, 4);
                        // The record length is written big-endian to 17988–17991, high byte at
                        // 17988. _MF_PERFORM_496014_25 reads it back to place the length bytes and
                        // to size its hand-off.
                        byte __displayBinary0 = po;
                        byte[] __displayArray0 = __ws_block;
                        int __index0 = (int)__displayBinary0;
                        __displayArray0[17991] = (byte)(__index0);
                        __displayArray0[17990] = (byte)(__index0 >>= 8);
                        __displayArray0[17989] = (byte)(__index0 >>= 8);
                        __displayArray0[17988] = (byte)(__index0 >> 8);
                        _MF_PERFORM_496014_25(ref _MF_LCDATA);
                        _MF_PERFORM_496014_26(ref _MF_LCDATA);
                        if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
                        {
                            // Only after a successful emit does the head take the 4 bytes at
                            // aod+20, and only then is _MF_PERFORM_496014_27 called.
                            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, 4);
                            _MF_PERFORM_496014_27(ref _MF_LCDATA);
                        }
                    }
                }
            }
            // This loop reads the four bytes at aod+56 as one big-endian integer, taking the first
            // byte and then shifting and adding the next three.
            byte[] __rcvarea = _MF_LCDATA.aoc;
            int __recvoff = _MF_LCDATA.aod + 56;
            byte[] __rcvbuff = __rcvarea;
            int __start = __recvoff;
            int __offset = __start;
            int __end = __offset + 3;
            int __value = __rcvbuff[__offset];
            do
            {
                int __value1 = __value << 8;
                byte[] __rcvbuff1 = __rcvbuff;
                int __offset1 = ++__offset;
                __value = __value1 + (int)__rcvbuff1[__offset1];
            } while (__offset != __end);
            // The comparison is unsigned on both sides. A value above the limit at aod+1148
            // triggers _MF_PERFORM_496014_22, but only while the status is still the reset value.
            if ((uint)__value > (uint)Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4) && Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
            // A changed status with 15540 at most 3 stores 9 at 17652 before calling
            // _MF_PERFORM_496014_5. _MF_PERFORM_496014_120 stores 8 at this point instead.
            if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3u >= Comp5.Load32bitU(__ws_block, 15540, 4))
            {
                Comp5.Store32bit(9, __ws_block, 17652);
                _MF_PERFORM_496014_5(ref _MF_LCDATA);
            }
            // Unlike the first countdown check, this one runs whatever 17904 holds.
            if (Comp5.Load32bitU(__ws_block, 17900, 4) != 0u)
            {
                if (Comp5.Load32bitU(__ws_block, 17900, 4) == 1u)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(__ws_block, 17900, 4) - 1, __ws_block, 17900);
                }
            }
            return true;
        }

        /// <summary>
        /// Runs only when wx() returns false. The 4-byte reference at aod+80 goes to
        /// CBL_FLUSH_FILE, and its return code is stored big-endian into the status at 15464, which
        /// callers then test.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_27(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] __ws_block = _MF_WSBLOCK;
            if (!wx())
            {
                int __displayNum0 = ByteStreamAPI.CBL_FLUSH_FILE(new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4, 168345603));
                byte[] __displayArray0 = __ws_block;
                int __index0 = __displayNum0;
                __displayArray0[15467] = (byte)(__index0);
                __displayArray0[15466] = (byte)(__index0 >>= 8);
                __displayArray0[15465] = (byte)(__index0 >>= 8);
                __displayArray0[15464] = (byte)(__index0 >> 8);
            }
        }

        /// <summary>
        /// Applies a pending value to the current entry when both the word at 17696 and px are
        /// non-zero. The anc value is stored at 21024 before _MF_PERFORM_496014_12 runs.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_24(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] __ws_block = _MF_WSBLOCK;
            if (Comp5.Load32bitU(__ws_block, 17696, 4) != 0u && px != 0u)
            {
                Comp5.Store32bit((int)_MF_LCDATA.anc, __ws_block, 21024);
                _MF_PERFORM_496014_12(ref _MF_LCDATA);
                // The 64-bit value at 22208 is read after _MF_PERFORM_496014_12 returns and goes
                // into entry bytes 8–15.
                Comp5.Store64bit((long)Comp5.Load64bitU(__ws_block, 22208, 8), _MF_LCDATA.any, _MF_LCDATA.anz + 8 + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24);
                // px is written big-endian into entry bytes 0–3, with the loop filling from the
                // last byte backwards. px is then zeroed and 17696 reset, so a second call does
                // nothing until both are set again.
                uint __displayBinary3 = px;
                byte[] __displayArray3 = _MF_LCDATA.any;
                int __start3 = _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24;
                int __index3 = __start3 + 4;
                int __value3 = (int)__displayBinary3;
                do
                {
                    __index3--;
                    __displayArray3[__index3] = (byte)(__value3);
                    __value3 >>= 8;
                }
                while (__index3 != __start3);
                px = 0u;
                Alphanumeric.CopyBlock(__ws_block, 17696, _MF_LITBLOCK, 0, 4);
            }
        }

        /// <summary>
        /// Follows the same sequence as _MF_PERFORM_496014_119 without the aod+8 stage. It writes
        /// the type code from literal position 2602 and the length from pn, and it stores 8 rather
        /// than 9 at 17652 on failure. It always returns true.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_120(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] __ws_block = _MF_WSBLOCK;
            if (Comp5.Load32bitU(__ws_block, 15480, 4) == 0u)
            {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            __ws_block[18012] = 0;
            Reference _MF_var = Reference.GetReference((long)Comp5.Load64bitU(__ws_block, 22208, 8), 0, this);
            _MF_LCDATA.aoc = _MF_var.Bytes;
            _MF_LCDATA.aod = _MF_var.Index;
            if (Comp5.Load32bitU(__ws_block, 17904, 4) == 1u && Comp5.Load32bitU(__ws_block, 17900, 4) != 0u)
            {
                if (Comp5.Load32bitU(__ws_block, 17900, 4) == 1u)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(__ws_block, 17900, 4) - 1, __ws_block, 17900);
                }
            }
            Alphanumeric.CopyBlock(__ws_block, 15464, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_496014_10(ref _MF_LCDATA);
            _MF_PERFORM_496014_24(ref _MF_LCDATA);
            if (Comp5.Load32bitU(__ws_block, 17696, 4) == 0u)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) == 0)
                {
                    Alphanumeric.CopyBlock(__ws_block, 15464, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Alphanumeric.CopyBlock(__ws_block, 17234, _MF_LITBLOCK, 2602, 2);
                    uint __displayBinary = _MF_LCDATA.anc;
                    byte[] __displayArray = __ws_block;
                    int __index = (int)__displayBinary;
                    __displayArray[17239] = (byte)(__index);
                    __displayArray[17238] = (byte)(__index >>= 8);
                    __displayArray[17237] = (byte)(__index >>= 8);
                    __displayArray[17236] = (byte)(__index >> 8);
                    Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, __ws_block, 17240, 4);
                    Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, __ws_block, 17244, 14);
                    Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 56, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, 4);
                    byte __displayBinary0 = pn;
                    byte[] __displayArray0 = __ws_block;
                    int __index0 = (int)__displayBinary0;
                    __displayArray0[17991] = (byte)(__index0);
                    __displayArray0[17990] = (byte)(__index0 >>= 8);
                    __displayArray0[17989] = (byte)(__index0 >>= 8);
                    __displayArray0[17988] = (byte)(__index0 >> 8);
                    _MF_PERFORM_496014_25(ref _MF_LCDATA);
                    _MF_PERFORM_496014_26(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
                    {
                        Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, 4);
                        _MF_PERFORM_496014_27(ref _MF_LCDATA);
                    }
                }
            }
            byte[] __rcvarea = _MF_LCDATA.aoc;
            int __recvoff = _MF_LCDATA.aod + 56;
            byte[] __rcvbuff = __rcvarea;
            int __start = __recvoff;
            int __offset = __start;
            int __end = __offset + 3;
            int __value = __rcvbuff[__offset];
            do
            {
                int __value1 = __value << 8;
                byte[] __rcvbuff1 = __rcvbuff;
                int __offset1 = ++__offset;
                __value = __value1 + (int)__rcvbuff1[__offset1];
            } while (__offset != __end);
            if ((uint)__value > (uint)Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4) && Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3u >= Comp5.Load32bitU(__ws_block, 15540, 4))
            {
                Comp5.Store32bit(8, __ws_block, 17652);
                _MF_PERFORM_496014_5(ref _MF_LCDATA);
            }
            if (Comp5.Load32bitU(__ws_block, 17900, 4) != 0u)
            {
                if (Comp5.Load32bitU(__ws_block, 17900, 4) == 1u)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(__ws_block, 17900, 4) - 1, __ws_block, 17900);
                }
            }
            return true;
        }

        /// <summary>
        /// Emits a record whose type code comes from literal position 2604. It is chosen by
        /// _MF_PERFORM_496014_23 when the 140 bytes at 20224 are not all one fill byte.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_61(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] __ws_block = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(__ws_block, 17234, _MF_LITBLOCK, 2604, 2);
            uint __displayBinary8 = _MF_LCDATA.anc;
            byte[] __displayArray8 = __ws_block;
            int __index8 = (int)__displayBinary8;
            __displayArray8[17239] = (byte)(__index8);
            __displayArray8[17238] = (byte)(__index8 >>= 8);
            __displayArray8[17237] = (byte)(__index8 >>= 8);
            __displayArray8[17236] = (byte)(__index8 >> 8);
            // The 4-byte big-endian counter at aod is incremented in place, for example 00 00 00
            // 05 becomes 00 00 00 06. Arithmetic is unchecked int, so FF FF FF FF wraps to 00 00
            // 00 00.
            byte[] __rcvarea0 = _MF_LCDATA.aoc;
            int __recvoff0 = _MF_LCDATA.aod;
            byte[] __rcvbuff0 = __rcvarea0;
            int __start0 = __recvoff0;
            int __offset0 = __start0;
            int __end0 = __offset0 + 3;
            int __value0 = __rcvbuff0[__offset0];
            do
            {
                int __value10 = __value0 << 8;
                byte[] __rcvbuff10 = __rcvbuff0;
                int __offset10 = ++__offset0;
                __value0 = __value10 + (int)__rcvbuff10[__offset10];
            } while (__offset0 != __end0);
            int __decArray0 = __value0 + 1;
            byte[] __xferArray0 = _MF_LCDATA.aoc;
            int __offsetToppedByte0 = _MF_LCDATA.aod;
            byte[] __targetRef0 = __xferArray0;
            int __decTotalDigits0 = __offsetToppedByte0 + 4;
            int __decWk0 = __decArray0;
            do
            {
                byte[] __targetRef01 = __targetRef0;
                int __targetIdx0 = --__decTotalDigits0;
                int __value01 = __targetIdx0;
                int __value11 = __decWk0;
                __decWk0 >>= 8;
                __targetRef01[__value01] = (byte)__value11;
            }
            while (__decTotalDigits0 != __offsetToppedByte0);
            // The record takes the incremented counter at 17416, the 4 bytes at aod+60 at 17412,
            // and the 140 bytes from 20224 at 17272.
            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod, __ws_block, 17416, 4);
            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 60, __ws_block, 17412, 4);
            Buffer.BlockCopy(__ws_block, 20224, __ws_block, 17272, 140);
            byte __displayBinary0 = pj;
            byte[] __displayArray0 = __ws_block;
            int __index0 = (int)__displayBinary0;
            __displayArray0[17991] = (byte)(__index0);
            __displayArray0[17990] = (byte)(__index0 >>= 8);
            __displayArray0[17989] = (byte)(__index0 >>= 8);
            __displayArray0[17988] = (byte)(__index0 >> 8);
            _MF_PERFORM_496014_25(ref _MF_LCDATA);
            // On success the entry head takes the 4 bytes at aod+20 and entry byte 16 is set to 1.
            // _MF_PERFORM_496014_60 does not set that byte.
            if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, 4);
                _MF_LCDATA.any[_MF_LCDATA.anz + 16 + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24] = 1;
            }
        }

        /// <summary>
        /// Emits the record that starts at 17232. The type code at 17234 and the length at
        /// 17988–17991 must already be set by the caller.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_25(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // ProcedurePointer.Compare64 is checked against this flag below, so the hand-off
            // happens only when that call returns false.
            bool __FORWARDMODULECONDITION = true;
            byte[] __ws_block = _MF_WSBLOCK;
            switch ((__ws_block[17234] << 8) + __ws_block[17235])
            {
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                // For type codes 8–20 the 8-byte big-endian sequence at 28920 is copied into the
                // record at 17258 before it is incremented. If the counter holds 41, the record
                // gets 41 and the counter becomes 42.
                Buffer.BlockCopy(__ws_block, 28920, __ws_block, 17258, 8);
                // The increment is skipped when the type code matches either of the two 2-byte
                // literals at 2588 and 2584, so those records repeat the current sequence value.
                if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 17234, _MF_LITBLOCK, 2588, 2) != 0 && Alphanumeric.CompareAlphaToAlpha(__ws_block, 17234, _MF_LITBLOCK, 2584, 2) != 0)
                {
                    byte[] __xferArray1 = __ws_block;
                    int __offsetToppedByte1 = 28920;
                    byte[] __numArray1 = __xferArray1;
                    int __numBins1 = __offsetToppedByte1 + 7;
                    ulong __value2 = (ulong)__numArray1[__offsetToppedByte1];
                    do
                    {
                        ulong __value21 = __value2 << 8;
                        byte[] __numArray10 = __numArray1;
                        int __offsetScale1 = ++__offsetToppedByte1;
                        __value2 = __value21 + (ulong)__numArray10[__offsetScale1];
                    }
                    while (__offsetToppedByte1 != __numBins1);
                    ulong __displayBinary0 = __value2 + (ulong)1;
                    byte[] __targetRef1 = __ws_block;
                    int __offsetToppedByte2 = 28920;
                    byte[] __targetRef2 = __targetRef1;
                    int __targetScale1 = __offsetToppedByte2 + 8;
                    ulong __value3 = __displayBinary0;
                    do
                    {
                        byte[] __targetRef10 = __targetRef2;
                        int __targetScale10 = --__targetScale1;
                        int __value10 = __targetScale10;
                        ulong __value20 = __value3;
                        __value3 >>= 8;
                        __targetRef10[__value10] = (byte)(__value20);
                    }
                    while (__targetScale1 != __offsetToppedByte2);
                }
                break;
            }
            // The low 16 bits of the length are stored big-endian at 26312–26313 and copied to
            // both ends of the record. With a length of 40, bytes 17232–17233 and 17270–17271 each
            // get 00 28, because 17232 + 40 - 2 = 17270.
            uint __displayBinary1 = ((((((uint)(__ws_block[17988]) << 8) + (uint)(__ws_block[17989])) << 8) + (uint)(__ws_block[17990])) << 8) + (uint)(__ws_block[17991]);
            byte[] __displayArray1 = __ws_block;
            int __index1 = (int)__displayBinary1;
            __displayArray1[26313] = (byte)(__index1);
            __displayArray1[26312] = (byte)(__index1 >>= 8);
            Buffer.BlockCopy(__ws_block, 26312, __ws_block, 17232 + (((((((int)__ws_block[17988] << 8) + __ws_block[17989]) << 8) + __ws_block[17990]) << 8) + __ws_block[17991]) - 2 + 1 - 1, 2);
            Buffer.BlockCopy(__ws_block, 26312, __ws_block, 17232, 2);
            // The 64-bit value at 18184 is copied to 18120 before _MF_PERFORM_496014_45 runs.
            Comp5.Store64bit((long)Comp5.Load64bitU(__ws_block, 18184, 8), __ws_block, 18120);
            _MF_PERFORM_496014_45(ref _MF_LCDATA);
            if (ProcedurePointer.Compare64((long)Comp5.Load64bitU(__ws_block, 17928, 8), 0L, this) != __FORWARDMODULECONDITION)
            {
                // Only type codes 8, 9, 13–16, 18 and 19 reach _MF_PERFORM_496014_46. It gets the
                // record start through aox/aoy and the length at 27308, and afterwards 27308 is
                // reset from the literal.
                switch ((__ws_block[17234] << 8) + __ws_block[17235])
                {
                    case 8:
                    case 9:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 18:
                    case 19:
                    _MF_LCDATA.aox = __ws_block;
                    _MF_LCDATA.aoy = 17232;
                    Buffer.BlockCopy(__ws_block, 17988, __ws_block, 27308, 4);
                    _MF_PERFORM_496014_46(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(__ws_block, 27308, _MF_LITBLOCK, 0, 4);
                    break;
                }
            }
        }

        /// <summary>
        /// Emits a record whose type code comes from literal position 2606, after incrementing the
        /// same 4-byte big-endian counter at aod that _MF_PERFORM_496014_61 increments.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_60(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] __ws_block = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(__ws_block, 17234, _MF_LITBLOCK, 2606, 2);
            uint __displayBinary3 = _MF_LCDATA.anc;
            byte[] __displayArray3 = __ws_block;
            int __index3 = (int)__displayBinary3;
            __displayArray3[17239] = (byte)(__index3);
            __displayArray3[17238] = (byte)(__index3 >>= 8);
            __displayArray3[17237] = (byte)(__index3 >>= 8);
            __displayArray3[17236] = (byte)(__index3 >> 8);
            byte[] __rcvarea0 = _MF_LCDATA.aoc;
            int __recvoff0 = _MF_LCDATA.aod;
            byte[] __rcvbuff0 = __rcvarea0;
            int __start0 = __recvoff0;
            int __offset0 = __start0;
            int __end0 = __offset0 + 3;
            int __value0 = __rcvbuff0[__offset0];
            do
            {
                int __value10 = __value0 << 8;
                byte[] __rcvbuff10 = __rcvbuff0;
                int __offset10 = ++__offset0;
                __value0 = __value10 + (int)__rcvbuff10[__offset10];
            } while (__offset0 != __end0);
            int __decArray0 = __value0 + 1;
            byte[] __xferArray0 = _MF_LCDATA.aoc;
            int __offsetToppedByte0 = _MF_LCDATA.aod;
            byte[] __targetRef0 = __xferArray0;
            int __decTotalDigits0 = __offsetToppedByte0 + 4;
            int __decWk0 = __decArray0;
            do
            {
                byte[] __targetRef01 = __targetRef0;
                int __targetIdx0 = --__decTotalDigits0;
                int __value01 = __targetIdx0;
                int __value11 = __decWk0;
                __decWk0 >>= 8;
                __targetRef01[__value01] = (byte)__value11;
            }
            while (__decTotalDigits0 != __offsetToppedByte0);
            // This record layout puts the incremented counter at 17273 and the 4 bytes at aod+60
            // at 17269. It carries no 140-byte block, and its length comes from pi.
            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod, __ws_block, 17273, 4);
            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 60, __ws_block, 17269, 4);
            byte __displayBinary0 = pi;
            byte[] __displayArray0 = __ws_block;
            int __index0 = (int)__displayBinary0;
            __displayArray0[17991] = (byte)(__index0);
            __displayArray0[17990] = (byte)(__index0 >>= 8);
            __displayArray0[17989] = (byte)(__index0 >>= 8);
            __displayArray0[17988] = (byte)(__index0 >> 8);
            _MF_PERFORM_496014_25(ref _MF_LCDATA);
            // On success the entry head takes the 4 bytes at aod+20 and no flag byte is set.
            if (Alphanumeric.CompareAlphaToAlpha(__ws_block, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(__ws_block, 17792, 4) - 1) * 24, 4);
            }
        }

        /// <summary>
        /// CompareAlphaToAllAlpha tests whether all 140 bytes at 20224 equal the single fill byte
        /// at literal position 651. If they do, _MF_PERFORM_496014_60 emits a record without that
        /// block. Otherwise _MF_PERFORM_496014_61 emits one that carries it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_23(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] __ws_block = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAllAlpha(__ws_block, 20224, _MF_LITBLOCK, 651, 140, 1) == 0)
            {
                _MF_PERFORM_496014_60(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_496014_61(ref _MF_LCDATA);
            }
        }
    }
}
