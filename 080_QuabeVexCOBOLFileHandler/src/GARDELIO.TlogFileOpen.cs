/*
 * Opens a byte-stream file and writes blocks to it through the runtime's CBL_CHECK_FILE_EXIST,
 * CBL_OPEN_FILE and CBL_WRITE_FILE routines. State lives in the working-storage array _MF_WSBLOCK
 * and in the block that _MF_LCDATA.aoc/aod addresses. Every call result is stored big-endian in
 * the 4-byte status field at 0x3c68 (15464 decimal), and later branches compare that field with
 * literals in _MF_LITBLOCK. When a step fails and the level at 0x3cb4 is low enough, a method
 * fills parallel slot tables and hands off to _MF_PERFORM_496014_9, _87 or _83. The block's handle
 * at offset 80 and its 4-byte position at 0x38 link _130's open to _45's writes and to _46's
 * callback.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;
    using System;
    using System.Runtime.CompilerServices;

    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Runs the two setup performs, then builds and registers a 0x486-byte block before
        /// performing _2. That happens only when anc and the 32-bit value at 0x4520 are both
        /// nonzero. The status field then decides which follow-up performs run, and the method
        /// always returns true.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_129(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // bytes aliases working storage for the whole method; every offset below is into it
            // unless the code indexes aoc or any.
            byte[] bytes = this._MF_WSBLOCK;
            // _0 runs only when this flag byte is exactly 1, and _1 only when the 32-bit field at
            // 0x3c78 is zero; _130 opens with the same two checks.
            if (bytes[0x4660] == 1)
            {
                this._MF_PERFORM_496014_0(ref _MF_LCDATA);
            }
            if (Comp5.Load32bitU(bytes, 0x3c78, 4) == 0)
            {
                this._MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            // An anc of 0 skips the block work and leaves the literal at 0xa55 in the status; a
            // zero 32-bit value at 0x4520 after _10 does the same.
            if (_MF_LCDATA.anc == 0)
            {
                Alphanumeric.CopyBlock(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0xa55, 4);
            }
            else
            {
                this._MF_PERFORM_496014_10(ref _MF_LCDATA);
                if (Comp5.Load32bitU(bytes, 0x4520, 4) == 0)
                {
                    Alphanumeric.CopyBlock(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0xa55, 4);
                }
                else
                {
                    // oe holds the block length 0x486 before _11 runs; the same length is used to
                    // zero the block below.
                    this.oe = 0x486;
                    this._MF_PERFORM_496014_11(ref _MF_LCDATA);
                    // Turns the 64-bit pointer at 0x46c8 into a byte array and index, so the
                    // following steps address the block as aoc[aod + n].
                    Reference reference = Reference.GetReference((long) Comp5.Load64bitU(bytes, 0x46c8, 8), 0, this);
                    _MF_LCDATA.aoc = reference.Bytes;
                    _MF_LCDATA.aod = reference.Index;
                    Alphanumeric.InitBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod, 0, 0x486);
                    // After zeroing, offset 8 of the block holds 2; the check after _14 tests
                    // whether that value is still there.
                    Comp5.Store32bit(2, _MF_LCDATA.aoc, _MF_LCDATA.aod + 8);
                    // 0x5220 lies past the 0xd8 bytes cleared from 0x5140 further down (which end
                    // at 0x5217), so the anc value stored here survives that clear.
                    Comp5.Store32bit((int) _MF_LCDATA.anc, bytes, 0x5220);
                    this._MF_PERFORM_496014_12(ref _MF_LCDATA);
                    // Stores the block pointer into the 24-byte entry numbered by the 1-based
                    // count at 0x4580, at offset 8 inside the entry. For a count of 3 the target
                    // is anz + 8 + 2*0x18 = anz + 56.
                    Comp5.Store64bit((long) Comp5.Load64bitU(bytes, 0x46c8, 8), _MF_LCDATA.any, (_MF_LCDATA.anz + 8) + ((((int) Comp5.Load32bitU(bytes, 0x4580, 4)) - 1) * 0x18));
                    this._MF_PERFORM_496014_2(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) != 0)
                    {
                        // Saves the current status as a signed big-endian int in 0x4570..0x4573,
                        // so _13, _14 and _15 can overwrite the status field without losing it.
                        int num3 = ((((((sbyte) bytes[15464]) * 0x100) + bytes[15465]) * 0x100) + bytes[15466]) * 0x100;
                        num3 += bytes[0x3c6b];
                        int num = num3;
                        byte[] buffer = bytes;
                        int num2 = num;
                        buffer[0x4573] = (byte) num2;
                        buffer[0x4572] = (byte) (num2 = num2 >> 8);
                        buffer[0x4571] = (byte) (num2 = num2 >> 8);
                        buffer[0x4570] = (byte) (num2 >> 8);
                        this._MF_PERFORM_496014_13(ref _MF_LCDATA);
                        this._MF_PERFORM_496014_14(ref _MF_LCDATA);
                        // The block's address is published at 0x46d0, and _15 runs, only when
                        // offset 8 still holds the 2 written earlier.
                        if (Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) == 2)
                        {
                            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod, 0, this), bytes, 0x46d0);
                            this._MF_PERFORM_496014_15(ref _MF_LCDATA);
                        }
                        // Restores the saved status modulo 1,000,000,000. The bytes are read
                        // unsigned, but the 32-bit multiply wraps, so a saved negative value comes
                        // back negative and C# % keeps its sign. A saved 35 is written back as 35.
                        num3 = ((((((bytes[0x4570] * 0x100) + bytes[0x4571]) * 0x100) + bytes[0x4572]) * 0x100) + bytes[0x4573]) % 0x3b9aca00;
                        int num4 = num3;
                        buffer[15467] = (byte) num4;
                        buffer[15466] = (byte) (num4 = num4 >> 8);
                        buffer[15465] = (byte) (num4 = num4 >> 8);
                        buffer[15464] = (byte) (num4 >> 8);
                    }
                    // When the status equals the literal at offset 0 of _MF_LITBLOCK, this zeroes
                    // 0x5140..0x5217, sets the byte at 0x5144 and fills the two bytes at 0x5218
                    // from the literal at 0x1cf, then performs _3.
                    if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) == 0)
                    {
                        Alphanumeric.InitBlock(bytes, 0x5140, 0, 0xd8);
                        bytes[0x5144] = 1;
                        Buffer.BlockCopy(GARDELIO._MF_LITBLOCK, 0x1cf, bytes, 0x5218, 2);
                        this._MF_PERFORM_496014_3(ref _MF_LCDATA);
                    }
                    // 0x45ec is a countdown: any value above 1 drops by one per pass, and the pass
                    // that finds 1 calls _4, which resets it. Starting from 3, two passes store 2
                    // then 1, and the third calls _4; zero leaves it idle.
                    if (Comp5.Load32bitU(bytes, 0x45ec, 4) != 0)
                    {
                        if (Comp5.Load32bitU(bytes, 0x45ec, 4) == 1)
                        {
                            this._MF_PERFORM_496014_4(ref _MF_LCDATA);
                        }
                        else
                        {
                            Comp5.Store32bit((int) (Comp5.Load32bitU(bytes, 0x45ec, 4) - 1), bytes, 0x45ec);
                        }
                    }
                    // The comparison is unsigned, so this fires only when the level at 0x3cb4 is
                    // exactly 0. The value 0x17 is placed at 0x44f4 first so that _6 reports it.
                    if (0 >= Comp5.Load32bitU(bytes, 0x3cb4, 4))
                    {
                        Comp5.Store32bit(0x17, bytes, 0x44f4);
                        this._MF_PERFORM_496014_6(ref _MF_LCDATA);
                    }
                    // A status other than the literal at 0 with a level of 0 to 3 is reported
                    // through _5; at level 0 both _6 and this branch can run.
                    if ((Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) != 0) && (3 >= Comp5.Load32bitU(bytes, 0x3cb4, 4)))
                    {
                        Comp5.Store32bit(0x17, bytes, 0x44f4);
                        this._MF_PERFORM_496014_5(ref _MF_LCDATA);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Resolves the block from the pointer at 0x56c0, runs _2 with pw set, then checks that the
        /// file named by the 260 bytes at 0x4758 exists and opens it. It then copies an 8-byte and
        /// a 4-byte value from the aog/aoh area into the block at 0x30 and 0x38. The method always
        /// returns true, whatever the status.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_130(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] bytes = this._MF_WSBLOCK;
            if (bytes[0x4660] == 1)
            {
                this._MF_PERFORM_496014_0(ref _MF_LCDATA);
            }
            if (Comp5.Load32bitU(bytes, 0x3c78, 4) == 0)
            {
                this._MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            Reference reference = Reference.GetReference((long) Comp5.Load64bitU(bytes, 0x56c0, 8), 0, this);
            _MF_LCDATA.aoc = reference.Bytes;
            _MF_LCDATA.aod = reference.Index;
            // pw is 1 only around the _2 call and is cleared again before _7.
            this.pw = 1;
            this._MF_PERFORM_496014_2(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) == 0)
            {
                Alphanumeric.InitBlock(bytes, 0x5140, 0, 0xd8);
                bytes[0x5144] = 1;
                // 0x515e is set only when wy() is true; which two-byte literal lands at 0x5218
                // depends on the byte at 0x4664 being exactly 1.
                if (this.wy())
                {
                    bytes[0x515e] = 1;
                }
                if (bytes[0x4664] == 1)
                {
                    Buffer.BlockCopy(GARDELIO._MF_LITBLOCK, 0x1d1, bytes, 0x5218, 2);
                }
                else
                {
                    Buffer.BlockCopy(GARDELIO._MF_LITBLOCK, 0x1cf, bytes, 0x5218, 2);
                }
                this._MF_PERFORM_496014_3(ref _MF_LCDATA);
            }
            this.pw = 0;
            this._MF_PERFORM_496014_7(ref _MF_LCDATA);
            // A status other than the literal at 0, after either _7 or this existence check, skips
            // the open, and the else branch puts the literal at 0xa5d in the status.
            if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) == 0)
            {
                // The check takes the name field and a 16-byte details area at 0x4ed8; its return
                // value replaces the status.
                int num6 = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(bytes, 0x4758, 260, -1744830464), new Reference(bytes, 0x4ed8, 0x10, -1744830464));
                int num = num6;
                byte[] buffer1 = bytes;
                int num1 = num;
                buffer1[0x3c6b] = (byte) num1;
                buffer1[0x3c6a] = (byte) (num1 = num1 >> 8);
                buffer1[0x3c69] = (byte) (num1 = num1 >> 8);
                buffer1[0x3c68] = (byte) (num1 >> 8);
            }
            if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) == 0)
            {
                this._MF_PERFORM_496014_8(ref _MF_LCDATA);
                // Passes the three bytes at 0x4658..0x465a by reference as the mode and device
                // arguments. The 4-byte handle lands at offset 80 of the block, where _45 reads it
                // for every write.
                int num7 = ByteStreamAPI.CBL_OPEN_FILE(new Reference(bytes, 0x4758, 260, -1744830464), ref bytes[0x4658], ref bytes[0x4659], ref bytes[0x465a], new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4, 0xa08c003));
                int num = num7;
                byte[] buffer2 = bytes;
                int num3 = num;
                buffer2[0x3c6b] = (byte) num3;
                buffer2[0x3c6a] = (byte) (num3 = num3 >> 8);
                buffer2[0x3c69] = (byte) (num3 = num3 >> 8);
                buffer2[0x3c68] = (byte) (num3 >> 8);
            }
            else
            {
                Alphanumeric.CopyBlock(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0xa5d, 4);
            }
            // A failed open at level 0 to 3 is reported through _9 with code 0x199 and two slots:
            // the 4-byte status, with 7 in its 0x4154 entry, and the 260 (0x104) bytes at block
            // offset 0x60.
            if ((Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) != 0) && (3 >= Comp5.Load32bitU(bytes, 0x3cb4, 4)))
            {
                Comp5.Store32bit(0x199, bytes, 0x3f18);
                Comp5.Store32bit(2, bytes, 0x3f10);
                Comp5.Store32bit(7, bytes, 0x4154);
                Comp5.Store64bit(Reference.GetPointer64(bytes, 0x3c68, 0, this), bytes, 0x4190);
                Comp5.Store32bit(4, bytes, 0x411c);
                Comp5.Store32bit(1, bytes, 0x4154 + 4);
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x60, 0, this), bytes, 0x4190 + 8);
                Comp5.Store32bit(0x104, bytes, 0x411c + 4);
                this._MF_PERFORM_496014_9(ref _MF_LCDATA);
            }
            // Copies the 8-byte value at aog[aoh] into block offset 0x30. The loop starts at the
            // last byte and shifts right by 8 each time, so the least significant byte ends at
            // 0x37 and the layout is big-endian.
            ulong num4 = Comp5.Load64bitU(_MF_LCDATA.aog, _MF_LCDATA.aoh, 8);
            byte[] buffer3 = _MF_LCDATA.aoc;
            int index = _MF_LCDATA.aod + 0x30;
            byte[] buffer = buffer3;
            int num5 = index + 8;
            long num2 = (long) num4;
            do
            {
                byte[] buffer4 = buffer;
                num5--;
                int num9 = num5;
                long num8 = num2;
                num2 = num2 >> 8;
                buffer4[num9] = (byte) num8;
            }
            while (num5 != index);
            // The 4-byte value after it goes to block offset 0x38 in the same byte order; _45 uses
            // this field as the write position and adds each written length to it.
            uint num10 = Comp5.Load32bitU(_MF_LCDATA.aog, _MF_LCDATA.aoh + 8, 4);
            byte[] buffer5 = _MF_LCDATA.aoc;
            index = _MF_LCDATA.aod + 0x38;
            buffer = buffer5;
            num5 = index + 4;
            int num12 = (int) num10;
            do
            {
                byte[] buffer6 = buffer;
                num5--;
                int num13 = num5;
                int num14 = num12;
                num12 = num12 >> 8;
                buffer6[num13] = (byte) num14;
            }
            while (num5 != index);
            // The same 8-byte value is also stored big-endian at 0x44dc in working storage.
            num4 = Comp5.Load64bitU(_MF_LCDATA.aog, _MF_LCDATA.aoh, 8);
            byte[] buffer7 = bytes;
            index = 0x44dc;
            buffer = buffer7;
            num5 = index + 8;
            num2 = (long) num4;
            do
            {
                byte[] buffer8 = buffer;
                num5--;
                int num15 = num5;
                long num16 = num2;
                num2 = num2 >> 8;
                buffer8[num15] = (byte) num16;
            }
            while (num5 != index);
            // Replaces the 8 bytes at 0x70f8 with the literal at 0xa61 only when they currently
            // match the literal at 0xa1e.
            if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x70f8, GARDELIO._MF_LITBLOCK, 0xa1e, 8) == 0)
            {
                Alphanumeric.CopyBlock(bytes, 0x70f8, GARDELIO._MF_LITBLOCK, 0xa61, 8);
            }
            return true;
        }

        /// <summary>
        /// Reports through _87 with code 0x1a1 and a slot count that starts at 2. Slot 0 points at
        /// the anc copy at 0x5220 and slot 1 at the 4-byte value at 0x44f4. When 0x44f4 holds 0x19,
        /// the count becomes 3 and slot 2 points at 8 bytes at 0x44fc; called from _129 it holds
        /// 0x17, so slot 2 is left untouched.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_6(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] bytes = this._MF_WSBLOCK;
            // Slot i is described by a 32-bit value at 0x4154 + 4i, a 64-bit pointer at 0x4190 +
            // 8i and a 32-bit length at 0x411c + 4i, with the count at 0x3f10 and the code at
            // 0x3f18; _5, _4, _45 and _130 use the same layout.
            Comp5.Store32bit(0x1a1, bytes, 0x3f18);
            Comp5.Store32bit(2, bytes, 0x3f10);
            if (Comp5.Load32bitU(bytes, 0x44f4, 4) == 0x19)
            {
                Comp5.Store32bit(((int) Comp5.Load32bitU(bytes, 0x3f10, 4)) + 1, bytes, 0x3f10);
                Comp5.Store32bit(1, bytes, 0x4154 + 8);
                Comp5.Store32bit(8, bytes, 0x411c + 8);
                Comp5.Store64bit(Reference.GetPointer64(bytes, 0x44fc, 0, this), bytes, 0x4190 + 0x10);
            }
            Comp5.Store32bit(4, bytes, 0x4154);
            Comp5.Store64bit(Reference.GetPointer64(bytes, 0x5220, 0, this), bytes, 0x4190);
            Comp5.Store32bit(4, bytes, 0x411c);
            Comp5.Store32bit(3, bytes, 0x4154 + 4);
            Comp5.Store64bit(Reference.GetPointer64(bytes, 0x44f4, 0, this), bytes, 0x4190 + 8);
            Comp5.Store32bit(4, bytes, 0x411c + 4);
            this._MF_PERFORM_496014_87(ref _MF_LCDATA);
        }

        /// <summary>
        /// Reports through _9 with code 0x193 and two slots: the status field, with 7 in its 0x4154
        /// entry, and the 4-byte value at 0x44f4 that _129 sets to 0x17 just before.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_5(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] bytes = this._MF_WSBLOCK;
            Comp5.Store32bit(0x193, bytes, 0x3f18);
            Comp5.Store32bit(2, bytes, 0x3f10);
            Comp5.Store32bit(7, bytes, 0x4154);
            Comp5.Store64bit(Reference.GetPointer64(bytes, 0x3c68, 0, this), bytes, 0x4190);
            Comp5.Store32bit(4, bytes, 0x411c);
            Comp5.Store32bit(3, bytes, 0x4154 + 4);
            Comp5.Store64bit(Reference.GetPointer64(bytes, 0x44f4, 0, this), bytes, 0x4190 + 8);
            Comp5.Store32bit(4, bytes, 0x411c + 4);
            this._MF_PERFORM_496014_9(ref _MF_LCDATA);
        }

        /// <summary>
        /// Sets the 32-bit field at 0x3f1c to 4 and hands over to _93; _4 uses this after filling a
        /// one-slot table.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_83(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] bytes = this._MF_WSBLOCK;
            Comp5.Store32bit(4, bytes, 0x3f1c);
            this._MF_PERFORM_496014_93(ref _MF_LCDATA);
        }

        /// <summary>
        /// Calls the procedure whose handle is cached at 0x4600, resolving it by the name xfhcrash
        /// whenever the cache is zero. The countdown at 0x45ec is reset from the literal at 0
        /// whether or not a handle was found.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_4(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] bytes = this._MF_WSBLOCK;
            if (ProcedurePointer.Compare64((long) Comp5.Load64bitU(bytes, 0x4600, 8), 0L, this))
            {
                Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("xfhcrash", this), bytes, 0x4600);
            }
            // A lookup that still yields zero skips both the report and the call.
            if (!ProcedurePointer.Compare64((long) Comp5.Load64bitU(bytes, 0x4600, 8), 0L, this))
            {
                // At level 4 or less, the method first reports through _83 with code 0x193 and one
                // slot pointing at 0x44f4, which holds -1. The call's return value then replaces
                // the status.
                if (4 >= Comp5.Load32bitU(bytes, 0x3cb4, 4))
                {
                    Comp5.Store32bit(0x193, bytes, 0x3f18);
                    Comp5.Store32bit(1, bytes, 0x3f10);
                    Comp5.Store32bit(-1, bytes, 0x44f4);
                    Comp5.Store32bit(3, bytes, 0x4154);
                    Comp5.Store64bit(Reference.GetPointer64(bytes, 0x44f4, 0, this), bytes, 0x4190);
                    Comp5.Store32bit(4, bytes, 0x411c);
                    this._MF_PERFORM_496014_83(ref _MF_LCDATA);
                }
                int num = Control.Call(0u, (long) Comp5.Load64bitU(bytes, 0x4600, 8), this);
                byte[] buffer = bytes;
                int num2 = num;
                buffer[15467] = (byte) num2;
                buffer[15466] = (byte) (num2 = num2 >> 8);
                buffer[15465] = (byte) (num2 = num2 >> 8);
                buffer[15464] = (byte) (num2 >> 8);
            }
            Alphanumeric.CopyBlock(bytes, 0x45ec, GARDELIO._MF_LITBLOCK, 0, 4);
        }

        /// <summary>
        /// Writes one block to the open file, then advances the write position or reports the
        /// failure.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_45(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] bytes = this._MF_WSBLOCK;
            // Copies the 12 bytes at block offset 0x30 to offset 12, so the 4-byte position from
            // 0x38 now sits at offset 20.
            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 0x30, _MF_LCDATA.aoc, _MF_LCDATA.aod + 12, 12);
            byte[] buffer18 = _MF_LCDATA.aoc;
            // Reads offset 20 as a big-endian unsigned 32-bit value and widens it into the 8-byte
            // big-endian file offset at 0x463c. A position of 100 becomes 00 00 00 00 00 00 00 64.
            int index = _MF_LCDATA.aod + 20;
            byte[] buffer = buffer18;
            int num12 = index + 3;
            int num2 = buffer[index];
            do
            {
                int num3 = num2 * 0x100;
                byte[] buffer3 = buffer;
                index++;
                num2 = num3 + buffer3[index];
            }
            while (index != num12);
            long num = (uint) num2;
            byte[] buffer17 = bytes;
            index = 0x463c;
            buffer = buffer17;
            int num5 = index + 8;
            long num6 = num;
            do
            {
                byte[] buffer5 = buffer;
                num5--;
                int num9 = num5;
                long num10 = num6;
                num6 = num6 >> 8;
                buffer5[num9] = (byte) num10;
            }
            while (num5 != index);
            // The flags byte is zeroed before the write; the data comes from the block at the
            // pointer in 0x46c8, and the length from the 4 bytes at 0x4644.
            bytes[0x4662] = 0;
            int num11 = ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4, 0xa08c003), new Reference(bytes, 0x463c, 8, 0xa12c007), new Reference(bytes, 0x4644, 4, 0xa08c003), ref bytes[0x4662], Reference.GetReference((long) Comp5.Load64bitU(bytes, 0x46c8, 8), 0, this));
            buffer = bytes;
            int num4 = num11;
            buffer[15467] = (byte) num4;
            buffer[15466] = (byte) (num4 = num4 >> 8);
            buffer[15465] = (byte) (num4 = num4 >> 8);
            buffer[15464] = (byte) (num4 >> 8);
            // On success, the written length is added to the position at block offset 0x38. A
            // position of 100 and a length of 50 leave 150, which becomes the next write's offset;
            // only the low 32 bits of the sum are kept.
            if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4) == 0)
            {
                byte[] buffer15 = _MF_LCDATA.aoc;
                index = _MF_LCDATA.aod + 0x38;
                buffer = buffer15;
                int num13 = index + 3;
                int num14 = buffer[index];
                do
                {
                    int num15 = num14 * 0x100;
                    byte[] buffer6 = buffer;
                    index++;
                    num14 = num15 + buffer6[index];
                }
                while (index != num13);
                num14 += ((((bytes[0x4644] * 0x100) + bytes[0x4645]) * 0x100) + bytes[0x4646]) * 0x100;
                num14 += bytes[0x4647];
                byte[] buffer7 = _MF_LCDATA.aoc;
                index = _MF_LCDATA.aod + 0x38;
                buffer = buffer7;
                int num7 = index + 4;
                int num16 = num14;
                do
                {
                    byte[] buffer8 = buffer;
                    num7--;
                    int num17 = num7;
                    int num18 = num16;
                    num16 = num16 >> 8;
                    buffer8[num17] = (byte) num18;
                }
                while (num7 != index);
            }
            else
            {
                // For a status matching the literal at 0xa69, the status is saved at 0x45e8 and
                // the length at 0x4644 is reset from the literal at 0. A second write then uses a
                // separate length buffer copied from that literal. Its return is overwritten by
                // the saved status modulo 1,000,000,000, so the first status is what remains.
                if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0xa69, 4) == 0)
                {
                    Comp5.Store32bit((((((((sbyte) bytes[15464]) * 0x100) + bytes[15465]) * 0x100) + bytes[15466]) * 0x100) + bytes[15467], bytes, 0x45e8);
                    Alphanumeric.CopyBlock(bytes, 0x4644, GARDELIO._MF_LITBLOCK, 0, 4);
                    Reference reference = new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4, 0xa08c003);
                    Reference reference2 = new Reference(bytes, 0x463c, 8, 0xa12c007);
                    byte[] buffer13 = new byte[4];
                    Alphanumeric.CopyBlock(buffer13, 0, GARDELIO._MF_LITBLOCK, 0, 4);
                    int num19 = ByteStreamAPI.CBL_WRITE_FILE(reference, reference2, new Reference(buffer13, 0, 4, 0xa12c007), ref bytes[0x4662], Reference.GetReference((long) Comp5.Load64bitU(bytes, 0x46c8, 8), 0, this));
                    byte[] buffer16 = bytes;
                    int num20 = num19;
                    buffer16[15467] = (byte) num20;
                    buffer16[15466] = (byte) (num20 = num20 >> 8);
                    buffer16[15465] = (byte) (num20 = num20 >> 8);
                    buffer16[15464] = (byte) (num20 >> 8);
                    int num21 = Comp5.Load32bitS(bytes, 0x45e8, 4) % 0x3b9aca00;
                    num20 = num21;
                    buffer16[15467] = (byte) num20;
                    buffer16[15466] = (byte) (num20 = num20 >> 8);
                    buffer16[15465] = (byte) (num20 = num20 >> 8);
                    buffer16[15464] = (byte) (num20 >> 8);
                }
                // At level 0 to 3, any failed write is reported through _9 with code 0x191 and
                // five slots: status, handle, 8-byte offset, 4-byte length and the flags byte.
                if (3 >= Comp5.Load32bitU(bytes, 0x3cb4, 4))
                {
                    Comp5.Store32bit(0x191, bytes, 0x3f18);
                    Comp5.Store32bit(5, bytes, 0x3f10);
                    Comp5.Store32bit(7, bytes, 0x4154);
                    Comp5.Store64bit(Reference.GetPointer64(bytes, 0x3c68, 0, this), bytes, 0x4190);
                    Comp5.Store32bit(4, bytes, 0x411c);
                    Comp5.Store32bit(4, bytes, 0x4154 + 4);
                    Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 0, this), bytes, 0x4190 + 8);
                    Comp5.Store32bit(4, bytes, 0x411c + 4);
                    Comp5.Store32bit(4, bytes, 0x4154 + 8);
                    Comp5.Store64bit(Reference.GetPointer64(bytes, 0x463c, 0, this), bytes, 0x4190 + 0x10);
                    Comp5.Store32bit(8, bytes, 0x411c + 8);
                    Comp5.Store32bit(4, bytes, 0x4154 + 12);
                    Comp5.Store64bit(Reference.GetPointer64(bytes, 0x4644, 0, this), bytes, 0x4190 + 0x18);
                    Comp5.Store32bit(4, bytes, 0x411c + 12);
                    Comp5.Store32bit(4, bytes, 0x4154 + 0x10);
                    Comp5.Store64bit(Reference.GetPointer64(bytes, 0x4662, 0, this), bytes, 0x4190 + 0x20);
                    Comp5.Store32bit(1, bytes, 0x411c + 0x10);
                    this._MF_PERFORM_496014_9(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Does its work only when ox is 0: it calls the procedure stored at 0x4608 and records the
        /// block position before and after the call.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_46(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] bytes = this._MF_WSBLOCK;
            if (0 == this.ox)
            {
                // Sets the 2-byte first argument at 0x6a98 from a literal. It then widens the
                // position at block offset 0x38 into 8 big-endian bytes at 0x6ab4, inside the
                // 37-byte area at 0x6aa0 passed as the second argument.
                Alphanumeric.CopyBlock(bytes, 0x6a98, GARDELIO._MF_LITBLOCK, 0x2d3, 2);
                byte[] buffer10 = _MF_LCDATA.aoc;
                int index = _MF_LCDATA.aod + 0x38;
                byte[] buffer = buffer10;
                int num8 = index + 3;
                int num9 = buffer[index];
                do
                {
                    int num10 = num9 * 0x100;
                    byte[] buffer3 = buffer;
                    index++;
                    num9 = num10 + buffer3[index];
                }
                while (index != num8);
                long num = (uint) num9;
                byte[] buffer12 = bytes;
                index = 0x6ab4;
                buffer = buffer12;
                int num6 = index + 8;
                long num7 = num;
                do
                {
                    byte[] buffer5 = buffer;
                    num6--;
                    int num13 = num6;
                    long num14 = num7;
                    num7 = num7 >> 8;
                    buffer5[num13] = (byte) num14;
                }
                while (num6 != index);
                int num2 = 0;
                // Calls the procedure held at 0x4608 with three references, the third being one
                // byte at aox/aoy; its return becomes the status.
                ulong num11 = Comp5.Load64bitU(bytes, 0x4608, 8);
                object[] parameters = new object[3];
                parameters[0] = new Reference(bytes, 0x6a98, 2, 0xa03c001);
                parameters[1] = new Reference(bytes, 0x6aa0, 37, -1744830464);
                parameters[2] = new Reference(_MF_LCDATA.aox, _MF_LCDATA.aoy, 1, -1744830464);
                int num15 = Control.Call((uint) num2, (long) num11, parameters, this);
                buffer = bytes;
                int num3 = num15;
                buffer[15467] = (byte) num3;
                buffer[15466] = (byte) (num3 = num3 >> 8);
                buffer[15465] = (byte) (num3 = num3 >> 8);
                buffer[15464] = (byte) (num3 >> 8);
                // A status equal to the literal at 0x221 clears the stored procedure at 0x4608 and
                // resets the status from the literal at 0.
                if (Alphanumeric.CompareAlphaToAlpha(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0x221, 4) == 0)
                {
                    Comp5.Store64bit(0L, bytes, 0x4608);
                    Alphanumeric.CopyBlock(bytes, 0x3c68, GARDELIO._MF_LITBLOCK, 0, 4);
                }
                // Re-reads the position after the call and writes it big-endian at 0x6aa4, also
                // inside the 37-byte argument area.
                byte[] buffer14 = _MF_LCDATA.aoc;
                index = _MF_LCDATA.aod + 0x38;
                buffer = buffer14;
                num8 = index + 3;
                int num16 = buffer[index];
                do
                {
                    int num17 = num16 * 0x100;
                    byte[] buffer4 = buffer;
                    index++;
                    num16 = num17 + buffer4[index];
                }
                while (index != num8);
                long num18 = (uint) num16;
                byte[] buffer9 = bytes;
                index = 0x6aa4;
                buffer = buffer9;
                num6 = index + 8;
                num7 = num18;
                do
                {
                    byte[] buffer6 = buffer;
                    num6--;
                    int num21 = num6;
                    long num22 = num7;
                    num7 = num7 >> 8;
                    buffer6[num21] = (byte) num22;
                }
                while (num6 != index);
            }
        }
    }
}
