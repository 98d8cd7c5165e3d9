/*
 * Fills the SQLDA parameter descriptors that embedded SQL calls bind as host variables, and
 * reports SQLCODE back to the calling program. The typed adoasetv overloads send each host value
 * to a sqlasetv* setter chosen by its .NET type; on EBCDIC runs with ConvertDBCS set to "Y",
 * string values first pass through CBL_DBCS_ASC_STRIPSOSI. A descriptor must be created or grown
 * by sqlaaloc before a setter writes into it, because sqlasetvstring indexes SQLParams directly
 * and does nothing when the slot is null. sqlasetvstring chooses a DbType from the COBOL type
 * code, the connection's DBMS and the binding options, trims or pads the text, and then passes it
 * to checkDetectDate. checkDetectDate uses mapDateTimeLiteral to turn ODBC date and time escapes
 * into DateTime or TimeSpan values. Object ids for sqlaseti come from one counter, and GetSqlCode
 * masks errors once xCallIterationCount reaches 2.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Transactions;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Resources;
using QuabeVex.COBOL.Program;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;


namespace WeldeTix
{
    public partial class WeldeTix
    {
        #region sqlaset/sqlagetv overloads
        /// <summary>
        /// Byte and sbyte both go to sqlasetvtiny with the caller's sqllen and indicator; only the
        /// value's static type picks the overload.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, byte sqldata, short sqlind, int arraysize)
        {
            // The byte is cast to sbyte before it reaches the tiny-integer setter, which takes
            // only the signed form.
            sqlasetvtiny(sqlda_id, sqlvar_index, sqltype, sqllen, (sbyte)sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, sbyte sqldata, short sqlind, int arraysize)
        {
            sqlasetvtiny(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// A char is bound as a one-character string, so the length sent is always 1 whatever
        /// sqllen the caller passed.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, char sqldata, short sqlind, int arraysize)
        {
            sqlasetvstring(sqlda_id, sqlvar_index, sqltype, 1, Convert.ToString(sqldata), sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, short sqldata, short sqlind, int arraysize)
        {
            sqlasetvsmall(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// Unsigned 16-bit values are cast to short and share the signed setter.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ushort sqldata, short sqlind, int arraysize)
        {
            sqlasetvsmall(sqlda_id, sqlvar_index, sqltype, sqllen, (short)sqldata, sqlind);
        }
        /// <summary>
        /// int and uint go to sqlasetvint and long and ulong to sqlasetvbigint; each unsigned value
        /// is cast to the signed type of the same width first.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, int sqldata, short sqlind, int arraysize)
        {
            sqlasetvint(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, uint sqldata, short sqlind, int arraysize)
        {
            sqlasetvint(sqlda_id, sqlvar_index, sqltype, sqllen, (int)sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, long sqldata, short sqlind, int arraysize)
        {
            sqlasetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, ulong sqldata, short sqlind, int arraysize)
        {
            sqlasetvbigint(sqlda_id, sqlvar_index, sqltype, sqllen, (long)sqldata, sqlind);
        }
        /// <summary>
        /// float, double and decimal each have their own setter and pass sqllen through unchanged.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, float sqldata, short sqlind, int arraysize)
        {
            sqlasetvsingle(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, double sqldata, short sqlind, int arraysize)
        {
            sqlasetvdouble(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, decimal sqldata, short sqlind, int arraysize)
        {
            sqlasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// Does the same as the decimal overload under its own name, so a caller can reach
        /// sqlasetvdecimal without relying on overload resolution.
        /// </summary>
        public void adoasetvdecimal(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, decimal sqldata, short sqlind, int arraysize)
        {
            sqlasetvdecimal(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// bool goes to sqlasetvbool with the caller's arguments unchanged.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, bool sqldata, short sqlind, int arraysize)
        {
            sqlasetvbool(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// The string handed on to sqlasetvstring carries its own Length as sqllen; the incoming
        /// sqllen is read only for the pointer-size test below.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, string sqldata, short sqlind, int arraysize)
        {
            // On EBCDIC runs with ConvertDBCS "Y", the text goes into a byte buffer, through
            // CBL_DBCS_ASC_STRIPSOSI into a second buffer of the same size, and is rebuilt from
            // the length that routine reports, so the bound string can be shorter than the input.
            if (isEBCDIC && ConvertDBCS == "Y")
            {
                // The buffers are sized by Encoding.Default's byte count for the text, not by the
                // string's character count.
                int i_byte_cnt = System.Text.Encoding.Default.GetByteCount(sqldata);
                Reference src_buff = new Reference(i_byte_cnt);
                Helper.MoveStringToAlpha(src_buff.Bytes, src_buff.Index, i_byte_cnt, sqldata, currentInstance);
                Reference tgt_buff = new Reference(i_byte_cnt);
                // A four-byte slot that the routine fills with its output byte count.
                Reference l_byte_cnt = new Reference(4);
                SOSIAPI.CBL_DBCS_ASC_STRIPSOSI(src_buff, (uint)i_byte_cnt, tgt_buff, (uint)i_byte_cnt, l_byte_cnt);
                // Only the number of bytes read back through Get4Comp5 is turned back into a
                // string, so any bytes of tgt_buff past that count are ignored.
                i_byte_cnt = (int)l_byte_cnt.Get4Comp5();
                sqldata = Helper.MoveAlphaToString(tgt_buff.Bytes, tgt_buff.Index, i_byte_cnt);
            }
            // On SQL Server, a host variable whose sqllen equals the COBOL pointer size (8 with
            // use64BitCOBOLPointers, 4 without) sets gForceUnprepare; the value itself is still
            // bound as an ordinary string.
            if (currentConnection != null && currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
            {
                if ((this.use64BitCOBOLPointers && sqllen == 8) || (!this.use64BitCOBOLPointers && sqllen == 4))
                {
                    this.gForceUnprepare = true;
                }
            }
            sqlasetvstring(sqlda_id, sqlvar_index, sqltype, sqldata.Length, sqldata, sqlind);
        }
        /// <summary>
        /// Plain objects go to sqlasetvobject with the caller's sqllen kept as it is.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, object sqldata, short sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// DateTime, DateTimeOffset and TimeSpan each go to their own setter with sqllen unchanged.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, DateTime sqldata, short sqlind, int arraysize)
        {
            sqlasetvtimestamp(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, DateTimeOffset sqldata, short sqlind, int arraysize)
        {
            sqlasetvdatetimeoffset(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, TimeSpan sqldata, short sqlind, int arraysize)
        {
            sqlasetvtimespan(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// DataTable and DataSet values go through the same object setter as any other object.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, System.Data.DataTable sqldata, short sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, System.Data.DataSet sqldata, short sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        /// <summary>
        /// Byte arrays and adoasetvobjstr strings send their own Length to sqlasetvobject, but
        /// adoasetvobjbyte keeps the caller's sqllen. A 10-byte array bound here gets sqllen 10
        /// even when the caller passed 20.
        /// </summary>
        public void adoasetv(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, byte[] sqldata, short sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqldata.Length, sqldata, sqlind);
        }
        public void adoasetvobjstr(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, string sqldata, short sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqldata.Length, sqldata, sqlind);
        }
        public void adoasetvobjbyte(short sqlda_id, short sqlvar_index, short sqltype, int sqllen, byte[] sqldata, short sqlind, int arraysize)
        {
            sqlasetvobject(sqlda_id, sqlvar_index, sqltype, sqllen, sqldata, sqlind);
        }
        #endregion

        #region sqlaset/sqlagetv overloads

        /// <summary>
        /// Gives each IObjectControl a stable integer. A null object gives 0, a known object gets
        /// the id it received before, and a new object takes the next value of lastObjectID. With
        /// lastObjectID at 0, object A gets 1, A again gets 1, and a new object B gets 2.
        /// </summary>
        private int convertObjectIdToInt(IObjectControl thisParam)
        {
            if (thisParam == null)
                return 0;

            if (ObjToInt.ContainsKey(thisParam))
                return ObjToInt[thisParam];

            // sqlaseti(ref int) also advances lastObjectID, so object ids and integer handles come
            // from the same counter.
            ObjToInt.Add(thisParam, ++lastObjectID);

            return lastObjectID;
        }

        /// <summary>
        /// The two object forms behave the same: the mapped id becomes currentObject, and a null
        /// object sets it to 0.
        /// </summary>
        public void adoaseti(IObjectControl thisParam)
        {
            currentObject = convertObjectIdToInt(thisParam);
        }
        public void sqlaseti(IObjectControl thisParam)
        {
            currentObject = convertObjectIdToInt(thisParam);
        }
        public void adoaseti(ref int thisParam)
        {
            sqlaseti(ref thisParam);
        }
        /// <summary>
        /// A zero handle is replaced by a fresh id and written back through ref, so the caller
        /// keeps it and reuses it on later calls; a nonzero value is used as it stands.
        /// </summary>
        public void sqlaseti(ref int thisParam)
        {
            if (thisParam == 0)
                thisParam = ++lastObjectID;            
            currentObject = thisParam;
        }
        #endregion sqlaset/sqlagetv overloads

        #region sqlaloc/sqldloc overloads - 30.03.2006

        /// <summary>
        /// Passes the class's own session_id member to sqlaaloc rather than any value from the
        /// caller.
        /// </summary>
        public void adoaaloc(short sqldaId, short sqld, short stmt_id, ref ushort spare)
        {
            sqlaaloc(sqldaId, sqld, stmt_id, session_id);
        }

        #endregion sqlaloc/sqldloc overloads - 30.03.2006

        /// <summary>
        /// Adds every negative SQLCODE to errorCount before any masking happens. When stopped or
        /// abortStatement is set, or xCallIterationCount is below 2, the real code goes back
        /// unchanged. From the second iteration on, errors become 0 and end of data becomes 100.
        /// With xCallIterationCount 3 and SQLCode -1, errorCount goes up, statementForData is
        /// cleared and 0 is returned.
        /// </summary>
        public int GetSqlCode()
        {
            // always return the SQLCODE unless the test threshold has been reached
            if (SQLCode < 0)
                errorCount++;

            if (stopped || abortStatement || xCallIterationCount < 2)
                return SQLCode;

            // statementForData is cleared only on this masked path; an early return above leaves
            // it as it is, even after an error or end of data.
            if (SQLCode < 0 || SQLCode == SQLCode_h.SQLNODATA)
                statementForData = null;

            // supress all errors except "SQL - end of data" 
            if (SQLCode == SQLCode_h.SQLNODATA)
                return 100;

            // have to return 0 because after last good operation SQLCODE would kill the loop
            return 0;
        }

        #region sqladen/sqldden overloads - 24.05.2006
        /// <summary>
        /// Allocate an SQLDA descriptor.
        /// </summary>
        /// <param name="sqldaId">Id of SQLDA to be allocated</param>
        /// <param name="sqld">Number of parameters</param>
        public void sqlaaloc(short sqldaId, short sqld, short stmt_id, long session_id)
        {
            // If we have a major problem we stop here 
            if (abortStatement)
                return;

            // A slot used for the first time gets sqln and sqld both equal to the requested count,
            // plus that many fresh SQLParam entries.
            if (SQLDAs[sqldaId] == null)
            {
                SQLDAs[sqldaId] = new SQLDA();
                SQLDAs[sqldaId].sqln = sqld;
                SQLDAs[sqldaId].SQLParams = new List<SQLParam>();
                for (int i = 0; i < sqld; i++)
                {
                    SQLParam sqlp = new SQLParam();
                    SQLDAs[sqldaId].SQLParams.Add(sqlp);
                }
            }
            else
            {
                // A reused slot keeps its SQLParam objects. The first min(sqld, sqln) entries have
                // sqlcolname cleared and originalSqltype reset to DbType.Currency, so an
                // originalSqltype that sqlasetvstring set for Oracle date or time types does not
                // carry over to the next statement. Entries past sqld keep their old state.
                List<SQLParam> SQLParams = SQLDAs[sqldaId].SQLParams;
                for (int i = 0; i < Math.Min(sqld, SQLDAs[sqldaId].sqln); i++)
                {
                    SQLParam sqlp = SQLParams[i];
                    sqlp.sqlcolname = null;
                    sqlp.originalSqltype = DbType.Currency;
                }
                // The list only grows, because sqln counts the allocated entries and never goes
                // down. With sqln 3 and a request for 5, three entries are reset, two are added
                // and sqln becomes 5; a later request for 2 resets two entries and leaves sqln at
                // 5.
                while (SQLDAs[sqldaId].sqln < sqld)
                {
                    SQLParam sqlp = new SQLParam();
                    SQLDAs[sqldaId].SQLParams.Add(sqlp);
                    SQLDAs[sqldaId].sqln += 1;
                }
            }
            // sqld, not sqln, records how many parameters this statement uses; every call also
            // marks the descriptor as statement-sourced with arraySize 0.
            SQLDAs[sqldaId].sqld = sqld;
            SQLDAs[sqldaId].dataSource = SQLDA.DATASOURCE.SRC_STATEMENT;
            SQLDAs[sqldaId].arraySize = 0;
        }
        #endregion sqladen/sqldden overloads - 24.05.2006

        /// <summary>
        /// Replaces an ODBC escape held as a string with a typed value. o and t are ref parameters,
        /// so the caller's SQLParam fields are rewritten directly. Nothing happens when detectDate
        /// is None, when the indicator is -1 (a NULL), or when o is not a string.
        /// </summary>
        internal void checkDetectDate(ref object o, ref DbType t, short sqlind)
        {
            bool was_changed = false;

            DateTime dtTemp;
            TimeSpan tsTemp;
            string tempToken = "";

            // Do not check for NULL values as they don't need to be progressed.
            if (((this.detectDate != DetectDateMode.None) && (sqlind != -1) && (o is string)))
            {
                int index;
                // Every escape form ends with a quote and a closing brace; any other text returns
                // at once with o and t as they were.
                string str = (string)o;
                // using the quick check we've already done in sqlasetvstring, we already know this is not a possible candidate. 
                if (!(str.EndsWith("'}")))
                {
                    return;
                }
                // Any exception is swallowed, for example DateTime.Parse rejecting a mapped token
                // or Substring given a negative length. o then keeps whatever it held, but t may
                // already have been changed.
                try
                {
                    //Check if this is Odbc Escape
                    if (str.StartsWith("{d"))
                    {
                        // The {d, {ts and {t tests run in that order, and {ts must come before {t
                        // because a timestamp escape also starts with {t. index starts just past
                        // the prefix, spaces are skipped, and the next character must be a single
                        // quote; otherwise nothing changes.
                        index = 2;
                        while (str[index] == ' ')
                        {
                            index++;
                        }
                        if (str[index++] != '\'')
                        {
                            return;
                        }
                        // t is set before parsing, so the parameter is typed Date even when
                        // neither parse succeeds and o stays a string.
                        t = DbType.Date;
                        // Cuts off everything up to the opening quote, and the closing quote and
                        // brace. For {d 'X'} (seven characters), index ends at 4 and Substring(4,
                        // 1) leaves X.
                        str = str.Substring(index, str.Length - index - 2);
                        // TryParse tries the culture's own formats first. If that fails,
                        // mapDateTimeLiteral may rewrite the text and DateTime.Parse reads the
                        // result. With the two spaces passed here, only its full timestamp pass
                        // and its 24-hour time pass can match.
                        was_changed = DateTime.TryParse(str, out dtTemp);
                        if (was_changed)
                        {
                            o = dtTemp;
                        }
                        else if (this.mapDateTimeLiteral(str, ' ', ' ', out tempToken))
                        {
                            o = DateTime.Parse(tempToken);
                        }
                    }
                    else if (str.StartsWith("{ts"))
                    {
                        // Handled like {d except that the three-character prefix moves the start
                        // index to 3 and the parameter is typed DateTime.
                        index = 3;
                        while (str[index] == ' ')
                        {
                            index++;
                        }
                        if (str[index++] != '\'')
                        {
                            return;
                        }
                        t = DbType.DateTime;
                        str = str.Substring(index, str.Length - index - 2);
                        was_changed = DateTime.TryParse(str, out dtTemp);
                        if (was_changed)
                        {
                            o = dtTemp;
                        }
                        else if (this.mapDateTimeLiteral(str, ' ', ' ', out tempToken))
                        {
                            o = DateTime.Parse(tempToken);
                        }
                    }
                    else if (str.StartsWith("{t"))
                    {
                        index = 2;
                        while (str[index] == ' ')
                        {
                            index++;
                        }
                        if (str[index++] != '\'')
                        {
                            return;
                        }
                        // t becomes Time before any parse. On SQL Server the TimeSpan attempt is
                        // skipped, so only a DateTime from the mapped form can replace the string
                        // there.
                        t = DbType.Time;
                        str = str.Substring(index, str.Length - index - 2);
                        /* 24/09/2012  SQL Server : set datatype to DateTime instead of Timespan (added as per MSSQL issue)
                        */
                        if (!(currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer))
                        {
                            // Reached only outside SQL Server; a time the runtime reads directly
                            // becomes a TimeSpan.
                            was_changed = TimeSpan.TryParse(str, out tsTemp);
                            if (was_changed)
                            {
                                o = tsTemp;
                            }
                        }
                        // was_changed is false here either on SQL Server or after a failed
                        // TimeSpan parse, so the mapped DateTime is the fallback in both cases.
                        if (!was_changed && this.mapDateTimeLiteral(str, ' ', ' ', out tempToken))
                        {
                            o = DateTime.Parse(tempToken);
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Runs up to four fixed-layout readers on token and returns whether one matched;
        /// mappedToken holds the text to parse afterwards. dDtv picks a date-only layout, and tDtv
        /// equal to '1' selects a 12-hour AM/PM reader in place of the 24-hour one. works is 1
        /// while the current pass still fits and 0 once it fails, and it decides whether the next
        /// pass runs.
        /// </summary>
        private bool mapDateTimeLiteral(string token, char dDtv, char tDtv, out string mappedToken)
        {
            bool was_changed = false;
            int works = 1;
            int i;
            int j;
            char state;
            string tempToken = "";

            string c_token = token;

            int c_token_len = c_token.Length;

            // mappedToken starts as a copy of the input, so any path that does not rewrite it
            // returns the token unchanged.
            mappedToken = string.Copy(token);

            // All passes scan this one buffer; the timestamp pass and the time pass edit its
            // characters in place.
            char[] buffer = c_token.ToCharArray();

            //Do the basic Length check. 
            //Check if the length falls in the range of (dd-mm-yyyy d hh.mm.ss.fffffff) format else, return token as is.
            if (c_token_len >= 16)
            {
                // Timestamp pass. j counts the digits in the current field, and each non-digit is
                // checked against the current state: the year needs exactly four digits and '-',
                // month and day one or two digits and '-', hour one or two and '.', minute and
                // second exactly two and '.', and a non-digit inside the fraction fails.
                i = 0;
                j = 0;
                state = 'y';
                while (i < c_token_len)
                {
                    // syntax analysis of DATE and TIME agreegated
                    if (!Char.IsDigit(buffer[i]))
                        switch (state)
                        {
                            case 'y':   //start 
                                if ((j == 4) && (buffer[i] == '-'))
                                {
                                    i++;
                                    state = 'm';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 'm':
                                if (((j > 0) && (j <= 2)) && (buffer[i] == '-'))
                                {
                                    i++;
                                    state = 'd';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 'd':
                                if (((j > 0) && (j <= 2)) && (buffer[i] == '-'))
                                {
                                    i++;
                                    state = 'h';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 'h':
                                if (((j > 0) && (j <= 2)) && (buffer[i] == '.'))
                                {
                                    i++;
                                    state = 'M';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 'M':
                                if ((j == 2) && (buffer[i] == '.'))
                                {
                                    i++;
                                    state = 's';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 's':
                                if ((j == 2) && (buffer[i] == '.'))
                                {
                                    i++;
                                    state = 'f';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 'f':
                                works = 0;
                                break;
                        }
                    // A digit is accepted only while the field holds at most five, so each field
                    // is capped at six digits. A rejected separator also ends up here with works
                    // at 0 and stops the scan.
                    if ((works > 0) && (j <= 5))
                    {
                        j++;
                        i++;
                    }
                    else
                    {
                        works = 0;
                        break;
                    }
                }
                if (works == 1)
                {
                    /* only catch if full date/time has been entered */
                    i = 0;
                    state = 'y';
                    // The second walk rewrites separators in place. The ones after year and month
                    // stay '-', the one after the day becomes a space, those after hour and minute
                    // become ':', and the one before the fraction stays '.'. So
                    // yyyy-mm-dd-hh.mm.ss.ffffff becomes yyyy-mm-dd hh:mm:ss.ffffff.
                    while (i < c_token_len)
                    {
                        if (!Char.IsDigit(buffer[i]))
                            switch (state)
                            {
                                case 'y':
                                    i++;
                                    state = 'm';
                                    continue;
                                case 'm':
                                    i++;
                                    state = 'd';
                                    continue;
                                case 'd':
                                    buffer[i] = ' ';
                                    i++;
                                    state = 'h';
                                    continue;
                                case 'h':
                                    buffer[i] = ':';
                                    i++;
                                    state = 'M';
                                    continue;
                                case 'M':
                                    buffer[i] = ':';
                                    i++;
                                    state = 's';
                                    continue;
                                case 's':
                                    i++;
                                    state = 'f';
                                    continue;
                            }
                        i++;
                    }
                    was_changed = true;
                    mappedToken = new string(buffer);
                }
            }
            else
            {
                // Tokens shorter than 16 characters skip the timestamp pass and go on to the
                // date-only pass.
                works = 0;
            }

            //Do the basic Length check. 
            //Check if the length falls in the range of (yyyy/mm/dd-hh.mm.ss.fffffff) format else, return token as is.
            if ((works == 0) && (c_token_len >= 8))
            {
                // Date-only pass, run when the timestamp pass failed and the token has at least
                // eight characters. The layout comes from dDtv, and any value not listed below
                // fails at once.
                i = 0;
                j = 0;

                works = 1;
                int y_digit = 0;
                int m_digit = 0;
                int d_digit = 0;
                int m_digits = 0;
                int d_digits = 0;

                switch (dDtv)
                {
                    //*********** Alpha Format ***********/
                    case '3':
                    case '4':
                    case '6':  /* yyyy&mm&dd*/
                        // Layouts '3', '4' and '6' check for yyyy-mm-dd: a four-digit year and
                        // '-', a one- or two-digit month and '-', then a day with no further
                        // separator; every field is capped at four digits.
                        state = 'y';
                        while (i < c_token_len)
                        {
                            if (!Char.IsDigit(buffer[i]))
                            {
                                switch (state)
                                {
                                    case 'y':
                                        if ((j == 4) && (buffer[i] == '-'))
                                        {
                                            i++;
                                            state = 'm';
                                            j = 0;
                                            continue;
                                        }
                                        else
                                            works = 0;
                                        break;
                                    case 'm':
                                        if (((j > 0) && (j <= 2)) && (buffer[i] == '-'))
                                        {
                                            i++;
                                            state = 'd';
                                            j = 0;
                                            continue;
                                        }
                                        else
                                            works = 0;
                                        break;
                                    case 'd':
                                        works = 0;
                                        break;
                                }
                            }
                            if ((works == 1) && (j <= 3))
                            {
                                j++;
                                i++;
                            }
                            else
                            {
                                works = 0;
                                break;
                            }
                        }
                        if ((works == 0) && (j != 2))
                            works = 0;
                        // The buffer, still unchanged, is copied to mappedToken whether or not the
                        // check passed; only works decides was_changed below.
                        mappedToken = new string(buffer);
                        break;

                    //*********** US Format ***********/
                    case '1':   /* mm/dd/yyyy */
                        // US layout mm/dd/yyyy. The start and length of month and day and the
                        // start of the year are recorded so the fields can be reordered; the year
                        // must end the token with exactly four digits.
                        state = 'm';
                        m_digit = 0;
                        while (i < c_token_len)
                        {
                            if (!Char.IsDigit(buffer[i]))
                            {
                                switch (state)
                                {
                                    case 'm':
                                        if (((j > 0) && (j <= 2)) && (buffer[i] == '/'))
                                        {
                                            m_digits = j;
                                            i++;
                                            state = 'd';
                                            d_digit = i;
                                            j = 0;
                                            continue;
                                        }
                                        else
                                            works = 0;
                                        break;
                                    case 'd':
                                        if (((j > 0) && (j <= 2)) && (buffer[i] == '/'))
                                        {
                                            d_digits = j;
                                            i++;
                                            state = 'y';
                                            y_digit = i;
                                            j = 0;
                                            continue;
                                        }
                                        else
                                            works = 0;
                                        break;
                                    case 'y':
                                        works = 0;
                                        break;
                                }
                            }
                            if ((works == 1) && (j <= 3))
                            {
                                j++;
                                i++;
                            }
                            else
                            {
                                works = 0;
                                break;
                            }
                        }
                        if ((j == 4) && (works == 1))
                        {
                            // Rebuilds the value as year-month-day from the recorded positions,
                            // keeping month and day at their original widths, so 1/2/ followed by
                            // a four-digit year gives that year then -1-2.
                            mappedToken = string.Format("{0}-{1}-{2}", c_token.Substring(y_digit, 4), c_token.Substring(m_digit, m_digits), c_token.Substring(d_digit, d_digits));
                        }
                        else
                        {
                            works = 0;
                        }
                        break;

                    //*********** Other Format **********/
                    case '2':  /* dd.mm.yyyy*/
                        // Dotted day-first layout dd.mm.yyyy. It is read like the US layout with
                        // day and month swapped, and is rebuilt as year-month-day in the same way.
                        state = 'd';
                        d_digit = 0;
                        while (i < c_token_len)
                        {
                            if (!Char.IsDigit(buffer[i]))
                            {
                                switch (state)
                                {
                                    case 'd':
                                        if (((j > 0) && (j <= 2)) && (buffer[i] == '.'))
                                        {
                                            d_digits = j;
                                            i++;
                                            state = 'm';
                                            m_digit = i;
                                            j = 0;
                                            continue;
                                        }
                                        else
                                            works = 0;
                                        break;
                                    case 'm':
                                        if (((j > 0) && (j <= 2)) && (buffer[i] == '.'))
                                        {
                                            m_digits = j;
                                            i++;
                                            state = 'y';
                                            y_digit = i;
                                            j = 0;
                                            continue;
                                        }
                                        else
                                            works = 0;
                                        break;
                                    case 'y':
                                        works = 0;
                                        break;
                                }
                            }
                            if ((works > 0) && (j <= 3))
                            {
                                j++;
                                i++;
                            }
                            else
                            {
                                works = 0;
                                break;
                            }
                        }
                        if ((j == 4) && (works > 0))
                        {
                            was_changed = true;
                            mappedToken = string.Format("{0}-{1}-{2}", c_token.Substring(y_digit, 4), c_token.Substring(m_digit, m_digits), c_token.Substring(d_digit, d_digits));
                        }
                        else
                            works = 0;
                        break;

                    // Any other dDtv fails this pass, including the space that checkDetectDate
                    // passes.
                    default:
                        works = 0;
                        break;
                }

                // A date-only match counts as a change even when layout '3', '4' or '6' left the
                // text unchanged.
                if (works == 1)
                {
                    was_changed = true;
                }
            }
            else
            {
                // Also reached after a successful timestamp pass, because its works of 1 skipped
                // the date pass. works drops back to 0 while was_changed stays true, and the
                // 24-hour time pass below cannot match a token that starts with four digits.
                works = 0;
            }
            // 24-hour time pass, used unless tDtv is '1'. It expects a one- or two-digit hour, '.'
            // or ':', a two-digit minute, the same separator again, then seconds.
            if ((works == 0) && !tDtv.Equals('1') && (c_token_len >= 4))
            {
                // Positions of the first and second separators, kept so dots can later be replaced
                // with colons; n_colon stays 0 when there are no seconds.
                int m_colon = 0;
                int n_colon = 0;
                works = 1;
                i = 0;
                j = 0;
                state = 'h';
                while (i < c_token_len)
                {
                    if (!Char.IsDigit(buffer[i]))
                    {
                        switch (state)
                        {
                            case 'h':
                                if (((j > 0) && (j <= 2)) && ((buffer[i] == '.') || (buffer[i] == ':')))
                                {
                                    m_colon = i;
                                    i++;
                                    state = 'M';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 'M':
                                // Comparing with buffer[m_colon] forces the second separator to
                                // match the first, so a mixed form such as 10.30:00 fails.
                                if ((j == 2) && (buffer[i] == buffer[m_colon]))
                                {
                                    n_colon = i;
                                    i++;
                                    state = 's';
                                    j = 0;
                                    continue;
                                }
                                else
                                    works = 0;
                                break;
                            case 's':
                                works = 0;
                                break;
                        }
                    }
                    // A digit is accepted only while j is at most 1, which caps every time field
                    // at two digits.
                    if ((works == 1) && (j <= 1))
                    {
                        j++;
                        i++;
                    }
                    else
                    {
                        works = 0;
                        break;
                    }
                }
                // Dots become colons only when the last field ended with two digits: 10.30.00
                // becomes 10:30:00 and 9.30 becomes 9:30, while a token already using ':' is left
                // as it is.
                if ((works == 1) && (j == 2) && (c_token.Contains(".")))
                {
                    buffer[m_colon] = ':';
                    if (n_colon > 0)
                        buffer[n_colon] = ':';
                }

                // Every match sets was_changed and returns the buffer, whether or not any dots
                // were replaced.
                if (works == 1)
                {
                    was_changed = true;
                    mappedToken = new string(buffer);
                }
            }
            // 12-hour pass, used only when tDtv is '1'. The upper-cased token must end in AM or
            // PM, and those two letters are left out of the scan.
            if ((works == 0) && (tDtv.Equals('1')) && (c_token_len >= 4))
            {
                works = 1;
                i = 0;
                j = 0;
                state = 'h';
                int hour_digit = 0;
                int min_digit = 0;

                c_token = c_token.ToUpper();
                if (!(c_token.EndsWith("AM") || c_token.EndsWith("PM")))
                {
                    // When the suffix is missing, the method returns false at this point.
                    return false;
                }
                // tempToken keeps the upper-cased suffix for the hour check, and c_token_len is
                // cut by two so the loop stops before the suffix.
                tempToken = c_token.Substring(c_token.Length - 2, 2);
                c_token_len -= 2;
                while (i < c_token_len)
                {
                    if (!Char.IsDigit(buffer[i]))
                    {
                        switch (state)
                        {
                            case 'h':
                                // The hour is one or two digits ended by ':' or a space, read from
                                // the digits just before the separator. A value above 12, or 0
                                // with PM, fails; 0 with AM passes. For 10:30 PM the hour is 10
                                // and the scan moves on to the minutes.
                                if ((j > 0) && (j <= 2))
                                {
                                    if ((buffer[i] == ':') || (buffer[i] == ' '))
                                    {
                                        if (j == 2)
                                        {
                                            hour_digit = 10 * Convert.ToInt32(buffer[i - 2].ToString()) + Convert.ToInt32(buffer[i - 1].ToString());
                                        }
                                        else if (j == 1)
                                        {
                                            hour_digit = Convert.ToInt32(buffer[i - 1].ToString());
                                        }

                                        if ((hour_digit > 12) || ((hour_digit == 0) && (tempToken.Equals("PM"))))
                                        {
                                            works = 0;
                                            // This break leaves only the switch; the works test
                                            // after it then ends the loop.
                                            break;
                                        }

                                        i++;
                                        state = 'M';
                                        j = 0;
                                        continue;
                                    }
                                    else
                                    {
                                        works = 0;
                                        break;
                                    }
                                }
                                else
                                    works = 0;
                                break;

                            case 'M':
                                // Minutes of at most two digits must be followed by a space, so a
                                // ':' before seconds fails. For 10:30 PM the scanned part is 10:30
                                // plus a space, the minutes read as 30, and the pass succeeds;
                                // 10:75 PM reads 75 and fails.
                                if ((j <= 2) && (buffer[i] == ' '))
                                {
                                    if (j == 2)
                                    {
                                        min_digit = 10 * Convert.ToInt32(buffer[i - 2].ToString()) + Convert.ToInt32(buffer[i - 1].ToString());
                                    }
                                    else if (j == 1)
                                    {
                                        min_digit = Convert.ToInt32(buffer[i - 1].ToString());
                                    }
                                    if (min_digit > 59)
                                    {
                                        works = 0;
                                    }

                                    i++;
                                    j = 0;
                                    continue;
                                }
                                else
                                {
                                    works = 0;
                                    break;
                                }
                        }
                    }
                    if ((works == 1) && (j <= 1))
                    {
                        j++;
                        i++;
                    }
                    else
                    {
                        works = 0;
                        break;
                    }
                }
                // A match here sets was_changed without assigning mappedToken.
                if (works == 1)
                {
                    was_changed = true;
                }
            }

            return was_changed;
        }

#region sqlaset/sqlagetv overloads - 30.03.2006
        /// <summary>
        /// Set the string value in an element of the SQLDA descriptor.
        /// </summary>
        public void sqlasetvstring(short sqldaId, short sqlvar_index, short sqltype, int sqllen, String sql_data, short sqlind)
        {
            /* If we have a major problem we stop here */
            if (abortStatement)
                return;

            // Nothing is stored when sqlaaloc has not allocated this slot; sqlvar_index must fall
            // within its SQLParams list.
            if (SQLDAs[sqldaId] != null)
            {
                SQLParam sqlParam = SQLDAs[sqldaId].SQLParams[sqlvar_index];

                // Unless allownull is set, the text is cut at its first NUL past position 0. A
                // string of AB followed by two NULs becomes AB, while a string that starts with
                // NUL is kept whole.
                if (!allownull && sql_data != null)
                {
                    int pos = sql_data.IndexOf('\0');
                    if (pos > 0)
                        sql_data = sql_data.Substring(0, pos);
                }

                // ***************************************************
                // For PostgreSQL ODBC , it doesnt trim the TRAILING SPACES
                // So, to make postgres work like other DBMSs , the following
                // exception case is added
                // ***************************************************
                if (currentConnection != null && (currentConnection.dbmsType == DBMSType.DBMS_Postgres))
                {
                    // TrimEnd with no arguments removes all trailing white space, not only spaces,
                    // for these national-character types.
                    if ((sqltype == (ushort)SQLDA.SQLTYPE.ESQL_NCHAR || sqltype == (ushort)SQLDA.SQLTYPE.ESQL_NCHAR_NULL || sqltype == (ushort)SQLDA.SQLTYPE.ESQL_NCHAR_VARYING || sqltype == (ushort)SQLDA.SQLTYPE.ESQL_NCHAR_VARYING_NULL || sqltype == (ushort)SQLDA.SQLTYPE.ESQL_W_CHAR_VARYING || sqltype == (ushort)SQLDA.SQLTYPE.ESQL_W_CHAR_VARYING_NULL))
                    {
                        sql_data = sql_data.TrimEnd();
                    }
                }
                // DbType.String and the raw text are stored first, so a type with no case below
                // keeps them; the branches only override the type or, for the character group, the
                // value.
                sqlParam.COBOLType = sqltype;
                sqlParam.sqldata = sql_data;
                sqlParam.sqltype = DbType.String;
                sqlParam.sqllen = sqllen;
                switch ((SQLDA.SQLTYPE)sqltype)
                {
                    // With no connection, or any DBMS except Oracle, the parameter is typed Date.
                    // On Oracle sqltype stays String and only originalSqltype records the date
                    // kind.
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                        if (currentConnection == null)
                        {
                            sqlParam.sqltype = DbType.Date;
                        }
                        else if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                        {
                            sqlParam.originalSqltype = DbType.Date;
                        }
                        else
                        {
                            sqlParam.sqltype = DbType.Date;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                        // With no connection the time types are typed Date, not Time; non-Oracle
                        // DBMSs get Time, and Oracle records DateTime in originalSqltype.
                        if (currentConnection == null)
                        {
                            sqlParam.sqltype = DbType.Date;
                        }
                        else if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                        {
                            sqlParam.originalSqltype = DbType.DateTime;
                        }
                        else
                        {
                            sqlParam.sqltype = DbType.Time;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                        // SQL Server gets DateTime2 with scale 7, other non-Oracle DBMSs get
                        // DateTime, no connection gives Date, and Oracle again leaves sqltype as
                        // String.
                        if (currentConnection == null)
                        {
                            sqlParam.sqltype = DbType.Date;
                        }
                        else if (currentConnection.dbmsType == DBMSType.DBMS_Oracle)
                        {
                            sqlParam.originalSqltype = DbType.DateTime;
                        }
                        // Added for SSMS MSSQL - 24/09/2012 - 
                        else if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        {
                            sqlParam.sqltype = DbType.DateTime2;
                            sqlParam.sqlscale = 7;
                        }
                        else
                        {
                            sqlParam.sqltype = DbType.DateTime;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
                        // Typed DateTimeOffset with scale 7 for every DBMS, and also when there is
                        // no connection.
                        sqlParam.sqltype = DbType.DateTimeOffset;
                        sqlParam.sqlscale = 7;
                        break;

                    case SQLDA.SQLTYPE.ESQL_CHAR_FIXED: //fixed length i.e. padded with spaces
                    case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
                        // Fixed-length text is bound as AnsiStringFixedLength or StringFixedLength
                        // depending on AdoAnsiBinding, is not trimmed here, and can still become a
                        // date through checkDetectDate.
                        if (AdoAnsiBinding == true)
                        {
                            sqlParam.sqltype = DbType.AnsiStringFixedLength;
                        }
                        else
                        {
                            sqlParam.sqltype = DbType.StringFixedLength;
                        }
                        checkDetectDate(ref sqlParam.sqldata, ref sqlParam.sqltype, sqlind);
                        break;

                    case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
                    case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_VARCHAR: //variable length with length prefixed
                    case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_CHARVARYING:
                    case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
                    case SQLDA.SQLTYPE.ESQL_CHAR:
                    case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
                    case SQLDA.SQLTYPE.SQL_TYP_LONG:
                    case SQLDA.SQLTYPE.SQL_TYP_NLONG:
                    case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL: // variable length with ending spaces are suppressed
                    case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL_NULL:
                        // Changed 2014-01-13
                        // Oracle TP converts the ENTIRE VARCHAR2 into NVARCHAR2 which may exceed the 4000 XMD limit
                        if (AdoAnsiBinding == true)
                        {
                            sqlParam.sqltype = DbType.AnsiString;
                        }
                        else
                        {
                            sqlParam.sqltype = DbType.String;
                        }
                        // picxBinding can then change the type. Default makes ESQL_CHAR
                        // fixed-length except on SQL Server with ConvertDBCS "Y", where it stays
                        // variable. Fixed makes the whole group fixed-length, and Variable and
                        // TrimAll make it all variable. With no connection, Default takes the
                        // non-SQL Server branch.
                        switch (picxBinding)
                        {
                            case picxBindingMode.Default:
                                if ((currentConnection != null) && (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer) && ConvertDBCS == "Y")
                                {
                                    if (sqltype == (ushort)SQLDA.SQLTYPE.ESQL_CHAR || sqltype == (ushort)SQLDA.SQLTYPE.ESQL_CHAR_NULL)
                                    {
                                        if (AdoAnsiBinding == true)
                                        {
                                            sqlParam.sqltype = DbType.AnsiString;
                                        }
                                        else
                                        {
                                            sqlParam.sqltype = DbType.String;
                                        }
                                    }
                                    break;
                                }
                                else
                                {
                                    if (sqltype == (ushort)SQLDA.SQLTYPE.ESQL_CHAR || sqltype == (ushort)SQLDA.SQLTYPE.ESQL_CHAR_NULL)
                                    {
                                        if (AdoAnsiBinding == true)
                                        {
                                            sqlParam.sqltype = DbType.AnsiStringFixedLength;
                                        }
                                        else
                                        {
                                            sqlParam.sqltype = DbType.StringFixedLength;
                                        }
                                    }
                                    break;
                                }
                            case picxBindingMode.Fixed:
                                if (AdoAnsiBinding == true)
                                {
                                    sqlParam.sqltype = DbType.AnsiStringFixedLength;
                                }
                                else
                                {
                                    sqlParam.sqltype = DbType.StringFixedLength;
                                }
                                break;
                            case picxBindingMode.Variable:
                            case picxBindingMode.TrimAll:
                                if (AdoAnsiBinding == true)
                                {
                                    sqlParam.sqltype = DbType.AnsiString;
                                }
                                else
                                {
                                    sqlParam.sqltype = DbType.String;
                                }
                                break;
                        }
                        switch ((SQLDA.SQLTYPE)sqltype)
                        {
                            // CSQL varying text loses its trailing spaces only on Oracle or when
                            // there is no connection; other DBMSs receive it as it is.
                            case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL:
                            case SQLDA.SQLTYPE.ESQL_CHAR_VARYING_CSQL_NULL:
                                if (currentConnection != null && currentConnection.dbmsType != DBMSType.DBMS_Oracle)
                                    break;
                                else
                                    sql_data = sql_data.TrimEnd(' '); break;

                            case SQLDA.SQLTYPE.ESQL_CHAR:
                            case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
                                // ESQL_CHAR keeps its trailing spaces under the mainframe dialect
                                // or Fixed binding. Otherwise they are trimmed, and an all-space
                                // value becomes one space, or an empty string under TrimAll.
                                if (this.dialect == DIALECT.MAINFRAME || picxBinding == picxBindingMode.Fixed)
                                    break; /* for mainframe, do not trim trailing spaces */
                                else
                                {
                                    sql_data = sql_data.TrimEnd(' ');
                                    if (sql_data.Length == 0 && picxBinding != picxBindingMode.TrimAll)
                                    {
                                        /* don't allow length to be zero for VARCHAR2 on Oracle, null is transferred instead */
                                        sql_data = " ";
                                    }
                                    break;
                                }

                            // These types keep their text unchanged, trailing spaces included.
                            case SQLDA.SQLTYPE.ESQL_LONGVARCHAR:
                            case SQLDA.SQLTYPE.ESQL_LONGVARCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_VARCHAR:
                            case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
                            case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                            case SQLDA.SQLTYPE.ESQL_SQL_CLOB_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2:
                            case SQLDA.SQLTYPE.ESQL_SQL_VARCHAR2_NULL:
                            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR:
                            case SQLDA.SQLTYPE.ESQL_SQL_LONGVARCHAR_NULL:
                                break;

                            // Types not listed above are trimmed like ESQL_CHAR: ABC followed by
                            // three spaces becomes ABC, and a value made only of spaces becomes a
                            // single space, or empty under TrimAll.
                            default:
                                sql_data = sql_data.TrimEnd(' ');
                                if (sql_data.Length == 0 && picxBinding != picxBindingMode.TrimAll)
                                {
                                    /* don't allow length to be zero for VARCHAR2 on Oracle, null is transferred instead */
                                    sql_data = " ";
                                }
                                break;
                        }
                        // Stores the trimmed text, replacing the untrimmed value assigned before
                        // the switch.
                        sqlParam.sqldata = sql_data;

                        // Date detection sees the trimmed text, so an escape padded with trailing
                        // spaces is recognised only for types whose spaces were removed above.
                        checkDetectDate(ref sqlParam.sqldata, ref sqlParam.sqltype, sqlind);
                        break;

                    default:
                        // Any other type is still offered to date detection, with the text as it
                        // was received.
                        checkDetectDate(ref sqlParam.sqldata, ref sqlParam.sqltype, sqlind);
                        break;
                }
                // An odd type code marks the parameter as nullable; an indicator of -1 marks this
                // value as NULL, the same case checkDetectDate skips.
                sqlParam.sqlnullable = ((sqltype & 1) != 0);
                sqlParam.sqlnull = (sqlind == -1);
            }
        }

        #endregion sqlaset/sqlagetv overloads - 30.03.2006
    }
}
