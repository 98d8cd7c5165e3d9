/*
 * Fills the caller's version and platform fields with fixed four-byte literals and post-processes
 * a feedback area. _CEEGPID binds the three references into a per-call struct, substitutes working
 * storage for a null feedback reference and runs _MF_PERFORM_169_0. It copies the literals only
 * when the feedback area matches a literal pattern, then lets _MF_PERFORM_169_2 call CODESET when
 * parentAscii is 1 and clear the substitute. returnValue survives between calls.
 */
using System;

using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Runtime;


[Callable] [Charset("ASCII")] [Settings(0, 19620, 0)]
public partial class CEEGPID: IObjectControl

{
	private System.UInt16 reservedWord;
	private byte charCount;
	private byte parentAscii;
	internal int returnValue;
	#region Implementation of ILinkInfo
	[DebuggerBrowsable(DebuggerBrowsableState.Never)] private ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL
	{
		get { return _MF_control; }
		set { _MF_control = value; }
	}
	#endregion
	#region Subprogram CallerEntry Identifiers
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	#endregion
	[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte[] _MF_WSBLOCK;
	#region WS Addressing
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
	#endregion

	/// <summary>
	/// Runs only when parentAscii is 1: it zeroes charCount, puts literal bytes 0..3 at working
	/// storage 16..19, and calls CODESET with those items plus feedback bytes 5..7. CODESET is
	/// loaded once and cached in _MF_CIPTR_1.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		bool isSame=true;
		byte[] workingStorage=_MF_WSBLOCK;
		// OPTION (PARENT:ASCII YES)
		if (parentisascii_0000356A())
		{
			// MOVE 0 TO CHARCOUNT
			charCount=0; 
			// MOVE ST-ASCII TO BINMETHOD
			Alphanumeric.CopyBlock(workingStorage,16,_MF_LITBLOCK,0,4); 
			// CALL "CODESET" USING
			//               BY REFERENCE CHARCOUNT 
			//               BY REFERENCE BINMETHOD 
			//               RETURNING <> 
			//           INTO RETVAL 
			//END-CALL 
			_MF_CIPTR_1=_MF_CIPTR_1??Control.Load(typeof(CODESET).TypeHandle,this);returnValue=((CODESET)_MF_CIPTR_1)._CODESET(ref charCount,new Reference(workingStorage,16,4,168345603) ,new Reference(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC+5,3,-1207959552));
		}
		// Sets the feedback reference back to null if it still points at the scratch slot set in
		// _CEEGPID.
		if (Reference.CompareAddressToAddress(workingStorage,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC) == isSame)
		{
			_MF_LCDATA._MF_LINK_FC=null;
		}
		return ;
	}
	/// <summary>
	/// Version receives literal bytes 4..7 and platform receives bytes 0..3, the same four bytes
	/// that _MF_PERFORM_169_2 copies into the CODESET field. Each target needs four writable bytes.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Alphanumeric.CopyBlock(_MF_LCDATA.versionData,_MF_LCDATA.versionOffset,_MF_LITBLOCK,4,4); 
		Alphanumeric.CopyBlock(_MF_LCDATA.platformData,_MF_LCDATA.platformOffset,_MF_LITBLOCK,0,4); 
	}
	[Callable]
	public int _CEEGPID(Reference version, Reference platform, Reference FC)
	{
		_MF_LCTYPE_1 _MF_LCDATA=new _MF_LCTYPE_1();
		RunUnitThread thread=default(RunUnitThread);
		try {
			thread=Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			Reference versionReference = (version);
			_MF_LCDATA.versionData=versionReference.Bytes;_MF_LCDATA.versionOffset=versionReference.Index;
			Reference platformReference = (platform);
			_MF_LCDATA.platformData=platformReference.Bytes;_MF_LCDATA.platformOffset=platformReference.Index;
			Reference feedbackReference = (FC);
			_MF_LCDATA._MF_LINK_FC=feedbackReference.Bytes;_MF_LCDATA._MF_LNKO_FC=feedbackReference.Index;
			// Working storage offset 0 serves as the feedback area when the caller passes a null
			// reference, so the compare below always has bytes to read.
			byte[] workingStorage=_MF_WSBLOCK;
			// IF ADDRESS OF int_tangible-feedback = NULL 
			//          SET ADDRESS OF int_tangible-feedback TO ADDRESS OF int_discarded-feedback 
			//       END-IF 
			if (_MF_LCDATA._MF_LINK_FC == null)
			{
				// SET ADDRESS OF int_tangible-feedback TO ADDRESS OF int_discarded-feedback
				_MF_LCDATA._MF_LINK_FC=workingStorage;_MF_LCDATA._MF_LNKO_FC=0;
			}
			// PERFORM mcal
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			// The literals are written only when this comparison against the literal at offset 8
			// returns 0; the feedback step below runs regardless.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,8,12,1)==0)
			{
				// PERFORM wscd
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			// PERFORM fc 
			_MF_PERFORM_169_2(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(thread);
		}
		// Holds the CODESET result from this call or an earlier one, or 0 from first-time setup.
		return returnValue;
		
	}
	/// <summary>
	/// True when the byte at the offset equals either of two fixed constants.
	/// </summary>
	[SpecialName]
	private bool IsFlagSOrN(byte[] _MF_ADDR, int _MF_ADDO)
	{
		bool matches=(_MF_ADDR[_MF_ADDO]==0xE2);
		if (!matches)
		{
			matches=(_MF_ADDR[_MF_ADDO]==0xD5);
		}
		return matches;
	}
	[SpecialName]
	private bool IsFlagVOrU(byte[] _MF_ADDR, int _MF_ADDO)
	{
		bool matches=(_MF_ADDR[_MF_ADDO]==0xE5);
		if (!matches)
		{
			matches=(_MF_ADDR[_MF_ADDO]==0xE4);
		}
		return matches;
	}
	[SpecialName]
	private bool IsSecondCharY(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+1]==0xE8);
	}
	/// <summary>
	/// Tests whether the byte 665 past the given offset equals 1.
	/// </summary>
	[SpecialName]
	private bool MVSIDE_00002092(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+665]==0X01);
	}
	[SpecialName]
	private bool parentisascii_0000356A()
	{
		return (1==parentAscii);
	}
	/// <summary>
	/// Resets fields only on the first call after construction or _MF_CANCEL, but binds the
	/// external area on every call.
	/// </summary>
	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1=1; 
			reservedWord=0; 
			charCount=0; 
			parentAscii=0; 
			returnValue=0; 
		}
		Reference externalReference=ExternalData.GetExternalData("MF-LE-EXTERNAL",24797,this);
		_MF_LCDATA.externalData=externalReference.Bytes;_MF_LCDATA.externalOffset=externalReference.Index;
	}
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1=0;
		}
	}
	// Constructor
	public CEEGPID()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[24];
	}
	[StructLayout(LayoutKind.Auto)] private struct _MF_LCTYPE_1
	{
		public byte[] externalData;
		public int externalOffset;
		public byte[] versionData;
		public int versionOffset;
		public byte[] platformData;
		public int platformOffset;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}
}
