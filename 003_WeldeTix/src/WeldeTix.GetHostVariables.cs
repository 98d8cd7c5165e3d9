/*
 * Reads host-variable values for the current row out of descriptor areas and returns them as typed
 * values, setting an indicator along the way. Each typed getter comes as a pair. The overload
 * taking a Reference calls the ref-short overload with a local indicator, then stores that
 * indicator through swap_bytes and Put2Comp5. The ref-short overloads share one order of steps:
 * return the default when SQLCode is 100, map the index with correctVarIndex, read the indicator
 * with sqlagetind, and only then call the matching sqlagetv reader. Small helpers at the end
 * coerce boxed int or string values and render bytes as hexadecimal.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Microsoft.SqlServer.Server;
using QuabeVex.COBOL.Program;

namespace WeldeTix
{
    public partial class WeldeTix
    {
        /// <summary>
        /// The indicator starts at 0, so it stays 0 whenever the inner call returns before reading
        /// it. The cast to ushort keeps the bit pattern, so an indicator of -1 is passed to
        /// swap_bytes as 0xFFFF.
        /// </summary>
        public object adoagetvobject(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            object result = adoagetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// This overload alone can skip index correction. It also returns null, rather than a typed
        /// default, when no value is read.
        /// </summary>
        public object adoagetvobject(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            object result = null;
            short num = sqlvar_index;
            // SQLCode 100 means no more rows, so the default is returned and sqlind is left as the
            // caller passed it.
            if (SQLCode == 100)
            {
                return result;
            }

            short num2 = lastCall;
            // After SQLA_CONNECT, or when lastCall is 1000, 1001 or 1002, the index is used as
            // given. For example, lastCall 1001 with index 3 reads variable 3 directly, while any
            // other lastCall sends 3 through correctVarIndex first.
            if (num2 != SQLA_CONNECT && (num2 < 1000 || num2 > 1002))
            {
                num = correctVarIndex(sqlvar_index);
            }

            if (num < 0)
            {
                // A corrected index of -100 ends the read quietly, without recording any error.
                if (num == -100)
                {
                    return result;
                }

                // Any other negative index means the fetch cannot continue. IM001 is recorded only
                // when no error is already set, so an earlier negative SQLCode is kept.
                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            // The indicator is read before the value. An indicator of -1 returns the default
            // without calling any value reader.
            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            // An indicator of 1 is reported to the caller as 0, and the default is returned
            // without reading the value.
            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            // The descriptor is read with the corrected index num, not the caller's sqlvar_index.
            result = sqlagetvobject(sqlda_id, num, sqltype, sqllen);
            return result;
        }

        public float adoagetvreal(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            float result = adoagetvreal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// Follows the same sequence as the object getter, except that the index is always
        /// corrected and the default is 0f.
        /// </summary>
        public float adoagetvreal(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            float result = 0f;
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            result = sqlagetvsingle(sqlda_id, num, sqltype, sqllen);
            return result;
        }

        public double adoagetvdouble(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            double result = adoagetvdouble(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// Follows the same sequence with a default of 0.0. Unlike the object getter, the index is
        /// always corrected.
        /// </summary>
        public double adoagetvdouble(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            double result = 0.0;
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            result = sqlagetvdouble(sqlda_id, num, sqltype, sqllen);
            return result;
        }

        public decimal adoagetvdecimal(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            decimal result = adoagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// Returns a decimal from one of two paths: the GET DIAGNOSTICS queue, or the usual
        /// descriptor path, which can add a precision check.
        /// </summary>
        public decimal adoagetvdecimal(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            decimal result = default(decimal);
            // After GET DIAGNOSTICS, values come from pendingResults, and each call consumes the
            // front entry. With [5, "12"], the first call returns 5, the second 12, and a third
            // returns 0. In this path sqlind is never set.
            if (lastCall == SQLA_GET_DIAGNOSTICS)
            {
                object obj;
                if (pendingResults.Count == 0)
                {
                    return decimal.Zero;
                }

                obj = pendingResults[0];
                pendingResults.RemoveAt(0);
                if (obj is int)
                {
                    return (int)obj;
                }

                if (obj is string)
                {
                    // decimal.Parse uses the current culture, and it throws if the string is not a
                    // number.
                    return decimal.Parse((string)obj);
                }

                return decimal.Zero;
            }

            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            // With sqllen 0 the value is read directly. Otherwise the checking overload runs,
            // which repeats index correction and the indicator read on the original sqlvar_index
            // before it reads and checks the value.
            if (sqllen == 0)
            {
                result = sqlagetvdecimal(sqlda_id, num, sqltype, sqllen);
            }
            else
            {
                result = sqlagetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind, arraysize);
            }

            return result;
        }

        /// <summary>
        /// Reads a decimal the same way as adoagetvdecimal, then checks that its integer digits fit
        /// the size encoded in sqllen. On overflow it records an error but still returns the value
        /// it read.
        /// </summary>
        public decimal sqlagetvdecimal(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            decimal result = default(decimal);
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            result = sqlagetvdecimal(sqlda_id, num, sqltype, sqllen);
            // Types 614 and 615 return without the digit check.
            if (sqltype == 614 || sqltype == 615)
            {
                return result;
            }

            // The low byte of sqllen serves as the total digit count and the next byte as the
            // fractional digit count, as the comparison below shows. For example, sqllen 0x0207
            // gives 7 and 2, which allows 5 integer digits.
            int num2 = sqllen & 0xFF;
            int num3 = (sqllen >> 8) & 0xFF;
            string text = result.ToString();
            int num4 = 0;
            // A leading minus sign and leading zeros are skipped so that only significant integer
            // digits are counted. For example, 0.5 becomes ".5", which counts 0 integer digits.
            if (text[0] == '-')
            {
                num4++;
            }

            while (num4 < text.Length && text[num4].Equals('0'))
            {
                num4++;
            }

            if (num4 > 0)
            {
                text = text.Substring(num4);
            }

            // decimal.ToString() formats with the current culture, so the separator is looked up
            // in that same culture.
            string numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int num5 = text.IndexOf(numberDecimalSeparator);
            int num6;
            // With no separator, every remaining character is an integer digit. For example,
            // "12345" gives 5.
            if (num5 < 0)
            {
                num5 = text.Length;
                num6 = 0;
            }
            else
            {
                // Trailing zeros are trimmed from the fraction, so -123.4500 becomes "123.45",
                // with 3 integer digits and 2 fractional digits.
                text = text.TrimEnd('0');
                num6 = text.Length - num5 - 1;
            }

            // Here, 3 integer digits against an allowed 5 passes. With 6 integer digits, SQLSTATE
            // 22003 is recorded for the 1-based column and the current iteration. The SQLCODE is
            // -1 in nist mode and -19413 otherwise.
            if (num5 > num2 - num3)
            {
                if (nist)
                {
                    errorHandler.setSQLError(-1, "22003", "IDS_SQL_MSG_E413", sqlvar_index + 1, xCallIterationCount);
                }
                else
                {
                    errorHandler.setSQLError(-19413, "22003", "IDS_SQL_MSG_E413", sqlvar_index + 1, xCallIterationCount);
                }
            }

            return result;
        }

        public DateTime adoagetvdatetime(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            DateTime result = adoagetvdatetime(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        public DateTime adoagetvdatetime(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            // The default is DateTime at tick 0. It is also what sqlagetvtimestamp receives as its
            // last argument.
            DateTime result = new DateTime(0L);
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            // Any exception from the timestamp reader becomes IM001 fetch aborted, and the default
            // is returned instead.
            try
            {
                result = sqlagetvtimestamp(sqlda_id, num, sqltype, sqllen, result);
            }
            catch (Exception)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return result;
            }

            return result;
        }

        public DateTimeOffset adoagetvdatetimeoffset(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            DateTimeOffset result = adoagetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// Follows the same sequence as the DateTime getter, with default(DateTimeOffset) and the
        /// same handling of exceptions from the reader.
        /// </summary>
        public DateTimeOffset adoagetvdatetimeoffset(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            DateTimeOffset result = default(DateTimeOffset);
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            try
            {
                result = sqlagetvdatetimeoffset(sqlda_id, num, sqltype, sqllen, result);
            }
            catch (Exception)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return result;
            }

            return result;
        }

        /// <summary>
        /// This Reference overload calls adoagetvdatetimeoffset, not the ref-short adoagetvdtoffset
        /// below. The two ref-short bodies are identical, so the result is the same either way.
        /// </summary>
        public DateTimeOffset adoagetvdtoffset(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            DateTimeOffset result = adoagetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        public DateTimeOffset adoagetvdtoffset(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            DateTimeOffset result = default(DateTimeOffset);
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            try
            {
                result = sqlagetvdatetimeoffset(sqlda_id, num, sqltype, sqllen, result);
            }
            catch (Exception)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return result;
            }

            return result;
        }

        public TimeSpan adoagetvtimespan(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            TimeSpan result = adoagetvtimespan(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// Follows the same sequence, returning a zero TimeSpan on every early exit or failure of
        /// sqlagetvtimespan.
        /// </summary>
        public TimeSpan adoagetvtimespan(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            TimeSpan result = default(TimeSpan);
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            try
            {
                result = sqlagetvtimespan(sqlda_id, num, sqltype, sqllen, result);
            }
            catch (Exception)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return result;
            }

            return result;
        }

        public char adoagetvchar(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            char result = adoagetvchar(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        public char adoagetvchar(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            // A space is the default for every early return, including the NULL and no-data cases.
            char result = ' ';
            if (SQLCode == 100)
            {
                return result;
            }

            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return result;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return result;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return result;
            }

            string text;
            try
            {
                // The value is read as a string, and sqlind is passed by reference, so the string
                // reader can change the indicator again.
                text = (string)sqlagetvstring(sqlda_id, num, sqltype, sqllen, ref sqlind);
            }
            catch (Exception)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return result;
            }

            // An empty string also yields a space.
            if (text.Length == 0)
            {
                return ' ';
            }

            if (text.Length > 1)
            {
                // A string longer than one character is truncated to its first character, with
                // warning 01004. The SQLCODE is 1, except for SOLBENOR and the mainframe dialect, where
                // it is 0.
                errorHandler.setSQLError((!isSOLBENOR && dialect != DIALECT.MAINFRAME) ? 1 : 0, "01004", "IDS_SQL_MSG_1401", sqlvar_index + 1, xCallIterationCount);
            }

            // Only the first character is returned. Any warning recorded above does not stop the
            // value from being delivered.
            return text[0];
        }

        public DataSet adoagetvdataset(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            DataSet result = adoagetvdataset(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// Unlike the scalar getters, this one does not test SQLCode 100 first. It rejects any
        /// negative SQLCode only after the indicator has been read.
        /// </summary>
        public DataSet adoagetvdataset(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            DataSet result = null;
            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return null;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return null;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return null;
            }

            // A negative SQLCode at this point, which can include an error from sqlagetind,
            // returns null without reading the object.
            if (SQLCode < 0)
            {
                return null;
            }

            object obj = sqlagetvobject(sqlda_id, num, sqltype, sqllen);
            try
            {
                // A value of another type makes the cast throw, which is reported as IM001. A null
                // object casts to null and is returned as null.
                result = (DataSet)obj;
            }
            catch (Exception)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return null;
            }

            return result;
        }

        public DataTable adoagetvdatatable(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqlind, int arraysize)
        {
            short sqlind2 = 0;
            DataTable result = adoagetvdatatable(sqlda_id, sqlvar_index, sqltype, sqllen, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
            return result;
        }

        /// <summary>
        /// Follows the same order as the DataSet getter, except that the object is cast to
        /// DataTable.
        /// </summary>
        public DataTable adoagetvdatatable(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ref short sqlind, int arraysize)
        {
            DataTable result = null;
            short num = correctVarIndex(sqlvar_index);
            if (num < 0)
            {
                if (num == -100)
                {
                    return result;
                }

                if (errorHandler.SQLCode >= 0)
                {
                    errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                }

                return null;
            }

            sqlind = sqlagetind(sqlda_id, num, sqltype, sqllen);
            if (sqlind == -1)
            {
                return null;
            }

            if (sqlind == 1)
            {
                sqlind = 0;
                return null;
            }

            if (SQLCode < 0)
            {
                return null;
            }

            object obj = sqlagetvobject(sqlda_id, num, sqltype, sqllen);
            try
            {
                result = (DataTable)obj;
            }
            catch (Exception)
            {
                errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                return null;
            }

            return result;
        }

        /// <summary>
        /// Fills a caller-owned data area instead of returning a value, so the indicator is the
        /// only output written in this method.
        /// </summary>
        public void adoagetvpgmref(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, Reference sqldata, Reference sqlind, int arraysize)
        {
            if (isRowsetCursor)
            {
                // For a rowset cursor, a current row at or past the number of rows actually
                // fetched, or an empty rowset, ends the read with SQLCODE 101. For example, a
                // rowset of 10 with CurrentRow 10 stops here, and neither sqldata nor sqlind is
                // touched.
                Statement statmentForData = getStatementForData();
                if (statmentForData.CurrentRow >= actualRowsetSize || actualRowsetSize == 0)
                {
                    errorHandler.setSQLError(101, "00000");
                    return;
                }
            }

            short sqlind2 = 0;
            adoagetvpgmref(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, ref sqlind2, arraysize);
            sqlind.Put2Comp5(swap_bytes((ushort)sqlind2));
        }

        /// <summary>
        /// A boxed int is unboxed and a string is parsed with int.Parse, which throws if the text
        /// is not a number. Anything else, including null, gives 0.
        /// </summary>
        internal int forceInt(object o)
        {
            if (o is int)
            {
                return (int)o;
            }

            if (o is string)
            {
                return int.Parse((string)o);
            }

            return 0;
        }

        /// <summary>
        /// An int is formatted with ToString in the current culture and a string is returned
        /// unchanged. Any other value, including null, gives an empty string.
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
        /// Each byte becomes two uppercase hex digits, high nibble first. For example, {0x0A, 0xFF}
        /// gives "0AFF", and an empty array gives an empty string.
        /// </summary>
        internal string ByteArrayToHexString(byte[] Bytes)
        {
            // The capacity is set to exactly two characters per byte, so the builder never has to
            // grow.
            StringBuilder stringBuilder = new StringBuilder(Bytes.Length * 2);
            string text = "0123456789ABCDEF";
            foreach (byte b in Bytes)
            {
                // The shift picks the high nibble (0xFF >> 4 is 15, which gives 'F') and the mask
                // below picks the low nibble. Both index into the 16 digits above.
                stringBuilder.Append(text[b >> 4]);
                stringBuilder.Append(text[b & 0xF]);
            }

            return stringBuilder.ToString();
        }
    }
}
