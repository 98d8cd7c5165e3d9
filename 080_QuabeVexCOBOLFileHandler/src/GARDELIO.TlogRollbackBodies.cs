/*
 * The four methods _MF_PERFORM_496014_115 through _MF_PERFORM_496014_118 share one flow over
 * _MF_WSBLOCK. Each calls _MF_PERFORM_496014_1 when the word at 15480 is zero and turns the 64-bit
 * value at 22208 into the window aoc/aod. It may step the countdown at 17900 and resets 15464 to
 * the first four literal bytes. When the 24-byte slot chosen by the one-based index at 17792
 * differs from that literal, it fills the fields from 17234 and at 17988 and calls
 * _MF_PERFORM_496014_25. It then checks the big-endian size at aod+56, stores a number at 17652
 * when 15464 no longer matches, and steps the countdown again.
 */
using QuabeVex.COBOL.Program;
using System;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// The body is skipped, and true returned at once, when three things hold: the 12 bytes at
        /// aod+48 all equal the single literal byte at 651, the word at aod+8 is 3, and
        /// _MF_PERFORM_496014_17 returns true. Otherwise it runs the full flow with literal bytes
        /// from 2582, opcode pt and the number 11. It returns true on every path, so callers learn
        /// nothing from the result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_115(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] fileData = _MF_WSBLOCK;
            // A zero word at 15480 makes _MF_PERFORM_496014_1 run before any read below, and it
            // runs again on every call while that word stays zero.
            if (Comp5.Load32bitU(fileData, 15480, 4) == 0)
            {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            // Byte 18012 is cleared on every entry, before any branch is taken.
            fileData[18012] = 0;
            // The 64-bit value at 22208 becomes an array and index pair. aoc/aod hold that window
            // for the rest of the method and are passed by ref to every routine called below.
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(fileData, 22208, 8), 0, this);
            _MF_LCDATA.aoc = reference.Bytes;
            _MF_LCDATA.aod = reference.Index;
            // The tests short-circuit, so _MF_PERFORM_496014_17 is called only when the 12-byte
            // comparison matches and the word at aod+8 equals 3. Any failing test enters the body.
            // If all three pass, the body is skipped entirely, including both countdown steps.
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) != 0 || Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) != 3 || !_MF_PERFORM_496014_17(ref _MF_LCDATA))
            {
                // The first countdown step runs only when the word at 17904 is 1 and the counter
                // at 17900 is nonzero. A counter of 1 calls _MF_PERFORM_496014_4 and is left
                // unchanged here, while a counter of 3 becomes 2.
                if (Comp5.Load32bitU(fileData, 17904, 4) == 1 && Comp5.Load32bitU(fileData, 17900, 4) != 0)
                {
                    if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                    {
                        _MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else
                    {
                        Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                    }
                }
                // 15464 is reset to the literal before _MF_PERFORM_496014_10. The later
                // comparisons against the literal therefore see only what the calls below leave
                // there.
                Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
                _MF_PERFORM_496014_10(ref _MF_LCDATA);
                // Only a zero word at 17696 leads to the slot work; any other value falls straight
                // through to the size check.
                if (Comp5.Load32bitU(fileData, 17696, 4) == 0)
                {
                    // The slot sits at anz plus (index at 17792 minus 1) times 24. For index 3,
                    // the four compared bytes start at anz+48.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) == 0)
                    {
                        // A slot already equal to the literal needs no call to
                        // _MF_PERFORM_496014_25, and 15464 is set to the literal again.
                        Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
                    }
                    else
                    {
                        // The fields are built one at a time: two literal bytes at 17234, anc
                        // big-endian at 17236..17239, the slot's four bytes at 17240, and pt as a
                        // big-endian word at 17988..17991.
                        Alphanumeric.CopyBlock(fileData, 17234, _MF_LITBLOCK, 2582, 2);
                        uint handle = _MF_LCDATA.anc;
                        byte[] target = fileData;
                        // The value is written most significant byte first, so anc 0x0102 gives
                        // the bytes 00 00 01 02.
                        int packed = (int)handle;
                        target[17239] = (byte)packed;
                        target[17238] = (byte)(packed >>= 8);
                        target[17237] = (byte)(packed >>= 8);
                        target[17236] = (byte)(packed >> 8);
                        Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, fileData, 17240, 4);
                        // pt is a single byte widened to int, so the upper three bytes written
                        // here are always zero.
                        byte opcode = pt;
                        byte[] opcodeTarget = fileData;
                        int opcodeValue = opcode;
                        opcodeTarget[17991] = (byte)opcodeValue;
                        opcodeTarget[17990] = (byte)(opcodeValue >>= 8);
                        opcodeTarget[17989] = (byte)(opcodeValue >>= 8);
                        opcodeTarget[17988] = (byte)(opcodeValue >> 8);
                        // The slot is overwritten with the four bytes at aod+20 only when 15464
                        // still equals the literal after this call.
                        _MF_PERFORM_496014_25(ref _MF_LCDATA);
                        if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) == 0)
                        {
                            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, 4);
                        }
                    }
                }
                // The four bytes at aod+56 are read as a big-endian value. The first byte seeds
                // size, then three passes shift left by 8 and add the next byte, so 00 00 01 2C
                // yields 300.
                byte[] header = _MF_LCDATA.aoc;
                int position = _MF_LCDATA.aod + 56;
                byte[] source = header;
                int last = position + 3;
                int size = source[position];
                do
                {
                    int shifted = size << 8;
                    byte[] current = source;
                    position = 1 + position;
                    size = shifted + current[position];
                }
                while (position != last);
                // The comparison is unsigned against the native word at aod+1148, so a top byte of
                // 0x80 or more counts as large rather than negative. Only a larger value calls
                // _MF_PERFORM_496014_22, and a size of 0 never does.
                if ((uint)size > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4))
                {
                    _MF_PERFORM_496014_22(ref _MF_LCDATA);
                }
                // This branch needs two things: 15464 no longer matches the literal, and the word
                // at 15540 is at most 3. It then stores 11 at 17652 and calls
                // _MF_PERFORM_496014_5. A value of 4 or more at 15540 suppresses both.
                if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3 >= Comp5.Load32bitU(fileData, 15540, 4))
                {
                    Comp5.Store32bit(11, fileData, 17652);
                    _MF_PERFORM_496014_5(ref _MF_LCDATA);
                }
                // The second countdown step ignores 17904. With 17904 equal to 1 and 17900
                // starting at 2, the first step lowers it to 1 and this step then calls
                // _MF_PERFORM_496014_4.
                if (Comp5.Load32bitU(fileData, 17900, 4) != 0)
                {
                    if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                    {
                        _MF_PERFORM_496014_4(ref _MF_LCDATA);
                    }
                    else
                    {
                        Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                    }
                }
            }
            // The method returns true whatever 15464 holds at this point.
            return true;
        }

        /// <summary>
        /// This method runs the full flow with no guard, using literal bytes from 2584, opcode pq
        /// and the number 11. It adds _MF_PERFORM_496014_24 and 14 bytes from ane/anf. When 15464
        /// still matches the literal after _MF_PERFORM_496014_25, the slot is set to the literal
        /// and the big-endian count at aod is lowered by one.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_116(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] fileData = _MF_WSBLOCK;
            if (Comp5.Load32bitU(fileData, 15480, 4) == 0)
            {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            fileData[18012] = 0;
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(fileData, 22208, 8), 0, this);
            _MF_LCDATA.aoc = reference.Bytes;
            _MF_LCDATA.aod = reference.Index;
            // There is no guard here as in _MF_PERFORM_496014_115, so both countdown steps can run
            // on every call.
            if (Comp5.Load32bitU(fileData, 17904, 4) == 1 && Comp5.Load32bitU(fileData, 17900, 4) != 0)
            {
                if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                }
            }
            Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_496014_10(ref _MF_LCDATA);
            // _MF_PERFORM_496014_24 runs after _MF_PERFORM_496014_10 and before the 17696 test, so
            // that test sees the state left by both calls.
            _MF_PERFORM_496014_24(ref _MF_LCDATA);
            if (Comp5.Load32bitU(fileData, 17696, 4) == 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) == 0)
                {
                    Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Alphanumeric.CopyBlock(fileData, 17234, _MF_LITBLOCK, 2584, 2);
                    uint handle = _MF_LCDATA.anc;
                    byte[] target = fileData;
                    int packed = (int)handle;
                    target[17239] = (byte)packed;
                    target[17238] = (byte)(packed >>= 8);
                    target[17237] = (byte)(packed >>= 8);
                    target[17236] = (byte)(packed >> 8);
                    // Fourteen bytes from ane at anf fill 17244..17257, right after the slot bytes
                    // at 17240..17243.
                    Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, fileData, 17244, 14);
                    Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, fileData, 17240, 4);
                    byte opcode = pq;
                    byte[] opcodeTarget = fileData;
                    int opcodeValue = opcode;
                    opcodeTarget[17991] = (byte)opcodeValue;
                    opcodeTarget[17990] = (byte)(opcodeValue >>= 8);
                    opcodeTarget[17989] = (byte)(opcodeValue >>= 8);
                    opcodeTarget[17988] = (byte)(opcodeValue >> 8);
                    _MF_PERFORM_496014_25(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) == 0)
                    {
                        // On a matching result the slot is overwritten with the four literal
                        // bytes. If nothing else changes it, a later call with the same index
                        // takes the no-call branch at the slot comparison.
                        Alphanumeric.CopyBlock(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4);
                        // The four bytes at aod itself are read as a big-endian count, the same
                        // way as the size at aod+56.
                        byte[] header = _MF_LCDATA.aoc;
                        int position = _MF_LCDATA.aod;
                        byte[] source = header;
                        int last = position + 3;
                        int count = source[position];
                        do
                        {
                            int shifted = count << 8;
                            byte[] current = source;
                            position = 1 + position;
                            count = shifted + current[position];
                        }
                        while (position != last);
                        // The decremented count is written back most significant byte first. The
                        // loop walks last down from aod+4 to aod, storing the low byte and
                        // shifting right by 8 each time, so 5 becomes 00 00 00 04. A count of 0
                        // becomes -1 and is stored as FF FF FF FF.
                        int newCount = count - 1;
                        byte[] countBytes = _MF_LCDATA.aoc;
                        position = _MF_LCDATA.aod;
                        source = countBytes;
                        last = position + 4;
                        int remaining = newCount;
                        do
                        {
                            byte[] destination = source;
                            last--;
                            int slot = last;
                            int low = remaining;
                            remaining >>= 8;
                            destination[slot] = (byte)low;
                        }
                        while (last != position);
                        // _MF_PERFORM_496014_32 runs only when the stored count now equals the
                        // four literal bytes. Its limit is the word at aod+1144, not aod+1148.
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod, _MF_LITBLOCK, 0, 4) == 0)
                        {
                            _MF_PERFORM_496014_32(ref _MF_LCDATA);
                        }
                    }
                }
            }
            // This is the same size check as in _MF_PERFORM_496014_115, and it runs whether or not
            // _MF_PERFORM_496014_25 was called.
            byte[] sizeHeader = _MF_LCDATA.aoc;
            int sizePosition = _MF_LCDATA.aod + 56;
            byte[] sizeSource = sizeHeader;
            int sizeLast = sizePosition + 3;
            int size = sizeSource[sizePosition];
            do
            {
                int sizeShifted = size << 8;
                byte[] sizeCurrent = sizeSource;
                sizePosition = 1 + sizePosition;
                size = sizeShifted + sizeCurrent[sizePosition];
            }
            while (sizePosition != sizeLast);
            if ((uint)size > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4))
            {
                _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
            // The same 15540 limit applies, and 11 is the number stored at 17652.
            if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3 >= Comp5.Load32bitU(fileData, 15540, 4))
            {
                Comp5.Store32bit(11, fileData, 17652);
                _MF_PERFORM_496014_5(ref _MF_LCDATA);
            }
            // The trailing countdown step is the same as in _MF_PERFORM_496014_115.
            if (Comp5.Load32bitU(fileData, 17900, 4) != 0)
            {
                if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                }
            }
            return true;
        }

        /// <summary>
        /// This method follows _MF_PERFORM_496014_116, using literal bytes from 2586 and opcode pu.
        /// Its slot receives the four bytes at aod+56 before _MF_PERFORM_496014_25, once the old
        /// value is copied to 17240. A matching result sets the slot from aod+20 and calls
        /// _MF_PERFORM_496014_27. The number stored at 17652 is 22.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_117(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] fileData = _MF_WSBLOCK;
            if (Comp5.Load32bitU(fileData, 15480, 4) == 0)
            {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            fileData[18012] = 0;
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(fileData, 22208, 8), 0, this);
            _MF_LCDATA.aoc = reference.Bytes;
            _MF_LCDATA.aod = reference.Index;
            if (Comp5.Load32bitU(fileData, 17904, 4) == 1 && Comp5.Load32bitU(fileData, 17900, 4) != 0)
            {
                if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                }
            }
            Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_496014_10(ref _MF_LCDATA);
            _MF_PERFORM_496014_24(ref _MF_LCDATA);
            if (Comp5.Load32bitU(fileData, 17696, 4) == 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) == 0)
                {
                    Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Alphanumeric.CopyBlock(fileData, 17234, _MF_LITBLOCK, 2586, 2);
                    uint handle = _MF_LCDATA.anc;
                    byte[] target = fileData;
                    int packed = (int)handle;
                    target[17239] = (byte)packed;
                    target[17238] = (byte)(packed >>= 8);
                    target[17237] = (byte)(packed >>= 8);
                    target[17236] = (byte)(packed >> 8);
                    Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, fileData, 17244, 14);
                    // The order matters: the slot's old bytes go to 17240 before the slot is
                    // overwritten from aod+56. Swapping these two copies would put the new value
                    // at 17240 instead of the old one.
                    Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, fileData, 17240, 4);
                    Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 56, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, 4);
                    byte opcode = pu;
                    byte[] opcodeTarget = fileData;
                    int opcodeValue = opcode;
                    opcodeTarget[17991] = (byte)opcodeValue;
                    opcodeTarget[17990] = (byte)(opcodeValue >>= 8);
                    opcodeTarget[17989] = (byte)(opcodeValue >>= 8);
                    opcodeTarget[17988] = (byte)(opcodeValue >> 8);
                    _MF_PERFORM_496014_25(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) == 0)
                    {
                        // The slot is overwritten a second time, now from aod+20, before
                        // _MF_PERFORM_496014_27 runs.
                        Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 20, _MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, 4);
                        _MF_PERFORM_496014_27(ref _MF_LCDATA);
                    }
                }
            }
            byte[] header = _MF_LCDATA.aoc;
            int position = _MF_LCDATA.aod + 56;
            byte[] source = header;
            int last = position + 3;
            int size = source[position];
            do
            {
                int shifted = size << 8;
                byte[] current = source;
                position = 1 + position;
                size = shifted + current[position];
            }
            while (position != last);
            // Here the call to _MF_PERFORM_496014_22 also needs 15464 to still match the literal.
            // A non-matching 15464 skips it, even for a size above the word at aod+1148.
            if ((uint)size > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4) && Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3 >= Comp5.Load32bitU(fileData, 15540, 4))
            {
                // This method stores 22 at 17652, where the other three store 11 or 10.
                Comp5.Store32bit(22, fileData, 17652);
                _MF_PERFORM_496014_5(ref _MF_LCDATA);
            }
            if (Comp5.Load32bitU(fileData, 17900, 4) != 0)
            {
                if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                }
            }
            return true;
        }

        /// <summary>
        /// It reads the big-endian value at aod+56 and calls _MF_PERFORM_496014_22 only when that
        /// value exceeds, as unsigned, the native word at aod+1144. It relies on aoc/aod already
        /// being set, which both callers do on entry.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_32(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] fileData = _MF_WSBLOCK;
            byte[] header = _MF_LCDATA.aoc;
            int position = _MF_LCDATA.aod + 56;
            byte[] source = header;
            int last = position + 3;
            int size = source[position];
            do
            {
                int shifted = size << 8;
                byte[] current = source;
                position = 1 + position;
                size = shifted + current[position];
            }
            while (position != last);
            // Because the comparison is unsigned, a size of 0 never triggers the call.
            if ((uint)size > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1144, 4))
            {
                _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// This method runs the full flow with literal bytes from 2588, opcode pp and the number
        /// 10. It also copies a variable-length field from ann at ano, whose length anp is stored
        /// at 17269 and added into the opcode word. After _MF_PERFORM_496014_25 it may call
        /// _MF_PERFORM_496014_30 and _MF_PERFORM_496014_31, keeping a copy of 15464 at 17776 that
        /// can later be written back.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_118(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] fileData = _MF_WSBLOCK;
            if (Comp5.Load32bitU(fileData, 15480, 4) == 0)
            {
                _MF_PERFORM_496014_1(ref _MF_LCDATA);
            }
            fileData[18012] = 0;
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(fileData, 22208, 8), 0, this);
            _MF_LCDATA.aoc = reference.Bytes;
            _MF_LCDATA.aod = reference.Index;
            if (Comp5.Load32bitU(fileData, 17904, 4) == 1 && Comp5.Load32bitU(fileData, 17900, 4) != 0)
            {
                if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                }
            }
            Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_496014_10(ref _MF_LCDATA);
            _MF_PERFORM_496014_24(ref _MF_LCDATA);
            if (Comp5.Load32bitU(fileData, 17696, 4) == 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4) == 0)
                {
                    Alphanumeric.CopyBlock(fileData, 15464, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Alphanumeric.CopyBlock(fileData, 17234, _MF_LITBLOCK, 2588, 2);
                    uint handle = _MF_LCDATA.anc;
                    byte[] target = fileData;
                    int packed = (int)handle;
                    target[17239] = (byte)packed;
                    target[17238] = (byte)(packed >>= 8);
                    target[17237] = (byte)(packed >>= 8);
                    target[17236] = (byte)(packed >> 8);
                    Buffer.BlockCopy(_MF_LCDATA.ane, _MF_LCDATA.anf, fileData, 17244, 14);
                    Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, fileData, 17240, 4);
                    // An anp of zero copies nothing but still writes a zero length below. The copy
                    // starts at 17271, right after the two length bytes.
                    if (_MF_LCDATA.anp > 0)
                    {
                        Buffer.BlockCopy(_MF_LCDATA.ann, _MF_LCDATA.ano, fileData, 17271, (int)_MF_LCDATA.anp);
                    }
                    // Only the low 16 bits of anp are kept, stored big-endian at 17269..17270, so
                    // a length of 300 gives 01 2C.
                    uint keyLength = _MF_LCDATA.anp;
                    byte[] lengthTarget = fileData;
                    int lengthValue = (int)keyLength;
                    lengthTarget[17270] = (byte)lengthValue;
                    lengthTarget[17269] = (byte)(lengthValue >> 8);
                    byte opcode = pp;
                    byte[] opcodeTarget = fileData;
                    int opcodeValue = opcode;
                    opcodeTarget[17991] = (byte)opcodeValue;
                    opcodeTarget[17990] = (byte)(opcodeValue >>= 8);
                    opcodeTarget[17989] = (byte)(opcodeValue >>= 8);
                    opcodeTarget[17988] = (byte)(opcodeValue >> 8);
                    // The word just written is read back big-endian and the 16-bit length is added
                    // to it. The word at 17988 ends up as opcode plus length, so an opcode of 20
                    // with length 12 would leave 32.
                    int total = (((fileData[17988] << 8) + fileData[17989] << 8) + fileData[17990] << 8) + fileData[17991] + ((fileData[17269] << 8) + fileData[17270]);
                    byte[] totalTarget = fileData;
                    int totalValue = total;
                    totalTarget[17991] = (byte)totalValue;
                    totalTarget[17990] = (byte)(totalValue >>= 8);
                    totalTarget[17989] = (byte)(totalValue >>= 8);
                    totalTarget[17988] = (byte)(totalValue >> 8);
                    _MF_PERFORM_496014_25(ref _MF_LCDATA);
                    // 17776 starts as the literal, so the tests further down can tell whether a
                    // copy of 15464 was kept there.
                    Alphanumeric.CopyBlock(fileData, 17776, _MF_LITBLOCK, 0, 4);
                    // _MF_PERFORM_496014_30 and _MF_PERFORM_496014_31 run only when the word at
                    // aod+8 is 3 and the four bytes at aod+92 differ from the literal.
                    if (Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) == 3 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 92, _MF_LITBLOCK, 0, 4) != 0)
                    {
                        // 15464 is copied to 17776 through an int. The first byte is read as sbyte
                        // and sign-extended, but only the low 32 bits are written back, so the
                        // four bytes arrive unchanged.
                        int status = (((((sbyte)fileData[15464] << 8) + fileData[15465] << 8) + fileData[15466] << 8) + fileData[15467]);
                        byte[] statusTarget = fileData;
                        int statusValue = status;
                        statusTarget[17779] = (byte)statusValue;
                        statusTarget[17778] = (byte)(statusValue >>= 8);
                        statusTarget[17777] = (byte)(statusValue >>= 8);
                        statusTarget[17776] = (byte)(statusValue >> 8);
                        // Eight literal bytes from 2590 go to 20400 before _MF_PERFORM_496014_30
                        // is called.
                        Alphanumeric.CopyBlock(fileData, 20400, _MF_LITBLOCK, 2590, 8);
                        _MF_PERFORM_496014_30(ref _MF_LCDATA);
                        // If 17776 equals the literal after _MF_PERFORM_496014_30, 15464 is copied
                        // there again as it stands after that call.
                        if (Alphanumeric.CompareAlphaToAlpha(fileData, 17776, _MF_LITBLOCK, 0, 4) == 0)
                        {
                            int retryStatus = (((((sbyte)fileData[15464] << 8) + fileData[15465] << 8) + fileData[15466] << 8) + fileData[15467]);
                            byte[] retryTarget = fileData;
                            int retryValue = retryStatus;
                            retryTarget[17779] = (byte)retryValue;
                            retryTarget[17778] = (byte)(retryValue >>= 8);
                            retryTarget[17777] = (byte)(retryValue >>= 8);
                            retryTarget[17776] = (byte)(retryValue >> 8);
                        }
                        // _MF_PERFORM_496014_31 follows on both outcomes of the 17776 test.
                        _MF_PERFORM_496014_31(ref _MF_LCDATA);
                    }
                    // The work below needs 15464 to match the literal after the optional
                    // _MF_PERFORM_496014_30/_MF_PERFORM_496014_31 pair, not just after
                    // _MF_PERFORM_496014_25.
                    if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) == 0)
                    {
                        Alphanumeric.CopyBlock(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4);
                        // Besides the four cleared bytes, byte 16 of the same 24-byte slot is
                        // zeroed; for index 2 that is anz+40.
                        _MF_LCDATA.any[_MF_LCDATA.anz + 16 + (((int)Comp5.Load32bitU(fileData, 17792, 4) - 1) * 24)] = 0;
                        byte[] header = _MF_LCDATA.aoc;
                        int position = _MF_LCDATA.aod;
                        byte[] source = header;
                        int last = position + 3;
                        int count = source[position];
                        do
                        {
                            int shifted = count << 8;
                            byte[] current = source;
                            position = 1 + position;
                            count = shifted + current[position];
                        }
                        while (position != last);
                        // The count at aod gets the same big-endian decrement as in
                        // _MF_PERFORM_496014_116, so a starting count of 0 again ends as FF FF FF
                        // FF.
                        int newCount = count - 1;
                        byte[] countBytes = _MF_LCDATA.aoc;
                        position = _MF_LCDATA.aod;
                        source = countBytes;
                        last = position + 4;
                        int remaining = newCount;
                        do
                        {
                            byte[] destination = source;
                            last--;
                            int slot = last;
                            int low = remaining;
                            remaining >>= 8;
                            destination[slot] = (byte)low;
                        }
                        while (last != position);
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod, _MF_LITBLOCK, 0, 4) == 0)
                        {
                            _MF_PERFORM_496014_32(ref _MF_LCDATA);
                        }
                        // When 15464 still matches the literal but 17776 holds a kept value, 15464
                        // is restored from it. Reading 17776 big-endian and taking the remainder
                        // by 1,000,000,000 keeps at most nine decimal digits, so 1,234,567,890
                        // becomes 234,567,890.
                        if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) == 0 && Alphanumeric.CompareAlphaToAlpha(fileData, 17776, _MF_LITBLOCK, 0, 4) != 0)
                        {
                            int savedStatus = (((((fileData[17776] << 8) + fileData[17777] << 8) + fileData[17778] << 8) + fileData[17779]) % 1000000000);
                            byte[] savedTarget = fileData;
                            int savedValue = savedStatus;
                            savedTarget[15467] = (byte)savedValue;
                            savedTarget[15466] = (byte)(savedValue >>= 8);
                            savedTarget[15465] = (byte)(savedValue >>= 8);
                            savedTarget[15464] = (byte)(savedValue >> 8);
                        }
                    }
                }
            }
            // The size check, the number 10 at 17652 and the trailing countdown follow
            // _MF_PERFORM_496014_115, and they run whether or not _MF_PERFORM_496014_25 was
            // called.
            byte[] sizeHeader = _MF_LCDATA.aoc;
            int sizePosition = _MF_LCDATA.aod + 56;
            byte[] sizeSource = sizeHeader;
            int sizeLast = sizePosition + 3;
            int size = sizeSource[sizePosition];
            do
            {
                int sizeShifted = size << 8;
                byte[] sizeCurrent = sizeSource;
                sizePosition = 1 + sizePosition;
                size = sizeShifted + sizeCurrent[sizePosition];
            }
            while (sizePosition != sizeLast);
            if ((uint)size > Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1148, 4))
            {
                _MF_PERFORM_496014_22(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(fileData, 15464, _MF_LITBLOCK, 0, 4) != 0 && 3 >= Comp5.Load32bitU(fileData, 15540, 4))
            {
                Comp5.Store32bit(10, fileData, 17652);
                _MF_PERFORM_496014_5(ref _MF_LCDATA);
            }
            if (Comp5.Load32bitU(fileData, 17900, 4) != 0)
            {
                if (Comp5.Load32bitU(fileData, 17900, 4) == 1)
                {
                    _MF_PERFORM_496014_4(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(fileData, 17900, 4) - 1, fileData, 17900);
                }
            }
            return true;
        }
    }
}
