/*
 * Turns embedded-SQL text and host-variable descriptors into provider commands ready to run
 * against SQL Server, Oracle, PostgreSQL or DB2. The constructor passes the SQL text through a
 * fixed chain of rewriters: dynamic-call reformatting, parameter-marker replacement, cursor
 * options or parameter modes, dialect-specific procedure-call and FOR UPDATE handling, and row-id
 * insertion. It also picks a default concurrency mode. For allocated cursors it instead attaches
 * the statement to a stored result-set locator. SetDynamicSQLText runs a shorter version of the
 * same chain on a new text for an existing statement. fillParam copies one host variable into a
 * provider parameter, converting types and date literals. Failures are recorded on the runtime's
 * shared errorHandler, so callers must check its SQLCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;


namespace WeldeTix
{
    public partial class Statement
    {
        /// <summary>
        /// These start as "unspecified" so the constructor can tell whether cursor options already
        /// set them; it fills in defaults only while they still hold the unspecified value.
        /// </summary>
        public StatementSensitivity sensitivity = StatementSensitivity.SQL_UNKNOWN;
        public StatementConcurrency concurrencyMode = StatementConcurrency.SQL_CONCUR_UNSPECIFIED;
        public StatementScrolloption scrollOptMode = StatementScrolloption.SQL_CURSOR_UNSPECIFIED;

        /// <summary>
        /// Rows per fetch block. It stays 1 unless the statement is attached to a result-set
        /// locator, in which case it comes from the runtime's pf_ro_cursor or pf_upd_cursor
        /// setting, with 0 treated as 1.
        /// </summary>
        public int blockSize = 1;

        /// <summary>
        /// Starts true; only the allocated-cursor path in the constructor clears it, because that
        /// statement takes over a cursor whose handles already exist in the locator.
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
        /// The order of the rewriting steps matters because each helper takes the text the previous
        /// one produced, and some steps change statType for the steps after them. Any exception is
        /// handed to errorHandler.ProcessException instead of escaping, so a failed construction
        /// can leave cmd or CommandText unset.
        /// </summary>
        public Statement(StatementType sType,
                Connection conn, System.Data.IDbTransaction trans,
                String sqlText, int timeout,
                string progID, int objectID, Int16 section,
                SQLDA sqlda, WeldeTix rts)
        {
            // isSingleton is fixed from the original sType. statType may be changed later, for
            // example to staticProcedureCursor, without affecting it.
            this.SQLText = sqlText;
            this.statType = sType;
            if (statType == StatementType.singleton)
            {
                isSingleton = true;
            }

            
            
            this.progID = progID;
            this.objectID = objectID;
            this.section = section;
            connection = conn;
            // The runtime object gives the error handler, dialect, DBRM mode and the defaults used
            // throughout construction; errorHandler is shared with it, not owned by this
            // statement.
            IXLETEC = rts;
            errorHandler = IXLETEC.errorHandler;

            try
            {
                if (sType != StatementType.allocatedCursor)
                {
                    try
                    {
                        // With mainframe dialect and mainframe DBRM, the text is not passed
                        // through reformatDynamicCall. The only change here is to statType, which
                        // switches to staticProcedureCursor when the runtime's lastCall equals 29.
                        if (IXLETEC.dialect == DIALECT.MAINFRAME && IXLETEC.usedbrm == USEDBRM.MAINFRAME)
                        {
                            if (IXLETEC.lastCall == 29)
                            {
                                statType = StatementType.staticProcedureCursor;
                            }
                        }
                        else
                        {
                            // All other dialect and DBRM combinations rewrite the text with the
                            // connection's named-parameter setting and prefix before marker
                            // replacement.
                            SQLText = reformatDynamicCall(this.SQLText, conn.NamedParams, conn.ParamPrefix);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is recorded with the IM097 state before rethrowing. The outer
                        // catch then passes the exception to ProcessException as well.
                        errorHandler.setSQLError(-1, "IM097", ex.Message);
                        throw ex;
                    }


                    if (sType == StatementType.plsql)
                    {
                        isplsql = true;
                    }

                    // Uses statType rather than sType, so a switch to staticProcedureCursor made
                    // just above is already visible to the marker replacement.
                    SQLText = replaceParamMarkers(SQLText, conn.NamedParams, conn.ParamPrefix, sqlda, false, statType);
                }
                else if (sType == StatementType.refcursor) 
                {
                    // we will find out what cursor is involved on execute.
                    return;
                }

                

                // Two commands are created on the same connection; aux_cmd gets the same timeout
                // as cmd further down, but only cmd receives the transaction and SQL text here.
                cmd = conn.DbConnection.CreateCommand();
                aux_cmd = conn.DbConnection.CreateCommand();
                    // A non-empty oraclePrefix marks an Oracle provider. Its properties are set
                    // through reflection so this code does not reference the Oracle assembly
                    // directly. If a property is not found, GetProperty returns null, and the
                    // resulting exception goes to the outer catch.
                    if(connection.oraclePrefix.Length >0 )
                 {
                    Type objType = cmd.GetType();
                    objType.GetProperty("InitialLONGFetchSize").SetValue(cmd, -1, null);
                    objType.GetProperty("InitialLOBFetchSize").SetValue(cmd, -1, null);
                    // Only dynamic statement types have provider statement caching turned off;
                    // static statement types keep the provider default.
                    if (sType == StatementType.dynamicCursor || sType == StatementType.dynamicSQL)
                    {
                        objType.GetProperty ("AddToStatementCache").SetValue(cmd, false, null);
                    }
                }
                cmd.Transaction = trans;
                cmd.CommandType = System.Data.CommandType.Text;

                connection = conn;
                // Procedure calls get parameter modes parsed. Any other non-empty text goes
                // through setCursorOptions first. If the result begins with a block comment, the
                // text is treated as a procedure call and the statement becomes a
                // staticProcedureCursor.
                if (statType == StatementType.procedureCall)
                {
                    SQLText = setParamModes(SQLText, errorHandler);
                }
                else if (SQLText.Length > 0)
                {
                    SQLText = setCursorOptions(SQLText, errorHandler, sqlda);
                    if (SQLText.StartsWith("/*"))
                    {
                        // procedureCall masquerading as a dynamic SQL
                        SQLText = setParamModes(SQLText, errorHandler);
                        statType = StatementType.staticProcedureCursor;
                    }
                    else
                    {
                        setParameterProperties(SQLText, errorHandler);
                    }
                }

                // Any helper above may record a negative SQLCode instead of throwing. Construction
                // stops there, leaving cmd with no CommandText.
                if (errorHandler.SQLCode < 0)
                {
                    return;
                }
                if (SQLText.Length > 0)
                {
                    isInsertUpdateDelete = checkInsertUpdateDelete(SQLText);
                }

                // Only the exact namespace string "System.Data.SqlClient" counts. Any other
                // provider skips the SQL Server procedure-call rewrite below.
                isSqlClient = conn.providerNamespace == "System.Data.SqlClient";
                if (isSqlClient)
                {
                    // Procedure types are always rewritten into SQL Server call form. Static
                    // cursors, positioned updates and singletons are rewritten only when the
                    // runtime's DBRM mode is MAINFRAME or ACCESS; all other types are left alone.
                    switch (statType)
                    {
                        case StatementType.staticProcedureCursor:
                        case StatementType.procedureCall:
                            SQLText = reformatMSSQLProcedureCall(SQLText);
                            break;
                        case StatementType.staticCursor:
                        case StatementType.positionedUpdate:
                        case StatementType.singleton:
                            if(IXLETEC.usedbrm == USEDBRM.MAINFRAME || IXLETEC.usedbrm == USEDBRM.ACCESS)
                            {
                                SQLText = reformatMSSQLProcedureCall(SQLText);
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Positioned updates on Oracle, PostgreSQL and DB2 get their text rewritten by
                // setRowId; SQL Server positioned updates keep their text here.
                if (statType == StatementType.positionedUpdate)
                {
                    if ((connection.dbmsType == DBMSType.DBMS_Oracle) ||
                         (connection.dbmsType == DBMSType.DBMS_Postgres) ||
                          (connection.dbmsType == DBMSType.DBMS_DB2)
                        )
                    {
                        SQLText = setRowId(SQLText);
                    }
                }
                if ((statType == StatementType.dynamicSQL)
                      || (statType == StatementType.singleton))
                {
                    // Only dynamic SQL and singletons are scanned here. A trailing FOR UPDATE
                    // raises concurrency to LOCK, and a LOCK mode with no FOR UPDATE appends one
                    // to SQLText.
                    checkForUpdate(SQLText);
                }

                // Singletons that still have no cursor options after the steps above become
                // read-only and forward-only. This happens before the general concurrency default
                // below, which then leaves them alone.
                if (isSingleton)
                {

                    if ( concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED )
                    {
                        concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                    }

                    if ( scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED )
                    {
                        scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                    }

                }

                if ((connection.dbmsType == DBMSType.DBMS_Oracle)
                     || (connection.dbmsType == DBMSType.DBMS_Postgres)
                       || (connection.dbmsType == DBMSType.DBMS_DB2))
                {
                    // forceRemove is false, so for Oracle and DB2 the clause is only touched when
                    // the statement is holdable or the runtime's behavior is OLD; PostgreSQL is
                    // always processed.
                    SQLText = processForUpdate(SQLText, false);
                }

                // if concurrency mode is unspecified  (no cursor options were given) 
                if (concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
                {
                    // Cursor-like types take the runtime defaults: read-only if defcursor_ro is
                    // set, otherwise a mapping from upd_concurrency. LOCK and PESSIMISTIC both map
                    // to SQL_CONCUR_LOCK, OPTCC to ROWVER and OPTCCVAL to VALUES. Any other
                    // upd_concurrency value leaves the mode unspecified. All non-cursor types
                    // become read-only.
                    switch (statType)
                    {
                        case StatementType.staticCursor:
                        case StatementType.dynamicCursor:
                        case StatementType.positionedUpdate:
                            if (IXLETEC.defcursor_ro)
                            {
                                concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                            }
                            else
                            {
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
                            }
                            break;
                        default:    // it is not a cursor, so...
                            concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                            break;
                    }
                }

                // addRowId runs for every statement type and DBMS after concurrency is settled, so
                // it can see the final concurrencyMode.
                SQLText = addRowId(SQLText);

                // Oracle and DB2 procedure-call rewrites come after the SqlClient rewrite and
                // after the row-id step, so they work on the text those steps produced.
                if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor) && (conn.dbmsType == DBMSType.DBMS_Oracle))
                {
                    SQLText = reformatOracleProcedureCall(SQLText);
                }

                if ((statType == StatementType.procedureCall || statType == StatementType.staticProcedureCursor) && (connection.dbmsType == DBMSType.DBMS_DB2))
                {
                    SQLText = reformatDB2ProcedureCall(SQLText);
                }
                // For an allocated cursor, the first SQLDA entry must be an Int32 host variable.
                // Its value is the key into the runtime's associatedLocators map.
                if (statType == StatementType.allocatedCursor)
                {
                    if (sqlda.SQLParams[0].sqltype != DbType.Int32)
                    {
                        errorHandler.setSQLError(-20005, "IM995", "IDS_SQL_MSG_WRONG_HVAR_TYPE");
                        return;
                    }
                    int locatorAssoc = (int)sqlda.SQLParams[0].sqldata;
                    ResultSetLocatorInfo locatorInfo = null;
                    if (IXLETEC.associatedLocators.ContainsKey(locatorAssoc))
                    {
                        locatorInfo = IXLETEC.associatedLocators[locatorAssoc];
                    }
                    // A locator can be taken only once. It is removed from the map and marked
                    // consumed, so a second allocation with the same key fails with IM996 below.
                    if ((locatorInfo != null) && (!locatorInfo.consumed))
                    {
                        IXLETEC.associatedLocators.Remove(locatorAssoc);
                        locatorInfo.consumed = true;
                        // Associate this statement with the locator
                        this.closed = false;
                        // The statement takes over the server-side handles and the cursor
                        // attributes stored in the locator, instead of preparing its own command.
                        this.statementHandle = locatorInfo.statementHandle;
                        this.cursorHandle = locatorInfo.cursorHandle;
                        scrollOptMode = locatorInfo.cursorType;
                        concurrencyMode = locatorInfo.concurrency;
                        isHold = locatorInfo.holdable;
                        isServerSideCursor = true;
                        openRowCount = 0;
                        int i = 0;
                        // The first token of the text is the ASSIGN keyword and is discarded; the
                        // next token is taken as the cursor name.
                        Util.parse(SQLText, ref i, true); // swallow ASSIGN keyword
                        this.cursorName= Util.parse(SQLText, ref i, true);
                        // Each allocation takes the connection's counter and then increments it.
                        // For example, a cursorCount of 3 gives "MF_Cursor3" and leaves the
                        // counter at 4, so server names stay distinct within a connection.
                        this.cursorNameAtServer = "MF_Cursor" + connection.cursorCount++;
                        this.cursorNameSetAtServer = false;
                        DataAdapter = connection.CreateDataAdaptor();
                        StatementDataSet = new DataSet();
                        StatementDataSet.EnforceConstraints = false;
                        // The block size depends on the concurrency copied from the locator. A
                        // runtime value of 0 is changed to 1 both here and in the runtime setting,
                        // so later statements also read 1.
                        if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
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
                            blockSize = IXLETEC.pf_upd_cursor;
                            if (blockSize == 0)
                            {
                                blockSize = 1;
                                IXLETEC.pf_upd_cursor = 1;
                            }
                        }
                        // Both positions start at -1, before any row or rowset has been fetched.
                        CurrentRow = -1;
                        rowsetStart = -1;
                    }
                    else
                    {
                        // Reached when the key is not in the map or the locator was already
                        // consumed; the statement stays closed.
                        errorHandler.setSQLError(-20004, "IM996", "IDS_SQL_MSG_INVALID_LOCATOR");
                    }
                }
                else
                {
                    // Allocated cursors never get CommandText because they reuse an existing
                    // server cursor; every other type gets the fully rewritten text.
                    cmd.CommandText = SQLText;
                }
                // A timeout of -1 keeps the provider's default. Any other value is applied to both
                // the main and the auxiliary command.
                if (timeout != -1)
                {
                    cmd.CommandTimeout = timeout;
                    if (aux_cmd != null)
                    {
                        aux_cmd.CommandTimeout = timeout;
                    }
                }
            }
            catch (System.Exception e)
            {
                errorHandler.ProcessException(e, this);
            }
        }
        /// <summary>
        /// Removes or normalises a trailing FOR UPDATE clause depending on the DBMS and the cursor
        /// mode, and returns the text unchanged whenever no rule applies. It also sets hasNoWait
        /// when NOWAIT follows the clause on Oracle or PostgreSQL; the flag is only ever set here,
        /// never cleared.
        /// </summary>
        protected string processForUpdate(string s, bool forceRemove)
        {

            // EXPLAIN statements are returned as they are, before any clause search.
            if (s.StartsWith("explain", StringComparison.OrdinalIgnoreCase))
            {
                return s;
            }
            // if not postgres, not held, and we aren't forcing UPDATE removal, just return
            // note that postgres requires the for update in the cursor declaration
            if (!(connection.dbmsType == DBMSType.DBMS_Postgres) &&
                 !forceRemove &&
                  !this.isHold &&
                   IXLETEC.behavior != BEHAVIOR.OLD)
            {
                return s;
            }
            int i;
            // Only the last FOR in the text is considered, and only at a position greater than 0.
            // UPDATE must follow it with nothing but whitespace in between; otherwise the text is
            // returned as is.
            int j = s.LastIndexOf("FOR", StringComparison.OrdinalIgnoreCase);
            if (j > 0)
            {
                int k = s.IndexOf("UPDATE", j + 3, StringComparison.OrdinalIgnoreCase);
                if (k < 0)
                {
                    return s;
                }
                for (i = j + 3; i < k; i++)
                {
                    if (!Char.IsWhiteSpace(s[i]))
                    {
                        return s;
                    }
                }
                if (connection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    // Oracle FOR UPDATE ... SKIP ... LOCKED is kept whole, because SKIP followed
                    // later by LOCKED anywhere after UPDATE returns the text unchanged.
                    int skip = s.IndexOf("SKIP", k + 6, StringComparison.OrdinalIgnoreCase);
                    if(skip >=0 && s.IndexOf("LOCKED", skip + 4, StringComparison.OrdinalIgnoreCase)>=0)
                    {
                        return s; // cursor = "FOR UPDATE SKIP ...LOCKED....
                    }
                }
                if (connection.dbmsType == DBMSType.DBMS_Postgres || connection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    if (s.IndexOf("NOWAIT", k + 6, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        hasNoWait = true;
                    }
                    // In the optimized ADO cursor modes, non-singleton statements lose their
                    // locking clause. On Oracle the words from FOR through UPDATE are cut out and
                    // the rest is kept. On non-holdable PostgreSQL everything after UPDATE is
                    // dropped and " nowait" is added back if it was seen. Otherwise everything
                    // from FOR on is dropped, and " for update nowait" is added only when NOWAIT
                    // was present.
                    if (statType != StatementType.singleton &&
                        (IXLETEC.optimizeAdoCursors == AdoCursorMode.OptimizedNoLock
                          || IXLETEC.optimizeAdoCursors == AdoCursorMode.OptimizedForceLock))
                    {
                        if (connection.dbmsType == DBMSType.DBMS_Oracle)
                        {
                            s = s.Substring(0, j) + s.Substring(k + 6);

                        }
                        else if (connection.dbmsType == DBMSType.DBMS_Postgres && !isHold)
                        {
                            s = s.Substring(0, k + 6);
                            if (hasNoWait)
                            {
                                s = s + " nowait";
                            }
                        }
                        else
                        {
                            s = s.Substring(0, j);
                            if (hasNoWait)
                            {
                                s = s + " for update nowait";
                            }

                        }
                        return s;
                    }
                    // Outside the optimized modes, PostgreSQL keeps FOR UPDATE but drops whatever
                    // follows it, re-adding " nowait" when present. For example, "select * from t
                    // for update of c nowait" becomes "select * from t for update nowait". Oracle
                    // text is returned unchanged.
                    if (connection.dbmsType == DBMSType.DBMS_Postgres)
                    {
                        s = s.Substring(0, k + 6);
                        if (hasNoWait)
                        {
                            s = s + " nowait";
                        }
                    }

                    return s;
                }
                else if (connection.dbmsType != DBMSType.DBMS_DB2)
                {
                    // For DBMS types other than PostgreSQL, Oracle and DB2, the FOR and UPDATE
                    // words are cut out and the rest is kept. DB2 text falls through unchanged.
                    return s.Substring(0, j) + s.Substring(k + 6);
                }
            }
            return s;
        }

        /// <summary>
        /// Keeps concurrencyMode and the FOR UPDATE clause in step. Text that ends in FOR UPDATE
        /// (same last-FOR and whitespace rule as processForUpdate) sets the mode to LOCK. A LOCK
        /// mode with no FOR UPDATE clause gets " for update" appended to the SQLText field, not to
        /// the argument.
        /// </summary>
        protected void checkForUpdate(String s)
        {
            if (s.StartsWith("explain", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            int i;
            int j = s.LastIndexOf("FOR", StringComparison.OrdinalIgnoreCase);
            if (j > 0)
            {
                int k = s.IndexOf("UPDATE", j + 3, StringComparison.OrdinalIgnoreCase);
                // A last FOR with no UPDATE after it counts as "no FOR UPDATE clause", so a LOCK
                // mode still gets the clause appended.
                if (k < 0)
                {
                    if (concurrencyMode == StatementConcurrency.SQL_CONCUR_LOCK)
                    {
                        // NC has no for update in the origional statement, so add it back on.
                        this.SQLText += " for update";
                    }
                    return;
                }
                // The FOR is not part of FOR UPDATE
                for (i = j + 3; i < k; i++)
                {
                    // Non-whitespace between FOR and UPDATE means the FOR belongs to something
                    // else. In that case nothing changes, not even for LOCK mode.
                    if (!Char.IsWhiteSpace(s[i]))
                    {
                        return;
                    }
                }
                concurrencyMode = StatementConcurrency.SQL_CONCUR_LOCK;
            }
            else
            {
                if (concurrencyMode == StatementConcurrency.SQL_CONCUR_LOCK)
                {
                    // NC has no for update in the origional statement, so add it back on.
                    this.SQLText += " for update";
                }
            }
        }


        /// <summary>
        /// Replaces the statement's command for a new dynamic SQL text while keeping the old
        /// timeout. cmd must already exist, since its timeout is read before it is disposed. The
        /// new command joins connection.DbTransaction, not the transaction passed to the
        /// constructor. The SQLText and errorHandler parameters hide the fields of the same name,
        /// so the rewritten text ends up only in cmd.CommandText.
        /// </summary>
        public void SetDynamicSQLText(String SQLText, SQLDA sqlda, Error errorHandler)
        {
            try
            {
                int timeout = cmd.CommandTimeout;
                cmd.Dispose();
                cmd = connection.DbConnection.CreateCommand();
                if (connection.oraclePrefix.Length > 0)
                {
                    Type objType = cmd.GetType();
                    objType.GetProperty("InitialLONGFetchSize").SetValue(cmd, -1, null);
                    objType.GetProperty("InitialLOBFetchSize").SetValue(cmd, -1, null);
                }
                cmd.Transaction = connection.DbTransaction;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandTimeout = timeout;

                // Resetting statType and the cached parameter metadata makes the rewriting below
                // treat the text as fresh dynamic SQL, not as the statement's previous kind.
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

                // Marker replacement is always told the type is dynamicSQL, whatever statType
                // becomes afterwards.
                SQLText = replaceParamMarkers(SQLText, connection.NamedParams, connection.ParamPrefix, sqlda, false,StatementType.dynamicSQL);

                if (statType == StatementType.procedureCall)
                {
                    SQLText = setParamModes(SQLText, errorHandler);
                }
                else if (SQLText.Length > 0)
                {
                    SQLText = setCursorOptions(SQLText, errorHandler, sqlda);
                    if (SQLText.StartsWith("/*"))
                    {
                        // procedureCall masquerading as a dynamic SQL
                        SQLText = setParamModes(SQLText, errorHandler);
                        statType = StatementType.staticProcedureCursor;
                    }
                    else
                    {
                        setParameterProperties(SQLText, errorHandler);
                    }
                }
                // As in the constructor, an error recorded by any helper leaves the new command
                // without CommandText.
                if (errorHandler.SQLCode < 0)
                {
                    return;
                }
                if (SQLText.Length > 0)
                {
                    isInsertUpdateDelete = checkInsertUpdateDelete(SQLText);
                }
                // Only the SqlClient and Oracle procedure-call rewrites are repeated here. FOR
                // UPDATE handling, row-id insertion, concurrency defaults and DB2 rewriting from
                // the constructor do not run, and aux_cmd is left untouched.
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
            catch (System.Exception e)
            {
                errorHandler.ProcessException(e, this);
            }
        }


        /// <summary>
        /// Marks the statement as a dynamic cursor and lets setCursorOptions record its options.
        /// The rewritten text it returns is discarded, so neither SQLText nor the command text
        /// changes.
        /// </summary>
        public void SetDynamicCursorOptions(string SQLText, Error errorHandler, SQLDA sqlda)
        {
            this.statType = StatementType.dynamicCursor;
            this.setCursorOptions(SQLText, errorHandler, sqlda);
        }

        /// <summary>
        /// Access to the transaction instance for the command
        /// </summary>
        public IDbTransaction Transaction
        {
            // Both accessors tolerate a statement with no command, which happens when construction
            // stopped early: the getter returns null and the setter does nothing.
            get
            {
                if (cmd == null)
                {
                    return null;
                }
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
        /// Fills one provider parameter from host variable hv at position i. init controls whether
        /// type, precision and scale are assigned, or only value and size are refreshed.
        /// okToDetectDate lets plain character values be tried as date literals; date-typed host
        /// variables turn it on by themselves.
        /// </summary>
        private void fillParam(System.Data.IDbDataParameter p, SQLParam hv, bool namedParams, string paramPrefix, int i, bool init, bool okToDetectDate)
        {
            Type enumType;
            object v;

            bool maybeConvertible = false;
            // Named parameters are numbered from 1. With a prefix of "@" and i = 0, the name is
            // "@1".
            if (namedParams)
            {
                p.ParameterName = paramPrefix + (i + 1);
            }
            // A missing host variable binds the related statement's server cursor name as a
            // string, sized 64 when initialising. Without a related statement, the value is left
            // as it is.
            if (hv == null)
            {
                if (init)
                {
                    p.DbType = System.Data.DbType.String;
                    p.Size = 64;
                }
                if (relatedStatement != null)
                {
                    p.Value = relatedStatement.cursorNameAtServer;
                }
                return;
            }
            else if (hv.sqlcolname == null)
            {
                if (init)
                {

                    // Oracle cursor, rowid, BFILE and LOB types skip the DbType, precision and
                    // scale assignment. They are typed in the later switch instead, through
                    // OracleDbType or a String DbType.
                    switch ((SQLDA.SQLTYPE)hv.COBOLType)
                    {
                        case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                        case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                        case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                        case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                        case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                        case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                            // will be set in switch below.
                            break;
                        default:
                            p.DbType = hv.sqltype;
                            p.Precision = hv.sqlprec;
                            p.Scale = hv.sqlscale;
                            break;
                    }
                }
                p.Size = hv.sqllen;
                // Oracle special types take their value from an object the connection keeps under
                // the integer stored in sqldata. If no object is found, the parameter becomes an
                // output parameter with a DBNull value. Any exception while assigning the value is
                // swallowed, so the parameter keeps whatever value it had before.
                try
                {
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
                                p.Value = Convert.DBNull;
                                p.Direction = ParameterDirection.Output;
                            }
                            break;
                        default:
                            // A null indicator, or an output parameter of an Oracle RETURNING
                            // statement, binds DBNull instead of the host data.
                            p.Value = (isOracleReturning && p.Direction == ParameterDirection.Output) || hv.sqlnull ? Convert.DBNull : hv.sqldata;
                            break;
                    }
                }
                catch
                {
                }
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
                        // Plain character types become candidates for date conversion only when
                        // date detection is on and FormatDate is not '5'. Even then they are
                        // converted only if the caller passed okToDetectDate.
                        if (IXLETEC.detectDate != DetectDateMode.None && IXLETEC.FormatDate != '5')
                        {
                            maybeConvertible = true;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                        // Date, time and timestamp character types turn on both flags themselves,
                        // so they are converted whenever FormatDate is not '5', whatever the
                        // caller passed.
                        if (IXLETEC.FormatDate != '5')
                        {
                            maybeConvertible = true;
                            okToDetectDate = true;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                        // later we will open the cursor with the name we specify at this point.
                        enumType = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        v = enumType.GetField("RefCursor").GetValue(enumType);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { v });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                        p.DbType = System.Data.DbType.String;
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                        enumType = connection.providerAssembly.GetType(connection.oraclePrefix+"Client.OracleDbType");
                        v = enumType.GetField("BFile").GetValue(enumType);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { v });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                        enumType = connection.providerAssembly.GetType(connection.oraclePrefix+"Client.OracleDbType");
                        v = enumType.GetField("Blob").GetValue(enumType);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { v });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                        enumType = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        v = enumType.GetField("Clob").GetValue(enumType);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { v });
                        break;
                    case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                        enumType = connection.providerAssembly.GetType(connection.oraclePrefix + "Client.OracleDbType");
                        v = enumType.GetField("NClob").GetValue(enumType);
                        p.GetType().InvokeMember("OracleDbType", BindingFlags.SetProperty, null, p, new object[] { v });
                        break;
                }
                // Conversion runs only for input or input-output parameters holding a non-null
                // string whose trimmed length is 4 to 29 characters, with a string or date-family
                // DbType. For example, a trimmed value "ABC" (length 3) is bound unchanged.
                // mapDateTimeLiteral must succeed; it gives the converted text and may change the
                // type.
                if (maybeConvertible && okToDetectDate)
                {
                    if ((p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput))
                    {
                        if (IXLETEC.FormatDate != '5')
                        {
                            int len = 0;
                            if (p.Value != Convert.DBNull && p.Value is string)
                            {
                                len = ((string)p.Value).TrimEnd().Length;
                                if (len >= 4 && len <= 29)    // 29 is max lenght of equiv ISO date literal with TIME.
                                {
                                    if ((p.DbType == System.Data.DbType.AnsiString) || (p.DbType == System.Data.DbType.String) || (p.DbType == System.Data.DbType.AnsiStringFixedLength) || (p.DbType == System.Data.DbType.StringFixedLength)
                                                 || (p.DbType == System.Data.DbType.DateTime2) || (p.DbType == System.Data.DbType.Date) || (p.DbType == System.Data.DbType.Time) || (p.DbType == System.Data.DbType.DateTime)
                                        )
                                    {
                                        if (!hv.sqlnull)
                                        {
                                            string value = "";
                                            System.Data.DbType type = p.DbType;
                                            if (mapDateTimeLiteral(p.Value.ToString(), IXLETEC.FormatDate, IXLETEC.FormatTime, out value, ref type))
                                            {
                                                // On SQL Server with DBRM mode NONE, the parameter
                                                // is cast to SqlParameter and given the matching
                                                // SqlDbType; any other mapped type falls back to
                                                // DateTime2. DateTime2 gets scale 6 under the
                                                // mainframe dialect and 7 otherwise.
                                                if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && IXLETEC.usedbrm == USEDBRM.NONE)
                                                {
                                                    SqlDbType sqlType;
                                                    switch (type)
                                                    {
                                                        case DbType.Time:
                                                            sqlType = SqlDbType.Time;
                                                            break;
                                                        case DbType.Date:
                                                            sqlType = SqlDbType.Date;
                                                            break;
                                                        case DbType.DateTime:
                                                            sqlType = SqlDbType.DateTime;
                                                            break;
                                                        case DbType.DateTime2:
                                                            sqlType = SqlDbType.DateTime2;
                                                            break;
                                                        case DbType.DateTimeOffset:
                                                            sqlType = SqlDbType.DateTimeOffset;
                                                            break;
                                                        default:
                                                            sqlType = SqlDbType.DateTime2;
                                                            break;
                                                    }
                                                    ((System.Data.SqlClient.SqlParameter)p).SqlDbType = sqlType;
                                                    if (type == System.Data.DbType.DateTime2)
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
                                                    // Oracle parameters take the length of the converted
                                                    // text as their size, so a longer literal is not cut
                                                    // to the original host-variable length.
                                                    p.Size = value.Length;
                                                }
                                                p.Value = value;
                                                // PostgreSQL gets a typed DateTime or TimeSpan when
                                                // the converted text parses. If it does not parse,
                                                // the converted string stays as the value with the
                                                // earlier DbType.
                                                if (connection.dbmsType == DBMSType.DBMS_Postgres)
                                                {
                                                    switch (type)
                                                    {
                                                        case DbType.Date:
                                                        case DbType.DateTime:
                                                        case DbType.DateTime2:
                                                            DateTime d;
                                                            if (DateTime.TryParse(value, out d))
                                                            {
                                                                p.DbType = type;
                                                                p.Value = d;
                                                            }
                                                            break;
                                                        case DbType.Time:
                                                            TimeSpan t;
                                                            if (TimeSpan.TryParse(value, out t))
                                                            {
                                                                p.DbType = type;
                                                                p.Value = t;
                                                            }
                                                            break;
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
                // A string-typed parameter whose value ended up as a date or time object is sent
                // as the string form of the original host data.
                if (((p.DbType == System.Data.DbType.AnsiString) || (p.DbType == System.Data.DbType.String) || (p.DbType == System.Data.DbType.AnsiStringFixedLength) || (p.DbType == System.Data.DbType.StringFixedLength))
                    && !hv.sqlnull)
                {
                    if (p.Value is System.DateTime || p.Value is System.DateTimeOffset || p.Value is System.TimeSpan)
                    {
                        p.Value = Convert.ToString(hv.sqldata);
                    }
                }
                else if (hv.sqltype == System.Data.DbType.Time && connection.dbmsType == DBMSType.DBMS_Oracle)
                {
                    // Oracle time values are sent as strings with a fixed date and a space put in
                    // front, and the size is set to the resulting length. A DBNull value is left
                    // without the prefix.
                    p.DbType = DbType.String;
                    if (p.Value != Convert.DBNull)
                    {
                        p.Value = "1970-01-01 " + p.Value;
                        p.Size = ((string)p.Value).Length;
                    }
                }
                else if (hv.sqltype == System.Data.DbType.Byte)
                {
                    // On SQL Server the host byte is read as signed and mapped to the unsigned
                    // range by adding 256 to negatives. For example, -1 becomes 255 and 5 stays 5.
                    // The value is assigned only when the null indicator is off.
                    if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                    {
                        SByte t = (SByte)hv.sqldata;
                        Byte b = (Byte)(t >= 0 ? t : (t + 256));
                        if (!hv.sqlnull)
                            p.Value = b;
                    }
                    else
                    {
                        // On other DBMS types the byte is sent as Int16, parsed from the host
                        // data's string form. If the indicator is set or the parse fails, the
                        // earlier value is kept.
                        p.DbType = System.Data.DbType.Int16;
                        short t;
                        if (!hv.sqlnull && short.TryParse(hv.sqldata.ToString(), out t))
                        {
                            p.Value = t;
                        }
                    }
                }
            }
            else
            {
                // Host variables that name a column bind through the data adapter by source column
                // and version. When a binding table exists, the column's maximum length, if
                // positive, and its mapped DbType are applied.
                p.SourceColumn = hv.sqlcolname;
                p.SourceVersion = hv.sqlcolversion;
                if (bindingTable != null)
                {
                    DataColumn column = bindingTable.Columns[p.SourceColumn];
                    if (column.MaxLength > 0)
                    {
                        p.Size = column.MaxLength;
                    }
                    p.DbType = getDbType(column.DataType);
                }
            }
            if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
            {
                // SQL Server sizes above 8000 are replaced by -1, the provider's marker for a
                // MAX-length type.
                if (p.Size > 8000)
                {
                    p.Size = -1;
                }
            }
            if (connection.dbmsType == DBMSType.DBMS_Postgres)
            {
                // On PostgreSQL every DBNull parameter is typed as Object, replacing whatever
                // DbType was chosen above.
                if (p.Value == System.Convert.DBNull)
                {
                    p.Value = System.Convert.DBNull;
                    p.DbType = System.Data.DbType.Object;
                }
            }

        }



    }

}
