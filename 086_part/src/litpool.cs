/*
 * Holds litpool's runtime hooks and private routines that share the per-call state by ref. A
 * static constructor registers the type with Control. Routine 0 opens a virtual file and stores
 * its handle in FileHandle. Routine 9 reads a length-prefixed record through FileHandle into the
 * caller's buffer. Routine 4 hashes a literal into the range 0..8191.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;


[Callable]
[Charset("ASCII")]
[Settings(0xC003, 0x1A04, 0x0000)]
public partial class litpool : IObjectControl
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_3;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal IObjectControl _MF_CIPTR_4;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1 = 0;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK = new byte[8];

    static litpool()
    {
        Control.Init(typeof(litpool).TypeHandle);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        get
        {
            return _MF_control;
        }
        set
        {
            _MF_control = value;
        }
    }

    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    private bool _MF_PERFORM_117136_9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.Saved = _MF_LCDATA.Value;
        _MF_PERFORM_117136_2(ref _MF_LCDATA);
        // Reads 38 bytes at FileOffset into local storage from offset 8, so block[12..13] are
        // record bytes 4–5 and block[14] is record byte 6. Taking 6 from 38 leaves the 32 bytes
        // the inline path can copy.
        _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_READ_VFILE(_MF_LCDATA.FileHandle, _MF_LCDATA.FileOffset, 38u, new Reference(_MF_LCDATA._MF_LCBLOCK, 8, 8198, -1744830464));
        if (_MF_LCDATA.ReadResult != 0u)
        {
            _MF_PERFORM_117136_3(ref _MF_LCDATA);
            return true;
        }
        byte[] block = _MF_LCDATA._MF_LCBLOCK;
        // This is a big-endian 16-bit length: bytes 0x01 and 0x04 give 256 + 4 = 260, which
        // exceeds 32 and takes the second read.
        _MF_LCDATA.Length = ((uint)block[12] << 8) + block[13];
        if (_MF_LCDATA.Length <= 32u)
        {
            System.Buffer.BlockCopy(block, 14, _MF_LCDATA.Buffer, _MF_LCDATA.BufferOffset, (int)_MF_LCDATA.Length);
        }
        else
        {
            // Longer literals are read again from FileOffset + 6, the same start as block[14],
            // directly into the caller's buffer.
            _MF_LCDATA.ReadResult = (uint)HeapAPI.CBL_READ_VFILE(_MF_LCDATA.FileHandle, _MF_LCDATA.FileOffset + 6u, _MF_LCDATA.Length, new Reference(_MF_LCDATA.Buffer, _MF_LCDATA.BufferOffset, 8192, -1744830464));
            if (_MF_LCDATA.ReadResult != 0u)
            {
                _MF_PERFORM_117136_3(ref _MF_LCDATA);
                return true;
            }
        }
        // Both failure branches return before this point, so Status is copied only after every
        // read succeeded.
        _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Status;
        return true;
    }

    private void _MF_PERFORM_117136_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Starts with byte 1 and folds in bytes 2 through Length. For example, bytes 65 and 66
        // with Length 2 give 65 * 11 + 66 = 781.
        _MF_LCDATA.Hash = _MF_LCDATA.Buffer[_MF_LCDATA.BufferOffset];
        _MF_LCDATA.Position = 2u;
        while (_MF_LCDATA.Position <= _MF_LCDATA.Length)
        {
            _MF_LCDATA.Hash = _MF_LCDATA.Hash * 11u;
            _MF_LCDATA.Hash = _MF_LCDATA.Hash + _MF_LCDATA.Buffer[_MF_LCDATA.BufferOffset + ((int)_MF_LCDATA.Position - 1)];
            _MF_LCDATA.Position = _MF_LCDATA.Position + 1u;
        }
        // Keeping only the low 13 bits puts Hash in 0..8191 whatever the literal's length.
        _MF_LCDATA.Hash = _MF_LCDATA.Hash & 8191u;
    }

    private void _MF_PERFORM_117136_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA.Status = HeapAPI.CBL_OPEN_VFILE(ref _MF_LCDATA.FileHandle, new Reference(_MF_WSBLOCK, 0, 2, -1744830464));
        if (_MF_LCDATA.FileHandle == 0)
        {
            _MF_PERFORM_117136_3(ref _MF_LCDATA);
        }
    }

    private bool _MF_PERFORM_117136_18(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.Status;
        return true;
    }
}
