/*
 * Calls CBL_DATETIME with a function selector to fill a 17-byte binary buffer, then re-encodes
 * that buffer as 36 display digits in the caller's field. The selector first passes through a
 * one-digit display field. A nonzero service status becomes return code 1 and leaves the caller's
 * field untouched.
 */
using System;

using System.Diagnostics;
using System.Runtime.CompilerServices;


using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;


[Settings(0, 19620, 0)]
[Charset("ASCII")]
[Callable]
public class LEDateTime: IObjectControl

{
	private uint dateTimeFunction;
	internal int returnCode;
	#region Implementation of ILinkInfo
	[DebuggerBrowsable(DebuggerBrowsableState.Never)] private ObjectControl _MF_control;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL
	{
		get { return _MF_control; }
		set { _MF_control = value; }
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_1;
	[DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte[] _MF_WSBLOCK;
	#endregion
	#region WS Addressing
	// No WS items are addressed with standard COBOL addressing
	#endregion

	[Callable]
	public int MFLE_GDT(byte function, Reference result)
	{
		RunUnitThread thread=default(RunUnitThread);
		try {
			thread=Control.ProgramEnter(this);
			_MF_INITDAT_000000A9();
			byte[] functionDigit = new byte[1];
			Display.Store32bitUUE((System.UInt32)function,functionDigit, 0, 1); 
			Reference target=(result);
			byte[] dateTime=_MF_WSBLOCK;
			// Cleared on every call, so the buffer starts from zeros rather than from an earlier
			// call's contents.
			Alphanumeric.InitBlock(dateTime,0,(byte)0,17);
			dateTimeFunction=(uint)Display.Load32bitU(functionDigit,0,1); 
			returnCode=DateTimeAPI.CBL_DATETIME(dateTimeFunction,new Reference(dateTime,0,17,-1207959552));
			if (returnCode != 0)
			{
				returnCode=1;
			}
			else
			{
				// Bytes 0..7 become 19 digits at target+0 and bytes 8..9 become four digits at
				// +19. Bytes 10..14 become two digits each at +23 to +31, and bytes 15..16 become
				// three digits at +33. The modulo keeps each value within its digit count, so
				// 12345 in bytes 8..9 is written as 2345.
				BigDecimal.StoreDisplayUE(BigDecimal.LoadComp5U(dateTime,0,8,0),target.Bytes,target.Index,19,0); 
				Display.Store32bitUUE((System.UInt32)(Comp5.Load32bitU(dateTime,8,2)%10000),target.Bytes,target.Index+19,4); 
				Display.Store32bitUUE((System.UInt32)(dateTime[10]%100),target.Bytes,target.Index+23,2); 
				Display.Store32bitUUE((System.UInt32)(dateTime[11]%100),target.Bytes,target.Index+25,2); 
				Display.Store32bitUUE((System.UInt32)(dateTime[12]%100),target.Bytes,target.Index+27,2); 
				Display.Store32bitUUE((System.UInt32)(dateTime[13]%100),target.Bytes,target.Index+29,2); 
				Display.Store32bitUUE((System.UInt32)(dateTime[14]%100),target.Bytes,target.Index+31,2); 
				Display.Store32bitUUE((System.UInt32)(Comp5.Load32bitU(dateTime,15,2)%1000),target.Bytes,target.Index+33,3); 
			}
		}
		finally
		{
			Control.ProgramExit(thread);
		}
		return returnCode;
		
	}
	[SpecialName]
	private void _MF_INITDAT_000000A9()
	{
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1=1; 
			dateTimeFunction=0; 
			returnCode=0; 
		}
	}
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1=0;
		}
	}
	// Constructor
	public LEDateTime()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[24];
	}
	/// <summary>
	/// Registers the type with the runtime once, before any instance is created.
	/// </summary>
	static LEDateTime() { Control.Init(typeof(LEDateTime).TypeHandle); }
}
