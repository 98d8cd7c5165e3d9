/*
 * Pauses the calling thread for a whole number of seconds and reports a failed sleep through a
 * 12-byte feedback area. _CEE3DLY binds the caller's seconds and feedback buffers, and uses the
 * start of _MF_WSBLOCK when no feedback buffer is passed. It runs the sleep paragraph only when
 * that area matches the literal at offset 17, then may convert the facility bytes and drops the
 * fallback binding. Counters and flags keep their values between calls until _MF_CANCEL clears the
 * first-time flag.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.FileHandler;
[SettingsAttribute(0, 19620, 0)]
[CharsetAttribute("ASCII")]
[CallableAttribute()]
public partial class CEE3DLY : QuabeVex.COBOL.Program.IObjectControl {
	/// <summary>
	/// Milliseconds still to wait: set to seconds times 1000, then reduced by one slice after each
	/// sleep.
	/// </summary>
	int remainingMilliSeconds_00003239;
	/// <summary>
	/// Length in milliseconds of each sleep slice, set to 50 on first initialization.
	/// </summary>
	int nibble_000032AD;
	ushort reservedHalfword;
	byte codesetFlag;
	/// <summary>
	/// The CODESET conversion in _MF_PERFORM_169_2 runs only when this is 1; first initialization
	/// sets it to 0.
	/// </summary>
	byte parentIsAscii;

	/// <summary>
	/// Value returned to the caller: the last sleep result, or the CODESET result when that
	/// conversion runs.
	/// </summary>
	internal int returnCode;

	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 {
		public byte[] externalData;
		public int externalDataOffset;
		public byte[] _MF_LINK_seconds;
		public int _MF_LNKO_seconds;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1 = null;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2 = null;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3 = null;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1 = 0;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK = new byte[24];
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK = new byte[] {
		0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
		0x00, 0x01,             // 4 severity 1
		0x0F, 0x5C,             // 6 3932 CEE3QS, the system service (the sleep) failed
		0xC3, 0xC5, 0xC5,       // 8 facility 'CEE'
		0x00, 0x00, 0x00, 0x00, // 11 no instance information
		0x00, 0x00,             // 15 not used by these paragraphs
		0x00                    // 17 the all-zero feedback code
	};

	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
		get {
			return _MF_control;
		}
		set {
			_MF_control = value;
		}
	}

	[Callable()]
	public int _CEE3DLY(Reference seconds, Reference FC) {
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_data = default;
		// ProgramExit is in the finally block so the runtime sees the exit even when a paragraph
		// throws.
		try {
		_MF_data = Control.ProgramEnter(this);
		_MF_INITDAT_000000A9(ref _MF_LCDATA);
		{
			Reference _MF_TMP_1 = seconds;
			_MF_LCDATA._MF_LINK_seconds = _MF_TMP_1.Bytes;
			_MF_LCDATA._MF_LNKO_seconds = _MF_TMP_1.Index;
		}
		{
			Reference _MF_TMP_1 = FC;
			_MF_LCDATA._MF_LINK_FC = _MF_TMP_1.Bytes;
			_MF_LCDATA._MF_LNKO_FC = _MF_TMP_1.Index;
		}
		// A null FC means no feedback buffer was passed, so results go to _MF_WSBLOCK and the
		// binding is dropped again in _MF_PERFORM_169_2.
		if (_MF_LCDATA._MF_LINK_FC == null) {
			byte[] _MF_ADDR = _MF_WSBLOCK;
			int _MF_ADDO = (int)(0);
			_MF_LCDATA._MF_LINK_FC = _MF_ADDR;
			_MF_LCDATA._MF_LNKO_FC = _MF_ADDO;
		}
		_MF_PERFORM_169_0(ref _MF_LCDATA);
		// The sleep runs only when the 12 bytes of FC compare equal to the literal byte at offset
		// 17.
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 17, 12, 1) == 0) {
			{
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
		}
		{
			_MF_PERFORM_169_2(ref _MF_LCDATA);
		}
		}
		finally {
		Control.ProgramExit(_MF_data);
		}
		return returnCode;
	}

	[SpecialName()]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_ADDR = _MF_WSBLOCK;
		returnCode = 0;
		{
			{
				int _MF_VAR_scratchiv2 = 0;
				byte[] _MF_VAR_itersaddrv1 = _MF_LCDATA._MF_LINK_seconds;
				byte[] _MF_VAR_savesaddrv1 = _MF_VAR_itersaddrv1;
				int _MF_VAR_savesoffsv1 = _MF_LCDATA._MF_LNKO_seconds;
				_MF_VAR_itersaddrv1 = _MF_VAR_savesaddrv1;
				_MF_VAR_scratchiv2 = _MF_VAR_savesoffsv1;
				// The end offset is the start plus 3, so exactly four bytes are read as a
				// big-endian signed integer, and the product with 1000 has no range check.
				int _MF_VAR_itersoffsv1 = _MF_VAR_scratchiv2 + 3;
				// The first byte goes through sbyte so that its top bit carries the sign: bytes 00
				// 00 00 02 give 2, which becomes 2000 ms.
				int _MF_VAR_fasttemp2v2 = (((sbyte)_MF_VAR_itersaddrv1[_MF_VAR_savesoffsv1]));
				do {
					_MF_VAR_fasttemp2v2 = (_MF_VAR_fasttemp2v2 << 8) + _MF_VAR_itersaddrv1[++_MF_VAR_savesoffsv1];
				} while (_MF_VAR_savesoffsv1 != _MF_VAR_itersoffsv1);
				remainingMilliSeconds_00003239 = _MF_VAR_fasttemp2v2 * 1000;
			}
		}
		{
			{
				// The loop sleeps at least once and stops when 50 ms or less remains or a sleep
				// fails. For 1 second it sleeps 19 times (950 ms) and leaves 50. A zero or
				// negative count still sleeps one 50 ms slice.
				do {
					{ returnCode = (int)((ThreadingAPI.CBL_THREAD_SLEEP((uint)(nibble_000032AD))));}
					remainingMilliSeconds_00003239 = remainingMilliSeconds_00003239 - nibble_000032AD;
				} while (!(!(remainingMilliSeconds_00003239 > nibble_000032AD && returnCode == 0)));
			}
		}
		// On failure the feedback area is rebuilt: severity in bytes 0-1, message number in bytes
		// 2-3, facility in bytes 5-7 and instance information in bytes 8-11.
		if (returnCode != 0) {
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
			}
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 6, 2);
			}
			{
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)(73);
			}
			{
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 5] = (byte)(_MF_LITBLOCK[8]);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 6] = (byte)(_MF_LITBLOCK[9]);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 7] = (byte)(_MF_LITBLOCK[10]);
			}
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 8, _MF_LITBLOCK, 11, 4);
			}
		}
	}

	[SpecialName()]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
		bool _MF_TMP_1 = true;
		byte[] _MF_ADDR = _MF_WSBLOCK;
		// Converts the three facility bytes of FC with CODESET, passing the 4-byte length copied
		// from the literal block into _MF_WSBLOCK at offset 16.
		if (parentisascii_000034C6()) {
			codesetFlag = (byte)(0);
			{
				{
					Alphanumeric.CopyBlock(_MF_ADDR, (int)(16), _MF_LITBLOCK, (int)(0), (int)(4));
					returnCode = ((CODESET)Control.Load(typeof(CODESET).TypeHandle, this))._CODESET(ref codesetFlag, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, (int)(_MF_LCDATA._MF_LNKO_FC + 5), 3, -1207959552));
				}
			}
		}
		// When FC is bound to the fallback area at _MF_WSBLOCK offset 0, the local binding is
		// cleared.
		if (Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_TMP_1) {
			{
				_MF_LCDATA._MF_LINK_FC = null;
			}
		}
	}

	[SpecialName()]
	private bool parentisascii_000034C6() {
		return (1 == parentIsAscii);
	}

	[SpecialName()]
	private bool secondByteMatches(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 1] == 232;
	}

	[SpecialName()]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_ADDR = _MF_WSBLOCK;
		// Fields are set only on the first call after load or after _MF_CANCEL; otherwise
		// returnCode and the counters keep their values from the previous call.
		if (_MF_FIRST_TIME_1 == 0) {
		_MF_FIRST_TIME_1 = 1;
			remainingMilliSeconds_00003239 = (int)((int)(0));
			nibble_000032AD = (int)((int)(50));
			reservedHalfword = (ushort)((ushort)(0));
			codesetFlag = (byte)((byte)(0));
			parentIsAscii = (byte)((byte)(0));
			returnCode = (int)((int)(0));
		}
		// The external data reference is fetched on every call because this line is outside the
		// first-time guard.
		Reference _MF_TMP_1 = ExternalData.GetExternalData("MF-LE-EXTERNAL",24797, this);
		_MF_LCDATA.externalData = _MF_TMP_1.Bytes;
		_MF_LCDATA.externalDataOffset = _MF_TMP_1.Index;
	}

	/// <summary>
	/// Clearing the flag makes the next _CEE3DLY call run first-time initialization again.
	/// </summary>
	public void _MF_CANCEL() {
		if (_MF_FIRST_TIME_1 != 0) {
			_MF_FIRST_TIME_1 = 0;
		}
	}
}
