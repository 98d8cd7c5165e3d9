using System;
using System.Data;

using Microsoft.Win32;
using WeldeTix;

namespace WeldeTix
{
    /// <summary>
    /// Statement class - wraps standard ADO statement functionality to enable end to end COBOL program
    /// operation with no sql conversion required.
    /// </summary>
    public partial class Statement
    {
        /// <summary>
        /// Adjusts current cursor position back to the server's internal cursor position.
        /// </summary>
        /// <param name="offset"></param>
        private void resetServerCursorPosition(int offset)
        {

            // even though the 'aux' command will be included in transaction because SetTransaction was called,
            // release the connection (return) before executing this command - there's nothing afte it in this paragraph.

            if (connection.connectionOwner != null)
            {
                // resetServerCursorPosition, resetPostgresServerCursorPosition,
                // doServerCursorFetch and doPostgreSQLCursorFetch all start with this same release
                // test, so a change to the condition belongs in all four.
                if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    connection.connectionOwner.ReleaseConnection(this);
                }
            }

            // use interim server cursor to access row required by this fetch
            aux_cmd.CommandText = "sp_cursorfetch";
            // aux_cmd is shared by every server-cursor call in this class, so the command type and
            // the parameter list are reset each time; otherwise parameters left from an earlier
            // call would be sent again.
            aux_cmd.CommandType = CommandType.StoredProcedure;
            aux_cmd.Parameters.Clear();

            // The parameters are positional and all Int32. The cursor handle fills both the
            // return-value slot and the first input, followed by the fetch type, the offset and an
            // options value.
            IDbDataParameter param1 = aux_cmd.CreateParameter();
            param1.DbType = DbType.Int32;
            param1.Direction = ParameterDirection.ReturnValue;
            param1.Value = cursorHandle;
            aux_cmd.Parameters.Add(param1);

            IDbDataParameter param2 = aux_cmd.CreateParameter();
            param2.DbType = DbType.Int32;
            param2.Direction = ParameterDirection.Input;
            param2.Value = cursorHandle;
            aux_cmd.Parameters.Add(param2);

            IDbDataParameter param3 = aux_cmd.CreateParameter();
            param3.DbType = DbType.Int32;
            param3.Direction = ParameterDirection.Input;
            // Only the sign of offset picks the fetch type, but the offset itself is still passed
            // as the fourth parameter. For example, offset 5 sends fetch type 1 with 5, and offset
            // -3 sends the last-row type 8 with -3.
            if (offset >= 0)
            {
                param3.Value = 1;
            }
            else
            {
                param3.Value = 8; // SQL_FETCH_LAST
            }
            aux_cmd.Parameters.Add(param3);

            IDbDataParameter param4 = aux_cmd.CreateParameter();
            param4.DbType = DbType.Int32;
            param4.Direction = ParameterDirection.Input;
            param4.Value = offset;
            aux_cmd.Parameters.Add(param4);

            IDbDataParameter param5 = aux_cmd.CreateParameter();
            param5.DbType = DbType.Int32;
            param5.Direction = ParameterDirection.Input;
            param5.Value = 0; // no special options.
            aux_cmd.Parameters.Add(param5);

            try 
            {
                    aux_cmd.Transaction = connection.dbTransaction;
                    // The reader is closed straight away because only the server cursor's new
                    // position is wanted, not the returned rows.
                    IDataReader DataReader = aux_cmd.ExecuteReader();
                    DataReader.Close();
            }
            catch(Exception e) 
            {
                // Failures are passed to errorHandler.ProcessException together with this
                // statement instead of propagating from this method.
                errorHandler.ProcessException(e, this);
            }
        }

        //---------------------------------------------------------------------
        private void resetPostgresServerCursorPosition(int offset)
        {
            // This is the PostgreSQL counterpart of resetServerCursorPosition: it moves the named
            // cursor with a plain MOVE command instead of the stored procedure, after the same
            // connection release test.
            if (connection.connectionOwner != null)
            {
                if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    connection.connectionOwner.ReleaseConnection(this);
                }
            }

            aux_cmd.CommandText = "sp_cursorfetch";

            // Only the sign of offset is used: this statement's cursor moves to its first or
            // last row, and the caller then fetches relative to it.
            if (offset >= 0)
            {
                // MOVE FIRST leaves the cursor on row 1, so a following MOVE RELATIVE counts from
                // there. doPostgreSQLCursorFetch relies on this when it switches to its RELATIVE
                // case.
                aux_cmd.CommandText = "MOVE FIRST " + cursorNameAtServer;
            }
            else
            {
                aux_cmd.CommandText = "MOVE LAST " + cursorNameAtServer;
            }

            try 
            {
                aux_cmd.Transaction = connection.dbTransaction;
                // ExecuteNonQuery is used because MOVE only changes the cursor position and
                // returns no rows.
                aux_cmd.ExecuteNonQuery();
            }
            catch(Exception e) 
            {
                errorHandler.ProcessException(e, this);
            }
        }


        /// <summary>
        /// Method to handle fetch of block of rows against a server side Azure SQL cursor
        /// </summary>

        //-----------------------------------------------------------------------
        internal void doServerCursorFetch(int fetchType, string OrigSQLText, SQLDA da)
        {
            // This fetches one block from a sp_cursorfetch cursor. The caller's fetch type is kept
            // in OrigfetchType because hint parsing may rewrite fetchType; the original value is
            // what gets stored in IXLETEC.prevFetchType, and it is tested before
            // setServerCursorPosition.
            int OrigfetchType = fetchType;

            if (connection.connectionOwner != null)
            {
                if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    connection.connectionOwner.ReleaseConnection(this);
                }
            }

            // check for existing dataset and clear if found
            if (StatementDataSet != null && StatementDataSet.Tables.Count > 0)
            {
                // Clearing table 0 and dropping rowDeleted keeps rows from the previous block out
                // of the new one. rowDeleted is rebuilt, one flag per row, only when the new fetch
                // returns rows.
                StatementDataSet.Tables[0].Clear();
                rowDeleted = null;
            }

            // phantom lock - rowset and/or scrolling
            if (blockFetchSize > 1)
            {
                // A statement blockFetchSize above 1 always wins. Otherwise read-only cursors use
                // 1 under BEHAVIOR.OLD, or else pf_ro_cursor; updatable cursors use pf_upd_cursor.
                blockSize = blockFetchSize;
            }
            else
            {
                if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
                {
                    if (IXLETEC.behavior == BEHAVIOR.OLD)
                    {
                        blockSize = 1;
                    }
                    else
                    {
                        blockSize = IXLETEC.pf_ro_cursor;
                        // A pf_ro_cursor of 0 or 1 falls through to pf_upd_cursor. For example,
                        // pf_ro_cursor 1 and pf_upd_cursor 10 give blockSize 10, while both set to
                        // 0 give blockSize 1.
                        if (blockSize <= 1)
                        {
                            blockSize = IXLETEC.pf_upd_cursor;
                            if (blockSize == 0)
                            {
                                blockSize = 1;
                                // Writing 1 back to the global IXLETEC.pf_upd_cursor means later
                                // statements also see 1 instead of 0.
                                IXLETEC.pf_upd_cursor = 1;
                            }
                        }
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
            }

            // check for fetch_type, blocksize and start row for ROWSET and/or SCROLL cursor
            if (OrigSQLText != null)
            {
                if (IXLETEC.isRowsetCursor || IXLETEC.isScrollCursor)
                {
                    if (OrigSQLText.StartsWith("/*"))
                    {
                        short linDARef = 0;
                        string tmpsting = OrigSQLText.Substring(OrigSQLText.IndexOf("/*") + 2, (OrigSQLText.IndexOf("*/") - OrigSQLText.IndexOf("/*") - 2));
                        int i = 0;
                        int j = 0;

                        // After the digits, i points at the row hint. A literal size of 0 reuses
                        // IXLETEC.prevBlocksize from the previous fetch, so "L0" repeats the last
                        // block size.
                        if (tmpsting[i] == 'L')
                        {
                            i += 1;
                            j = i;
                            while (Char.IsDigit(tmpsting[j])) j++;
                            blockSize = Convert.ToInt32(tmpsting.Substring(i, j - i));
                            i = j;
                            if (blockSize == 0)
                            {
                                blockSize = IXLETEC.prevBlocksize;
                            }
                        }
                        else if (tmpsting[i] == 'H')
                        {
                            // linDARef counts the host parameters already used, so a following 'H'
                            // row hint reads the next entry instead of reusing SQLParams[0].
                            object val = da.SQLParams[0].sqldata;
                            blockSize = Convert.ToInt32(val);
                            i += 1;
                            linDARef += 1;
                        }

                        if (tmpsting[i] == 'L')
                        {
                            i += 1;
                            j = i;
                            while ((Char.IsDigit(tmpsting[j])) || (tmpsting[j] == '-')) j++;
                            // The row hint also accepts '-', so negative row numbers parse; the
                            // block size hint accepts digits only.
                            Rownum = Convert.ToInt32(tmpsting.Substring(i, j - i));
                        }
                        else if (tmpsting[i] == 'H')
                        {
                            // After a host-variable block size (linDARef 1), the row comes from
                            // the second parameter; otherwise it comes from the first.
                            if (linDARef == 1)
                            {
                                object val = da.SQLParams[1].sqldata;
                                Rownum = Convert.ToInt32(val);
                            }
                            else if (linDARef == 0)
                            {
                                object val = da.SQLParams[0].sqldata;
                                Rownum = Convert.ToInt32(val);
                            }
                        }

                        // Fetch type 2 with a one-row block becomes fetch type 32 at Rownum 1.
                        // Because this runs first, the relative-offset step below also applies to
                        // converted fetches.
                        if (fetchType == 2 && blockSize == 1)
                        {
                            fetchType = 32;
                            Rownum = 1;
                        }
                        // fetchRelativeOffset is added once and then cleared. For example, Rownum
                        // 1 with an offset of 3 becomes 4, and the next fetch starts again from
                        // offset 0.
                        if (fetchType == 32 && fetchRelativeOffset != 0)
                        {
                            Rownum += fetchRelativeOffset;
                            fetchRelativeOffset = 0;
                        }

                        // rowsetFetched is set whenever a hint comment was parsed, before the
                        // fetch itself runs or succeeds.
                        IXLETEC.rowsetFetched = true;

                        // catch previous fetch-type for dynamic scroll cursor so we can reset currency to server position, if necessary.
                        if (IXLETEC.isScrollCursor && (fetchType == 16) &&
                            (scrollOptMode == StatementScrolloption.SQL_CURSOR_DYNAMIC))
                        {
                            // For a dynamic scroll cursor with fetch type 16, Rownum 1 becomes
                            // type 1, and Rownum 0 becomes type 1 with an empty block. Any other
                            // row first repositions the server and then fetches as type 32. For
                            // example, Rownum -2 sends type 8 with -2 through
                            // resetServerCursorPosition, then type 32 with -2 here.
                            if ( Rownum == 1)
                            {
                                fetchType = 1;
                            } 
                            else if (Rownum == 0)
                            {
                                fetchType = 1;
                                blockSize = 0;
                            }
                            else
                            {
								// Reset current row to server position - 'Previous call was positioned beyond one of the current row ends'
								resetServerCursorPosition(Rownum);
                                // Rownum is left unchanged, so the type 32 fetch below sends the
                                // same row value that was just used to reposition.
                                fetchType = 32;
                            }
                        }
                    }
                }
            }
            // change to implementation for CUSTOM_DEFAULT_ROWSET had previous blocksize not retained as it should have been
            IXLETEC.prevBlocksize = blockSize;
            // Both values are recorded on every call, OPEN included; a later "L0" hint reads
            // prevBlocksize. Note that prevFetchType stores the caller's type, not the rewritten
            // one.
            IXLETEC.prevFetchType = OrigfetchType;


            // This is the same five-parameter layout as resetServerCursorPosition, but here the
            // fetch type, the row and the last value come from the logic above.
            aux_cmd.CommandText = "sp_cursorfetch";
            aux_cmd.CommandType = CommandType.StoredProcedure;
            aux_cmd.Parameters.Clear();

            IDbDataParameter param1 = aux_cmd.CreateParameter();
            param1.DbType = DbType.Int32;
            param1.Direction = ParameterDirection.ReturnValue;
            param1.Value = cursorHandle;
            aux_cmd.Parameters.Add(param1);

            IDbDataParameter param2 = aux_cmd.CreateParameter();
            param2.DbType = DbType.Int32;
            param2.Direction = ParameterDirection.Input;
            param2.Value = cursorHandle;
            aux_cmd.Parameters.Add(param2);

            IDbDataParameter param3 = aux_cmd.CreateParameter();
            param3.DbType = DbType.Int32;
            param3.Direction = ParameterDirection.Input;
            param3.Value = fetchType;
            aux_cmd.Parameters.Add(param3);

            IDbDataParameter param4 = aux_cmd.CreateParameter();
            param4.DbType = DbType.Int32;
            param4.Direction = ParameterDirection.Input;
            // On FETCH, Rownum is whatever the field last held. It is only set above when a hint
            // comment supplied a row or a rule rewrote it.
            if (OrigSQLText == null) // fetch from OPEN CURSOR
                param4.Value = 0;
            else   //fetch from FETCH command
                param4.Value = Rownum;  // for current row currency 
            aux_cmd.Parameters.Add(param4);

            IDbDataParameter param5 = aux_cmd.CreateParameter();
            param5.DbType = DbType.Int32;
            param5.Direction = ParameterDirection.Input;
            // OPEN always sends a fixed 32 as the last value; FETCH sends the chosen blockSize.
            if (OrigSQLText == null) // fetch from OPEN CURSOR
            {  //fetch from OPEN CURSOR
                param5.Value = 32;
            }
            else // fetch from FETCH command
                param5.Value = blockSize;
            aux_cmd.Parameters.Add(param5);

            // execute the fetch

            // if no statement resultset is wanted, use ExecuteReader() to avoid unnecessary data transfer
            if (OrigSQLText == null)
            {
                // direct the SELECT SQL at the current transaction
                try
                {
                    aux_cmd.Transaction = connection.dbTransaction;
                    // On OPEN, no DataSet is filled: the reader stays open in DataReader for the
                    // caller to consume.
                    DataReader = aux_cmd.ExecuteReader();
                }
                catch (Exception e)
                {
                    errorHandler.ProcessException(e, this);
                }
            }
            // a statement rowSet is wanted
            else
            {
                // direct the SELECT SQL at the current transaction

                // use ADO DataReader object to accept the resulting server data
                // standard ADO.NET way of accepting resultset
                // set the ADO data adapter select command to be our only command 
                // for the Fill operation and close it afterwards
                try
                {
                    aux_cmd.Transaction = connection.dbTransaction;
                    // DataAdapter borrows aux_cmd as its SelectCommand for FillTheDataSet. The
                    // restore to cmd sits after the try, so it runs even when the fill fails.
                    DataAdapter.SelectCommand = aux_cmd;
                    FillTheDataSet();
                    // blockRow and IXLETEC.actualRowsetSize both take the number of rows actually
                    // returned, which may be fewer than blockSize. Zero rows report SQLNODATA and
                    // leave rowDeleted null and FetchCount untouched.
                    blockRow = (StatementDataSet.Tables[0]).Rows.Count;
                    IXLETEC.actualRowsetSize = blockRow;
                    if (blockRow == 0)
                    {
                        errorHandler.setSQLError(SQLCode_h.SQLNODATA, ConstantsClass.SQLSTATE_NODATA);
                    }
                    else
                    {
                        IXLETEC.FetchCount = 0;
                        // FetchCount is reset to 0 and rowDeleted gets one flag per returned row.
                        rowDeleted = new bool[StatementDataSet.Tables[0].Rows.Count];
                        // for absolute and rowset fetch-types set server currency position to start of block.
                        // this is to support both rowset and scroll cursors against a dynamic server-side cursor.
                        if (IXLETEC.isRowsetCursor)
                        {
                            // Rowset cursors on fetch type 32 (other than a type 2 converted
                            // above) move the server currency to the block start, Rownum -
                            // blockSize + 1. For example, Rownum 20 with blockSize 5 passes 16;
                            // the requested blockSize is used, not blockRow.
                            if ((fetchType == 32) &&
                                (OrigfetchType != 2))
                            {
                                setServerCursorPosition(Rownum - blockSize + 1);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    errorHandler.ProcessException(e, this);
                }

                // restore the ADO data adapter back to normal  
                DataAdapter.SelectCommand = cmd;
            }
        }

        //-----------------------------------------------------------------------

        internal void doPostgreSQLCursorFetch(string pgFetchtype, int fetchType, string OrigSQLText, SQLDA da)
        {
            // This translates pgFetchtype into MOVE and FETCH commands on cursorNameAtServer.
            // firstBlockRow starts as the previous block's row count, which is the distance needed
            // to step over that block.
            int firstBlockRow = blockRow;

            int OrigfetchType = fetchType;

            // A single-row PRIOR after a backward fetch that fell short (pgBeforeStartAdj nonzero)
            // reports no data without contacting the server, and leaves previousPgFetchtype and
            // the adjustments as they were.
            if (pgFetchtype == "PRIOR" && pgBeforeStartAdj != 0 && blockFetchSize == 1)
            {
                errorHandler.setSQLError(SQLCode_h.SQLNODATA, ConstantsClass.SQLSTATE_NODATA);
                return;
            }

            // Determine rows to move forward or backward
            if (previousPgFetchtype == "PRIOR")
            {
                // PRIOR after PRIOR, and NEXT after anything but PRIOR, use 1, because the cursor
                // already sits on the edge of the block in that direction. NEXT after PRIOR and
                // PRIOR after NEXT keep blockRow so the move crosses the whole previous block.
                if (pgFetchtype == "PRIOR")
                {
                    firstBlockRow = 1;
                }
            }
            else if (pgFetchtype == "NEXT")
            {
                firstBlockRow = 1;
            }

            // When switching from single-row to block fetching, firstBlockRow is recomputed from
            // CurrentRow and the adjustments instead of the block size.
            if (previousBlockFetchSize == 1 && blockFetchSize > 1)
            {
                if (previousPgFetchtype == "NEXT")
                {
                    // For example, with firstBlockRow 1, blockRow 1, CurrentRow 0 and pgOffEndAdj
                    // 0, the result is 1 - 1 + 0 + 0 + 1 = 1.
                    firstBlockRow = firstBlockRow - blockRow + CurrentRow + pgOffEndAdj + 1;
                }
                else if (previousPgFetchtype == "PRIOR")
                {
                    // For example, CurrentRow 3 with pgBeforeStartAdj 0 gives -3; pgBeforeStartAdj
                    // -1 gives -4.
                    firstBlockRow = - (CurrentRow - pgBeforeStartAdj);
                }
                else
                {
                    // For example, blockRow 5, CurrentRow 2 and pgBeforeStartAdj 0 give 5 - 2 - 0
                    // - 1 = 2.
                    firstBlockRow = blockRow - CurrentRow - pgBeforeStartAdj - 1;
                }
            }
            // Save PostgreSQL fetch direction
            previousPgFetchtype = pgFetchtype;
            // previousPgFetchtype is recorded before the fetch runs, so it holds the requested
            // direction even if the fetch fails. The rewind branches below may overwrite it with
            // "FIRST".
            if (connection.connectionOwner != null)
            {
                if (IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres)
                {
                    connection.connectionOwner.ReleaseConnection(this);
                }
            }

            // check for existing dataset and clear if found
            if (StatementDataSet != null && StatementDataSet.Tables.Count > 0)
            {
                StatementDataSet.Tables[0].Clear();
                rowDeleted = null;
            }

            // phantom lock - rowset and/or scrolling
            if (blockFetchSize > 1)
            {
                // This differs from doServerCursorFetch: here a read-only pf_ro_cursor of 0
                // becomes 1 and is written back to pf_ro_cursor, and there is no fallback to
                // pf_upd_cursor.
                blockSize = blockFetchSize;
            }
            else
            {
                if (concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
                {
                    if (IXLETEC.behavior == BEHAVIOR.OLD)
                    {
                        blockSize = 1;
                    }
                    else
                    {
                        blockSize = IXLETEC.pf_ro_cursor;
                        if (blockSize == 0)
                        {
                            blockSize = 1;
                            IXLETEC.pf_ro_cursor = 1;
                        }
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
            }


            // check for fetch_type, blocksize and start row for ROWSET and/or SCROLL cursor
            if (OrigSQLText != null)
            {
                if (IXLETEC.isRowsetCursor || IXLETEC.isScrollCursor)
                {
                    // The hint grammar and the Rownum and fetchType rules are the same as in
                    // doServerCursorFetch, but only pgFetchtype, Rownum, firstBlockRow and
                    // blockSize shape the command built below.
                    if (OrigSQLText.StartsWith("/*"))
                    {
                        short linDARef = 0;
                        string tmpsting = OrigSQLText.Substring(OrigSQLText.IndexOf("/*") + 2, (OrigSQLText.IndexOf("*/") - OrigSQLText.IndexOf("/*") - 2));
                        int i = 0;
                        int j = 0;

                        if (tmpsting[i] == 'L')
                        {
                            i += 1;
                            j = i;
                            while (Char.IsDigit(tmpsting[j])) j++;
                            blockSize = Convert.ToInt32(tmpsting.Substring(i, j - i));
                            i = j;
                            if (blockSize == 0)
                            {
                                blockSize = IXLETEC.prevBlocksize;
                            }
                        }
                        else if (tmpsting[i] == 'H')
                        {
                            object val = da.SQLParams[0].sqldata;
                            blockSize = Convert.ToInt32(val);
                            i += 1;
                            linDARef += 1;
                        }

                        if (tmpsting[i] == 'L')
                        {
                            i += 1;
                            j = i;
                            while ((Char.IsDigit(tmpsting[j])) || (tmpsting[j] == '-')) j++;
                            Rownum = Convert.ToInt32(tmpsting.Substring(i, j - i));
                        }
                        else if (tmpsting[i] == 'H')
                        {
                            if (linDARef == 1)
                            {
                                object val = da.SQLParams[1].sqldata;
                                Rownum = Convert.ToInt32(val);
                            }
                            else if (linDARef == 0)
                            {
                                object val = da.SQLParams[0].sqldata;
                                Rownum = Convert.ToInt32(val);
                            }
                        }

                        if (fetchType == 2 && blockSize == 1)
                        {
                            fetchType = 32;
                            Rownum = 1;
                        }
                        if (fetchType == 32 && fetchRelativeOffset != 0)
                        {
                            Rownum += fetchRelativeOffset;
                            fetchRelativeOffset = 0;
                        }

                        IXLETEC.rowsetFetched = true;

                        // catch previous fetch-type for dynamic scroll cursor so we can reset currency to server position, if necessary.
                        if (IXLETEC.isScrollCursor && (fetchType == 16) &&
                            (scrollOptMode == StatementScrolloption.SQL_CURSOR_DYNAMIC))
                        {
                            // Rows other than 0 and 1 first move the cursor to its first or last
                            // row, then switch to the RELATIVE case.
                            if (Rownum == 1)
                            {
                                fetchType = 1;
                            }
                            else if (Rownum == 0)
                            {
                                fetchType = 1;
                                blockSize = 0;
                            }
                            else
                            {
								// Reset current row to server position - 'Previous call was positioned beyond one of the current row ends'
								resetPostgresServerCursorPosition(Rownum);
                                // For example, Rownum 5 with firstBlockRow 1: MOVE FIRST lands on
                                // row 1, MOVE RELATIVE 3 lands on row 4, and FETCH FORWARD starts
                                // at row 5.
                                fetchType = 32;
                                pgFetchtype = "RELATIVE";
                            }
                        }
                    }
                }
            }
            // change to implementation for CUSTOM_DEFAULT_ROWSET had previous blocksize not retained as it should have been
            IXLETEC.prevBlocksize = blockSize;
            IXLETEC.prevFetchType = OrigfetchType;

            // Construct PostgreSQL server command
            switch (pgFetchtype)
            {
            // Each case sends one batch, a move followed by a fetch; the rows come from the FETCH.
            // For example, with firstBlockRow 1, pgBeforeStartAdj 0 and blockSize 10, this gives
            // MOVE RELATIVE 0 then FETCH FORWARD 10. A pgBeforeStartAdj of -1 adds one extra step
            // to get off the before-start position.
            case "NEXT":
                aux_cmd.CommandText =
                    string.Format("MOVE RELATIVE {1} {0}; FETCH FORWARD {2} {0}",
                    cursorNameAtServer, firstBlockRow - pgBeforeStartAdj - 1, blockSize);
                break;
            // MOVE ABSOLUTE 0 puts the cursor before row 1, so the fetch returns rows starting at
            // row 1.
            case "FIRST":
                aux_cmd.CommandText =
                    string.Format("MOVE ABSOLUTE 0 {0}; FETCH FORWARD {1} {0}",
                    cursorNameAtServer, blockSize);
                break;
            // Stepping back blockSize from the last row returns the final blockSize rows. For
            // example, with 100 rows and blockSize 10: MOVE LAST lands on row 100, RELATIVE -10
            // lands on row 90, and the fetch returns rows 91 to 100.
            case "LAST":
                aux_cmd.CommandText =
                    string.Format("MOVE LAST {0}; MOVE RELATIVE {1} {0}; FETCH FORWARD {2} {0}",
                    cursorNameAtServer, -blockSize, blockSize);
                break;
            // Stepping back firstBlockRow - 1 lands on the lowest row of the previous block, so
            // FETCH BACKWARD returns the rows before it in descending order; they are reversed
            // after the fill.
            case "PRIOR":
                aux_cmd.CommandText =
                    string.Format("MOVE RELATIVE {1} {0}; FETCH BACKWARD {2} {0}",
                    cursorNameAtServer, -(firstBlockRow - 1), blockSize);
                break;
            // MOVE ABSOLUTE Rownum - 1 puts the next row fetched at Rownum. For example, Rownum 20
            // moves to 19 and the fetch starts at row 20.
            case "ABSOLUTE":
                aux_cmd.CommandText =
                    string.Format("MOVE ABSOLUTE {1} {0}; FETCH FORWARD {2} {0}",
                    cursorNameAtServer, Rownum - 1, blockSize);
                break;
            // The distance is measured from the current cursor position, less firstBlockRow and
            // one.
            case "RELATIVE":
                aux_cmd.CommandText =
                    string.Format("MOVE RELATIVE {1} {0}; FETCH FORWARD {2} {0}",
                    cursorNameAtServer, Rownum - firstBlockRow - 1, blockSize);
                break;
            }

            if (OrigSQLText == null)
            {
                // direct the SELECT SQL at the current transaction
                try
                {
                    aux_cmd.Transaction = connection.dbTransaction;
                    // On OPEN, the reader is left open in DataReader and no DataSet is filled.
                    DataReader = aux_cmd.ExecuteReader();
                }
                catch (Exception e)
                {
                    errorHandler.ProcessException(e, this);
                }
            }
            else  // a statement rowSet is wanted
            {
                try
                {
                    aux_cmd.Transaction = connection.dbTransaction;
                    DataAdapter.SelectCommand = aux_cmd;
                    FillTheDataSet();
                    blockRow = (StatementDataSet.Tables[0]).Rows.Count;
                    // A backward fetch arrives in descending order and may run past the start of
                    // the cursor.
                    if (pgFetchtype == "PRIOR")
                    {
                        if (blockRow > 0)
                        {
                            // In block mode, a short backward block means the start was reached,
                            // so the block is replaced by the first blockSize rows. For example,
                            // blockSize 10 with only 4 earlier rows refetches rows 1 to 10.
                            // Marking the direction "FIRST" makes the next NEXT use firstBlockRow
                            // 1.
                            if (blockRow < blockSize && blockFetchSize > 1)
                            {
                                StatementDataSet.Tables[0].Clear();
                                // Rewind back to beginning and go back forward to fit into blocksize
                                aux_cmd.CommandText =
                                    string.Format("MOVE ABSOLUTE 0 {0}; FETCH FORWARD {1} {0}",
                                    cursorNameAtServer, blockSize);
                                FillTheDataSet();
                                blockRow = (StatementDataSet.Tables[0]).Rows.Count;
                                previousPgFetchtype = "FIRST";
                            }
                            else if (blockRow > 1)
                            {
                                // Reverse the order of rows for multiple rows.
                                DataRowCollection thisRow = StatementDataSet.Tables[0].Rows;
                                // The item arrays are copied out in reverse and written back, so
                                // the same DataRow objects now hold ascending values.
                                Object[] rowITA = new Object[StatementDataSet.Tables[0].Rows.Count];
                                for (int i = 0, j = thisRow.Count - 1; j >= 0; j--)
                                {
                                    rowITA[i++] = StatementDataSet.Tables[0].Rows[j].ItemArray;
                                }
                                for (int i = 0; i < thisRow.Count; i++)
                                {
                                    StatementDataSet.Tables[0].Rows[i].ItemArray = (Object[])rowITA[i];
                                }
                            }
                        }
                        else if (previousBlockFetchSize == 1 && blockFetchSize > 1)
                        {
                            // An empty backward fetch right after switching from single-row to
                            // block mode also rewinds to the first block instead of reporting no
                            // data.
                            StatementDataSet.Tables[0].Clear();
                            // Rewind back to beginning and go back forward to fit into blocksize
                            aux_cmd.CommandText =
                                string.Format("MOVE ABSOLUTE 0 {0}; FETCH FORWARD {1} {0}",
                                cursorNameAtServer, blockSize);
                            FillTheDataSet();
                            blockRow = (StatementDataSet.Tables[0]).Rows.Count;
                            previousPgFetchtype = "FIRST";
                        }
                    }
                    // Both adjustments are reset on every successful fill. A short LAST or PRIOR
                    // block sets pgBeforeStartAdj to -1 and any other short block sets pgOffEndAdj
                    // to -1; the next call's arithmetic and the early PRIOR exit use these values.
                    pgOffEndAdj = 0;
                    pgBeforeStartAdj = 0;
                    if (pgFetchtype == "LAST" || pgFetchtype == "PRIOR")
                    {
                        if (blockRow < blockSize)
                        {
                            pgBeforeStartAdj = -1;
                        }
                    }
                    else
                    {
                        if (blockRow < blockSize)
                        {
                            pgOffEndAdj = -1;
                        }
                    }
                    IXLETEC.actualRowsetSize = blockRow;
                    if (blockRow == 0)
                    {
                        // Zeroing both block-size fields means the next call chooses its block
                        // size from the pf settings again.
                        previousBlockFetchSize = 0;
                        blockFetchSize = 0;
                        errorHandler.setSQLError(SQLCode_h.SQLNODATA, ConstantsClass.SQLSTATE_NODATA);
                    }
                    else
                    {
                        IXLETEC.FetchCount = 0;
                        rowDeleted = new bool[StatementDataSet.Tables[0].Rows.Count];
                    }
                }
                catch (Exception e)
                {
                    errorHandler.ProcessException(e, this);
                }

                // restore the ADO data adapter back to normal  
                DataAdapter.SelectCommand = cmd;
            }
        }

        /// <summary>
        /// Only Oracle and PostgreSQL connections do anything here. The lock command is built once
        /// from lockSQL and reused, and its row-id parameter is added once, then found again as the
        /// last parameter. The parameter is named ":rowid" (size 39) for PostgreSQL and ":0"
        /// otherwise.
        /// </summary>
        internal void LockRow(Error errorHandler, String SQLText) {
            if (connection.dbmsType == DBMSType.DBMS_Oracle || connection.dbmsType == DBMSType.DBMS_Postgres) {
                // Because lockCmd is created once, its command text is not re-read if lockSQL
                // changes later.
                if (lockCmd == null) {
                    lockCmd = connection.dbConnection.CreateCommand();
                    lockCmd.CommandText = lockSQL;

                }

                lockCmd.Transaction = connection.dbTransaction;

                IDbDataParameter param;
                // lockRowIdBound must stay in step with lockCmd.Parameters, since later calls
                // assume the last parameter is the row id.
                if (!lockRowIdBound) {
                    param = lockCmd.CreateParameter();
                    param.Direction = ParameterDirection.Input;
                    param.DbType = DbType.AnsiStringFixedLength;
                    if (connection.dbmsType == DBMSType.DBMS_Postgres) {
                        param.ParameterName = ":rowid";
                        param.Size=39;
                    } else {
                        param.ParameterName = ":0";
                    }
                    lockCmd.Parameters.Add(param);
                    lockRowIdBound = true;
                } else {
                    param = (IDbDataParameter)lockCmd.Parameters[lockCmd.Parameters.Count - 1];
                }


                // The row id is always the last column. Of the two connection types admitted
                // above, only Oracle takes this branch, reading from an open DataReader when one
                // exists. PostgreSQL always reads from the current row of StatementDataSet.
                if (connection.dbmsType == DBMSType.DBMS_Oracle || connection.dbmsType == DBMSType.DBMS_DB2) {
                    if (DataReader != null) {
                        try {
                            param.Value = DataReader.GetValue(DataReader.FieldCount - 1);
                        } catch (Exception e) {
                            // Errors go to the errorHandler passed in, and the method returns
                            // before the lock command runs.
                            errorHandler.ProcessException(e, this);
                            return;
                        }
                    } else {
                        param.Value = StatementDataSet.Tables[0].Rows[CurrentRow][StatementDataSet.Tables[0].Columns.Count - 1];
                    }
                } else {
                    param.Value = StatementDataSet.Tables[0].Rows[CurrentRow][StatementDataSet.Tables[0].Columns.Count - 1];
                }
                // For PostgreSQL, the locked row's values replace the current row in
                // StatementDataSet, and the lock reader is disposed at once.
                LockDataReader = lockCmd.ExecuteReader();
                if (connection.dbmsType == DBMSType.DBMS_Postgres) {
                    DataTable row = new DataTable();
                    row.Load(LockDataReader);
                    StatementDataSet.Tables[0].Rows[CurrentRow].ItemArray = row.Rows[0].ItemArray;
                    row = null;
                    LockDataReader.Dispose();
                    LockDataReader = null;
                } else {
                    // Otherwise the lock reader is advanced to its row and put in DataReader,
                    // while the cursor's reader waits in CursorDataReader until
                    // CleanUpForcedLocking puts it back.
                    LockDataReader.Read();
                    CursorDataReader = DataReader;
                    DataReader = LockDataReader;
                }
            }
        }

        //-----------------------------------------------------------------------
        internal void CleanUpForcedLocking() {
            // This only acts while a lock reader is still held, which LockRow leaves on its
            // non-PostgreSQL path. A second call finds LockDataReader null and does nothing.
            if (LockDataReader != null) {
                LockDataReader.Dispose();
                LockDataReader = null;
                DataReader = CursorDataReader;
                CursorDataReader = null;
            }
        }
    }
}
