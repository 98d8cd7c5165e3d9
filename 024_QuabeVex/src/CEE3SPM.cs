/*
 * Fills a caller-supplied 12-byte feedback area with fixed bytes. Only when parentCharset equals 1
 * does it also pass three of those bytes and the caller's 80-byte Mask area through the CODESET
 * routine. The entry _CEE3SPM brackets its work with run-unit enter and exit and resets scalar
 * state on first use. It splits each Reference argument into an array and offset in a stack
 * struct, then passes that struct by ref to the helpers in a fixed order. The value it returns is
 * returnCode, which only the CODESET calls change.
 */
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class CEE3SPM : QuabeVex.COBOL.Program.IObjectControl
{
	private ushort workWord;
	private byte codesetFlag;
	/// <summary>
	/// Only the value 1 enables the CODESET branch, and first-call initialization sets it to 0.
	/// </summary>
	private byte parentCharset;
	internal int returnCode;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	/// <summary>
	/// Per-instance 24-byte block that stands in for a null FC at offset 0 and stages four CODESET
	/// argument bytes at offsets 16 to 19.
	/// </summary>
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
	private void _MF_PERFORM_169_2(ref CEE3SPM._MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] workingStorage = this._MF_WSBLOCK;
		// Zeroing first leaves bytes 8 to 11 at zero. The resulting layout is bytes 0-1 and 2-3
		// from literal offsets 0 and 2, byte 4 set to 96, and bytes 5-7 from literal offsets 4-6.
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 0, 2);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 2, 2);
		// Buffer.BlockCopy throws ArgumentException if FC holds fewer than index plus 8 bytes.
		System.Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 96;
		if (this.parentisascii_0000356A())
		{
			this.codesetFlag = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 16, _MF_LITBLOCK, 7, 4);
			CEE3SPM feedbackTarget = this;
			QuabeVex.COBOL.Program.IObjectControl feedbackCodeset = this._MF_CIPTR_1;
			// CODESET is loaded once and cached in _MF_CIPTR_1, and the Mask call below caches its
			// own instance in _MF_CIPTR_2.
			if (feedbackCodeset == null)
			{
				this._MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				feedbackCodeset = this._MF_CIPTR_1;
			}
			feedbackTarget.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)feedbackCodeset)._CODESET(ref this.codesetFlag, new QuabeVex.COBOL.Program.Reference(workingStorage, 16, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
			this.codesetFlag = 0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(workingStorage, 16, _MF_LITBLOCK, 11, 4);
			CEE3SPM maskTarget = this;
			QuabeVex.COBOL.Program.IObjectControl maskCodeset = this._MF_CIPTR_2;
			if (maskCodeset == null)
			{
				this._MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				maskCodeset = this._MF_CIPTR_2;
			}
			// This result replaces the one from the feedback call, so only the Mask call's code is
			// returned.
			maskTarget.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)maskCodeset)._CODESET(ref this.codesetFlag, new QuabeVex.COBOL.Program.Reference(workingStorage, 16, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_Mask, _MF_LCDATA._MF_LNKO_Mask, 80, -1207959552));
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_PERFORM_169_1(ref CEE3SPM._MF_LCTYPE_1 _MF_LCDATA)
	{
	}

	/// <summary>
	/// The finally block makes ProgramExit run even if a helper throws, and returnCode is read
	/// after exit.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public int _CEE3SPM(QuabeVex.COBOL.Program.Reference Action, QuabeVex.COBOL.Program.Reference Mask, QuabeVex.COBOL.Program.Reference FC)
	{
		bool expected = true;
		// Holds the bindings for this call only, and helpers take it by ref so their changes are
		// visible here.
		CEE3SPM._MF_LCTYPE_1 localData = default(CEE3SPM._MF_LCTYPE_1);
		QuabeVex.COBOL.Program.RunUnitThread runUnit = default(QuabeVex.COBOL.Program.RunUnitThread);
		try
		{
			runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			this._MF_INITDAT_000000A9(ref localData);
			QuabeVex.COBOL.Program.Reference reference = Action;
			localData._MF_LINK_Action = reference.Bytes;
			localData._MF_LNKO_Action = reference.Index;
			reference = Mask;
			localData._MF_LINK_Mask = reference.Bytes;
			localData._MF_LNKO_Mask = reference.Index;
			reference = FC;
			localData._MF_LINK_FC = reference.Bytes;
			localData._MF_LNKO_FC = reference.Index;
			byte[] workingStorage = this._MF_WSBLOCK;
			// A null FC is redirected to working storage offset 0, so the 12-byte writes below
			// still have a target.
			if (localData._MF_LINK_FC == null)
			{
				byte[] defaultBytes = workingStorage;
				int defaultIndex = 0;
				localData._MF_LINK_FC = defaultBytes;
				localData._MF_LNKO_FC = defaultIndex;
			}
			this._MF_PERFORM_169_0(ref localData);
			// Compares all 12 feedback bytes with the literal byte at offset 15 repeated, and a
			// zero result selects _MF_PERFORM_169_1.
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(localData._MF_LINK_FC, localData._MF_LNKO_FC, _MF_LITBLOCK, 15, 12, 1) == 0)
			{
				this._MF_PERFORM_169_1(ref localData);
			}
			this._MF_PERFORM_169_2(ref localData);
			// If FC was the substituted working storage, the local binding is cleared before exit.
			if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(workingStorage, 0, localData._MF_LINK_FC, localData._MF_LNKO_FC) == expected)
			{
				localData._MF_LINK_FC = (byte[])null;
			}
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
		return this.returnCode;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool IsSecondByteMarked(byte[] _MF_ADDR, int _MF_ADDO)
	{
		// The offset must leave room for the next byte, or the indexer throws
		// IndexOutOfRangeException.
		return _MF_ADDR[_MF_ADDO + 1] == 232;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private bool parentisascii_0000356A()
	{
		return 1 == this.parentCharset;
	}

	[System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9(ref CEE3SPM._MF_LCTYPE_1 _MF_LCDATA)
	{
		// Working-storage bytes are not cleared here, so they persist from earlier calls.
		if (this._MF_FIRST_TIME_1 == 0)
		{
			this._MF_FIRST_TIME_1 = 1;
			this.workWord = (ushort)0;
			this.codesetFlag = (byte)0;
			this.parentCharset = (byte)0;
			this.returnCode = 0;
		}
		// Runs on every entry, rebinding the MF-LE-EXTERNAL area into this call's struct.
		QuabeVex.COBOL.Program.Reference external = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA._MF_LINK_External = external.Bytes;
		_MF_LCDATA._MF_LNKO_External = external.Index;
	}

	public void _MF_CANCEL()
	{
		// Cached CODESET instances and working storage survive, and only the scalar reset is
		// re-armed.
		if (this._MF_FIRST_TIME_1 != 0)
		{
			this._MF_FIRST_TIME_1 = 0;
		}
	}

	public CEE3SPM()
	{
		this._MF_FIRST_TIME_1 = 0;
		this._MF_WSBLOCK = new byte[24];
	}
	/// <summary>
	/// Each Reference argument is kept as its byte array plus starting index.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] _MF_LINK_External;
		public int _MF_LNKO_External;
		public byte[] _MF_LINK_Action;
		public int _MF_LNKO_Action;
		public byte[] _MF_LINK_Mask;
		public int _MF_LNKO_Mask;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}
}
