using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

/// <summary>
/// The literal pool's paragraphs. A pool is a virtual file; the caller keeps the value that
/// mfchk_newlitpool returns (the file's handle) in an 8-byte COMP-X item and passes that item as
/// the pool. All numbers in the file are big-endian (COMP-X):
///   0-3 end of the pool (next free offset), 4-7 mark, 8-9 share count, 10-13 the pool's heap
///   offset, 14 set when the pool has been placed in the heap;
///   16 .. 16 + 8192 * 4 - 1 the hash buckets, each the offset of its chain's first literal;
///   from DataStart on the literals: next in chain (4), length (2), then the bytes.
/// A literal's offset in the file identifies it: mfchk_addliteral returns it (an equal literal
/// already in the pool is shared) and mfchk_readliteral takes it in parameter_for_litlen.
/// The working-storage block holds the virtual file status (0-1), the heap offset where the next
/// pool goes (2-5) and the copy flag (6-7).
/// </summary>
public partial class litpool : IObjectControl
{
    private const uint DataStart = 16u + 8192u * 4u;

    private static uint _MF_LOAD(byte[] b, int o, int n)
    {
        uint v = 0u;
        for (int i = 0; i < n; i++)
        {
            v = (v << 8) | b[o + i];
        }
        return v;
    }

    private static void _MF_STORE(byte[] b, int o, int n, uint v)
    {
        for (int i = n - 1; i >= 0; i--)
        {
            b[o + i] = (byte)v;
            v >>= 8;
        }
    }

    private void _MF_INITDAT_0001C990(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.HeapOffset = 0u;
        _MF_LCDATA.Length = 0u;
        _MF_LCDATA.Mode = 0;
        _MF_LCDATA.Value = 0u;
        _MF_LCDATA.FileOffset = 0u;
        _MF_LCDATA.Saved = 0u;
        _MF_LCDATA.Counter = 0u;
        _MF_LCDATA.Temp = 0u;
        _MF_LCDATA.ReadResult = 0u;
        _MF_LCDATA.FileHandle = 0;
        _MF_LCDATA.Position = 0u;
        _MF_LCDATA.Hash = 0u;
        _MF_LCDATA.Status = 0L;
        _MF_LCDATA._MF_RETTEMP = 0L;
    }

    // The pool's file handle from the caller's pool item; the literal asked for is at the offset
    // passed in parameter_for_litlen.
    private void _MF_PERFORM_117136_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.FileHandle = (ushort)_MF_LOAD(_MF_LCDATA.Bytes, _MF_LCDATA.Index + 6, 2);
        _MF_LCDATA.FileOffset = _MF_LCDATA.Length;
    }

    // A failed file operation.
    private void _MF_PERFORM_117136_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.Status = 1L;
        _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Status;
    }

    // Reads the 16-byte control record into the local block at 8.
    private bool _MF_PERFORM_117136_5(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_117136_2(ref _MF_LCDATA);
        _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_READ_VFILE(_MF_LCDATA.FileHandle, 0u, 16u, new Reference(_MF_LCDATA._MF_LCBLOCK, 8, 16, -1744830464));
        if (_MF_LCDATA.ReadResult != 0u)
        {
            _MF_PERFORM_117136_3(ref _MF_LCDATA);
            return false;
        }
        return true;
    }

    private bool _MF_PERFORM_117136_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_WRITE_VFILE(_MF_LCDATA.FileHandle, 0u, 16u, new Reference(_MF_LCDATA._MF_LCBLOCK, 8, 16, -1744830464));
        if (_MF_LCDATA.ReadResult != 0u)
        {
            _MF_PERFORM_117136_3(ref _MF_LCDATA);
            return false;
        }
        _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Status;
        return true;
    }

    // mfchk_litpgetmark: the mark into find_loc (4 bytes).
    private bool _MF_PERFORM_117136_6(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            _MF_STORE(_MF_LCDATA.KeyBuffer, _MF_LCDATA.KeyBufferOffset, 4, _MF_LOAD(_MF_LCDATA._MF_LCBLOCK, 12, 4));
            _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Status;
        }
        return true;
    }

    // mfchk_litpgetheap: where the pool was placed in the heap.
    private bool _MF_PERFORM_117136_7(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            _MF_LCDATA._MF_RETTEMP = _MF_LOAD(_MF_LCDATA._MF_LCBLOCK, 18, 4);
        }
        return true;
    }

    // mfchk_litpmark: the mark is the current end.
    private bool _MF_PERFORM_117136_8(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            _MF_STORE(_MF_LCDATA._MF_LCBLOCK, 12, 4, _MF_LOAD(_MF_LCDATA._MF_LCBLOCK, 8, 4));
            _MF_PERFORM_117136_1(ref _MF_LCDATA);
        }
        return true;
    }

    // mfchk_addliteral: finds the literal in its hash chain, or adds it at the end and makes it
    // the chain's first; returns its offset.
    private bool _MF_PERFORM_117136_10(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_117136_2(ref _MF_LCDATA);
        if (_MF_LCDATA.Length == 0u || _MF_LCDATA.Length > 8192u)
        {
            _MF_PERFORM_117136_3(ref _MF_LCDATA);
            return true;
        }
        _MF_PERFORM_117136_4(ref _MF_LCDATA);
        byte[] block = _MF_LCDATA._MF_LCBLOCK;
        uint bucket = 16u + _MF_LCDATA.Hash * 4u;
        _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_READ_VFILE(_MF_LCDATA.FileHandle, bucket, 4u, new Reference(block, 8, 4, -1744830464));
        if (_MF_LCDATA.ReadResult != 0u)
        {
            _MF_PERFORM_117136_3(ref _MF_LCDATA);
            return true;
        }
        _MF_LCDATA.Temp = _MF_LOAD(block, 8, 4);
        _MF_LCDATA.Counter = _MF_LCDATA.Temp;
        while (_MF_LCDATA.Counter != 0u)
        {
            _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_READ_VFILE(_MF_LCDATA.FileHandle, _MF_LCDATA.Counter, 6u + _MF_LCDATA.Length, new Reference(block, 8, 8198, -1744830464));
            if (_MF_LCDATA.ReadResult != 0u)
            {
                _MF_PERFORM_117136_3(ref _MF_LCDATA);
                return true;
            }
            if (_MF_LOAD(block, 12, 2) == _MF_LCDATA.Length)
            {
                _MF_LCDATA.Position = 0u;
                while (_MF_LCDATA.Position < _MF_LCDATA.Length
                    && block[14 + (int)_MF_LCDATA.Position] == _MF_LCDATA.Buffer[_MF_LCDATA.BufferOffset + (int)_MF_LCDATA.Position])
                {
                    _MF_LCDATA.Position = _MF_LCDATA.Position + 1u;
                }
                if (_MF_LCDATA.Position == _MF_LCDATA.Length)
                {
                    _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Counter;
                    return true;
                }
            }
            _MF_LCDATA.Counter = _MF_LOAD(block, 8, 4);
        }
        if (!_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            return true;
        }
        _MF_LCDATA.FileOffset = _MF_LOAD(block, 8, 4);
        _MF_STORE(block, 8, 4, _MF_LCDATA.FileOffset + 6u + _MF_LCDATA.Length);
        if (!_MF_PERFORM_117136_1(ref _MF_LCDATA))
        {
            return true;
        }
        _MF_STORE(block, 8, 4, _MF_LCDATA.Temp);
        _MF_STORE(block, 12, 2, _MF_LCDATA.Length);
        Buffer.BlockCopy(_MF_LCDATA.Buffer, _MF_LCDATA.BufferOffset, block, 14, (int)_MF_LCDATA.Length);
        _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_WRITE_VFILE(_MF_LCDATA.FileHandle, _MF_LCDATA.FileOffset, 6u + _MF_LCDATA.Length, new Reference(block, 8, 8198, -1744830464));
        if (_MF_LCDATA.ReadResult == 0u)
        {
            _MF_STORE(block, 8, 4, _MF_LCDATA.FileOffset);
            _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_WRITE_VFILE(_MF_LCDATA.FileHandle, bucket, 4u, new Reference(block, 8, 4, -1744830464));
        }
        if (_MF_LCDATA.ReadResult != 0u)
        {
            _MF_PERFORM_117136_3(ref _MF_LCDATA);
            return true;
        }
        _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.FileOffset;
        return true;
    }

    // mfchk_getlitpend: the end of the pool.
    private bool _MF_PERFORM_117136_11(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            _MF_LCDATA._MF_RETTEMP = _MF_LOAD(_MF_LCDATA._MF_LCBLOCK, 8, 4);
        }
        return true;
    }

    // mfchk_setlitpend: a new end, such as a mark taken before.
    private bool _MF_PERFORM_117136_12(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            _MF_STORE(_MF_LCDATA._MF_LCBLOCK, 8, 4, _MF_LCDATA.HeapOffset);
            _MF_PERFORM_117136_1(ref _MF_LCDATA);
        }
        return true;
    }

    // mfchk_close_litpool: a shared pool loses one sharer; the last one closes the file.
    private bool _MF_PERFORM_117136_13(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (!_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            return true;
        }
        _MF_LCDATA.Counter = _MF_LOAD(_MF_LCDATA._MF_LCBLOCK, 16, 2);
        if (_MF_LCDATA.Counter != 0u)
        {
            _MF_STORE(_MF_LCDATA._MF_LCBLOCK, 16, 2, _MF_LCDATA.Counter - 1u);
            _MF_PERFORM_117136_1(ref _MF_LCDATA);
            return true;
        }
        _MF_LCDATA.Status = HeapAPI.CBL_CLOSE_VFILE(_MF_LCDATA.FileHandle);
        _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Status;
        return true;
    }

    // mfchk_dolitpool: places the pool's literals at the next heap offset, which then moves past
    // them. A pool placed before keeps its place unless the copy flag is set.
    private bool _MF_PERFORM_117136_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (!_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            return true;
        }
        byte[] block = _MF_LCDATA._MF_LCBLOCK;
        if (block[22] != 0 && _MF_LOAD(_MF_WSBLOCK, 6, 2) == 0u)
        {
            _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Status;
            return true;
        }
        _MF_LCDATA.HeapOffset = _MF_LOAD(_MF_WSBLOCK, 2, 4);
        _MF_STORE(block, 18, 4, _MF_LCDATA.HeapOffset);
        block[22] = 1;
        _MF_STORE(_MF_WSBLOCK, 2, 4, _MF_LCDATA.HeapOffset + (_MF_LOAD(block, 8, 4) - DataStart));
        _MF_PERFORM_117136_1(ref _MF_LCDATA);
        return true;
    }

    // mfchk_litpsetheapoff: where the next pool goes and the copy flag; returns the old offset.
    private bool _MF_PERFORM_117136_15(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA._MF_RETTEMP = _MF_LOAD(_MF_WSBLOCK, 2, 4);
        _MF_STORE(_MF_WSBLOCK, 2, 4, _MF_LCDATA.HeapOffset);
        _MF_STORE(_MF_WSBLOCK, 6, 2, _MF_LCDATA.Mode);
        return true;
    }

    // mfchk_litpaddsharecount: one more program shares the pool.
    private bool _MF_PERFORM_117136_16(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_PERFORM_117136_5(ref _MF_LCDATA))
        {
            _MF_STORE(_MF_LCDATA._MF_LCBLOCK, 16, 2, _MF_LOAD(_MF_LCDATA._MF_LCBLOCK, 16, 2) + 1u);
            _MF_PERFORM_117136_1(ref _MF_LCDATA);
        }
        return true;
    }

    // mfchk_newlitpool: a new, empty pool; returns its handle (0 when no file could be opened).
    private bool _MF_PERFORM_117136_17(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_117136_0(ref _MF_LCDATA);
        if (_MF_LCDATA.FileHandle == 0)
        {
            _MF_LCDATA._MF_RETTEMP = 0L;
            return true;
        }
        byte[] block = _MF_LCDATA._MF_LCBLOCK;
        Array.Clear(block, 8, 16);
        _MF_STORE(block, 8, 4, DataStart);
        _MF_STORE(block, 12, 4, DataStart);
        if (_MF_PERFORM_117136_1(ref _MF_LCDATA))
        {
            _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.FileHandle;
        }
        return true;
    }
}
