/*
 * run_emu binds its three Reference arguments and a copy of screen_status into a per-call linkage
 * structure. It performs a single step under the instance lock and then copies screen_status back.
 * The 216-byte block at working-storage offset 6320 is the parameter area for
 * FileHandling.NATIVEFH. MF_Exit_Statement_1 and _MF_CANCEL both use it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.AcceptDisplay
{

[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Callable]
[Settings(16384, 6404, 0)]
public partial class ADISINIT : QuabeVex.COBOL.Program.IObjectControl
{
#region declared Working Storage
    private ushort FILLER_ADISINIT0_WS1_00000152;
    private byte FILLER_ADISINIT0_WS1_00000154;
    private byte FILLER_ADISINIT0_WS1_00000155;
    private byte FILLER_ADISINIT0_WS1_00000156;
    private ushort FILLER_ADISINIT0_WS1_00000157;
#endregion
#region generated data members
    internal int RET_0_00000004;
#endregion Generated Data Members
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private QuabeVex.COBOL.Program.ObjectControl _MF_control;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {get {return _MF_control;} set {_MF_control = value;}}
    /// <summary>
    /// Builds a two-byte code at 6388 and 6389: 250 followed by the low byte of _MF_FHPARAM. It
    /// passes that code with the block at 6320 to NATIVEFH and then copies the block's status to
    /// offset 296.
    /// </summary>
    [SpecialName]
    private void MF_Exit_Statement_1(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_WSBLOCK[6320+68] = 250;
        _MF_WSBLOCK[6320+69] = (byte)_MF_FHPARAM;
			QuabeVex.COBOL.Program.FileHandling.NATIVEFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 6320+68, 2),
			new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 6320, 216));
			QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 6320, _MF_WSBLOCK, 296);
    }

    /// <summary>
    /// Locks the instance, initialises, binds the arguments, performs _MF_PERFORM_1106_6 and
    /// returns RET_0_00000004. The step's boolean result does not change the flow.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public int run_emu(QuabeVex.COBOL.Program.Reference eibprogLINKAGE           
                                                            , QuabeVex.COBOL.Program.Reference keyboardstatusLINKAGE           
                                                                                                            , ref byte screen_statusLINKAGE           
                                                                                                                                            , QuabeVex.COBOL.Program.Reference dyna_screen_posLINKAGE           
                      )
    {
    _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
    QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT_ID_1 = default(QuabeVex.COBOL.Program.RunUnitThread);
    bool _MF_WSEMFLAG_1 = false;
    System.Threading.Monitor.Enter(this, ref _MF_WSEMFLAG_1);
    try
    {
        _MF_RUNUNIT_ID_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
        _MF_INITDAT_00000452(ref _MF_LCDATA);

        QuabeVex.COBOL.Program.Reference _MF_TEMP_PREF;
	_MF_TEMP_PREF = eibprogLINKAGE;
	_MF_LCDATA.FILLER_0_00000160_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_0_00000160_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = keyboardstatusLINKAGE;
	_MF_LCDATA.FILLER_1_0000017A_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_1_0000017A_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = dyna_screen_posLINKAGE;
	_MF_LCDATA.FILLER_3_00000194_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_3_00000194_Index = _MF_TEMP_PREF.Index;

	// screen_status is held here as a copy. It reaches the caller only through the write-back
	// after the finally block, which an exception skips.
	_MF_LCDATA.FILLER_2_00000190 = screen_statusLINKAGE;


            if ( _MF_PERFORM_1106_6( ref _MF_LCDATA) )
            {
            }
    }
    finally
    {
        if(_MF_WSEMFLAG_1)
            System.Threading.Monitor.Exit(this);

        QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT_ID_1);
    }
	    screen_statusLINKAGE = _MF_LCDATA.FILLER_2_00000190;
        return RET_0_00000004;
}


    /// <summary>
    /// When initialised, issues code 250 with 128 through NATIVEFH, unless byte 6327 of the block
    /// is 128 or more. It then clears the first-time flag so the next call re-initialises.
    /// </summary>
    public void _MF_CANCEL()
    {
      if (_MF_FIRST_TIME_1 != 0)
      {

#region Auto-close native files
      if ((128 > _MF_WSBLOCK[6320+7]))
      { _MF_WSBLOCK[6320+68] = 250;
      _MF_WSBLOCK[6320+69] = 128;
      QuabeVex.COBOL.Program.FileHandling.NATIVEFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 6320+68, 2),
			   new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 6320, 216));
      }
#endregion Auto-close native files
        
      _MF_FIRST_TIME_1 = 0;
      }
    }

public ADISINIT()
{
	this._MF_FIRST_TIME_1 = 0 ;
	// 6536 is exactly 6320 + 216, so the NATIVEFH block ends at the end of working storage.
	this._MF_WSBLOCK = new byte[ 6536 ] ;
}
/// <summary>
/// Per-call linkage holding each Reference as an array plus index, and screen_status as a byte.
/// </summary>
[StructLayout(LayoutKind.Auto)]
private struct _MF_LCTYPE_1
{
	public byte FILLER_2_00000190;

	public byte[] FILLER_0_00000160_Bytes;
	public int FILLER_0_00000160_Index;

	public byte[] FILLER_1_0000017A_Bytes;
	public int FILLER_1_0000017A_Index;

	public byte[] FILLER_3_00000194_Bytes;
	public int FILLER_3_00000194_Index;

}
}
}
