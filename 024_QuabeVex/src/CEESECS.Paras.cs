using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEESECS's set-up (169_0), its date step (169_10) and its literal pool. The set-up copies the
/// timestamp to WS 118 (length) / 120 and the picture to WS 220 / 222, both in EBCDIC, and clears
/// the term tables that 169_5 fills. The date step reads the year, month and day terms into the
/// Lilian day at WS 322 and checks the time fields that 169_6..169_9 stored in DATE-FIELDS.
/// </summary>
public partial class CEESECS
{
	static CEESECS()
	{
		byte[] lit = new byte[1916];
		int at = 0;
		// 0 CODESET length of the facility ID
		at = Half(lit, Half(lit, at, 0), 3);
		// 4 2525 CEE2ET, the timestamp does not match the picture
		at = Half(lit, at, 2525);
		// 6 zero: no message number, no position adjustment
		at = Half(lit, at, 0);
		// 8 the decimal point of NUMVAL (9 and 10 not used by these paragraphs)
		at = Text(lit, at, ".  ");
		// 11 picture position 001, as 169_5 stores it (positive zone on the last digit)
		lit[at++] = 0xF0; lit[at++] = 0xF0; lit[at++] = 0xC1;
		// 14 the zero put before a one-digit hour; 15 one
		at = Text(lit, at, "0");
		at = Half(lit, at, 1);
		// 17 the picture terms, each followed by its length where that length is first needed
		at = Text(lit, at, "ZYY");
		at = Half(lit, at, 3);
		at = Text(lit, at, "ZM");
		at = Half(lit, at, 2);
		at = Text(lit, at, "ZD");
		at = Text(lit, at, "ZH");
		at = Text(lit, at, "YYYY");
		at = Half(lit, at, 4);
		at = Text(lit, at, "YYY");
		at = Text(lit, at, "YY");
		// 41 the month-name terms from 20 to 4 characters: MMM..M and Mmm..m (a padded name), then
		// MMM..Z and Mmm..z (a name without its trailing blanks); MonthNameLiterals points here
		at = NameTerms(lit, at, 'M', true);
		at = Text(lit, at, "MMM");
		at = Text(lit, at, "Mmm");
		at = Text(lit, at, "MM");
		at = Text(lit, at, "MI");
		at = Text(lit, at, "RRRR");
		at = Text(lit, at, "RRRZ");
		at = Text(lit, at, "DDD");
		at = Text(lit, at, "DD");
		// 912 the weekday-name terms, WeekdayNameLiterals; they reuse the month names' lengths
		at = NameTerms(lit, at, 'W', false);
		at = Text(lit, at, "WWW");
		at = Text(lit, at, "Www");
		// 1734 the era names written between shift-out and shift-in
		at = Text(lit, at, "CCCCCCCC");
		at = Text(lit, at, "CCCC");
		at = Text(lit, at, "JJJJ");
		at = Text(lit, at, "HH");
		at = Text(lit, at, "SS");
		at = Text(lit, at, "999");
		at = Text(lit, at, "99");
		at = Text(lit, at, "AP");
		at = Text(lit, at, "A.P.");
		at = Text(lit, at, "ap");
		at = Text(lit, at, "a.p.");
		// 1771 facility 'CEE'; 1774 the all-zero feedback code
		at = Text(lit, at, "CEE");
		at += 12;
		// 1786 the date step's message numbers: 2510 CEE2EE hours, 2511 CEE2EF day, 2513 CEE2EH
		// outside 15 October 1582 to 31 December 9999, 2516 CEE2EK minutes, 2517 CEE2EL month,
		// 2518 CEE2EM picture, 2519 CEE2EN seconds
		foreach (int message in new[] { 2510, 2511, 2513, 2516, 2517, 2518, 2519 })
		{
			at = Half(lit, at, message);
		}
		// 1800 the month abbreviations; 1836 the Roman month numbers, four characters each
		at = Text(lit, at, "JANFEBMARAPRMAYJUNJULAUGSEPOCTNOVDEC");
		at = Text(lit, at, "I   II  III IV  V   VI  VII VIIIIX  X   XI  XII ");
		// 1884 'P' and 'A' of the meridian
		at = Text(lit, at, "PA");
		// 1886 not used by these paragraphs
		at = Text(lit, at, new string(' ', 29));
		// 1915 the all-zero feedback code, compared as ALL
		_MF_LITBLOCK = lit;
	}

	private static int Half(byte[] lit, int at, int value)
	{
		StoreHalfword(lit, at, value);
		return at + 2;
	}

	private static int Text(byte[] lit, int at, string text)
	{
		Helper.MoveStringToAlphaE(lit, at, text.Length, text, null);
		return at + text.Length;
	}

	/// <summary>
	/// The name terms of 20 down to 4 characters, as the rows of MonthNameLiterals and
	/// WeekdayNameLiterals read them; the length literal follows the first pair of each length
	/// (4 uses the one at 34).
	/// </summary>
	private static int NameTerms(byte[] lit, int at, char letter, bool lengths)
	{
		string lower = char.ToLowerInvariant(letter).ToString();
		for (int length = 20; length >= 4; length--)
		{
			at = Text(lit, at, new string(letter, length));
			at = Text(lit, at, letter + Repeat(lower, length - 1));
			if (lengths && length > 4)
			{
				at = Half(lit, at, length);
			}
			at = Text(lit, at, new string(letter, length - 1) + "Z");
			at = Text(lit, at, letter + Repeat(lower, length - 2) + "z");
		}
		return at;
	}

	private static string Repeat(string text, int count)
	{
		return count <= 0 ? string.Empty : new string(text[0], count);
	}

	/// <summary>
	/// Finds whether the caller is an ASCII program (CGPIINFO answers 3), clears the feedback code
	/// and the result, and copies the timestamp and the picture into working storage; an ASCII
	/// caller's texts are turned into EBCDIC in place first (169_2 turns them back). Then the term
	/// tables are cleared and the timestamp loses its leading blanks (169_3).
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		parentIsAsciiFlag = 0;
		reservedHalfword = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)reservedHalfword, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		reservedHalfword = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (reservedHalfword == 3) {
			parentIsAsciiFlag = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		_MF_LCDATA.outputSeconds = 0;
		if (ParentIsAscii()) {
			codesetFlag = (byte)1;
			StoreFullword(_MF_WSBLOCK, 352, LoadHalfword(_MF_LCDATA.inputTimestamp, _MF_LCDATA.inputTimestampIndex));
			returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_5 ?? (_MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref codesetFlag
				, new Reference(_MF_WSBLOCK, 352, 4, 168345603)
				, new Reference(_MF_LCDATA.inputTimestamp, _MF_LCDATA.inputTimestampIndex + 2, 100, -1207959552));
			codesetFlag = (byte)1;
			StoreFullword(_MF_WSBLOCK, 352, LoadHalfword(_MF_LCDATA.pictureString, _MF_LCDATA.pictureStringIndex));
			returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_6 ?? (_MF_CIPTR_6 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref codesetFlag
				, new Reference(_MF_WSBLOCK, 352, 4, 168345603)
				, new Reference(_MF_LCDATA.pictureString, _MF_LCDATA.pictureStringIndex + 2, 100, -1207959552));
		}
		int inputLength = LoadHalfword(_MF_LCDATA.inputTimestamp, _MF_LCDATA.inputTimestampIndex);
		int pictureLength = LoadHalfword(_MF_LCDATA.pictureString, _MF_LCDATA.pictureStringIndex);
		if (pictureLength < 1 || pictureLength > 100) {
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1796, 2);
			_MF_PERFORM_169_4(ref _MF_LCDATA);
			return;
		}
		if (inputLength < 1 || inputLength > 100) {
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 4, 2);
			_MF_PERFORM_169_4(ref _MF_LCDATA);
			return;
		}
		StoreHalfword(_MF_WSBLOCK, 118, inputLength);
		Alphanumeric.InitBlock(_MF_WSBLOCK, 120, (byte)0x40, 100);
		Buffer.BlockCopy(_MF_LCDATA.inputTimestamp, _MF_LCDATA.inputTimestampIndex + 2, _MF_WSBLOCK, 120, inputLength);
		StoreHalfword(_MF_WSBLOCK, 220, pictureLength);
		Alphanumeric.InitBlock(_MF_WSBLOCK, 222, (byte)0x40, 100);
		Buffer.BlockCopy(_MF_LCDATA.pictureString, _MF_LCDATA.pictureStringIndex + 2, _MF_WSBLOCK, 222, pictureLength);
		// Absent time fields read as zero digits. INITIALIZE of the term table: each term's code is
		// a blank, its position "000" (the year's a binary 0), its lengths 0. No picture position
		// is a delimiter until 169_5 says so.
		Alphanumeric.InitBlock(dateFields, dateFieldsIndex, (byte)0xF0, 53);
		Alphanumeric.InitBlock(pictureTerms, pictureTermsIndex, (byte)0x40, 66);
		foreach (int term in new[] { 10, 18, 26, 34, 42, 48, 54, 60 }) {
			Display.Store32bitUE(0, pictureTerms, pictureTermsIndex + term + 1, 3);
			Alphanumeric.InitBlock(pictureTerms, pictureTermsIndex + term + 4, (byte)0, term < 42 ? 4 : 2);
		}
		Alphanumeric.InitBlock(pictureTerms, pictureTermsIndex + 4, (byte)0, 6);
		Alphanumeric.InitBlock(delimiterTable, delimiterTableIndex, (byte)0xD5, 257);
		StoreFullword(_MF_WSBLOCK, 322, 0);
		StoreHalfword(_MF_WSBLOCK, 342, 0);
		_MF_PERFORM_169_3(ref _MF_LCDATA);
	}

	/// <summary>
	/// The date terms give the Lilian day at WS 322: YYYY, or YY through the century window of
	/// CEESCEN; MM/ZM, MMM/Mmm or a month name, or RRRR/RRRZ; DD/ZD, or DDD for the day of the year.
	/// A picture without any date term gives day 0, so that the result is the seconds since
	/// midnight. Then the hour (made 24-hour by an AP term), minute and second are checked.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		byte yearKind = pictureTerms[pictureTermsIndex + 3];
		byte monthKind = pictureTerms[pictureTermsIndex + 10];
		byte dayKind = pictureTerms[pictureTermsIndex + 18];
		if (yearKind != 0x40 || monthKind != 0x40 || dayKind != 0x40) {
			// Only the Gregorian years are read; Y, YYY, ZYY and the era names are not.
			if (!IsYearTerm5(pictureTerms, pictureTermsIndex) && !IsYearTerm2(pictureTerms, pictureTermsIndex)
			 || dayKind == 0x40 || monthKind == 0x40 && !IsDayTerm3(pictureTerms, pictureTermsIndex)) {
				SetDateError(ref _MF_LCDATA, 1796);
				return;
			}
			int position = LoadHalfword(pictureTerms, pictureTermsIndex + 4);
			int adjustment = LoadHalfword(_MF_LITBLOCK, 6);
			if (Display.Load32bitTI(pictureTerms, pictureTermsIndex + 11, 3) < position) adjustment += LoadHalfword(pictureTerms, pictureTermsIndex + 16);
			if (Display.Load32bitTI(pictureTerms, pictureTermsIndex + 19, 3) < position) adjustment += LoadHalfword(pictureTerms, pictureTermsIndex + 24);
			if (Display.Load32bitTI(pictureTerms, pictureTermsIndex + 35, 3) < position) adjustment += LoadHalfword(pictureTerms, pictureTermsIndex + 40);
			int year = InputNumber(120 + position - adjustment - 1, LoadHalfword(pictureTerms, pictureTermsIndex + 6), false);
			if (year >= 0 && IsYearTerm2(pictureTerms, pictureTermsIndex)) {
				year = WindowYear(ref _MF_LCDATA, year);
			}
			int month = 1;
			if (monthKind != 0x40) {
				int offset = TermInputOffset(11);
				if (IsMonthTerm1(pictureTerms, pictureTermsIndex) || IsMonthTerm2(pictureTerms, pictureTermsIndex)) {
					month = InputNumber(offset, 2, IsMonthTerm2(pictureTerms, pictureTermsIndex));
				}
				else if (IsMonthTerm3(pictureTerms, pictureTermsIndex) || IsMonthTerm4(pictureTerms, pictureTermsIndex)) {
					month = RomanMonth(offset);
				}
				else {
					// MMM, Mmm and the names: a name's first three letters are its abbreviation.
					month = 0;
					for (int m = 1; m <= 12 && month == 0; m++) {
						if (UpperE(offset) == _MF_LITBLOCK[1797 + 3 * m] && UpperE(offset + 1) == _MF_LITBLOCK[1798 + 3 * m] && UpperE(offset + 2) == _MF_LITBLOCK[1799 + 3 * m]) {
							month = m;
						}
					}
				}
			}
			int dayOffset = TermInputOffset(19);
			int day = IsDayTerm3(pictureTerms, pictureTermsIndex) ? InputNumber(dayOffset, 3, false) : InputNumber(dayOffset, 2, IsDayTerm2(pictureTerms, pictureTermsIndex));
			if (year < 0 || month < 0 || day < 0) {
				SetDateError(ref _MF_LCDATA, 4);
				return;
			}
			if (year < 1582 || year > 9999) {
				SetDateError(ref _MF_LCDATA, 1790);
				return;
			}
			if (month < 1 || month > 12) {
				SetDateError(ref _MF_LCDATA, 1794);
				return;
			}
			DateTime date;
			if (IsDayTerm3(pictureTerms, pictureTermsIndex)) {
				if (day < 1 || day > (DateTime.IsLeapYear(year) ? 366 : 365)) {
					SetDateError(ref _MF_LCDATA, 1788);
					return;
				}
				date = new DateTime(year, 1, 1).AddDays(day - 1);
			}
			else {
				if (day < 1 || day > DateTime.DaysInMonth(year, month)) {
					SetDateError(ref _MF_LCDATA, 1788);
					return;
				}
				date = new DateTime(year, month, day);
			}
			int lilian = (int)(date - new DateTime(1582, 10, 14)).TotalDays;
			if (lilian < 1) {
				SetDateError(ref _MF_LCDATA, 1790);
				return;
			}
			StoreFullword(_MF_WSBLOCK, 322, lilian);
		}
		if (!Display.IsNumericUE(dateFields, dateFieldsIndex + 8, 6)) {
			return;
		}
		int hour = Display.Load32bitU(dateFields, dateFieldsIndex + 8, 2);
		if (pictureTerms[pictureTermsIndex + 60] != 0x40) {
			int meridian = TermInputOffset(61);
			if (hour < 1 || hour > 12) {
				SetDateError(ref _MF_LCDATA, 1786);
				return;
			}
			if (UpperE(meridian) == _MF_LITBLOCK[1884]) {
				hour = hour % 12 + 12;
			}
			else if (UpperE(meridian) == _MF_LITBLOCK[1885]) {
				hour = hour % 12;
			}
			else {
				SetDateError(ref _MF_LCDATA, 4);
				return;
			}
			Display.Store32bitUE(hour, dateFields, dateFieldsIndex + 8, 2);
		}
		if (hour > 23) {
			SetDateError(ref _MF_LCDATA, 1786);
		}
		else if (Display.Load32bitU(dateFields, dateFieldsIndex + 10, 2) > 59) {
			SetDateError(ref _MF_LCDATA, 1792);
		}
		else if (Display.Load32bitU(dateFields, dateFieldsIndex + 12, 2) > 59) {
			SetDateError(ref _MF_LCDATA, 1798);
		}
	}

	/// <summary>The message number at the literal offset, then 169_4's failure path.</summary>
	private void SetDateError(ref _MF_LCTYPE_1 _MF_LCDATA, int message) {
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, message, 2);
		_MF_PERFORM_169_4(ref _MF_LCDATA);
	}

	/// <summary>Where the term whose three-digit position is at termPositionOffset lies in the timestamp copy.</summary>
	private int TermInputOffset(int termPositionOffset) {
		ComputePositionAdjustment(termPositionOffset);
		return 120 + Display.Load32bitTI(pictureTerms, pictureTermsIndex + termPositionOffset, 3) - LoadHalfword(_MF_WSBLOCK, 348) - 1;
	}

	/// <summary>
	/// The EBCDIC digits at the offset, or -1 when one is not a digit; a zero-suppressed term may
	/// begin with blanks.
	/// </summary>
	private int InputNumber(int offset, int digits, bool suppressed) {
		int value = 0;
		for (int i = 0; i < digits; i++) {
			byte b = _MF_WSBLOCK[offset + i];
			if (suppressed && b == 0x40 && value == 0) {
				continue;
			}
			if (b < 0xF0 || b > 0xF9) {
				return -1;
			}
			value = value * 10 + (b - 0xF0);
		}
		return value;
	}

	/// <summary>An EBCDIC letter in upper case (lower-case letters lack the 0x40 bit).</summary>
	private byte UpperE(int offset) {
		return (byte)(_MF_WSBLOCK[offset] | 0x40);
	}

	/// <summary>The month whose Roman number (I to XII) stands at the offset, ended by a blank or after four characters; 0 if none.</summary>
	private int RomanMonth(int offset) {
		int length = 0;
		while (length < 4 && _MF_WSBLOCK[offset + length] != 0x40) {
			length++;
		}
		for (int m = 1; m <= 12; m++) {
			int entry = 1836 + 4 * (m - 1);
			int i = 0;
			while (i < length && UpperE(offset + i) == _MF_LITBLOCK[entry + i]) {
				i++;
			}
			if (i == length && length > 0 && (length == 4 || _MF_LITBLOCK[entry + length] == 0x40)) {
				return m;
			}
		}
		return 0;
	}

	/// <summary>
	/// A two-digit year falls in the 100-year window that CEESCEN set in MF-LE-EXTERNAL (+644 the
	/// year and +646 the century of its start); before any CEESCEN the window starts 80 years back.
	/// </summary>
	private int WindowYear(ref _MF_LCTYPE_1 _MF_LCDATA, int yy) {
		int start = DateTime.Now.Year - 80;
		if (_MF_LCDATA.leExternal[_MF_LCDATA.leExternalIndex + 642] != 0) {
			start = Display.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalIndex + 646, 2) * 100 + Display.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalIndex + 644, 2);
		}
		int year = start - start % 100 + yy;
		return year < start ? year + 100 : year;
	}
}
