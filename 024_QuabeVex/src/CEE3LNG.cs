/*
 * Keeps a stack of 3-byte entries in the shared "MF-LE-EXTERNAL" block, with a 2-byte binary count
 * at offset 336 and entry k at 338 + (k-1)*3, so the top entry sits at 338. _CEE3LNG binds Func,
 * language and FC, runs _MF_PERFORM_169_0 and, if FC passes the literal test, dispatches on the
 * 4-byte Func. Function 1 replaces the top entry, 2 reads it upper-cased, 3 pushes and 4 pops.
 * Invalid input writes an error code into FC instead. _MF_PERFORM_169_2 runs on every call: it may
 * convert FC and the language field through CODESET, and it detaches a fallback FC. The return
 * value is returnCode.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;



[Callable]
[Charset("ASCII")]
[Settings(0, 19620, 0)]
public partial class CEE3LNG
:IObjectControl
{
	private ushort wsFiller;
	private byte codesetFunction;
	private byte parentIsAscii;
	/// <summary>
	/// 1-based entry subscript shared by the push and pop shifting loops.
	/// </summary>
	private int index;
	internal int returnCode;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_4;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL
	{
		get
		{
			return _MF_control;
		}
		set
		{
			_MF_control = value;
		}
	}
	/// <summary>
	/// Runs after every dispatch. When parentIsAscii is 1, CODESET converts FC bytes 5–7 and then
	/// the 3-byte language field, so returnCode ends as the second call's result; it always returns
	/// true.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		bool addressesMatch = true;
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		if ( parentisascii_00003561() )
		{
			codesetFunction = 0;
			Alphanumeric.CopyBlock(_MF_LINKAGE, 24, _MF_LITBLOCK, 0, 4);
			CEE3LNG self = this;
			IObjectControl codesetProgram = _MF_CIPTR_1;
			if ( codesetProgram == null )
			_MF_CIPTR_1 = codesetProgram = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
			self.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)codesetProgram)._CODESET(ref codesetFunction, new Reference(_MF_LINKAGE, 24, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
			// codesetFunction goes by ref, so it and the 4-byte argument at working offset 24 are
			// set again before the second call.
			codesetFunction = 0;
			Alphanumeric.CopyBlock(_MF_LINKAGE, 24, _MF_LITBLOCK, 0, 4);
			CEE3LNG selfAgain = this;
			// The second conversion uses its own cached CODESET instance in _MF_CIPTR_2, loaded on
			// first use.
			IObjectControl secondCodesetProgram = _MF_CIPTR_2;
			if ( secondCodesetProgram == null )
			_MF_CIPTR_2 = secondCodesetProgram = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
			selfAgain.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)secondCodesetProgram)._CODESET(ref codesetFunction, new Reference(_MF_LINKAGE, 24, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_Language, _MF_LCDATA._MF_LNKO_Language, 3, -1207959552));
		}
		// Drops a FC link that pointed at the working block fallback, so it does not outlive the
		// call.
		if ( Reference.CompareAddressToAddress(_MF_LINKAGE, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == addressesMatch )
		_MF_LCDATA._MF_LINK_FC = null;
		return true;
	}
	
	/// <summary>
	/// Pop (Func 4): hands the top entry to the caller and removes it, unless it is the only entry
	/// left.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		// Entry 1 is copied to working offset 16 and to the caller's language field before any
		// shifting, so the caller gets the entry being removed, even when the pop is refused.
		Buffer.BlockCopy(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338, _MF_LINKAGE, 16, 3);
		Buffer.BlockCopy(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338, _MF_LCDATA._MF_LINK_Language, _MF_LCDATA._MF_LNKO_Language, 3);
		// With a count of 0 or 1 nothing is removed; FC gets literal parts at offsets 0 and 2,
		// byte 81 at offset 4 and literal bytes at 5–7.
		if ( CompX.Load32bitS(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 336, 2) <= 1 )
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 6, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 81;
		}
		else
		{
			index = 2;
			// Moves entries 2..count up one slot. For a count of 3: index 2 copies entry 2 to
			// entry 1, index 3 copies entry 3 to entry 2, and the loop stops at 4.
			while ( ! ( index > CompX.Load32bitS(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 336, 2) ) )
			{
				// Index 100 or higher raises COBOLSubscriptOverflowException, which caps the
				// loop's subscript below 100.
				if ( index >= 100 )
				throw new COBOLSubscriptOverflowException();
				Buffer.BlockCopy(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338 + (index - 1) * 3, _MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338 + (index - 1 - 1) * 3, 3);
				index = checked(index + 1);
			}
			// The count is lowered only after the shift, in checked arithmetic.
			CompX.Store32bitS(checked(CompX.Load32bitS(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 336, 2) - 1), _MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 336, 2);
		}
	}
	
	/// <summary>
	/// Push (Func 3): accepts the 3 bytes at working offset 16 only if they equal one of three
	/// literals at offsets 11, 14 and 17, and then puts them on top.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		if ( Alphanumeric.CompareAlphaToAlpha(_MF_LINKAGE, 16, _MF_LITBLOCK, 11, 3) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LINKAGE, 16, _MF_LITBLOCK, 14, 3) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LINKAGE, 16, _MF_LITBLOCK, 17, 3) == 0 )
		{
			// The count is raised first, so the loop starts at the new last slot. For a count of
			// 2: it becomes 3, index 3 copies entry 2 to entry 3, index 2 copies entry 1 to entry
			// 2, and the loop stops at 1.
			CompX.Store32bitS(CompX.Load32bitS(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 336, 2) + 1, _MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 336, 2);
			CEE3LNG self = this;
			self.index = CompX.Load32bitS(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 336, 2);
			while ( ! ( index < 2 ) )
			{
				if ( index >= 100 )
				throw new COBOLSubscriptOverflowException();
				Buffer.BlockCopy(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338 + (index - 1 - 1) * 3, _MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338 + (index - 1) * 3, 3);
				index = index + -1;
			}
			// The freed slot, entry 1, receives the new value.
			Buffer.BlockCopy(_MF_LINKAGE, 16, _MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338, 3);
		}
		else
		{
			// Rejected value: FC gets literal parts at offsets 20 and 22, byte 89 at offset 4 and
			// literal bytes at 5–7; the stack is unchanged.
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 20, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 22, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		}
	}
	
	/// <summary>
	/// Query (Func 2): upper-cases the top entry and moves it to working offset 16 and to the
	/// language field; the stored entry itself stays unchanged.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		byte[] upper = Intrinsic.ToUpperE(_MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338, 3);
		Alphanumeric.MoveAlphaToAlphaE(upper, 0, _MF_LINKAGE, 16, upper.Length, 3);
		Alphanumeric.MoveAlphaToAlphaE(upper, 0, _MF_LCDATA._MF_LINK_Language, _MF_LCDATA._MF_LNKO_Language, upper.Length, 3);
	}
	
	/// <summary>
	/// Set (Func 1): overwrites the top entry in place with the working value if it passes the same
	/// three-literal test as push; otherwise it writes the same FC code with byte 89.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		if ( Alphanumeric.CompareAlphaToAlpha(_MF_LINKAGE, 16, _MF_LITBLOCK, 11, 3) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LINKAGE, 16, _MF_LITBLOCK, 14, 3) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LINKAGE, 16, _MF_LITBLOCK, 17, 3) == 0 )
		{
			Buffer.BlockCopy(_MF_LINKAGE, 16, _MF_LCDATA._MF_LINK_LeExternal, _MF_LCDATA._MF_LNKO_LeExternal + 338, 3);
		}
		else
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 20, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 22, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		}
	}
	
	/// <summary>
	/// Func values other than 1–4 do nothing here and leave FC untouched.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		switch ( CompX.Load32bitS(_MF_LCDATA._MF_LINK_Func, _MF_LCDATA._MF_LNKO_Func, 4) )
		{
			case 1:
				_MF_PERFORM_169_3(ref _MF_LCDATA);
				break;
			case 2:
				_MF_PERFORM_169_4(ref _MF_LCDATA);
				break;
			case 3:
				_MF_PERFORM_169_5(ref _MF_LCDATA);
				break;
			case 4:
				_MF_PERFORM_169_6(ref _MF_LCDATA);
				break;
		}
	}
	
	[Callable]
	public int _CEE3LNG(Reference Func, Reference language, Reference FC)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD_STATE = default(RunUnitThread);
		try
		{
			_MF_THREAD_STATE = Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			Reference _MF_WSBACKUP = Func;
			_MF_LCDATA._MF_LINK_Func = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_Func = _MF_WSBACKUP.Index;
			_MF_WSBACKUP = language;
			_MF_LCDATA._MF_LINK_Language = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_Language = _MF_WSBACKUP.Index;
			_MF_WSBACKUP = FC;
			_MF_LCDATA._MF_LINK_FC = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_FC = _MF_WSBACKUP.Index;
			byte[] _MF_LINKAGE = _MF_WSBLOCK;
			// With no FC storage from the caller, working block offsets 0–11 serve as FC for this
			// call.
			if ( _MF_LCDATA._MF_LINK_FC == null )
			{
				_MF_LCDATA._MF_LINK_FC = _MF_LINKAGE;
				_MF_LCDATA._MF_LNKO_FC = 0;
			}
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			// Dispatch happens only when all 12 FC bytes equal the repeated 1-byte literal at
			// offset 26.
			if ( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 26, 12, 1) == 0 )
			_MF_PERFORM_169_1(ref _MF_LCDATA);
			// _MF_PERFORM_169_2 always returns true, so this branch is never entered.
			if ( ! ( _MF_PERFORM_169_2(ref _MF_LCDATA) ) )
			{
			}
		}
		finally
		{
			Control.ProgramExit(_MF_THREAD_STATE);
		}
		return returnCode;
	}
	
	/// <summary>
	/// True when the byte one past the given offset equals 232.
	/// </summary>
	[SpecialName]
	private bool HasMarkerByte(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1] == 232;
	}
	
	[SpecialName]
	private bool parentisascii_00003561()
	{
		return 1 == parentIsAscii;
	}
	
	/// <summary>
	/// Resets the instance fields only on the first call after construction or _MF_CANCEL; the
	/// external block holding the stack is bound again on every call.
	/// </summary>
	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		if (_MF_FIRST_TIME_1 == 0) {
			_MF_FIRST_TIME_1 = 1;
			wsFiller = 0;
			codesetFunction = 0;
			parentIsAscii = 0;
			returnCode = 0;
		}
		Reference external = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA._MF_LINK_LeExternal = external.Bytes;
		_MF_LCDATA._MF_LNKO_LeExternal = external.Index;
	}
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		_MF_FIRST_TIME_1 = 0;
	}
	
	/// <summary>
	/// The 32-byte working block holds the FC fallback at offsets 0–11, the 3-byte language value
	/// at 16–18 and the CODESET argument at 24–27.
	/// </summary>
	public CEE3LNG()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[32];
	}
	
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] _MF_LINK_LeExternal;
		public int _MF_LNKO_LeExternal;
		public byte[] _MF_LINK_Func;
		public int _MF_LNKO_Func;
		public byte[] _MF_LINK_Language;
		public int _MF_LNKO_Language;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}
}
