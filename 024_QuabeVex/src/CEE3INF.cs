/*
 * Returns a fixed feedback code through the caller's FC area. On first entry, or after _MF_CANCEL,
 * _MF_INITDAT_000000A9 resets the instance fields, and every call binds the shared external block
 * "MF-LE-EXTERNAL". _CEE3INF then binds the five linkage references into a per-call _MF_LCTYPE_1
 * and runs _MF_PERFORM_169_0 and, when FC matches the literal test, _MF_PERFORM_169_1. Whatever
 * those steps leave, _MF_PERFORM_169_2 runs on every call: it overwrites the first 12 FC bytes
 * with a literal code and, when parentIsAscii is 1, converts three of those bytes through CODESET.
 * The method returns returnCode.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;



[Callable]
[Charset("ASCII")]
[Settings(0, 19620, 0)]
public partial class CEE3INF
:IObjectControl
{
	private ushort wsFiller;
	/// <summary>
	/// Function code passed by ref to CODESET; set to 0 right before the call.
	/// </summary>
	private byte codesetFunction;
	/// <summary>
	/// Only the value 1 makes _MF_PERFORM_169_2 run the CODESET conversion; first-entry
	/// initialization sets it to 0.
	/// </summary>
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
	/// Builds the 12-byte feedback code: two 2-byte literal parts at offsets 0 and 2, byte 96 at
	/// offset 4 and a 3-byte literal at offsets 5–7.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		// Zeroing the full 12 bytes first means offsets 8–11 always end as 0 whatever FC held
		// before.
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
		Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
		// The conversion only touches FC bytes 5–7, the part copied from the literal block just
		// above.
		if ( parentisascii_0000356A() )
		{
			codesetFunction = 0;
			Alphanumeric.CopyBlock(_MF_LINKAGE, 16, _MF_LITBLOCK, 7, 4);
			CEE3INF self = this;
			// The CODESET instance is loaded on first use and cached in _MF_CIPTR_1 for later
			// calls.
			IObjectControl codesetProgram = _MF_CIPTR_1;
			if ( codesetProgram == null )
			_MF_CIPTR_1 = codesetProgram = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
			// CODESET's result becomes the value _CEE3INF returns, replacing the 0 set on first
			// entry.
			self.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)codesetProgram)._CODESET(ref codesetFunction, new Reference(_MF_LINKAGE, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
		}
	}
	
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
	}
	
	[Callable]
	public int _CEE3INF(Reference sysSubsys, Reference envInfo, Reference memberId, Reference GPID, Reference FC)
	{
		bool addressesMatch = true;
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_THREAD_STATE = default(RunUnitThread);
		try
		{
			_MF_THREAD_STATE = Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			Reference _MF_WSBACKUP = FC;
			_MF_LCDATA._MF_LINK_FC = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_FC = _MF_WSBACKUP.Index;
			_MF_WSBACKUP = sysSubsys;
			_MF_LCDATA._MF_LINK_SysSubsys = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_SysSubsys = _MF_WSBACKUP.Index;
			_MF_WSBACKUP = envInfo;
			_MF_LCDATA._MF_LINK_EnvInfo = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_EnvInfo = _MF_WSBACKUP.Index;
			_MF_WSBACKUP = memberId;
			_MF_LCDATA._MF_LINK_MemberId = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_MemberId = _MF_WSBACKUP.Index;
			_MF_WSBACKUP = GPID;
			_MF_LCDATA._MF_LINK_GPID = _MF_WSBACKUP.Bytes;
			_MF_LCDATA._MF_LNKO_GPID = _MF_WSBACKUP.Index;
			byte[] _MF_LINKAGE = _MF_WSBLOCK;
			// A caller that passes FC without storage gets the working block at offset 0, so the
			// steps below can always write to a 12-byte area.
			if ( _MF_LCDATA._MF_LINK_FC == null )
			{
				_MF_LCDATA._MF_LINK_FC = _MF_LINKAGE;
				_MF_LCDATA._MF_LNKO_FC = 0;
			}
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			// Tests all 12 FC bytes against a 1-byte literal repeated 12 times.
			if ( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0 )
			_MF_PERFORM_169_1(ref _MF_LCDATA);
			_MF_PERFORM_169_2(ref _MF_LCDATA);
			// If FC was the fallback from the working block, the link is dropped again before
			// leaving.
			if ( Reference.CompareAddressToAddress(_MF_LINKAGE, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == addressesMatch )
			_MF_LCDATA._MF_LINK_FC = null;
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
	private bool parentisascii_0000356A()
	{
		return 1 == parentIsAscii;
	}
	
	/// <summary>
	/// Instance fields are reset only on the first call after construction or cancel, while the
	/// external block is rebound on every call.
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
	/// <summary>
	/// The next _CEE3INF call will reinitialize the fields.
	/// </summary>
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		_MF_FIRST_TIME_1 = 0;
	}
	
	public CEE3INF()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[24];
	}
	
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] _MF_LINK_LeExternal;
		public int _MF_LNKO_LeExternal;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
		public byte[] _MF_LINK_SysSubsys;
		public int _MF_LNKO_SysSubsys;
		public byte[] _MF_LINK_EnvInfo;
		public int _MF_LNKO_EnvInfo;
		public byte[] _MF_LINK_MemberId;
		public int _MF_LNKO_MemberId;
		public byte[] _MF_LINK_GPID;
		public int _MF_LNKO_GPID;
	}
}
