/*
 * Dispatches one embedded-SQL request, chosen by the numeric call_type, against the current
 * connection, and reports every outcome through errorHandler rather than by throwing. Before the
 * dispatch switch it does several things in order: it counts the call, runs any pending GTT
 * cleanup, resets or keeps the diagnostics, and may bind a connection supplied through reflection.
 * It then sends codes of 1000 and above to adoxcall and, under mainframe DBRM mode, may rewrite
 * the SQL into a `{call schema.[member token$section]}` procedure call. Statements are cached per
 * connection under the key (currentProg, currentObject, usSection), which most branches find,
 * create, execute, close or remove. Some calls only leave state for a later call: atDBFlag,
 * pendingCursorOptions, the FOR-clause count and the sqld correction, arrayCount, statementForData
 * and closeOnStop.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Text;

namespace WeldeTix
{
	public partial class WeldeTix
	{

		/// <summary>
		/// call_type selects the operation. usSection keys the statement cache and becomes the
		/// numeric suffix of generated procedure names. The two ids index SQLDAs, and many branches
		/// treat id 0 as "no descriptor". The method returns nothing; callers read the result from
		/// errorHandler and SQLCode.
		/// </summary>
		public	void sqlxcall(short call_type, short usSection,
				short input_sqlda_id, short output_sqlda_id)
		{
			// The stamp goes up on every call, including calls that abortStatement then skips. A
			// temp table stores the stamp current at its creation.
			if (currentConnection != null)
				currentConnection.stamp++;


			// When abortStatement is set, the whole call is skipped after the stamp increment, and
			// diagnostics and statements stay untouched.
			if (abortStatement)
				return;

			// Cleanup flagged by an earlier call runs once, before any other work, and the flag is
			// then cleared so the next call does not repeat it.
			if (currentConnection != null && currentConnection.needGttCleanup)
			{
				doGttRollbackActions();
				currentConnection.needGttCleanup = false;
			}
			// Diagnostics are wiped only when the flag asks for it and this call is not GET
			// DIAGNOSTICS. In every other case the current SQL code is pushed instead, so GET
			// DIAGNOSTICS can still see the earlier statement's state.
			if (call_type != SQLA_GET_DIAGNOSTICS && checkAndClearDiagnostics)
			{
				diagRowCount = 0;
				ErrorHandler.diagnostics.Clear();
				ErrorHandler.Reset();
			}
			else
				errorHandler.PushSqlCode();

			// Clearing the flag means only the first call after it was set wipes diagnostics.
			checkAndClearDiagnostics = false;

			string text = getSQLText();

			// Only some call types add to the count: the two codes from SQLA_CURSORID, the three
			// from SQLA_TYPE_FORUSEDONNEXT and SQLA_FORUSEDONNEXT_DB2 do not. For example,
			// call_type SQLA_CURSORID + 1 leaves xCallIterationCount unchanged. The procob branch
			// of the execution cases reads this count.
			if ((call_type < SQLA_CURSORID || call_type > SQLA_CURSORID + 1) &&
			(call_type < SQLA_TYPE_FORUSEDONNEXT || call_type > SQLA_TYPE_FORUSEDONNEXT + 2) &&
			call_type != SQLA_FORUSEDONNEXT_DB2)
			{
				xCallIterationCount++;
			}

			Statement statement;
			// Both descriptors are looked up before dispatch; an entry can be null, which the
			// rewrite below checks for.
			SQLDA input_sqlda = SQLDAs[input_sqlda_id];
			SQLDA output_sqlda = SQLDAs[output_sqlda_id];

			/* Set the default database name for a new program		*/
			String dbname;

			/* create a connection object if this is a program connecting to CICS */
			if (UsingES && currentConnection == null)
			{
				// With UsingES set and no current connection, the database connection is requested
				// from CICSXInstance through a reflective GetConnection call. The transaction
				// stays null, so BindConnection gets no existing transaction.
				System.Data.Common.DbConnection dbconnection = null;
				System.Data.Common.DbTransaction dbtransaction = null;
				dbname = null;

				// Without the loaded assembly no connection can be requested, so -19709 is set and
				// the call ends.
				if (CICSXAssembly == null)
				{
					errorHandler.setSQLError(-19709, "IM001", "IDS_SQL_MSG_E709");
					return;
				}

				// When esGetUserSqlConnectionRtn is null the request is skipped, dbconnection
				// stays null and the check below reports -19708. An exception from the invoke
				// gives the same -19708, with ES_RegionName formatted into the message.
				if (esGetUserSqlConnectionRtn != null)
				{
					try
					{
						object[] args = new object[] { esGetUserSqlConnectionRtn };
						Object o = CICSXType.InvokeMember("GetConnection",
								System.Reflection.BindingFlags.InvokeMethod,
								null, CICSXInstance, args);
						if (o != null)
						{
							dbconnection = (System.Data.Common.DbConnection)o;
						}
					}
					catch (Exception)
					{
						String msg = "";
						msg = string.Format(errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E708"), ES_RegionName);
						errorHandler.setSQLError(-19708, "IM001", msg);
						return;
					}
				}

				/* See if we connected a SQL DBMS */
				if (dbconnection == null)
				{
					String msg = "";
					msg = string.Format(errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E708"), ES_RegionName);
					errorHandler.setSQLError(-19708, "IM001", msg);
					return;
				}

				// The logical database name is the second entry of ES_Properties. The character
				// comparison upper-cases it when esqlversion is '3' or later.
				dbname = (String)ES_Properties[1];

				if (esqlversion >= '3')
					dbname = dbname.ToUpper();

				// The bound connection becomes current and is registered under dbname only if it
				// is non-null and no negative SQL code was set while binding.
				Connection con = Connection.BindConnection(dbname,
					 dbconnection,
					 dbtransaction, autocommit, System.Data.IsolationLevel.Unspecified,
					 true,
					 this);

				/* Add this connection to the array of established connections  */
				/* and make it the current connection					*/
				if (con != null && this.errorHandler.SQLCode >= 0)
				{
					connections.Add(dbname, con);
					currentConnection = con;
					currentConName = dbname;
				}
				// Under mainframe DBRM mode the first value found wins, in this order: package
				// path, then packageset, then application plan. For each one a non-empty ES_
				// property is used first, then its environment variable. If all three are absent,
				// nothing is set.
				if (usedbrm == USEDBRM.MAINFRAME && UsingES)
				{
					if (ES_PackagePath != "")
						dbname = ES_PackagePath;
					else
						dbname = System.Environment.GetEnvironmentVariable("ES_DB_PACKAGE_PATH");

					if (dbname != null)
						setCurrentPackagePath(con, dbname);
					else
					{
						if (ES_PackageSet != "")
							dbname = ES_PackageSet;
						else
							dbname = System.Environment.GetEnvironmentVariable("ES_DB_PACKAGESET");

						if (dbname != null)
							setCurrentPackageset(con, dbname);
						else
						{
							if (ES_ApplicationPlan != "")
								dbname = ES_ApplicationPlan;
							else
								dbname = System.Environment.GetEnvironmentVariable("ES_DB_APPLICATION_PLAN");

							if (dbname != null)
								setApplicationPlan(con, dbname);
						}
					}
				}

			}
			else
			{
				/* else just restore to the current connection from the array	*/
				if (currentConnection == null && connections.Count > 0 &&
					currentConName != null && currentConName.Length > 0)
				{
					// Outside the ES-binding path, a lost current connection is restored from the
					// registry by currentConName, if that name is non-empty and connections exist.
					currentConnection = connections[currentConName];
				}
			}

			/* Save the last section & last call we were called with	*/
			/* This is used by the INFORMIX LOCATION clause		*/
			lastSection = usSection;
			// lastCall can be overwritten below when the SQL is rewritten into a procedure call,
			// so later branches see the original intent.
			lastCall = call_type;

			// Codes of 1000 and above are handled entirely by adoxcall. Diagnostics reset and
			// connection selection above have already happened for them.
			if (call_type >= 1000)
			{
				adoxcall(call_type, usSection, input_sqlda_id, output_sqlda_id);
				return;
			}

			/* do the AT DB stuff that we'd normally do in sqlca(SQLA_DB, ...)	*/
			if (atDBFlag)
			{
				// atDBFlag was set by a preceding SQLA_DB call. It is consumed here so that doAt
				// rewrites only the very next statement.
				atDBFlag = false;
				text = doAt(text);
			}

			short rc;
			// Mainframe DBRM handling needs a current connection. It records the SQL text on the
			// connection, resolves the DBRM member when pidPlanName no longer matches it, and may
			// replace the SQL with a generated procedure call.
			if (currentConnection != null && usedbrm == USEDBRM.MAINFRAME)
			{
				currentConnection.SQLText = text;

				// The bindMode picks the lookup: the plan lookup for USEPLAN, the path lookup for
				// USEPATH, and setConnMemberAndToken for any other mode.
				if (string.Compare(pidPlanName, currentConnection.member) != 0)
				{
					switch (currentConnection.bindMode)
					{
						case BINDMODE.USEPLAN:
							FindDBRM(currentConnection, currentConnection.planLookup);
							break;
						case BINDMODE.USEPATH:
							FindDBRM(currentConnection, currentConnection.pathLookup);
							break;
						default:
							setConnMemberAndToken(currentConnection);
							break;
					}

				}
				// In USEPACKAGESET mode the trimmed schema is appended to currentProg, so the
				// statement lookups below use the extended program name.
				if (currentConnection.szSchema != null)
				{
					if (currentConnection.bindMode == BINDMODE.USEPACKAGESET)
						currentProg = currentProg + currentConnection.szSchema.TrimEnd();
				}

				// rc stays 0 for call types that do not consult the plan.
				rc = 0;

				/* Check if we need to swap to T-SQL for this program */
				switch (call_type)
				{
					case SQLA_PREPARE:      /* PREPARE to remote DBMS */
							// For PREPARE, CheckPlan only has to succeed; a negative rc reports
							// -19808 and drops any pending cursor options.
							rc = CheckPlan(currentConnection);
							if (rc < 0)
							{
								/* Error table creation failed */
								errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
								pendingCursorOptions = null;
								return;
							}
							break;

				/* Now convert the SQL to call statements */
				case SQLA_EXEC:
				case SQLA_OPEN_CURSOR:
				case SQLA_EXECIMMD:
				case SQLA_CURRENT:
				case SQLA_INSERT_NON_ATOMIC:
				case SQLA_EXECSP2:      /* call remote stored procedure   */
				case SQLA_TYPE_SET_HOSTVAR_SQLID:
						// For these execution types, rc == 1 makes the SQL be replaced by a call
						// to the bound procedure. Example: schema "S", member "M", token "T",
						// usSection 5 and an input descriptor with sqld 2 give "{call S.[MT$5]
						// (?,?)}", with any pending cursor options put in front.
						rc = CheckPlan(currentConnection);
						if (rc < 0)
						{
							/* Error table creation failed */
							errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
							pendingCursorOptions = null;
							return;
						}
						/* Stored proc is already in T-SQL */
						if (rc == 1)
						{
							//Convert the DYNAMIC SQL into a CALL statement
							StringBuilder sb = new StringBuilder();
							// All three name parts are needed to build the procedure name; if any
							// is missing the call fails with the same -19808 as a failed plan
							// check.
							if (currentConnection.szSchema == null ||
								 currentConnection.szMember == null ||
								 currentConnection.conToken == null)
							{
								errorHandler.setSQLError(-19808, "IM001", "IDS_SQL_MSG_E808");
								pendingCursorOptions = null;
								return;
							}

							if (pendingCursorOptions != null)
								sb.Append(pendingCursorOptions);

							sb.Append("{call ");
							sb.Append(currentConnection.szSchema.TrimEnd());
							sb.Append(".[");
							sb.Append(currentConnection.szMember.TrimEnd());
							sb.Append(currentConnection.conToken.TrimEnd());
							sb.Append("$");
							sb.Append(usSection.ToString());
							sb.Append("]");
							// Each input host variable gets one marker. SQLA_CURRENT adds one more
							// marker, with a comma only when input_sqlda_id is positive. With no
							// input descriptor, SQLA_CURRENT gets a bare "?" after the closing
							// bracket.
							if (SQLDAs[input_sqlda_id] != null)
							{
								sb.Append(" (");
								for (int x = 0; x < SQLDAs[input_sqlda_id].sqld; x++)
								{
									if (x > 0)
										sb.Append(",");
									sb.Append("?");
								}
								if (call_type == SQLA_CURRENT)
								{
									// get success flag if declared
									if (input_sqlda_id > 0)
										sb.Append(",?");
									else
										sb.Append("?");
								}
								sb.Append(")");
							}
							else
								if (call_type == SQLA_CURRENT)
								sb.Append("?");
							sb.Append("}");
							text = sb.ToString();
							// This flag later lets the SQLA_CALL branch treat a rewritten
							// mainframe call that has output as a singleton.
							sqlStatementReplaced = true;

							// OPEN_CURSOR, EXECSP2 and INSERT_NON_ATOMIC keep their call type. The
							// others are dispatched as SQLA_EXECSP, and lastCall keeps
							// SET_HOSTVAR_SQLID or CURRENT so later code that tests lastCall can
							// tell them apart.
							switch (call_type)
							{
								case SQLA_OPEN_CURSOR:
									break;
								case SQLA_EXECSP2:
									break;
								default:
									if (call_type != SQLA_INSERT_NON_ATOMIC)
									{
										if (call_type == SQLA_TYPE_SET_HOSTVAR_SQLID)
											lastCall = SQLA_TYPE_SET_HOSTVAR_SQLID;
										else if (call_type == SQLA_CURRENT)
											lastCall = SQLA_CURRENT;
										else
											lastCall = SQLA_EXECSP;

										call_type = SQLA_EXECSP;
									}
									break;
							}
							// Pending cursor options are used up only when a rewrite happens, so a
							// SCROLL request carries over to the next rewritten call.
							pendingCursorOptions = null;
						}
						break;
				}
			}

			try
			{
				// firstTime records whether this section had no cached statement before the call.
				// Later branches use it to remove a statement that failed on its first use. A
				// failing lookup counts as not first time.
				if (currentConnection != null)
				{

					statement = currentConnection.FindStatement(currentProg, currentObject,
								usSection);

					if (statement != null)
						firstTime = false;
					else
						firstTime = true;
				}
				else
					firstTime = false;
			}
			catch (System.Exception)
			{
				firstTime = false;
			}

			switch (call_type)
			{
				case SQLA_DB:
					// SQLA_DB does no work itself; the flag makes the next call apply doAt to its
					// text.
					atDBFlag = true;
					break;

				case SQLA_SET_MODE_ACC:
				case SQLA_SET_TERMINAL:
				case SQLA_SQLDA_TO_DESC_ID:
				case SQLA_SET_DEFERRED_PREPARE:
				case SQLA_GET_ERROR_RUNTIME:
				case SQLA_FETCH_FOR_COBOLTYPE:
				case SQLA_RESET_CONNECTION:
				case SQLA_TYPE_OPEN_CONNECT:
				case SQLA_TYPE_DESCRIBE_OUTPUT:
				case SQLA_TYPE_DESC_RELEASE:
				case SQLA_TYPE_DESC_ASSIGN:
					// These call types are not supported, and each reports -20000 IDS_ODBC_NOTIMP.
					this.errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;

				case SQLA_TYPE_FOR:
					// SQLA_TYPE_FOR records the not-implemented message with SQL code 0, so it is
					// not reported as an error.
					errorHandler.setSQLError(0, "IM001", "IDS_ODBC_NOTIMP");
					break;

				case SQLA_IMPLICIT_SET_SEC_OPTION:
					/* Parse the SQL Statement	*/
					if (input_sqlda_id != 0)
					{
						// Host-variable values are substituted into the text before doSetOption
						// parses it; with input_sqlda_id 0 the text is parsed as given.
						text = replaceParams(text, input_sqlda_id);
					}
					doSetOption(text);
					break;

				case SQLA_SET_CLOSEESQL_TRUNCATE:
					/* Parse the SQL Statement	*/
					if (input_sqlda_id != 0)
					{
						// The same substitution runs before doSetDirective.
						text = replaceParams(text, input_sqlda_id);
					}
					doSetDirective(text);

					break;

				case SQLA_GET_DIAGNOSTICS:
					if (input_sqlda_id != 0)
					{
						// The same substitution runs before doGetDiagnostics, which reads what the
						// diagnostics handling at the start of the call kept.
						text = replaceParams(text, input_sqlda_id);
					}
					doGetDiagnostics(text);

					break;

				case SQLA_CLOSE_CURSOR:
				case SQLA_SQLVS_CLOSECUR:
					// Closing a cursor that was never opened, or is already closed, reports -19519
					// with SQLSTATE 24000.
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
				
					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					if (statement == null)
					{
						errorHandler.setSQLError(-19519, "24000", "IDS_SQL_MSG_E519");
						break;
					}
					else if (statement.closed)
					{
						errorHandler.setSQLError(-19519, "24000", "IDS_SQL_MSG_E519");
						break;
					}

					// After the close, the cache entry is dropped if the statement was new and the
					// close failed, or if it is an allocated cursor. An allocated cursor therefore
					// never outlives its close.
					statement.Close((call_type == SQLA_CLOSE_WITH_RETURN) ? true : false);
					if (SQLCode < 0 && firstTime ||
						  statement.statType == StatementType.allocatedCursor)
					{
						currentConnection.RemoveStatement(currentProg, currentObject,
						usSection);

					}
					break;

				case SQLA_ROLLBACK:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// A rollback on an ES connection in a REGION_TYPE.CICS region is refused with
					// -19984.
					if (currentConnection != null && currentConnection.isEsConnection &&
						  ES_RegionType == REGION_TYPE.CICS)
					{
						this.errorHandler.setSQLError(-19984, "IM001", "IDS_SQL_MSG_E984");
						break;
					}

					// After the rollback, the GTT rollback actions run and the method returns
					// directly.
					doRollback(text);
					if (currentConnection != null)
					{
						doGttRollbackActions();
						return;
					}

					break;

				case SQLA_SAVEPOINTUNIQUE:
				case SQLA_SAVEPOINT:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					// The same savepoint text is registered as unique or non-unique depending on
					// the call type.
					if (call_type == SQLA_SAVEPOINTUNIQUE)
						currentConnection.setNamedSavepoint(text, Connection.spType.Unique);
					else
						currentConnection.setNamedSavepoint(text, Connection.spType.NonUnique);
					break;

				case SQLA_RELEASE_SAVEPOINT:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					// This case rolls back to the named savepoint. Trailing spaces and newlines
					// are trimmed first so the name matches the one that was registered.
					text = text.TrimEnd(new char[] { ' ', '\n' });
					currentConnection.rollbackToNamedSavepoint(text);
					break;

				case SQLA_RELEASE_SAVEPOINT2:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					// SQLA_RELEASE_SAVEPOINT2 passes the untrimmed text to releaseSavepoint.
					currentConnection.releaseSavepoint(text);
					break;

				case SQLA_CONNECT:
					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, input_sqlda_id);
					}
					// A connection that opens becomes current and takes the instance's
					// init_setting. On null the previous current connection stays in place.
					Connection con = CreateConnection(text);
					if (con != null)
					{
						currentConnection = con;
						currentConnection.init_setting = init_setting;
						break;
					}
					break;

				case SQLA_DISCONNECT:
					// Unlike most cases, the substitution here runs even when input_sqlda_id is 0.
					text = replaceParams(text, input_sqlda_id);
					doDisconnect(text);
					break;

				case SQLA_SET_TRANSACTION:
					doBeginTransaction(text);
					break;

				case SQLA_SET_AUTOCOMMIT:
					doAutoCommit(text);
					break;

				case SQLA_SET_TRANSACTION_ISOLATION:
					doSetIsolation(text);
					break;

				case SQLA_CALL:
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// After a rewritten SET HOSTVAR SQLID, when an SQLID is set, no procedure
					// runs. The SQLID is written as a new first parameter of the output
					// descriptor, which is marked as filled from the descriptor.
					if((lastCall == SQLA_TYPE_SET_HOSTVAR_SQLID) && currentConnection.currentSqlId.Length != 0)
					{
						string cursid = null;

						cursid = currentConnection.currentSqlId;

						if (output_sqlda_id > 0)
						{
							if (cursid == null)
								cursid = " ";

							SQLDA driverSqlda = SQLDAs[output_sqlda_id];

							SQLParam inParam = new SQLParam();
							inParam.sqldata = cursid;
							driverSqlda.SQLParams[0] = inParam;
							driverSqlda.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;

						}
						break;
					}

					// When the input descriptor has parameters, the first one's data is kept as
					// the prospective procedure name.
					if (input_sqlda_id != 0 && SQLDAs[input_sqlda_id].sqln > 0)
					{

						prospectiveProcname = SQLDAs[input_sqlda_id].SQLParams[0].sqldata;
					}
					else
						prospectiveProcname = null;
				 
					// A cached procedure statement is reused unless procNameParam is non-negative;
					// in that case its locators are cleared and it is rebuilt from the current
					// text.
					statement = currentConnection.FindStatement(currentProg, currentObject, usSection);
					if (statement == null)
					{
						statement = currentConnection.CreateStatement(StatementType.procedureCall, text,
							currentProg, currentObject,
							usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
					}
					else if (statement.procNameParam >= 0)
					{
						statement.locators.Clear();
						currentConnection.RemoveStatement(currentProg, currentObject, usSection);
						statement = currentConnection.CreateStatement(StatementType.procedureCall, text,
							currentProg, currentObject,
							usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
					}

					// CreateStatement can return null, and the branch then ends with whatever
					// error the creation recorded.
					if (statement == null)
					{
						break;
					}

					// A cached statement without a command object is replaced by a fresh one
					// before binding.
					if (statement.cmd == null)
					{
						currentConnection.RemoveStatement(currentProg, currentObject,
								usSection);
						statement = currentConnection.CreateStatement(StatementType.procedureCall, text,
							currentProg, currentObject,
							usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
					}

					statement.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix);
					// Execution goes ahead only if binding left no negative SQL code.
					if (SQLCode >= 0)
					{
						if (dialect == DIALECT.MAINFRAME)
						{
							// Under the mainframe dialect, a rewritten procedure call that has an
							// output descriptor but no cursor name is marked singleton, so one row
							// is fetched after execution.
							if (sqlStatementReplaced && output_sqlda_id > 0 && statement.statType == StatementType.procedureCall
								&& statement.cursorName == null)
							{
								statement.isSingleton = true;
							}
						}

						// Under SQLCLR the session is pushed before Execute and popped after it,
						// so the executed code can find this instance.
						if (runningInSqlClr)
							GetRts.PushSession (this);
						statement.Execute(StatementConcurrency.SQL_CONCUR_READ_ONLY, StatementScrolloption.SQL_CURSOR_FORWARD_ONLY);
						if (runningInSqlClr)
							GetRts.PopSession (this);

						// Connection diagnostics are printed only when display is on and the code
						// is running outside SQLCLR.
						if (sqlclrDisplay && !runningInSqlClr)
							currentConnection.printDiag();

						String s;
						if (runningInSqlClr)
							s = currentConnection.getMessageServer();
						else
							s = currentConnection.getMessageClient();

						// Each message carries a parameter position and a value after two colons.
						// For example, "X:2:abc" sets parameter index 1 (position 2 minus one) to
						// "abc". The loop ends when the connection has no more messages.
						while (s != null)
						{
							int pos2 = s.IndexOf(':');
							s = s.Substring(pos2 + 1);
							pos2 = s.IndexOf(':');
							int posn = Int32.Parse(s.Substring(0, pos2));
							s = s.Substring(pos2 + 1);

							((System.Data.SqlClient.SqlParameter)statement.cmd.Parameters[posn - 1]).Value = s;

							if (runningInSqlClr)
								s = currentConnection.getMessageServer();
							else
								s = currentConnection.getMessageClient();
						}

						// With an output descriptor the statement becomes the source for data
						// transfer. A singleton fetches its row right away, increments arrayCount,
						// and under procob takes its row count from sqlErrD[2].
						if (output_sqlda_id != 0)
						{
							statementForData = statement;
							if (statement.isSingleton)
							{
								statement.Fetch(FetchType.SQL_FETCH_NEXT, errorHandler, "", input_sqlda);
								if (procob)
									statement.rowsFetched = errorHandler.sqlErrD[2];
								arrayCount++;	
								closeOnStop = statement;
							}
					 	}
					}

					// The statement is always recorded as the one to close on stop, whether or not
					// it ran.
					closeOnStop = statement;

					break;

				case SQLA_INIT_SET_ATTR:
					// The FOR count is taken from the first parameter, which must be an int or a
					// short. Any other type records -19423 HY003, and the rest of the case still
					// runs.
					Object o = input_sqlda.SQLParams[0].sqldata;
					if (o is int)
						forCount = (int)o;
					else if (o is short)
						forCount = (short)o;
					else
					{
						/* Bad data type for for-clause (SQLSTATE HY003)	*/
						errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423A");
					}

					// sqld is lowered only on the first correction, so that the count parameter is
					// excluded.
					if (!doneForCorrection)
					{
						doneForCorrection = true;
						input_sqlda.sqld--;
					}

					// Each parameter takes on the description and data of the one after it,
					// shifting the count out of slot 0. Example: [count, a, b] with sqld 3 becomes
					// sqld 2 and [a, b, b]; the last slot is left as it was.
					for (int cnt = 0; cnt < input_sqlda.sqld; cnt++)
					{
						SQLParam current = input_sqlda.SQLParams[cnt];
						SQLParam next = input_sqlda.SQLParams[cnt + 1];

						current.sqllen = next.sqllen;
						current.sqldata = next.sqldata;
						current.sqlnull = next.sqlnull;
						current.sqlnullable = next.sqlnullable;
						current.sqlprec = next.sqlprec;
						current.sqlscale = next.sqlscale;
						current.sqltype = next.sqltype;
						current.sqlcolname = null;
					}
					break;

				case SQLA_FORUSED_ARRAY:
					/* ODCB compiler assumes there is a byte entry for the for clause.
					 * This is not necessarily true, so if the description of the desired and last
					 * parameters are the same, we know this is really stuff from COBOL
					 */

					if (doneForCorrection)
						break;

					// Here the count sits in the last parameter. Example: with sqld 4 the count is
					// read from SQLParams[3], and lowering sqld to 3 hides it from binding.
					Object forValue = input_sqlda.SQLParams[input_sqlda.sqld - 1].sqldata;
					if (forValue is int)
						forCount = (int)forValue;
					else if (forValue is short)
						forCount = (short)forValue;
					else
					{
						/* Bad data type for for-clause (SQLSTATE HY003)	*/
						errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423A");
					}

					doneForCorrection = true;
					input_sqlda.sqld--;
					break;

				case 64:
					if (input_sqlda_id != 0)
					{
						// Host values are substituted, then the text is passed to doAssociate.
						text = replaceParams(text, input_sqlda_id);
					}
					doAssociate(text);
					break;

				case 63:
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// Any statement already cached for this section is closed and removed before
					// doAllocate, so the allocation starts from an empty cache entry.
					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					if (statement != null)
					{
						statement.Close();
						currentConnection.RemoveStatement(currentProg, currentObject,
								usSection);
					}
					doAllocate(usSection, input_sqlda_id, text);
					break;

				case SQLA_PLSQL:
				case SQLA_ORACLE_RETURNING:
				case SQLA_INSERT_NON_ATOMIC:
				case SQLA_INSERT_ATOMIC:
				case SQLA_CURRENT:
				case SQLA_UPDATE_REL_CURRENT:
				case SQLA_DELETE_REL_CURRENT:
				case SQLA_EXECSP2:
				case SQLA_EXECIMMD:
				case SQLA_EXEC:

					// Under procob the row counts are cleared only while fewer than two counted
					// calls have been made.
					if (procob && xCallIterationCount < 2)
						errorHandler.ClearNumRows();
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					if (statement == null)
					{
						// A new statement's type follows the call. An output descriptor (except
						// for SQLA_PLSQL) gives a singleton, EXECUTE IMMEDIATE gives unprepared
						// dynamic SQL, SQLA_PLSQL gives plsql, and anything else gives a
						// non-query.
						if (output_sqlda_id != 0 && call_type != SQLA_PLSQL)
						{
							statement = currentConnection.CreateStatement(StatementType.singleton, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
							statement.isSingleton = true;
						}
						else if (call_type == SQLA_EXECIMMD)
						{		/* EXEC SQL EXECUTE IMMEDIATE is not prepared (SURPR-24)	*/
							statement = currentConnection.CreateStatement(StatementType.dynamicSQL, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
						}
						else if (call_type == SQLA_PLSQL)
						{
							statement = currentConnection.CreateStatement(StatementType.plsql, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
						}
						else
						{
							statement = currentConnection.CreateStatement(StatementType.nonQuery, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
						}
					}
					else
					{
						// A cached EXECUTE IMMEDIATE statement is reused when its text matches and
						// rebuilt when the text differs. Other call types always reuse the cached
						// statement.
						if (!String.Equals(statement.SQLText, text) && call_type == SQLA_EXECIMMD)
						{
							// Let us remove the existing statement only if the statement text is different.
							currentConnection.RemoveStatement(currentProg, currentObject,
							usSection);
							statement = currentConnection.CreateStatement(StatementType.dynamicSQL, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
						}
					}
					if (call_type == SQLA_INSERT_ATOMIC && statement != null)
					{
						statement.isAtomic = true;
					}
					if (statement == null)
						break;

					// Execution happens here only when there is no output descriptor (outside
					// SQLA_PLSQL) or arrayCount is negative. Otherwise the output branch below
					// fetches from the statement instead.
					if ((output_sqlda_id == 0 && call_type != SQLA_PLSQL) || arrayCount < 0)
					{
						if (call_type == SQLA_ORACLE_RETURNING)
						{
							statement.isOracleReturning = true;
							// Parameters from this index onward belong to the RETURNING clause.
							// Example: 5 input and 2 output variables give a first returning
							// parameter of 3.
							statement.firstReturningParam = SQLDAs[input_sqlda_id].sqld - SQLDAs[output_sqlda_id].sqld;
						}

							// SQLA_CURRENT binds even without an input descriptor, as does any
							// positive input id.
							if (input_sqlda_id > 0 || call_type == SQLA_CURRENT)
						{
							statement.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix);
						}

						if (SQLCode >= 0)
						{
							// A temp table name is upper-cased and checked against the
							// connection's registry. A name already present reports -601 42710 and
							// ends the call without executing.
							if (statement.isTempTable)
							{
								statement.tempTableName = statement.tempTableName.ToUpper();
								// check here to see that a table doesn't alreadt exist
								if (currentConnection.tempTables.ContainsKey(statement.tempTableName))
								{
									errorHandler.setSQLError(-601, "42710", "IDS_DUPLICATE_TEMP_TABLE");
									return;
								}
							}

							// Statements are prepared once, on first use; EXECUTE IMMEDIATE text
							// is executed without preparing.
							if (!statement.isPrepared && call_type != SQLA_EXECIMMD)
							{
								statement.Prepare();
							}

							if (runningInSqlClr)
								GetRts.PushSession (this);
							statement.Execute(StatementConcurrency.SQL_CONCUR_READ_ONLY, StatementScrolloption.SQL_CURSOR_FORWARD_ONLY);
							if (runningInSqlClr)
								GetRts.PopSession (this);

							if (sqlclrDisplay && !runningInSqlClr)
								currentConnection.printDiag();

							// Only a successful create registers the temp table, tagged with its
							// on-commit option and the connection stamp of this call.
							if (statement.isTempTable && errorHandler.SQLCode >= 0)
							{
								currentConnection.tempTables.Add(statement.tempTableName, new TempTable(statement.tempTableName, statement.onCommitOption, false, currentConnection.stamp));
							}
						}
					}

					if (SQLCode >= 0)
					{
						switch (call_type)
						{
							// Positioned UPDATE or DELETE keeps the statement open as the data
							// source and returns without the close logic below.
							case SQLA_UPDATE_REL_CURRENT:
							case SQLA_DELETE_REL_CURRENT:
								statementForData = statement;
								closeOnStop = statement;
								return;
						}
						// With an output descriptor, one row is fetched, except for RETURNING,
						// whose values come from the execute. A failed fetch leaves arrayCount
						// unchanged.
						if (output_sqlda_id != 0)
						{
							statementForData = statement;
							if (call_type != SQLA_ORACLE_RETURNING)
							{
								statement.Fetch(FetchType.SQL_FETCH_NEXT, errorHandler, "", input_sqlda);
								if (this.errorHandler.SQLCode < 0)
									break;

								if (procob)
									statement.rowsFetched = errorHandler.sqlErrD[2];
								closeOnStop = statement;
							}

							arrayCount++;
						}
			else
			{
							/* Close cursor if this was a singleton        */
							/* Also, close the implicit cursor for	*/
							/* SELECT INTO for DB2 and informix  */
							statement.Close();
							if (text.StartsWith("/*DROPTEMPTAB"))
							{
								int end = 14;
								while (text[end] != ' ')
									end++;
								String s = text.Substring(14, end - 14).ToUpper();
									currentConnection.tempTables.Remove(s);
							}

							// A positioned update tied to an allocated cursor is dropped from the
							// cache after it runs.
							if (statement.statType == StatementType.positionedUpdate)
							{
								if (statement.relatedStatement.statType == StatementType.allocatedCursor)
								{
									currentConnection.RemoveStatement(currentProg, currentObject, usSection);
								}
							}
						}
					}
					else
					{
						// A failing statement that was new, or any failing statement under nist,
						// is closed and uncached so it is not reused in a broken state.
						if (firstTime || nist)
						{
							statement.Close();
							currentConnection.RemoveStatement(currentProg, currentObject,
							usSection);
						}
					}
					break;

				case SQLA_PREPARE:
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					// PREPARE always rebuilds the statement from the new text, replacing any
					// cached one.
					if (statement == null)
						statement = currentConnection.CreateStatement(StatementType.dynamicSQL, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
					else
					{
						currentConnection.RemoveStatement(currentProg, currentObject,
								usSection);
						statement = currentConnection.CreateStatement(StatementType.dynamicSQL, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
					}

					// With an output descriptor the prepared statement is described at once and
					// becomes the data source for the describe results.
					if (output_sqlda_id != 0)
					{	/* Describe this statement */
						statement.Describe(text);
						statementForData = statement;
					}
					break;

				case SQLA_DESCRIBE:
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					// DESCRIBE of an unknown section ends silently with no error. Metadata is
					// computed only if no earlier describe produced it.
					if (statement == null)
						break;
					if (statement.resultSetMetadata == null)
						statement.Describe(statement.SQLText);
					statementForData = statement;
					break;

				case SQLA_TYPE_IMPLICIT_SET:
					// A null text reports -19955.
					if (text == null)
					{
						errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
						break;
					}

					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, (int)input_sqlda_id);
					}

					// The value is chosen by the tokens after "=". For example, tokens SET, :hv,
					// =, CURRENT, SQLID stop pos at 2 and then read CURRENT and SQLID.
					string[] tokens = text.Split(delim, StringSplitOptions.RemoveEmptyEntries);
					string optionName;

					int pos;
					String parameter = null;

					pos = 0;
					foreach (string token in tokens)
					{
						if (token == "=")
							break;
						pos++;
					}
					if (tokens[pos] == "=")
					{
						pos++;
						if (tokens[pos].ToUpper() == "CURRENT")
						{
							pos++;
							if (tokens[pos].ToUpper() == "CONNECTION")
							{
								// CURRENT CONNECTION gives the connection name, or "NONE" when
								// there is none.
								if (currentConnection == null)
									parameter = "NONE";
								else
									parameter = currentConnection.name;
							}
							else
								if (tokens[pos].ToUpper() == "DATABASE")
							{
								// CURRENT DATABASE maps the connection's dbmsType to a fixed
								// label, with "OTHER" for any type not listed.
								if (currentConnection == null)
									parameter = "NONE";
								else
								{
									if (this.currentConnection.dbmsType == DBMSType.DBMS_DB2)
										parameter = "DB2";
									else if (this.currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
										parameter = "SQLSERVER";
									else if (this.currentConnection.dbmsType == DBMSType.DBMS_Oracle)
										parameter = "ORACLE";
									else if (this.currentConnection.dbmsType == DBMSType.DBMS_Postgres)
										parameter = "POSTGRESQL";
									else if (this.currentConnection.dbmsType == DBMSType.DBMS_MYSQL)
										parameter = "MYSQL";
									else
										parameter = "OTHER";
								}
							}
							else
							{
								// The remaining CURRENT registers need a connection and report
								// -19702 without one.
								if (currentConnection == null)
								{
									errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
									break;
								}
								if (tokens[pos].ToUpper() == "PACKAGESET")
								{
									parameter = currentConnection.currentPackageset;
								}
								else if (tokens[pos].ToUpper() == "PACKAGE")
								{
									parameter = currentConnection.currentPackagePath;
								}
								else if (tokens[pos].ToUpper() == "SQLID")
								{
									// An empty SQLID falls back to the session user.
									if (currentConnection.currentSqlId.Length != 0)
										parameter = currentConnection.currentSqlId;
									else
										parameter = currentConnection.getSessionUser();
								}

							}
						}
						else
						{
							// The non-CURRENT forms also need a connection.
							if (currentConnection == null)
							{
								errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
								break;
							}
							if (tokens[pos].ToUpper() == "APPLICATION")
							{
								// APPLICATION returns the connection's plan name.
								parameter = currentConnection.szPlan;
							}
							else
								if (tokens[pos].ToUpper() == "OPTION")
							{
								pos++;
								optionName = tokens[pos].ToUpper();
								switch (optionName)
								{
									case "DATE":
										// Date format codes '1' through '6' map to names; any
										// other value gives "DEFAULT".
										switch (currentConnection.dateOption)
										{
											case '1':
												parameter = "USA";
												break;
											case '2':
												parameter = "EUR";
												break;
											case '3':
												parameter = "JIS";
												break;
											case '4':
												parameter = "ODBC";
												break;
											case '5':
												parameter = "EXTERNAL";
												break;
											case '6':
												parameter = "ISO";
												break;
											default:
												parameter = "DEFAULT";
												break;
										}

										break;
									case "TIME":
										// Time format codes use the same mapping as dates.
										switch (currentConnection.timeOption)
										{
											case '1':
												parameter = "USA";
												break;
											case '2':
												parameter = "EUR";
												break;
											case '3':
												parameter = "JIS";
												break;
											case '4':
												parameter = "ODBC";
												break;
											case '5':
												parameter = "EXTERNAL";
												break;
											case '6':
												parameter = "ISO";
												break;
											default:
												parameter = "DEFAULT";
												break;
										}
										break;

									case "DATEDELIM":
										// The single-character delimiter and separator options are
										// returned as strings.
										parameter = currentConnection.dateDelimOption.ToString();
										break;
									case "TIMEDELIM":
										parameter = currentConnection.timeDelimOption.ToString();
										break;
									case "TSTAMPSEP":
										parameter = currentConnection.tstampSepOption.ToString();
										break;
									case "DETECTDATE":
										// A detect-date mode not listed here leaves parameter
										// null, which becomes a blank below.
										switch (currentConnection.detectDateOption)
										{
											case DetectDateMode.Client:
												parameter = "CLIENT";
												break;
											case DetectDateMode.Server:
												parameter = "SERVER";
												break;
											case DetectDateMode.None:
												parameter = "OFF";
												break;
										}
										break;
								}
							}
						}
					}


					// The result goes into the first slot of the output descriptor, and null
					// becomes a single blank. With no output descriptor the value is discarded.
					if (output_sqlda_id > 0)
					{
						if (parameter == null)
							parameter = " ";
						SQLDA driverSqlda = SQLDAs[output_sqlda_id];
						SQLParam sqlParam = new SQLParam();
						sqlParam.sqldata = parameter;
						driverSqlda.SQLParams[0] = sqlParam;
						driverSqlda.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;
					}

					break;

				case SQLA_SETPACKAGESET:

					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					if (text == null)
					{
						errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
						break;
					}

					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, input_sqlda_id);
					}

					// Token 3 is expected to be "=" after SET CURRENT PACKAGESET. Otherwise
					// nothing is set and no error is raised.
					tokens = text.Split(delim, StringSplitOptions.RemoveEmptyEntries);

					/* Get past SET CURRENT PACKAGESET = */
					pos = 3;

					parameter = null;
					if (tokens[pos] == "=")
					{
						pos++;

						// USER or SESSION_USER is replaced by the Windows identity name of the
						// running process; any other value is unquoted.
						if (tokens[pos].ToUpper() == "USER" || tokens[pos] == "SESSION_USER")
						{
							text = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
						}
						else
						{
							text = UnquoteValue(tokens[pos]);
						}

						setCurrentPackageset(currentConnection, text);
					}
					break;

				case SQLA_SETPACKAGEPATH:

					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					if (text == null)
					{
						errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
						break;
					}

					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, input_sqlda_id);
					}

					tokens = text.Split(delim, StringSplitOptions.RemoveEmptyEntries);

					/* Get past SET CURRENT PACKAGE PATH =  given in extra tokens */
					pos = 4;

					parameter = null;
					if (tokens[pos] == "=")
					{
						pos++;
						StringBuilder sb = new StringBuilder();
						// All tokens after "=" are joined without separators before unquoting, so
						// a list keeps only the characters that splitting left behind.
						for (int x = pos; x < tokens.Length; x++)
						{
							sb.Append(tokens[x]);
						}
						text = UnquoteValue(sb.ToString());

						setCurrentPackagePath(currentConnection, text);
					}

					break;

				case SQLA_SETAPPLICATIONPLAN:

					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					if (text == null)
					{
						errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
						break;
					}

					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, input_sqlda_id);
					}

					tokens = text.Split(delim, StringSplitOptions.RemoveEmptyEntries);

					/* Get past SET CURRENT APPLICATION PLAN = */
					pos = 3;

					parameter = null;
					if (tokens[pos] == "=")
					{
						pos++;
						StringBuilder sb = new StringBuilder();
						for (int x = pos; x < tokens.Length; x++)
						{
							sb.Append(tokens[x]);
						}
						text = UnquoteValue(sb.ToString());

						setApplicationPlan(currentConnection, text);
					}

					break;

				case SQLA_SET_SQLID:
					//populate the corresponding connection object with SqlId
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					if (text == null)
					{
						errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
						break;
					}

					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, input_sqlda_id);
					}
					// Host values are substituted before doSetCurrentSqlid parses the statement.
					doSetCurrentSqlid(text);
					break;

				case SQLA_SET_CURRENT_SCHEMA:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					if (text == null)
					{
						errorHandler.setSQLError(-19955, "IM001", "IDS_SQL_MSG_E955");
						break;
					}

					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, input_sqlda_id);
					}
					// Host values are substituted before doSetCurrentSchema parses the statement.
					doSetCurrentSchema(text);
					break;

				case SQLA_CLEAR_STMT_CACHE:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// Clearing the cache closes statements but keeps them registered. It also
					// removes GTTs, resets SQLID and schema, and sets dynamicrules to "B".
					foreach (Statement stat in currentConnection.statements.Values)
					{
						stat.Close();
					}
					doGttRemoveAll();
					currentConnection.currentSqlId = "";
					currentConnection.currentSchema = "";
					currentConnection.dynamicrules = "B";
					break;

				case SQLA_CLEAR_ALL_STMT:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// Unlike the cache clear above, this purges GTTs, empties dynamicrules, and
					// disposes and removes every statement before reconnecting.
					doGttPurgeAll();
					currentConnection.currentSqlId = "";
					currentConnection.currentSchema = "";
					currentConnection.dynamicrules = "";
					foreach (Statement stat in currentConnection.statements.Values)
					{
						stat.Close();
						stat.Dispose();
					}
					currentConnection.statements.Clear();
					// The database connection is closed and reopened to reset its session state; the
					// transaction that the connection held is begun again on it.
					currentConnection.dbConnection.Close();
					currentConnection.dbConnection.Open();
					// A fresh transaction is started on the reopened connection only when it is
					// not in autocommit mode.
					if (!currentConnection.autoCommitMode)
						currentConnection.ResetTransaction(errorHandler);
					break;

				case SQLA_TYPE_COMMIT_WORK2:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// Syncpoint(true) commits; the rollback case below calls it with false.
					Syncpoint(true);
					break;

				case SQLA_TYPE_ROLLBACK_WORK2:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					Syncpoint(false);
					break;

				case SQLA_ORACLE_PREPARE_OBJECT:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					// The first input parameter supplies the COBOL type and an integer for
					// AllocateOracleObject, and the returned id is stored in OracleObjectId.
					if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
						errorHandler.setSQLError(-19568, "IM001", "IDS_STR_NOT_ORACLE");
					OracleObjectId = currentConnection.AllocateOracleObject(
							(SQLDA.SQLTYPE)input_sqlda.SQLParams[0].COBOLType,
							(int)input_sqlda.SQLParams[0].sqldata);
					break;

				case SQLA_ORACLE_DESCRIBE_INTO:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// DESCRIBE INTO only checks the DBMS type.
					if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
						errorHandler.setSQLError(-19568, "IM001", "IDS_STR_NOT_ORACLE");
					break;

				case SQLA_ORACLE_DYNAMIC_CURSOR:
					if (currentConnection == null)
					{
						this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}

					if (currentConnection.dbmsType != DBMSType.DBMS_Oracle)
						errorHandler.setSQLError(-19568, "IM001", "IDS_STR_NOT_ORACLE");

					{
						// Only a first parameter whose COBOLType is 1300 is accepted. Its integer
						// data picks the cursor statement, which fetches its next row and becomes
						// the data source; any other type gives -19569.
						if (input_sqlda.SQLParams[0].COBOLType == 1300)
						{
							statement = currentConnection.GetOracleCursorStatement(
									(int)input_sqlda.SQLParams[0].sqldata);
							if (statement == null)
								break;

							statement.Fetch(FetchType.SQL_FETCH_NEXT, errorHandler, "", input_sqlda);
							if (procob)
								statement.rowsFetched = errorHandler.sqlErrD[2];
							statementForData = statement;
						}
						else
							errorHandler.setSQLError(-19569, "IM001", "IDS_STR_BAD_HV_TYPE");
						break;
					}

				case SQLA_TYPE_SET_HOSTVAR_SQLID:		/* INFORMIX CONNECT */
					// With an SQLID set, it is returned in the output descriptor. Otherwise the
					// statement runs through the execution cases with its own call type.
					if (currentConnection != null && currentConnection.currentSqlId.Length != 0)
					{
						string cursid = null;

						cursid = currentConnection.currentSqlId;
						if (output_sqlda_id > 0)
						{
							if (cursid == null)
								cursid = " ";

							SQLDA driverSqlda = SQLDAs[output_sqlda_id];

							SQLParam inParam = new SQLParam();
							inParam.sqldata = cursid;
							driverSqlda.SQLParams[0] = inParam;
							driverSqlda.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;

						}
						break;
					}
					goto case SQLA_PLSQL;

				case SQLA_SET_TRANSACTION_LOCK_MODE:
					doSetConcurrency(text);
					break;

				case SQLA_SET_CONNECTION:
					if (input_sqlda_id != 0)
					{
						text = replaceParams(text, input_sqlda_id);
					}
					doSetConnection(text);
					break;

				case 38:
					// Code 38 passes the text straight to doSetScrolloption.
					doSetScrolloption(text);
					break;

				case SQLA_COMMIT:

					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// As with rollback, an ES connection in a REGION_TYPE.CICS region refuses
					// commit with -19984.
					if (currentConnection != null && currentConnection.isEsConnection &&
						  ES_RegionType == REGION_TYPE.CICS)
					{
						this.errorHandler.setSQLError(-19984, "IM001", "IDS_SQL_MSG_E984");
						break;
					}

					// GTT commit actions run before the commit itself.
					doGttCommitActions();
					doCommit(text);

					if (currentConnection != null)
					{
							// After a commit every registered temp table is marked so that a later
							// rollback does not drop it.
							foreach (TempTable t in currentConnection.tempTables.Values)
							{
								t.doNotDropOnRollback = true;
						}

					}

					break;

				// Each fetch code maps to a FetchType. LAST, FIRST, NEXT and RELATIVE share one
				// type with their rowset variants, while PRIOR_ROWSET has its own.
				case SQLA_FETCH_PRIOR_CURSOR:
					doFetch(usSection, FetchType.SQL_FETCH_PRIOR, input_sqlda, output_sqlda);
					break;

				case SQLA_FETCH_PRIOR_ROWSET_CURSOR:
					doFetch(usSection, FetchType.SQL_FETCH_PRIOR_ROWSET, input_sqlda, output_sqlda);
					break;

				case SQLA_FETCH_LAST_CURSOR:
				case SQLA_FETCH_LAST_ROWSET_CURSOR:
					doFetch(usSection, FetchType.SQL_FETCH_LAST, input_sqlda, output_sqlda);
					break;

				case SQLA_FETCH_FIRST_CURSOR:
				case SQLA_FETCH_FIRST_ROWSET_CURSOR:
					doFetch(usSection, FetchType.SQL_FETCH_FIRST, input_sqlda, output_sqlda);
					break;

				case SQLA_FETCH_CURSOR:
				case SQLA_FETCH_NEXT_ROWSET_CURSOR:
					doFetch(usSection, FetchType.SQL_FETCH_NEXT, input_sqlda, output_sqlda);
					break;

				case SQLA_FETCH_RELATIVE_CURSOR:
				case SQLA_FETCH_RELATIVE_ROWSET_CURSOR:
					doFetch(usSection, FetchType.SQL_FETCH_RELATIVE, input_sqlda, output_sqlda);
					break;

				case SQLA_TYPE_FETCH_SCROLL_ROWSET:
				case SQLA_TYPE_FETCH_SCROLL:
					String fetchInfo = text.Substring(text.IndexOf("/*") + 2, text.IndexOf("*/") - text.IndexOf("/*") - 2);
					

					if (fetchInfo.Trim().EndsWith("R"))
					{
						doFetch(usSection, FetchType.SQL_FETCH_RELATIVE, input_sqlda, output_sqlda);
					}
					else if (fetchInfo.Trim().EndsWith("A"))
					{
						doFetch(usSection, FetchType.SQL_FETCH_ABSOLUTE, input_sqlda, output_sqlda);
					}

					break;

				case SQLA_FETCH_NEXT_RESULT:
					doNextResult(usSection);
					break;

				case SQLA_SCROLL:
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					if (dialect == DIALECT.MAINFRAME && usedbrm == USEDBRM.MAINFRAME)
					{
						// For pending options, it is ok to keep two scroll or rowset in SQL,  there is no error
						// checking
						pendingCursorOptions = text;
						// The rowset keyword counts only when the text starts with a comment; the
						// scroll keywords need only a comment anywhere. This code only sets these
						// flags and never clears them.
						if (text.StartsWith("/*") && text.IndexOf("*/") > 0)
						{
							if (text.IndexOf(" rowset", StringComparison.OrdinalIgnoreCase) > 0 &&
							text.IndexOf("*/") > text.IndexOf(" rowset", StringComparison.OrdinalIgnoreCase))
							{
								isRowsetCursor = true;
							}
						}
						if (text.IndexOf("/*") >= 0 && text.IndexOf("*/") > 0)
						{
							if (text.IndexOf(" scroll", StringComparison.OrdinalIgnoreCase) > 0 &&
								text.IndexOf("*/") > text.IndexOf(" scroll", StringComparison.OrdinalIgnoreCase))
							{
								isScrollCursor = true;
							}
							if (text.IndexOf(" keyset", StringComparison.OrdinalIgnoreCase) > 0 &&
								text.IndexOf("*/") > text.IndexOf(" keyset", StringComparison.OrdinalIgnoreCase))
							{
								isScrollCursor = true;
							}
							if (text.IndexOf(" static", StringComparison.OrdinalIgnoreCase) > 0 &&
								text.IndexOf("*/") > text.IndexOf(" static", StringComparison.OrdinalIgnoreCase))
							{
								isScrollCursor = true;
							}
							if (text.IndexOf(" dynamic", StringComparison.OrdinalIgnoreCase) > 0 &&
								text.IndexOf("*/") > text.IndexOf(" dynamic", StringComparison.OrdinalIgnoreCase))
							{
								isScrollCursor = true;
							}
						}
						break;
					}
					// Elsewhere the options are applied to the cached statement for this section;
					// without one, -19514 24000 is reported.
					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					if (statement != null)
					{
						statement.SetDynamicCursorOptions(text, errorHandler, input_sqlda);
					}
					else
						errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
					break;

				case SQLA_SETSCROLLABILITY:
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					if (statement != null)
					{
						// SETSCROLLABILITY always applies options directly and is never deferred.
						statement.SetDynamicCursorOptions(text, errorHandler, input_sqlda);
					}
					else
						errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
					break;

				case SQLA_OPEN_CURSOR:
					if (procob)
					{
						errorHandler.ClearNumRows();
					}
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					statement = currentConnection.FindStatement(currentProg, currentObject,
										usSection);
					if (statement != null)
					{
						// Reopening a cursor that is still open is an error under nist, ansi92 or
						// checkdupcursor. Otherwise the cursor is closed and reopened.
						if (!statement.closed)
						{
							if (nist || ansi92 || checkdupcursor)
							{
								errorHandler.setSQLError(-19516, "24000", "IDS_SQL_MSG_E516");
								break;
							}
							statement.Close();
						}
					}
					if (statement == null)
					{
						statement = currentConnection.CreateStatement(StatementType.staticCursor, text,
								currentProg, currentObject,
								usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
					}
					if (statement == null)
						break;
					// Unlike other cases, Execute here uses instConcurrency and instScrolloption
					// rather than forward-only read-only.
					doSetScrolloption(text);
					statement.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix);
					// Each open resets the row count and counts one more use of the statement.
					statement.openRowCount = 0;
					statement.useCount++;
					if (!statement.isPrepared)
					{
						statement.Prepare();
					}
					if (runningInSqlClr)
						GetRts.PushSession (this);
					statement.Execute(instConcurrency, instScrolloption);
					if (runningInSqlClr)
						GetRts.PopSession (this);

					if (sqlclrDisplay && !runningInSqlClr)
						currentConnection.printDiag();

					// A failed open drops the statement, so the next OPEN creates it again.
					if (SQLCode < 0)
					{
						statement.Close();
						currentConnection.RemoveStatement(currentProg, currentObject,
						usSection);
					}
					else
					{
						// If any parameter is bidirectional ('B') or output ('O'), the cursor
						// becomes the data source so those values can be returned. Setting i to
						// the length ends the scan at the first match.
						if (statement.paramModes != null)
						{
							for (int i = 0; i < statement.paramModes.Length; i++)
							{
								if (statement.paramModes[i] == 'B' || statement.paramModes[i] == 'O')
								{
									statementForData = statement;
									i = statement.paramModes.Length;
								}
							}
						}

					}
					break;

				// Codes 52, 391 and 482 are accepted and do nothing.
				case 52:
				case 391:
				case 482:
					break;

				// SQLA_TYPE_IMPLICIT_GET_ERROR_RUNTIME and any code not listed report -20000
				// IDS_ODBC_NOTIMP.
				case SQLA_TYPE_IMPLICIT_GET_ERROR_RUNTIME:
				default:
					this.errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
			}

		}

	}
}
