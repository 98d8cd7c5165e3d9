/*
 * Runs _MF_PERFORM_117136_8 on the given pool reference and returns nothing. Its shape matches the
 * other void pool entries; only the routine differs.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    [QuabeVex.COBOL.Info.Callable]
    public void mfchk_litpmark(Reference parameter_for_lp)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_THREAD = default ;
        try
        {
            _MF_THREAD = Control.ProgramEnter(this);
            // The block is allocated before the initializer runs, so both the initializer and the
            // routine find it in the state.
            _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 8208);
            _MF_INITDAT_0001C990(ref _MF_LCDATA);
            _MF_LCDATA.Buffer = null;
            _MF_LCDATA.BufferOffset = 0;
            _MF_LCDATA.KeyBuffer = null;
            _MF_LCDATA.KeyBufferOffset = 0;
            _MF_LCDATA.Bytes = parameter_for_lp.Bytes;
            _MF_LCDATA.Index = parameter_for_lp.Index;
            _MF_PERFORM_117136_8(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_THREAD);
        }
    }
}
