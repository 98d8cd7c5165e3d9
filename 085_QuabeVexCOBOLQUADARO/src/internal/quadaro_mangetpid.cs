/*
 * Returns the operating-system ID of the current process as a 64-bit value through ceg. Each call
 * runs between ProgramEnter and ProgramExit, and the class keeps no state of its own.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.QUADARO.@internal
{
 [Settings(49155, 7172, 0)]
 [Callable]
 [Charset("ASCII")]
 public class quadaro_mangetpid: IObjectControl
 {
  static quadaro_mangetpid () {
   Control.Init(typeof(quadaro_mangetpid).TypeHandle);
   for (;;) { return; }
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private ObjectControl _MF_control;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public virtual ObjectControl _MF_CONTROL
  {
   get
   {
    return this._MF_control;
   }
   set
   {
    this._MF_control = value;
   }
  }


  [Callable]
  public Int64 ceg() {
   Int64 _MF_RETTEMP = default(Int64);
   RunUnitThread _mf_rt = default(RunUnitThread);
   try {
    _mf_rt = Control.ProgramEnter(this);
    // Does nothing here, since the class has no working storage.
    this._MF_INITDAT_000004F3();
    {
     // Process.GetCurrentProcess returns a component for the running process, and its Id is
     // widened from int to Int64 for the return value.
     int processId = System.Diagnostics.Process.GetCurrentProcess().Id;
     _MF_RETTEMP = processId;
    }
    return _MF_RETTEMP;
   }
   finally
   {
    Control.ProgramExit(_mf_rt);
   }
  }

  [SpecialName]
  private void _MF_INITDAT_000004F3()
  {
  }

  /// <summary>
  /// Nothing to reset, since the class keeps no state between calls.
  /// </summary>
  public void _MF_CANCEL()
  {
  }

  public quadaro_mangetpid() {
  }
 }
}
