/*
 * Moves a cursor through its result rows and later releases it. Fetch works in one of two ways.
 * For a server-side SQL Server or PostgreSQL cursor it refills a block buffer through
 * doServerCursorFetch or doPostgreSQLCursorFetch; otherwise it steps through a result held in
 * StatementDataSet or reads forward through DataReader. The position is kept in CurrentRow,
 * rowsetStart, blockRow and the block-size fields, which GetIndicator and GetTypeName then read to
 * describe columns of the current row. NextResult and GotAnotherRow advance to further result sets
 * or rows, and Close and Dispose close the reader, run sp_cursorclose and sp_cursorunprepare on
 * aux_cmd, and record per-open row-count statistics. Failures found here are set on an Error
 * object as a SQL code and SQLSTATE, and exceptions caught here go to its ProcessException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;

namespace WeldeTix
{
    /// <summary> 
    /// The statement class is the essential mechanism for interaction with the 
    /// database. It represents a PREPARED statement, cursor, or procedure 
    /// call, prepared or compiled but NOT executed, and allows the user 
    /// to set and retrieve parameters, describe the procedure or resultset, 
    /// and other aspects of interaction with the database. 
    /// 
    /// This class also stores various state information about a prepared statement 
    /// and defines many functions that are called by COBOL user programs and EXEC SQL 
    /// statements.
    ///
    /// Out of this class, statement creation techniques can be used, as well as 
    /// database connection particulars. The statement class also contains the 
    /// method used for obtaining a database connection. 
    ///
    /// The key methods here are those that a user program would execute directly; 
    /// these include open cursor, fetch, execute, close cursor, start transaction, 
    /// commit, rollback, connect, disconnect, getErrorCode, and setParam. 
    /// </summary> 
    public partial class Statement
    {
        /// <summary> 
        /// Executes various SELECT statements.
        /// <para>
        /// All needed parameters are already bound prior to this method call.
        /// </para>
        /// </summary> 
        /// <param name="errorHandler"> see Error class 
        ///</param>
        public void Fetch(FetchType f, Error errorHandler, String origsql, SQLDA da)
        {
            // Keyword form of the fetch direction, passed only to doPostgreSQLCursorFetch; it
            // stays empty wherever a case below does not assign it, as in the rowset branch of
            // PRIOR.
            String cursorFetchType = "";

            // In procob mode the third SQLERRD element is loaded with rowsFetched before anything
            // else runs, so it holds the count known on entry rather than the outcome of this
            // fetch.
            if (IXLETEC.procob)
            {
                errorHandler.sqlErrD[2] = rowsFetched;
            }
            // A server-side SQL Server cursor whose cursorHandle is 0 has not been opened, or has
            // been closed, since Close resets the handle to 0. The fetch is refused as an invalid
            // cursor state: NIST and ANSI92 modes get -1 with SQLSTATE 24000, other modes get
            // -10000 with S1010.
            if ((isServerSideCursor) && (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                    && (cursorHandle == 0))
            {
                if (IXLETEC.nist || IXLETEC.ansi92)
                {
                    errorHandler.setSQLError(-1, "24000",
                            "IDS_SQL_MSG_E500");
                    return;
                }
                    errorHandler.setSQLError(-10000, "S1010",
                            "IDS_SQL_MSG_E500");
                return;
            }

            // The block size in force on entry is captured before decodeFetchOptions runs. Later
            // tests compare it with blockFetchSize to detect a switch from single-row fetching to
            // block prefetch, or the reverse.
            previousBlockFetchSize = blockFetchSize;

            /*
                * ROWSET CURSORS:
                * 
                * If this is an SQL ROWSET Cursor, we cache the result set at the
                * first fetch and return 1 by 1 rows to the caller from the cache.
                * In xCallIterations support we deviate from this behaviour slightly.
                * host variable arrays are populated with the cached values until the
                * result set is exhausted. Wherupon the user is free to invoke the
                * positioned CURRENT operation to do a fetch from a specified row.
                * Thus at the point when xCallIterationCount > 1 we go to the RDBMS
                * and populate the arrays with data from each row. In all cases if 
                * blockFetchSize is > 1 we only use this for prefetch (in support of 
                * scrollable cursors).
                * 
                *  
                * */
            
            if (IXLETEC.isRowsetCursor && IXLETEC.rowsetFetched)
            {
                // Once a rowset cursor's result has been cached, each further fetch only steps
                // CurrentRow forward in the cache. It makes no server call, sets no error and
                // reports no row count.
                CurrentRow++;
                return;
            }

            // The fetch options in origsql are decoded only on the first iteration of a call. On
            // later xCallIterations of a non-rowset cursor the requested direction is replaced
            // with NEXT, so each host-array element receives the following row.
            if (IXLETEC.xCallIterationCount <= 1)
            {
                /*
                 * Position in the fetch buffer
                 * */
                if (origsql != null && origsql.Length > 0)
                    decodeFetchOptions(origsql);
                /*
                 * set the BlockSize
                 * */
                if (isServerSideCursor && previousBlockFetchSize > 1)
                    CurrentRow = 0;
            }
            else if (!IXLETEC.isRowsetCursor)
            {
                /*
                 * Force fetch next in the case of xCallIterations
                 * */
                f = FetchType.SQL_FETCH_NEXT;
            }

            
            // Server-side path: rows come from a buffer filled by the backend cursor, CurrentRow
            // indexes into that buffer, and blockRow is the bound it is checked against at the
            // end.
            if (isServerSideCursor)
            {
                // fetchType is the numeric direction code handed to the fetch helpers; each case
                // of the switch below assigns it together with the keyword and the refill
                // decision.
                int fetchType = 0;
                bool forceNewFetchBuffer = false;
                // Without a DataAdapter the cursor cannot be read, so the same error pair as for
                // an unopened cursor is set and nothing is fetched.
                if (this.DataAdapter == null)
                {
                    if (IXLETEC.nist || IXLETEC.ansi92)
                    {
                        errorHandler.setSQLError(-1, "24000",
                                "IDS_SQL_MSG_E500");
                        return;
                    }
                        errorHandler.setSQLError(-10000, "S1010",
                                "IDS_SQL_MSG_E500");
                    return;
                }

                // While block fetching is in force now, or was on the previous call, every
                // first-iteration fetch goes back to the server instead of stepping within the
                // buffer. On later iterations the existing buffer is walked instead.
                if (blockFetchSize > 1 || previousBlockFetchSize > 1)
                {
                   
                    if (IXLETEC.xCallIterationCount <= 1)
                       forceNewFetchBuffer = true;
                   
                }

                switch (f)
                {
                    case FetchType.SQL_FETCH_FIRST:
                        {
                            // FIRST always refills from the top, with code 1 and CurrentRow reset
                            // to 0.
                            fetchType = 1;
                            cursorFetchType = "FIRST";
                            CurrentRow = 0;
                            forceNewFetchBuffer = true;
                            break;
                        }
                    case FetchType.SQL_FETCH_NEXT:
                        {
                            fetchType = 2;
                            cursorFetchType = "NEXT";
                            // NEXT may step within the buffer while the next index is still inside
                            // it. Example: with blockRow 10 and CurrentRow 9, 10 > 9, so
                            // CurrentRow is reset to 0 and the buffer is refilled; with CurrentRow
                            // 4 it simply moves to 5 further down.
                            if (!forceNewFetchBuffer &&
                                ((CurrentRow + 1) > (blockRow - 1)))
                            {
                                CurrentRow = 0;
                                forceNewFetchBuffer = true;
                            }
                            /*
                             * Handle the case where we transit from a singleton
                             * to a prefetch
                             * */
                            if(forceNewFetchBuffer && (previousBlockFetchSize <= 1) && (blockFetchSize > 1))
                            {
                                /*
                                 * Position cursor in the manner appropriate to the cursor type 
                                 * */
                                if(scrollOptMode != StatementScrolloption.SQL_CURSOR_DEFAULT &&
                                        scrollOptMode != StatementScrolloption.SQL_CURSOR_FAST_FORWARD)
                                {
                                    // When block fetching begins right after single-row fetches on
                                    // a scrollable cursor type, the SQL Server cursor is first
                                    // moved with setServerCursorPosition(0). Default and
                                    // fast-forward cursors are not repositioned.
                                    if(connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                        setServerCursorPosition(0);
                                }
                                    

                            }
                            /*
                             * Don't increment the current row if we are forcing a new block fetch
                             * */
                            if(forceNewFetchBuffer == false)
                                CurrentRow++;
                           
                            // CurrentRow is left untouched when a refill is pending, because it is
                            // set to 0 once the new buffer arrives.
                            break;
                        }
                    case FetchType.SQL_FETCH_PRIOR_ROWSET:
                        {
                            // PRIOR_ROWSET always refills, sending code 512 with the PRIOR
                            // keyword.
                            fetchType = 512;
                            cursorFetchType = "PRIOR";
                            forceNewFetchBuffer = true;
                            break;
                        }
                    case FetchType.SQL_FETCH_PRIOR:
                        {
                            //special case for rowsets
                            if (IXLETEC.isRowsetCursor)
                            {
                               
                                // For a rowset cursor, PRIOR is sent as code 4 after repositioning
                                // the SQL Server cursor. If prevFetchType is 32, the code this
                                // method assigns for RELATIVE, the position is 1 - Rownum;
                                // otherwise it is 0. Example: Rownum 5 gives a position of -4.
                                if (IXLETEC.prevFetchType == 32)
                                {
                                    if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                        setServerCursorPosition(1 - this.Rownum);
                                }
                                else
                                {
                                    //reset the buffer;
                                    if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                        setServerCursorPosition(0);
                                }
                                   
                                
                                fetchType = 4;
                                CurrentRow = 0;
                                forceNewFetchBuffer = true;
                                
                            }
                            else
                            {
                                // A non-rowset PRIOR uses code 512 for single-row fetching and
                                // code 4 when block fetching.
                                if (blockFetchSize <= 1)
                                    fetchType = 512;
                                else
                                    fetchType = 4;
                                cursorFetchType = "PRIOR";
                                // PRIOR first steps back within the buffer, and a new buffer is
                                // fetched only when that step leaves it, for example when
                                // CurrentRow goes from 0 to -1.
                                CurrentRow = CurrentRow - 1;
                                // On the single-row to block transition the SQL Server cursor is
                                // positioned at CurrentRow + 1 before the fetch; this is 0 when
                                // the decrement has just taken CurrentRow from 0 to -1.
                                if (CurrentRow < 0)
                                {
                                    forceNewFetchBuffer = true;
                                   
                                }
                                /*
                                 * Handle the case where we transit from a singleton
                                 * to a prefetch
                                 * */
                                if ((forceNewFetchBuffer == true) && (previousBlockFetchSize <= 1) && (blockFetchSize > 1))
                                {
                                    /*
                                     * Position cursor in the manner appropriate to the cursor type
                                     * */
                                    if(connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                                        setServerCursorPosition(CurrentRow + 1);
                                   
                                }

                            }
                            break;
                        }
                    case FetchType.SQL_FETCH_LAST:
                        {
                            // LAST always refills with code 8. Rowset cursors start the new buffer
                            // at 0, while single-row cursors are moved to the last buffered row
                            // after the refill.
                            fetchType = 8;
                            cursorFetchType = "LAST";
                            if (IXLETEC.isRowsetCursor)
                            {
                              
                                CurrentRow = 0;
                            }
                            forceNewFetchBuffer = true;
                            break;
                        }
                    case FetchType.SQL_FETCH_ABSOLUTE:
                        {
                            // ABSOLUTE always refills with code 16. For a rowset cursor that is
                            // not keyset-driven, the rowset position is reset, fetchRelativeOffset
                            // is set to -1 and code 32 is sent instead, while the keyword stays
                            // ABSOLUTE.
                            fetchType = 16;
                            cursorFetchType = "ABSOLUTE";
                            CurrentRow = 0;
                            forceNewFetchBuffer = true;
                            if (IXLETEC.isRowsetCursor)
                            {
                                if (IXLETEC.instScrolloption != StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN)
                                {
                                    resetRowsetCursorPosition();
                                    fetchRelativeOffset = -1;
                                    fetchType = 32;
                                }
                            }
                            break;

                        }
                    case FetchType.SQL_FETCH_RELATIVE:
                        {
                            // RELATIVE always refills with code 32. For a non-rowset cursor on SQL
                            // Server, the cursor is first moved to position 0.
                            fetchType = 32;
                            cursorFetchType = "RELATIVE";
                            CurrentRow = 0;
                            forceNewFetchBuffer = true;
                            if (!IXLETEC.isRowsetCursor && connection.dbmsType == DBMSType.DBMS_MSSqlServer )
                            {
                              setServerCursorPosition(0);
                            }
                            break;
                        }
                }

                // NEXT and non-rowset PRIOR refill only when forced by block fetching or when they
                // step outside the buffer; every other direction always reaches this point with a
                // refill requested.
                if (forceNewFetchBuffer)
                {
                   
                    // SQL Server takes only the numeric code; any other dbmsType goes to
                    // doPostgreSQLCursorFetch, which also receives the keyword.
                    if (connection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        doServerCursorFetch(fetchType, origsql, da);
                    else
                        doPostgreSQLCursorFetch(cursorFetchType, fetchType,  origsql, da);

                    // The helpers report through errorHandler. On an error or no-data result the
                    // method returns before CurrentRow is reset or a row count is set, so
                    // CurrentRow keeps the value the switch assigned.
                    if (errorHandler.SQLCode < 0 || errorHandler.SQLCode == SQLCode_h.SQLNODATA)
                        return;
                    /*
                     * The buffer is refreshed so position at top of buffer
                     * */
                    CurrentRow = 0;
                }

                /* Adjust row position for locate external fetches;
                 * If we are prefetching we have one row and one row only in the buffer
                 * */
                switch (f)
                {
                    case FetchType.SQL_FETCH_PRIOR:
                    case FetchType.SQL_FETCH_LAST:
                        {

                            // After a single-row refill for PRIOR or LAST on a non-rowset cursor,
                            // the row to return is the last one in the new buffer. Example:
                            // blockRow 1 gives CurrentRow 0.
                            if (forceNewFetchBuffer == true && (IXLETEC.isRowsetCursor==false) && (blockFetchSize <= 1))
                                CurrentRow = blockRow - 1;
                            break;
                        }
                    case FetchType.SQL_FETCH_ABSOLUTE:
                    case FetchType.SQL_FETCH_FIRST:
                    case FetchType.SQL_FETCH_NEXT:
                    case FetchType.SQL_FETCH_RELATIVE:
                        {
                            break;
                        }
                }
                // One row is reported only when CurrentRow lies in 0..blockRow-1. Outside that
                // range neither a count nor an error is set here.
                if ((CurrentRow >= 0) && (CurrentRow < blockRow))
                {
                    errorHandler.SetNumRows(1);
                }
            }

            else
            {
                /*
                 * these are self-buffering cursor implementations that don't use the backend cursor mechanism
                 * */
                try
                {
                    // FetchCount is raised for every self-buffered fetch attempt, including ones
                    // that end with no data or an error.
                    IXLETEC.FetchCount++;
                    // Statement types other than the six listed fall through without any action,
                    // and no error is set for them.
                    switch (statType)
                    {
                        case StatementType.staticCursor:
                        case StatementType.staticProcedureCursor:
                        case StatementType.procedureCall:
                        case StatementType.dynamicCursor:
                        case StatementType.singleton:
                        case StatementType.refcursor:
                            {
                                // Without a DataSet the statement reads forward through
                                // DataReader, so only NEXT is served. Every other direction is
                                // reported as a function-sequence error with message
                                // IDS_SQL_MSG_FN_SEQ_ERR.
                                if (StatementDataSet == null)
                                {
                                    if (f == FetchType.SQL_FETCH_NEXT)
                                    {
                                        // With no reader at all this returns at once, which also
                                        // skips the openRowCount update at the end of the try
                                        // block.
                                        if (DataReader == null)
                                        {
                                            if (IXLETEC.nist || IXLETEC.ansi92)
                                                errorHandler.setSQLError(-1, "24000",
                                                        "IDS_SQL_MSG_E500");
                                            else
                                                errorHandler.setSQLError(-10000, "S1010",
                                                        "IDS_SQL_MSG_E500");
                                            return;
                                        }
                                        // A closed reader, or a Read that finds no row, gives no
                                        // data with SQLSTATE 02000. A successful Read leaves the
                                        // reader on the new row for GetIndicator and the column
                                        // getters.
                                        if (DataReader.IsClosed)
                                            errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                        else if (!DataReader.Read())
                                        {
                                            errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                        }
                                        else
                                            errorHandler.SetNumRows(1);
                                    }
                                    else if (IXLETEC.nist || IXLETEC.ansi92)
                                        errorHandler.setSQLError(-1, "24000",
                                                 "IDS_SQL_MSG_FN_SEQ_ERR");
                                    else
                                        // wrong fetch capability considering this DataReader based
                                        errorHandler.setSQLError(-10000, "S1010",
                                                 "IDS_SQL_MSG_FN_SEQ_ERR");
                                }
                                else
                                {
                                    // DataSet-based (records in memory cache)
                                    if (StatementDataSet.Tables.Count < 1 ||
                                        StatementDataSet.Tables[0].Rows.Count == 0)
                                    {
                                        // A DataSet with no table, or with an empty first table,
                                        // gives no data whatever the requested direction.
                                        errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                    }
                                    else
                                    {
                                        /*
                                         * Work around for an ODBC bug(?) where a rowset array is initialised
                                         * with return values where there is an ODBC positioned update;
                                         * In this case we have to look in the comments for rowset start position
                                         * 
                                         * */
                                        if (origsql != null && origsql.StartsWith("/*") && IXLETEC.isScrollCursor)
                                        {
                                            /*
                                             * Get the Rowset block size and the FetchNum;
                                             * At the moment, if the fetch has been constructed with host vars they
                                             * have to come first.
                                             * */
                                            /*
                                             * placeholders for handling the case where the fetch is constructed
                                             * with host variables for BlockSize and FetchAbsoluteNum
                                             * 
                                             * */
                                            Int16 hostVarIndex = 0;

                                            String fetchInfo = origsql.Substring((origsql.IndexOf("/*") + 2),
                                                    ((origsql.IndexOf("*/")) - (origsql.IndexOf("/*"))) -2);

                                            int index1 = 0;
                                            int index2 = 0;

                                            // The first item is either 'L' followed by a literal
                                            // block size, or 'H', meaning the value of the first
                                            // host variable. 'H' also raises hostVarIndex so that
                                            // the row number reads the next host variable.
                                            if (fetchInfo[index1] == 'L')
                                            {
                                                /*get Block Size */

                                                index1++;
                                                index2 = index1;
                                                // The scan stops at the first non-digit, and the
                                                // digits between index1 and index2 are converted;
                                                // index1 then moves past them to the second item.
                                                while (Char.IsDigit(fetchInfo[index2]))
                                                {
                                                    index2++;
                                                }
                                                this.blockSize = Convert.ToInt32(fetchInfo.Substring(index1, (index2 - index1)));

                                                index1 = index2;
                                                if (this.blockSize == 0)
                                                    /*
                                                     * The special case for SQLBindCol;  subsequent SQLExtendedFetch passed
                                                     * NULL for the RowsetSize field; so we retrieve it from prevBlockSize,
                                                     * the previous value seen on SQLExtendedFetch
                                                     * 
                                                     * */
                                                    this.blockSize = IXLETEC.prevBlocksize;
                                            }
                                            else if (fetchInfo[index1] == 'H')
                                            {
                                                /* again first value is host variable */
                                                object value = da.SQLParams[0].sqldata;
                                                // The host value is converted with Convert.ToInt32,
                                                // so an unconvertible value throws and ends up in
                                                // ProcessException below.
                                                this.blockSize = Convert.ToInt32(value);
                                                index1++;
                                                hostVarIndex++;
                                            }


                                            // The second item sets Rownum, either from a signed
                                            // literal or from the host variable at position
                                            // hostVarIndex, which is 1 after an 'H' block size and
                                            // 0 after a literal one.
                                            if (fetchInfo[index1] == 'L')
                                            {
                                                /* Get fetch from absolute row num */
                                                index1++;
                                                index2 = index1;
                                                // '-' is accepted as part of the number, so ABSOLUTE
                                                // and RELATIVE can receive negative row numbers, as
                                                // in "L-3".
                                                while (Char.IsDigit(fetchInfo[index2]) || fetchInfo[index2] == '-')
                                                {
                                                    index2++;
                                                }
                                                Rownum = Convert.ToInt32(fetchInfo.Substring(index1, (index2 - index1)));
                                            }
                                            else if (fetchInfo[index1] == 'H')
                                            {
                                                /* again first value is host variable */
                                                if (hostVarIndex == 1)
                                                {
                                                    object value = da.SQLParams[1].sqldata;
                                                    Rownum = Convert.ToInt32(value);
                                                }
                                                else if (hostVarIndex == 0)
                                                {
                                                    object value = da.SQLParams[0].sqldata;
                                                    Rownum = Convert.ToInt32(value);
                                                }
                                            }
                                        } /* End Hack for ODBC positioned update bug */

                                        // CurrentRow is a 0-based index into Tables[0].Rows.
                                        // rowsetStart is the first row of the current rowset, from
                                        // which PRIOR steps back.
                                        switch (f)
                                        {
                                            case FetchType.SQL_FETCH_FIRST:
                                                {
                                                    // FIRST always succeeds on a non-empty table,
                                                    // placing both CurrentRow and rowsetStart on row 0.
                                                    CurrentRow = 0;
                                                    rowsetStart = 0;
                                                    errorHandler.SetNumRows(1);
                                                    break;
                                                }
                                            case FetchType.SQL_FETCH_LAST:
                                                {
                                                    // LAST starts the final rowset. Example: 25 rows
                                                    // with blockFetchSize 10 gives 15, covering rows 15
                                                    // to 24; 4 rows with blockFetchSize 10 gives -6,
                                                    // which is clamped to 0.
                                                    CurrentRow = StatementDataSet.Tables[0].Rows.Count - blockFetchSize;
                                                    if (CurrentRow < 0)
                                                        CurrentRow = 0;
                                                    rowsetStart = CurrentRow;
                                                    errorHandler.SetNumRows(1);
                                                    break;
                                                }
                                            case FetchType.SQL_FETCH_PRIOR:
                                                {
                                                    // PRIOR moves back one rowset from rowsetStart.
                                                    // Example: rowsetStart 15 with blockFetchSize 10
                                                    // gives 5; a second PRIOR gives -5, which is clamped
                                                    // to 0; a third finds rowsetStart 0 and reports no
                                                    // data.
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
                                                        // Before the first rowset the position is parked at
                                                        // -1, so a following NEXT lands on row 0.
                                                        CurrentRow = -1;
                                                        errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                                    }
                                                    break;
                                                }
                                            case FetchType.SQL_FETCH_NEXT:
                                                {
                                                    // NEXT on 3 rows: CurrentRow goes -1 to 0, then 1,
                                                    // then 2. At 2 the test 2 < 2 fails, so CurrentRow
                                                    // becomes 3 and no data is set.
                                                    if (CurrentRow < (StatementDataSet.Tables[0].Rows.Count - 1))
                                                    {
                                                        CurrentRow++;
                                                        errorHandler.SetNumRows(1);
                                                    }
                                                    else
                                                    {
                                                        // Parking at the row count keeps repeated NEXT calls
                                                        // returning no data, and makes RELATIVE count from
                                                        // just past the end.
                                                        CurrentRow = StatementDataSet.Tables[0].Rows.Count;
                                                        errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");

                                                    }
                                                    // rowsetStart follows the position only on the first
                                                    // iteration of a call, so across later
                                                    // xCallIterations it keeps marking the start of the
                                                    // rowset for PRIOR.
                                                    if (IXLETEC.xCallIterationCount < 2)
                                                    {
                                                        rowsetStart = CurrentRow;
                                                    }
                                                    break;
                                                }
                                            case FetchType.SQL_FETCH_ABSOLUTE:
                                                {
                                                    // ABSOLUTE is 1-based, and negative values count
                                                    // from the end. For example, with 10 rows: 3 gives
                                                    // row 2, -1 gives row 9, and 0, 11 or -11 gives -1
                                                    // with 100.
                                                    if (Rownum == 0 || (-Rownum > StatementDataSet.Tables[0].Rows.Count) || Rownum > StatementDataSet.Tables[0].Rows.Count)
                                                    {
                                                        CurrentRow = -1;
                                                        errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                                    }
                                                    else if (Rownum > 0 && Rownum <= StatementDataSet.Tables[0].Rows.Count)
                                                    {
                                                        CurrentRow = Rownum - 1;
                                                        errorHandler.SetNumRows(1);
                                                    }
                                                    else if (Rownum < 0 && (-Rownum) <= StatementDataSet.Tables[0].Rows.Count)
                                                    {
                                                        CurrentRow = StatementDataSet.Tables[0].Rows.Count + Rownum;
                                                        errorHandler.SetNumRows(1);
                                                    }
                                                    if (IXLETEC.xCallIterationCount < 2)
                                                    {
                                                        rowsetStart = CurrentRow;
                                                    }
                                                    break;
                                                }
                                            case FetchType.SQL_FETCH_RELATIVE:
                                                {
                                                    // RELATIVE is taken from the current position.
                                                    // Example with 10 rows: CurrentRow 4 and Rownum 3
                                                    // gives row 7; CurrentRow 8 and Rownum 5 gives 13,
                                                    // parked at 10; CurrentRow 4 and Rownum -6 gives -2,
                                                    // parked at -1. The parked cases report no data.
                                                    CurrentRow = CurrentRow + Rownum;
                                                    if (CurrentRow >= 0 && CurrentRow <= StatementDataSet.Tables[0].Rows.Count - 1)
                                                        errorHandler.SetNumRows(1);

                                                    else
                                                    {
                                                        if (CurrentRow > StatementDataSet.Tables[0].Rows.Count - 1)
                                                            CurrentRow = StatementDataSet.Tables[0].Rows.Count;
                                                        else
                                                            CurrentRow = -1;

                                                        errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                                    }
                                                    if (IXLETEC.xCallIterationCount < 2)
                                                    {
                                                        rowsetStart = CurrentRow;
                                                    }
                                                    break;

                                                }
                                        }
                                    }
                                }

                                break;

                            }
                    }
                    // openRowCount adds the SQLErrD3 value held after each self-buffered fetch;
                    // Close later folds this count into its statistics. The server-side path does
                    // not update it.
                    openRowCount = openRowCount + errorHandler.SQLErrD3;
                }
                catch (Exception ex)
                {
                    // Exceptions are passed to ProcessException instead of propagating, including
                    // those from parsing the comment or converting host values.
                    errorHandler.ProcessException(ex, this);
                }
            }
            return;
        }
        /// <summary> 
        /// Used for multiple result-sets. 
        /// </summary> 
        /// <param name="errorHandler"> see Error class
        /// </param>
        public void NextResult(Error errorHandler)
        {
            try
            {
                // Only the three cursor types can move to another result set; any other type gets
                // -10000 with SQLSTATE HY106.
                switch (statType)
                {
                    case StatementType.staticCursor:
                    case StatementType.staticProcedureCursor:
                    case StatementType.dynamicCursor:
                        {
                            // In the DataSet form, an absent DataSet or one with no table left is
                            // reported as -19514 with SQLSTATE 24000, which is distinct from the
                            // no-data case.
                            if (DataReader == null)
                            {
                                if (StatementDataSet == null ||
                          StatementDataSet.Tables.Count == 0)
                                {
                                    // no another result
                                    errorHandler.setSQLError(-19514, "24000",
                                            "IDS_SQL_MSG_E514");
                                    return;
                                }

                                // Removing Tables[0] makes the next result the new Tables[0],
                                // which Fetch and the getters read, and CurrentRow -1 makes the
                                // next NEXT land on row 0. Example with three tables: two calls
                                // leave one table, the third removes it and reports no data, and a
                                // fourth gets -19514.
                                StatementDataSet.Tables.RemoveAt(0);
                                CurrentRow = -1;
                                if (StatementDataSet.Tables.Count == 0)
                                    errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                            }
                            else if (DataReader.IsClosed)
                                errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                            else if (!DataReader.NextResult())
                            {
                                // A reader with no further result reports no data and is closed,
                                // so every later call takes the IsClosed branch and again reports
                                // no data.
                                errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                DataReader.Close();
                            }
                            break;
                        }
                    default:
                        errorHandler.setSQLError(-10000, "HY106",
                            "IDS_SQLSTATE_HY106");
                        break;
                }
            }
            catch (Exception ex)
            {
                errorHandler.ProcessException(ex, this);
            }
        }

        /// <summary> 
        /// Used for INSERT statements with NO indicator variable
        /// <para>
        /// See the Indicator-less Inserts document in the documentation
        /// directory for further details. 
        /// </para>
        /// </summary> 
        /// <param name="errorHandler"> see Error class
        /// </param>
        /// <param name="rowsFetched">
        /// the number of rows that have been fetched from this cursor
        /// or the count we know of (as supplied by the user).
        ///</param>
        /// <returns>
        /// True if another row remains in the result set, false if not.
        /// </returns>
        public bool GotAnotherRow(Error errorHandler, int rowsFetched)
        {
            try
            {
                // In the reader form, a closed reader or a negative SQLCode answers false.
                // Otherwise Read advances the reader, so a true answer leaves it already
                // positioned on that row.
                if (StatementDataSet == null)
                {
                    // associated with a resultset 
                    if (DataReader != null)
                    {
                        if (DataReader.IsClosed)
                        {
                            return false;
                        }
                        else if (errorHandler.SQLCode < 0)
                        {
                            return false;
                        }
                        else if (DataReader.Read())
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // In the DataSet form nothing moves; the row count is compared with
                    // rowsFetched. Example: with 5 rows, 4 answers true and 5 answers false.
                    if (StatementDataSet.Tables[0].Rows.Count > rowsFetched)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // An exception is handed to ProcessException and the answer is false.
                errorHandler.ProcessException(ex, this);
                return false;
            }
        } 


        /// <summary> 
        /// Closes a resultset-based object or statement.
        /// </summary> 
        public void Close()
        {
            // Closes both results and statement, and allows sp_cursorclose, exactly as
            // Close(false, false).
            Close(false, false);
        }

        /// <summary> 
        /// Closes a non-stored procedure object or statement.
        /// </summary> 
        /// <param name="returnResults">
        /// is on to close the resultset but not the statement; false to close both.
        /// </param>
        public void Close(Boolean returnResults)
        {
            // Same as Close(returnResults, false), so the server cursor may still be closed
            // through sp_cursorclose.
            Close(returnResults, false);
        }

        /// <summary> 
        /// Closes a non-stored procedure object or statement.
        /// </summary> 
        /// <param name="returnResults">
        /// is on to close the resultset but not the statement; false to close both.
        /// </param>
        /// <param name="cleanup">true if called from GC; to avoid leaking connections</param> 
        public void Close(Boolean returnResults, Boolean cleanup)
        {
            // A null cmd makes the whole call a no-op, which includes any call after Dispose has
            // released cmd.
            if (cmd == null)
                return;

			// Row-count statistics are gathered only on the first Close after the cursor was used;
			// closed is set at the end, so a repeated Close adds nothing.
			if (!closed)
			{
				totalRowCount += openRowCount;

				// The branches form a single chain, and a count that sets a new maximum never
				// reaches the minimum branches. Example from zero statistics: closing with 5 sets
				// maxRowCount 5 and maxCount 1; then 3 sets minRowCount 3 and minCount 1; another
				// 3 raises minCount to 2; then 0 raises zeroRowCount.
				if (openRowCount == 0)
					zeroRowCount++;
				else if (maxRowCount == openRowCount)
					maxCount++;
				else if (openRowCount > maxRowCount)
				{
					maxCount = 1;
					maxRowCount = openRowCount;
				}
				else if ((minRowCount != 0) && (minRowCount == openRowCount))
					minCount++;
				else if (minRowCount == 0 || openRowCount < minRowCount)
				{
					minCount = 1;
					minRowCount = openRowCount;
				}
			}


            switch (statType)
            {
                case StatementType.staticCursor:
                case StatementType.staticProcedureCursor:
                case StatementType.singleton:
                case StatementType.allocatedCursor:
                    // The static types close, dispose and drop the reader, and remove this
                    // statement as connectionOwner if it holds that role. A DataSet-backed cursor
                    // is simply dropped.
                    if (StatementDataSet == null)
                    {
                        // cursor created through ResultSet)
                        if (DataReader != null)
                        {
                            DataReader.Close();
                            DataReader.Dispose();
                            DataReader = null;
                            if (connection.connectionOwner == this)
                                connection.connectionOwner = null;


                        }
                    }
                    else
                    {
                        // static cursor created by ExecuteQuery
                        StatementDataSet = null;
                    }

                    // sp_cursorclose runs only for a server-side SQL Server cursor with a live
                    // handle that has not already been closed. It is skipped when cleanup is true,
                    // so the cleanup path makes no server call.
                    if ((isServerSideCursor) &&
                        (connection.dbmsType == DBMSType.DBMS_MSSqlServer) && !closed && !cleanup &&
                            cursorHandle != 0  )
                    {

                        /*
                         * Must call sp_cursorclose
                         * */
                        if (connection.connectionOwner != null)
                        {
                            // With smartCursors on, the current connection owner is asked to
                            // release the connection before aux_cmd runs on it.
                            if ((IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres))
                                connection.connectionOwner.ReleaseConnection(this);
                        }

                        // aux_cmd is shared by Close and Dispose, so its type, text, transaction
                        // and parameters are all reset before each use. The transaction comes from
                        // the connection, so the close runs inside any open transaction.
                        this.aux_cmd.CommandType = CommandType.StoredProcedure;
                        this.aux_cmd.CommandText = "sp_cursorclose";
                        this.aux_cmd.Transaction = connection.dbTransaction;

                        /*
                         * Recycle parameters;
                         * */
                        this.aux_cmd.Parameters.Clear();
                        IDataParameter dataParameter = aux_cmd.CreateParameter();
                        dataParameter.DbType = DbType.Int32;
                        dataParameter.Direction = ParameterDirection.Input;
                        // The cursor handle is the single Int32 input parameter of sp_cursorclose.
                        dataParameter.Value = cursorHandle;
                        this.aux_cmd.Parameters.Add(dataParameter);

                      
                        try
                        {
                            // A failing sp_cursorclose is reported through the statement's
                            // errorHandler and does not stop Close; the handle is still zeroed at
                            // the end.
                            this.aux_cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            
                                    this.errorHandler.ProcessException(ex, this);
								
							
                        }

                      
                        /*
                         * If we are a resultset attached to the connection, remove us
                         * */
                        if (isReturn)
                            connection.resultsetLocators.Remove(this);
                        
                    }
                    break;
                // Dynamic cursors backed by a DataSet empty it with Clear and keep the object,
                // unlike the static types, which drop it; here sp_cursorclose can run only in the
                // DataSet branch.
                case StatementType.dynamicCursor:
                    if (StatementDataSet == null)
                    {
                        // DYNAMIC cursor created through ResultSet)
                        if (DataReader != null)
                        {
                            DataReader.Close();
                            DataReader.Dispose();
                            DataReader = null;
                            if (connection.connectionOwner == this)
                                connection.connectionOwner = null;
                        }
                    }
                    else
                    {
                        // static cursor created by ExecuteQuery
                        StatementDataSet.Clear();
                        // clear the resultset

                        if ((isServerSideCursor) &&
                                (connection.dbmsType == DBMSType.DBMS_MSSqlServer) &&
								!closed && !cleanup &&	
                                cursorHandle != 0)
                        {
                            /*
                             * Must call sp_cursorclose
                             * */
                            if (connection.connectionOwner != null)
                            {
                                if ((IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres ))
                                    connection.connectionOwner.ReleaseConnection(this);
                            }
                            aux_cmd.CommandType = CommandType.StoredProcedure;
                            aux_cmd.CommandText = "sp_cursorclose";
                            this.aux_cmd.Transaction = connection.dbTransaction;

                            this.aux_cmd.Parameters.Clear();
                            IDataParameter dataParameter = aux_cmd.CreateParameter();
                            dataParameter.DbType = DbType.Int32;
                            dataParameter.Direction = ParameterDirection.Input;
                            dataParameter.Value = cursorHandle;
                            this.aux_cmd.Parameters.Add(dataParameter);
                            
                            try
                            {
                                this.aux_cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
									this.errorHandler.ProcessException(ex, this);
                            }

                           
                            /*
                             * If we are a resultset attached to the connection, remove us
                             * */
                            if (isReturn)
                                connection.resultsetLocators.Remove(this);

                        }


                    }
                    break;
                case StatementType.procedureCall:
                case StatementType.dynamicSQL:
                    // Procedure calls and dynamic SQL release their reader only when both dialect
                    // and usedbrm are MAINFRAME and no DataSet is attached.
                    if ((IXLETEC.dialect == DIALECT.MAINFRAME) &&
                       (IXLETEC.usedbrm == USEDBRM.MAINFRAME) &&
                       StatementDataSet == null)
                    {
                        // prepared select statement	
                        if (DataReader != null)
                        {
                            DataReader.Close();
                            DataReader.Dispose();
                            DataReader = null;
                            if (connection.connectionOwner == this)
                                connection.connectionOwner = null;


                        }
                    }
                    break;
                default:
            	break;
            }
            // Every type ends in this state, even when nothing above was released. closed skips
            // statistics and sp_cursorclose on a repeated Close, and cursorHandle 0 makes a later
            // server-side Fetch fail as an unopened cursor.
            canPurge = true;
            this.closed = true;
            this.cursorHandle = 0;
        }

        /// <summary>
        ///  Closes a resultset-based object or statement and releases
        ///  all resources associated with it.
        /// </summary>
        public void Dispose()
        {
            // Close runs first, so the cursor handle is already closed and zeroed before the
            // statement handle is unprepared.
            Close();
            if ((isServerSideCursor) &&
                    (connection.dbmsType == DBMSType.DBMS_MSSqlServer) &&
                    this.statementHandle != 0)
            {
                if (connection.connectionOwner != null)
                {
                    if ((IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres ))
                        connection.connectionOwner.ReleaseConnection(this);
                }
                // sp_cursorunprepare gets a return-value parameter first and then statementHandle
                // as input. Any failure is swallowed so that disposal continues.
                this.aux_cmd.CommandText = "sp_cursorunprepare";
                this.aux_cmd.CommandType = CommandType.StoredProcedure;
                this.aux_cmd.Transaction = connection.dbTransaction;

                this.aux_cmd.Parameters.Clear();
                
                IDataParameter dataParameter = aux_cmd.CreateParameter();
                dataParameter.DbType = DbType.Int32;
                dataParameter.Direction = ParameterDirection.ReturnValue;
                this.aux_cmd.Parameters.Add(dataParameter);

                dataParameter = aux_cmd.CreateParameter();
                dataParameter.DbType = DbType.Int32;
                dataParameter.Direction = ParameterDirection.Input;
                dataParameter.Value = statementHandle;
                this.aux_cmd.Parameters.Add(dataParameter);

                try
                {
                    this.aux_cmd.ExecuteNonQuery();
                }
                catch
                {
                }
                /*
                 * If we have any locators then unprepare them too; 
                 * */
            }

			

			// Each cursor from locators is closed and then unprepared with the handles stored in
			// its ResultSetLocatorInfo. Unlike the block above, this is not limited to SQL Server,
			// but it is skipped when running inside SQL CLR.
			if (locators.Count > 0 && !IXLETEC.runningInSqlClr)
			{
				if (connection.connectionOwner != null)
				{
					if ((IXLETEC.smartCursors || connection.dbmsType == DBMSType.DBMS_Postgres))
						connection.connectionOwner.ReleaseConnection(this);
				}
				foreach (ResultSetLocatorInfo r in locators)
				{
                    this.aux_cmd.CommandType = CommandType.StoredProcedure;
                    this.aux_cmd.CommandText = "sp_cursorclose";
                    this.aux_cmd.Transaction = connection.dbTransaction;
                    this.aux_cmd.Parameters.Clear();
                    // The locator's cursorHandle feeds sp_cursorclose; its statementHandle feeds
                    // sp_cursorunprepare, which again takes a return-value parameter ahead of the
                    // handle.
                    IDataParameter dataParameter = aux_cmd.CreateParameter();
                    dataParameter.DbType = DbType.Int32;
                    dataParameter.Direction = ParameterDirection.Input;
                    dataParameter.Value = r.cursorHandle;
                    this.aux_cmd.Parameters.Add(dataParameter);

                    try
                    {
                        this.aux_cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    /* Issue 10011 need to call sp_cursorunprepare too; */

                    aux_cmd.CommandText = "sp_cursorunprepare";
                    this.aux_cmd.CommandType = CommandType.StoredProcedure;
                    this.aux_cmd.Transaction = connection.dbTransaction;

                    this.aux_cmd.Parameters.Clear();

                    dataParameter = aux_cmd.CreateParameter();
                    dataParameter.DbType = DbType.Int32;
                    dataParameter.Direction = ParameterDirection.ReturnValue;
                    this.aux_cmd.Parameters.Add(dataParameter);

                    dataParameter = aux_cmd.CreateParameter();
                    dataParameter.DbType = DbType.Int32;
                    dataParameter.Direction = ParameterDirection.Input;
                    dataParameter.Value = r.statementHandle;
                    this.aux_cmd.Parameters.Add(dataParameter);

                    try
                    {
                        this.aux_cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
				}
			}
			

            // cmd is disposed and set to null, which turns later Close calls into no-ops; a
            // Dispose failure is reported through errorHandler.
            if (cmd != null)
            {
                try
                {
                    cmd.Dispose();
                }
                catch (Exception ex)
                {
                    errorHandler.ProcessException(ex, this);
                }
                cmd = null;
            }
        }

        /// <summary>
        /// Returns the indicator for column sqlvar_index of the current row: -1 for a null value,
        /// otherwise 0 or a column length. Each statement type reads from the command parameters,
        /// the DataReader, or the StatementDataSet row at CurrentRow.
        /// </summary>
        public Int16 GetIndicator(Int16 sqlvar_index)
        {

            // strlen is the non-null result unless a length is found below. retcode is returned
            // only from the procedure-call branch.
            Int16 strlen=0;
            Int16 retcode = 0;

            if (isOracleReturning)
            {
                // For Oracle RETURNING statements the value comes from the command parameter; no
                // parameters, or an index past the last one, also yields -1.
                if (cmd.Parameters.Count > 0 && sqlvar_index < cmd.Parameters.Count)
                    if (((IDataParameter)cmd.Parameters[sqlvar_index]).Value is System.DBNull)
                        return -1;
                    else
                        return 0;
                else
                    return -1;
            }
            switch (statType)
            {
                
                // getSpecial statements always report a non-null indicator.
                case StatementType.getSpecial: 
                    {
                        return 0;
                    }
                case StatementType.staticProcedureCursor: 
                    {
                        // special case - treated like procedure call
                        if (IXLETEC.lastCall == 26)
                        {
                            // When IXLETEC.lastCall is 26, the indicator comes from the command
                            // parameter and tests for DBNull.
                            return (Int16)((((IDataParameter)cmd.Parameters[(Int32)sqlvar_index]).Value is System.DBNull ? -1 : 0));
                        }
                        else    //must be a select. (statement doesn't get here without SQLCA)
                            if (StatementDataSet == null)
                            // real cursor based
                            if (DataReader != null)
                                return (Int16)((DataReader.IsDBNull(sqlvar_index) ? -1 : 0));
                            else
                                return -1;
                        else
                            // dataset
                            // static procedure handled by driver
                            return (Int16)((StatementDataSet.Tables[0].Rows[CurrentRow].IsNull((Int32)sqlvar_index) ? -1 : 0));
                    }
                // With a reader, a null column gives -1 and anything else gives strlen, which is
                // still 0; an exception also gives -1. Without a reader the parameter value is
                // tested, and no parameters gives 0.
                case StatementType.procedureCall:
                case StatementType.dynamicSQL:
                case StatementType.plsql:
                {
                    if (DataReader != null)
                    {
                        try {
                            retcode = DataReader.IsDBNull((Int32)sqlvar_index) == true ? (Int16)(-1) : strlen;
                        } catch (Exception ex) {
                            retcode = (Int16)(-1);
                        }
                    }
                    else
                    {
                        if (cmd.Parameters.Count > 0 &&
                            ((IDataParameter)cmd.Parameters[sqlvar_index]).Value is System.DBNull)
                            return (Int16)(-1);
                        return (Int16)0;
                    }
                    break;
                }
                default: 
                {
                    // Default types with a reader: a closed reader answers 0, not null, and a null
                    // column answers -1 before any length is computed.
                    if ((StatementDataSet == null))
                    {
                        // may be resultset-based (not backed by a dataset)
                        if (DataReader != null)
                        {
                            // assume DataReader is open
                            if (DataReader.IsClosed)
                                return (Int16)0;

                            try
                            {
                                if (DataReader.IsDBNull((Int32)sqlvar_index) == true)
                                    return (Int16)(-1);
                                // In NIST mode string columns report their ColumnSize from the
                                // reader's schema table. Example: ColumnSize 40 gives 40, while
                                // 100000 is not below 65536 and gives 0; other field types give 0.
                                if (IXLETEC.nist && DataReader.GetFieldType(sqlvar_index) == typeof(System.String))
                                {
                                    /* Changed as part US2992 when reworking to remove DataSchema File  we could have just looked up the
                                     * max length;  but it is pretty much the same as what we will use in Fetch/execute
                                     * */
                                    if (resultSetMetadata == null)
                                        resultSetMetadata = this.DataReader.GetSchemaTable();


                                    // The schema table is fetched once and cached in
                                    // resultSetMetadata; later calls reuse it, with its row index
                                    // matching the column ordinal.
                                    int len = (int)this.resultSetMetadata.Rows[sqlvar_index]["ColumnSize"];

                                    if (len < 65536)
                                        strlen = (Int16)len;
                                    return strlen;
                                }
                                else
                                {
                                    return (Int16)0;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception closes the DataReader and returns -22; after that,
                                // later calls find the reader closed and answer 0.
                                DataReader.Close();
                                return (Int16)(-22);
                            }
   
                        }
                        else
                            return (Int16)(-1);

                    }

                   
                    else
                    {
                        // no - its associated with a data set
                        if (CurrentRow >= 0 && CurrentRow < this.StatementDataSet.Tables[0].Rows.Count)
                        {
                            // Columns may be wider than 65535 so ensure we truncate
                            UInt64 len = (UInt32)StatementDataSet.Tables[0].Columns[(Int32)sqlvar_index].MaxLength;

                            // MaxLength is cast through UInt32, so -1 (DataColumn's no-limit
                            // value) becomes a large number in the default unchecked context and,
                            // like 0, gives 0. Example: MaxLength 30 gives 30.
                            if (len < 65536 && len > 0)
                                strlen = (Int16)len;
                            else
                                strlen = 0;
                            /*
                            * For the F/W Oracle driver
                            * */
                            Object value = StatementDataSet.Tables[0].Rows[CurrentRow][(Int32)sqlvar_index];
                            // A null, a DBNull, or for Oracle the text "null" counts as a null
                            // value. Any other value returns the truncated column length; outside
                            // a valid CurrentRow the answer is 0.
                            if (value == null || value is System.DBNull || 
                                (connection.dbmsType == DBMSType.DBMS_Oracle && value.ToString() == "null"))
                            {
                                return (Int16)(-1);
                            }
                            else
                            {
                                return strlen;
                            }
                        }
                        else
                            return (Int16)0;
                    }
                }
            }
            // Only the procedure-call branch breaks out of the switch to reach this point; every
            // other branch returns directly.
            return retcode;
        }

        /// <summary>
        /// Returns the .NET type name of column sqlvar_index, or an empty string when no type can
        /// be read.
        /// </summary>
        public string GetTypeName(Int16 sqlvar_index)
        {
            if (isOracleReturning)
            {
                // For Oracle RETURNING this is the type name of the parameter object itself, from
                // GetType on the parameter, not of its value; with no parameters it is empty.
                if (cmd.Parameters.Count > 0)
                    return cmd.Parameters[sqlvar_index].GetType().ToString();
                else
                    return "";
            }
            switch (statType)
            {
                case StatementType.getSpecial: 
                {
                    return "";
                }
            }
            String typeName;
            if ((StatementDataSet == null))
            {
                // may be resultset-based (not backed by a dataset)
                if (DataReader == null)
                    return "";
                // assume DataReader is open
                if (DataReader.IsClosed)
                    return "";

                try
                {
                    // The reader gives the field's .NET type name, such as "System.String"; any
                    // exception, for example an index out of range, gives an empty string instead.
                    typeName = DataReader.GetFieldType(sqlvar_index).ToString();
                }
                catch (Exception ex)
                {
                    typeName = "";
                }
            }

            else
            {
                // The DataSet form answers only while CurrentRow is on a row. Before the first
                // fetch, when CurrentRow is -1, or after the end, the name is empty, even though
                // the column type exists.
                if (CurrentRow >= 0 && CurrentRow < this.StatementDataSet.Tables[0].Rows.Count)
                    return StatementDataSet.Tables[0].Columns[sqlvar_index].DataType.ToString();
                else
                    return "";
            }

            return typeName;

        }

    }
}
