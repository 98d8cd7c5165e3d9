/*
 * Passes a pool reference and a second reference, find_loc, to _MF_PERFORM_117136_6. find_loc
 * fills the key slot, which lets the routine reach the caller's array at that offset.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    [QuabeVex.COBOL.Info.Callable]
    public void mfchk_litpgetmark(Reference parameter_for_lp, Reference find_loc)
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
            // Among these entry points, only this one fills KeyBuffer; all the rest set it to
            // null.
            _MF_LCDATA.KeyBuffer = find_loc.Bytes;
            _MF_LCDATA.KeyBufferOffset = find_loc.Index;
            _MF_LCDATA.Bytes = parameter_for_lp.Bytes;
            _MF_LCDATA.Index = parameter_for_lp.Index;
            _MF_PERFORM_117136_6(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_THREAD);
        }
    }
}
