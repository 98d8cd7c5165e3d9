/*
 * Turns embedded SQL requests from COBOL programs into work on the current database connection and
 * its statements. The sqlaget readers return one host-variable value taken from one of three
 * places, chosen by the SQLDA's dataSource: the SQLDA's own parameter entries, a cached data row,
 * or the statement held in statementForData. doFetch and doAssociate set statementForData, and
 * getStatementForData checks it before any read. The directive handlers read their SQL text token
 * by token with Util.parse, act on currentConnection, and report problems through errorHandler and
 * the shared abortStatement flag. Commit and rollback close cursors according to their hold flags
 * before ending the transaction. The Gtt helpers emulate temporary tables as "#" tables listed in
 * the connection's tempTables dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Sql;
using System.Transactions;
using Microsoft.SqlServer.Server;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.Win32;
using Encoding = System.Text.Encoding;
namespace WeldeTix
{
    /// <summary>
    /// This is the COBOL SQL gateway into the database...
    /// it makes a best effort to convert database calls on the COBOL side into database
    /// calls on the database side
    /// </summary>
    public partial class WeldeTix
    {
        /// <summary>
        /// gets a smallint from SQLDA, data rows array, or current statement
        /// </summary>
        /// <param name="sqldaId">
        /// Contains the 0 based entry in the validProg SQLDAList for
        /// the COBOL program. This corresponds to the index
        /// into this.SQLDAs.
        /// </param>
        /// <param name="sqlvar_index">
        /// 0 based variable index in source SQLDA or statement
        /// </param>
        /// <param name="sqltype"></param>
        /// <param name="sqllen"></param>
        /// <returns></returns>
        public Int16 sqlagetvsmall(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, int sqllen)
        {
            // Refuses the read when the previous call was the connect call or had a code in the
            // range 1000 to 1002. It sets abortStatement so later steps of the same statement
            // stop, records an SQL error, and returns 0 in place of a value.
            if (lastCall == SQLA_CONNECT || (lastCall >= 1000 && lastCall <= 1002))
            {
                abortStatement = true;
                errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423");
                return (0);
            }

            object obj;
            Int16 value = 0;
            // SQLDAs is indexed directly with sqldaId, so an id outside the list throws instead of
            // recording an SQL error.
            SQLDA sqlda = SQLDAs[sqldaId];
            // dataSource decides where the value comes from. A data source not handled below
            // leaves value at 0, which is then returned without any error.
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    // sqldata is read as stored. An Int16 is used as is and a Boolean becomes 1 or
                    // 0. Anything else goes through its text form: an Int32 of 42 gives "42" and
                    // then 42, while "3.5" or 40000 makes Int16.Parse throw, and a null sqldata
                    // throws on ToString.
                    obj = sqlda.SQLParams[sqlvar_index].sqldata;
                    if (obj is Int16)
                    {
                        value = (Int16)obj;
                    }
                    else
                    {
                        if (obj is Boolean)
                        {
                            value = ((Boolean)obj ? (Int16)1 : (Int16)0);
                        }
                        else
                        {
                            value = Int16.Parse(obj.ToString());
                        }
                    }
                    break;
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    // arrayCount is the shared row position in dataRows, so this reads whichever
                    // row the caller last moved arrayCount to. Conversion follows the same rules
                    // as the SQLDA case above.
                    obj = sqlda.dataRows[arrayCount][sqlvar_index];
                    if (obj is Int16)
                    {
                        value = (Int16)obj;
                    }
                    else
                    {
                        if (obj is Boolean)
                        {
                            value = ((Boolean)obj ? (Int16)1 : (Int16)0);
                        }
                        else
                        {
                            value = Int16.Parse(obj.ToString());
                        }
                    }
                    break;
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    // When getStatementForData returns null it has already set abortStatement and,
                    // where appropriate, recorded an error, so this method just returns 0.
                    Statement stat = getStatementForData();
                    if (stat == null)
                    {
                        return (0);
                    }
                    // GetSmall reports conversion trouble through getbadData instead of throwing.
                    // The flag is copied into abortStatement so that one bad column also stops the
                    // rest of the statement, and the out-of-range error -19414 is recorded.
                    value = (Int16)stat.GetSmall(sqlvar_index);
                    abortStatement = stat.getbadData;
                    if (abortStatement)
                    {
                        errorHandler.setSQLError(-19414, "22003", "IDS_SQL_MSG_E414");
                        return (0);
                    }
                    break;
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// gets a timestamp from SQLDA, data rows array, or current statement
        /// </summary>
        /// <param name="sqldaId">
        /// Contains the 0 based entry in the validProg SQLDAList for
        /// the COBOL program. This corresponds to the index
        /// into this.SQLDAs.
        /// </param>
        /// <param name="sqlvar_index">
        /// 0 based variable index in source SQLDA or statement
        /// </param>
        /// <param name="sqltype"></param>
        /// <param name="sqllen"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        public DateTime sqlagetvtimestamp(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, int sqllen, DateTime ret)
        {

            // Uses the same connect guard as sqlagetvsmall, but returns the caller's ret unchanged
            // instead of 0.
            if (lastCall == SQLA_CONNECT || (lastCall >= 1000 && lastCall <= 1002))
            {
              abortStatement = true;
              errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423");
              return (ret);
            }

            object obj;
            // ret also serves as the default. The early returns and an unhandled data source all
            // give back the value the caller passed in.
            SQLDA sqlda = SQLDAs[sqldaId];
            switch (sqlda.dataSource) {
              case SQLDA.DATASOURCE.SRC_SQLDA:
                // Any value that is not a DateTime is rebuilt from its text with DateTime.Parse,
                // which follows the current culture's date format. Text it cannot read throws
                // FormatException, and a null value throws on ToString.
                obj = sqlda.SQLParams[sqlvar_index].sqldata;
                if (obj is DateTime) {
                  ret = (DateTime)obj;
                }
                else {
                  ret = DateTime.Parse(obj.ToString());
                }
                break;
              case SQLDA.DATASOURCE.SRC_DATAROWS:
                // Reads the row at the shared arrayCount position and applies the same conversion
                // as the SQLDA case.
                obj = sqlda.dataRows[arrayCount][sqlvar_index];
                if (obj is DateTime) {
                  ret = (DateTime)obj;
                }
                else {
                  ret = DateTime.Parse(obj.ToString());
                }
                break;
              case SQLDA.DATASOURCE.SRC_STATEMENT:
                Statement stat = getStatementForData();
                if (stat == null) {
                  return (ret);
                }
                // A bad timestamp column records the fetch-aborted error (-1, IM001), not the
                // -19414 used by the smallint reader. ret keeps whatever GetTimestamp returned.
                ret = stat.GetTimestamp(sqlvar_index);
                abortStatement = stat.getbadData;
                if (abortStatement) {
                  errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                  return (ret);
                }
                break;
              default:
                break;
            }

            return ret;
        }


        /// <summary>
        /// gets a DateTimeOffset from SQLDA, data rows array, or current statement
        /// </summary>
        /// <param name="sqldaId">
        /// Contains the 0 based entry in the validProg SQLDAList for
        /// the COBOL program. This corresponds to the index
        /// into this.SQLDAs.
        /// </param>
        /// <param name="sqlvar_index">
        /// 0 based variable index in source SQLDA or statement
        /// </param>
        /// <param name="sqltype"></param>
        /// <param name="sqllen"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        public DateTimeOffset sqlagetvdatetimeoffset(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, int sqllen, DateTimeOffset ret)
        {

            // Uses the same connect guard as the other readers and returns the incoming ret
            // unchanged.
            if (lastCall == SQLA_CONNECT || (lastCall >= 1000 && lastCall <= 1002))
            {
               abortStatement = true;
               errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423");
               return (ret);
            }

            object obj;
            SQLDA sqlda = SQLDAs[sqldaId];
            switch (sqlda.dataSource) {
              case SQLDA.DATASOURCE.SRC_SQLDA:
                // DateTimeOffset values pass through unchanged. Anything else is parsed from its
                // text, and DateTimeOffset.Parse gives text with no offset the local time zone's
                // offset.
                obj = sqlda.SQLParams[sqlvar_index].sqldata;
                if (obj is DateTimeOffset) {
                  ret = (DateTimeOffset)obj;
                }
                else {
                  ret = DateTimeOffset.Parse(obj.ToString());
                }
                break;
              case SQLDA.DATASOURCE.SRC_DATAROWS:
                // Reads the row selected by arrayCount and converts it like the SQLDA case.
                obj = sqlda.dataRows[arrayCount][sqlvar_index];
                if (obj is DateTimeOffset) {
                  ret = (DateTimeOffset)obj;
                }
                else {
                  ret = DateTimeOffset.Parse(obj.ToString());
                }
                break;
              case SQLDA.DATASOURCE.SRC_STATEMENT:
                Statement stat = getStatementForData();
                if (stat == null) {
                  return (ret);
                }
                // If GetDateTimeOffset raises the bad-data flag, the statement ends with the same
                // fetch-aborted error used for timestamps.
                ret = stat.GetDateTimeOffset(sqlvar_index);
                abortStatement = stat.getbadData;
                if (abortStatement) {
                  errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                  return (ret);
                }
                break;
              default:
                break;
            }

            return ret;
        }


        /// <summary>
        /// gets a TimeSpan from SQLDA, data rows array, or current statement
        /// </summary>
        /// <param name="sqldaId">
        /// Contains the 0 based entry in the validProg SQLDAList for
        /// the COBOL program. This corresponds to the index
        /// into this.SQLDAs.
        /// </param>
        /// <param name="sqlvar_index">
        /// 0 based variable index in source SQLDA or statement
        /// </param>
        /// <param name="sqltype"></param>
        /// <param name="sqllen"></param>
        /// <param name="ret"></param>
        /// <returns></returns>
        public TimeSpan sqlagetvtimespan(Int16 sqldaId, Int16 sqlvar_index, Int16 sqltype, int sqllen, TimeSpan ret)
        {

            // Uses the same connect guard and returns the caller's ret unchanged.
            if (lastCall == SQLA_CONNECT || (lastCall >= 1000 && lastCall <= 1002))
            {
                abortStatement = true;
                errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423");
                return (ret);
            }

            object obj;
            SQLDA sqlda = SQLDAs[sqldaId];
            switch (sqlda.dataSource) {
              case SQLDA.DATASOURCE.SRC_SQLDA:
                // TimeSpan.Parse reads text such as "01:30:00" as one hour and thirty minutes.
                // Text in other shapes throws FormatException.
                obj = sqlda.SQLParams[sqlvar_index].sqldata;
                if (obj is TimeSpan) {
                  ret = (TimeSpan)obj;
                }
                else {
                  ret = TimeSpan.Parse(obj.ToString());
                }
                break;
              case SQLDA.DATASOURCE.SRC_DATAROWS:
                // Reads the row selected by arrayCount and converts it like the SQLDA case.
                obj = sqlda.dataRows[arrayCount][sqlvar_index];
                if (obj is TimeSpan) {
                  ret = (TimeSpan)obj;
                }
                else {
                  ret = TimeSpan.Parse(obj.ToString());
                }
                break;
              case SQLDA.DATASOURCE.SRC_STATEMENT:
                Statement stat = getStatementForData();
                if (stat == null) {
                  return (ret);
                }
                // Bad data from GetTimeSpan aborts the statement with the fetch-aborted error, the
                // same as for the other date and time readers.
                ret = stat.GetTimeSpan(sqlvar_index);
                abortStatement = stat.getbadData;
                if (abortStatement) {
                  errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                  return (ret);
                }
                break;
              default:
                break;
            }

            return ret;
        }

        /// <summary>
        /// returns the statement being used for retrieving data from a select statement...
        /// </summary>
        /// <returns>The selecting statement</returns>
        private Statement getStatementForData()
        {
            // Once abortStatement is set, every later reader call in the same statement gets null
            // here and records nothing new. The first error recorded stays the one that is
            // reported.
            if (abortStatement)
            {
                return null;
            }
            // The SQLCode >= 0 checks below keep an earlier negative error from being overwritten.
            // Only a success or warning code is replaced.
            if (currentConnection == null)
            {
                abortStatement = true;
                if (SQLCode >= 0)
                {
                    errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                }
                return null;
            }
            // statementForData is set by doFetch and by doAssociate, and doAssociate clears it
            // before searching. A null here means no fetch or associate has bound a statement.
            Statement retStatement = statementForData;
            if (retStatement == null)
            {
                abortStatement = true;
                if (SQLCode >= 0)
                {
                    errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                }
                return null;
            }
            // A statement with no current row always sets abortStatement. The -19514 error is
            // recorded only while SQLErrD3 is zero or negative and SQLCode is not already
            // negative.
            if (!retStatement.HasData())
            {
                abortStatement = true;
                if (SQLErrD3 <= 0 && SQLCode >= 0)
                {
                    errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                }
                return null;
            }
            return retStatement;
        }

        /// <summary>
        /// Issues the fetch to move the current record read cursor...
        /// </summary>
        /// <param name="usSection"></param>
        /// <param name="f"></param>
        /// <param name="da"></param>
        /// <param name="daOut"></param>
        private void doFetch(Int16 usSection, FetchType f, SQLDA da, SQLDA daOut)
        {
            // Every directive that needs a connection records the same -19702 error and stops when
            // no connection is current.
            if (currentConnection == null)
            {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            // The cursor is looked up by program, object and section number. A section that was
            // never opened, or whose statement was removed, gives error -19514.
            Statement stat = currentConnection.FindStatement(currentProg, currentObject, usSection);
            if (stat == null)
            {
                errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514a");
                return;
            }
            // A fetch on a closed cursor reports one of three errors, chosen by mode: the
            // MAINFRAME dialect gets -501, nist or ansi92 gets -1 with state 24000, and every
            // other setup gets the function-sequence error.
            if (stat.closed)
            {
                if (dialect == DIALECT.MAINFRAME)
                {
                    errorHandler.setSQLError(-501, "24501", "IDS_SQL_MSG_E519");
                    return;
                }
                else
                {
                    if ((nist || ansi92))
                    {
                        errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E500");
                        return;
                    }
                    else
                    {
                        errorHandler.setSQLError(-10000, "S1010", "IDS_SQL_MSG_FN_SEQ_ERR");
                        return;
                    }
                }
            }
            // Fetch reports its result in errorHandler. A SQLCode of 100 there means no row, and
            // the checks below treat it the same as an error.
            stat.Fetch(f, errorHandler, SQLText, da);
            // An explicit row lock is taken only when all of these hold: lock concurrency, the
            // OptimizedForceLock cursor mode, a hold cursor, and a fetch that returned a row
            // (SQLCode neither negative nor 100).
            if (stat.concurrencyMode == StatementConcurrency.SQL_CONCUR_LOCK && optimizeAdoCursors == AdoCursorMode.OptimizedForceLock && stat.isHold && errorHandler.SQLCode >= 0 && errorHandler.SQLCode != 100)
            {
                stat.LockRow(errorHandler, SQLText);
            }
            // In procob mode, the count in sqlErrD[2] after the fetch is saved on the statement as
            // rowsFetched.
            if (procob)
            {
                stat.rowsFetched = errorHandler.sqlErrD[2];
            }
            // The statement becomes the data source for the sqlaget readers even when the fetch
            // failed or found no row. getStatementForData then checks HasData before anything is
            // read.
            statementForData = stat;
            if (errorHandler.SQLCode >= 0 && errorHandler.SQLCode != 100)
            {
                // rowIdAdded means one hidden column was added to the result, so it is left out of
                // the count compared against daOut.sqld.
                int rowsetIdcorrection = 0;
                if (stat.rowIdAdded) rowsetIdcorrection = 1; //we added hidden columns for MS SQL ISOLATION if so
                // The column count comes from the live DataReader when the statement holds no
                // DataSet, and from the DataSet's first table otherwise. Example: 5 reader fields
                // with a hidden row id give 4 real columns, so a daOut.sqld of 3 sets sqlWarn[0]
                // and sqlWarn[3] to 'W', while 4 or more sets no warning.
                if (stat.StatementDataSet == null)
                {
                    if (daOut.sqld < (stat.DataReader.FieldCount  - rowsetIdcorrection))
                    {
                        //SQLDAOUT doesn't have enough variables
                        errorHandler.sqlWarn[0] = 'W'; //substitute
                        errorHandler.sqlWarn[3] = 'W';
                    }
                }
                else
                {
                    if (daOut.sqld < (stat.StatementDataSet.Tables[0].Columns.Count - rowsetIdcorrection))
                    {
                        //SQLDAOUT doesn't have enough variables
                        errorHandler.sqlWarn[0] = 'W'; //substitute
                        errorHandler.sqlWarn[3] = 'W';
                    }
                }
            }
        }

        /// <summary>
        /// Moves to next result set in a multiresult set select query
        /// </summary>
        /// <param name="usSection"></param>
        private void doNextResult(Int16 usSection)
        {
            if (currentConnection == null)
            {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            // Uses the same program, object and section lookup as doFetch. Unlike doFetch, a
            // missing statement here gives -1, and a closed cursor always gives -19514 whatever
            // the dialect.
            Statement stat = currentConnection.FindStatement(currentProg, currentObject, usSection);
            if (stat == null)
            {
                errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E514a");
                return;
            }
            if (stat.closed)
            {
                errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
                return;
            }
            // NextResult records its own outcome in errorHandler.
            stat.NextResult(errorHandler);
        }

        /// <summary>
        /// Replaces parameter markers with the values of the parameters...
        /// </summary>
        /// <param name="str">String to look for parameter markers in</param>
        /// <param name="sqldaId">Index of the COBOL data description in SQLDAs</param>
        private string replaceParams(string str, int sqldaId)
        {
            // A starting index of -1 makes the first unquoted marker take parameter 0, because the
            // overload increments the index before each use.
            return replaceParams(str, SQLDAs[sqldaId], -1);
        }

        /// <summary>
        /// Replaces question marks with the parameter values for the database call
        /// </summary>
        /// <param name="str">Source string</param>
        /// <param name="sqlda">COBOL data source with entries</param>
        /// <param name="paramNo">Index to start search in the sqlda data item...</param>
        /// <returns>string with parameters replaced...</returns>
        internal string replaceParams(string str, SQLDA sqlda, int paramNo)
        {
            // Copies the text one character at a time. A ' or " opens a quoted run that only the
            // same character closes, so a " inside '...' and a ? inside 'a?b' stay literal. Quote
            // characters are copied too. Example: with Int32 5 as parameter 0, "a = ? AND b =
            // 'x?'" becomes "a =  5  AND b = 'x?'".
            StringBuilder buf = new StringBuilder();
            bool inQuote = false;
            char inQChar = ' ';
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                switch (c)
                {
                    case '"':
                    case '\'':
                        if (inQuote)
                        {
                            if (inQChar == c)
                            {
                                inQuote = false;
                                break;
                            }
                        }
                        else
                        {
                            inQuote = true;
                            inQChar = c;
                            break;
                        }
                        break;
                    // Each ? outside quotes is replaced by the next SQLParam in order, and the ?
                    // itself is not copied because of the continue statements. More markers than
                    // entries runs the index past the end of SQLParams.
                    case '?':
                        if (!inQuote)
                        {
                            paramNo++;
                            SQLParam sparam = sqlda.SQLParams[paramNo];
                            // A parameter flagged sqlnull becomes the NULL keyword whatever its
                            // type, with no quotes.
                            if (sparam.sqlnull)
                            {
                                buf.Append(" NULL ");
                                continue;
                            }
                            string param = sparam.sqldata.ToString();
                            switch (sparam.sqltype)
                            {
                                // Fixed-length strings go through TrimTrailingSpaces and have
                                // embedded single quotes doubled. For example, "O'Neil" followed
                                // by padding becomes 'O''Neil'.
                                case DbType.AnsiStringFixedLength:
                                    param = TrimTrailingSpaces(param);
                                    buf.Append("'" + param.Replace("'", "''") + "'");
                                    continue;
                                // Numeric types are inserted bare, as their ToString text with a
                                // space on each side, so they are read as numbers and not as
                                // string literals.
                                case DbType.Byte:
                                case DbType.Currency:
                                case DbType.Decimal:
                                case DbType.Double:
                                case DbType.Int16:
                                case DbType.Int32:
                                case DbType.Int64:
                                case DbType.SByte:
                                case DbType.Single:
                                case DbType.UInt16:
                                case DbType.UInt32:
                                case DbType.UInt64:
                                case DbType.VarNumeric:
                                    buf.Append(" " + param + " ");
                                    continue;
                                // Date and time values are wrapped in '#' around their ToString
                                // text, whose format depends on the current culture.
                                case DbType.Date:
                                case DbType.DateTime:
                                case DbType.Time:
                                    buf.Append("#" + param + "#");
                                    continue;
                                // Every other type, including variable-length strings, is trimmed
                                // and quoted the same way as fixed-length strings.
                                default:
                                    param = TrimTrailingSpaces(param);
                                    buf.Append("'" + param.Replace("'", "''") + "'");
                                    continue;
                            }
                        }
                        break;
                    default:
                        break;
                }
                buf.Append(c);
            }
            return buf.ToString();
        }


        /// <summary>
        /// Binds cursor and procedure that returns the result set so that fetches
        /// will draw from that result set
        /// </summary>
        /// <param name="SQLText"></param>
        private void doAssociate(string SQLText)
        {
            int parsePos = 0;
            string temp; 
            string temp1 = "";
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            // Every token is scanned. The token right after PROCEDURE becomes the name, so if
            // PROCEDURE appears twice the later one wins, and if it never appears the name stays
            // empty.
            while (true) {
                temp = Util.parse(SQLText, ref parsePos, true);
                if (temp == "") {
                    break;
                }
                else {
                    if (temp.ToUpper() == "PROCEDURE") {
                        temp1 = Util.parse(SQLText, ref parsePos, true);
                    }
                }
            }
            // When the name starts with a quote character and is longer than two characters, its
            // first and last characters are removed: 'MYPROC' becomes MYPROC. A name of two
            // characters or fewer is kept as written.
            if (temp1.Length > 2) {
                if (temp1[0] == '\'' || temp1[0] == '"') {
                    temp1 = temp1.Substring(1, temp1.Length - 2);
                }
            }
            // Clearing statementForData first means a failed associate leaves no statement for the
            // readers, so they fail in getStatementForData.
            statementForData = null;
            // Among the statements that called this procedure from the current program, keeps the
            // one with the highest callSequenceNo. If two share the highest number, the first one
            // met in statements.Values is kept.
            foreach (Statement stat in currentConnection.statements.Values) {
                if (stat.procedureName == temp1 && stat.caller == currentProg) {
                    if (statementForData == null) {
                        statementForData = stat;
                    }
                    else {
                        if (statementForData.callSequenceNo < stat.callSequenceNo) {
                            statementForData = stat;
                        }
                    }
                }
            }
            // No matching statement records the procedure-not-found error, and statementForData
            // stays null.
            if (statementForData == null) {
                errorHandler.setSQLError(-20003, "IM997", "IDS_SQL_MSG_PROCEDURE_NOT_FOUND");
                return;
            }
        }

        /// <summary>
        /// Allocates a result set binding cursor to procedure that will return
        /// the result set
        /// </summary>
        /// <param name="usSection"></param>
        /// <param name="SQLText"></param>
        private void doAllocate(Int16 usSection, Int16 input_sqlda_id, string SQLText)
        {
            Statement stat;
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            // Parameter markers are replaced with literal values from the input SQLDA before the
            // statement is created, so the statement text carries those values inline.
            SQLText = replaceParams(SQLText, input_sqlda_id);
            // The new statement is registered under program, object and section, the same key
            // doFetch uses to find it later.
            stat = currentConnection.CreateStatement(StatementType.allocatedCursor, SQLText, currentProg, 
                currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
            // If creation returned a statement but SQLCode is negative, the statement is closed
            // and removed, so a failed allocation leaves nothing registered under that section.
            if ((stat != null) && SQLCode < 0) {
                stat.Close();
                currentConnection.RemoveStatement(currentProg, currentObject, usSection)  ;
            }
        }

        /// <summary>
        /// Closes the COBOL cursors that are not declared with hold property...
        /// </summary>
        private void closeNonHoldCursors()
        {
            //close all cursors that aren't created with hold...
            foreach (Statement stat in currentConnection.statements.Values) {
                // Statements that are already closed are skipped, so Close is called only on open
                // cursors.
                if (stat.closed)
                {
                    //Uneeded but just to make sure
                    continue;
                }
                // Non-hold cursors are closed only under the MAINFRAME dialect, ansi92, or a
                // behavior other than OLD. With OLD behavior and none of the others, they stay
                // open across the commit. This expects currentConnection to be set, which doCommit
                // checks before calling.
                if (!stat.isHold) {
                    if (dialect == DIALECT.MAINFRAME || ansi92 || behavior != BEHAVIOR.OLD) {
                        stat.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Closes open cursors without isHoldRB before a rollback. Compared with the commit path,
        /// it uses the rollback hold flag and only two conditions: a behavior other than OLD, or
        /// nist mode.
        /// </summary>
        private void closeCursorsForRollback()
        {
            //close all cursors that aren't created with hold...
            foreach (Statement stat in currentConnection.statements.Values) {
                if (stat.closed) {
                    //Uneeded but just to make sure
                    continue;
                }
                if (!stat.isHoldRB) {
                    if (behavior != BEHAVIOR.OLD || nist) {
                        stat.Close();
                    }
                }
            }
        }
        /// <summary>
        /// emulates GTT functions for commit...
        /// </summary>
        private void doGttCommitActions()
        {
            // Names to unregister are collected and removed after the loop, because removing
            // entries from tempTables while enumerating its Values would throw
            // InvalidOperationException.
            List<string> listOfTempTablesToBeRemoved = new List<string>();
            foreach (TempTable tt in currentConnection.tempTables.Values) {
                bool usedInHoldCursor = false;
                string SQLText2 = "";
                string ttName = tt.ttName;
                foreach (Statement stat in currentConnection.statements.Values) {


                    // A table is kept when any hold cursor of the dynamic, static or
                    // static-procedure kind has its name in SQLText with a space on each side. A
                    // name at the very start or end of the text, or next to punctuation, does not
                    // count as a match.
                    if (stat.statType == StatementType.dynamicCursor || stat.statType == StatementType.staticCursor || stat.statType == StatementType.staticProcedureCursor) {
                        if (stat.isHold) {
                            if (stat.SQLText.Contains(" " + ttName + " ")) {
                                usedInHoldCursor = true;
                                break;
                            }
                        }
                    }
                }
                if (!usedInHoldCursor) {
                    // The server table name is "#" followed by ttName from its ninth character
                    // onward, so "ABCDEFGHORDERS" gives "#ORDERS". A ttName shorter than eight
                    // characters makes Substring throw outside the try block.
                    string realTempTableName = "#" + ttName.Substring(8);
                    // A commitAction of DELETE empties the table but keeps it registered. DROP
                    // removes both the table and its registration. Any other value sends no SQL.
                    if (tt.commitAction == "DELETE") {
                        SQLText2 = "DELETE FROM " + realTempTableName;
                    }
                    else if (tt.commitAction == "DROP") {
                        SQLText2 = "DROP TABLE " + realTempTableName;
                        listOfTempTablesToBeRemoved.Add(ttName);
                    }
                    if (!string.IsNullOrEmpty(SQLText2)) {
                        try {
                            // The command joins the connection's open transaction unless this is a
                            // context connection, which is given no Transaction object here.
                            IDbCommand qry = currentConnection.dbConnection.CreateCommand();
                            if (!currentConnection.isContextConnection) {
                                qry.Transaction = currentConnection.dbTransaction;
                            }
                            qry.CommandText = SQLText2;
                            qry.ExecuteNonQuery();
                            qry.Dispose();
                        }
                        catch (Exception e) {
                            // The error is recorded and the loop moves on to the next table. A
                            // DROP that failed is still unregistered, because its name was added
                            // to the list before the command ran.
                            errorHandler.ProcessException(e);
                        }
                    }
                }
            }
            foreach (string key in listOfTempTablesToBeRemoved) {
                currentConnection.tempTables.Remove(key);
            }
        }

        /// <summary>
        /// Performs GTT rollback operations...
        ///     Drops all temp tables that are not marked to be kept
        ///     on rollback; errors while dropping are ignored.
        /// </summary>        
        private void doGttRollbackActions()
        {
            List<string> listOfTempTablesToBeRemoved = new List<string>();
            foreach (TempTable tt in currentConnection.tempTables.Values) {
                string SQLText2 = "";
                // The same "#"-plus-suffix naming as the commit path. A ttName shorter than eight
                // characters throws here, before the try block.
                string realTempTableName = "#" + tt.ttName.Substring(8);
                // Tables flagged doNotDropOnRollback are left untouched. All others are dropped
                // and unregistered, even when the DROP fails, because the empty catch swallows the
                // failure.
                if (!tt.doNotDropOnRollback) {
                    SQLText2 = "DROP TABLE " + realTempTableName;
                    listOfTempTablesToBeRemoved.Add(tt.ttName);
                    try {
                        IDbCommand qry = currentConnection.dbConnection.CreateCommand();
                        if (!currentConnection.isContextConnection) {
                            qry.Transaction = currentConnection.dbTransaction;
                        }
                        qry.CommandText = SQLText2;
                        qry.ExecuteNonQuery();
                        qry.Dispose();
                    }
                    catch {
                    }
                }
            }
            foreach (string key in listOfTempTablesToBeRemoved) {
                currentConnection.tempTables.Remove(key);
            }
        }

        /// <summary>
        /// Removes all temporary tables.
        /// </summary>
        private void doGttRemoveAll()
        {
            // Drops every registered table. Each failure is reported through ProcessException, but
            // the loop continues and the dictionary is cleared at the end no matter what happened.
            foreach (TempTable tt in currentConnection.tempTables.Values) {
                string SQLText2 = "";
                string realTempTableName = "#" + tt.ttName.Substring(8);
                SQLText2 = "DROP TABLE " + realTempTableName;
                try {
                    IDbCommand qry = currentConnection.dbConnection.CreateCommand();
                    if (!currentConnection.isContextConnection) {
                        qry.Transaction = currentConnection.dbTransaction;
                    }
                    qry.CommandText = SQLText2;
                    qry.ExecuteNonQuery();
                    qry.Dispose();
                } 
                catch (Exception e) {
                    errorHandler.ProcessException(e);
                }
            }
            currentConnection.tempTables.Clear();
        }

        /// <summary>
        /// Removes all instances of temporary tables from internal structure without any processing internal structure
        /// </summary>
        private void doGttPurgeAll() 
        {
            // Only forgets the entries. No SQL is sent, so any server tables are left in place.
            currentConnection.tempTables.Clear();
        }

        /// <summary>
        /// Performs COMMIT with some attendant cursor cleanup operations...
        /// </summary>
        /// <param name="SQLText"></param>
        private void doCommit(string SQLText)
        {
            int parsePos = 0;
            string temp = "";
            bool DoRelease = false;
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            // RELEASE anywhere in the text, as in "COMMIT WORK RELEASE", requests that the
            // connection be closed after the commit.
            while (true) {
                temp = Util.parse(SQLText, ref parsePos, true);
                if (temp == "") {
                    break;
                }
                else {
                    if (temp.ToUpper() == "RELEASE") {
                        DoRelease = true;
                    }
                }
            }
            try {
                //this may cause errors in some database programs by closing
                //cursors that are still needed by other programs...
                closeNonHoldCursors();
                currentConnection.CommitTransaction(false, errorHandler);
                // On release, the connection is removed from connections under its Name, closed,
                // and cleared as current. Statements after that fail with -19702 until a new
                // connection is made.
                if (DoRelease) {
                    connections.Remove(currentConnection.Name);
                    currentConnection.Close(errorHandler);
                    currentConnection = null;
                    currentConName = "";
                }
            }
            catch (Exception e) {
                // Exceptions from closing cursors or committing go to ProcessException. If the
                // commit throws, the release steps are skipped and the connection stays current.
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Performs rollback with some attendant cursor clenaup operations...
        /// </summary>
        /// <param name="SQLText"></param>
        private void doRollback(string SQLText)
        {
            int parsePos = 0;
            string temp = "";
            bool DoRelease = false;
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            // Looks for RELEASE exactly as doCommit does.
            while (true) {
                temp = Util.parse(SQLText, ref parsePos, true);
                if (temp == "") {
                    break;
                }
                else {
                    if (temp.ToUpper() == "RELEASE") {
                        DoRelease = true;
                    }
                }
            }
            try {
                // Mirrors doCommit, but closes cursors by the rollback hold rules before calling
                // RollbackTransaction.
                closeCursorsForRollback();
                currentConnection.RollbackTransaction(false, errorHandler);
                if (DoRelease) {
                    connections.Remove(currentConnection.Name);
                    currentConnection.Close(errorHandler);
                    currentConnection = null;
                    currentConName = "";
                }
            }
            catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Implements Get Diagnostics...
        /// </summary>
        /// <param name="SQLText"></param>
        private void doGetDiagnostics(string SQLText)
        {
            // Any exception ends parsing silently, such as a non-numeric condition number or an
            // index past the end of the diagnostics list. Values appended before that point stay
            // in pendingResults, and no error is recorded.
            try {
                int parsePos = 0;
                string temp;
                // diagNum starts at 0, so item requests that come before any CONDITION clause read
                // the first diagnostic.
                int diagNum = 0;
                while (true) {
                    temp = Util.parse(SQLText, ref parsePos, true);
                    if (temp == "") {
                        break;
                    }
                    string tempUPPER = temp.ToUpper();
                    switch (tempUPPER) {
                        case "ROW_COUNT":
                            // Each recognised keyword appends one value to pendingResults, in the
                            // order the keywords appear in the text. Whatever reads pendingResults
                            // therefore has to follow that same order.
                            pendingResults.Add(diagRowCount);
                            break;
                        case "CONDITION":
                        case "EXCEPTION":
                            temp = Util.parse(SQLText, ref parsePos, true);
                            // Condition numbers are 1-based in the text: CONDITION 2 selects
                            // diagnostics[1].
                            diagNum = (int)int.Parse(temp) - 1;
                            break;
                        case "NUMBER":
                            // NUMBER gives the count of recorded diagnostics, not a value from a
                            // single condition.
                            pendingResults.Add(ErrorHandler.diagnostics.Count);
                            break;
                        case "RETURNED_SQLSTATE":
                            pendingResults.Add(ErrorHandler.diagnostics[diagNum].state);
                            break;
                        case "DB2_RETURNED_SQLCODE":
                        case "RETURNED_SQLCODE":
                            pendingResults.Add(ErrorHandler.diagnostics[diagNum].code);
                            break;
                        case "MESSAGE_TEXT":
                            pendingResults.Add(ErrorHandler.diagnostics[diagNum].text);
                            break;
                        case "DB2_ROW_NUMBER":
                        case "ROW_NUMBER":
                            pendingResults.Add(ErrorHandler.diagnostics[diagNum].row);
                            break;
                        case "COLUMN_NUMBER":
                            pendingResults.Add(ErrorHandler.diagnostics[diagNum].column);
                            break;
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Implements Auto commit on or off
        /// </summary>
        /// <param name="SQLText"></param>
        private void doAutoCommit(string SQLText)
        {
            int parsePos = 0;
            string temp = "";
            // TurnOn starts out false, so text with neither ON nor OFF turns autocommit off. When
            // both appear, the last one wins.
            bool TurnOn = false ;
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            while (true) {
                temp = Util.parse(SQLText, ref parsePos, true);
                if (temp == "") {
                    break;
                }
                else {
                    switch (temp.ToUpper()) {
                        case "ON" :
                            TurnOn = true ;
                            break ;
                        case "OFF" :
                            TurnOn = false ;
                            break ;
                    }
                }
            }
            try {
                // Setting the AutoCommit property may throw, and any such exception is reported
                // through ProcessException.
                currentConnection.AutoCommit = TurnOn;
            }
            catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Begins a transaction...
        /// </summary>
        /// <param name="SQLText"></param>
        private void doBeginTransaction(string SQLText)
        {
            // The SQL text is not examined; only a current connection is needed.
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            try {
                currentConnection.BeginTransaction(errorHandler);
            }
            catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Sets the isolation level to a particular value
        /// </summary>
        /// <param name="SQLText"></param>
        private void doSetIsolation(string SQLText)
        {
            int parsePos = 0;
            string temp = "";
            System.Data.IsolationLevel isolationLevel = System.Data.IsolationLevel.Unspecified;
            string realQueryText = "";
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }
            while (true) {
                temp = Util.parse(SQLText, ref parsePos, true);
                if (temp == "") {
                    break;
                }

                string tempUPPER = temp.ToUpper();
                // SET, TRANSACTION and ISOLATION are skipped. Every other token is added in upper
                // case to realQueryText, separated by single spaces.
                if (tempUPPER == "SET" || tempUPPER == "TRANSACTION" || tempUPPER == "ISOLATION") {
                    continue;
                }
                else {
                    if (realQueryText != "") {
                        realQueryText = realQueryText + " " + temp.ToUpper();
                    }
                    else {
                        realQueryText = temp.ToUpper();
                    }
                }
                tempUPPER = temp.ToUpper();
                // The last level keyword found wins. "SET TRANSACTION ISOLATION LEVEL REPEATABLE
                // READ" gives RepeatableRead, because LEVEL and READ match nothing. Text with no
                // level keyword assigns Unspecified.
                switch (tempUPPER) {
                    case "UNCOMMITTED":
                        isolationLevel = System.Data.IsolationLevel.ReadUncommitted;
                        break;
                    case "COMMITTED":
                        isolationLevel = System.Data.IsolationLevel.ReadCommitted;
                        break;
                    case "REPEATABLE":
                        isolationLevel = System.Data.IsolationLevel.RepeatableRead;
                        break;
                    case "SERIALIZABLE":
                        isolationLevel = System.Data.IsolationLevel.Serializable;
                        break;
                    default:
                        break;
                }
            }
            try {
                // Failures from setting TransactionIsolation on the connection are reported
                // through ProcessException.
                currentConnection.TransactionIsolation = isolationLevel;
            }
            catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Sets scrolling properties
        /// </summary>
        /// <param name="SQLText"></param>
        private void doSetScrolloption(string SQLText) {
            int parsePos = 0;
            string temp = "";
            string realQueryText = "";
            StatementScrolloption attributeOption = StatementScrolloption.SQL_CURSOR_UNSPECIFIED;
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }

            while (true) {
                temp = Util.parse(SQLText, ref parsePos, true);
                if (temp == "") {
                    break;
                }
                string tempUPPER = temp.ToUpper();
                // The last recognised keyword decides the option. isScrollCursor is only ever set
                // to true here, so a later FORWARD in the same text does not clear it.
                switch (tempUPPER) {
                    case "DYNAMIC":
                        attributeOption = StatementScrolloption.SQL_CURSOR_DYNAMIC;
                        isScrollCursor = true;
                        break;
                    // FAST and FASTFORWARD map to SQL_CURSOR_SCROLL but leave isScrollCursor as it
                    // was.
                    case "FAST":
                    case "FASTFORWARD":
                        attributeOption = StatementScrolloption.SQL_CURSOR_SCROLL;
                        break;
                    case "SCROLL":
                        attributeOption = StatementScrolloption.SQL_CURSOR_SCROLL;
                        isScrollCursor = true;
                        break;
                    case "FORWARD":
                        attributeOption = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                        break;
                    case "KEYSET":
                        attributeOption = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
                        isScrollCursor = true;
                        break;
                    case "STATIC":
                        attributeOption = StatementScrolloption.SQL_CURSOR_STATIC;
                        isScrollCursor = true;
                        break;
                    // ROWSET changes nothing outside the MAINFRAME dialect, and even there it sets
                    // only isRowsetCursor, not the scroll option.
                    case "ROWSET":
                        if (dialect == DIALECT.MAINFRAME) {
                            isRowsetCursor = true;
                        }
                        break; 
                }
                if (attributeOption != StatementScrolloption.SQL_CURSOR_UNSPECIFIED) {
                    if (temp != "") {
                        realQueryText = realQueryText + temp;
                    }
                }
            }
            try {
                // Stores the chosen option in instScrolloption. With no recognised keyword,
                // SQL_CURSOR_UNSPECIFIED is stored.
                this.instScrolloption = attributeOption;
            }
            catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Set concurrency options
        /// </summary>
        /// <param name="SQLText"></param>
        private void doSetConcurrency(string SQLText) {
            int parsePos = 0;
            string temp = "";
            string realQueryText = "";
            StatementConcurrency attributeOption = StatementConcurrency.SQL_CONCUR_UNSPECIFIED;
            if (currentConnection == null) {
                errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
                return;
            }

            while (true) {
                temp = Util.parse(SQLText, ref parsePos, true);
                if (temp == "") {
                    break;
                }
                string tempUpper = temp.ToUpper();
                // LOCK or LOCKCC selects locking, READ or READONLY selects read-only, OPTCC
                // selects row versioning, and OPTCCVAL or OPTIMISTIC selects value comparison. The
                // last one found wins, and other tokens are ignored.
                switch (tempUpper) {
                    case "LOCK":
                    case "LOCKCC":
                        attributeOption = StatementConcurrency.SQL_CONCUR_LOCK;
                        break;
                    case "READ":
                    case "READONLY":
                        attributeOption = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                        break;
                    case "OPTCC":
                        attributeOption = StatementConcurrency.SQL_CONCUR_ROWVER;
                        break;
                    case "OPTCCVAL":
                    case "OPTIMISTIC":
                        attributeOption = StatementConcurrency.SQL_CONCUR_VALUES;
                        break;
                    default:
                        break;
                }
                if (attributeOption != StatementConcurrency.SQL_CONCUR_UNSPECIFIED) {
                    if (temp != "") {
                        realQueryText = realQueryText + temp;
                    }
                }

            }
            try {
                // Stores the result in instConcurrency. Text with no recognised keyword stores
                // SQL_CONCUR_UNSPECIFIED.
                instConcurrency = attributeOption;
            }
            catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Implements the UNBIND command from the COBOL SQL/Database interface.
        /// </summary>
        /// <param name="sqlText">SQL text from COBOL call</param>
        private void doUnbind(string sqlText)
        {
            string connName = "";
            int pos = 0;
            Connection conn = null;
            // The first three tokens are skipped by position without being checked, so the fourth
            // token is always taken as the connection name.
            Util.parse(sqlText, ref pos, true); //UNBIND
            Util.parse(sqlText, ref pos, true); //CONNECTION
            Util.parse(sqlText, ref pos, true); //FROM
            connName = Util.parse(sqlText, ref pos, true);
            // An empty name, CURRENT or DEFAULT unbinds the current connection. If there is no
            // current connection, error -19702 is recorded instead.
            switch (connName.ToUpper()) {
                case "":
                case "CURRENT":
                case "DEFAULT":
                    if (currentConnection != null) {
                        connections.Remove(currentConnection.Name);
                        currentConnection.Unbind(nist || ansi92, errorHandler);
                        currentConnection = null;
                        currentConName = "";
                        return;
                    }
                    else {
                        errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
                    }
                    return;
                default:
                    break;
            }
            // esqlversion is compared as a character. From '3' onward, the name is upper-cased
            // before lookup, so "mydb" finds a key "MYDB". Earlier versions look up the name as
            // written.
            if (esqlversion >= '3') {
                connName = connName.ToUpper();
            }
            if (connections.ContainsKey(connName)) {
                conn = connections[connName];
            }
            if (conn != null) {
                connections.Remove(connName);
                // The connection is removed from connections before Unbind runs, and nist or
                // ansi92 is passed to Unbind as its flag.
                conn.Unbind(nist || ansi92, errorHandler);
                // After unbinding a named connection, the unnamed default connection becomes
                // current if it exists. Otherwise, if the unbound connection was current, no
                // connection is current afterwards.
                if (connections.ContainsKey("")) {
                    currentConnection = connections[""];
                }
                else if (currentConnection == conn) {
                    currentConnection = null;
                    currentConName = "";
                }
            }
            else {
                // An unknown name records error -19701 with the name included, and leaves the
                // current connection unchanged.
                errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", connName);
            }
        }
    }
}
