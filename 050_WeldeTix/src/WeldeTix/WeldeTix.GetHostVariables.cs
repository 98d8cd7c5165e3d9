using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using QuabeVex.COBOL.Program;

namespace WeldeTix
{
	/// <summary>
	/// Runtime class to access SQL.
	/// </summary>
	public partial class WeldeTix
	{
		/// <summary>
		/// Called by Cobol to get a float from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public float adoagetvreal(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			// Every getter below runs the same steps in order: the no-row check, index correction,
			// the indicator, then the value. Each early exit returns the type's default value.
			float value = (float)0;

			// SQLCODE 100 means there is no row. The method returns 0 and leaves sqlind unchanged.
			if (this.SQLCode == SQLCode_h.SQLNODATA)
			{
				return value;
			}

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				// RowsetPending returns the default without touching the indicator or the error
				// state.
				if (index == -100) // RowsetPending
				{
					return value;
				}
				else
				{
					// IM001 is recorded only when SQLCODE is not already negative, so an earlier
					// error is kept.
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return value;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			// A null column returns the default value with sqlind left at -1.
			if (sqlind == -1) //Null
			{
				return value;
			}
			else if (sqlind == 1) //truncated
			{
				// A truncated value is reported to the caller as indicator 0 and still returns the
				// default, not a partial value.
				sqlind = 0;
				return value;
			}

			value = this.sqlagetvsingle(sqlda_id, index, sqltype, sqllen);
			return value;
		}

		/// <summary>
		/// Called by Cobol to get a double from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public double adoagetvdouble(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqlind, int arraysize)
		{
			short ind = 0;
			double retVal = this.adoagetvdouble(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			// The indicator is stored through Put2Comp5 after swap_bytes. ind stays 0 when the
			// read returns before setting it.
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}

		/// <summary>
		/// Called by Cobol to get a double from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public double adoagetvdouble(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			double value = (double)0;

			if (this.SQLCode == SQLCode_h.SQLNODATA)
			{
				return value;
			}

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value;
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return value;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1) //Null
			{
				return value;
			}
			else if (sqlind == 1) //truncated
			{
				sqlind = 0;
				return value;
			}

			value = this.sqlagetvdouble(sqlda_id, index, sqltype, sqllen);
			return value;
		}

		/// <summary>
		/// Called by Cobol to get a decimal from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public decimal adoagetvdecimal(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqlind, int arraysize)
		{
			short ind = 0;
			// This goes through adoagetvdecimal, so the GET DIAGNOSTICS queue is consulted on
			// this path too.
			decimal retVal = this.adoagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}

		/// <summary>
		/// Called by Cobol to get a decimal from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public decimal adoagetvdecimal(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			decimal value = 0;
			// Right after GET DIAGNOSTICS, each call takes the next queued diagnostic item, front
			// first, instead of a column. An empty queue yields 0.
			if (lastCall == SQLA_GET_DIAGNOSTICS)
			{
				if (pendingResults.Count == 0)
				{
					return 0;
				}
			
				object o = pendingResults[0];
				pendingResults.RemoveAt(0);
				if (o is int)
				{
					return (int)o;
				}

				if (o is string)
				{
					// decimal.Parse uses the current culture and throws on text that is not a
					// number. Any item that is neither int nor string yields 0.
					return decimal.Parse((string)o);
				}
				return 0;
			}

			if (this.SQLCode == SQLCode_h.SQLNODATA)
			{
				return value;
			}

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value;
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return value;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1) //Null
			{
				return value;
			}
			else if (sqlind == 1) //truncated
			{
				sqlind = 0;
				return value;
			}

			if (sqllen == 0)
			{
				value = this.sqlagetvdecimal(sqlda_id, index, sqltype, sqllen);
			}
			else
			{
				// This overload repeats the index and indicator steps on the uncorrected
				// sqlvar_index and adds the precision check. With sqllen 0 there is no precision
				// to check, so the value is read directly.
				value = this.sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
			}

			return value;
		}

		public decimal sqlagetvdecimal(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			decimal value = 0;

			if (this.SQLCode == SQLCode_h.SQLNODATA)
			{
				return value;
			}

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value;
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return value;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1) //Null
			{
				return value;
			}
			else if (sqlind == 1) //truncated
			{
				sqlind = 0;
				return value;
			}

			value = this.sqlagetvdecimal(sqlda_id, index, sqltype, sqllen);

			// Types 614 and 615 are returned without the precision and scale check below.
			if (sqltype == 614 || sqltype == 615)
			{
				return value;
			}
			// sqllen packs the precision in the low byte and the scale in the next byte. For
			// example, 0x0207 gives precision 7 and scale 2, which allows at most 5 integer
			// digits.
			int precision = sqllen & 0xFF;
			int scale = (sqllen >> 8) & 0xFF;

			// compare the string rep of value to that maximum
			string s = value.ToString();
			// A leading minus sign and then leading zeroes are skipped, so only significant
			// integer digits are counted. For example, 0.5 becomes ".5", which has no integer
			// digits.
			int first = 0;
			if (s[0] == '-')
			{
				++first;
			}
			while (first < s.Length && s[first] == '0')
			{
				++first;
			}
			if (first > 0)
			{
				// trim leading zeroes
				s = s.Substring(first);
			}

			// deal with scale
			string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			// The separator is looked up in the current culture because value.ToString() above
			// formats with that same culture.
			int decPoint = s.IndexOf(decSep);
			int digitsAfterDec = 0;
			// With no separator, every remaining character is an integer digit. Zero trims to an
			// empty string and counts as 0 integer digits.
			if (decPoint < 0) // no decimal point.  Added for SQL-912
			{
				decPoint = s.Length;
				digitsAfterDec = 0;
			}
			else
			{
				// Trailing zeroes are dropped before counting, so 12.3400 counts 2 fractional
				// digits, not 4. "0.00" becomes "." and counts 0.
				s = s.TrimEnd('0'); // do this before computing scale
				digitsAfterDec = s.Length - decPoint - 1;
			}

			bool okay = digitsAfterDec <= scale && decPoint <= (precision - scale);
			// Only too many integer digits raise 22003. For example, 123456.7 against precision 7
			// and scale 2 has 6 integer digits where 5 are allowed. Extra fractional digits raise
			// nothing, and the value is returned either way.
			if (decPoint > precision - scale)
			{
				if (nist)
				{
					// NIST mode reports SQLCODE -1 and other modes report -19413. The column is
					// reported 1-based, together with xCallIterationCount.
					errorHandler.setSQLError(-1, "22003", "IDS_SQL_MSG_E413", (sqlvar_index + 1), xCallIterationCount);
				}
				else
				{
					errorHandler.setSQLError(-19413, "22003", "IDS_SQL_MSG_E413", (sqlvar_index + 1), xCallIterationCount);
				}
			}
			return value;
		}

		/// <summary>
		/// Called by Cobol to get a datetime from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.DateTime adoagetvdatetime(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqlind, int arraysize)
		{
			short ind = 0;
			System.DateTime retVal = this.adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}

		/// <summary>
		/// Called by Cobol to get a datetime from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.DateTime adoagetvdatetime(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			// new DateTime(0) is DateTime.MinValue. It is what the caller gets on no row, null,
			// truncation or a failed conversion.
			System.DateTime value = new System.DateTime(0);

			if (this.SQLCode == SQLCode_h.SQLNODATA)
			{
				return value;
			}

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value;
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return value;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1) //Null
			{
				return value;
			}
			else if (sqlind == 1) //truncated
			{
				sqlind = 0;
				return value;
			}

			try
			{
				value = this.sqlagetvtimestamp(sqlda_id, index, sqltype, sqllen, value);
			}
			catch (System.Exception ex)
			{
				// Any conversion exception becomes IM001 with SQLCODE -1, even if an error was
				// already recorded.
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				return value;
			}
			return value;
		}

        /// <summary>
        /// Called by Cobol to get a datetimeoffset from sqlda.
        /// </summary>
        /// <param name="sqlda_id">Id of selectListDescriptor.</param>
        /// <param name="sqlvar_index">Index within the descriptor.</param>
        /// <param name="sqltype">OCSQL type for the variable.</param>
        /// <param name="sqllen">Length of the variable.</param>
        /// <param name="arraysize">Number of items in the array.</param>
        /// <param name="sqlind">Indicator variable.</param>

        public System.DateTimeOffset adoagetvdatetimeoffset(short sqlda_id, short sqlvar_index,
        short sqltype, int sqllen, QuabeVex.COBOL.Program.Reference sqlind, int arraysize)
        {
            short ind = 0;
            System.DateTimeOffset retVal = this.adoagetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)ind));
            return retVal;
        }

        /// <summary>
        /// Called by Cobol to get a datetimeoffset from sqlda.
        /// </summary>
        /// <param name="sqlda_id">Id of selectListDescriptor.</param>
        /// <param name="sqlvar_index">Index within the descriptor.</param>
        /// <param name="sqltype">OCSQL type for the variable.</param>
        /// <param name="sqllen">Length of the variable.</param>
        /// <param name="arraysize">Number of items in the array.</param>
        /// <param name="sqlind">Indicator variable.</param>
        public System.DateTimeOffset adoagetvdatetimeoffset(short sqlda_id, short sqlvar_index,
        short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            // A default DateTimeOffset is returned on no row, null, truncation or a failed
            // conversion.
            System.DateTimeOffset value = new System.DateTimeOffset();

            if (this.SQLCode == SQLCode_h.SQLNODATA)
            {
                return value;
            }

            short index = this.correctVarIndex(sqlvar_index);
            if (index < 0)
            {
                if (index == -100) // RowsetPending
                {
                    return value;
                }
                else
                {
                    if (errorHandler.SQLCode >= 0)
                    {
                        errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                    }
                    return value;
                }
            }

            sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
            if (sqlind == -1) //Null
            {
                return value;
            }
            else if (sqlind == 1) //truncated
            {
                sqlind = 0;
                return value;
            }

            try
            {
                value = this.sqlagetvdatetimeoffset(sqlda_id, index, sqltype, sqllen, value);
            }
            catch (System.Exception ex)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return value;
            }
            return value;
        }

        /// <summary>
        /// Called by Cobol to get a dateoffset from sqlda.
        /// </summary>
        /// <param name="sqlda_id">Id of selectListDescriptor.</param>
        /// <param name="sqlvar_index">Index within the descriptor.</param>
        /// <param name="sqltype">OCSQL type for the variable.</param>
        /// <param name="sqllen">Length of the variable.</param>
        /// <param name="arraysize">Number of items in the array.</param>
        /// <param name="sqlind">Indicator variable.</param>
		public System.DateTimeOffset adoagetvdtoffset(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, QuabeVex.COBOL.Program.Reference sqlind, int arraysize)
		{
			short ind = 0;
			// This calls adoagetvdatetimeoffset, not the ref overload of adoagetvdtoffset. Both
			// run the same steps.
			System.DateTimeOffset retVal = this.adoagetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}

        /// <summary>
        /// Called by Cobol to get a dateoffset from sqlda.
        /// </summary>
        /// <param name="sqlda_id">Id of selectListDescriptor.</param>
        /// <param name="sqlvar_index">Index within the descriptor.</param>
        /// <param name="sqltype">OCSQL type for the variable.</param>
        /// <param name="sqllen">Length of the variable.</param>
        /// <param name="arraysize">Number of items in the array.</param>
        /// <param name="sqlind">Indicator variable.</param>
        public System.DateTimeOffset adoagetvdtoffset(short sqlda_id, short sqlvar_index,
        short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            System.DateTimeOffset value = new System.DateTimeOffset();

            if (this.SQLCode == SQLCode_h.SQLNODATA)
            {
                return value;
            }

            short index = this.correctVarIndex(sqlvar_index);
            if (index < 0)
            {
                if (index == -100) // RowsetPending
                {
                    return value;
                }
                else
                {
                    if (errorHandler.SQLCode >= 0)
                    {
                        errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                    }
                    return value;
                }
            }

            sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
            if (sqlind == -1) //Null
            {
                return value;
            }
            else if (sqlind == 1) //truncated
            {
                sqlind = 0;
                return value;
            }

            try
            {
                value = this.sqlagetvdatetimeoffset(sqlda_id, index, sqltype, sqllen, value);
            }
            catch (System.Exception ex)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return value;
            }
            return value;
        }
            

		/// <summary>
		/// Called by Cobol to get a TimeSpan from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.TimeSpan adoagetvtimespan(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqlind, int arraysize)
		{
			short ind = 0;
			System.TimeSpan retVal = this.adoagetvtimespan(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}

		/// <summary>
		/// Called by Cobol to get a TimeSpan from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.TimeSpan adoagetvtimespan(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			// A zero TimeSpan is returned on no row, null, truncation or a failed conversion.
			System.TimeSpan value = new System.TimeSpan();

			if (this.SQLCode == SQLCode_h.SQLNODATA)
			{
				return value;
			}

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value;
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return value;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1) //Null
			{
				return value;
			}
			else if (sqlind == 1) //truncated
			{
				sqlind = 0;
				return value;
			}

			try
			{
				value = this.sqlagetvtimespan(sqlda_id, index, sqltype, sqllen, value);
			}
			catch (System.Exception ex)
			{
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				return value;
			}
			return value;
		}

		/// <summary>
		/// Called by Cobol to get a character from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public char adoagetvchar(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqlind, int arraysize)
		{
			short ind = 0;
			char retVal = this.adoagetvchar(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}

		/// <summary>
		/// Called by Cobol to get a character from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public char adoagetvchar(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			// A space is returned on no row, null, truncation or a failed read.
			char value = ' ';

			if (this.SQLCode == SQLCode_h.SQLNODATA)
			{
				return value;
			}

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value;
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return value;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1) //Null
			{
				return value;
			}
			else if (sqlind == 1) //truncated
			{
				sqlind = 0;
				return value;
			}

			string s;
			try
			{
				s = (string)this.sqlagetvstring(sqlda_id, index, sqltype, sqllen, ref sqlind);
			}
			catch (System.Exception ex)
			{
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				return value;
			}

			// An empty string reads as a single space, the same as the default.
			if (s.Length == 0)
			{
				return ' ';
			}

			// Only the first character is kept. The longer value raises truncation warning 01004,
			// with SQLCODE 0 for SOLBENOR or the mainframe dialect and 1 otherwise.
			if (s.Length > 1)
			{
				// SQL-905
				errorHandler.setSQLError(this.isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", (sqlvar_index + 1), xCallIterationCount);
			}
			return s[0];
		}

		/// <summary>
		/// Called by Cobol to get a Dataset from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.Data.DataSet adoagetvdataset(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqlind, int arraysize)
		{
			short ind = 0;
			System.Data.DataSet retVal = this.adoagetvdataset(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}

		/// <summary>
		/// Called by Cobol to get a Dataset from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.Data.DataSet adoagetvdataset(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			System.Data.DataSet value = null;

			// Unlike the scalar getters, there is no SQLCODE 100 check here. A negative SQLCODE is
			// checked only after the indicator is read.
			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value; // null
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return null;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1) //Null
			{
				return null;
			}
			else if (sqlind == 1) //truncated
			{
				sqlind = 0;
				return null;
			}

			// A negative SQLCODE yields null before the column object is fetched.
			if (this.SQLCode < 0)
			{
				return null;
			}

			object o = this.sqlagetvobject(sqlda_id, index, sqltype, sqllen);

			try
			{
				// A null object casts to null without error. An object of another type throws and
				// is mapped to IM001.
				value = (System.Data.DataSet)o;
			}
			catch (System.Exception ex)
			{
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				return null;
			}
			return value;
		}

		/// <summary>
		/// Called by Cobol to get a DataTable from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.Data.DataTable adoagetvdatatable(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqlind, int arraysize)
		{
			short ind = 0;
			System.Data.DataTable retVal = this.adoagetvdatatable(sqlda_id, sqlvar_index, sqltype, sqllen, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort)ind));
			return retVal;
		}


		/// <summary>
		/// Called by Cobol to get a datatable from sqlda.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public System.Data.DataTable adoagetvdatatable(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, ref short sqlind, int arraysize)
		{
			System.Data.DataTable value = null;

			short index = this.correctVarIndex(sqlvar_index);
			if (index < 0)
			{
				if (index == -100) // RowsetPending
				{
					return value; // null
				}
				else
				{
					if (errorHandler.SQLCode >= 0)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
					}
					return null;
				}
			}

			sqlind = this.sqlagetind(sqlda_id, index, sqltype, sqllen);
			if (sqlind == -1)
			{//Null
				return null;
			}
			else if (sqlind == 1)
			{//truncated
				sqlind = 0;
				return null;
			}

			if (this.SQLCode < 0)
			{
				return null;
			}

			object o = this.sqlagetvobject(sqlda_id, index, sqltype, sqllen);

			try
			{
				// The same cast rules apply as for DataSet: null passes through, and any other
				// type becomes IM001.
				value = (System.Data.DataTable)o;
			}
			catch (System.Exception ex)
			{
				errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
				return null;
			}

			return value;
		}

		/// <summary>
		/// Called by Cobol to get a pic x array.
		/// </summary>
		/// <param name="sqlda_id">Id of selectListDescriptor.</param>
		/// <param name="sqlvar_index">Index within the descriptor.</param>
		/// <param name="sqltype">OCSQL type for the variable.</param>
		/// <param name="sqllen">Length of the variable.</param>
		/// <param name="arraysize">Number of items in the array.</param>
		/// <param name="sqldata">Data variable.</param>
		/// <param name="sqlind">Indicator variable.</param>
		public void adoagetvpgmref(short sqlda_id, short sqlvar_index,
		short sqltype, int sqllen, Reference sqldata, Reference sqlind, int arraysize)
		{
			// On a rowset cursor, a current row at or past the rows actually fetched, or an empty
			// rowset, sets SQLCODE 101. In that case both sqldata and sqlind are left untouched.
			if (this.isRowsetCursor)
			{
				if (this.getStatementForData().CurrentRow >= this.actualRowsetSize
				|| this.actualRowsetSize == 0)
				{
					errorHandler.setSQLError(101, "00000");
					return;
				}
			}

			short ind = 0;
			this.adoagetvpgmref(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, ref ind, arraysize);
			sqlind.Put2Comp5(swap_bytes((ushort) ind));
		}

		/// <summary>
		/// An int is returned as is, and a string is parsed with Int32.Parse, which throws on text
		/// that is not numeric or is out of range. Null and any other type give 0.
		/// </summary>
		internal int forceInt(object o)
		{
			if (o is int)
			{
				return (int)o;
			}
			if (o is string)
			{
				return System.Int32.Parse((string)o);
			}
			return 0;
		}

		/// <summary>
		/// An int is formatted as text and a string is returned as is. Null and any other type give
		/// an empty string.
		/// </summary>
		internal string forceString(object o)
		{
			if (o is int)
			{
				return o.ToString();
			}
			if (o is string)
			{
				return (string)o;
			}
			return "";
		}

		/// <summary>
		/// The output is upper-case hex, two characters per byte, high nibble first, so {0x0A,
		/// 0xFF} gives "0AFF". An empty array gives "" and a null array throws.
		/// </summary>
		internal string ByteArrayToHexString(byte[] Bytes)
		{
			StringBuilder Result = new StringBuilder(Bytes.Length * 2);
			string HexAlphabet = "0123456789ABCDEF";

			foreach (byte B in Bytes)
			{
				Result.Append(HexAlphabet[B >> 4]);
				Result.Append(HexAlphabet[B & 0xF]);
			}
			return Result.ToString();
		}
	}
}
