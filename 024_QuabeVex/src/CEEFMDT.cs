/*
 * Reads a caller's country code, date format and feedback code into a local frame, using working
 * storage at offset 0 when no feedback code is passed. A setup step runs first. A second step runs
 * only if every one of the 12 feedback bytes equals the single literal byte at offset 40. A
 * closing step always runs: for an ASCII caller it passes the facility ID, the 2-byte country code
 * and the 80-byte date format through CODESET. The call returns whatever returnCode holds after
 * that closing step.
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
public partial class CEEFMDT: IObjectControl // PROGRAM-ID: CEEFMDT
{
	/// <summary>
	/// codesetFlag is the by-ref first argument of every CODESET call, so it is set back to 0
	/// before each one.
	/// </summary>
	private ushort workCount;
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
	protected internal IObjectControl _MF_CIPTR_4;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_6;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_7;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_8;
	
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
		// There are three conversions. Each copies a 4-byte control block from literal offset 0, 4
		// or 8 into the same working-storage slot at 104. Their targets are the facility ID at
		// feedback offset 5 (3 bytes), the country code (2 bytes) and the date format (80 bytes).
		if (parentisascii_000035F5())
		{
			codesetFlag = 0;
			Alphanumeric.CopyBlock(_MF_ADDR, 104, _MF_LITBLOCK, 0, 4); // MOVE
			// Each call overwrites returnCode, so only the last call's result is kept.
			returnCode = ((CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CODESET).TypeHandle, this)))).
			_CODESET(
			ref codesetFlag
			,new Reference(_MF_ADDR, 104, 4, 168345603)
			,new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
			codesetFlag = 0;
			Alphanumeric.CopyBlock(_MF_ADDR, 104, _MF_LITBLOCK, 4, 4); // MOVE
			returnCode = ((CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this)))).
			_CODESET(
			ref codesetFlag
			,new Reference(_MF_ADDR, 104, 4, 168345603)
			,new Reference(_MF_LCDATA.countryCode, _MF_LCDATA.countryCodeOffset, 2, -1207959552));
			codesetFlag = 0;
			Alphanumeric.CopyBlock(_MF_ADDR, 104, _MF_LITBLOCK, 8, 4); // MOVE
			returnCode = ((CODESET)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this)))).
			_CODESET(
			ref codesetFlag
			,new Reference(_MF_ADDR, 104, 4, 168345603)
			,new Reference(_MF_LCDATA.dateFormat, _MF_LCDATA.dateFormatOffset, 80, -1207959552));
		}
		// This is true only when the feedback area is working storage offset 0, which means the
		// caller passed no feedback code; the frame's reference is then cleared.
		if (Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_REACHED_EXIT)
		{
			_MF_LCDATA._MF_LINK_FC = null;
		}
		return;
	}
	[CallableAttribute()]
	public int _CEEFMDT(Reference countryCode, Reference dateFormat, Reference feedbackCode)
	{
	    _MF_LCTYPE_1 _MF_LOCAL = default(_MF_LCTYPE_1);
	    RunUnitThread _MF_RUN_UNIT_EXIT = null;
		try
		{
		    _MF_RUN_UNIT_EXIT = Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LOCAL);
			
			Reference _MF_LS_PTR;
			
			_MF_LS_PTR = countryCode;
			_MF_LOCAL.countryCode = _MF_LS_PTR.Bytes;
			_MF_LOCAL.countryCodeOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = dateFormat;
			_MF_LOCAL.dateFormat = _MF_LS_PTR.Bytes;
			_MF_LOCAL.dateFormatOffset = _MF_LS_PTR.Index;
			
			_MF_LS_PTR = feedbackCode;
			_MF_LOCAL._MF_LINK_FC = _MF_LS_PTR.Bytes;
			_MF_LOCAL._MF_LNKO_FC = _MF_LS_PTR.Index;
			// When the caller passes no feedback code, it goes to the first 12 bytes of working
			// storage, so the steps can write the feedback bytes without checking for null.
			byte[] _MF_ADDR = _MF_WSBLOCK;
			if (_MF_LOCAL._MF_LINK_FC == null)
			{
				_MF_LOCAL._MF_LINK_FC = _MF_ADDR;
				_MF_LOCAL._MF_LNKO_FC = 0;
			}
			
			_MF_PERFORM_169_0(ref _MF_LOCAL);
			// All 12 feedback bytes are compared with the one literal byte at offset 40; the
			// second step runs only when every byte matches.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LOCAL._MF_LINK_FC, _MF_LOCAL._MF_LNKO_FC, _MF_LITBLOCK, 40, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref _MF_LOCAL);
			}
			
			_MF_PERFORM_169_2(ref _MF_LOCAL); // RETURN
		}
		finally 
		{
		    Control.ProgramExit(_MF_RUN_UNIT_EXIT);
		}
		return returnCode;
	}
	[SpecialName]
	private bool secondByteIs232(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO + 1 + 0] == 232;
	}
	[SpecialName]
	private bool parentisascii_000035F5()
	{
		return 1 == parentIsAscii;
	}
	[SpecialName]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_ADDR = _MF_WSBLOCK;
		// This runs on the first call and again after _MF_CANCEL. It sets byte 18 of working
		// storage to 246 and sets the scalar fields to zero.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			_MF_ADDR[16 + 2] = 246;
			workCount = 0;
			codesetFlag = 0;
			parentIsAscii = 0;
			returnCode = 0;
		}
		// The MF-LE-EXTERNAL block is fetched on every call, not only the first.
		Reference _MF_EXT_PTR = ExternalData.GetExternalData(@"MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA.externalData = _MF_EXT_PTR.Bytes;
		_MF_LCDATA.externalDataOffset = _MF_EXT_PTR.Index;
	}
	public  void _MF_CANCEL()
	{
		if ( _MF_FIRST_TIME_1  != 0) _MF_FIRST_TIME_1 = 0;
	}
	
	public CEEFMDT()
	{
		
		_MF_FIRST_TIME_1 = 0;
		
		// Working storage is 112 bytes: offset 0 holds the fallback feedback code and offset 104
		// holds the 4-byte CODESET control block.
		_MF_WSBLOCK = new byte[112];
		
	}
	[StructLayout(LayoutKind.Auto)]
	
	private struct _MF_LCTYPE_1
	{
		public byte[] externalData;
		public int externalDataOffset;
		public byte[] countryCode;
		public int countryCodeOffset;
		public byte[] dateFormat;
		public int dateFormatOffset;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}}
