/*
 * Opens a cursor or runs one SQL statement on the shared command `cmd`, and reports results and
 * errors through `errorHandler` instead of throwing. `Execute` first resets the fetch position. It
 * then fills in any unspecified concurrency and scroll mode from the global IXLETEC settings and
 * the statement type, and rewrites the SQL with `processForUpdate` and `addRowId`. Next it decides
 * whether the cursor lives on the server, and finally dispatches on `statType`. Positioned updates
 * read `relatedStatement`'s `CurrentRow`, DataSet or reader, so that statement must already be
 * opened and fetched. `setServerCursorPosition` moves an open server cursor by a relative amount
 * through `aux_cmd`. Both methods hand the connection back from `connection.connectionOwner`
 * before using it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Transactions;

namespace WeldeTix {
	public partial class Statement
	{
		/// <summary>
		/// Implements opening a cursor logic.
		/// </summary>
		/// <param name="concurr"></param>
		/// <param name="scroll"></param>
		public void Execute(StatementConcurrency concurr, StatementScrolloption scroll)
		{
			// executed at OpenCursor call.
			this.CurrentRow = -1;
			this.rowsetStart = -1;
			this.blockRow = 0;
			this.blockFetchSize = 0;
			this.previousBlockFetchSize = 0;
			// Clearing this flag makes the first positioned update after each open send
			// `sp_cursoroption` again to name the new server cursor.
			this.cursorNameSetAtServer = false;
			this.rowsFetched = 0;
			this.locators.Clear();

			// The command first gets the unmodified SQL. Several later steps overwrite
			// `cmd.CommandText`, so the text actually run is whatever the last of them assigns.
			cmd.CommandText = SQLText;

			cmd.Transaction = connection.dbTransaction;

			// This is needed even in mainframe mode.
			if (isSingleton)
			{
				// Only `cmd.CommandText` is rewritten here, not `SQLText`. On the non-SQL Server
				// branch further down, `cmd.CommandText` is replaced again from `SQLText`.
				if (connection.dbmsType == DBMSType.DBMS_MSSqlServer
					|| connection.dbmsType == DBMSType.DBMS_Postgres)
				{
					cmd.CommandText = processForUpdate (cmd.CommandText,  false);
				}
			}

			// By default singletons are read only, forward only.
			if (isSingleton && concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
			{
				// These two defaults apply only when no mode was set earlier, so an explicitly
				// chosen mode for a singleton is kept.
				concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
			}

			if (isSingleton && scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
			{
				scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
			}

			// `checkForUpdate` sees `SQLText` before `addRowId` changes it further down.
			if (statType == StatementType.dynamicCursor
				|| statType == StatementType.dynamicSQL
				|| statType == StatementType.singleton)
			{
				checkForUpdate(SQLText);
			}

			// Only cursor types take their concurrency from IXLETEC; every other statement type
			// becomes read-only. For example, a `staticCursor` with `defcursor_ro` false and
			// `upd_concurrency` OPTCC gets ROWVER. LOCK and PESSIMISTIC both give LOCK. Any other
			// `upd_concurrency` value leaves the mode UNSPECIFIED.
			if (concurrencyMode == StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
			{
				StatementType type = statType;
				if (type == StatementType.staticCursor
					|| type == StatementType.staticProcedureCursor
					|| type == StatementType.dynamicCursor)
				{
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
				}
				else
				{
					concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
				}
			}

			// This runs after concurrency is resolved. If the rewritten text then fails to
			// execute, the retry in the catch block restores `OriginalSQL` and clears
			// `rowIdAdded`.
			SQLText = addRowId (SQLText);

			// The scroll default depends on the concurrency just resolved: read-only cursors use
			// `IXLETEC.ro_cursor`, updatable ones use `upd_cursor`.
			if (scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
			{
				if (statType == StatementType.staticCursor
					|| statType == StatementType.staticProcedureCursor
					|| statType == StatementType.dynamicCursor
					)
				{
					SCROLLTYPE scrollMode;
					if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
					{
						scrollMode = IXLETEC.ro_cursor;
					}
					else
					{
						scrollMode = IXLETEC.upd_cursor;
					}

					switch (scrollMode)
					{
					case SCROLLTYPE.DYNAMIC:
						scrollOptMode = StatementScrolloption.SQL_CURSOR_DYNAMIC;
						break;
					case SCROLLTYPE.FASTFORWARD:
						scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
						break;
					case SCROLLTYPE.FORWARD:
						// FORWARD and IC_FH map the same way. A hold cursor on SQL Server becomes
						// FAST_FORWARD; every other case becomes FORWARD_ONLY.
						if (isHold && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
						{
							scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
						}
						else
						{
							scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
						}
						break;
					case SCROLLTYPE.IC_FH:
						if (isHold && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
						{
							scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
						}
						else
						{
							scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
						}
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

			// Default to the value that COBOL uses if none of the above achieve results.
			if (scrollOptMode == StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
			{
				scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
			}

			// This is required even in MAINFRAME dialect.

			isServerSideCursor = false;

			// A statement that opened a reader records itself as `connectionOwner` further down in
			// this method. Releasing it here frees the connection before this statement opens its
			// own result.
			if (connection.connectionOwner != null)
			{
				if (IXLETEC.smartCursors
					|| connection.dbmsType == DBMSType.DBMS_Postgres)
				{
					connection.connectionOwner.ReleaseConnection(this);
				}
			}

			// On SQL Server outside OLD behavior, a normal connection uses a server cursor unless
			// the cursor is both read-only and forward-only. On a context connection the choice
			// goes by hold/return, then by `smartCursors` or singleton concurrency. Example: on a
			// context connection, a non-hold singleton is client-side when READ_ONLY and
			// server-side when LOCK.
			if (connection.dbmsType == DBMSType.DBMS_MSSqlServer 
				&& IXLETEC.behavior != BEHAVIOR.OLD
				&& scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET)
			{
				if (!connection.isContextConnection)
				{
					if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY
						&& scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
					{
						isServerSideCursor = false;
					}
					else
					{
						isServerSideCursor = true;
					}
				}
				else if (isHold || isReturn)
				{
					isServerSideCursor = true;
				}
				else if(IXLETEC.smartCursors || 
					(isSingleton && concurrencyMode != StatementConcurrency.SQL_CONCUR_LOCK))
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
				// A PostgreSQL server cursor is used only inside an explicit transaction
				// (autocommit off), for a non-singleton, with `optimizeAdoCursors` set. Even then,
				// only forward-only or read-only cursors qualify.
				if (connection.dbmsType == DBMSType.DBMS_Postgres
                        && connection.autoCommitMode == false
                        && statType != StatementType.singleton
                        && IXLETEC.optimizeAdoCursors != 0 
						&& scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET)
				{
					if (scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY
						|| concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
					{
						isServerSideCursor = true;
					}
					else
					{
						isServerSideCursor = false;
					}
				}
				else
				{
					isServerSideCursor = false;
				}

				// This applies only when `optimizeAdoCursors` is 0 and the cursor is not DATASET.
				// On Oracle and DB2 the hold cursor becomes SCROLL, which sends it down the
				// DataSet path further down rather than the reader path.
				if (isHold 
					&& scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET 
					&& IXLETEC.optimizeAdoCursors == 0)
				{
					// On non-MS SQL Server targets the only way the hold option could 
					// be preserved is by wrapping the cursor with a more complicated 
					// cursor that implements the underlying fetch logic in a smarter
					// way.
					// The way to do this is to specify SCROLL along with the HOLD
					// specification in C. The database engine - Oracle or DB2 could
					// then make available all the components necessary to recreate such 
					// a cursor.

					if ((connection.dbmsType == DBMSType.DBMS_Oracle
						|| connection.dbmsType == DBMSType.DBMS_DB2))
					{
						scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
					}
				}

				// read only cursors can be read-forward, and should be for performance
				// but positioned updates don't work on forward only cursor, so lets have
				// all non-inchared cursors as scrollable
				SQLText = processForUpdate(SQLText, false);
							
				// `addRowId` is applied again to the already rewritten text. On this branch
				// `cmd.CommandText` is replaced with the result, which discards the singleton
				// rewrite made to the command text earlier.
				SQLText = addRowId(SQLText);

				cmd.CommandText = SQLText;
			}

			// This overrides the SQL Server decision above: any SQL Server cursor that is neither
			// forward-only nor DATASET is server-side, including on a context connection.
			if (IXLETEC.behavior != BEHAVIOR.OLD
				&& scrollOptMode != StatementScrolloption.SQL_CURSOR_FORWARD_ONLY 
				&& scrollOptMode != StatementScrolloption.SQL_CURSOR_DATASET
				&& connection.dbmsType == DBMSType.DBMS_MSSqlServer)
			{
				isServerSideCursor = true;
			}

			// A return cursor is always server-side, and a forward-only return cursor becomes
			// FAST_FORWARD. On PostgreSQL this routes it to `OpenPostgreSQLCursor`.
			if (isReturn)
			{
				isServerSideCursor = true;
				if (scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
				{
					scrollOptMode = StatementScrolloption.SQL_CURSOR_FAST_FORWARD;
				}
			}

            // A procedure cursor whose parameter modes include O or B is forced client-side and
            // scrollable, and its SQL is rewritten and reassigned to the command.
            if (statType == StatementType.staticProcedureCursor && paramModes != null)
            {
                if (paramModes.Contains("O") || paramModes.Contains("B"))
                {
					isServerSideCursor = false;
					scrollOptMode = StatementScrolloption.SQL_CURSOR_SCROLL;
					SQLText = processForUpdate(SQLText, false);
					cmd.CommandText = SQLText;
                }
            }
            
            // This comes after every other rule, so insert, update and delete statements never use
            // a server cursor, whatever was decided above.
            if (isInsertUpdateDelete)
			{
				isServerSideCursor = false;
			}

			// Inside a PostgreSQL transaction, one statement savepoint is created and flagged on
			// the connection. If creating it fails, the error is processed and the statement is
			// not run.
			if (connection.dbmsType == DBMSType.DBMS_Postgres
                && connection.transactionActive
                && !connection.stmtSavepointActive)
			{
				try
				{ 
					IDbCommand commandPs = connection.dbConnection.CreateCommand();
					commandPs.Transaction = connection.dbTransaction;
				
					commandPs.CommandText = "savepoint __mf__stmt__savepoint";
					commandPs.ExecuteNonQuery();
					this.connection.stmtSavepointActive = true;
					commandPs.Dispose();
				}
				catch (System.Exception e)
				{
					errorHandler.ProcessException(e, this);
					return;
				} 
			}

			if (connection.dbmsType == DBMSType.DBMS_Postgres && connection.transactionActive)
			{
				// Appending release-and-recreate moves the savepoint forward after each successful
				// statement. For example, "select a from t" becomes "select a from t; release
				// __mf__stmt__savepoint; savepoint __mf__stmt__savepoint". The retry below rolls
				// back to this savepoint.
				cmd.CommandText = string.Format ("{0}; release __mf__stmt__savepoint; savepoint __mf__stmt__savepoint", cmd.CommandText);
			}

			try
			{
				switch (statType)
				{
					case StatementType.staticCursor:
					case StatementType.staticProcedureCursor:
					case StatementType.dynamicCursor:
					case StatementType.singleton:
						// `resultParam` is inserted at index 0 so it comes before every bound host
						// parameter.
						if (useSQLServerScalar)
							cmd.Parameters.Insert(0, resultParam);

						// These two vary from each other in the ways that they query ANSI/ISO schema.
						// The difference shows up in how the cursor caches the metadata - either
						// dynamically or statically, and when they are being fetched.

						// For static cursor, the information is fetched during conversion strategy 
						// stage and for dynamic cursors, during the run stage.

						if (isServerSideCursor)
						{
							// The DataSet and adapter are created once and reused on later opens
							// of the same statement. `fetchSchemaInfo` runs only when the adapter
							// is first created under `nist`.
							if (StatementDataSet == null)
							{
								StatementDataSet = new DataSet();
								StatementDataSet.EnforceConstraints = false;
								if (DataAdapter == null)
								{
									DataAdapter = connection.CreateDataAdaptor();
									DataAdapter.SelectCommand = cmd;
									if (IXLETEC.nist)
									{
										fetchSchemaInfo();
									}
								}
							}

							if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
							{
								OpenServerCursor();
							}
							else
							{
								OpenPostgreSQLCursor();
							}

							// A negative SQLCODE after opening the server cursor means allocation
							// failed. Returning here leaves `canPurge` and `closed` as they were.
							if (errorHandler.SQLCode < 0)
							{
								// Server side cursor allocation error!
								return;
							}
							canPurge = false;
						}
						else
						{
							// We have to repeat in case Oracle or DB2 gets this wrong.

							while (true)
							{
								// This is the only retry. The retry branch requires `rowIdAdded`
								// and clears it, and it switches the cursor to read-only
								// forward-only, which sends the next pass down the reader path.
								try
								{
									// A live DataReader is used for singletons, for read-only
									// forward-only cursors, and for optimized forward-only cursors
									// on Oracle and DB2. Every other cursor is materialized into
									// `StatementDataSet`.
									if (isSingleton || 
										((concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
										&& scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
										|| (IXLETEC.optimizeAdoCursors != 0
										&& scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY
										&& (connection.dbmsType == DBMSType.DBMS_Oracle
										|| connection.dbmsType == DBMSType.DBMS_DB2)))
									{
										checkAndPrepare();

										DataReader = cmd.ExecuteReader(CommandBehavior.Default);
										// For an Oracle RETURNING statement, the reader only
										// supplies the affected-row count; `closed` and `canPurge`
										// are left unchanged.
										if (this.isOracleReturning && DataReader != null)
										{
											errorHandler.SetNumRows(DataReader.RecordsAffected);
										}
										else
										{
											closed = false;
											canPurge = false;
										}
										// The statement now holds the connection through its open
										// reader. The next statement to open on this connection
										// calls `ReleaseConnection` on this owner first.
										if (IXLETEC.smartCursors)
										{
											connection.connectionOwner = this;
										}
										else if (connection.dbmsType == DBMSType.DBMS_Postgres)
										{
											connection.connectionOwner = this;
										}

										// Under `smartCursors`, a procedure cursor releases the
										// owner right away, passing null as the requesting
										// statement.
										if (statType == StatementType.staticProcedureCursor
											&& connection.connectionOwner != null
											&& IXLETEC.smartCursors)
										{
											connection.connectionOwner.ReleaseConnection(null);
										}
									}
									else
									{
										// The DataSet is rebuilt when the statement is not
										// prepared or has no DataSet, while an existing adapter
										// and its `SelectCommand` are kept.
										if (!isPrepared || StatementDataSet == null)
										{
											StatementDataSet = new DataSet();
											StatementDataSet.EnforceConstraints = false;
											if (DataAdapter == null)
											{
												DataAdapter = connection.CreateDataAdaptor();
												DataAdapter.SelectCommand = cmd;
											}

											if (IXLETEC.nist)
											{
												fetchSchemaInfo();
											}
										}

										checkAndPrepare();
										FillTheDataSet();
										closed = false;
										canPurge = false;
									}
									break;
								}
								catch (System.Exception exec)
								{
									// The retry applies only to updatable, non-singleton cursors
									// where a row id was added, the original SQL is known and no
									// NOWAIT is involved, and only on Oracle, PostgreSQL or DB2.
									// Every other failure is rethrown to the outer handler.
									if (statType != StatementType.singleton)
									{
										// In the case of keyset driven and dynamic cursors. With Oracle data tables
										// can lose the rowid column or be unable to report the rowid because it is pseudo column
										// In such a case we need to try and re-execute the command.
										// Other areas affected by this problem are:
										// 1. The bind process can be affected if rowid computation fails.
										// Therefore, for updatable queries on Oracle (ONLY), regular cursors are the only ones that can be guaranteed to support
										// updating.
										if (concurrencyMode!=StatementConcurrency.SQL_CONCUR_READ_ONLY && OriginalSQL != null && rowIdAdded && !hasNoWait)
										{
											if (connection.dbmsType == DBMSType.DBMS_Oracle || connection.dbmsType == DBMSType.DBMS_Postgres || connection.dbmsType == DBMSType.DBMS_DB2)
											{
												if (connection.dbmsType == DBMSType.DBMS_Postgres && connection.stmtSavepointActive)
												{
													try
													{
														// `IDbTransaction` has no Rollback that takes a
														// savepoint name, so reflection calls the provider's
														// named overload. Any failure is ignored so the
														// retry still proceeds.
														connection.dbTransaction.GetType().InvokeMember("Rollback", BindingFlags.InvokeMethod, null, connection.dbTransaction, new object[] { "__mf__stmt__savepoint" });
													}
													catch   { }
												
												}

												// Read-only forward-only makes the next pass take
												// the reader path. Dropping the DataSet and
												// restoring `OriginalSQL` removes the row-id column.
												// The command text no longer has the savepoint
												// suffix added above.
												concurrencyMode = StatementConcurrency.SQL_CONCUR_READ_ONLY;
												scrollOptMode = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
												this.StatementDataSet = null;
												this.SQLText = OriginalSQL;
												this.cmd.CommandText = OriginalSQL;
												this.rowIdAdded = false;
												continue;
											}
										}
									}
									// The rethrown exception is caught by the final handler of
									// this method and passed to `errorHandler.ProcessException`.
									throw exec;
								}

							}

							// The position is reset again after the open, because filling the
							// DataSet may have taken a retry.
							CurrentRow = -1;
							rowsetStart = -1;

							try
							{
								if (StatementDataSet != null && StatementDataSet.Tables.Count > 0)
								{
									// One flag per materialized row. The positioned-delete path
									// sets a flag, and positioned operations on a flagged row are
									// rejected. Any exception here is swallowed, leaving the
									// previous array in place.
									rowDeleted = new bool[StatementDataSet.Tables[0].Rows.Count];
								}
							}
							catch
							{
							}
						}
						break;
					case StatementType.nonQuery:
					case StatementType.plsql:
						checkAndPrepare();
						// The atomic savepoint is set only when `xCallIterationCount` is below 2.
						// `rollbackOnStop` then points at this statement.
						if (isAtomic && IXLETEC.xCallIterationCount < 2)
						{
							connection.setNamedSavepoint("MF__ATOMIC__OPERATION", Connection.spType.Internal);
							IXLETEC.rollbackOnStop = this;
						}
						NumRows = cmd.ExecuteNonQuery();
						// Zero affected rows on an insert, update or delete is reported as SQLCODE
						// 100 / SQLSTATE 02000 before the count is stored.
						if (NumRows == 0 && isInsertUpdateDelete)
						{
							errorHandler.setSQLError(100, "02000");
						}
						errorHandler.SetNumRows(NumRows);
						canPurge = true;
						break;
					case StatementType.procedureCall:
						checkAndPrepare();

						if (isAtomic && IXLETEC.xCallIterationCount < 2)
						{
							connection.setNamedSavepoint("MF__ATOMIC__OPERATION", Connection.spType.Internal);
							IXLETEC.rollbackOnStop = this;
						}

						// Return value is being bound to a parameter in Caller. Therefore we can use ExecuteScalar safely.

						if (useSQLServerScalar)
						{
							// The SQL Server form adds the result parameter before executing and
							// then stores the scalar in it. The Oracle form below executes first
							// and inserts the parameter afterwards, so that command runs without
							// it.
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
						else if (!IXLETEC.nestedCLRDebug && IXLETEC.dialect == DIALECT.MAINFRAME)
						{
							// Any reader left open by this statement is closed before the
							// procedure runs again.
							if (DataReader != null && !DataReader.IsClosed)
							{
								DataReader.Close();
							}

							if (isSingleton)
							{
								// A singleton CALL permanently switches this statement to
								// `staticProcedureCursor`, and its first result set stays open in
								// `DataReader` for later fetches.
								statType = StatementType.staticProcedureCursor;
								DataReader = cmd.ExecuteReader(CommandBehavior.SingleResult);
								closed = false;
							}
							else
							{
								DataReader = cmd.ExecuteReader(CommandBehavior.Default);
								closed = false;
								resultSetMetadata = DataReader.GetSchemaTable();

								// A first result set whose first five columns carry these names is
								// read as result-set locators. Any other shape leaves the
								// statement not purgeable.
								if (resultSetMetadata != null && resultSetMetadata.Rows.Count >= 5
									&& resultSetMetadata.Rows[0][0].Equals("MF$RS$LOC$StatHandle")
									&& resultSetMetadata.Rows[1][0].Equals("MF$RS$LOC$CurHandle")
									&& resultSetMetadata.Rows[2][0].Equals("MF$RS$LOC$Holdable")
									&& resultSetMetadata.Rows[3][0].Equals("MF$RS$LOC$CursorType")
									&& resultSetMetadata.Rows[4][0].Equals("MF$RS$LOC$Concurrency"))
								{
									// We have to set the program name since the CallStatement class doesn't have access to it.
									caller = IXLETEC.currentProg;

									// Assign the sequence number to each locator.
									this.callSequenceNo = connection.callSequenceNo++;

									// Each row becomes one locator with a fresh global
									// `rslLookupKey`. Every locator from this call shares the
									// connection sequence number taken above, and the connection
									// counter is incremented once per call.
									while (DataReader.Read())
									{
										canPurge = false;

										if (locators == null)
										{
											locators = new System.Collections.Generic.List<ResultSetLocatorInfo>();
										}

										ResultSetLocatorInfo loc = new ResultSetLocatorInfo();

										loc.rslLookupKey = IXLETEC.nextRslKey++;

										// The statement handle of the parent statement (eg. the CALL statement).
										loc.statementHandle = DataReader.GetInt32(0);
										loc.cursorHandle = DataReader.GetInt32(1);
										loc.holdable = DataReader.GetBoolean(2);
										loc.cursorType = (StatementScrolloption)DataReader.GetInt16(3);
										loc.concurrency = (StatementConcurrency)DataReader.GetInt16(4);
										loc.consumed = false;

										locators.Add(loc);
									}

									// `NextResult` moves past the locator rows before
									// `RecordsAffected` is read and the reader is discarded.
									DataReader.NextResult();

									if (locators.Count > 0)
									{
										// Warning 466 / 0100C is raised only when at least one
										// locator was returned.
										errorHandler.setSQLError(466, "0100C", "IDS_SQL_MSG_GOT_LOCATORS");
									}
								}
								else
								{
									canPurge = false;
								}

								NumRows = DataReader.RecordsAffected;
								DataReader.Close();
								DataReader.Dispose();
								DataReader = null;
							}
						}
						else
						{
							if (DataReader != null)
							{
								if (!DataReader.IsClosed)
								{
									DataReader.Close();
								}
								DataReader = null;
							}

							// Outside the mainframe dialect, a singleton CALL fetches its first
							// row immediately unless `usedbrm` is ACCESS. No row gives SQLCODE 100
							// and leaves `closed` unchanged.
							if (isSingleton)
							{
								statType = StatementType.staticProcedureCursor;
								NumRows = 0;
								DataReader = cmd.ExecuteReader(CommandBehavior.SingleResult);
								if (IXLETEC.usedbrm == USEDBRM.ACCESS)
								{
									closed = false; // ActiveRecord execution.
								}
								else
								{
									if (DataReader.Read())
									{
										closed = false;
									}
									else
									{
										errorHandler.setSQLError(100, "02000");
									}
								}
							}
							else
							{
								if (isAtomic && IXLETEC.xCallIterationCount < 2)
								{
									connection.setNamedSavepoint("MF__ATOMIC__OPERATION", Connection.spType.Internal);
									IXLETEC.rollbackOnStop = this;
								}

								NumRows = cmd.ExecuteNonQuery();
								canPurge = true;
							}
						}
						// Every branch of the procedure call sets `NumRows` before this, and the
						// scalar forms and the non-mainframe singleton report 0.
						errorHandler.SetNumRows(NumRows);
						break;
					case StatementType.positionedUpdate:
						DataTable dsr = null;
                        // The DataSet checks are skipped only for optimized Oracle/DB2 cursors
                        // that are reading from a DataReader. In that case `dsr` stays null and
                        // the row id comes from the related reader further down.
                        if (IXLETEC.optimizeAdoCursors == 0
                            || ((connection.dbmsType != DBMSType.DBMS_Oracle &&
                            connection.dbmsType != DBMSType.DBMS_DB2)
                            || relatedStatement.StatementDataSet != null))
                        {
							if (relatedStatement.StatementDataSet == null
								|| relatedStatement.StatementDataSet.Tables == null
								|| relatedStatement.StatementDataSet.Tables.Count == 0)
							{
								errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
								return;
							}

							dsr = relatedStatement.StatementDataSet.Tables[0];

							// `CurrentRow` must index an existing row of the related cursor's
							// first table; -1 (not yet fetched) or past the end gives 24000.
							if (relatedStatement.CurrentRow < 0
								|| relatedStatement.CurrentRow >= dsr.Rows.Count)
							{
								errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
								return;
							}
							try
							{
								// Indexing failures here are swallowed, so an unexpectedly short
								// `rowDeleted` array does not block the update.
								if (relatedStatement.rowDeleted != null
									&& relatedStatement.rowDeleted[relatedStatement.CurrentRow])
								{
									// Scrolled to a deleted row!
									errorHandler.setSQLError(-19508, "24000", "IDS_SQL_MSG_E508");
									return;
								}
							}
							catch (Exception)
							{ }
						}

						// A SQL Server server cursor gets its name set once per open, tracked by
						// `cursorNameSetAtServer`. An allocated cursor has the name sent on every
						// positioned update.
						if (relatedStatement.isServerSideCursor
							&& connection.dbmsType == DBMSType.DBMS_MSSqlServer)
						{
							IDbDataParameter param;
							if (!relatedStatement.cursorNameSetAtServer 
								|| relatedStatement.statType == StatementType.allocatedCursor)
							{
								// Enable positioned update before fetching anything.
								aux_cmd.CommandText = "sp_cursoroption ";
								aux_cmd.CommandType = CommandType.StoredProcedure;
								aux_cmd.Transaction = connection.dbTransaction;

								aux_cmd.Parameters.Clear();
				
								param = aux_cmd.CreateParameter();
								param.DbType = DbType.Int32;
								param.Direction = ParameterDirection.Input;
								param.Value = relatedStatement.cursorHandle;
								aux_cmd.Parameters.Add(param);

								param = aux_cmd.CreateParameter();
								param.DbType = DbType.Int32;
								param.Direction = ParameterDirection.Input;
								param.Value = 2; //Allow positioned update.
								aux_cmd.Parameters.Add(param);

								param = aux_cmd.CreateParameter();
								param.DbType = DbType.String;
								param.Direction = ParameterDirection.Input;
								param.Value = relatedStatement.cursorNameAtServer;
								aux_cmd.Parameters.Add(param);
				
								try
								{
									aux_cmd.ExecuteNonQuery();
									relatedStatement.cursorNameSetAtServer = true;
								}
								catch (Exception exc)
								{
									IXLETEC.errorHandler.ProcessException(exc, this);
									return;
								}
							}

			                // The cursor is positioned on `CurrentRow` + 1, so the 0-based DataSet
			                // row 0 becomes server position 1. The update itself then runs once in
			                // the shared code below. A positioning failure leaves the switch
			                // without updating.
			                if (dsr.Rows.Count > 0)
			                {
								if (!IXLETEC.isRowsetCursor)
								{
									// Fetch the cursor to the current row.
									aux_cmd.CommandText = "sp_cursor";
									aux_cmd.CommandType = CommandType.StoredProcedure;
									aux_cmd.Transaction = connection.dbTransaction;

									aux_cmd.Parameters.Clear();
				
									param = aux_cmd.CreateParameter();
									param.DbType = DbType.Int32;
									param.Direction = ParameterDirection.Input;
									param.Value = relatedStatement.cursorHandle;
									aux_cmd.Parameters.Add(param);

									param = aux_cmd.CreateParameter();
									param.DbType = DbType.Int32;
									param.Direction = ParameterDirection.Input;
									param.Value = 32; // Set position
									aux_cmd.Parameters.Add(param);

									param = aux_cmd.CreateParameter();
									param.DbType = DbType.Int32;
									param.Direction = ParameterDirection.Input;
									param.Value = relatedStatement.CurrentRow + 1;
									aux_cmd.Parameters.Add(param);
				
									try
									{
										aux_cmd.ExecuteNonQuery();
									}
									catch (Exception exc)
									{
										IXLETEC.errorHandler.ProcessException(exc, this);
										break;
									}
								}
								else
								{
								   // For rowset cursors, the update is run once per position. With
								   // `nthRowInRowset` 0 and `CurrentRow` 2, positions 1, 2 and 3
								   // are each set and updated. With `nthRowInRowset` 4, only
								   // position 4 is updated. `NumRows` keeps the last count.
								   int refreshrow = 1;
								   int maxrefreshrow = relatedStatement.CurrentRow + 1;
								   if (nthRowInRowset > 0)
								   {
								      refreshrow = nthRowInRowset;
									  maxrefreshrow = nthRowInRowset;
								   }            
								   for (int i = refreshrow; i < maxrefreshrow + 1; i++)
									{
										aux_cmd.CommandText = "sp_cursor";
										aux_cmd.CommandType = CommandType.StoredProcedure;
										aux_cmd.Transaction = connection.dbTransaction;

										aux_cmd.Parameters.Clear();
				
										param = aux_cmd.CreateParameter();
										param.DbType = DbType.Int32;
										param.Direction = ParameterDirection.Input;
										param.Value = relatedStatement.cursorHandle;
										aux_cmd.Parameters.Add(param);

										param = aux_cmd.CreateParameter();
										param.DbType = DbType.Int32;
										param.Direction = ParameterDirection.Input;
										param.Value = 32; // Set position
										aux_cmd.Parameters.Add(param);

										param = aux_cmd.CreateParameter();
										param.DbType = DbType.Int32;
										param.Direction = ParameterDirection.Input;
										param.Value = i;
										aux_cmd.Parameters.Add(param);
				
										try
										{
											aux_cmd.ExecuteNonQuery();
											checkAndPrepare();
										
										    NumRows = cmd.ExecuteNonQuery();
											if (NumRows < 0)
											{
												NumRows = 0;
											}
											if (NumRows == 0)
											{
												errorHandler.setSQLError(-100, "01001"); // No rows affected.
											}
										}
										catch (Exception exc)
										{
											IXLETEC.errorHandler.ProcessException(exc, this);
											break;
										}
									}
									errorHandler.SetNumRows(NumRows);
									canPurge = true;
									// This leaves the switch, so rowset updates skip the delete
									// marking and the shared execution below.
									break;
								}
				            }
						}
						else if (connection.dbmsType == DBMSType.DBMS_Oracle 
                            || connection.dbmsType == DBMSType.DBMS_Postgres
                            || connection.dbmsType == DBMSType.DBMS_DB2)
						{
							IDbDataParameter param;
							// The row-id parameter is appended once and then reused as the last
							// parameter. PostgreSQL names it ":rowid" with size 39; Oracle and DB2
							// use ":0".
							if (!rowIdBound)
							{
								param = cmd.CreateParameter();
								param.Direction = ParameterDirection.Input;
								param.DbType = DbType.AnsiStringFixedLength;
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
								// Assuming the parameter order is not changed when preparing for input parameters.
								param = (IDbDataParameter)cmd.Parameters[cmd.Parameters.Count - 1];
							}

                            if (IXLETEC.optimizeAdoCursors != 0
                                && (connection.dbmsType == DBMSType.DBMS_Oracle
                                || connection.dbmsType == DBMSType.DBMS_DB2)
                                && relatedStatement.StatementDataSet == null)
                            {
                                try
                                {
                                    // The optimized reader path takes the row id from the reader's
                                    // last field. If the reader has no current row, the update is
                                    // reported as 24000 and skipped.
                                    param.Value = relatedStatement.DataReader.GetValue(relatedStatement.DataReader.FieldCount - 1);
                                }
                                catch (Exception)
                                {
                                    errorHandler.setSQLError(-16931, "24000", "IDS_SQL_MSG_NO_CURRENT_ROW");
                                    break;
                                }
                            }
                            else
                            {
								// The row id is taken from the last column of the related cursor's
								// current DataSet row.
								param.Value = dsr.Rows[relatedStatement.CurrentRow][dsr.Columns.Count - 1];
                            }
						}
						else
						{
							/*
							 * The problem here, is that we cannot just bind i/p parameter values.
							 * Each no. CAN occur an EVEN no. of times, as this is how
							 * we compare nulls.
							 * 
							 * This code fragement relies on the assumption that the statement is 
							 * prepared before being executed as is the norm in ADO.NET.
							 */
							int idx = paramCount;
							// Bound values start at `paramCount`, after the host parameters.
							// Without a primary key every column is bound, and nullable columns
							// are bound twice. Example: column A NOT NULL and column B nullable
							// fill three parameters: A, B, B. With a key, only the key columns are
							// bound.
							if (dsr.PrimaryKey.Length == 0)
							{
								foreach (DataColumn col in dsr.Columns)
								{
									if (col.AllowDBNull)
									{
										((DbParameter)cmd.Parameters[idx++]).Value = dsr.Rows[relatedStatement.CurrentRow][col.Ordinal];
										((DbParameter)cmd.Parameters[idx++]).Value = dsr.Rows[relatedStatement.CurrentRow][col.Ordinal];
									}
									else
									{
										((DbParameter)cmd.Parameters[idx++]).Value = dsr.Rows[relatedStatement.CurrentRow][col.Ordinal];
									}
								}
							}
							else
							{
								foreach (DataColumn col in dsr.PrimaryKey)
								{
									((DbParameter)cmd.Parameters[idx++]).Value = dsr.Rows[relatedStatement.CurrentRow][col.Ordinal];
								}
							}
						}

						// Marking the row deleted makes later positioned operations on it fail
						// with -19508.
						if (isDelete)
						{
							if (relatedStatement.rowDeleted != null)
							{
								relatedStatement.rowDeleted[relatedStatement.CurrentRow] = true;
							}
						}

                        // SqlClient commands are executed without `checkAndPrepare`.
                        if (!isSqlClient)
                        {
						    checkAndPrepare();
                        }

                        // On PostgreSQL, a single-column result replaces the row id in the current
                        // DataSet row and counts as one updated row. No result counts as zero
                        // rows.
                        if (connection.dbmsType == DBMSType.DBMS_Postgres)
                        {
                            NumRows = 0;

                            DataReader = cmd.ExecuteReader();
                            if (DataReader.FieldCount == 1 && DataReader.Read())
                            {
                                dsr.Rows[relatedStatement.CurrentRow][dsr.Columns.Count - 1] = DataReader.GetString(0);
                                NumRows = 1;
                            }
                            DataReader.Close();
                        }
                        else
                        {
                            NumRows = cmd.ExecuteNonQuery();
                        }
                        // A negative count is treated as 0. Zero rows, or more than one row
                        // outside a rowset cursor, sets -100 / 01001 while still storing the
                        // count.
                        if (NumRows < 0)
						{
							NumRows = 0;
						}

						if (NumRows == 0)
						{
							errorHandler.setSQLError(-100, "01001"); // No rows affected.
						}
						else if (NumRows != 1 && !IXLETEC.isRowsetCursor)
						{
							errorHandler.setSQLError(-100, "01001");
						}
						errorHandler.SetNumRows(NumRows);
						canPurge = true;
						break;
					case StatementType.dynamicSQL:
						// Dynamic SQL runs like `nonQuery` but never sets the atomic savepoint.
						checkAndPrepare();
						NumRows = cmd.ExecuteNonQuery();
						if (NumRows == 0 && isInsertUpdateDelete)
						{
							errorHandler.setSQLError(100, "02000");
						}
						errorHandler.SetNumRows(NumRows);
						canPurge = true;
						break;
				}
			}
			catch (System.InvalidCastException)
			{
				// A cast failure while binding or reading host variables is reported as SQLSTATE
				// 22005 instead of going through `ProcessException`.
				errorHandler.setSQLError(-1, "22005", "IDS_SQL_MSG_HVAR_NOT_DEC");
			}
			catch (System.Exception exec)
			{
				errorHandler.ProcessException(exec, this);
			}
		} // execute()

		/// <summary>
		/// Moves this statement's SQL Server cursor by `delta` rows through `sp_cursorfetch`,
		/// asking for one row, and reports any failure through `errorHandler`. The connection owner
		/// is released first, as in `Execute`.
		/// </summary>
		private void setServerCursorPosition(int delta)
		{
			// Releasing smart connections because of deadlock problems.
			if (connection.connectionOwner != null)
			{
				if (IXLETEC.smartCursors || 
                    connection.dbmsType == DBMSType.DBMS_Postgres)
				{
					connection.connectionOwner.ReleaseConnection(this);
				}
			}

			aux_cmd.CommandText = "sp_cursorfetch";
			aux_cmd.CommandType = CommandType.StoredProcedure;

			aux_cmd.Parameters.Clear();
				
			IDbDataParameter param;
			param = aux_cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.ReturnValue;
			param.Value = cursorHandle;
			aux_cmd.Parameters.Add(param);

			param = aux_cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = cursorHandle;
			aux_cmd.Parameters.Add(param);

			param = aux_cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = 32; // Relative
			aux_cmd.Parameters.Add(param);

			param = aux_cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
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
				// The returned rows are discarded by closing the reader at once; only the cursor's
				// new server position is used.
				aux_cmd.ExecuteReader().Close();
			}
			catch (Exception exec)
			{
				errorHandler.ProcessException(exec, this);
			}
		}
	}
}
