using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEECBLDY's set-up (169_0), its last step (169_11) and its literal pool. The set-up copies the
/// date to WS 824 (80 bytes) and the picture to WS 984 (length) / 986, both in EBCDIC, and
/// initializes the term tables that 169_4 fills. The last step checks the date fields that the
/// term handlers left in DATE-FIELDS and gives the COBOL integer date: the days since
/// 31 December 1600.
/// </summary>
public partial class CEECBLDY
{
	static CEECBLDY()
	{
		byte[] lit = new byte[2358];
		int at = 0;
		// 0 CODESET length of the facility ID; 4 not used by these paragraphs
		at = Half(lit, Half(lit, at, 0), 3);
		at = Text(lit, at, "       ");
		// 11 day 00; 13 severity 3, also the length 3; 15 2508 CEE2EC, not a valid date; 17 'CEE'
		at = Text(lit, at, "00");
		at = Half(lit, at, 3);
		at = Half(lit, at, 2508);
		at = Text(lit, at, "CEE");
		// 20 2513 CEE2EH, outside 1 January 1601 to 31 December 9999; 22 2517 CEE2EL, month not
		// valid; 24 2507 CEE2EB, the date is longer than 80 characters; 26 not used
		at = Half(lit, at, 2513);
		at = Half(lit, at, 2517);
		at = Half(lit, at, 2507);
		at = Text(lit, at, "  ");
		// 28 2520 CEE2EO, a name or numeral that the picture wants is not there; 30 day 000
		at = Half(lit, at, 2520);
		at = Text(lit, at, "000");
		// 33 and 35 the positions an absent term takes while the terms are ranked (999), 38 and 40
		// the zero positions they get back; 38 is also the zero message number
		at = Half(lit, at, 999);
		at = Text(lit, at, "999");
		at = Half(lit, at, 0);
		at = Text(lit, at, "000");
		// 43 the picture terms, each followed by its length where that length is first needed
		at = Text(lit, at, "ZYY");
		at = Text(lit, at, "ZM");
		at = Half(lit, at, 2);
		at = Text(lit, at, "ZD");
		at = Text(lit, at, "ZH");
		at = Text(lit, at, "YYYY");
		at = Half(lit, at, 4);
		at = Text(lit, at, "YYY");
		at = Text(lit, at, "YY");
		at = Half(lit, at, 1);
		// 67 the month-name terms from 20 to 4 characters
		at = NameTerms(lit, at, 'M', true);
		at = Text(lit, at, "MMM");
		at = Text(lit, at, "Mmm");
		at = Text(lit, at, "MM");
		at = Text(lit, at, "MI");
		at = Text(lit, at, "RRRR");
		at = Text(lit, at, "RRRZ");
		at = Text(lit, at, "DDD");
		at = Text(lit, at, "DD");
		// 938 the weekday-name terms; they reuse the month names' lengths
		at = NameTerms(lit, at, 'W', false);
		at = Text(lit, at, "WWW");
		at = Text(lit, at, "Www");
		// 1760 the era names written between shift-out and shift-in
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
		// 1797 the delimiter flag; 1798 2518 CEE2EM, the picture holds no term; 1800 not used by
		// these paragraphs; 1901 the result of a failed call; 1905 the all-zero feedback code
		at = Text(lit, at, "Y");
		at = Half(lit, at, 2518);
		at = Text(lit, at, new string(' ', 101));
		at += 5;
		// 1906 WS 16, the weekday names (Monday first); 2046 WS 296, the month names
		foreach (string name in new[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday",
			"January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" })
		{
			at = Text(lit, at, name.PadRight(20));
		}
		// 2286 WS 776, the Roman month numbers; 2334 WS 1104, the days of each month
		at = Text(lit, at, "I   II  III IV  V   VI  VII VIIIIX  X   XI  XII ");
		Text(lit, at, "312831303130313130313031");
		_MF_LITBLOCK = lit;
	}

	private static int Half(byte[] lit, int at, int value)
	{
		StoreBinary2(value, lit, at);
		return at + 2;
	}

	private static int Text(byte[] lit, int at, string text)
	{
		Helper.MoveStringToAlphaE(lit, at, text.Length, text, null);
		return at + text.Length;
	}

	/// <summary>
	/// The name terms of 20 down to 4 characters, as 169_4 reads them: XXX..X and Xxx..x, the
	/// length literal (month names only; 4 uses the one at 58), then XXX..Z and Xxx..z.
	/// </summary>
	private static int NameTerms(byte[] lit, int at, char letter, bool lengths)
	{
		for (int length = 20; length >= 4; length--)
		{
			string lower = new string(char.ToLowerInvariant(letter), length - 2);
			at = Text(lit, at, new string(letter, length));
			at = Text(lit, at, letter + lower + char.ToLowerInvariant(letter));
			if (lengths && length > 4)
			{
				at = Half(lit, at, length);
			}
			at = Text(lit, at, new string(letter, length - 1) + "Z");
			at = Text(lit, at, letter + lower + "z");
		}
		return at;
	}

	/// <summary>
	/// Finds whether the caller is an ASCII program (CGPIINFO answers 3), clears the feedback code
	/// and copies the date and the picture into working storage; an ASCII caller's texts are
	/// turned into EBCDIC in place first (169_2 turns them back). Then the term tables are
	/// initialized and the date loses its leading blanks (169_3).
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR = this._MF_WSBLOCK;
		this.parentAscii = 0;
		this.spareCounter = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)this.spareCounter, query, 0);
		this.returnCode = ((CGPIINFO)(this._MF_CIPTR_4 ?? (this._MF_CIPTR_4 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		this.spareCounter = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (this.spareCounter == 3) {
			this.parentAscii = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		int inputLength = LoadBinary2(_MF_LCDATA.inputDate, _MF_LCDATA.inputDateOffset);
		int pictureLength = LoadBinary2(_MF_LCDATA.picture, _MF_LCDATA.pictureOffset);
		if (parentisascii_000075B3()) {
			this.codesetFunction = 1;
			StoreBinary2(0, _MF_WSPTR, 1144);
			StoreBinary2(inputLength, _MF_WSPTR, 1146);
			this.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_5 ?? (this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.codesetFunction, new Reference(_MF_WSPTR, 1144, 4, 168345603), new Reference(_MF_LCDATA.inputDate, _MF_LCDATA.inputDateOffset + 2, 100, -1207959552));
			this.codesetFunction = 1;
			StoreBinary2(pictureLength, _MF_WSPTR, 1146);
			this.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(this._MF_CIPTR_6 ?? (this._MF_CIPTR_6 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.codesetFunction, new Reference(_MF_WSPTR, 1144, 4, 168345603), new Reference(_MF_LCDATA.picture, _MF_LCDATA.pictureOffset + 2, 100, -1207959552));
		}
		if (pictureLength < 1 || pictureLength > 100) {
			SetFeedback(ref _MF_LCDATA, 1798);
			return;
		}
		if (inputLength > 80) {
			SetFeedback(ref _MF_LCDATA, 24);
			return;
		}
		Alphanumeric.InitBlock(_MF_WSPTR, 824, (byte)64, 80);
		Buffer.BlockCopy(_MF_LCDATA.inputDate, _MF_LCDATA.inputDateOffset + 2, _MF_WSPTR, 824, Math.Max(inputLength, 0));
		StoreBinary2(pictureLength, _MF_WSPTR, 984);
		Alphanumeric.InitBlock(_MF_WSPTR, 986, (byte)64, 100);
		Buffer.BlockCopy(_MF_LCDATA.picture, _MF_LCDATA.pictureOffset + 2, _MF_WSPTR, 986, pictureLength);
		// INITIALIZE of the term table: each term's code is a blank, its position "000" (the
		// year's a binary 0), its lengths 0. The delimiter table counts the picture's positions.
		Alphanumeric.InitBlock(this.pi, this.pj, (byte)64, 66);
		foreach (int term in new[] { 10, 18, 26, 34, 42, 48, 54, 60 }) {
			Alphanumeric.CopyBlock(this.pi, this.pj + term + 1, _MF_LITBLOCK, 40, 3);
			Alphanumeric.InitBlock(this.pi, this.pj + term + 4, (byte)0, term < 42 ? 4 : 2);
		}
		Alphanumeric.InitBlock(this.pi, this.pj + 4, (byte)0, 6);
		Alphanumeric.InitBlock(this.pk, this.pl, (byte)213, 257);
		PackedDecimal.Store32bitU(pictureLength, this.pk, this.pl, 3);
		// Before any CEESCEN the century window starts 80 years back, as CEESCEN would set it.
		if (_MF_LCDATA.leExternal[_MF_LCDATA.leExternalOffset + 642] == 0) {
			int start = DateTime.Now.Year - 80;
			Display.Store32bitUE(80, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 642, 2);
			Display.Store32bitUE(start % 100, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 644, 2);
			Display.Store32bitUE(start / 100, _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 646, 2);
		}
		this.fourDigitYear = 0;
		this.leadingSpaces = 0;
		this._MF_PERFORM_169_3(ref _MF_LCDATA);
	}

	/// <summary>
	/// The COBOL integer date of the fields in DATE-FIELDS (0 YYYY, 4 MM, 6 DD, 22 DDD): a year
	/// and either a month and a day or a day of the year, 1 January 1601 to 31 December 9999. A
	/// condition that a term handler set is left as it is.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR = this._MF_WSBLOCK;
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1905, 12, 1) != 0) {
			return;
		}
		bool dayOfYear = this.DDD_0000459E(this.pi, this.pj);
		if (this.pi[this.pj + 3] == 64 || this.pi[this.pj + 18] == 64 || !dayOfYear && this.pi[this.pj + 10] == 64) {
			SetFeedback(ref _MF_LCDATA, 1798);
			return;
		}
		if (!Display.IsNumericUE(this.pg, this.ph, 4) || !(dayOfYear ? Display.IsNumericUE(this.pg, this.ph + 22, 3) : Display.IsNumericUE(this.pg, this.ph + 4, 4))) {
			SetFeedback(ref _MF_LCDATA, 28);
			return;
		}
		int year = Display.Load32bitU(this.pg, this.ph, 4);
		if (year < 1601) {
			SetFeedback(ref _MF_LCDATA, 20);
			return;
		}
		bool leap = year % 4 == 0 && (year % 100 != 0 || year % 400 == 0);
		DateTime date;
		if (dayOfYear) {
			int day = Display.Load32bitU(this.pg, this.ph + 22, 3);
			if (day < 1 || day > (leap ? 366 : 365)) {
				SetFeedback(ref _MF_LCDATA, 15);
				return;
			}
			date = new DateTime(year, 1, 1).AddDays(day - 1);
		}
		else {
			int month = Display.Load32bitU(this.pg, this.ph + 4, 2);
			if (month < 1 || month > 12) {
				SetFeedback(ref _MF_LCDATA, 22);
				return;
			}
			// The days of the month from the table at WS 1104; February has 29 in a leap year.
			int day = Display.Load32bitU(this.pg, this.ph + 6, 2);
			int monthDays = Display.Load32bitU(_MF_WSPTR, 1104 + (month - 1) * 2, 2) + (month == 2 && leap ? 1 : 0);
			if (day < 1 || day > monthDays) {
				SetFeedback(ref _MF_LCDATA, 15);
				return;
			}
			date = new DateTime(year, month, day);
		}
		int days = (int)(date - new DateTime(1600, 12, 31)).TotalDays;
		_MF_LCDATA.result[_MF_LCDATA.resultOffset] = (byte)(days >> 24);
		_MF_LCDATA.result[_MF_LCDATA.resultOffset + 1] = (byte)(days >> 16);
		_MF_LCDATA.result[_MF_LCDATA.resultOffset + 2] = (byte)(days >> 8);
		_MF_LCDATA.result[_MF_LCDATA.resultOffset + 3] = (byte)days;
	}

	/// <summary>Severity 3, the message number at the literal offset, facility CEE.</summary>
	private void SetFeedback(ref _MF_LCTYPE_1 _MF_LCDATA, int message) {
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
		Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, message, 2);
		Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
		_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
	}
}
