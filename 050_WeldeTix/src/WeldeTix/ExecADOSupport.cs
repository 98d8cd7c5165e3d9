/*
 * Interprets embedded EXEC ADO statements against in-memory ADO.NET datasets, data tables and
 * named row cursors (DATAROWS). InterpretExecADO tokenises one statement with the Util parser and
 * hands it to a process method for that command. The same process methods serve two modes.
 * CompileTimeProcessing sets compiletime, checks names and records null placeholders.
 * RunTimeProcessing sets runtime, reads values from the input SQLDA and writes results into the
 * output SQLDA. Named objects live in a stack of ScopeData hash tables, keyed by the upper-cased
 * name plus a suffix built from program id, section or method number and object id. A PREPARE
 * statement switches the state field, so the following TO statements attach SQL to per-table data
 * adapters, and FILL DATASET or UPDATE DATASOURCE then runs those adapters in parent/child
 * relation order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections;
using System.Text;

using System.Runtime.InteropServices;

namespace WeldeTix
{
	/// <summary>
	/// All process methods share the parser, the current target names, the scope stack and the
	/// prepare batch held in these fields, so each statement reads and changes them in sequence and
	/// one statement's settings can carry into the next.
	/// </summary>
	[ComVisible(false)]
	public class ExecADOSupport
	{
		/// <summary>
		/// Dataset chosen by a stand-alone "ADO USING name" at compile time; it becomes the default
		/// target of later statements and is cleared at a program boundary once it is no longer
		/// found in any scope.
		/// </summary>
		private string currentDataSet;
		/// <summary>
		/// Targets of the statement being processed. InterpretExecADO resets theDataSet to "" at
		/// the start of each call, but nothing there resets theDataTable, so a table named by BIND
		/// DATATABLE, INITIALIZE or LOAD stays non-empty and steers INSERT, UPDATE, SELECT and
		/// MERGE in later statements.
		/// </summary>
		private string theDataSet, theDataTable;
		
		// newXXX temporaries are just used during declaration processing
		// subsequent processing retrieves any reference via LookupXXX

		private Util parser;

		/// <summary>
		/// Table being built by DECLARE ... DATATABLE; processTableItem and processDataColumnList
		/// add columns and constraints to it before processDeclareDataTable files it in the current
		/// scope.
		/// </summary>
		private DataTable newDataTable;		

		/// <summary>
		/// Dataset being built by DECLARE ... DATASET; it replaces the compile-time placeholder
		/// only when the whole declaration has parsed.
		/// </summary>
		private DataSet newDataSet;

		/// <summary>
		/// Cursor being built by DECLARE ... DATAROWS before AddDataRows files it under its name.
		/// </summary>
		private DataRowsSpec newDataRowsSpec;

		// different from above in that these are used at runtime
		// and so cannot have different values to those at compiletime

        private bool runtime;

		/// <summary>
		/// Set together with runtime by CompileTimeProcessing or RunTimeProcessing, so exactly one
		/// of the two is true while a statement is interpreted.
		/// </summary>
		private bool compiletime;

		/// <summary>
		/// True when the current compile-time statement named its dataset with "USING name";
		/// processTo then resolves preparingDataSet again from theDataSet instead of keeping the
		/// one chosen by PREPARE.
		/// </summary>
		private bool usingSpecified;

		/// <summary>
		/// normal dispatches single commands. After PREPARE TO FILL or TO UPDATE, later statements
		/// are read as TO ... clauses until FILL DATASET or UPDATE DATASOURCE returns the state to
		/// normal.
		/// </summary>
		private enum STATE {normal, prepareFill, prepareUpdate};
    
		/// <summary>
		/// Carries over between calls of InterpretExecADO, which is how the TO statements after a
		/// PREPARE are routed to processTo.
		/// </summary>
		private STATE state;

		/// <summary>
		/// Kind of right-hand source in a MERGE statement: a named dataset, a whole table, a
		/// selection of rows or a dataset from a host variable.
		/// </summary>
		private enum RHS {DATASET, DATATABLE, DATAROWS, HOSTVAR};

		/// <summary>
		/// Keyed by each table name exactly as written in PREPARE; Hashtable keys are
		/// case-sensitive, so TO, FILL and UPDATE must spell a table the same way to find its
		/// entry.
		/// </summary>
		private Hashtable preparingTables; //Storing PrepareTableInfo objects

		/// <summary>
		/// Dataset named by the active PREPARE; processFill and processUpdateDataSource set it back
		/// to null when the batch ends.
		/// </summary>
		private DataSet preparingDataSet; 

		/// <summary>
		/// Per-table state of a PREPARE batch: the data adapter, optional refresh commands, and
		/// status flags that act as visit markers for the recursive fill and update passes, going
		/// notStarted, then inProgress, then complete; meeting inProgress again means the relations
		/// form a cycle.
		/// </summary>
		private class PrepareTableInfo
		{
			[ComVisible(false)]
			public enum PrepareStatus {notStarted, inProgress, complete};

			/// <summary>
			/// Adapter whose Select, Insert, Update and Delete commands are filled in by TO
			/// statements or generated on demand; it stays null when no connection was passed in.
			/// </summary>
			public IDbDataAdapter da;

			/// <summary>
			/// Query run after a single Modified row is written, whose first result row is copied
			/// back into the DataRow by HandleUpdateEvent.
			/// </summary>
			public IDbCommand cmdRefreshUpdate;

			/// <summary>
			/// Query run after a single Added row is written; setting it, or cmdRefreshUpdate,
			/// makes updateTheHardWay send rows one at a time.
			/// </summary>
			public IDbCommand cmdRefreshInsert;

			/// <summary>
			/// Separate flags let fill, insert, update and delete passes each detect re-entry on
			/// their own, since one table can be visited several times through different relations.
			/// </summary>
			public PrepareStatus fillStatus = PrepareStatus.notStarted,
				insertStatus = PrepareStatus.notStarted,
				updateStatus = PrepareStatus.notStarted,
				deleteStatus = PrepareStatus.notStarted;

			/// <summary>
			/// The connection supplies an adapter of its own provider type; a null connection
			/// leaves da null.
			/// </summary>
			public PrepareTableInfo(Connection con)
			{
				da = null;

				if (con != null)
					da = con.CreateDataAdaptor();
			}
		}

        // ************************************************
        // managing data sets

        SQLDA inputHostVars;

        /// <summary>
        /// Receives SELECT, FETCH, GET, INITIALIZE and LOAD results; only RunTimeProcessing assigns
        /// it.
        /// </summary>
        SQLDA outputHostVars;

        /// <summary>
        /// Runtime object that supplies the current connection, error handler, the arrayCount row
        /// counter, tempRows, and replaceParams for filter text.
        /// </summary>
        private WeldeTix callingRTS;

        /// <summary>
        /// Turns message keys into format strings for the exceptions thrown here.
        /// </summary>
        private Error MsgLookup;

        private string objectKey = "";

        private string dataRowsKey = "";

        private string relatedDataRowsKey = "";

        /// <summary>
        /// Innermost scope, which receives every new declaration; it is also the last element of
        /// scopeStack.
        /// </summary>
        private ScopeData currentScope = new ScopeData();

        /// <summary>
        /// Index 0 is the outermost scope. Every lookup walks from the end to index 0, so an inner
        /// declaration hides an outer one of the same key.
        /// </summary>
        private ArrayList scopeStack = new ArrayList();

        /// <summary>
        /// Starts with empty targets and a single scope so declarations can be added before any
        /// program boundary event arrives.
        /// </summary>
        public ExecADOSupport(Error errRoutine)
        {
            currentDataSet = "";
            theDataSet = "";
            theDataTable = "";
            // Seeds the stack with currentScope so both refer to the same ScopeData.
            scopeStack.Add(currentScope);
            objectKey = "";
            MsgLookup = errRoutine;
        }

        // **
        // host variable access

        private object getInputHostVar(int index)
        {
            // sqld is the number of host variables supplied; a statement that refers to more of
            // them than were passed fails here, naming missing input parameters.
            if (index >= inputHostVars.sqld)
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_MISSING_INPUT_PARAMS"));

            // A set null indicator maps to DBNull.Value, which is what DataRow columns accept for
            // a null.
            if (inputHostVars.SQLParams[index].sqlnull)
                return DBNull.Value;

            return inputHostVars.SQLParams[index].sqldata;
        }

        /// <summary>
        /// Same as the untyped overload, but converts the value to the target column type before
        /// returning it.
        /// </summary>
        private object getInputHostVar(int index, Type t)
        {
            if (index >= inputHostVars.sqld)
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_MISSING_INPUT_PARAMS"));

            if (inputHostVars.SQLParams[index].sqlnull)
                return DBNull.Value;

            object val = inputHostVars.SQLParams[index].sqldata;

            try
            {
                // No conversion when the types already agree, so the value object is returned as
                // supplied.
                if (t.UnderlyingSystemType == val.GetType().UnderlyingSystemType)
                    return val;

                // A blank or all-space string bound to a non-string column becomes DBNull instead
                // of failing conversion; for example "   " for an Int32 column stores a null.
                if (val is string && ((string)val).Trim() == "")
                    return DBNull.Value;

                // Convert.ChangeType does the work, so "42" bound to an Int32 column yields 42,
                // while "abc" throws and is reported below with both type names.
                return Convert.ChangeType(val, t);
            }
            catch (Exception)
            {
                // Any conversion failure, including types that cannot be converted at all, is
                // reported as a mismatch naming the source value's type and the target type.
                throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_CONVERT_MISMATCH"), inputHostVars.SQLParams[index].sqldata.GetType().FullName, t.FullName));
            }
        }

        /// <summary>
        /// Reads the current token without consuming it; callers call parser.accept() afterwards to
        /// step past the literal.
        /// </summary>
        private object getLiteralValue(Type t)
        {
            // Quotes are removed first, so a quoted 'NULL' and a bare NULL both reach the test
            // below as the same text.
            string val = parser.unquoteValue(parser.Token);

            // Only the exact upper-case text NULL stands for a null value; other casings are
            // converted as ordinary text.
            if (val == "NULL")
                return DBNull.Value;

            try
            {
                // String columns keep the literal as written, so a blank literal stays blank for a
                // string column but turns into DBNull for any other type.
                if (t.UnderlyingSystemType == typeof(string))
                    return val;

                if (val.Trim() == "")
                    return DBNull.Value;

                // Text is converted with Convert.ChangeType, so '12.5' for a Decimal column gives
                // 12.5 and a value that does not parse raises the literal mismatch message.
                return Convert.ChangeType(val, t);
            }
            catch (Exception)
            {
                throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_CONVERT_LITERAL_MISMATCH"), val, t.FullName));
            }
        }

        /// <summary>
        /// Writes one result into the output SQLDA; index is the position in the INTO list and len
        /// the column MaxLength, which is -1 for columns without a set length.
        /// </summary>
        private void setOutputHostVar(int index, object val, int len)
        {
            // The INTO list named fewer host variables than the value position needs.
            if (index >= outputHostVars.sqld)
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_MISSING_OUTPUT_PARAMS"));

            // Marks the output SQLDA as filled from here rather than from another source.
            outputHostVars.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;

            SQLParam param = outputHostVars.SQLParams[index];
            param.sqldata = val;
            // Callers pass null for database nulls, which sets the null indicator; DBNull itself
            // is never passed here by the code below.
            param.sqlnull = val == null;
            param.sqllen = len;
        }

        private void AddDataSet(string name, DataSet ds)
        {
            string n = name.ToUpper() + objectKey;
                currentScope.dataSets.Add(n, ds);
        }

        /// <summary>
        /// Searches the scope stack innermost first with the same key rule as AddDataSet. A stored
        /// null is the compile-time placeholder, which at compile time raises
        /// CompileTimeCheckingNotPossibleException instead of being returned.
        /// </summary>
        private DataSet LookupDataSet(string name)
        {
            string n = name.ToUpper() + objectKey;
            DataSet ds;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataSets.Contains(n))
                {
                    ds = (DataSet)s.dataSets[n];

                    // At runtime a stored null is returned unchanged; only compile time turns it
                    // into the exception.
                    if (compiletime && ds == null)
                        throw new CompileTimeCheckingNotPossibleException();
                    else
                        return ds;
                }
            }

            // Not found: compile time reports the name as never declared, runtime as not in use.
            if (compiletime)
                throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));

            throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), name));
        }

        /// <summary>
        /// Same search as LookupDataSet but the key suffix is dataRowsKey, the method marker of
        /// this statement, rather than objectKey; MERGE uses it for its right-hand dataset.
        /// </summary>
        private DataSet LookupRelatedDataSet(string name)
        {
            string n = name.ToUpper() + dataRowsKey;
            DataSet ds;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataSets.Contains(n))
                {
                    ds = (DataSet)s.dataSets[n];

                    if (compiletime && ds == null)
                        throw new CompileTimeCheckingNotPossibleException();
                    else
                        return ds;
                }
            }

            if (compiletime)
                throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));

            throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), name));
        }
  
        /// <summary>
        /// Removes only the innermost match, so an outer declaration of the same key becomes
        /// visible again.
        /// </summary>
        private void RemoveDataSet(string name)
        {
            string n = name.ToUpper() + objectKey;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataSets.Contains(n))
                {
                    s.dataSets.Remove(n);
                    return;
                }
            }

            // The failure messages follow LookupDataSet: not declared at compile time, not in use
            // at runtime.
            if (compiletime)
                throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));

            throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), name));
        }

        // **
        // the following method is used when findings a 'default' dataset.
        // this can only be done when there's a unique dataset name in scope.

        private string FindSingleDataSet()
        {
            // Finds a default dataset only when exactly one distinct key is visible. With {A}
            // globally and {A} in the method the result is "A"; with {A} and {B}, or any scope
            // holding two or more, the result is "".
            string name = "";

            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];

                // Two datasets in one scope make the default ambiguous at once.
                if (s.dataSets.Count > 1)
                    return "";

                if (s.dataSets.Count == 1)
                {
                    string thisName = "";
                    // The scope holds one key, so this loop just reads it out of the Keys
                    // collection.
                    foreach (string n in s.dataSets.Keys)
                        thisName = n;

                    // The same key in several scopes counts once; a different key in another scope
                    // makes the default ambiguous.
                    if (String.IsNullOrEmpty(name))
                        name = thisName;
                    else if (name != thisName)
                        return "";
                }
            }

            // The result is a stored key, which already carries any objectKey suffix that was
            // present when it was added.
            return name;
        }

        // **
        // the following is used to check a name that has been declared past parsing (e.g. 
        // in a class) to see it we are in its scope.

        private bool CheckDataSetInScope(string name)
        {
            // Compares the name exactly as given, with no upper-casing and no suffix; callers pass
            // names already upper-cased by UC_accept or taken from stored keys.
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataSets.Contains(name))
                {
                    return true;
                }
            }

            return false;
        }

        // **
        // managing data tables
  
        private DataTable LookupDataTable2(string name)
        {
            // Finds a stand-alone declared table by upper-cased name plus objectKey, innermost
            // scope first; tables placed inside a dataset are not in these scope tables.
            string n = name.ToUpper() + objectKey;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataTables.Contains(n))
                    return (DataTable) s.dataTables[n];
            }

			// This variant reports a missing data table, while LookupDataTable(string) uses the
			// dataset message.
			throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_DECLARED"), name));
        }

        /// <summary>
        /// Same search as LookupDataTable2; DECLARE DATASET ... FOR uses it to find the tables it
        /// copies.
        /// </summary>
        private DataTable LookupDataTable(string name)
        {
            string n = name.ToUpper() + objectKey;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataTables.Contains(n))
                    return (DataTable) s.dataTables[n];
            }

			throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));

		}

        /// <summary>
        /// Looks a table up inside a given dataset by upper-cased name; the collection indexer
        /// returns null when no table matches.
        /// </summary>
        private DataTable LookupDataTable(DataSet ds, string name)
        {
            string n = name.ToUpper();

			// Every failure inside the block, including the explicit throw, is replaced by the one
			// message at the end, so callers always see the table-not-in-dataset text.
			try
			{
				DataTable t = ds.Tables[n];

				if (t == null)
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET"), name, ds.DataSetName));

				return t;
			}
			catch(Exception e)
			{
				// The caught message is not passed on.
				String s = e.Message;
			}
			throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET"), name, ds.DataSetName));
		}

        /// <summary>
        /// Removes the innermost stand-alone table with this name and throws when none exists.
        /// </summary>
        private void RemoveDataTable(string name)
        {
            string n = name.ToUpper() + objectKey;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataTables.Contains(n))
                {
                    s.dataTables.Remove(n);
                    return;
                }
            }

       		throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_DECLARED"), name));
       }

        /// <summary>
        /// Same removal as RemoveDataTable but silent when the name is absent, so BIND and LOAD can
        /// replace a table that may not be declared yet.
        /// </summary>
        private void RemoveDataTable2(string name)
        {
            string n = name.ToUpper() + objectKey;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataTables.Contains(n))
                {
                    s.dataTables.Remove(n);
                    return;
                }
            }
        }

        // **
        // managing data rows

		private void AddDataRows(string name, DataRowsSpec drc)
        {
			// Cursor keys use dataRowsKey, so the same cursor name declared in two methods gives
			// two entries.
			string n = name.ToUpper() + dataRowsKey;
            try
            {
                // Hashtable.Add throws on a key already present in the current scope, which is
                // reported as the cursor already being open.
                currentScope.dataRows.Add(n, drc);
            }
            catch (Exception e)
			{
                string s = e.Message;
				throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_ALREADY_OPEN"), name));
			}
		}

		/// <summary>
		/// Innermost-first search under the dataRowsKey suffix; a stored null (the compile-time
		/// placeholder) raises CompileTimeCheckingNotPossibleException in both modes.
		/// </summary>
		private DataRowsSpec LookupDataRows(string name)
        {
			string n = name.ToUpper() + dataRowsKey;
			for (int i = scopeStack.Count - 1; i >= 0; i--)
			{
				ScopeData s = (ScopeData)scopeStack[i];
				if (s.dataRows.Contains(n))
				{
					DataRowsSpec drc = (DataRowsSpec)s.dataRows[n];

					if (drc == null)
						throw new CompileTimeCheckingNotPossibleException();
					else
						return drc;
				}
			}

			// Missing cursors read as not declared at compile time and not open at runtime.
			if (compiletime)
				throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_DECLARED"), name));

			throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_OPEN"), name));
		}

        private DataRowsSpec LookupRelatedDataRows(string name)
        {
            string n = name.ToUpper() + relatedDataRowsKey;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataRows.Contains(n))
                {
                    DataRowsSpec drc = (DataRowsSpec)s.dataRows[n];

                    if (drc == null)
                        throw new CompileTimeCheckingNotPossibleException();
                    else
                        return drc;
                }
            }

            if (compiletime)
                throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_DECLARED"), name));

            throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_OPEN"), name));
        }

        /// <summary>
        /// Removes the innermost cursor entry; CLOSE and the compile-time DECLARE path call it.
        /// </summary>
        private void RemoveDataRows(string name)
        {
            string n = name.ToUpper() + dataRowsKey;
            for (int i = scopeStack.Count - 1; i >= 0; i--)
            {
                ScopeData s = (ScopeData)scopeStack[i];
                if (s.dataRows.Contains(n))
                {
                    s.dataRows.Remove(n);
                    return;
                }
            }

            if (compiletime)
 	           throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_DECLARED"), name));
            
            throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_OPEN"), name));
       }

        // **
        // manage data columns (fields)
        //

        private DataColumn LookupDataColumn(DataTable dt, string name)
		{
            try
            {
                DataColumn dc = dt.Columns[name.ToUpper()];

                if (dc == null)
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE"), name, dt.TableName));
            
                return dc;
            }
			catch(Exception e)
			{
				// As in LookupDataTable, the caught message is dropped and one fixed message is
				// thrown.
				String s = e.Message;
			}
			throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE"), name, dt.TableName));
		}

		/// <summary>
		/// Parses "(c1, c2, ...)" against newDataTable and returns the columns in list order; names
		/// are used as written, without upper-casing.
		/// </summary>
		private DataColumn[] processDataColumnList()
		{
			// Collects columns until no comma follows, then converts to a typed array for
			// Constraints.Add.
			ArrayList l = new ArrayList();

			parser.accept("(");
			
			do
			{
				string name = parser.acceptSQLIdent();

				DataColumn dc = newDataTable.Columns[name];

				if (dc == null)
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE"), name, newDataTable.TableName));

				l.Add(dc);
			}
			while (parser.option(","));

			parser.accept(")");

			return (DataColumn[])l.ToArray(typeof(DataColumn));
		}
        // ************************************************

        void processTableItem()
        {
            // Passed to Constraints.Add as its primaryKey argument: PRIMARY KEY sets the table
            // key, while UNIQUE leaves it false so a plain unique constraint is added.
            bool unique = false;
            if (parser.option("CONSTRAINT"))
            {
                string name = parser.accept();

				// If neither keyword follows, neither case matches and the column list is parsed
				// just as for UNIQUE.
				switch (parser.option("PRIMARY", "UNIQUE"))
                {
                    case 0:
                        parser.accept("KEY");
                        unique = true;
                        break;

                    case 1:
                        break;
                }

				// Unknown column names and constraint errors from ADO.NET are all reported through
				// the constraint error message, which carries the original text.
				try
                {
					DataColumn[] d = processDataColumnList();

					newDataTable.Constraints.Add(name, d, unique);
				}
		
				catch (Exception e)
                {
                    throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_CONSTRAINT_ERROR"), e.Message));
                }
            }
            else
            {
                // The column name keeps the case written, while stand-alone lookups elsewhere
                // upper-case names before searching the column collection.
                string colName = parser.acceptSQLIdent();
                Type colType = parser.acceptType();

				// create a new column and add as much detail as we are given

				DataColumn col = new DataColumn(colName, colType);

				// A length in brackets only counts for string columns; "CHAR(10)" style input on
				// another type leaves the bracket for the option loop.
				if (colType == typeof(string) && parser.option("("))
				{
					col.MaxLength = parser.acceptInt();
					parser.accept(")");
				}

				// Options can appear in any order and repeat; the loop stops at the first token
				// that is not an option, without consuming it.
				bool moreOptions = true;

				while (moreOptions)
					switch (parser.option("NOT", "NULL",
										"DEFAULT",
										"READ", "READONLY",
										"UNIQUE",
										"AUTOINCREMENT", "CAPTION"))
					{
						// NOT must be followed by NULL; a bare NULL sets AllowDBNull true.
						case 0	: 	parser.accept("NULL");
									col.AllowDBNull = false;
									break;

						case 1	:	col.AllowDBNull = true;
									break;

						case 2	:								// default
									// The default is the next token's raw text.
									col.DefaultValue = parser.accept();
									break;

						// READ needs ONLY after it; READONLY is the one-word form.
						case 3	:	parser.accept("ONLY");		// readonly
									col.ReadOnly = true;
									break;

						case 4	:								// readonly
									col.ReadOnly = true;
									break;

						case 5	:								// unique
									col.Unique = true;
									break;
	  
					    // Syntax is AUTOINCREMENT FROM seed BY step, so FROM 100 BY 10 numbers new
					    // rows 100, 110, 120.
					    case 6  :
									parser.accept("FROM");		// autoincrement seed BY increment
									int s = parser.acceptInt();
									parser.accept("BY");
									int inc = parser.acceptInt();
									col.AutoIncrement = true;
									col.AutoIncrementSeed = s;
									col.AutoIncrementStep = inc;
									break;

						case 7  :
									// The caption is the next token's raw text.
									col.Caption = parser.accept();
									break;

						// Ends the option loop; the token is left for the caller, normally a comma
						// or the closing bracket.
						default	:	moreOptions = false;
									break;
					}

				// The column is added only after all its options are set, so constraints later in
				// the list can refer to it.
				newDataTable.Columns.Add(col);
			}
		}

        // **
        // declare a table
        //

        void processDeclareDataTable(string tableName)
        {
            // The scope key is upper-cased, while the DataTable keeps the name as written.
            string n = tableName.ToUpper();
            newDataTable = new DataTable(tableName);

            // At least one item is required; more follow after commas.
            parser.accept("(");
			processTableItem();
            while (parser.option(","))
			{
				processTableItem();
			}
            parser.accept(")");

            // Hashtable.Add throws if this table is already declared in the current scope under
            // the same objectKey.
            currentScope.dataTables.Add(n + objectKey, newDataTable);
        }

        // **
        // declare a data set
        //

        void processDeclareDataSet(string dsName)
        {
            // Declaring a dataset also makes it the target of the following commands in this same
            // call.
            theDataSet = dsName;
            string n = dsName.ToUpper();
            // create tables from existing datatable(s)
            // allows multiple schemas to be added.
            // also create dataset relationships if required.

            newDataSet = new DataSet(dsName);

            // A null placeholder reserves the name during compile-time parsing; it is removed and
            // replaced with the built dataset at the end.
            if (compiletime)
                AddDataSet(n, null);

            // FOR copies declared tables and adds relations, FROM reads an XML schema file, LIKE
            // copies another dataset's schema.
            switch (parser.accept("FOR", "FROM", "LIKE"))
            {
                // dataset from existing datatables and relationships

                case 0:
                    // Each table is added as a Clone, which copies structure but no rows, so the
                    // declared table itself is not shared with the dataset.
                    do
                    {
                        string tableName = parser.acceptSQLIdent();
						DataTable t = LookupDataTable(tableName);
						newDataSet.Tables.Add(t.Clone());

						// At runtime the stand-alone declaration is dropped once copied, so later
						// references go through the dataset; compile time keeps it declared.
						if (runtime)
							RemoveDataTable(tableName);
					}
                    while (parser.option(","));

                    // process any relationships

                    do
                    {
                        // Each relation is "[NESTED] RELATION name child(cols) REFERENCES
                        // parent(cols) [WITH CONSTRAINTS [ON ...]]", separated by commas.
                        bool nested = false;
                        if (parser.option("NESTED"))
                            nested = true;

                        // No RELATION keyword ends the relation list, after consuming any NESTED
                        // that came before it.
                        if (!parser.option("RELATION"))
                            break;

                        string relationName = parser.acceptSQLIdent();

                        string childName = parser.acceptSQLIdent();
                        // Child and parent tables are found in the new dataset by the name as
                        // written.
                        DataTable childTable = newDataSet.Tables[childName];
                        ArrayList childCols = new ArrayList();
                        parser.accept("(");
                        do
                        {
                            string name = parser.acceptSQLIdent();
                            DataColumn c = childTable.Columns[name];
                            childCols.Add(c);
						}
 						while (parser.option(","));

                        parser.accept(")");

                        parser.accept("REFERENCES");

                        string parentName = parser.acceptSQLIdent();
                        DataTable parentTable = newDataSet.Tables[parentName];
                        ArrayList parentCols = new ArrayList();
                        parser.accept("(");
                        do
                        {
                            string name = parser.acceptSQLIdent();
                            DataColumn c = parentTable.Columns[name];
                            parentCols.Add(c);
						}
                        while (parser.option(","));
                        parser.accept(")");

						bool constraints = false;
						if (parser.option("WITH"))
						{
							constraints = true;
							parser.accept("CONSTRAINTS");
						}
                        
						// ParentCols and childCols pair up by position, so child (CustId)
						// REFERENCES parent (Id) links CustId to Id.
						DataRelation r = new DataRelation(relationName, (DataColumn[])parentCols.ToArray(typeof(DataColumn)), (DataColumn[])childCols.ToArray(typeof(DataColumn)),constraints);

						if (nested)
							r.Nested = true;

						newDataSet.Relations.Add(r);

                        // Rule clauses are only parsed after WITH CONSTRAINTS, where the relation
                        // carries a child key constraint to set rules on.
                        if (constraints)
                        {
                            while (parser.option("ON"))
                            {
                                switch (parser.accept("ACCEPT", "DELETE", "UPDATE"))
                                {
                                    // ON ACCEPT OR REJECT takes CASCADE or NO ACTION.
                                    case 0:
                                        parser.accept("OR");
                                        parser.accept("REJECT");
                                        switch (parser.accept("CASCADE", "NO"))
                                        {
                                            case 0:
                                                r.ChildKeyConstraint.AcceptRejectRule = AcceptRejectRule.Cascade;
                                                break;

                                            case 1:
                                                parser.accept("ACTION");
                                                r.ChildKeyConstraint.AcceptRejectRule = AcceptRejectRule.None;
                                                break;
                                        }
                                        break;
                                    // ON DELETE takes CASCADE, NO ACTION, SET DEFAULT or SET NULL.
                                    case 1:
                                        switch (parser.accept("CASCADE", "NO", "SET"))
                                        {
                                            case 0:
                                                r.ChildKeyConstraint.DeleteRule = Rule.Cascade;
                                                break;
                                            case 1:
                                                parser.accept("ACTION");
                                                r.ChildKeyConstraint.DeleteRule = Rule.None;
                                                break;
                                            case 2:
                                                switch (parser.accept("DEFAULT", "NULL"))
                                                {
                                                    case 0:
                                                        r.ChildKeyConstraint.DeleteRule = Rule.SetDefault;
                                                        break;
                                                    case 1:
                                                        r.ChildKeyConstraint.DeleteRule = Rule.SetNull;
                                                        break;
                                                }
                                                break;
                                        }
                                        break;
                                    // ON UPDATE takes the same four choices as ON DELETE.
                                    case 2:
                                        switch (parser.accept("CASCADE", "NO", "SET"))
                                        {
                                            case 0:
                                                r.ChildKeyConstraint.UpdateRule = Rule.Cascade;
                                                break;
                                            case 1:
                                                parser.accept("ACTION");
                                                r.ChildKeyConstraint.UpdateRule = Rule.None;
                                                break;
                                            case 2:
                                                switch (parser.accept("DEFAULT", "NULL"))
                                                {
                                                    case 0:
                                                        r.ChildKeyConstraint.UpdateRule = Rule.SetDefault;
                                                        break;
                                                    case 1:
                                                        r.ChildKeyConstraint.UpdateRule = Rule.SetNull;
                                                        break;
                                                }
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    while (parser.option(","));

					// SAVE SCHEMA TO writes the built schema, but only during compile time; at
					// runtime the file name is parsed and skipped.
					if (parser.option("SAVE"))
					{
						parser.accept("SCHEMA");
						parser.accept("TO");

						string fileName = parser.acceptSQLIdent();
						// File names may be quoted; unquoteIdent strips the quotes before use.
						fileName = parser.unquoteIdent(fileName);

						if (compiletime)
							newDataSet.WriteXmlSchema(fileName);
					}
						break;

                // dataset read from xml schema

                case 1:

                    // The schema file is read at both compile time and runtime, so the file must
                    // be present in both.
                    string xmlFile = parser.acceptSQLIdent();
                    xmlFile = parser.unquoteIdent(xmlFile);
                    newDataSet.ReadXmlSchema(xmlFile);

                    break;

                // LIKE clones an in-scope dataset's schema, replacing the dataset created above.
                case 2:
                    string n1 = parser.acceptSQLIdent();
                    DataSet ds = LookupDataSet(n1);
                    newDataSet = ds.Clone();
                    break;
            }


			// Drops the placeholder so AddDataSet below does not hit a duplicate key.
			if (compiletime)
				RemoveDataSet(n);

            // At runtime this is the only add, so a second DECLARE of the same dataset in the same
            // scope throws.
            AddDataSet(n, newDataSet);
 		}

		// ***

		void processBindConnection()
		{
            // The connection name is optional: it is present only when the next token is not TO.
            if (!parser.peek("TO"))
				parser.acceptCOBOLIdent();

			parser.accept("TO");
			parser.acceptHostVar();
            parser.accept("WITH");
            parser.accept("TRANSACTION");
			parser.acceptHostVar();
        }

		// ***

		void processUnbindConnection()
		{
			if (!parser.atEnd())
				parser.acceptCOBOLIdent();
		}
		// ***

        void processBindDataSet()
        {
			// A dataset must have been chosen by USING, by a declaration, or as the unique one in
			// scope.
			if (theDataSet == "")
				throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "BIND"));

			if (compiletime)
				LookupDataSet(theDataSet);

			parser.accept("TO");
			parser.acceptHostVar();

            // first bind if no existing dataset

            if (parser.option("WITH"))
            {
                parser.accept("SCHEMA");
                parser.accept("CHECK");

                // now merge that dataset with any matching table in the existing one

                if (runtime)
                {
                    LookupDataSet(theDataSet).Merge((DataSet)getInputHostVar(0), true, MissingSchemaAction.Error);
                    // After the check passes, the host variable's own dataset object becomes the
                    // stored one.
                    RemoveDataSet(theDataSet);
                    AddDataSet(theDataSet, (DataSet) getInputHostVar(0));
                }
            }
 			else if (runtime)
				currentScope.dataSets[theDataSet.ToUpper() + objectKey] = (DataSet) getInputHostVar(0);
        }

        /// <summary>
        /// DATATABLE name BIND TO :hv [WITH SCHEMA CHECK]: replaces a stand-alone table with the
        /// host variable's table.
        /// </summary>
        void processBindDataTable()
        {
			DataTable dt = null;

 			// theDataTable keeps this upper-cased name after the statement ends.
 			theDataTable = parser.UC_accept();

           if (compiletime)
                dt = LookupDataTable2(theDataTable);

			parser.accept("BIND");
			parser.accept("TO");
			parser.acceptHostVar();


            if (parser.option("WITH"))
            {
                parser.accept("SCHEMA");
                parser.accept("CHECK");

                // now merge that datatable with the existing one

                if (runtime)
                {
                    dt = LookupDataTable2(theDataTable);
					// The existing rows are cleared so the merge below acts only as a schema check
					// of the incoming table.
					dt.Clear();									 // clear out data before binding
                    dt.Merge((DataTable)getInputHostVar(0), true, MissingSchemaAction.Error);
                    // RemoveDataTable throws if the table vanished between lookup and removal,
                    // which cannot happen here since it was just found.
                    RemoveDataTable(theDataTable);
                    dt = (DataTable)getInputHostVar(0);
                    // The key is the upper-cased name plus objectKey, matching the keys built by
                    // the lookups.
                    currentScope.dataTables.Add(theDataTable + objectKey, dt);
                }
            }
 			else if (runtime)
			{
				// Silent removal lets BIND create the table when it was never declared.
				RemoveDataTable2(theDataTable);
                dt = (DataTable)getInputHostVar(0);
                currentScope.dataTables.Add(theDataTable + objectKey, dt);
			}
        }
    
        /// <summary>
        /// INITIALIZE DATASET or INITIALIZE DATATABLE name, optionally RETURNING :hv with the
        /// object.
        /// </summary>
        void processInitializeDataSet()
        {
			DataSet ds = null;
			DataTable dt = null;

            switch (parser.accept("DATASET", "DATATABLE"))
            {
                case 0:   // initialize dataset   
					// An empty theDataTable is what makes RETURNING return the dataset instead of
					// a table.
					theDataTable = "";

					if (theDataSet == "")
						throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"INITIALIZE"));

					ds = LookupDataSet(theDataSet);
                    break;

                case 1: // initialize datatable
               		theDataTable = parser.UC_accept();

               		// An undeclared table is created empty in the current scope instead of raising
               		// an error.
               		try
					{
						dt = LookupDataTable2(theDataTable);
					}	
					catch (Exception)
					{
	                    dt = new DataTable(theDataTable);
						currentScope.dataTables.Add(theDataTable + objectKey, dt);
					}
                    break;
            }

            if (parser.option("RETURNING"))
            {
                parser.acceptHostVar();

                if (runtime)
				{
					// RETURNING writes the object itself into the output host variable with length
					// 0.
					if (theDataTable == "")
	                    setOutputHostVar(0, ds, 0); // the dataset
					else
	                    setOutputHostVar(0, dt, 0); // the datatable
				}
            }
        }

        /// <summary>
        /// GET CHANGES INTO :hv returns the dataset's changes; GET DATATABLE name [CHANGES] INTO
        /// :hv returns the table or only its changed rows.
        /// </summary>
        void processGetChanges()
        {
			DataSet ds = null;
			DataTable dt = null;
			bool changesOnly = false;

			switch (parser.accept("CHANGES", "DATATABLE"))
            {
                case 0:   // get changes    
					theDataTable = "";
					if (theDataSet == "")
						throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"GET"));

					ds = LookupDataSet(theDataSet);
                    break;

				case 1:	  // get changes for table
               		theDataTable = parser.UC_accept();

					// Without a current dataset the table must be a stand-alone declaration; with
					// one, it is taken from that dataset.
					if (theDataSet == "")
					   dt = LookupDataTable2(theDataTable);
					else
					{
						ds = LookupDataSet(theDataSet);
						dt = LookupDataTable(ds, theDataTable);
					}

					if (parser.option("CHANGES"))
						changesOnly = true;
                
					break;
            }

            parser.accept("INTO");
            parser.acceptHostVar();

            if (runtime)
            {
				if (theDataTable == "")
				{
					// GetChanges gives null when nothing changed; that null is still written out
					// and SQLCODE is set to no data (02000).
					DataSet tempDS = ds.GetChanges();
					setOutputHostVar(0, tempDS, 0);
					if (!ds.HasChanges())
						callingRTS.errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
				}
				else
				{
					if (changesOnly)
					{
						// GetChanges returns null when the table has no changes.
						DataTable tempDT = dt.GetChanges();
						setOutputHostVar(0, tempDT, 0); 
						// If there are no changes, we need to return SQL-no-data-found
						if (tempDT == null || tempDT.Rows.Count == 0)
							callingRTS.errorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
					}
					else
						setOutputHostVar(0, dt, 0);
				}
			}
        }

        /// <summary>
        /// LOAD DATASET or LOAD DATATABLE name FROM CURSOR c, or FROM a file or :hv, with optional
        /// WITH SCHEMA CHECK and RETURNING.
        /// </summary>
        void processLoadDataSet()
        {
			DataSet ds = null;
			DataTable dt = null;

            switch (parser.accept("DATASET", "DATATABLE"))
            {
                case 0:   // load dataset   
					theDataTable = "";

					if (theDataSet == "")
						throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"LOAD"));
                     break;

				case 1:	  // load table
               		theDataTable = parser.UC_accept();
                    break;
            }

			parser.accept("FROM");

			string file = null;

            // Cursor form: the table is filled from an open cursor of the current connection.
            if (parser.option("CURSOR"))
			{
				string cursorName = parser.acceptCOBOLIdent();

				if (runtime)
				{
					// When a dataset is current, the table is taken from it; otherwise from the
					// stand-alone declarations.
					if (theDataSet != "")
					{
						ds = LookupDataSet(theDataSet);
						dt = LookupDataTable(ds, theDataTable);
					}
					else
						dt = LookupDataTable2(theDataTable);

					// Existing rows are cleared, then loaded with OverwriteChanges so loaded rows
					// come in unchanged.
					dt.Clear();
					// The cursor is located by current program, current object and cursor name.
					IDataReader idr = callingRTS.currentConnection.FindCursor(callingRTS.currentProg, callingRTS.currentObject, cursorName);
					dt.Load(idr, LoadOption.OverwriteChanges);
				}
			}
			else
			{
				if (parser.optionHostVar())
				{
					// The file name comes from the first input host variable, and only at runtime,
					// since there is no value at compile time.
					if (runtime)
						file = (string)getInputHostVar(0);
				}
				else
				{
					file = parser.acceptSQLIdent();
					file = parser.unquoteIdent(file);
				}	

				if (parser.option("WITH"))
				{
					parser.accept("SCHEMA");
					parser.accept("CHECK");

					if (runtime)
					{
						// Checked load of a dataset: the file is read with its inline schema into
						// a temporary dataset and merged with MissingSchemaAction.Error, so extra
						// tables or columns in the file fail.
						if (theDataTable == "")
						{
							ds = LookupDataSet(theDataSet);

							DataSet tempds = new DataSet();
							tempds.ReadXml(file, XmlReadMode.ReadSchema);
							ds.Merge(tempds, true, MissingSchemaAction.Error);
						}
						else
						{
							// Checked load of a table merges the file contents into the declared
							// table under the same Error rule.
							dt = LookupDataTable2(theDataTable);
							DataTable tempdt = new DataTable();
							tempdt.ReadXml(file);
							dt.Merge(tempdt, true, MissingSchemaAction.Error);
						}
					}
				}
				else if (runtime)
				{
					// Unchecked load builds a new dataset from the file and adds it with
					// AddDataSet, which uses Hashtable.Add and so succeeds only if that key is not
					// already in the current scope.
					if (theDataTable == "")
					{
						ds = new DataSet(theDataSet);
						ds.ReadXml(file, XmlReadMode.ReadSchema);
						AddDataSet(theDataSet, ds);
					}
					else
					{	
						// Unchecked table load builds a new table from the file and replaces any
						// stand-alone declaration of the same name.
						dt = new DataTable(theDataTable);
						dt.ReadXml(file);
						RemoveDataTable2(theDataTable);
						currentScope.dataTables.Add(theDataTable + objectKey, dt);
					}
				}
			}

			if (parser.option("RETURNING"))
			{
				parser.acceptHostVar();

                if (runtime)
				{
					if (theDataTable == "")
	                    setOutputHostVar(0, ds, 0);
					else
	                    setOutputHostVar(0, dt, 0);
				}
			}

        }

        /// <summary>
        /// SAVE DATASET or SAVE DATATABLE name, TO file or WITH SCHEMA TO file, where the file may
        /// also come from :hv.
        /// </summary>
        void processSaveDataSet()
        {
			DataSet ds = null;
			DataTable dt = null;
			bool schemaPresent = false;

            switch (parser.accept("DATASET", "DATATABLE"))
            {
                case 0:   // save dataset   
					if (theDataSet == "")
						throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"SAVE"));
		
					ds = LookupDataSet(theDataSet);
					break;

                case 1:	  // save table  
               		theDataTable = parser.UC_accept();
					break;
            }
			
			// TO writes data only for a table; WITH SCHEMA TO also writes the schema.
			switch (parser.accept("TO", "WITH"))
			{
				case 0: break;
				case 1: parser.accept("SCHEMA");
						schemaPresent = true;
						parser.accept("TO");
						break;
			}
			
			string file = null;	// file to write to

			// A host-variable file name is read only at runtime, as in LOAD.
			if (parser.optionHostVar())
			{
				if (runtime)
					file = (string)getInputHostVar(0);
			}
			else
			{
				file = parser.acceptSQLIdent();
				file = parser.unquoteIdent(file);
			}
		
			if (runtime)
			{		
     			// A dataset is always written with its schema, whatever was written after the
     			// name; schemaPresent affects only table saves.
     			if (theDataTable == "" || ds != null)
				{
					ds.WriteXml(file, XmlWriteMode.WriteSchema);
					return;
				}
				else
				{
					// Table saves look only among stand-alone declarations, not inside a dataset.
					dt = LookupDataTable2(theDataTable);
                
					if (schemaPresent)
						dt.WriteXml(file, XmlWriteMode.WriteSchema);
					else
						dt.WriteXml(file, XmlWriteMode.IgnoreSchema);
				}
			}
		}
        

		// **

        void processUnbindDataSet()
        {
			// UNBIND dataset: the name is checked in both modes, but removed only at runtime.
			if (theDataSet == "")
				throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"UNBIND"));
   
			LookupDataSet(theDataSet);

			if (runtime)
				RemoveDataSet(theDataSet);
        }

        /// <summary>
        /// UNBIND DATATABLE name: checked in both modes, removed from the scopes only at runtime.
        /// </summary>
        void processUnbindDataTable()
        {
			theDataTable = parser.UC_accept();
			LookupDataTable2(theDataTable);

			if (runtime)
				RemoveDataTable(theDataTable);
        }

        /// <summary>
        /// CLEAR ALL DATATABLES empties every table of the current dataset; CLEAR t1, t2 empties
        /// named tables. Rows are removed, schemas kept.
        /// </summary>
        void processClear()
        {
			DataSet ds = null;
			DataTable dt = null;

			// When a dataset is current, named tables are looked up inside it rather than among
			// stand-alone declarations.
			if (theDataSet != "")
				ds = LookupDataSet(theDataSet);

            if (parser.option("ALL"))
            {
                parser.accept("DATATABLES");

				if (theDataSet == "")
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"CLEAR"));

				if (ds == null)
					ds = LookupDataSet(theDataSet);

				if (runtime)
				{
					if (ds == null)
						throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "CLEAR"));

					// Clear removes the rows without marking them deleted, so they are not sent by
					// a later UPDATE DATASOURCE.
					foreach (DataTable t in ds.Tables)
						t.Clear();
				}
            }
            else
            {
                do
                {
					string tableName = parser.acceptSQLIdent();

					if (theDataSet != "")
						dt = LookupDataTable(ds, tableName);
					else
						dt = LookupDataTable2(tableName);

					if (runtime)
						dt.Clear();
                    
 				} while (parser.option(","));
            }
        }

        /// <summary>
        /// MERGE DATASET FROM :hv, MERGE DATASET other, or MERGE DATATABLE t FROM DATASET d or FROM
        /// DATATABLE t2 with optional row selection, followed by PRESERVE CHANGES and ON SCHEMA
        /// DIFFERENCE.
        /// </summary>
        void processMerge()
        {
			DataSet ds = null;

			// A dataset is required unless a table was made current by an earlier statement.
			if (theDataTable == "")
			{
				if (theDataSet == "")
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"MERGE"));

				ds = LookupDataSet(theDataSet);
			}

			bool preserve = false;
			// Without an ON SCHEMA DIFFERENCE clause, missing tables and columns are added to the
			// target.
			MissingSchemaAction differenceAction = MissingSchemaAction.Add;
			RHS rhsType = RHS.DATASET;
			DataSet rhsDataSet = null;
            DataTable rhsDataTable = null;
			DataRow[] rhsDataRows = null;

			DataTable mergeDataTable = null;

			switch (parser.accept("DATASET", "DATATABLE"))
			{
				case 0:		// process dataset

							if (ds == null)
								ds = LookupDataSet(theDataSet);

							if (parser.option("FROM"))
							{
								rhsType = RHS.HOSTVAR;

								parser.acceptHostVar();

								if (runtime)
									rhsDataSet = (DataSet) getInputHostVar(0,typeof(System.Data.DataSet));
							}
							else
							{
								string rhsName = parser.accept();
                                rhsType = RHS.DATASET;
                                // The right-hand dataset is found under the method marker's key
                                // (dataRowsKey), not objectKey.
                                rhsDataSet = LookupRelatedDataSet(rhsName);
							}
							break;

				case 1:		// process datatable

							// Name of the table that receives the merge.
							string leftName = parser.accept();

							parser.accept("FROM");

							string rhsName2;

							// FROM DATASET finds the target table inside the named dataset; FROM
							// DATATABLE makes the named table current and uses stand-alone
							// declarations for both sides.
							switch (parser.option("DATASET","DATATABLE"))
							{
								case 0:     rhsName2 = parser.accept();
											DataSet ds2 = LookupRelatedDataSet(rhsName2); 
											mergeDataTable  = LookupDataTable(ds2, leftName);
											break;

								case 1:		theDataTable = parser.UC_accept();
											mergeDataTable  = LookupDataTable2(leftName);
											rhsDataTable  = LookupDataTable2(theDataTable);

											break;
							}

                            string rowSelect = "";
                        
							// FOR state DATAROWS [WHERE filter] or WHERE filter picks rows; with
							// neither, the whole table is the source.
							switch (parser.option("FOR", "WHERE"))
                            {
                                case 0:
									DataViewRowState state = DataViewRowState.CurrentRows;

									switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED"))
									{
										case 0: state = DataViewRowState.Added; break;
										case 1: state = DataViewRowState.CurrentRows; break;
										case 2: state = DataViewRowState.Deleted; break;
										case 3: switch (parser.accept("CURRENT", "ORIGINAL")) 
												{
													case 0: state = DataViewRowState.ModifiedCurrent; break;
													case 1: state = DataViewRowState.ModifiedOriginal; break;
												}
												break;
										case 4: state = DataViewRowState.OriginalRows; break;
										case 5: state = DataViewRowState.Unchanged; break;
									}
                                    parser.accept("DATAROWS");

                                    rhsType = RHS.DATAROWS;
									if (parser.option("WHERE"))
									{
										// The filter runs up to PRESERVE, ON or the end of the
										// statement, then host-variable markers are replaced with
										// their values.
										rowSelect = parser.captureTo("PRESERVE","ON","");
										rowSelect = callingRTS.replaceParams(rowSelect, inputHostVars, parser.ParamCount - 1);
									}	
										
									// Select with an empty filter returns every row in the chosen
									// state; for example FOR ADDED DATAROWS with no WHERE picks
									// only new rows.
									rhsDataRows = mergeDataTable.Select(rowSelect, "", state);

									break;

								case 1: rhsType = RHS.DATAROWS;

									rowSelect = parser.captureTo("PRESERVE","ON","");
									rowSelect = callingRTS.replaceParams(rowSelect, inputHostVars, parser.ParamCount - 1);

									// WHERE without FOR uses the default Select, which covers
									// current rows.
									rhsDataRows = mergeDataTable.Select(rowSelect);
									
									break;

								default: rhsType = RHS.DATATABLE;
									    break;
                            }

							break;
			}

            // stray parameters

			if (parser.option("PRESERVE"))
            {
                parser.accept("CHANGES");
				preserve = true;
            }

			// schema spec

			if (parser.option("ON"))
			{
				parser.accept("SCHEMA");
				parser.accept("DIFFERENCE");

				// ADD, IGNORE and ERROR map to MissingSchemaAction; ADD WITH KEY is stored as
				// Ignore.
				switch (parser.accept("ADD", "IGNORE", "ERROR"))
				{
					case 0:		if (parser.option("WITH"))
								{
									parser.accept("KEY");
									differenceAction = MissingSchemaAction.Ignore;

								}
                                else
								    differenceAction = MissingSchemaAction.Add;
                        		break;

					case 1:		differenceAction = MissingSchemaAction.Ignore;
								break;

					case 2:		differenceAction = MissingSchemaAction.Error;
								break;
				}
			}

			// Empty theDataTable means the dataset is the target; otherwise the table chosen above
			// is.
			if (theDataTable == "")
			{
				switch (rhsType)
				{
					case RHS.DATASET:
						ds.Merge(rhsDataSet, preserve, differenceAction);
						return;

					case RHS.DATATABLE:
						ds.Merge(mergeDataTable, preserve, differenceAction);
						return;

					case RHS.DATAROWS:
						ds.Merge(rhsDataRows, preserve, differenceAction);
						return;

					case RHS.HOSTVAR:
						// The host dataset is only read at runtime, so the merge is skipped at
						// compile time.
						if (runtime)
							ds.Merge(rhsDataSet, preserve, differenceAction);
						break;
				}
			}
			else
			{
				switch (rhsType)
				{
					case RHS.DATATABLE:
						mergeDataTable.Merge(rhsDataTable, preserve, differenceAction);
						return;

					case RHS.DATAROWS:
						mergeDataTable.Merge(rhsDataTable, preserve, differenceAction);
						return;

					case RHS.HOSTVAR:
						if (runtime)
							mergeDataTable.Merge(rhsDataTable, preserve, differenceAction);
						break;
				}


			}
        }

        // **************

        void processInsert()
        {
			DataTable dt = null;

			int[] dtorder = null;

			ArrayList targetCols = null;

			DataSet ds = null;

			if (theDataTable == "")
			{
				if (theDataSet == "")
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "INSERT"));

				ds = LookupDataSet(theDataSet);
			}
            parser.accept("INTO");

            string tableName = parser.acceptSQLIdent();

			// The table comes from the current dataset when one is in use and the name differs
			// from the current table; otherwise from stand-alone declarations.
			if (tableName != theDataTable && ds != null)
			{
				ds = LookupDataSet(theDataSet);
				dt = LookupDataTable(ds, tableName);
			}			
			else
				dt = LookupDataTable2(tableName);


			// A column list builds dtorder mapping value position to column ordinal; (B, A) on a
			// table with columns A, B, C gives [1, 0].
			if (parser.option("("))                // we have an (optional) col list
			{
				// build a table of the target column indexes from the ordinal stored
				// in the columns list. It's either here or at compile time, but there
				// seems to be no gain in having a "static" list.

				targetCols = new ArrayList();

				do
				{
					string colName = parser.acceptSQLIdent();
					targetCols.Add(colName);
				}
				while (parser.option(","));

				parser.accept(")");

				dtorder = new int[targetCols.Count];

				for (int i = 0; i < targetCols.Count; i++)
					dtorder[i] = LookupDataColumn(dt, (string) targetCols[i]).Ordinal;

			}
			else												    // or go straight to the values()
            {
				// With no list, index 0 keeps the default 0 and the loop fills the rest, so a
				// three-column table gives [0, 1, 2] and needs three values.
				dtorder = new int[dt.Columns.Count];

  				for (int i = 1; i < dt.Columns.Count; i++)    // Row starts at 1, don't do identity
					dtorder[i] = i;
            }

			parser.accept("VALUES");
            parser.accept("(");

			// Host variables are counted apart from values, since literals take no host variable:
			// VALUES (:a, 'x', :b) reads host variables 0 and 1 into positions 0 and 2.
			int p = 0;										// hostvar counter
            int l = 0;										// list counter (check for match later)
			DataRow dr = null;								// the new row we are inserting

			// The row is only created at runtime; compile time just walks the syntax.
			if (runtime)									// get the data to insert
				dr = dt.NewRow();

            do
            {
       			if (parser.optionHostVar())
				{
					if (runtime)
					{
						// Each value is converted to its target column's type by getInputHostVar.
						dr[dtorder[l]] = getInputHostVar(p,dt.Columns[dtorder[l]].DataType);

	                    p++;
						parser.option(":");
					}
				}
				else
				{
					if (runtime)
                        dr[dtorder[l]] = getLiteralValue(dt.Columns[dtorder[l]].DataType);

					// Steps past the literal that getLiteralValue read as the current token.
					parser.accept();
				}

				l++;
            }
            while (parser.option(","));

            parser.accept(")");

			// The number of values must equal the number of target columns, so two listed columns
			// with three values fail, at compile time as well.
			if (l != dtorder.Length)
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_WRONG_HVAR_COUNT"));
      
            if (runtime)                                   // now write the row
            {
				// The new row is Added and waits for UPDATE DATASOURCE; arrayCount is raised once
				// per inserted row.
				dt.Rows.Add(dr);
                callingRTS.ErrorHandler.SetNumRows(1);
                callingRTS.arrayCount++;
            }
       }

		void processSynchroniseTable(DataTable table)
		{
		}

        /// <summary>
        /// UPDATE t SET c = v, ... with no WHERE changes one row per call, chosen by arrayCount;
        /// WHERE CURRENT OF cursor changes the cursor's row; WHERE filter changes every selected
        /// row.
        /// </summary>
        void processUpdate()
        {
			DataSet ds = null;
			DataTable dt = null;

			if (theDataTable == "")
			{
				if (theDataSet == "")
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"UPDATE"));

				ds = LookupDataSet(theDataSet);
			}
			string tableName = parser.acceptSQLIdent();

			DataRowsSpec drc = null;
            DataRow[] rows = null;


			bool whereOn = false;
            bool setAll = false;

            string where = "";

			// Same table choice as INSERT: inside the current dataset when the name differs from
			// the current table, else stand-alone.
			if (tableName != theDataTable && ds != null)
			{
				ds = LookupDataSet(theDataSet);
				dt = LookupDataTable(ds, tableName);
			}			
			else
				dt = LookupDataTable2(tableName);

			// Synchronize updates straight back to dataset
			if (!parser.option("SET"))
			{
				processSynchroniseTable(dt);
                return;
		    }
				
			// Parallel lists: entry j of targetCols is the ordinal receiving vals[j]; vals stays
			// empty at compile time, when it is never read.
			ArrayList colNames = new ArrayList();
			ArrayList vals = new ArrayList();
			ArrayList targetCols = new ArrayList();

			DataColumn targetCol;
			int i = 0;
			int s = 0;

			// process set list into loose list and target columns

			do
			{
				string colName = parser.acceptSQLIdent();
				colNames.Add(colName);

				targetCol = LookupDataColumn(dt, colName);
				targetCols.Add(targetCol.Ordinal);

				parser.accept("="); // the = should be standard
	
				if (parser.optionHostVar())
				{
					if (runtime)
					{
	                    // Host variables are counted by s as in INSERT, with literals in between
	                    // taking none.
	                    vals.Add(getInputHostVar(s, targetCol.DataType));

	                    s++;
					}
				}
				else
				{
					if (runtime)
						vals.Add(getLiteralValue(targetCol.DataType));

					parser.accept();
				}
				
				// The SET list ends at the first token that is not a comma.
				if (!parser.option(","))
					break;

				i++;
			}
			while (true);

            // process where clause
            // options are;
            //      where col = xx
            //      where current of rowName	must be first and only entry

			if (parser.atEnd())
				setAll = true;
			else
			{
                // FOR state DATAROWS narrows which rows a WHERE filter can select; without it,
                // current rows are used.
                DataViewRowState state = DataViewRowState.CurrentRows;
				
				if (parser.option("FOR"))
                {
                    switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED"))
                    {
                        case 0: state = DataViewRowState.Added; break;
                        case 1: state = DataViewRowState.CurrentRows; break;
                        case 2: state = DataViewRowState.Deleted; break;
                        case 3: switch (parser.accept("CURRENT", "ORIGINAL")) 
                                {
                                    case 0: state = DataViewRowState.ModifiedCurrent; break;
                                    case 1: state = DataViewRowState.ModifiedOriginal; break;
                                }
                                break;
                        case 4: state = DataViewRowState.OriginalRows; break;
                        case 5: state = DataViewRowState.Unchanged; break;
                    }

                    parser.accept("DATAROWS");
                }

                if (parser.option("WHERE"))
                {
                    // CURRENT OF names an open cursor found under the method marker's key.
                    if (parser.option("CURRENT") && parser.option("OF"))
                    {
                        whereOn = true;

                        string drName = parser.acceptCOBOLIdent();
                        drc = LookupDataRows(drName);
                    }

                    // capture it later so compile time can miss it

                    if (!whereOn)
                    {
                        where = parser.captureTo("");
                        where = callingRTS.replaceParams(where, inputHostVars, parser.ParamCount - 1);
                    }
                }			

				// Select runs in both modes, so compile time also rejects a bad filter or column
				// name; under CURRENT OF the filter is empty and the selected rows are not used.
				rows = dt.Select(where, "", state);  
 			}

			if (runtime)
			{
				if (setAll)     // use single row Synchronize function
				{
					// The counter is raised before use, so each repeated execution moves to the
					// next row.
					callingRTS.arrayCount++;

					callingRTS.checkOnStop = dt.Rows;

					int rownum = callingRTS.arrayCount;

					// When the repeat counter reaches the row count, the statement ends with an
					// array-mismatch error (-21000, IM101).
					if (rownum >= dt.Rows.Count)
                    {
						callingRTS.ErrorHandler.setSQLError(-21000, "IM101", "IDS_ADO_ARRAY_MISMATCH");
                        return;
                    }

					DataRow dr = dt.Rows[rownum];
					
					callingRTS.ErrorHandler.SetNumRows(1);

					for(int j = 0; j < colNames.Count; j++)
						dr[(int)targetCols[j]] = vals[j];
				}

				else if (whereOn)			// current of data set
				{
					// The cursor's current position picks the row; processFetch keeps currentRow
					// in step.
					DataRow dr =  drc.rows[drc.currentRow];

					callingRTS.ErrorHandler.SetNumRows(1);

					for(int j = 0; j < colNames.Count; j++)
						dr[(int)targetCols[j]] = vals[j];
				}
				else
				{
					// Every row selected by the filter gets the same values, and SetNumRows(1) is
					// called once per row.
					foreach (DataRow dr in rows)
					{
						callingRTS.ErrorHandler.SetNumRows(1);

						for(int j = 0; j < colNames.Count; j++)
							dr[(int)targetCols[j]] = vals[j];
					}
				}
			}
        }

        // **

        void processDelete()
        {
			DataSet ds = null;
			DataTable dt = null;

			if (theDataTable == "")
			{
				if (theDataSet == "")
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"DELETE"));

				ds = LookupDataSet(theDataSet);
			}

			DataRowsSpec drc = null;
            DataRow[] rows = null;


			bool whereOn = false;

			bool deleteAll = false;

            string where = "";

            parser.accept("FROM");
			string tableName = parser.acceptSQLIdent();

			if (tableName != theDataTable && ds != null)
			{
				ds = LookupDataSet(theDataSet);
				dt = LookupDataTable(ds, tableName);
			}			
			else
				dt = LookupDataTable2(tableName);

            // delete all rows

            if (parser.atEnd())
				deleteAll = true;
			else
			{
                DataViewRowState state = DataViewRowState.CurrentRows;
				
                if (parser.option("FOR"))
                {
                    switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED"))
                    {
                        case 0: state = DataViewRowState.Added; break;
                        case 1: state = DataViewRowState.CurrentRows; break;
                        case 2: state = DataViewRowState.Deleted; break;
                        case 3: switch (parser.accept("CURRENT", "ORIGINAL")) 
                                {
                                    case 0: state = DataViewRowState.ModifiedCurrent; break;
                                    case 1: state = DataViewRowState.ModifiedOriginal; break;
                                }
                                break;
                        case 4: state = DataViewRowState.OriginalRows; break;
                        case 5: state = DataViewRowState.Unchanged; break;
                    }

                    parser.accept("DATAROWS");
                }

                if (parser.option("WHERE"))
                {
                    if (parser.option("CURRENT") && parser.option("OF"))
                    {
                        whereOn = true;

                        string drName = parser.acceptCOBOLIdent();
                        drc = LookupDataRows(drName);
                    }

                    // capture it later so compile time can miss it

                    if (!whereOn)
                    {
                        where = parser.captureTo("");
                        where = callingRTS.replaceParams(where, inputHostVars, parser.ParamCount - 1);
                    }
                }			


				// Select also runs at compile time, checking the filter text against the table.
				rows = dt.Select(where, "", state);
 			}

			if (runtime)
			{
				if (deleteAll)
				{
					// The rows are copied before deleting, because Delete removes an Added row
					// from dt.Rows.
					foreach (DataRow dr in new ArrayList(dt.Rows))
					{
						callingRTS.ErrorHandler.SetNumRows(1);
						// Delete marks existing rows Deleted so UPDATE DATASOURCE can send them
						// later.
						dr.Delete();
					} 
				}
				else if (!whereOn)
				{
					foreach (DataRow dr in rows)
					{
						callingRTS.ErrorHandler.SetNumRows(1);
						dr.Delete();
					} 
				}
				else
				{
					callingRTS.ErrorHandler.SetNumRows(1);
					// Only the cursor's current row is deleted; the cursor's row array still holds
					// the row afterwards.
					drc.rows[drc.currentRow].Delete();
				}
			}
        }


        // **

        void processSelect()
        {
			System.Data.DataRowVersion dataState;

            bool whereOn = false;

			string where = "";

            string order = "";

			DataSet ds = null;
			DataTable dt = null;

			if (theDataTable == "")
			{
				if (theDataSet == "")
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"SELECT"));

				ds = LookupDataSet(theDataSet);
			}

			// The version keyword picks which row version is read; without one, Current is used.
			int versionOption = parser.option("CURRENT", "DEFAULT", "ORIGINAL", "PROPOSED");

			switch (versionOption)
			{
				case 0:		dataState =  DataRowVersion.Current; break;
				case 1:		dataState =  DataRowVersion.Default; break;
                case 2:		dataState =  DataRowVersion.Original; break;
				case 3:		dataState =  DataRowVersion.Proposed; break;
				default:	dataState =  DataRowVersion.Current; break;
			}
			// VALUES is required only after a version keyword.
			if (versionOption >= 0 && versionOption <= 3)
				parser.accept("VALUES");

            // INTO right after the version or SELECT means no columns were listed.
            if (parser.peek("INTO"))
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_SELECT_LIST_EMPTY"));

            // process select col list

            ArrayList selList = new ArrayList();

            do 
            {
                string selItem = parser.acceptSQLIdent();
                selList.Add(selItem);
            }
            while(parser.option(","));

            // process target hostvars
            parser.accept("INTO");

            int hvarCounter = 0;

            do
            {
                parser.acceptHostVar();
                hvarCounter++;
            }
            while(parser.option(","));

            // Each selected column needs one host variable; three columns INTO two host variables
            // fail.
            if (hvarCounter != selList.Count)
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT"));

            // process from

            parser.accept("FROM");
            string tableName = parser.acceptSQLIdent();

			// Same table choice as INSERT and UPDATE.
			if (tableName != theDataTable && ds != null)
			{
				ds = LookupDataSet(theDataSet);
				dt = LookupDataTable(ds, tableName);
			}			
			else
				dt = LookupDataTable2(tableName);

			DataViewRowState state = DataViewRowState.CurrentRows;

			if (parser.option("FOR"))
            {
                switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED"))
                {
                    case 0: state = DataViewRowState.Added; break;
                    case 1: state = DataViewRowState.CurrentRows; break;
                    case 2: state = DataViewRowState.Deleted; break;
                    case 3: switch (parser.accept("CURRENT", "ORIGINAL")) 
                            {
                                case 0: state = DataViewRowState.ModifiedCurrent; break;
                                case 1: state = DataViewRowState.ModifiedOriginal; break;
                            }
                            break;
                    case 4: state = DataViewRowState.OriginalRows; break;
                    case 5: state = DataViewRowState.Unchanged; break;
                }

                parser.accept("DATAROWS");
            }

			int parent = 0;
			string relation = "";
			string column = "";
            
			if (parser.option("WHERE"))
			{
				whereOn = true;
				switch (parser.option("CHILDREN","PARENTS"))
				{
					// In CHILDREN OF x(y), x is a DATAROWS cursor whose current row is the parent
					// and y is passed to GetChildRows as the DataRelation name.
					case 0: parent = 1;						   // child rows
						parser.accept("OF");
					    relation = parser.acceptSQLIdent();
						parser.accept("(");
						column = parser.acceptSQLIdent();
						 parser.accept(")");
						break;

					// PARENTS OF x(y) follows relation y up from cursor x's current row.
					case 1: parent = 2;						   // parent rows
						parser.accept("OF");
					    relation = parser.acceptSQLIdent();
						parser.accept("(");
						column = parser.acceptSQLIdent();
						 parser.accept(")");
						break;

					default:
						where = parser.captureTo("ORDER","");
						where = callingRTS.replaceParams(where, inputHostVars, parser.ParamCount - 1);

						// ORDER BY also sets whereOn, so ordered selections read from tempRows
						// like filtered ones.
						if (parser.option("ORDER"))
						{
							whereOn = true;
							parser.accept("BY");
							order = parser.captureTo("");
						}

						break;
				}
			}
            else if (parser.option("ORDER"))
            {
                // ORDER BY without WHERE sorts every current row and also reads through tempRows.
                whereOn = true;
                parser.accept("BY");
                order = parser.captureTo("");
            }

            // Compile time runs the filter and sort to check them, and for relations only checks
            // that the named cursor exists.
            if (compiletime)		// check it all out
			{
				switch (parent)
				{
					case 0: dt.Select(where, order, state);
						break;

					case 1: // child
							DataRowsSpec drc = LookupRelatedDataRows(relation);
							break;

					case 2: // parent
							DataRowsSpec drc2 = LookupRelatedDataRows(relation);
							break;
				}
			}

			if (runtime)
			{
				if (whereOn)
				{
					// The row set is built only while tempRows is null, so repeated executions of
					// one statement read from the same array.
					if (callingRTS.tempRows == null)
						switch (parent)
						{
							case 0: callingRTS.tempRows = dt.Select(where, order, state);
									break;

							case 1: // child
								    DataRowsSpec drc = LookupDataRows(relation);
                    
									// The source cursor must be on a row; before the first fetch
									// or after the last, no data (02000) is returned.
									if (drc.currentRow < 0 || drc.currentRow >= drc.rows.Length)
									{
										callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
			                            return;
									}

									// Related rows are read at the version chosen by the version
									// keyword.
									callingRTS.tempRows = drc.rows[drc.currentRow].GetChildRows(column, dataState);
									break;

							case 2: // parent
									DataRowsSpec drc2 = LookupDataRows(relation);
                    
									if (drc2.currentRow < 0 || drc2.currentRow >= drc2.rows.Length)
									{
										callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
										return;
									}

									callingRTS.tempRows = drc2.rows[drc2.currentRow].GetParentRows(column, dataState);
									break;
						}	
				}
				else
					callingRTS.checkOnStop = dt.Rows;
			}

            // create hostvar to column index mapping list

			int[] dtorder;

			// Maps each INTO position to a column ordinal; an unknown column raises an error in
			// both modes.
			dtorder = new int[hvarCounter];

			for (int i = 0; i < hvarCounter; i++)
				dtorder[i] = LookupDataColumn(dt, (string) selList[i]).Ordinal;

			if (runtime)
			{
                DataRow dr = null;

                // The counter is raised before use; with two matching rows, positions 0 and 1
                // return data and position 2 returns no data (02000).
                callingRTS.arrayCount++;

				int arrayrow = callingRTS.arrayCount;

				if (whereOn)                // since we only have the 
				{                       // single row select capability
					if (arrayrow >= callingRTS.tempRows.Length)
					{
						callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
			            return;
                    }

					dr = callingRTS.tempRows[arrayrow];
				}
				else
				{
					if (arrayrow >= dt.Rows.Count)
					{
						callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
			            return;
                    }

					dr = dt.Rows[arrayrow];
				}

                callingRTS.ErrorHandler.SetNumRows(1);

                for (int i = 0; i < hvarCounter; i++)
				{
					int o = dtorder[i];				// ordinal of target column
					DataColumn targetCol = dt.Columns[o];
					// Nulls are tested at the chosen version and returned with the null indicator
					// set.
					if (dr.IsNull(dt.Columns[o], dataState))
                        setOutputHostVar(i, null, targetCol.MaxLength);
					else
					    setOutputHostVar(i, dr[targetCol, dataState], targetCol.MaxLength);
                }
            }
		}

        // Accept or Reject the changes in a datatable or dataset
		void processAcceptReject(bool accept)
		{
			DataSet ds = null;
			DataTable dt = null;

			if (theDataTable == "")
			{
				if (theDataSet == "")
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"ACCEPT"));
         

				ds = LookupDataSet(theDataSet);
			}

            parser.accept("CHANGES");
            parser.accept("FOR");

            // "ACCEPT/REJECT CHANGES FOR ALL DATATABLES"    

			if (parser.option("ALL"))
            {
                parser.accept("DATATABLES");

				// ALL DATATABLES needs the dataset, so it is looked up here if the table branch
				// above skipped it.
				if (ds == null)
					ds = LookupDataSet(theDataSet);

				if (runtime)
				{
					if (accept)
						ds.AcceptChanges();
					else
						ds.RejectChanges();
				}
            }

			// "ACCEPT/REJECT CHANGES FOR datafield"

            else
            {
                do
                {
					string tableName = parser.acceptSQLIdent();

					// A table named while a dataset is in use is sought inside that dataset.
					if (tableName != theDataTable && ds == null && theDataSet != "")
						ds = LookupDataSet(theDataSet);

					// With no current table, or with a dataset found, the table comes from the
					// dataset; otherwise from stand-alone declarations.
					if (theDataTable == "" || ds != null)
					{
						DataTable t = LookupDataTable(ds, tableName);

						if (runtime)
						{
							if (accept)
								t.AcceptChanges();
							else
								t.RejectChanges();
						}
					}
					else
					{
						dt = LookupDataTable2(tableName);

						if (runtime)
						{
							if (accept)
								dt.AcceptChanges();
							else
								dt.RejectChanges();
						}
					}
                }
                while (parser.option(","));
            }

        }

        /// <summary>
        /// DECLARE name DATAROWS [FOR SELECT cols] FROM t [FOR state DATAROWS] [WHERE CHILDREN OF
        /// c(r) | PARENTS OF c(r) | filter] [ORDER BY ...] selects a snapshot of rows once and
        /// files it as a cursor positioned before the first row.
        /// </summary>
        void processDeclareDataRows(string theName)
        {
            // At compile time a null placeholder is filed first; it is removed and replaced at the
            // end.
            if (compiletime)
                AddDataRows(theName, null);

			DataSet ds;
			// A cursor needs a dataset unless a table is current; with both empty the declaration
			// fails.
			if (theDataTable == "")
			{
				if (theDataSet == "")
					throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_NO_DS_DECLARE_DATAROWS"));
				
				ds = LookupDataSet(theDataSet);
			}
			else if (theDataSet != "")
				ds = LookupDataSet(theDataSet);
			else
				ds = null;


			newDataRowsSpec = new DataRowsSpec();


			ArrayList selList = new ArrayList();
			if (parser.option("FOR"))
			{
                parser.accept("SELECT");
				do 
				{
					string selItem = parser.acceptSQLIdent();
					selList.Add(selItem);
				}
				while(parser.option(","));
			}


            parser.accept("FROM");

			string tableName = parser.acceptSQLIdent();
			DataTable dt = null;
			// The source table comes from the dataset when one is in use.
			if (theDataSet != "")
				dt = LookupDataTable(ds, tableName);
			else
				dt = LookupDataTable2(tableName);

			newDataRowsSpec.dataTable = dt;
			
			int[] dtorder;


			// FOR SELECT sets which columns a FETCH without its own list returns; with no list,
			// every column in table order.
			if (selList.Count > 0)
			{
				dtorder = new int[selList.Count];

				for (int i = 0; i < selList.Count; i++)
					dtorder[i] = LookupDataColumn(dt, (string) selList[i]).Ordinal;
			}
			else
			{
				dtorder = new int[dt.Columns.Count];

				for (int i = 0; i < dt.Columns.Count; i++)
					dtorder[i] = i;
			}
			newDataRowsSpec.defaultColOrdinals = dtorder;

            DataViewRowState state = DataViewRowState.CurrentRows;
			
			// Row version used when following relations: states made of deleted or original rows
			// read Original values, the others Current.
			DataRowVersion originalOrCurent = DataRowVersion.Current;
			int parent = 0;
			string relation = "";
			string column = "";

			if (parser.option("FOR"))
            {
                switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED"))
                {
                    case 0: state = DataViewRowState.Added; originalOrCurent = DataRowVersion.Current;break;
                    case 1: state = DataViewRowState.CurrentRows; originalOrCurent = DataRowVersion.Current;break;
                    case 2: state = DataViewRowState.Deleted; originalOrCurent = DataRowVersion.Original; break;
                    case 3: switch (parser.accept("CURRENT", "ORIGINAL")) 
                            {
                                case 0: state = DataViewRowState.ModifiedCurrent; originalOrCurent = DataRowVersion.Current;break;
                                case 1: state = DataViewRowState.ModifiedOriginal; originalOrCurent = DataRowVersion.Original;break;
                            }
                            break;
                    case 4: state = DataViewRowState.OriginalRows; originalOrCurent = DataRowVersion.Original; break;
					case 5: state = DataViewRowState.Unchanged; originalOrCurent = DataRowVersion.Original; break;
                }

                parser.accept("DATAROWS");
            }

			newDataRowsSpec.rowState = state;
		
			if (parser.option("WHERE"))
			{
				switch (parser.option("CHILDREN","PARENTS"))
				{
					case 0: parent = 1;						   // child rows
						parser.accept("OF");
					    relation = parser.acceptSQLIdent();
						parser.accept("(");
						column = parser.acceptSQLIdent();
						 parser.accept(")");
						break;

					case 1: parent = 2;						   // parent rows
						parser.accept("OF");
					    relation = parser.acceptSQLIdent();
						parser.accept("(");
						column = parser.acceptSQLIdent();
						 parser.accept(")");
						break;

					default:
						// The filter runs up to ORDER or the end of the statement and has
						// host-variable markers replaced with their values.
						newDataRowsSpec.filter = parser.captureTo("ORDER","");
						newDataRowsSpec.filter = callingRTS.replaceParams(newDataRowsSpec.filter, inputHostVars, parser.ParamCount - 1);

						if (parser.option("ORDER"))
						{
							parser.accept("BY");
							newDataRowsSpec.order = parser.captureTo("");
						}

						break;
				}
			}
            else if (parser.option("ORDER"))
            {
                parser.accept("BY");
                newDataRowsSpec.order = parser.captureTo("");
            }

			DataRow[] rows = null;
            DataRowsSpec drc = null;

			switch (parent)
			{
				// A plain selection runs in both modes, so compile time checks the filter and sort
				// text.
				case 0: rows = dt.Select(newDataRowsSpec.filter, newDataRowsSpec.order, state);
					break;

				case 1: // child
						drc = LookupRelatedDataRows(relation);
						if (runtime)
						{
							// When the source cursor is not on a row, SQLCODE is set to no data
							// and rows stays null; a later FETCH then also reports no data.
							if (drc.currentRow < 0 || drc.currentRow >= drc.rows.Length)
							{
								callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
							}
							else
								rows = drc.rows[drc.currentRow].GetChildRows(column, originalOrCurent);
						}
						break;

				case 2: // parent
						drc = LookupRelatedDataRows(relation);
						if (runtime)
						{
							if (drc.currentRow < 0 || drc.currentRow >= drc.rows.Length)
							{
								callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
							}
							else
								rows = drc.rows[drc.currentRow].GetParentRows(column, originalOrCurent);
						}
						break;
			}

			if (runtime)
            {
				newDataRowsSpec.rows = rows;
                // -1 means before the first row, so the first FETCH NEXT moves to row 0.
                newDataRowsSpec.currentRow = -1;
                newDataRowsSpec.fetchIncrement = 1;
            }

            // Semantic error checking
            if (compiletime)
                RemoveDataRows(theName);

            // now add it to the dictionary

            AddDataRows(theName, newDataRowsSpec);
        }

		/// <summary>
		/// Cursor state: the snapshot of rows, the position currentRow (-1 before the first row,
		/// Length after the last), the source table and the default column ordinals for FETCH.
		/// </summary>
		private class DataRowsSpec
		{
			public string name;
			public DataSet dataSet;
			public DataTable dataTable;
            public string filter;
            public string order;
			public DataViewRowState rowState;
			public DataRow[] rows;
			public int currentRow;
			public int fetchIncrement;
			public int[] defaultColOrdinals;

            public DataRowsSpec()
			{
				name = "";
				dataSet = null;
				dataTable = null;
				filter = "";
				order = "";
				rowState =  DataViewRowState.CurrentRows;
			}
		}

		/// <summary>
		/// One level of the scope stack, holding datasets, stand-alone tables and cursors under
		/// their suffixed keys.
		/// </summary>
		private class ScopeData
		{
			public Hashtable dataSets;  //dataset name, dataset
			public Hashtable dataTables; //data table name, data table
			public Hashtable dataRows; //datarows name, datarows

			public ScopeData()
			{
				dataSets = new Hashtable();
				dataTables = new Hashtable();
				dataRows = new Hashtable();
			}
		}

       // ***

        void processOpen()
        {
            string drName = parser.acceptCOBOLIdent();
            DataRowsSpec drc = LookupDataRows(drName);
        }

        void processClose()
        {
			// look only in local program

            dataRowsKey = objectKey;

            string drName = parser.acceptCOBOLIdent();
            DataRowsSpec drc = LookupDataRows(drName);

            // Only runtime removes the cursor; compile time leaves its declaration in place.
            if (runtime)
                RemoveDataRows(drName);
        }

        /// <summary>
        /// FETCH [NEXT|FIRST|LAST|PRIOR|SAME] [version] [VALUES] [FROM] cursor [(cols)] INTO :hvs
        /// moves the cursor and copies one row into host variables.
        /// </summary>
        void processFetch()
        {
			// look only in local program

            dataRowsKey = objectKey;

			// No direction keyword leaves a value outside 0 to 4 and takes the default branch,
			// which moves forward like NEXT.
			int incr = parser.option("NEXT", "FIRST", "LAST", "PRIOR", "SAME");

			System.Data.DataRowVersion state;		// Current, Default, Original, Proposed
	 
            switch(parser.option("CURRENT", "DEFAULT", "ORIGINAL", "PROPOSED"))
			{
				case 0:		state =  DataRowVersion.Current; break;
				case 1:		state =  DataRowVersion.Default; break;
                case 2:		state =  DataRowVersion.Original; break;
				case 3:		state =  DataRowVersion.Proposed; break;
				// Without a version keyword, values are read at DataRowVersion.Default.
				default:	state =  DataRowVersion.Default; break;
			}

			parser.option("VALUES");
			parser.option("FROM");

			string dsName = parser.acceptCOBOLIdent();

			DataRowsSpec drc = LookupDataRows(dsName);

			if (runtime)
            {
                // A cursor with no rows, including one whose relation source was not positioned,
                // returns no data and its position is not changed.
                if (drc.rows == null || drc.rows.Length == 0)
                {
					callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                }
                else
                {
                    switch(incr)
                    {
                        case 0:     // next

                                // With three rows and position -1, NEXT gives 0, 1, 2; the next
                                // NEXT sets 3, past the end, and returns no data.
                                if (drc.currentRow < drc.rows.Length - 1)
                                {
                                    drc.currentRow++;
                                    callingRTS.ErrorHandler.SetNumRows(1);
                                }
                                else
                                {
                                    drc.currentRow = drc.rows.Length;
									callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                }
                                break;
                    
                        case 1:     // first

                                if (drc.rows.Length != 0)
                                {
                                    drc.currentRow = 0;
                                    callingRTS.ErrorHandler.SetNumRows(1);
                                }
                                else
                                {
                                    drc.currentRow = drc.rows.Length;
									callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                }
                                break;

                        case 2:     // last

                                if (drc.rows.Length != 0)
                                {
                                    drc.currentRow = drc.rows.Length - 1;
                                    callingRTS.ErrorHandler.SetNumRows(1);
                                }
                                else
                                {
                                    drc.currentRow = drc.rows.Length;
									callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                               }
                                break;

                        case 3:     // prior

                                // PRIOR from 3 goes to 2; PRIOR from 0 sets -1 and returns no
                                // data.
                                if (drc.currentRow > 0)
                                {
                                    drc.currentRow--;
                                    callingRTS.ErrorHandler.SetNumRows(1);
                                }
                                else
                                {
                                    drc.currentRow = -1;
									callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                }
                                break;

                        case 4:     // same
 
                                // SAME re-reads the current row and returns no data when the
                                // cursor is before the first or after the last row.
                                if(drc.currentRow < 0 || drc.currentRow >= drc.rows.Length)
                                {
									callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                }

								else
                                    callingRTS.ErrorHandler.SetNumRows(1);

                                break;

                        default:    // advance by default of 1
                                if (drc.currentRow < drc.rows.Length - 1)
                                {
                                    drc.currentRow++;
                                    callingRTS.ErrorHandler.SetNumRows(1);
                                }
                                else
                                {
                                    drc.currentRow = drc.rows.Length;
									callingRTS.ErrorHandler.setSQLError(SQLCode_h.SQLNODATA, "02000");
                                }
                                break;

                    }
                }
            }

			// specific columns

			int[] dtorder;

            // An explicit column list overrides the cursor's default columns for this fetch only.
            if (parser.option("("))
            {
	            ArrayList selList = new ArrayList();

                do
                {
                    string selItem = parser.acceptSQLIdent();
                    selList.Add(selItem);
                }
                while(parser.option(","));

                parser.accept(")");

				dtorder = new int[selList.Count];

				for (int i = 0; i < selList.Count; i++)
					dtorder[i] = LookupDataColumn(drc.dataTable, (string) selList[i]).Ordinal;
			}

			// default columns

			else
				dtorder = drc.defaultColOrdinals;
		
			// targets

            parser.accept("INTO");

            int hvarCounter = 0;

            do
            {
                parser.acceptHostVar();
                hvarCounter++;
            }
            while(parser.option(","));

            // The INTO list must match the chosen column count, checked in both modes.
            if (hvarCounter != dtorder.Length)
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT"));


			// Values are copied only when this fetch did not set no data, which also keeps
			// currentRow inside the row array.
			if (runtime && callingRTS.SQLCode != SQLCode_h.SQLNODATA)
			{
				DataRow dr =  drc.rows[drc.currentRow];

				for (int i = 0; i < hvarCounter; i++)
				{
					int o = dtorder[i];				// ordinal of target column
					DataColumn targetCol = drc.dataTable.Columns[o];
					if (dr.IsNull(targetCol, state))
                            setOutputHostVar(i, null, targetCol.MaxLength);
					else
                        setOutputHostVar(i, dr[targetCol, state], targetCol.MaxLength);
                }
            }
        }

        // ***

        void processPrepare()
        {
            preparingDataSet = null;			// prev. as much as possible
            preparingTables = null;

            preparingTables = new Hashtable();

            parser.accept("TO");

			// The state set here routes the next statements to processTo until FILL or UPDATE
			// DATASOURCE.
			switch (parser.accept("FILL", "UPDATE"))
            {
                case 0:     state = STATE.prepareFill;
                            break;
                
                case 1:     state = STATE.prepareUpdate;
                            break;
            }
			
			if (theDataSet == "")
				throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"),"PREPARE"));

            preparingDataSet = LookupDataSet(theDataSet);


			// build up the info about all the tables

			do
			{
				string tableName = parser.acceptSQLIdent();

				// Compile time checks that each table is in the prepared dataset; runtime relies
				// on later lookups.
				if (compiletime)
					LookupDataTable(preparingDataSet, tableName);

				PrepareTableInfo pti = new PrepareTableInfo(callingRTS.currentConnection);

				// Hashtable.Add throws if one table is listed twice in the same PREPARE.
				preparingTables.Add(tableName, pti);	
			}

			while (parser.option(","));
		}

		// Handle ADO update() events
		private void HandleUpdateEvent(DataRow row, System.Data.StatementType statementType)
		{
			bool rowHandled = false;
			IDataReader rdr = null;
			string tableName = row.Table.TableName;

			PrepareTableInfo pti = LookupPrepareTableInfo(tableName, true);
			switch (statementType)
			{
				case System.Data.StatementType.Insert:
					if (pti.cmdRefreshInsert != null)
						rdr = pti.cmdRefreshInsert.ExecuteReader();
					break;

				case System.Data.StatementType.Update:
					if (pti.cmdRefreshUpdate != null)
						rdr = pti.cmdRefreshUpdate.ExecuteReader();
					break;
			}

			if (!rdr.IsClosed)
			{
				if (rdr.Read())
				{
					for (int i = 0; i < rdr.FieldCount; i++)
					{
						row[rdr.GetName(i)] = rdr.GetValue(i);
						rowHandled = true;
					}
				}
				rdr.Close();
				rdr.Dispose();
			}
			// A refresh that yields no row is an error, since the DataRow could not be brought up
			// to date.
			if (!rowHandled)
				throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_CANNOT_REFRESH_AFTER_INSERTUPDATE"), tableName));
		}


		/// <summary>
		/// Keys are matched exactly as written in PREPARE; mustFind turns a miss into an exception,
		/// otherwise null is returned.
		/// </summary>
		private PrepareTableInfo LookupPrepareTableInfo(string name, bool mustFind)
		{
			if (preparingTables.Contains(name))
			{
				return (PrepareTableInfo)preparingTables[name];
			}

			if (mustFind)
				throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_MISSING"), name));

			return null;
		}


        /// <summary>
        /// Parses TO FILL t [MAPPING a AS b, ...] USE sql, TO INSERT INTO t, TO UPDATE t, TO DELETE
        /// FROM t with USE sql, or TO REFRESH t AFTER INSERT [OR UPDATE] | UPDATE USE sql, and
        /// stores the SQL on that table's adapter.
        /// </summary>
        void processTo()
        {
			// there needs to be a dataset 

			if (compiletime && preparingDataSet == null)
				throw new CompileTimeCheckingNotPossibleException();

			// Host variables in the SQL need an input SQLDA; slot 1 is allocated and used when
			// none is set.
			if (inputHostVars == null)
			{
       			callingRTS.sqlaaloc(1, 0, 0, callingRTS.Session_id);
                inputHostVars = callingRTS.SQLDAs[1];
			}

			string tableName = null;

			PrepareTableInfo pti = null;

            DataTable t = null;			

			Statement cmd = null;

			string sql = null;

			DataColumnMappingCollection dtm = null;

            Connection con = callingRTS.currentConnection;

            // At runtime a connection is required; compile time may run without one.
            if ((con == null) & runtime)
                throw new Exception(MsgLookup.GetString("IDS_SQL_MSG_E702a"));


			UpdateRowSource updateRowSource = UpdateRowSource.None;

			// if we are doing command interface, and are not running update command,
			// then we need to retrieve the main dataset specified

			if (compiletime && usingSpecified)
				preparingDataSet = LookupDataSet(theDataSet);

			switch (parser.accept("FILL", "INSERT", "UPDATE", "DELETE", "REFRESH"))
			{
				default:	return;

				case 0:		// fill

							tableName = parser.acceptSQLIdent();

							if (compiletime)
								t = LookupDataTable(preparingDataSet, tableName);
							else
							{
								pti = LookupPrepareTableInfo(tableName, true);

								// The adapter maps its result table onto the dataset table of the
								// same name, and MAPPING adds column renames from result column to
								// dataset column.
								DataTableMappingCollection tableMappings = (DataTableMappingCollection)pti.da.TableMappings;
								tableMappings.Add(tableName, tableName);
								dtm = tableMappings[tableName].ColumnMappings;
							}

							if (parser.option("MAPPING"))
							{
								do
								{
									string fromCol = parser.acceptSQLIdent();

									parser.accept("AS");

									string toCol = parser.acceptSQLIdent();

									// Compile time only checks the target column of each mapping.
									if (compiletime)
										LookupDataColumn(t, toCol);			// relax a bit

									if (runtime)
                                        dtm.Add(fromCol, toCol);
                                }
                                while (parser.option(","));
							}

							// get the sql into a prepared command

							parser.accept("USE");

							// Everything after USE to the end of the statement is the SQL text.
							sql = parser.captureTo("");

							// we have to add here now...

							if (con != null)
							{
                                // A Statement is built whenever there is a connection, including
                                // at compile time, and its parameters are bound to the input host
                                // variables.
                                cmd = new Statement(StatementType.staticCursor, con, con.DbTransaction, sql, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                                cmd.bindingTable = t;					// bind table!
								cmd.BindParameters(inputHostVars, con.NamedParams , con.ParamPrefix); 
							}

							if (runtime)
							{
								// Only runtime attaches the command to the adapter as its select
								// command for FILL.
								pti.da.SelectCommand = cmd.cmd;   // save for later preparation
							}

							break;

				case 1:		// insert

							parser.accept("INTO");

							tableName = parser.acceptSQLIdent();
							t = LookupDataTable(preparingDataSet, tableName);

                            // ADO Extension
							if ( parser.option ("WITH") ) 
							{
								parser.accept ("REFRESH");
								parser.accept ("USING");
					
                            do 
                                    {
									// The USING list is OR-ed together, so OUTPUT PARAMETERS,
									// RETURNED DATAROW gives OutputParameters (1) |
									// FirstReturnedRecord (2) = Both (3).
									int outputVar = parser.option ("OUT", "OUTPUT", "RETURNED");
                                switch (outputVar)
								{
                                        case 0: case 1:
											parser.accept ("PARAMETERS");
											updateRowSource |= UpdateRowSource.OutputParameters;
											break;
                                        case 2:
                                            parser.accept ("DATAROW");
                                            updateRowSource |= UpdateRowSource.FirstReturnedRecord;
                                            break;
								}
                            }
								while ( parser.option (",") );
							}

							// get the sql into a prepared command

							parser.accept("USE");

							sql = parser.captureTo("");

							// we have to add here now...

							if (con != null)
							{
                                cmd = new Statement(StatementType.nonQuery, con, con.DbTransaction, sql, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                                cmd.bindingTable = t;					// bind table!
								cmd.BindParameters(inputHostVars, con.NamedParams , con.ParamPrefix); 
								// UpdatedRowSource tells the adapter which command results to copy
								// back into the row after each insert.
								cmd.cmd.UpdatedRowSource = updateRowSource;
							}

							if (runtime)
							{
								pti = LookupPrepareTableInfo(tableName, true);
								pti.da.InsertCommand = cmd.cmd;   // save for later preparation
							}
							break;

                case 2:     // update

                    tableName = parser.acceptSQLIdent();
                    t = LookupDataTable(preparingDataSet, tableName);

                    // ADO Extension
                            if (parser.option("WITH"))
						{
								parser.accept("REFRESH");
								parser.accept ("USING");
					
                        do 
						{
									int outputVar = parser.option ("OUT", "OUTPUT", "RETURNED");
								switch (outputVar)
								{
									case 0: case 1:
										parser.accept ("PARAMETERS");
										updateRowSource |= UpdateRowSource.OutputParameters;
										break;
                                    case 2:
                                        parser.accept("DATAROW");
                                        updateRowSource |= UpdateRowSource.FirstReturnedRecord;
                                        break;
								}
							}
								while (parser.option (","));
							}

                    // get the sql into a prepared command

                    parser.accept("USE");

                    sql = parser.captureTo("");

                    // we have to add here now...

                    if (con != null)
                    {
                        cmd = new Statement(StatementType.nonQuery, con, con.DbTransaction, sql, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                        cmd.bindingTable = t;					// bind table!
						cmd.BindParameters(inputHostVars, con.NamedParams, con.ParamPrefix) ;
						// As for INSERT, the refresh options control what the adapter copies back
						// after each update.
						cmd.cmd.UpdatedRowSource = updateRowSource;
					}

                    if (runtime)
                    {
                        pti = LookupPrepareTableInfo(tableName, true);
                        pti.da.UpdateCommand = cmd.cmd;   // save for later preparation
                    }
                    break;

                case 3:		// delete

							parser.accept("FROM");

							tableName = parser.acceptSQLIdent();
							t = LookupDataTable(preparingDataSet, tableName);

							// get the sql into a prepared command

							parser.accept("USE");

							sql = parser.captureTo("");

							// we have to add here now...

							if (con != null)
							{
								cmd = new Statement(StatementType.nonQuery, con, con.DbTransaction, sql, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                                cmd.bindingTable = t;					// bind table!
								cmd.BindParameters(inputHostVars, con.NamedParams, con.ParamPrefix) ;
							}

							if (runtime)
							{
								pti = LookupPrepareTableInfo(tableName, true);
								pti.da.DeleteCommand = cmd.cmd;   // save for later preparation
							}
							break;

		 		case 4:		// refresh

							bool insert = false;
							bool update = false;

							tableName = parser.acceptSQLIdent();
							t = LookupDataTable(preparingDataSet, tableName);
							
							if (runtime)
								pti = LookupPrepareTableInfo(tableName, true);		

							parser.accept ("AFTER");

							// AFTER INSERT OR UPDATE stores one command in both refresh slots; the
							// flags are only set at runtime.
							switch (parser.accept ("INSERT", "UPDATE"))
							{
											case 0:		if (parser.option ("OR"))
										{
													parser.accept ("UPDATE");
                                            if (runtime)
									{
												insert = true;
												update = true;
									}
								}
								                        else
			                            if (runtime)
											insert = true;
								                        break;
								
											case 1:		if (runtime)
											update = true;
                                                        break;
										}


						    parser.accept("USE");

						    sql = parser.captureTo("");

						    // we have to add here now...

						    if (con != null)
						    {
							    cmd = new Statement(StatementType.staticCursor, con, con.DbTransaction, sql, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                                cmd.bindingTable = t;					// bind table!
							    cmd.BindParameters(inputHostVars, con.NamedParams, con.ParamPrefix);
							    
						    }

                            if (runtime)
							{
								pti = LookupPrepareTableInfo(tableName, true);
								
								// A refresh command makes updateTheHardWay send this table's rows
								// one at a time.
								if (insert)
									pti.cmdRefreshInsert = cmd.cmd;   // save for later preparation

								if (update)
									pti.cmdRefreshUpdate = cmd.cmd;   // save for later preparation
							}
							break;
			}			
		}

		/// <summary>
		/// Turns a parent's fill query into a subquery for a child: it keeps the parent's select
		/// text from the FROM keyword onward and copies the parent's parameters onto the child's
		/// select command.
		/// </summary>
		private string extractFromAndWhereClause(PrepareTableInfo parentInfo, IDbDataAdapter childDa)
		{
			Connection con = callingRTS.currentConnection;
			bool namedParams = con.NamedParams;
			string paramPrefix = con.ParamPrefix;

			String FROMandWHERE;

			Util local_parser = new Util(parentInfo.da.SelectCommand.CommandText);
			// Everything before FROM, such as the parent's select list, is dropped; the child
			// supplies its own column.
			local_parser.skipTo("FROM");

			FROMandWHERE = local_parser.captureTo("");

			foreach (IDbDataParameter p in parentInfo.da.SelectCommand.Parameters)
			{
				// Each parent parameter is copied with its type, size, value and direction, so the
				// child query binds the same values.
				IDbDataParameter newParam = childDa.SelectCommand.CreateParameter();
				newParam.DbType = p.DbType;
				newParam.Direction = p.Direction;
				newParam.Precision = p.Precision;
				newParam.Scale = p.Scale;
				newParam.Size = p.Size;
				newParam.Value = p.Value;
				newParam.ParameterName = p.ParameterName;

				childDa.SelectCommand.Parameters.Add(newParam);

				if (namedParams)
				{
					// Named parameters are renamed to prefix plus position in the child command;
					// with prefix P and two parameters already there, the copy becomes P3, and the
					// captured text is edited to match.
					if (newParam.ParameterName == p.ParameterName)
						newParam.ParameterName = paramPrefix + childDa.SelectCommand.Parameters.Count.ToString();

					FROMandWHERE = FROMandWHERE.Replace(p.ParameterName, newParam.ParameterName);
				}
				else
					newParam.ParameterName = "?";
			}

			return FROMandWHERE;
		}

		/// <summary>
		/// Fills one prepared table after filling all its prepared parent tables, so child queries
		/// can refer to what the parents selected.
		/// </summary>
		private void fillTable(string tableName)
		{
			PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);

			// Tables not listed in PREPARE are skipped, even when they are parents of listed
			// tables.
			if (pti == null)
				return;

			if (pti.fillStatus == PrepareTableInfo.PrepareStatus.complete)
				return;

			// Reaching a table already in progress means the parent relations loop back on
			// themselves.
			if (pti.fillStatus == PrepareTableInfo.PrepareStatus.inProgress)
				throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY"));

			pti.fillStatus = PrepareTableInfo.PrepareStatus.inProgress;

          	DataTable tm = LookupDataTable(preparingDataSet, tableName);

			if (tm.ParentRelations != null)
			{
				// Parents are filled first by recursion; a complete parent returns at once.
				foreach (DataRelation r in tm.ParentRelations)
				{
					fillTable(r.ParentTable.TableName);
				}
			}

			// Without a TO FILL query, one is generated: all columns of the table, limited through
			// each prepared parent's own query.
			if (pti.da.SelectCommand == null)
			{
				StringBuilder sql = new StringBuilder();
				Connection con = callingRTS.currentConnection;

				Statement cmd = new Statement(StatementType.staticCursor, con, con.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
				pti.da.SelectCommand = cmd.cmd;

				sql.Append("select ");

				bool first = true;

				foreach (DataColumn col in tm.Columns)
				{
					if (first)
						first = false;
					else
						sql.Append(", ");

					sql.Append(parser.makeSQLIdent(col.ColumnName));
				}

				sql.Append(" from ");
				sql.Append(parser.makeSQLIdent(tm.TableName));


				// now add relationship to main table data source

				if (tm.ParentRelations != null && tm.ParentRelations.Count > 0)
				{
					first = true;

					foreach (DataRelation r in tm.ParentRelations)
					{
						PrepareTableInfo parentInfo = LookupPrepareTableInfo(r.ParentTable.TableName, false);
						
						//We care about the parent tables that is in the prepare command
						if (parentInfo != null)
						{
							string FROMandWHERE = extractFromAndWhereClause(parentInfo, pti.da);

							if (first)
							{
								first = false;

								// With one parent Customers(Id) filled by "select ... from
								// Customers where Region = ?", child Orders(CustId) gets "select
								// ... from Orders where (CustId in (select Id from Customers where
								// Region = ?))".
								sql.Append(" where (");
							}
							else
								sql.Append(") or (");

							bool first2 = true;

							// Multi-column relations add one IN test per column pair, joined by
							// AND.
							for (int i = 0; i < r.ChildColumns.Length; i ++)
							{
								if (first2)
									first2 = false;
								else
									sql.Append(" and ");

								sql.Append(parser.makeSQLIdent(r.ChildColumns[i].ColumnName));
								sql.Append(" in (select ");
								sql.Append(parser.makeSQLIdent(r.ParentColumns[i].ColumnName));
								sql.Append(" ");
								sql.Append(FROMandWHERE);
								sql.Append(")");
							}

							sql.Append(")");
						}
					}
				}

				// The generated text is assigned whether or not any parent relation exists.
				pti.da.SelectCommand.CommandText = sql.ToString();
			}

			// Fill adds the rows through the adapter's table mapping and reports how many were
			// added.
			callingRTS.errorHandler.SetNumRows(((DbDataAdapter)pti.da).Fill(preparingDataSet, tableName));

			pti.fillStatus = PrepareTableInfo.PrepareStatus.complete;
		}

        /// <summary>
        /// FILL DATASET [name] runs every prepared table's fill and ends the batch.
        /// </summary>
        void processFill()
        {
            state = STATE.normal;

			parser.accept("DATASET");

			string targetName = parser.UC_accept();

			// A name that differs from the prepared dataset, ignoring case, is rejected at
			// runtime.
			if (runtime && targetName != "" && preparingDataSet != null && !string.Equals(preparingDataSet.DataSetName, targetName, StringComparison.OrdinalIgnoreCase))
					throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), targetName));



			// we have gathered the sql statements into the data adapters

			// loop for the number of tables to fill (on the PrepareTable Hashtable)

			if (runtime)
			{
				// Hashtable key order is not defined, but fillTable fills parents first whichever
				// table comes first.
				foreach(string tableName in preparingTables.Keys)
					fillTable(tableName);
			}


            // The batch is cleared, so a new PREPARE is needed before the next FILL.
            preparingDataSet = null;          // ready for the next one
            preparingTables = null;
         }

		// **********************************************
		private bool isPKColumn(DataTable t, DataColumn c)
		{
			if (t.PrimaryKey == null || t.PrimaryKey.Length == 0)
				return false;

			foreach (DataColumn col in t.PrimaryKey)
				if (col == c)
					return true;

			return false;
		}

		/// <summary>
		/// Adds one WHERE parameter bound to the column's Original value, so the row is matched as
		/// it was read. Named providers get prefix plus position, e.g. the third parameter P3 with
		/// prefix P; positional ones return "?".
		/// </summary>
		private string addParam(IDbCommand cmd, DataColumn col, bool namedParams, string paramPrefix)
		{
			IDbDataParameter par = cmd.CreateParameter();
			cmd.Parameters.Add(par);
			par.Direction = ParameterDirection.Input;
			par.ParameterName = namedParams ? paramPrefix + cmd.Parameters.Count.ToString() : "";
			par.SourceColumn = col.ColumnName;
			par.SourceVersion = DataRowVersion.Original;
			par.DbType = Statement.getDbType(col.DataType);

			if (col.MaxLength > 0)
				par.Size = col.MaxLength;

			if (!namedParams)
				return "?";

			return par.ParameterName;
		}

		/// <summary>
		/// Builds the WHERE clause for generated UPDATE and DELETE: every writable or key column
		/// must equal its original value, so the statement finds no row if another writer changed
		/// it.
		/// </summary>
		private void addWhereClause(StringBuilder txt, DataTable table, IDbCommand cmd, bool namedParams, string paramPrefix)
		{
			txt.Append(" where ");
			bool first = true;

			foreach (DataColumn col in table.Columns)
			{
				if (!col.ReadOnly || isPKColumn(table, col))
				{
					if (first)
						first = false;
					else
						txt.Append(" and ");

					// need to code this because DB2 doesn't handle "this = that or (this is null and that is null)" syntax

					if (col.AllowDBNull && callingRTS.currentConnection.dbmsType != DBMSType.DBMS_DB2)
					{
						txt.Append("(");
						txt.Append(parser.makeSQLIdent(col.ColumnName));
						txt.Append(" = ");
						txt.Append(addParam(cmd, col, namedParams, paramPrefix));
						txt.Append(" or (");

						txt.Append(parser.makeSQLIdent(col.ColumnName));
						txt.Append(" is null and ");
						txt.Append(addParam(cmd, col, namedParams, paramPrefix));
						txt.Append(" is null))");
					}
					else
					{
						txt.Append(parser.makeSQLIdent(col.ColumnName));
						txt.Append(" = ");
						txt.Append(addParam(cmd, col, namedParams, paramPrefix));
					}
				}
			}
		}

		/// <summary>
		/// Generates "insert into T (cols) values (params)" from writable or key columns that are
		/// not auto-increment; for T(Id key auto-increment, Name, Qty read-only) the result is
		/// "insert into T (Name) values (?)".
		/// </summary>
		private void generateDefaultInsert(DataTable table, IDbDataAdapter da)
		{
			Connection con = callingRTS.currentConnection;
			bool namedParams = con.NamedParams;
			string paramPrefix = con.ParamPrefix;

            Statement cmd = new Statement(StatementType.nonQuery, con, con.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
            da.InsertCommand = cmd.cmd;
			StringBuilder txt = new StringBuilder();

			txt.Append("insert into ");
			txt.Append(parser.makeSQLIdent(table.TableName));
			txt.Append(" (");

			bool first = true;

			foreach (DataColumn col in table.Columns)
			{
				if (!col.ReadOnly || isPKColumn(table, col))
				{
					// Auto-increment columns are left to the database even when they are keys.
					if (!col.AutoIncrement)
					{
						if (first)
							first = false;
						else
							txt.Append(", ");

						txt.Append(parser.makeSQLIdent(col.ColumnName));
					}
				}
			}

			txt.Append(") values (");

			first = true;

			foreach (DataColumn col in table.Columns)
			{
				if (!col.ReadOnly || isPKColumn(table, col))
				{
					if (!col.AutoIncrement)
					{
						if (first)
							first = false;
						else
							txt.Append(", ");

						IDbDataParameter par = da.InsertCommand.CreateParameter();
						par.SourceColumn = col.ColumnName;
						// Insert values come from the Current version of the new row.
						par.SourceVersion = DataRowVersion.Current;
						par.DbType = Statement.getDbType(col.DataType);

						if (col.MaxLength > 0)
							par.Size = col.MaxLength;

						da.InsertCommand.Parameters.Add(par);

						// Parameter names are numbered by their position in the command, matching
						// the markers in the text.
						if (namedParams)
						{
							par.ParameterName = paramPrefix + da.InsertCommand.Parameters.Count.ToString();
							txt.Append(par.ParameterName);
						}
						else
							txt.Append('?');
					}
				}
			}

			txt.Append(")");

			cmd.cmd.CommandText = txt.ToString();
		}

		/// <summary>
		/// Generates "update T set ... where ...": SET covers writable non-key columns with Current
		/// values, WHERE compares original values. For the insert example table it gives "update T
		/// set Name = ? where Id = ? and (Name = ? or (Name is null and ? is null))" for a non-DB2
		/// connection.
		/// </summary>
		private void generateDefaultUpdate(DataTable table, IDbDataAdapter da)
		{
			Connection con = callingRTS.currentConnection;
			bool namedParams = con.NamedParams;
			string paramPrefix = con.ParamPrefix;

			Statement cmd = new Statement(StatementType.nonQuery, con, con.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
            da.UpdateCommand = cmd.cmd;

			StringBuilder txt = new StringBuilder();

			txt.Append("update ");
			txt.Append(parser.makeSQLIdent(table.TableName));
			txt.Append(" set ");

			bool first = true;

			foreach (DataColumn col in table.Columns)
			{
				if (!col.ReadOnly && !isPKColumn(table, col))
				{
					if (first)
						first = false;
					else
						txt.Append(", ");

					txt.Append(parser.makeSQLIdent(col.ColumnName));
					txt.Append(" = ");

					IDbDataParameter par = da.UpdateCommand.CreateParameter();
					par.SourceColumn = col.ColumnName;
					par.SourceVersion = DataRowVersion.Current;
					par.DbType = Statement.getDbType(col.DataType);

					if (col.MaxLength > 0)
						par.Size = col.MaxLength;

					da.UpdateCommand.Parameters.Add(par);

					if (namedParams)
					{
						par.ParameterName = paramPrefix + da.UpdateCommand.Parameters.Count.ToString();
						txt.Append(par.ParameterName);
					}
					else
						txt.Append('?');
				}
			}

			// SET parameters are added before WHERE parameters, in text order, which positional
			// providers need.
			addWhereClause(txt, table, da.UpdateCommand, namedParams, paramPrefix);
			cmd.cmd.CommandText = txt.ToString();
		}

		/// <summary>
		/// Generates "delete from T where ..." using the same original-value matching as UPDATE.
		/// </summary>
		private void generateDefaultDelete(DataTable table, IDbDataAdapter da)
		{
			Connection con = callingRTS.currentConnection;
			bool namedParams = con.NamedParams;
			string paramPrefix = con.ParamPrefix;

			Statement cmd = new Statement(StatementType.nonQuery, con, con.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
            da.DeleteCommand = cmd.cmd;

			StringBuilder txt = new StringBuilder();

			txt.Append("delete from ");
			txt.Append(parser.makeSQLIdent(table.TableName));
			addWhereClause(txt, table, da.DeleteCommand, namedParams, paramPrefix);
			cmd.cmd.CommandText = txt.ToString();
		}

        // **
        int updateTheHardWay(PrepareTableInfo pti, DataRow[] dra)
        {
            DbDataAdapter da = (DbDataAdapter)pti.da;
			
			if (pti.cmdRefreshInsert == null && pti.cmdRefreshUpdate == null)
				return da.Update(dra);

			DataRow[] oneRow = new DataRow[1];
			int iRows = 0;
			int iAffectedRows = 0;

			foreach (DataRow row in dra)
			{
				switch (row.RowState)
				{
					case DataRowState.Added:
						oneRow[0] = row;
						// One-row updates let the refresh query run after the row has reached the
						// database.
						iAffectedRows = da.Update(oneRow);
						// do the refresh (or HandleUpdate) 
						// This isn't done amond all updates because the refreshUpdateCommand is run
						// from the OnRowUpdate() before the status of the update has been set.
						// So  the DBMS has no knowledge about the update command...
						if (pti.cmdRefreshInsert != null && iAffectedRows == 1)
							HandleUpdateEvent(row, System.Data.StatementType.Insert);
						break;

					case DataRowState.Deleted:
						oneRow[0] = row;
						iAffectedRows = da.Update(oneRow);
						break;

					case DataRowState.Modified:
						oneRow[0] = row;
						iAffectedRows = da.Update(oneRow);
						// do the refresh (or HandleUpdate) 
						// This isn't done amond all updates because the refreshUpdateCommand us run
						// from the OnRowUpdate() before the status of the update has been set.
						// So  the DBMS has no knowledge about the update command...
						if (pti.cmdRefreshUpdate != null && iAffectedRows == 1)
							// do the refresh (or HandleUpdate)
							HandleUpdateEvent(row, System.Data.StatementType.Update);
						break;
				}

				// Every row must affect exactly one database row; 0 rows (changed meanwhile) or 2
				// rows raise DBConcurrencyException with the count.
				if (iAffectedRows == 1)
				{
					iRows ++;

					// Accepting each row at once keeps it from being sent again if a later row
					// fails.
					row.AcceptChanges();
				}
				else 
					throw new System.Data.DBConcurrencyException(String.Format(MsgLookup.GetString("IDS_ADO_MSG_CONCURRENCY_ERROR"), iAffectedRows.ToString()));
            }

			return iRows;
		}

		/// <summary>
		/// Picks the Added, Deleted and ModifiedCurrent rows of the table for row-by-row sending
		/// when refresh commands exist.
		/// </summary>
		int updateTheHardWay(PrepareTableInfo pti, DataTable t)
        {
            DataViewRowState state = DataViewRowState.Added | DataViewRowState.Deleted |  DataViewRowState.ModifiedCurrent;
			
			if (pti.cmdRefreshInsert == null && pti.cmdRefreshUpdate == null)
				return ((DbDataAdapter)pti.da).Update(t);

			DataRow[] changeset = t.Select("","", state);
			return updateTheHardWay(pti, changeset);
        }

		/// <summary>
		/// Uses the adapter's dataset overload when no refresh is needed, else the table path.
		/// </summary>
		int updateTheHardWay(PrepareTableInfo pti, DataSet s, string tableName)
        {
            if (pti.cmdRefreshInsert == null && pti.cmdRefreshUpdate == null)
				return ((DbDataAdapter)pti.da).Update(s, tableName);

			return updateTheHardWay(pti, s.Tables[tableName]);
        }

		/// <summary>
		/// Sends only the table's Added rows, generating an INSERT command first if no TO INSERT
		/// supplied one; tables not in PREPARE are skipped.
		/// </summary>
		private void doInsertTable(string tableName)
		{
			PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);

			if (pti == null)
				return;

			DataTable dt = LookupDataTable(preparingDataSet, tableName);

            if (pti.da.InsertCommand == null)
				generateDefaultInsert(dt, pti.da);

			callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, dt.Select("","", DataViewRowState.Added)));
		}

		/// <summary>
		/// Sends only Modified rows, generating an UPDATE command when none was supplied.
		/// </summary>
		private void doUpdateTable(string tableName)
		{
			PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);

			if (pti == null)
				return;

			DataTable dt = LookupDataTable(preparingDataSet, tableName);

            if (pti.da.UpdateCommand == null)
				generateDefaultUpdate(dt, pti.da);

			callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, dt.Select("","", DataViewRowState.ModifiedCurrent)));
		}

		/// <summary>
		/// Sends only Deleted rows, generating a DELETE command when none was supplied.
		/// </summary>
		private void doDeleteTable(string tableName)
		{
			PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);

			if (pti == null)
				return;

			DataTable dt = LookupDataTable(preparingDataSet, tableName);

            if (pti.da.DeleteCommand == null)
				generateDefaultDelete(dt, pti.da);

			callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, dt.Select("","", DataViewRowState.Deleted)));
		}

		/// <summary>
		/// Writes one prepared table's changes so that foreign keys hold at each step: parent
		/// inserts and updates go before the table's own, and child deletes go before the table's
		/// own deletes.
		/// </summary>
		private void updateTable(string tableName)
		{
			PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);
		
			DataTable dt = LookupDataTable(preparingDataSet, tableName);

			if (pti == null)
				return;

			// All three passes done, for example through an earlier parent or child visit.
			if (pti.insertStatus == PrepareTableInfo.PrepareStatus.complete &&
				pti.updateStatus == PrepareTableInfo.PrepareStatus.complete &&
				pti.deleteStatus == PrepareTableInfo.PrepareStatus.complete)
				return;

			if (pti.insertStatus == PrepareTableInfo.PrepareStatus.inProgress ||
				pti.updateStatus == PrepareTableInfo.PrepareStatus.inProgress ||
				pti.deleteStatus == PrepareTableInfo.PrepareStatus.inProgress)
				throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY"));

			// Missing commands are generated up front so all three are available to the adapter.
			if (pti.da.InsertCommand == null)
				generateDefaultInsert(dt, pti.da);

			if (pti.da.UpdateCommand == null)
				generateDefaultUpdate(dt, pti.da);

			if (pti.da.DeleteCommand == null)
				generateDefaultDelete(dt, pti.da);

			// A table with no relations is sent in a single adapter Update covering inserts,
			// updates and deletes.
			if ((dt.ParentRelations == null || dt.ParentRelations.Count == 0) &&
				(dt.ChildRelations == null || dt.ChildRelations.Count == 0))
			{
				callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, preparingDataSet, tableName));

				pti.insertStatus = PrepareTableInfo.PrepareStatus.complete;
				pti.updateStatus = PrepareTableInfo.PrepareStatus.complete;
				pti.deleteStatus = PrepareTableInfo.PrepareStatus.complete;
				return;
			}

			//
			// Insert SQL statements are placed within the "dt.ParentRelations" foreach and
			// the executed rows.
			//
			// Update SQL statements are placed within the "dt.ParentRelations" foreach and
			// the executed rows.
			//
			// Delete SQL statements are placed within the "dt.ChildRelations" foreach and
			// the executed rows.
			//

			// Process insert statements for all the parent tables first

			if (pti.insertStatus != PrepareTableInfo.PrepareStatus.complete)
			{
				pti.insertStatus = PrepareTableInfo.PrepareStatus.inProgress;

				// With Customers parent of Orders, updating Orders first inserts new Customers
				// rows, so the new Orders rows have their parent in place.
				if (dt.ParentRelations != null)
					foreach (DataRelation r in dt.ParentRelations)
						doInsertTable(r.ParentTable.TableName);

				doInsertTable(tableName);

				pti.insertStatus = PrepareTableInfo.PrepareStatus.complete;
			}


			// Process updates for all the parent tables first

			if (pti.updateStatus != PrepareTableInfo.PrepareStatus.complete)
			{
				pti.updateStatus = PrepareTableInfo.PrepareStatus.inProgress;

				if (dt.ParentRelations != null)
					foreach (DataRelation r in dt.ParentRelations)
						doUpdateTable(r.ParentTable.TableName);

				doUpdateTable(tableName);

				pti.updateStatus = PrepareTableInfo.PrepareStatus.complete;
			}

			// Process all the deletes for the child tables first

			if (pti.deleteStatus != PrepareTableInfo.PrepareStatus.complete)
			{
				pti.deleteStatus = PrepareTableInfo.PrepareStatus.inProgress;

				// Updating Customers first deletes the Orders rows removed from the dataset, then
				// the Customers rows they referred to.
				if (dt.ChildRelations != null)
					foreach (DataRelation r in dt.ChildRelations)
						doDeleteTable(r.ChildTable.TableName);

				doDeleteTable(tableName);

				pti.deleteStatus = PrepareTableInfo.PrepareStatus.complete;
			}
		}

        /// <summary>
        /// UPDATE DATASOURCE writes every prepared table back through its adapter and ends the
        /// batch.
        /// </summary>
        void processUpdateDataSource()
        {
			state = STATE.normal;

			parser.accept("DATASOURCE");

			if (runtime)
			{
				// update each table one at a time

				foreach(string tableName in preparingTables.Keys)
					updateTable(tableName);
			}

            // The batch is cleared, as after FILL.
            preparingDataSet = null;          // ready for the next one
            preparingTables = null;
		}

        //    EXEC ADO ... END-EXEC
        // This section handles checking ADO statements
        internal int InterpretExecADO(string sourceCode, string progId, int objectId)
        {
 			// Set by USING, which turns off the search for a single default dataset at compile
 			// time.
 			bool minusOption = false;

            parser = Util.InitParser(sourceCode);

            theDataSet = "";

			usingSpecified = false;

                // Loops over markers and statements; each pass ends with break unless a marker or
                // a runtime ";" starts another.
                while (true)
            {
				// process the token "/ * METHOD | CLASS | INSTANCE <name> <method_number> * / or
				//					 / * * <method_number> * / - for relation DataRow's

                if (parser.option("/"))
				{
					parser.accept("*");

					// Relation defns

					if (parser.option("*"))
					{
						parser.acceptCOBOLIdent();
						int methodNum = parser.acceptInt();

						// Need to store the program id as the static methods
						// have no object id.
						StringBuilder sb = new StringBuilder();
						sb.Append("@");
						sb.Append(progId);
						sb.Append(":");
						sb.Append(methodNum.ToString());
						sb.Append(":");
						sb.Append(objectId.ToString());
						// The key is "@progId:n:objectId"; program "P", method 3 and object 7 give
						// "@P:3:7".
						relatedDataRowsKey = sb.ToString();
					}
					else
					{
						parser.acceptCOBOLIdent();
						int methodNum = parser.acceptInt();
						
						// Need to store the program id as the static methods
						// have no object id.
						StringBuilder sb = new StringBuilder();
						sb.Append("@");
						sb.Append(progId);
						sb.Append(":");
						sb.Append(methodNum.ToString());
						sb.Append(":");
						sb.Append(objectId.ToString());
						dataRowsKey = sb.ToString();
					}

					parser.option("METHOD", "CLASS", "INSTANCE");
					parser.accept("*");
					parser.accept("/");
				}

				// exec ADO, can be on a preceeding line

				else
				{
					usingSpecified = false;

					parser.accept("ADO");

					// if we haven't specified the dataset use the latest one

					if (compiletime)
					{
						// Compile time starts from the dataset chosen by an earlier stand-alone
						// USING.
						theDataSet = currentDataSet;

						if (parser.option("USING")) 
						{
							// "USING -" clears the dataset for this statement and blocks the
							// single-dataset default.
							if (parser.option("-")) 
							{
								minusOption = true;
								theDataSet = "";
							}
							else
							{
								theDataSet = parser.UC_accept();
								minusOption = true;
								usingSpecified = true;
							}

							if (theDataSet != "")
							{
								// we specified a dataset, check that it's in scope...

								if (!CheckDataSetInScope(theDataSet))
									throw new Exception(String.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), theDataSet));
							}

							// if end of statement we have to set it

							if (parser.atEnd ()) 
							{
								currentDataSet = theDataSet;
								return 0;
							}
						}

						// With no dataset chosen and no USING, the one dataset visible in scope,
						// if unique, is used.
						if (theDataSet == "" && !minusOption) // do we need to look further
							theDataSet = FindSingleDataSet();

					}
					else if (parser.option("USING"))
					{
						// At runtime USING only sets the dataset for this statement; "USING -"
						// leaves it empty.
						if (!parser.option("-")) 
							theDataSet = parser.UC_accept();

                         // A runtime "USING name;" continues with the next statement in the same
                         // text.
                         if (parser.option(";"))
                           continue;
					}

					// strip out for if present

					if (parser.option("FOR"))
						parser.acceptHostVar();
				
					switch (state)
                    {
                        case STATE.prepareFill:

							int fillOption = 0;

							try
							{
								// After PREPARE TO FILL, only TO and FILL are expected.
								fillOption = parser.accept("TO", "FILL");
							}
							catch (Exception)
							{
								// At compile time a new PREPARE replaces the current batch instead
								// of failing.
								if (compiletime && parser.Token == "PREPARE")
								{
									state = STATE.normal;
									parser.accept("PREPARE");
									processPrepare();
									break;
								}

								throw;
							}

							if (fillOption == 0)
												processTo();
                            					else
												processFill();

                            break;
                   
                        case STATE.prepareUpdate:
 
							// After PREPARE TO UPDATE, only TO and UPDATE (DATASOURCE) are
							// expected.
							if (parser.accept("TO", "UPDATE") == 0)
                            processTo();

                            					else 
                            processUpdateDataSource();
                            
                            break;

                        default:            // process simple cmd

							int command = 0;

							try
							{
								// The index of the matching keyword selects the case below, so
								// this list and the case numbers must stay in step.
								command = parser.accept (
							                        "DECLARE", "BIND", "UNBIND",
							                        "SELECT" , "CLEAR", "INSERT", "UPDATE", "DELETE",
							                        "INITIALIZE",
							                        "ACCEPT", "REJECT",
							                        "LOAD", "SAVE",
							                        "OPEN", "FETCH", "CLOSE",
							                        "PREPARE", "MERGE",
							                        "GET", "DATATABLE"
							                      );
							}
							catch (Exception)
							{
								// At compile time a FILL without an active PREPARE is still
								// parsed, after switching to the fill state.
								if (compiletime && parser.Token == "FILL")
								{
									state = STATE.prepareFill;
									parser.accept("FILL");
									processFill();
									break;
								}

								throw;
							}
                            
							switch (command)
							{

                                case 0:	string des = parser.acceptSQLIdent();		// declare xx ...

										// DECLARE takes DATASET, DATATABLE, UNTYPED DATASET or
										// DATAROWS after the name.
										switch (parser.accept ("DATASET", "DATATABLE", "UNTYPED", "DATAROWS"))
										{
											case 0:	processDeclareDataSet(des);
												break;

											case 1:	processDeclareDataTable(des); 
												break;

											// UNTYPED DATASET declares an empty dataset: a
											// placeholder at compile time, a new empty DataSet at
											// runtime.
											case 2:	parser.accept("DATASET");
												if (compiletime)
													AddDataSet(des, null);
												else
													AddDataSet(des, new System.Data.DataSet(des));
												
												break;
				
											case 3: processDeclareDataRows(des);
												break;
										}
                                        break;
                    
                                case 1: if (parser.option("CONNECTION")) {
											processBindConnection();
										} else {
											processBindDataSet();
										}
                                        break;

                                // UNBIND can target a connection, a stand-alone table, or by
                                // default the current dataset.
                                case 2: if (parser.option("CONNECTION"))
										{
											processUnbindConnection();
										} else 
										if (parser.option("DATATABLE"))
											processUnbindDataTable();
                                        else
											processUnbindDataSet();
                                        break;

                                case 3: processSelect();
                                        break;

                                case 4: processClear();
                                        break;
                    
                                case 5: processInsert();
                                        break;
                    
                                case 6: processUpdate();
                                        break;

                                case 7: processDelete();
                                        break;

                                case 8: processInitializeDataSet();
                                        break;

								case 9: processAcceptReject(true);
								        break;

								case 10: processAcceptReject(false);
										break;

								case 11: processLoadDataSet();
										break;

								case 12: processSaveDataSet();
										break;

								case 13: processOpen();
                                         break;

                                case 14: processFetch();
                                         break;

                                case 15: processClose();
                                         break;

                                case 16: processPrepare();
                                         break;

					            case 17: processMerge();
                                         break;

					            case 18: processGetChanges();
										 break;

								case 19: processBindDataTable();
										 break;
                            }
                            break;
					}

                    // consume ';' and tokenise the next lot

                    if (runtime && parser.option(";"))		// if runtime, handle repeats on following lines
                        continue;

                    break;
				}
            }

            // Tokens left over after a command mean the statement had more than the grammar
            // allows.
            if (!parser.atEnd())
                throw new Exception(String.Format(MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_END"), parser.Token)); // "Expected end of EXEC ADO"); 

            return 0;
       }

        /// <summary>
        /// Compile-time entry point: ADO_CHECK_ADO checks one statement, and ADO_PROGRAM_BOUNDARY
        /// keeps the scope stack in step with program, class, instance and method boundaries.
        /// </summary>
        public int CompileTimeProcessing(int intOperation, string strOperation, string sourceCode, WeldeTix rts)
        {
            compiletime = true;
            runtime = false;

			callingRTS = rts;
			// Compile time uses SQLDA slot 1 of the runtime for host variables.
			inputHostVars = rts.SQLDAs[1];


            switch ((ADO_Operation)intOperation)
            {
                case ADO_Operation.ADO_CHECK_ADO:

                        return InterpretExecADO(sourceCode, "", 0);
                        // ************************
                
                case ADO_Operation.ADO_PROGRAM_BOUNDARY:

                        // handle NESTED, INITIAL, EXTERNAL problems
                        switch (strOperation)
                        {
                            // RESET and STARTGLOBAL drop every scope and start again from a single
                            // global scope.
                            case "RESET":
                            case "STARTGLOBAL":
                            {
                                scopeStack.Clear();
                                currentScope = new ScopeData();
                                scopeStack.Add(currentScope);
                            } break;

                            // Each start event pushes a new scope, which becomes the target of new
                            // declarations.
                            case "STARTCLASS":
                            {
                                currentScope = new ScopeData();
                                scopeStack.Add(currentScope);
                            } break;

                            case "STARTINSTANCE":
                            {
                                currentScope = new ScopeData();
                                scopeStack.Add(currentScope);
                            } break;

                            case "STARTMETHOD":
                                currentScope = new ScopeData();
                                scopeStack.Add(currentScope);
                                break;

                            // ENDMETHOD pops the innermost scope, dropping everything declared in
                            // the method.
                            case "ENDMETHOD":
                                currentScope = null;
                                scopeStack.RemoveAt(scopeStack.Count - 1);
                                break;
                        }

						// check that our last referenced dataset still exists

						if (currentDataSet != "")
						{
							// The default dataset is forgotten once it is no longer visible in any
							// scope.
							if (!CheckDataSetInScope(currentDataSet))
								currentDataSet = "";
						}

                        break;
                        // *******
            }
            return 0;
        }

        // this next method is executed when EXEC ADO is processed during runtime
        // the arguments are used to check if you are calling a nested or an
        // initial program.

        public int RunTimeProcessing(string progId, int sectionNo, int objectId, string sourceCode, SQLDA input_sqlda, SQLDA output_sqlda, WeldeTix rts)
        {
			StringBuilder sb = new StringBuilder();
			sb.Append("@");
			sb.Append(progId);
			sb.Append(":");
			sb.Append(sectionNo.ToString());
			sb.Append(":");
			sb.Append(objectId.ToString());
			// Program "P", section 2, object 0 give "@P:2:0", which keeps names in separate
			// program instances apart.
			objectKey = sb.ToString();
					
            inputHostVars = input_sqlda;
            outputHostVars = output_sqlda;
            compiletime = false;
            runtime = true;
			callingRTS = rts;


            return InterpretExecADO(sourceCode, progId, objectId);
        }

		// get the value of whatever I'm asked for
        public String GetString(string key)
        {
            switch (key)
            {
                case "CURRENTDATASET":
                    if (currentDataSet == "-")
                        return "";

                    if (currentDataSet == "")
                        return FindSingleDataSet();

                    return currentDataSet;

                case "DATATABLE":
						return theDataTable;

            }

            return "";
        }
	}
}
