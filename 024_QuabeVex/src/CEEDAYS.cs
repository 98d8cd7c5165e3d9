using System.Runtime.CompilerServices;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using System;

/// <summary>
/// CEEDAYS: turns a date string, read by a picture string, into its Lilian day (15 October 1582
/// is day 1). Both strings are VSTRINGs (2-byte length, then the text).
/// </summary>
[CharsetAttribute("ASCII")]
[CallableAttribute()]
[SettingsAttribute(0, 19620, 0)]
public class CEEDAYS: IObjectControl // PROGRAM-ID: CEEDAYS
{
	private ushort workCount;
	private byte codesetFlag;
	private byte parentIsAscii;
	internal int returnCode;
	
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
	private int _MF_FIRST_TIME_1;
	
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK = new byte[] {
		0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
		0x00, 0x03,             // 4 severity 3
		0x09, 0xCB,             // 6 2507 CEE2EB, too little data for the picture
		0x09, 0xCC,             // 8 2508 CEE2EC, not a valid date
		0x09, 0xD1,             // 10 2513 CEE2EH, outside 15 October 1582 to 31 December 9999
		0x09, 0xD6,             // 12 2518 CEE2EM, picture string not valid
		0x09, 0xD8,             // 14 2520 CEE2EO, non-numeric data where the picture wants digits
		0xC3, 0xC5, 0xC5,       // 16 facility 'CEE' in EBCDIC
		0x00                    // 19 the all-zero feedback code
	};
	private static readonly string[] monthNames = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };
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
	[CallableAttribute()]
	public int _CEEDAYS(Reference input_char_date, Reference picture_string, Reference output_Lilian_date, Reference fc)
	{
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
		RunUnitThread _MF_RUNUNITTHREAD = default(RunUnitThread);
		try
		{
			_MF_RUNUNITTHREAD = Control.ProgramEnter(this);
			_MF_INITDAT_000000A9();
			_MF_LCDATA._MF_LINK_DATE = input_char_date.Bytes;
			_MF_LCDATA._MF_LNKO_DATE = input_char_date.Index;
			_MF_LCDATA._MF_LINK_PICTURE = picture_string.Bytes;
			_MF_LCDATA._MF_LNKO_PICTURE = picture_string.Index;
			_MF_LCDATA._MF_LINK_LILIAN = output_Lilian_date.Bytes;
			_MF_LCDATA._MF_LNKO_LILIAN = output_Lilian_date.Index;
			_MF_LCDATA._MF_LINK_FC = fc.Bytes;
			_MF_LCDATA._MF_LNKO_FC = fc.Index;
			if (_MF_LCDATA._MF_LINK_FC == null)
			{
				_MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
				_MF_LCDATA._MF_LNKO_FC = 0;
			}
			_MF_PERFORM_169_0(ref _MF_LCDATA);
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 19, 12, 1) == 0)
			{
				_MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			_MF_PERFORM_169_2(ref _MF_LCDATA);
		}
		finally
		{
			Control.ProgramExit(_MF_RUNUNITTHREAD);
		}
		return returnCode;
	}

	/// <summary>
	/// Finds whether the caller is an ASCII program (CGPIINFO answers 3), clears the feedback code
	/// and the result.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		parentIsAscii = 0;
		workCount = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)workCount, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		workCount = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (workCount == 3)
		{
			parentIsAscii = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_LILIAN, _MF_LCDATA._MF_LNKO_LILIAN, (byte)0, 4);
	}

	/// <summary>
	/// Reads the date by the picture: YYYY, YY (within the 100 years that start 80 years ago), MM,
	/// DD, DDD (day of the year), MMM/Mmm (month abbreviation); any other picture character is a
	/// separator that takes one date character.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		string date = VString(_MF_LCDATA._MF_LINK_DATE, _MF_LCDATA._MF_LNKO_DATE);
		string picture = VString(_MF_LCDATA._MF_LINK_PICTURE, _MF_LCDATA._MF_LNKO_PICTURE).TrimEnd(' ');
		if (picture.Length == 0)
		{
			SetFeedback(ref _MF_LCDATA, 12);
			return;
		}
		int year = -1, month = -1, day = -1, dayOfYear = -1;
		int datePos = 0;
		for (int picPos = 0; picPos < picture.Length; )
		{
			char token = char.ToUpperInvariant(picture[picPos]);
			int count = 1;
			while (picPos + count < picture.Length && char.ToUpperInvariant(picture[picPos + count]) == token)
			{
				count++;
			}
			if (token != 'Y' && token != 'M' && token != 'D')
			{
				picPos++;
				datePos++;
				continue;
			}
			if (token == 'Y' && count != 2 && count != 4 || token == 'M' && count != 2 && count != 3 || token == 'D' && count != 2 && count != 3)
			{
				SetFeedback(ref _MF_LCDATA, 12);
				return;
			}
			if (datePos + count > date.Length)
			{
				SetFeedback(ref _MF_LCDATA, 6);
				return;
			}
			string field = date.Substring(datePos, count);
			int value = -1;
			if (token == 'M' && count == 3)
			{
				value = Array.IndexOf(monthNames, field.ToUpperInvariant()) + 1;
				if (value == 0)
				{
					SetFeedback(ref _MF_LCDATA, 8);
					return;
				}
			}
			else if (!int.TryParse(field, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out value))
			{
				SetFeedback(ref _MF_LCDATA, 14);
				return;
			}
			if (token == 'Y')
			{
				year = count == 4 ? value : WindowYear(value);
			}
			else if (token == 'M')
			{
				month = value;
			}
			else if (count == 3)
			{
				dayOfYear = value;
			}
			else
			{
				day = value;
			}
			picPos += count;
			datePos += count;
		}
		if (year < 0 || dayOfYear < 0 && (month < 0 || day < 0))
		{
			SetFeedback(ref _MF_LCDATA, 12);
			return;
		}
		DateTime when;
		if (year < 1 || year > 9999)
		{
			SetFeedback(ref _MF_LCDATA, 10);
			return;
		}
		if (dayOfYear >= 0)
		{
			if (dayOfYear < 1 || dayOfYear > (DateTime.IsLeapYear(year) ? 366 : 365))
			{
				SetFeedback(ref _MF_LCDATA, 8);
				return;
			}
			when = new DateTime(year, 1, 1).AddDays(dayOfYear - 1);
		}
		else
		{
			if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
			{
				SetFeedback(ref _MF_LCDATA, 8);
				return;
			}
			when = new DateTime(year, month, day);
		}
		int lilian = (int)(when - new DateTime(1582, 10, 14)).TotalDays;
		if (lilian < 1)
		{
			SetFeedback(ref _MF_LCDATA, 10);
			return;
		}
		byte[] target = _MF_LCDATA._MF_LINK_LILIAN;
		int offset = _MF_LCDATA._MF_LNKO_LILIAN;
		target[offset] = (byte)(lilian >> 24);
		target[offset + 1] = (byte)(lilian >> 16);
		target[offset + 2] = (byte)(lilian >> 8);
		target[offset + 3] = (byte)lilian;
	}

	/// <summary>
	/// For an ASCII caller the facility ID is converted to ASCII; a feedback code that stood in
	/// working storage is dropped.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (parentisascii_0000116F())
		{
			codesetFlag = 0;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 20, _MF_LITBLOCK, 0, 4);
			returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref codesetFlag, new Reference(_MF_WSBLOCK, 20, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
		}
		if (Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
		{
			_MF_LCDATA._MF_LINK_FC = null;
		}
	}

	/// <summary>Severity 3, the message number at the given literal offset, facility CEE.</summary>
	private void SetFeedback(ref _MF_LCTYPE_1 _MF_LCDATA, int message)
	{
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, message, 2);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		Buffer.BlockCopy(_MF_LITBLOCK, 16, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
	}

	/// <summary>
	/// The text of a VSTRING. An EBCDIC caller's text is read as EBCDIC; bytes below 0x80 read as
	/// ASCII either way.
	/// </summary>
	private string VString(byte[] bytes, int offset)
	{
		int length = (bytes[offset] << 8) | bytes[offset + 1];
		if (parentIsAscii == 1)
		{
			return System.Text.Encoding.ASCII.GetString(bytes, offset + 2, length);
		}
		char[] text = new char[length];
		for (int i = 0; i < length; i++)
		{
			byte b = bytes[offset + 2 + i];
			text[i] = b < 0x80 ? (char)b : Helper.MoveAlphaEToString(bytes, offset + 2 + i, 1, this)[0];
		}
		return new string(text);
	}

	/// <summary>
	/// A two-digit year falls in the 100-year window that CEESCEN set in MF-LE-EXTERNAL (+644 the
	/// year and +646 the century of its start); before any CEESCEN the window starts 80 years back.
	/// </summary>
	private int WindowYear(int yy)
	{
		Reference external = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		int start = DateTime.Now.Year - 80;
		if (external.Bytes[external.Index + 642] != 0)
		{
			start = Display.Load32bitU(external.Bytes, external.Index + 646, 2) * 100 + Display.Load32bitU(external.Bytes, external.Index + 644, 2);
		}
		int year = start - start % 100 + yy;
		return year < start ? year + 100 : year;
	}

	[SpecialName]
	private bool parentisascii_0000116F()
	{
		return 1 == parentIsAscii;
	}
	[SpecialName]
	private void _MF_INITDAT_000000A9()
	{
		byte[] _MF_ADDR = _MF_WSBLOCK;
		// Setup runs once per load or after _MF_CANCEL, and it also places byte 241 at
		// working-storage offset 16. Calls between cancels share this state.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			_MF_ADDR[16 + 0] = 241;
			workCount = 0;
			codesetFlag = 0;
			parentIsAscii = 0;
			returnCode = 0;
		}
	}
	/// <summary>
	/// Cancel only clears the first-time flag. The next call re-runs setup, but the buffers stay
	/// allocated.
	/// </summary>
	public  void _MF_CANCEL()
	{
		if ( _MF_FIRST_TIME_1  != 0) _MF_FIRST_TIME_1 = 0;
	}
	
	public CEEDAYS()
	{
		
		_MF_FIRST_TIME_1 = 0;
		
		// The 32-byte buffer covers the fixed byte written at offset 16 during setup.
		_MF_WSBLOCK = new byte[32];
		
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		public byte[] _MF_LINK_DATE;
		public int _MF_LNKO_DATE;
		public byte[] _MF_LINK_PICTURE;
		public int _MF_LNKO_PICTURE;
		public byte[] _MF_LINK_LILIAN;
		public int _MF_LNKO_LILIAN;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}
}
