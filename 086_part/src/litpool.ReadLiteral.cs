/*
 * Reads record data into the caller's literal buffer. _MF_PERFORM_117136_9 receives the buffer,
 * the current length and the maximum length, and the length it settles on is written back through
 * the ref parameter.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    [QuabeVex.COBOL.Info.Callable]
    public void mfchk_readliteral(Reference parameter_for_lp, Reference lit, ref uint parameter_for_litlen, uint parameter_for_maxlitlen)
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
            // Value carries the maximum length, which routine 9 copies into Saved before doing
            // anything else.
            _MF_LCDATA.Value = parameter_for_maxlitlen;
            _MF_PERFORM_117136_9(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_THREAD);
        }
        // This is copied back after finally, so a throw leaves the caller's length unchanged.
        parameter_for_litlen = _MF_LCDATA.Length;
    }
}
