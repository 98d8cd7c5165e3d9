using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Transactions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WeldeTix
{
    public partial class Statement
    {
        /// <summary>
        /// Opens a SQL Server server-side cursor through sp_cursorprepexec on first use, or
        /// sp_cursorexecute once statementHandle is non-zero. The procedure's own parameters are
        /// inserted in front of the statement's parameters and removed again afterwards, so cmd
        /// keeps only its original parameters.
        /// </summary>
        private void OpenServerCursor()
        {
            int paramOffset = 0;
            int returnParamOffset = 0;
            int scrollParamValue = 0;
            // The original statement text is kept here because CommandText is replaced by the
            // procedure name before it is passed as @statement.
            string cmdText = cmd.CommandText;

            // Detect and set up return value if required
            if (cmd.Parameters.Count > 0)
            {
                // A return-value parameter must stay at index 0, so the procedure parameters are
                // inserted after it and the tidy-up loops stop before it.
                IDbDataParameter Pa = (IDbDataParameter)cmd.Parameters[0];
                if (Pa.Direction == ParameterDirection.ReturnValue)
                {
                    // When there are no parameters both offsets stay 0 and insertion starts at the
                    // front.
                    paramOffset = returnParamOffset = 1;
                }
                else
                {
                    paramOffset = returnParamOffset = 0;
                }
            }

            // Set scroll option
            switch (scrollOptMode)
            {
                case StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN:
                case StatementScrolloption.SQL_CURSOR_SCROLL:
                    scrollParamValue = 1;
                    break;
                case StatementScrolloption.SQL_CURSOR_DYNAMIC:
                    scrollParamValue = 2;
                    break;
                case StatementScrolloption.SQL_CURSOR_FORWARD_ONLY:
                    // Use forward only unless executing from a stored procedure as a result set
                    // or OUT parameter, unless smart cursors are requested.
                    if (IXLETEC.smartCursors || (!connection.isContextConnection || !isReturn))
                    {
                        // Forward only is used whenever smart cursors are on, the connection is
                        // not a context connection, or the cursor is not a returned result set.
                        scrollParamValue = 4;
                    }
                    else
                    {
                        // If executing from a stored procedure
                        if (isReturn)
                        {
                            scrollParamValue = 1;
                        }
                        else
                        {
                            scrollParamValue = 2;
                        }
                    }
                    break;
                case StatementScrolloption.SQL_CURSOR_STATIC:
                    scrollParamValue = 8;
                    break;
                case StatementScrolloption.SQL_CURSOR_FAST_FORWARD:
                    // Use fast forward unless executing from a stored procedure as a result set or OUT parameter, unless smart cursors are requested
                    if (IXLETEC.smartCursors || !connection.isContextConnection || !isReturn)
                    {
                        scrollParamValue = 16;
                    }
                    else
                    {
                        // If executing from a stored procedure
                        if (isReturn)
                        {
                            scrollParamValue = 1; // Set KEYSET_DRIVEN for result sets and select OUT parameters
                        }
                        else
                        {
                            scrollParamValue = 2;
                        }
                    }
                    break;
            }

            // If this is a prepared statement set the appropriate flag on
            if ((paramCount > 0) && (0 == statementHandle))
            {
                // The prepared-statement flag is OR-ed onto whichever scroll value was picked
                // above. For example, static gives 8 | 4096 = 4104.
                scrollParamValue |= 4096;
                // The parameter string is only built on first preparation; on re-execution the
                // prepared handle already carries it.
                parameterString = GenerateParameterString();
            }

            // Set concurrency option
            switch (concurrencyMode)
            {
                case StatementConcurrency.SQL_CONCUR_READ_ONLY:
                    ccParamValue = 1;

                    // Reset the scroll options - adjustments for read-only concurrency
                    if (IXLETEC.smartCursors || (!connection.isContextConnection || !isReturn))
                    {
                        // For read-only forward-only cursors the value is replaced outright,
                        // overriding the prepared-statement OR above.
                        if (StatementScrolloption.SQL_CURSOR_FORWARD_ONLY == scrollOptMode)
                        {
                            // Is this a prepared statement with parameters
                            if (paramCount > 0 && 0 == statementHandle)
                            {
                                // Prepared statement with READ ONLY and forward only
                                scrollParamValue = 4112;
                            }
                            else
                            {
                                // 4112 above is 16 | 4096, so the prepared flag is kept only when
                                // there are parameters and no handle yet.
                                scrollParamValue = 16;
                            }
                        }
                    }
                    break;

                case StatementConcurrency.SQL_CONCUR_LOCK:
                    ccParamValue = 2;
                    break;

                case StatementConcurrency.SQL_CONCUR_ROWVER:
                    ccParamValue = 4;
                    break;

                case StatementConcurrency.SQL_CONCUR_VALUES:
                    ccParamValue = 8;
                    break;
            }

            // Check if this statement has already been prepared
            if (0 == statementHandle)
            {
                // Make API call to prepare server cursor
                cmd.CommandText = "sp_cursorprepexec";
                cmd.CommandType = CommandType.StoredProcedure;

                IDbDataParameter cursorParam;

                // Set up params
                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@handle";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.Output;
                // Each insert uses paramOffset++ so the procedure parameters keep the positional
                // order the cursor procedure expects, ahead of the statement's own parameters.
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@cursor";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@params";
                cursorParam.DbType = DbType.String;
                cursorParam.Direction = ParameterDirection.Input;

                // DBNull sends an explicit SQL NULL for @params when the statement has no
                // parameters.
                if (this.parameterString == null)
                {
                    cursorParam.Value = System.DBNull.Value;
                }
                else
                {
                    cursorParam.Value = this.parameterString;
                }

                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@statement";
                cursorParam.DbType = DbType.String;
                cursorParam.Direction = ParameterDirection.Input;
                cursorParam.Value = cmdText;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@scrollopt";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.InputOutput;
                cursorParam.Value = scrollParamValue;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@ccopt";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.InputOutput;
                cursorParam.Value = ccParamValue;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@rowcount";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.InputOutput;
                // 0 is passed so that opening the cursor fetches no rows; rows are read later in
                // blocks.
                cursorParam.Value = 0; // Length of block required
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                try
                {
                    cmd.ExecuteNonQuery();

                    // Get the values of returned parameters
                    cursorParam = (IDbDataParameter)cmd.Parameters["@handle"];
                    // The casts assume the procedure has filled both output values; if execution
                    // threw, they are skipped and the handles keep their previous values.
                    statementHandle = (int)cursorParam.Value;

                    cursorParam = (IDbDataParameter)cmd.Parameters["@cursor"];
                    cursorHandle = (int)cursorParam.Value;

                    // Set cursor open flag
                    closed = false;

                    // Add the locator to the connection if a result set
                    if (isReturn)
                    {
                        // A returned result set is registered on the connection only after a
                        // successful open.
                        connection.resultsetLocators.Add(this);
                    }
                }
                catch (Exception e)
                {
                    // Process exception back in state
                    errorHandler.ProcessException(e, this);
                }

                // Tidy up the parameters
                for (int i = paramOffset - 1; i >= returnParamOffset; i--)
                {
                    // Removal runs from the highest inserted index downward so earlier indices
                    // stay valid, and it stops at returnParamOffset to keep the return-value
                    // parameter. It runs even when execution failed.
                    cmd.Parameters.RemoveAt(i);
                }

                // Reset #params to original value
                paramOffset = returnParamOffset;

                // Set the Cursor name at server
                this.cursorNameAtServer = "MF_Cursor" + this.connection.cursorCount++;

                // Set up for all cases
                blockRow = 0;
                // -1 marks that no row or rowset has been fetched yet from the new cursor.
                CurrentRow = -1;
                rowsetStart = -1;

                if (DataAdapter == null)
                {
                    // The adapter and data set are created once and reused on later opens of the
                    // same statement.
                    DataAdapter = connection.CreateDataAdaptor();
                }

                if (StatementDataSet == null)
                {
                    StatementDataSet = new System.Data.DataSet();
                    // Constraints are off so rows filled from partial or repeated fetches do not
                    // fail key or uniqueness checks.
                    StatementDataSet.EnforceConstraints = false;
                }
            }
            else
            {
                // Execute prepared statement
                cmd.CommandText = "sp_cursorexecute";
                cmd.CommandType = CommandType.StoredProcedure;

                IDbDataParameter cursorParam;

                // Set up params
                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@handle";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.Input; ;
                // The handle returned by the earlier prepare is reused; only a new cursor handle
                // comes back.
                cursorParam.Value = statementHandle;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@cursor";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@scrollopt";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.InputOutput;
                cursorParam.Value = scrollParamValue;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@ccopt";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.InputOutput;
                cursorParam.Value = ccParamValue;
                cmd.Parameters.Insert(paramOffset++, cursorParam);

                cursorParam = cmd.CreateParameter();
                cursorParam.ParameterName = "@rowcount";
                cursorParam.DbType = DbType.Int32;
                cursorParam.Direction = ParameterDirection.InputOutput;
                if (this.scrollOptMode == StatementScrolloption.SQL_CURSOR_FAST_FORWARD ||
                    this.scrollOptMode == StatementScrolloption.SQL_CURSOR_FORWARD_ONLY)
                {
                    // Forward-only cursors always ask for one row per block.
                    cursorParam.Value = 1;
                }
                else
                {
                    // A zero or negative setting falls back to one row, so the block size is never
                    // below 1.
                    if (IXLETEC.pf_upd_cursor <= 0)
                    {
                        cursorParam.Value = 1;  // Fetch single record
                    }
                    else
                    {
                        cursorParam.Value = IXLETEC.pf_upd_cursor;
                    }
                }

                cmd.Parameters.Insert(paramOffset++, cursorParam);

                try
                {
                    // Execute cursor using a non query for optimized one way execution
                    cmd.ExecuteNonQuery();

                    // Get the values of returned parameters
                    cursorParam = (IDbDataParameter)cmd.Parameters["@cursor"];
                    cursorHandle = (int)cursorParam.Value;

                    // Set cursor open flag
                    closed = false;

                    // Add the locator to the connection if a result set
                    if (isReturn)
                    {
                        connection.resultsetLocators.Add(this);
                    }
                }
                catch (Exception e)
                {
                    // Process exception back in state
                    errorHandler.ProcessException(e, this);
                }

                // Tidy up the parameters
                for (int i = paramOffset - 1; i >= returnParamOffset; i--)
                {
                    cmd.Parameters.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Declares a named cursor on PostgreSQL over the current statement text. Rows are not
        /// fetched here. The cursor name comes from the same per-connection counter as SQL Server
        /// cursors.
        /// </summary>
        private void OpenPostgreSQLCursor()
        {
            String originalCommandText = cmd.CommandText;
            // Any scroll option not listed below, including forward only and fast forward,
            // declares a NO SCROLL cursor.
            String scrollString = "NO SCROLL";
            String holdString = "";

            // Scrollable cursor definition
            switch (scrollOptMode)
            {
                case StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN:
                case StatementScrolloption.SQL_CURSOR_DYNAMIC:
                case StatementScrolloption.SQL_CURSOR_STATIC:
                case StatementScrolloption.SQL_CURSOR_SCROLL:
                    scrollString = "SCROLL";
                    break;
            }

            // Hold string for cursors declared WITH HOLD
            if (isHold)
            {
                holdString = "WITH HOLD";
            }

            // Name the cursor on the server and increment the current cursorCount
            this.cursorNameAtServer = "MF_Cursor" + this.connection.cursorCount++;

            // Set up for all cases
            blockRow = 0;
            CurrentRow = -1;
            rowsetStart = -1;

            if (DataAdapter == null)
            {
                DataAdapter = connection.CreateDataAdaptor();
            }

            if (StatementDataSet == null)
            {
                StatementDataSet = new System.Data.DataSet();
                StatementDataSet.EnforceConstraints = false;
            }

            // With no hold option the format leaves an empty slot, for example "DECLARE MF_Cursor3
            // SCROLL CURSOR  FOR SELECT ...", which the server accepts.
            cmd.CommandText = String.Format("DECLARE {0} {1} CURSOR {2} FOR {3}", cursorNameAtServer,
                                                            scrollString, holdString, originalCommandText);

            // Declare the cursor on the server
            try
            {
                cmd.ExecuteNonQuery();
                // The name is only marked as set at the server after the DECLARE succeeds; on
                // failure the error handler decides what follows.
                cursorNameSetAtServer = true;

                // Set cursor open flag
                closed = false;
            }
            catch (Exception e)
            {
                // Process exception back in state
                errorHandler.ProcessException(e, this);
            }
        }

        /// <summary>
        /// Loads results into StatementDataSet and records each column's database type name in the
        /// column's "DataType" extended property. PostgreSQL server cursors, Oracle with FormatDate
        /// '5', and all other cases each take a different path.
        /// </summary>
        internal void FillTheDataSet()
        {
            if ((DBMSType.DBMS_Postgres == connection.dbmsType) && isServerSideCursor)
            {
                // Use a datareader and Load into the first table
                System.Data.Common.DbDataReader dbReader = (System.Data.Common.DbDataReader) DataAdapter.SelectCommand.ExecuteReader();
                
                // Get the schema info
                try
                {
                    if (resultSetMetadata == null)
                    {
                        // The schema is captured from the first reader only and kept for later
                        // fetches.
                        resultSetMetadata = dbReader.GetSchemaTable();
                    }

                    // Ensure the dataset has a table
                    if (StatementDataSet.Tables.Count == 0)
                    {
                        StatementDataSet.Tables.Add();
                    }

                    // Get the first table
                    DataTable t = StatementDataSet.Tables[0];

                    do
                    {
                        // Result sets with no fields, such as those from non-query statements, are
                        // skipped.
                        if (dbReader.FieldCount > 0)   // No fields in non-result sets
                        {
                            // Type names are recorded only on the first load. Later loads into the
                            // same table find the property on column 0 and add no duplicate key.
                            if ((t.Columns.Count > 0) && (t.Columns[0].ExtendedProperties.Count > 0))
                            {
                                // Column type information is already present
                                t.Load(dbReader);
                            }
                            else
                            {
                                // Record the server type names of the columns
                                List<String> fieldInfoTypes = new List<String>(dbReader.FieldCount);

                                for (int field = 0; field < dbReader.FieldCount; field++)
                                {
                                    // Type names must be read before Load, because Load consumes
                                    // and may close the reader. The names are upper-cased so later
                                    // comparisons do not depend on case.
                                    fieldInfoTypes.Add(dbReader.GetDataTypeName(field).ToUpper());
                                }

                                t.Load(dbReader);

                                // Back fill extended data type information
                                for (int field = 0; field < t.Columns.Count; field++)
                                {
                                    // This relies on Load creating the columns in reader field
                                    // order, so index i matches fieldInfoTypes[i].
                                    t.Columns[field].ExtendedProperties.Add("DataType", fieldInfoTypes[field]);
                                }
                            }
                        }
                    }
                    while ((!dbReader.IsClosed) && dbReader.NextResult());

                    // The reader is disposed on both the success and the failure path so the
                    // connection is not left with an open reader.
                    dbReader.Dispose();
                }
                catch (Exception e)
                {
                    dbReader.Dispose();
                    throw e;
                }
            }
            else
            {
                // Do a regular fill
                if ((DBMSType.DBMS_Oracle != connection.dbmsType) || (IXLETEC.FormatDate != '5'))
                {
                    DataAdapter.Fill(StatementDataSet);

                    // Postgres will return empty tables with a select * from insert
                    // Remove all empty tables but the last one
                    if (DBMSType.DBMS_Postgres == connection.dbmsType)
                    {
                        // At least one table is always kept, even if it is empty, so Tables[0]
                        // remains valid for callers.
                        while (StatementDataSet.Tables.Count > 1 && 
                               StatementDataSet.Tables[0].Rows.Count == 0)
                        {
                            StatementDataSet.Tables.RemoveAt(0);
                        }
                    }
                }
                else
                {
                    // Oracle: record the database type name of each column and fill
                    // using provider specific types into untyped columns

                    if (0 == StatementDataSet.Tables.Count)
                    {
                        // The schema is loaded only when the data set has no table yet, so
                        // repeated fetches reuse the existing columns.
                        DataAdapter.FillSchema(StatementDataSet, System.Data.SchemaType.Source);
                    }

                    System.Data.IDataReader datareader = DataAdapter.SelectCommand.ExecuteReader();

                    System.Data.DataTable t = StatementDataSet.Tables[0];

                    if (DBMSType.DBMS_Oracle == connection.dbmsType)
                    {
                        ((System.Data.Common.DataAdapter) DataAdapter).ReturnProviderSpecificTypes = true;
                    }

                    // This assumes the reader's fields line up by index with the schema columns
                    // from FillSchema.
                    for (int i = 0; i < t.Columns.Count; i++)
                    {
                        DataColumn column = t.Columns[i];
                        string typeName = datareader.GetDataTypeName(i).ToUpper();
                        Type fieldType = datareader.GetFieldType(i);

                        // Add throws if the key is already present, so columns that already carry
                        // the "DataType" property from an earlier fetch are left as they are.
                        if (!column.ExtendedProperties.ContainsKey("DataType"))
                        {
                            column.ExtendedProperties.Add("DataType", typeName);
                            // The column type is widened to Object so provider-specific values can be
                            // stored without conversion to the schema's CLR type.
                            column.DataType = typeof (Object);
                        }
                    }

                    // The reader must be closed before Fill executes the select command again on
                    // the same connection.
                    datareader.Close();
                    datareader.Dispose();
                    ((System.Data.Common.DataAdapter) DataAdapter).ReturnProviderSpecificTypes = true;
                    DataAdapter.Fill(StatementDataSet);
                }
            }
        }

        /// <summary>
        /// Loads the source schema into StatementDataSet using the text returned by
        /// processForUpdate. CommandText is restored afterwards, so the statement itself is
        /// unchanged.
        /// </summary>
        internal void fetchSchemaInfo()
        {
            // Store the current command text
            string origCommandText = this.cmd.CommandText;

            // Quick and dirty for updatable recordset support on FORWARD ONLY
            this.cmd.CommandText = processForUpdate(this.cmd.CommandText, true);
            // If FillSchema throws, the restore below does not run and CommandText keeps the
            // processed text.
            this.DataAdapter.FillSchema(this.StatementDataSet, System.Data.SchemaType.Source);

            // Restore the original command text
            this.cmd.CommandText = origCommandText;
        }
    }
}
