/*
 * Ends the run unit with a user abend. The caller's four-byte big-endian abend code is reduced to
 * its low 12 bits, printed as a four-digit message between blank console lines, and folded into a
 * return code of 65536 plus the code before the run is stopped. _CEE3ABD is the entry point: it
 * binds both Reference arguments into a per-call struct, runs setup, clears a 12-byte feedback
 * area and then takes the abend branch. Every intermediate value lives at a fixed offset in the
 * 104-byte working-storage array.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
#pragma warning disable CS0626
#pragma warning disable CS0684
#pragma warning disable CS0824
#pragma warning disable CS0109
#line 1 ""
[CharsetAttribute("ASCII")]
[SettingsAttribute(0, 0x4CA4, 0)]
[CallableAttribute]
public partial class CEE3ABD : IObjectControl
{
	/// <summary>
	/// Set to 1 on the abend path and multiplied by 65536 into the return code; only first-time
	/// setup clears it.
	/// </summary>
	private ushort abendFlag;
	internal int returnCode;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;

	/// <summary>
	/// Stays zero until the first call's setup runs; _MF_CANCEL sets it back to zero, so the next
	/// call clears abendFlag and returnCode again.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK = new byte[] {
		0x00, 0x00, // 0 the code used when none is passed
		// 2 'USER ABEND CODE (' in EBCDIC, before the four digits and ')'
		0xE4, 0xE2, 0xC5, 0xD9, 0x40, 0xC1, 0xC2, 0xC5, 0xD5, 0xC4, 0x40, 0xC3, 0xD6, 0xC4, 0xC5, 0x40, 0x4D,
		0x00 // 19 the all-zero feedback code
	};

	/// <summary>Gets and sets the control object for this Cobol CEE3ABD instance.</summary>
	/// <value>
	/// A ObjectControl object that represents this Cobol CEE3ABD instance.
	/// </value>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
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
	/// Clears the program's own 12-byte feedback code at working storage 0, so the abend step
	/// runs.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)0, 12);
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
#pragma warning disable CS0219
		byte[] _MF_ADDR = _MF_WSBLOCK;
#pragma warning restore CS0219
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
#pragma warning disable CS0219
		byte[] _MF_ADDR = _MF_WSBLOCK;
#pragma warning restore CS0219
		abendFlag = 1;
		// A null code array stores the two zero bytes from literal offset 0, so the abend code
		// becomes 0.
		if(_MF_LCDATA._MF_LINK_AbCode == null)
		{
			Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 0, 2);
		}
		else
		{
			int _MF_ADDE;
			int _MF_ADDO = _MF_LCDATA._MF_LNKO_AbCode;
			byte[] BY = _MF_LCDATA._MF_LINK_AbCode;
			// Reads four bytes big-endian from the caller's index: the first byte is sign-extended
			// and each later one is shifted in, so 00 00 13 88 gives 5000; only the low 16 bits
			// are stored at offset 16.
			_MF_ADDE = _MF_ADDO + 3;
			int CONV1 = (sbyte)BY[_MF_ADDO];
			do 
			{
				CONV1 = (int)(((CONV1 << 8) + BY[++_MF_ADDO]));
			}
			while (_MF_ADDO != _MF_ADDE);

			Comp5.Store16bit((short)CONV1, _MF_ADDR, 16);
		}
		Comp5.Store16bit((short)4095, _MF_ADDR, 18);
		// ANDing each code byte with the matching byte of 4095 keeps the low 12 bits whatever the
		// byte order, so 5000 becomes 904.
		for(int _MF_CON_IND_1 = 0; _MF_CON_IND_1 < 2; _MF_CON_IND_1 ++)
		{
			byte[] BBN = _MF_ADDR;
			int CONV2 = (int)(16 + _MF_CON_IND_1);
			BBN[CONV2] = (byte)(BBN[CONV2] & _MF_ADDR[18 + _MF_CON_IND_1]);
		}
		returnCode = 0;
		// The masked code is at most 4095, so the modulo leaves it unchanged and it always fits
		// the four display bytes at offset 20.
		Display.Store32bitUUE((uint)((int)Comp5.Load32bitU(_MF_ADDR, 16, 2) % 10000), _MF_ADDR, 20, 4);
		// The 79-byte message at offset 24 is filled with byte 64, then receives the 17-byte
		// literal, the four digits at 41 and byte 93 at 45.
		Alphanumeric.InitBlock(_MF_ADDR, 24, (byte)64, 79);
		byte[] BBY = _MF_ADDR;
		int _MF_ADDO2 = 24;
		byte[] BY2 = BBY;
		Buffer.BlockCopy(_MF_LITBLOCK, 2, BY2, (_MF_ADDO2), 17);
		Buffer.BlockCopy(_MF_ADDR, 20, BY2, (_MF_ADDO2 + 17), 4);
		BY2[(_MF_ADDO2 + 21)] = 93;
		ConsoleIO.WriteLine(" ");
		ConsoleIO.WriteLine(Helper.MoveAlphaEToString(_MF_ADDR, 24, 79, this));
		ConsoleIO.WriteLine(" ");
		// For example, code 904 gives 1 * 65536 + 904 = 66440, which is passed to StopRun.
		returnCode = (abendFlag * (65536) + (int)Comp5.Load32bitU(_MF_ADDR, 16, 2));
		Control.StopRun(returnCode, this);
	}

	[CallableAttribute]
	public int _CEE3ABD(Reference AbCode, Reference _MF_WS_161X1)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RETRDR = null;
		try 
		{
			// ProgramEnter is paired with ProgramExit in the finally block, so exit runs even if a
			// later step throws.
			_MF_RETRDR = Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			Reference _MF_ADDR = AbCode;
			// Both arguments are dereferenced here, so each Reference must be non-null; a null
			// Bytes array inside AbCode selects the zero code.
			_MF_LCDATA._MF_LINK_AbCode = _MF_ADDR.Bytes;
			_MF_LCDATA._MF_LNKO_AbCode = _MF_ADDR.Index;
			_MF_ADDR = _MF_WS_161X1;
			_MF_LCDATA._MF_WS_161X1 = _MF_ADDR.Bytes;
			_MF_LCDATA._MF_WS_161X1_INDEX = _MF_ADDR.Index;
			byte[] _MF_ADDR2 = _MF_WSBLOCK;
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			// The 12 bytes were just zeroed, so they match the repeated zero literal byte at
			// offset 19 and the abend branch runs.
			if(Alphanumeric.CompareAlphaToAllAlpha(_MF_ADDR2, 0, _MF_LITBLOCK, 19, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_169_2(ref _MF_LCDATA);
			}
		}
		finally 
		{
			Control.ProgramExit(_MF_RETRDR);
		}
		return (returnCode);
	}

	/// <summary>
	/// Tests whether the byte one past the given offset equals 232.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	private bool _MF_89_3(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return ((_MF_ADDR[(_MF_ADDO + 1)] == (byte)232));
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_ADDR = _MF_WSBLOCK;
		if((_MF_FIRST_TIME_1 == 0))
		{
			_MF_FIRST_TIME_1 = 1;
			abendFlag = (ushort)0;
			returnCode = 0;
		}
		// Fetched on every call, not only the first, and kept in the per-call struct.
		Reference _MF_WORD = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA._MF_WS_161_140 = _MF_WORD.Bytes;
		_MF_LCDATA._MF_WS_161_140_INDEX = _MF_WORD.Index;
	}

	public void _MF_CANCEL()
	{
		if(_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	public CEE3ABD()
	{
		_MF_FIRST_TIME_1 = 0;
		// The 104 bytes hold the feedback area at 0–11, the code at 16–17, the mask at 18–19, the
		// digits at 20–23 and the 79-byte message ending at 102.
		_MF_WSBLOCK = new byte[104];
	}

	/// <summary>
	/// Holds each argument's byte array and start index, plus the external area; every _CEE3ABD
	/// call builds a fresh one.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] _MF_WS_161_140;
		public int _MF_WS_161_140_INDEX;
		public byte[] _MF_LINK_AbCode;
		public int _MF_LNKO_AbCode;
		public byte[] _MF_WS_161X1;
		public int _MF_WS_161X1_INDEX;
	}
}
#pragma warning restore CS0824
#pragma warning restore CS0109
#pragma warning restore CS0626
#pragma warning restore CS0684
