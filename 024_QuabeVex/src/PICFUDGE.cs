/*
 * Converts a date in the years 1582 through 1600 into a day count and writes it as a 4-byte
 * big-endian integer into the first argument of qr. The first byte of the fourth argument selects
 * the format. Value 199 means an eight-digit YYYYMMDD read from the second argument, and 209 means
 * a seven-digit YYYYDDD read from the third. Year 1582 is computed directly from its fields; later
 * years add a per-year base and, for the eight-digit form, a per-month offset, both from tables
 * that _MF_INITDAT_000000A9 copies into working storage on first use. An unrecognized format or an
 * out-of-range date writes a 4-byte literal instead, and qr returns 0 in every case.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
[global::QuabeVex.COBOL.Info.SettingsAttribute(00000000, 00019620, 00000000)]
[global::QuabeVex.COBOL.Info.CharsetAttribute(@"ASCII")]
[global::QuabeVex.COBOL.Info.CallableAttribute]
public class PICFUDGE : IObjectControl
{
	/// <summary>
	/// One-digit flag read from the year table; 0 selects the month table at working-storage offset
	/// 176, and any other value selects the one at 216.
	/// </summary>
	private byte leapYearFlag;

	/// <summary>
	/// Distance from 1582 modulo 100, which is 1 to 18 for years 1583 to 1600; it subscripts the
	/// year table after subtracting 1.
	/// </summary>
	private byte yearOffset;

	private ushort year;

	/// <summary>
	/// Result under construction; every arithmetic step takes it modulo 1000000000, keeping it
	/// within nine decimal digits.
	/// </summary>
	private int dayCount;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[]
	_MF_WSBLOCK;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[]
	_MF_LITBLOCK;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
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

	[global::QuabeVex.COBOL.Info.CallableAttribute]
	public int qr(Reference rtdIn, Reference inDate_1, Reference inDate1, Reference inDate2)
	{
		RunUnitThread runUnit = default(RunUnitThread);
		try
		{
			runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_INITDAT_000000A9();
			byte[] MF_ADDR_RTD_IN = rtdIn.Bytes;
			int MF_ADDO_RTD_IN = rtdIn.Index;
			byte[] _MF_ADDR_IN_DATE_1 = inDate_1.Bytes;
			int _MF_ADDO_IN_DATE_1 = inDate_1.Index;
			byte[] _MF_ADDR_IN_DATE1 = inDate1.Bytes;
			int _MF_ADDO_IN_DATE1 = inDate1.Index;
			byte[] _MF_ADDR_IN_DATE2 = inDate2.Bytes;
			int _MF_ADDO_IN_DATE2 = inDate2.Index;
			byte[] workingStorage = _MF_WSBLOCK;

			// A format byte matching neither 199 nor 209 writes the 4-byte literal into the result
			// and returns; ProgramExit still runs through the finally block.
			if (!gregorian_00001E88(_MF_ADDR_IN_DATE2, _MF_ADDO_IN_DATE2) && !julian_00001ED1(_MF_ADDR_IN_DATE2, _MF_ADDO_IN_DATE2))
			{
				Alphanumeric.CopyBlock(MF_ADDR_RTD_IN, MF_ADDO_RTD_IN, _MF_LITBLOCK, 0, 4);
				return 0;
			}

			if (gregorian_00001E88(_MF_ADDR_IN_DATE2, _MF_ADDO_IN_DATE2))
			{
				int gregorianDate = Display.Load32bitU(_MF_ADDR_IN_DATE_1, _MF_ADDO_IN_DATE_1, 8);
				// Accepts 15821015 through 16001231 inclusive; the year is then taken from the
				// leading four digits.
				if (gregorianDate < 15821015 || gregorianDate > 16001231)
				{
					Alphanumeric.CopyBlock(MF_ADDR_RTD_IN, MF_ADDO_RTD_IN, _MF_LITBLOCK, 0, 4);
					return 0;
				}
				year = (ushort)Display.Load32bitU(_MF_ADDR_IN_DATE_1, _MF_ADDO_IN_DATE_1, 4);
			}

			if (julian_00001ED1(_MF_ADDR_IN_DATE2, _MF_ADDO_IN_DATE2))
			{
				int julianDate = Display.Load32bitU(_MF_ADDR_IN_DATE1, _MF_ADDO_IN_DATE1, 7);
				// Accepts 1582288 through 1600366 inclusive, again taking the year from the
				// leading four digits.
				if (julianDate < 1582288 || julianDate > 1600366)
				{
					Alphanumeric.CopyBlock(MF_ADDR_RTD_IN, MF_ADDO_RTD_IN, _MF_LITBLOCK, 0, 4);
					return 0;
				}
				year = (ushort)Display.Load32bitU(_MF_ADDR_IN_DATE1, _MF_ADDO_IN_DATE1, 4);
			}

			// The year field persists between calls, but each path reaching this point has just
			// set it.
			if (1582 == year)
			{
				if (julian_00001ED1(_MF_ADDR_IN_DATE2, _MF_ADDO_IN_DATE2))
				{
					// Day of year minus 287, so 1582288 gives 1.
					dayCount = Display.Load32bitU(_MF_ADDR_IN_DATE1, _MF_ADDO_IN_DATE1 + 4, 3);
					dayCount = (dayCount - 287) % 1000000000;
				}
				else
				{
					// Adds 31 or 61 when the two month digits equal the literal at offset 4 or
					// offset 6, then adds the day and subtracts 14; with no match and day 15, the
					// count is 0 + 15 - 14 = 1.
					dayCount = 0;
					if (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR_IN_DATE_1, _MF_ADDO_IN_DATE_1 + 4, _MF_LITBLOCK, 4, 2) == 0)
					{
						dayCount = (dayCount + 31) % 1000000000;
					}
					else if (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR_IN_DATE_1, _MF_ADDO_IN_DATE_1 + 4, _MF_LITBLOCK, 6, 2) == 0)
					{
						dayCount = (dayCount + 61) % 1000000000;
					}
					dayCount = (dayCount + Display.Load32bitU(_MF_ADDR_IN_DATE_1, _MF_ADDO_IN_DATE_1 + 6, 2)) % 1000000000;
					dayCount = (dayCount - 14) % 1000000000;
				}
			}
			else
			{
				// For 1600 the difference is 18, so yearOffset is 18 and the lookup uses subscript
				// 17 of the 19 year entries.
				int yearDifference = year - 1582;
				if (yearDifference <= 0)
				{
					yearDifference = -yearDifference;
				}
				yearOffset = unchecked((byte)(yearDifference % 100));
				dayCount = LoadTableEntry(workingStorage, 0, yearOffset - 1, 19, 9, 4);
				leapYearFlag = unchecked((byte)LoadTableEntry(workingStorage, 8, yearOffset - 1, 19, 9, 1));
				// With a base B from the year entry and a Julian day-of-year D, the result is B -
				// 1 + D.
				dayCount = (dayCount - 1) % 1000000000;
				if (gregorian_00001E88(_MF_ADDR_IN_DATE2, _MF_ADDO_IN_DATE2))
				{
					int monthTableOffset = 0 == leapYearFlag ? 176 : 216;
					// Month 01 gives subscript 0; month digits 00, or 14 and above, make
					// LoadTableEntry throw.
					int monthIndex = Display.Load32bitU(_MF_ADDR_IN_DATE_1, _MF_ADDO_IN_DATE_1 + 4, 2) - 1;
					dayCount = (dayCount + LoadTableEntry(workingStorage, monthTableOffset, monthIndex, 13, 3, 3)) % 1000000000;
					dayCount = (dayCount + Display.Load32bitU(_MF_ADDR_IN_DATE_1, _MF_ADDO_IN_DATE_1 + 6, 2)) % 1000000000;
				}
				else
				{
					dayCount = (dayCount + Display.Load32bitU(_MF_ADDR_IN_DATE1, _MF_ADDO_IN_DATE1 + 4, 3)) % 1000000000;
				}
			}

			// Writes the count big-endian into the first four bytes of the result argument.
			StoreBinary32(MF_ADDR_RTD_IN, MF_ADDO_RTD_IN, dayCount);
		}
		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
		}
		return 0;
	}

	/// <summary>
	/// Reads a display number of digits length from entry subscript of a table of occurs entries,
	/// each entrySize bytes, starting at baseOffset; a subscript outside 0 to occurs - 1 throws
	/// COBOLSubscriptOverflowException.
	/// </summary>
	private static int LoadTableEntry(byte[] table, int baseOffset, int subscript, int occurs, int entrySize, int digits)
	{
		if (subscript >= occurs || subscript < 0)
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		return Display.Load32bitU(table, baseOffset + subscript * entrySize, digits);
	}

	/// <summary>
	/// Writes value as four bytes, most significant first, so 300 (0x12C) becomes 00 00 01 2C.
	/// </summary>
	private static void StoreBinary32(byte[] target, int offset, int value)
	{
		for (int position = offset + 3; position >= offset; position--)
		{
			target[position] = unchecked((byte)value);
			value >>= 8;
		}
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private bool gregorian_00001E88(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO] == 199;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private bool julian_00001ED1(byte[] _MF_ADDR, int _MF_ADDO)
	{
		return _MF_ADDR[_MF_ADDO] == 209;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private void _MF_INITDAT_000000A9()
	{
		byte[] workingStorage;
		workingStorage = _MF_WSBLOCK;
		// Tables are copied only on the first call after construction or _MF_CANCEL: 171 bytes (19
		// × 9) to offset 0, then 39 bytes (13 × 3) each to offsets 176 and 216.
		if (_MF_FIRST_TIME_1 == 0)
		{
			_MF_FIRST_TIME_1 = 1;
			byte[] literals;
			Alphanumeric.CopyBlock(workingStorage, 0, literals = _MF_LITBLOCK, 8, 171);
			Alphanumeric.CopyBlock(workingStorage, 176, literals, 179, 39);
			Alphanumeric.CopyBlock(workingStorage, 216, literals, 218, 39);
			leapYearFlag = 0;
			yearOffset = 0;
			year = 0;
			dayCount = 0;
		}
	}

	/// <summary>
	/// Clearing the flag makes the next qr call recopy the tables and reset the scalars.
	/// </summary>
	public void _MF_CANCEL()
	{
		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		}
	}

	public PICFUDGE()
	{
		_MF_FIRST_TIME_1 = 0;
		_MF_WSBLOCK = new byte[256];
	}
}
