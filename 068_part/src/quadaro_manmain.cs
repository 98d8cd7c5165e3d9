/*
 * Runs quadaro_main as a subprogram and returns its result. Each call to b enters the run unit,
 * sets returnValue to 0 on the first call, and loads quadaro_main into _MF_CIPTR_1 once and reuses
 * it. It then stores the result of _quadaro_main in returnValue, and the finally block exits the
 * run unit. _MF_CANCEL clears the first-time flag.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.QUADARO.@internal;

[Callable]
[Settings(0xC003, 0x804, 0x0)]
[Charset("ASCII")]
public class quadaro_manmain : IObjectControl 
{
  internal int returnValue;
[Callable]
  public int b()
  {RunUnitThread thread = default;
  try
    {
    // If ProgramEnter throws, thread is still default when the finally block passes it to
    // ProgramExit.
    thread = Control.ProgramEnter(this);
    _MF_INITDAT_00000004();
      int z=0;
      IObjectControl runner = _MF_CIPTR_1;
      if (runner == null)
      {
        // The loaded instance is cached, so later calls skip Load while the field stays set.
        _MF_CIPTR_1 = Control.Load(typeof(quadaro_main).TypeHandle, this);
        runner = _MF_CIPTR_1;
      }
      this.returnValue = (int)((quadaro_main)runner)._quadaro_main(); if (z!=0) {ConsoleIO.WriteLine("mfurunil: Unable to load QuabeVex.COBOL.QUADARO");}
    ;
    }
    finally{Control.ProgramExit(thread);}
  return returnValue;}
  [SpecialName]
  
  private void _MF_INITDAT_00000004()
  {if (_MF_FIRST_TIME_1==0)
    {_MF_FIRST_TIME_1=1;
    this.returnValue = 0;
    }
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
   public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
  
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private ObjectControl _MF_control;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  protected internal IObjectControl _MF_CIPTR_1;
  
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private int _MF_FIRST_TIME_1;

  public void _MF_CANCEL()
  {
    // Clearing the flag makes the next call to b reset returnValue to 0.
    _MF_FIRST_TIME_1=0;
  }

  public quadaro_manmain()
  {
    _MF_FIRST_TIME_1=0;
  }  
  static quadaro_manmain()
  {Control.Init(typeof(quadaro_manmain).TypeHandle);

  {return;}}
}
