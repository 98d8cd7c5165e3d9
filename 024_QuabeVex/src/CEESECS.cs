/*
 * Turns a text value into a count of seconds, steered by a picture string, and reports status
 * through a 12-byte feedback area and an int return code. _CEESECS binds the caller's references
 * into a per-call struct, attaches the shared external blocks DATE-FIELDS, PICTURE-TERMS and
 * DELIMITER-TABLE, and hands control to 169_13. After 169_0, 169_1 and 169_5 scan the picture one
 * character at a time, record each recognised term's kind, position and length in PICTURE-TERMS,
 * and flag unmatched positions in DELIMITER-TABLE. 169_6 to 169_9 copy the digits each term points
 * at, from the text at working-storage offset 120, into DATE-FIELDS, and 169_11 sums them into
 * seconds. Failures go through 169_4, which writes the feedback area and zeroes the result; later
 * steps test that area to decide whether to continue. On the way out, 169_2 runs CODESET over the
 * feedback bytes and both inputs when the parent flag is set, and clears a substituted feedback
 * reference.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

[CallableAttribute]
[CharsetAttribute("ASCII")]
[SettingsAttribute(0x00000000, 0x00004ca4, 0x00000000)]
public partial class CEESECS : QuabeVex.COBOL.Program.IObjectControl {

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
		get { return _MF_control; }
		set { _MF_control = value; }
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private QuabeVex.COBOL.Program.ObjectControl _MF_control;

	#region Working-Storage
	private ushort reservedHalfword;
	/// <summary>
	/// Passed by ref to every CODESET call and reset to zero before each one, so each conversion
	/// starts from the same flag value.
	/// </summary>
	private byte codesetFlag;
	/// <summary>
	/// Only the value 1 makes ParentIsAscii true and so enables the conversions in 169_2; the
	/// first-time setup sets it to 0.
	/// </summary>
	private byte parentIsAsciiFlag;
	/// <summary>
	/// 169_6 writes both hour positions as picture positions shifted by the running adjustment,
	/// then uses each minus one as a subscript into DELIMITER-TABLE.
	/// </summary>
	private int hourFollowingPosition;
	private int hourPrecedingPosition;
	/// <summary>
	/// Value that _CEESECS returns: zero after first-time setup, and the result of the last CODESET
	/// call whenever 169_2 runs its conversions.
	/// </summary>
	internal int returnCode;
	/// <summary>
	/// This pair and the two below are re-bound on every call by _MF_INITDAT_000000A9 to named
	/// external blocks, so their bytes are shared with any other program that attaches the same
	/// names.
	/// </summary>
	public byte[] dateFields;
	public int dateFieldsIndex;
	public byte[] pictureTerms;
	public int pictureTermsIndex;
	public byte[] delimiterTable;
	public int delimiterTableIndex;
	#endregion

	#region Local-Storage

	/// <summary>
	/// Program handles are loaded on first use and kept for later calls; the first three hold the
	/// CODESET program that 169_2 invokes.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;

	/// <summary>
	/// Zero until the first call's setup has run; _MF_CANCEL puts it back to zero so the next call
	/// repeats that setup.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	/// <summary>
	/// Working-storage layout by offset: text length at 118 and up to 100 bytes of text at 120,
	/// picture length at 220 and picture bytes from 222, a fullword at 322 scaled by days in
	/// 169_11, scan position at 338, leading-blank count at 342, position adjustment at 348, and
	/// the CODESET length fullword at 352.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	/// <summary>
	/// Literal pool addressed only by byte offset; every copy and compare against a constant reads
	/// from it.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;
	#endregion

	#region Parameter-Reference declarations
	/// <summary>
	/// Per-call view of the caller's arguments, each held as an array plus a start index;
	/// outputSeconds is copied in on entry and copied back after a normal exit.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 {
		public byte[] leExternal;
		public int leExternalIndex;
		public byte[] inputTimestamp;
		public int inputTimestampIndex;
		public byte[] pictureString;
		public int pictureStringIndex;
		public double outputSeconds;
		/// <summary>
		/// Feedback area reference; when the caller gives none, 169_13 points it at the start of
		/// _MF_WSBLOCK and 169_2 clears it again.
		/// </summary>
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
		/// <summary>
		/// Set by 169_3 to the text length minus the accumulated leading-blank count.
		/// </summary>
		public short trimmedLength;
	}
	#endregion

	#region Name-term literal tables
	/// <summary>
	/// Each row holds four ints: two pool offsets of alternative literals, their shared length, and
	/// the pool offset of the two-byte length value to store. Rows come in pairs of equal length,
	/// ordered from 20 bytes down to 4, so StoreNameTerm takes the longest literal that matches.
	/// </summary>
	private static readonly int[] MonthNameLiterals = new int[] {
		41, 61, 20, 81,
		83, 103, 20, 81,
		123, 142, 19, 161,
		163, 182, 19, 161,
		201, 219, 18, 237,
		239, 257, 18, 237,
		275, 292, 17, 309,
		311, 328, 17, 309,
		345, 361, 16, 377,
		379, 395, 16, 377,
		411, 426, 15, 441,
		443, 458, 15, 441,
		473, 487, 14, 501,
		503, 517, 14, 501,
		531, 544, 13, 557,
		559, 572, 13, 557,
		585, 597, 12, 609,
		611, 623, 12, 609,
		635, 646, 11, 657,
		659, 670, 11, 657,
		681, 691, 10, 701,
		703, 713, 10, 701,
		723, 732, 9, 741,
		743, 752, 9, 741,
		761, 769, 8, 777,
		779, 787, 8, 777,
		795, 802, 7, 809,
		811, 818, 7, 809,
		825, 831, 6, 837,
		839, 845, 6, 837,
		851, 856, 5, 861,
		863, 868, 5, 861,
		873, 877, 4, 34,
		881, 885, 4, 34
	};

	/// <summary>
	/// Same row layout and longest-first order as the month table; the length and length-literal
	/// columns repeat the month table's values, while the name literals sit at their own pool
	/// offsets.
	/// </summary>
	private static readonly int[] WeekdayNameLiterals = new int[] {
		912, 932, 20, 81,
		952, 972, 20, 81,
		992, 1011, 19, 161,
		1030, 1049, 19, 161,
		1068, 1086, 18, 237,
		1104, 1122, 18, 237,
		1140, 1157, 17, 309,
		1174, 1191, 17, 309,
		1208, 1224, 16, 377,
		1240, 1256, 16, 377,
		1272, 1287, 15, 441,
		1302, 1317, 15, 441,
		1332, 1346, 14, 501,
		1360, 1374, 14, 501,
		1388, 1401, 13, 557,
		1414, 1427, 13, 557,
		1440, 1452, 12, 609,
		1464, 1476, 12, 609,
		1488, 1499, 11, 657,
		1510, 1521, 11, 657,
		1532, 1542, 10, 701,
		1552, 1562, 10, 701,
		1572, 1581, 9, 741,
		1590, 1599, 9, 741,
		1608, 1616, 8, 777,
		1624, 1632, 8, 777,
		1640, 1647, 7, 809,
		1654, 1661, 7, 809,
		1668, 1674, 6, 837,
		1680, 1686, 6, 837,
		1692, 1697, 5, 861,
		1702, 1707, 5, 861,
		1712, 1716, 4, 34,
		1720, 1724, 4, 34
	};
	#endregion


	/// <summary>
	/// Reads a big-endian signed 16-bit value, sign-extending only the first byte: bytes 0xFF 0xFE
	/// give (-1 &lt;&lt; 8) + 254 = -2.
	/// </summary>
	private static int LoadHalfword(byte[] data, int offset) {
		return ((sbyte)data[offset] << 8) + data[offset + 1];
	}

	/// <summary>
	/// Writes the low 16 bits, most significant byte first; higher bits are dropped, so 70000 is
	/// stored as 4464.
	/// </summary>
	private static void StoreHalfword(byte[] data, int offset, int value) {
		data[offset + 1] = (byte)value;
		data[offset] = (byte)(value >> 8);
	}

	/// <summary>
	/// Same big-endian rule over four bytes, sign-extending only the first byte, so results span
	/// the full int range.
	/// </summary>
	private static int LoadFullword(byte[] data, int offset) {
		return (((((sbyte)data[offset] << 8) + data[offset + 1]) << 8) + data[offset + 2] << 8) + data[offset + 3];
	}

	private static void StoreFullword(byte[] data, int offset, int value) {
		data[offset + 3] = (byte)value;
		data[offset + 2] = (byte)(value >> 8);
		data[offset + 1] = (byte)(value >> 16);
		data[offset] = (byte)(value >> 24);
	}


	/// <summary>
	/// Runs on every exit from 169_13, whether or not the picture was scanned, so the conversions
	/// and the feedback reset happen even after a failure.
	/// </summary>
	[SpecialName]
	private
	void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		if (ParentIsAscii()) {
			codesetFlag = (byte)0;
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK
				,352
				,_MF_LITBLOCK
				,0
				,4);
			if (_MF_CIPTR_1 == null) {
				_MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
			}
			// Converts the three feedback bytes at FC+5; returnCode is overwritten by each of the
			// three calls, so the last one decides what _CEESECS returns.
			returnCode =
				((QuabeVex.COBOL.FileHandler.CODESET)_MF_CIPTR_1)._CODESET(
					ref codesetFlag
				,new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 352, 4, 168345603)
				,new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552)
				);
			codesetFlag = (byte)0;
			// Each input string carries a 2-byte length ahead of up to 100 data bytes; that
			// length, widened to a fullword at 352, tells CODESET how many bytes to convert.
			StoreFullword(_MF_WSBLOCK, 352, LoadHalfword(_MF_LCDATA.inputTimestamp, _MF_LCDATA.inputTimestampIndex));
			if (_MF_CIPTR_2 == null) {
				_MF_CIPTR_2 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
			}
			returnCode =
				((QuabeVex.COBOL.FileHandler.CODESET)_MF_CIPTR_2)._CODESET(
					ref codesetFlag
				,new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 352, 4, 168345603)
				,new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.inputTimestamp, _MF_LCDATA.inputTimestampIndex + 2, 100, -1207959552)
				);
			codesetFlag = (byte)0;
			StoreFullword(_MF_WSBLOCK, 352, LoadHalfword(_MF_LCDATA.pictureString, _MF_LCDATA.pictureStringIndex));
			if (_MF_CIPTR_3 == null) {
				_MF_CIPTR_3 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
			}
			returnCode =
				((QuabeVex.COBOL.FileHandler.CODESET)_MF_CIPTR_3)._CODESET(
					ref codesetFlag
				,new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 352, 4, 168345603)
				,new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.pictureString, _MF_LCDATA.pictureStringIndex + 2, 100, -1207959552)
				);
		}
		// Undoes the substitution made in 169_13 when the caller supplied no feedback area, so the
		// struct no longer points into working storage.
		if (QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(_MF_WSBLOCK,0,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC) == true) {
			_MF_LCDATA._MF_LINK_FC = null;}
	}	//_MF_PERFORM_169_2_EX.


	/// <summary>
	/// Sums four DATE-FIELDS entries and the fullword at 322 into seconds. With 13 at +8, 05 at
	/// +10, 30 at +12, 250 at +14 and N at 322, the result is N*86400 + 46800 + 300 + 30 + 0.25 =
	/// N*86400 + 47130.25.
	/// </summary>
	[SpecialName]
	private
	void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		if (QuabeVex.COBOL.Program.Display.IsNumericUE(dateFields, dateFieldsIndex + 14, 3)
		 && QuabeVex.COBOL.Program.Display.IsNumericUE(dateFields, dateFieldsIndex + 12, 2)
		 && QuabeVex.COBOL.Program.Display.IsNumericUE(dateFields, dateFieldsIndex + 10, 2)
		 && QuabeVex.COBOL.Program.Display.IsNumericUE(dateFields, dateFieldsIndex + 8, 2)) {
			_MF_LCDATA.outputSeconds = QuabeVex.COBOL.Program.Display.Load32bitU(dateFields, dateFieldsIndex + 14, 3) / 1000d
				+ QuabeVex.COBOL.Program.Display.Load32bitU(dateFields, dateFieldsIndex + 12, 2)
				+ QuabeVex.COBOL.Program.Display.Load32bitU(dateFields, dateFieldsIndex + 10, 2) * 60d
				+ QuabeVex.COBOL.Program.Display.Load32bitU(dateFields, dateFieldsIndex + 8, 2) * 60d * 60d
				+ LoadFullword(_MF_WSBLOCK, 322) * 60d * 60d * 24d;
		}
		else {
			// A non-numeric field is a failure: the two-byte code at pool offset 4 goes to FC+2,
			// and 169_4 builds the rest of the feedback.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC
				,_MF_LCDATA._MF_LNKO_FC + 2
				,_MF_LITBLOCK
				,4
				,2);
			_MF_PERFORM_169_4(ref _MF_LCDATA);	//Call-S.
		}
	}
	//_MF_PERFORM_169_11_EX.



	private void ComputePositionAdjustment(int termPositionOffset) {
		// Computes the shift between a picture position and the matching text position: starting
		// from a pool literal, it adds the extra halfword held six bytes past the kind byte of the
		// terms at 10, 18 and 34, for each of those terms whose position is earlier than the given
		// one.
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		int termPosition = QuabeVex.COBOL.Program.Display.Load32bitTI(pictureTerms, pictureTermsIndex + termPositionOffset, 3);

		// The adjustment at 348 restarts from the pool literal at offset 6 on every call, so
		// nothing carries over from a previous term.
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK
			,348
			,_MF_LITBLOCK
			,6
			,2);
		// The test is strictly less than, so a term never counts its own extra halfword.
		if (QuabeVex.COBOL.Program.Display.Load32bitTI(pictureTerms, pictureTermsIndex + 11, 3) < termPosition) {
			StoreHalfword(_MF_WSBLOCK, 348, LoadHalfword(_MF_WSBLOCK, 348) + LoadHalfword(pictureTerms, pictureTermsIndex + 16));
		}
		if (QuabeVex.COBOL.Program.Display.Load32bitTI(pictureTerms, pictureTermsIndex + 19, 3) < termPosition) {
			StoreHalfword(_MF_WSBLOCK, 348, LoadHalfword(_MF_WSBLOCK, 348) + LoadHalfword(pictureTerms, pictureTermsIndex + 24));
		}
		if (QuabeVex.COBOL.Program.Display.Load32bitTI(pictureTerms, pictureTermsIndex + 35, 3) < termPosition) {
			StoreHalfword(_MF_WSBLOCK, 348, LoadHalfword(_MF_WSBLOCK, 348) + LoadHalfword(pictureTerms, pictureTermsIndex + 40));
		}
	}


	/// <summary>
	/// Copies one numeric term from the text into DATE-FIELDS, using the term's 3-digit position in
	/// PICTURE-TERMS, shifted by ComputePositionAdjustment, to find the digits.
	/// </summary>
	private void StoreTimeField(int termPositionOffset, int fieldOffset, int digits) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		// Position zero means the picture had no such term, so the DATE-FIELDS entry keeps
		// whatever it held before.
		if (QuabeVex.COBOL.Program.Display.Load32bitTI(pictureTerms, pictureTermsIndex + termPositionOffset, 3) == 0) {
			return;
		}
		ComputePositionAdjustment(termPositionOffset);
		// Picture position p maps to text offset 120 + p - adjustment - 1; for example, p = 7 with
		// an adjustment of 1 reads from offset 125.
		int inputOffset = 120
			+ QuabeVex.COBOL.Program.Display.Load32bitTI(pictureTerms, pictureTermsIndex + termPositionOffset, 3)
			- LoadHalfword(_MF_WSBLOCK, 348) - 1;
		QuabeVex.COBOL.Program.BigDecimal.StoreDisplayUE(QuabeVex.COBOL.Program.BigDecimal.NumValE(_MF_WSBLOCK, inputOffset, digits, _MF_LITBLOCK, 8)
			,dateFields
			,dateFieldsIndex + fieldOffset
			,digits
			,0);
	}


	[SpecialName]
	private
	void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// The term at 54 feeds the 3-digit entry at DATE-FIELDS+14, which 169_11 divides by 1000.
		StoreTimeField(55, 14, 3);
	}
	//_MF_PERFORM_169_9_EX.


	[SpecialName]
	private
	void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// The term at 48 feeds the 2-digit entry at DATE-FIELDS+12, which 169_11 adds unscaled.
		StoreTimeField(49, 12, 2);
	}
	//_MF_PERFORM_169_8_EX.


	[SpecialName]
	private
	void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// The term at 42 feeds the 2-digit entry at DATE-FIELDS+10, which 169_11 multiplies by 60.
		StoreTimeField(43, 10, 2);
	}
	//_MF_PERFORM_169_7_EX.


	[SpecialName]
	private
	void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// Fills the 2-digit entry at DATE-FIELDS+8 from the term at 34. Unlike StoreTimeField, it
		// can accept a single character when the term is bounded by delimiter positions.
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		int hourPosition = QuabeVex.COBOL.Program.Display.Load32bitTI(pictureTerms, pictureTermsIndex + 35, 3);
		if (hourPosition == 0) {
			return;
		}
		ComputePositionAdjustment(35);
		int hourLength = LoadHalfword(pictureTerms, pictureTermsIndex + 38);
		int adjustment = LoadHalfword(_MF_WSBLOCK, 348);
		// With an adjustment of 0, a term at position 5 and length 2, the following position is 7
		// and the preceding one is 4; each is then checked at subscript value minus one.
		hourFollowingPosition = adjustment + hourLength + hourPosition;
		hourPrecedingPosition = adjustment + hourPosition - 1;

		// Three ways to count as delimited: the position field equals the pool literal at 11 and
		// the following position is flagged; both neighbours are flagged; or the preceding
		// position is flagged and the term reaches the picture length at 220. The non-zero checks
		// keep the preceding subscript from becoming -1, which would throw.
		bool delimited =
			(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(pictureTerms, pictureTermsIndex + 35, _MF_LITBLOCK, 11, 3) == 0
				&& IsDelimiterFlagged(delimiterTable, delimiterTableIndex, hourFollowingPosition - 1))
			|| (hourPrecedingPosition != 0
				&& IsDelimiterFlagged(delimiterTable, delimiterTableIndex, hourPrecedingPosition - 1)
				&& IsDelimiterFlagged(delimiterTable, delimiterTableIndex, hourFollowingPosition - 1))
			|| (hourPrecedingPosition != 0
				&& IsDelimiterFlagged(delimiterTable, delimiterTableIndex, hourPrecedingPosition - 1)
				&& hourPosition + hourLength >= LoadHalfword(_MF_WSBLOCK, 220));

		int inputOffset = 120 + hourPosition - adjustment - 1;
		// A delimited hour whose two text bytes are not both digits is taken as one character:
		// that byte goes to DATE-FIELDS+9 and a pool byte fills DATE-FIELDS+8.
		if (delimited && !QuabeVex.COBOL.Program.Display.IsNumericAlphaE(_MF_WSBLOCK, inputOffset, 2)) {
			dateFields[dateFieldsIndex + 8 + 1] = _MF_WSBLOCK[inputOffset];
			System.Buffer.BlockCopy(_MF_LITBLOCK,14,dateFields,dateFieldsIndex + 8,1);
			// Stores the same pool literal that 169_1 uses to seed the scan position as the hour
			// term's extra halfword, which ComputePositionAdjustment then adds for every term that
			// comes after the hour.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(pictureTerms
				,pictureTermsIndex + 40
				,_MF_LITBLOCK
				,15
				,2);
		}
		else {
			// Otherwise both bytes are parsed as a number and stored as two unsigned display
			// digits.
			QuabeVex.COBOL.Program.BigDecimal.StoreDisplayUE(QuabeVex.COBOL.Program.BigDecimal.NumValE(_MF_WSBLOCK, inputOffset, 2, _MF_LITBLOCK, 8)
				,dateFields
				,dateFieldsIndex + 8
				,2
				,0);
		}
	}
	//_MF_PERFORM_169_6_EX.


	private void FlagPicturePosition(byte flag) {
		// DELIMITER-TABLE is 257 bytes: two leading bytes and then one flag for each picture
		// position from 1 to 255. Position p lands at +2+(p-1), and any position outside that
		// range throws.
		int subscript = LoadHalfword(_MF_WSBLOCK, 338) - 1;
		if (subscript >= 255 || subscript < 0)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		delimiterTable[delimiterTableIndex + 2 + subscript] = flag;
	}


	/// <summary>
	/// Compares the picture bytes at the zero-based offset from 222 against a pool literal of the
	/// same length.
	/// </summary>
	private bool PictureMatchesAt(int pictureOffset, int literalOffset, int length) {
		return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlphaE(_MF_WSBLOCK
			,222 + pictureOffset
			,_MF_LITBLOCK
			,literalOffset
			,length
			,length) == 0;
	}


	/// <summary>
	/// Uses the current 1-based scan position, converted to a zero-based offset.
	/// </summary>
	private bool PictureMatches(int literalOffset, int length) {
		return PictureMatchesAt(LoadHalfword(_MF_WSBLOCK, 338) - 1, literalOffset, length);
	}


	/// <summary>
	/// The year slot at PICTURE-TERMS+3 differs from the others: its position at +4 is a raw copy
	/// of the binary halfword at 338 rather than three display digits. The advance is the matched
	/// length minus one, because the loop in 169_1 adds the final 1.
	/// </summary>
	private void StoreYearTerm(byte kind, int lengthLiteral, int advance) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

		pictureTerms[pictureTermsIndex + 3] = kind;
		System.Buffer.BlockCopy(_MF_WSBLOCK,338,pictureTerms,pictureTermsIndex + 4,2);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(pictureTerms
			,pictureTermsIndex + 6
			,_MF_LITBLOCK
			,lengthLiteral
			,2);
		StoreHalfword(_MF_WSBLOCK, 338, LoadHalfword(_MF_WSBLOCK, 338) + advance);
	}


	/// <summary>
	/// Each term slot holds a kind byte at termOffset, a 3-digit position at +1 and a two-byte
	/// length literal at +4; only the last three digits of the position fit, hence the modulo.
	/// </summary>
	private void StorePictureTerm(int termOffset, byte kind, int lengthLiteral, int advance) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		int position = LoadHalfword(_MF_WSBLOCK, 338);

		pictureTerms[pictureTermsIndex + termOffset] = kind;
		QuabeVex.COBOL.Program.Display.Store32bitTIE(position % 1000
			,pictureTerms
			,pictureTermsIndex + termOffset + 1
			,3);
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(pictureTerms
			,pictureTermsIndex + termOffset + 4
			,_MF_LITBLOCK
			,lengthLiteral
			,2);
		StoreHalfword(_MF_WSBLOCK, 338, position + advance);
	}


	/// <summary>
	/// Scans the rows in order and stores the first match. Even row pairs give firstKind and odd
	/// ones give secondKind. For example, the month row at index 20 (row/4 = 5, odd) matches 18
	/// bytes, stores secondKind and advances 17.
	/// </summary>
	private bool StoreNameTerm(int[] literals, int termOffset, byte firstKind, byte secondKind) {
		for (int row = 0; row < literals.Length; row += 4) {
			int length = literals[row + 2];
			if (PictureMatches(literals[row], length) || PictureMatches(literals[row + 1], length)) {
				StorePictureTerm(termOffset, (row / 4) % 2 == 0 ? firstKind : secondKind, literals[row + 3], length - 1);
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// Classifies the picture character at the current scan position by its byte value, tries the
	/// literals for that byte, and records the matching term or marks the position as a delimiter.
	/// </summary>
	[SpecialName]
	private
	void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		// Each visited position is first marked 0xD5 and becomes 0xE8 only when nothing matches,
		// so IsDelimiterFlagged finds 0xE8 at the visited positions that matched no term.
		FlagPicturePosition(0xD5);
		byte pictureChar = _MF_WSBLOCK[222 + LoadHalfword(_MF_WSBLOCK, 338) - 1];

		// Most branches test longer literals before shorter ones, so a longer run is taken before
		// its prefix.
		if (pictureChar == 0xE9) {
			if (PictureMatches(17, 3)) StoreYearTerm(0xF4, 20, 2);
			else if (PictureMatches(22, 2)) StorePictureTerm(10, 0xF2, 24, 1);
			else if (PictureMatches(26, 2)) StorePictureTerm(18, 0xF2, 24, 1);
			else if (PictureMatches(28, 2)) StorePictureTerm(34, 0xF2, 24, 1);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xE8) {
			// Each match advances by its length minus one; for example, a four-byte match adds 3
			// to the position at 338, and the loop in 169_1 adds the last 1.
			if (PictureMatches(30, 4)) StoreYearTerm(0xF5, 34, 3);
			else if (PictureMatches(36, 3)) StoreYearTerm(0xF3, 20, 2);
			else if (PictureMatches(39, 2)) StoreYearTerm(0xF2, 24, 1);
			else if (_MF_WSBLOCK[222 + LoadHalfword(_MF_WSBLOCK, 338) - 1] == 0xE8) StoreYearTerm(0xF1, 15, 0);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xD4) {
			// The name tables are tried first, so a spelled-out name wins over the shorter
			// patterns below.
			if (StoreNameTerm(MonthNameLiterals, 10, 0xF7, 0xC2)) { }
			else if (PictureMatches(889, 3)) StorePictureTerm(10, 0xF5, 20, 2);
			else if (PictureMatches(892, 3)) StorePictureTerm(10, 0xF6, 20, 2);
			else if (PictureMatches(895, 2)) StorePictureTerm(10, 0xF1, 24, 1);
			else if (PictureMatches(897, 2)) StorePictureTerm(42, 0xF1, 24, 1);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xD9) {
			if (PictureMatches(899, 4)) StorePictureTerm(10, 0xF3, 34, 3);
			else if (PictureMatches(903, 4)) StorePictureTerm(10, 0xF4, 34, 3);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xC4) {
			if (PictureMatches(907, 3)) StorePictureTerm(18, 0xF3, 20, 2);
			else if (PictureMatches(910, 2)) StorePictureTerm(18, 0xF1, 24, 1);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xE6) {
			if (StoreNameTerm(WeekdayNameLiterals, 26, 0xF4, 0xF8)) { }
			else if (PictureMatches(1728, 3)) StorePictureTerm(26, 0xF2, 20, 2);
			else if (PictureMatches(1731, 3)) StorePictureTerm(26, 0xF3, 20, 2);
			else if (_MF_WSBLOCK[222 + LoadHalfword(_MF_WSBLOCK, 338) - 1] == 0xE6) StorePictureTerm(26, 0xF1, 24, 0);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0x0E) {
			// These comparisons start one byte past the 0x0E byte. The 8-byte match stores the
			// position after advancing by 9, whereas the 4-byte matches store it before advancing
			// 5; with the loop's own increment, each advance moves past the 0x0E byte, the matched
			// bytes and one byte more.
			if (PictureMatchesAt(LoadHalfword(_MF_WSBLOCK, 338), 1734, 8)) {
				pictureTerms[pictureTermsIndex + 3] = 0xF8;
				StoreHalfword(_MF_WSBLOCK, 338, LoadHalfword(_MF_WSBLOCK, 338) + 9);
				System.Buffer.BlockCopy(_MF_WSBLOCK,338,pictureTerms,pictureTermsIndex + 4,2);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(pictureTerms
					,pictureTermsIndex + 6
					,_MF_LITBLOCK
					,701
					,2);
			}
			else if (PictureMatchesAt(LoadHalfword(_MF_WSBLOCK, 338), 1742, 4)) StoreYearTerm(0xF7, 837, 5);
			else if (PictureMatchesAt(LoadHalfword(_MF_WSBLOCK, 338), 1746, 4)) StoreYearTerm(0xF6, 837, 5);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xC8) {
			if (PictureMatches(1750, 2)) StorePictureTerm(34, 0xF1, 24, 1);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xE2) {
			if (PictureMatches(1752, 2)) StorePictureTerm(48, 0xF1, 24, 1);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xF9) {
			if (PictureMatches(1754, 3)) StorePictureTerm(54, 0xF3, 20, 2);
			else if (PictureMatches(1757, 2)) StorePictureTerm(54, 0xF2, 24, 1);
			else if (_MF_WSBLOCK[222 + LoadHalfword(_MF_WSBLOCK, 338) - 1] == 0xF9) StorePictureTerm(54, 0xF1, 15, 0);
			else FlagPicturePosition(0xE8);
		}
		else if (pictureChar == 0xC1 || pictureChar == 0x81) {
			// Two lead bytes share this branch, and its literals are tried in the order shown,
			// alternating two-byte and four-byte literals.
			if (PictureMatches(1759, 2)) StorePictureTerm(60, 0xF1, 24, 1);
			else if (PictureMatches(1761, 4)) StorePictureTerm(60, 0xF3, 34, 3);
			else if (PictureMatches(1765, 2)) StorePictureTerm(60, 0xF2, 24, 1);
			else if (PictureMatches(1767, 4)) StorePictureTerm(60, 0xF4, 34, 3);
			else FlagPicturePosition(0xE8);
		}
		else {
			// Any other byte is recorded as a delimiter position.
			FlagPicturePosition(0xE8);
		}
	}
	//_MF_PERFORM_169_5_EX.


	[SpecialName]
	private
	void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// Seeds the scan position at 338 from a pool literal, calls 169_5 once per position, then
		// extracts the fields.
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK
			,338
			,_MF_LITBLOCK
			,15
			,2);
		while( true ) {
			// Positions run up to and including the picture length at 220; a match that advances
			// past that length ends the loop.
			if (LoadHalfword(_MF_WSBLOCK, 338) > LoadHalfword(_MF_WSBLOCK, 220)) {
				break;
			}
			_MF_PERFORM_169_5(ref _MF_LCDATA);	//Call-S.
			StoreHalfword(_MF_WSBLOCK, 338, LoadHalfword(_MF_WSBLOCK, 338) + 1);
		}
		// The hour comes first because 169_6 can set the hour term's extra halfword, which
		// ComputePositionAdjustment adds for the terms at 42, 48 and 54 extracted next.
		_MF_PERFORM_169_6(ref _MF_LCDATA);	//Call-S.
		_MF_PERFORM_169_7(ref _MF_LCDATA);	//Call-S.
		_MF_PERFORM_169_8(ref _MF_LCDATA);	//Call-S.
		_MF_PERFORM_169_9(ref _MF_LCDATA);	//Call-S.
		_MF_PERFORM_169_10(ref _MF_LCDATA);	//Call-S.
		// The total is computed last, after every field has been filled and checked; a failed
		// check keeps the zero result that 169_4 set.
		if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1915, 12, 1) == 0) {
			_MF_PERFORM_169_11(ref _MF_LCDATA);	//Call-S.
		}
	}	//_MF_PERFORM_169_1_EX.


	[SpecialName]
	private
	void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// Completes the feedback area after a caller has stored a two-byte code at FC+2.
		bool O_00012;
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		// The code counts as a failure only when it differs from the pool literal at offset 6.
		O_00012 = (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC
		,_MF_LCDATA._MF_LNKO_FC + 2
		,_MF_LITBLOCK
		,6
		,2) != 0);
		if (O_00012 == true) {
			 {
				// The failure path fills the rest of the 12-byte area around that code: two bytes
				// at FC+0, the byte 'Y' at FC+4 and three pool bytes at FC+5.
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC
					,_MF_LCDATA._MF_LNKO_FC
					,_MF_LITBLOCK
					,20
					,2);
				System.Buffer.BlockCopy(_MF_LITBLOCK,1771,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC + 5,3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)('Y');
				_MF_LCDATA.outputSeconds = 0;
			}
		}
		else {
			// Otherwise the whole 12-byte area is overwritten with the pool literal at 1774,
			// replacing the code just written.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC
				,_MF_LCDATA._MF_LNKO_FC
				,_MF_LITBLOCK
				,1774
				,12);
		}
	}
	//_MF_PERFORM_169_4_EX.


	[SpecialName]
	private
	void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// Strips leading 0x40 bytes from the text at 120 and shifts the rest left. With length 12
		// and three such bytes, 342 goes from 0 to 3, bytes 123 to 131 move to 120 to 128, and the
		// length becomes 9.
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		int inputLength = LoadHalfword(_MF_WSBLOCK, 118);
		int leadingSpaces = 0;
		while (leadingSpaces < inputLength && _MF_WSBLOCK[120 + leadingSpaces] == 0x40) {
			leadingSpaces++;
		}
		// The count is added to what 342 already holds rather than replacing it.
		StoreHalfword(_MF_WSBLOCK, 342, LoadHalfword(_MF_WSBLOCK, 342) + leadingSpaces);
		if (LoadHalfword(_MF_WSBLOCK, 342) > 0) {
			_MF_LCDATA.trimmedLength = (short)(LoadHalfword(_MF_WSBLOCK, 118) - LoadHalfword(_MF_WSBLOCK, 342));
			if (_MF_LCDATA.trimmedLength > 0 && _MF_LCDATA.trimmedLength <= LoadHalfword(_MF_WSBLOCK, 118)) {
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSBLOCK
				,120 + LoadHalfword(_MF_WSBLOCK, 342)
				,_MF_WSBLOCK
				,120
				,_MF_LCDATA.trimmedLength
				,100);
				StoreHalfword(_MF_WSBLOCK, 118, _MF_LCDATA.trimmedLength);
			}
			else {
				// When the count reaches the text length, the call fails with the same code and
				// path as a non-numeric field in 169_11.
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC
			,_MF_LCDATA._MF_LNKO_FC + 2
			,_MF_LITBLOCK
			,4
			,2);
				_MF_PERFORM_169_4(ref _MF_LCDATA);	//Call-S.
			}
		}
	}
	//_MF_PERFORM_169_3_EX.


	[SpecialName]
	private
	bool _MF_PERFORM_169_13(ref _MF_LCTYPE_1 _MF_LCDATA) {
		// Runs the steps in a fixed order: substitute a feedback area if needed, run 169_0, scan
		// and extract only on success, then run 169_2.
		bool O_00011;
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
	
		if (_MF_LCDATA._MF_LINK_FC == null) {
			_MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
			_MF_LCDATA._MF_LNKO_FC = 0;
		}
		_MF_PERFORM_169_0(ref _MF_LCDATA);	//Call-S.
		// The scan runs only if all 12 feedback bytes equal the one-byte pool literal at 1915, so
		// a failure recorded by 169_0 skips parsing.
		O_00011 = (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC
		,_MF_LCDATA._MF_LNKO_FC
		,_MF_LITBLOCK
		,1915
		,12
		,1) == 0);
		if (O_00011 == true) {
			_MF_PERFORM_169_1(ref _MF_LCDATA);	//Call-S.
		}
		// 169_2 runs whether or not parsing happened.
		_MF_PERFORM_169_2(ref _MF_LCDATA);	//Call-S.
		return true;
	}	//_MF_PERFORM_169_13_EX.


	[CallableAttribute]
	public int _CEESECS(QuabeVex.COBOL.Program.Reference inputTimestamp, QuabeVex.COBOL.Program.Reference pictureString, ref double outputSeconds, QuabeVex.COBOL.Program.Reference FC) {
		QuabeVex.COBOL.Program.RunUnitThread _MF_thread = default(QuabeVex.COBOL.Program.RunUnitThread);
		_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
	
		try {
			// ProgramExit in the finally block pairs with this call even when parsing throws, for
			// example on a DELIMITER-TABLE subscript overflow.
			_MF_thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_INITDAT_000000A9(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_TEMP_REF_32767 = inputTimestamp;
			_MF_LCDATA.inputTimestamp = _MF_TEMP_REF_32767.Bytes;
			_MF_LCDATA.inputTimestampIndex = _MF_TEMP_REF_32767.Index;
			_MF_TEMP_REF_32767 = pictureString;
			_MF_LCDATA.pictureString = _MF_TEMP_REF_32767.Bytes;
			_MF_LCDATA.pictureStringIndex = _MF_TEMP_REF_32767.Index;
			_MF_TEMP_REF_32767 = FC;
			_MF_LCDATA._MF_LINK_FC = _MF_TEMP_REF_32767.Bytes;
			_MF_LCDATA._MF_LNKO_FC = _MF_TEMP_REF_32767.Index;
			// The caller's value is copied in, so paths that never assign a result hand it back
			// unchanged.
			_MF_LCDATA.outputSeconds = outputSeconds;
			if (_MF_PERFORM_169_13(ref _MF_LCDATA)) {
				;
			}
		}
		finally {
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_thread);
		}
		// Reached only after a normal exit; if an exception escapes, the caller's variable keeps
		// its old value.
		outputSeconds = _MF_LCDATA.outputSeconds;
		return returnCode;
	}	//_CEESECS.


	/// <summary>
	/// These predicates test the kind byte of one term slot against one code; the slot offsets 3,
	/// 10, 18, 26, 34, 42, 48, 54 and 60 are those that 169_5 writes.
	/// </summary>
	[SpecialName]
	private
	bool IsYearTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF1;
	}


	[SpecialName]
	private
	bool IsYearTerm2(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF2;
	}


	[SpecialName]
	private
	bool IsYearTerm3(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF3;
	}


	[SpecialName]
	private
	bool IsYearTerm4(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF4;
	}


	[SpecialName]
	private
	bool IsYearTerm5(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF5;
	}


	[SpecialName]
	private
	bool IsYearTerm6(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF6;
	}


	[SpecialName]
	private
	bool IsYearTerm7(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF7;
	}


	[SpecialName]
	private
	bool IsYearTerm8(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 3] == 0xF8;
	}


	/// <summary>
	/// IsMonthTerm7 and IsMonthTermB match the two kinds that StoreNameTerm writes for the
	/// month-name table.
	/// </summary>
	[SpecialName]
	private
	bool IsMonthTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xF1;
	}


	[SpecialName]
	private
	bool IsMonthTerm2(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xF2;
	}


	[SpecialName]
	private
	bool IsMonthTerm3(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xF3;
	}


	[SpecialName]
	private
	bool IsMonthTerm4(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xF4;
	}


	[SpecialName]
	private
	bool IsMonthTerm5(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xF5;
	}


	[SpecialName]
	private
	bool IsMonthTerm6(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xF6;
	}


	[SpecialName]
	private
	bool IsMonthTerm7(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xF7;
	}


	[SpecialName]
	private
	bool IsMonthTermB(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 10] == 0xC2;
	}


	[SpecialName]
	private
	bool IsDayTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 18] == 0xF1;
	}


	[SpecialName]
	private
	bool IsDayTerm2(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 18] == 0xF2;
	}


	[SpecialName]
	private
	bool IsDayTerm3(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 18] == 0xF3;
	}


	/// <summary>
	/// IsWeekdayTerm4 and IsWeekdayTerm8 match the two kinds that StoreNameTerm writes for the
	/// weekday-name table.
	/// </summary>
	[SpecialName]
	private
	bool IsWeekdayTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 26] == 0xF1;
	}


	[SpecialName]
	private
	bool IsWeekdayTerm2(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 26] == 0xF2;
	}


	[SpecialName]
	private
	bool IsWeekdayTerm3(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 26] == 0xF3;
	}


	[SpecialName]
	private
	bool IsWeekdayTerm4(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 26] == 0xF4;
	}


	[SpecialName]
	private
	bool IsWeekdayTerm8(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 26] == 0xF8;
	}


	[SpecialName]
	private
	bool IsHourTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 34] == 0xF1;
	}


	[SpecialName]
	private
	bool IsHourTerm2(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 34] == 0xF2;
	}


	[SpecialName]
	private
	bool IsMinuteTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 42] == 0xF1;
	}


	[SpecialName]
	private
	bool IsSecondTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 48] == 0xF1;
	}


	/// <summary>
	/// The slot at 54 is the one whose position 169_9 reads.
	/// </summary>
	[SpecialName]
	private
	bool IsFractionTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 54] == 0xF1;
	}


	[SpecialName]
	private
	bool IsFractionTerm2(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 54] == 0xF2;
	}


	[SpecialName]
	private
	bool IsFractionTerm3(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 54] == 0xF3;
	}


	/// <summary>
	/// The slot at 60 is filled by the branch in 169_5 for lead bytes 0xC1 and 0x81.
	/// </summary>
	[SpecialName]
	private
	bool IsMeridianTerm1(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 60] == 0xF1;
	}


	[SpecialName]
	private
	bool IsMeridianTerm2(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 60] == 0xF2;
	}


	[SpecialName]
	private
	bool IsMeridianTerm3(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 60] == 0xF3;
	}


	[SpecialName]
	private
	bool IsMeridianTerm4(byte[] _MF_ADDR, int _MF_ADDO) {
		return _MF_ADDR[_MF_ADDO + 60] == 0xF4;
	}


	/// <summary>
	/// Uses the same layout and bounds as FlagPicturePosition: subscript s reads byte +2+s, accepts
	/// 0 to 254 only, and is true only for 0xE8.
	/// </summary>
	[SpecialName]
	private
	bool IsDelimiterFlagged(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
		if (_MF_SUB_1 >= 255 || _MF_SUB_1 < 0)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		return _MF_ADDR[_MF_ADDO + 2 + _MF_SUB_1] == 0xE8;
	}


	[SpecialName]
	private
	bool ParentIsAscii() {
		return 1 == parentIsAsciiFlag;
	}


	/// <summary>
	/// Sets up per-load state once, then re-attaches the external blocks on every call.
	/// </summary>
	[SpecialName]
	private
	void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		QuabeVex.COBOL.Program.Reference _MF_REFER;
	
		 {
			if (_MF_FIRST_TIME_1 == 0) {
				_MF_FIRST_TIME_1 = 1;
				// The two bytes at 350 are filled with 0xD5 only on the first call after load or
				// cancel.
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK
				,350
				,(byte)0xD5
				,2);
				reservedHalfword = 0;
				codesetFlag = (byte)0;
				parentIsAsciiFlag = (byte)0;
				returnCode = 0;
			}
			// The external blocks are looked up by name on every call, and the sizes passed here
			// bound every offset used against them: 53, 66 and 257 bytes.
			_MF_REFER = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
			_MF_LCDATA.leExternal = _MF_REFER.Bytes;
			_MF_LCDATA.leExternalIndex = _MF_REFER.Index;
			_MF_REFER = QuabeVex.COBOL.Program.ExternalData.GetExternalData("DATE-FIELDS", 53, this);
			dateFields = _MF_REFER.Bytes;
			dateFieldsIndex = _MF_REFER.Index;
			_MF_REFER = QuabeVex.COBOL.Program.ExternalData.GetExternalData("PICTURE-TERMS", 66, this);
			pictureTerms = _MF_REFER.Bytes;
			pictureTermsIndex = _MF_REFER.Index;
			_MF_REFER = QuabeVex.COBOL.Program.ExternalData.GetExternalData("DELIMITER-TABLE", 257, this);
			delimiterTable = _MF_REFER.Bytes;
			delimiterTableIndex = _MF_REFER.Index;
		}
	}	//_MF_INITDAT_000000A9.


	#region Cancel routine
	/// <summary>
	/// Clearing the flag makes the next _CEESECS call repeat the first-time setup.
	/// </summary>
	public void _MF_CANCEL() {
		if (_MF_FIRST_TIME_1 != 0) {
			_MF_FIRST_TIME_1 = 0;
		}
	}	//_MF_CANCEL.
	#endregion

	#region Constructor

	public CEESECS() {
		_MF_FIRST_TIME_1 = 0;
		// 360 bytes covers the highest working-storage field in use, the fullword at 352 to 355.
		_MF_WSBLOCK = new byte[360];
	}	//CEESECS.

	#endregion
}	// End of Class.
