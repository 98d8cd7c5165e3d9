/*
 * Fills a 12-byte feedback area, passed as the fourth argument to _CEECMI, with fixed literal
 * bytes. When parentIsAsciiFlag is 1, it also passes part of that area through the CODESET
 * program. _CEECMI binds each Reference argument into a per-call _MF_LCTYPE_1 struct, runs the
 * initialization routine and then the perform routines in sequence, and returns whatever
 * returnCode holds. Working storage, the cached CODESET instance and the scalar fields persist
 * between calls on the same instance. _MF_CANCEL makes the next call reset the scalars.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
[global::QuabeVex.COBOL.Info.SettingsAttribute(00000000, 00019620, 00000000)]
[global::QuabeVex.COBOL.Info.CharsetAttribute(@"ASCII")]
[global::QuabeVex.COBOL.Info.CallableAttribute]
public partial class CEECMI : IObjectControl
{
	private ushort workHalfword;

	private byte codesetDirection;

	private byte parentIsAsciiFlag;

	/// <summary>
	/// Set from CODESET's result in _MF_PERFORM_169_2 and zeroed on first initialization; _CEECMI
	/// returns it, so a call that does not reach CODESET returns whatever value it already held.
	/// </summary>
	internal int returnCode;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;

	/// <summary>
	/// Cached CODESET program instance, loaded the first time _MF_PERFORM_169_2 needs it and reused
	/// on later calls.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[]
	_MF_WSBLOCK;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[]
	_MF_LITBLOCK;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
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

	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
		Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = unchecked((byte)96);
		// Only when parentIsAsciiFlag is 1 are the 3 bytes at feedback offsets 5 to 7 passed to
		// CODESET, with direction 0 and a 4-byte literal staged at working-storage offset 16;
		// CODESET's result becomes returnCode.
		if (parentisascii_00003569())
		{
			codesetDirection = 0;
			Alphanumeric.CopyBlock(workingStorage, 16, _MF_LITBLOCK, 7, 4);
			CEECMI program;
			program = this;
			QuabeVex.COBOL.Program.IObjectControl codesetProgram = _MF_CIPTR_1;
			// Loads CODESET once and caches it in _MF_CIPTR_1, so later calls skip the load.
			if ((object)codesetProgram == null)
			{
				_MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				codesetProgram = _MF_CIPTR_1;
			}
			program.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)codesetProgram)._CODESET(ref codesetDirection, new Reference(workingStorage, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, (-1207959552)));
		}
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
	}

	[global::QuabeVex.COBOL.Info.CallableAttribute]
	public int _CEECMI(Reference argument1, Reference argument2, Reference argument3, Reference FC)
	{
		bool sameAddress = true;
		// Per-call record of each argument's byte array and offset; as a local struct it does not
		// outlive the call.
		_MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
		RunUnitThread runUnit = default(RunUnitThread);
		try
		{
			runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref localData);
			Reference argument;
			argument = argument1;
			localData._MF_LINK_ARG1 = argument.Bytes;
			localData._MF_LNKO_ARG1 = argument.Index;
			argument = argument2;
			localData._MF_LINK_ARG2 = argument.Bytes;
			localData._MF_LNKO_ARG2 = argument.Index;
			argument = argument3;
			localData._MF_LINK_ARG3 = argument.Bytes;
			localData._MF_LNKO_ARG3 = argument.Index;
			argument = FC;
			localData._MF_LINK_FC = argument.Bytes;
			localData._MF_LNKO_FC = argument.Index;
			byte[] workingStorage = _MF_WSBLOCK;
			// A caller may omit the feedback argument; its null byte array is replaced by working
			// storage at offset 0, so the fill below still has a target.
			if (localData._MF_LINK_FC == null)
			{
				byte[] defaultBytes = workingStorage;
				int defaultIndex = 0;
				localData._MF_LINK_FC = defaultBytes;
				localData._MF_LNKO_FC = defaultIndex;
			}
			_MF_PERFORM_169_0(ref localData);
			// Compares the 12 feedback bytes against a one-byte literal repeated across them;
			// _MF_PERFORM_169_1 runs only on a match.
			if (Alphanumeric.CompareAlphaToAllAlpha(localData._MF_LINK_FC, localData._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref localData);
			}
			_MF_PERFORM_169_2(ref localData);
			// Clears the alias set above when the feedback area still points at working-storage
			// offset 0.
			if (Reference.CompareAddressToAddress(workingStorage, 0, localData._MF_LINK_FC, localData._MF_LNKO_FC) == sameAddress)
			{
				localData._MF_LINK_FC = null;
			}
		}
		finally
		{
			// Runs on every exit path, exceptions included, pairing with ProgramEnter.
			QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
		return returnCode;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private bool secondByteIsE8(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1] == 232;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private bool parentisascii_00003569()
	{
		return 1 == parentIsAsciiFlag;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// Scalars are reset only on the first call after construction or _MF_CANCEL; later calls
		// keep their values.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			workHalfword = 0;
			codesetDirection = 0;
			parentIsAsciiFlag = 0;
			returnCode = 0;
		}
		Reference externalData;
		// The external data area is looked up on every call rather than cached, and its bytes and
		// offset are bound into the per-call struct.
		externalData = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA._MF_LINK_LE_EXTERNAL = externalData.Bytes;
		_MF_LCDATA._MF_LNKO_LE_EXTERNAL = externalData.Index;
	}

	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	public CEECMI()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[24];
	}

	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[]
		_MF_LINK_LE_EXTERNAL;

		public int
		_MF_LNKO_LE_EXTERNAL;

		public byte[]
		_MF_LINK_ARG1;

		public int
		_MF_LNKO_ARG1;

		public byte[]
		_MF_LINK_ARG2;

		public int
		_MF_LNKO_ARG2;

		public byte[]
		_MF_LINK_ARG3;

		public int
		_MF_LNKO_ARG3;

		public byte[]
		_MF_LINK_FC;

		public int
		_MF_LNKO_FC;
	}
}
