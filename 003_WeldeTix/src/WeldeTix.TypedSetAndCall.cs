/*
 * Fills parameter slots of SQL descriptor areas (SQLDAs) with typed host values, and reports SQLCA
 * fields and message text from errorHandler. The setters are invoked per host variable: each one
 * turns the ESQL type code into an ADO.NET DbType and takes its length, nullability and null state
 * from the arguments. Every setter returns at once when abortStatement is set and does nothing
 * when the addressed SQLDA entry is null. Numbered ADO call types are dispatched to table naming,
 * bind, rebind, unbind or a lazily created ExecADOSupport, and all of them share
 * currentConnection, SQLDAs and errorHandler. DisconnectContext tears down the SQL CLR context
 * connection once the last reference is released, and getDB2Parser loads and caches a parser.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Transactions;
using Microsoft.SqlServer.Server;
using QuabeVex.COBOL.EventLogSupport;

using QuabeVex.COBOL.Program;
using System.Text;
using System.Reflection;
#pragma warning disable IDE1006 // Naming Styles
namespace WeldeTix
{
    public partial class WeldeTix
    {
        /// <summary>
        /// Picks the DbType from the runtime type of sql_data rather than from sqltype: strings
        /// become String, byte arrays Binary, a char becomes a one-character StringFixedLength
        /// string, and anything else stays Binary. For that last group a declared length of 4 is
        /// replaced by 65000 on Oracle and by -1 on other databases or when there is no current
        /// connection. For example, a boxed int with sqllen 4 on SQL Server ends up as Binary with
        /// sqllen -1, while a string keeps the sqllen it was passed.
        /// </summary>
        public void sqlasetvobject(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, Object sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            // sqldaId indexes the SQLDAs table directly; an unallocated (null) entry makes the
            // call a silent no-op with no SQL error set.
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqllen = sqllen;
                if (sqltype == (Int16)SQLDA.EsqlSqlType.ESQL_VSTRING || sqltype == (Int16)SQLDA.EsqlSqlType.ESQL_VSTRING_NULL)
                {
                    p.sqltype = DbType.Binary;
                }
                else
                {
                    p.sqltype = DbType.Binary;
                }
                // This type test runs after the sqltype-based choice, so the object's actual type
                // always decides the final DbType.
                if (sql_data is String)
                {
                    p.sqltype = DbType.String;
                }
                else if (sql_data is byte[])
                {
                    p.sqltype = DbType.Binary;
                }
                else if (sql_data is char)
                {
                    // A char is sent as text: its length is forced to 1 and the value is stored as
                    // its string form, so 'A' becomes "A".
                    p.sqltype = DbType.StringFixedLength;
                    p.sqllen = 1;
                    p.sqldata = System.Convert.ToString(sql_data);
                }
                else if (sqllen == 4)
                {
                    // The length 4 is not kept here; it is replaced by 65000 when the connection
                    // is Oracle and by -1 otherwise.
                    if (currentConnection != null && currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                        p.sqllen = 65000;
                    else
                        p.sqllen = -1;
                }
                else
                {
                    p.sqllen = sqllen;
                }
                // The low bit of the ESQL type code marks the nullable variant: an odd code such
                // as 5 gives nullable true, an even code such as 4 gives false.
                p.sqlnullable = ((sqltype & 1) != 0);
                // Only an indicator of exactly -1 means NULL; 0 and any other value, negative ones
                // included, leave the value non-null.
                p.sqlnull = (sqlind == -1);
                // A null object is NULL whatever the indicator says, so a missing value is never
                // sent as data.
                if (sql_data == null)
                    p.sqlnull = true;
                if (p.sqltype == DbType.String && !p.sqlnull)
                {
                    if (sql_data is DateTime || sql_data is DateTimeOffset || sql_data is TimeSpan )
                        p.sqldata = System.Convert.ToString(sql_data);
                }
            }
        }

        /// <summary>
        /// Boolean setter: the DbType is fixed, sqllen is copied unchanged, and NULL comes only
        /// from the indicator, not from the value.
        /// </summary>
        public void sqlasetvbool(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, bool sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Boolean;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// A signed byte from the host is stored unchanged, with DbType.Byte as its type;
        /// nullability again follows the low bit of sqltype.
        /// </summary>
        public void sqlasetvtiny(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, sbyte sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Byte;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }


        /// <summary>
        /// Same pattern as the other fixed-type setters, here with DbType.Int16 and the declared
        /// length passed through.
        /// </summary>
        public void sqlasetvsmall(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, Int16 sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Int16;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// Stores a 32-bit integer with DbType.Int32; COBOLType records the original ESQL code so
        /// later processing can still see it.
        /// </summary>
        public void sqlasetvint(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, int sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Int32;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
                p.COBOLType = sqltype;
            }
        }
        /// <summary>
        /// Set a value in a bind structure for Int64
        /// </summary>
        public void sqlasetvbigint(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, Int64 sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Int64;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// Single-precision float setter; the length is not checked against the type and is copied
        /// from sqllen as given.
        /// </summary>
        public void sqlasetvsingle(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, float sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Single;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// Double setter; the value is boxed into sqldata as-is and NULL comes only from the
        /// indicator.
        /// </summary>
        public void sqlasetvdouble(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, double sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Double;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// Decimal setter whose final type depends on sqltype: ESQL_DOUBLE turns the value into a
        /// double, ESQL_MONEY gets fixed precision 38 and scale 10, and every other code takes its
        /// precision and scale from Converter applied to sqllen.
        /// </summary>
        public void sqlasetvdecimal(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, decimal sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                p.sqltype = DbType.Decimal;
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
                // Handle binary or packed decimal types.
                if (sqltype == (Int16)SQLDA.EsqlSqlType.ESQL_DOUBLE)
                {
                    // The earlier Decimal choice is replaced: both the DbType and the stored value
                    // switch to double, so later code sees a double and not a decimal.
                    p.sqltype = DbType.Double;
                    p.sqldata = Convert.ToDouble(sql_data);
                }
                else
                {
                    if (sqltype == (int)SQLDA.EsqlSqlType.ESQL_MONEY)
                    {
                        p.sqltype = DbType.Decimal;
                        // Money values are given a fixed precision of 38 and scale of 10 instead
                        // of values derived from sqllen.
                        p.sqlprec = 38;
                        p.sqlscale = 10;
                    }
                    else
                    {
                        // In this branch sqllen carries the packed precision and scale, which
                        // Converter unpacks; the raw sqllen is still stored in p.sqllen above.
                        p.sqlprec = Converter.Precision(sqllen);
                        p.sqlscale = Converter.Scale(sqllen);
                    }
                }
            }
        }

        /// <summary>
        /// Maps date, time and timestamp ESQL codes to Date, Time, DateTime, DateTime2 or
        /// DateTimeOffset while keeping the DateTime value itself unchanged. A code that matches no
        /// case leaves p.sqltype at whatever value the slot already held.
        /// </summary>
        public void sqlasetvtimestamp(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, System.DateTime sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                switch ((SQLDA.SQLTYPE)sqltype)
                {
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
                        p.sqltype = DbType.Date;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
                        p.sqltype = DbType.Time;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_DATETIME:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_DATETIME_NULL:
                        // Timestamp codes need currentConnection to be set, because its dbmsType
                        // is read here; SQL Server gets DateTime2 with scale 7 to keep
                        // sub-millisecond digits, and other databases get plain DateTime.
                        if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        {
                            p.sqltype = DbType.DateTime2;
                            p.sqlscale = 7;
                        }
                        else
                        {
                            p.sqltype = DbType.DateTime;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET:
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET_NULL:
                        p.sqltype = DbType.DateTimeOffset;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME2:
                    case SQLDA.SQLTYPE.ESQL_TIME2_NULL:
                        p.sqltype = DbType.Time;
                        break;
                    // Object-reference codes are treated as a plain DateTime, with no
                    // DBMS-specific scale.
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF_NULL:
                        p.sqltype = DbType.DateTime;
                        break;
                }
                // Length and null state are set after the switch, so they apply to every code,
                // including ones that matched no case.
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// Same mapping as the timestamp setter, but for DateTimeOffset values. Timestamp codes
        /// become DateTime, with scale 7 only on SQL Server, and the offset and DATETIMEOFFSET
        /// codes always become DateTimeOffset with scale 7.
        /// </summary>
        public void sqlasetvdatetimeoffset(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, DateTimeOffset sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                switch ((SQLDA.SQLTYPE)sqltype)
                {
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
                        p.sqltype = DbType.Date;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
                        p.sqltype = DbType.Time;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME2:
                    case SQLDA.SQLTYPE.ESQL_TIME2_NULL:
                        p.sqltype = DbType.Time;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
                        p.sqltype = DbType.DateTime;
                        // Unlike sqlasetvtimestamp, the type stays DateTime here even on SQL
                        // Server; only the scale is raised to 7.
                        if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        {
                            p.sqlscale = 7;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC_NULL:
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET:
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET_NULL:
                        p.sqltype = DbType.DateTimeOffset;
                        p.sqlscale = 7;
                        break;
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF_NULL:
                        // Object references keep the offset by mapping to DateTimeOffset, and no
                        // scale is set.
                        p.sqltype = DbType.DateTimeOffset;
                        break;
                }
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// TimeSpan setter: time and object-timespan codes become DbType.Time, and other families
        /// map as in the timestamp setter. Unmatched codes keep the slot's previous DbType.
        /// </summary>
        public void sqlasetvtimespan(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, Int32 sqllen, TimeSpan sql_data, Int16 sqlind)
        {
            if (abortStatement) return;
            if (SQLDAs[sqldaId] != null)
            {
                WeldeTix.SQLParam p = SQLDAs[sqldaId].SQLParams[sqlvar_index];
                p.COBOLType = sqltype;
                p.sqldata = sql_data;
                switch ((SQLDA.SQLTYPE)sqltype)
                {
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
                        p.sqltype = DbType.Date;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
                        p.sqltype = DbType.Time;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME2:
                    case SQLDA.SQLTYPE.ESQL_TIME2_NULL:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_TIMESPAN:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_TIMESPAN_NULL:
                        p.sqltype = DbType.Time;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
                        p.sqltype = DbType.DateTime;
                        break;
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET:
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET_NULL:
                        p.sqltype = DbType.DateTimeOffset;
                        break;
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF_NULL:
                        // For object references the interval is sent as text, so a TimeSpan of
                        // 1h30m becomes the string "01:30:00" with DbType.String.
                        p.sqltype = DbType.String;
                        if (p.sqldata is TimeSpan)
                            p.sqldata = Convert.ToString(sql_data);
                        break;
                }
                p.sqllen = sqllen;
                p.sqlnullable = ((sqltype & 1) != 0);
                p.sqlnull = (sqlind == -1);
            }
        }

        /// <summary>
        /// Exposes the shared error handler that every setSQLError and ProcessException call in
        /// this class writes to.
        /// </summary>
        public Error ErrorHandler
        {
            get
            {
                return errorHandler;
            }
        }

        /// <summary>
        /// Writes the cleaned SQL message into the caller's buffer and always returns 0. When
        /// isEBCDIC is set the text is first encoded and converted, and the bytes are copied into a
        /// buffer pre-filled with 0x40. That buffer is then turned back into a string, so a
        /// 4-character message with buffer_length 10 yields 4 converted bytes followed by 6 padding
        /// bytes.
        /// </summary>
        public int adoaintp(Int16 buffer_length, Int16 line_width, Reference sqlca, Reference bBuffer)
        {
            string message = sqlgintp(buffer_length, line_width);
            if (isEBCDIC)
            {
                byte[] convertBuffer = new byte[buffer_length];
                for (int i = 0; i < buffer_length; i++)
                {
                    convertBuffer[i] = 0x40;
                }
                // Encoding.Default uses the platform's default code page, so characters outside it
                // may not survive the round trip.
                byte[] sourceBuffer = System.Text.Encoding.Default.GetBytes(message);
                Reference sourceReference = new Reference(sourceBuffer, 0, sourceBuffer.Length);
                // The conversion works on sourceBuffer through the Reference wrapper, and the
                // following copy reads that same array.
                oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)sourceBuffer.Length, sourceReference);
                // The converted message is cut to buffer_length bytes when it is longer.
                Array.Copy(sourceBuffer, 0, convertBuffer, 0, Math.Min(sourceBuffer.Length, convertBuffer.Length));
                message = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(convertBuffer, 0, convertBuffer.Length);
            }
            // Both branches pass buffer_length to PutString, so an empty message still fills the
            // caller's buffer to that length.
            if (message.Length == 0)
            {
                bBuffer.PutString("", buffer_length, runUnit);
            }
            else
            {
                bBuffer.PutString(message, buffer_length, runUnit);
            }
            return 0;
        }

        /// <summary>
        /// Same as adoaintp without the EBCDIC step: the message from sqlgintp is written to the
        /// buffer at buffer_length and 0 is returned.
        /// </summary>
        public int adogintp(Int16 buffer_length, Int16 line_width, Reference sqlca, Reference bBuffer)
        {
            string message = sqlgintp(buffer_length, line_width);
            if (message.Length == 0)
            {
                bBuffer.PutString("", buffer_length, runUnit);
            }
            else
            {
                bBuffer.PutString(message, buffer_length, runUnit);
            }
            return 0;
        }
        /// <summary>
        /// String overload: bBuffer receives the message, cut to buffer_length characters when it
        /// is longer. A 50-character message with buffer_length 20 gives the first 20 characters,
        /// and a negative buffer_length gives an empty string because Math.Max clamps it to 0.
        /// </summary>
        public int adogintp(Int16 buffer_length, Int16 line_width, ref String sqlca, ref String bBuffer)
        {
            string message = sqlgintp(buffer_length, line_width);
            if (message.Length == 0)
            {
                bBuffer = "";
            }
            else
            {
                if (buffer_length >= message.Length)
                    bBuffer = message;
                else
                    bBuffer = message.Substring(0, Math.Max(0, (int)buffer_length));
            }
            return 0;
        }

        /// <summary>
        /// Returns a copy of errorHandler.SQLMessage in which every character below 32 (tab,
        /// carriage return, line feed and other controls) is replaced by a space, so "a\tb" becomes
        /// "a b" and the length never changes. A null message produces an empty string, because
        /// StringBuilder treats null as empty.
        /// </summary>
        public string sqlgintp(Int16 buffer_length, Int16 line_width)
        {
            StringBuilder strSQLMessage = new StringBuilder(errorHandler.SQLMessage);
            // Scan the string and lets look for stuff that is unprintable. In particular tabs
            for (int i = 0; i < strSQLMessage.Length; i++)
                if (strSQLMessage[i] < 32)
                    strSQLMessage[i] = ' ';
            return strSQLMessage.ToString();
        }
        /// <summary>
        /// SQLCode and the properties after it read errorHandler on every get and keep no copy, so
        /// they always show the handler's current SQLCA values.
        /// </summary>
        public int SQLCode
        {
            get
            {
                return errorHandler.SQLCode;
            }
        }
        public string SQLState
        {
            get { return errorHandler.SQLState; }
        }

        public string SQLErrmc
        {
            get { return errorHandler.SQLErrmc; }
        }

        public Int16 SQLErrml
        {
            get { return errorHandler.SQLErrml; }
        }

        public string SQLMessage
        {
            get { return errorHandler.SQLMessage; }
        }

        /// <summary>
        /// The six SQLErrD values are passed through as integers exactly as errorHandler holds
        /// them.
        /// </summary>
        public int SQLErrD1
        {
            get { return errorHandler.SQLErrD1; }
        }

        public int SQLErrD2
        {
            get { return errorHandler.SQLErrD2; }
        }

        public int SQLErrD3
        {
            get { return errorHandler.SQLErrD3; }
        }

        public int SQLErrD4
        {
            get { return errorHandler.SQLErrD4; }
        }

        public int SQLErrD5
        {
            get { return errorHandler.SQLErrD5; }
        }

        public int SQLErrD6
        {
            get { return errorHandler.SQLErrD6; }
        }

        /// <summary>
        /// The warning flags are returned as strings from errorHandler, one property per SQLWARN
        /// position, 0 through 10.
        /// </summary>
        public string SQLWarn0
        {
            get { return errorHandler.SQLWarn0; }
        }
        public string SQLWarn1
        {
            get { return errorHandler.SQLWarn1; }
        }

        public string SQLWarn2
        {
            get { return errorHandler.SQLWarn2; }
        }

        public string SQLWarn3
        {
            get { return errorHandler.SQLWarn3; }
        }

        public string SQLWarn4
        {
            get { return errorHandler.SQLWarn4; }
        }

        public string SQLWarn5
        {
            get { return errorHandler.SQLWarn5; }
        }

        public string SQLWarn6
        {
            get { return errorHandler.SQLWarn6; }
        }

        public string SQLWarn7
        {
            get { return errorHandler.SQLWarn7; }
        }

        public string SQLWarn8
        {
            get { return errorHandler.SQLWarn8; }
        }

        public string SQLWarn9
        {
            get { return errorHandler.SQLWarn9; }
        }

        public string SQLWarn10
        {
            get { return errorHandler.SQLWarn10; }
        }
        /// <summary>
        /// A call of type SQLA_TYPE_FORUSEDONNEXTLITERAL returns without doing anything; all other
        /// types are handed to sqlxcall with the same section and SQLDA ids.
        /// </summary>
        public void adoacall(Int16 call_type, Int16 usSection, Int16 input_sqlda_id, Int16 output_sqlda_id, Reference SQLCA)
        {
            //Simplest approach, pass the buck
            // Some prechecks
            if (call_type == SQLA_TYPE_FORUSEDONNEXTLITERAL)
                return;
            sqlxcall(call_type, usSection, input_sqlda_id, output_sqlda_id);
        }
        /// <summary>
        /// Forwards to sqlxcall without change; sqllen takes no part in the call.
        /// </summary>
        public void adoxcall(Int16 call_type, Int16 usSection, Int16 input_sqlda_id, Int16 output_sqlda_id, Int32 sqllen)
        {
            //Simplest approach, pass the buck
            sqlxcall(call_type, usSection, input_sqlda_id, output_sqlda_id);
        }
        /// <summary>
        /// Runs one numbered ADO operation on the text returned by getSQLText. The result is
        /// reported through errorHandler, not through a return value, and types 1000 and 1002 do
        /// nothing.
        /// </summary>
        void adoxcall(Int16 call_type, Int16 usSection, Int16 input_sqlda_id, Int16 output_sqlda_id)
        {

            String sqlstmt = getSQLText();

            // Now to do this on the basis of what might be high use
            int pos;
            switch (call_type)
            {
                // Finds the current statement by program, object and section and records it in
                // statementForData. It then reads tokens, upper-cased, until "AS" or the end,
                // which Util.parse marks with an empty string. The token after AS is kept in its
                // original case and becomes the name of the statement's first DataSet table, so
                // "... AS Orders" renames that table to Orders.
                case 1001:
                    {
                        pos = 0; // starting at 0
                        Statement statement = currentConnection.FindStatement(currentProg, currentObject, usSection);
                        statementForData = statement;
                        string str1 = Util.parse(sqlstmt, ref pos, true).ToUpper();
                        while (str1 != "" && str1 != "AS")
                        {
                            str1 = Util.parse(sqlstmt, ref pos, true).ToUpper();
                        }
                        if (str1 == "AS")
                        {
                            str1 = Util.parse(sqlstmt, ref pos, true);
                            if (statement != null)
                            {
                                if (statement.StatementDataSet != null && statement.StatementDataSet.Tables.Count > 0)
                                {
                                    statement.StatementDataSet.Tables[0].TableName = str1;
                                }
                                else
                                {
                                    // AS was found but the statement has no filled DataSet, so the
                                    // rename fails with -19501/HY011.
                                    errorHandler.setSQLError(-19501, "HY011", "IDS_SQL_MSG_E500");
                                }
                            }
                        }
                        break;
                    }
                case 1003:
                    {
                        IDbConnection openCon;
                        IDbTransaction tx = null;
                        try
                        {
                            // The parameter layout depends on sqld: with two parameters the
                            // connection and transaction are in slots 0 and 1, otherwise in slots
                            // 1 and 2. A wrong object type or a missing slot throws, which is
                            // reported as -19514/24000.
                            if (SQLDAs[input_sqlda_id].sqld == 2)
                                openCon = (IDbConnection)SQLDAs[input_sqlda_id].SQLParams[0].sqldata;
                            else
                                openCon = (IDbConnection)SQLDAs[input_sqlda_id].SQLParams[1].sqldata;
                        }
                        catch (Exception)
                        {
                            errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                            break;
                        }

                        try
                        {
                            if (SQLDAs[input_sqlda_id].sqld == 2)
                                tx = (IDbTransaction)SQLDAs[input_sqlda_id].SQLParams[1].sqldata;
                            else
                                tx = (IDbTransaction)SQLDAs[input_sqlda_id].SQLParams[2].sqldata;
                        }
                        catch (Exception)
                        {
                            errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                            break;
                        }

                        // A null transaction is accepted and passed on to doBind, but a null
                        // connection stops the call with -19514.
                        if (openCon == null)
                        {
                            errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                            return;
                        }

                        // Host parameters are substituted into the text before binding, so doBind
                        // receives the final SQL.
                        sqlstmt = replaceParams(sqlstmt, input_sqlda_id);

                        doBind(openCon, tx, sqlstmt);
                        break;
                    }
                case 1004:
                    {
                        IDbTransaction tx;
                        // Get Transaction
                        try
                        {
                            // Rebind takes its transaction from slot 0 and uses the statement text
                            // unchanged, without replaceParams.
                            tx = (IDbTransaction)SQLDAs[input_sqlda_id].SQLParams[0].sqldata;
                        }
                        catch (Exception)
                        {
                            errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                            break;
                        }

                        doRebind(sqlstmt, tx);
                        break;
                    }
                case 1005:
                    {
                        // Unbind substitutes the host parameters before handing the text to
                        // doUnbind, as bind does.
                        sqlstmt = replaceParams(sqlstmt, input_sqlda_id);
                        doUnbind(sqlstmt);
                        break;
                    }
                case 1007:
                case 1009:
                case 1010:
                case 1011:
                case 1012:
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                case 1017:
                case 1018:
                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1023:
                case 1024:
                case 1025:
                case 1027:
                case 1028:
                case 1029:
                case 1030:
                case 1031:
                case ADO_TYPE_FILL:
                case 1033:
                case 1035:
                case 1036:
                case 1037:
                case 1038:
                case 1039:
                case 1040:
                case 1041:
                case 1042:
                case 1043:
                    try
                    {
                        // The offline handler is created on first use and kept in
                        // offlineDataHandler, so later calls share its state.
                        if (offlineDataHandler == null)
                        {
                            offlineDataHandler = new ExecADOSupport(errorHandler);
                        }

                        offlineDataHandler.RunTimeProcessing(currentProg, usSection, currentObject, sqlstmt, SQLDAs[input_sqlda_id],
                                                               SQLDAs[output_sqlda_id], this);
                    }
                    catch (Exception e)
                    {
                        // Fill failures go through ProcessException to build the full SQLCA; any
                        // other listed type reports a generic -1/IM998 carrying the exception
                        // message.
                        if (call_type == ADO_TYPE_FILL)
                        {
                            errorHandler.ProcessException(e);
                        }
                        else
                        {
                            errorHandler.setSQLError(-1, "IM998", e.Message);
                        }
                    }
                    break;
                case 1000:
                    break;
                case 1002:
                    break;
                default:
                    // Call types not listed above are reported as not implemented with
                    // -20000/IM001.
                    errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
                    break;
            }
        }
        /// <summary>
        /// Acts only when running inside SQL CLR: it resets initFlag to 0 and decrements
        /// contextRefCount, and only when the count reaches zero and a "CONTEXT" connection exists
        /// does it end the work in progress. The session's connection user data is then removed and
        /// the connection is disconnected.
        /// </summary>
        public void DisconnectContext(ref Int16 initFlag)
        {
            try
            {


                if (this != null && runningInSqlClr)
                {
                    initFlag = 0;
                    contextRefCount--;
                    if (contextRefCount == 0)
                    {
                        if (connections.ContainsKey("CONTEXT"))
                        {
                            // UMF5-1285 Check for transaction
                            if ((currentConnection.dbTransaction != null) || (currentConnection.txScope != null))
                            {
                                // When rollbackOnExit and sqlclrtrans are both set,
                                // spCommitOnReturn decides the outcome: false rolls back to the
                                // savepoint, true completes the transaction scope. Neither step
                                // runs once ClrCallAborted is set.
                                if (currentConnection.rollbackOnExit && currentConnection.sqlclrtrans)
                                {
                                    if (currentConnection.spCommitOnReturn == false)
                                    {
                                        if (sqlclrDisplay)
                                            SqlContext.Pipe.Send(currentPID.PidPlanName.TrimEnd() + " closed context with rollback of uncommitted work");
                                        try
                                        {
                                            if (!ClrCallAborted)
                                                currentConnection.rollbackToSavepoint();
                                        }
                                        catch
                                        {
                                            // A failed savepoint rollback is not raised; it sets
                                            // ClrCallAborted instead, which also blocks later
                                            // Complete calls.
                                            ClrCallAborted = true;
                                        }
                                    }
                                    else
                                    {
                                        if (sqlclrDisplay)
                                            SqlContext.Pipe.Send(currentPID.PidPlanName.TrimEnd() + " closed context with commit");
                                        if (currentConnection.txScope != null)
                                        {
                                            if (!ClrCallAborted)
                                                currentConnection.txScope.Complete();
                                        }
                                    }

                                    // Clean if txScope exists
                                    if (currentConnection.txScope != null)
                                    {
                                        currentConnection.txScope.Dispose();
                                        currentConnection.txScope = null;
                                    }
                                    else if (currentConnection.dbTransaction != null)
                                    {
                                        currentConnection.dbTransaction.Commit();
                                        currentConnection.dbTransaction = null;
                                    }
                                }
                                else
                                {
                                    // Without rollbackOnExit this branch only sends a pipe
                                    // message, and the cleanup just below rolls back or disposes
                                    // whatever is still open.
                                    if (sqlclrDisplay)
                                    {
                                        if (currentConnection.dbTransaction == null && currentConnection.txScope == null)
                                        {
                                            SqlContext.Pipe.Send(currentPID.PidPlanName.TrimEnd() + " closed context no action on active transaction");
                                        }
                                        else
                                        {
                                            SqlContext.Pipe.Send(currentPID.PidPlanName.TrimEnd() + " closed context with rollback to restore client autocommit");
                                        }
                                    }
                                }
                                // Clean if txScope exists
                                if (currentConnection.dbTransaction != null)
                                {
                                    currentConnection.dbTransaction.Rollback();
                                    currentConnection.dbTransaction = null;
                                }
                                else if (currentConnection.txScope != null)
                                {
                                    currentConnection.txScope.Dispose();
                                    currentConnection.txScope = null;
                                }
                            }
                            else
                            {
                                if (sqlclrDisplay)
                                    SqlContext.Pipe.Send(currentPID.PidPlanName.TrimEnd() + " closed context");
                            }
                            // The session API is found through reflection on the runtime assembly;
                            // if RemoveUserData is not found, removing the user data is skipped
                            // and the disconnect still happens.
                            MethodInfo removeUserData = typeof(QuabeVex.COBOL.Program.Reference)
                              .Assembly.GetType("QuabeVex.COBOL.Runtime.SessionAPI")
                              .GetMethod("RemoveUserData",
                                BindingFlags.Public | BindingFlags.Static);
                            if (removeUserData != null)
                                removeUserData.Invoke(null, new object[] { currentInstance, "QuabeVex.Runtime.ActiveSqlConnection", false });
                            doDisconnect("DISCONNECT CONTEXT");
                        }
                    }
                }
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        /// <summary>
        /// Parameterless overload: the flag passed by reference is a local, so its reset to 0 is
        /// discarded.
        /// </summary>
        public void DisconnectContext()
        {
            Int16 dummy = (Int16)(1);
            DisconnectContext(ref dummy);
        }

        /// <summary>
        /// Returns the cached parser once loaded. Otherwise it loads the parser assembly from a
        /// fixed folder under the first directory in COBDIR and creates an HCOParser instance. Any
        /// failure, including an unset COBDIR, is swallowed and returns null. Because a null result
        /// is stored, the load is tried again on the next call.
        /// </summary>
        internal QuabeVex.OpenESQL.IHCOParser getDB2Parser()
        {
            if (db2Parser != null)
                return db2Parser;
            QuabeVex.OpenESQL.IHCOParser hcoParser = null;
            try
            {
                Assembly a = Assembly.LoadFrom(System.IO.Path.Combine(Environment.GetEnvironmentVariable("COBDIR").Split(System.IO.Path.PathSeparator)[0],
                             "bin\\PrivateAssemblies\\v4.0", "QuabeVex.COBOL.Sql.MfSqlSQLParser.dll"));
                hcoParser = (QuabeVex.OpenESQL.IHCOParser)Activator.CreateInstance(a.GetType("QuabeVex.OpenESQL.HCOParser"));

            }
            catch (Exception)
            {
            }
            db2Parser = hcoParser;
            return db2Parser;

        }
    }
}
#pragma warning restore IDE1006
