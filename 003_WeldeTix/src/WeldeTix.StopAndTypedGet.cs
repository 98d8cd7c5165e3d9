/*
 * This code supplies a COBOL embedded-SQL runtime class with its end-of-statement handling and
 * with typed getters that hand values back to the calling program. adoastop runs when a statement
 * stops. It calls sqlastop_common to close singleton and row-count checks, set cardinality
 * warnings, reset no-data codes, restore a saved connection and gather diagnostics. It then copies
 * the error state into the application's SQLCA. The sqlagetv* getters and sqlagetind read the
 * entry at sqlvar_index from one of three sources, chosen by the SQLDA's dataSource: a host
 * parameter's sqldata, row arrayCount of dataRows, or the current Statement. The members share
 * lastCall, abortStatement, errorHandler, currentConnection and statementForData.
 */
using System;
using System.Reflection;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

namespace WeldeTix {
	using QuabeVex.COBOL.Runtime;
	using QuabeVex.COBOL.FileHandler;
	using QuabeVex.COBOL.Program;

	public partial class WeldeTix {

		/// <summary>
		/// Casts the mode enum to uint and forwards it to the codeset converter. The CODESET
		/// instance is created through Control.GetInstance on first use and reused after that.
		/// </summary>
		internal void oesqlebc(EBCDIC_Mode mode, uint fld_lth, Reference fld_convert) {
			uint m = (uint)mode;
			if (codeset == null) {
				codeset = (CODESET)Control.GetInstance(typeof(CODESET), runUnit, true);
			}
			codeset.DOT_NET_CODESET(m, fld_lth, fld_convert);
		}

		/// <summary>
		/// Takes the mode as a ushort directly. It repeats the lazy creation of the converter, so
		/// either overload can be the first one called.
		/// </summary>
		public void oesqlebc(ushort m, uint fld_lth, Reference fld_convert) {
			if (codeset == null) {
				codeset = (CODESET)Control.GetInstance(typeof(CODESET), runUnit, true);
			}
			codeset.DOT_NET_CODESET(m, fld_lth, fld_convert);
		}

		/// <summary>
		/// Called when a stop operation is issued by a program, perform tidy up operations
		/// </summary>
		/// <param name="sqlca"></param>
		public void adoastop(Reference sqlca) {
			// The common stop logic runs first so that any codes it sets, such as -811 for a
			// singleton that returned several rows, are part of what gets copied into the
			// application's SQLCA.
			sqlastop_common(sqlca);
			errorHandler.CopyToApp(sqlca, runUnit);
			// For these three SQL codes, a call running inside SQL CLR is marked as aborted.
			if (errorHandler.SQLCode == -1205 || errorHandler.SQLCode == -3991 || errorHandler.SQLCode == -3994) {
				if (runningInSqlClr) {
					ClrCallAborted = true;
				}
			}

			// When the error handler asks for transaction recovery and a statement savepoint is
			// active, the code rolls back to that named savepoint. It calls Rollback(string)
			// through reflection, so any provider's transaction type that has such an overload
			// will work. Any exception is swallowed so the stop still completes.
			if (errorHandler.needTxRecovery && currentConnection != null && currentConnection.stmtSavepointActive) {
				try {
					currentConnection.dbTransaction.GetType().InvokeMember("Rollback", BindingFlags.InvokeMethod, null, currentConnection.dbTransaction, new object[] { "__mf__stmt__savepoint" });
				}
				catch {}
			}
			// Set last, whether or not the savepoint rollback succeeded.
			stopped = true;
		}

		/// <summary>
		/// Runs the per-statement cleanup. Each pending object (rollbackOnStop, closeOnStop,
		/// checkOnStop, tempRows, savedConnection) is handled once and then cleared, so its effect
		/// never carries over into the next statement.
		/// </summary>
		private void sqlastop_common(Reference sqlca) {

			// Forced-locking cleanup applies only in OptimizedForceLock mode and only when a lock
			// reader exists.
			if (optimizeAdoCursors == AdoCursorMode.OptimizedForceLock) {
				if (statementForData != null && statementForData.LockDataReader != null) {
					statementForData.CleanUpForcedLocking();
				}
			}

			if ( rollbackOnStop != null ) {
				// If errors occurred during an atomic operation, everything since the atomic
				// savepoint is undone and the row count is cleared. rollbackOnStop is cleared
				// either way.
				if (errorCount > 0 && rollbackOnStop.isAtomic ) {
					currentConnection.rollbackToNamedSavepoint("MF__ATOMIC__OPERATION");
					errorHandler.ClearNumRows();
				}

				rollbackOnStop = null;
			}

			if (closeOnStop != null) {

				// Another row beyond those already fetched means the singleton SELECT matched more
				// than one row. The SQLCODE is -811 for CheckSingleton or the mainframe dialect,
				// -1 for ansi92, and otherwise +1. Every branch sets SQLWarn0 and SQLWarn4. For
				// example, with only esqlversion '2' set, the inner else runs and gives SQLCODE 1.
				if (!nochecksingleton && closeOnStop.GotAnotherRow(errorHandler, errorHandler.SQLErrD3)) {
					if (ansi92 || CheckSingleton || esqlversion == '2' || dialect == DIALECT.MAINFRAME) {
						// CheckSingleton is added here as its a cobol compiler directive after 4.1 release, maintains consistency with other runtimes
						if (CheckSingleton  || dialect == DIALECT.MAINFRAME) {
							errorHandler.setSQLError(-811, "21000", "IDS_SQL_MSG_S21000");
							errorHandler.SQLWarn0 = "W";
							errorHandler.SQLWarn4 = "W";
						} else if (ansi92) {
							errorHandler.setSQLError(-1, "21000", "IDS_SQL_MSG_S21000");
							errorHandler.SQLWarn0 = "W";
							errorHandler.SQLWarn4 = "W";
						} else {
							errorHandler.setSQLError(1, "21000", "IDS_SQL_MSG_S21000");
							errorHandler.SQLWarn0 = "W";
							errorHandler.SQLWarn4 = "W";
						}
					} else {
						errorHandler.setSQLError(1, "21000", "IDS_SQL_MSG_S21000");
						errorHandler.SQLWarn0 = "W";
						errorHandler.SQLWarn4 = "W";
					}
				}
				// The singleton's reader is closed whether or not the extra-row check fired.
				closeOnStop.Close();
				// On a first run or under nist, a failed singleton statement (SQLCode < 0) is
				// removed from the connection's statement cache.
				if (firstTime || nist) {
					// Singleton SELECT need to be removed from the statement cache as they can't be reused again
					if (SQLCode < 0)
						currentConnection.RemoveStatement(currentProg, currentObject, lastSection);
				}
				closeOnStop = null;
			}

			if (checkOnStop != null) {

				// The check fires when SQLErrD3 is less than the number of entries in checkOnStop.
				// For example, a count of 5 with SQLErrD3 at 3 triggers it. The mainframe dialect
				// plays no part here. The CheckSingleton branch sets -811 without the warning
				// flags. The final branch assigns SQLCode = 1 directly, leaving SQLState and the
				// message unchanged.
				int count = checkOnStop.Count;
				if (errorHandler.SQLErrD3 < count) {
					// more data rows than host records
					if (ansi92 || CheckSingleton || esqlversion == '2') {
						if (CheckSingleton) {
							errorHandler.setSQLError(-811, "21000", "IDS_SQL_MSG_S21000");
						} else if (ansi92) {
							errorHandler.setSQLError(-1, "21000", "IDS_SQL_MSG_S21000");
                            errorHandler.SQLWarn4 = "W";
                            errorHandler.SQLWarn0 = "W";
						} else {
							errorHandler.SQLCode = 1;
                            errorHandler.SQLWarn4 = "W";
                            errorHandler.SQLWarn0 = "W";
						}
					}
				}
				checkOnStop = null;
			}
			
			if (tempRows != null) {

				// Applies the same rule as checkOnStop, but compares SQLErrD3 with the length of
				// the tempRows array.
				int count = tempRows.Length;
				if (errorHandler.SQLErrD3 < count) {
					// more data rows than host records
					if (ansi92 || CheckSingleton || esqlversion == '2') {
						if (CheckSingleton) {
							errorHandler.setSQLError(-811, "21000", "IDS_SQL_MSG_S21000");
						} else if (ansi92) {
							errorHandler.setSQLError(-1, "21000", "IDS_SQL_MSG_S21000");
                            errorHandler.SQLWarn4 = "W";
                            errorHandler.SQLWarn0 = "W";
						} else {
							errorHandler.SQLCode = 1;
                            errorHandler.SQLWarn4 = "W";
                            errorHandler.SQLWarn0 = "W";
						}
					}
				}
				tempRows = null;
			}

			// if 'no data' and we've done 'more sqla100's than rows in the result set then
			// we've read past the result set OR if we're at row 101 in a result set then 
			// we've asked to read past row 101 so 101 it is

			if (SQLCode == 100 && SQLErrD3 > 0 && 
				((!procob || xCallIterationCount > 1) && dialect != DIALECT.MAINFRAME ) || SQLCode == 101) {

				// Because && binds tighter than ||, the test reads as (100 with SQLErrD3 > 0 and
				// the procob/dialect condition) or SQLCode 101, so 101 is always reset. For
				// example, with SQLCode 100, SQLErrD3 4, procob false and a non-mainframe dialect,
				// the code becomes 0 and the state "00000".
				errorHandler.SQLCode = 0;
				errorHandler.SQLState = "00000";
			} 

			// Switches back to the connection that was saved before this statement, so later
			// statements run against it again.
			if (savedConnection != null) {
				currentConnection = savedConnection;
				currentConName = currentConnection.name;
				savedConnection = null;
			}
			// Any values still queued for the lastCall 465 path in sqlagetvdecimal are discarded
			// at stop.
			pendingResults.Clear();
			// Skipped when the last call was GET DIAGNOSTICS, so that reading diagnostics does not
			// replace them. Otherwise it records the row count and drains queued messages into
			// ErrorHandler's diagnostics. Under SQL CLR the server queue is read, otherwise the
			// client queue, until it returns null.
			if (lastCall != SQLA_GET_DIAGNOSTICS) {
				diagRowCount = errorHandler.SQLErrD3;
				if (currentConnection != null) {
					Connection.iMessage msg;
					if (runningInSqlClr) {
						msg = currentConnection.getDiagServer();
					}
					else {
						msg = currentConnection.getDiagClient();
					}
					while (msg != null) {
						ErrorHandler.addDiagRec(msg.code, msg.state, msg.message);
						if (runningInSqlClr) {
							msg = currentConnection.getDiagServer();
						}
						else {
							msg = currentConnection.getDiagClient();
						}
					}
				}
				
				// Guarantees at least one diagnostic record by adding the statement's own code,
				// state and message.
				if (ErrorHandler.diagnostics.Count == 0) {
					// add an entry for the existing SQLEV sqlastop
					ErrorHandler.addDiagRec(errorHandler.SQLCode, errorHandler.SQLState, errorHandler.SQLMessage);
				}
			}
		}

		/// <summary>
		/// Returns -1 if the statement has aborted or no connection or statement is available, and
		/// -100 if the index is beyond the last real result column. Otherwise it returns the index,
		/// possibly shifted for the call type.
		/// </summary>
		public short correctVarIndex(short sqlvar_index) {
			if (abortStatement) {
				return (-1);
			}
			Statement stmt = statementForData;
			switch (lastCall) {
			default:
				if (stmt != null) {
					int count = 0;	
					if (stmt.StatementDataSet != null) {
						// && binds tighter than ||: one trailing column is hidden either when a
						// SQL Server server-side cursor ends in a ROWSTAT column, or when a row id
						// was added. For example, with 6 columns including ROWSTAT, count is 1, so
						// index 5 returns -100.
						if (stmt.isServerSideCursor && 
							currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer &&
							stmt.StatementDataSet.Tables[0].Columns[stmt.StatementDataSet.Tables[0].Columns.Count - 1].ColumnName.ToUpper() == "ROWSTAT" ||
							stmt.rowIdAdded)
							count = 1;
						if (sqlvar_index >= stmt.StatementDataSet.Tables[0].Columns.Count - count) {
							return (-100);
						}
					}
					else if (stmt.DataReader != null) {
						if (stmt.rowIdAdded)
							count = 1;
						if (sqlvar_index >= stmt.DataReader.FieldCount - count) {
							return (-100);
						}
					}
				}
				// Under the default lastCall, the index is returned unchanged, including when no
				// statement is active.
				return (sqlvar_index);
	
			// With no statement, GetData returns the index as is. With one, it falls to the checks
			// below and to the statement's own mapping.
			case 26:		// GetData
				if (stmt == null) {
					return (sqlvar_index);
				}
				break;
			// These call types always go through the connection and statement checks below.
			case 55:		// GetDiags
			case 23:	    // ExeqdQry-Free
			case 24:		// ExecQry
				break;

			// Results of a query in a procedure start after the statement's leading parameters, so
			// the index is offset. For example, 2 with firstReturningParam 3 gives 5. Without a
			// statement it falls to the checks below and aborts.
			case 491:		// ExecQryInProc
				if (stmt != null) {
					return (short)(sqlvar_index + stmt.firstReturningParam);
				}
				break;
			}
			if (currentConnection == null) {
				abortStatement = true;	
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return (-1);
			}
			if (stmt == null) {
				abortStatement = true;
				// An earlier error (SQLCode < 0) is kept rather than replaced with the
				// invalid-cursor error.
				if (errorHandler.SQLCode >= 0) {
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
				}
				return (-1);
			}
			return stmt.CorrectVarIndex(sqlvar_index);
		}

		/// <summary>
		/// Return the value of a parameter or a data field as a boolean
		/// </summary>
		public bool sqlagetvbool(short sqldaId, short sqlvar_index, short sqltype, int sqllen) {
			// A Connect call or a parm-only call (1000 to 1002) has no data value, so this is a
			// function sequence error. It sets abortStatement and returns false.
			short callid = lastCall;
			switch (callid) {
			case 30: // Connect
			case 1000: // parm 30000 single part
			case 1001: // parm 30001 single part
			case 1002: // int parms: no data parameter involved so can't return a value ...
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
				return false;
			}

			// The SQLDA is picked by sqldaId, and its dataSource decides where the value is read
			// from.
			SQLDA sqlda = SQLDAs[sqldaId];
			bool result = false;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object p = sqlda.SQLParams[sqlvar_index].sqldata;
					if (p is Boolean) {
						result = (bool)p;
					}
					else {
						// A non-Boolean value is converted through its text with Boolean.Parse,
						// which accepts "True" or "False" in any case and throws on anything else.
						result = Boolean.Parse(p.ToString());
					}
						break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					// arrayCount selects the current row when several host rows are filled from
					// cached data rows.
					object r = sqlda.dataRows[arrayCount][sqlvar_index];
					if (r is Boolean) {
						result = (bool)r;
					}
					else {
						result = Boolean.Parse(r.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement stmt = getStatementForData();

					if (stmt == null) {
						return false;
					}
					// For statement data, the Statement does the conversion itself.
					result = stmt.GetBoolean(sqlvar_index);
					break;
			}

			return result;
		}

		/// <summary>
		/// Return the value of a parameter or a data field as a byte
		/// </summary>
		public sbyte sqlagetvtiny(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
		{
			// Rejects Connect and the parm-only calls with the same function sequence error,
			// returning 0.
			short callid = lastCall;
			switch (callid) {
			case 30:  /* Connect */
			case 1000: // parm 30000 single part
			case 1001: // parm 30001 single part
			case 1002: // int parms: no data parameter involved so can't return a value ...
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
				return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			sbyte result = 0;

			switch (sqlda.dataSource) {
			case SQLDA.DATASOURCE.SRC_SQLDA:
				object p = sqlda.SQLParams[sqlvar_index].sqldata;
				if (p is byte) {
					// A boxed byte is unboxed as byte first and then converted to sbyte.
					result = unchecked((sbyte)(byte) p);
				}
				else if (p is bool) {
					// A Boolean maps to 1 for true and 0 for false.
					result = (bool)p ? (sbyte) 1 : (sbyte) 0;
				}
				else {
					// Any other value is parsed from its text and must lie in -128..127, or
					// sbyte.Parse throws.
					result = sbyte.Parse(p.ToString());
				}
				break;
			case SQLDA.DATASOURCE.SRC_DATAROWS:
				object r = sqlda.dataRows[arrayCount][sqlvar_index];
				if (r is byte) {
					result = unchecked((sbyte)(byte) r);
				}
				else if (r is bool) {
					result = (bool)r ? (sbyte) 1 : (sbyte) 0;
				}
				else {
					result = sbyte.Parse(r.ToString());
				}
				break;
			case SQLDA.DATASOURCE.SRC_STATEMENT:
				Statement stmt = getStatementForData();

				if (stmt == null) {
					return 0;
				}
				result = stmt.GetTiny(sqlvar_index);
				break;
			}

			return result;
		}


		/// <summary>
		/// Return the Null indicator state of a parameter or a data field 
		/// </summary>
		public short sqlagetind(short sqldaId, short sqlvar_index, short sqltype, int sqllen) {
			// Returns the indicator for the host variable. The value is -1 for NULL, 0 for a value
			// that fits, or the full length when it was too long. A non-nullable sqltype (low bit
			// clear) gets only a 0 or 1 flag back.
			short isNullLength = 0; // none-NULL indicator length
			SQLDA.DATASOURCE datasource;
			SQLDA sqlda;

			// Once the statement has aborted, no indicator is computed.
			if (abortStatement) {
				return (0);
			}

			short callid = lastCall;
			switch (callid) {
			// Parm-only calls carry no data, so they return 0 without setting an error.
			case 1000: // parm 30000
			case 1001: // parm 30001
			case 1002: // parm 30002: no data parameter involved so no indicator possible ...
				return 0;
			}

			sqlda = SQLDAs[sqldaId];
			datasource = sqlda.dataSource;
			switch (datasource) {
			case SQLDA.DATASOURCE.SRC_SQLDA:
				if (SQLDAs[sqldaId].SQLParams[sqlvar_index].sqlnull) {
					isNullLength = -1;
				}
				else {
					// With the low bit of sqltype set, the parameter's own sqllen becomes the
					// indicator. Values above Int16.MaxValue are capped and -1 becomes 0. For
					// example, 40000 gives 32767.
					if ((sqltype & 1) != 0) {
						int l = SQLDAs[sqldaId].SQLParams[sqlvar_index].sqllen;
						if (l > Int16.MaxValue) {
							l = Int16.MaxValue;
						}
						else if (l == -1) {
							l = 0;
						}
						isNullLength = (short) l;
					}
					else {
						isNullLength = 0;
					}
				}
				break;
			case SQLDA.DATASOURCE.SRC_STATEMENT:
				if (currentConnection == null) {
					abortStatement = true;
					errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
					return (0);
				}
				// For Connect, the indicator is the connection string's length when that string is
				// longer than the host field. For example, sqllen 50 and an 80-character string
				// give 80, which is returned only for a nullable sqltype.
				if (lastCall == 30) { /* Connect - we stored the connection string in sqldal->var0 */
					if (sqllen >= currentConnection.DbConnection.ConnectionString.Length) {
						isNullLength = 0;
					}
					else {
						isNullLength = (short)currentConnection.DbConnection.ConnectionString.Length;
					}
					if ( (sqltype & 1) != 0) {
						return isNullLength;
					}
					else {
						return 0;
					}
				}
			
				Statement stmt  = statementForData;
				if (stmt == null) {
					abortStatement = true;
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
					return (0);
				}
				// For statement data, the Statement works out the indicator for the column.
				isNullLength = stmt.GetIndicator(sqlvar_index);
				break;
			// Cached data rows never report NULL here, so the indicator stays 0.
			case SQLDA.DATASOURCE.SRC_DATAROWS:
				break;
			}

			// A NULL fetched into a host variable without an indicator is an error. The code is
			// -19425 under ANSI92, -1 for esqlversion '2', -305 for the mainframe dialect and +1
			// otherwise. Setting unsafe_null suppresses it. The message gets the 1-based column
			// and the iteration count.
			if (isNullLength == -1) {
				if ((sqltype & 1) == 0) {
					int sqlcode;

					if (ANSI92)
						sqlcode = -19425;
					else if (esqlversion == '2')
						sqlcode = -1;
					else if (dialect == DIALECT.MAINFRAME)
						sqlcode = -305;
					else
						sqlcode = 1;

					if (!unsafe_null) {
						errorHandler.setSQLError(sqlcode, "22002", "IDS_SQL_MSG_E425", sqlvar_index + 1, xCallIterationCount);
						errorHandler.SQLWarn2 = "W";
						errorHandler.SQLWarn0 = "W";
					}
				}
			}
			else if (isNullLength > 0 && sqllen >= isNullLength) {
				isNullLength = 0;
			}

			if ((sqltype & 1) != 0) {
				return isNullLength;
			}

			// Non-nullable types get 1 for NULL and 0 otherwise.
			return (isNullLength >= 0) ? (short)0 : (short)1;
		}

		/// <summary>
		/// Return the value of a parameter or a data field as an int
		/// </summary>
		public int sqlagetvint(short sqldaId, short sqlvar_index, short sqltype, int sqllen) {
			// Rejects Connect and the parm-only calls with a function sequence error, returning 0.
			short callid = lastCall;
			switch (callid) {
			case 30:  /* Connect */
			case 1000: // parm 30000 single part
			case 1001: // parm 30001 single part
			case 1002: // int parms: no data parameter involved so can't return a value ...
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
				return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			int result = 0;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object p = sqlda.SQLParams[sqlvar_index].sqldata;
					if (p is Int32) {
						result = (int) p;
					}
					else if (p is bool) {
						// A Boolean maps to 1 or 0. Other non-Int32 values are parsed from text
						// with Int32.Parse.
						result = (bool)p ? 1 : 0;
					}
					else {
						result = Int32.Parse(p.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					object r = sqlda.dataRows[arrayCount][sqlvar_index];
					if (r is Int32) {
						result = (int)r;
					}
					else if (r is bool) {
						result = (bool)r ? 1 : 0;
					}
					else {
						result = Int32.Parse(r.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement stmt = getStatementForData();

					if (stmt == null) {
						return 0;
					}
					result = stmt.GetInt(sqlvar_index);
					// The Statement flags data it could not convert. In that case the statement
					// aborts with -1 and 0 is returned instead of the value.
					abortStatement = stmt.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return 0;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Return the value of a parameter or a data field as a long
		/// </summary>
		public long sqlagetvbigint(short sqldaId, short sqlvar_index, short sqltype, int sqllen) {
			// Rejects Connect and the parm-only calls with a function sequence error, returning 0.
			short callid = lastCall;
			switch (callid) {
			case 30:  /* Connect */
			case 1000: // parm 30000 single part
			case 1001: // parm 30001 single part
			case 1002: // int parms: no data parameter involved so can't return a value ...
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
				return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			long result = 0;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object p = sqlda.SQLParams[sqlvar_index].sqldata;
					if (p is Int64) {
						result = (long)p;
					}
					else if (p is bool) {
						result = (bool)p ? 1 : 0;
					}
					else {
						result = Int64.Parse(p.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					object r = sqlda.dataRows[arrayCount][sqlvar_index];
					if (r is Int64) {
						result = (long)r;
					}
					else if (r is bool) {
						result = (bool)r ? 1 : 0;
					}
					else {
						result = Int64.Parse(r.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement stmt = getStatementForData();

					if (stmt == null) {
						return 0;
					}
					result = stmt.GetBigint(sqlvar_index);
					// Bad data aborts the statement with -1 and returns 0, as in the int getter.
					abortStatement = stmt.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return 0;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Return the value of a parameter or a data field as a float
		/// </summary>
		public float sqlagetvsingle(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
		{
			// Rejects Connect and the parm-only calls with a function sequence error, returning 0.
			short callid = lastCall;
			switch (callid) {
			case 30:  /* Connect */
			case 1000: // parm 30000 single part
			case 1001: // parm 30001 single part
			case 1002: // int parms: no data parameter involved so can't return a value ...
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
				return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			float result = 0.0f;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object p = sqlda.SQLParams[sqlvar_index].sqldata;
					if (p is Single) {
						result = (float)p;
					}
					else {
						result = Single.Parse(p.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					object r = sqlda.dataRows[arrayCount][sqlvar_index];
					if (r is Single) {
						result = (float)r;
					}
					else {
						result = Single.Parse(r.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement stmt = getStatementForData();

					if (stmt == null) {
						return 0.0f;
					}
					result = stmt.GetSingle(sqlvar_index);
					// Unlike the integer getters, bad data still returns the value the Statement
					// produced, after setting the -1 error.
					abortStatement = stmt.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return result;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Return the value of a parameter or a data field as a double
		/// </summary>
		public double sqlagetvdouble(short sqldaId, short sqlvar_index, short sqltype, int sqllen)
		{
			// Rejects Connect and the parm-only calls with a function sequence error, returning 0.
			short callid = lastCall;
			switch (callid) {
			case 30:  /* Connect */
			case 1000: // parm 30000 single part
			case 1001: // parm 30001 single part
			case 1002: // int parms: no data parameter involved so can't return a value ...
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
				return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			double result = 0.0;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object p = sqlda.SQLParams[sqlvar_index].sqldata;
					if (p is Double) {
						result = (double)p;
					}
					else {
						result = Double.Parse(p.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					object r = sqlda.dataRows[arrayCount][sqlvar_index];
					if (r is Double) {
						result = (double) r;
					}
					else {
						result = Double.Parse(r.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement stmt = getStatementForData();

					if (stmt == null)
						return 0.0;
					result = stmt.GetDouble(sqlvar_index);
					// Bad data sets -1 and returns the Statement's value, as the float getter
					// does.
					abortStatement = stmt.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return result;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Return the value of a parameter or a data field as a decimal
		/// </summary>
		public decimal sqlagetvdecimal(short sqldaId, short sqlvar_index, short sqltype, int sqllen) {
			object o = null;
			switch (lastCall) {
				// For lastCall 465, values come from pendingResults in first-in, first-out order,
				// one per call. An Int32 or a string is converted and returned. An empty list
				// gives 0. Any other type falls through to the normal SQLDA read below.
				case 465:
					if (pendingResults.Count == 0) {
						return 0M;
					}
					o = pendingResults[0];
					pendingResults.RemoveAt(0);
					if ( o is Int32) {
						return new decimal((Int32)o);
					}
					else if (o is string) {
						return Decimal.Parse((string)o);
					}
					break;
				case 30: // Connect
				case 1000: // parm 30000 single part
				case 1001: // parm 30001 single part
				case 1002: // int parms: no data parameter involved so can't return a value ...
					// Connect and the parm-only calls are rejected with a function sequence error,
					// returning 0.
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
					return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			decimal result = 0;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object p = sqlda.SQLParams[sqlvar_index].sqldata;
					if (p is Decimal) {
						result = (decimal)p;
					}
					else {
						result = Decimal.Parse(p.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					object r = sqlda.dataRows[arrayCount][sqlvar_index];
					if (r is Decimal) {
						result = (decimal)r;
					}
					else {
						result = Decimal.Parse(r.ToString());
					}
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement stmt = getStatementForData();

					if (stmt == null) {
						return 0;
					}
					result = stmt.GetDecimal(sqlvar_index);
					// A bad decimal conversion reports -19413 with state 22003, the 1-based column
					// and the iteration count, then returns the Statement's value.
					abortStatement = stmt.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-19413, "22003", "IDS_SQL_MSG_E413", sqlvar_index + 1, xCallIterationCount);
						return result;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Returns the value of a parameter as an object: ODBC only
		/// </summary>
		public object sqlagetvobject(short sqldaId, short sqlvar_index, short sqltype, int sqllen) {
			Statement stmt = null;
			switch (lastCall) {
			// Call 1002 gets this runtime object itself back, whatever the index.
			case 1002: // int parms: special hack for passing results back from a native procedure
				return this;
			case 1000: // parm 30000 single part
				// Call 1000 gives index 0 the provider connection and index 1 its transaction.
				// Other indices fall through to the SQLDA read below.
				switch (sqlvar_index) {
				case 0:
					return currentConnection.DbConnection;
				case 1:
					return currentConnection.DbTransaction;
				}
				break;
			case 1001: // parm 30001 single part
				// A live data reader is preferred. The dataset is returned only when there is no
				// reader, and null when there is neither.
				stmt = getStatementForData();
				if (stmt != null) {
					if (stmt.DataReader != null) {
						return stmt.DataReader;
					}
					if (stmt.StatementDataSet != null) {
						return stmt.StatementDataSet;
					}
				}
				return null;
			case 30: // Connect
				if (abortStatement) {
					return null;
				}

				if (currentConnection == null) {
					abortStatement = true;	
					errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
					return (null);
				}

				// Appends the provider invariant name to the connection string. For example, "A=1"
				// with invariant "P" gives "A=1;factory=P;".
				string invkey = "factory=" + currentConnection.invariantName +";";
				return currentConnection.DbConnection.ConnectionString + ";" + invkey;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			object ret = null;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					ret = sqlda.SQLParams[sqlvar_index].sqldata;
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					ret = sqlda.dataRows[arrayCount][sqlvar_index];
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					stmt = getStatementForData();
	
					if (stmt == null) {
						return null;
					}
					ret = stmt.GetObject(sqlvar_index);
					break;
			}
			string s = null;
			// For VARCHAR types the object is turned into its string form. Other types return the
			// raw object.
			SQLDA.SQLTYPE type = (SQLDA.SQLTYPE) sqltype;
			switch (type) {
				case SQLDA.SQLTYPE.ESQL_VARCHAR:
				case SQLDA.SQLTYPE.ESQL_VARCHAR_NULL:
					if (ret is string) {
						s = (string)ret;
					}
					else {
						s = ret.ToString();
					}
					ret = s;
					break;
			}

			return ret;
		}

		/// <summary>
		/// Given an Object (that is basically a date time), returns a string representation
		/// </summary>
		private string convertToString(object o, int sqllen) {
			// sqllen picks the text form of a DateTime: 10 gives a date, 8 gives a time, and 19 to
			// 30 gives a timestamp with seven fractional digits. Any other length falls through to
			// ToString.
			if (o is DateTime) {
				DateTime dt = (DateTime) o;
				if (sqllen == 10) {
					return dt.ToString("yyyy'-'MM'-'dd");
				} else if (sqllen == 8) {
					return dt.ToString("HH':'mm':'ss");
				} else if (sqllen >= 19 && sqllen <31) { // eg 31 is maximum from DB2 11.1
					return dt.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fffffff");
				}
			} else if (o is TimeSpan) {
				TimeSpan ts = (TimeSpan) o;
				if (sqllen == 8) {
					// A TimeSpan is formatted through a DateTime built on a fixed date, so an
					// 8-byte field gets HH:mm:ss.
					string s = ts.ToString();
					DateTime dt = Convert.ToDateTime("01/01/2010 " + s);
					return dt.ToString("HH':'mm':'ss");
				}
			} else if (o is DateTimeOffset) {
				// A DateTimeOffset always gets the full timestamp with its UTC offset, whatever
				// sqllen is.
				return ((DateTimeOffset)o).ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss'.'fffffff zzz");
			}				
			if (o is null) 
				return null;
			else
				return o.ToString();
		}

		/// <summary>
		/// Returns a string, or a byte array for binary data. sqlind is set to the full length
		/// whenever a value is cut to fit sqllen.
		/// </summary>
		public object sqlagetvstring(short sqldaId, short sqlvar_index, short sqltype, int sqllen, ref short sqlind) {
			switch (lastCall) {
				// For Connect, the same connection string plus factory key as in sqlagetvobject is
				// returned.
				case SQLA_CONNECT:
					if (abortStatement) {
						return (null);
					}
					if (currentConnection == null) {
						abortStatement = true;	
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						return (null);
					}
					string invkey = "factory=" + currentConnection.invariantName +";";
					return currentConnection.DbConnection.ConnectionString + ";" + invkey;
				case 1000:
				case 1001:
				case 1002:
					// The parm-only calls have no string value, so they raise a function sequence
					// error.
					abortStatement = true;	
					errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423"); /* function sequence error */
					return (null);
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			string bugfix = null;
			object str = null;

			switch (sqlda.dataSource) {
				case SQLDA.DATASOURCE.SRC_SQLDA:
					str = sqlda.SQLParams[sqlvar_index].sqldata;
					// A string bound for a VARCHAR host type is returned as is, with no length
					// check.
					if (str is String) {
						if (sqltype == (short)SQLDA.SQLTYPE.ESQL_VARCHAR || sqltype == (short)SQLDA.SQLTYPE.ESQL_VARCHAR_NULL) {
							return (string)str;
						}
						bugfix = (string) str;
					}
					else {
						bugfix = convertToString(str, sqllen);
					}
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					str = sqlda.dataRows[arrayCount][sqlvar_index];
					if (str is String) {
						if (sqltype == (short) SQLDA.SQLTYPE.ESQL_VARCHAR || sqltype == (short) SQLDA.SQLTYPE.ESQL_VARCHAR_NULL) {
							return (string) str;
						}
						bugfix = (string)str;
					}
					else {
						bugfix = convertToString(str, sqllen);
					}
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement stmt = getStatementForData();
					if (stmt == null) {
						return (null);
					}

					// The Statement fetches the column as data limited by sqllen.
					str = stmt.GetStringData(sqlvar_index, sqllen, true, true);
					abortStatement = stmt.getbadData;
					// Conversion failure reports -19324 with state 22003, then clears
					// abortStatement so the fetch can go on. An empty string is returned.
					if (abortStatement) {
						errorHandler.setSQLError(-19324, "22003", "IDS_SQL_MSG_S22023", sqlvar_index + 1, xCallIterationCount);
                        abortStatement = false;
						return (""); // avoid throwing any .NET exceptions (NPE in particular)
					}
					// VARCHAR host types receive the text form with no truncation here.
					if (sqltype == (short) SQLDA.SQLTYPE.ESQL_VARCHAR || sqltype == (short) SQLDA.SQLTYPE.ESQL_VARCHAR_NULL) {
						bugfix = str.ToString();
						return bugfix;
					}
					if (str is byte [])  {  // For blobs
						byte [] blob = (byte []) str;
						// A negative sqllen is treated as 65535.
						if (sqllen < 0) {
							sqllen = 65535;
						}
						// The blob is cut to the host length with a truncation warning (01004),
						// and the indicator is set to the full length.
						if (blob.Length > sqllen) {
							blob = new byte [sqllen];
							Array.Copy((byte [])str, blob, sqllen);
							errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", 
								(sqlvar_index+1), xCallIterationCount);
							errorHandler.SQLWarn0 = "W";
							errorHandler.SQLWarn1 = "W";
							sqlind = (short) ((byte [])str).Length;
						}
						return blob;
					}
					// Other types, such as dates, are formatted by convertToString according to
					// sqllen.
					bugfix = convertToString(str, sqllen);
					break;
			}

			// The VARCHAR2 types skip the truncation below.
			if (bugfix != null && (sqltype == (short) SQLDA.SQLTYPE.ESQL_VARCHAR2 ||
				sqltype == (short) SQLDA.SQLTYPE.ESQL_VARCHAR2_NULL)) { // no truncation yet
			}
			else if (bugfix != null)
			{
				// A negative sqllen is treated as 65535 before comparing lengths.
				if (sqllen < 0)
					sqllen = 65535;
				
				// Do truncation if sqllen is shorter than number of bytes required for chars

				if (Encoding.Default.IsSingleByte || Encoding.Default.CodePage == Encoding.UTF8.CodePage) {
					if (bugfix.Length > sqllen) {
						sqlind = (short) bugfix.Length;
						bugfix = bugfix.Substring(0, sqllen);
						errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", 
							(sqlvar_index+1), xCallIterationCount);
						errorHandler.SQLWarn0 = "W";
						errorHandler.SQLWarn1 = "W";
					}
				} else {
					// With other encodings, sqlind is always set to the encoded byte count, even
					// when the value fits.
					sqlind = (short) Encoding.Default.GetByteCount(bugfix);
					if (sqlind > sqllen) {
						switch ((SQLDA.SQLTYPE)sqltype) {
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
							// Wide and graphic types use two bytes per character, so they are cut
							// to sqllen/2 characters. For example, sqllen 20 keeps 10.
							bugfix = bugfix.Substring(0, sqllen / 2);
							break;
						default:
							// Other types drop one trailing character at a time until the encoded
							// bytes fit sqllen, so a multi-byte character is never split.
							while (Encoding.Default.GetByteCount(bugfix) > sqllen) {
								bugfix = bugfix.Substring(0, bugfix.Length - 1);
							}
							break;
						}
						// Every truncation path reports 01004 with the 1-based column and sets
						// SQLWarn0 and SQLWarn1.
						errorHandler.setSQLError(isSOLBENOR || dialect == DIALECT.MAINFRAME ? 0 : 1, "01004", "IDS_SQL_MSG_1401", (sqlvar_index+1), xCallIterationCount);
						errorHandler.SQLWarn0 = "W";
						errorHandler.SQLWarn1 = "W";
					}
				}
			}

			return bugfix;
		}

	}
}
