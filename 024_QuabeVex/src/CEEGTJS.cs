/*
 * Looks up a symbol's value for a caller and reports the outcome in a 12-byte feedback area (FC).
 * The entry _CEEGTJS binds the five Reference arguments into a _MF_LCTYPE_1 record, runs the
 * start-up steps, and performs the lookup only when FC arrives filled with one literal byte. A
 * final step converts part of FC. The lookup checks the arguments, upper-cases the name in the
 * expected code set, and passes a request block to the program MFJZYMBL. Every step shares the
 * 584-byte _MF_WSBLOCK, whose fixed offsets hold the code-set parameter (16), call status (24),
 * program name (32), a 255-byte name/value buffer (48) and the request block (304).
 */
using global::System;
using global::System.Diagnostics;
using global::System.Runtime.InteropServices;
using global::System.Runtime.CompilerServices;
using global::QuabeVex.COBOL.Program;
using global::QuabeVex.COBOL.Runtime;
using global::QuabeVex.COBOL.FileHandler;
#pragma warning disable 108,162
[global::QuabeVex.COBOL.Info.Callable]
[global::QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
[global::QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class CEEGTJS : IObjectControl
{
	ushort reservedHalfword;
	/// <summary>
	/// Passed by ref to each CODESET call. The lookup sets it to 0 or 1 before each conversion;
	/// reset to 0 at first-time init.
	/// </summary>
	byte conversionDirection;
	/// <summary>
	/// Selects the conversion sequence in every branch: the value 1 takes the ASCII path. Only
	/// zeroed in the code shown here.
	/// </summary>
	byte parentIsAsciiFlag;
	/// <summary>
	/// Always 255 when used: the span CBL_TOUPPER upper-cases in the 255-byte buffer at offset 48.
	/// </summary>
	uint upperCaseLength;
	/// <summary>
	/// Overwritten by every CODESET, CBL_TOUPPER and Control.Call result, so the entry returns
	/// whichever call ran last.
	/// </summary>
	internal int returnCode;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_4 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_6 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_7 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_8 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_9 = null;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1 = 0;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK = new byte[584];
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL
	{
		get { return _MF_control; }
		set { _MF_control = value; }
	}

	/// <summary>
	/// Holds the byte array and start offset of each linkage argument. It is passed by ref so that
	/// every step sees the same bindings, including FC being cleared at the end.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] externalData;
		public int externalDataOffset;
		public byte[] _MF_LINK_FuncCode;
		public int _MF_LNKO_FuncCode;
		public byte[] _MF_LINK_SymbolName;
		public int _MF_LNKO_SymbolName;
		public byte[] _MF_LINK_SymbolValue;
		public int _MF_LNKO_SymbolValue;
		public byte[] _MF_LINK_SymbolLength;
		public int _MF_LNKO_SymbolLength;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	};

	[SpecialName][MethodImpl(MethodImplOptions.NoInlining)]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		bool expected = true;
		byte[] addby_0 = _MF_WSBLOCK;
		if (parentisascii_0000346B())
		{
			conversionDirection = 0;
			Alphanumeric.CopyBlock(addby_0, 16, _MF_LITBLOCK, 0, 4);
			returnCode = ((CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref conversionDirection, new Reference(addby_0, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3, -1207959552));
		}
		// Compares addresses, not contents. The test is true only when FC's bytes begin at offset
		// 0 of this instance's working storage, and then the FC binding is dropped.
		if (Reference.CompareAddressToAddress(addby_0, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == expected)
		{
			_MF_LCDATA._MF_LINK_FC = null;
		}
	}

	[SpecialName][MethodImpl(MethodImplOptions.NoInlining)]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] addby_0 = _MF_WSBLOCK;
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+2, _MF_LITBLOCK, 6, 2);
		Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC+4] = (byte)'Y';
	}

	[SpecialName][MethodImpl(MethodImplOptions.NoInlining)]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] addby_0 = _MF_WSBLOCK;
		if (_MF_LCDATA._MF_LINK_FuncCode == null)
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else
		if (_MF_LCDATA._MF_LINK_SymbolName == null)
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else
		if (((sbyte)_MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName] << 8) + _MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName+1] == 0)
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else
		if (_MF_LCDATA._MF_LINK_SymbolValue == null)
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else
		if (_MF_LCDATA._MF_LINK_SymbolLength == null)
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else
		if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FuncCode, _MF_LCDATA._MF_LNKO_FuncCode, _MF_LITBLOCK, 11, 4) != 0)
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else
		if (((sbyte)_MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName] << 8) + _MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName+1] > 16)
		{
			_MF_PERFORM_169_3(ref _MF_LCDATA);
		}
		else
		{
			if (parentisascii_0000346B())
			{
				// Space-padding the full 255 bytes first means the upper-casing and conversion see
				// a clean field beyond the name.
				Alphanumeric.InitBlock(addby_0, 48, (byte)' ', 255);
				Buffer.BlockCopy(_MF_LCDATA._MF_LINK_SymbolName, _MF_LCDATA._MF_LNKO_SymbolName+2, addby_0, 48, ((sbyte)_MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName] << 8) + _MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName+1]);
				upperCaseLength = 255;
				returnCode = CharAPI.CBL_TOUPPER(new Reference(addby_0, 48, 255, -1207959552), upperCaseLength);
				conversionDirection = 1;
				Alphanumeric.CopyBlock(addby_0, 16, _MF_LITBLOCK, 15, 4);
				returnCode = ((CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref conversionDirection, new Reference(addby_0, 16, 4, 168345603), new Reference(addby_0, 48, 255, -1207959552));
			}
			else
			{
				// Non-ASCII path: the name is converted with direction 0, upper-cased, then
				// converted back with direction 1. Both paths end with the name in direction-1
				// form.
				Alphanumeric.InitBlock(addby_0, 48, (byte)'@', 255);
				Buffer.BlockCopy(_MF_LCDATA._MF_LINK_SymbolName, _MF_LCDATA._MF_LNKO_SymbolName+2, addby_0, 48, ((sbyte)_MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName] << 8) + _MF_LCDATA._MF_LINK_SymbolName[_MF_LCDATA._MF_LNKO_SymbolName+1]);
				conversionDirection = 0;
				Alphanumeric.CopyBlock(addby_0, 16, _MF_LITBLOCK, 15, 4);
				returnCode = ((CODESET)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref conversionDirection, new Reference(addby_0, 16, 4, 168345603), new Reference(addby_0, 48, 255, -1207959552));
				upperCaseLength = 255;
				returnCode = CharAPI.CBL_TOUPPER(new Reference(addby_0, 48, 255, -1207959552), upperCaseLength);
				conversionDirection = 1;
				Alphanumeric.CopyBlock(addby_0, 16, _MF_LITBLOCK, 15, 4);
				returnCode = ((CODESET)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref conversionDirection, new Reference(addby_0, 16, 4, 168345603), new Reference(addby_0, 48, 255, -1207959552));
			}
			// Request block layout: flag byte 209 at 304, name length at 305–306, 16 name bytes at
			// 307, two literal bytes at 323 and a 255-byte value area at 325. It totals 276 bytes.
			Buffer.BlockCopy(_MF_LCDATA._MF_LINK_SymbolName, _MF_LCDATA._MF_LNKO_SymbolName, addby_0, 305, 2);
			Buffer.BlockCopy(addby_0, 48, addby_0, 307, 16);
			Alphanumeric.CopyBlock(addby_0, 323, _MF_LITBLOCK, 19, 2);
			Alphanumeric.InitBlock(addby_0, 325, (byte)'@', 255);
			addby_0[304] = 209;
			// Puts a 3-byte literal into the 10-byte program-name field at offset 32, padded to 10
			// bytes. This is the first call argument.
			Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 21, addby_0, 32, 3, 10);
			object[] call_params = new object[3];
			bool programNotFound = false;
			try
			{
				call_params[0] = new Reference(addby_0, 32, 10, -1207959552);
				call_params[1] = new Reference(addby_0, 304, 276, -1207959552);
				// The called program writes a 4-byte status here, which isLookupSuccessful and
				// isLookupStatusAlternate then test.
				call_params[2] = new Reference(addby_0, 24, 4, 168345603);
				returnCode = (int)Control.Call((uint)(0), ("MFJZYMBL"), call_params, this);
			}
			catch (COBOLProgramNotFound)
			{
				programNotFound = true;
			}
			// A missing program gets the same FC codes (literal offsets 24 and 26) as a status
			// matching neither known value.
			if (programNotFound)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 24, 2);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+2, _MF_LITBLOCK, 26, 2);
				Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC+4] = (byte)'Y';
			}
			else
			if (!isLookupSuccessful())
			{
				if (isLookupStatusAlternate())
				{
					// A status equal to the literal at offset 11 (the same one FuncCode must
					// match) gets its own codes from literal offsets 19 and 28.
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 19, 2);
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+2, _MF_LITBLOCK, 28, 2);
					Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3);
					_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC+4] = (byte)'Y';
				}
				else
				{
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 24, 2);
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+2, _MF_LITBLOCK, 26, 2);
					Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3);
					_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC+4] = (byte)'Y';
				}
			}
			else
			{
				// Success path: the returned value area at 325 is copied into the 48 buffer, then
				// normalised with direction 0 and upper-cased. Only the non-ASCII path ends with a
				// further direction-1 conversion. FC is left as it arrived.
				Buffer.BlockCopy(addby_0, 325, addby_0, 48, 255);
				if (parentisascii_0000346B())
				{
					conversionDirection = 0;
					Alphanumeric.CopyBlock(addby_0, 16, _MF_LITBLOCK, 15, 4);
					returnCode = ((CODESET)(_MF_CIPTR_5 ?? (_MF_CIPTR_5 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref conversionDirection, new Reference(addby_0, 16, 4, 168345603), new Reference(addby_0, 48, 255, -1207959552));
					upperCaseLength = 255;
					returnCode = CharAPI.CBL_TOUPPER(new Reference(addby_0, 48, 255, -1207959552), upperCaseLength);
				}
				else
				{
					conversionDirection = 0;
					Alphanumeric.CopyBlock(addby_0, 16, _MF_LITBLOCK, 15, 4);
					returnCode = ((CODESET)(_MF_CIPTR_6 ?? (_MF_CIPTR_6 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref conversionDirection, new Reference(addby_0, 16, 4, 168345603), new Reference(addby_0, 48, 255, -1207959552));
					upperCaseLength = 255;
					returnCode = CharAPI.CBL_TOUPPER(new Reference(addby_0, 48, 255, -1207959552), upperCaseLength);
					conversionDirection = 1;
					Alphanumeric.CopyBlock(addby_0, 16, _MF_LITBLOCK, 15, 4);
					returnCode = ((CODESET)(_MF_CIPTR_7 ?? (_MF_CIPTR_7 = Control.Load(typeof(CODESET).TypeHandle, this))))._CODESET(ref conversionDirection, new Reference(addby_0, 16, 4, 168345603), new Reference(addby_0, 48, 255, -1207959552));
				}
				Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_SymbolValue, _MF_LCDATA._MF_LNKO_SymbolValue, (byte)'@', 255);
				Buffer.BlockCopy(addby_0, 48, _MF_LCDATA._MF_LINK_SymbolValue, _MF_LCDATA._MF_LNKO_SymbolValue, 255);
				// The two bytes at 323–324, the ones seeded from literal offset 19, are read back
				// as a signed big-endian length after the call.
				int valueLength = ((sbyte)addby_0[323] << 8) + addby_0[324];
				// Writes the length as a 4-byte big-endian integer, lowest byte last. An
				// arithmetic shift sign-extends, so 10 gives 00 00 00 0A and -2 (0xFF 0xFE) gives
				// FF FF FF FE.
				for (int i = 3; i >= 0; i--)
				{
					_MF_LCDATA._MF_LINK_SymbolLength[_MF_LCDATA._MF_LNKO_SymbolLength+i] = (byte)valueLength;
					valueLength >>= 8;
				}
			}
		}
	}

	[global::QuabeVex.COBOL.Info.Callable]
	public int _CEEGTJS(Reference FuncCode, Reference SymbolName, Reference SymbolValue, Reference SymbolLength, Reference FC)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_T = default(RunUnitThread);
		try
		{
			_MF_T = Control.ProgramEnter(this);
			#region # initial data moves
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			#endregion # initial data moves
			#region Entry CEEGTJS
			#region Compute
			Reference _MF_W = FuncCode; _MF_LCDATA._MF_LINK_FuncCode = _MF_W.Bytes; _MF_LCDATA._MF_LNKO_FuncCode = _MF_W.Index;
			_MF_W = SymbolName; _MF_LCDATA._MF_LINK_SymbolName = _MF_W.Bytes; _MF_LCDATA._MF_LNKO_SymbolName = _MF_W.Index;
			_MF_W = SymbolValue; _MF_LCDATA._MF_LINK_SymbolValue = _MF_W.Bytes; _MF_LCDATA._MF_LNKO_SymbolValue = _MF_W.Index;
			_MF_W = SymbolLength; _MF_LCDATA._MF_LINK_SymbolLength = _MF_W.Bytes; _MF_LCDATA._MF_LNKO_SymbolLength = _MF_W.Index;
			_MF_W = FC; _MF_LCDATA._MF_LINK_FC = _MF_W.Bytes; _MF_LCDATA._MF_LNKO_FC = _MF_W.Index;
			byte[] addby_0 = _MF_WSBLOCK;
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			#endregion Compute
			// The lookup runs only if all 12 FC bytes equal the one-byte literal at offset 30.
			// Otherwise FC keeps whatever the earlier step left there.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 30, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			#region Compute
			_MF_PERFORM_169_2(ref _MF_LCDATA);
			#endregion Compute
			#endregion Entry CEEGTJS
		}
		finally
		{
		Control.ProgramExit(_MF_T);
		}
		return returnCode;
	}

	[SpecialName][MethodImpl(MethodImplOptions.AggressiveInlining)]
	bool secondByteIs232(byte[] _MF_ADDR, int _MF_ADDO)
	{
		// Tests only the byte just after the given offset.
		return _MF_ADDR[_MF_ADDO+1] == 232 ;
	}

	[SpecialName][MethodImpl(MethodImplOptions.AggressiveInlining)]
	bool parentisascii_0000346B()
	{
		return 1 == parentIsAsciiFlag ;
	}

	[SpecialName][MethodImpl(MethodImplOptions.AggressiveInlining)]
	bool isLookupSuccessful()
	{
		// The call's 4-byte status at offset 24 is compared with the literal at offset 31.
		// Equality is the only outcome that copies a value back.
		return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 24, _MF_LITBLOCK, 31, 4) == 0 ;
	}

	[SpecialName][MethodImpl(MethodImplOptions.AggressiveInlining)]
	bool isLookupStatusAlternate()
	{
		return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 24, _MF_LITBLOCK, 11, 4) == 0 ;
	}

	[SpecialName][MethodImpl(MethodImplOptions.AggressiveInlining)]
	bool isRequestFlagSet()
	{
		// Byte 304 is the flag the lookup sets to 209 before calling.
		return _MF_WSBLOCK[304] == 209 ;
	}

	[SpecialName][MethodImpl(MethodImplOptions.NoInlining)]
	void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] addby_0 = _MF_WSBLOCK;
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			reservedHalfword = 0;
			conversionDirection = 0;
			parentIsAsciiFlag = 0;
			upperCaseLength = 0;
			returnCode = 0;
		}
		Reference ptr_W = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this); _MF_LCDATA.externalData = ptr_W.Bytes; _MF_LCDATA.externalDataOffset = ptr_W.Index;
	}

	#region Class & Program Cancel Logic
	public void _MF_CANCEL()
	{
		// Clearing the flag makes the next entry re-run the one-time field resets. The
		// working-storage block itself is not cleared here.
		if (_MF_FIRST_TIME_1 != 0) _MF_FIRST_TIME_1 = 0;
	}
	#endregion
}
