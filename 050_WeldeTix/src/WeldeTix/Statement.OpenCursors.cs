namespace WeldeTix {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Reflection;

	public partial class Statement  {
	    /// <summary>
	    /// Opens a SQL Server server-side cursor. The first open prepares and executes through
	    /// sp_cursorprepexec and keeps the prepared handle in statementHandle; later opens reuse
	    /// that handle through sp_cursorexecute. The command text and type are replaced here and
	    /// not restored.
	    /// </summary>
	    private void OpenServerCursor() {
	        IDbDataParameter p;
	       
	      	int offset = 0;
	      	int first_out_p = 0;
	        string query = cmd.CommandText;
	        // A leading ReturnValue parameter must stay at index 0, so the cursor procedure
	        // parameters are inserted after it. first_out_p marks where the later removal stops.
	        if (cmd.Parameters.Count > 0) {              
	        	p = (IDbDataParameter)((IList)cmd.Parameters)[0];  
	            if (p.Direction == ParameterDirection.ReturnValue) {
	                offset = 1;
	                first_out_p = 1;
				}else {
				    offset = 0;         
				    first_out_p = 0;
				}
	        }
	        
	         // These values go into @scrollopt: 1 keyset, 2 dynamic, 4 forward-only, 8 static, 16
	         // fast-forward. If no option matches, scrollParamValue keeps whatever value it
	         // already held.
	         switch (scrollOptMode) {
	            case StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN:
	            case StatementScrolloption.SQL_CURSOR_SCROLL:
	                scrollParamValue = 1;
	                break;
	            case StatementScrolloption.SQL_CURSOR_DYNAMIC:
	                scrollParamValue = 2;
	                break;
	            case StatementScrolloption.SQL_CURSOR_FORWARD_ONLY:
	                // A forward-only return cursor on a context connection, without smartCursors,
	                // is opened as keyset (1) instead.
	                if (IXLETEC.smartCursors || !connection.isContextConnection || !isReturn) {
	                    scrollParamValue = 4;
	                }else if (isReturn) {   //context connection return cursor
	                    scrollParamValue = 1;
	                }else
	                    scrollParamValue = 2; //context connection non return cursor
	                break;
	            case StatementScrolloption.SQL_CURSOR_STATIC:
	                scrollParamValue = 8;
	                break;
	            case StatementScrolloption.SQL_CURSOR_FAST_FORWARD:
	                if (IXLETEC.smartCursors || !connection.isContextConnection || !isReturn) {
	                    scrollParamValue = 16;
	                }else if (isReturn) {   //context connection return cursor
	                        scrollParamValue = 1;
	                }else
	                    scrollParamValue = 2; //context connection non return cursor
	                break;
	         }
	        // The 0x1000 bit is added only on the first open of a parameterized statement, when
	        // @params must describe the parameters. For example, static with parameters gives 8 |
	        // 0x1000 = 0x1008.
	        if (paramCount > 0 && statementHandle == 0) {
	            scrollParamValue |= 0x1000;    //RPC: parameters for SP's with parameters
	            parameterString = GenerateParameterString();
	        }
	        
	        // These values go into @ccopt: 1 read-only, 2 lock, 4 row version, 8 values.
	        switch (concurrencyMode) {
	            case StatementConcurrency.SQL_CONCUR_READ_ONLY:
	                ccParamValue = 1;   
	                if (IXLETEC.smartCursors || !connection.isContextConnection || !isReturn) {
	                    // A read-only cursor with no scroll option becomes fast-forward. This
	                    // overwrites scrollParamValue, including the 0x1000 bit, which is why that
	                    // bit is set again here.
	                    if (scrollOptMode == StatementScrolloption.SQL_UNDEFINED) {
	                        if (paramCount > 0 && statementHandle == 0) {
	                            scrollParamValue = 0x1010;  //fast_forward concurrency and RPC
	                        }else
	                            scrollParamValue = 0x10;    //fast_forward concurrency and no RPC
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

			if (statementHandle == 0) {
	
		        /* command text has to be replaced by sp_cursorprepexec */
		        cmd.CommandText = "sp_cursorprepexec";
		        cmd.CommandType = CommandType.StoredProcedure;
		        /* Create the parameters to sp_cursorprepexec */
		        p = cmd.CreateParameter();
		        p.ParameterName = "@handle";
		        p.DbType = DbType.Int32;
		        p.Direction = ParameterDirection.Output;
		        // offset++ places the inserted parameters in order ahead of the statement's own
		        // parameters, which stay after them.
		        cmd.Parameters.Insert(offset++, p);
		        
		
		        p = cmd.CreateParameter();
		        p.ParameterName = "@cursor";
		        p.DbType = DbType.Int32;
		        p.Direction = ParameterDirection.Output;
		        cmd.Parameters.Insert(offset++, p);
				
		        p = cmd.CreateParameter();
		        p.ParameterName = "@params";
		        p.DbType = DbType.String;
		        p.Direction = ParameterDirection.Input;
		        // With no statement parameters, @params is sent as DBNull.
		        if (parameterString == null) {
		        	p.Value = System.DBNull.Value;
		        }else
		        	p.Value = parameterString;
		        cmd.Parameters.Insert(offset++, p);
		        
		        p = cmd.CreateParameter();
		        p.ParameterName = "@statement";
		        p.DbType = DbType.String;
		        p.Direction = ParameterDirection.Input;
		        p.Value = query;
		        cmd.Parameters.Insert(offset++, p);
	
		        p = cmd.CreateParameter();
		        p.ParameterName = "@scrollopt";
		        p.DbType = DbType.Int32;
		        p.Direction = ParameterDirection.InputOutput;
		        p.Value = scrollParamValue;
		        cmd.Parameters.Insert(offset++, p);
		
		        p = cmd.CreateParameter();
		        p.ParameterName = "@ccopt";
		        p.DbType = DbType.Int32;
		        p.Direction = ParameterDirection.InputOutput;
		        p.Value = ccParamValue;
		        cmd.Parameters.Insert(offset++, p);
		
		        p = cmd.CreateParameter();
		        p.ParameterName = "@rowcount";
		        p.DbType = DbType.Int32;
		        p.Direction = ParameterDirection.InputOutput;
		        p.Value = 0;
		        cmd.Parameters.Insert(offset++, p);
		      /* Execute the query inside try catch block */
		        try {
		            cmd.ExecuteNonQuery();
		            /* get cursor handle from output parameters */
		            p = (IDbDataParameter)cmd.Parameters["@handle"];
		            // A failed execute or a DBNull handle ends up in the catch. The handles then
		            // keep their earlier values, and closed is not cleared.
		            statementHandle = (int)p.Value;
	
		            p = (IDbDataParameter)cmd.Parameters["@cursor"];
		            cursorHandle = (int)p.Value;
		            closed = false;                    
		            if (isReturn) {
		                // Only return cursors are registered in the connection's
		                // resultsetLocators.
		                connection.resultsetLocators.Add(this);   
		            }    
		        } catch(Exception ex) {
		            errorHandler.ProcessException(ex, this);
		        }
		
		        /* remove the parameters added for cursor opeartions */
		        offset--;
		        // Removal runs from the highest inserted index down to first_out_p, so indices
		        // stay valid and it runs even after a failure. With a return value, the seven
		        // parameters sit at 1..7 and are removed 7 down to 1, leaving index 0 and the user
		        // parameters.
		        for (; offset >= first_out_p; offset--)
		            cmd.Parameters.RemoveAt(offset);
	
		        offset = first_out_p;
		        /* generate cursor name to be used for positioned operations */
		        cursorNameAtServer = "MF_Cursor" + (connection.cursorCount++).ToString();
		        blockRow = 0;
		        // -1 means positioned before the first row.
		        CurrentRow = -1;
		        rowsetStart = -1;
		        /* create data adapter and the data set that fetches the data read by cursor */        
		        if (DataAdapter == null)
		            DataAdapter = connection.CreateDataAdaptor();
		        if (StatementDataSet == null) {
		            StatementDataSet = new DataSet();
		            // Constraints are off so loaded rows are not rejected against the source
		            // schema.
		            StatementDataSet.EnforceConstraints = false;
		        }
			}else
			{	
				/* command text has to be replaced by sp_cursorexecute */
				cmd.CommandText = "sp_cursorexecute";
				cmd.CommandType = CommandType.StoredProcedure;
				//the data must be retrieved by executing the query prepared in sp_cursorprepare with params added
				p = cmd.CreateParameter();
				p.ParameterName = "@handle";
				p.DbType = DbType.Int32;
				p.Direction = ParameterDirection.Input;
				p.Value = this.statementHandle;
				cmd.Parameters.Insert(offset++, p);
	
				p = cmd.CreateParameter();
				p.ParameterName = "@cursor";
				p.DbType = DbType.Int32;
				p.Direction = ParameterDirection.Output;
				cmd.Parameters.Insert(offset++, p);
				
				p = cmd.CreateParameter();
				p.ParameterName = "@scrollopt";
				p.DbType = DbType.Int32;
				p.Direction = ParameterDirection.InputOutput;
				p.Value = scrollParamValue;
				cmd.Parameters.Insert(offset++, p);
	
				p = cmd.CreateParameter();
				p.ParameterName = "@ccopt";
				p.DbType = DbType.Int32;
				p.Direction = ParameterDirection.InputOutput;
				p.Value = ccParamValue;
				cmd.Parameters.Insert(offset++, p);
	
				p = cmd.CreateParameter();
				p.ParameterName = "@rowcount";
				p.DbType = DbType.Int32;
				p.Direction = ParameterDirection.InputOutput;
	             // Fast-forward and undefined cursors fetch one row per call. Others fetch
	             // pf_upd_cursor rows when it is positive, else one.
	             if (scrollOptMode == StatementScrolloption.SQL_CURSOR_FAST_FORWARD || 
				     scrollOptMode == StatementScrolloption.SQL_UNDEFINED) {
				     p.Value = 1;
	             }else{
    	             if (IXLETEC.pf_upd_cursor > 0)
	                     p.Value = IXLETEC.pf_upd_cursor;
    	             else
	                     p.Value = 1;
	             }
				cmd.Parameters.Insert(offset++, p);
				
	            /* Execute the query inside try catch block */
	            try {
	               	cmd.ExecuteNonQuery();
	
	                /* get output parameter values from command parameters */
	                p = (IDbDataParameter)cmd.Parameters["@cursor"];
	                cursorHandle = (int)p.Value;
			closed = false;                    
	                if (isReturn) {
	                    connection.resultsetLocators.Add(this);
	                }
	            } catch(Exception ex) {
	                errorHandler.ProcessException(ex, this);
	            }
				/* remove the parameters added for cursor operations */
				offset--;
				for (; offset >= first_out_p; offset--)
					cmd.Parameters.RemoveAt(offset);
			}
	    }
	    
		/// <summary>
		/// Declares a named PostgreSQL cursor. The resulting text looks like "DECLARE MF_Cursor0
		/// SCROLL CURSOR WITH HOLD FOR &lt;query&gt;". Without WITH HOLD the cursor lasts only for
		/// the current transaction. The command text is replaced and not restored here.
		/// </summary>
		private void OpenPostgreSQLCursor() {
		    string query_text = cmd.CommandText;
		    string scroll_opt = "NO SCROLL";
		    string with_hold = "";
		    switch (scrollOptMode) {
		        case StatementScrolloption.SQL_CURSOR_STATIC:
		        case StatementScrolloption.SQL_CURSOR_DYNAMIC:
		        case StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN:
	                scroll_opt = "SCROLL";
		            break;
		        default:                        
		            break;
		    }
		    
		    if (isHold)                    
				with_hold = "WITH HOLD";
	
		    // The counter advances before the DECLARE runs, so a failed declare still uses up a
		    // name.
		    cursorNameAtServer = "MF_Cursor" + (connection.cursorCount++).ToString();
	        blockRow = 0;
	        CurrentRow = -1;
	        rowsetStart = -1;
		
	        if (DataAdapter == null)
	            DataAdapter = connection.CreateDataAdaptor();
	        if (StatementDataSet == null) {
	            StatementDataSet = new DataSet();
	            StatementDataSet.EnforceConstraints = false;
	        }

		    cmd.CommandText = String.Format("DECLARE {0} {1} CURSOR {2} FOR {3}",
		                                    cursorNameAtServer,
		                                    scroll_opt,
		                                    with_hold,
		                                    query_text);
				                                    
			try {
		        cmd.ExecuteNonQuery();                
		        // This is set only when the DECLARE succeeds.
		        cursorNameSetAtServer = true;
				closed = false;
		    } catch(Exception ex) {
		        errorHandler.ProcessException(ex, this);
		    }                                
		}
	    
	    
	    internal void FillTheDataSet() {
            if (connection.dbmsType == DBMSType.DBMS_Postgres && isServerSideCursor) {
                // in this particular case we need to call the specialize method (that knows how to handle multiple  
                // result sets that Postgres is capable of sending back to the client).
                DbDataReader postgres_reader = (DbDataReader)DataAdapter.SelectCommand.ExecuteReader();
                try {
                    // Metadata is captured only from the first reader ever used.
                    if (resultSetMetadata == null)
                        resultSetMetadata = postgres_reader.GetSchemaTable();
                    if (this.StatementDataSet.Tables.Count == 0)
                        this.StatementDataSet.Tables.Add();

                    DataTable dt = this.StatementDataSet.Tables[0];
                    // if the statement is executed as part of a batch (using StatementList class)
                    // and the statement has been executed prior to this Fetch operation, we need to 
                    // do a NextResult() before calling Fill on the data adapter.
                    bool loaded;
                    do {
                        // Result sets with no columns are skipped.
                        loaded = postgres_reader.FieldCount > 0;
                        if (postgres_reader.FieldCount > 0) {
                            // check if the schema has been set before
                            if (dt.Columns.Count > 0 && dt.Columns[0].ExtendedProperties.Count > 0)
                                dt.Load(postgres_reader);
                            else {
                                // Postgres data adapter returns the underlying type as the 
                                // data type for the extended property when mapping to datatable
                                // column entry. So we need to read the type name and apply the 
                                // value after the Load call.
                                List<string> typeInformation = new List<string>(postgres_reader.FieldCount);
                                // Type names are read before Load, because Load consumes the
                                // current result set. Names are upper-cased, so "numeric" becomes
                                // "NUMERIC".
                                for (int i = 0; i < postgres_reader.FieldCount; i++)
                                    typeInformation.Add(postgres_reader.GetDataTypeName(i).ToUpper());
                                dt.Load(postgres_reader);
                                // The tags are applied by position, which assumes the table has no
                                // more columns than this result set.
                                for (int i=0;i<dt.Columns.Count;i++)
                                    dt.Columns[i].ExtendedProperties.Add("DataType", typeInformation[i]);
                            }
                        }
                    } while (!postgres_reader.IsClosed && (loaded || postgres_reader.NextResult()));

                    // The reader is disposed on both the success and the failure path.
                    postgres_reader.Dispose();
                } catch (Exception ex) {
                    postgres_reader.Dispose();
                    throw ex;        
                }
	        }else  {	        

                // In this case every column is retyped to Object and tagged with its database type
                // name, so Fill can store provider-specific values. The schema is filled only when
                // no table exists yet.
                if (connection.dbmsType == DBMSType.DBMS_Oracle && ((IXLETEC.FormatDate == '5'))) {                    
                    Assembly assembly = connection.dbConnection.GetType().Assembly;
                    IDataReader dr;
                    DataTable dt;
                    //work around case of oledb with date/timestamp columns                                                                            
                    if (StatementDataSet.Tables.Count < 1)
                        DataAdapter.FillSchema(StatementDataSet, SchemaType.Source);
                    dr = DataAdapter.SelectCommand.ExecuteReader();
                    dt = this.StatementDataSet.Tables[0];
                    
                    if (connection.dbmsType == DBMSType.DBMS_Oracle)
                        ((System.Data.Common.DataAdapter)DataAdapter).ReturnProviderSpecificTypes = true;
                    for (int i = 0; i < dt.Columns.Count; i++) {
                        DataColumn col = dt.Columns[i];
                        string strType = dr.GetDataTypeName(i).ToUpper();
                        Type typeClass = dr.GetFieldType(i);
                        // Columns that already carry the "DataType" property from an earlier
                        // fetch are left as they are.
                        if (!col.ExtendedProperties.ContainsKey("DataType")) {
                            col.ExtendedProperties.Add("DataType", strType);
                            col.DataType = typeof(Object);
                        }
                    }                                
                    dr.Close();
                    dr.Dispose();    
                    ((System.Data.Common.DataAdapter)DataAdapter).ReturnProviderSpecificTypes = true;
                    DataAdapter.Fill(StatementDataSet);
                }else {
	            DataAdapter.Fill(this.StatementDataSet);
                    // Leading empty tables are removed while more than one remains, so Tables[0]
                    // is the first result set with rows. A lone empty table is kept.
                    if (connection.dbmsType == DBMSType.DBMS_Postgres) {
                        // in situations when the stored routine returns multiple result sets were 
                        // not the first one has rows, we need to remove such tables from the data 
                        // tables collection                
                        while (StatementDataSet.Tables.Count > 1 &&
                               StatementDataSet.Tables[0].Rows.Count == 0)
                            StatementDataSet.Tables.RemoveAt(0);
                    }     
                }
            }
	    }
	    
	    /// <summary>
	    /// processForUpdate rewrites the text only for reading the schema. The caller's text is put
	    /// back afterwards for execution.
	    /// </summary>
	    internal void fetchSchemaInfo() {
	        string commandText = cmd.CommandText;
	        cmd.CommandText = this.processForUpdate(cmd.CommandText, true);
	        this.DataAdapter.FillSchema(this.StatementDataSet, SchemaType.Source);
	        cmd.CommandText = commandText;
	    }
	}
}
