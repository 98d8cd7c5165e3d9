/*
 * Hands the pool reference to _MF_PERFORM_117136_13 between ProgramEnter and ProgramExit, with the
 * literal and key slots set to null. The method returns nothing, so any result left in the state
 * is dropped.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    [QuabeVex.COBOL.Info.Callable]
    public void mfchk_close_litpool(Reference parameter_for_lp)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_THREAD = default ;
        try
        {
            _MF_THREAD = Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 8208);
            // The parameters are set after the initializer runs, so the caller's values are the
            // ones the routine sees.
            _MF_INITDAT_0001C990(ref _MF_LCDATA);
            _MF_LCDATA.Buffer = null;
            _MF_LCDATA.BufferOffset = 0;
            _MF_LCDATA.KeyBuffer = null;
            _MF_LCDATA.KeyBufferOffset = 0;
            _MF_LCDATA.Bytes = parameter_for_lp.Bytes;
            _MF_LCDATA.Index = parameter_for_lp.Index;
            _MF_PERFORM_117136_13(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_THREAD);
        }
    }
}
