/*
 * Prepares a Statement for execution. The constructor passes the SQL text through a chain of
 * rewriting helpers: dynamic-call reformatting, parameter-marker replacement, cursor options,
 * provider-specific procedure-call syntax and FOR UPDATE handling. Each step works on the previous
 * step's output, and only then is CommandText set on an ADO.NET command created from the
 * connection. Concurrency and scroll modes start UNSPECIFIED; a FOR UPDATE clause, singleton
 * defaults or IXLETEC settings fill them in, and an allocated cursor takes them from a result-set
 * locator that it removes from IXLETEC.associatedLocators. SetDynamicSQLText rebuilds the command
 * for new dynamic text using a shorter version of the same chain, and fillParam copies one
 * SQLParam into a provider parameter, adjusting types and date literals per DBMS.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Transactions;
using System.Security.Cryptography;
using System.Collections.Generic;


namespace WeldeTix
{
    public partial class Statement
    {
        public StatementSensitivity sensitivity = StatementSensitivity.SQL_UNKNOWN;
        /// <summary>
        /// The constructor sets these modes only while they are still UNSPECIFIED, unless the
        /// statement is an allocated cursor, which overwrites them from its locator.
        /// </summary>
        public StatementConcurrency concurrencyMode = StatementConcurrency.SQL_CONCUR_UNSPECIFIED;
        public StatementScrolloption scrollOptMode = StatementScrolloption.SQL_CURSOR_UNSPECIFIED;

        /// <summary>
        /// For an allocated cursor this comes from pf_ro_cursor or pf_upd_cursor, with 0 replaced
        /// by 1.
        /// </summary>
        public int blockSize = 1;

        /// <summary>
        /// In this file only the allocated-cursor path sets this to false, because that statement
        /// takes over handles of an existing server-side cursor.
        /// </summary>
        public bool closed = true;

        internal int firstReturningParam = -1;

        internal List<ResultSetLocatorInfo> locators = new List<ResultSetLocatorInfo>();

        internal string procedureName = "";
        internal bool mapOutputParameters = true;
        internal int procNameParam = -1;

        internal int blockFetchSize = 1;
        internal string previousPgFetchtype = "";
        internal int literalArraySize = -1;

        internal string caller = "";

        private string QUERY_PARAMS = @"
		declare @oid int = null;

        declare @srvrName nvarchar(max) = COALESCE(PARSENAME (@name , 4), '') + '.';
        declare @dbName nvarchar(max) = COALESCE(PARSENAME (@name , 3), '') + '.';
        declare @schemaName nvarchar(max) = COALESCE(PARSENAME (@name , 2), SCHEMA_NAME());
        declare @procName nvarchar(max) = PARSENAME (@name , 1);

        if @srvrName = '.' and @dbName = '.'
        begin
	        set @oid = object_id(@schemaName + '.' + @procName, 'PC');
	        if @oid is null set @oid = object_id(@schemaName + '.' + @procName, 'P');
	        if @oid is not null
	        begin 
		        select parameter_id, is_output, system_type_id from sys.parameters where object_id = @oid;
		        return;
	        end
	        set @oid = object_id(@schemaName + '.' + @procName, 'SN');
	        if @oid is not null
	        begin
		        select @procName = base_object_name from sys.synonyms where name = @procName and schema_id = schema_id(@schemaName)
		        set @srvrName = COALESCE(PARSENAME (@procName , 4), '') + '.';
		        set @dbName = COALESCE(PARSENAME (@procName , 3), '') + '.';
	        end
        end
		else set @procName = @name

        set @oid = object_id(@procName, 'PC');
        if @oid is null set @oid = object_id(@procName, 'P');
		if @oid is null return;	
        declare @metaTable nvarchar(max) = @srvrName + @dbName + 'sys.parameters';
        declare @theQuery nvarchar(max) = 'select parameter_id, is_output, system_type_id from ' + @metaTable + ' where object_id = ' + cast(@oid as varchar(max))
                
        execute sp_executesql @theQuery
        ";

        /// <summary>
        /// Steps run in a fixed order: marker replacement comes before cursor options and parameter
        /// modes are read, and DB-specific procedure reformatting comes after statType is final.
        /// Any exception, including the ones rethrown inside, ends in
        /// errorHandler.ProcessException, so construction never throws. An early return after a
        /// helper sets a negative SQLCode leaves cmd with no CommandText.
        /// </summary>
        public Statement(StatementType sType, Connection conn, IDbTransaction trans, string sqlText,
                int timeout, string progID, int objectID, short section, SQLDA sqlda, WeldeTix rts)
        {
            SQLText = sqlText;
            statType = sType;

            // isSingleton later makes an unspecified concurrency read-only and an unspecified
            // scroll option forward-only.
            if (statType == StatementType.singleton)
            {
                isSingleton = true;
            }
            this.progID = progID;
            this.objectID = objectID;
            this.section = section;
            this.connection = conn;
            IXLETEC = rts;
            errorHandler = IXLETEC.errorHandler;
            try
            {
                // Allocated cursors skip all text rewriting; their SQLText is only parsed further
                // down to obtain cursorName.
                if (sType != StatementType.allocatedCursor)
                {
                    try
                    {
                        // Under MAINFRAME dialect with MAINFRAME dbrm, reformatDynamicCall is
                        // skipped, and when IXLETEC.lastCall is 29 the statement is retyped as
                        // staticProcedureCursor.
                        if (IXLETEC.dialect == DIALECT.MAINFRAME && IXLETEC.usedbrm == USEDBRM.MAINFRAME)
                        {
                            if (IXLETEC.lastCall == 29)
                            {
                                statType = StatementType.staticProcedureCursor;
                            }

                        }
                        else
                        {
                            SQLText = reformatDynamicCall(SQLText, conn.NamedParams, conn.ParamPrefix);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is recorded as -1 / IM097 before rethrowing; the outer catch
                        // then hands the exception to ProcessException.
                        errorHandler.setSQLError(-1, "IM097", ex.Message);
                        throw ex;
                    }
                    if (sType == StatementType.plsql)
                    {
                        isplsql = true;
                    }
                    // This receives statType, which may already have been changed to
                    // staticProcedureCursor above, not the original sType.
                    SQLText = replaceParamMarkers(SQLText, conn.NamedParams, conn.ParamPrefix, sqlda, false, statType);
                }
                else
                {
                    if (sType == StatementType.refcursor)
                    {
                        return;
                    }
                }

                // Both commands come from the same connection; aux_cmd gets the same timeout below
                // but no text here.
                cmd = conn.DbConnection.CreateCommand();
                aux_cmd = conn.DbConnection.CreateCommand();
                Type tCmd;
                // A non-empty oraclePrefix means the provider is reached by reflection, so LONG
                // and LOB initial fetch sizes are set to -1 through GetProperty, and
                // AddToStatementCache is turned off for dynamicCursor and dynamicSQL. If a
                // property is missing, GetProperty returns null, and the resulting exception lands
                // in the outer catch.
                if (connection.oraclePrefix.Length > 0)
                {
                    tCmd = cmd.GetType();
                    tCmd.GetProperty("InitialLONGFetchSize").SetValue(cmd, -1, null);
                    tCmd.GetProperty("InitialLOBFetchSize").SetValue(cmd, -1, null);
                    if (sType == StatementType.dynamicCursor || sType == StatementType.dynamicSQL)
                    {

                        tCmd.GetProperty("AddToStatementCache").SetValue(cmd, false, null);
                    }
                }
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.Text;
                connection = conn;
                if (statType == StatementType.procedureCall)
                {
                    SQLText = setParamModes(SQLText, errorHandler);
                }
                else if (SQLText.Length > 0)
                {
                    SQLText = setCursorOptions(SQLText, errorHandler, sqlda);
                    if (SQLText.StartsWith("/*"))
                    {
                        SQLText = setParamModes(SQLText, errorHandler);
                        this.statType = StatementType.staticProcedureCursor;
                    }
                    else
                    {
                        setParameterProperties(SQLText, errorHandler);
                    }
                }
                // The helpers report problems through errorHandler instead of throwing, so a
                // negative SQLCode stops construction here.
                if (errorHandler.SQLCode < 0)
                {
                    return;
                }

                if (SQLText.Length > 0)
                {
                    isInsertUpdateDelete = checkInsertUpdateDelete(SQLText);
                }

                // The provider is detected by its namespace string. SQL Server procedure
                // reformatting always applies to procedure statements, and applies to static
                // cursors, positioned updates and singletons only under MAINFRAME or ACCESS dbrm.
                isSqlClient = conn.providerNamespace == "System.Data.SqlClient";
                if (isSqlClient)
                {
                    switch (statType)
                    {
                        case StatementType.staticProcedureCursor:
                        case StatementType.procedureCall:
                            SQLText = reformatMSSQLProcedureCall(SQLText);
                            break;
                        case StatementType.staticCursor:
                        case StatementType.positionedUpdate:
                        case StatementType.singleton:
                            if (IXLETEC.usedbrm == USEDBRM.MAINFRAME || IXLETEC.usedbrm == USEDBRM.ACCESS)
                            {
                                SQLText = reformatMSSQLProcedureCall(SQLText);
                            }
                            break;
                    }
                }

                // Positioned updates on DBMS_Oracle, DBMS_Postgres and DBMS_DB2 have their text
                // rewritten by setRowId.
                if (statType == StatementType.positionedUpdate)
                {
                    if (connection.dbmsType == DBMSType.DBMS_Oracle || connection.dbmsType == DBMSType.DBMS_Postgres || connection.dbmsType == DBMSType.DBMS_DB2)
                    {
                        SQLText = setRowId(SQLText);
                    }
                }

                // This runs before the singleton defaults so that a FOR UPDATE clause can set
                // SQL_CONCUR_LOCK first; otherwise a singleton would be fixed to read-only. If the
                // mode is already LOCK and no clause exists, checkForUpdate appends one to
                // SQLText.
                if ((statType == StatementType.dynamicSQL) || (statType == StatementType.singleton))
                {
                    checkForUpdate(SQLText);
                }
                if (isSingleton && concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
                {
                    concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                }
                if (isSingleton && scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
                {
                    scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                }
                // The FOR UPDATE clause is rewritten only for these three DBMS types, and without
                // forcing removal.
                if (connection.dbmsType == DBMSType.DBMS_Oracle || connection.dbmsType == DBMSType.DBMS_Postgres || connection.dbmsType == DBMSType.DBMS_DB2)
                {
                    SQLText = processForUpdate(SQLText, false);
                }


                // Static cursors, dynamic SQL and dynamic cursors take read-only when defcursor_ro
                // is set, otherwise a mode from upd_concurrency, where LOCK and PESSIMISTIC both
                // give SQL_CONCUR_LOCK. An upd_concurrency value not listed leaves the mode
                // UNSPECIFIED. Every other statement type becomes read-only.
                if (concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
                {
                    switch (statType)
                    {
                        case StatementType.staticCursor:
                        case StatementType.dynamicSQL:
                        case StatementType.dynamicCursor:
                            {
                                if (IXLETEC.defcursor_ro)
                                {
                                    concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                                    break;
                                }
                                switch (IXLETEC.upd_concurrency)
                                {
                                    case CONCURRENCY.LOCK:
                                        concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
                                        break;
                                    case CONCURRENCY.OPTCC:
                                        concurrencyMode = StatementConcurrency.SQL_CONCUR_ROWVER;
                                        break;
                                    case CONCURRENCY.OPTCCVAL:
                                        concurrencyMode = StatementConcurrency.SQL_CONCUR_VALUES;
                                        break;
                                    case CONCURRENCY.PESSIMISTIC:
                                        concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
                                        break;
                                }
                                break;
                            }
                        default:
                            concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                            break;
                    }

                }
                // This runs for every statement type that reaches this point, including allocated
                // cursors.
                SQLText = addRowId(SQLText);

                // The two procedure statement types get Oracle-specific call syntax here and
                // DB2-specific syntax just below, depending on dbmsType.
                if (statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
                {
                    if (conn.dbmsType == DBMSType.DBMS_Oracle)
                    {
                        SQLText = reformatOracleProcedureCall(SQLText);
                    }
                }

                if (statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
                {
                    if (conn.dbmsType == DBMSType.DBMS_DB2)
                    {
                        SQLText = reformatDB2ProcedureCall(SQLText);
                    }
                }

                // The first host variable must be an Int32 holding the locator number; any other
                // type sets -20005 / IM995 and returns with no CommandText.
                if (statType == StatementType.allocatedCursor)
                {
                    if (sqlda.SQLParams[0].sqltype != DbType.Int32)
                    {
                        errorHandler.setSQLError(-20005, "IM995", "IDS_SQL_MSG_WRONG_HVAR_TYPE");
                        return;
                    }

                    int lx = (int)sqlda.SQLParams[0].sqldata;

                    ResultSetLocatorInfo tmpLocator = null;

                    // A locator can be taken once: it is removed from associatedLocators and
                    // flagged consumed. A missing or already consumed locator sets -20004 / IM996.
                    if (IXLETEC.associatedLocators.ContainsKey(lx))
                    {
                        tmpLocator = IXLETEC.associatedLocators[lx];
                    }

                    if ((tmpLocator != null) && (!tmpLocator.consumed))
                    {
                        IXLETEC.associatedLocators.Remove(lx);
                        tmpLocator.consumed = true;
                        closed = false;
                        // The statement adopts the locator's server handles, cursor type,
                        // concurrency and hold flag instead of opening a cursor of its own.
                        statementHandle = tmpLocator.statementHandle;
                        cursorHandle = tmpLocator.cursorHandle;
                        scrollOptMode = tmpLocator.cursorType;
                        concurrencyMode = tmpLocator.concurrency;
                        isHold = tmpLocator.holdable;
                        isServerSideCursor = true;
                        openRowCount = 0;
                        // Both Util.parse calls advance the shared position p; the result of the
                        // second call becomes cursorName.
                        int p = 0;
                        Util.parse(SQLText, ref p, true);
                        cursorName = Util.parse(SQLText, ref p, true);

                        // The connection-wide counter is post-incremented; a counter at 3 gives
                        // MF_Cursor3 and leaves 4 for the next cursor.
                        this.cursorNameAtServer = "MF_Cursor"+ connection.cursorCount++;

                        cursorNameSetAtServer = false;
                        DataAdapter = connection.CreateDataAdaptor();
                        StatementDataSet = new DataSet();
                        StatementDataSet.EnforceConstraints = false;

                        // A prefetch setting of 0 is replaced by 1 both here and in IXLETEC, so
                        // later statements read 1 as well.
                        if (this.concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
                        {
                            blockSize = IXLETEC.pf_ro_cursor;
                            if (blockSize == 0)
                            {
                                blockSize = 1;
                                IXLETEC.pf_ro_cursor = 1;
                            }
                        }
                        else
                        {
                            this.blockSize = IXLETEC.pf_upd_cursor;
                            if (blockSize == 0)
                            {
                                blockSize = 1;
                                IXLETEC.pf_upd_cursor = 1;
                            }
                        }

                        CurrentRow = -1;
                        rowsetStart = -1;

                    }
                    else
                    {
                        errorHandler.setSQLError(-20004, "IM996", "IDS_SQL_MSG_INVALID_LOCATOR");
                    }


                }
                else
                {
                    // Only non-allocated statements get the rewritten text as CommandText.
                    cmd.CommandText = SQLText;
                }

                // With a timeout of -1, both commands keep the provider's default timeout.
                if (timeout != -1)
                {
                    cmd.CommandTimeout = timeout;
                    if (aux_cmd != null)
                    {
                        aux_cmd.CommandTimeout = timeout;
                    }
                }
            }
            catch (Exception ex)
            {
                errorHandler.ProcessException(ex, this);
                return;
            }
        }

        /// <summary>
        /// Rewrites a FOR UPDATE clause per DBMS. It finds the last 'FOR', case-insensitively, even
        /// inside a longer word, and the next 'UPDATE' after it, and acts only if nothing but
        /// whitespace lies between them. Text starting with 'explain', text with no such pair, or
        /// with 'FOR' at position 0, comes back unchanged.
        /// </summary>
        protected string processForUpdate(string s, bool forceRemove)
        {
            if (s.StartsWith("explain", StringComparison.OrdinalIgnoreCase))
            {
                return s;
            }

            // Non-Postgres text is rewritten only when forceRemove is set, the cursor is holdable,
            // or behavior is OLD; DBMS_Postgres text is always examined.
            if (connection.dbmsType != DBMSType.DBMS_Postgres && !forceRemove && !isHold && IXLETEC.behavior != BEHAVIOR.OLD)
            {
                return s;
            }


            // For 'SELECT a FROM t FOR UPDATE OF a', i points at FOR and k at UPDATE, and only a
            // space lies between them, so the clause qualifies; with 'FOR x UPDATE' the loop
            // returns s unchanged.
            int i = s.LastIndexOf("FOR", StringComparison.OrdinalIgnoreCase);
            if (i > 0)
            {
                int k = s.IndexOf("UPDATE", i + 3, StringComparison.OrdinalIgnoreCase);
                if (k < 0)
                    return s;

                for (int j = i + 3; j < k; j++)
                {
                    if (!Char.IsWhiteSpace(s[j]))
                    {
                        return s;
                    }
                }

                // For Oracle, a SKIP followed by LOCKED anywhere after UPDATE leaves the text
                // untouched.
                if (connection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    int m = s.IndexOf("SKIP", k + 6, StringComparison.OrdinalIgnoreCase);
                    if (m >= 0)
                    {
                        int n = s.IndexOf("LOCKED", m + 4, StringComparison.OrdinalIgnoreCase);
                        if (n >= 0)
                            return s;
                    }
                }


                if (connection.dbmsType == DBMSType.DBMS_Postgres || connection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    // NOWAIT anywhere after UPDATE sets hasNoWait, which is not cleared here.
                    if (s.IndexOf("NOWAIT", k + 6, StringComparison.OrdinalIgnoreCase) >= 0)
                        hasNoWait = true;
                    // For non-singletons in OptimizedNoLock or OptimizedForceLock mode, Oracle
                    // cuts out just the words FOR and UPDATE and keeps what followed. A
                    // non-holdable Postgres statement is cut after UPDATE, and a holdable one is
                    // cut at FOR; either way ' nowait' or ' for update nowait' is re-added only
                    // when NOWAIT was present.
                    if (statType != StatementType.singleton)
                    {
                        if (IXLETEC.optimizeAdoCursors == AdoCursorMode.OptimizedNoLock || IXLETEC.optimizeAdoCursors == AdoCursorMode.OptimizedForceLock)
                        {
                            if (connection.dbmsType == DBMSType.DBMS_Oracle)
                            {
                                s = s.Substring(0, i) + s.Substring(k + 6);
                            }
                            else
                            {
                                if (connection.dbmsType == DBMSType.DBMS_Postgres && !isHold)
                                {
                                    s = s.Substring(0, k + 6);
                                    if (hasNoWait)
                                        s += " nowait";
                                }
                                else
                                {
                                    s = s.Substring(0, i);
                                    if (hasNoWait)
                                        s += " for update nowait";
                                }
                            }


                        }
                        else
                        {
                            // In other cursor modes only Postgres text is shortened: 'SELECT a
                            // FROM t FOR UPDATE OF a NOWAIT' becomes 'SELECT a FROM t FOR UPDATE
                            // nowait'. Oracle text is unchanged.
                            if( connection.dbmsType == DBMSType.DBMS_Postgres)
                            {
                                s = s.Substring(0, k + 6);
                                if (hasNoWait)
                                    s += " nowait";
                            }
                        }
                    }
                    else
                    {
                        // Singletons follow the same rule: Postgres is truncated after UPDATE with
                        // an optional ' nowait', and Oracle is unchanged.
                        if (connection.dbmsType == DBMSType.DBMS_Postgres)
                        {
                            s = s.Substring(0, k + 6);
                            if (hasNoWait)
                                s += " nowait";
                        }
                    }
                    return s;
                }
                // DB2 keeps the clause. Any other DBMS loses the words FOR and UPDATE while the
                // text after them stays.
                if (connection.dbmsType == DBMSType.DBMS_DB2)
                {
                    return s;
                }
                else
                    return s.Substring(0, i) + s.Substring(k + 6);
            }
            return s;
        }

        /// <summary>
        /// Uses the same last-FOR and whitespace test as processForUpdate. A qualifying FOR UPDATE
        /// sets SQL_CONCUR_LOCK. If the mode is already LOCK and no FOR...UPDATE pair is found, '
        /// for update' is appended to the SQLText field rather than to s. With mode LOCK and text
        /// 'SELECT a FROM t', the field becomes 'SELECT a FROM t for update'.
        /// </summary>
        protected void checkForUpdate(string s)
        {
            if (s.StartsWith("explain", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            int i = s.LastIndexOf("FOR", StringComparison.OrdinalIgnoreCase);
            if (i > 0)
            {
                int k = s.IndexOf("UPDATE", i + 3, StringComparison.OrdinalIgnoreCase);
                if (k < 0)
                {
                    if (concurrencyMode == StatementConcurrency.SQL_CONCUR_LOCK)
                    {
                        this.SQLText = this.SQLText + " for update";
                    }
                    return;
                }

                for (int j = i + 3; j < k; j++)
                {
                    if (!Char.IsWhiteSpace(s[j]))
                    {
                        return;
                    }
                }
                concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
                return;
            }
            if (concurrencyMode == StatementConcurrency.SQL_CONCUR_LOCK)
            {
                SQLText = SQLText + " for update";
            }
        }

        /// <summary>
        /// Rebuilds the command for new dynamic text, keeping its timeout and clearing parameter
        /// modes, names and scalar flags left from earlier text. The SQLText and errorHandler
        /// parameters shadow the fields of the same name, so the rewritten text reaches only
        /// cmd.CommandText. Compared with the constructor, it takes the transaction from
        /// connection.DbTransaction and leaves out cursor defaults, FOR UPDATE handling, addRowId,
        /// DB2 reformatting and AddToStatementCache.
        /// </summary>
        public void SetDynamicSQLText(String SQLText, SQLDA sqlda, Error errorHandler)
        {
            try
            {
                int tmpcmdtimeout = cmd.CommandTimeout;
                // The timeout is read before the old command is disposed, because the new command
                // must carry it over.
                cmd.Dispose();
                cmd = connection.DbConnection.CreateCommand();
                if (connection.oraclePrefix.Length > 0)
                {
                    Type tCmd = cmd.GetType();
                    tCmd.GetProperty("InitialLONGFetchSize").SetValue(cmd, -1, null);
                    tCmd.GetProperty("InitialLOBFetchSize").SetValue(cmd, -1, null);
                }
                cmd.Transaction = connection.DbTransaction;
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = tmpcmdtimeout;
                statType = StatementType.dynamicSQL;
                paramModes = null;
                paramNames = null;
                useSQLServerScalar = false;
                useOracleScalar = false;
                try
                {
                    SQLText = reformatDynamicCall(SQLText, connection.NamedParams, connection.ParamPrefix);
                }
                catch (Exception ex)
                {
                    errorHandler.setSQLError(-1, "IM097", ex.Message);
                    throw ex;
                }


                SQLText = replaceParamMarkers(SQLText, connection.NamedParams, connection.ParamPrefix, sqlda, false, StatementType.dynamicSQL);
                if (statType == StatementType.procedureCall)
                {
                    SQLText = setParamModes(SQLText, errorHandler);
                }
                else if (SQLText.Length > 0)
                {
                    SQLText = setCursorOptions(SQLText, errorHandler, sqlda);
                    if (SQLText.StartsWith("/*"))
                    {
                        SQLText = setParamModes(SQLText, errorHandler);
                        this.statType = StatementType.staticProcedureCursor;
                    }
                    else
                    {
                        setParameterProperties(SQLText, errorHandler);
                    }
                }
                if (errorHandler.SQLCode < 0)
                {
                    return;
                }
                if (SQLText.Length > 0)
                {
                    isInsertUpdateDelete = checkInsertUpdateDelete(SQLText);
                }
                if (statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
                {
                    if (connection.providerNamespace == "System.Data.SqlClient")
                    {
                        SQLText = reformatMSSQLProcedureCall(SQLText);
                    }
                }

                if (statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor)
                {
                    if (connection.dbmsType == DBMSType.DBMS_Oracle)
                    {
                        SQLText = reformatOracleProcedureCall(SQLText);
                    }
                }
                cmd.CommandText = SQLText;
            }
            catch (Exception ex)
            {
                errorHandler.ProcessException(ex, this);
                return;
            }
        }

        /// <summary>
        /// Only sets the type and runs setCursorOptions; the text that call returns is discarded.
        /// </summary>
        public void SetDynamicCursorOptions(String SQLText, Error errorHandler, SQLDA sqlda)
        {
            statType = StatementType.dynamicCursor;
            setCursorOptions(SQLText, errorHandler, sqlda);
        }

        /// <summary>
        /// Returns null when no command exists, as after the early return for refcursor; setting
        /// the value is then ignored.
        /// </summary>
        public IDbTransaction Transaction
        {
            get
            {
                if (cmd == null)
                    return (IDbTransaction)null;
                return cmd.Transaction;
            }
            set
            {
                if (cmd != null)
                {
                    cmd.Transaction = value;
                }
            }
        }

        /// <summary>
        /// Copies host variable hv into provider parameter p. With namedParams the name is
        /// paramPrefix plus the 1-based position, so i = 0 gives prefix + '1'. When init is false,
        /// p keeps its DbType, precision and scale. A null hv binds the related statement's server
        /// cursor name, and an hv with sqlcolname binds to a DataTable column instead of a value.
        /// </summary>
        private void fillParam(
            IDbDataParameter p,
            SQLParam hv,
            bool namedParams,
            string paramPrefix,
            int i,
            bool init,
            bool okToDetectDate)
        {
            // Both this flag and okToDetectDate must be true before a string value is mapped to a
            // date or time literal.
            bool okToConvertDateTimeStringLiteral = false;

            if (namedParams)
            {
                p.ParameterName = paramPrefix + (i + 1).ToString();
            }

            // With no host variable, an initialized parameter becomes a 64-character string; its
            // value is set only when relatedStatement exists.
            if (hv == null)
            {
                if (init)
                {
                    p.DbType = DbType.String;
                    p.Size = 64;
                }
                if (relatedStatement != null)
                {
                    p.Value = relatedStatement.cursorNameAtServer;
                }
                return;
            }
            if (hv.sqlcolname == null)
            {
                if (init)
                {
                    // Cursor, rowid and LOB kinds keep the default DbType because their provider
                    // type is set by reflection further down.
                    switch ((SQLDA.SQLTYPE)hv.COBOLType)
                    {
                        case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                        case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                        case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                        case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                        case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                        case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                            break;
                        default:
                            p.DbType = hv.sqltype; 
                            p.Precision = hv.sqlprec;
                            p.Scale = hv.sqlscale;
                            break;
                    }
                }
                // Size is copied from sqllen whether or not init is set.
                p.Size = hv.sqllen;
                try
                {
                    // For cursor, rowid and LOB kinds, sqldata is cast to int and passed to
                    // GetOracleObject; a null result turns p into a DBNull output parameter. Other
                    // kinds bind DBNull when hv.sqlnull is set or for an Oracle RETURNING output,
                    // and sqldata otherwise. Any exception here is swallowed, so p keeps its
                    // previous value.
                    switch ((SQLDA.SQLTYPE)hv.COBOLType)
                    {
                        case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                        case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                        case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                        case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                        case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                        case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:

                            p.Value = connection.GetOracleObject((int)hv.sqldata);
                            if (p.Value == null)
                            {
                                p.Value = System.Convert.DBNull;
                                p.Direction = System.Data.ParameterDirection.Output;
                            }
                            break;
                        default:
                            p.Value = (isOracleReturning && p.Direction == System.Data.ParameterDirection.Output) || hv.sqlnull ? Convert.DBNull : hv.sqldata;
                            break;
                    }
                }
                catch
                {
                }


                Type tProvider;
                object oValue;

                // Character kinds become eligible for date conversion only when detectDate is not
                // None and FormatDate is not '5'. Date, time and timestamp character kinds need
                // only FormatDate not '5', and they also force okToDetectDate. Cursor and LOB
                // kinds set p's OracleDbType by reading the named field of the provider's
                // OracleDbType enum through reflection.
                switch ((SQLDA.SQLTYPE)hv.COBOLType)
                {
                    case SQLDA.SQLTYPE.ESQL_CHARVARYING:
                    case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
                    case SQLDA.SQLTYPE.ESQL_CHAR:
                    case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
                    case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
                    case SQLDA.SQLTYPE.SQL_TYP_CSTR:
                    case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
                        if (IXLETEC.detectDate != DetectDateType.None && IXLETEC.FormatDate != '5')
                        {
                            okToConvertDateTimeStringLiteral = true;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                        if (IXLETEC.FormatDate != '5')
                        {
                            okToConvertDateTimeStringLiteral = true;
                            okToDetectDate = true;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                        tProvider = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        oValue = tProvider.GetField("RefCursor").GetValue(tProvider);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { oValue });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                        p.DbType = DbType.String;
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                        tProvider = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        oValue = tProvider.GetField("BFile").GetValue(tProvider);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { oValue });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                        tProvider = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        oValue = tProvider.GetField("Blob").GetValue(tProvider);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { oValue });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                        tProvider = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        oValue = tProvider.GetField("Clob").GetValue(tProvider);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { oValue });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                        tProvider = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        oValue = tProvider.GetField("NClob").GetValue(tProvider);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { oValue });
                        break;
                }


                // Conversion needs an input or input/output direction, a non-DBNull string whose
                // trimmed length is 4 to 29, a string or date/time DbType, and hv.sqlnull false. A
                // 10-character value qualifies, while a 3- or 30-character value is left as it is.
                if (okToConvertDateTimeStringLiteral && okToDetectDate)
                {
                    if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                    {
                        if (IXLETEC.FormatDate != '5')
                        {
                            int valuelength = 0;
                            if (p.Value != Convert.DBNull)
                            {
                                if (p.Value is string)
                                {
                                    valuelength = ((string)p.Value).TrimEnd().Length;
                                    if ((valuelength >= 4) && (valuelength <= 29))
                                    {
                                        if ((p.DbType == DbType.AnsiString) || (p.DbType == DbType.String) || (p.DbType == DbType.AnsiStringFixedLength) || (p.DbType == DbType.StringFixedLength) || (p.DbType == DbType.DateTime2) || (p.DbType == DbType.Date) || (p.DbType == DbType.Time) || (p.DbType == DbType.DateTime))
                                        {
                                            if (!hv.sqlnull)
                                            {
                                                string litValue = "";
                                                DbType paramType = p.DbType;

                                                // mapDateTimeLiteral produces the literal and may
                                                // change paramType; when it returns false, the value
                                                // stays unchanged.
                                                if (mapDateTimeLiteral(p.Value.ToString(), IXLETEC.FormatDate, IXLETEC.FormatTime, out litValue, ref paramType))
                                                {
                                                    // On SqlClient with dbrm NONE, p must be a
                                                    // SqlParameter for this cast. DateTime2 and any
                                                    // unlisted type map to SqlDbType.DateTime2, which
                                                    // gets scale 6 under MAINFRAME dialect and 7
                                                    // otherwise.
                                                    if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && IXLETEC.usedbrm == USEDBRM.NONE)
                                                    {
                                                        System.Data.SqlDbType targetType;
                                                        switch (paramType)
                                                        {
                                                            case DbType.DateTime2:
                                                            default:
                                                                targetType = System.Data.SqlDbType.DateTime2;
                                                                break;
                                                            case DbType.Date:
                                                                targetType = System.Data.SqlDbType.Date;
                                                                break;
                                                            case DbType.Time:
                                                                targetType = System.Data.SqlDbType.Time;
                                                                break;
                                                            case DbType.DateTime:
                                                                targetType = System.Data.SqlDbType.DateTime;
                                                                break;
                                                            case DbType.DateTimeOffset:
                                                                targetType = System.Data.SqlDbType.DateTimeOffset;
                                                                break;
                                                        }
                                                        ((System.Data.SqlClient.SqlParameter)p).SqlDbType = targetType;
                                                        if (paramType == DbType.DateTime2)
                                                        {
                                                            if (IXLETEC.dialect == DIALECT.MAINFRAME)
                                                            {
                                                                p.Scale = 6;
                                                            }
                                                            else
                                                            {
                                                                p.Scale = 7;
                                                            }
                                                        }
                                                    }
                                                    else if (connection.dbmsType == DBMSType.DBMS_Oracle)
                                                    {
                                                        // Oracle receives the literal as a string sized
                                                        // exactly to its length.
                                                        p.Size = litValue.Length;
                                                    }
                                                    p.Value = litValue;
                                                    // For Postgres the literal is replaced by a parsed
                                                    // DateTime or TimeSpan with the matching DbType; if
                                                    // parsing fails, the string literal stays.
                                                    if (connection.dbmsType == DBMSType.DBMS_Postgres)
                                                    {
                                                        if (paramType == DbType.DateTime || paramType == DbType.DateTime2 || paramType == DbType.Date)
                                                        {
                                                            if (DateTime.TryParse(litValue, out DateTime x))
                                                            {
                                                                p.DbType = paramType;
                                                                p.Value = x;
                                                            }
                                                        }
                                                        else if (paramType == DbType.Time)
                                                        {
                                                            if (TimeSpan.TryParse(litValue, out TimeSpan y))
                                                            {
                                                                p.DbType = paramType;
                                                                p.Value = y;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // String-typed parameters holding a DateTime, DateTimeOffset or TimeSpan are
                // rebound as the text of hv.sqldata, which Convert.ToString formats with the
                // current culture.
                if (((p.DbType == DbType.AnsiString) || (p.DbType == DbType.String) || (p.DbType == DbType.AnsiStringFixedLength) || (p.DbType == DbType.StringFixedLength)) && !hv.sqlnull)
                {
                    if ((p.Value is DateTime) || (p.Value is DateTimeOffset) || (p.Value is TimeSpan))
                    {
                        p.Value = Convert.ToString(hv.sqldata);
                    }
                }
                else
                {
                    // Oracle time values get a fixed date prefix and are bound as a string; an
                    // 8-character time becomes 19 characters, which is also the new Size.
                    if ((hv.sqltype == DbType.Time) && (connection.dbmsType == DBMSType.DBMS_Oracle))
                    {
                        p.Value = "1970-01-01 " + p.Value.ToString();
                        p.DbType = DbType.String;
                        p.Size = ((string)p.Value).Length;
                    }
                    else if (hv.sqltype == DbType.Byte)
                    {
                        if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        {
                            sbyte sb = (sbyte)hv.sqldata;
                            byte nb = sb >= 0 ? (byte)sb : (byte)(sb + 256);
                            if (!hv.sqlnull)
                                p.Value = nb;
                        }
                        else
                        {
                            p.DbType = DbType.Int16;
                            if (!hv.sqlnull && short.TryParse(hv.sqldata.ToString(), out short smi))
                                p.Value = smi;
                        }
                    }
                }
                
                
         
            }
            else
            {
                // Column-bound parameters take their value from the adapter's row. With
                // bindingTable set, the column must exist, since the name indexer returns null for
                // an unknown column; Size comes from a positive MaxLength and DbType from
                // getDbType.
                p.SourceColumn = hv.sqlcolname;
                p.SourceVersion = hv.sqlcolversion;
                if (bindingTable != null)
                {
                    DataColumn col = bindingTable.Columns[p.SourceColumn];
                    if (col.MaxLength > 0)
                    {
                        p.Size = col.MaxLength;
                    }
                    p.DbType = getDbType(col.DataType);
                }
            }
            // On SQL Server, sizes above 8000 become -1, which SqlClient treats as a MAX size.
            if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
            {
                if (p.Size > 8000)
                {
                    p.Size = -1;
                }
            }


            // On Postgres, DBNull values are sent with DbType.Object, replacing any DbType set
            // above.
            if (connection.dbmsType == DBMSType.DBMS_Postgres)
            {
                if (p.Value == Convert.DBNull)
                {
                    p.Value = Convert.DBNull;
                    p.DbType = DbType.Object;
                }
            }
        }
    }
}
