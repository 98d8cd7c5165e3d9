/*
 * Works on a seconds count held as a double, along with seven 4-byte caller fields for year,
 * month, day, hours, minutes, seconds and milliseconds. _CEESECI reads these fields and the
 * feedback code into a local frame, using working storage offset 0 when no feedback code is
 * passed. The first step uses CGPIINFO to learn whether the caller is ASCII, clears the feedback
 * code, prefills every output and range-checks the input. The second step runs only if all 12
 * feedback bytes then equal the literal byte at offset 18. The last step converts the facility ID
 * for an ASCII caller, and the double is copied back to the caller on return.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;

[CharsetAttribute("ASCII")]
[CallableAttribute()]
[SettingsAttribute(0, 19620, 0)]
public partial class CEESECI: IObjectControl // PROGRAM-ID: CEESECI
{
	/// <summary>
	/// When the input passes the range check, millisecondRemainder and secondsTotal receive its
	/// fractional and whole-second parts.
	/// </summary>
	private ushort millisecondRemainder;
	private long secondsTotal;
	private int dayCount;
	private long secondsOfDay;
	private ushort platformInfo;
	private byte codesetFlag;
	private byte parentIsAscii;
	internal int returnCode;
	
	/// <summary>
	/// Each call site loads its program on first use and caches it in its own field through ??=.
	/// </summary>
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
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
	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		bool _MF_REACHED_EXIT = true;
		byte[] _MF_ADDR = _MF_WSBLOCK;
		if (parentisascii_000038F4())
		{
			// The 3-byte facility ID at feedback offset 5 goes through CODESET, using a 4-byte
			// control block copied from literal offset 0 into working storage at 56.
			codesetFlag = 0;
			Alphanumeric.CopyBlock(_MF_ADDR, 56, _MF_LITBLOCK, 0, 4); // MOVE
			returnCode = ((CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this)))).
			_CODESET(
			ref codesetFlag
			,new Reference(_MF_ADDR, 56, 4, 168345603)
			,new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
		}
		if (Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_REACHED_EXIT)
		{
			_MF_LCDATA._MF_LINK_FC = null;
		}
		return;
	}
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_ADDR = _MF_WSBLOCK;
		parentIsAscii = 0;
		// CGPIINFO receives 2 in a 2-byte COMP-5 buffer and answers in that same buffer; an answer
		// of 3 marks the caller as ASCII.
		platformInfo = (ushort) 2;
		
		
		// CALL
		byte[] _MF_OPT_2 = new byte[2];
		Comp5.Store16bit((short)platformInfo, _MF_OPT_2, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).
		go(
		new Reference(_MF_OPT_2, 0, 2, 184664065));
		platformInfo = (ushort)Comp5.Load32bitU(_MF_OPT_2, 0, 2);
		if (platformInfo == (1 * 2 + 1))
		{
			parentIsAscii = 1;
		}
		// END-CALL
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12); // MOVE
		// All seven outputs get the same 4 literal bytes from offset 7 before the range check, so
		// they still hold those bytes if the check fails.
		Alphanumeric.CopyBlock(_MF_LCDATA.year, _MF_LCDATA.yearOffset, _MF_LITBLOCK, (3 + 4), 4); // MOVE
		Alphanumeric.CopyBlock(_MF_LCDATA.month, _MF_LCDATA.monthOffset, _MF_LITBLOCK, (3 + 4), 4); // MOVE
		Alphanumeric.CopyBlock(_MF_LCDATA.day, _MF_LCDATA.dayOffset, _MF_LITBLOCK, (3 + 4), 4); // MOVE
		Alphanumeric.CopyBlock(_MF_LCDATA.hours, _MF_LCDATA.hoursOffset, _MF_LITBLOCK, (3 + 4), 4); // MOVE
		Alphanumeric.CopyBlock(_MF_LCDATA.minutes, _MF_LCDATA.minutesOffset, _MF_LITBLOCK, (3 + 4), 4); // MOVE
		Alphanumeric.CopyBlock(_MF_LCDATA.seconds, _MF_LCDATA.secondsOffset, _MF_LITBLOCK, (3 + 4), 4); // MOVE
		Alphanumeric.CopyBlock(_MF_LCDATA.milliseconds, _MF_LCDATA.millisecondsOffset, _MF_LITBLOCK, (3 + 4), 4); // MOVE
		
		// The accepted range runs from 86400, the number of seconds in one day, up to
		// 265621679999.999, which is 3074325 × 86400 − 0.001; both ends are inclusive.
		if (!(_MF_LCDATA.inputSeconds < 86400) && !(_MF_LCDATA.inputSeconds > 265621679999.999))
		{
			// C# % keeps the sign of the dividend, so a negative remainder is made positive. For
			// example, a conversion result of 86400123 leaves 123.
			int millisecondValue = BigDecimal.ConvertToInt(_MF_LCDATA.inputSeconds, -3, 3) % 1000;
			if (millisecondValue <= 0)
			{
				millisecondValue = -millisecondValue;
			}
			millisecondRemainder = (ushort) millisecondValue;
			// Keeping the last 13 digits leaves every in-range value unchanged, since the upper
			// bound has only 12 whole digits.
			secondsTotal = BigDecimal.ConvertToLong(_MF_LCDATA.inputSeconds, 0, 13) % 10000000000000L; // COMPUTE
		}
		else
		{
			// For out-of-range input, feedback bytes 0–1 and 2–3 come from literal offsets 11 and
			// 13, bytes 5–7 take the 3-byte facility from offset 15, and byte 4 is set to 89.
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 11, 2); // MOVE
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 13, 2); // MOVE
			Buffer.BlockCopy(_MF_LITBLOCK, 15, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		}
		
		return;
	}
	[CallableAttribute()]
	public int _CEESECI(ref double inputSeconds, Reference year, Reference month, Reference day, Reference hours, Reference minutes, Reference seconds, Reference milliseconds, Reference feedbackCode)
	{
	    _MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
	    RunUnitThread _MF_RUN_UNIT_EXIT = null;
		try
		{
		    _MF_RUN_UNIT_EXIT = Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LOCAL);
			
			Reference _MF_LS_PTR;
			
			_MF_LS_PTR = year;
			_MF_LOCAL.year = _MF_LS_PTR.Bytes;
			_MF_LOCAL.yearOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = month;
			_MF_LOCAL.month = _MF_LS_PTR.Bytes;
			_MF_LOCAL.monthOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = day;
			_MF_LOCAL.day = _MF_LS_PTR.Bytes;
			_MF_LOCAL.dayOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = hours;
			_MF_LOCAL.hours = _MF_LS_PTR.Bytes;
			_MF_LOCAL.hoursOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = minutes;
			_MF_LOCAL.minutes = _MF_LS_PTR.Bytes;
			_MF_LOCAL.minutesOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = seconds;
			_MF_LOCAL.seconds = _MF_LS_PTR.Bytes;
			_MF_LOCAL.secondsOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = milliseconds;
			_MF_LOCAL.milliseconds = _MF_LS_PTR.Bytes;
			_MF_LOCAL.millisecondsOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = feedbackCode;
			_MF_LOCAL._MF_LINK_FC = _MF_LS_PTR.Bytes;
			_MF_LOCAL._MF_LNKO_FC = _MF_LS_PTR.Index;
			
			
			// MOVE
			_MF_LOCAL.inputSeconds = inputSeconds;
			
			byte[] _MF_ADDR = _MF_WSBLOCK;
			// When the caller passes no feedback code, it goes to the first 12 bytes of working
			// storage, so the steps can write to it without checking for null.
			if (_MF_LOCAL._MF_LINK_FC == null)
			{
				_MF_LOCAL._MF_LINK_FC = _MF_ADDR;
				_MF_LOCAL._MF_LNKO_FC = 0;
			}
			
			_MF_PERFORM_169_0(ref _MF_LOCAL);
			// The second step runs only if every one of the 12 feedback bytes equals the single
			// literal byte at offset 18.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LOCAL._MF_LINK_FC, _MF_LOCAL._MF_LNKO_FC, _MF_LITBLOCK, 18, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref _MF_LOCAL);
			}
			
			_MF_PERFORM_169_2(ref _MF_LOCAL); // RETURN
		}
		finally 
		{
		    // ProgramExit runs even if a step throws, but the copy of inputSeconds back to the
		    // caller below it does not.
		    Control.ProgramExit(_MF_RUN_UNIT_EXIT);
		}
		
		
		// MOVE
		inputSeconds = _MF_LOCAL.inputSeconds;
		return returnCode;
	}
	[SpecialName]
	private bool parentisascii_000038F4()
	{
		return 1 == parentIsAscii;
	}
	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_ADDR = _MF_WSBLOCK;
		// This runs on the first call and again after _MF_CANCEL clears the flag.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			millisecondRemainder = 0;
			secondsTotal = 0;
			dayCount = 0;
			secondsOfDay = 0;
			platformInfo = 0;
			codesetFlag = 0;
			parentIsAscii = 0;
			returnCode = 0;
		}
		Reference _MF_EXT_PTR = ExternalData.GetExternalData(@"MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA.externalData = _MF_EXT_PTR.Bytes;
		_MF_LCDATA.externalDataOffset = _MF_EXT_PTR.Index;
	}
	public  void _MF_CANCEL()
	{
		if ( _MF_FIRST_TIME_1  != 0) _MF_FIRST_TIME_1 = 0;
	}
	
	public CEESECI()
	{
		
		_MF_FIRST_TIME_1 = 0;
		
		// Working storage is 64 bytes: offset 0 holds the fallback feedback code and offset 56
		// holds the 4-byte CODESET control block.
		_MF_WSBLOCK = new byte[64];
		
	}
	[StructLayout(LayoutKind.Auto)]
	
	private struct _MF_LCTYPE_1
	{
		public byte[] externalData;
		public int externalDataOffset;
		public double inputSeconds;
		public byte[] year;
		public int yearOffset;
		public byte[] month;
		public int monthOffset;
		public byte[] day;
		public int dayOffset;
		public byte[] hours;
		public int hoursOffset;
		public byte[] minutes;
		public int minutesOffset;
		public byte[] seconds;
		public int secondsOffset;
		public byte[] milliseconds;
		public int millisecondsOffset;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}}
