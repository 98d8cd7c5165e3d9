/*
 * run_key dispatches on the first byte of its function argument under the instance lock and
 * returns RET_0_00001020. Every branch performs _MF_PERFORM_1106_2, and code 0 also performs
 * _MF_PERFORM_1106_3 after it. Helper steps read the screen size through
 * ScreenAPI.CBL_GET_SCR_SIZE, call mF_scredraw by name and flip the case of one working-storage
 * byte. Another helper repeats a NATIVEFH request while it reports status '0'. NATIVEFH works on
 * the 216-byte block at 4184 and its status is copied to 168.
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

[Settings(16387, 6404, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Callable]
public partial class ADISKEY : QuabeVex.COBOL.Program.IObjectControl
{
#region declared Working Storage
    /// <summary>
    /// Receives whatever CBL_GET_SCR_SIZE writes into its first buffer in _MF_PERFORM_1106_14.
    /// </summary>
    private byte ADIS_KEY_KEY_HIT_00001018;
    /// <summary>
    /// Receives whatever CBL_GET_SCR_SIZE writes into its second buffer.
    /// </summary>
    private byte ADIS_KEY_KEY_FROM_VENDOR_0000101A;
    /// <summary>
    /// Read by ADIS_KEY_VIRTUAL_OFF (true at 0) and ADIS_KEY_VIRTUAL_ON (true at 1); any other
    /// value makes both false.
    /// </summary>
    private byte ADIS_KEY_VIRTUAL_0000101E;
#endregion
#region generated data members
    /// <summary>
    /// Return value of run_key. The screen-size call and the mF_scredraw call store their results
    /// here.
    /// </summary>
    internal int RET_0_00001020;
#endregion Generated Data Members
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private QuabeVex.COBOL.Program.ObjectControl _MF_control;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_1;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private byte[] _MF_WSBLOCK;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {get {return _MF_control;} set {_MF_control = value;}}
    /// <summary>
    /// Builds the two-byte code 250 plus the low byte of _MF_FHPARAM at 4252 and 4253. It passes
    /// that code with the block at 4184 to NATIVEFH and then copies the status to offset 168.
    /// </summary>
    [SpecialName]
    private void MF_Exit_Statement_8697(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_WSBLOCK[4184+68] = 250;
        _MF_WSBLOCK[4184+69] = (byte)_MF_FHPARAM;
			QuabeVex.COBOL.Program.FileHandling.NATIVEFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 4184+68, 2),
			new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 4184, 216));
			QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 4184, _MF_WSBLOCK, 168);
    
    }

    /// <summary>
    /// _7: repeats NATIVEFH request 245 while status byte 168 is 48 (ASCII '0'). On each pass it
    /// performs _8 unless working-storage byte 0 is 42 (ASCII '*'). The first other status ends the
    /// loop.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_7(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
    byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        do
        {
          MF_Exit_Statement_8697(245, ref _MF_LCDATA);
          if ( _MF_THIS_MEMBER[168] == 48)
          {
            if (_MF_THIS_MEMBER[0]!=42)
            {
              _MF_PERFORM_1106_8(ref _MF_LCDATA);
            }
          } else

          { break; }
        } while (true);
    }

    [SpecialName]
    private void _MF_PERFORM_1106_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        _MF_PERFORM_1106_2(ref _MF_LCDATA);
        _MF_PERFORM_1106_3(ref _MF_LCDATA);
    }

    /// <summary>
    /// _14: CBL_GET_SCR_SIZE takes References, so each byte field is copied into a one-byte array
    /// and passed. The field is then copied back; without the copy-back the fields would keep their
    /// old values.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        byte[] linesBytes = new byte[1];
        linesBytes[0] = ADIS_KEY_KEY_HIT_00001018;
        QuabeVex.COBOL.Program.Reference linesReference = new QuabeVex.COBOL.Program.Reference(linesBytes, 0, 1, 167886848);
        byte[] columnsBytes = new byte[1];
        columnsBytes[0] = ADIS_KEY_KEY_FROM_VENDOR_0000101A;
RET_0_00001020 = QuabeVex.COBOL.Runtime.ScreenAPI.CBL_GET_SCR_SIZE(linesReference, new QuabeVex.COBOL.Program.Reference(columnsBytes, 0, 1, 167886848));
        ADIS_KEY_KEY_HIT_00001018 = linesBytes[0];
        ADIS_KEY_KEY_FROM_VENDOR_0000101A = columnsBytes[0];
    }

    /// <summary>
    /// _10: flips the case of byte 240. 'a' (97) is above 96 and becomes 65 'A', while 'A' (65)
    /// becomes 97. Other bytes shift too; for example, '0' (48) becomes 80. Adding happens only at
    /// 96 or below and subtracting only above 96, so the byte cannot wrap.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_10(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        if ( _MF_THIS_MEMBER[240] > 96)
        { 
          _MF_THIS_MEMBER[240] = (byte)(_MF_THIS_MEMBER[240] - 32u);
        } else
        {
        _MF_THIS_MEMBER[240] = (byte)(_MF_THIS_MEMBER[240] + 32u);
        }

    }

    /// <summary>
    /// _4: calls mF_scredraw by name with no arguments and stores its integer result in
    /// RET_0_00001020.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
object[] _MF_ARGS = new object[0];
RET_0_00001020 = (int)QuabeVex.COBOL.Program.Control.Call(0u, "mF_scredraw", _MF_ARGS, this);

    }

    /// <summary>
    /// _0 only performs _2, so function codes 1, 2 and 6 act like the default branch.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        _MF_PERFORM_1106_2(ref _MF_LCDATA);
    }

    [QuabeVex.COBOL.Info.Callable]
    public int run_key(QuabeVex.COBOL.Program.Reference functionLINKAGE           
                                         , QuabeVex.COBOL.Program.Reference screenLINKAGE           
                                                                         , QuabeVex.COBOL.Program.Reference separatorsLINKAGE           
                                                                                                       , QuabeVex.COBOL.Program.Reference separators_arrayLINKAGE           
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
	_MF_TEMP_PREF = functionLINKAGE;
	_MF_LCDATA.FILLER_0_00001022_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_0_00001022_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = screenLINKAGE;
	_MF_LCDATA.FILLER_1_00001025_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_1_00001025_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = separatorsLINKAGE;
	_MF_LCDATA.FILLER_2_00001044_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_2_00001044_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = separators_arrayLINKAGE;
	_MF_LCDATA.FILLER_3_00001046_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_3_00001046_Index = _MF_TEMP_PREF.Index;

        byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;

        // Function byte 0 performs _2 then _3. Codes 1, 2 and 6 go through _0, and any other value
        // performs _2 directly.
        if ( _MF_LCDATA.FILLER_0_00001022_Bytes[_MF_LCDATA.FILLER_0_00001022_Index] == 1 || _MF_LCDATA.FILLER_0_00001022_Bytes[_MF_LCDATA.FILLER_0_00001022_Index] == 2 || _MF_LCDATA.FILLER_0_00001022_Bytes[_MF_LCDATA.FILLER_0_00001022_Index] == 2 || _MF_LCDATA.FILLER_0_00001022_Bytes[_MF_LCDATA.FILLER_0_00001022_Index] == 6)
        {
          _MF_PERFORM_1106_0(ref _MF_LCDATA);
        } else if ( _MF_LCDATA.FILLER_0_00001022_Bytes[_MF_LCDATA.FILLER_0_00001022_Index] == 0)
        {
          _MF_PERFORM_1106_1(ref _MF_LCDATA);
        } else 
            _MF_PERFORM_1106_2(ref _MF_LCDATA);

    }
    finally
    {
        if(_MF_WSEMFLAG_1)
            System.Threading.Monitor.Exit(this);

        QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT_ID_1);
    }
        // Every argument is a Reference, so nothing is copied back. Results reach the caller
        // through the referenced buffers and this return value.
        return RET_0_00001020;
}


    [SpecialName]
    private bool ADIS_KEY_VIRTUAL_OFF()
    {
        return 0 == ADIS_KEY_VIRTUAL_0000101E;
    }

    [SpecialName]
    private bool ADIS_KEY_VIRTUAL_ON()
    {
        return 1 == ADIS_KEY_VIRTUAL_0000101E;
    }

    /// <summary>
    /// When initialised, issues code 250 with 128 through NATIVEFH, unless byte 4191 of the block
    /// is 128 or more. It then clears the first-time flag.
    /// </summary>
    public void _MF_CANCEL()
    {
      if (_MF_FIRST_TIME_1 != 0)
      {

#region Auto-close native files
      if ((128 > _MF_WSBLOCK[4184+7]))
      { _MF_WSBLOCK[4184+68] = 250;
      _MF_WSBLOCK[4184+69] = 128;
      QuabeVex.COBOL.Program.FileHandling.NATIVEFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 4184+68, 2),
			   new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 4184, 216));
      }
#endregion Auto-close native files
        
      _MF_FIRST_TIME_1 = 0;
      }
    }


public ADISKEY()
{
	this._MF_FIRST_TIME_1 = 0 ;
	// 4400 is exactly 4184 + 216, so the NATIVEFH block ends at the end of working storage.
	this._MF_WSBLOCK = new byte[ 4400 ] ;
}
/// <summary>
/// Per-call linkage holding each of the four Reference arguments as its byte array and starting
/// index.
/// </summary>
[StructLayout(LayoutKind.Auto)]
private struct _MF_LCTYPE_1
{
	public byte[] FILLER_0_00001022_Bytes;
	public int FILLER_0_00001022_Index;

	public byte[] FILLER_1_00001025_Bytes;
	public int FILLER_1_00001025_Index;

	public byte[] FILLER_2_00001044_Bytes;
	public int FILLER_2_00001044_Index;

	public byte[] FILLER_3_00001046_Bytes;
	public int FILLER_3_00001046_Index;

}
}
}
