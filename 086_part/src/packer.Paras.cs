using System;
using QuabeVex.COBOL.Program;

/// <summary>
/// packer's paragraphs: marks the place the checker has reached in a file it reads through the file
/// handler, and takes the file back to it. The checker that calls these is native and not in the
/// repo, so the layout is the plainest that serves: the fcd argument is the file's FCD3, read
/// through GARDELIO's EXTFH (the CALL slot _MF_CIPTR_1, as chklst loads it; _MF_CIPTR_2 is never
/// loaded by the code that stands); the mfchk_parsed item starts with [records read 4] (COMP-X), the
/// count of records the checker has taken from the file. Offset keeps the count marked; working
/// storage 0-1 is the handler's operation code.
/// </summary>
public partial class packer
{
    private void _MF_INITDAT_000053B4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)0, 8);
            Offset = 0L;
        }
    }

    // One request on the caller's FCD; gives its first status byte.
    private byte CallFile(int function, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_CIPTR_1 == null)
        {
            _MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
        }
        _MF_WSBLOCK[0] = 250;
        _MF_WSBLOCK[1] = (byte)function;
        ((QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_1).EXTFH(new Reference(_MF_WSBLOCK, 0, 2), new Reference(_MF_LCDATA._MF_LINK_fcd, _MF_LCDATA.FcdLinkOffset, 216));
        return _MF_LCDATA._MF_LINK_fcd[_MF_LCDATA.FcdLinkOffset];
    }

    // mfchk_rewindfile: the file is closed and opened for input again, and the records up to the mark
    // are read past; the records-read count gets the number read back.
    private bool _MF_PERFORM_21428_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if (_MF_LCDATA._MF_LINK_fcd[_MF_LCDATA.FcdLinkOffset + 7] < 128)
        {
            CallFile(0x80, ref _MF_LCDATA);
        }
        long read = 0;
        if (CallFile(0x00, ref _MF_LCDATA) == (byte)'0')
        {
            while (read < Offset && CallFile(0xF5, ref _MF_LCDATA) == (byte)'0')
            {
                read++;
            }
        }
        CompX.Store32bit((int)read, _MF_LCDATA.AssignBytes, _MF_LCDATA.AssignIndex);
        return true;
    }

    // mfchk_markfile: the count of records read so far is marked.
    private bool _MF_PERFORM_21428_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Offset = CompX.Load32bit(_MF_LCDATA.AssignBytes, _MF_LCDATA.AssignIndex);
        return true;
    }
}
