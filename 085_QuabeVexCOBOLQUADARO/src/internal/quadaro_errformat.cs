/*
 * Writes console lines describing the tests in a caller-supplied results record, skipping tests
 * whose exclude byte is 'y' and tests whose category byte is '2'. The entry point awi walks the
 * tests by a 1-based index, and _MF_PERFORM_1270235_0 fills fixed fields of one 319480-byte
 * working-storage block for each test: suite text at 264, location text at 63752 and 254224, and
 * the message at 190728. It then calls _MF_PERFORM_1270235_1 or _2, which build a literal prefix
 * plus the 4-digit counter at 319376, print through _MF_PERFORM_1270235_3 and then increment that
 * counter. Working storage is filled by _MF_INITDAT_001361DB on the first call after construction
 * or after _MF_CANCEL.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal {
	/// <summary>
	/// Instance state consists of the scalar fields below and the working-storage block, so one
	/// instance keeps its name tables and its counter between awi calls.
	/// </summary>
	[Charset("ASCII")]
	[Settings(0xC003, 0x1C04, 0x00)]
	[Callable()]
	public class quadaro_errformat : IObjectControl {
		/// <summary>
		/// Status digit of the current test, read from entry byte 8572 as a one-digit display
		/// number; values 1 to 7 select the 20-byte status name at (statusCode - 1) * 20, and any
		/// other value throws.
		/// </summary>
		private byte statusCode;

		/// <summary>
		/// 1-based test number set by awi; every per-entry lookup uses testIndex - 1 as a subscript
		/// limited to 0..1023, and entries are 77336 bytes apart from the record offset.
		/// </summary>
		private int testIndex;

		/// <summary>
		/// 1-based start of the name taken from entry offset 9958; it is 1 normally and 3 when the
		/// first two bytes match a 2-byte literal at 67 or 69, and in that case nameLength is also
		/// reduced by 2.
		/// </summary>
		private int nameStart;

		private int nameLength;

		private int lineLength;

		/// <summary>
		/// 1-based cursor into the message text at entry offset 76241; after each line it steps
		/// past the newline and lineStart takes its value, so lineStart marks the first byte of the
		/// line being scanned.
		/// </summary>
		private int linePosition;

		private int lineStart;

		private int lineNumber;

		/// <summary>
		/// Per-call data passed by ref: the caller's results record as an array plus an offset, and
		/// a second array/offset pair that the multi-line branch points at the message text inside
		/// that same record.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1 {
			public byte[] results;
			public int resultsOffset;
			public byte[] message;
			public int messageOffset;
		}

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32 _MF_FIRST_TIME_1;
		/// <summary>
		/// Working storage: status names 0..139, category names 144..263, suite text 264, location
		/// 63752, prefix 127240, message 190728 (each 63488 bytes), marker byte 254216, second
		/// location 254224, edited line number 317712, text work areas 317744 and 318072, counter
		/// 319376, time fields 319384, 319400 and 319440.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Byte[] _MF_WSBLOCK;
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Byte[] _MF_LITBLOCK;


		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL {
			get {
				return this._MF_control;
			}
			set {
				this._MF_control = value;
			}
		}

		/// <summary>
		/// Puts the 11-byte literal at 0 followed by the 4 counter digits into the prefix field at
		/// 127240, prints through _MF_PERFORM_1270235_3, and then adds 1 to the counter. Because
		/// printing comes first, a line shows the counter value from before the increment, so the
		/// first printed line shows the start value that awi stores.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1270235_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_ADDR = _MF_WSBLOCK;
			// Blanking all 63488 bytes first means no text from a longer earlier prefix remains
			// after the 15 bytes written here.
			Alphanumeric.InitBlock(_MF_ADDR, 127240, unchecked((byte)(32)), 63488);
			Buffer.BlockCopy(_MF_LITBLOCK, 0, _MF_ADDR, 127240, 11);
			Buffer.BlockCopy(_MF_ADDR, 319376, _MF_ADDR, 127240 + 11, 4);
			_MF_PERFORM_1270235_3(ref _MF_LCDATA);
			// Reads the 4 display digits, adds 1 and writes the result back into the same 4 bytes,
			// so both prefix styles share one running number.
			Display.Store32bitUU((uint)(checked(Display.Load32bitU(_MF_ADDR, 319376, 4) + 1)), _MF_ADDR, 319376, 4);
		}

		/// <summary>
		/// Writes the current fields to the console in up to two forms, chosen by header flags at
		/// record offsets 1559 and 1560; each flag accepts 'y' or 'Y'. With both flags set a test
		/// gets both lines, and with neither set nothing is printed.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_ADDR = _MF_WSBLOCK;
			Int32 _MF_L_2;
			if (showPlainErrors(_MF_LCDATA.results, _MF_LCDATA.resultsOffset)) {
				// The plain form joins the trimmed location at 63752, the prefix and counter at
				// 127240, and the message at 190728 with " : ".
				ConsoleIO.Write(Intrinsic.TrimIBM(_MF_ADDR, 63752, 63488, 3), 0, (_MF_L_2=Intrinsic.TrimIBM(_MF_ADDR, 63752, 63488, 3).Length), this);
				ConsoleIO.Write(" : ");
				ConsoleIO.Write(Intrinsic.TrimIBM(_MF_ADDR, 127240, 63488, 3), 0, (_MF_L_2=Intrinsic.TrimIBM(_MF_ADDR, 127240, 63488, 3).Length), this);
				ConsoleIO.Write(" : ");
				ConsoleIO.WriteLine(Intrinsic.TrimIBM(_MF_ADDR, 190728, 63488, 3), 0, (_MF_L_2=Intrinsic.TrimIBM(_MF_ADDR, 190728, 63488, 3).Length), this);
			}
			if (showCompilerErrors(_MF_LCDATA.results, _MF_LCDATA.resultsOffset)) {
				if (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 127240, _MF_LITBLOCK, 11, 7, 7)==0) {
					_MF_ADDR[254216]= (byte)83;
					} else {
					_MF_ADDR[254216]= (byte)83;
				}
				// The compiler form writes the fixed tag, the 4 counter digits, the single byte at
				// 254216 (83, ASCII 'S'), a space, the message, and then the second location field
				// at 254224.
				ConsoleIO.Write("**    COBCH");
				ConsoleIO.Write(Helper.MoveAlphaToString(_MF_ADDR, 319376, 4, this));
				ConsoleIO.Write(_MF_ADDR, 254216, 1, this);
				ConsoleIO.Write(" ");
				ConsoleIO.Write(Intrinsic.TrimIBM(_MF_ADDR, 190728, 63488, 3), 0, (_MF_L_2=Intrinsic.TrimIBM(_MF_ADDR, 190728, 63488, 3).Length), this);
				ConsoleIO.Write(" : ");
				ConsoleIO.WriteLine(Intrinsic.TrimIBM(_MF_ADDR, 254224, 63488, 3), 0, (_MF_L_2=Intrinsic.TrimIBM(_MF_ADDR, 254224, 63488, 3).Length), this);
			}
			return;
		}

		/// <summary>
		/// Works like _MF_PERFORM_1270235_2 but uses the 13-byte literal at 18 as the prefix, so
		/// the counter digits land at 127240 + 13; the multi-line branches use _2 once for the
		/// header line and _1 for each following line.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_ADDR = _MF_WSBLOCK;
			Alphanumeric.InitBlock(_MF_ADDR, 127240, unchecked((byte)(32)), 63488);
			Buffer.BlockCopy(_MF_LITBLOCK, 18, _MF_ADDR, 127240, 13);
			Buffer.BlockCopy(_MF_ADDR, 319376, _MF_ADDR, 127240 + 13, 4);
			_MF_PERFORM_1270235_3(ref _MF_LCDATA);
			Display.Store32bitUU((uint)(checked(Display.Load32bitU(_MF_ADDR, 319376, 4) + 1)), _MF_ADDR, 319376, 4);
		}

		/// <summary>
		/// Builds and prints the lines for test testIndex. The suite text at 264 (status name,
		/// possibly the category, and the time) is built first because the status-4 and multi-line
		/// branches copy it into the message. The two location fields come from the name and line
		/// number, and the status or category then picks one of five message layouts.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_ADDR = _MF_WSBLOCK;
			// The suite text at 264, the three output fields from 63752 and the location field at
			// 254224 are blanked before the category check, so a test with category code 2 leaves
			// nothing from an earlier test behind.
			Alphanumeric.InitBlock(_MF_ADDR, 264, unchecked((byte)(32)), 63488);
			Alphanumeric.InitBlock(_MF_ADDR, 63752, unchecked((byte)(32)), 190464);
			Alphanumeric.InitBlock(_MF_ADDR, 254224, unchecked((byte)(32)), 63488);
			// A test whose category byte is '2' stops here, so nothing is printed for it and the
			// counter does not change.
			if (isCategoryTwo(_MF_LCDATA.results, _MF_LCDATA.resultsOffset, testIndex - 1)) {
				return;
			}
			// The time text is blanked for every test, so a test with zero time carries no time
			// over from a previous test.
			Alphanumeric.InitBlock(_MF_ADDR, 319440, unchecked((byte)(32)), 40);
			int testSub = testIndex - 1;
			// This is the same 0..1023 subscript range that the predicate methods check; 77336 is
			// the size of one test entry.
			if (testSub >= 0x400 || testSub < 0) {
				throw new COBOLSubscriptOverflowException();
			}
			byte[] results = _MF_LCDATA.results;
			int entry = _MF_LCDATA.resultsOffset + testSub * 77336;
			int pos;
			int len;

			// A time value of exactly 0.0 leaves the 40-byte time text blank.
			if (BigDecimal.LoadDouble(results, entry + 85198) != 0.0) {
				byte[] timeValue;
				// The flag at record offset 3162 accepts only lowercase 'y', unlike the two print
				// flags. When it is set, the double is edited into the 35-byte field; otherwise it
				// is converted to an integer, reduced mod 1000000000 to fit 9 digits, and edited
				// into the 9-byte field.
				if (showTimeWithDecimals(_MF_LCDATA.results, _MF_LCDATA.resultsOffset)) {
					BigDecimal.StoreEdited(BigDecimal.LoadDouble(BigDecimal.LoadDouble(results, entry + 85198)),
					                       _MF_ADDR, 319400, 35, _MF_LITBLOCK, 31, 261, _MF_LITBLOCK, 36, 34, -4);
					timeValue = Intrinsic.TrimIBM(_MF_ADDR, 319400, 35, 3);
				} else {
					Edited.Store32bitNumericEdited(BigDecimal.ConvertToInt(BigDecimal.LoadDouble(results, entry + 85198), 0, 9) % 1000000000,
					                               _MF_ADDR, 319384, 9, _MF_LITBLOCK, 57, 258, _MF_LITBLOCK, 36);
					timeValue = Intrinsic.TrimIBM(_MF_ADDR, 319384, 9, 3);
				}
				// The time text is the 15-byte literal at 39, then up to 25 bytes of the trimmed
				// time, then up to 3 bytes of the literal at 54. For example, a 6-byte time gives
				// len 6 and pos 21, then len min(3, 19) = 3, filling bytes 0..23 of the 40.
				pos = 15;
				Alphanumeric.CopyBlock(_MF_ADDR, 319440, _MF_LITBLOCK, 39, pos);
				len = 40 - pos;
				if (timeValue.Length < len) {
					len = timeValue.Length;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 319440 + pos, timeValue, 0, len);
				pos += len;
				len = 40 - pos;
				if (3 < len) {
					len = 3;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 319440 + pos, _MF_LITBLOCK, 54, len);
			}

			// The status is a single display digit, so byte '3' loads as 3 and selects the name at
			// (3 - 1) * 20 = 40.
			statusCode = (byte)Display.Load32bitU(results, entry + 8572, 1);
			// Status '2' also adds the category name, where category digit 1..6 picks the 20-byte
			// slot at 144 + (digit - 1) * 20; other statuses show only the status name and the
			// time.
			if (isStatusTwo(_MF_LCDATA.results, _MF_LCDATA.resultsOffset, testIndex - 1)) {
				Alphanumeric.InitBlock(_MF_ADDR, 264, unchecked((byte)(32)), 63488);
				int statusSub = statusCode - 1;
				if (statusSub >= 7 || statusSub < 0) {
					throw new COBOLSubscriptOverflowException();
				}
				byte[] statusName = Intrinsic.TrimIBM(_MF_ADDR, statusSub * 20, 20, 3);
				int categorySub = (int)Display.Load32bitU(results, entry + 8571, 1) - 1;
				if (categorySub >= 6 || categorySub < 0) {
					throw new COBOLSubscriptOverflowException();
				}
				byte[] categoryName = Intrinsic.TrimIBM(_MF_ADDR, 144 + categorySub * 20, 20, 3);
				byte[] timeText = Intrinsic.TrimIBM(_MF_ADDR, 319440, 40, 3);
				int statusNameLength = 0;
				// Both names are cut at their first space, so only the first word of a multi-word
				// name reaches the suite text; the else branch keeps the whole trimmed status
				// name.
				while (statusNameLength < statusName.Length && statusName[statusNameLength] != 32) {
					statusNameLength++;
				}
				int categoryNameLength = 0;
				while (categoryNameLength < categoryName.Length && categoryName[categoryNameLength] != 32) {
					categoryNameLength++;
				}
				// The layout is the status word, the 3-byte literal at 59, the category word, the
				// 1-byte literal at 62, and then the time text; together these pieces take at most
				// 20 + 3 + 20 + 1 + 40 bytes.
				Alphanumeric.CopyBlock(_MF_ADDR, 264, statusName, 0, statusNameLength);
				pos = statusNameLength;
				Alphanumeric.CopyBlock(_MF_ADDR, 264 + pos, _MF_LITBLOCK, 59, 3);
				pos += 3;
				Alphanumeric.CopyBlock(_MF_ADDR, 264 + pos, categoryName, 0, categoryNameLength);
				pos += categoryNameLength;
				Alphanumeric.CopyBlock(_MF_ADDR, 264 + pos, _MF_LITBLOCK, 62, 1);
				pos += 1;
				Alphanumeric.CopyBlock(_MF_ADDR, 264 + pos, timeText, 0, timeText.Length);
			} else {
				int statusSub = statusCode - 1;
				if (statusSub >= 7 || statusSub < 0) {
					throw new COBOLSubscriptOverflowException();
				}
				byte[] statusName = Intrinsic.TrimIBM(_MF_ADDR, statusSub * 20, 20, 3);
				byte[] timeText = Intrinsic.TrimIBM(_MF_ADDR, 319440, 40, 3);
				Alphanumeric.CopyBlock(_MF_ADDR, 264, statusName, 0, statusName.Length);
				pos = statusName.Length;
				Alphanumeric.CopyBlock(_MF_ADDR, 264 + pos, _MF_LITBLOCK, 62, 1);
				pos += 1;
				Alphanumeric.CopyBlock(_MF_ADDR, 264 + pos, timeText, 0, timeText.Length);
			}

			// The 8-byte line number is edited into 32 bytes at 317712; if the result consists
			// only of the one-byte literal at 62, the literal at 66 is moved in through the same
			// edit picture.
			BigDecimal.StoreEdited(BigDecimal.LoadComp5U(results, entry + 10986, 8, 0),
			                       _MF_ADDR, 317712, 32, _MF_LITBLOCK, 63, 259, _MF_LITBLOCK, 36, 32, 0);
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_ADDR, 317712, _MF_LITBLOCK, 62, 32, 1)==0) {
				Edited.MoveDisplayToEdited(_MF_LITBLOCK, 66, 1, _MF_ADDR, 317712, 32, _MF_LITBLOCK, 63, 259, _MF_LITBLOCK, 36, 32);
			}
			// The name length comes from entry offset 10982, and the name bytes themselves sit at
			// 9958.
			nameStart = 1;
			nameLength = (int)Comp5.Load32bitU(results, entry + 10982, 4);
			if (Alphanumeric.CompareAlphaToAlpha(results, entry + 9958, _MF_LITBLOCK, 67, 2, 2)==0) {
				nameStart = 3;
				nameLength -= 2;
			}
			if (Alphanumeric.CompareAlphaToAlpha(results, entry + 9958, _MF_LITBLOCK, 69, 2, 2)==0) {
				nameStart = 3;
				nameLength -= 2;
			}
			byte[] lineText = Intrinsic.TrimIBM(_MF_ADDR, 317712, 32, 1);

			// The location text at 63752 is the name (capped at 63488), the 1-byte literal at 71,
			// the edited line number, and the 3-byte literal at 72. For example, a name of length
			// 10 with a 2-byte skip copies 8 bytes, the literal goes to position 8, a 2-byte line
			// text fills 9..10, and the suffix fills 11..13.
			len = 63488;
			if (nameLength < len) {
				len = nameLength;
			}
			Alphanumeric.CopyBlock(_MF_ADDR, 63752, results, entry + 9958 + nameStart - 1, len);
			pos = len;
			if (63488 > pos) {
				Alphanumeric.CopyBlock(_MF_ADDR, 63752 + pos, _MF_LITBLOCK, 71, 1);
				pos += 1;
				len = 63488 - pos;
				if (lineText.Length < len) {
					len = lineText.Length;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 63752 + pos, lineText, 0, len);
				pos += len;
				Alphanumeric.CopyBlock(_MF_ADDR, 63752 + pos, _MF_LITBLOCK, 72, 3);
			}

			// This is a second copy of the same name and line at 254224, ending in the 5-byte
			// literal at 75; only the compiler form in _MF_PERFORM_1270235_3 prints it.
			len = 63488;
			if (nameLength < len) {
				len = nameLength;
			}
			Alphanumeric.CopyBlock(_MF_ADDR, 254224, results, entry + 9958 + nameStart - 1, len);
			pos = len;
			if (63488 > pos) {
				Alphanumeric.CopyBlock(_MF_ADDR, 254224 + pos, _MF_LITBLOCK, 71, 1);
				pos += 1;
				len = 63488 - pos;
				if (lineText.Length < len) {
					len = lineText.Length;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 254224 + pos, lineText, 0, len);
				pos += len;
				Alphanumeric.CopyBlock(_MF_ADDR, 254224 + pos, _MF_LITBLOCK, 75, 5);
			}

			// The test name length comes from entry offset 8669, and the name bytes start at 8589.
			// The branches are tried in this order, so status '3' or '5' takes precedence over
			// category '4', and category '4' over status '4'.
			int testNameLength = (int)Comp5.Load32bitU(results, entry + 8669, 4);
			if (isStatusThree(_MF_LCDATA.results, _MF_LCDATA.resultsOffset, testIndex - 1)) {
				len = 63488;
				if (testNameLength < len) {
					len = testNameLength;
				}
				// For a single-line result, the message is the test name plus a fixed literal of
				// 8, 22 or 16 bytes, printed once through _1.
				Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + len, _MF_LITBLOCK, 80, 8);
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			} else if (isStatusFive(_MF_LCDATA.results, _MF_LCDATA.resultsOffset, testIndex - 1)) {
				len = 63488;
				if (testNameLength < len) {
					len = testNameLength;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + len, _MF_LITBLOCK, 88, 22);
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			} else if (isCategoryFour(_MF_LCDATA.results, _MF_LCDATA.resultsOffset, testIndex - 1)) {
				len = 63488;
				if (testNameLength < len) {
					len = testNameLength;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + len, _MF_LITBLOCK, 110, 16);
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			} else if (isStatusFour(_MF_LCDATA.results, _MF_LCDATA.resultsOffset, testIndex - 1)) {
				// Status '4' prints a header line (test name, the 3-byte literal at 126, the suite
				// text) through _2, then one combined line made from up to four lines of the
				// entry's text at 84245.
				Alphanumeric.InitBlock(_MF_ADDR, 190728, unchecked((byte)(32)), 63488);
				byte[] suiteText = Intrinsic.TrimIBM(_MF_ADDR, 264, 63488, 3);
				len = 63488;
				if (testNameLength < len) {
					len = testNameLength;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
				pos = len;
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 126, 3);
				pos += 3;
				len = 63488 - pos;
				if (suiteText.Length < len) {
					len = suiteText.Length;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, suiteText, 0, len);
				_MF_PERFORM_1270235_2(ref _MF_LCDATA);

				// The 325-byte text is copied into the work area at 317744, and the four 325-byte
				// line slots at 318072 are blanked before splitting.
				Buffer.BlockCopy(results, entry + 84245, _MF_ADDR, 317744, 325);
				Alphanumeric.InitBlock(_MF_ADDR, 318072, unchecked((byte)(32)), 325);
				Alphanumeric.InitBlock(_MF_ADDR, 318072 + 325, unchecked((byte)(32)), 325);
				Alphanumeric.InitBlock(_MF_ADDR, 318072 + 650, unchecked((byte)(32)), 325);
				Alphanumeric.InitBlock(_MF_ADDR, 318072 + 975, unchecked((byte)(32)), 325);
				int messageLength = (int)Comp5.Load32bitU(results, entry + 84570, 4);
				int scan = 0;
				int piece = 0;
				// The text is split at newline (10) or NUL (0); the separator byte is consumed but
				// not copied. Each piece moves into the next slot, padded or cut to 325 bytes, and
				// splitting stops after the fourth piece. For example, a, b, newline, c, d with
				// length 5 gives the pieces "ab" and "cd".
				while (scan < messageLength) {
					int pieceStart = scan;
					int pieceLength = 0;
					while (scan < messageLength) {
						byte current = _MF_ADDR[317744 + scan];
						scan++;
						if (current == 10 || current == 0) {
							break;
						}
						pieceLength++;
					}
					piece++;
					Alphanumeric.MoveAlphaToAlpha(_MF_ADDR, 317744 + pieceStart, _MF_ADDR, 318072 + (piece - 1) * 325, pieceLength, 325);
					if (piece == 4) {
						break;
					}
				}
				// If the first slot consists entirely of the literal at 62 and the second does
				// not, the slots move up one and the last slot is blanked. This shift happens
				// once, so two leading empty lines still leave one.
				if (Alphanumeric.CompareAlphaToAllAlpha(_MF_ADDR, 318072, _MF_LITBLOCK, 62, 325, 1)==0 && Alphanumeric.CompareAlphaToAllAlpha(_MF_ADDR, 318072 + 325, _MF_LITBLOCK, 62, 325, 1)!=0) {
					Buffer.BlockCopy(_MF_ADDR, 318072 + 325, _MF_ADDR, 318072, 325);
					Buffer.BlockCopy(_MF_ADDR, 318072 + 650, _MF_ADDR, 318072 + 325, 325);
					Buffer.BlockCopy(_MF_ADDR, 318072 + 975, _MF_ADDR, 318072 + 650, 325);
					Alphanumeric.InitBlock(_MF_ADDR, 318072 + 975, unchecked((byte)(32)), 325);
				}
				// The fourth line and its separator are added only when its slot is not entirely
				// the literal at 62; lines two and three get their separators even when they are
				// empty.
				bool hasFourthLine = Alphanumeric.CompareAlphaToAllAlpha(_MF_ADDR, 318072 + 975, _MF_LITBLOCK, 62, 325, 1)!=0;
				byte[] firstLine = Intrinsic.TrimIBM(_MF_ADDR, 318072, 325, 3);
				byte[] secondLine = Intrinsic.TrimIBM(_MF_ADDR, 318072 + 325, 325, 3);
				byte[] thirdLine = Intrinsic.TrimIBM(_MF_ADDR, 318072 + 650, 325, 3);
				Alphanumeric.InitBlock(_MF_ADDR, 190728, unchecked((byte)(32)), 63488);
				len = 63488;
				if (testNameLength < len) {
					len = testNameLength;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
				pos = len;
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 126, 3);
				pos += 3;
				len = 63488 - pos;
				if (firstLine.Length < len) {
					len = firstLine.Length;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, firstLine, 0, len);
				pos += len;
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 129, 3);
				pos += 3;
				len = 63488 - pos;
				if (secondLine.Length < len) {
					len = secondLine.Length;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, secondLine, 0, len);
				pos += len;
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 129, 3);
				pos += 3;
				len = 63488 - pos;
				if (thirdLine.Length < len) {
					len = thirdLine.Length;
				}
				Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, thirdLine, 0, len);
				pos += len;
				if (hasFourthLine) {
					byte[] fourthLine = Intrinsic.TrimIBM(_MF_ADDR, 318072 + 975, 325, 3);
					Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 129, 3);
					pos += 3;
					len = 63488 - pos;
					if (fourthLine.Length < len) {
						len = fourthLine.Length;
					}
					Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, fourthLine, 0, len);
				}
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			} else {
				// Otherwise the entry's line count at 84241 decides: a nonzero count walks the
				// text at entry offset 76241 line by line, and zero prints one line containing the
				// suite text.
				uint lineCount = Comp5.Load32bitU(results, entry + 84241, 4);
				if (lineCount != 0u) {
					// The message pair now points into results itself, so the scan reads the
					// record in place; positions are 1-based, which is why every index subtracts
					// 1.
					_MF_LCDATA.message = results;
					_MF_LCDATA.messageOffset = entry + 76241;
					linePosition = 1;
					lineStart = 1;
					lineNumber = 1;
					Alphanumeric.InitBlock(_MF_ADDR, 190728, unchecked((byte)(32)), 63488);
					byte[] suiteText = Intrinsic.TrimIBM(_MF_ADDR, 264, 63488, 3);
					len = 63488;
					if (testNameLength < len) {
						len = testNameLength;
					}
					Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
					pos = len;
					Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 126, 3);
					pos += 3;
					len = 63488 - pos;
					if (suiteText.Length < len) {
						len = suiteText.Length;
					}
					Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, suiteText, 0, len);
					_MF_PERFORM_1270235_2(ref _MF_LCDATA);
					while (lineCount != 0u) {
						lineLength = 0;
						// Scans to the next newline, comparing the position with the limit at
						// entry offset 76237 after each step, so a last line with no newline stops
						// once the position passes that limit. For example, "ab" followed by a
						// newline, starting at position 1, gives lineLength 2 and stops at
						// position 3 on the newline.
						while (_MF_LCDATA.message[_MF_LCDATA.messageOffset + linePosition - 1] != 10) {
							lineLength++;
							linePosition++;
							int messageLimit = (int)Comp5.Load32bitU(results, entry + 76237, 4);
							if (messageLimit >= 0 && linePosition > messageLimit) {
								break;
							}
						}
						// Lines made only of the literal at 62 are skipped but still counted, so
						// lineCount sets how many lines are walked, not how many are printed.
						if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.message, _MF_LCDATA.messageOffset + lineStart - 1, _MF_LITBLOCK, 62, lineLength, 1)!=0) {
							Alphanumeric.InitBlock(_MF_ADDR, 190728, unchecked((byte)(32)), 63488);
							len = 63488;
							if (testNameLength < len) {
								len = testNameLength;
							}
							Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
							pos = len;
							Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 126, 3);
							pos += 3;
							len = 63488 - pos;
							if (lineLength < len) {
								len = lineLength;
							}
							Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LCDATA.message, _MF_LCDATA.messageOffset + lineStart - 1, len);
							_MF_PERFORM_1270235_1(ref _MF_LCDATA);
						}
						// Steps over the newline so the next line starts after it; in the example
						// above the next line begins at position 4.
						linePosition++;
						lineNumber++;
						lineStart = linePosition;
						lineCount--;
					}
				} else {
					// With no lines, the message is the name, the literal at 126 and the suite
					// text, printed once through _1.
					byte[] suiteText = Intrinsic.TrimIBM(_MF_ADDR, 264, 63488, 3);
					len = 63488;
					if (testNameLength < len) {
						len = testNameLength;
					}
					Alphanumeric.CopyBlock(_MF_ADDR, 190728, results, entry + 8589, len);
					pos = len;
					Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, _MF_LITBLOCK, 126, 3);
					pos += 3;
					len = 63488 - pos;
					if (suiteText.Length < len) {
						len = suiteText.Length;
					}
					Alphanumeric.CopyBlock(_MF_ADDR, 190728 + pos, suiteText, 0, len);
					_MF_PERFORM_1270235_1(ref _MF_LCDATA);
				}
			}
			return;
		}

		/// <summary>
		/// Each call resets the counter at 319376 to the 4-byte literal at 132 and walks tests
		/// 1..count, where count is the 4-byte binary value at record offset 8466. ProgramEnter and
		/// ProgramExit bracket the run with try/finally, so the exit runs even when a subscript
		/// check throws. The method returns 0.
		/// </summary>
		[Callable()]
		public System.Int64 awi(Reference testResults) {
			_MF_LCTYPE_1 _MF_LCDATA = default;
			RunUnitThread _MF_THREAD = null;
			try {
				_MF_THREAD = Control.ProgramEnter(this);
				// Fills working storage only on the first call after construction or _MF_CANCEL;
				// later calls keep the tables, and per-test fields are blanked in
				// _MF_PERFORM_1270235_0 instead.
				_MF_INITDAT_001361DB(ref _MF_LCDATA);
				_MF_LCDATA.results = testResults.Bytes;
				_MF_LCDATA.resultsOffset = testResults.Index;
				_MF_LCDATA.message = null;
				_MF_LCDATA.messageOffset = 0;
				Byte[] _MF_ADDR = _MF_WSBLOCK;
				// There are no tests when the count is zero or equals the 8-byte value at offset
				// 8518; in either case only the INFO line is written and the counter is not reset.
				if (Comp5.Load32bitU(_MF_LCDATA.results, checked(_MF_LCDATA.resultsOffset + 8466+0), 4)==0
				    || Comp5.Load32bitU(_MF_LCDATA.results, checked(_MF_LCDATA.resultsOffset + 8466+0), 4)==Comp5.Load64bitU(_MF_LCDATA.results, checked(_MF_LCDATA.resultsOffset + 8518+0), 8)) {
					ConsoleIO.WriteLine("INFO: no tests");
					} else {
					Alphanumeric.CopyBlock(_MF_ADDR, 319376+0, _MF_LITBLOCK, 132, 4);
					testIndex = 1;
					while (true) {
						Int32 current = testIndex;
						uint count = Comp5.Load32bitU(_MF_LCDATA.results, checked(_MF_LCDATA.resultsOffset + 8466+0), 4);
						// The count is reread on every pass. For counts above 1024, index 1025
						// gives subscript 1024, and isExcluded throws
						// COBOLSubscriptOverflowException.
						if ((int)count >= 0 && current > (int)count) {
							break;
						}
						// A test is skipped when its byte at entry offset 8576 is lowercase 'y'.
						if (!isExcluded(_MF_LCDATA.results, _MF_LCDATA.resultsOffset, checked(testIndex - 1))) {
							_MF_PERFORM_1270235_0(ref _MF_LCDATA);
						}
						testIndex = checked(testIndex + 1);
					}
				}
			}
			finally {
				Control.ProgramExit(_MF_THREAD);
			}
			return 0l;
		}

		/// <summary>
		/// Returns true when record byte 1559 is 'y' (121) or 'Y' (89); showCompilerErrors applies
		/// the same test to byte 1560.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool showPlainErrors(Byte[] _MF_ADDR, Int32 _MF_ADDO)
		{

			Boolean _MF_RT;
			_MF_RT= _MF_ADDR[_MF_ADDO + 1559]==(Byte)121;
			if (!_MF_RT) {
				_MF_RT= _MF_ADDR[_MF_ADDO + 1559]==(Byte)89;
			}
			return _MF_RT;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool showCompilerErrors(Byte[] _MF_ADDR, Int32 _MF_ADDO)
		{

			Boolean _MF_RT;
			_MF_RT= _MF_ADDR[_MF_ADDO + 1560]==(Byte)121;
			if (!_MF_RT) {
				_MF_RT= _MF_ADDR[_MF_ADDO + 1560]==(Byte)89;
			}
			return _MF_RT;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool showTimeWithDecimals(Byte[] _MF_ADDR, Int32 _MF_ADDO)
		{

			return _MF_ADDR[_MF_ADDO + 3162]==(Byte)121;
		}

		/// <summary>
		/// Each entry predicate first checks that the subscript is in 0..1023, then reads one byte
		/// of that test's entry (8571 for category, 8572 for status, 8576 for exclusion) and
		/// compares it with an ASCII character: 50 is '2', 51 '3', 52 '4', 53 '5', 121 'y'.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool isCategoryTwo(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
		{

			return _MF_ADDR[_MF_ADDO + 8571+((checked(_MF_SUB_1))>=0 && (checked(_MF_SUB_1))<0x400?_MF_SUB_1+0:throw new COBOLSubscriptOverflowException()) * 77336] == (Byte)50;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool isCategoryFour(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
		{

			return _MF_ADDR[_MF_ADDO + 8571+((checked(_MF_SUB_1))>=0 && (checked(_MF_SUB_1))<0x400?_MF_SUB_1+0:throw new COBOLSubscriptOverflowException()) * 77336] == (Byte)52;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool isStatusTwo(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
		{

			return _MF_ADDR[_MF_ADDO + 8572+((checked(_MF_SUB_1))>=0 && (checked(_MF_SUB_1))<0x400?_MF_SUB_1+0:throw new COBOLSubscriptOverflowException()) * 77336] == (Byte)50;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool isStatusThree(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
		{

			return _MF_ADDR[_MF_ADDO + 8572+((checked(_MF_SUB_1))>=0 && (checked(_MF_SUB_1))<0x400?_MF_SUB_1+0:throw new COBOLSubscriptOverflowException()) * 77336] == (Byte)51;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool isStatusFour(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
		{

			return _MF_ADDR[_MF_ADDO + 8572+((checked(_MF_SUB_1))>=0 && (checked(_MF_SUB_1))<0x400?_MF_SUB_1+0:throw new COBOLSubscriptOverflowException()) * 77336] == (Byte)52;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool isStatusFive(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
		{

			return _MF_ADDR[_MF_ADDO + 8572+((checked(_MF_SUB_1))>=0 && (checked(_MF_SUB_1))<0x400?_MF_SUB_1+0:throw new COBOLSubscriptOverflowException()) * 77336] == (Byte)53;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool isExcluded(Byte[] _MF_ADDR, Int32 _MF_ADDO, Int32 _MF_SUB_1)
		{

			return _MF_ADDR[_MF_ADDO + 8576+((checked(_MF_SUB_1))>=0 && (checked(_MF_SUB_1))<0x400?_MF_SUB_1+0:throw new COBOLSubscriptOverflowException()) * 77336] == (Byte)121;
		}

		/// <summary>
		/// Runs its body only while _MF_FIRST_TIME_1 is 0. It blanks all 319480 bytes, moves seven
		/// literals into the 20-byte status slots at 0..120 and six into the category slots at
		/// 144..244 (each padded to 20 bytes), and zeroes the scalar fields.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			Byte[] _MF_ADDR = _MF_WSBLOCK;
			if (_MF_FIRST_TIME_1==0) {
				_MF_FIRST_TIME_1 = 1;
				Alphanumeric.InitBlock(_MF_ADDR, 0, unchecked((byte)(32)), 319480);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 136, _MF_ADDR, 0, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 143, _MF_ADDR, 0 + 20, 9, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 152, _MF_ADDR, 0 + 40, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 159, _MF_ADDR, 0 + 60, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 166, _MF_ADDR, 0 + 80, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 173, _MF_ADDR, 0 + 100, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 180, _MF_ADDR, 0 + 120, 8, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 188, _MF_ADDR, 0 + 144, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 195, _MF_ADDR, 0 + 164, 6, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 201, _MF_ADDR, 0 + 184, 6, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 207, _MF_ADDR, 0 + 204, 12, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 219, _MF_ADDR, 0 + 224, 5, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 224, _MF_ADDR, 0 + 244, 12, 20);
				statusCode = 0;
				testIndex = 0;
				nameStart = 0;
				nameLength = 0;
				lineLength = 0;
				linePosition = 0;
				lineStart = 0;
				lineNumber = 0;
			}
			return;
		}
		/// <summary>
		/// Clears the first-time flag so the next awi call rebuilds working storage; the block
		/// itself keeps its contents until then.
		/// </summary>
		public void _MF_CANCEL () {
			if (_MF_FIRST_TIME_1!=0) {
				_MF_FIRST_TIME_1 = 0;
			}
		}
		/// <summary>
		/// Allocates the working-storage block; the flag value of 0 makes the first awi call fill
		/// it.
		/// </summary>
		public quadaro_errformat() {
			_MF_FIRST_TIME_1 = 0; _MF_WSBLOCK = new Byte[319480];
		}
	}
}
