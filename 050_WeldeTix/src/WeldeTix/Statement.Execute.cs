/*
 * Runs a prepared statement and settles how its results will be read. Execute clears the fetch
 * state left by the previous run, then fills in concurrency and scroll modes that were left
 * unspecified, from the statement type and the IXLETEC settings. It rewrites the SQL text, chooses
 * between a server-side cursor and a client-side reader or DataSet, and on DBMS_Postgres inside a
 * transaction wraps the command in a statement savepoint. It then branches on statType to open a
 * cursor, run a non-query, call a procedure (collecting result set locators), or apply a
 * positioned update or delete to relatedStatement's current row. Failures are reported through
 * errorHandler rather than thrown. setServerCursorPosition moves an open server cursor by a
 * relative offset through sp_cursorfetch on aux_cmd.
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
		/// The execute method
		/// </summary>
		/// <param name="concurr">Concurrency mode</param>
		/// <param name="scroll">Scroll mode</param>
		public  void Execute(StatementConcurrency concurr,StatementScrolloption scroll)
		{
            // A CurrentRow of -1 means there is no current row; the positioned-update branch below
            // rejects any related statement whose CurrentRow is below zero.
            CurrentRow = -1;
            rowsetStart = -1;
            blockRow = 0;
			blockFetchSize = 0 ;
            previousBlockFetchSize = 0;
            // Clearing this makes a later positioned update send sp_cursoroption again, so the
            // name is registered for the newly opened cursor rather than the previous one.
            cursorNameSetAtServer = false;
            rowsFetched = 0;

            // The procedure-call branch appends locators from the current call, so entries from an
            // earlier call must not survive into this one.
            locators.Clear();

            // The command always starts from the current SQLText; several branches below overwrite
            // CommandText again with rewritten text.
            cmd.CommandText = SQLText;
			// The command joins whatever transaction the connection currently holds, which may be
			// none.
			cmd.Transaction = connection.dbTransaction;

            if (isSingleton)
            {
                // For singletons on these two DBMS types only the command text is passed through
                // processForUpdate; SQLText itself is left unchanged here.
                if( connection.dbmsType == DBMSType.DBMS_MSSqlServer 
                    || connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    cmd.CommandText = processForUpdate(cmd.CommandText, false);
                }
            }

            //Singletons and Execute immediates are always READ_ONLY, FORWARD_ONLY
            if (isSingleton && concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
            {
                // Only an unspecified mode is replaced, so a concurrency given explicitly for a
                // singleton is kept.
                concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
            }
            if (isSingleton && scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
            {
                scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
            }

            // Static cursors and other statement types skip this scan, so any for-update clause in
            // their text has no effect on the mode chosen here.
            if (statType == StatementType.dynamicCursor || statType == StatementType.dynamicSQL ||
                statType == StatementType.singleton)
            {
                //For non-static statements, need to scan the text to see if a "for update" clause 
                //exists.
                checkForUpdate(SQLText);
            }

            //If the cursor statement does not have update clause and concurrency mode is unspecified, the
            //concurrency value needs to be derived from the DIRECTIVE settings.
            if (concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
            {
                // Only cursor statement types take their concurrency from the IXLETEC settings;
                // every other statement type that is still unspecified becomes read-only in the
                // else branch.
                if (statType == StatementType.staticCursor ||
                    statType == StatementType.staticProcedureCursor ||
                    statType == StatementType.dynamicCursor)
                {
                    // defcursor_ro takes precedence over upd_concurrency: when it is set the
                    // cursor is read-only whatever upd_concurrency says.
                    if (IXLETEC.defcursor_ro)
                    {
                        concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                    }
                    else
                    {
                        // LOCK and PESSIMISTIC both map to SQL_CONCUR_LOCK. The switch has no
                        // default case, so any other upd_concurrency value leaves the mode
                        // SQL_CONCUR_UNSPECIFIED.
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
                }
                else
                    concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
            }

            //Always add a "for update" clause if concurrency mode is not read_only
            SQLText = addRowId(SQLText);

            // Use the calculation method, based on options in config file:
            // "CURSOR-TYPE-READ-ONLY" and "CURSOR-TYPE-UPDATE"
            if (scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
            {
                // Only cursor statement types derive a scroll mode from configuration; any other
                // type falls through to the forward-only fallback below.
                if (statType == StatementType.staticCursor ||
                    statType == StatementType.staticProcedureCursor ||
                    statType == StatementType.dynamicCursor)
                {
                    // The configured scroll type is picked according to the concurrency chosen
                    // above, so the concurrency must be settled first.
                    SCROLLTYPE scroll_type;

                    // For example, SQL_CONCUR_LOCK with upd_cursor set to KEYSET yields
                    // SQL_CURSOR_KEYSET_DRIVEN.
                    if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
                        scroll_type = IXLETEC.ro_cursor;
                    else
                        scroll_type = IXLETEC.upd_cursor;
                    
                    // Each SCROLLTYPE maps to one StatementScrolloption. FORWARD and IC_FH are
                    // handled the same way, and an unlisted value leaves the mode unspecified.
                    switch (scroll_type)
                    {
                        case SCROLLTYPE.DYNAMIC:
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_DYNAMIC;
                            break;

                        case SCROLLTYPE.FASTFORWARD:
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
                            break;

                        // FORWARD becomes fast-forward only for a holdable cursor on
                        // DBMS_MSSqlServer; in every other case it becomes forward-only.
                        case SCROLLTYPE.FORWARD:
                            // Cursors can only be fast_forward on sql server, even if
                            // scroll type is forward.
                            // Also, "fast_forward" doesn't work correctly with the current
                            // "WITH HOLD" implementation
                            if (isHold && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
                            else
                                scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                            break;

                        // IC_FH follows exactly the same rule as FORWARD above.
                        case SCROLLTYPE.IC_FH:
                            // Cursors can only be fast_forward on sql server, even if
                            // scroll type is forward.
                            // Also, "fast_forward" doesn't work correctly with the current
                            // "WITH HOLD" implementation
                            if (isHold && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
                            else
                                scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                            break;

                        case SCROLLTYPE.KEYSET:
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
                            break;

                        case SCROLLTYPE.SCROLL:
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
                            break;

                        case SCROLLTYPE.STATIC:
                            scrollOptMode = StatementScrolloption.SQL_CURSOR_STATIC;
                            break;
                    }
                }
            }

            // final check / fallback
            if (scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
                scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;

            //"isLocation" refers a server side cursor ("location")
            isServerSideCursor = false;

            // release specific SmartResource connection
            if (connection.connectionOwner != null)
            {
                // When this setting is off and the DBMS is not DBMS_Postgres, the current owner
                // keeps the connection.
                if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    // The statement that owns the connection is asked to release it before this
                    // one runs; the reader path below then makes this statement the owner.
                    connection.connectionOwner.ReleaseConnection(this);
                }
            }

            // This DBMS_MSSqlServer decision applies only when behavior is not OLD and the scroll
            // mode is not DATASET; otherwise the else branch decides.
            if (connection.dbmsType == DBMSType.DBMS_MSSqlServer && IXLETEC.behavior != BEHAVIOR.OLD
                && scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET)
            {
                // On an ordinary connection, only a read-only forward-only cursor stays
                // client-side. For example, read-only with SQL_CURSOR_KEYSET_DRIVEN still gets a
                // server cursor.
                if (!connection.isContextConnection)
                {
                    //use dataset cursor for read only cursors because dataset caches rowset and
                    //the only possible reason to use positioned cursor is to get better performance
                    //by decreasing size of transfered rowset
                    if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY && scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
                    {
                        isServerSideCursor = false;
                    }
                    else
                    {
                        isServerSideCursor = true;
                    }
                }
                else
                {
                    // On a context connection, holdable or returned cursors always go server-side.
                    // smartCursors, or a singleton without lock concurrency, keeps the cursor
                    // client-side; anything else goes server-side.
                    if (isHold || isReturn)
                    {
                        isServerSideCursor = true;
                    }
                    else if (IXLETEC.smartCursors || (isSingleton && concurrencyMode != StatementConcurrency.SQL_CONCUR_LOCK))
                    {
                        isServerSideCursor = false;
                    }
                    else
                    {
                        isServerSideCursor = true;
                    }

                }
            }
            else
            {
                // DBMS_Postgres uses a server cursor only inside an explicit transaction (not
                // autocommit), for non-singletons, with optimizeAdoCursors non-zero and a mode
                // other than DATASET.
                if (connection.dbmsType == DBMSType.DBMS_Postgres && !connection.autoCommitMode &&
                        statType != StatementType.singleton &&
                        //Needed for optimization#2
                        (IXLETEC.optimizeAdoCursors != 0) &&
                        scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET)
                {
                    // Inside that case, forward-only or read-only cursors go server-side; only an
                    // updatable scrollable cursor stays client-side.
                    if (scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY || concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
                    {
                        isServerSideCursor = true;
                    }
                    else
                        isServerSideCursor = false;

                }
                else
                {
                    isServerSideCursor = false;
                }

                // On DBMS_Oracle or DBMS_DB2, a holdable cursor becomes SCROLL when
                // optimizeAdoCursors is zero. Since it is no longer forward-only, a non-singleton
                // is filled into a DataSet below instead of being read through a DataReader.
                if (isHold && scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET &&
                        //For Optimization 2
                        (IXLETEC.optimizeAdoCursors == 0))
                {
                    if (connection.dbmsType == DBMSType.DBMS_Oracle ||
                        connection.dbmsType == DBMSType.DBMS_DB2)
                    {
                        scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
                    }
                }
                // For every DBMS other than DBMS_MSSqlServer, the text is rewritten again and
                // copied into the command, so the command runs the text that carries the added row
                // id.
                SQLText = processForUpdate(SQLText, false);
                SQLText = addRowId(SQLText);
                cmd.CommandText = SQLText;
            }

            // This override comes after the decision above. On DBMS_MSSqlServer, any mode other
            // than forward-only or DATASET forces a server cursor, even where the
            // context-connection rules chose client-side.
            if (IXLETEC.behavior != BEHAVIOR.OLD && scrollOptMode != StatementScrolloption.SQL_CURSOR_FORWARD_ONLY
                && scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
            {
                isServerSideCursor = true;
            }

            // A returned cursor always goes server-side, and forward-only is raised to
            // fast-forward for it.
            if (isReturn)
            {
                isServerSideCursor = true;
                if (scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
                {
                    scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
                }
            }
            // A procedure cursor whose paramModes contains "O" or "B" is forced to a client-side
            // SCROLL cursor. This applies even when isReturn set a server cursor just above.
            if (statType == StatementType.staticProcedureCursor && paramModes != null)
            {
                if (paramModes.Contains("O") || paramModes.Contains("B"))
                {
                    isServerSideCursor = false;
                    scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
                    //When a cursor is defined in a procedure, you get a dataset, so set the options
                    //before the SCROLL gets a chance to become DYNAMIC. (Was an Issue on Oracle).
                    SQLText = processForUpdate(SQLText, false);
                    cmd.CommandText = SQLText;
                }
            }

            // This check comes last, so insert, update and delete statements never use a server
            // cursor, whatever was decided above.
            if (isInsertUpdateDelete)
                isServerSideCursor = false;

            // The savepoint is created at most once per connection, tracked by
            // stmtSavepointActive. The retry path below rolls back to it when a statement fails.
            if (connection.dbmsType == DBMSType.DBMS_Postgres
                && connection.transactionActive && !connection.stmtSavepointActive)
            {
                try
                {
                    // A separate command on the same transaction is used so that cmd's text and
                    // parameters are left untouched.
                    IDbCommand savepointCmd = connection.dbConnection.CreateCommand();
                    savepointCmd.Transaction = connection.dbTransaction;
                    savepointCmd.CommandText = "savepoint __mf__stmt__savepoint";
                    savepointCmd.ExecuteNonQuery();
                    connection.stmtSavepointActive = true;
                    savepointCmd.Dispose();
                }
                catch (Exception e)
                {
                    // If the savepoint cannot be created, the error is recorded and the statement
                    // is not executed at all.
                    errorHandler.ProcessException(e, this);
                    return;
                }
            }

            // While a transaction is active, every statement text gets a trailing release and
            // re-create of the savepoint, so a successful statement moves the savepoint past
            // itself. For example, "select x from t" becomes "select x from t; release
            // __mf__stmt__savepoint; savepoint __mf__stmt__savepoint".
            if (connection.dbmsType == DBMSType.DBMS_Postgres && connection.transactionActive)
            {
                cmd.CommandText = String.Format("{0}; release __mf__stmt__savepoint; savepoint __mf__stmt__savepoint",
                        cmd.CommandText);
            }

            try
            {
                // Any statType not listed as a case, such as allocatedCursor, passes through the
                // switch without executing anything.
                switch (statType)
                {
                    case StatementType.staticCursor:
                    case StatementType.staticProcedureCursor:
                    case StatementType.dynamicCursor:
                    case StatementType.singleton:
                        // resultParam is inserted at position 0 before the query runs; this insert
                        // is repeated on every Execute.
                        if (useSQLServerScalar)
                        {
                            cmd.Parameters.Insert(0, resultParam);
                        }

                        if (isServerSideCursor)
                        {
                            // The DataSet and adapter are created only when missing. On later
                            // executions they are reused and stay bound to the same cmd.
                            if (StatementDataSet == null)
                            {
                                StatementDataSet = new DataSet();
                                // Ignore foreign key constraints.  Every we use this DataSet the constraints
                                // we are interested in are validated by our generated SQL code.  That makes
                                // the data set extraordinarily slow.  If we ever end up with a result set that has
                                // code that we don't validate on the server side then we'll need to reevaluate this
                                StatementDataSet.EnforceConstraints = false;

                                // fetchSchemaInfo runs only when the adapter is first created, so
                                // the schema is fetched once per adapter.
                                if (DataAdapter == null)
                                {
                                    DataAdapter = connection.CreateDataAdaptor();
                                    DataAdapter.SelectCommand = cmd;

                                    // For NIST, force the dataset metadata to be retrieved
                                    if (IXLETEC.nist)
                                    {
                                        fetchSchemaInfo();
                                    }
                                }
                            }
                            // Any DBMS other than DBMS_MSSqlServer opens its server cursor through
                            // OpenPostgreSQLCursor.
                            if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                OpenServerCursor();
                            else
                                OpenPostgreSQLCursor();

                            // A negative SQLCode means the open failed, so canPurge is left as it
                            // was and Execute stops.
                            if (errorHandler.SQLCode < 0)
                                return;

                            canPurge = false;
                        }
                        else
                        {
                            // The loop runs the statement at most twice. A failure retries only
                            // when rowIdAdded is true, and the retry clears it, so a second
                            // failure is rethrown.
                            while (true)
                            {
                                try
                                {
                                    // Singletons, read-only forward-only cursors, and forward-only
                                    // cursors on DBMS_Oracle or DBMS_DB2 with optimizeAdoCursors
                                    // on are read through a DataReader. Every other cursor is
                                    // filled into a DataSet.
                                    if (isSingleton ||
                                        (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY && scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
                                        || (IXLETEC.optimizeAdoCursors != 0 && scrollOptMode ==
                                            StatementScrolloption.SQL_CURSOR_FORWARD_ONLY &&
                                            ( connection.dbmsType == DBMSType.DBMS_Oracle ||
                                           connection.dbmsType == DBMSType.DBMS_DB2)))
                                    {
                                        checkAndPrepare();
										// The reader stays open after Execute, and later fetches
										// read from it.
										DataReader = cmd.ExecuteReader(CommandBehavior.Default);

                                        // This is added for DSQL3090 test case,when the Update SQL affect 0 rows but still
                                        // the oracle return a Data Reader with RECORDSAFFECTED as -1, because of the "Returning" clause of the statement
                                        // This will give wrong value in NumRows register, so we need set it here if there are no records affected.
                                        if (isOracleReturning && DataReader != null)
                                            errorHandler.SetNumRows(DataReader.RecordsAffected);
                                        else
                                        {
                                            //We have no way of knowing until a read() is issued that this
                                            //data reader is empty, so don't purge it
                                            closed = false;
                                            // canPurge is also left unchanged when
                                            // isOracleReturning is true and a reader exists; only
                                            // the else branch clears it.
                                            canPurge = false;
                                        }

                                        // Taking ownership here is what lets the next statement's
                                        // Execute release this reader's hold on the connection
                                        // (see the release before the cursor-location decision).
                                        if (IXLETEC.smartCursors ||
                                            connection.dbmsType == DBMSType.DBMS_Postgres)
                                        {
                                            connection.connectionOwner = this;
                                        }

                                        if (statType == StatementType.staticProcedureCursor
                                            && connection.connectionOwner != null
                                            && IXLETEC.smartCursors)
                                        {
                                            // With smartCursors, a procedure cursor releases its
                                            // ownership immediately, passing null instead of a
                                            // statement.
                                            connection.connectionOwner.ReleaseConnection(null);
                                        }

                                    }
                                    else
                                    {
                                        // A prepared statement that already has a DataSet keeps
                                        // it. Otherwise a fresh one replaces it, while any
                                        // existing adapter is reused.
                                        if (!isPrepared || StatementDataSet == null)
                                        {
                                            StatementDataSet = new DataSet();
                                            StatementDataSet.EnforceConstraints = false;

                                            if (DataAdapter == null)
                                            {
                                                DataAdapter = connection.CreateDataAdaptor();
                                                DataAdapter.SelectCommand = cmd;
                                            }

                                            // For NIST, force the dataset metadata to be retrieved
                                            if (IXLETEC.nist)
                                            {
                                                fetchSchemaInfo();
                                            }
                                        }

                                        checkAndPrepare();
                                        // FillTheDataSet loads the whole result into
                                        // StatementDataSet, which later fetches and positioned
                                        // updates read by CurrentRow.
                                        FillTheDataSet();

                                        closed = false;
                                        canPurge = false;
                                    }

                                    break;
                                }
                                catch (Exception e)
                                {
                                    // Only a non-singleton, updatable statement on DBMS_Oracle,
                                    // DBMS_Postgres or DBMS_DB2 that still has OriginalSQL and an
                                    // added row id, and no hasNoWait, is retried. Any other
                                    // failure is rethrown to the outer handlers.
                                    if (statType != StatementType.singleton
                                        && concurrencyMode != StatementConcurrency.SQL_CONCUR_READ_ONLY
                                        && OriginalSQL != null
                                        && rowIdAdded && !hasNoWait
                                        && (connection.dbmsType == DBMSType.DBMS_Oracle ||
                                            connection.dbmsType == DBMSType.DBMS_Postgres ||
                                            connection.dbmsType == DBMSType.DBMS_DB2))
                                    {
                                        if (connection.dbmsType == DBMSType.DBMS_Postgres
                                            && connection.stmtSavepointActive)
                                        {
                                            try
                                            {
                                                // IDbTransaction.Rollback takes no savepoint name,
                                                // so reflection calls a Rollback(string) on the
                                                // provider's transaction. Any error from that call
                                                // is ignored.
                                                connection.dbTransaction.GetType().InvokeMember("Rollback",
                                                        BindingFlags.InvokeMethod, null,
                                                        connection.dbTransaction,
                                                        new object[] { "__mf__stmt__savepoint" });
                                            }
                                            catch { }
                                        }
                                        // Because the statement is now read-only and forward-only,
                                        // the next loop pass takes the DataReader branch and runs
                                        // OriginalSQL without the row id or for-update rewriting.
                                        concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
                                        scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
                                        StatementDataSet = null;
                                        SQLText = OriginalSQL;
                                        cmd.CommandText = OriginalSQL;
                                        //Since we have changed the SQL text, still it will end up here if the "FillTheDataSet" fails
                                        // Set this to false, so that the new SQL doesn't get to go here).
                                        rowIdAdded = false;
                                    }
                                    else
                                        throw e;
                                }
                            }
                            // Both position markers are reset after a successful run, so the first
                            // fetch starts from no current row.
                            CurrentRow = -1;
                            rowsetStart = -1;

                            try
                            {
                                // rowDeleted gets one flag per DataSet row; positioned deletes set
                                // these flags. On the reader path there may be no DataSet, and
                                // then the array is not reallocated. Any exception here is
                                // ignored.
                                if (StatementDataSet != null && StatementDataSet.Tables.Count > 0)
                                    rowDeleted = new bool[StatementDataSet.Tables[0].Rows.Count];
                            }
                            catch
                            {
                            }
                        }
                        break;

                    case StatementType.nonQuery:
                    case StatementType.plsql:
                        // Non-queries and PL/SQL blocks run through ExecuteNonQuery and leave no
                        // open results.
                        checkAndPrepare();

                        // An atomic statement sets the internal MF__ATOMIC__OPERATION savepoint
                        // only while xCallIterationCount is below 2, and registers itself as
                        // IXLETEC.rollbackOnStop.
                        if (isAtomic && IXLETEC.xCallIterationCount < 2)
                        {
                            connection.setNamedSavepoint("MF__ATOMIC__OPERATION",
                                    Connection.spType.Internal);
                            IXLETEC.rollbackOnStop = this;
                        }

                        // NumRows holds the provider's affected-row count.
                        NumRows = cmd.ExecuteNonQuery();

                        // An insert, update or delete that touches no rows sets SQLNODATA with
                        // state "02000". The count of 0 is still recorded below.
                        if (NumRows == 0 && isInsertUpdateDelete)
                        {
                            errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                        }

                        errorHandler.SetNumRows(NumRows);
                        // No reader or DataSet stays open, so the statement may be purged.
                        canPurge = true;
                        break;

                    case StatementType.procedureCall:
                        checkAndPrepare();

                        if (isAtomic && IXLETEC.xCallIterationCount < 2)
                        {
                            connection.setNamedSavepoint("MF__ATOMIC__OPERATION",
                                    Connection.spType.Internal);
                            IXLETEC.rollbackOnStop = this;
                        }

                        // On the SQL Server scalar path, resultParam is inserted first and then
                        // receives the scalar result. On the Oracle path the value is set before
                        // the parameter is inserted. Both report zero rows.
                        if (useSQLServerScalar)
                        {
                            cmd.Parameters.Insert(0, resultParam);
                            ((IDataParameter)cmd.Parameters[0]).Value = cmd.ExecuteScalar();
                            NumRows = 0;
                        }
                        else if (useOracleScalar)
                        {
                            resultParam.Value = cmd.ExecuteScalar();
                            cmd.Parameters.Insert(0, resultParam);
                            NumRows = 0;
                        }
                        else if (IXLETEC.dialect == DIALECT.MAINFRAME && !IXLETEC.nestedCLRDebug)
                        {
                            // A reader left open by an earlier execution is closed before cmd runs
                            // again.
                            if (DataReader != null && !DataReader.IsClosed)
                                DataReader.Close();

                            // A singleton procedure call permanently changes this object's
                            // statType to staticProcedureCursor and leaves a SingleResult reader
                            // open for fetching.
                            if (isSingleton)
                            {
                                this.statType = StatementType.staticProcedureCursor;
                                DataReader = cmd.ExecuteReader(CommandBehavior.SingleResult);
                                closed = false;
                            }
                            else
                            {
                                DataReader = cmd.ExecuteReader(CommandBehavior.Default);
                                closed = false;

                                // GetSchemaTable returns one row per result column, and column 0
                                // of each row is the column name. The check therefore needs the
                                // first five columns to carry the five MF$RS$LOC$ names in this
                                // order.
                                resultSetMetadata = DataReader.GetSchemaTable();

                                //Check is schema is valid
                                if (resultSetMetadata != null && resultSetMetadata.Rows.Count >= 5 &&
                                    resultSetMetadata.Rows[0][0].Equals("MF$RS$LOC$StatHandle")
                                    && resultSetMetadata.Rows[1][0].Equals("MF$RS$LOC$CurHandle")
                                    && resultSetMetadata.Rows[2][0].Equals("MF$RS$LOC$Holdable")
                                    && resultSetMetadata.Rows[3][0].Equals("MF$RS$LOC$CursorType")
                                    && resultSetMetadata.Rows[4][0].Equals("MF$RS$LOC$Concurrency"))
                                {
                                    // The calling program is recorded, and the connection's call
                                    // counter is read and then advanced, so each procedure call
                                    // gets its own sequence number.
                                    caller = IXLETEC.currentProg;
                                    this.callSequenceNo = connection.callSequenceNo++;

                                    // Each row of the first result becomes one locator with a
                                    // unique rslLookupKey from IXLETEC.nextRslKey. Columns 0 to 4
                                    // are read as int, int, bool, and two shorts cast to the
                                    // enums.
                                    while (DataReader.Read())
                                    {
                                        canPurge = false;
                                        if (locators == null)
                                        {
                                            locators = new List<ResultSetLocatorInfo>();
                                        }
                                        ResultSetLocatorInfo locator = new ResultSetLocatorInfo();
                                        locator.rslLookupKey = IXLETEC.nextRslKey++;
                                        locator.statementHandle = DataReader.GetInt32(0);
                                        locator.cursorHandle = DataReader.GetInt32(1);
                                        locator.holdable = DataReader.GetBoolean(2);
                                        locator.cursorType = (StatementScrolloption)DataReader.GetInt16(3);
                                        locator.concurrency = (StatementConcurrency)DataReader.GetInt16(4);
                                        locator.consumed = false;

                                        locators.Add(locator);
                                    }

                                    // The reader is advanced past the locator rows; the following
                                    // results are not read here.
                                    DataReader.NextResult();

                                    if (locators.Count > 0)
                                    {
                                        // When at least one locator was read, code 466 with state
                                        // "0100C" and the GOT_LOCATORS message is set. An empty
                                        // first result sets nothing.
                                        errorHandler.setSQLError(466, "0100C", "IDS_SQL_MSG_GOT_LOCATORS");
                                    }

                                }
                                else
                                {
                                    canPurge = false;
                                }

                                // RecordsAffected is read before the reader is closed. The reader
                                // is then closed, disposed and cleared, so this path leaves no
                                // open reader.
                                NumRows = DataReader.RecordsAffected;
                                DataReader.Close();
                                DataReader.Dispose();
                                DataReader = null;
                            }
                        }
                        else
                        {
                            // Any earlier reader is closed and dropped before the call.
                            if (DataReader != null)
                            {
                                if (!DataReader.IsClosed)
                                    DataReader.Close();
                                DataReader = null;
                            }

                            if (isSingleton)
                            {
                                this.statType = StatementType.staticProcedureCursor;
                                NumRows = 0;
                                DataReader = cmd.ExecuteReader(CommandBehavior.SingleResult);
                                // With USEDBRM.ACCESS the reader is left unread. Otherwise the
                                // first row is read at once, and an empty result sets SQLNODATA
                                // "02000" and leaves closed unchanged.
                                if (IXLETEC.usedbrm == USEDBRM.ACCESS)
                                {
                                    closed = false;
                                }
                                else if (DataReader.Read())
                                {
                                    closed = false;
                                }
                                else
                                {
                                    errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                }
                            }
                            else
                            {
                                // A non-singleton call applies the same atomic savepoint rule as
                                // above before ExecuteNonQuery.
                                if (isAtomic && IXLETEC.xCallIterationCount < 2)
                                {
                                    connection.setNamedSavepoint("MF__ATOMIC__OPERATION",
                                            Connection.spType.Internal);
                                    IXLETEC.rollbackOnStop = this;
                                }

                                NumRows = cmd.ExecuteNonQuery();
                                canPurge = true;
                            }
                        }
                        // Every procedure-call path ends by recording NumRows, which is 0 for
                        // scalar calls and singletons.
                        errorHandler.SetNumRows(NumRows);
                        break;

                    // A positioned update or delete works on relatedStatement, the cursor whose
                    // current row it targets, and on that cursor's DataSet or reader.
                    case StatementType.positionedUpdate:

                        DataTable table = null;

                        // By operator precedence, the row checks below are skipped only when
                        // optimizeAdoCursors is non-zero, the DBMS is DBMS_Oracle or DBMS_DB2, and
                        // the related cursor has no DataSet, that is, it is read through a
                        // DataReader.
                        if (IXLETEC.optimizeAdoCursors == 0 ||
                            ((connection.dbmsType != DBMSType.DBMS_Oracle) &&
                             (connection.dbmsType != DBMSType.DBMS_DB2) ||
                             (relatedStatement.StatementDataSet != null)
                            ))
                        {
                            // A related cursor without a filled DataSet has no current row: -16931
                            // with state "24000" is set and the switch is left.
                            if (relatedStatement.StatementDataSet == null
                                || relatedStatement.StatementDataSet.Tables == null
                                || relatedStatement.StatementDataSet.Tables.Count == 0)
                            {
                                errorHandler.setSQLError(-16931,
                                        "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");

                                break;
                            }

                            table = relatedStatement.StatementDataSet.Tables[0];

                            // For example, right after the related cursor's Execute, CurrentRow is
                            // -1 and this check fails. So does a CurrentRow equal to the row
                            // count.
                            if (relatedStatement.CurrentRow < 0
                                || relatedStatement.CurrentRow >= table.Rows.Count)
                            {
                                errorHandler.setSQLError(-16931,
                                        "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
                                break;
                            }

                            try
                            {
                                // A row already removed by a positioned delete sets -19508. An
                                // index error on rowDeleted is ignored.
                                if (relatedStatement.rowDeleted != null
                                    && relatedStatement.rowDeleted[relatedStatement.CurrentRow])
                                {
                                    errorHandler.setSQLError(-19508,
                                            "24000", "IDS_SQL_MSG_E508");
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // For a DBMS_MSSqlServer server cursor, the row is positioned with system
                        // stored procedures on aux_cmd, using relatedStatement.cursorHandle.
                        if (relatedStatement.isServerSideCursor &&
                            connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        {
                            // The cursor name is sent once per opened cursor; for allocated
                            // cursors it is sent every time.
                            if (!(relatedStatement.cursorNameSetAtServer) || relatedStatement.statType == StatementType.allocatedCursor)
                            {
                                aux_cmd.CommandText = "sp_cursoroption ";
                                aux_cmd.CommandType = CommandType.StoredProcedure;
                                aux_cmd.Transaction = connection.dbTransaction;
                                aux_cmd.Parameters.Clear();

                                // The parameters are the cursor handle, the code 0x0002 and the
                                // cursor's server-side name.
                                IDbDataParameter param = aux_cmd.CreateParameter();
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = relatedStatement.cursorHandle;
                                aux_cmd.Parameters.Add(param);

                                param = aux_cmd.CreateParameter();
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = 0x0002;
                                aux_cmd.Parameters.Add(param);

                                param = aux_cmd.CreateParameter();
                                param.DbType = DbType.String;
                                param.Direction = ParameterDirection.Input;
                                param.Value = relatedStatement.cursorNameAtServer;
                                aux_cmd.Parameters.Add(param);

                                try
                                {
                                    aux_cmd.ExecuteNonQuery();
                                    // The flag is set only after a successful call; on failure the
                                    // error is recorded and the switch is left.
                                    relatedStatement.cursorNameSetAtServer = true;
                                }
                                catch (Exception e)
                                {
                                    IXLETEC.errorHandler.ProcessException(e, this);
                                    break;
                                }
                            }

                            // An empty table skips positioning and goes straight to executing the
                            // statement.
                            if (table.Rows.Count <= 0)
                                goto recordDeleted;

                            // Outside rowset mode, sp_cursor receives the code 0x0020 and a
                            // 1-based row number. For example, CurrentRow 4 is sent as 5. Then the
                            // statement itself runs at recordDeleted.
                            if (!IXLETEC.isRowsetCursor)
                            {
                                aux_cmd.CommandText = "sp_cursor";
                                aux_cmd.CommandType = CommandType.StoredProcedure;
                                aux_cmd.Transaction = connection.dbTransaction;
                                aux_cmd.Parameters.Clear();

                                IDbDataParameter param = aux_cmd.CreateParameter();
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = relatedStatement.cursorHandle;
                                aux_cmd.Parameters.Add(param);

                                param = aux_cmd.CreateParameter();
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = 0x0020;
                                aux_cmd.Parameters.Add(param);

                                param = aux_cmd.CreateParameter();
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = (relatedStatement.CurrentRow + 1);
                                aux_cmd.Parameters.Add(param);

                                try
                                {
                                    aux_cmd.ExecuteNonQuery();
                                    goto recordDeleted;
                                }
                                catch (Exception e)
                                {
                                    IXLETEC.errorHandler.ProcessException(e, this);
                                    break;
                                }
                            }
                            else
                            {
                                // In rowset mode the loop positions and runs cmd once per row,
                                // from row 1 to CurrentRow + 1, or only at nthRowInRowset when
                                // that is positive. For example, CurrentRow 2 with nthRowInRowset
                                // 0 runs rows 1, 2 and 3.
                                int first = 1;
                                int last = relatedStatement.CurrentRow + 1;
                                if (nthRowInRowset > 0)
                                {
                                    first = nthRowInRowset;
                                    last = nthRowInRowset;
                                }
                                for (int j = first; j < last + 1; j++)
                                {
                                    aux_cmd.CommandText = "sp_cursor";
                                    aux_cmd.CommandType = CommandType.StoredProcedure;
                                    aux_cmd.Transaction = connection.dbTransaction;
                                    aux_cmd.Parameters.Clear();

                                    IDbDataParameter param = aux_cmd.CreateParameter();
                                    param.DbType = DbType.Int32;
                                    param.Direction = ParameterDirection.Input;
                                    param.Value = relatedStatement.cursorHandle;
                                    aux_cmd.Parameters.Add(param);

                                    param = aux_cmd.CreateParameter();
                                    param.DbType = DbType.Int32;
                                    param.Direction = ParameterDirection.Input;
                                    param.Value = 0x0020;
                                    aux_cmd.Parameters.Add(param);

                                    param = aux_cmd.CreateParameter();
                                    param.DbType = DbType.Int32;
                                    param.Direction = ParameterDirection.Input;
                                    param.Value = j;
                                    aux_cmd.Parameters.Add(param);

                                    try
                                    {
                                        aux_cmd.ExecuteNonQuery();
                                        checkAndPrepare();
                                        // NumRows keeps only the count of the last row processed.
                                        NumRows = cmd.ExecuteNonQuery();

                                        // A negative count is treated as 0, and each zero-row
                                        // execution sets -100 with state "01001".
                                        if (NumRows < 0)
                                            NumRows = 0;

                                        if (NumRows == 0)
                                        {
                                            errorHandler.setSQLError(-100, "01001");
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        IXLETEC.errorHandler.ProcessException(e, this);
                                        // This break leaves only the for loop, so the count is
                                        // still recorded below after a failed row.
                                        break;
                                    }
                                }
                            }

                            // The rowset path ends here and never reaches recordDeleted, so
                            // rowDeleted flags are not set for these rows.
                            errorHandler.SetNumRows(NumRows);
                            canPurge = true;
                            break;
                        }

                        // These DBMS types identify the row by a row-id parameter, which is the
                        // last parameter of cmd.
                        if (connection.dbmsType == DBMSType.DBMS_Oracle ||
                           connection.dbmsType == DBMSType.DBMS_Postgres ||
                           connection.dbmsType == DBMSType.DBMS_DB2)
                        {
                            IDbDataParameter param;

                            // The row-id parameter is added once per statement. Later executions
                            // take the last parameter again, so no other parameter may be appended
                            // after it.
                            if (rowIdBound == false)
                            {
                                param = cmd.CreateParameter();

                                param.Direction = ParameterDirection.Input;
                                param.DbType = DbType.AnsiStringFixedLength;
                                // DBMS_Postgres names the parameter ":rowid" with size 39; the
                                // others name it ":0".
                                if (connection.dbmsType == DBMSType.DBMS_Postgres)
                                {
                                    param.ParameterName = ":rowid";
                                    param.Size = 39;
                                }
                                else
                                {
                                    param.ParameterName = ":0";
                                }

                                cmd.Parameters.Add(param);
                                rowIdBound = true;
                            }
                            else
                            {
                                param = (IDbDataParameter)(cmd.Parameters[cmd.Parameters.Count - 1]);
                            }

                            // With optimizeAdoCursors on, DBMS_Oracle and DBMS_DB2 cursors read
                            // through a DataReader take the row id from the reader's last field.
                            // Any failure there means no current row.
                            if (IXLETEC.optimizeAdoCursors != 0)
                            {
                                if ((connection.dbmsType == DBMSType.DBMS_Oracle) || (connection.dbmsType == DBMSType.DBMS_DB2))
                                {
                                    if (relatedStatement.StatementDataSet == null)
                                    {
                                        try
                                        {
                                            param.Value = relatedStatement.DataReader.GetValue(
                                                relatedStatement.DataReader.FieldCount - 1);
                                        }
                                        catch (Exception)
                                        {
                                            errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
                                            break;
                                        }
                                        goto recordDeleted;
                                    }
                                }
                            }

                            // Otherwise the row id comes from the last column of the related
                            // cursor's current DataSet row.
                            param.Value =
                                table.Rows[relatedStatement.CurrentRow][table.Columns.Count - 1];


                            goto recordDeleted;
                        }

                        // Any other DBMS binds the row's column values as key parameters, starting
                        // after the statement's own paramCount parameters.
                        int pcount = paramCount;

                        // Without a primary key every column is bound, and nullable columns take
                        // two consecutive parameters. For example, with paramCount 3 and columns A
                        // (not null) and B (nullable), A goes to 3 and B to 4 and 5.
                        if (table.PrimaryKey.Length == 0)
                        {
                            foreach (DataColumn dc in table.Columns)
                            {
                                if (dc.AllowDBNull)
                                {
                                    ((DbParameter)cmd.Parameters[pcount++]).Value =
                                        table.Rows[relatedStatement.CurrentRow][dc.Ordinal];
                                    ((DbParameter)cmd.Parameters[pcount++]).Value =
                                        table.Rows[relatedStatement.CurrentRow][dc.Ordinal];
                                }
                                else
                                {
                                    ((DbParameter)cmd.Parameters[pcount++]).Value =
                                        table.Rows[relatedStatement.CurrentRow][dc.Ordinal];
                                }
                            }
                            goto recordDeleted;
                        }

                        // With a primary key only the key columns are bound, in PrimaryKey order.
                        foreach (DataColumn pk in table.PrimaryKey)
                        {
                            ((DbParameter)cmd.Parameters[pcount++]).Value =
                                table.Rows[relatedStatement.CurrentRow][pk.Ordinal];
                        }

                    // Every positioned path that binds or positions successfully jumps here to run
                    // the statement.
                    recordDeleted:

                        if (isDelete)
                        {
                            // The flag makes a later positioned statement on the same row fail
                            // with -19508.
                            if (relatedStatement.rowDeleted != null)
                            {
                                relatedStatement.rowDeleted[relatedStatement.CurrentRow] = true;
                            }
                        }

                        // The statement is prepared here only when isSqlClient is false.
                        if (!isSqlClient)
                        {
                            checkAndPrepare();
                        }

                        // On DBMS_Postgres the statement runs as a reader. A single-column row
                        // that comes back is written into the last column of the current row,
                        // replacing the stored row id, and counts as one affected row.
                        if (connection.dbmsType == DBMSType.DBMS_Postgres)
                        {
                            NumRows = 0;
                            DataReader = cmd.ExecuteReader();
                            if (DataReader.FieldCount == 1 && DataReader.Read())
                            {
                                table.Rows[relatedStatement.CurrentRow][table.Columns.Count - 1] =
                                    DataReader.GetString(0);
                                NumRows = 1;
                            }
                            DataReader.Close();
                        }
                        else
                        {
                            NumRows = cmd.ExecuteNonQuery();
                        }

                        // For example, a count of 3 outside rowset mode still sets -100 "01001",
                        // but 3 is recorded. A count of 0 sets it in either mode.
                        if (NumRows < 0)
                            NumRows = 0;

                        if (NumRows == 0)
                        {
                                errorHandler.setSQLError(-100, "01001");
                        }
                        else if(NumRows !=1 && !IXLETEC.isRowsetCursor)
                        {
                            errorHandler.setSQLError(-100, "01001");
                        }

                        errorHandler.SetNumRows(NumRows);

                        // No results stay open after a positioned statement, so it may be purged.
                        canPurge = true;
                        break;

                    // Dynamic SQL runs like a non-query but without the atomic savepoint handling.
                    case StatementType.dynamicSQL:
                        checkAndPrepare();

                        NumRows = cmd.ExecuteNonQuery();

                        if (NumRows == 0 && isInsertUpdateDelete)
                        {
                            errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                        }
                        errorHandler.SetNumRows(NumRows);
                        canPurge = true;
                        break;
                }
            }
            catch (InvalidCastException)
            {
                // A cast failure, including one rethrown from the retry loop, becomes -1 with
                // state "22005" and the HVAR_NOT_DEC message. Every other exception goes to
                // ProcessException, so Execute does not throw.
                errorHandler.setSQLError(
                    -1, "22005", "IDS_SQL_MSG_HVAR_NOT_DEC");
            }
            catch (Exception e)
            {
                errorHandler.ProcessException(e, this);
            }
        }

        // Needed for NIST cursor positioning
        private void setServerCursorPosition(int delta)
        {
            // release specific SmartResource connection
            if (connection.connectionOwner != null)
            {
                // The statement that owns the connection gives it up first, under the same
                // conditions as in Execute.
                if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    connection.connectionOwner.ReleaseConnection(this);
                }
            }

            // sp_cursorfetch runs on aux_cmd, so cmd and its parameters are left as they are.
            aux_cmd.CommandText = "sp_cursorfetch";
            aux_cmd.CommandType = CommandType.StoredProcedure;

            aux_cmd.Parameters.Clear();

            // The first parameter is declared as a return value and is followed by the handle, the
            // fetch code, delta and a row count of 1.
            IDbDataParameter param = aux_cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.ReturnValue;
            param.Value = this.cursorHandle;
            aux_cmd.Parameters.Add(param);

            param = aux_cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = this.cursorHandle;
            aux_cmd.Parameters.Add(param);

            param = aux_cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = 0x0020; //FETCH RELATIVE
            aux_cmd.Parameters.Add(param);

            param = aux_cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            // delta is relative to the current position; for example -1 moves one row back.
            param.Value = delta;
            aux_cmd.Parameters.Add(param);

            param = aux_cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = 1;
            aux_cmd.Parameters.Add(param);

            try
            {
                aux_cmd.Transaction = connection.dbTransaction;
                // The fetched row is discarded by closing the reader at once, so only the server
                // cursor's position changes.
                aux_cmd.ExecuteReader().Close();
            }
            catch (Exception e)
            {
                // A failed fetch is recorded through errorHandler and not rethrown.
                errorHandler.ProcessException(e, this);
            }
        }

    }

}
