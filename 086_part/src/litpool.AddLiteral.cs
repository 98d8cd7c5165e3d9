/*
 * Takes a pool reference, a literal and its length, binds all three into a new per-call state, and
 * then runs _MF_PERFORM_117136_10. The long that routine leaves in _MF_RETTEMP is returned.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    [QuabeVex.COBOL.Info.Callable]
    public long mfchk_addliteral(Reference parameter_for_lp, Reference lit, uint parameter_for_litlen)
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_THREAD = default ;
        try
        {
            _MF_THREAD = Control.ProgramEnter(this);
            _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 8208);
            _MF_INITDAT_0001C990(ref _MF_LCDATA);
            _MF_LCDATA.Buffer = lit.Bytes;
            _MF_LCDATA.BufferOffset = lit.Index;
            _MF_LCDATA.KeyBuffer = null;
            _MF_LCDATA.KeyBufferOffset = 0;
            _MF_LCDATA.Bytes = parameter_for_lp.Bytes;
            _MF_LCDATA.Index = parameter_for_lp.Index;
            _MF_LCDATA.Length = parameter_for_litlen;
            _MF_PERFORM_117136_10(ref _MF_LCDATA);
        }
        finally
        {
            // This sits in finally so that the exit step always pairs with ProgramEnter, even when
            // the routine throws.
            Control.ProgramExit(_MF_THREAD);
        }
        return _MF_LCDATA._MF_RETTEMP;
    }
}
