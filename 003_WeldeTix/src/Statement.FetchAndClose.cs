/*
 * Moves a statement's cursor through its rows and later releases it. Fetch takes one of two paths.
 * For server-side cursors it keeps CurrentRow inside a buffered block of blockRow rows, and asks
 * the server for a new block through doServerCursorFetch or doPostgreSQLCursorFetch only when the
 * position leaves that block. For client-side statements it either reads the next row from
 * DataReader or repositions CurrentRow within the first table of StatementDataSet, reporting every
 * outcome through the Error object. Close gathers row-count statistics, may pipe results to a SQL
 * CLR caller and closes the server cursor; Dispose calls Close and then unprepares server handles
 * and disposes the command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System.Collections.Generic;

namespace WeldeTix
{
	public partial class Statement
	{
		public void Fetch(FetchType f, Error errorHandler, string origsql, SQLDA da)
		{
			string origsqlbuf = "";
			// In procob mode, the rows fetched so far are copied into the third sqlErrD slot
			// first, so it holds the prior count even when this call returns early.
			if (IXLETEC.procob)
			{
				errorHandler.sqlErrD[2] = rowsFetched;
			}

			// A server-side SQL Server cursor with a zero handle is not open, so the fetch is
			// refused with an invalid-state error whose code and state depend on whether nist or
			// ansi92 rules are on.
			if (isServerSideCursor && connection.dbmsType == DBMSType.DBMS_MSSqlServer && cursorHandle == 0)
			{
				if (IXLETEC.nist || IXLETEC.ansi92)
				{
					errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E500");
				}
				else
				{
					errorHandler.setSQLError(-10000, "S1010", "IDS_SQL_MSG_E500");
				}
				return;
			}

			// The block size is saved before decodeFetchOptions can change it, so the code below
			// can detect a switch from single-row to block fetching, which needs the server cursor
			// repositioned.
			previousBlockFetchSize = this.blockFetchSize;

			// When a rowset has already been fetched, the next row is served from it by advancing
			// CurrentRow, with no server round trip.
			if (IXLETEC.isRowsetCursor && IXLETEC.rowsetFetched)
			{
				CurrentRow++;
				return;
			}
			// Options in origsql are decoded only on the first iteration of a call; later
			// iterations reuse them and, outside rowset cursors, always move forward.
			if (IXLETEC.xCallIterationCount <= 1)
			{
				if (origsql != null && origsql.Length > 0)
				{
					decodeFetchOptions(origsql);
				}
				// If the previous fetch used a block, the position restarts at the block's first
				// row.
				if (isServerSideCursor && (previousBlockFetchSize > 1))
				{
					CurrentRow = 0;
				}
			}
			else if (!IXLETEC.isRowsetCursor)
			{
				f = FetchType.SQL_FETCH_NEXT;
			}

			if (isServerSideCursor)
			{
				int fetchOption = 0;
				bool doServerFetch = false;
				// A server-side cursor without a DataAdapter has nothing to fetch from, so it gets
				// the same invalid-state error as a closed cursor.
				if (DataAdapter == null)
				{
					if (IXLETEC.nist || IXLETEC.ansi92)
					{
						errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E500");
					}
					else
					{
						errorHandler.setSQLError(-10000, "S1010", "IDS_SQL_MSG_E500");
					}
					return;
				}
				// Any block fetch on the first iteration forces a new server fetch, because the
				// buffered block no longer matches the requested rows.
				if (blockFetchSize > 1 || previousBlockFetchSize > 1)
				{
					if (IXLETEC.xCallIterationCount <= 1)
					{
						doServerFetch = true;
					}
				}
				// Each fetch type sets the option passed to the server fetch and the keyword used
				// by doPostgreSQLCursorFetch, and decides whether the buffered block can still
				// serve the row.
				switch (f)
				{
					case FetchType.SQL_FETCH_FIRST:
						fetchOption = 1;
						origsqlbuf = "FIRST";
						CurrentRow = 0;
						doServerFetch = true;
						break;
					case FetchType.SQL_FETCH_NEXT:
						fetchOption = 2;
						origsqlbuf = "NEXT";
						// NEXT is served from the buffer while a next row exists in it. With
						// blockRow 10, rows 0 to 9 are buffered, so at CurrentRow 9 the test 10 >
						// 9 resets CurrentRow to 0 and fetches the next block.
						if (!doServerFetch && (CurrentRow + 1) > (blockRow - 1))
						{
							CurrentRow = 0;
							doServerFetch = true;
						}
						// When moving from single-row to block fetching on a SQL Server cursor
						// whose scroll option is neither 0 nor fast-forward, the server position
						// is reset before the block is fetched.
						if (doServerFetch
							&& previousBlockFetchSize <= 1
							&& blockFetchSize > 1
							&& scrollOptMode != 0
							&& scrollOptMode != StatementScrolloption.SQL_CURSOR_FAST_FORWARD
							&& connection.dbmsType == DBMSType.DBMS_MSSqlServer)
						{
							setServerCursorPosition(0);
						}
						if (!doServerFetch)
						{
							CurrentRow++;
						}
						break;
					case FetchType.SQL_FETCH_PRIOR_ROWSET:
						fetchOption = 512;
						origsqlbuf = "PRIOR";
						doServerFetch = true;
						break;
					case FetchType.SQL_FETCH_PRIOR:
						// On a rowset cursor, PRIOR sets the server position relative to the last
						// fetch: by 1 - Rownum when prevFetchType is 32, otherwise to 0. The block
						// is then reloaded from its first row.
						if (IXLETEC.isRowsetCursor)
						{
							if (IXLETEC.prevFetchType == 32)
							{
								if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
								{
									setServerCursorPosition(1 - Rownum);
								}
							}
							else
							{
								if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
								{
									setServerCursorPosition(0);
								}
							}
							fetchOption = 4;
							CurrentRow = 0;
							doServerFetch = true;
						}
						else
						{
							// Outside rowset cursors, PRIOR steps back inside the buffer and
							// fetches from the server only once CurrentRow drops below 0.
							if (blockFetchSize <= 1)
							{
								fetchOption = 512;
							}
							else
							{
								fetchOption = 4;
							}
							origsqlbuf = "PRIOR";
							CurrentRow--;
							if (CurrentRow < 0)
							{
								doServerFetch = true;
							}
							// When switching into block mode, the server position is set to
							// CurrentRow + 1, which is 0 after stepping back from row 0.
							if (doServerFetch
								&& previousBlockFetchSize <= 1
								&& blockFetchSize > 1
								&& connection.dbmsType == DBMSType.DBMS_MSSqlServer)
							{
								setServerCursorPosition(CurrentRow + 1);
							}
						}
						break;
					case FetchType.SQL_FETCH_LAST:
						fetchOption = 8;
						origsqlbuf = "LAST";
						if (IXLETEC.isRowsetCursor)
						{
							CurrentRow = 0;
						}
						doServerFetch = true;
						break;
					case FetchType.SQL_FETCH_ABSOLUTE:
						fetchOption = 16;
						origsqlbuf = "ABSOLUTE";
						CurrentRow = 0;
						doServerFetch = true;
						// For a rowset cursor that is not keyset-driven, ABSOLUTE is sent with the
						// RELATIVE option after resetRowsetCursorPosition, with
						// fetchRelativeOffset set to -1.
						if (IXLETEC.isRowsetCursor && IXLETEC.instScrolloption != StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN)
						{
							resetRowsetCursorPosition();
							fetchRelativeOffset = -1;
							fetchOption = 32;
						}
						break;
					case FetchType.SQL_FETCH_RELATIVE:
						fetchOption = 32;
						origsqlbuf = "RELATIVE";
						CurrentRow = 0;
						doServerFetch = true;
						// RELATIVE on a non-rowset SQL Server cursor resets the server position
						// first, so the offset is applied from there.
						if (!IXLETEC.isRowsetCursor && connection.dbmsType == DBMSType.DBMS_MSSqlServer)
						{
							setServerCursorPosition(0);
						}
						break;
				}
				// The fetch routine is chosen by database type. An error or SQL code 100 returns
				// at once and leaves CurrentRow as it was; success points CurrentRow at the first
				// row of the new block.
				if (doServerFetch)
				{
					if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
					{
						doServerCursorFetch(fetchOption, origsql, da);
					}
					else
					{
						doPostgreSQLCursorFetch(origsqlbuf, fetchOption, origsql, da);
					}
					if (errorHandler.SQLCode < 0
						|| errorHandler.SQLCode == 100)
					{
						return;
					}
					CurrentRow = 0;
				}
				// For single-row PRIOR and LAST, the wanted row is the last one in the fetched
				// block, so CurrentRow moves to blockRow - 1; a 5-row block puts it at 4.
				switch (f)
				{
					case FetchType.SQL_FETCH_PRIOR:
					case FetchType.SQL_FETCH_LAST:
						if (doServerFetch && !IXLETEC.isRowsetCursor && blockFetchSize <= 1)
						{
							CurrentRow = blockRow - 1;
						}
						break;
					case FetchType.SQL_FETCH_FIRST:
					case FetchType.SQL_FETCH_NEXT:
					case FetchType.SQL_FETCH_ABSOLUTE:
					case FetchType.SQL_FETCH_RELATIVE:
						break;
				}
				// A row is reported only while CurrentRow lies inside the buffered block.
				if (CurrentRow >= 0 && CurrentRow < blockRow)
				{
					errorHandler.SetNumRows(1);
				}
			}
			else
			{
				try
				{
					// On the client-side path FetchCount counts every attempt, and the row count
					// left in the error handler is added to openRowCount, which Close folds into
					// its statistics.
					IXLETEC.FetchCount++;
					switch (statType)
					{
						case StatementType.staticCursor:
						case StatementType.staticProcedureCursor:
						case StatementType.procedureCall:
						case StatementType.dynamicCursor:
						case StatementType.singleton:
						case StatementType.refcursor:
							// Without a DataSet the rows come from a forward-only DataReader, so
							// only the fetch type whose value is 0 reads a row; any other fetch
							// type sets a function-sequence error.
							if (StatementDataSet == null)
							{
								if (f == 0)
								{
									if (DataReader == null)
									{
										if (IXLETEC.nist || IXLETEC.ansi92)
										{
											errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_E500");
										}
										else
										{
											errorHandler.setSQLError(-10000, "S1010", "IDS_SQL_MSG_E500");
										}
										return;
									}
									// A closed reader, or a Read that finds no more rows, gives
									// SQL code 100 and state 02000 rather than an error.
									if (DataReader.IsClosed)
									{
										errorHandler.setSQLError(100, "02000");
									}
									else
									{
										if (DataReader.Read())
										{
											errorHandler.SetNumRows(1);
										}
										else
										{
											errorHandler.setSQLError(100, "02000");
										}
									}
								}
								else
								{
									if (IXLETEC.nist || IXLETEC.ansi92)
									{
										errorHandler.setSQLError(-1, "24000", "IDS_SQL_MSG_FN_SEQ_ERR");
									}
									else
									{
										errorHandler.setSQLError(-10000, "S1010", "IDS_SQL_MSG_FN_SEQ_ERR");
									}
								}
							}
							else
							{
								// A DataSet with no tables or an empty first table reports
								// not-found for every fetch type.
								if (StatementDataSet.Tables.Count < 1
									|| StatementDataSet.Tables[0].Rows.Count == 0)
								{
									errorHandler.setSQLError(100, "02000");
								}
                                else
                                {
                                    // For scroll cursors, origsql may begin with a comment holding
                                    // a block size and then a row number. Each is either L
                                    // followed by inline digits, or H, meaning the next host
                                    // parameter in da.SQLParams supplies it. The options text L5H
                                    // gives block size 5 and takes Rownum from SQLParams[0].
                                    if (origsql != null
										&& origsql.StartsWith("/*")
										&& IXLETEC.isScrollCursor)
									{
                                        short argDecodeParams = 0;
										string options = origsql.Substring(origsql.IndexOf("/*") + 2, origsql.IndexOf("*/") - origsql.IndexOf("/*")-2);
										int idx = 0;
										int jdx = 0;
										if (options[idx] == 'L')
										{
											idx++;
											jdx = idx;
											while (Char.IsDigit(options[jdx]))
											{
												jdx++;
											}
											blockSize = Convert.ToInt32(options.Substring(idx, jdx - idx));
											idx = jdx;
											// An inline block size of 0 means reuse prevBlocksize.
											if (blockSize == 0)
											{
												blockSize = IXLETEC.prevBlocksize;
											}
										}
										else if (options[idx] == 'H')
										{
											Object o = da.SQLParams[0].sqldata;
											blockSize = Convert.ToInt32(o);
											idx++;
											argDecodeParams++;
										}
										if (options[idx] == 'L')
										{
											idx++;
											jdx = idx;
											while (Char.IsDigit(options[jdx]) || options[jdx] == '-')
											{
												jdx++;
											}
											Rownum = Convert.ToInt32(options.Substring(idx, jdx - idx));
										}
										else if (options[idx] == 'H')
										{
											// argDecodeParams counts host parameters already used,
											// so the row number takes the second parameter when
											// the block size took the first.
											if (argDecodeParams == 1)
											{
												Object o = da.SQLParams[1].sqldata;
												Rownum = Convert.ToInt32(o);
											}
											else if (argDecodeParams == 0)
											{
												Object o = da.SQLParams[0].sqldata;
												Rownum = Convert.ToInt32(o);
											}
										}
									}
									// Each case sets CurrentRow in the first table and records
									// rowsetStart, the first row of the current rowset, which
									// PRIOR uses to step back one block.
									switch (f)
									{
										case FetchType.SQL_FETCH_FIRST:
											CurrentRow = 0;
											rowsetStart = 0;
											errorHandler.SetNumRows(1);
											break;
										case FetchType.SQL_FETCH_LAST:
											// LAST starts the final rowset: with 100 rows and
											// blockFetchSize 10, CurrentRow and rowsetStart both
											// become 90.
											CurrentRow = StatementDataSet.Tables[0].Rows.Count - blockFetchSize;
											rowsetStart = CurrentRow;
											errorHandler.SetNumRows(1);
											break;
										case FetchType.SQL_FETCH_PRIOR:
											// PRIOR moves back a whole block from rowsetStart,
											// clamped at 0, so rowsetStart 5 with block size 10
											// gives 0. At the start, CurrentRow is left at -1,
											// before the first row, and not-found is reported.
											if (rowsetStart > 0)
											{
												CurrentRow = rowsetStart - blockFetchSize;
												if (CurrentRow < 0)
												{
													CurrentRow = 0;
												}
												rowsetStart = CurrentRow;
												errorHandler.SetNumRows(1);
											}
											else
											{
												CurrentRow = -1;
												errorHandler.setSQLError(100, "02000");
											}
											break;
										case FetchType.SQL_FETCH_NEXT:
											// NEXT past the last row parks CurrentRow at
											// Rows.Count, one past the end, so a later PRIOR or
											// RELATIVE counts back from there.
											if (CurrentRow < (StatementDataSet.Tables[0].Rows.Count - 1))
											{
												CurrentRow++;
												errorHandler.SetNumRows(1);
											}
											else
											{
												CurrentRow = StatementDataSet.Tables[0].Rows.Count;
												errorHandler.setSQLError(100, "02000");
											}
											// rowsetStart is updated only on the first iteration,
											// so later iterations of one call stay within the same
											// rowset.
											if (IXLETEC.xCallIterationCount < 2)
											{
												rowsetStart = CurrentRow;
											}
											break;
										case FetchType.SQL_FETCH_ABSOLUTE:
											{
												// Row 0, or a row beyond the row count in either
												// direction, is outside the result. A negative row counts back
												// from the end, so -1 on 100 rows gives index 99.
												if (Rownum == 0 || (-Rownum) > StatementDataSet.Tables[0].Rows.Count || Rownum > StatementDataSet.Tables[0].Rows.Count)
												{
													CurrentRow = -1;
													errorHandler.setSQLError(100, "02000");
												}
												else
												{
													// A positive row is one-based and a negative one
													// counts back from the end: Rownum 3 gives index 2,
													// and -2 on 100 rows gives 98.
													if (Rownum > 0 && Rownum <= StatementDataSet.Tables[0].Rows.Count)
													{
														CurrentRow = Rownum - 1;
														errorHandler.SetNumRows(1);
													}
													else if (Rownum < 0 && (-Rownum) <= StatementDataSet.Tables[0].Rows.Count)
													{
														CurrentRow = StatementDataSet.Tables[0].Rows.Count + Rownum;
														errorHandler.SetNumRows(1);
													}
												}
												if (IXLETEC.xCallIterationCount < 2)
												{
													rowsetStart = CurrentRow;
												}
											}
											break;
										case FetchType.SQL_FETCH_RELATIVE:
											// RELATIVE adds Rownum to the current index. A result
											// outside the table is parked at -1 or at Rows.Count
											// and reports not-found, so index 95 plus 10 on 100
											// rows becomes 100.
											CurrentRow = CurrentRow + Rownum;
											if (CurrentRow >= 0 && CurrentRow <= (StatementDataSet.Tables[0].Rows.Count - 1))
											{
												errorHandler.SetNumRows(1);
											}
											else
											{
												if (CurrentRow > (StatementDataSet.Tables[0].Rows.Count - 1))
												{
													CurrentRow = StatementDataSet.Tables[0].Rows.Count;
												}
												else
												{
													CurrentRow = -1;
												}
												errorHandler.setSQLError(100, "02000");
											}

											if (IXLETEC.xCallIterationCount < 2)
											{
												rowsetStart = CurrentRow;
											}
											break;
									}
								}
							}
							break;
					}
					openRowCount += errorHandler.SQLErrD3;
				}
				catch (Exception e)
				{
					// Any exception on this path is handed to the error handler instead of
					// propagating.
					errorHandler.ProcessException(e, this);
				}
			}
		}

		/// <summary>
		/// Moves to the statement's next result set. With a DataSet the first table is removed,
		/// because fetches always read Tables[0]; with a DataReader, NextResult is called. Running
		/// out gives SQL code 100, and statement types other than the three cursor kinds get an
		/// HY106 error.
		/// </summary>
		public void NextResult(Error errorHandler)
		{
			try
			{
				switch (statType)
				{
					case StatementType.staticCursor:
					case StatementType.staticProcedureCursor:
					case StatementType.dynamicCursor:
						if (DataReader == null)
						{
							// No reader and no tables left means no result set is open, which is
							// an error rather than not-found.
							if (StatementDataSet == null
								|| StatementDataSet.Tables.Count == 0)
							{
								errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
								return;
							}
							// Removing the table and setting CurrentRow to -1 puts the cursor
							// before the first row of the next table.
							StatementDataSet.Tables.RemoveAt(0);
							CurrentRow = -1;
							if (StatementDataSet.Tables.Count == 0)
							{
								errorHandler.setSQLError(100, "02000");
							}
						}
						else
						{
							if (DataReader.IsClosed)
							{
								errorHandler.setSQLError(100, "02000");
							}
							else
							{
								// The reader is closed once no result remains, so later calls see
								// IsClosed and report not-found.
								if (!DataReader.NextResult())
								{
									errorHandler.setSQLError(100, "02000");
									DataReader.Close();
								}
							}
						}
						break;
					default:
						errorHandler.setSQLError(-10000, "HY106", "IDS_SQLSTATE_HY106");
						break;
				}
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e, this);
			}
		}

		/// <summary>
		/// Reports whether a row beyond rowsFetched is available. With a reader it consumes that
		/// row by calling Read, and it returns false when the reader is closed or the last call
		/// left a negative SQL code. With a DataSet it compares the first table's row count to
		/// rowsFetched, so 5 rows with rowsFetched 4 gives true.
		/// </summary>
		public bool GotAnotherRow(Error errorHandler, int rowsFetched)
		{
			try
			{
				if (StatementDataSet == null)
				{
					if (DataReader != null)
					{
						if (DataReader.IsClosed == true)
							return false;
						else
						{
							if (errorHandler.SQLCode < 0)
							{
								return false;
							}
							else
							{
								if (DataReader.Read())
								{
									return true;
								}
							}
						}
					}
				}
				else
				{
					if (StatementDataSet.Tables[0].Rows.Count > rowsFetched)
					{
						return true;
					}
				}
				return false;
			}
			catch (Exception e)
			{
				errorHandler.ProcessException(e, this);
				return false;
			}
		}

		/// <summary>
		/// Streams the server cursor's rows to the SQL CLR caller through SqlContext.Pipe. It
		/// fetches with option 32, builds SqlMetaData from the reader's schema, and sends every
		/// row, fetching further blocks with option 2 whenever the current reader runs out. The
		/// stream ends when a fetch yields no reader or no row. Each row's last column is cut off
		/// before sending, so the metadata array holds FieldCount - 1 entries.
		/// </summary>
		internal void SendResulSetToCaller()
		{
			doServerCursorFetch(32, null, null);
			IDataReader rs = DataReader;
			if (rs != null)
			{
				DataTable schemaTable = rs.GetSchemaTable();
				int numberOfColumns = rs.FieldCount;
				int j = 0;
				SqlMetaData[] columnDef = new SqlMetaData[numberOfColumns - 1];
				foreach (DataRow dr in schemaTable.Rows)
				{
					SqlDbType st = (SqlDbType)dr["ProviderType"];
					string columnName = (string)dr["ColumnName"];
					// A ROWSTAT column in the last position is skipped
					if (columnName == "ROWSTAT"
						&& j == (schemaTable.Rows.Count - 1))
					{
						continue;
					}
					switch (st)
					{
						case System.Data.SqlDbType.Binary:
						case System.Data.SqlDbType.Char:
						case System.Data.SqlDbType.NChar:
						case System.Data.SqlDbType.NVarChar:
						case System.Data.SqlDbType.VarBinary:
						case System.Data.SqlDbType.VarChar:
							// ColumnSize from the schema table sets the declared length of string
							// and binary columns.
							int size = (int)dr["ColumnSize"];
							if (size > 8000)
							{
								size = -1; // use construct for MAX
							}
							columnDef[j] = new SqlMetaData(columnName, st, size);
							break;
						case System.Data.SqlDbType.Decimal:
						case System.Data.SqlDbType.Time:
						case System.Data.SqlDbType.DateTime2:
						case System.Data.SqlDbType.DateTimeOffset:
							// These types also carry precision and scale, which the schema table
							// stores as short values, so they are unboxed as short and then
							// narrowed to byte.
							columnDef[j] = new SqlMetaData(columnName, st, (byte)(short)dr["NumericPrecision"], (byte)(short)dr["NumericScale"]);
							break;
						default:
							columnDef[j] = new SqlMetaData(columnName, st);
							break;
					}
					j++;
				}

				SqlDataRecord record = new SqlDataRecord(columnDef);
				SqlContext.Pipe.SendResultsStart(record);
				object[] dat = new object[numberOfColumns];
				object[] dat2 = new object[numberOfColumns - 1];
				while (true)
				{
					// We have to copy the data out and strip off the rowstat column
					if (!rs.Read())
					{
						// The exhausted reader is disposed before the next block is requested; a
						// null reader or an empty new block ends the stream.
						rs.Close();
						rs.Dispose();
						doServerCursorFetch(2, null, null);
						rs = DataReader;
						if (rs == null)
						{
							break;
						}
						if (!rs.Read())
						{
							rs.Close();
							rs.Dispose();
							break;
						}
					}
					rs.GetValues(dat);
					// Chop off the data from the RowStat column.
					Array.Copy(dat, 0, dat2, 0, numberOfColumns - 1);
					record.SetValues(dat2);
					SqlContext.Pipe.SendResultsRow(record);
				}
				SqlContext.Pipe.SendResultsEnd();
			}
			// Clearing DataReader leaves nothing for Close to send again or close.
			this.DataReader = null;
		}


		public void Close()
		{
			Close(false, false);
		}

		public void Close(bool returnResults)
		{
			Close(returnResults, false);
		}

		/// <summary>
		/// Ends the statement's current use, and a statement with no command is left untouched. On
		/// the first close after an open, openRowCount feeds the statistics. Results may then be
		/// piped to a SQL CLR caller, the reader or DataSet is dropped, and a SQL Server cursor
		/// with a live handle is closed with sp_cursorclose unless cleanup is set. The statement
		/// ends marked closed and purgeable with cursorHandle 0.
		/// </summary>
		public void Close(bool returnResults, bool cleanup)
		{
			if (cmd == null)
			{
				return;
			}
			// The statistics track total rows, opens that returned no rows, and the largest and
			// smallest nonzero counts with how often each occurred. From zero starting values,
			// counts 5, 5, 3 give maxRowCount 5 twice and minRowCount 3 once.
			if (!closed)
			{
				totalRowCount += openRowCount;
				if (openRowCount == 0)
				{
					zeroRowCount++;
				}
				else
				{
					if (maxRowCount == openRowCount)
					{
						maxCount++;
					}
					else if (openRowCount > maxRowCount)
					{
						maxCount = 1;
						maxRowCount = openRowCount;
					}
					else
					{
						if (minRowCount != 0 && minRowCount == openRowCount)
						{
							minCount++;
						}
						else if (minRowCount == 0 || openRowCount < minRowCount)
						{
							minCount = 1;
							minRowCount = openRowCount;
						}
					}
				}
			}
			// Returning results needs the SQL CLR context. With no reader open, the rows come from
			// the server cursor through SendResulSetToCaller, and returnResults is cleared so
			// nothing is sent a second time below.
			if (returnResults)
			{
				if (!SqlContext.IsAvailable)
				{
					errorHandler.setSQLError(-20001, "IM100", "IDS_SQL_MSG_MUST_BE_CONTEXT_CONNECTION");
					return;
				}
				if (DataReader == null)
				{
					this.SendResulSetToCaller();
					returnResults = false;
				}
			}
			switch (this.statType)
			{
				case StatementType.staticCursor:
				case StatementType.staticProcedureCursor:
				case StatementType.singleton:
				case StatementType.allocatedCursor:
					// Dropping the reader also frees the connection if this statement owned it.
					if (StatementDataSet == null)
					{
						if (DataReader != null)
						{
							if (returnResults
								&& SqlContext.IsAvailable)
							{
								SqlContext.Pipe.Send((SqlDataReader)DataReader);
							}
							DataReader.Close();
							DataReader.Dispose();
							DataReader = null;
							if (connection.connectionOwner == this)
							{
								connection.connectionOwner = null;
							}
						}
					}
					else
					{
						StatementDataSet = null;
					}
					// With cleanup set, the server call is skipped; the closed flag keeps the
					// handle from being closed twice.
					if (isServerSideCursor
						&& connection.dbmsType == DBMSType.DBMS_MSSqlServer
						&& !closed
						&& !cleanup
						&& cursorHandle != 0)
					{
						// With smartCursors on, the owning statement's ReleaseConnection is called
						// with this statement before aux_cmd is used on the shared connection.
						if (connection.connectionOwner != null)
						{
							if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
							{
								connection.connectionOwner.ReleaseConnection(this);
							}
						}
						aux_cmd.CommandType = CommandType.StoredProcedure;
						aux_cmd.CommandText = "sp_cursorclose";
						aux_cmd.Transaction = connection.dbTransaction;
						aux_cmd.Parameters.Clear();
						IDbDataParameter param = aux_cmd.CreateParameter();
						param.DbType = DbType.Int32;
						param.Direction = ParameterDirection.Input;
						param.Value = this.cursorHandle;
						aux_cmd.Parameters.Add(param);
						try
						{
							aux_cmd.ExecuteNonQuery();
						}
						catch (Exception e1)
						{
							errorHandler.ProcessException(e1, this);
						}
						// A cursor returned as a result set is also removed from the connection's
						// locator list.
						if (isReturn)
						{
							connection.resultsetLocators.Remove(this);
						}
					}
					break;
				case StatementType.dynamicCursor:
					if (StatementDataSet == null)
					{
						if (DataReader != null)
						{
							if (returnResults
								&& SqlContext.IsAvailable)
							{
								SqlContext.Pipe.Send((SqlDataReader)DataReader);
							}
							DataReader.Close();
							DataReader.Dispose();
							DataReader = null;
							if (connection.connectionOwner == this)
							{
								connection.connectionOwner = null;
							}
						}
					}
					else
					{
						// For dynamic cursors the DataSet is cleared but kept, and the server
						// cursor is closed only on this branch.
						StatementDataSet.Clear();
						if (isServerSideCursor
							&& connection.dbmsType == DBMSType.DBMS_MSSqlServer
							&& (!closed)
							&& !cleanup
							&& cursorHandle != 0)
						{
							if (connection.connectionOwner != null)
							{
								if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
								{
									connection.connectionOwner.ReleaseConnection(this);
								}
							}
							aux_cmd.CommandType = CommandType.StoredProcedure;
							aux_cmd.CommandText = "sp_cursorclose";
							aux_cmd.Transaction = connection.dbTransaction;
							aux_cmd.Parameters.Clear();
							IDbDataParameter param = aux_cmd.CreateParameter();
							param.DbType = DbType.Int32;
							param.Direction = ParameterDirection.Input;
							param.Value = this.cursorHandle;
							aux_cmd.Parameters.Add(param);
							try
							{
								aux_cmd.ExecuteNonQuery();
							}
							catch (Exception e1)
							{
								errorHandler.ProcessException(e1, this);
							}
							if (isReturn)
							{
								connection.resultsetLocators.Remove(this);
							}
						}
					}
					break;
				case StatementType.procedureCall:
				case StatementType.dynamicSQL:
					// Procedure calls and dynamic SQL release a reader here only when dialect and
					// usedbrm are both MAINFRAME.
					if (IXLETEC.dialect == DIALECT.MAINFRAME
						&& IXLETEC.usedbrm == USEDBRM.MAINFRAME
						&& StatementDataSet == null
						&& DataReader != null)
					{
						if (returnResults
							&& SqlContext.IsAvailable)
						{
							SqlContext.Pipe.Send((SqlDataReader)DataReader);
						}
						DataReader.Close();
						DataReader.Dispose();
						DataReader = null;
						if (connection.connectionOwner == this)
						{
							connection.connectionOwner = null;
						}
					}
					break;

			}
			// cursorHandle 0 marks the cursor as not open, which Fetch and later closes check.
			this.canPurge = true;
			this.closed = true;
			cursorHandle = 0;
		}

		/// <summary>
		/// Closes the statement, then unprepares its server statement handle with
		/// sp_cursorunprepare. Unless running inside SQL CLR, it also closes and unprepares every
		/// cursor held in locators, and it then disposes the command. Failures of these server
		/// calls are swallowed, so disposal goes on.
		/// </summary>
		public void Dispose()
		{
			Close();
			// statementHandle survives Close, which resets only cursorHandle.
			if (isServerSideCursor && connection.dbmsType == DBMSType.DBMS_MSSqlServer && statementHandle != 0)
			{
				if (connection.connectionOwner != null)
				{
					if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
					{
						connection.connectionOwner.ReleaseConnection(this);
					}
				}
				aux_cmd.CommandText = "sp_cursorunprepare";
				aux_cmd.CommandType = CommandType.StoredProcedure;
				aux_cmd.Transaction = connection.dbTransaction;
				aux_cmd.Parameters.Clear();
				IDbDataParameter param = aux_cmd.CreateParameter();
				param.DbType = DbType.Int32;
				param.Direction = ParameterDirection.ReturnValue;
				aux_cmd.Parameters.Add(param);
				param = aux_cmd.CreateParameter();
				param.DbType = DbType.Int32;
				param.Direction = ParameterDirection.Input;
				param.Value = this.statementHandle;
				aux_cmd.Parameters.Add(param);
				try
				{
					aux_cmd.ExecuteNonQuery();
				}
				catch
				{
				}
			}
			if (locators.Count > 0
				&& !IXLETEC.runningInSqlClr)
			{
				// Closes and unprepares any server cursors still held by result set locators.
				if (connection.connectionOwner != null)
				{
					if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
					{
						connection.connectionOwner.ReleaseConnection(this);
					}
				}
				foreach (ResultSetLocatorInfo locator in locators)
				{
					aux_cmd.CommandType = CommandType.StoredProcedure;
					aux_cmd.CommandText = "sp_cursorclose";
					aux_cmd.Transaction = connection.dbTransaction;
					aux_cmd.Parameters.Clear();
					IDbDataParameter param = aux_cmd.CreateParameter();
					param.DbType = DbType.Int32;
					param.Direction = ParameterDirection.Input;
					param.Value = locator.cursorHandle;
					aux_cmd.Parameters.Add(param);
					try
					{
						aux_cmd.ExecuteNonQuery();
					}
					catch
					{
					}
					aux_cmd.CommandText = "sp_cursorunprepare";
					aux_cmd.CommandType = CommandType.StoredProcedure;
					aux_cmd.Transaction = connection.dbTransaction;
					aux_cmd.Parameters.Clear();
					param = aux_cmd.CreateParameter();
					param.DbType = DbType.Int32;
					param.Direction = ParameterDirection.ReturnValue;
					aux_cmd.Parameters.Add(param);
					param = aux_cmd.CreateParameter();
					param.DbType = DbType.Int32;
					param.Direction = ParameterDirection.Input;
					param.Value = locator.statementHandle;
					aux_cmd.Parameters.Add(param);
					try
					{
						aux_cmd.ExecuteNonQuery();
					}
					catch
					{
					}
				}
			}
			if (cmd != null)
			{
				try
				{
					cmd.Dispose();
				}
				catch (Exception e1)
				{
					errorHandler.ProcessException(e1, this);
				}
				// With cmd null, any later Close returns at once.
				cmd = null;
			}

		}

		/// <summary>
		/// Returns the indicator for one column at the current position: -1 for null, otherwise 0
		/// or, in some cases, the column's length. Depending on the statement, the value comes from
		/// command parameters, from the DataReader or from the current DataSet row.
		/// </summary>
		public short GetIndicator(short sqlvar_index)
		{
			short returnval = 0;
			if (isOracleReturning)
			{
				if (cmd.Parameters.Count > 0
					&& sqlvar_index < cmd.Parameters.Count)
				{
					if (((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value is System.DBNull)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
				else
				{
					return -1;
				}
			}
			switch (statType)
			{
				case StatementType.getSpecial:
					return 0;
				case StatementType.staticProcedureCursor:
					// When lastCall is 26, the value is read from the command's parameters rather
					// than from a row.
					if (IXLETEC.lastCall == 26)
					{
						return ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value is System.DBNull ? (short)(-1) : (short)0;
					}
					else
					{
						if (StatementDataSet == null)
						{
							if (DataReader != null)
							{
								return DataReader.IsDBNull(sqlvar_index) ? (short)(-1) : (short)0;
							}
							else
							{
								return -1;
							}
						}
						else
						{
							return StatementDataSet.Tables[0].Rows[CurrentRow].IsNull((System.Int32)sqlvar_index) ? (short)(-1) : (short)0;
						}
					}
				case StatementType.procedureCall:
				case StatementType.dynamicSQL:
				case StatementType.plsql:
					// A reader that throws on this column reports null.
					if (DataReader != null)
					{
						try
						{
							return DataReader.IsDBNull(sqlvar_index) ? (short)(-1) : returnval;
						}
						catch (Exception)
						{
							return -1;
						}
					}
					else
					{
						if (cmd.Parameters.Count > 0
							&& ((IDbDataParameter)cmd.Parameters[sqlvar_index]).Value is System.DBNull)
						{
							return -1;
						}
						else
						{
							return 0;
						}
					}
				default:
					if (StatementDataSet == null)
					{
						if (DataReader == null)
						{
							return -1;
						}
						// A closed reader has no current row and reports 0, not null.
						if (DataReader.IsClosed == true)
						{
							return 0;
						}
						else
						{
							try
							{
								if (DataReader.IsDBNull(sqlvar_index))
								{
									return -1;
								}
								else
								{
									// Under nist, a non-null string column returns its declared
									// size from the schema table, cached in resultSetMetadata. A
									// ColumnSize of 30 gives 30, and sizes of 65536 or more give
									// 0.
									if (IXLETEC.nist && DataReader.GetFieldType(sqlvar_index) == typeof(String))
									{
										if (resultSetMetadata == null)
										{
											resultSetMetadata = DataReader.GetSchemaTable();
										}
										int ival = (int)resultSetMetadata.Rows[sqlvar_index]["ColumnSize"];
										if (ival < 65536)
										{
											returnval = (short)ival;
										}
										return returnval;
									}
									else
									{
										return 0;
									}
								}
							}
							catch (Exception)
							{
								// Any error reading the column closes the reader and returns -22.
								DataReader.Close();
								return -22;
							}
						}
					}
					else
					{
						// With no current row in the DataSet, 0 is returned.
						if (CurrentRow < 0 || CurrentRow >= StatementDataSet.Tables[0].Rows.Count)
						{
							return 0;
						}
						else
						{
							// A non-null value returns the column's MaxLength when it is between 1
							// and 65535, else 0; on Oracle the text null also counts as null.
							int maxLength = StatementDataSet.Tables[0].Columns[sqlvar_index].MaxLength;
							if (maxLength < 65536 && maxLength > 0)
							{
								returnval = (short)maxLength;
							}
							else
							{
								returnval = 0;
							}
							Object col = StatementDataSet.Tables[0].Rows[CurrentRow][(System.Int32)sqlvar_index];
							if (col == null
								|| col is DBNull
								|| (connection.dbmsType == DBMSType.DBMS_Oracle
									&& col.ToString() == "null"))
							{
								return -1;
							}
							else
							{
								return returnval;
							}
						}
					}
			}
		}

		/// <summary>
		/// Returns the .NET type name of a column, or an empty string when there is no reader, no
		/// current row or the lookup fails. getSpecial statements always get an empty string, and
		/// other statement types read from the DataReader or the DataSet column.
		/// </summary>
		public string GetTypeName(short sqlvar_index)
		{
			if (isOracleReturning)
			{
				if (cmd.Parameters.Count > 0)
				{
					// This is the type name of the parameter object itself, not of its value.
					return ((IDbDataParameter)cmd.Parameters[sqlvar_index]).GetType().ToString();
				}
				else
				{
					return "";
				}
			}
			switch (statType)
			{
				case StatementType.staticCursor:
				case StatementType.staticProcedureCursor:
				case StatementType.dynamicSQL:
				case StatementType.plsql:
					break;
				case StatementType.getSpecial:
					return "";
			}
			if (StatementDataSet == null)
			{
				if (DataReader == null)
				{
					return "";
				}
				if (DataReader.IsClosed == true)
				{
					return "";
				}
				else
				{
					try
					{
						return DataReader.GetFieldType(sqlvar_index).ToString();
					}
					catch (Exception)
					{
						return "";
					}
				}
			}
			else
			{
				if (CurrentRow < 0 || CurrentRow >= StatementDataSet.Tables[0].Rows.Count)
				{
					return "";
				}
				else
				{
					return StatementDataSet.Tables[0].Columns[sqlvar_index].DataType.ToString();
				}
			}
		}
	};
}
