/*
 * Turns an hours-and-minutes offset, held as display digits in the shared MF-LE-EXTERNAL area,
 * into binary hours, binary minutes and a total in seconds for the caller. _CEEGMTO binds the
 * caller's references into a per-call struct and passes it to _MF_PERFORM_169_4. That method
 * supplies scratch feedback storage when none is given, computes the offset only when the feedback
 * area matches a literal, then post-processes the feedback. Instance fields, including returnValue
 * and the cached CODESET instance, persist between calls.
 */
using System;

using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;


[Callable] [Settings(0, 19620, 0)] [Charset("ASCII")]
public partial class CEEGMTO: IObjectControl

{
	private sbyte offsetSign;
	private System.UInt16 reservedWord;
	private byte charCount;
	private byte parentAscii;
	/// <summary>
	/// Returned by _CEEGMTO; because it is an instance field, a call that skips the CODESET step
	/// returns the value an earlier call left here.
	/// </summary>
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
	/// When parentAscii is 1, this zeroes charCount, puts literal bytes 0..3 at working storage
	/// 16..19, and calls CODESET with those items plus feedback bytes 5..7, keeping its result in
	/// returnValue. CODESET is loaded once and cached in _MF_CIPTR_1.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		bool isSame=true;
		byte[] workingStorage=_MF_WSBLOCK;
		// OPTION (PARENT:ASCII YES)
		if (parentisascii_00003568())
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
		// Undoes the scratch substitution made in _MF_PERFORM_169_4 by setting the feedback
		// reference back to null.
		if (Reference.CompareAddressToAddress(workingStorage,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC) == isSame)
		{
			_MF_LCDATA._MF_LINK_FC=null;
		}
		return ;
	}
	/// <summary>
	/// Hours are the two digits at external +129 times offsetSign, and minutes are the two digits
	/// at +131. Both are stored big-endian, then read back to build seconds; digits 05 and 30 with
	/// offsetSign -1 give -5, 30 and -18000 + -1800 = -19800.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		int hours=Display.Load32bitU(_MF_LCDATA.externalData,_MF_LCDATA.externalOffset+129,2)*offsetSign;
		StoreBinary32(_MF_LCDATA.hoursData,_MF_LCDATA.hoursOffset,hours);
		int minutes=Display.Load32bitU(_MF_LCDATA.externalData,_MF_LCDATA.externalOffset+131,2);
		StoreBinary32(_MF_LCDATA.minutesData,_MF_LCDATA.minutesOffset,minutes);
		double hourSeconds=LoadBinary32(_MF_LCDATA.hoursData,_MF_LCDATA.hoursOffset)*60d*60d;
		_MF_LCDATA.seconds=hourSeconds+LoadBinary32(_MF_LCDATA.minutesData,_MF_LCDATA.minutesOffset)*60d*offsetSign;
	}
	/// <summary>
	/// Writes big-endian, from offset+3 backwards one low byte at a time, so 300 becomes 00 00 01
	/// 2C.
	/// </summary>
	private static void StoreBinary32(byte[] data, int offset, int value)
	{
		for (int index=offset+3; index>=offset; index--)
		{
			data[index]=(byte)value;
			value>>=8;
		}
	}
	/// <summary>
	/// Reads big-endian and signed: the first byte is sign-extended through sbyte, so FF FF FF FB
	/// gives -5.
	/// </summary>
	private static int LoadBinary32(byte[] data, int offset)
	{
		int value=(sbyte)data[offset];
		for (int index=offset+1; index<=offset+3; index++)
		{
			value=(value<<8)+data[index];
		}
		return value;
	}
	/// <summary>
	/// A null feedback reference is redirected to working storage offset 0, so the compare and
	/// CODESET steps always have bytes to read. The offset is computed only when the comparison
	/// with the literal at offset 15 returns 0, while _MF_PERFORM_169_2 runs in every case.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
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
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,15,12,1)==0)
		{
			// PERFORM wscd
			_MF_PERFORM_169_1(ref _MF_LCDATA);
		}
		// PERFORM fc 
		_MF_PERFORM_169_2(ref _MF_LCDATA);
		return true;
	}
	/// <summary>
	/// seconds is copied back only after the finally block, so an exception leaves the caller's
	/// value unchanged while ProgramExit still runs.
	/// </summary>
	[Callable]
	public int _CEEGMTO(Reference hours, Reference minutes, ref double seconds, Reference FC)
	{
		_MF_LCTYPE_1 _MF_LCDATA=new _MF_LCTYPE_1();
		RunUnitThread thread=default(RunUnitThread);
		try {
			thread=Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			Reference hoursReference = (hours);
			_MF_LCDATA.hoursData=hoursReference.Bytes;_MF_LCDATA.hoursOffset=hoursReference.Index;
			Reference minutesReference = (minutes);
			_MF_LCDATA.minutesData=minutesReference.Bytes;_MF_LCDATA.minutesOffset=minutesReference.Index;
			Reference feedbackReference = (FC);
			_MF_LCDATA._MF_LINK_FC=feedbackReference.Bytes;_MF_LCDATA._MF_LNKO_FC=feedbackReference.Index;
			_MF_LCDATA.seconds=seconds;
			_MF_PERFORM_169_4(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(thread);
		}
		seconds=_MF_LCDATA.seconds;
		return returnValue;
		
	}
	[SpecialName]
	private bool IsSecondCharY(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return (_MF_ADDR[_MF_ADDO+1]==0xE8);
	}
	[SpecialName]
	private bool parentisascii_00003568()
	{
		return (1==parentAscii);
	}
	/// <summary>
	/// Fields are reset only on the first call after construction or _MF_CANCEL, but the external
	/// area is bound again on every call.
	/// </summary>
	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1=1; 
			offsetSign=0; 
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
	public CEEGMTO()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[24];
	}
	[StructLayout(LayoutKind.Auto)] private struct _MF_LCTYPE_1
	{
		public byte[] externalData;
		public int externalOffset;
		public byte[] hoursData;
		public int hoursOffset;
		public byte[] minutesData;
		public int minutesOffset;
		public double seconds;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}
}
