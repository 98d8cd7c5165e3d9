/*
 * Writes fixed bytes into a caller-supplied 12-byte feedback area. Only when parentCharset equals
 * 1 does it also run feedback bytes 5 to 7 through a single CODESET call, whose result becomes the
 * return value. _CEE3SRP enters the run unit, resets scalars on first entry, and stores the
 * ResumeLabel and FC references as array and offset pairs in a stack struct. It passes that struct
 * by ref to the helpers in order and exits the run unit in a finally block.
 */
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class CEE3SRP : QuabeVex.COBOL.Program.IObjectControl
{
	private ushort workWord;
	/// <summary>
	/// Cleared to 0 right before CODESET receives it by reference.
	/// </summary>
	private byte codesetFlag;
	private byte parentCharset;
	/// <summary>
	/// Returned by _CEE3SRP, and after first entry only the CODESET branch assigns it a new value.
	/// </summary>
	internal int returnCode;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
	/// <summary>
	/// Nonzero once first-entry initialization has run, and cleared by _MF_CANCEL.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
	{ 
		get
		{
			return this._MF_control;
		}
		set
		{
			this._MF_control = value;
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_2(ref CEE3SRP._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] workingStorage = this._MF_WSBLOCK;
		// The resulting bytes are 0-1 and 2-3 from literal offsets 0 and 2, byte 4 set to 96, 5-7
		// from literal offsets 4-6, and 8-11 left zero by this fill.
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
		// Buffer.BlockCopy raises ArgumentException if FC is shorter than index plus 8.
		System.Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
		if (this.parentisascii_0000356A())
		{
			this.codesetFlag = 0;
			// Literal offsets 7-10 go to working-storage offsets 16-19, which the first CODESET
			// Reference covers.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 16, _MF_LITBLOCK, 7, 4);
			CEE3SRP feedbackTarget = this;
			// Only the first call that reaches this branch creates the CODESET object, which is
			// then kept in _MF_CIPTR_1.
			QuabeVex.COBOL.Program.IObjectControl feedbackCodeset = this._MF_CIPTR_1;
			if (feedbackCodeset == null)
			{
				this._MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				feedbackCodeset = this._MF_CIPTR_1;
			}
			feedbackTarget.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)feedbackCodeset)._CODESET(ref this.codesetFlag, new QuabeVex.COBOL.Program.Reference(workingStorage, 16, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_1(ref CEE3SRP._MF_LCTYPE_1 _MF_LCDATA)
	{
	}

	[QuabeVex.COBOL.Info.Callable]
	public int _CEE3SRP(QuabeVex.COBOL.Program.Reference ResumeLabel, QuabeVex.COBOL.Program.Reference FC)
	{
		bool expected = true;
		// Created fresh per call, so no parameter binding carries over to the next call.
		CEE3SRP._MF_LCTYPE_1 localData = default(CEE3SRP._MF_LCTYPE_1);
		QuabeVex.COBOL.Program.RunUnitThread runUnit = default(QuabeVex.COBOL.Program.RunUnitThread);
		try
		{
			runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			this._MF_INITDAT_000000A9(ref localData);
			QuabeVex.COBOL.Program.Reference reference = ResumeLabel;
			localData._MF_LINK_ResumeLabel = reference.Bytes;
			localData._MF_LNKO_ResumeLabel = reference.Index;
			reference = FC;
			localData._MF_LINK_FC = reference.Bytes;
			localData._MF_LNKO_FC = reference.Index;
			byte[] workingStorage = this._MF_WSBLOCK;
			// A missing FC area is replaced by working storage at offset 0.
			if (localData._MF_LINK_FC == null)
			{
				byte[] defaultBytes = workingStorage;
				int defaultIndex = 0;
				localData._MF_LINK_FC = defaultBytes;
				localData._MF_LNKO_FC = defaultIndex;
			}
			this._MF_PERFORM_169_0(ref localData);
			// A zero result from comparing the 12 feedback bytes with literal byte 11 repeated
			// selects _MF_PERFORM_169_1, while _MF_PERFORM_169_2 runs either way.
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(localData._MF_LINK_FC, localData._MF_LNKO_FC, _MF_LITBLOCK, 11, 12, 1) == 0)
			{
				this._MF_PERFORM_169_1(ref localData);
			}
			this._MF_PERFORM_169_2(ref localData);
			// Clears the FC binding again when it was the working-storage substitute.
			if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(workingStorage, 0, localData._MF_LINK_FC, localData._MF_LNKO_FC) == expected)
			{
				localData._MF_LINK_FC = (byte[])null;
			}
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
		// Read after ProgramExit, so it holds the last CODESET result or an earlier value.
		return this.returnCode;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsSecondByteMarked(byte[] _MF_ADDR, int _MF_ADDO)
	{
		// Needs an offset at least two below the array length.
		return _MF_ADDR[_MF_ADDO + 1] == 232;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool parentisascii_0000356A()
	{
		return 1 == this.parentCharset;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9(ref CEE3SRP._MF_LCTYPE_1 _MF_LCDATA)
	{
		// First entry resets workWord, codesetFlag, parentCharset and returnCode, and leaves
		// working-storage bytes as they are.
		if (this._MF_FIRST_TIME_1 == 0)
		{
			this._MF_FIRST_TIME_1 = 1;
			this.workWord = (ushort)0;
			this.codesetFlag = (byte)0;
			this.parentCharset = (byte)0;
			this.returnCode = 0;
		}
		// Runs on every entry, so the MF-LE-EXTERNAL binding is current for each call.
		QuabeVex.COBOL.Program.Reference external = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA._MF_LINK_External = external.Bytes;
		_MF_LCDATA._MF_LNKO_External = external.Index;
	}

	public void _MF_CANCEL()
	{
		// Leaves _MF_CIPTR_1 and working storage intact.
		if (this._MF_FIRST_TIME_1 != 0)
		{
			this._MF_FIRST_TIME_1 = 0;
		}
	}

	public CEE3SRP()
	{
		this._MF_FIRST_TIME_1 = 0;
		this._MF_WSBLOCK = new byte[24];
	}
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] _MF_LINK_External;
		public int _MF_LNKO_External;
		public byte[] _MF_LINK_ResumeLabel;
		public int _MF_LNKO_ResumeLabel;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}
}
