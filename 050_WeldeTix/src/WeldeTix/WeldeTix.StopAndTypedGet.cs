/*
 * Provides runtime hooks that generated program code calls around embedded SQL statements:
 * conversion of fields through a codeset handler, end-of-statement processing, and a family of
 * typed getters that hand one column or parameter value to the host variable. adoastop runs
 * sqlastop_common first and then copies the error state into the caller's sqlca. The pending
 * actions cleared there (rollbackOnStop, closeOnStop, checkOnStop, tempRows, savedConnection,
 * pendingResults) are shared fields on this partial class. The getters read the SQLDA picked by
 * sqldaId from one of three sources: its parameter list, its cached data rows at position
 * arrayCount, or the live statement from getStatementForData. All of them look at lastCall, the
 * code of the preceding runtime call, to reject or redirect calls that retrieve objects rather
 * than fetched data. They report problems through errorHandler and the shared abortStatement flag,
 * which later calls in the same statement check.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Reflection;
using System.Transactions;
using System.Resources;
using System.Security.Claims;
using System.Security.Principal;
using System.Runtime.CompilerServices;

/*
 *         RunTime hooks
 */

namespace WeldeTix
{
   public partial class WeldeTix
    {
       /// <summary>
       /// Turns the enum mode into its numeric value and forwards it with the field length and
       /// reference. The CODESET handler is created through Control.GetInstance for this runUnit on
       /// the first call that finds the field null; later calls reuse the same instance.
       /// </summary>
       internal void oesqlebc(EBCDIC_Mode mode, uint fld_lth, QuabeVex.COBOL.Program.Reference fld_convert)
        {
            uint funcmode = (uint)mode;
            if (codeset == null)
            {
                codeset = (QuabeVex.COBOL.FileHandler.CODESET)QuabeVex.COBOL.Program.Control.GetInstance(typeof(QuabeVex.COBOL.FileHandler.CODESET), runUnit, true);
            }
            codeset.DOT_NET_CODESET(funcmode, fld_lth, fld_convert);
        }

        /// <summary>
        /// Overload that takes the mode as a raw ushort and passes it on unchanged. It shares the
        /// codeset field with the enum overload, so whichever overload runs first creates the
        /// handler.
        /// </summary>
        public void oesqlebc(ushort m, uint fld_lth, QuabeVex.COBOL.Program.Reference fld_convert)
        {
            if (codeset == null)
            {
                codeset = (QuabeVex.COBOL.FileHandler.CODESET)QuabeVex.COBOL.Program.Control.GetInstance(typeof(QuabeVex.COBOL.FileHandler.CODESET), runUnit, true);
            }
            codeset.DOT_NET_CODESET(m, fld_lth, fld_convert);
        }

        /// <summary>
        /// Ends a statement. sqlastop_common has to run before CopyToApp because it can still set
        /// SQL errors, such as the 21000 singleton check and the no-data reset, and those must
        /// reach the application's sqlca. The stopped flag is set last, after any savepoint
        /// rollback.
        /// </summary>
        public void adoastop(QuabeVex.COBOL.Program.Reference sqlca)
        {
            sqlastop_common(sqlca);
            errorHandler.CopyToApp(sqlca, runUnit);
            if (errorHandler.SQLCode == -1205 ||
                errorHandler.SQLCode == -3991 ||
                errorHandler.SQLCode == -3994)
            {         // statement's clause is timed out or aborted
                // Inside SQL CLR the call is only flagged as aborted; otherwise the AutoCommit
                // getter is evaluated.
                if (runningInSqlClr)
                {
                    ClrCallAborted = true;
                }
                else
                {
                    // The value is discarded, so any effect of this line comes from the AutoCommit
                    // property getter itself.
                    _ = AutoCommit;
                }
            }

            // The statement-level savepoint is rolled back only when the error handler asks for
            // transaction recovery, a connection exists, and that connection reports an active
            // statement savepoint.
            if (errorHandler.needTxRecovery && currentConnection != null &&
                currentConnection.stmtSavepointActive)
            {
                try
                {
                    // Rollback is looked up by reflection on the runtime type of the transaction
                    // object and called with the savepoint name as its single string argument, so
                    // the transaction class has to expose Rollback(string). Any exception is
                    // swallowed, so adoastop still goes on to set stopped.
                    currentConnection.dbTransaction.GetType().InvokeMember("Rollback", BindingFlags.InvokeMethod, null, currentConnection.dbTransaction, new object[] { "__mf__stmt__savepoint" });
                }
                catch (Exception)
                { }
            }

            stopped = true;
        }

        /// <summary>
        /// Handles the work that statements leave pending for their end. Each pending-action field
        /// is cleared to null after use, so the action applies to one statement only. The steps
        /// then reset some no-data codes to success, restore a saved connection, drop pending
        /// results and, for statements other than GET DIAGNOSTICS, gather diagnostic records.
        /// </summary>
        private void sqlastop_common(QuabeVex.COBOL.Program.Reference sqlca)
        {
            // Forced-lock cleanup applies only in the OptimizedForceLock cursor mode and only when
            // the data statement still holds a lock reader.
            if (optimizeAdoCursors == AdoCursorMode.OptimizedForceLock &&
                statementForData != null && statementForData.LockDataReader != null)
            {   // cleanup after forced locking in select cursor
                statementForData.CleanUpForcedLocking();
            }


            if (rollbackOnStop != null)
            {
                // The rollback to the atomic savepoint happens only when errors were counted
                // during an atomic operation. Clearing the row count afterwards means the caller
                // sees no rows as processed.
                if ((errorCount > 0) && (rollbackOnStop.isAtomic))
                {   // rollback to named savepoint
                    // this action aborts the atomic transaction doing its rollback within it
                    currentConnection.rollbackToNamedSavepoint("MF__ATOMIC__OPERATION");
                    errorHandler.ClearNumRows();
                }
                // Cleared whether or not the rollback ran, so a later statement does not repeat
                // it.
                rollbackOnStop = null;
            }
            if (closeOnStop != null)
            {
                // GotAnotherRow receives the current row count SQLErrD3 and decides whether the
                // single-row result had more rows. Setting nochecksingleton skips the check, but
                // the cursor is still closed below.
                if (!nochecksingleton &&
                    closeOnStop.GotAnotherRow(errorHandler, errorHandler.SQLErrD3))
                {
                    // Chooses the error code for extra rows. CheckSingleton or the MAINFRAME
                    // dialect gives CORE_ERR_REQUIRE_SINGLE_ROW, and ansi92 gives
                    // CORE_ERR_WHENEVER. Any other case gives code 1, for example esqlversion '2'
                    // with neither flag set, or none of the conditions at all. All paths use
                    // SQLSTATE 21000.
                    if (ansi92 || CheckSingleton || esqlversion == '2' || dialect == DIALECT.MAINFRAME)
                    {
                        if (CheckSingleton || dialect == DIALECT.MAINFRAME)
                        {
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_REQUIRE_SINGLE_ROW,
                                                             "21000", "IDS_SQL_MSG_S21000");
                            ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                            ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                        }
                        else
                        {
                            if (ansi92)
                            {
                                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_WHENEVER, "21000", "IDS_SQL_MSG_S21000");
                                ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                                ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                            }
                            else
                            {
                                errorHandler.setSQLError(1, "21000", "IDS_SQL_MSG_S21000");
                                ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                                ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                            }
                        }
                    }
                    else
                    {
                        errorHandler.setSQLError(1, "21000", "IDS_SQL_MSG_S21000");
                        ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                        ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                   }
                }
                // The cursor is closed whether or not an extra row was found.
                closeOnStop.Close();

                // On a first execution, or when nist is set, a statement that failed with a
                // negative SQLCode is removed from the connection's statement list, keyed by
                // program, object and section.
                if (firstTime || nist)
                {
                    if (SQLCode < 0)
                    {
                        currentConnection.RemoveStatement(currentProg, currentObject, lastSection);
                    }
                }
                closeOnStop = null;

            }

            // Compares the rows actually processed (SQLErrD3) with the expected Count. For
            // example, Count 5 and SQLErrD3 3 give 3 < 5 and take the warning path. Without
            // ansi92, CheckSingleton or esqlversion '2', a shortfall changes nothing. Unlike the
            // closeOnStop branch, the MAINFRAME dialect is not considered here.
            if (checkOnStop != null)
            {
                int count = checkOnStop.Count;
                if (errorHandler.SQLErrD3 < count)
                {
                    if (ansi92 || CheckSingleton || esqlversion == '2')
                    {
                        if (CheckSingleton)
                        {
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_REQUIRE_SINGLE_ROW,
                                                             "21000", "IDS_SQL_MSG_S21000");
                        }
                        else
                        {
                            if (ansi92)
                            {
                                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_WHENEVER, "21000", "IDS_SQL_MSG_S21000");
                                ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                                ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                            }
                            else
                            {
                                // In this branch only SQLCODE is set to 1, together with the
                                // warning flags; no SQLSTATE or message is recorded.
                                ErrorHandler.SQLCode = 1;
                                ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                                ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                            }
                        }
                    }
                }

                checkOnStop = null;
            }

            // Same shortfall rule as checkOnStop, with the length of the tempRows array as the
            // expected count; the array is cleared afterwards.
            if (tempRows != null)
            {
                int count = tempRows.Length;
                if (errorHandler.SQLErrD3 < count)
                {
                    if (ansi92 || CheckSingleton || esqlversion == '2')
                    {
                        if (CheckSingleton)
                        {
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_REQUIRE_SINGLE_ROW,
                                                             "21000", "IDS_SQL_MSG_S21000");
                        }
                        else
                        {
                            if (ansi92)
                            {
                                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_WHENEVER, "21000", "IDS_SQL_MSG_S21000");
                                ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                                ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                            }
                            else
                            {
                                ErrorHandler.SQLCode = 1;
                                ErrorHandler.SQLWarn4 = "W";//as per COBND02A
                                ErrorHandler.SQLWarn0 = "W";//as per COBND02A
                            }
                        }
                    }
                }
                tempRows = null;
            }

            // Turns a no-data result into success when some rows were processed. Under the
            // MAINFRAME dialect this never happens, and when procob is set it needs an iteration
            // count above 1. SQLCode 101 is reset in every case. Example: an array fetch that
            // reads 3 rows and then reaches the end has SQLErrD3 = 3 and ends with SQLCODE 0 and
            // SQLSTATE 00000.
            if ((SQLCode == SQLCode_h.SQLNODATA && SQLErrD3 > 0 && ((!procob || xCallIterationCount > 1) && (dialect != DIALECT.MAINFRAME))) ||
                (SQLCode == 101))
            {
                errorHandler.SQLCode = 0;
                errorHandler.SQLState = "00000";
            }

            // Puts back the connection that was saved while the statement ran, together with its
            // name, so later statements use it again.
            if (savedConnection != null)
            {
                currentConnection = savedConnection;
                currentConName = currentConnection.name;
                savedConnection = null;
            }

            pendingResults.Clear(); // non-DECLARE statements do not produce results

            // When the statement was GET DIAGNOSTICS, diagRowCount and the diagnostic records are
            // left as the earlier statement set them.
            if (lastCall != SQLA_GET_DIAGNOSTICS)
            {
                diagRowCount = errorHandler.SQLErrD3;
                if (currentConnection != null)
                {
                    // Drains the connection's message queue, the server-side one under SQL CLR and
                    // the client-side one otherwise, until the getter returns null. Each message
                    // becomes one diagnostic record.
                    for (Connection.iMessage m = runningInSqlClr ? currentConnection.getDiagServer() : currentConnection.getDiagClient();
                        m != null;
                        m = runningInSqlClr ? currentConnection.getDiagServer() : currentConnection.getDiagClient())
                    {
                        ErrorHandler.addDiagRec(m.code, m.state, m.message);
                    }
                }
                // When no records exist yet, one is built from the current SQLCODE, SQLSTATE and
                // message.
                if (ErrorHandler.diagnostics.Count == 0) {
                    ErrorHandler.addDiagRec(errorHandler.SQLCode, errorHandler.SQLState, errorHandler.SQLMessage);
                }
            }
        }



        /// <summary>
        /// Maps the host-variable index to the index the data source uses, or returns -1 when the
        /// statement is aborted or cannot supply data. For the listed call codes the work goes to
        /// the statement's own CorrectVarIndex. Other calls only check the index against the
        /// visible column count and return SqlCommNoData when it is past the end.
        /// </summary>
        public short correctVarIndex(short sqlvar_index)
        {
            if (abortStatement)
            {
                return -1;
            }

            Statement statement = statementForData;
            switch (lastCall)
            {
                case 26:
                case 491:
                case 23:
                case 24:
                case 55:
                    // With call code 26 and no data statement, the index is returned unchanged.
                    // With 491 it is shifted by firstReturningParam; for example,
                    // firstReturningParam 3 turns index 0 into 3.
                    if (lastCall == 26 && statement == null)
                    {
                        return sqlvar_index;
                    }
                    if (lastCall == 491 && statement != null)
                    {
                        return (short)(sqlvar_index + statement.firstReturningParam);
                    }

                    // Without a connection the statement is aborted with SQLSTATE IM001 and -1 is
                    // returned.
                    if (currentConnection == null)
                    {
                        abortStatement = true;
                        errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INCORRECT_ESQL_CALLS,
                                                  "IM001", "IDS_SQL_MSG_E702a");
                        return -1;
                    }

                    if (statement == null)
                    {
                        abortStatement = true;
                        // The cursor-not-open error is recorded only when no negative SQLCODE is
                        // already set, so an earlier error is kept.
                        if (SQLCode >= 0)
                        {
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_CURSOR_NOT_OPEN, "24000", "IDS_SQL_MSG_E514");
                        }
                        return -1;
                    }

                    return statement.CorrectVarIndex(sqlvar_index);
                default:
                    if (statement != null)
                    {
                        // rowIdWildcard removes a trailing column that the program does not see
                        // from the count of usable columns.
                        int rowIdWildcard = 0;
                        if (statement.StatementDataSet != null)
                        {
                            // For a server-side cursor on SQL Server, a last column named ROWSTAT
                            // (in any case) counts as hidden, and so does a row id added by the
                            // runtime. Example: 4 columns with ROWSTAT last leaves 3 usable, so
                            // index 3 gives SqlCommNoData and index 2 is returned as is.
                            if ((statement.isServerSideCursor &&
                                 currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer &&
                                 statement.StatementDataSet.Tables[0].Columns[statement.StatementDataSet.Tables[0].Columns.Count - 1].ColumnName.ToUpper() == "ROWSTAT") ||
                                statement.rowIdAdded)
                            {   // the ROWSTAT column is invisible from COBOL side, but must not be treated as lack of data
                                rowIdWildcard = 1;                           
                            }
                            if (sqlvar_index >= statement.StatementDataSet.Tables[0].Columns.Count - rowIdWildcard)
                            {
                                return (short)CorrectIndexCode.SqlCommNoData;
                            }
                        }
                        else if (statement.DataReader != null)
                        {
                            // A data reader can only hide a column that the runtime added as a row
                            // id; the ROWSTAT name is not checked here.
                            if (statement.rowIdAdded)
                            {
                                rowIdWildcard = 1;
                            }
                            if (sqlvar_index >= statement.DataReader.FieldCount - rowIdWildcard)
                            {
                                return (short)CorrectIndexCode.SqlCommNoData;
                            }
                        }
                    }
                    // With no statement, or a statement that has neither a dataset nor a reader,
                    // the index passes through unchanged.
                    return sqlvar_index;
            }
        }


        public bool sqlagetvbool(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            // Calls that connect, or that fetch the connection, result-set or SQLDA object, do not
            // fetch column values. After them this getter aborts the statement with internal error
            // HY003.
            if (lastCall == SQLA_CONNECT || lastCall == SQLA_GET_CONNOBJ || lastCall == SQLA_GET_RSTATOBJ || lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return false;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            bool res = false;
            // A dataSource that matches none of the cases leaves the default false.
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is bool)
                        {
                            res = (bool)o;
                        }
                        else
                        {
                            // Values that are not bool are converted through their text with
                            // Boolean.Parse. It accepts "True" or "False" in any case and throws
                            // on other text such as "1".
                            res = Boolean.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        // arrayCount picks the current row of the cached rows, so the same column
                        // index reads a different row on each array iteration.
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is bool)
                        {
                            res = (bool)o;
                        }
                        else
                        {
                            res = Boolean.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        // When there is no data statement, false is returned without setting an
                        // error here.
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return false;
                        }
                        res = statement.GetBoolean(sqlvar_index);

                        break;
                    }
            }

            return res;
        }


        /// <summary>
        /// Returns a one-byte signed value. A stored byte is reinterpreted rather than
        /// range-checked: 200 becomes -56 in the default unchecked context. A bool maps to 1 or 0,
        /// and anything else is parsed from its text, which throws for values outside -128..127.
        /// </summary>
        public sbyte sqlagetvtiny(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            if (lastCall == SQLA_CONNECT || lastCall == SQLA_GET_CONNOBJ || lastCall == SQLA_GET_RSTATOBJ || lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return 0;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            sbyte res = 0;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is byte)
                        {
                            res = (sbyte)(byte)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? (sbyte)1 : (sbyte)0;
                        }
                        else
                        {
                            res = SByte.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is byte)
                        {
                            res = (sbyte)(byte)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? (sbyte)1 : (sbyte)0;
                        }
                        else
                        {
                            res = SByte.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return 0;
                        }
                        res = statement.GetTiny(sqlvar_index);

                        break;
                    }
            }
            return res;
        }


        /// <summary>
        /// The low bit of sqltype says whether the host variable has an indicator. With an
        /// indicator the result is -1 for null, the full length when the value does not fit, and 0
        /// otherwise. Without one the result is 1 for null and 0 otherwise, and a null also raises
        /// 22002.
        /// </summary>
        public short sqlagetind(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {   // determine column type and data size; negative result is returned in case of fetching a null value

            short sqlind = 0;
            // After an abort the indicator reads as 0, so a failed statement does not add a null
            // error on top.
            if (abortStatement)
            {
                return 0;
            }

            short func = lastCall;
            // Object-retrieval calls have no column data, so they get no indicator.
            if (func == SQLA_GET_CONNOBJ ||
                func == SQLA_GET_RSTATOBJ ||
                func == SQLA_GET_SQLDA)
            {
                return 0;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    if (sqlda.SQLParams[sqlvar_index].sqlnull)
                    {
                        // A parameter marked null gives -1, whatever the indicator bit is.
                        sqlind = (short)-1;
                    }
                    else if ((sqltype & 1) != 0)
                    {  // ind.pointer is present
                        // The stored length is clamped into the short range: 40000 becomes 32767,
                        // and -1 becomes 0. A length that then fits in sqllen is reset to 0
                        // further down.
                        int k = sqlda.SQLParams[sqlvar_index].sqllen;
                        if (k > 32767)
                        {
                            k = 32767;
                        }
                        else if (k == -1)
                        {
                            k = 0;
                        }
                        sqlind = (short)k;
                    }
                    else
                    {
                        sqlind = (short)0;
                    }
                    break;
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    if (currentConnection == null)
                    {
                        abortStatement = true;
                        errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INCORRECT_ESQL_CALLS,
                                                  "IM001", "IDS_SQL_MSG_E702a");
                        return 0;
                    }
                    // After CONNECT the indicator holds the connection-string length when the host
                    // field is too short. For example, length 120 with sqllen 80 gives 120, while
                    // sqllen 200 gives 0. Without an indicator 0 is returned directly, skipping
                    // the null handling below.
                    if (lastCall == SQLA_CONNECT)
                    {
                        if (sqllen < currentConnection.DbConnection.ConnectionString.Length)
                        {
                            sqlind = (short)currentConnection.DbConnection.ConnectionString.Length;
                        }
                        else
                        {
                            sqlind = 0;
                        }
                        if ((sqltype & 1) == 0)
                        {
                            return 0;
                        }
                        return sqlind;
                    }
                    else
                    {
                        // For statement data the indicator comes from the statement itself; with
                        // no data statement the call aborts with cursor-not-open 24000.
                        Statement statement = statementForData;
                        if (statement == null)
                        {
                            abortStatement = true;
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_CURSOR_NOT_OPEN, "24000", "IDS_SQL_MSG_E514");
                            return 0;
                        }
                        sqlind = statement.GetIndicator(sqlvar_index);
                    }

                    break;
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        // Cached rows only signal null, as null or DBNull, and give no length;
                        // every other value leaves the indicator at 0.
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o == null || o is DBNull)
                        {
                            sqlind = (short)-1;
                        }
                    }
                    break;
                default:
                    break;
            }
            if (sqlind == (-1))
            {

                // A null with nowhere to report it is an error. The code depends on mode, checked
                // in this order: ANSI92, then esqlversion '2' (-1), then the MAINFRAME dialect,
                // and otherwise 1. The message carries the 1-based column number and the iteration
                // count.
                if ((sqltype & 1) == 0)
                {
                    int code = -19425;
                    if (ANSI92)
                    {
                        code = -19425;
                    }
                    else if (esqlversion == '2')
                    {
                        code = -1;
                    }
                    else if (dialect == DIALECT.MAINFRAME)
                    {
                        code = -305;
                    }
                    else
                    {
                        code = 1;
                    }
                    // Setting unsafe_null suppresses the error, but the method still returns 1 for
                    // the null.
                    if (!unsafe_null)
                    {
                        errorHandler.setSQLError(code, "22002", "IDS_SQL_MSG_E425", (sqlvar_index + 1), xCallIterationCount);
                        errorHandler.SQLWarn2 = "W";//as per COBND02A
                        errorHandler.SQLWarn0 = "W";//as per COBND02A
                    }

                }
            }
            else if (sqlind > 0)
            {
                // A length that fits the host field means nothing was cut, so the indicator
                // becomes 0. For example, 15 with sqllen 20 gives 0, while 25 with sqllen 20 stays
                // 25.
                if (sqllen >= sqlind)
                {
                    sqlind = 0;
                }
            }

            // Only an indicator-bearing variable gets the real indicator value; otherwise the
            // result collapses to 1 for null and 0 for not null.
            if ((sqltype & 1) != 0)
            {
                return sqlind;
            }
            else
            {
                if (sqlind < 0)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads a 32-bit integer. A stored int is returned as is, a bool gives 1 or 0, and other
        /// values are parsed from their text with Int32.Parse.
        /// </summary>
        public int sqlagetvint(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            if (lastCall == SQLA_CONNECT ||
                lastCall == SQLA_GET_CONNOBJ ||
                lastCall == SQLA_GET_RSTATOBJ ||
                lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return 0;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            int res = 0;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is int)
                        {
                            res = (int)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? 1 : 0;
                        }
                        else
                        {
                            res = Int32.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is int)
                        {
                            res = (int)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? 1 : 0;
                        }
                        else
                        {
                            res = Int32.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return 0;
                        }
                        res = statement.GetInt(sqlvar_index);
                        // The statement's bad-data flag is copied into abortStatement, so a good
                        // value also clears an abort left from an earlier column. On bad data the
                        // error is -1 with IM001 and the result is 0.
                        abortStatement = statement.getbadData;
                        if (abortStatement)
                        {
                            errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                            return 0;
                        }
                        break;
                    }
            }

            return res;
        }


        /// <summary>
        /// Same pattern as the 32-bit getter, for 64-bit values parsed with Int64.Parse; bad
        /// statement data gives -1 IM001 and 0.
        /// </summary>
        public long sqlagetvbigint(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            if (lastCall == SQLA_CONNECT ||
                lastCall == SQLA_GET_CONNOBJ ||
                lastCall == SQLA_GET_RSTATOBJ ||
                lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return 0;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            long res = 0;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is Int64)
                        {
                            res = (Int64)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? 1 : 0;
                        }
                        else
                        {
                            res = Int64.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is Int64)
                        {
                            res = (Int64)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? 1 : 0;
                        }
                        else
                        {
                            res = Int64.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return 0;
                        }
                        res = statement.GetBigint(sqlvar_index);

                        abortStatement = statement.getbadData;
                        if (abortStatement)
                        {
                            errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                            return 0;
                        }
                        break;
                    }
            }
            return res;
        }


        /// <summary>
        /// Reads a single-precision value; non-float values are parsed from their text. On bad
        /// statement data the error is set, but the value the statement produced is still returned
        /// rather than 0.
        /// </summary>
        public float sqlagetvsingle(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            if (lastCall == SQLA_CONNECT ||
                lastCall == SQLA_GET_CONNOBJ ||
                lastCall == SQLA_GET_RSTATOBJ ||
                lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return 0;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            float res = 0;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is float)
                        {
                            res = (float)o;
                        }
                        else
                        {
                            res = Single.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is float)
                        {
                            res = (float)o;
                        }
                        else
                        {
                            res = Single.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return 0;
                        }
                        res = statement.GetSingle(sqlvar_index);

                        abortStatement = statement.getbadData;
                        if (abortStatement)
                        {
                            errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                            return res;
                        }
                    break;
                    }
            }
            return res;
        }


        /// <summary>
        /// Same as the single-precision getter, for double; the statement's value is returned even
        /// when it is flagged as bad.
        /// </summary>
        public double sqlagetvdouble(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            if (lastCall == SQLA_CONNECT ||
                lastCall == SQLA_GET_CONNOBJ ||
                lastCall == SQLA_GET_RSTATOBJ ||
                lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return 0;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            double res = 0;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is Double)
                        {
                            res = (Double)o;
                        }
                        else
                        {
                            res = Double.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is Double)
                        {
                            res = (Double)o;
                        }
                        else
                        {
                            res = Double.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return 0;
                        }
                        res = statement.GetDouble(sqlvar_index);

                        abortStatement = statement.getbadData;
                        if (abortStatement)
                        {
                            errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
                            return res;
                        }
                        break;
                    }
            }
            return res;
        }


        /// <summary>
        /// Reads a decimal. After SQLA_TOP_RES it first takes values from pendingResults in
        /// first-in, first-out order: an empty list gives zero, and an int or numeric string is
        /// returned directly. Any other pending type falls through to the normal SQLDA read.
        /// </summary>
        public decimal sqlagetvdecimal(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            object pendingObj = null;
            switch (lastCall)
            {
                case SQLA_TOP_RES:
                    {
                        if (pendingResults.Count == 0)
                        {
                            return decimal.Zero;
                        }
                        pendingObj = pendingResults[0];
                        // Removing the head means the next call after the same top-level result
                        // gets the following value.
                        pendingResults.RemoveAt(0);
                        if (pendingObj is int)
                        {
                            return (int)pendingObj;
                        }
                        if (pendingObj is string)
                        {
                            return decimal.Parse((string)pendingObj);
                        }
                        break;
                    }
                case SQLA_CONNECT:
                case SQLA_GET_CONNOBJ:
                case SQLA_GET_RSTATOBJ:
                case SQLA_GET_SQLDA:
                    abortStatement = true;
                    errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                              "HY003", "IDS_SQL_MSG_E423");
                    return decimal.Zero;
                default:
                    break;
            }

            SQLDA sqlda = SQLDAs[sqldaId];

            decimal res = 0;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is decimal)
                        {
                            res = (decimal)o;
                        }
                        else
                        {
                            res = decimal.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is decimal)
                        {
                            res = (decimal)o;
                        }
                        else
                        {
                            res = decimal.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return decimal.Zero;
                        }
                        res = statement.GetDecimal(sqlvar_index);

                        abortStatement = statement.getbadData;
                        if (abortStatement)
                        {
                            // Bad decimal data reports CORE_ERR_BAD_MVE_NUM_STRING with SQLSTATE
                            // 22003, the 1-based column number and the iteration count, and
                            // returns the statement's value.
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_BAD_MVE_NUM_STRING,
                                                      "22003", "IDS_SQL_MSG_E413", (sqlvar_index + 1), xCallIterationCount);
                            return res;
                        }
                        break;
                    }
            }

            return res;
        }


        /// <summary>
        /// Returns raw objects. After SQLA_GET_SQLDA it returns this runtime instance. After
        /// SQLA_GET_CONNOBJ, sqlvar_index picks the DbConnection or DbTransaction, and any other
        /// index falls through to the data read. After SQLA_GET_RSTATOBJ it returns the statement's
        /// data reader in preference to its dataset, or null.
        /// </summary>
        public Object sqlagetvobject(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            Statement s = null;
            switch (lastCall)
            {
            case SQLA_GET_SQLDA:
            return this;
            case SQLA_GET_CONNOBJ:
                switch ((IntSqlConnObj)sqlvar_index)
                {
                    case IntSqlConnObj.SqlConnObjDbConnection:
                        return currentConnection.DbConnection;
                    case IntSqlConnObj.SqlConnObjDbTransaction:
                        return currentConnection.DbTransaction;
                }
                break;
             case SQLA_GET_RSTATOBJ :
                s = getStatementForData();
                if (s != null)
                {
                    if (s.DataReader != null)
                    {
                        return s.DataReader;
                    }
                    else if (s.StatementDataSet != null)
                    {
                        return s.StatementDataSet;
                    }
                }
                return null;
            case SQLA_CONNECT :
                {
                    if (abortStatement)
                    {
                        return null;
                    }
                    if (currentConnection == null)
                    {
                        abortStatement = true;
                        errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INCORRECT_ESQL_CALLS,
                                                  "IM001", "IDS_SQL_MSG_E702a");
                        return null;
                    }
                    // The connection string gets the provider's invariant name appended. For
                    // example, "Data Source=db1" with invariant name "System.Data.SqlClient"
                    // becomes "Data Source=db1;factory=System.Data.SqlClient;".
                    string scs = "factory=" + currentConnection.invariantName + ";";

                    return currentConnection.DbConnection.ConnectionString + ";" + scs;
                }
            default :
                break;
            }

           
            SQLDA sqlda = SQLDAs[sqldaId];

            Object value = null;

    	    switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        value = sqlda.SQLParams[sqlvar_index].sqldata;

                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        value = sqlda.dataRows[arrayCount][sqlvar_index];

                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        s = getStatementForData();
                        if (s == null)
                        {
                            return null;
                        }
                        value = s.GetObject(sqlvar_index);

                        break;
                    }
            }
            string str  = null;
            // For CHAR and VARCHAR host types a non-string value is turned into its ToString text
            // and null stays null. Every other type returns the stored object unchanged.
            SQLDA.SQLTYPE st = (SQLDA.SQLTYPE)sqltype;
            switch (st)	
	  	    {
    		       case SQLDA.SQLTYPE.ESQL_VARCHAR :
                    case SQLDA.SQLTYPE.ESQL_CHAR :
                      if (value is String)
                      {
                          str = (String)value;
                      }
                      else if (value != null)
                             str = value.ToString();

                         value = str;
                        break;
    	    }
            return value;
        }

        //Convert Date/Time object to string with leading zeros
        private string convertToString(object o, int sqllen) 
        {
            // A DateTime is laid out by host length: 10 gives yyyy-MM-dd, 8 gives HH:mm:ss, and 19
            // up to just below SQLA_BEGTRAN gives a full timestamp with seven fraction digits. A
            // TimeSpan is formatted only for length 8. All other lengths fall through to
            // ToString().
            if ((o is DateTime) || (o is TimeSpan ))
            {
                DateTime dt;
                if (o is DateTime)
                {
                    dt = (DateTime)o;

                    if (sqllen == 10)
                    {
                        return (dt.Year.ToString("d4") + '-' + dt.Month.ToString("d2") + '-' + dt.Day.ToString("d2"));
                    }
                    else if (sqllen == 8)
                    {
                        return (dt.Hour.ToString("d2") + ':' + dt.Minute.ToString("d2") + ':' + dt.Second.ToString("d2"));
                    }
                    else if (sqllen >= 19 && sqllen < SQLA_BEGTRAN)
                    {
                        // The fraction is the ticks left over past the whole second, padded to
                        // seven digits because ticks are 100-nanosecond units. For example,
                        // 1234567 leftover ticks give .1234567 and 50 give .0000050.
                        return (dt.Year.ToString("d4") + '-' + dt.Month.ToString("d2") + '-' + dt.Day.ToString("d2") + ' ' +
                             dt.Hour.ToString("d2") + ':' + dt.Minute.ToString("d2") + ':' + dt.Second.ToString("d2") + '.' +
                            (dt.Ticks - new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second).Ticks).
                                ToString().PadLeft(7, '0'));
                    }

                }
                else if (o is TimeSpan)
                { 
                     
                    TimeSpan t = (TimeSpan)o;
                    if (sqllen == 8)
                    {
                        return (t.Hours.ToString("d2") + ':' + t.Minutes.ToString("d2") + ':' + t.Seconds.ToString("d2"));
                    }
                }

            }
            else if (o is DateTimeOffset)
            {
                DateTimeOffset dt = (DateTimeOffset)o;
                // A DateTimeOffset always gets the full timestamp plus its offset, such as +02:00,
                // whatever sqllen is.
                return dt.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fffffff zzz");
            }
            else if (o == null) {
                return null;
            }
            return o.ToString();
        }


        /// <summary>
        /// Returns a string, or a byte array for binary statement data, cut to sqllen. When a value
        /// is cut, sqlind receives the original length and warning 01004 is raised, with the code
        /// depending on isSOLBENOR or the MAINFRAME dialect. After CONNECT it returns the
        /// connection string with the factory suffix, as the object getter does.
        /// </summary>
        public object sqlagetvstring(short sqldaId, short sqlvar_index, short sqltype, int sqllen, ref short sqlind)
        {
            if (lastCall == SQLA_CONNECT)
            {
                if (abortStatement)
                {
                    return null;
                }
                if (currentConnection == null)
                {
                    abortStatement = true;
                    errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INCORRECT_ESQL_CALLS,
                                              "IM001", "IDS_SQL_MSG_E702a");
                    return null;
                }
                string scs = "factory=" + currentConnection.invariantName + ";";

                return currentConnection.DbConnection.ConnectionString + ";" + scs;
            }
            else if (lastCall == SQLA_GET_CONNOBJ || lastCall == SQLA_GET_RSTATOBJ || lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return null;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            string res = null;

    	    object o = null;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is String)
                        {
                            // A string bound to a CHAR or VARCHAR host type is returned whole,
                            // with no length check; cutting applies only to other host types.
                            if (sqltype == (short)SQLDA.SQLTYPE.ESQL_VARCHAR || sqltype == (short)SQLDA.SQLTYPE.ESQL_CHAR)
                            {

                                return (String)o;
                            }
                            res = (String)o;

                        }
                        
                        else
                        {
                            res = convertToString(o, sqllen);   
                            
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is String)
                        {
                            if (sqltype == (short)SQLDA.SQLTYPE.ESQL_VARCHAR || sqltype == (short)SQLDA.SQLTYPE.ESQL_CHAR)
                            {
                                return (String)o;
                            }
                            res = (String)o;
                        }
                        else
                        {
                            res = convertToString(o, sqllen);
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return null;
                        }
                        // If the statement flags the value as bad, error 22003 is set,
                        // abortStatement is cleared again so later columns can still be read, and
                        // an empty string is returned.
                        o = statement.GetStringData(sqlvar_index, sqllen, true, true);
                        abortStatement = statement.getbadData;
                        if (abortStatement)
                        {
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_BAD_MVE_STRING, 
                                                      "22003", "IDS_SQL_MSG_S22023", (sqlvar_index + 1), xCallIterationCount);
                            abortStatement = false;
                            return String.Empty;
                        }

                        // Statement data for CHAR or VARCHAR is returned as its ToString text
                        // without the length checks below.
                        if (sqltype == (short)SQLDA.SQLTYPE.ESQL_VARCHAR || sqltype == (short)SQLDA.SQLTYPE.ESQL_CHAR)
                        {
                            res = o.ToString();
                            return res;
                        }
                        // Binary values are cut to sqllen bytes instead of being converted to a
                        // string. sqlind gets the original length, not the truncated one.
                        if (o is Byte[])
                        {
                            Byte[] bytes = (Byte[])o;
                            // A negative sqllen is treated as 0xFFFF (65535). Example: 100 bytes
                            // into sqllen 40 copies the first 40 bytes, raises warning 01004 and
                            // sets sqlind to 100.
                            if (sqllen < 0)
                            {
                                sqllen = 0xFFFF;//according to 21.6.1 of 03.16 ODBC Guide
                            }
                            if (bytes.Length > sqllen)
                            {
                                bytes = new Byte[sqllen];
                                Array.Copy((Byte[])o, bytes, sqllen);
                                errorHandler.setSQLError((isSOLBENOR || dialect == DIALECT.MAINFRAME) ? (int)CoreErrorTable.CORE_SQL_WARN_VALUE_STORE_TRUNCATED :
                                                                                                   (int)CoreErrorTable.CORE_SQL_WARN_VALUE_STORE_TRUNCATED_LOST,
                                                          "01004", "IDS_SQL_MSG_1401", (sqlvar_index + 1), xCallIterationCount);
                                errorHandler.SQLWarn0 = "W";//as per COBND02A
                                errorHandler.SQLWarn1 = "W";//as per COBND02A
                                sqlind = (short)((Byte[])o).Length;
                            }
                            return bytes;
                        }
                        res = convertToString(o, sqllen); 

                        break;
                    }
            }
          
            // Values for sqltype 408 and 409 skip the length checks.
            if (res != null && sqltype != 408 && sqltype != 409)
            { 
                if (sqllen < 0)
                {
                    sqllen = 0xFFFF;//according to 21.6.1 of 03.16 ODBC Guide
                }
                // With a single-byte or UTF-8 default encoding, lengths are compared in
                // characters. Example: a 30-character value into sqllen 20 gives sqlind 30 and
                // keeps the first 20 characters.
                if (Encoding.Default.IsSingleByte || Encoding.Default.CodePage == Encoding.UTF8.CodePage)
                {
                    if (res.Length > sqllen)
                    {            
                        sqlind = (short)res.Length;
                        res = res.Substring(0, sqllen);
                        errorHandler.setSQLError((isSOLBENOR || dialect == DIALECT.MAINFRAME) ? (int)CoreErrorTable.CORE_SQL_WARN_VALUE_STORE_TRUNCATED :
                                                     (int)CoreErrorTable.CORE_SQL_WARN_VALUE_STORE_TRUNCATED_LOST, 
                                                    "01004", "IDS_SQL_MSG_1401", (sqlvar_index + 1), xCallIterationCount);
                        errorHandler.SQLWarn0 = "W";//as per COBND02A
                        errorHandler.SQLWarn1 = "W";//as per COBND02A
                    }
                }
                else
                {
                    // With a multi-byte code page, the length is measured in encoded bytes. sqlind
                    // gets that byte count even when the value fits.
                    byte[] buff = Encoding.Default.GetBytes(res);
                    sqlind = (short)buff.Length;
                    if (sqlind > sqllen)
                    {
                        switch ((SQLDA.SQLTYPE)sqltype)
                        {
                            case SQLDA.SQLTYPE.ESQL_VARGRAPH:
                            case SQLDA.SQLTYPE.ESQL_VARGRAPH_NULL:
                            case SQLDA.SQLTYPE.ESQL_GRAPHIC:
                            case SQLDA.SQLTYPE.ESQL_GRAPHIC_NULL:
                            case SQLDA.SQLTYPE.ESQL_LONGRAPH:
                            case SQLDA.SQLTYPE.ESQL_LONGRAPH_NULL:
                            case SQLDA.SQLTYPE.ESQL_WCHAR:
                            case SQLDA.SQLTYPE.ESQL_WCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_WVARCHAR:
                            case SQLDA.SQLTYPE.ESQL_WVARCHAR_NULL:
                            case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR:
                            case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR_NULL:
                                {//sqllen is in bytes instead of char
                                    // Wide and graphic types keep sqllen / 2 characters; for
                                    // example, sqllen 10 keeps 5 characters.
                                    res = res.Substring(0, sqllen / 2);
                                    break;
                                }
                            default:
                                {
                                    // Other types drop one character at a time until the encoded
                                    // length fits, so a multi-byte character is never split. For
                                    // example, three 2-byte characters (6 bytes) into sqllen 5
                                    // keep two characters (4 bytes).
                                    while (Encoding.Default.GetByteCount(res) > sqllen)
                                    {
                                        res = res.Substring(0, res.Length - 1);
                                    }
                                    break;
                                }
                        }
                        errorHandler.setSQLError((isSOLBENOR || dialect == DIALECT.MAINFRAME) ? (int)CoreErrorTable.CORE_SQL_WARN_VALUE_STORE_TRUNCATED :
                                                                (int)CoreErrorTable.CORE_SQL_WARN_VALUE_STORE_TRUNCATED_LOST,
                                                  "01004", "IDS_SQL_MSG_1401", (sqlvar_index + 1), xCallIterationCount);
                        errorHandler.SQLWarn0 = "W";//as per COBND02A
                        errorHandler.SQLWarn1 = "W";//as per COBND02A
                    }
                }
            } 

            return res;
        }

        /// <summary>
        /// Reads a 16-bit value. A stored Int16 is returned as is, a bool gives 1 or 0, and
        /// anything else goes through Int16.Parse, which throws outside -32768..32767. Bad
        /// statement data reports CORE_ERR_BAD_MVE_OR_COMP with 22003 and returns 0.
        /// </summary>
        public short sqlagetvsmall(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
        {
            if (lastCall == SQLA_CONNECT ||
                lastCall == SQLA_GET_CONNOBJ ||
                lastCall == SQLA_GET_RSTATOBJ ||
                lastCall == SQLA_GET_SQLDA)
            {
                abortStatement = true;
                errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_INTERNALERROR,
                                          "HY003", "IDS_SQL_MSG_E423");
                return 0;
            }

            SQLDA sqlda = SQLDAs[sqldaId];
            short res = 0;
            switch (sqlda.dataSource)
            {
                case SQLDA.DATASOURCE.SRC_SQLDA:
                    {
                        object o = sqlda.SQLParams[sqlvar_index].sqldata;
                        if (o is Int16)
                        {
                            res = (Int16)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? (short)1 : (short)0;
                        }
                        else
                        {
                            res = Int16.Parse(o.ToString());
                        }
                        break;
                    }

                case SQLDA.DATASOURCE.SRC_DATAROWS:
                    {
                        object o = sqlda.dataRows[arrayCount][sqlvar_index];
                        if (o is Int16)
                        {
                            res = (Int16)o;
                        }
                        else if (o is bool)
                        {
                            res = (bool)o ? (short)1 : (short)0;
                        }
                        else
                        {
                            res = Int16.Parse(o.ToString());
                        }
                        break;
                    }
                case SQLDA.DATASOURCE.SRC_STATEMENT:
                    {
                        Statement statement = getStatementForData();
                        if (statement == null)
                        {
                            return 0;
                        }
                        res = statement.GetSmall(sqlvar_index);
                        abortStatement = statement.getbadData;
                        if (abortStatement)
                        {
                            errorHandler.setSQLError((int)CoreErrorTable.CORE_ERR_BAD_MVE_OR_COMP, "22003", "IDS_SQL_MSG_E414"); 

                            return 0;
                        }

                        break;
                    }
            }
            return res;
        }


    }
};
