/*
 * Unpacks one host-variable value from a COBOL byte buffer according to its SQL type code, turns
 * it into a .NET value, and passes it on with the SQLDA id, the column index and the indicator.
 * Character types become strings for sqlasetvstring. Dates and times become DateTime, TimeSpan or
 * DateTimeOffset, and numbers become the matching numeric type, both sent to adoasetv. Binary
 * types become byte arrays for adoasetvobjbyte, and packed or display numerics become decimals for
 * adoasetvdecimal. In EBCDIC mode the character branches either strip and convert into a separate
 * buffer or convert the caller's bytes in place and back again, and the choice depends on
 * ConvertDBCS. Type codes that match no case fall out of the switch, so nothing is set.
 */
using System;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;
using System.Data.Common;
using System.Data;
using System.Transactions;
using Microsoft.Win32;
using System.Runtime;
using System.Security.Principal;
using System.Security.Claims;

namespace WeldeTix
{
public partial class WeldeTix
{
	/// <summary>
	/// Reads the value at sqldata's Bytes and Index. For variable types, a 2- or 4-byte length
	/// prefix comes first and the data follows it. Each case returns right after handing its value
	/// on, so each call sets at most one value. The arraysize argument is passed through only for
	/// date, time, binary and result-set-locator values; most numeric and LOB cases pass 1 instead.
	/// </summary>
	public void adoasetvpgmref(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqldata, short sqlind, int arraysize)
	{
		int len;
		// sqllen carries two packed fields: precision in the low byte and scale in the next byte.
		// For example, sqllen 0x0207 gives prec 7 and scale 2. The decimal and display cases use
		// prec to pick a loader and pass -scale to the conversion.
		int prec = sqllen & 0xFF;
		int scale = (sqllen >> 8) & 0xFF;
		// The unmasked code is kept because the integer cases test bit 0x2000 of it, and the mask
		// on the next line clears that bit from sqltype.
		short type = sqltype;
		
		sqltype = (short)(sqltype & 0xFFF);				// mask off indicators
		switch ((SQLDA.SQLTYPE)sqltype)
		{
		case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2:
		case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NULL:
			// A zero-length Reference falls back to the declared length. For example, Length 0
			// with sqllen 20 reads 20 bytes, while Length 12 reads 12.
			if (sqldata.Length == 0)
				len = sqllen;
			else
				len = sqldata.Length;
			if (isEBCDIC)
			{
				// Only the exact string "Y" selects the strip-and-convert path; any other value,
				// including null or "y", takes the in-place conversion below.
				if (ConvertDBCS == "Y")
				{
					/* Create a reference that contains only the characters to be translated (plus an sosi) */
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index, (len));
					/* Create a reference for the characters that have been tranlsated by convert_mixed_ebcdic_to_ascii */
					Reference refCharsTo = new Reference((len));
					/* Create a reference that stores the length of the string described by refCharsTo */
					Reference refLenOuput = new Reference(4);

					// len is passed as both the source length and the capacity of the fresh
					// refCharsTo buffer. The count written into refLenOuput then replaces len, so
					// only the converted bytes are read into the string.
					SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(refCharsFrom, (uint)len, refCharsTo, (uint)len, refLenOuput);
					len = (int)refLenOuput.Get4Comp5();

					string output = Helper.MoveAlphaToString(refCharsTo.Bytes, refCharsTo.Index, (len));
					// Trailing spaces are removed. A value made only of spaces becomes empty, and
					// the indicator is then forced to -1 before the string is handed on.
					output = output.TrimEnd(' ');

					if (output.Length == 0)
						sqlind = (short)-1;

					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
				else
				{
					// The conversion here rewrites the caller's own bytes. The string must be read
					// between the two oesqlebc calls: reading earlier would see EBCDIC bytes, and
					// skipping the second call would leave the buffer in ASCII.
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index, len);
					/* Do the conversion in place */
					oesqlebc(EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)len, refCharsFrom);

					string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, len);
					output = output.TrimEnd(' ');

					if (output.Length == 0)
						sqlind = (short)-1;

					oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)len, refCharsFrom);	/* hand data back */
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
			}
			else
			{
				// Without EBCDIC this path reads sqllen bytes whatever sqldata.Length is, and then
				// applies the same trim and empty-to-indicator rule.
				string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, sqllen);
				output = output.TrimEnd(' ');

				if (output.Length == 0)
					sqlind = (short)-1;

				sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
			}
			return;
		case SQLDA.SQLTYPE.ESQL_GRAPHIC:
		case SQLDA.SQLTYPE.ESQL_GRAPHIC_NULL:
		{
			// For graphic data, sqllen counts double-byte characters, so the byte span is sqllen *
			// 2; for example, sqllen 10 covers 20 bytes. The bytes are converted in place for
			// reading and converted back afterwards.
			if (isEBCDIC == true)
			{
				oesqlebc(EBCDIC_Mode.convert_DBCS_EBCDIC_to_DBCS_PC, (uint)(sqllen * 2), sqldata);
			}

			string output = Helper.MoveDbcsToString(sqldata.Bytes, sqldata.Index, (sqllen * 2));

			if (isEBCDIC == true)
			{
				oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)(sqllen * 2), sqldata);
			}
		    sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
		    return;
		}
		case SQLDA.SQLTYPE.ESQL_VARGRAPH:
		case SQLDA.SQLTYPE.ESQL_VARGRAPH_NULL:
		{
			// A 2-byte comp-5 prefix holds the character count, and the data starts 2 bytes later.
			// A prefix of 5 means 10 bytes at offset 2, and that count, not sqllen, is what goes
			// to sqlasetvstring.
			len = sqldata.Get2Comp5();

			if (isEBCDIC == true)
			{
				// The temporary Reference covers only the bytes after the prefix, so the length
				// field itself is never run through the code-page conversion.
				Reference temp = new Reference( sqldata.Bytes, sqldata.Index+2,  (len *2));
				oesqlebc(EBCDIC_Mode.convert_DBCS_EBCDIC_to_DBCS_PC, (uint)(len * 2), temp);
		    }

			string output = Helper.MoveDbcsToString(sqldata.Bytes, (sqldata.Index + 2), (len * 2));

			if (isEBCDIC == true)
			{
				Reference temp = new Reference( sqldata.Bytes, sqldata.Index+2, (len *2));
				oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)(len * 2), temp);
		    }

			sqlasetvstring(sqlda_id, sqlvar_index, sqltype, len, output, sqlind);
			return;
		}
		case SQLDA.SQLTYPE.ESQL_LONGRAPH:
		case SQLDA.SQLTYPE.ESQL_LONGRAPH_NULL:
		{
			// Same pattern as the varying graphic case above, but with a 4-byte comp-5 prefix, so
			// the data begins at Index + 4.
			len = (int)sqldata.Get4Comp5();
			if (isEBCDIC == true)
			{
				Reference temp = new Reference(sqldata.Bytes, sqldata.Index + 4,  (len * 2));
				oesqlebc(EBCDIC_Mode.convert_DBCS_EBCDIC_to_DBCS_PC, (uint)(len * 2), temp);
			}

		    string output = Helper.MoveDbcsToString(sqldata.Bytes, sqldata.Index + 4,(len * 2));

			if (isEBCDIC == true)
			{
				Reference temp = new Reference(sqldata.Bytes, sqldata.Index + 4, len * 2);
				oesqlebc(EBCDIC_Mode.convert_DBCS_PC_to_DBCS_EBCDIC, (uint)(len * 2), temp);
			}

			sqlasetvstring(sqlda_id, sqlvar_index, sqltype, len, output, sqlind);
		    return;
		}
		case SQLDA.SQLTYPE.ESQL_SQL_NCHAR:
		case SQLDA.SQLTYPE.ESQL_SQL_NCHAR_NULL:
		{
			// Fixed national data spans sqllen * 2 bytes from Index. The portableUnicode setting
			// is passed to the helper unchanged.
			sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, Helper.MoveNationalToString(sqldata.Bytes, sqldata.Index, sqllen * 2, portableUnicode), sqlind);
			return;
		}
		case SQLDA.SQLTYPE.ESQL_SQL_NVARCHAR:
		case SQLDA.SQLTYPE.ESQL_SQL_NVARCHAR_NULL:
		{
			// The 2-byte comp-5 prefix gives the character count, which is doubled to get the byte
			// length of the data after the prefix.
			sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, Helper.MoveNationalToString(sqldata.Bytes, sqldata.Index + 2, sqldata.Get2Comp5() * 2, portableUnicode), sqlind);
			return;
		}
		case SQLDA.SQLTYPE.ESQL_DBCLOB:
		case SQLDA.SQLTYPE.ESQL_DBCLOB_NULL:
		case SQLDA.SQLTYPE.ESQL_SQL_LONGNVARCHAR:
		case SQLDA.SQLTYPE.ESQL_SQL_LONGNVARCHAR_NULL:
		{
			// Four types share this path: their data follows a 4-byte comp-5 count of characters,
			// again doubled to get bytes.
			sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, Helper.MoveNationalToString(sqldata.Bytes, sqldata.Index + 4, (int)sqldata.Get4Comp5() * 2, portableUnicode), sqlind);
			return;
		}
		case SQLDA.SQLTYPE.ESQL_DATE_REC:
		case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
			// The date record is three 2-byte comp-5 fields at offsets 0, 2 and 4. The DateTime
			// constructor throws ArgumentOutOfRangeException for an impossible date such as month
			// 0.
			int year = sqldata.Get2Comp5(0);
			int month = sqldata.Get2Comp5(2);
			int day = sqldata.Get2Comp5(4);
		    DateTime adodate = new DateTime(year, month, day);
		    adoasetv(sqlda_id, sqlvar_index, sqltype,sqllen, adodate, sqlind, arraysize);
		    return;
		case SQLDA.SQLTYPE.ESQL_TIME_REC:
		case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
			int hour = sqldata.Get2Comp5(0);
			int minute = sqldata.Get2Comp5(2);
			int second = sqldata.Get2Comp5(4);
			// SQL Server gets the time as a DateTime on 2000-01-01, and every other DBMS gets a
			// TimeSpan. For example, fields 13, 5 and 9 become 2000-01-01 13:05:09 or 13:05:09.
			if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
			{
				DateTime adotime = new DateTime(2000, 1, 1, hour, minute, second);
				adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, adotime, sqlind, arraysize);
			}
			else
			{
				TimeSpan adotime = new TimeSpan(hour, minute, second);
				adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, adotime, sqlind, arraysize);
			}
            return;
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
            int tsyear = sqldata.Get2Comp5(0);
            int tsmonth = sqldata.Get2Comp5(2);
            int tsday = sqldata.Get2Comp5(4);
            int tshour = sqldata.Get2Comp5(6);
            int tsminute = sqldata.Get2Comp5(8);
            int tssecond = sqldata.Get2Comp5(10);
            // The 4-byte field at offset 12 is divided by 100 and added as 100-nanosecond ticks,
            // with integer division dropping the remainder. For example, 123456700 becomes 1234567
            // ticks, which is 0.1234567 seconds.
            long tfraction = sqldata.Get4Comp5(12) / 100;
            DateTime adotimestamp = new DateTime(tsyear, tsmonth, tsday, tshour, tsminute, tssecond);
            adotimestamp = adotimestamp.AddTicks(tfraction);

		    adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, adotimestamp, sqlind, arraysize);
		    return;
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC:
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC_NULL:
            int tyear = sqldata.Get2Comp5(0);
            int tmonth = sqldata.Get2Comp5(2);
            int tday = sqldata.Get2Comp5(4);
            int thour = sqldata.Get2Comp5(6);
            int tminute = sqldata.Get2Comp5(8);
            int tsecond = sqldata.Get2Comp5(10);
            // Same layout and /100 tick scaling as the plain timestamp. The offset hours and
            // minutes sit at 16 and 18, and DateTimeOffset throws if the offset is not whole
            // minutes or lies beyond 14 hours.
            long tmicroseconds = sqldata.Get4Comp5(12) / 100;
            int offset_hours = sqldata.Get2Comp5(16);
            int offset_minutes = sqldata.Get2Comp5(18);
            TimeSpan offset = new TimeSpan(offset_hours, offset_minutes, 0);
            DateTimeOffset adots = new DateTimeOffset(tyear, tmonth, tday, thour, tminute, tsecond, offset);
            adots = adots.AddTicks(tmicroseconds);

		    adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, adots, sqlind, arraysize);
		    return;
		// Fixed, C-string and other character types share one path. It chooses its length the same
		// way as VARCHAR2 above, but it neither trims nor marks empty values.
		case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
		case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
		case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
		case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
		case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
		case SQLDA.SQLTYPE.ESQL_CHARVARYING:
		case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
		case SQLDA.SQLTYPE.ESQL_CHAR:
		case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
		case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
		case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
		case SQLDA.SQLTYPE.SQL_TYP_CSTR:
		case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
		case SQLDA.SQLTYPE.ESQL_SQL_LONG:
		case SQLDA.SQLTYPE.ESQL_SQL_LONG_NULL:
		{
			if (sqldata.Length == 0)
				len = sqllen;
			else
				len = sqldata.Length;
			if (isEBCDIC==true)
			{
				if (ConvertDBCS == "Y")
				{
					/* Create a reference that contains only the characters to be translated (plus an sosi) */
					Reference refCharsFrom = new Reference(sqldata.Bytes,  sqldata.Index, (len));
					/* Create a reference for the characters that have been tranlsated by convert_mixed_ebcdic_to_ascii */
					Reference refCharsTo = new Reference((len));
					/* Create a reference that stores the length of the string described by refCharsTo */
					Reference refLenOuput = new Reference(4);

					SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(refCharsFrom, (uint)len, refCharsTo, (uint)len, refLenOuput);
					len = (int)refLenOuput.Get4Comp5();

					string output = Helper.MoveAlphaToString(refCharsTo.Bytes, refCharsTo.Index ,(len));
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
				else
				{
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index, len);
					/* Do the conversion in place */
					oesqlebc(EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)len, refCharsFrom);

					string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, len);
					oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)len, refCharsFrom);	/* hand data back */
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
			}
			else
			{
				// Without EBCDIC, the declared sqllen bytes are read even when sqldata.Length is
				// set.
				string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, sqllen);
				sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
			}
			return;
		}
		case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR:
		case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NULL:
		{
			// This type's 2-byte prefix is read with Get2CompX; the ESQL_VARCHAR case below reads
			// its prefix with Get2Comp5. The character data starts 2 bytes after Index.
			len = sqldata.Get2CompX();
			if (isEBCDIC == true)
			{
				if (ConvertDBCS == "Y")
				{
					/* Create a reference that contains only the characters to be translated (plus an sosi) */
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index + 2, (len));
					/* Create a reference for the characters that have been tranlsated by convert_mixed_ebcdic_to_ascii */
					Reference refCharsTo = new Reference((len));
					/* Create a reference that stores the length of the string described by refCharsTo */
					Reference refLenOuput = new Reference(4);

					SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(refCharsFrom, (uint)len, refCharsTo, (uint)len, refLenOuput);
					len = (int)refLenOuput.Get4Comp5();

					string output = Helper.MoveAlphaToString(refCharsTo.Bytes, refCharsTo.Index ,(len));
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
				else
				{
					Reference refCharsFrom = new Reference( sqldata.Bytes, sqldata.Index + 2, len);
					/* Do the conversion in place */
					oesqlebc(EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)len, refCharsFrom);

					string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, len);
					oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)len, refCharsFrom);	/* hand data back */
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
			}
			else
			{
				string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, len);
				sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
			}
			return;
		}
		case SQLDA.SQLTYPE.ESQL_VARCHAR:
		case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
		{
			// The 2-byte prefix is read as comp-5, and both conversion paths start at Index + 2.
			len = sqldata.Get2Comp5();
			if (isEBCDIC == true)
			{
				if (ConvertDBCS == "Y")
				{
					/* Create a reference that contains only the characters to be translated (plus an sosi) */
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index + 2, (len));
					/* Create a reference for the characters that have been tranlsated by convert_mixed_ebcdic_to_ascii */
					Reference refCharsTo = new Reference((len));
					/* Create a reference that stores the length of the string described by refCharsTo */
					Reference refLenOuput = new Reference(4);

					SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(refCharsFrom, (uint)len, refCharsTo, (uint)len, refLenOuput);
					len = (int)refLenOuput.Get4Comp5();

					string output = Helper.MoveAlphaToString(refCharsTo.Bytes, refCharsTo.Index ,(len));
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
				else
				{
					Reference refCharsFrom = new Reference( sqldata.Bytes, sqldata.Index + 2, len);
					/* Do the conversion in place */
					oesqlebc(EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)len, refCharsFrom);

					string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, len);
					oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)len, refCharsFrom);	/* hand data back */
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
				}
			}
			else
			{
				string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 2, len);
				sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, sqlind);
			}
			return;
		}
		case SQLDA.SQLTYPE.ESQL_SQL_STRING:
		case SQLDA.SQLTYPE.ESQL_SQL_STRING_NULL:
		{
			// All three decoding paths assign output, and the trimming and terminator handling
			// below then apply to whichever result was produced.
			string output;
			if (sqldata.Length ==0)
				len = sqllen;
			else
			    len = sqldata.Length;
			if (isEBCDIC == true)
			{
				if (ConvertDBCS == "Y")
				{
					/* Create a reference that contains only the characters to be translated (plus an sosi) */
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index,  (len));
					/* Create a reference for the characters that have been tranlsated by convert_mixed_ebcdic_to_ascii */
					Reference refCharsTo = new Reference((len));
					/* Create a reference that stores the length of the string described by refCharsTo */
					Reference refLenOuput = new Reference(4);

					SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(refCharsFrom, (uint)len, refCharsTo, (uint)len, refLenOuput);
					len = (int)refLenOuput.Get4Comp5();

					output = Helper.MoveAlphaToString(refCharsTo.Bytes, refCharsTo.Index ,(len));
				}
				else
				{
					Reference refCharsFrom = new Reference( sqldata.Bytes, sqldata.Index, (len));
					/* Do the conversion in place */
					oesqlebc(EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)len, refCharsFrom);

					output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, len);
					oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)len, refCharsFrom);	/* hand data back */
				}
			}
			else
			{
				output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index, sqllen);
			}
			// An all-space value trims to empty and sets the indicator to -1, which also skips the
			// terminator scan.
			output = output.TrimEnd(' ');

			if (output.Length == 0)
				sqlind = (short)-1;

			// The string is cut at its first NUL character. For example, "AB\0CD" becomes "AB",
			// while "\0XY" stops at position 0 and sets the indicator to -1 instead.
			if (sqlind >= 0)
			{
				int i=0;
				for (; i<output.Length; ++i)
				{
					if (output[i] == '\0')
						break;
				}
				if (i == 0)
					sqlind = -1;
				else
					output = output.Substring(0, i);
			}
			// A fixed length of 8000 is passed here in place of sqllen.
			sqlasetvstring(sqlda_id, sqlvar_index, sqltype, 8000, output, sqlind);
			return;
		}
		case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
		case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
		case SQLDA.SQLTYPE.SQL_TYP_LONG:
		case SQLDA.SQLTYPE.SQL_TYP_NLONG:
		{
			// The 4-byte comp-5 prefix gives the byte count, and the data begins at Index + 4 on
			// every path.
			len = (int)sqldata.Get4Comp5();
			if (isEBCDIC == true)
			{
				if (ConvertDBCS == "Y")
				{
					/* Create a reference that contains only the characters to be translated (plus an sosi) */
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index + 4,  (len));
					/* Create a reference for the characters that have been tranlsated by convert_mixed_ebcdic_to_ascii */
					Reference refCharsTo = new Reference((len));
					/* Create a reference that stores the length of the string described by refCharsTo */
					Reference refLenOuput = new Reference(4);

					SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(refCharsFrom, (uint)len, refCharsTo, (uint)len, refLenOuput);
					len = (int)refLenOuput.Get4Comp5();

					string output = Helper.MoveAlphaToString(refCharsTo.Bytes, refCharsTo.Index ,(len));
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, (sqlind));
				}
				else
				{
					Reference refCharsFrom = new Reference( sqldata.Bytes, sqldata.Index + 4, len);
					/* Do the conversion in place */
					oesqlebc(EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)len, refCharsFrom);

					string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index +4, len);
					oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)len, refCharsFrom);	/* hand data back */
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, (sqlind));
				}
			}
			else
			{
				string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 4, len);
				sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, (sqlind));
			}
			return;
		}
		case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR:
		case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NULL:
		{
			// The prefix is read with Get4CompX here, where the ESQL_LONGVARCHAR group reads it
			// with Get4Comp5.
			len = (int)sqldata.Get4CompX();
			if (isEBCDIC == true)
			{
				if (ConvertDBCS == "Y")
				{
					/* Create a reference that contains only the characters to be translated (plus an sosi) */
					Reference refCharsFrom = new Reference(sqldata.Bytes, sqldata.Index + 4,  (len));
					/* Create a reference for the characters that have been tranlsated by convert_mixed_ebcdic_to_ascii */
					Reference refCharsTo = new Reference((len));
					/* Create a reference that stores the length of the string described by refCharsTo */
					Reference refLenOuput = new Reference(4);

					SOSIAPI.CBL_DBCS_EBC_2_ASC_STRIPSOSI(refCharsFrom, (uint)len, refCharsTo, (uint)len, refLenOuput);
					len = (int)refLenOuput.Get4Comp5();

					string output = Helper.MoveAlphaToString(refCharsTo.Bytes, refCharsTo.Index ,(len));
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, (sqlind));
				}
				else
				{
					Reference refCharsFrom = new Reference( sqldata.Bytes, sqldata.Index + 4, len);
					/* Do the conversion in place */
					oesqlebc(EBCDIC_Mode.convert_EBCDIC_to_ASCII, (uint)len, refCharsFrom);

					string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index +4, len);
					oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)len, refCharsFrom);	/* hand data back */
					sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, (sqlind));
				}
			}
			else
			{
				string output = Helper.MoveAlphaToString(sqldata.Bytes, sqldata.Index + 4, len);
				sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqllen, output, (sqlind));
			}
			return;
		}
		case SQLDA.SQLTYPE.ESQL_SQL_VARRAW:
		case SQLDA.SQLTYPE.ESQL_SQL_VARRAW_NULL:
		  {
	         // The prefix-sized bytes are copied into a new array, so the value no longer shares
	         // the runtime buffer. Array.Copy throws ArgumentException if the prefix claims more
	         // bytes than remain after the offset.
	         int vrlen1 = sqldata.Get2CompX();
			 byte[] tempArray1 = new byte[vrlen1];
			 Array.Copy(sqldata.Bytes, sqldata.Index + 2, tempArray1, 0, vrlen1);
			 adoasetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen, tempArray1, sqlind, arraysize);
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW:
		case SQLDA.SQLTYPE.ESQL_SQL_LONGVARRAW_NULL:
		  {
	         int vrlen2 = (int)sqldata.Get4CompX();
			 byte[] tempArray2 = new byte[vrlen2];
			 Array.Copy(sqldata.Bytes, sqldata.Index + 4, tempArray2, 0, vrlen2);
			 adoasetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen, tempArray2, sqlind, arraysize);
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_BINARY:
		case SQLDA.SQLTYPE.ESQL_BINARY_NULL:
		  {
			// Fixed binary copies exactly sqllen bytes from Index, with no length prefix.
			byte[] tempArray3 = new byte[sqllen];
			Array.Copy(sqldata.Bytes, sqldata.Index, tempArray3, 0, sqllen);
			adoasetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen, tempArray3, sqlind, arraysize);
			return;
		  }
		case SQLDA.SQLTYPE.ESQL_VARBINARY:
		case SQLDA.SQLTYPE.ESQL_VARBINARY_NULL:
		  {
			// Varying binary reads its 2-byte prefix as comp-5, where the raw case above reads it
			// with Get2CompX.
			int vblen = sqldata.Get2Comp5();
			byte[] tempArray4 = new byte[vblen];
			Array.Copy(sqldata.Bytes, sqldata.Index + 2, tempArray4, 0, vblen);
			adoasetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen, tempArray4, sqlind, arraysize);
			return;
		  }
		case SQLDA.SQLTYPE.ESQL_LONGVARBINARY:
		case SQLDA.SQLTYPE.ESQL_LONGVARBINARY_NULL:
		  {
	         int vblen = (int)sqldata.Get4Comp5();
			 byte[] tempArray = new byte[vblen];
			 Array.Copy(sqldata.Bytes, sqldata.Index + 4, tempArray, 0, vblen);
			 adoasetvobjbyte(sqlda_id, sqlvar_index, sqltype, sqllen, tempArray, sqlind, arraysize);
	         return;
		  }
		case SQLDA.SQLTYPE.ESQL_RESULT_SET_LOCATOR:
		{
			// The locator's 4-byte value is passed on as ESQL_INTEGER with length 4, not under its
			// own type code.
			int rsl = (int)sqldata.Get4Comp5();
			adoasetv(sqlda_id, sqlvar_index, (short)SQLDA.SQLTYPE.ESQL_INTEGER, 4, rsl, sqlind, arraysize);
			return;
		}

		case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
		case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
		case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
		case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
		case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
		case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
		  {
			 // Cursor, rowid and LOB types carry a 4-byte comp-5 value, which is passed on as an
			 // int under the original type.
			 int tmp = (int)sqldata.Get4Comp5();
			 adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_DOUBLE:
		case SQLDA.SQLTYPE.ESQL_DOUBLE_NULL:
		  {
			 // The buffer is read with the Reference's own GetDouble and GetSingle readers, and no
			 // code-page conversion applies.
			 double tmp = sqldata.GetDouble();
			 adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
			  
		case SQLDA.SQLTYPE.ESQL_REAL:
		case SQLDA.SQLTYPE.ESQL_REAL_NULL:
		  {
			 float tmp = sqldata.GetSingle();
			 adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_DECIMAL:
		case SQLDA.SQLTYPE.ESQL_DECIMAL_NULL:
		  {
			  decimal tmp;
			  // prec picks the loader: precision 9 and above uses the 64-bit packed loader, and
			  // anything below uses the 32-bit one. For example, prec 7 loads 32-bit and prec 12
			  // loads 64-bit, and both pass -scale to ConvertToDecimal.
			  if (prec >= 9)
			    tmp = BigDecimal.ConvertToDecimal(PackedDecimal.Load64bit(sqldata.Bytes, sqldata.Index, prec), -scale);
			  else
				tmp = BigDecimal.ConvertToDecimal(PackedDecimal.Load32bit(sqldata.Bytes, sqldata.Index, prec), -scale); 
			 adoasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_BIGINT:
		case SQLDA.SQLTYPE.ESQL_BIGINT_NULL:
		{
			long tmp;
			// Bit 0x2000 of the unmasked type chooses the reader: Get8Comp5 when the bit is clear
			// and Get8CompX when it is set. The integer and smallint cases below apply the same
			// test.
			if ((type & 0x2000) == 0)
				tmp = (long)sqldata.Get8Comp5();
			else
				tmp = (long)sqldata.Get8CompX();

			adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			return;
		}
		case SQLDA.SQLTYPE.ESQL_INTEGER:
		case SQLDA.SQLTYPE.ESQL_INTEGER_NULL:
		  {
			  int tmp;
			  if ((type & 0x2000) == 0)
				  tmp = (int)sqldata.Get4Comp5();
			  else
				  tmp = (int)sqldata.Get4CompX();

			 adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_SMALLINT:
		case SQLDA.SQLTYPE.ESQL_SMALLINT_NULL:
		  {
			  short tmp;
			  if ((type & 0x2000) == 0)
				  tmp = (short)sqldata.Get2Comp5();
			  else
				  tmp = (short)sqldata.Get2CompX();
			 adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_TINYINT:
		case SQLDA.SQLTYPE.ESQL_TINYINT_NULL:
		  {
			 byte  tmp ;
			 // The tinyint is the single byte at Index, read without any sign handling.
			 tmp = sqldata.Bytes[sqldata.Index];
			 adoasetv(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_UDISP_UNSIGN:
		case SQLDA.SQLTYPE.ESQL_NUDISP_UNSIGN:
		  {
			 decimal  tmp;
			 // The display cases from here down differ only in which Display loader they call.
			 // Each one uses the same prec-9 threshold and the same -scale argument as the packed
			 // decimal case.
			 if (prec >= 9)
				tmp = BigDecimal.ConvertToDecimal(Display.Load64bitU(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 else
				tmp = BigDecimal.ConvertToDecimal(Display.Load32bitU(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 adoasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_SEP:
		case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_SEP:
		  {
			 decimal  tmp;
			 if (prec >= 9)
				tmp = BigDecimal.ConvertToDecimal(Display.Load64bitLS(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 else
				tmp = BigDecimal.ConvertToDecimal(Display.Load32bitLS(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 adoasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_SEP:
		case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_SEP:
		  {
			 decimal  tmp;
			 if (prec >= 9)
				tmp = BigDecimal.ConvertToDecimal(Display.Load64bitTS(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 else
				tmp = BigDecimal.ConvertToDecimal(Display.Load32bitTS(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 adoasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_LEAD_INC:
		case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_LEAD_INC:
		  {
			 decimal  tmp;
			 if (prec >= 9)
				tmp = BigDecimal.ConvertToDecimal(Display.Load64bitLI(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 else
				tmp = BigDecimal.ConvertToDecimal(Display.Load32bitLI(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 adoasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		case SQLDA.SQLTYPE.ESQL_UDISP_SIGN_TRAIL_INC:
		case SQLDA.SQLTYPE.ESQL_NUDISP_SIGN_TRAIL_INC:
		  {
			 decimal  tmp;
			 if (prec >= 9)
				tmp = BigDecimal.ConvertToDecimal(Display.Load64bitTI(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 else
				tmp = BigDecimal.ConvertToDecimal(Display.Load32bitTI(sqldata.Bytes, sqldata.Index, prec), 0 - scale);
			 adoasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, tmp, sqlind, (1));
			 return;
		  }
		}
	}
}
}
