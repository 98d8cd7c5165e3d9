/*
 * Drives one file through a GARDELIO handler by passing it a two-byte operation code and a
 * 216-byte control block, both held inside the working-storage byte array. Each handler object is
 * loaded on first use and cached in an object-control field. The perform methods set or test fixed
 * offsets in working storage and call one another, passing the local data struct along by
 * reference. Cancel sends operation 128 only when the flag is nonzero and the status byte is below
 * 128, then clears the flag.
 */
using System.Diagnostics;
using System.CodeDom.Compiler;


[global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[global::QuabeVex.COBOL.Info.SettingsAttribute(49155, 6148, 0)]
[global::QuabeVex.COBOL.Info.CallableAttribute]
public partial class TextManager : global::QuabeVex.COBOL.Program.IObjectControl
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
	{
		set
		{
			_MF_control = value;
		}
		get
		{
			return _MF_control;
		}
	}
	/// <summary>
	/// ep, eq and er are unsigned counters; the paired methods below set eq and er to 0 or 3.
	/// </summary>
	private uint ep;
	private uint eq;
	private uint er;
	internal long Sequence;
	/// <summary>
	/// Seven buffer and length pairs are passed by reference through every perform method shown.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] Buffer1;
		public int Length1;
		public byte[] Buffer2;
		public int Length2;
		public byte[] Buffer3;
		public int Length3;
		public byte[] Buffer4;
		public int Length4;
		public byte[] Buffer5;
		public int Length5;
		public byte[] Buffer6;
		public int Length6;
		public byte[] Buffer7;
		public int Length7;
	}
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
	/// <summary>
	/// Writes 250 and the low byte of the parameter at offset 2732, gives the handler both those
	/// two bytes and the block at 2664, then copies the status to offset 920; the cast keeps only
	/// the low byte, so 384 is sent as 128.
	/// </summary>
	private void _MF_CALLFH_F1_00016AB6(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		global::QuabeVex.COBOL.FileHandler.GARDELIO BY0;
		// Loaded once, so later calls reuse the same handler.
		if (_MF_CIPTR_1 == null)
		{_MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
		}
		BY0 = (global::QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_1;
		{
		_MF_WSBLOCK[2664 + 68+0+0] = 250;
		_MF_WSBLOCK[2664 + 68+1+0] = (byte)_MF_FHPARAM;
		BY0.EXTFH(new QuabeVex.COBOL.Program.Reference( _MF_WSBLOCK, 2664 + 68, 2), new QuabeVex.COBOL.Program.Reference( _MF_WSBLOCK, 2664, 216));
		QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 2664, _MF_WSBLOCK, 920);
		}
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	private void _MF_PERFORM_92380_14(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		{
		_MF_CALLFH_F1_00016AB6(128, ref _MF_LCDATA);
		_MF_WSBLOCK[617+0+0]=0;
		}
	}

	/// <summary>
	/// The second check runs only when the first returns false.
	/// </summary>
	private bool _MF_PERFORM_92380_13(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		{
		if (!_MF_PERFORM_92380_30(ref _MF_LCDATA) && !_MF_PERFORM_92380_31(ref _MF_LCDATA))
		{return false; }
		}
		return true;
	}

	private void _MF_PERFORM_92380_8(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		{
		eq = 0;
		er = 3;
		_MF_PERFORM_92380_42(ref _MF_LCDATA);
		}
	}

	/// <summary>
	/// Differs from the method above only in which of eq and er gets 3.
	/// </summary>
	private void _MF_PERFORM_92380_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		{
		er = 0;
		eq = 3;
		_MF_PERFORM_92380_42(ref _MF_LCDATA);
		}
	}

	private void _MF_PERFORM_92380_41(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		{
		_MF_PERFORM_92380_23(ref _MF_LCDATA);
		{
			byte[] BY10 = _MF_WSBLOCK;
			int BO10 = 1744;
			byte[] BY11;
			int BO11;
			int BI90;
			int BI91;
			BY11 = BY10;
			BO11 = 0;
			BI90 = 0;
			BI91 = 9;
			// BY11 aliases BY10 with offset 0, so the test reads the byte being replaced;
			// "000012345" becomes four spaces then "12345", and nine zeros become nine spaces.
			while (!(BI91 <= BI90 || BY11[BO11 + (BO10 + BI90) + 0] != 48))
			{
			{
			BY10[BO10 + (BI90) + 0] = 32;
			}
			BI90 = BI90 + 1;
			}
		}
		}
	}

	private bool _MF_PERFORM_92380_22(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		{
		// Always returns true after setting byte 2031 to 2.
		_MF_WSBLOCK[2031] = 2;
		_MF_PERFORM_92380_16(ref _MF_LCDATA);
		}
		return true;
	}

	private bool _MF_PERFORM_92380_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		{
		if (!_MF_PERFORM_92380_24(ref _MF_LCDATA))
		{return false; }
		}
		return true;
	}

	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{if (128 > _MF_WSBLOCK[2664 + 7+0+0])
		{global::QuabeVex.COBOL.FileHandler.GARDELIO BY2;
		// Uses its own cache slot, separate from the one the file call uses.
		if (_MF_CIPTR_4 == null)
		{_MF_CIPTR_4 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
		}
		BY2 = (global::QuabeVex.COBOL.FileHandler.GARDELIO)_MF_CIPTR_4;
		{
		_MF_WSBLOCK[2664 + 68+0+0] = 250;
		_MF_WSBLOCK[2664 + 68+1+0] = 128;
		BY2.EXTFH(new QuabeVex.COBOL.Program.Reference( _MF_WSBLOCK, 2664 + 68, 2), new QuabeVex.COBOL.Program.Reference( _MF_WSBLOCK, 2664, 216));
		}
		}
		// Cleared whether or not the call ran, so a second cancel does nothing.
		_MF_FIRST_TIME_1=0;
		}
	}

	public TextManager()
	{
		
		_MF_FIRST_TIME_1=0;
		// 2880 bytes, so the control block at 2664 with length 216 ends exactly at the array's
		// end.
		_MF_WSBLOCK = new byte[2511+369];
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	static private readonly byte[] _MF_LITBLOCK;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
}
