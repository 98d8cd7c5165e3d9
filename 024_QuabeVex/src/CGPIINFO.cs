/*
 * Walks the chain of program levels above the caller through CBL_GET_PROGRAM_INFO and derives an
 * amode value for the caller from a flags word returned for one of those levels. go first turns
 * the incoming amode value into modeSelector and then overwrites the amode item with a literal. It
 * calls _MF_PERFORM_169_2 with function 0, then in a loop with function 2 and a rising depth, and
 * finally with function 3. The loop ends when a call fails or when the predicate for the chosen
 * mode matches, and in mode 1 when the stored amode becomes nonzero. When flag bits in the
 * working-storage word at 44 are set, entry, per-call and exit trace lines are assembled in the
 * first 1000 bytes of local storage and handed to _MF_PERFORM_169_1.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.FileHandler;

[Callable, Charset("ASCII"), Settings(0, 19620, 0)]
public partial class CGPIINFO : IObjectControl
{
	private byte codesetMode;
	/// <summary>
	/// 1, 2 or 3 picks how the walk ends, as tested by getamode_0000D99C, getascebc_0000D9E4 and
	/// isModeThree; 0 means none of them match.
	/// </summary>
	private ushort modeSelector;
	private uint amodeBits;
	/// <summary>
	/// Number of function-2 calls made so far in the current walk, counted from 1; each per-call
	/// trace line shows it as two digits.
	/// </summary>
	private byte depth_0000DADF;
	private uint infoFunction;
	/// <summary>
	/// Set to 30, the name buffer size, before each call; the call receives it by reference, and
	/// the trace copy reads the updated value back.
	/// </summary>
	private uint nameLength;
	private uint infoStatus;
	/// <summary>
	/// Set to 0 on first initialization and replaced by each CODESET result in the trace path of
	/// _MF_PERFORM_169_2; go returns it.
	/// </summary>
	internal Int32 returnValue;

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

	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
	  byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	  // Offset 784 lies 16 bytes into the 20-byte block at 768 passed to CBL_GET_PROGRAM_INFO, and
	  // this step keeps its low two bits; for example, flags 6 give amode 2.
	  amodeBits = Comp5.Load32bitU(_MF_WSBLOCK, 784, 4) & 3u;
	  Comp5.Store16bit((short)amodeBits, _MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode);
	}

	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
	  byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	  // Only bit 2 is kept, so the stored value is 4 or 0, and 0 is then replaced by 3; for
	  // example, flags 5 give 4 and flags 1 give 3.
	  amodeBits = Comp5.Load32bitU(_MF_WSBLOCK, 784, 4) & 4u;
	  Comp5.Store16bit((short)amodeBits, _MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode);
	  if ( Comp5.Load32bitU(_MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode, 2) == 0u )
	  {
	    Comp5.Store16bit((short)3, _MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode);
	  }
	}

	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
	  byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	  Comp5.Store32bit(20, _MF_WSBLOCK, 768);
	  nameLength = 30u;
	  // The name area is refilled with byte 64 before every call, so a name that is not returned
	  // leaves 64 in its first byte and skips the CODESET step below.
	  Alphanumeric.InitBlock(_MF_WSBLOCK, 792, (byte)64, 30);
	  infoStatus = (uint)ProgramInfoAPI.CBL_GET_PROGRAM_INFO(infoFunction, new Reference(_MF_WSBLOCK, 768, 20, -1207959552), new Reference(_MF_WSBLOCK, 792, 30, -1207959552), ref nameLength);
	  // For an unsigned word, 0 >= x holds only when x is 0, so the per-call trace needs bit 32 of
	  // the word at 44 set and the word at 40 zero.
	  if ( (32u & Comp5.Load32bitU(_MF_WSBLOCK, 44, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 40, 4) )
	  {
	    _MF_LCDATA.localWord2 = 0u;
	    _MF_LCDATA.localWord1 = 7u;
	    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
	    // Each value is reduced by a modulus so that it fits its edited field: nine digits for
	    // function and status, two for depth.
	    Edited.Store32bitNumericEditedE((int)infoFunction % 1000000000, _MF_WSBLOCK, 706, 9, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
	    Edited.Store32bitNumericEditedE((int)infoStatus % 1000000000, _MF_WSBLOCK, 715, 9, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
	    Edited.Store32bitNumericEditedE(depth_0000DADF % 100, _MF_WSBLOCK, 704, 2, _MF_LITBLOCK, 5, 2, _MF_LITBLOCK, 2);
	    Buffer.BlockCopy(_MF_WSBLOCK, 792, _MF_WSBLOCK, 824, 30);
	    if ( _MF_WSBLOCK[824] != 64 )
	    {
	      codesetMode = 1;
	      Alphanumeric.CopyBlock(_MF_WSBLOCK, 32, _MF_LITBLOCK, 7, 4);
	      if (this._MF_CIPTR_1 == null)
	        this._MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this);
	      returnValue = ((CODESET)this._MF_CIPTR_1)._CODESET(ref codesetMode, new Reference(_MF_WSBLOCK, 32, 4, 168345603), new Reference(_MF_WSBLOCK, 824, 30, -1207959552));
	    }
	    byte[] _MF_LCBLOCK_1 = _MF_LCDATA._MF_LCBLOCK;
	    // Trace layout: 2 literal bytes, 2 for depth, 3 literal, 9 for function, 3 literal, then
	    // the name, 4 literal and 9 for status; with nameLength 30 the name fills bytes 19–48 and
	    // the status ends at byte 61.
	    int nameCount = (int)nameLength;
	    int offset = 0;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_LITBLOCK, 11, 2);
	    offset += 2;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_WSBLOCK, 704, 2);
	    offset += 2;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_LITBLOCK, 13, 3);
	    offset += 3;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_WSBLOCK, 706, 9);
	    offset += 9;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_LITBLOCK, 16, 3);
	    offset += 3;
	    // The name copy is capped at the 981 bytes left in the 1000-byte trace buffer after the
	    // 19-byte prefix.
	    int copyLength = 1000 - offset;
	    if ( nameCount < copyLength )
	      copyLength = nameCount;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_WSBLOCK, 824, copyLength);
	    offset += copyLength;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_LITBLOCK, 19, 4);
	    offset += 4;
	    Alphanumeric.CopyBlock(_MF_LCBLOCK_1, offset, _MF_WSBLOCK, 715, 9);
	    _MF_PERFORM_169_1(ref _MF_LCDATA);
	  }
	}

	[Callable]
	public Int32 go(Reference amode) {
	  _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	  RunUnitThread _MF_CALLER_LUID = null;
	  try {
	    _MF_CALLER_LUID = Control.ProgramEnter(this);
	    // Each call gets 2384 bytes of local storage; bytes 0–999 hold trace text, and offset 1313
	    // receives a 16-byte literal in _MF_INITDAT_000000A9.
	    _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_CALLER_LUID, 2384);
	    _MF_INITDAT_000000A9(ref _MF_LCDATA);
	    Reference _MF_REF_TEMP = amode;
	    _MF_LCDATA._MF_LINK_amode = _MF_REF_TEMP.Bytes;
	    _MF_LCDATA._MF_LNKO_amode = _MF_REF_TEMP.Index;
	    byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	    _MF_PERFORM_169_0(ref _MF_LCDATA);
	    // The entry trace uses bit 1 of the word at 44 and needs the word at 40 to be zero, as in
	    // the per-call check.
	    if ( (1u & Comp5.Load32bitU(_MF_WSBLOCK, 44, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 40, 4) )
	    {
	      _MF_LCDATA.localWord2 = 0u;
	      _MF_LCDATA.localWord1 = 1u;
	      Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
	      if ( _MF_LCDATA._MF_LINK_amode != null )
	      {
	        Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode, 2) % 100, _MF_WSBLOCK, 704, 2, _MF_LITBLOCK,  5,  2, _MF_LITBLOCK,  2);
	      }
	      else
	      {
	        Edited.MoveDisplayToEditedE(_MF_LITBLOCK, 23, 2, _MF_WSBLOCK, 704, 2, _MF_LITBLOCK,  5,  2, _MF_LITBLOCK,  2, 2);
	      }
	      byte[] _MF_LCBLOCK_1 = _MF_LCDATA._MF_LCBLOCK;
	      int _MF_LCN0_1 = 0;
	      Buffer.BlockCopy(_MF_LITBLOCK, 25, _MF_LCBLOCK_1, _MF_LCN0_1, 8);
	      Buffer.BlockCopy(_MF_WSBLOCK, 704, _MF_LCBLOCK_1, _MF_LCN0_1 + 8, 2);
	      _MF_PERFORM_169_1(ref _MF_LCDATA);
	    }
	    // An omitted amode reads as 0, as the entry trace shows it; a local item stands in for it.
	    if ( _MF_LCDATA._MF_LINK_amode == null )
	    {
	      _MF_LCDATA._MF_LINK_amode = new byte[2];
	      _MF_LCDATA._MF_LNKO_amode = 0;
	    }
	    // An incoming value of 0, 2 or 3 maps to selector 1, 2 or 3; any other value, such as 1 or
	    // 5, leaves 0, so the walk ends only on a failing status or a nonzero amode.
	    modeSelector = 0;
	    ushort _MF_LTEMP1 = (UInt16) Comp5.Load32bitU(_MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode, 2);
	    if ( _MF_LTEMP1 == 0 )
	      modeSelector = 1;
	    else
	    if ( _MF_LTEMP1 == 2 )
	      modeSelector = 2;
	    else
	    if ( _MF_LTEMP1 == 3 )
	      modeSelector = 3;
	    // The incoming amode has already been captured in _MF_LTEMP1 and modeSelector, so
	    // overwriting it here loses nothing the loop needs.
	    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode, _MF_LITBLOCK,  33,  2);
	    depth_0000DADF = 0;
	    infoFunction = 0u;
	    // Function 0 runs once with the word at 772 set to 1 before the walk; each function-2 call
	    // in the loop sets that word to 11.
	    Comp5.Store32bit(1, _MF_WSBLOCK, 772);
	    _MF_PERFORM_169_2(ref _MF_LCDATA);
	    for (;;) 
	    {
	      depth_0000DADF = (Byte) (unchecked((int)depth_0000DADF + 1));
	      infoFunction = 2u;
	      Comp5.Store32bit(11, _MF_WSBLOCK, 772);
	      _MF_PERFORM_169_2(ref _MF_LCDATA);
	      // Status 500 and every other nonzero status both end the walk; the function-3 call below
	      // still follows.
	      if ( infoStatus == 500u )
	      {
	        break;
	      }
	      if ( infoStatus != 0u )
	      {
	        break;
	      }
	      // Modes 2 and 3 stop at a fixed depth of 2 or 3 and take their amode from bit 2 of that
	      // level's flags.
	      if ( getascebc_0000D9E4() && 2 == depth_0000DADF ) 
	      {
	        _MF_PERFORM_169_3(ref _MF_LCDATA);
	        break;
	      }
	      if ( isModeThree() && 3 == depth_0000DADF ) 
	      {
	        _MF_PERFORM_169_3(ref _MF_LCDATA);
	        break;
	      }
	      if ( getamode_0000D99C() )
	      {
	        _MF_PERFORM_169_4(ref _MF_LCDATA);
	      }
	      // In mode 1, _MF_PERFORM_169_4 refreshes amode at every level, so the walk stops at the
	      // first level whose low two flag bits are nonzero.
	      if ( Comp5.Load32bitU(_MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode, 2) != 0u )
	      {
	        break;
	      }
	    }
	    // Function 3 runs after every walk, whether the loop ended by a break on status or on a
	    // match.
	    infoFunction = 3u;
	    _MF_PERFORM_169_2(ref _MF_LCDATA);
	    if ( (1u & Comp5.Load32bitU(_MF_WSBLOCK, 44, 4)) != 0u && 0u >= Comp5.Load32bitU(_MF_WSBLOCK, 40, 4) )
	    {
	      _MF_LCDATA.localWord2 = 0u;
	      _MF_LCDATA.localWord1 = 1u;
	      Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)64, 1000);
	      // The exit trace pairs the final amode with returnValue; it copies the 10-byte field at
	      // 732 that holds the formatted value.
	      Display.Store32bitLSE(returnValue % 1000000000, _MF_WSBLOCK, 732, 9);
	      Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA._MF_LINK_amode, _MF_LCDATA._MF_LNKO_amode, 2) % 100, _MF_WSBLOCK, 704, 2, _MF_LITBLOCK,  5,  2, _MF_LITBLOCK,  2);
	      byte[] _MF_LCBLOCK_3 = _MF_LCDATA._MF_LCBLOCK;
	      int _MF_LCN0_3 = 0;
	      Buffer.BlockCopy(_MF_LITBLOCK, 35, _MF_LCBLOCK_3, _MF_LCN0_3, 8);
	      Buffer.BlockCopy(_MF_WSBLOCK, 704, _MF_LCBLOCK_3, _MF_LCN0_3 + 8, 2);
	      Buffer.BlockCopy(_MF_LITBLOCK, 19, _MF_LCBLOCK_3, _MF_LCN0_3 + 10, 4);
	      Buffer.BlockCopy(_MF_WSBLOCK, 732, _MF_LCBLOCK_3, _MF_LCN0_3 + 14, 10);
	      _MF_PERFORM_169_1(ref _MF_LCDATA);
	    }
	  }
	  finally {
	    Control.ProgramExit(_MF_CALLER_LUID);
	  }
	  return returnValue;
	}

	private bool getamode_0000D99C() {
	  return modeSelector == 1;
	}

	private bool getascebc_0000D9E4() {
	  return modeSelector == 2;
	}

	private bool isModeThree() {
	  return modeSelector == 3;
	}

	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
	  byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	  // First-time setup clears the word at 44, so no trace line is built until something sets its
	  // bits.
	  if ( _MF_FIRST_TIME_1 == 0 )
	  {
	    _MF_FIRST_TIME_1 = 1;
	    byte[] _MF_LCBLOCK_1;
	    Alphanumeric.CopyBlock(_MF_WSBLOCK, 0, _MF_LCBLOCK_1 = _MF_LITBLOCK,  43,  8);
	    _MF_WSBLOCK[8] = 213;
	    codesetMode = 1;
	    Alphanumeric.CopyBlock(_MF_WSBLOCK, 32, _MF_LCBLOCK_1,  51,  4);
	    Alphanumeric.InitBlock(_MF_WSBLOCK, 44, (byte)0,  4);
	    Alphanumeric.CopyBlock(_MF_WSBLOCK, 688, _MF_LCBLOCK_1,  55,  16);
	    modeSelector = 0;
	    amodeBits = 0u;
	    depth_0000DADF = 0;
	    infoFunction = 0u;
	    Comp5.Store32bit(20, _MF_WSBLOCK, 768);
	    nameLength = 0u;
	    infoStatus = 0u;
	    returnValue = 0;
	  }
	  // Unlike the block above, this copy runs on every call because the local storage is newly
	  // allocated for each one.
	  Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1313, _MF_LITBLOCK,  55,  16);
	}

// Implement IObjectControl interface, expose CANCEL method to call program on cancel
	public void _MF_CANCEL() {
	  // Clearing the flag makes the next go repeat the first-time setup, including clearing the
	  // trace flags word.
	  if (_MF_FIRST_TIME_1 != 0) {
	    _MF_FIRST_TIME_1 = 0;
	  }
	}

	public CGPIINFO() {
	  _MF_FIRST_TIME_1 = 0;
	  // 856 bytes hold the trace fields at 704–741, the 20-byte info block at 768, the name buffer
	  // at 792 and its converted copy at 824–853.
	  _MF_WSBLOCK = new byte[856];
	}

	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public		byte[]  _MF_LINK_amode ;
		public		   int  _MF_LNKO_amode ;
		public		  uint  localWord1 ;
		public		  uint  localWord2 ;
		public		  uint  localWord3 ;
		public		  uint  localWord4 ;
		public		  uint  localWord5 ;
		public		  byte  localByte1 ;
		public		  byte  localByte2 ;
		public		  byte  localByte3 ;
		public		  byte  localByte4 ;
		public		byte[]  _MF_LCBLOCK ;
	}
}
