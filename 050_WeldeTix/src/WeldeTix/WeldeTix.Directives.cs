/*
 * Runs embedded SQL directives against the shared connection state of this partial class: reading
 * typed date and time values out of an SQLDA, fetching and advancing cursors, allocating and
 * associating statements, committing or rolling back with cursor and temp-table cleanup, and
 * applying SET-style options to the connection or instance. Most methods first check
 * currentConnection and report problems through errorHandler rather than throwing. The three value
 * getters depend on doFetch or doAssociate having stored statementForData first, and they share
 * the abortStatement flag with getStatementForData. Directive text is read word by word with
 * Util.parse, which advances a position index passed by reference.
 */
using System;
using System.Text;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Win32;

namespace WeldeTix
{
	public partial class WeldeTix
	{
		/// <summary>
		/// Get a DateTime value from the supplied SQLDA.
		/// </summary>
		public DateTime sqlagetvtimestamp(short sqldaId, short sqlvar_index, short sqltype, int sqllen, DateTime ret)
		{
			// A read is refused when the last call was a connect or one of the codes 1000 to 1002;
			// abortStatement is set so that getStatementForData returns null for the remaining
			// columns of this statement.
			if (lastCall == SQLA_CONNECT || lastCall == 1000 || lastCall == 1001 || lastCall == 1002)
			{
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423");
				// The caller-supplied default is handed back unchanged on every early exit.
				return ret;
			}

			// dataSource picks where the value comes from: a bound parameter in the SQLDA, a
			// cached row at index arrayCount, or the live statement.
			SQLDA sqlda = SQLDAs[sqldaId];
			switch (sqlda.dataSource)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object tmp = sqlda.SQLParams[sqlvar_index].sqldata;
					// A stored DateTime is used directly; anything else goes through its text and
					// DateTime.Parse, which uses the current culture and throws FormatException on
					// text it cannot read, while a null sqldata throws on ToString.
					if (tmp is DateTime)
						ret = (DateTime)tmp;
					else
						ret = DateTime.Parse(tmp.ToString());
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					// arrayCount picks the cached row and sqlvar_index the column within it.
					tmp = sqlda.dataRows[this.arrayCount][sqlvar_index];
					if (tmp is DateTime)
						ret = (DateTime)tmp;
					else
						ret = DateTime.Parse(tmp.ToString());
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					// getStatementForData has already set abortStatement and any error when it
					// returns null, so the default is simply returned.
					Statement statement = getStatementForData();
					if (statement == null) return ret;
					ret = statement.GetTimestamp(sqlvar_index);
					// The statement's bad-data flag becomes abortStatement, so a value that could
					// not be converted stops the remaining getters and records a fetch-aborted
					// error.
					abortStatement = statement.getbadData;
					if (abortStatement)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return ret;
					}
					break;
			}

			return ret;
		}

		/// <summary>
		/// Get a DateTimeOffset value from the supplied SQLDA.
		/// </summary>
		public DateTimeOffset sqlagetvdatetimeoffset(short sqldaId, short sqlvar_index, short sqltype, int sqllen, DateTimeOffset ret)
		{
			// Same guard as the DateTime getter, with the same error and the same effect on
			// abortStatement.
			if (lastCall == SQLA_CONNECT || lastCall == 1000 || lastCall == 1001 || lastCall == 1002)
			{
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423");
				return ret;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			switch (sqlda.dataSource)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object tmp = sqlda.SQLParams[sqlvar_index].sqldata;
					// Text values go through DateTimeOffset.Parse, so a string without an offset
					// is read with the local offset.
					if (tmp is DateTimeOffset)
						ret = (DateTimeOffset)tmp;
					else
						ret = DateTimeOffset.Parse(tmp.ToString());
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					tmp = sqlda.dataRows[this.arrayCount][sqlvar_index];
					if (tmp is DateTimeOffset)
						ret = (DateTimeOffset)tmp;
					else
						ret = DateTimeOffset.Parse(tmp.ToString());
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement statement = getStatementForData();
					if (statement == null) return ret;
					// Uses the statement's own DateTimeOffset conversion and then its bad-data
					// flag, as in the DateTime getter.
					ret = statement.GetDateTimeOffset(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return ret;
					}
					break;
			}

			return ret;
		}

		/// <summary>
		/// Get a TimeSpan value from the supplied SQLDA.
		/// </summary>
		public TimeSpan sqlagetvtimespan(short sqldaId, short sqlvar_index, short sqltype, int sqllen, TimeSpan ret)
		{
			// Same guard as the other two getters.
			if (lastCall == SQLA_CONNECT || lastCall == 1000 || lastCall == 1001 || lastCall == 1002)
			{
				abortStatement = true;
				errorHandler.setSQLError(-19423, "HY003", "IDS_SQL_MSG_E423");
				return ret;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			switch (sqlda.dataSource)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					object tmp = sqlda.SQLParams[sqlvar_index].sqldata;
					// Text values go through TimeSpan.Parse; for example "12:30:00" gives 12 hours
					// 30 minutes and "1.02:00:00" gives 1 day 2 hours.
					if (tmp is TimeSpan)
						ret = (TimeSpan)tmp;
					else
						ret = TimeSpan.Parse(tmp.ToString());
					break;
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					tmp = sqlda.dataRows[this.arrayCount][sqlvar_index];
					if (tmp is TimeSpan)
						ret = (TimeSpan)tmp;
					else
						ret = TimeSpan.Parse(tmp.ToString());
					break;
				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement statement = getStatementForData();
					if (statement == null) return ret;
					ret = statement.GetTimeSpan(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement)
					{
						errorHandler.setSQLError(-1, "IM001", "IDS_SQL_MSG_FETCH_ABORTED");
						return ret;
					}
					break;
			}

			return ret;
		}

		/// <summary>
		/// Returns statementForData only when nothing has aborted, a connection exists, a statement
		/// was stored and it has a current row. Every failure sets abortStatement so later column
		/// reads stop quietly, and an error is raised only while SQLCode is still non-negative, so
		/// the first recorded error is kept.
		/// </summary>
		private Statement getStatementForData()
		{
			if (abortStatement) return null;

			if (currentConnection == null)
			{
				abortStatement = true;
				if (SQLCode >= 0)
				{
					errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				}
				return null;
			}

			Statement stat = statementForData;

			if (stat == null)
			{
				abortStatement = true;
				if (SQLCode >= 0)
				{
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
				}
				return null;
			}

			if (!stat.HasData())
			{
				abortStatement = true;
				// Here the no-row error is also held back when SQLErrD3 is positive.
				if (SQLErrD3 <= 0 && SQLCode >= 0)
				{
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
				}
				return null;
			}

			return stat;
		}

		/// <summary>
		/// Finds the cursor by program, object and section, rejects a closed one, fetches into da,
		/// may lock the row, and stores the statement for the value getters. It then warns when the
		/// output SQLDA describes fewer variables than the result has columns.
		/// </summary>
		private void doFetch(short usSection, FetchType f, SQLDA da, SQLDA daOut)
		{
			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			Statement statement = currentConnection.FindStatement(currentProg, currentObject, usSection);
			if (statement == null)
			{
				errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514a");
				return;
			}

			if (statement.closed)
			{
				// The closed-cursor error depends on the mode: MAINFRAME gives -501/24501, NIST or
				// ANSI92 gives -1/24000, and any other mode gives -10000/S1010.
				if (dialect == DIALECT.MAINFRAME)
				{
					this.errorHandler.setSQLError(-501, "24501", "IDS_SQL_MSG_E519");
				}
				else if (nist || ansi92 == true)
				{
					this.errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E500");
				}
				else
				{
					this.errorHandler.setSQLError(-10000, "S1010", "IDS_SQL_MSG_FN_SEQ_ERR");
				}
				return;
			}

			statement.Fetch(f, errorHandler, SQLText, da);
			// The row is locked only when all four conditions hold: lock concurrency, forced-lock
			// cursor mode, a hold cursor, and a fetch that produced a row (SQLCode non-negative
			// and not SQLNODATA).
			if (statement.concurrencyMode == StatementConcurrency.SQL_CONCUR_LOCK &&
				optimizeAdoCursors == AdoCursorMode.OptimizedForceLock && statement.isHold &&
				errorHandler.SQLCode >= 0 && errorHandler.SQLCode != SQLCode_h.SQLNODATA)
			{
				statement.LockRow(errorHandler, SQLText);
			}

			if (procob)
			{
				// For procob the row count is taken from the third sqlErrD element that the fetch
				// just filled.
				statement.rowsFetched = errorHandler.sqlErrD[2];
			}

			// Stored even after a failed or empty fetch; getStatementForData checks HasData before
			// any value is read.
			this.statementForData = statement;

			if (errorHandler.SQLCode >= 0 && errorHandler.SQLCode != SQLCode_h.SQLNODATA)
			{
				// A row-id column added by the statement is not counted. Example: 5 reader fields
				// including the added row id and sqld 4 gives 4 < 4, so no warning; sqld 3 sets
				// sqlWarn[0] and sqlWarn[3] to 'W'.
				int rowIdAdded = 0;
				if (statement.rowIdAdded)
				{
					rowIdAdded = 1;
				}
				// The column count comes from the DataReader when there is no DataSet, otherwise
				// from the first table of the DataSet.
				if (statement.StatementDataSet == null)
				{

					if (daOut.sqld < statement.DataReader.FieldCount - rowIdAdded)
					{
						this.errorHandler.sqlWarn[0] = 'W';
						this.errorHandler.sqlWarn[3] = 'W';
					}
				}
				else if (daOut.sqld < statement.StatementDataSet.Tables[0].Columns.Count - rowIdAdded)
				{
					this.errorHandler.sqlWarn[0] = 'W';
					this.errorHandler.sqlWarn[3] = 'W';
				}
			}
		}

		/// <summary>
		/// Moves a cursor to its next result set after the same lookup checks as doFetch; note that
		/// a missing statement reports -1 here, while a closed one reports -19514.
		/// </summary>
		private void doNextResult(short usSection)
		{
			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}

			Statement statement = currentConnection.FindStatement(currentProg, currentObject, usSection);
			if (statement == null)
			{
				errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E514a");
				return;
			}
			if (statement.closed)
			{
				errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
				return;
			}

			statement.NextResult(errorHandler);
		}

		/// <summary>
		/// Starting at -1 makes the first placeholder take SQLParams[0].
		/// </summary>
		private string replaceParams(string str, int sqldaId)
		{
			return replaceParams(str, SQLDAs[sqldaId], -1);
		}

		/// <summary>
		/// Replaces each ? outside quoted text with the literal value of the next parameter, where
		/// paramNo is the index just before the first one used. A string opened by one quote kind
		/// ends only at the same kind, so a " inside '...' is plain text. Example: "a = ? AND b =
		/// '?'" replaces only the first ?.
		/// </summary>
		internal string replaceParams(string str, SQLDA sqlda, int paramNo)
		{
			StringBuilder sb = new StringBuilder();
			char stringChar = ' ';
			bool inString = false;
			foreach(char c in str)
			{
				switch(c)
				{
					case '\"':
					case '\'':
						if(inString)
						{
							if (stringChar == c)
								inString = false;
						}
						else
						{
							inString = true;
							stringChar = c;
						}
						break;
					case '?':
						if (inString == false)
						{
							paramNo++;
							SQLParam ssg = sqlda.SQLParams[paramNo];
							// A null parameter becomes the keyword NULL; continue skips appending
							// the ? itself, as every branch below does.
							if (ssg.sqlnull)
							{
								sb.Append(" NULL ");
								continue;
							}
							string s = ssg.sqldata.ToString();
							switch (ssg.sqltype)
							{
								// Trailing spaces are trimmed and single quotes doubled, so
								// O'Brien becomes 'O''Brien'.
								case DbType.AnsiStringFixedLength:
									s = TrimTrailingSpaces(s);
									sb.Append("\'" + s.Replace("\'", "\'\'") + "\'");
									continue;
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
									// Numbers are inserted bare, padded with spaces, in the form
									// ToString gives for the stored value.
									sb.Append(" " + s + " ");
									continue;
								case DbType.Date:
								case DbType.DateTime:
								case DbType.Time:
									// Date and time values are wrapped in # delimiters in their
									// ToString form.
									sb.Append("#" + s + "#");
									continue;
								default:
									s = TrimTrailingSpaces(s);
									sb.Append("\'" + s.Replace("\'", "\'\'") + "\'");
									continue;
							} 
						}
						// Reached only for a ? inside a quoted string, which is then copied
						// through like any other character.
						break;
				}
				sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Points statementForData at the statement of a called procedure. The word after each
		/// PROCEDURE becomes the name, so the last one wins, and among the connection's statements
		/// with that procedure name and the current program as caller, the highest callSequenceNo
		/// is chosen.
		/// </summary>
		private void doAssociate(string SQLText)
		{
			int startParse = 0;
			string procName = "";
			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				string word = Util.parse(SQLText, ref startParse, true);
				if (word == "")
				{
					break;
				}
				if (word.ToUpper() == "PROCEDURE")
				{
					procName = Util.parse(SQLText, ref startParse, true);
				}
			}
			// Quotes are stripped only from names longer than two characters, so 'P' becomes P
			// while '' is kept as it is.
			if (procName.Length > 2)
			{
				if (procName[0] == '\'' || procName[0] == '\"')
				{
					procName = procName.Substring(1, procName.Length - 2);
				}
			}
			// Cleared first so that a failed match leaves the getters with no statement rather
			// than an older one.
			statementForData = null;
			foreach (Statement s in currentConnection.statements.Values)
			{
				if (s.procedureName == procName && s.caller == currentProg)
				{
					if (this.statementForData == null)
					{
						this.statementForData = s;
					}
					else
					{
						if (statementForData.callSequenceNo < s.callSequenceNo)
						{
							statementForData = s;
						}
					}
				}
			}
			if (statementForData == null)
			{
				errorHandler.setSQLError(-20003, "IM997", "IDS_SQL_MSG_PROCEDURE_NOT_FOUND");
			}
		}

		/// <summary>
		/// Parameter values are inlined before the statement is created, so the allocated cursor
		/// receives literal SQL text.
		/// </summary>
		private void doAllocate(short usSection, short input_sqlda_id, string SQLText)
		{
			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			SQLText = replaceParams(SQLText, input_sqlda_id);
			Statement s = currentConnection.CreateStatement(StatementType.allocatedCursor, SQLText, currentProg, currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id]);
			// When creation left SQLCode negative, the statement is closed and removed so the
			// section holds no half-made cursor.
			if (s != null && this.SQLCode < 0)
			{
				s.Close();
				currentConnection.RemoveStatement(currentProg, currentObject, usSection);
			}
		}

		/// <summary>
		/// Runs before a commit: open cursors without hold are closed only under MAINFRAME, ANSI92
		/// or non-OLD behavior; under OLD behavior without those they stay open.
		/// </summary>
		private void closeNonHoldCursors()
		{
			foreach (Statement st in currentConnection.statements.Values)
			{
				if (!st.closed && !st.isHold)
				{
					if (dialect == DIALECT.MAINFRAME || ansi92 == true || behavior != BEHAVIOR.OLD)
					{
						st.Close();
					}
				}
			}
		}

		/// <summary>
		/// The rollback rule uses the separate isHoldRB flag and closes cursors under non-OLD
		/// behavior or NIST.
		/// </summary>
		private void closeCursorsForRollback()
		{
			foreach (Statement st in currentConnection.statements.Values)
			{
				if (!st.closed && !st.isHoldRB)
				{
					if (behavior != BEHAVIOR.OLD || nist)
					{
						st.Close();
					}
				}
			}
		}


		/// <summary>
		/// Applies each temp table's commit action unless an open-with-hold cursor of dynamic,
		/// auto-locking or static-procedure type still uses it. DELETE empties the table and DROP
		/// removes it; dropped names are collected and removed after the loop, because removing
		/// from a dictionary while it is being enumerated throws InvalidOperationException.
		/// </summary>
		private void doGttCommitActions()
		{
			List<string> removeList = new List<string>();
			foreach (TempTable tt in currentConnection.tempTables.Values)
			{
				bool keepTable = false;
				string query = "";
				string realTableName = tt.ttName;
				foreach (Statement st in currentConnection.statements.Values)
				{
					if (st.statType == StatementType.dynamicCursor ||
							st.statType == StatementType.autoLockingCursor ||
							st.statType == StatementType.staticProcedureCursor)
					{
						// Plain substring match with a space on both sides, so a name at the very
						// end of the text or followed by a comma does not count.
						if (st.isHold && st.SQLText.Contains(" " + realTableName + " "))
						{
							keepTable = true;
							break;
						}
					}
				}
				if (!keepTable)
				{
					// The server-side name is # plus ttName from its ninth character on; a ttName
					// shorter than eight characters throws ArgumentOutOfRangeException.
					string dbName = "#" + realTableName.Substring(8);
					if (tt.commitAction == "DELETE")
					{
						query = "DELETE FROM " + dbName;
					}
					else if (tt.commitAction == "DROP")
					{
						query = "DROP TABLE " + dbName;
						removeList.Add(realTableName);
					}
					// Any other commitAction leaves the query empty and nothing is run.
					if (!string.IsNullOrEmpty(query))
					{
						try
						{
							IDbCommand cmd = currentConnection.dbConnection.CreateCommand();
							// Commands join the connection's transaction unless it is a context
							// connection; a failure is passed to ProcessException and the loop
							// moves on to the next table.
							if (!currentConnection.isContextConnection)
							{
								cmd.Transaction = currentConnection.dbTransaction;
							}
							cmd.CommandText = query;
							cmd.ExecuteNonQuery();
							cmd.Dispose();
						}
						catch (Exception e)
						{
							errorHandler.ProcessException(e);
						}
					}
				}
			}
			foreach (string tableName in removeList)
			{
				currentConnection.tempTables.Remove(tableName);
			}
		}

		/// <summary>
		/// Drops every table not marked doNotDropOnRollback and ignores any failure; the name is
		/// queued for removal before the drop runs, so it leaves the list even if the drop fails.
		/// </summary>
		private void doGttRollbackActions()
		{
			List<string> removeList = new List<string>();
			foreach (TempTable tt in currentConnection.tempTables.Values)
			{
				string query = "";
				string dbName = "#" + tt.ttName.Substring(8);
				if (!tt.doNotDropOnRollback)
				{
					query = "DROP TABLE " + dbName;
					removeList.Add(tt.ttName);
					try
					{
						IDbCommand cmd = currentConnection.dbConnection.CreateCommand();
						if (!currentConnection.isContextConnection)
						{
							cmd.Transaction = currentConnection.dbTransaction;
						}
						cmd.CommandText = query;
						cmd.ExecuteNonQuery();
						cmd.Dispose();
					}
					catch
					{
					}
				}
			}
			foreach (string tableName in removeList)
			{
				currentConnection.tempTables.Remove(tableName);
			}
		}

		/// <summary>
		/// Drops every tracked table, reports each failure, and clears the whole list whatever the
		/// outcome.
		/// </summary>
		private void doGttRemoveAll()
		{
			foreach (TempTable tt in currentConnection.tempTables.Values)
			{
				string query = "";
				string dbName = "#" + tt.ttName.Substring(8);
				query = "DROP TABLE " + dbName;
				try
				{
					IDbCommand cmd = currentConnection.dbConnection.CreateCommand();
					if (!currentConnection.isContextConnection)
					{
						cmd.Transaction = currentConnection.dbTransaction;
					}
					cmd.CommandText = query;
					cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
				catch(Exception e)
				{
					errorHandler.ProcessException(e);
				}
			}
			currentConnection.tempTables.Clear();
		}

		/// <summary>
		/// Forgets all tracked tables without sending anything to the server.
		/// </summary>
		private void doGttPurgeAll()
		{
			currentConnection.tempTables.Clear();
		}

		/// <summary>
		/// RELEASE anywhere in the text counts. Non-hold cursors are closed before the commit; with
		/// RELEASE the connection is then taken out of the list, closed and no longer current, so
		/// later directives get the no-connection error.
		/// </summary>
		private void doCommit(string SQLText)
		{
			int startParse = 0;
			bool release = false;
			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				string word = Util.parse(SQLText, ref startParse, true);
				if (word == "")
				{
					break;
				}
				if (word.ToUpper() == "RELEASE")
				{
					release = true;
				}
			}

			try
			{
				this.closeNonHoldCursors();
				this.currentConnection.CommitTransaction(false, errorHandler);
				if (release)
				{
					connections.Remove(currentConnection.Name);
					this.currentConnection.Close(errorHandler);
					this.currentConnection = null;
					this.currentConName = "";
				}
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Same shape as doCommit, with the rollback rules for closing cursors.
		/// </summary>
		private void doRollback(string SQLText)
		{
			int startParse = 0;
			bool release = false;
			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				string word = Util.parse(SQLText, ref startParse, true);
				if (word == "")
				{
					break;
				}
				if (word.ToUpper() == "RELEASE")
				{
					release = true;
				}
			}

			try
			{
				this.closeCursorsForRollback();
				this.currentConnection.RollbackTransaction(false, errorHandler);
				if (release)
				{
					connections.Remove(currentConnection.Name);
					this.currentConnection.Close(errorHandler);
					this.currentConnection = null;
					this.currentConName = "";
				}
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Each known item word appends one value to pendingResults in the order it appears;
		/// CONDITION or EXCEPTION n makes later items read diagnostics[n-1], and the index starts
		/// at 0. Example: CONDITION 2 then RETURNED_SQLCODE adds diagnostics[1].code. A bad number
		/// or index ends the scan silently, keeping what was already added.
		/// </summary>
		private void doGetDiagnostics(string SQLText)
		{
			try
			{
				int startParse = 0;
				int loadDiagIndex = 0;

				while (true)
				{
					string word = Util.parse(SQLText, ref startParse, true);
					if (word == "")
					{
						break;
					}

					switch (word.ToUpper())
					{
						case "CONDITION":
						case "EXCEPTION":
							word = Util.parse(SQLText, ref startParse, true);
							loadDiagIndex = int.Parse(word) - 1;
							break;
						case "RETURNED_SQLCODE":
						case "DB2_RETURNED_SQLCODE":
							this.pendingResults.Add(ErrorHandler.diagnostics[loadDiagIndex].code);
							break;
						case "RETURNED_SQLSTATE":
							this.pendingResults.Add(ErrorHandler.diagnostics[loadDiagIndex].state);
							break;
						case "MESSAGE_TEXT":
							this.pendingResults.Add(ErrorHandler.diagnostics[loadDiagIndex].text);
							break;
						case "NUMBER":
							this.pendingResults.Add(ErrorHandler.diagnostics.Count);
							break;
						case "ROW_COUNT":
							this.pendingResults.Add(diagRowCount);
							break;
						case "ROW_NUMBER":
						case "DB2_ROW_NUMBER":
							this.pendingResults.Add(ErrorHandler.diagnostics[loadDiagIndex].row);
							break;
						case "COLUMN_NUMBER":
							this.pendingResults.Add(ErrorHandler.diagnostics[loadDiagIndex].column);
							break;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// The last ON or OFF wins; text with neither turns auto-commit off.
		/// </summary>
		private void doAutoCommit(string SQLText)
		{
			int startParse = 0;
			bool on = false;
			if (currentConnection == null)
			{
				this.errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				string word = Util.parse(SQLText, ref startParse, true);
				if (word == "")
				{
					break;
				}
				switch (word.ToUpper())
				{
					case "ON":
						on = true;
						break;
					case "OFF":
						on = false;
						break;
				}
			}

			try
			{
				this.currentConnection.AutoCommit = on;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		private void doBeginTransaction(string SQLText)
		{
			if (this.currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}

			try
			{
				// Any exception from starting the transaction is routed to the error handler
				// rather than thrown.
				this.currentConnection.BeginTransaction(errorHandler);
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// SET, TRANSACTION and ISOLATION are skipped and the last level keyword wins: "READ
		/// COMMITTED" gives ReadCommitted, "REPEATABLE READ" gives RepeatableRead; with no keyword
		/// Unspecified is assigned.
		/// </summary>
		private void doSetIsolation(string SQLText)
		{
			int startParse = 0;
			IsolationLevel iso = IsolationLevel.Unspecified;
			string options = "";

			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				string word = Util.parse(SQLText, ref startParse, true);
				if (word == "")
				{
					break;
				}
				string upperCase = word.ToUpper();
				if (upperCase == "SET" || upperCase == "TRANSACTION" || upperCase == "ISOLATION")
				{
					continue;
				}
				if (options != "")
				{
					options = options + " " + word.ToUpper();
				}
				else
				{
					options = word.ToUpper();
				}
				switch (word.ToUpper())
				{
					case "UNCOMMITTED":
						iso = IsolationLevel.ReadUncommitted;
						break;
					case "COMMITTED":
						iso = IsolationLevel.ReadCommitted;
						break;
					case "REPEATABLE":
						iso = IsolationLevel.RepeatableRead;
						break;
					case "SERIALIZABLE":
						iso = IsolationLevel.Serializable;
						break;
				}
			}

			try
			{
				this.currentConnection.TransactionIsolation = iso;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// The last recognized keyword sets the stored scroll option. DYNAMIC, KEYSET, SCROLL and
		/// STATIC also set isScrollCursor, which this method only ever sets to true; FAST and
		/// FASTFORWARD map to SCROLL without setting it.
		/// </summary>
		private void doSetScrolloption(string SQLText)
		{
			int startParse = 0;
			string options = "";
			string word;
			StatementScrolloption scrolloption = StatementScrolloption.SQL_CURSOR_UNSPECIFIED;

			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				word = Util.parse(SQLText, ref startParse, true);
				if (word == "")
				{
					break;
				}
				switch (word.ToUpper())
				{
					case "DYNAMIC":
						scrolloption = StatementScrolloption.SQL_CURSOR_DYNAMIC;
						isScrollCursor = true;
						break;
					case "FAST":
						scrolloption = StatementScrolloption.SQL_CURSOR_SCROLL;
						break;
					case "FASTFORWARD":
						scrolloption = StatementScrolloption.SQL_CURSOR_SCROLL;
						break;
					case "FORWARD":
						scrolloption = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
						break;
					case "KEYSET":
						scrolloption = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
						isScrollCursor = true;
						break;
					case "SCROLL":
						scrolloption = StatementScrolloption.SQL_CURSOR_SCROLL;
						isScrollCursor = true;
						break;
					case "STATIC":
						scrolloption = StatementScrolloption.SQL_CURSOR_STATIC;
						isScrollCursor = true;
						break;
					// ROWSET leaves the scroll option unchanged and marks a rowset cursor only
					// under the MAINFRAME dialect.
					case "ROWSET":
						if (this.dialect == DIALECT.MAINFRAME)
						{
							isRowsetCursor = true;
						}
						break;
				}
				if (scrolloption != StatementScrolloption.SQL_CURSOR_UNSPECIFIED)
				{
					if (word != "")
					{
						options += word;
					}
				}
			}
			try
			{
				this.instScrolloption = scrolloption;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// The last recognized keyword wins: LOCK and LOCKCC give lock, OPTCC row versioning,
		/// OPTCCVAL and OPTIMISTIC value comparison, READ and READONLY read-only; with none, the
		/// value stays unspecified.
		/// </summary>
		private void doSetConcurrency(string SQLText)
		{
			int startParse = 0;
			string options = "";
			string word;
			StatementConcurrency concurrency = StatementConcurrency.SQL_CONCUR_UNSPECIFIED;

			if (currentConnection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				word = Util.parse(SQLText, ref startParse, true);
				if (word == "")
				{
					break;
				}
				switch (word.ToUpper())
				{
					case "LOCK":
						concurrency = StatementConcurrency.SQL_CONCUR_LOCK;
						break;
					case "LOCKCC":
						concurrency = StatementConcurrency.SQL_CONCUR_LOCK;
						break;
					case "OPTCC":
						concurrency = StatementConcurrency.SQL_CONCUR_ROWVER;
						break;
					case "OPTCCVAL":
						concurrency = StatementConcurrency.SQL_CONCUR_VALUES;
						break;
					case "OPTIMISTIC":
						concurrency = StatementConcurrency.SQL_CONCUR_VALUES;
						break;
					case "READ":
						concurrency = StatementConcurrency.SQL_CONCUR_READ_ONLY;
						break;
					case "READONLY":
						concurrency = StatementConcurrency.SQL_CONCUR_READ_ONLY;
						break;
				}
				if (concurrency != StatementConcurrency.SQL_CONCUR_UNSPECIFIED)
				{
					if (word != "")
					{
						options += word;
					}
				}
			}
			try
			{
				this.instConcurrency = concurrency;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// The fourth word names the connection; empty, CURRENT or DEFAULT unbinds the current one.
		/// Unbind is told whether NIST or ANSI92 rules apply.
		/// </summary>
		private void doUnbind(string sqlText)
		{
			string connName = "";
			int index = 0;
			Connection conn = null;

			Util.parse(sqlText, ref index, true); Util.parse(sqlText, ref index, true);
			Util.parse(sqlText, ref index, true); connName = Util.parse(sqlText, ref index, true);

			if (connName == "" || connName.ToUpper() == "CURRENT" || connName.ToUpper() == "DEFAULT")
			{
				if (currentConnection != null)
				{
					connections.Remove(currentConnection.Name);
					currentConnection.Unbind(nist || ansi92, errorHandler);
					currentConnection = null;
					currentConName = "";
				}
				else
				{
					errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
				}
				return;
			}
			// Compared as characters, so for esqlversion '3' and above the name is looked up in
			// upper case.
			if (esqlversion >= '3')
			{
				connName = connName.ToUpper();
			}

			if (connections.ContainsKey(connName))
			{
				conn = connections[connName];
			}
			if (conn != null)
			{
				connections.Remove(connName);
				conn.Unbind(nist || ansi92, errorHandler);
				// A connection stored under the empty name then becomes current; otherwise the
				// current connection is cleared only if it was the one unbound.
				if (connections.ContainsKey(""))
				{
					currentConnection = connections[""] as Connection;
				}
				else if (currentConnection == conn)
				{
					currentConnection = null;
					currentConName = "";
				}
			}
			else
			{
				errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", connName);
			}
		}

		/// <summary>
		/// Like doUnbind but keeps the connection in the list. WITH as the fourth word means no
		/// name was given, so the current connection is rebound with the supplied transaction.
		/// </summary>
		private void doRebind(string sqlText, System.Data.IDbTransaction trans)
		{
			string connName = "";
			int index = 0;
			Connection conn = null;

			Util.parse(sqlText, ref index, true); Util.parse(sqlText, ref index, true);
			Util.parse(sqlText, ref index, true); connName = Util.parse(sqlText, ref index, true);

			string connNameUpper = connName.ToUpper();
			if (connNameUpper == "WITH" || connNameUpper == "CURRENT" || connNameUpper == "DEFAULT")
			{
				if (currentConnection != null)
				{
					currentConnection.Rebind(nist || ansi92, trans, errorHandler);
				}
				else
				{
					errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
				}
				return;
			}

			if (esqlversion >= '3')
			{
				connName = connName.ToUpper();
			}

			if (connections.ContainsKey(connName))
			{
				conn = connections[connName];
			}
			if (conn != null)
			{
				conn.Rebind(nist || ansi92, trans, errorHandler);
				return;
			}
			errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", connName);
		}

		/// <summary>
		/// Returns a positive whole number, or -1 with error -19103 whose message is built from the
		/// E103b template, the option and the text. Example: "30" gives 30, while "0", "-5" or
		/// "abc" give -1.
		/// </summary>
		private int LegalTimeValue(string s, string option)
		{
			int rc = -1;
			string errMsg = "";

			if (!int.TryParse(s, out rc))
			{
				errMsg = string.Format(this.errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E103b"), option, s);
				this.errorHandler.setSQLError(-19103, "IM001", errMsg);
				return -1;
			}

			if (rc < 0 || rc > int.MaxValue || rc == 0)
			{
				errMsg = string.Format(this.errorHandler.MsgLookup.GetString("IDS_SQL_MSG_E103b"), option, s);
				this.errorHandler.setSQLError(-19103, "IM001", errMsg);
				return -1;
			}

			return rc;
		}

		private void doSetOption(string SQLText)
		{
			int ptr = 0;
			string options = "";
			string desc = Util.parse(SQLText, ref ptr, true);
			desc = Util.parse(SQLText, ref ptr, true);
			desc = Util.parse(SQLText, ref ptr, true);
			desc = desc.ToUpper();

			switch (desc)
			{
				case "LOGINTIME":
					options = desc;
					desc = Util.parse(SQLText, ref ptr, true);
					// On bad input the -1 returned is still stored as the timeout.
					this.LoginTimeout = LegalTimeValue(desc, options);
					break;
				case "QUERYTIME":
					options = desc;
					desc = Util.parse(SQLText, ref ptr, true);
					this.StatementTimeout = LegalTimeValue(desc, options);
					break;
				case "APPLICATION":
					// APPLICATION and HOST keep the next word with its case, since it is not
					// upper-cased.
					ApplicationID = Util.parse(SQLText, ref ptr, true);
					break;
				case "HOST":
					WorkstationID = Util.parse(SQLText, ref ptr, true);
					break;
				default:
					errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
					break;
			}

			return;
		}

		/// <summary>
		/// Requires a current connection, as there is no null check here. The third word names the
		/// setting and the fourth is its value, with an optional = skipped; both are upper-cased.
		/// </summary>
		private void doSetDirective(string SQLText)
		{
			int ptr = 0;
			string desc = Util.parse(SQLText, ref ptr, true);
			desc = Util.parse(SQLText, ref ptr, true);
			desc = Util.parse(SQLText, ref ptr, true).ToUpper();
			string value = Util.parse(SQLText, ref ptr, true).ToUpper();

			if (value == "=")
			{
				value = Util.parse(SQLText, ref ptr, true).ToUpper();
			}
			switch (desc)
			{
				case "DIALECT":
					if (value == "MAINFRAME")
					{
						this.currentConnection.hcossEnabled = true;
					}
					else if (value == "NONE")
					{
						this.currentConnection.hcossEnabled = false;
					}
					else
					{
						errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
					}
					break;
				case "DATE":
					switch (value)
					{
						case "USA":
							// Each format name maps to a single-character code on the connection
							// and DEFAULT stores a space; an unknown name raises -19103 and leaves
							// the option unchanged.
							this.currentConnection.dateOption = '1';
							break;
						case "EUR":
							this.currentConnection.dateOption = '2';
							break;
						case "ISO":
							this.currentConnection.dateOption = '6';
							break;
						case "JIS":
							this.currentConnection.dateOption = '3';
							break;
						case "ODBC":
							this.currentConnection.dateOption = '4';
							break;
						case "EXTERNAL":
							this.currentConnection.dateOption = '5';
							break;
						case "DEFAULT":
							this.currentConnection.dateOption = ' ';
							break;
						default:
							errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
							break;
					}
					break;
				case "TIME":
					switch (value)
					{
						case "USA":
							this.currentConnection.timeOption = '1';
							break;
						case "EUR":
							this.currentConnection.timeOption = '2';
							break;
						case "ISO":
							this.currentConnection.timeOption = '6';
							break;
						case "JIS":
							this.currentConnection.timeOption = '3';
							break;
						case "ODBC":
							this.currentConnection.timeOption = '4';
							break;
						case "EXTERNAL":
							this.currentConnection.timeOption = '5';
							break;
						case "DEFAULT":
							this.currentConnection.timeOption = ' ';
							break;
						default:
							errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
							break;
					}
					break;
				case "DATEDELIM":
					// Exactly one non-control character is accepted, for example "/"; longer
					// values or control characters raise -19103.
					if (value.Length == 1 && !char.IsControl(value[0]))
					{
						this.currentConnection.dateDelimOption = value[0];
					}
					else
					{
						errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
					}
					break;
				case "TIMEDELIM":
					if (value.Length == 1 && !char.IsControl(value[0]))
					{
						this.currentConnection.timeDelimOption = value[0];
					}
					else
					{
						errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
					}
					break;
				case "TSTAMPSEP":
					if (value.Length == 1 && !char.IsControl(value[0]))
					{
						this.currentConnection.tstampSepOption = value[0];
					}
					else
					{
						errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
					}
					break;
				case "DETECTDATE":
					// CLIENT, SERVER or OFF pick where dates are detected; any other value raises
					// -19103.
					switch (value)
					{
						case "CLIENT":
							this.currentConnection.detectDateOption = DetectDateMode.Client;
							break;
						case "SERVER":
							this.currentConnection.detectDateOption = DetectDateMode.Server;
							break;
						case "OFF":
							this.currentConnection.detectDateOption = DetectDateMode.None;
							break;
						default:
							errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
							break;
					}
					break;
				default:
					errorHandler.setSQLError(-19103, "IM001", "IDS_SQL_MSG_E103a");
					break;
			}
		}

		/// <summary>
		/// The fifth word is the value; a quoted value loses its first and last characters, so
		/// 'ABC' becomes ABC. USER or SESSION_USER in any case clears currentSqlId, and any other
		/// value is stored with its original case.
		/// </summary>
		private void doSetCurrentSqlid(string SQLText)
		{
			int ptr = 0;
			string word = Util.parse(SQLText, ref ptr, true); // set
			word = Util.parse(SQLText, ref ptr, true);        // current
			word = Util.parse(SQLText, ref ptr, true);        // sqlid
			word = Util.parse(SQLText, ref ptr, true);        // =
			word = Util.parse(SQLText, ref ptr, true);        // value

			if (word.StartsWith("'"))
				word = word.Substring(1, word.Length - 2);

			string upper = word.ToUpper();
			if (upper == "USER" || upper == "SESSION_USER")
				currentConnection.currentSqlId = "";
			else
				currentConnection.currentSqlId = word;
		}
	}
}
