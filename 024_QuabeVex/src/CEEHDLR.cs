/*
 * Fills a 12-byte feedback area and returns returnCode. _CEEHDLR binds the caller's Routine, Token
 * and FC references, and uses its own working storage when FC has no buffer. It then runs the
 * steps in a fixed order: _MF_PERFORM_169_0, an optional _MF_PERFORM_169_1, then
 * _MF_PERFORM_169_2, which rebuilds FC from literal bytes. When parentIsAscii is 1, FC bytes 5–7
 * are produced by CODESET from a 4-byte literal staged at working-storage offset 16. The state
 * fields are zeroed on the first call and on the first call after _MF_CANCEL, while the
 * "MF-LE-EXTERNAL" block is fetched again on every call.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[Callable]
[Charset("ASCII")]
[Settings(0, 19620, 0)]
public partial class CEEHDLR : IObjectControl
{
	/// <summary>
	/// Holds a byte array and offset for the external block and for each linkage parameter, so FC
	/// can be pointed at working storage without copying the caller's data.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] externalBytes;

		public int externalOffset;

		public byte[] _MF_LINK_Routine;

		public int _MF_LNKO_Routine;

		public byte[] _MF_LINK_Token;

		public int _MF_LNKO_Token;

		public byte[] _MF_LINK_FC;

		public int _MF_LNKO_FC;
	}

	private ushort reserved;

	/// <summary>
	/// Set to 0 before each conversion and passed by reference to CODESET, which may change it.
	/// </summary>
	private byte conversionDirection;

	private byte parentIsAscii;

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
	private int _MF_FIRST_TIME_1;

	/// <summary>
	/// 24 bytes: offset 0 serves as the 12-byte FC area when the caller passes none, and offset 16
	/// holds the 4 bytes handed to CODESET.
	/// </summary>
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

	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] aj = _MF_WSBLOCK;
		// All 12 bytes are zeroed first, so any byte the steps below don't write stays 0. Bytes
		// 0–1 and 2–3 come from literals, byte 4 is 96, and bytes 5–7 come from literals but may
		// be overwritten by the conversion.
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
		System.Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
		if (parentisascii_0000356A())
		{
			conversionDirection = 0;
			Alphanumeric.CopyBlock(aj, 16, _MF_LITBLOCK, 7, 4);
			IObjectControl control = _MF_CIPTR_1;
			if ((object)control == null)
			{
				// CODESET is loaded only on the first conversion and cached in _MF_CIPTR_1 for
				// later calls.
				_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, (IObjectControl)this);
				control = _MF_CIPTR_1;
			}
			// returnCode keeps the result of the last conversion and is what _CEEHDLR
			// returns, so it stays 0 when no conversion runs.
			returnCode = ((CODESET)(object)control)._CODESET(ref conversionDirection, new Reference(aj, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
		}
	}

	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	}

	[Callable]
	public int _CEEHDLR(Reference Routine, Reference Token, Reference FC)
	{
		_MF_LCTYPE_1 @as = default(_MF_LCTYPE_1);
		RunUnitThread by = default(RunUnitThread);
		try
		{
			by = Control.ProgramEnter((IObjectControl)this);
			_MF_INITDAT_000000A9(ref @as);
			@as._MF_LINK_Routine = Routine.Bytes;
			@as._MF_LNKO_Routine = Routine.Index;
			@as._MF_LINK_Token = Token.Bytes;
			@as._MF_LNKO_Token = Token.Index;
			@as._MF_LINK_FC = FC.Bytes;
			@as._MF_LNKO_FC = FC.Index;
			byte[] aj = _MF_WSBLOCK;
			// A null FC buffer is replaced by working storage at offset 0, so the steps below
			// always have 12 bytes to write.
			if (@as._MF_LINK_FC == null)
			{
				byte[] _MF_LINK_FC = aj;
				int _MF_LNKO_FC = 0;
				@as._MF_LINK_FC = _MF_LINK_FC;
				@as._MF_LNKO_FC = _MF_LNKO_FC;
			}
			_MF_PERFORM_169_0(ref @as);
			// Compares the 12 FC bytes with the literal byte at offset 11 repeated. On a match it
			// performs _MF_PERFORM_169_1, which has no statements.
			if (Alphanumeric.CompareAlphaToAllAlpha(@as._MF_LINK_FC, @as._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref @as);
			}
			_MF_PERFORM_169_2(ref @as);
			// Drops the local binding only when it was redirected to working storage, that is,
			// when the caller supplied no FC buffer.
			if (Reference.CompareAddressToAddress(aj, 0, @as._MF_LINK_FC, @as._MF_LNKO_FC))
			{
				@as._MF_LINK_FC = null;
			}
		}
		finally
		{
			// Runs in finally, so every ProgramEnter is matched by an exit even when a step
			// throws.
			Control.ProgramExit(by);
		}
		return returnCode;
	}

	[SpecialName]
	private bool parentisascii_0000356A()
	{
		return 1 == parentIsAscii;
	}

	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// The fields are reset only when the flag is 0: on the first call and after _MF_CANCEL
		// clears it.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			reserved = 0;
			conversionDirection = 0;
			parentIsAscii = 0;
			returnCode = 0;
		}
		// Fetched on every call, not only the first.
		Reference externalData = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, (IObjectControl)this);
		_MF_LCDATA.externalBytes = externalData.Bytes;
		_MF_LCDATA.externalOffset = externalData.Index;
	}

	public void _MF_CANCEL()
	{
		// Only clears the first-time flag, so the next call zeroes the state fields again. The
		// cached CODESET stays loaded.
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	public CEEHDLR()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[24];
	}
}
