/*
 * Entry point with no arguments. It clears every reference slot and runs _MF_PERFORM_117136_18,
 * which copies Status into _MF_RETTEMP. Because Start returns void, that value is dropped.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

public partial class litpool : IObjectControl
{
    [QuabeVex.COBOL.Info.Callable]
    public void Start()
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
            _MF_LCDATA.Bytes = null;
            _MF_LCDATA.Index = 0;
            _MF_PERFORM_117136_18(ref _MF_LCDATA);
        }
        finally
        {
            // Paired with ProgramEnter in finally, so the exit step runs even when the body
            // throws.
            Control.ProgramExit(_MF_THREAD);
        }
    }
}
