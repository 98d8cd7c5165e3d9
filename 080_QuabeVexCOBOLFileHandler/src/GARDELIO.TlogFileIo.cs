/*
 * Keeps a file made of a 128-byte header followed by 260-byte record slots, using the byte-stream
 * file calls on a handle held 88 bytes into the linkage area (`_MF_LCDATA.aoc`/`aod`). Every call
 * shares working storage in `_MF_WSBLOCK`: the offset field at 17980, the count field at 17988,
 * the flags byte at 18018, the header at 20368, the record buffer at 20496, and a status word at
 * 15464 that each file call overwrites. `_29` reads and checks the header, taking a semaphore
 * first when its first read leaves the offset unchanged. `_39` builds a new header. `_54` finds a
 * blank slot or appends one and writes a record into it. A failing write or read can record a
 * trace event through `_9` and `_93`.
 */
namespace QuabeVex.COBOL.FileHandler;

using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// Reads 8 bytes as a big-endian unsigned number, most significant byte first; for example,
    /// bytes 00 00 00 00 00 00 01 04 give 260, and a top byte of 0x80 or more gives a negative
    /// long.
    /// </summary>
    private static long LoadCompX64(byte[] data, int offset)
    {
        long value = 0;
        for (int i = 0; i < 8; i++)
        {
            value = (value << 8) + data[offset + i];
        }

        return value;
    }

    /// <summary>
    /// The inverse of LoadCompX64: writes the low byte at offset+7 and shifts right each step, so
    /// 260 becomes ...00 01 04 and only the low 64 bits survive.
    /// </summary>
    private static void StoreCompX64(long value, byte[] data, int offset)
    {
        for (int i = offset + 7; i >= offset; i--)
        {
            data[i] = unchecked((byte)value);
            value >>= 8;
        }
    }

    /// <summary>
    /// Builds a 44-byte trace block at 16616 from the event fields at 16152, 16156 and 16144, then
    /// passes it to the consolidated tracing facility; callers must have filled the argument arrays
    /// from entry 1 onward before calling.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_93(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        // Clears the block so that the fields not set below are zero.
        Alphanumeric.InitBlock(_MF_DATA, 16616, 0x00, 44);
        // The block points at three parallel arrays: lengths at 16664, values at 16720 and
        // argument pointers at 16776.
        Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 16664, 0, this), _MF_DATA, 16636);
        Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 16720, 0, this), _MF_DATA, 16644);
        Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 16776, 0, this), _MF_DATA, 16652);
        Alphanumeric.CopyBlock(_MF_DATA, 16620, _MF_LITBLOCK, 0, 4);
        Buffer.BlockCopy(_MF_DATA, 16152, _MF_DATA, 16624, 4);
        Buffer.BlockCopy(_MF_DATA, 16156, _MF_DATA, 16628, 4);
        Buffer.BlockCopy(_MF_DATA, 16144, _MF_DATA, 16632, 4);
        // The argument count stored by the caller is raised by one to cover entry 0 filled below;
        // for example, the 5 set by the failing write paths becomes 6.
        Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_DATA, 16632, 4) + 1), _MF_DATA, 16632);
        // Entry 0 of each array describes the 4 bytes at 15472, while the caller's entries start
        // at index 1.
        Comp5.Store32bit(1, _MF_DATA, 16664);
        Comp5.Store32bit(1, _MF_DATA, 16720);
        Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 15472, 0, this), _MF_DATA, 16776);
        // The trace return code is kept in `oa`; nothing in this method checks it.
        this.oa = (uint)ConsolidatedTracingFacility.CBL_CTF_TRACE(0, new Reference(_MF_DATA, 15488, 4, 185122819), new Reference(_MF_DATA, 16616, 44, -1744830464));
        return;
    }

    /// <summary>
    /// Sets the value 3 at 16156 for the trace block and then emits the trace through `_93`.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_9(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        Comp5.Store32bit(3, _MF_DATA, 16156);
        // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_93
        this._MF_PERFORM_496014_93(ref _MF_LCDATA);
        return;
    }

    /// <summary>
    /// Releases the semaphore recorded at linkage +92, if one is held, and then resets that field,
    /// so calling this twice frees the semaphore only once.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_31(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        // The 4-byte literal at offset 0 of the literal block is the value that marks an empty
        // handle slot here and in `_41`.
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 92), _MF_LITBLOCK, 0, 4) != 0)
        {
            // Flags byte 2 is the same value `_28` uses when setting the semaphore; the free
            // call's return code is discarded.
            _MF_DATA[18018] = 2;
            ByteStreamAPI.CBL_FREE_SEMAPHORE(new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 92), 4, 168345603), ref _MF_DATA[18018]);
            Alphanumeric.CopyBlock(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 92), _MF_LITBLOCK, 0, 4);
        }

        return;
    }

    /// <summary>
    /// Writes the 260-byte record buffer into slot number 17644, which counts from one, after a
    /// 128-byte header. For example, slot 1 is at offset 128 and slot 3 is at 128 + 2 × 260 = 648.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_44(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        BigDecimal.StoreCompXS((BigDecimal.Add(BigDecimal.LoadUInt(128), BigDecimal.Multiply(BigDecimal.Subtract(BigDecimal.LoadCompXU(_MF_DATA, 17644, 8, 0), BigDecimal.LoadUInt(1)), BigDecimal.LoadUInt(260)))), _MF_DATA, 17980, 8, 0, 0);
        Alphanumeric.CopyBlock(_MF_DATA, 17988, _MF_LITBLOCK, 2673, 4);
        _MF_DATA[18018] = 0;
        // The count comes from literal 2673 and the flags byte is 0; the length of the buffer
        // reference is 260.
        int _MF_LCREG = ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 4, 168345603), new Reference(_MF_DATA, 17980, 8, 169000967), new Reference(_MF_DATA, 17988, 4, 168345603), ref _MF_DATA[18018], new Reference(_MF_DATA, 20496, 260, -1744830464));
        // The 32-bit return code is stored big-endian in 15464..15467, so a zero return code
        // compares equal to the offset-0 literal test that follows.
        _MF_DATA[15467] = unchecked((byte)_MF_LCREG);
        _MF_DATA[15466] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15465] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15464] = unchecked((byte)(_MF_LCREG >>= 8));
        // A trace is emitted only when the value at 15540 is 3 or less and the write returned a
        // non-success status.
        if ((3 >= Comp5.Load32bitU(_MF_DATA, 15540, 4) && (Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 15464, _MF_LITBLOCK, 0, 4) != 0)))
        {
            // Event 413 with five arguments: the status, the file handle, the offset, the count
            // and the flags, with their lengths 4, 4, 8, 4 and 1 in the 16668 array.
            Comp5.Store32bit(413, _MF_DATA, 16152);
            Comp5.Store32bit(5, _MF_DATA, 16144);
            Comp5.Store32bit(7, _MF_DATA, 16724);
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 15464, 0, this), _MF_DATA, 16784);
            Comp5.Store32bit(4, _MF_DATA, 16668);
            Comp5.Store32bit(4, _MF_DATA, (16724 + 4));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 0, this), _MF_DATA, (16784 + 8));
            Comp5.Store32bit(4, _MF_DATA, (16668 + 4));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 8));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 17980, 0, this), _MF_DATA, (16784 + 16));
            Comp5.Store32bit(8, _MF_DATA, (16668 + 8));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 12));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 17988, 0, this), _MF_DATA, (16784 + 24));
            Comp5.Store32bit(4, _MF_DATA, (16668 + 12));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 16));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 18018, 0, this), _MF_DATA, (16784 + 32));
            Comp5.Store32bit(1, _MF_DATA, (16668 + 16));
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_9
            this._MF_PERFORM_496014_9(ref _MF_LCDATA);
            return;
        }
        return;
    }

    /// <summary>
    /// Reads slot index 17696, which counts from zero, into the record buffer. Index 0 reads offset
    /// 128, the same slot that `_44` writes as slot 1.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_42(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        BigDecimal.StoreCompXS((BigDecimal.Add(BigDecimal.LoadUInt(128), BigDecimal.Multiply(BigDecimal.LoadComp5U(_MF_DATA, 17696, 4, 0), BigDecimal.LoadUInt(260)))), _MF_DATA, 17980, 8, 0, 0);
        Alphanumeric.CopyBlock(_MF_DATA, 17988, _MF_LITBLOCK, 2673, 4);
        _MF_DATA[18018] = 0;
        int _MF_LCREG = ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 4, 168345603), new Reference(_MF_DATA, 17980, 8, 169000967), new Reference(_MF_DATA, 17988, 4, 168345603), ref _MF_DATA[18018], new Reference(_MF_DATA, 20496, 260, -1744830464));
        _MF_DATA[15467] = unchecked((byte)_MF_LCREG);
        _MF_DATA[15466] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15465] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15464] = unchecked((byte)(_MF_LCREG >>= 8));
        return;
    }

    /// <summary>
    /// Chooses a slot for the record in the linkage field at +96 and writes it. The first blank
    /// slot is reused; if no slot is blank, the slot count at 20392 in the header is extended and
    /// the header is rewritten.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_54(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        // 17644 starts at literal 2677, and the later comparison uses this value to tell whether
        // the scan found a blank slot.
        Alphanumeric.CopyBlock(_MF_DATA, 17644, _MF_LITBLOCK, 2677, 8);
        Alphanumeric.CopyBlock(_MF_DATA, 17696, _MF_LITBLOCK, 0, 4);
        while (true)
        {
            // The scan stops at the slot count held in the header at 20392, so an empty file reads
            // nothing.
            if (Comp5.Load32bitU(_MF_DATA, 17696, 4) == LoadCompX64(_MF_DATA, 20392))
            {
                break;
            }
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_42
            this._MF_PERFORM_496014_42(ref _MF_LCDATA);
            // A slot counts as blank when all 260 bytes equal the one-character literal at 651;
            // its zero-based index is saved in 17644.
            if ((0 == Alphanumeric.CompareAlphaToAllAlpha(_MF_DATA, 20496, _MF_LITBLOCK, 651, 260, 1)))
            {
                StoreCompX64(Comp5.Load32bitU(_MF_DATA, 17696, 4), _MF_DATA, 17644);
                break;
            }
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_DATA, 17696, 4) + 1), _MF_DATA, 17696);
        }

        // No blank slot was found and the last read succeeded, so the count rises by one, the
        // header is rewritten, and the new count becomes the one-based slot number; for example, a
        // count of 4 becomes 4 + 1 = 5, making slot 5 the target.
        if ((Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 15464, _MF_LITBLOCK, 0, 4) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 17644, _MF_LITBLOCK, 2677, 8) == 0))
        {
            StoreCompX64((LoadCompX64(_MF_DATA, 20392) + 1), _MF_DATA, 20392);
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_30
            this._MF_PERFORM_496014_30(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_DATA, 20392, _MF_DATA, 17644, 8);
        }
        else
        {
            // Converts the zero-based index found by the scan to the one-based numbering `_44`
            // expects; index 2 becomes slot 3.
            StoreCompX64((LoadCompX64(_MF_DATA, 17644) + 1), _MF_DATA, 17644);
        }

        if (Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 15464, _MF_LITBLOCK, 0, 4) == 0)
        {
            // Keeps the low 17 decimal digits of the slot number as display text at 20200.
            Display.Store64bitUU((ulong)(LoadCompX64(_MF_DATA, 17644) % 100000000000000000), _MF_DATA, 20200, 17);
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_43
            this._MF_PERFORM_496014_43(ref _MF_LCDATA);
            // The linkage counter at +876 becomes the value at 17700 plus one. That many bytes are
            // moved from the field at +96 into the 260-byte buffer after the field is saved at
            // +616.
            Buffer.BlockCopy(_MF_DATA, 17700, _MF_LCDATA.aoc, (_MF_LCDATA.aod + 876), 4);
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 876), 4) + 1), _MF_LCDATA.aoc, (_MF_LCDATA.aod + 876));
            Buffer.BlockCopy(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 96), _MF_LCDATA.aoc, (_MF_LCDATA.aod + 616), 260);
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 96), _MF_DATA, 20496, ((int)Comp5.Load32bitU(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 876), 4)), 260);
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_44
            this._MF_PERFORM_496014_44(ref _MF_LCDATA);
        }

        return;
    }

    /// <summary>
    /// Tries to take the semaphore on the open handle with flags 2; only on success is the handle
    /// copied to +92, which is the field `_31` later frees.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_28(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        _MF_DATA[18018] = 2;
        int _MF_LCREG = ByteStreamAPI.CBL_SET_SEMAPHORE(new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 4, 168345603), ref _MF_DATA[18018]);
        _MF_DATA[15467] = unchecked((byte)_MF_LCREG);
        _MF_DATA[15466] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15465] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15464] = unchecked((byte)(_MF_LCREG >>= 8));
        if (Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 15464, _MF_LITBLOCK, 0, 4) == 0)
        {
            Buffer.BlockCopy(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), _MF_LCDATA.aoc, (_MF_LCDATA.aod + 92), 4);
        }

        return;
    }

    /// <summary>
    /// Reads the header and checks it; a status other than success triggers trace event 414.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_29(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        // The first read uses flags byte 128 and leaves the count field as the caller set it.
        Alphanumeric.CopyBlock(_MF_DATA, 17980, _MF_LITBLOCK, 2590, 8);
        _MF_DATA[18018] = 128;
        // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_40
        this._MF_PERFORM_496014_40(ref _MF_LCDATA);
        // If the offset field still holds the literal it was just set to, any held semaphore is
        // released, the thread sleeps 10, and the semaphore is requested again before the header
        // read.
        if ((0 == Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 17980, _MF_LITBLOCK, 2590, 8)))
        {
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_31
            this._MF_PERFORM_496014_31(ref _MF_LCDATA);
            int _MF_LCREG = ThreadingAPI.CBL_THREAD_SLEEP(10);
            _MF_DATA[15467] = unchecked((byte)_MF_LCREG);
            _MF_DATA[15466] = unchecked((byte)(_MF_LCREG >>= 8));
            _MF_DATA[15465] = unchecked((byte)(_MF_LCREG >>= 8));
            _MF_DATA[15464] = unchecked((byte)(_MF_LCREG >>= 8));
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_28
            this._MF_PERFORM_496014_28(ref _MF_LCDATA);
        }

        // The header read uses the same offset literal that `_30` writes to, with count literal
        // 2685 and flags 0, into the 128 bytes at 20368.
        Alphanumeric.CopyBlock(_MF_DATA, 17980, _MF_LITBLOCK, 2590, 8);
        Alphanumeric.CopyBlock(_MF_DATA, 17988, _MF_LITBLOCK, 2685, 4);
        _MF_DATA[18018] = 0;
        // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_40
        this._MF_PERFORM_496014_40(ref _MF_LCDATA);
        if ((Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 15464, _MF_LITBLOCK, 0, 4) == 0))
        {
            // The header is rejected when its big-endian 4-byte value at 20370 exceeds 2 or its 4
            // bytes at 20388 differ from literal 2669, the value `_39` writes there.
            if ((2u < (uint)((_MF_DATA[20370] << 24) + (_MF_DATA[20371] << 16) + (_MF_DATA[20372] << 8) + _MF_DATA[20373])) || (0 != Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 20388, _MF_LITBLOCK, 2669, 4)))
            {
                // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_41
                this._MF_PERFORM_496014_41(ref _MF_LCDATA);
                // After closing, the status is overwritten with literal 2689 so the trace test
                // below sees a failure.
                Alphanumeric.CopyBlock(_MF_DATA, 15464, _MF_LITBLOCK, 2689, 4);
            }
        }

        if ((3 >= Comp5.Load32bitU(_MF_DATA, 15540, 4) && (Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 15464, _MF_LITBLOCK, 0, 4) != 0)))
        {
            Comp5.Store32bit(414, _MF_DATA, 16152);
            Comp5.Store32bit(5, _MF_DATA, 16144);
            Comp5.Store32bit(7, _MF_DATA, 16724);
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 15464, 0, this), _MF_DATA, 16784);
            Comp5.Store32bit(4, _MF_DATA, 16668);
            Comp5.Store32bit(4, _MF_DATA, (16724 + 4));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 0, this), _MF_DATA, (16784 + 8));
            Comp5.Store32bit(4, _MF_DATA, (16668 + 4));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 8));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 17980, 0, this), _MF_DATA, (16784 + 16));
            Comp5.Store32bit(8, _MF_DATA, (16668 + 8));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 12));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 17988, 0, this), _MF_DATA, (16784 + 24));
            Comp5.Store32bit(4, _MF_DATA, (16668 + 12));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 16));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 18018, 0, this), _MF_DATA, (16784 + 32));
            Comp5.Store32bit(1, _MF_DATA, (16668 + 16));
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_9
            this._MF_PERFORM_496014_9(ref _MF_LCDATA);
            return;
        }

        return;
    }

    /// <summary>
    /// Fills a 296-byte block at 26984: it is zeroed, the 7-byte literal at 477 is moved into its
    /// 260-byte text field at 27016, and 260 is set as that field's length at 27276. The later
    /// stores leave 2 at both 26984 and 26992, with 28 at 26988.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_55(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        Alphanumeric.InitBlock(_MF_DATA, 26984, 0x00, 296);
        Comp5.Store32bit(28, _MF_DATA, 26988);
        Alphanumeric.CopyBlock(_MF_DATA, 26984, _MF_LITBLOCK, 0, 4);
        Comp5.Store32bit(1, _MF_DATA, 26992);
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 477, _MF_DATA, 27016, 7, 260);
        Comp5.Store32bit(2, _MF_DATA, 26984);
        Comp5.Store32bit(2, _MF_DATA, 26992);
        Comp5.Store32bit(260, _MF_DATA, 27276);
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 477, _MF_DATA, 27016, 7, 260);
        Comp5.Store32bit(260, _MF_DATA, 27276);
        return;
    }

    /// <summary>
    /// Writes the 128-byte header from 20368 at the header offset and count literals that `_29`
    /// reads back, and traces event 413 if the write fails.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_30(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        Alphanumeric.CopyBlock(_MF_DATA, 17980, _MF_LITBLOCK, 2590, 8);
        Alphanumeric.CopyBlock(_MF_DATA, 17988, _MF_LITBLOCK, 2685, 4);
        _MF_DATA[18018] = 0;
        int _MF_LCREG = ByteStreamAPI.CBL_WRITE_FILE(new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 4, 168345603), new Reference(_MF_DATA, 17980, 8, 169000967), new Reference(_MF_DATA, 17988, 4, 168345603), ref _MF_DATA[18018], new Reference(_MF_DATA, 20368, 128, -1744830464));
        _MF_DATA[15467] = unchecked((byte)_MF_LCREG);
        _MF_DATA[15466] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15465] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15464] = unchecked((byte)(_MF_LCREG >>= 8));
        if ((3 >= Comp5.Load32bitU(_MF_DATA, 15540, 4) && (Alphanumeric.CompareAlphaToAlpha(_MF_DATA, 15464, _MF_LITBLOCK, 0, 4) != 0)))
        {
            Comp5.Store32bit(413, _MF_DATA, 16152);
            Comp5.Store32bit(5, _MF_DATA, 16144);
            Comp5.Store32bit(7, _MF_DATA, 16724);
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 15464, 0, this), _MF_DATA, 16784);
            Comp5.Store32bit(4, _MF_DATA, 16668);
            Comp5.Store32bit(4, _MF_DATA, (16724 + 4));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 0, this), _MF_DATA, (16784 + 8));
            Comp5.Store32bit(4, _MF_DATA, (16668 + 4));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 8));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 17980, 0, this), _MF_DATA, (16784 + 16));
            Comp5.Store32bit(8, _MF_DATA, (16668 + 8));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 12));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 17988, 0, this), _MF_DATA, (16784 + 24));
            Comp5.Store32bit(4, _MF_DATA, (16668 + 12));
            Comp5.Store32bit(4, _MF_DATA, (16724 + 16));
            Comp5.Store64bit(Reference.GetPointer64(_MF_DATA, 18018, 0, this), _MF_DATA, (16784 + 32));
            Comp5.Store32bit(1, _MF_DATA, (16668 + 16));
            // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_9
            this._MF_PERFORM_496014_9(ref _MF_LCDATA);
            return;
        }

        return;
    }

    /// <summary>
    /// Closes the file if the handle holds anything but the empty-handle literal, and then resets
    /// the handle in every case, so repeated calls are harmless.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_41(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), _MF_LITBLOCK, 0, 4) != 0)
        {
            int _MF_LCREG = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 4, 168345603));
            _MF_DATA[15467] = unchecked((byte)_MF_LCREG);
            _MF_DATA[15466] = unchecked((byte)(_MF_LCREG >>= 8));
            _MF_DATA[15465] = unchecked((byte)(_MF_LCREG >>= 8));
            _MF_DATA[15464] = unchecked((byte)(_MF_LCREG >>= 8));
        }

        // The close status in 15464 is kept only when a close was attempted; otherwise the earlier
        // status remains.
        Alphanumeric.CopyBlock(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), _MF_LITBLOCK, 0, 4);
        return;
    }

    /// <summary>
    /// Plain read into the 128-byte header using whatever offset, count and flags the caller left
    /// in 17980, 17988 and 18018.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_40(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        int _MF_LCREG = ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 88), 4, 168345603), new Reference(_MF_DATA, 17980, 8, 169000967), new Reference(_MF_DATA, 17988, 4, 168345603), ref _MF_DATA[18018], new Reference(_MF_DATA, 20368, 128, -1744830464));
        _MF_DATA[15467] = unchecked((byte)_MF_LCREG);
        _MF_DATA[15466] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15465] = unchecked((byte)(_MF_LCREG >>= 8));
        _MF_DATA[15464] = unchecked((byte)(_MF_LCREG >>= 8));
        return;
    }

    /// <summary>
    /// Creates a new header and writes it through `_30`. The header is 128 bytes: 2 + 4 + 6 + 8 + 4
    /// + 8 + 8 + 88, ending where the record buffer starts at 20496.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_496014_39(ref _MF_LCTYPE_2 _MF_LCDATA)
    {
        byte[] _MF_DATA = this._MF_WSBLOCK;
        Alphanumeric.CopyBlock(_MF_DATA, 20368, _MF_LITBLOCK, 721, 2);
        Alphanumeric.CopyBlock(_MF_DATA, 20370, _MF_LITBLOCK, 2635, 4);
        Alphanumeric.CopyBlock(_MF_DATA, 20388, _MF_LITBLOCK, 2669, 4);
        // Keeps the last 6 digits of the date and the last 8 digits of the time as display text.
        Display.Store32bitUU((uint)(Date.GetDate() % 1000000), _MF_DATA, 20374, 6);
        Display.Store32bitUU((uint)(Date.GetTime() % 100000000), _MF_DATA, 20380, 8);
        // The slot count at 20392 starts from the same literal used as the header offset, and
        // `_54` reads and raises this count.
        Alphanumeric.CopyBlock(_MF_DATA, 20392, _MF_LITBLOCK, 2590, 8);
        Alphanumeric.CopyBlock(_MF_DATA, 20400, _MF_LITBLOCK, 2590, 8);
        Alphanumeric.InitBlock(_MF_DATA, 20408, 0x00, 88);
        // PROPAGATED INTERNAL PERFORM START : _MF_PERFORM_496014_30
        this._MF_PERFORM_496014_30(ref _MF_LCDATA);
        return;
    }
}
