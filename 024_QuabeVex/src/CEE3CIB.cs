/*
 * Builds a 12-byte feedback area for the caller and, when parentCharset is 1, converts three bytes
 * of it by calling CODESET. The public entry _CEE3CIB saves the byte array and offset of each
 * argument in a per-call _MF_LCTYPE_1 value. If FC was passed without bytes, the start of working
 * storage is used in its place. It then runs the setup steps and fills FC through
 * _MF_PERFORM_169_2, which also produces the returned value. The first-time flag makes
 * _MF_INITDAT_000000A9 reset the state fields once per instance; _MF_CANCEL clears the flag so the
 * next call resets them again.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

[Callable, Charset("ASCII"), Settings(0, 19620, 0)]
public partial class CEE3CIB : IObjectControl
{
	private ushort workHalfword;
	private byte codesetMode;
	/// <summary>
	/// Compared with 1 by parentisascii_0000356A, which decides whether the CODESET conversion
	/// runs; first-time setup sets it to 0.
	/// </summary>
	private byte parentCharset;
	/// <summary>
	/// The value _CEE3CIB returns; it is set to 0 on first initialization.
	/// </summary>
	internal Int32 resultValue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL {
		get { return _MF_control; }
		set { _MF_control = value; }
	}

	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
	  byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	  // Zeroing all 12 bytes first matters because the writes below cover only bytes 0–1, 2–3, 4
	  // and 5–7, so bytes 8–11 always come back as zero.
	  Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	  Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
	  Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
	  Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
	  _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
	  if ( parentisascii_0000356A() )
	  {
	    codesetMode = 0;
	    // Working-storage bytes 16–19 receive a literal and become CODESET's second argument; the
	    // third argument is the three bytes just written at FC+5, so the conversion works on the
	    // caller's FC area directly.
	    Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_LITBLOCK, 7, 4);
	    if (this._MF_CIPTR_1 == null)
	      this._MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this);
	    // The CODESET result becomes the value _CEE3CIB returns; when the parent is not ASCII,
	    // resultValue keeps whatever it held before.
	    resultValue = ((CODESET)this._MF_CIPTR_1)._CODESET(ref codesetMode, new Reference(_MF_WSBLOCK, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
	  }
	}

	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
	  byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	}

	[Callable]
	public Int32 _CEE3CIB(Reference ccsid, Reference containerType, Reference FC) {
	  bool debugging = true;
	  _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	  RunUnitThread _MF_CALLER_LUID = null;
	  try {
	    _MF_CALLER_LUID = Control.ProgramEnter(this);
	    _MF_INITDAT_000000A9(ref _MF_LCDATA);
	    Reference _MF_REF_TEMP = ccsid;
	    _MF_LCDATA.ccsidBytes = _MF_REF_TEMP.Bytes;
	    _MF_LCDATA.ccsidIndex = _MF_REF_TEMP.Index;
	    _MF_REF_TEMP = containerType;
	    _MF_LCDATA.containerTypeBytes = _MF_REF_TEMP.Bytes;
	    _MF_LCDATA.containerTypeIndex = _MF_REF_TEMP.Index;
	    _MF_REF_TEMP = FC;
	    _MF_LCDATA._MF_LINK_FC = _MF_REF_TEMP.Bytes;
	    _MF_LCDATA._MF_LNKO_FC = _MF_REF_TEMP.Index;
	    byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	    // An FC passed without bytes is replaced by working-storage bytes 0–11, so the 12-byte
	    // writes in _MF_PERFORM_169_2 still have a target.
	    if ( _MF_LCDATA._MF_LINK_FC == null )
	    {
	      byte[] _MF_LCBLOCK_1 = _MF_WSBLOCK;
	      int _MF_LCN0_1 = 0;
	      _MF_LCDATA._MF_LINK_FC = _MF_LCBLOCK_1;
	      _MF_LCDATA._MF_LNKO_FC = _MF_LCN0_1;
	    }
	    _MF_PERFORM_169_0(ref _MF_LCDATA);
	    // The branch runs only when all 12 FC bytes equal the literal byte at offset 11, repeated.
	    if ( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK,  11,  12, 1) == 0 )
	    {
	      _MF_PERFORM_169_1(ref _MF_LCDATA);
	    }
	    _MF_PERFORM_169_2(ref _MF_LCDATA);
	    // Since debugging is true, this branch runs when FC still points at working-storage offset
	    // 0, the substitute chosen above; that link is then dropped.
	    if ( Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == debugging )
	    {
	      _MF_LCDATA._MF_LINK_FC = null;
	    }
	  }
	  finally {
	    Control.ProgramExit(_MF_CALLER_LUID);
	  }
	  // The value is read after ProgramExit has run in the finally block, so an exception skips
	  // the return entirely.
	  return resultValue;
	}

	private bool secondByteIsMarker(Byte[] _MF_ADDR, Int32 _MF_ADDO) {
	  return _MF_ADDR[_MF_ADDO + 1] == 232;
	}

	private bool parentisascii_0000356A() {
	  return 1 == parentCharset;
	}

	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
	  byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	  // The state fields are reset only on the first call after construction or cancel, while the
	  // external data block is fetched again on every call.
	  if ( _MF_FIRST_TIME_1 == 0 )
	  {
	    _MF_FIRST_TIME_1 = 1;
	    workHalfword = 0;
	    codesetMode = 0;
	    parentCharset = 0;
	    resultValue = 0;
	  }
	  Reference _MF_REF_TEMP = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
	  _MF_LCDATA.externalBytes = _MF_REF_TEMP.Bytes;
	  _MF_LCDATA.externalIndex = _MF_REF_TEMP.Index;
	}

// Implement IObjectControl interface, expose CANCEL method to call program on cancel
	public void _MF_CANCEL() {
	  // Clearing the flag makes the next call repeat the first-time reset of the state fields.
	  if (_MF_FIRST_TIME_1 != 0) {
	    _MF_FIRST_TIME_1 = 0;
	  }
	}

	public CEE3CIB() {
	  _MF_FIRST_TIME_1 = 0;
	  // 24 bytes cover the FC substitute at 0–11 and the CODESET item at 16–19.
	  _MF_WSBLOCK = new byte[24];
	}

	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public		byte[]  externalBytes ;
		public		   int  externalIndex ;
		public		byte[]  ccsidBytes ;
		public		   int  ccsidIndex ;
		public		byte[]  containerTypeBytes ;
		public		   int  containerTypeIndex ;
		public		byte[]  _MF_LINK_FC ;
		public		   int  _MF_LNKO_FC ;
	}
}
