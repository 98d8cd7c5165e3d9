/*
 * Moves and reads server-side cursors for a Statement, either through the sp_cursorfetch stored
 * procedure or through PostgreSQL MOVE and FETCH commands sent on the shared auxiliary command
 * aux_cmd. Both fetch methods choose a block size, may override it and a row number from a leading
 * SQL comment or host variables, then either stream rows into DataReader or fill StatementDataSet
 * and record row counts and no-data errors. The PostgreSQL path keeps state between calls
 * (previous fetch direction, previous block size, before-start and off-end adjustments) and uses
 * it to compute how far to move the cursor next time. LockRow runs a separate lock query for the
 * current row, and on Oracle it swaps DataReader for the lock reader, which CleanUpForcedLocking
 * later swaps back.
 */
using System;
using System.Data;

namespace WeldeTix
{
	#region C++ Interfaces

	public partial class Statement
	{
        /// <summary>
        /// Repositions the sp_cursorfetch cursor without reading rows, since the row count
        /// parameter is 0. Only the sign of offset chooses the fetch type (1 when zero or more, 8
        /// when negative), while offset itself goes to the procedure as the position argument.
        /// Because it rebuilds aux_cmd's parameters, a caller must rebuild them again afterwards,
        /// as doServerCursorFetch does.
        /// </summary>
        private void resetServerCursorPosition(int offset)
        {
            // Runs before aux_cmd is touched, but only when the connection has an owner and either
            // smart cursors are on or the DBMS is PostgreSQL.
            if (this.connection.connectionOwner != null && (this.IXLETEC.smartCursors || this.connection.dbmsType == DBMSType.DBMS_Postgres))
            {
                this.connection.connectionOwner.ReleaseConnection(this);
            }
            this.aux_cmd.CommandText = "sp_cursorfetch";
            this.aux_cmd.CommandType = CommandType.StoredProcedure;
            // Clears what an earlier call left on the shared aux_cmd, so that exactly the five
            // parameters below are sent.
            this.aux_cmd.Parameters.Clear();
            IDbDataParameter pReturnValue = this.aux_cmd.CreateParameter();
            pReturnValue.DbType = DbType.Int32;
            pReturnValue.Direction = ParameterDirection.ReturnValue;
            pReturnValue.Value = this.cursorHandle;
            this.aux_cmd.Parameters.Add(pReturnValue);

            // The parameters carry no names, so their order in the collection (return value,
            // cursor handle, fetch type, offset, rows) is what tells them apart.
            IDbDataParameter cursor = this.aux_cmd.CreateParameter();
            cursor.DbType = DbType.Int32;
            cursor.Direction = ParameterDirection.Input;
            cursor.Value = this.cursorHandle;
            this.aux_cmd.Parameters.Add(cursor);

            IDbDataParameter pfetchType = this.aux_cmd.CreateParameter();
            pfetchType.DbType = DbType.Int32;
            pfetchType.Direction = ParameterDirection.Input;
            if (offset >=0)
            {
                pfetchType.Value = 1;
            }
            else
            {
                pfetchType.Value = 8;
            }
            this.aux_cmd.Parameters.Add(pfetchType);

            IDbDataParameter pOffset = this.aux_cmd.CreateParameter();
            pOffset.DbType = DbType.Int32;
            pOffset.Direction = ParameterDirection.Input;
            pOffset.Value = offset;
            this.aux_cmd.Parameters.Add(pOffset);

            IDbDataParameter prows = this.aux_cmd.CreateParameter();
            prows.DbType = DbType.Int32;
            prows.Direction = ParameterDirection.Input;
            // A row count of zero moves the cursor without returning data; the reader opened below
            // is closed at once.
            prows.Value = 0;
            this.aux_cmd.Parameters.Add(prows);

            try
            {
                // The transaction is assigned on each call so the command joins whatever
                // transaction the connection holds at that moment.
                this.aux_cmd.Transaction = this.connection.dbTransaction;
                this.aux_cmd.ExecuteReader().Close();
            }
            catch (Exception e)
            {
                // Failures go to the error handler instead of propagating, so callers carry on
                // after a failed reposition.
                this.errorHandler.ProcessException(e, this);
            }
        }

        /// <summary>
        /// PostgreSQL counterpart of resetServerCursorPosition: a non-negative offset sends MOVE
        /// FIRST and a negative one MOVE LAST on this statement's named cursor. The offset's size
        /// is ignored; only its sign matters.
        /// </summary>
        private void resetPostgresServerCursorPosition(int offset)
        {
            if (this.connection.connectionOwner != null && (this.IXLETEC.smartCursors || this.connection.dbmsType == DBMSType.DBMS_Postgres))
            {
                this.connection.connectionOwner.ReleaseConnection(this);
            }
            this.aux_cmd.CommandText = "sp_cursorfetch";
            
            if (offset >= 0)
            {
                // The cursor name is this statement's own, because the reposition acts on the
                // cursor that the following fetch reads from.
                this.aux_cmd.CommandText = "MOVE FIRST " + this.cursorNameAtServer;
            }
            else
            {
                // A negative offset parks the cursor on the last row; a later relative fetch then
                // counts from there.
                this.aux_cmd.CommandText = "MOVE LAST " + this.cursorNameAtServer;
            }

            try
            {
                this.aux_cmd.Transaction = this.connection.dbTransaction;
                // MOVE returns no rows, so ExecuteNonQuery is enough here, unlike the reader used
                // by the sp_cursorfetch variant.
                this.aux_cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                this.errorHandler.ProcessException(e, this);
            }
        }

        /// <summary>
        /// Fetches a block through sp_cursorfetch. With OrigSQLText null it asks for 32 rows at
        /// offset 0 and leaves them in DataReader; otherwise it fills StatementDataSet with
        /// blockSize rows starting at Rownum, where both may come from a leading comment in
        /// OrigSQLText. fetchType may be rewritten on the way, but the caller's value is kept in
        /// auxFetchType for prevFetchType and the final reposition check.
        /// </summary>
        internal void doServerCursorFetch(int fetchType, string OrigSQLText, SQLDA da)
        {
            String auxStr;
            object data;
            int curChar;
            int auxInt;
            // Keeps the caller's fetch type before the comment parsing below can replace
            // fetchType.
            int auxFetchType = fetchType;
            // Counts host variables consumed for the block size, so the row number reads the next
            // SQLParams entry.
            short hostVarCount = 0;

            if (this.connection.connectionOwner != null && (this.IXLETEC.smartCursors ||
                this.connection.dbmsType == DBMSType.DBMS_Postgres))
            {
                this.connection.connectionOwner.ReleaseConnection(this);
            }

            /*
             * For an SQL Rowset statement, we must work out how we retrieve the data now ...
             * Note that we can't do this earlier, since we need to know if there are any updates etc.,
             * before we select the rowset to read, and they may not have been made at this
             * point in the cursor state machine.
             */
            if(this.StatementDataSet != null)
            {
                if(this.StatementDataSet.Tables.Count > 0)
                {
                    // Leftover rows from the previous block are dropped, and rowDeleted is nulled
                    // because it is sized to the old block.
                    this.StatementDataSet.Tables[0].Clear();
                    this.rowDeleted = null;
                }
            }
            // An explicit block fetch size above 1 wins; otherwise the size comes from the
            // prefetch settings for the concurrency mode.
            if(this.blockFetchSize > 1)
            {
                this.blockSize = this.blockFetchSize;
            }
            else if(this.concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
            {
                if(this.IXLETEC.behavior == BEHAVIOR.OLD)
                {
                    this.blockSize = 1;
                }
                else
                {
                    // For read-only cursors the read-only prefetch setting is tried first; a value
                    // of 0 or 1 falls back to the update prefetch setting, and a zero there
                    // becomes 1 and is stored back so later calls see 1.
                    this.blockSize = this.IXLETEC.pf_ro_cursor;
                    if(this.blockSize <= 1)
                    {
                        this.blockSize = this.IXLETEC.pf_upd_cursor;
                        if(this.blockSize == 0)
                        {
                            this.blockSize = 1;
                            this.IXLETEC.pf_upd_cursor = 1;
                        }
                    }
                }
            }
            else
            {
                // Updatable cursors use the update prefetch setting; zero is turned into 1 and
                // written back into IXLETEC.
                this.blockSize = this.IXLETEC.pf_upd_cursor;
                if(this.blockSize == 0)
                {
                    this.blockSize = 1;
                    this.IXLETEC.pf_upd_cursor = 1;
                }
            }
            if (OrigSQLText != null)
            {
                if(this.IXLETEC.isRowsetCursor || this.IXLETEC.isScrollCursor)
                {
                    if(OrigSQLText.Length >= 2)
                    {
                        // Only text that starts with a comment is parsed; other text keeps the
                        // block size chosen above and the current Rownum.
                        if(OrigSQLText.StartsWith("/*"))
                        {

                            // Extract block size and rownum from CLRRTS comment also,
                            // find number of host variables for LIMIT clause.
                            auxStr = OrigSQLText.Substring(OrigSQLText.IndexOf("/*") + 2, OrigSQLText.IndexOf("*/") - OrigSQLText.IndexOf("/*") - 2);
                            curChar = 0 ;
                            auxInt = 0 ;
                            if(auxStr[curChar] == 'L')
                            {
                                curChar++;
                                auxInt = curChar;
                                // The scan stops at the first non-digit, which leaves curChar on
                                // the start of the row number token.
                                while(Char.IsDigit(auxStr[auxInt]))
                                {
                                    auxInt++;
                                }
                                this.blockSize = Convert.ToInt32(auxStr.Substring(curChar, auxInt - curChar));
                                curChar = auxInt;
                                if(this.blockSize == 0)
                                {
                                    // A literal block size of 0 reuses the block size saved by the
                                    // previous fetch.
                                    this.blockSize = this.IXLETEC.prevBlocksize;
                                }
                            }
                            else if(auxStr[curChar] == 'H')
                            {
                                // An H block size takes its value from the first host variable and
                                // counts it, so an H row number reads the second one.
                                data = da.SQLParams[0].sqldata;
                                this.blockSize = Convert.ToInt32(data);
                                curChar++;
                                hostVarCount++;
                            }
                            if(auxStr[curChar] == 'L')
                            {
                                curChar++;
                                auxInt = curChar;
                                // Unlike the block size, the row literal also accepts '-', so
                                // "L-3" gives Rownum -3.
                                while(Char.IsDigit(auxStr[auxInt]) || (auxStr[auxInt] == '-'))
                                {
                                    auxInt++;
                                }
                                this.Rownum = Convert.ToInt32(auxStr.Substring(curChar, auxInt - curChar));
                            }
                            else if(auxStr[curChar] == 'H')
                            {
                                // With a literal block size no host variable was used, so the row
                                // number's H reads SQLParams[0]; after an H block size it reads
                                // SQLParams[1].
                                if (hostVarCount == 1)
                                {
                                    data = da.SQLParams[1].sqldata;
                                    this.Rownum = Convert.ToInt32(data);
                                }
                                else if(hostVarCount == 0)
                                {
                                    data = da.SQLParams[0].sqldata;
                                    this.Rownum = Convert.ToInt32(data);
                                }
                            }
                            // With a block size of 1, fetch type 2 is turned into type 32 with
                            // Rownum 1, so one row is read through the same path as type 32.
                            if (fetchType == 2){
                                if (this.blockSize == 1){
                                    fetchType = 32; 
                                    this.Rownum = 1; 
                                }                                
                            }
                            if(fetchType == 32)
                            {
                                // A pending relative offset is added to Rownum once and then
                                // cleared, so it never applies to a later fetch. For example
                                // Rownum 1 with offset 4 becomes 5.
                                if(fetchRelativeOffset != 0)
                                {
                                    this.Rownum += this.fetchRelativeOffset;
                                    this.fetchRelativeOffset = 0;
                                }
                            }
                            this.IXLETEC.rowsetFetched = true ;
                            // For a dynamic scroll cursor with fetch type 16, Rownum 1 becomes
                            // fetch type 1; Rownum 0 becomes type 1 with block size 0; any other
                            // value first moves the cursor with resetServerCursorPosition and then
                            // fetches with type 32.
                            if(this.IXLETEC.isScrollCursor && fetchType == 16 &&  this.scrollOptMode == StatementScrolloption.SQL_CURSOR_DYNAMIC)
                            {
                                /*
                                 * Optimization for dynamic rowset scroll cursors and $FETCHPREV 
                                 */
                                if(this.Rownum == 1)
                                {
                                    fetchType = 1 ;
                                }
                                else if(this.Rownum == 0)
                                {
                                    fetchType = 1 ;
                                    this.blockSize = 0 ;
                                }
                                else
                                {
                                    // Runs before the fetch parameters are built below, because it
                                    // reuses aux_cmd and clears its parameters.
                                    resetServerCursorPosition(this.Rownum);
                                    fetchType = 32;
                                }
                            }
                        }
                    }
                }
            }
            // Saved for the next call: the block size is reused when a comment gives L0, and the
            // fetch type recorded is the caller's original one.
            this.IXLETEC.prevBlocksize = this.blockSize;
            this.IXLETEC.prevFetchType = auxFetchType;
            this.aux_cmd.CommandText = "sp_cursorfetch";
            this.aux_cmd.CommandType = CommandType.StoredProcedure;
            // aux_cmd is rebuilt from scratch, since resetServerCursorPosition may just have
            // filled it with its own parameters.
            this.aux_cmd.Parameters.Clear();

            IDbDataParameter pReturnValue = this.aux_cmd.CreateParameter();
            pReturnValue.DbType = DbType.Int32;
            pReturnValue.Direction = ParameterDirection.ReturnValue;
            pReturnValue.Value = cursorHandle;

            IDbDataParameter cursor = this.aux_cmd.CreateParameter();
            cursor.DbType = DbType.Int32;
            cursor.Direction = ParameterDirection.Input;
            cursor.Value = cursorHandle;

            IDbDataParameter pfetchType = this.aux_cmd.CreateParameter();
            pfetchType.DbType = DbType.Int32;
            pfetchType.Direction = ParameterDirection.Input;
            pfetchType.Value = fetchType;
            IDbDataParameter pOffset = this.aux_cmd.CreateParameter();
            pOffset.DbType = DbType.Int32;
            pOffset.Direction = ParameterDirection.Input;
            // Without SQL text the fetch starts at offset 0 and asks for a fixed 32 rows; with SQL
            // text Rownum and blockSize, possibly from the comment, decide them.
            if (OrigSQLText == null){
                pOffset.Value = 0;
            }
            else {
                pOffset.Value = this.Rownum;
            }
            IDbDataParameter prows = this.aux_cmd.CreateParameter();
            prows.DbType = DbType.Int32;
            prows.Direction = ParameterDirection.Input;
            if(OrigSQLText == null)
            {
                prows.Value = 32;
            }
            else
            {
                prows.Value = this.blockSize;
            }
            this.aux_cmd.Parameters.Add(pReturnValue);
            this.aux_cmd.Parameters.Add(cursor);
            this.aux_cmd.Parameters.Add(pfetchType);
            this.aux_cmd.Parameters.Add(pOffset);
            this.aux_cmd.Parameters.Add(prows);
            // The null-text path leaves the open reader in DataReader for the caller to read row
            // by row.
            if (OrigSQLText == null)
            {
                try
                {
                    /*
                     * Now, make the request.
                     */
                    this.aux_cmd.Transaction = this.connection.dbTransaction;
                    this.DataReader = this.aux_cmd.ExecuteReader();
                }
                catch (Exception e)
                {
                    this.errorHandler.ProcessException(e, this);
                }
            }
            else
            {
                try
                {
                    this.aux_cmd.Transaction = this.connection.dbTransaction;
                    this.DataAdapter.SelectCommand = this.aux_cmd;
                    FillTheDataSet() ;
                    // blockRow records how many rows actually came back, which can be fewer than
                    // blockSize near the end of the result.
                    this.blockRow = this.StatementDataSet.Tables[0].Rows.Count ;
                    this.IXLETEC.actualRowsetSize = this.blockRow;
                    if(this.blockRow == 0)
                    {
                        // An empty block is reported as SQL code 100 with state 02000 rather than
                        // as an exception.
                        this.errorHandler.setSQLError(100,"02000");
                    }
                    else
                    {
                        this.IXLETEC.FetchCount = 0 ;
                        // One deleted flag per fetched row, all starting false.
                        rowDeleted = new bool[this.StatementDataSet.Tables[0].Rows.Count];
                        if(this.IXLETEC.isRowsetCursor && fetchType == 32 && auxFetchType != 2)
                        {
                            // After a rowset fetch of type 32 (not one converted from type 2), the
                            // cursor is placed on the first row of the block just read: Rownum 10
                            // with block size 5 gives position 6.
                            setServerCursorPosition(this.Rownum - this.blockSize + 1);
                        }
                    }
                }
                catch (Exception e)
                {
                    this.errorHandler.ProcessException(e, this);
                }
                this.DataAdapter.SelectCommand = this.cmd;
            }
        }

        /// <summary>
        /// Fetches a block from a named PostgreSQL cursor by building MOVE and FETCH commands from
        /// pgFetchtype. backwardtrack starts as the number of rows in the previous block and is
        /// adjusted from the previous direction and block size, so the MOVE step accounts for where
        /// the last FETCH left the cursor. Results go to DataReader when OrigSQLText is null,
        /// otherwise into StatementDataSet, where PRIOR blocks are put back into forward order.
        /// </summary>
        internal void doPostgreSQLCursorFetch(string pgFetchtype, int fetchType, string OrigSQLText, SQLDA da)
        {
            int curChar;
            int auxInt;
            String auxStr;
            object data;
            int backwardtrack = this.blockRow;

            int auxFetchType = fetchType;
            short hostVarCount = 0;

            // After a fetch that ran past the start (pgBeforeStartAdj is not zero), a single-row
            // PRIOR has nothing to return, so no-data is reported with no server call;
            // previousPgFetchtype is not updated on this path.
            if (pgFetchtype == "PRIOR" && this.pgBeforeStartAdj != 0 && this.blockFetchSize == 1)
            {
                /*
                 * If user is trying to FETCH PRIOR after FETCH FIRST, there are no previous records to find
                 */
                this.errorHandler.setSQLError(100, "02000");
                return;
            }

            // Two PRIORs in a row, or a NEXT after anything other than PRIOR, continue from where
            // the cursor already is, so backwardtrack becomes 1. A direction change keeps
            // backwardtrack equal to the last block's row count, so the MOVE can step over that
            // block.
            if (this.previousPgFetchtype == "PRIOR")
            {
                if (pgFetchtype == "PRIOR")
                { 
                    /*
                     * Previous fetch was FETCH PRIOR and current fetch is FETCH PRIOR too
                     * Need to move  (rows in block - 1 rows), being 1 the current row
                     * Then, perform a FETCH PRIOR
                     */
                     backwardtrack = 1;
                }
            }
            else
            {
                if (pgFetchtype == "NEXT")
                {
                    /*
                     * Previous fetch was not FETCH PRIOR and current fetch is FETCH NEXT 
                     * Need to move (CurrentRow + 1), being 1 the current row
                     * Then, perform a FETCH NEXT
                     */
                    backwardtrack = 1;
                }
            }
            // Switching from single-row fetches to blocks over 1 recomputes backwardtrack from
            // CurrentRow and the adjustments of the last fetch, so the new block starts at the
            // right row.
            if(this.previousBlockFetchSize == 1 && this.blockFetchSize > 1)
            {
                if(this.previousPgFetchtype == "NEXT")
                {
                   /*
                    * Last cursor block size was 1 due to FETCH NEXT or SQL_FETCH_ABSOLUTE ($FETCHPOS)
                    * and this block size is greater than 1.
                    * Need to move (blockRow - CurrentRow - 1), blockRow is block size (which is 1),
                    * being 1 the current row.
                    * Then, perform a FETCH NEXT.
                    */
                    backwardtrack -= this.blockRow - this.CurrentRow - this.pgOffEndAdj - 1;
                }
                else if (this.previousPgFetchtype == "PRIOR")
                {
                   /*
                    *  Last cursor block size was 1 due to FETCH PRIOR 
                    *  need to perform a backward movement to the begining
                    *  of the block and then fetch a block of N (this.blockSize)
                    */
                    backwardtrack = -(this.CurrentRow - this.pgBeforeStartAdj);
                }
                else
                {
                   /*
                    * Last cursor block size was 1 due to FETCH ABSOLUTE ($FETCHPOS) or FETCH LAST
                    * and this block size is greater than 1. Need to move up to the last cursor block record
                    * and the perform a FETCH LAST or FETCH ABS.
                    */
                    backwardtrack = this.blockRow - this.CurrentRow - this.pgBeforeStartAdj - 1;
                }
                
            }
            // Recorded here, before any server call, so the next call sees this direction; a PRIOR
            // below that refetches the first block overwrites it with FIRST.
            this.previousPgFetchtype = pgFetchtype;

            // Runs before aux_cmd is used, only when the connection has an owner and smart cursors
            // are on or the DBMS is PostgreSQL.
            if (this.connection.connectionOwner != null && (this.IXLETEC.smartCursors ||
                this.connection.dbmsType == DBMSType.DBMS_Postgres))
            {
                this.connection.connectionOwner.ReleaseConnection(this);
            }

            /*
             * For an SQL Rowset statement, we must work out how we retrieve the data now ...
             * Note that we can't do this earlier, since we need to know if there are any updates etc.,
             * before we select the rowset to read, and they may not have been made at this
             * point in the cursor state machine.
             */
            if (this.StatementDataSet != null)
            {
                if (this.StatementDataSet.Tables.Count > 0)
                {
                    // The previous block's rows and deleted flags are discarded before the new
                    // block is read.
                    this.StatementDataSet.Tables[0].Clear();
                    this.rowDeleted = null;
                }
            }
            if (this.blockFetchSize > 1)
            {
                this.blockSize = this.blockFetchSize;
            }
            else if (this.concurrencyMode == StatementConcurrency.SQL_CONCUR_READ_ONLY)
            {
                if (this.IXLETEC.behavior == BEHAVIOR.OLD)
                {
                    this.blockSize = 1;
                }
                else
                {
                    // Unlike the sp_cursorfetch path, the read-only setting is used alone: a value
                    // of 0 becomes 1 and is written back to pf_ro_cursor, with no fallback to the
                    // update setting.
                    this.blockSize = this.IXLETEC.pf_ro_cursor;
                    if (this.blockSize == 0)
                    {
                        this.blockSize = 1;
                        this.IXLETEC.pf_ro_cursor = 1;
                    }
                }
            }
            else
            {
                this.blockSize = this.IXLETEC.pf_upd_cursor;
                if (this.blockSize == 0)
                {
                    this.blockSize = 1;
                    this.IXLETEC.pf_upd_cursor = 1;
                }
            }
            if (OrigSQLText != null)
            {
                if (this.IXLETEC.isRowsetCursor || this.IXLETEC.isScrollCursor)
                {
                    if (OrigSQLText.Length >= 2)
                    {
                        if (OrigSQLText.StartsWith("/*"))
                        {
                            // Extract block size and rownum from CLRRTS comment also,
                            // find number of host variables for LIMIT clause.
                            auxStr = OrigSQLText.Substring(OrigSQLText.IndexOf("/*") + 2, OrigSQLText.IndexOf("*/") - OrigSQLText.IndexOf("/*") - 2);
                            curChar = 0;
                            auxInt = 0;
                            if (auxStr[curChar] == 'L')
                            {
                                curChar++;
                                auxInt = curChar;
                                while (Char.IsDigit(auxStr[auxInt]))
                                {
                                    auxInt++;
                                }
                                this.blockSize = Convert.ToInt32(auxStr.Substring(curChar, auxInt - curChar));
                                curChar = auxInt;
                                if (this.blockSize == 0)
                                {
                                    // A literal block size of 0 reuses the previous call's block
                                    // size.
                                    this.blockSize = this.IXLETEC.prevBlocksize;
                                }
                            }
                            else if (auxStr[curChar] == 'H')
                            {
                                data = da.SQLParams[0].sqldata;
                                this.blockSize = Convert.ToInt32(data);
                                curChar++;
                                hostVarCount++;
                            }
                            if (auxStr[curChar] == 'L')
                            {
                                curChar++;
                                auxInt = curChar;
                                while (Char.IsDigit(auxStr[auxInt]) || (auxStr[auxInt] == '-'))
                                {
                                    auxInt++;
                                }
                                this.Rownum = Convert.ToInt32(auxStr.Substring(curChar, auxInt - curChar));
                            }
                            else if (auxStr[curChar] == 'H')
                            {
                                if (hostVarCount == 1)
                                {
                                    // After an H block size the row number is the second host
                                    // variable; otherwise it is the first.
                                    data = da.SQLParams[1].sqldata;
                                    this.Rownum = Convert.ToInt32(data);
                                }
                                else if (hostVarCount == 0)
                                {
                                    data = da.SQLParams[0].sqldata;
                                    this.Rownum = Convert.ToInt32(data);
                                }
                            }
                            if (fetchType == 2)
                            {
                                // A block size of 1 with fetch type 2 is handled as fetch type 32
                                // at Rownum 1.
                                if (this.blockSize == 1)
                                {
                                    fetchType = 32;
                                    this.Rownum = 1;
                                }
                            }
                            if (fetchType == 32)
                            {
                                // A pending relative offset is applied to Rownum once and then
                                // cleared.
                                if (fetchRelativeOffset != 0)
                                {
                                    this.Rownum += this.fetchRelativeOffset;
                                    this.fetchRelativeOffset = 0;
                                }
                            }
                            this.IXLETEC.rowsetFetched = true;
                            // For dynamic scroll cursors with fetch type 16, a row number other
                            // than 0 or 1 moves the cursor to the first or last row by sign, and
                            // the fetch then goes through the RELATIVE branch below.
                            if (this.IXLETEC.isScrollCursor && fetchType == 16 && this.scrollOptMode == StatementScrolloption.SQL_CURSOR_DYNAMIC)
                            {
                                /*
                                * Optimization for dynamic rowset scroll cursors and $FETCHPREV 
                                */
                                if (this.Rownum == 1)
                                {
                                    fetchType = 1;
                                }
                                else if (this.Rownum == 0)
                                {
                                    fetchType = 1;
                                    this.blockSize = 0;
                                }
                                else
                                {
                                    this.resetPostgresServerCursorPosition(this.Rownum);
                                    fetchType = 32;
                                    pgFetchtype = "RELATIVE";
                                }
                            }
                        }
                    }
                }
            }
            // Saved for the next call; the fetch type stored is the caller's original value.
            this.IXLETEC.prevBlocksize = this.blockSize;
            this.IXLETEC.prevFetchType = auxFetchType;

            switch (pgFetchtype)
            {
                case "NEXT":
                    // NEXT moves by backwardtrack - pgBeforeStartAdj - 1 and then reads forward.
                    // With backwardtrack 1 and no adjustment the move is 0, so the next block
                    // starts just after the current row; with backwardtrack 5 it moves 4 rows past
                    // the block already read, and a pgBeforeStartAdj of -1 adds one more.
                    this.aux_cmd.CommandText = String.Format("MOVE RELATIVE {1} {0}; FETCH FORWARD {2} {0}", this.cursorNameAtServer, backwardtrack - this.pgBeforeStartAdj - 1, this.blockSize);
                    break;
                case "FIRST":
                    // MOVE ABSOLUTE 0 puts the cursor before the first row, so the forward fetch
                    // starts at row 1.
                    this.aux_cmd.CommandText = String.Format("MOVE ABSOLUTE 0 {0}; FETCH FORWARD {1} {0}", this.cursorNameAtServer, this.blockSize);
                    break;
                case "LAST":
                    // Reads the final block in forward order: with 100 rows and block size 10,
                    // MOVE LAST reaches row 100, MOVE RELATIVE -10 reaches row 90, and FETCH
                    // FORWARD 10 returns rows 91 to 100.
                    this.aux_cmd.CommandText = String.Format("MOVE LAST {0}; MOVE RELATIVE {1} {0}; FETCH FORWARD {2} {0}", this.cursorNameAtServer,-this.blockSize, this.blockSize);
                    break;
                case "PRIOR":
                    // Steps back over all but one row of the previous block, then reads backward;
                    // with backwardtrack 5 the move is -4. FETCH BACKWARD returns rows in reverse,
                    // which the code below undoes.
                    this.aux_cmd.CommandText = String.Format("MOVE RELATIVE {1} {0}; FETCH BACKWARD {2} {0}", this.cursorNameAtServer, -(backwardtrack - 1), this.blockSize);
                    break;
                case "ABSOLUTE":
                    // Moving to absolute Rownum - 1 makes Rownum the first row fetched; Rownum 7
                    // moves to row 6 and returns rows from 7.
                    this.aux_cmd.CommandText = String.Format("MOVE ABSOLUTE {1} {0}; FETCH FORWARD {2} {0}", this.cursorNameAtServer, Rownum - 1, this.blockSize);
                    break;
                case "RELATIVE":
                    // The relative move subtracts backwardtrack so the target is counted from the
                    // row before the previous block, not from the cursor's current spot.
                    this.aux_cmd.CommandText = String.Format("MOVE RELATIVE {1} {0}; FETCH FORWARD {2} {0}", this.cursorNameAtServer , Rownum - backwardtrack - 1, this.blockSize);
                    break;
            }

            if (OrigSQLText == null)
            {
                try
                {
                    /*
                     * Now, make the request.
                     */
                    this.aux_cmd.Transaction = this.connection.dbTransaction;
                    // Without SQL text the rows are left in DataReader for the caller to read.
                    this.DataReader = this.aux_cmd.ExecuteReader();
                }
                catch (Exception e)
                {
                    this.errorHandler.ProcessException(e, this);
                }
            }
            else
            {
                try
                {
                    this.aux_cmd.Transaction = this.connection.dbTransaction;
                    DataAdapter.SelectCommand = this.aux_cmd;
                    FillTheDataSet();
                    this.blockRow = this.StatementDataSet.Tables[0].Rows.Count;

                    /*
                     * The idea below is to trick a user of the runtime who is using fetch prior 
                     * and obtain the results in correct order. The user gets the result in descendent order, 
                     * respect to the retrieval. The runtime actually retrieves the prior block of records from 
                     * the database in correct order, then cloned in memory, checks the size of the block and 
                     * then reverts the order in memory. Then, the user gets in memory what he was asking for 
                     * (the prior block of records from the current record) 
                     */
                    if (pgFetchtype == "PRIOR")
                    {
                        if (this.blockRow > 0)
                        {
                            // A backward block shorter than blockSize with a block fetch size over
                            // 1 means the start of the result was reached, so the first block is
                            // read again forward and the fetch is recorded as FIRST.
                            if (this.blockRow < this.blockSize && this.blockFetchSize > 1)
                            {
                                /*
                                 * We're at the first database record, and fetching a block size > 1. Current index is greater 
                                 * that block size, get the block again but in correct order
                                 */
                                this.StatementDataSet.Tables[0].Clear();
                                this.aux_cmd.CommandText = String.Format("MOVE ABSOLUTE 0 {0}; FETCH FORWARD {1} {0}", cursorNameAtServer, blockSize);

                                FillTheDataSet();
                                this.blockRow = this.StatementDataSet.Tables[0].Rows.Count;
                                this.previousPgFetchtype = "FIRST";

                            }
                            else if (this.blockRow > 1)
                            {
                                /*
                                 * We're in the middle of the database record set. Revert the rows in client memory
                                 */
                                DataTable memSwap = this.StatementDataSet.Tables[0];
                                // Each row's values are copied in reverse order into a buffer and
                                // then written back by index, so rows r3, r2, r1 become r1, r2, r3
                                // without new DataRow objects.
                                object[] memSwap1 = new object[this.StatementDataSet.Tables[0].Rows.Count];

                                int j = 0;

                                for (int i = memSwap.Rows.Count - 1; i >= 0; i--)
                                {
                                    memSwap1[j++] = this.StatementDataSet.Tables[0].Rows[i].ItemArray;
                                }
                                for (int i = 0; i < memSwap.Rows.Count; i++)
                                {
                                    this.StatementDataSet.Tables[0].Rows[i].ItemArray = (object[])memSwap1[i];
                                }

                            }
                        }
                        else
                        {

                            // An empty backward block after single-row fetches, now with blocks
                            // over 1, is replaced by a fresh read of the first block.
                            if (previousBlockFetchSize == 1 && this.blockFetchSize > 1)
                            {
                                /*
                                 * Previous system block size was 1 (FETCH NEXT or FETCH LAST), current block size is greater that 1.
                                 * and we're out of the server boundaries due to FETCH PRIOR going up. 
                                 * Get the first block again but in correct order.
                                 */
                                this.StatementDataSet.Tables[0].Clear();
                                this.aux_cmd.CommandText = String.Format("MOVE ABSOLUTE 0 {0}; FETCH FORWARD {1} {0}", this.cursorNameAtServer, this.blockSize);

                                FillTheDataSet();
                                this.blockRow = this.StatementDataSet.Tables[0].Rows.Count;
                                this.previousPgFetchtype = "FIRST";
                            }
                        }
                    }
                    // Both adjustments are recomputed from this fetch alone; the next call uses
                    // them in its move distances and in the PRIOR no-data check at the top.
                    this.pgOffEndAdj = 0;
                    this.pgBeforeStartAdj = 0;
                    // A short block from a LAST or PRIOR fetch marks that the cursor went before
                    // the start; a short block in any other direction marks that it ran off the
                    // end.
                    if (pgFetchtype == "LAST" || pgFetchtype == "PRIOR")
                    {
                        if (this.blockRow < this.blockSize)
                        {
                            this.pgBeforeStartAdj = -1;
                        }
                    }
                    else if (this.blockRow < this.blockSize)
                    {
                        this.pgOffEndAdj = -1;
                    }

                    this.IXLETEC.actualRowsetSize = this.blockRow;
                    if (this.blockRow == 0)
                    {
                        // No rows resets both block sizes to 0, so the next call takes its size
                        // from the prefetch settings, and no-data is reported as SQL code 100 with
                        // state 02000.
                        previousBlockFetchSize = 0;
                        this.blockFetchSize = 0;
                        this.errorHandler.setSQLError(100, "02000");
                    }
                    else
                    {
                        this.IXLETEC.FetchCount = 0;
                        // One deleted flag per fetched row, all starting false.
                        rowDeleted = new bool[this.StatementDataSet.Tables[0].Rows.Count];
                    }
                }
                catch (Exception e)
                {
                    this.errorHandler.ProcessException(e, this);
                }
                this.DataAdapter.SelectCommand = this.cmd;
            }
        }

		/// <summary>
		/// Locks the current row for Oracle and PostgreSQL by running lockSQL with the row
		/// identifier, which is taken from the last column of the current row. On PostgreSQL the
		/// locked row's values replace the current row in StatementDataSet; on Oracle DataReader
		/// points at the lock reader until CleanUpForcedLocking restores it.
		/// </summary>
		internal void LockRow(Error errorHandler, string SQLText)
		{
			/*
			 * Implement explicit locks now. We do this by creating a subsidiary query
			 * with the forupdate lock mechanism which executes a "select * from authors
			 * where auth_number = :0 FOR UPDATE"  using the cursor position to retrieve
			 * the unique record identifier which qualifies the update. This has the
			 * same lock contention with the cursor result set, and is only somewhat slower.
			 * We apply the lock by selecting the next row from the query being locked, and
			 * discarding.
			 */
			if((this.connection.dbmsType == DBMSType.DBMS_Oracle) || (this.connection.dbmsType == DBMSType.DBMS_Postgres))
			{
				// The lock command is created once and reused; its SQL text is set only at
				// creation.
				if(this.lockCmd == null)
				{
					this.lockCmd = connection.dbConnection.CreateCommand();
					this.lockCmd.CommandText = this.lockSQL;
				}
				// The transaction is set on each call, because the connection's transaction can
				// change between locks.
				this.lockCmd.Transaction = this.connection.dbTransaction;
				IDbDataParameter paraam;
				// The identifier parameter is added only once; later calls take it back as the
				// last parameter in the collection.
				if(!this.lockRowIdBound)
				{
					paraam = lockCmd.CreateParameter();
					paraam.Direction = ParameterDirection.Input;
					paraam.DbType = DbType.AnsiStringFixedLength;
					if(connection.dbmsType == DBMSType.DBMS_Postgres)
					{
						// PostgreSQL binds the identifier as ":rowid" with a fixed size of 39; the
						// other branch binds it as ":0".
						paraam.ParameterName = ":rowid";
						paraam.Size = 39;
					}
					else
					{
						paraam.ParameterName = ":0";
					}
					
					lockCmd.Parameters.Add(paraam);
					this.lockRowIdBound = true;
				}
				else
				{
					paraam = (IDbDataParameter)this.lockCmd.Parameters[this.lockCmd.Parameters.Count - 1];
				}
                if(((connection.dbmsType == DBMSType.DBMS_Oracle) || (connection.dbmsType == DBMSType.DBMS_DB2)) && this.DataReader != null)
                {
                    try
                    {
                        // With an open reader the identifier is the last field of the reader's
                        // current row; if reading it fails, the error is passed to the given
                        // handler and no lock is taken.
                        paraam.Value = this.DataReader.GetValue((int)(this.DataReader.FieldCount - 1)) ;
                    }
                    catch(Exception e)
                    {
                        errorHandler.ProcessException(e, this);
                        return;
                    }
                }
                else
                {
                    // Without a reader the identifier comes from the last column of row CurrentRow
                    // in the filled data set.
                    paraam.Value = this.StatementDataSet.Tables[0].Rows[CurrentRow][StatementDataSet.Tables[0].Columns.Count - 1];
                }
				
				LockDataReader = lockCmd.ExecuteReader();
				if (connection.dbmsType == DBMSType.DBMS_Postgres)
				{
					DataTable dt = new DataTable();
					dt.Load(LockDataReader);
					// The first row returned by the lock query overwrites the current row's
					// values, so the caller sees the row as locked; the reader is then disposed
					// and cleared, which leaves nothing for CleanUpForcedLocking to undo.
					StatementDataSet.Tables[0].Rows[CurrentRow].ItemArray = dt.Rows[0].ItemArray;
					dt = null;
                    LockDataReader.Dispose();
                    LockDataReader = null;
					return;
				}
				// One row is read to take the lock and its contents are not used.
				LockDataReader.Read(); //Throw away one read
				// The cursor reader is kept in CursorDataReader while DataReader points at the
				// lock reader; CleanUpForcedLocking must be called to swap them back.
				CursorDataReader = DataReader;
				DataReader = LockDataReader;
			}
		}

		/// <summary>
		/// Undoes the reader swap made by LockRow on Oracle: it disposes the lock reader and
		/// restores the cursor reader into DataReader. When no lock reader is held, as after a
		/// PostgreSQL lock, it does nothing.
		/// </summary>
		internal void CleanUpForcedLocking()
		{
			if(LockDataReader != null)
			{
                LockDataReader.Dispose();
                LockDataReader = null;
                // The order matters: DataReader is restored from CursorDataReader before that
                // field is cleared.
                DataReader = CursorDataReader;
				CursorDataReader = null;
            }
		}
	}
	#endregion
}
