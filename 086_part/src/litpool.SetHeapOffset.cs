/*
 * Takes an offset and a flag rather than a pool and binds them to HeapOffset and Mode before
 * _MF_PERFORM_117136_15 runs. The long that routine leaves in _MF_RETTEMP is returned.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    [QuabeVex.COBOL.Info.Callable]
    public long mfchk_litpsetheapoff(uint offset, ushort copy_flag)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_THREAD = default ;
        try
        {
            _MF_THREAD = Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 8208);
            _MF_INITDAT_0001C990(ref _MF_LCDATA);
            _MF_LCDATA.Buffer = null;
            _MF_LCDATA.BufferOffset = 0;
            _MF_LCDATA.KeyBuffer = null;
            _MF_LCDATA.KeyBufferOffset = 0;
            // No pool applies here, so Bytes stays null with index zero, as in the new-pool and
            // Start entries.
            _MF_LCDATA.Bytes = null;
            _MF_LCDATA.Index = 0;
            _MF_LCDATA.HeapOffset = offset;
            _MF_LCDATA.Mode = copy_flag;
            _MF_PERFORM_117136_15(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_THREAD);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }
}
