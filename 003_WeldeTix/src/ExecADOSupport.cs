/*
 * Interprets embedded ADO statements against in-memory DataSets, DataTables and row cursors in two
 * phases: at compile time statements are parsed and names checked, and at run time data and host
 * variables are actually read and changed. CompileTimeProcessing and RunTimeProcessing set the
 * phase flags and host-variable areas, then InterpretExecADO tokenizes the statement text with a
 * Util parser and dispatches on its leading keyword to one process method. Declared objects live
 * in a stack of ScopeData hash tables, keyed mostly by upper-cased name plus a
 * program/section/object suffix, and lookups search the stack innermost first. PREPARE switches
 * the interpreter's state so that following TO statements attach SQL commands to per-table data
 * adapters. A later FILL DATASET or UPDATE DATASOURCE runs those adapters in parent/child order
 * and returns the state to normal.
 */
namespace WeldeTix {
    using System;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Collections;
    using System.Text;
    using System.Transactions;
    using System.Data.Common;

/// <summary>
/// ExecADOSupport 
/// </summary>
   
        [System.Runtime.InteropServices.ComVisible(false)]
    public class ExecADOSupport {
    /// <summary>
    /// Data set chosen at compile time by an "ADO USING name" statement that has nothing after it;
    /// it is copied into theDataSet for later statements that give no USING, and cleared when a
    /// scope boundary leaves it out of scope.
    /// </summary>
    private string currentDataSet;
    /// <summary>
    /// Data set the current statement works on. InterpretExecADO resets it to "" on every call,
    /// then fills it from USING, from currentDataSet or from FindSingleDataSet; DECLARE ... DATASET
    /// also sets it to the name being declared.
    /// </summary>
    private string theDataSet;
    /// <summary>
    /// Name of the standalone DataTable selected by DATATABLE-style statements. While it is empty,
    /// INSERT, UPDATE, DELETE, SELECT and MERGE require a data set and look tables up inside it;
    /// once it is set, they can work on standalone tables instead.
    /// </summary>
    private string theDataTable;
    /// <summary>
    /// Tokenizer over the statement being interpreted; InterpretExecADO replaces it on each call,
    /// and every process method reads and consumes tokens from it, so they must run in the order
    /// the statement's grammar lists them.
    /// </summary>
    private Util parser;
    /// <summary>
    /// Table under construction by DECLARE ... DATATABLE; processTableItem and
    /// processDataColumnList add columns and constraints to whatever table is here, so it must be
    /// set before they run.
    /// </summary>
    private DataTable newDataTable;
    /// <summary>
    /// Data set under construction by DECLARE ... DATASET; the LIKE form replaces it with a clone
    /// of another data set before it is stored.
    /// </summary>
    private DataSet newDataSet;
    /// <summary>
    /// Cursor state being filled by DECLARE ... DATAROWS before it is stored under its name.
    /// </summary>
    private DataRowsSpec newDataRowsSpec;
    /// <summary>
    /// Exactly one of runtime and compiletime is true after CompileTimeProcessing or
    /// RunTimeProcessing has run. Compile-time passes parse and resolve names; run-time passes also
    /// touch data, files, connections and host variables, so each process method guards side
    /// effects with runtime.
    /// </summary>
    private bool runtime;
    private bool compiletime;
    /// <summary>
    /// True when the current compile-time statement named its data set with "USING name"; processTo
    /// then re-resolves preparingDataSet from theDataSet.
    /// </summary>
    private bool usingSpecified;
    /// <summary>
    /// Selects which keywords InterpretExecADO accepts next: normal statements, or the TO/FILL or
    /// TO/UPDATE statements that follow a PREPARE. processFill and processUpdateDataSource set it
    /// back to normal.
    /// </summary>
    private STATE state;
    /// <summary>
    /// Table name to PrepareTableInfo for the current PREPARE, keyed by the names exactly as
    /// written in the PREPARE list. processPrepare creates it afresh; processFill and
    /// processUpdateDataSource set it to null when done.
    /// </summary>
    private Hashtable preparingTables;
    /// <summary>
    /// Data set whose tables the current PREPARE ... TO ... FILL or UPDATE sequence works on; null
    /// outside such a sequence.
    /// </summary>
    private DataSet preparingDataSet;
    /// <summary>
    /// Input host-variable descriptor read by index through getInputHostVar; at compile time it
    /// comes from rts.SQLDAs[1], at run time from the caller of RunTimeProcessing.
    /// </summary>
    private SQLDA inputHostVars;
    /// <summary>
    /// Output host-variable descriptor written by setOutputHostVar; only assigned by
    /// RunTimeProcessing, so it is only written on run-time paths.
    /// </summary>
    private SQLDA outputHostVars;
    /// <summary>
    /// Runtime object supplying the connection, error handler, row counters and parameter
    /// substitution; every call into it assumes CompileTimeProcessing or RunTimeProcessing has set
    /// it.
    /// </summary>
    private WeldeTix callingRTS;
    /// <summary>
    /// Message source; every exception text thrown here comes from MsgLookup.GetString with a
    /// message key, formatted with string.Format where the message takes names.
    /// </summary>
    private Error MsgLookup;

    /// <summary>
    /// Finds the prepare entry for a table by its exact name as a Hashtable key, so lookups must
    /// use the same spelling as the PREPARE list. With mustFind false a missing table yields null,
    /// which callers use to skip tables that were not prepared.
    /// </summary>
    private PrepareTableInfo LookupPrepareTableInfo(string name, bool mustFind) {
        if (preparingTables.Contains(name)) {
            return ((PrepareTableInfo)preparingTables[name]);
        } else if (mustFind) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_MISSING"), name));
        } else {
            return null;
        }
    }

    /// <summary>
    /// One level of declared names; scopeStack holds these from outermost to innermost. Each table
    /// maps a key (name plus suffix) to its object, and a null value is a compile-time placeholder
    /// meaning the name is declared but has no usable object.
    /// </summary>
    private class ScopeData {
        public Hashtable dataSets;
        public Hashtable dataTables;
        public Hashtable dataRows;

        public ScopeData () {
            dataSets = new Hashtable();
            dataTables = new Hashtable();
            dataRows = new Hashtable();
        }
    }

    /// <summary>
    /// State of one declared DATAROWS cursor: the table it reads, its filter, sort order and
    /// row-state selection, the rows picked when it was declared, the current position and the
    /// column ordinals FETCH uses when no column list is given.
    /// </summary>
    private class DataRowsSpec
    {
        public string          name;
        public DataSet         dataSet;
        public DataTable       dataTable;
        public string          filter;
        public string          order;
        public DataViewRowState  rowState;
        public DataRow []      rows;
        public int             currentRow;
        public int             fetchIncrement;
        public int []          defaultColOrdinals;
        /// <summary>
        /// An empty filter and order select every row in table order, and CurrentRows excludes
        /// deleted rows, so a cursor declared with no clauses sees all live rows.
        /// </summary>
        public DataRowsSpec() {
            name = "";
            dataSet = null;
            dataTable = null;
            filter = "";
            order = "";
            rowState = DataViewRowState.CurrentRows;
        }
    }

    private string objectKey = "";
    private string dataRowsKey = "";
    private string relatedDataRowsKey = "";
    /// <summary>
    /// New names are only ever added to currentScope, while lookups search all of scopeStack;
    /// currentScope is the last entry of scopeStack after construction and after each START
    /// boundary in CompileTimeProcessing.
    /// </summary>
    private ScopeData currentScope = new ScopeData();
    private ArrayList scopeStack = new ArrayList();

    /// <summary>
    /// Starts with a single scope on the stack, so declarations made before any program boundary
    /// land in that outermost scope.
    /// </summary>
    public ExecADOSupport(Error errRoutine) {
        currentDataSet = "";
        theDataSet = "";
        theDataTable = "";
        scopeStack.Add(currentScope);
        objectKey = "";
        MsgLookup = errRoutine;
    }

    /// <summary>
    /// Returns input host variable index as stored, or DBNull.Value when its null flag is set; an
    /// index at or beyond sqld means the statement names more host variables than were supplied,
    /// which throws.
    /// </summary>
    private object getInputHostVar(int index) {
        if (index >= inputHostVars.sqld) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_MISSING_INPUT_PARAMS"));
        }
        if (inputHostVars.SQLParams[index].sqlnull) {
            return DBNull.Value;
        }
        return inputHostVars.SQLParams[index].sqldata;
    }

    /// <summary>
    /// Converts input host variable index to type t for storing in a column. Same underlying type
    /// returns the value unchanged, a blank string becomes DBNull.Value, and anything else goes
    /// through Convert.ChangeType: string "42" to Int32 gives 42, while "abc" to Int32 fails and is
    /// rethrown as a mismatch message naming both type names.
    /// </summary>
    private object getInputHostVar(int index, Type t) {
        object val;

        if (index >= inputHostVars.sqld) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_MISSING_INPUT_PARAMS"));
        }
        if (inputHostVars.SQLParams[index].sqlnull) {
            return DBNull.Value;
        }
        val = inputHostVars.SQLParams[index].sqldata;
        try {
            if (t.UnderlyingSystemType == val.GetType().UnderlyingSystemType) {
                return val;
            } else if ((val is System.String) && (val.ToString().Trim().Equals(""))) {
                return DBNull.Value;
            } else {
                return Convert.ChangeType(val, t);
			}
        } catch (Exception) { 
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_CONVERT_MISMATCH"),
                                              inputHostVars.SQLParams[index].sqldata.GetType().FullName, 
                                              t.FullName));
        }
    }

    /// <summary>
    /// Converts the parser's current token to type t without consuming it; callers call
    /// parser.accept() afterwards. After unquoting, the exact text NULL gives DBNull.Value for any
    /// type; strings are returned unchanged even when blank, other types treat blank as DBNull, and
    /// "12.5" to Decimal gives 12.5.
    /// </summary>
    private object getLiteralValue(Type t) {
        string s = parser.unquoteValue(parser.Token);
        if (s.Equals("NULL")) {
            return DBNull.Value;
        }
        try {
            if (t.UnderlyingSystemType == typeof(String)) {
                return s;
            } else if (s.Trim().Equals("")) {
                return DBNull.Value;
            } else {
                return Convert.ChangeType(s, t);
            }
        } catch (Exception) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_CONVERT_LITERAL_MISMATCH"),
                                              s, t.FullName));
        }
    }

    /// <summary>
    /// Writes output host variable index: the value, a null flag that is true exactly when val is
    /// null, and a length, which callers pass as the column's MaxLength (-1 when the column sets
    /// none). The descriptor is also marked as filled from an SQLDA source.
    /// </summary>
    private void setOutputHostVar(int index, object val, int len) {
        if (index >= outputHostVars.sqld) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_MISSING_OUTPUT_PARAMS"));
        }

        outputHostVars.dataSource = SQLDA.DATASOURCE.SRC_SQLDA;
        SQLParam param = outputHostVars.SQLParams[index];
        param.sqldata = val;
        param.sqlnull = (val == null);
        param.sqllen = len;
    }

    /// <summary>
    /// Always adds to the innermost scope; a name already in that scope makes Hashtable.Add throw,
    /// while the same name in an outer scope is simply hidden until this one is removed.
    /// </summary>
    private void AddDataSet(string name, System.Data.DataSet ds) {
        string keyName = name.ToUpper() + objectKey;
        currentScope.dataSets.Add(keyName, ds);
    }

    /// <summary>
    /// Searches scopes innermost first for the upper-cased name plus objectKey. A null entry is a
    /// compile-time placeholder; at compile time it aborts checking with
    /// CompileTimeCheckingNotPossibleException, at run time null is returned. A missing name
    /// reports "not declared" at compile time and "not in use" at run time.
    /// </summary>
    private System.Data.DataSet LookupDataSet(string name) {
        string keyName = name.ToUpper() + objectKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataSets.Contains(keyName)) {
                DataSet ds = (DataSet)s.dataSets[keyName];
                if (compiletime && ds == null) {
                    throw new CompileTimeCheckingNotPossibleException();
                }
                return ds;
            }
        }
        if (compiletime) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), name));
    }

    private System.Data.DataSet LookupRelatedDataSet(string name) {
        string keyName = name.ToUpper() + dataRowsKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataSets.Contains(keyName)) {
                DataSet ds = (DataSet)s.dataSets[keyName];
                if (compiletime && ds == null) {
                    throw new CompileTimeCheckingNotPossibleException();
                }
                return ds;
            }
        }
        if (compiletime) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), name));
    }

    /// <summary>
    /// Removes only the innermost matching entry, so an outer declaration of the same name becomes
    /// visible again; a missing name throws the same messages as LookupDataSet.
    /// </summary>
    private void RemoveDataSet(string name) {
        string keyName = name.ToUpper() + objectKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataSets.Contains(keyName)) {
                s.dataSets.Remove(keyName);
                return;
            }
        }
        if (compiletime) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), name));
    }

    /// <summary>
    /// Picks a default data set when exactly one name is visible. Scopes are walked innermost
    /// first: any scope holding two or more data sets returns "", and single entries must all be
    /// the same key. Global {ORDERS} with an empty method scope gives the key "ORDERS"; global {A}
    /// with method {B} gives "". The key, suffix included, is returned.
    /// </summary>
    private string FindSingleDataSet() {
        string targetScope = "";
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataSets.Count > 1) {
                /* More than one in current scope, no point proceeding */
                return "";
            } else if (s.dataSets.Count == 1) {
                string name="";
                foreach (string n in s.dataSets.Keys) {
                    name = n;
                }
                if (String.IsNullOrEmpty(targetScope)) {
                    targetScope = name;
                } else if (targetScope != name) {
                    return "";
                }
            }
        }
        return targetScope;
    }

    /// <summary>
    /// Matches the key exactly as given, with no upper-casing or suffix, so callers must pass the
    /// form the name was stored under.
    /// </summary>
    private bool CheckDataSetInScope(string name) {
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataSets.Contains(name)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Finds a standalone DataTable (from DECLARE ... DATATABLE, BIND, INITIALIZE or LOAD) by
    /// upper-cased name plus objectKey, innermost scope first; a missing name throws the DataTable
    /// not-declared message.
    /// </summary>
    private System.Data.DataTable LookupDataTable2(string name) {
        string keyName = name.ToUpper() + objectKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataTables.Contains(keyName)) {
                return (DataTable)s.dataTables[keyName];
            }
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_DECLARED"), name));
    }

    /// <summary>
    /// Same search as LookupDataTable2 but reports a missing name with the data-set message;
    /// DECLARE ... DATASET FOR uses it to find the tables it copies.
    /// </summary>
    private System.Data.DataTable LookupDataTable(string name) {
        string keyName = name.ToUpper() + objectKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataTables.Contains(keyName)) {
                return (DataTable)s.dataTables[keyName];
            }
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), name));
    }

    /// <summary>
    /// Finds a table inside a given data set by upper-cased name. Both a null result and any
    /// exception from the lookup are reported with the same not-in-data-set message naming the
    /// table and the data set.
    /// </summary>
    private System.Data.DataTable LookupDataTable(System.Data.DataSet ds, string name) {
        string tn = name.ToUpper();
        try {
            System.Data.DataTable t = ds.Tables[tn];
            if (t == null) {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET"), name, ds.DataSetName));
            }
            return t;
        } catch (Exception) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET"), name, ds.DataSetName));
        }
    }

    /// <summary>
    /// Removes the innermost standalone table with this name and throws when none exists; used
    /// where the table must already be declared.
    /// </summary>
    private void RemoveDataTable(string name) {
        string keyName = name.ToUpper() + objectKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataTables.Contains(keyName)) {
                s.dataTables.Remove(keyName);
                return;
            }
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATATABLE_NOT_DECLARED"), name));
    }

    /// <summary>
    /// Like RemoveDataTable but silent when nothing matches, for callers that replace a table that
    /// may not exist yet, such as BIND without a schema check or LOAD.
    /// </summary>
    private void RemoveDataTable2(string name) {
        string keyName = name.ToUpper() + objectKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataTables.Contains(keyName)) {
                s.dataTables.Remove(keyName);
                return;
            }
        }
    }

    /// <summary>
    /// Stores a cursor in the innermost scope under name plus dataRowsKey; a duplicate key in that
    /// scope makes Hashtable.Add throw, which is reported as the cursor already being open.
    /// </summary>
    private void AddDataRows(string name, DataRowsSpec drc) {
        string keyName = name.ToUpper() + dataRowsKey;
        try {
            currentScope.dataRows.Add(keyName, drc);
        } catch (Exception) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_ALREADY_OPEN"), name));
        }
    }

    /// <summary>
    /// Finds a cursor innermost first under dataRowsKey. A null entry is the compile-time
    /// placeholder and aborts checking in either phase; a missing name gives "not declared" at
    /// compile time and "not open" at run time.
    /// </summary>
    private DataRowsSpec LookupDataRows(string name) {
        string keyName = name.ToUpper() + dataRowsKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataRows.Contains(keyName)) {
                DataRowsSpec drc = (DataRowsSpec)s.dataRows[keyName];
                if (drc == null) {
                    throw new CompileTimeCheckingNotPossibleException();
                }
                return drc;
            }
        }
        if (compiletime) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_DECLARED"), name));
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_OPEN"), name));
    }

    /// <summary>
    /// Same as LookupDataRows but keyed with relatedDataRowsKey, used for the cursor named in WHERE
    /// CHILDREN OF or WHERE PARENTS OF.
    /// </summary>
    private DataRowsSpec LookupRelatedDataRows(string name) {
        string keyName = name.ToUpper() + relatedDataRowsKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataRows.Contains(keyName)) {
                DataRowsSpec drc = (DataRowsSpec)s.dataRows[keyName];
                if (drc == null) {
                    throw new CompileTimeCheckingNotPossibleException();
                }
                return drc;
            }
        }
        if (compiletime) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_DECLARED"), name));
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_OPEN"), name));
    }
    
    /// <summary>
    /// Removes the innermost cursor entry under dataRowsKey; CLOSE and the end of a compile-time
    /// DECLARE use it.
    /// </summary>
    private void RemoveDataRows(string name) {
        string keyName = name.ToUpper() + dataRowsKey;
        for (int i = scopeStack.Count - 1; i >= 0; i--) {
            ScopeData s = (ScopeData)scopeStack[i];
            if (s.dataRows.Contains(keyName)) {
                s.dataRows.Remove(keyName);
                return;
            }
        }
        if (compiletime) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_DECLARED"), name));
        }
        throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATAROWS_NOT_OPEN"), name));
    }

    /// <summary>
    /// Finds a column by upper-cased name; both a null result and any exception from the indexer
    /// become the same column-not-in-table message.
    /// </summary>
    private DataColumn LookupDataColumn(DataTable dt, string name) {
        try {
            DataColumn c = dt.Columns[name.ToUpper()];
            if (c == null) {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE"), name, dt.TableName));
            }
            return c;
        } catch (Exception) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE"), name, dt.TableName));
        }
    }

    /// <summary>
    /// Parses "(col, col, ...)" into columns of newDataTable, keeping the written order: "(B, A)"
    /// yields [B, A]. Names are used as the parser returns them, and only columns already added can
    /// be found, so a constraint must come after the columns it names.
    /// </summary>
    private DataColumn [] processDataColumnList() {
        ArrayList l = new ArrayList();
        parser.accept("(");
        do {
            string n = parser.acceptSQLIdent();
            DataColumn c = newDataTable.Columns[n];
            if (c == null) {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE"), n, newDataTable.TableName));
            }
            l.Add(c);
        } while (parser.option(","));
        parser.accept(")");
        return (DataColumn [])(l.ToArray(typeof(DataColumn)));
    }

    /// <summary>
    /// Parses one item of a DECLARE ... DATATABLE list: either "CONSTRAINT name PRIMARY KEY|UNIQUE
    /// (cols)" or a column definition "name type [(length)] options...".
    /// </summary>
    private void processTableItem() {
        bool isUniqueKey = false;
        int op;

        // The constraint name is the next token whatever it is; PRIMARY must be followed by KEY
        // and marks the constraint as the primary key, UNIQUE leaves it a plain unique constraint.
        if (parser.option("CONSTRAINT")) {
            string constraintName = parser.accept();
            op = parser.option("PRIMARY", "UNIQUE");
            switch (op) {
            case 0:     
                parser.accept("KEY");
                isUniqueKey = true;
                break;
            case 1:     
                break;
            }
            try {
                DataColumn[] cols = processDataColumnList();
                // Any failure adding the constraint, such as a column list that is not unique in
                // existing rows, is rethrown with the constraint message wrapping the original
                // text.
                newDataTable.Constraints.Add(constraintName, cols, isUniqueKey);
            }
            catch (Exception e) {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_CONSTRAINT_ERROR"), e.Message));
            }
        } else {
            // Column definition: the type comes from parser.acceptType, and only string columns
            // accept a "(n)" length, stored as MaxLength and later used as the host-variable
            // length and parameter size.
            string colName = parser.acceptSQLIdent();
            Type dataType = parser.acceptType();
            DataColumn c = new DataColumn(colName, dataType);
            // For example "NAME string(30)" gives a string column with MaxLength 30; without the
            // parentheses MaxLength keeps its default.
            if (dataType == typeof(string)) {
                if (parser.option("(")) {
                    c.MaxLength = parser.acceptInt();
                    parser.accept(")");
                }
            }
            bool moreOptions = true;
            // Options may appear in any order and any number of times; the loop stops at the first
            // token that is none of them, and later options override earlier ones, so "NULL NOT
            // NULL" leaves AllowDBNull false.
            while (moreOptions) {
                op = parser.option("NOT", "NULL", "DEFAULT", "READ", "READONLY", "UNIQUE", "AUTOINCREMENT", "CAPTION");
                switch (op) {
                case 0:     // NOT NULL
                    parser.accept("NULL");
                    c.AllowDBNull = false;
                    break;
                case 1:     // NULL
                    c.AllowDBNull = true;
                    break;
                case 2:     // DEFAULT <value>
                    // The DEFAULT value is the raw token text; converting it to the column's type
                    // is left to DataColumn.
                    c.DefaultValue = parser.accept();
                    break;
                case 3:     // READ ONLY
                    parser.accept("ONLY");
                    c.ReadOnly = true;
                    break;
                case 4:     // READONLY
                    c.ReadOnly = true;
                    break;
                case 5:     // UNIQUE
                    c.Unique = true;
                    break;
                // AUTOINCREMENT FROM 100 BY 10 gives new rows the values 100, 110, 120 and so on
                // in this column.
                case 6:     // AUTOINCREMENT FROM <number> BY <number>
                    parser.accept("FROM");
                    int seedValue = parser.acceptInt();
                    parser.accept("BY");
                    int stepValue = parser.acceptInt();
                    c.AutoIncrement = true;
                    c.AutoIncrementSeed = seedValue;
                    c.AutoIncrementStep = stepValue;
                    break;
                case 7:     // CAPTION <string>
                    c.Caption = parser.accept();
                    break;
                default:
                    moreOptions = false;
                    break;
                }
            }
            newDataTable.Columns.Add(c);
        }
    }

    /// <summary>
    /// Parses the whole "( item, item, ... )" list into a fresh DataTable and stores it in the
    /// innermost scope under the upper-cased name plus objectKey. It runs in both phases, so a real
    /// table exists at compile time for later checks; a second declaration in the same scope makes
    /// Hashtable.Add throw.
    /// </summary>
    private void processDeclareDataTable(string tableName) {
        string keyName = tableName.ToUpper();
        newDataTable = new DataTable(tableName);
        parser.accept("(");
        processTableItem();
        while (parser.option(",")) {
            processTableItem();
        }
        parser.accept(")");
        currentScope.dataTables.Add(keyName + objectKey, newDataTable);
    }

    /// <summary>
    /// Declares a data set in one of three forms: FOR a list of declared tables with optional
    /// relations and SAVE SCHEMA, FROM an XML schema file, or LIKE another data set. The result is
    /// stored under the upper-cased name in the innermost scope.
    /// </summary>
    private void processDeclareDataSet(string dsName) {
        theDataSet = dsName;
        string keyName = dsName.ToUpper();
        newDataSet = new DataSet(dsName);
        // The placeholder makes the name declared while its definition is parsed, so a reference
        // to it from its own definition, or later statements after a failed declaration, end
        // checking instead of reporting an undeclared name.
        if (compiletime)
            AddDataSet(keyName, null);
        switch (parser.accept("FOR", "FROM", "LIKE")) {
        case 0:     // FOR
            // Each listed table is copied by Clone, schema only without rows. At run time the
            // standalone table is then removed, so its name no longer resolves outside the data
            // set; at compile time it stays declared.
            do {
                string tableName = parser.acceptSQLIdent();
                DataTable dt = LookupDataTable(tableName);
                // Each data set receives its own clone, so two data sets built FOR the same table
                // do not share a DataTable.
                newDataSet.Tables.Add(dt.Clone());
                if (runtime) {
                    RemoveDataTable(tableName);
                }
            } while (parser.option(","));
            // Optional "[NESTED] RELATION name child (cols) REFERENCES parent (cols) [WITH
            // CONSTRAINTS] [ON ...]" clauses, separated by commas; the loop ends at the first
            // point where RELATION does not follow.
            do {
                bool nested = false;

                if (parser.option("NESTED")) {
                    nested=true;
                }
                if (!parser.option("RELATION")) {
                    break;
                }
                
                // The table before REFERENCES is the child and the one after is the parent:
                // "RELATION R1 LINES (ORDERID) REFERENCES ORDERS (ID)" makes ORDERS.ID the parent
                // key and LINES.ORDERID the child key. Both tables are taken from the new data
                // set, so they must be in the FOR list.
                string relationName = parser.acceptSQLIdent();
                string t1Name = parser.acceptSQLIdent();
                DataTable t1 = newDataSet.Tables[t1Name];
                ArrayList colArray1 = new ArrayList();
                parser.accept("(");
                do {
                    string c1Name = parser.acceptSQLIdent();
                    DataColumn c1 = t1.Columns[c1Name];
                    colArray1.Add(c1);
                } while (parser.option(","));
                parser.accept(")");
                parser.accept("REFERENCES");   
                
                string t2Name = parser.acceptSQLIdent();
                DataTable t2 = newDataSet.Tables[t2Name];
                ArrayList colArray2 = new ArrayList();
                parser.accept("(");
                do {
                    string c2Name = parser.acceptSQLIdent();
                    DataColumn c2 = t2.Columns[c2Name];
                    colArray2.Add(c2);
                } while (parser.option(","));
                parser.accept(")");

                bool constraint = false;
                if (parser.option("WITH")) {
                    constraint = true;
                    parser.accept("CONSTRAINTS");
                }
                // With createConstraints true the relation creates a unique constraint on the
                // parent columns and a foreign-key constraint on the child when it is added to the
                // data set; ChildKeyConstraint exists only then, which is why ON rules are
                // accepted only after WITH CONSTRAINTS.
                DataRelation rel = new DataRelation(relationName, (DataColumn[])(colArray2.ToArray(typeof(DataColumn))), (DataColumn[])(colArray1.ToArray(typeof(DataColumn))), constraint);
                if (nested) {
                    rel.Nested = true;
                }
                newDataSet.Relations.Add(rel);
                if (constraint) {
                    // Each "ON ACCEPT OR REJECT", "ON DELETE" or "ON UPDATE" clause sets one rule
                    // of the foreign-key constraint; repeated clauses for the same rule leave the
                    // last one in force.
                    while (parser.option("ON")) {
                        switch (parser.accept("ACCEPT", "DELETE", "UPDATE")) {
                        case 0:     // ACCEPT OR REJECT CASCADE
                            parser.accept("OR");
                            parser.accept("REJECT");
                            switch (parser.accept("CASCADE", "NO")) {
                            case 0:      // CASCADE
                                rel.ChildKeyConstraint.AcceptRejectRule = AcceptRejectRule.Cascade;
                                break;
                            case 1:      // NO ACTION
                                parser.accept("ACTION");
                                rel.ChildKeyConstraint.AcceptRejectRule = AcceptRejectRule.None;
                                break;
                            }
                            break;
                        case 1:     // DELETE
                            switch (parser.accept("CASCADE", "NO", "SET")) {
                            case 0:     // DELETE CASCADE
                                rel.ChildKeyConstraint.DeleteRule = Rule.Cascade;
                                break;
                            case 1:     // DELETE NO ACTION
                                parser.accept("ACTION");
                                rel.ChildKeyConstraint.DeleteRule = Rule.None;
                                break;
                            case 2:     // DELETE SET DEFAULT|NULL
                                switch (parser.accept("DEFAULT", "NULL")) {
                                case 0:
                                    rel.ChildKeyConstraint.DeleteRule = Rule.SetDefault;
                                    break;
                                case 1:
                                    rel.ChildKeyConstraint.DeleteRule = Rule.SetNull;
                                    break;
                                }
                                break;
                            }
                            break;
                        case 2:     // UPDATE
                            switch (parser.accept("CASCADE", "NO", "SET")) {
                            case 0:     // UPDATE CASCADE
                                rel.ChildKeyConstraint.UpdateRule = Rule.Cascade;
                                break;
                            case 1:     // UPDATE NO ACTION
                                parser.accept("ACTION");
                                rel.ChildKeyConstraint.UpdateRule = Rule.None;
                                break;
                            case 2:     // UPDATE SET DEFAULT|NULL
                                switch (parser.accept("DEFAULT", "NULL")) {
                                case 0:
                                    rel.ChildKeyConstraint.UpdateRule = Rule.SetDefault;
                                    break;
                                case 1:
                                    rel.ChildKeyConstraint.UpdateRule = Rule.SetNull;
                                    break;
                                }
                                break;
                            }
                            break;
                        }
                    }
                }

            } while (parser.option(","));
            // SAVE SCHEMA TO writes the schema file only during the compile-time pass; at run time
            // the clause is parsed and has no effect.
            if (parser.option("SAVE")) {    // SAVE SCHEMA TO file
                parser.accept("SCHEMA");
                parser.accept("TO");
                string fileName = parser.acceptSQLIdent();
                fileName = parser.unquoteIdent(fileName);
                if (compiletime) {
                    newDataSet.WriteXmlSchema(fileName);
                }
            }
            break;
        // The schema is read from the file in both phases, so the file must be readable when
        // compiling and when running.
        case 1:     // FROM file
        {
            string fileName = parser.acceptSQLIdent();
            fileName = parser.unquoteIdent(fileName);
            newDataSet.ReadXmlSchema(fileName);
        }
        break;
        // LIKE copies another data set's schema with Clone; if that data set is only a
        // compile-time placeholder, LookupDataSet ends checking.
        case 2:     // LIKE
        {
            string t1Name = parser.acceptSQLIdent();
            DataSet ds;
            ds = LookupDataSet(t1Name);
            newDataSet = ds.Clone();
        }
        break;
        }
        // The compile-time placeholder is swapped for the finished data set; at run time the name
        // is added directly, so it must not already exist in the innermost scope.
        if (compiletime) {
            RemoveDataSet(keyName);
        }
        AddDataSet(keyName, newDataSet);
    }

    /// <summary>
    /// Only parses "[name] TO :hostvar WITH TRANSACTION :hostvar"; all values are consumed and
    /// nothing is stored.
    /// </summary>
    private void processBindConnection() {
        if (!parser.peek("TO")) {
            parser.acceptCOBOLIdent();
        }
        parser.accept("TO");
        parser.acceptHostVar();
        parser.accept("WITH");
        parser.accept("TRANSACTION");
        parser.acceptHostVar();
    }

    /// <summary>
    /// Only consumes an optional name; nothing is unbound in this code.
    /// </summary>
    private void processUnbindConnection() {
        if (!parser.atEnd()) {
            parser.acceptCOBOLIdent();
        }
    }

    /// <summary>
    /// BIND TO :hostvar attaches the DataSet in input host variable 0 to the selected data set. The
    /// data set must be chosen by USING or by the single-data-set default, and at compile time it
    /// must be declared.
    /// </summary>
    private void processBindDataSet() {
        if (theDataSet == "") {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "BIND"));
        }
        if (compiletime) {
            LookupDataSet(theDataSet);
        }
        parser.accept("TO");
        parser.acceptHostVar();
        if (parser.option("WITH")) {
            parser.accept("SCHEMA");
            parser.accept("CHECK");
            if (runtime) {
                // With SCHEMA CHECK the host data set is first merged into the declared one with
                // MissingSchemaAction.Error, which throws if it has tables or columns the declared
                // schema lacks; only then is the declared entry replaced by the host data set.
                LookupDataSet(theDataSet).Merge((DataSet)getInputHostVar(0), true, MissingSchemaAction.Error);
                RemoveDataSet(theDataSet);
                AddDataSet(theDataSet, (DataSet)getInputHostVar(0));
            }
        } else if (runtime) {
            // Without a check the host data set is stored by indexer, which adds or overwrites
            // without a duplicate error, and always in the innermost scope even when the name was
            // declared further out.
            currentScope.dataSets[theDataSet.ToUpper() + objectKey] = (DataSet)getInputHostVar(0);
        }
    }

    /// <summary>
    /// "DATATABLE name BIND TO :hostvar [WITH SCHEMA CHECK]" replaces a standalone table with the
    /// DataTable in input host variable 0; at compile time the name must already be declared.
    /// </summary>
    private void processBindDataTable() {
        DataTable t = null;
        theDataTable = parser.UC_accept();
        if (compiletime) {
            t = LookupDataTable2(theDataTable);
        }

        parser.accept("BIND");
        parser.accept("TO");
        parser.acceptHostVar();
        if (parser.option("WITH")) {
            parser.accept("SCHEMA");
            parser.accept("CHECK");
            // The declared table is cleared and the host table merged into it with
            // MissingSchemaAction.Error purely as a schema test; after it passes, the declared
            // table is dropped and the host table is stored in its place.
            if (runtime) {
                t = LookupDataTable2(theDataTable);
                t.Clear();
                t.Merge((DataTable)getInputHostVar(0), true, MissingSchemaAction.Error);
                RemoveDataTable(theDataTable);
                t=(DataTable)getInputHostVar(0);
                currentScope.dataTables.Add(theDataTable + objectKey, t);
             }
        } else if (runtime) {
                // Without a check any existing entry is removed silently and the host table is
                // stored in the innermost scope.
                RemoveDataTable2(theDataTable);
                t=(DataTable)getInputHostVar(0);
                currentScope.dataTables.Add(theDataTable + objectKey, t);
        }
    }

    /// <summary>
    /// INITIALIZE DATASET resolves the selected data set; INITIALIZE DATATABLE name finds the
    /// standalone table or, in either phase, creates an empty one when the lookup fails. RETURNING
    /// then passes the object to output host variable 0 at run time.
    /// </summary>
    private void processInitializeDataSet() {
        DataSet ds = null;
        DataTable dt = null;
        switch (parser.accept("DATASET", "DATATABLE")) {
        case 0:
            theDataTable = "";
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "INITIALIZE"));
            }
            ds = LookupDataSet(theDataSet);
            break;
        case 1:
            // Setting theDataTable here also steers later statements in this call toward the
            // standalone table.
            theDataTable = parser.UC_accept();
            try {
                dt = LookupDataTable2(theDataTable);
            } catch (Exception) {
                dt = new DataTable(theDataTable);
                currentScope.dataTables.Add(theDataTable + objectKey, dt);
            }
            break;
        }
        // Only at run time is the chosen DataSet or DataTable handed back; theDataTable being
        // empty selects the data set.
        if (parser.option("RETURNING")) {
            parser.acceptHostVar();
            if (runtime) {
                if (theDataTable == "") {
                    setOutputHostVar(0, ds, 0);
                } else {
                    setOutputHostVar(0, dt, 0);
                }
            }
        }
    }

    /// <summary>
    /// "GET CHANGES INTO :hv" returns the selected data set's changes; "GET DATATABLE name
    /// [CHANGES] INTO :hv" returns the table from inside the selected data set, or the standalone
    /// one when none is selected, either whole or only its changes.
    /// </summary>
    private void processGetChanges() {
        DataSet ds = null;
        DataTable dt = null;
        bool onlyChanges = false;

        switch (parser.accept("CHANGES", "DATATABLE")) {
        case 0: // CHANGES
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "GET"));
            }
            ds = LookupDataSet(theDataSet);
            break;
        case 1: // DATATABLE
            theDataTable = parser.UC_accept();

            if (theDataSet=="") {
                dt = LookupDataTable2(theDataTable);
            }else{
                ds = LookupDataSet(theDataSet);
                dt = LookupDataTable(ds, theDataTable);
            }
            if (parser.option("CHANGES")) {
                onlyChanges=true;
            }
            break;
        }
        parser.accept("INTO");
        parser.acceptHostVar();
        if (runtime) {
            if (theDataTable == "") {
                // GetChanges returns null when nothing has changed, so the host variable receives
                // a null and the no-data condition (100, "02000") is also raised.
                setOutputHostVar(0, ds.GetChanges(), 0);
                if (!ds.HasChanges()) {
                    callingRTS.errorHandler.setSQLError(100, "02000");
                }
            } else {
                // Without CHANGES the whole table is returned and no no-data condition is raised,
                // even when the table is empty.
                if (onlyChanges) {
                    DataTable t = dt.GetChanges();
                    setOutputHostVar(0, t, 0);
                    if (t == null || t.Rows.Count==0) {
                        callingRTS.errorHandler.setSQLError(100, "02000");
                    }
                }else{
                    setOutputHostVar(0, dt, 0);
                }
            }
        }
    }

    /// <summary>
    /// LOAD DATASET or LOAD DATATABLE name FROM a cursor, a file name or a host variable holding
    /// the file name, with an optional SCHEMA CHECK and an optional RETURNING host variable for the
    /// loaded object.
    /// </summary>
    private void processLoadDataSet() {
        DataSet ds = null;
        DataTable dt = null;
        switch (parser.accept("DATASET", "DATATABLE")) {
        case 0:
            theDataTable = "";
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "LOAD"));
            }
            break;
        case 1:
            theDataTable = parser.UC_accept();
            break;
        }
        parser.accept("FROM");
        string fileName=null;
        // From a cursor, the target table is emptied and refilled from the reader the connection
        // finds for this program, object and cursor name; LoadOption.OverwriteChanges sets both
        // current and original values, so the loaded rows appear unchanged.
        if (parser.option("CURSOR")) {
            string c = parser.acceptCOBOLIdent();
            if (runtime) {
                if (theDataSet != "") {
                    ds = LookupDataSet(theDataSet);
                    dt = LookupDataTable(ds, theDataTable);
                }else{
                    dt = LookupDataTable2(theDataTable);
                }
                dt.Clear();
                // The cursor must be known to callingRTS.currentConnection under
                // callingRTS.currentProg and currentObject at the time LOAD runs.
                IDataReader dataReader = callingRTS.currentConnection.FindCursor(callingRTS.currentProg, callingRTS.currentObject, c);
                dt.Load(dataReader,LoadOption.OverwriteChanges);
            }
        } else {
            // A host-variable file name is only read at run time; at compile time fileName stays
            // null, which is never used because file access in this branch is guarded by runtime.
            if (parser.optionHostVar()) {
                if (runtime) {
                    fileName=(string)getInputHostVar(0);
                }
            } else {
                fileName = parser.acceptSQLIdent();
                fileName = parser.unquoteIdent(fileName);
            }
            // With SCHEMA CHECK the file is read into a fresh object and merged with
            // MissingSchemaAction.Error, so its rows are added to the existing data and any table
            // or column unknown to the declared schema throws.
            if (parser.option("WITH")) {
                parser.accept("SCHEMA");
                parser.accept("CHECK");
                if (runtime) {
                    if (theDataTable == "") {
                        ds = LookupDataSet(theDataSet);
                        DataSet newDS = new DataSet();
                        newDS.ReadXml(fileName,XmlReadMode.ReadSchema);
                        ds.Merge(newDS, true, MissingSchemaAction.Error);
                    }else {
                        dt = LookupDataTable2(theDataTable);
                        DataTable newDT = new DataTable();
                        newDT.ReadXml(fileName);
                        dt.Merge(newDT, true, MissingSchemaAction.Error);
                    }
                }
            } else if (runtime) {
                // Without a check the file replaces the data: a new data set is added to the
                // innermost scope, or the standalone table is removed if present and a freshly
                // read one stored.
                if (theDataTable == "") {
                    ds = new DataSet(theDataSet);
                    ds.ReadXml(fileName, XmlReadMode.ReadSchema);
                    AddDataSet(theDataSet, ds);
                } else {
                    dt = new DataTable(theDataTable);
                    dt.ReadXml(fileName);
                    RemoveDataTable2(theDataTable);
                    currentScope.dataTables.Add(theDataTable + objectKey, dt);
                }
            }
        }
        if (parser.option("RETURNING")) {
            parser.acceptHostVar();
            if (runtime) {
                if (theDataTable == "") {
                    setOutputHostVar(0, ds, 0);
                } else {
                    setOutputHostVar(0, dt, 0);
                }
            }
        }
    }

    /// <summary>
    /// SAVE DATASET or SAVE DATATABLE name [WITH SCHEMA] TO a file name or host variable. A data
    /// set is always written with its schema; a table is written with or without schema according
    /// to WITH SCHEMA.
    /// </summary>
    private void processSaveDataSet() {
        DataSet ds = null;
        DataTable dt = null;
        bool withSchema=false;
        switch (parser.accept("DATASET", "DATATABLE")) {
        case 0:
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "SAVE"));
            }
            ds = LookupDataSet(theDataSet);
            break;
        case 1:
            theDataTable = parser.UC_accept();
            break;
        }
        switch (parser.accept("TO","WITH")) {
        case 0: // TO
            break;
        case 1: // WITH
            parser.accept("SCHEMA");
            withSchema=true;
            parser.accept("TO");
            break;
        }
        string fileName=null;
        if (parser.optionHostVar()) {
            if (runtime) {
                fileName=(string)getInputHostVar(0);
            }
        } else {
            fileName = parser.acceptSQLIdent();
            fileName = parser.unquoteIdent(fileName);
        }
        if (runtime) {
            // ds is only non-null in the DATASET form, so it chooses the data set path even when
            // theDataTable still holds a name from an earlier statement.
            if (theDataTable == "" || ds != null) {
                ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
            }else {
                dt = LookupDataTable2(theDataTable);
                if (withSchema) {
                    dt.WriteXml(fileName, XmlWriteMode.WriteSchema);
                }else{
                    dt.WriteXml(fileName, XmlWriteMode.IgnoreSchema);
                }
            }
        }
    }

    /// <summary>
    /// The lookup runs in both phases so an undeclared name is reported at compile time, but the
    /// entry is removed only at run time, so later compile-time statements still see it declared.
    /// </summary>
    private void processUnbindDataSet() {
        if (theDataSet == "") {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "UNBIND"));
        }
        LookupDataSet(theDataSet);
        if (runtime) {
            RemoveDataSet(theDataSet);
        }
    }

    /// <summary>
    /// Same pattern for a standalone table: checked in both phases, removed only at run time.
    /// </summary>
    private void processUnbindDataTable() {
        theDataTable = parser.UC_accept();
        LookupDataTable2(theDataTable);
        if (runtime) {
            RemoveDataTable(theDataTable);
        }
    }

    /// <summary>
    /// CLEAR ALL DATATABLES empties every table of the selected data set; CLEAR t1, t2 empties
    /// listed tables, inside the selected data set if there is one, otherwise standalone tables.
    /// DataTable.Clear removes rows outright rather than marking them deleted.
    /// </summary>
    private void processClear() {
        DataSet ds = null;
        DataTable dt = null;

        if (theDataSet != "") {
            ds = LookupDataSet(theDataSet);
        }
        // ALL DATATABLES needs a selected data set; the table names are still resolved at compile
        // time, while rows are only removed at run time.
        if (parser.option("ALL")) {
            parser.accept("DATATABLES");
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "CLEAR"));
            }
            if (ds == null) {
                ds = LookupDataSet(theDataSet);
            }
            if (runtime) {
                if (ds == null) {
                    throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "CLEAR"));
                }
                foreach (DataTable t in ds.Tables) {
                    t.Clear();
                }
            }
        } else {
            // Each name is resolved in both phases, so a wrong table name in the list is caught at
            // compile time.
            do {
                string tableName = parser.acceptSQLIdent();
                if (theDataSet != "") {
                    dt = LookupDataTable(ds, tableName);
                } else {
                    dt = LookupDataTable2(tableName);
                }
                if (runtime) {
                    dt.Clear();
                }
            } while (parser.option(","));
        }
    }

    /// <summary>
    /// MERGE into the selected data set or a table: from a DataSet host variable, from another data
    /// set, or from a source table, optionally restricted to rows of a given state and filter.
    /// PRESERVE CHANGES and ON SCHEMA DIFFERENCE set the Merge arguments.
    /// </summary>
    private void processMerge() {
        DataSet ds = null;
        DataTable dt = null;
        if (theDataTable == "") {
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "MERGE"));
            }
            ds = LookupDataSet(theDataSet);
        }
        bool preserveChanges = false;
        MissingSchemaAction msa = MissingSchemaAction.Add;
        RHS rhs = RHS.DATASET;
        DataSet src = null;
        DataTable srcTable = null;
        DataRow[] srcRows = null;
        DataTable origDataTable = null;

        // The host-variable source is only read at run time; at compile time src stays null, which
        // the HOSTVAR branch below skips.
        switch (parser.accept("DATASET", "DATATABLE")) {
        case 0:     // DATASET
            if (ds == null) {
                ds = LookupDataSet(theDataSet);
            }
            if (parser.option("FROM")) {
                rhs = RHS.HOSTVAR;

                parser.acceptHostVar();
                if (runtime) {
                    src = (DataSet)getInputHostVar(0, typeof(System.Data.DataSet));
                }
            } else {
                string otherDataSetName = parser.accept();
                rhs = RHS.DATASET;
                src = LookupRelatedDataSet(otherDataSetName);
            }
            break;
        case 1:     // DATATABLE
        {
            string toTableName = parser.accept();
            parser.accept("FROM");
            // After FROM, the DATASET form takes the source table from another data set under the
            // related-data-set key; the DATATABLE form names a standalone table and also sets
            // theDataTable.
            switch (parser.option("DATASET", "DATATABLE")) {
            case 0: // DATASET name
            {
                string otherDataSetName = parser.accept();
                src = LookupRelatedDataSet(otherDataSetName);
                srcTable = LookupDataTable(src, toTableName);
            }
            break;
            case 1: // DATATABLE name
                theDataTable = parser.UC_accept();
                srcTable = LookupDataTable2(toTableName);
                origDataTable = LookupDataTable2(theDataTable);
                break;
            }
            string filter = "";
            switch (parser.option("FOR", "WHERE")) {
            case 0: // FOR <row spec>
            {
                System.Data.DataViewRowState rs = System.Data.DataViewRowState.CurrentRows;
                switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED")) {
                case 0:     // ADDED
                    rs = System.Data.DataViewRowState.Added;
                    break;
                case 1:     // CURRENT
                    rs = System.Data.DataViewRowState.CurrentRows;
                    break;
                case 2:     // DELETED
                    rs = System.Data.DataViewRowState.Deleted;
                    break;
                case 3:     // MODIFIED
                    switch (parser.accept("CURRENT", "ORIGINAL")) {
                    case 0:     // CURRENT
                        rs = System.Data.DataViewRowState.ModifiedCurrent;
                        break;
                    case 1:     // ORIGINAL
                        rs = System.Data.DataViewRowState.ModifiedOriginal;
                        break;
                    }
                    break;
                case 4:     // ORIGINAL
                    rs = System.Data.DataViewRowState.OriginalRows;
                    break;
                case 5:     // UNCHANGED
                    rs = System.Data.DataViewRowState.Unchanged;
                    break;
                }
                parser.accept("DATAROWS");
                rhs = RHS.DATAROWS;
                if (parser.option("WHERE")) {
                    // The filter text runs up to PRESERVE, ON or the end of the statement, and
                    // callingRTS.replaceParams receives it with the input descriptor and
                    // parser.ParamCount - 1 before it is used by Select.
                    filter = parser.captureTo("PRESERVE", "ON", "");
                    filter = callingRTS.replaceParams(filter,inputHostVars,parser.ParamCount-1);
                }
                srcRows = srcTable.Select(filter, "", rs);
            }
            break;
            case 1: // WHERE <filter expr>
                rhs = RHS.DATAROWS;
                filter = parser.captureTo("PRESERVE", "ON", "");
                filter = callingRTS.replaceParams(filter,inputHostVars,parser.ParamCount-1);
                srcRows = srcTable.Select(filter);
                break;
            default:
                rhs = RHS.DATATABLE;
                break;
            }
        }
        break;
        }
        // PRESERVE CHANGES passes preserveChanges true to Merge, which keeps the target's current
        // values for rows that match.
        if (parser.option("PRESERVE")) {    // PRESERVE CHANGES
            parser.accept("CHANGES");
            preserveChanges = true;
        }
        // ON SCHEMA DIFFERENCE chooses how Merge treats source tables and columns missing from the
        // target; with no clause MissingSchemaAction.Add is used.
        if (parser.option("ON")) {          // ON SCHEMA DIFFERENCE ADD|IGNORE|ERROR WITH KEY
            parser.accept("SCHEMA");
            parser.accept("DIFFERENCE");
            switch (parser.accept("ADD", "IGNORE", "ERROR")) {
            case 0:     // ADD
                if (parser.option("WITH")) {    // WITH KEY
                    parser.accept("KEY");
                    msa = MissingSchemaAction.Ignore;
                } else {
                    msa = MissingSchemaAction.Add;
                }
                break;
            case 1:     // IGNORE
                msa = MissingSchemaAction.Ignore;
                break;
            case 2:     // ERROR
                msa = MissingSchemaAction.Error;
                break;
            }
        }
        // With no table selected the target is the data set, and the kind of source parsed above
        // picks the Merge overload; the host-variable form merges only at run time.
        if (theDataTable == "") {
            switch (rhs) {
            case RHS.DATASET:
                ds.Merge(src, preserveChanges, msa);
                break;
            case RHS.DATATABLE:
                ds.Merge(srcTable, preserveChanges, msa);
                break;
            case RHS.DATAROWS:
                ds.Merge(srcRows, preserveChanges, msa);
                break;
            case RHS.HOSTVAR:
                if (runtime) {
                    ds.Merge(src, preserveChanges, msa);
                }
                break;
            }
        } else {
            switch (rhs) {
            case RHS.DATATABLE:
                srcTable.Merge(origDataTable, preserveChanges, msa);
                break;
            case RHS.DATAROWS:
                srcTable.Merge(origDataTable, preserveChanges, msa);
                break;
            case RHS.HOSTVAR:
                if (runtime) {
                    srcTable.Merge(origDataTable, preserveChanges, msa);
                }
                break;
            }
        }
    }

    /// <summary>
    /// INSERT INTO t [(cols)] VALUES (...) adds one row. The table is taken from the selected data
    /// set when its name differs from theDataTable, otherwise from the standalone tables.
    /// </summary>
    private void processInsert() {
        int[] order = null;
        ArrayList colNames = null;
        DataSet ds = null;
        DataTable dt = null;

        if (theDataTable == "") {
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "INSERT"));
            }
            ds = LookupDataSet(theDataSet);
        }
        parser.accept("INTO");
        string activeTableName = parser.acceptSQLIdent();
        // For example with data set DS selected and theDataTable empty, "INSERT INTO LINES"
        // resolves DS.LINES; with theDataTable "LINES" and no data set, it resolves the standalone
        // LINES.
        if ((activeTableName != theDataTable) && (ds != null)) {
            ds = LookupDataSet(theDataSet);
            dt = LookupDataTable(ds, activeTableName);
        } else {
            dt = LookupDataTable2(activeTableName);
        }
        // A column list maps values to ordinals in written order: for columns (ID, NAME, QTY),
        // "(QTY, ID)" gives order [2, 0], so the first value goes to QTY.
        if (parser.option("(")) {
            colNames = new ArrayList();
            do {
                string s = parser.acceptSQLIdent();
                colNames.Add(s);
            } while (parser.option(","));
            parser.accept(")");
            order = new int[colNames.Count];
            for (int i = 0; i < colNames.Count; i++) {
                order[i] = LookupDataColumn(dt, (string)(colNames[i])).Ordinal;
            }
        } else {
            // Without a list every column is filled in table order; slot 0 is already 0 from array
            // initialization, so starting the loop at 1 still yields [0, 1, 2, ...].
            order = new int[dt.Columns.Count];
            for (int i = 1; i < dt.Columns.Count; i++) {
                order[i] = i;
            }
        }
        parser.accept("VALUES");
        parser.accept("(");
        int hvar = 0;
        int item = 0;
        DataRow newRow = null;
        if (runtime) {
            newRow = dt.NewRow();
        }
        // Host variables are numbered separately from literals: VALUES (:a, 'x', :b) reads host
        // variable 0, the literal, then host variable 1. Each value is converted to its target
        // column's type.
        do {
            if (parser.optionHostVar()) {
                if (runtime) {
                    newRow[order[item]] = getInputHostVar(hvar, dt.Columns[order[item]].DataType);
                    hvar++;
                    parser.option(":");  // eat any colons so it parses SQL OK
                }
            } else {
                if (runtime) {
                    newRow[order[item]] = getLiteralValue(dt.Columns[order[item]].DataType);
                }
                parser.accept();
            }
            item++;
        } while (parser.option(","));
        parser.accept(")");
        // The value count is checked in both phases, so three target columns with two values fail
        // already at compile time.
        if (item != order.Length) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_WRONG_HVAR_COUNT"));
        }
        // The row is added only after every value has converted; the row count is set to 1 and
        // callingRTS.arrayCount is advanced.
        if (runtime) {
            dt.Rows.Add(newRow);
            callingRTS.ErrorHandler.SetNumRows(1);
            callingRTS.arrayCount++;
        }
    }

    private void processSynchroniseTable(DataTable table) {
        
    }

    /// <summary>
    /// UPDATE t SET col = value, ... with an optional row-state selection and either WHERE CURRENT
    /// OF cursor, WHERE filter, or no WHERE. Without WHERE each execution updates one row chosen by
    /// callingRTS.arrayCount; with a filter every matching row is updated; with CURRENT OF the
    /// cursor's current row is.
    /// </summary>
    private void processUpdate() {
        DataSet ds = null;
        DataTable dt = null;
        ArrayList colNames = new ArrayList();
        ArrayList hvarValues = new ArrayList();
        ArrayList order = new ArrayList();
        int hvarIn = 0;
        int hvarVal = 0;
        bool whereClauseNotSpecified = false;
        bool isForCurrentClause = false;
        string nativeWhereClause = "";

        if (theDataTable == "") {
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "UPDATE"));
            }
            ds = LookupDataSet(theDataSet);
        }
        DataRowsSpec drs = null;
        DataRow[] rows = null;

        string activeTableName = parser.acceptSQLIdent();
        // Table resolution follows the same rule as INSERT: inside the selected data set when the
        // name differs from theDataTable, otherwise standalone.
        if ((activeTableName != theDataTable) && (ds != null)) {
            ds = LookupDataSet(theDataSet);
            dt = LookupDataTable(ds, activeTableName);
        } else {
            dt = LookupDataTable2(activeTableName);
        }
        if (!parser.option("SET")) {
            processSynchroniseTable(dt);
        } else {
            // Column names and ordinals are collected in both phases, so unknown columns fail at
            // compile time; values are only collected at run time, where hvarValues lines up
            // one-to-one with colNames.
            do {
                colNames.Add(parser.acceptSQLIdent());
                DataColumn c = LookupDataColumn(dt, (string)(colNames[hvarIn]));
                order.Add(c.Ordinal);
                parser.accept("=");
                if (parser.optionHostVar()) {
                    if (runtime) {
                        hvarValues.Add(getInputHostVar(hvarVal, c.DataType));
                        hvarVal++;
                    }
                } else {
                    if (runtime) {
                        hvarValues.Add(getLiteralValue(c.DataType));
                    }
                    parser.accept();
                }
                if (!parser.option(",")) {
                    break;
                }
                hvarIn++;
            } while (true);

            // Nothing after the SET list means the positional form below.
            if (parser.atEnd()) {
                whereClauseNotSpecified = true;
            } else {
                // Row-state keywords map to DataViewRowState; with no FOR clause current rows are
                // used.
                DataViewRowState rs = System.Data.DataViewRowState.CurrentRows;
                if (parser.option("FOR")) {
                    switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED")) {
                    case 0:     // ADDED
                        rs = System.Data.DataViewRowState.Added;
                        break;
                    case 1:     // CURRENT
                        rs = System.Data.DataViewRowState.CurrentRows;
                        break;
                    case 2:     // DELETED
                        rs = System.Data.DataViewRowState.Deleted;
                        break;
                    case 3:     // MODIFIED
                        switch (parser.accept("CURRENT", "ORIGINAL")) {
                        case 0:     // CURRENT
                            rs = System.Data.DataViewRowState.ModifiedCurrent;
                            break;
                        case 1:     // ORIGINAL
                            rs = System.Data.DataViewRowState.ModifiedOriginal;
                            break;
                        }
                        break;
                    case 4:     // ORIGINAL
                        rs = System.Data.DataViewRowState.OriginalRows;
                        break;
                    case 5:     // UNCHANGED
                        rs = System.Data.DataViewRowState.Unchanged;
                        break;
                    default:
                        rs = System.Data.DataViewRowState.CurrentRows;
                        break;
                    }
                    parser.accept("DATAROWS");
                }

                if (parser.option("WHERE")) {
                    // WHERE CURRENT OF resolves the cursor; any other WHERE text up to the end
                    // becomes a Select filter after host-variable substitution.
                    if (parser.option("CURRENT") && parser.option("OF")) {
                        isForCurrentClause = true;
                        string cursorName = parser.acceptCOBOLIdent();
                        drs = LookupDataRows(cursorName);
                    }
                    if (!isForCurrentClause) {
                        nativeWhereClause = parser.captureTo("");
                        nativeWhereClause = callingRTS.replaceParams(nativeWhereClause,inputHostVars,parser.ParamCount-1);
                    }
                }
                // For CURRENT OF the filter stays empty, so this selects every row of the chosen
                // state, and the result is then unused.
                rows = dt.Select(nativeWhereClause, "", rs);
            }
            if (runtime) {
                // Each execution advances callingRTS.arrayCount and updates the row at that index,
                // exposing the row collection through checkOnStop. Once the index reaches
                // dt.Rows.Count an error is set and no row changes.
                if (whereClauseNotSpecified) {
                    callingRTS.arrayCount++;
                    callingRTS.checkOnStop = dt.Rows;
                    int j = callingRTS.arrayCount;
                    if (j >= dt.Rows.Count) {
                        callingRTS.ErrorHandler.setSQLError(-21000, "IM101", "IDS_ADO_ARRAY_MISMATCH");
                        return;
                    }
                    DataRow row = dt.Rows[j];
                    callingRTS.ErrorHandler.SetNumRows(1);
                    for (int n = 0; n < colNames.Count; n++) {
                        int od = (int)order[n];
                        DataColumn col = dt.Columns[od];
                        row[col] = hvarValues[n];
                    }
                } else if (!isForCurrentClause) {
                    if (!isForCurrentClause) {
                        // The row count is set to 1 once per matched row; with no matches it is
                        // not set here at all.
                        foreach (DataRow row in rows) {
                            callingRTS.ErrorHandler.SetNumRows(1);
                            for (int n = 0; n < colNames.Count; n++) {
                                int od = (int)order[n];
                                DataColumn col = dt.Columns[od];
                                row[col] = hvarValues[n];
                            }
                        }
                    }
                } else {
                    // Uses the cursor's saved row array, not a fresh Select, so a FETCH must have
                    // placed currentRow inside it; before any FETCH currentRow is -1.
                    DataRow row = drs.rows[drs.currentRow];
                    callingRTS.ErrorHandler.SetNumRows(1);
                    for (int n = 0; n < colNames.Count; n++) {
                        int od = (int)order[n];
                        DataColumn col = dt.Columns[od];
                        row[col] = hvarValues[n];
                    }
                }
            }
        }
    }

    /// <summary>
    /// DELETE FROM t with an optional row-state selection and WHERE CURRENT OF cursor or WHERE
    /// filter; with no WHERE every row of the table is deleted.
    /// </summary>
    private void processDelete() {
        DataSet ds = null;
        DataTable dt = null;
        bool whereClauseNotSpecified = false;
        bool isForCurrentClause = false;
        string nativeWhereClause = "";

        if (theDataTable == "") {
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "DELETE"));
            }
            ds = LookupDataSet(theDataSet);
        }
        DataRowsSpec drs = null;
        DataRow[] rows = null;
        parser.accept("FROM");
        string activeTableName = parser.acceptSQLIdent();
        if ((activeTableName != theDataTable) && (ds != null)) {
            ds = LookupDataSet(theDataSet);
            dt = LookupDataTable(ds, activeTableName);
        } else {
            dt = LookupDataTable2(activeTableName);
        }
        // Table resolution and clause parsing match UPDATE; the filter text runs to the end of the
        // statement.
        if (parser.atEnd()) {
            whereClauseNotSpecified = true;
        } else {
            DataViewRowState rs = System.Data.DataViewRowState.CurrentRows;
            if (parser.option("FOR")) {
                switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED")) {
                case 0:     // ADDED
                    rs = System.Data.DataViewRowState.Added;
                    break;
                case 1:     // CURRENT
                    rs = System.Data.DataViewRowState.CurrentRows;
                    break;
                case 2:     // DELETED
                    rs = System.Data.DataViewRowState.Deleted;
                    break;
                case 3:     // MODIFIED
                    switch (parser.accept("CURRENT", "ORIGINAL")) {
                    case 0:     // CURRENT
                        rs = System.Data.DataViewRowState.ModifiedCurrent;
                        break;
                    case 1:     // ORIGINAL
                        rs = System.Data.DataViewRowState.ModifiedOriginal;
                        break;
                    }
                    break;
                case 4:     // ORIGINAL
                    rs = System.Data.DataViewRowState.OriginalRows;
                    break;
                case 5:     // UNCHANGED
                    rs = System.Data.DataViewRowState.Unchanged;
                    break;
                default:
                    rs = System.Data.DataViewRowState.CurrentRows;
                    break;
                }
                parser.accept("DATAROWS");
            }
            // Deleted rows stay in the table with state Deleted, except rows still in state Added,
            // which Delete removes at once.
            if (parser.option("WHERE")) {
                if (parser.option("CURRENT") && parser.option("OF")) {
                    isForCurrentClause = true;
                    string cursorName = parser.acceptCOBOLIdent();
                    drs = LookupDataRows(cursorName);
                }
                if (!isForCurrentClause) {
                    nativeWhereClause = parser.captureTo("");
                    nativeWhereClause = callingRTS.replaceParams(nativeWhereClause,inputHostVars,parser.ParamCount-1);
                }
            }
            rows = dt.Select(nativeWhereClause, "", rs);
        }
        // Deletion happens only at run time; the compile-time pass still runs Select, so a
        // malformed filter is reported when compiling.
        if (runtime) {
            if (whereClauseNotSpecified) {
                // The rows are copied before deleting, because Delete removes an Added row from
                // dt.Rows.
                foreach (DataRow row in new ArrayList(dt.Rows)) {
                    callingRTS.ErrorHandler.SetNumRows(1);
                    row.Delete();
                }
            } else if (!isForCurrentClause) {
                foreach (DataRow row in rows) {
                    callingRTS.ErrorHandler.SetNumRows(1);
                    row.Delete();
                }
            } else {
                callingRTS.ErrorHandler.SetNumRows(1);
                drs.rows[drs.currentRow].Delete();
            }
        }
    }

    /// <summary>
    /// Single-row SELECT cols INTO :hv,... FROM t. Without WHERE or ORDER BY each execution reads
    /// the table row at callingRTS.arrayCount; with them the rows are chosen once into
    /// callingRTS.tempRows and read one per execution.
    /// </summary>
    private void processSelect() {
        bool cursorStyleSelect = false;
        string nativeWhereClause = "";
        string nativeOrderBy = "";
        DataSet ds = null;
        DataTable dt = null;
        DataRowVersion drv;

        if (theDataTable == "") {
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "SELECT"));
            }
            ds = LookupDataSet(theDataSet);
        }

        // An optional CURRENT, DEFAULT, ORIGINAL or PROPOSED followed by VALUES picks the row
        // version read; with none, current values are read.
        int version = parser.option("CURRENT", "DEFAULT", "ORIGINAL", "PROPOSED");
        switch (version) {
        case 0:
            drv = DataRowVersion.Current;
            break;
        case 1:
            drv = DataRowVersion.Default;
            break;
        case 2:
            drv = DataRowVersion.Original;
            break;
        case 3:
            drv = DataRowVersion.Proposed;
            break;
        default:
            drv = DataRowVersion.Current;
            break;
        }

        if (version >= 0 && version <= 3) {
            parser.accept("VALUES");
        }

        // INTO straight after the version means an empty column list, which is rejected before
        // parsing the INTO list.
        if (parser.peek("INTO")) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_SELECT_LIST_EMPTY"));
        }
        ArrayList colNames = new ArrayList();
        do {
            string n = parser.acceptSQLIdent();
            colNames.Add(n);
        } while (parser.option(","));
        parser.accept("INTO");
        int hvarCount = 0;
        do {
            parser.acceptHostVar();
            hvarCount++;
        } while (parser.option(","));
        // One host variable per selected column; two columns into three host variables fails in
        // both phases.
        if (hvarCount != colNames.Count) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT"));
        }
        parser.accept("FROM");
        string activeTableName = parser.acceptSQLIdent();
        if ((activeTableName != theDataTable) && (ds != null)) {
            ds = LookupDataSet(theDataSet);
            dt = LookupDataTable(ds, activeTableName);
        } else {
            dt = LookupDataTable2(activeTableName);
        }
        DataViewRowState rs = System.Data.DataViewRowState.CurrentRows;
        if (parser.option("FOR")) {
            switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED")) {
            case 0:     // ADDED
                rs = System.Data.DataViewRowState.Added;
                break;
            case 1:     // CURRENT
                rs = System.Data.DataViewRowState.CurrentRows;
                break;
            case 2:     // DELETED
                rs = System.Data.DataViewRowState.Deleted;
                break;
            case 3:     // MODIFIED
                switch (parser.accept("CURRENT", "ORIGINAL")) {
                case 0:     // CURRENT
                    rs = System.Data.DataViewRowState.ModifiedCurrent;
                    break;
                case 1:     // ORIGINAL
                    rs = System.Data.DataViewRowState.ModifiedOriginal;
                    break;
                }
                break;
            case 4:     // ORIGINAL
                rs = System.Data.DataViewRowState.OriginalRows;
                break;
            case 5:     // UNCHANGED
                rs = System.Data.DataViewRowState.Unchanged;
                break;
            default:
                rs = System.Data.DataViewRowState.CurrentRows;
                break;
            }
            parser.accept("DATAROWS");
        }
        int relatedRowsState = 0; // 0=no where, 1=where child rows, 2=where parent rows
        string relatedCursor="";
        string relatedRelation="";

        // Any WHERE or ORDER BY switches to the cursor-style path. WHERE CHILDREN OF cursor
        // (relation) and WHERE PARENTS OF cursor (relation) read rows related to another cursor's
        // current row.
        if (parser.option("WHERE")) {
            cursorStyleSelect = true;
            switch (parser.option("CHILDREN", "PARENTS")) {
            case 0:     // WHERE CHILDREN
                relatedRowsState = 1;
                parser.accept("OF");
                relatedCursor=parser.acceptSQLIdent();
                parser.accept("(");
                relatedRelation=parser.acceptSQLIdent();
                parser.accept(")");
                break;
            case 1:     // WHERE PARENTS
                relatedRowsState = 2;
                parser.accept("OF");
                relatedCursor=parser.acceptSQLIdent();
                parser.accept("(");
                relatedRelation=parser.acceptSQLIdent();
                parser.accept(")");
                break;
            default:
                nativeWhereClause = parser.captureTo("ORDER", "");
                nativeWhereClause=callingRTS.replaceParams(nativeWhereClause,inputHostVars,parser.ParamCount-1);
                if (parser.option("ORDER")) {
                    cursorStyleSelect = true;  //order by only allowed in cursor
                    parser.accept("BY");
                    nativeOrderBy=parser.captureTo("");
                }
                break;
            }
        } else if (parser.option("ORDER")) {
            cursorStyleSelect = true;
            parser.accept("BY");
            nativeOrderBy=parser.captureTo("");
        }
        DataRowsSpec drs=null;
        // At compile time Select is run only to validate the filter and sort text against the
        // table, and related cursors are only resolved.
        if (compiletime) {
            switch (relatedRowsState) {
            case 0:
                dt.Select(nativeWhereClause, nativeOrderBy, rs);
                break;
            case 1:
                drs=LookupRelatedDataRows(relatedCursor);
                break;
            case 2:
                drs=LookupRelatedDataRows(relatedCursor);
                break;
            }
        }
        if (runtime) {
            if (cursorStyleSelect) {
                // tempRows is built only when it is null, so rows chosen by one execution are
                // reused by later executions until tempRows is set back to null.
                if (callingRTS.tempRows == null) {
                    switch (relatedRowsState) {
                    case 0:
                        callingRTS.tempRows = dt.Select(nativeWhereClause, nativeOrderBy, rs);
                        break;
                    case 1:
                        drs = LookupDataRows(relatedCursor);
                        // The related cursor must stand on a row; before the first FETCH or past
                        // the end, no-data (100, "02000") is raised and nothing is read.
                        if (drs.currentRow < 0 || drs.currentRow >= drs.rows.Length) {
                            callingRTS.ErrorHandler.setSQLError(100, "02000");
                            return;
                        } else {
                            callingRTS.tempRows = drs.rows[drs.currentRow].GetChildRows(relatedRelation, drv);
                        }
                        break;
                    case 2:
                        drs = LookupDataRows(relatedCursor);
                        if (drs.currentRow < 0 || drs.currentRow >= drs.rows.Length) {
                            callingRTS.ErrorHandler.setSQLError(100, "02000");
                            return;
                        } else {
                            callingRTS.tempRows = drs.rows[drs.currentRow].GetParentRows(relatedRelation, drv);
                        }
                        break;
                    default:
                        break;
                    }
                }
            } else {
                callingRTS.checkOnStop = dt.Rows;
            }
        }
        // Column ordinals are resolved in both phases, so unknown column names fail at compile
        // time.
        int[] order = new int[hvarCount];
        for (int i = 0; i < hvarCount; i++) {
            order[i] = LookupDataColumn(dt, (string)(colNames[i])).Ordinal;
        }
        // The counter value after incrementing is the index of the row to read; once it reaches
        // the end of tempRows or dt.Rows, no-data is raised instead.
        if (runtime) {
            DataRow row = null;
            callingRTS.arrayCount++;
            int r = callingRTS.arrayCount;
            if (cursorStyleSelect) {
                if (r >= callingRTS.tempRows.Length) {
                    callingRTS.ErrorHandler.setSQLError(100, "02000");
                    return;
                }
                row = callingRTS.tempRows[r];
            } else {
                if (r >= dt.Rows.Count) {
                    callingRTS.ErrorHandler.setSQLError(100, "02000");
                    return;
                }
                row = dt.Rows[r];
            }
            callingRTS.ErrorHandler.SetNumRows(1);
            for (int n = 0; n < hvarCount; n++) {
                int od = order[n];
                DataColumn col = dt.Columns[od];
                // A null column gives a null output with the column's MaxLength; otherwise the
                // value of the requested version is copied.
                if (row.IsNull(dt.Columns[od], drv)) {
                    setOutputHostVar(n, null, col.MaxLength);
                }else {
                    setOutputHostVar(n, row[col,drv], col.MaxLength);
                }
            }
        }
    }

    /// <summary>
    /// ACCEPT or REJECT CHANGES FOR ALL DATATABLES applies to the whole selected data set; with a
    /// table list each named table is resolved in the data set or standalone and changed at run
    /// time only.
    /// </summary>
    private void processAcceptReject(bool accept) {
        DataSet ds = null;
        DataTable dt = null;
        if (theDataTable == "") {
            if (theDataSet == "") {
                throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "ACCEPT"));
            }
            ds = LookupDataSet(theDataSet);
        }
        parser.accept("CHANGES");
        parser.accept("FOR");
        // ALL DATATABLES needs a data set; with none selected LookupDataSet reports the empty
        // name.
        if (parser.option("ALL")) {
            parser.accept("DATATABLES");
            if (ds == null) {
                ds = LookupDataSet(theDataSet);
            }
            if (runtime) {
                if (accept) {
                    ds.AcceptChanges();
                } else {
                    ds.RejectChanges();
                }
            }
        } else {
            do {
                string tableName = parser.acceptSQLIdent();
                // A data set is looked up for a name other than theDataTable when one is selected;
                // then the table is taken from it, otherwise from the standalone tables.
                if ((tableName != theDataTable) && (ds == null) && (theDataSet != "")) {
                    ds = LookupDataSet(theDataSet);
                }
                if ((theDataTable == "") || (ds != null)) {
                    dt = LookupDataTable(ds, tableName);
                    if (runtime) {
                        if (accept) {
                            dt.AcceptChanges();
                        } else {
                            dt.RejectChanges();
                        }
                    }
                } else {
                    dt = LookupDataTable2(tableName);
                    if (runtime) {
                        if (accept) {
                            dt.AcceptChanges();
                        } else {
                            dt.RejectChanges();
                        }
                    }
                }
            } while (parser.option(","));
        }
    }
               
    /// <summary>
    /// DECLARE name DATAROWS [FOR SELECT cols] FROM t [FOR state DATAROWS] [WHERE ... | ORDER BY
    /// ...] defines a cursor whose rows are chosen here, at declaration.
    /// </summary>
    private void processDeclareDataRows(string theName) {
        // The compile-time placeholder declares the name during parsing, so references to it
        // before the cursor is stored end checking instead of reporting it undeclared.
        if (compiletime) {
            AddDataRows(theName,null);
        }
        DataSet ds = null;
        // A cursor needs either a selected data set or a standalone table name in theDataTable;
        // when both are present the table is looked up inside the data set.
        if (theDataTable == "") {
            if (theDataSet == "") {
                throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_NO_DS_DECLARE_DATAROWS"));
            }
            ds = LookupDataSet(theDataSet);
        } else if (theDataSet != "") {
            ds=LookupDataSet(theDataSet);
        }

        newDataRowsSpec=new DataRowsSpec();
        ArrayList colNames = new ArrayList();
        if (parser.option("FOR")) {
            parser.accept("SELECT");
            do {
                string n = parser.acceptSQLIdent();
                colNames.Add(n);
            } while (parser.option(","));
        }
        parser.accept("FROM");
        string activeTableName = parser.acceptSQLIdent();
        DataTable dt = null;
        if (theDataSet != "") {
            dt = LookupDataTable(ds, activeTableName);
        } else {
            dt = LookupDataTable2(activeTableName);
        }
        newDataRowsSpec.dataTable=dt;
        int[] order;
        // A FOR SELECT list fixes the default FETCH columns by name; otherwise every column in
        // table order, so a four-column table gives [0, 1, 2, 3].
        if (colNames.Count > 0) {
            order = new int[colNames.Count];
            for (int i = 0; i < colNames.Count; i++) {
                order[i] = LookupDataColumn(dt, (string)(colNames[i])).Ordinal;
            }
        } else {
            order = new int[dt.Columns.Count];
            for (int i = 0; i < dt.Columns.Count; i++) {
                order[i] = i;
            }
        }
        newDataRowsSpec.defaultColOrdinals=order;
        DataViewRowState rs = System.Data.DataViewRowState.CurrentRows;
        // Related rows are read with the Original version for deleted, original, unchanged and
        // modified-original selections, because a deleted row has no current version to read.
        System.Data.DataRowVersion downLevelRowVersion=System.Data.DataRowVersion.Current;
        if (parser.option("FOR")) {
            switch (parser.option("ADDED", "CURRENT", "DELETED", "MODIFIED", "ORIGINAL", "UNCHANGED")) {
            case 0:     // ADDED
                rs = System.Data.DataViewRowState.Added;
                downLevelRowVersion = System.Data.DataRowVersion.Current;
                break;
            case 1:     // CURRENT
                rs = System.Data.DataViewRowState.CurrentRows;
                downLevelRowVersion = System.Data.DataRowVersion.Current;
                break;
            case 2:     // DELETED
                rs = System.Data.DataViewRowState.Deleted;
                downLevelRowVersion = System.Data.DataRowVersion.Original;
                break;
            case 3:     // MODIFIED
                switch (parser.accept("CURRENT", "ORIGINAL")) {
                case 0:     // CURRENT
                    rs = System.Data.DataViewRowState.ModifiedCurrent;
                    downLevelRowVersion = System.Data.DataRowVersion.Current;
                    break;
                case 1:     // ORIGINAL
                    rs = System.Data.DataViewRowState.ModifiedOriginal;
                    downLevelRowVersion = System.Data.DataRowVersion.Original;
                    break;
                }
                break;
            case 4:     // ORIGINAL
                rs = System.Data.DataViewRowState.OriginalRows;
                downLevelRowVersion = System.Data.DataRowVersion.Original;
                break;
            case 5:     // UNCHANGED
                rs = System.Data.DataViewRowState.Unchanged;
                downLevelRowVersion = System.Data.DataRowVersion.Original;
                break;
            default:
                rs = System.Data.DataViewRowState.CurrentRows;
                downLevelRowVersion = System.Data.DataRowVersion.Current;
                break;
            }
            parser.accept("DATAROWS");
        }
        // The filter and order are saved with the cursor; the filter text has host variables
        // already substituted.
        newDataRowsSpec.rowState = rs;
        int relatedRowsState = 0; // 0=no where, 1=where child rows, 2=where parent rows
        string relatedCursor="";
        string relatedRelation="";
        // The WHERE forms match SELECT: CHILDREN or PARENTS OF another cursor through a named
        // relation, or a filter with an optional ORDER BY.
        if (parser.option("WHERE")) {
            switch (parser.option("CHILDREN", "PARENTS")) {
            case 0:     // WHERE CHILDREN
                relatedRowsState = 1;
                parser.accept("OF");
                relatedCursor=parser.acceptSQLIdent();
                parser.accept("(");
                relatedRelation=parser.acceptSQLIdent();
                parser.accept(")");
                break;
            case 1:     // WHERE PARENTS
                relatedRowsState = 2;
                parser.accept("OF");
                relatedCursor=parser.acceptSQLIdent();
                parser.accept("(");
                relatedRelation=parser.acceptSQLIdent();
                parser.accept(")");
                break;
            default:
                newDataRowsSpec.filter = parser.captureTo("ORDER", "");
                newDataRowsSpec.filter=callingRTS.replaceParams(newDataRowsSpec.filter,inputHostVars,parser.ParamCount-1);
                if (parser.option("ORDER")) {
                    parser.accept("BY");
                    newDataRowsSpec.order = parser.captureTo("");
                } else {
                    newDataRowsSpec.order = "";
                }
                break;
            }
        } else if (parser.option("ORDER")) {
            parser.accept("BY");
            newDataRowsSpec.order = parser.captureTo("");
        } else {
            newDataRowsSpec.order = "";
        }
        DataRow[] rowsArray=null;
        DataRowsSpec drs=null;
        switch (relatedRowsState) {
        case 0:
            // Select runs in both phases, so bad filter or sort text fails at compile time, and at
            // run time the array is a snapshot: later changes to the table are not seen by this
            // cursor.
            rowsArray=dt.Select(newDataRowsSpec.filter, newDataRowsSpec.order, rs);
            break;
        case 1:
            drs=LookupRelatedDataRows(relatedCursor);
            // Related rows come from the other cursor's current row; if it is not on a row,
            // no-data is raised and the new cursor gets no rows.
            if (runtime) {
                if (drs.currentRow < 0 || drs.currentRow >= drs.rows.Length) {
                    callingRTS.ErrorHandler.setSQLError(100, "02000");
                }else{
                    rowsArray=drs.rows[drs.currentRow].GetChildRows(relatedRelation, downLevelRowVersion);
                }
            }
            break;
        case 2:
            drs=LookupRelatedDataRows(relatedCursor);
            if (runtime) {
                if (drs.currentRow < 0 || drs.currentRow >= drs.rows.Length) {
                    callingRTS.ErrorHandler.setSQLError(100, "02000");
                }else{
                    rowsArray=drs.rows[drs.currentRow].GetParentRows(relatedRelation, downLevelRowVersion);
                }
            }
            break;
        }
        // The cursor starts before its first row with step 1, so the first FETCH NEXT moves to
        // index 0.
        if (runtime) {
            newDataRowsSpec.rows = rowsArray;
            newDataRowsSpec.currentRow = -1;
            newDataRowsSpec.fetchIncrement = 1;
        }
        // At compile time the placeholder is replaced; at run time the cursor is added directly,
        // so redeclaring it in the same scope fails as already open until CLOSE removes it.
        if (compiletime) {
            RemoveDataRows(theName);
        }
        AddDataRows(theName,newDataRowsSpec);
    }

    /// <summary>
    /// OPEN only checks that the cursor exists; its rows were already chosen by DECLARE.
    /// </summary>
    private void processOpen() {
        string c = parser.acceptCOBOLIdent();
        DataRowsSpec drc=LookupDataRows(c);
    }

    /// <summary>
    /// Sets the DATAROWS suffix to objectKey, so the cursor must be stored under the same program,
    /// section and object key; the entry is removed only at run time.
    /// </summary>
    private void processClose() {
        dataRowsKey=objectKey;
        string c = parser.acceptCOBOLIdent();
        DataRowsSpec drc=LookupDataRows(c);
        if (runtime) {
            RemoveDataRows(c);
        }
    }

    /// <summary>
    /// FETCH [NEXT|FIRST|LAST|PRIOR|SAME] [version] [VALUES] [FROM] cursor [(cols)] INTO :hv,...
    /// moves the cursor and copies the row into host variables.
    /// </summary>
    private void processFetch() {
        dataRowsKey=objectKey;
        int fetchMode = parser.option("NEXT", "FIRST", "LAST", "PRIOR", "SAME");
        System.Data.DataRowVersion drv;
        // Unlike SELECT, the row version defaults to Default when none is given.
        switch (parser.option("CURRENT", "DEFAULT", "ORIGINAL", "PROPOSED")) {
        case 0:
            drv = System.Data.DataRowVersion.Current;
            break;
        case 1:
            drv = System.Data.DataRowVersion.Default;
            break;
        case 2:
            drv = System.Data.DataRowVersion.Original;
            break;
        case 3:
            drv = System.Data.DataRowVersion.Proposed;
            break;
        default:
            drv = System.Data.DataRowVersion.Default;
            break;
        }
        parser.option("VALUES");
        parser.option("FROM");
        string c = parser.acceptCOBOLIdent();
        DataRowsSpec drs = LookupDataRows(c);
        if (runtime) {
            // A cursor with no rows raises no-data for every fetch mode and keeps its position.
            if ((drs.rows == null) || (drs.rows.Length == 0)) {
                callingRTS.ErrorHandler.setSQLError(100, "02000");
            } else {
                // Positions trace as follows for three rows starting at -1: NEXT gives 0, 1, 2; a
                // fourth NEXT sets 3 and raises no-data; PRIOR from 3 gives 2. No mode keyword
                // behaves as NEXT.
                switch (fetchMode) {
                case 0: // NEXT
                    if (drs.currentRow < drs.rows.Length - 1) {
                        drs.currentRow++;
                        callingRTS.ErrorHandler.SetNumRows(1);
                    } else {
                        drs.currentRow = drs.rows.Length;
                        callingRTS.ErrorHandler.setSQLError(100, "02000");
                    }
                    break;
                case 1: // FIRST
                    if (drs.rows.Length != 0) {
                        drs.currentRow = 0;
                        callingRTS.ErrorHandler.SetNumRows(1);
                    } else {
                        drs.currentRow = drs.rows.Length;
                        callingRTS.ErrorHandler.setSQLError(100, "02000");
                    }
                    break;
                case 2: // LAST
                    if (drs.rows.Length != 0) {
                        drs.currentRow = drs.rows.Length - 1;
                        callingRTS.ErrorHandler.SetNumRows(1);
                    } else {
                        drs.currentRow = drs.rows.Length;
                        callingRTS.ErrorHandler.setSQLError(100, "02000");
                    }
                    break;
                // PRIOR from 0 sets -1 and raises no-data, so a following NEXT returns to row 0.
                case 3:  // PRIOR
                    if (drs.currentRow > 0) {
                        drs.currentRow--;
                        callingRTS.ErrorHandler.SetNumRows(1);
                    } else {
                        drs.currentRow = -1;
                        callingRTS.ErrorHandler.setSQLError(100, "02000");
                    }
                    break;
                // SAME raises no-data when the position is before the first or after the last row,
                // otherwise re-reads it.
                case 4:  // SAME
                    if (drs.currentRow < 0 || drs.currentRow >= drs.rows.Length) {
                        callingRTS.ErrorHandler.setSQLError(100, "02000");
                    } else {
                        callingRTS.ErrorHandler.SetNumRows(1);
                    }
                    break;
                default: // NEXT
                    if (drs.currentRow < drs.rows.Length - 1) {
                        drs.currentRow++;
                        callingRTS.ErrorHandler.SetNumRows(1);
                    } else {
                        drs.currentRow = drs.rows.Length;
                        callingRTS.ErrorHandler.setSQLError(100, "02000");
                    }
                    break;
                }
            }
        }
        // A column list overrides the cursor's default columns for this fetch only; names are
        // resolved in both phases.
        int[] order;
        if (parser.option("(")) {
            ArrayList orderNames = new ArrayList();
            do {
                string s = parser.acceptSQLIdent();
                orderNames.Add(s);
            } while (parser.option(","));
            parser.accept(")");
            order = new int[orderNames.Count];
            for (int i = 0; i < orderNames.Count; i++) {
                order[i] = LookupDataColumn(drs.dataTable, (string)(orderNames[i])).Ordinal;
            }
        } else {
            order = drs.defaultColOrdinals;
        }
        parser.accept("INTO");
        int hvarCount = 0;
        do {
            parser.acceptHostVar();
            hvarCount++;
        } while (parser.option(","));
        // The INTO count must match the column count, checked in both phases.
        if (hvarCount != order.Length) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT"));
        }
        // Values are copied only when callingRTS.SQLCode is not 100, so the position set above
        // must be a valid index whenever no no-data condition was raised.
        if (runtime) {
            if (callingRTS.SQLCode != 100) {
                    DataRow row = drs.rows[drs.currentRow];
                    for (int n = 0; n < hvarCount; n++) {
                        int od = order[n];
                        DataColumn col = drs.dataTable.Columns[od];
                        if (row.IsNull(col, drv)) {
                            setOutputHostVar(n, null, col.MaxLength);
                        }else {
                            setOutputHostVar(n, row[col, drv], col.MaxLength);
                        }
                    }
            }
        }
    }

    /// <summary>
    /// PREPARE TO FILL|UPDATE t1, t2 starts a prepare sequence for the selected data set, creating
    /// one PrepareTableInfo per table with a data adapter from the current connection.
    /// </summary>
    private void processPrepare() {
        // Any previous prepare sequence is discarded here, including commands attached by its TO
        // statements.
        preparingDataSet = null;
        preparingTables = null;
        preparingTables = new Hashtable();
        parser.accept("TO");
        switch (parser.accept("FILL", "UPDATE")) {
        case 0:
            state = STATE.prepareFill;
            break;
        case 1:
            state = STATE.prepareUpdate;
            break;
        }
        if (theDataSet == "") {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_NO_DATASET_SPECIFIED"), "PREPARE"));
        }
        preparingDataSet = LookupDataSet(theDataSet);
        do {
            string tableName = parser.acceptSQLIdent();
            if (compiletime) {
                LookupDataTable(preparingDataSet, tableName);
            }
            // A table listed twice makes Hashtable.Add throw; tables are checked against the data
            // set only at compile time.
            preparingTables.Add(tableName, new PrepareTableInfo(callingRTS.currentConnection));
        } while (parser.option(","));
    }

    /// <summary>
    /// Runs the refresh query registered for inserts or updates and copies every field of its first
    /// result row into the same-named columns of row; a reader with no row, or a row with no
    /// fields, throws the cannot-refresh message.
    /// </summary>
    private void HandleUpdateEvent(DataRow row, System.Data.StatementType statementType) {
        bool changesApplied = false;
        IDataReader rdr=null;
        string tableName = row.Table.TableName;
        PrepareTableInfo pti = LookupPrepareTableInfo(tableName, true);
        switch (statementType) {
        case System.Data.StatementType.Insert:
            if (pti.cmdRefreshInsert != null) {
                rdr = pti.cmdRefreshInsert.ExecuteReader();
            }
            break;
        case System.Data.StatementType.Update:
            if (pti.cmdRefreshUpdate != null) {
                rdr = pti.cmdRefreshUpdate.ExecuteReader();
            }
            break;
        }
        // For example a refresh returning ID = 57 and STAMP = some value sets row["ID"] and
        // row["STAMP"]; a result column with no matching table column makes the indexer throw.
        if (!rdr.IsClosed) {
            if (rdr.Read()) {
                for (int i=0;i < rdr.FieldCount;i++) {
                    row[rdr.GetName(i)] = rdr.GetValue(i);
                    changesApplied=true;
                }
            }
            rdr.Close();
            rdr.Dispose();
        }
        if (!changesApplied) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_CANNOT_REFRESH_AFTER_INSERTUPDATE"), tableName));
        }
    }

    /// <summary>
    /// Handles "TO FILL|INSERT|UPDATE|DELETE|REFRESH table ... USE sql" inside a prepare sequence,
    /// building a Statement bound to the current connection and transaction and attaching its
    /// command to the table's adapter at run time.
    /// </summary>
    private void processTo() {
        if (compiletime && preparingDataSet == null) {
            throw new CompileTimeCheckingNotPossibleException();
        }
        // Input host variables are needed to bind command parameters, so a descriptor is allocated
        // through sqlaaloc and taken from SQLDAs[1] when none was supplied.
        if (this.inputHostVars == null) {
            callingRTS.sqlaaloc(1, 0, 0, callingRTS.Session_id);
            this.inputHostVars = callingRTS.SQLDAs[1];
        }
        string tableName = null;
        DataTable t = null;
        PrepareTableInfo pti = null;
        Statement cmd = null;
        string sqlStatement = null;
        DataColumnMappingCollection mappings = null;
        Connection conn = callingRTS.currentConnection;
        // At run time a connection is required, so cmd is always built on the run-time paths
        // below; at compile time with no connection only parsing and name checks happen.
        if ((conn == null) && (runtime)) {
            throw new Exception(MsgLookup.GetString("IDS_SQL_MSG_E702a"));
        }
        UpdateRowSource refreshListCmd = UpdateRowSource.None;
        if (compiletime && this.usingSpecified) {
            preparingDataSet = LookupDataSet(theDataSet);
        }
        // FILL sets the select command; INSERT, UPDATE and DELETE set the adapter's write
        // commands; REFRESH sets the per-row refresh queries used by HandleUpdateEvent.
        switch (parser.accept("FILL", "INSERT", "UPDATE", "DELETE", "REFRESH")) {
        case 0: // FILL
            tableName = parser.acceptSQLIdent();
            if (compiletime) {
                t = LookupDataTable(preparingDataSet, tableName);
            } else {
                pti = LookupPrepareTableInfo(tableName, true);
                DataTableMappingCollection dtmc = (DataTableMappingCollection)(pti.da.TableMappings);
                // The table mapping sends result sets for this name to the data set table of the
                // same name when the adapter fills preparingDataSet.
                dtmc.Add(tableName, tableName);
                mappings=dtmc[tableName].ColumnMappings;
            }
            // MAPPING src AS col maps a result column onto a data set column: "CUST_NO AS ID"
            // fills ID from CUST_NO. Target columns are checked at compile time, mappings added at
            // run time.
            if (parser.option("MAPPING")) {
                do {
                    string s = parser.acceptSQLIdent();
                    parser.accept("AS");
                    string r = parser.acceptSQLIdent();
                    if (compiletime) {
                        LookupDataColumn(t, r);
                    }
                    if (runtime) {
                        mappings.Add(s,r);
                    }
                } while (parser.option(","));
            }
            parser.accept("USE");
            sqlStatement = parser.captureTo("");
            if (conn != null) {
                cmd = new Statement(StatementType.staticCursor, conn, conn.DbTransaction, sqlStatement, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                cmd.bindingTable = t;
                cmd.BindParameters(inputHostVars, conn.NamedParams, conn.ParamPrefix);
            }
            if (runtime) {
                pti.da.SelectCommand = cmd.cmd;
            }
            break;
        case 1: // INSERT
            parser.accept("INTO");
            tableName = parser.acceptSQLIdent();
            t = LookupDataTable(preparingDataSet, tableName);
            if (parser.option("WITH")) {
                parser.accept("REFRESH");
                parser.accept("USING");
                do {
                    // OUT or OUTPUT PARAMETERS adds OutputParameters and RETURNED DATAROW adds
                    // FirstReturnedRecord; giving both combines the flags into
                    // UpdateRowSource.Both.
                    switch (parser.option("OUT", "OUTPUT", "RETURNED")) {
                    case 0:
                    case 1:
                        parser.accept("PARAMETERS");
                        refreshListCmd |= System.Data.UpdateRowSource.OutputParameters;
                        break;
                    case 2:
                        parser.accept("DATAROW");
                        refreshListCmd |= System.Data.UpdateRowSource.FirstReturnedRecord;
                        break;
                    }
                } while (parser.option(","));
            }
            parser.accept("USE");
            sqlStatement = parser.captureTo("");
            if (conn != null) {
                cmd = new Statement(StatementType.nonQuery, conn, conn.DbTransaction, sqlStatement, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                cmd.bindingTable = t;
                cmd.BindParameters(inputHostVars, conn.NamedParams, conn.ParamPrefix);
                cmd.cmd.UpdatedRowSource = refreshListCmd;
            }
            if (runtime) {
                pti = LookupPrepareTableInfo(tableName, true);
                pti.da.InsertCommand = cmd.cmd;
            }
            break;
        case 2: // UPDATE
            tableName = parser.acceptSQLIdent();
            t = LookupDataTable(preparingDataSet, tableName);
            if (parser.option("WITH")) {
                parser.accept("REFRESH");
                parser.accept("USING");
                do {
                    switch (parser.option("OUT", "OUTPUT", "RETURNED")) {
                    case 0:
                    case 1:
                        parser.accept("PARAMETERS");
                        refreshListCmd |= System.Data.UpdateRowSource.OutputParameters;
                        break;
                    case 2:
                        parser.accept("DATAROW");
                        refreshListCmd |= System.Data.UpdateRowSource.FirstReturnedRecord;
                        break;
                    }
                } while (parser.option(","));
            }
            parser.accept("USE");
            sqlStatement = parser.captureTo("");
            if (conn != null) {
                cmd = new Statement(StatementType.nonQuery, conn, conn.DbTransaction, sqlStatement, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                cmd.bindingTable = t;
                cmd.BindParameters(inputHostVars, conn.NamedParams, conn.ParamPrefix);
                cmd.cmd.UpdatedRowSource = refreshListCmd;
            }
            if (runtime) {
                pti = LookupPrepareTableInfo(tableName, true);
                pti.da.UpdateCommand = cmd.cmd;
            }
            break;
        case 3: // DELETE
            parser.accept("FROM");
            tableName = parser.acceptSQLIdent();
            t = LookupDataTable(preparingDataSet, tableName);
            parser.accept("USE");
            sqlStatement = parser.captureTo("");
            if (conn != null) {
                cmd = new Statement(StatementType.nonQuery, conn, conn.DbTransaction, sqlStatement, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                cmd.bindingTable = t;
                cmd.BindParameters(inputHostVars, conn.NamedParams, conn.ParamPrefix);
            }
            if (runtime) {
                pti = LookupPrepareTableInfo(tableName, true);
                pti.da.DeleteCommand = cmd.cmd;
            }
            break;
        // REFRESH AFTER INSERT, AFTER UPDATE or AFTER INSERT OR UPDATE registers one query for the
        // chosen cases; with both, the same command serves inserts and updates.
        case 4: // REFRESH
            {
                bool doingInserts=false;
                bool doingUpdates=false;

                tableName = parser.acceptSQLIdent();
                t = LookupDataTable(preparingDataSet, tableName);
                if (runtime) {
                    pti = LookupPrepareTableInfo(tableName, true);
                }
                parser.accept("AFTER");
                switch (parser.accept("INSERT", "UPDATE")) {
                case 0:
                    if (parser.option("OR")) {
                        parser.accept("UPDATE");
                        if (runtime) {
                            doingInserts = true;
                            doingUpdates = true;
                        }
                    } else if (runtime) {
                        doingInserts=true;
                    }
                    break;
                case 1:
                    if (runtime) {
                        doingUpdates = true;
                    }
                    break;
                }
                parser.accept("USE");
                sqlStatement = parser.captureTo("");
                // The refresh query is bound like the others, with the table as binding table, so
                // its parameters come from the row being refreshed.
                if (conn != null) {
                    cmd = new Statement(StatementType.staticCursor, conn, conn.DbTransaction, sqlStatement, callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
                    cmd.bindingTable = t;
                    cmd.BindParameters(inputHostVars, conn.NamedParams, conn.ParamPrefix);
                }
                // Refresh commands are stored only at run time; their presence later makes
                // updateTheHardWay send rows one at a time.
                if (runtime) {
                    pti = LookupPrepareTableInfo(tableName, true);
                    if (doingInserts) {
                        pti.cmdRefreshInsert = cmd.cmd;
                    }
                    if (doingUpdates) {
                        pti.cmdRefreshUpdate = cmd.cmd;
                    }
                    DbDataAdapter da = (DbDataAdapter)(pti.da);
                }
            }
            break;
        }
    }

    /// <summary>
    /// Builds the text from FROM to the end of a parent table's select, for reuse in a child's
    /// subquery, and copies the parent's parameters onto the child's select command so the subquery
    /// is bound with the same values.
    /// </summary>
    private string extractFromAndWhereClause(PrepareTableInfo parentInfo, IDbDataAdapter childDa) {
        Connection conn = callingRTS.currentConnection;
        bool namedParams = conn.NamedParams;
        string paramPrefix = conn.ParamPrefix;
        
        // The parent must already have a select command, which fillTable ensures by filling
        // parents first.
        Util myUtil=new Util(parentInfo.da.SelectCommand.CommandText);
        myUtil.skipTo("FROM");
        string stuff = myUtil.captureTo(""); /* everything from FROM to the end of the SQL */
        // Each copy keeps type, direction, size and value. With named parameters a copy still
        // named like its source is renamed to prefix plus the child's parameter count, and the
        // text is rewritten: a parent "@1" becomes "@3" when the child already has two parameters.
        foreach (IDbDataParameter srcPara in parentInfo.da.SelectCommand.Parameters) {
            IDbDataParameter dstPara = childDa.SelectCommand.CreateParameter();
            dstPara.DbType = srcPara.DbType;
            dstPara.Direction = srcPara.Direction;
            dstPara.Precision = srcPara.Precision;
            dstPara.Scale = srcPara.Scale;
            dstPara.Size = srcPara.Size;
            dstPara.Value = srcPara.Value;
            dstPara.ParameterName = srcPara.ParameterName;
            childDa.SelectCommand.Parameters.Add(dstPara);
            // Renaming goes by plain string replacement in the captured text; with positional
            // parameters the copies are simply named "?", keeping their order.
            if (namedParams) {
                if (dstPara.ParameterName == srcPara.ParameterName) {
                    dstPara.ParameterName = paramPrefix + childDa.SelectCommand.Parameters.Count.ToString();
                }
                stuff = stuff.Replace(srcPara.ParameterName, dstPara.ParameterName);
            } else {
                dstPara.ParameterName = "?";
            }
        }
        return stuff;
    }
    
    /// <summary>
    /// Fills one prepared table after first filling its parent tables, so parent rows exist before
    /// child rows that reference them. Tables not in the prepare list are skipped, completed ones
    /// are not refilled, and meeting a table still in progress means the relations form a cycle.
    /// </summary>
    private void fillTable(string tableName) {
        PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);
        if (pti == null)
            return;
        // Status moves notStarted, inProgress, complete; the inProgress mark set before recursing
        // is what detects a table reached again through its own parents.
        if (pti.fillStatus == PrepareTableInfo.PrepareStatus.complete)
            return;
        if (pti.fillStatus == PrepareTableInfo.PrepareStatus.inProgress) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY"));
        }
        pti.fillStatus = PrepareTableInfo.PrepareStatus.inProgress;
        DataTable t = LookupDataTable(preparingDataSet, tableName);
        
        // Each parent table is filled before this table's default select is built, because that
        // select reuses the parents' select text and parameters.
        if (t.ParentRelations != null) {
            foreach (DataRelation r in t.ParentRelations) {
                fillTable(r.ParentTable.TableName);
            }
        }

        // Without a TO FILL statement a select is generated from the table's columns, restricted
        // for child tables to rows whose key columns match a row the prepared parents selected.
        if (pti.da.SelectCommand == null) {
            StringBuilder stmt=new StringBuilder();
            Connection conn = callingRTS.currentConnection;

            Statement myStmt=new Statement(StatementType.staticCursor, conn, conn.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
            pti.da.SelectCommand=myStmt.cmd;
            
            // For example LINES(ORDERID, QTY) under prepared ORDERS gives "select ORDERID, QTY
            // from LINES where (ORDERID in (select ID from ORDERS ...))", with further parent
            // relations joined by "or".
            stmt.Append("select ");
            bool first_time = true;
            foreach (DataColumn col in t.Columns) {
                if (first_time) {
                    first_time = false;
                } else {
                    stmt.Append(", ");
                }
                stmt.Append(parser.makeSQLIdent(col.ColumnName));
            }
            stmt.Append(" from ");
            stmt.Append(parser.makeSQLIdent(t.TableName));
            // Parent relations whose parent table was not prepared add no condition; if none
            // qualify the select has no WHERE clause.
            if ((t.ParentRelations != null) && (t.ParentRelations.Count > 0)) {
                first_time=true;
                foreach (DataRelation r in t.ParentRelations) {
                    PrepareTableInfo ppti=LookupPrepareTableInfo(r.ParentTable.TableName,false);
                    if (ppti != null) {
                        // Each child column of a multi-column relation gets its own "in (select
                        // ...)" test, joined with "and".
                        string extra=extractFromAndWhereClause(ppti,pti.da);
                        if (first_time) {
                            first_time = false;
                            stmt.Append(" where (");
                        } else {
                            stmt.Append(") or (");
                        }
                        bool subsequent_time = true;
                        for (int ncols = 0; ncols < r.ChildColumns.Length; ncols++) {
                            if (subsequent_time) {
                                subsequent_time = false;
                            } else {
                                stmt.Append(" and ");
                            }
                            stmt.Append(parser.makeSQLIdent(r.ChildColumns[ncols].ColumnName));
                            stmt.Append(" in (select ");
                            stmt.Append(parser.makeSQLIdent(r.ParentColumns[ncols].ColumnName));
                            stmt.Append(" ");
                            stmt.Append(extra);
                            stmt.Append(")");
                        }
                        stmt.Append(")");
                    }
                }
            }
            // CommandText is assigned whether or not any parent relation exists.
            pti.da.SelectCommand.CommandText=stmt.ToString();
        }
        // The adapter fills the table by name and the number of rows it returns becomes the
        // statement's row count.
        DbDataAdapter da=(DbDataAdapter)(pti.da);
        callingRTS.errorHandler.SetNumRows(da.Fill(preparingDataSet, tableName));
        pti.fillStatus = PrepareTableInfo.PrepareStatus.complete;
    }

    /// <summary>
    /// FILL DATASET [name] ends a PREPARE TO FILL sequence: at run time each prepared table is
    /// filled in dependency order, then the prepare state is discarded in both phases.
    /// </summary>
    private void processFill() {
        state = STATE.normal;
        parser.accept("DATASET");
        // The name read here is held in a local that hides the field of the same name, so the
        // selected data set in theDataSet is left as it was.
        string theDataSet = parser.UC_accept();
        // The name is compared without regard to case with DataSetName, which keeps the case it
        // was declared with.
        if (runtime && theDataSet != "" && preparingDataSet != null && !string.Equals(preparingDataSet.DataSetName, theDataSet, StringComparison.OrdinalIgnoreCase)) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_IN_USE"), theDataSet));
        }
        // Tables are visited in Hashtable order, but fillTable's recursion puts parents first
        // whatever that order is.
        if (runtime) {
            foreach (string tableName in preparingTables.Keys) {
                fillTable(tableName);
            }
        }
        // Clearing these ends the prepare sequence; another TO or FILL needs a new PREPARE.
        preparingDataSet = null;
        preparingTables = null;
    }

    /// <summary>
    /// True when c is one of t's primary-key columns; a table without a primary key has none.
    /// </summary>
    private bool isPKColumn(DataTable t, DataColumn c) {
        if (t.PrimaryKey == null || t.PrimaryKey.Length == 0) {
            return false;
        }
        foreach (DataColumn k in t.PrimaryKey) {
            if (k == c) {
                return true;
            }
        }
        return false;
    }

    private string addParam(IDbCommand cmd, DataColumn col, bool namedParams, string paramPrefix) {
        IDbDataParameter param = cmd.CreateParameter();
        cmd.Parameters.Add(param);
        param.Direction = ParameterDirection.Input;
        param.ParameterName = (namedParams ? paramPrefix + cmd.Parameters.Count.ToString() : "");
        param.SourceColumn = col.ColumnName;
        // The Original version makes WHERE conditions match the row as it was read, so a row
        // changed in the database since then matches nothing.
        param.SourceVersion = DataRowVersion.Original;
        param.DbType=Statement.getDbType(col.DataType);
        if (col.MaxLength > 0) {
            param.Size = col.MaxLength;
        }
        if (!namedParams) {
            return "?";
        }
        return param.ParameterName;
    }

    /// <summary>
    /// Appends a WHERE clause comparing every column except read-only non-key columns with its
    /// original value, so an update or delete affects a row only if none of those columns changed
    /// in the database.
    /// </summary>
    private void addWhereClause(StringBuilder txt, DataTable table, IDbCommand cmd, bool namedParams, string paramPrefix) {
        txt.Append(" where ");
        bool first = true;
        foreach (DataColumn col in table.Columns) {
            // Read-only columns are left out unless they belong to the primary key, which is
            // always compared.
            if (col.ReadOnly && !isPKColumn(table, col)) {
                continue;
            }
            if (first) {
                first = false;
            } else {
                txt.Append(" and ");
            }
            // Nullable columns, except on DB2, compare as "(C = p1 or (C is null and p2 is
            // null))", using two parameters bound to the same original value so that an original
            // null also matches.
            if (col.AllowDBNull && callingRTS.currentConnection.dbmsType != DBMSType.DBMS_DB2) {
                txt.Append("(");
                txt.Append(parser.makeSQLIdent(col.ColumnName));
                txt.Append(" = ");
                txt.Append(addParam(cmd, col, namedParams, paramPrefix));
                txt.Append(" or (");
                txt.Append(parser.makeSQLIdent(col.ColumnName));
                txt.Append(" is null and ");
                txt.Append(addParam(cmd, col, namedParams, paramPrefix));
                txt.Append(" is null))");
            } else {
                txt.Append(parser.makeSQLIdent(col.ColumnName));
                txt.Append(" = ");
                txt.Append(addParam(cmd, col, namedParams, paramPrefix));
            }
        }
    }

    private void generateDefaultInsert(DataTable table, IDbDataAdapter da) {
        Connection conn = callingRTS.currentConnection;
        bool namedParams = conn.NamedParams;
        string paramPrefix = conn.ParamPrefix;
        
        Statement stmt = new Statement(StatementType.nonQuery, conn, conn.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
        da.InsertCommand = stmt.cmd;

        StringBuilder txt = new StringBuilder();
        txt.Append("insert into ");
        txt.Append(parser.makeSQLIdent(table.TableName));
        txt.Append(" (");
        bool first = true;
        // Both loops apply the same skip rules, so column names and parameters line up one to one.
        foreach (DataColumn col in table.Columns) {
            if (col.ReadOnly && !isPKColumn(table, col)) {
                continue;
            }
            if (col.AutoIncrement) {
                continue;
            }
            if (first) {
                first = false;
            } else {
                txt.Append(", ");
            }
            txt.Append(parser.makeSQLIdent(col.ColumnName));
        }
        txt.Append(") values (");
        first = true;
        foreach (DataColumn col in table.Columns) {
            if (col.ReadOnly && !isPKColumn(table, col)) {
                continue;
            }
            if (col.AutoIncrement) {
                continue;
            }
            if (first) {
                first = false;
            } else {
                txt.Append(", ");
            }
            // Insert parameters read the Current version, the values the row holds now.
            IDbDataParameter param = da.InsertCommand.CreateParameter();
            param.SourceColumn = col.ColumnName;
            param.SourceVersion = DataRowVersion.Current;
            param.DbType=Statement.getDbType(col.DataType);
            if (col.MaxLength > 0) {
                param.Size = col.MaxLength;
            }
            da.InsertCommand.Parameters.Add(param);
            if (namedParams) {
                param.ParameterName = paramPrefix + da.InsertCommand.Parameters.Count.ToString();
                txt.Append(param.ParameterName);
            } else {
                txt.Append('?');
            }
        }
        txt.Append(")");
        stmt.cmd.CommandText = txt.ToString();
    }

    private void generateDefaultUpdate(DataTable table, IDbDataAdapter da) {
        Connection conn = callingRTS.currentConnection;
        bool namedParams = conn.NamedParams;
        string paramPrefix = conn.ParamPrefix;
        
        Statement stmt = new Statement(StatementType.nonQuery, conn, conn.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
        da.UpdateCommand = stmt.cmd;
        
        StringBuilder txt = new StringBuilder();
        txt.Append("update ");
        txt.Append(parser.makeSQLIdent(table.TableName));
        txt.Append(" set ");
        bool first = true;
        foreach (DataColumn col in table.Columns) {
            // Key columns are never changed by this update; they only appear in the WHERE clause.
            if (col.ReadOnly || isPKColumn(table, col)) {
                continue;
            }
            if (first) {
                first = false;
            } else {
                txt.Append(", ");
            }
            txt.Append(parser.makeSQLIdent(col.ColumnName));
            txt.Append(" = ");
            IDbDataParameter param = da.UpdateCommand.CreateParameter();
            param.SourceColumn = col.ColumnName;
            param.SourceVersion = DataRowVersion.Current;
            param.DbType=Statement.getDbType(col.DataType);
            if (col.MaxLength > 0) {
                param.Size = col.MaxLength;
            }
            da.UpdateCommand.Parameters.Add(param);
            if (namedParams) {
                param.ParameterName = paramPrefix + da.UpdateCommand.Parameters.Count.ToString();
                txt.Append(param.ParameterName);
            } else {
                txt.Append('?');
            }
        }
        // The WHERE clause is appended to the same command, so its parameters follow the SET
        // parameters.
        addWhereClause(txt, table, da.UpdateCommand, namedParams, paramPrefix);
        stmt.cmd.CommandText = txt.ToString();
    }

    /// <summary>
    /// Generates "delete from T" plus the same original-value WHERE clause as the update.
    /// </summary>
    private void generateDefaultDelete(DataTable table, IDbDataAdapter da) {
        Connection conn = callingRTS.currentConnection;
        bool namedParams = conn.NamedParams;
        string paramPrefix = conn.ParamPrefix;


        Statement stmt = new Statement(StatementType.nonQuery, conn, conn.DbTransaction, "", callingRTS.StatementTimeout, "", 0, 0, inputHostVars, callingRTS);
        da.DeleteCommand = stmt.cmd;
        
        StringBuilder txt = new StringBuilder();
        txt.Append("delete from ");
        txt.Append(parser.makeSQLIdent(table.TableName));
        addWhereClause(txt, table, da.DeleteCommand, namedParams, paramPrefix);
        stmt.cmd.CommandText = txt.ToString();
    }

    /// <summary>
    /// Sends rows to the database. With no refresh queries one adapter Update call handles all
    /// rows; otherwise rows go one at a time so each inserted or updated row can be refreshed right
    /// after its own command runs.
    /// </summary>
    private int updateTheHardWay(PrepareTableInfo pti, DataRow [] dra) {
        DbDataAdapter da = (DbDataAdapter)(pti.da);
        DataRow [] changed_dra = new DataRow[1];
        // In this case the adapter's own result, the number of rows it affected, is returned
        // unchanged.
        if ((pti.cmdRefreshInsert==null) && (pti.cmdRefreshUpdate == null)) {
            return da.Update(dra);
        }
        int affectedRows=0;
        int daRes=0;
        // Each row must affect exactly one database row; any other count throws
        // DBConcurrencyException, leaving later rows unsent. Successful rows are accepted at once,
        // so they are not sent again.
        foreach (DataRow r in dra) {
            switch (r.RowState) {
            case System.Data.DataRowState.Added:
                changed_dra[0]=r;
                daRes=da.Update(changed_dra);
                if (pti.cmdRefreshInsert != null && daRes == 1) {
                    HandleUpdateEvent(r,System.Data.StatementType.Insert);
                }
                break;
            case System.Data.DataRowState.Deleted:
                changed_dra[0]=r;
                daRes=da.Update(changed_dra);
                break;
            case System.Data.DataRowState.Modified:
                changed_dra[0]=r;
                daRes=da.Update(changed_dra);
                if (pti.cmdRefreshUpdate != null && daRes == 1) {
                    HandleUpdateEvent(r,System.Data.StatementType.Update);
                }
                break;
            }
            // For example three rows that each affect one row return 3; if the second affects 0
            // rows, the first stays accepted and the exception reports 0.
            if (daRes == 1) {
                affectedRows++;
                r.AcceptChanges();
            } else {
                throw new DBConcurrencyException(string.Format(MsgLookup.GetString("IDS_ADO_MSG_CONCURRENCY_ERROR"), daRes.ToString()));
            }
        }
        return affectedRows;
    }
    
    /// <summary>
    /// Sends a table's added, deleted and modified rows, with one adapter call when no refresh
    /// query exists, otherwise row by row.
    /// </summary>
    private int updateTheHardWay(PrepareTableInfo pti, DataTable t) {
        DataViewRowState rowStates=DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent;
        if ((pti.cmdRefreshInsert == null) && (pti.cmdRefreshUpdate == null)) {
            DbDataAdapter da = (DbDataAdapter)(pti.da);
            return da.Update(t);
        }
        return updateTheHardWay(pti, t.Select("", "", rowStates));
    }
    
    /// <summary>
    /// Same as the table form but for a table named inside a data set.
    /// </summary>
    private int updateTheHardWay(PrepareTableInfo pti, DataSet s, string tableName) {
        if ((pti.cmdRefreshInsert==null) && (pti.cmdRefreshUpdate == null)) {
            DbDataAdapter da = (DbDataAdapter)(pti.da);
            return da.Update(s, tableName);
        }
        return updateTheHardWay(pti,s.Tables[tableName]);
    }

    /// <summary>
    /// Sends only the Added rows of a prepared table, generating a default insert when none was
    /// given; unprepared tables are skipped.
    /// </summary>
    private void doInsertTable(string tableName) {
        PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);
        if (pti == null)
            return;
        DataTable dt = LookupDataTable(preparingDataSet, tableName);
        if (pti.da.InsertCommand == null) {
            generateDefaultInsert(dt, pti.da);
        }
        DbDataAdapter da = (DbDataAdapter)(pti.da);
        // The number of rows sent becomes the statement's row count.
        callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, dt.Select("", "", DataViewRowState.Added)));
    }

    /// <summary>
    /// Sends only the modified rows of a prepared table, generating a default update when none was
    /// given.
    /// </summary>
    private void doUpdateTable(string tableName) {
        PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);
        if (pti == null)
            return;
        DataTable dt = LookupDataTable(preparingDataSet, tableName);
        if (pti.da.UpdateCommand == null) {
            generateDefaultUpdate(dt, pti.da);
        }
        DbDataAdapter da = (DbDataAdapter)(pti.da);
        callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, dt.Select("", "", DataViewRowState.ModifiedCurrent)));
    }

    /// <summary>
    /// Sends only the deleted rows of a prepared table, generating a default delete when none was
    /// given.
    /// </summary>
    private void doDeleteTable(string tableName) {
        PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);
        if (pti == null)
            return;
        DataTable dt = LookupDataTable(preparingDataSet, tableName);
        if (pti.da.DeleteCommand == null) {
            generateDefaultDelete(dt, pti.da);
        }
        DbDataAdapter da = (DbDataAdapter)(pti.da);
        callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, dt.Select("", "", DataViewRowState.Deleted)));
    }

    /// <summary>
    /// Writes one prepared table's changes. A table without relations goes in one pass; a related
    /// table runs inserts and updates after its parents, and deletes after its children, so foreign
    /// keys hold throughout: LINES under ORDERS inserts ORDERS rows first and deletes LINES rows
    /// first.
    /// </summary>
    private void updateTable(string tableName) {
        PrepareTableInfo pti = LookupPrepareTableInfo(tableName, false);
        DataTable t = LookupDataTable(preparingDataSet, tableName);
        if (pti == null) {
            return;
        }
        // Finished tables are skipped, and a table reached again while any of its passes is in
        // progress means the relations form a cycle.
        if (pti.insertStatus == PrepareTableInfo.PrepareStatus.complete && pti.updateStatus == PrepareTableInfo.PrepareStatus.complete && pti.deleteStatus == PrepareTableInfo.PrepareStatus.complete) {
            return;
        }
        if (pti.insertStatus == PrepareTableInfo.PrepareStatus.inProgress || pti.updateStatus == PrepareTableInfo.PrepareStatus.inProgress || pti.deleteStatus == PrepareTableInfo.PrepareStatus.inProgress) {
            throw new Exception(MsgLookup.GetString("IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY"));
        }
        if (pti.da.InsertCommand == null) {
            generateDefaultInsert(t, pti.da);
        }
        if (pti.da.UpdateCommand == null) {
            generateDefaultUpdate(t, pti.da);
        }
        if (pti.da.DeleteCommand == null) {
            generateDefaultDelete(t, pti.da);
        }
        // With no relations in either direction, all of the table's changes go in one call and
        // every status is set complete.
        if ((t.ParentRelations == null || t.ParentRelations.Count == 0) && (t.ChildRelations == null || t.ChildRelations.Count == 0)) {
            DbDataAdapter da = (DbDataAdapter)(pti.da);
            callingRTS.errorHandler.SetNumRows(updateTheHardWay(pti, preparingDataSet, tableName));
            pti.insertStatus = PrepareTableInfo.PrepareStatus.complete;
            pti.updateStatus = PrepareTableInfo.PrepareStatus.complete;
            pti.deleteStatus = PrepareTableInfo.PrepareStatus.complete;
            return;
        }
        // Rows sent for a parent here are accepted by the adapter, so when the parent's own pass
        // runs later they no longer appear as added or modified.
        if (pti.insertStatus != PrepareTableInfo.PrepareStatus.complete) {
            pti.insertStatus = PrepareTableInfo.PrepareStatus.inProgress;
            if (t.ParentRelations != null) {
                foreach (DataRelation r in t.ParentRelations) {
                    doInsertTable(r.ParentTable.TableName);
                }
            }
            doInsertTable(tableName);
            pti.insertStatus = PrepareTableInfo.PrepareStatus.complete;
        }
        if (pti.updateStatus != PrepareTableInfo.PrepareStatus.complete) {
            pti.updateStatus = PrepareTableInfo.PrepareStatus.inProgress;
            if (t.ParentRelations != null) {
                foreach (DataRelation r in t.ParentRelations) {
                    doUpdateTable(r.ParentTable.TableName);
                }
            }
            doUpdateTable(tableName);
            pti.updateStatus = PrepareTableInfo.PrepareStatus.complete;
        }
        // Deletes run children first, then this table, the reverse of the insert order.
        if (pti.deleteStatus != PrepareTableInfo.PrepareStatus.complete) {
            pti.deleteStatus = PrepareTableInfo.PrepareStatus.inProgress;
            if (t.ChildRelations != null) {
                foreach (DataRelation r in t.ChildRelations) {
                    doDeleteTable(r.ChildTable.TableName);
                }
            }
            doDeleteTable(tableName);
            pti.deleteStatus = PrepareTableInfo.PrepareStatus.complete;
        }
    }

    /// <summary>
    /// UPDATE DATASOURCE ends a PREPARE TO UPDATE sequence: at run time each prepared table's
    /// changes are written in dependency order, then the prepare state is discarded in both phases.
    /// </summary>
    private void processUpdateDataSource() {
        state = STATE.normal;
        parser.accept("DATASOURCE");
        if (runtime) {
            foreach (string tableName in preparingTables.Keys) {
                updateTable(tableName);
            }
        }
        preparingDataSet = null;
        preparingTables = null;
    }

    /// <summary>
    /// Kind of source a MERGE parsed, choosing which Merge overload is used.
    /// </summary>
    private enum RHS { DATASET, DATATABLE, DATAROWS, HOSTVAR };

    /// <summary>
    /// normal accepts ordinary statements; prepareFill and prepareUpdate accept only TO statements
    /// and the closing FILL or UPDATE.
    /// </summary>
    private enum STATE { normal, prepareFill, prepareUpdate }

    /// <summary>
    /// Interprets one EXEC ADO text: optional section markers, then a statement starting with ADO.
    /// At run time several statements separated by ";" are handled in one call; at compile time
    /// only one. It returns 0, and errors are thrown.
    /// </summary>
    internal int InterpretExecADO(string sourceCode, string progId, int objectId) {
        bool whereEtc = false;
        parser = Util.InitParser(sourceCode);
        theDataSet = "";
        usingSpecified = false;
        for (; ; ) {
            if (parser.option("/")) {     // /*
                parser.accept("*");
                {
                    if (parser.option("*")) {     // /**
                        parser.acceptCOBOLIdent();
                        int sectionNo = (int)parser.acceptInt();
                        System.Text.StringBuilder sb = new StringBuilder();
                        sb.Append('@');
                        sb.Append(progId);
                        sb.Append(":");
                        sb.Append(sectionNo.ToString());
                        sb.Append(":");
                        sb.Append(objectId.ToString());
                        relatedDataRowsKey = sb.ToString();
                    } else {
                        parser.acceptCOBOLIdent();
                        int sectionNo = (int)parser.acceptInt();
                        System.Text.StringBuilder sb = new StringBuilder();
                        sb.Append('@');
                        sb.Append(progId);
                        sb.Append(":");
                        sb.Append(sectionNo.ToString());
                        sb.Append(":");
                        sb.Append(objectId.ToString());
                        dataRowsKey = sb.ToString();
                    }
                    // After a marker the loop continues, so the statement text that follows is
                    // read in the same call.
                    parser.option("METHOD", "CLASS", "INSTANCE");
                    parser.accept("*");
                }
                parser.accept("/");
            } else {
                // At compile time the data set defaults to currentDataSet; "USING name" picks
                // another, checked to be in scope, and "USING -" selects none.
                usingSpecified = false;
                parser.accept("ADO");
                if (compiletime) {
                    theDataSet = currentDataSet;
                    // "USING name" with nothing after it makes the name the default for later
                    // statements and returns at once.
                    if (parser.option("USING")) {
                        if (!parser.option("-")) {
                            theDataSet = parser.UC_accept();
                            whereEtc = true;
                            usingSpecified = true;
                        } else {
                            whereEtc = true;
                            theDataSet = "";
                        }
                        if ((theDataSet != "") && (!CheckDataSetInScope(theDataSet))) {
                            throw new Exception(string.Format(MsgLookup.GetString("IDS_ADO_MSG_DATASET_NOT_DECLARED"), theDataSet));
                        }
                        // When USING leaves nothing else in the text, the choice is remembered in
                        // currentDataSet and nothing else is interpreted.
                        if (parser.atEnd()) {
                            currentDataSet = theDataSet;
                            return 0;
                        }
                    }
                    // Without USING and without a default, the data set is the single one visible
                    // in scope, or "" when there is none or more than one.
                    if ((theDataSet == "") && (!whereEtc)) {
                        theDataSet = FindSingleDataSet();
                    }
                } else {
                    // At run time USING is applied without scope checks, and "USING ... ;" goes
                    // straight on to the next statement.
                    if (parser.option("USING")) {
                        if (!parser.option("-")) {
                            theDataSet = parser.UC_accept();
                        }
                        if (parser.option(";")) {
                            continue;
                        }
                    }
                }
                // An optional FOR :hostvar is consumed here and not used further.
                if (parser.option("FOR")) {
                    parser.acceptHostVar();
                }
                // Keywords allowed next depend on whether a prepare sequence is open.
                switch (state) {
                case STATE.prepareFill: {
                        int o2=0;
                        // At compile time a PREPARE met inside a TO FILL sequence starts a new
                        // sequence instead of failing; at run time the parse error is rethrown.
                        try {
                            o2 = parser.accept("TO", "FILL");
                        } catch (Exception e2) {
                            if (compiletime) {
                                if (parser.Token == "PREPARE") {
                                    state = STATE.normal;
                                    parser.accept("PREPARE");
                                    processPrepare();
                                    break;
                                }
                                throw e2;
                            }else {
                                throw e2;
                            }
                        }
                        switch (o2) {
                        case 0: // TO
                            processTo();
                            break;
                        case 1: // FILL
                            processFill();
                            break;
                        }
                    }
                    break;
                case STATE.prepareUpdate:
                    switch (parser.accept("TO", "UPDATE")) {
                    case 0: // TO
                        processTo();
                        break;
                    case 1: // UPDATE
                        processUpdateDataSource();
                        break;
                    }
                    break;
                case STATE.normal: {
                        int o = 0;
                        // At compile time a FILL met in normal state, as when its PREPARE is in
                        // another checked unit, is handled instead of failing.
                        try {
                            o = parser.accept("DECLARE", "BIND", "UNBIND", "SELECT", "CLEAR", "INSERT", "UPDATE", "DELETE", "INITIALIZE", "ACCEPT", "REJECT", "LOAD", "SAVE", "OPEN", "FETCH", "CLOSE", "PREPARE", "MERGE", "GET", "DATATABLE");
                        } catch (Exception e3) {
                            if (compiletime) {
                                if (parser.Token == "FILL") {
                                    state = STATE.prepareFill;
                                    parser.accept("FILL");
                                    processFill();
                                    break;
                                }
                                throw e3;
                            }else {
                                throw e3;
                            }
                        }

                        switch (o) {
                        // DECLARE name followed by DATASET, DATATABLE, UNTYPED DATASET or
                        // DATAROWS.
                        case 0: // DECLARE name OPTIONAL DATASET|DATATABLE
                        {
                            string o2 = parser.acceptSQLIdent();
                            switch (parser.accept("DATASET", "DATATABLE", "UNTYPED", "DATAROWS")) {
                            case 0: // DECLARE name DATASET
                                processDeclareDataSet(o2);
                                break;
                            case 1: // DECLARE name DATATABLE
                                processDeclareDataTable(o2);
                                break;
                            // An untyped data set is a placeholder at compile time, so statements
                            // using it skip checks that need its schema; at run time it starts as
                            // an empty DataSet.
                            case 2: // DECLARE name UNTYPED [DATASET]
                                parser.accept("DATASET");
                                if (compiletime) {
                                    AddDataSet(o2, null);
                                } else {
                                    AddDataSet(o2, new DataSet(o2));
                                }
                                break;
                            case 3: // DECLARE name DATAROWS
                                processDeclareDataRows(o2);
                                break;
                            }
                        }
                        break;
                        case 1: // BIND [CONNECTION] [DATASET|DATATABLE] name
                        {
                            // BIND CONNECTION is only parsed; otherwise the selected data set is
                            // bound.
                            if (parser.option("CONNECTION")) {
                                processBindConnection();
                            } else {
                                processBindDataSet();
                            }
                        }
                        break;
                        case 2: // UNBIND [CONNECTION] [DATASET|DATATABLE] name
                        {
                            if (parser.option("CONNECTION")) {
                                processUnbindConnection();
                            } else {
                                // UNBIND DATATABLE name unbinds a standalone table; any other
                                // UNBIND releases the selected data set.
                                if (parser.option("DATATABLE")) {
                                    processUnbindDataTable();
                                } else {
                                    processUnbindDataSet();
                                }
                            }
                        }
                        break;
                        case 3: // SELECT
                        {
                            processSelect();
                        }
                        break;
                        case 4: // CLEAR DATASET
                        {
                            processClear();
                        }
                        break;
                        case 5: // INSERT INTO table
                        {
                            processInsert();
                        }
                        break;
                        case 6: // UPDATE table
                        {
                            processUpdate();
                        }
                        break;
                        case 7: // DELETE FROM table WHERE
                        {
                            processDelete();
                        }
                        break;
                        case 8: // INITIALIZE [[tablename] [DATASET]] RETURNING [INTO] hostvar
                        {
                            processInitializeDataSet();
                        }
                        break;
                        case 9: // ACCEPT CHANGES
                        {
                            processAcceptReject(true);
                        }
                        break;
                        case 10: // REJECT CHANGES
                        {
                            processAcceptReject(false);
                        }
                        break;
                        case 11: // LOAD[DATASET]|DATATABLE[tablename] FROM [CURSOR]["]filename["]
                        {
                            processLoadDataSet();
                        }
                        break;
                        case 12: // SAVE DATASET[tablename] TO["]filename["]
                        {
                            processSaveDataSet();
                        }
                        break;
                        case 13: // OPEN "tablename"
                        {
                            processOpen();
                        }
                        break;
                        case 14: // FETCH "tablename"
                        {
                            processFetch();
                        }
                        break;
                        case 15: // CLOSE "tablename"
                        {
                            processClose();
                        }
                        break;
                        case 16: // PREPARE
                        {
                            processPrepare();
                        }
                        break;
                        case 17: // MERGE
                        {
                            processMerge();
                        }
                        break;
                        case 18: // GET
                        {
                            processGetChanges();
                        }
                        break;
                        case 19: // DATATABLE name BIND TO address
                        {
                            processBindDataTable();
                        }
                        break;
                        }
                    }
                    break;
                }
                // At compile time one statement is handled; at run time a following ";" loops to
                // the next one.
                if (!runtime || !parser.option(";")) {
                    break;
                }
            }
        }
        // Anything left over after the statement is an error naming the unexpected token.
        if (!parser.atEnd()) {
            throw new Exception(string.Format(MsgLookup.GetString("IDS_SQL_MSG_EXPECTED_END"), parser.Token));
        }
        return 0;
    }

    /// <summary>
    /// Compile-time entry: ADO_CHECK_ADO parses and checks one statement, while
    /// ADO_PROGRAM_BOUNDARY pushes or pops scopes as program, class, instance and method sections
    /// begin and end.
    /// </summary>
    public int CompileTimeProcessing(int intOperation, string strOperation, string sourceCode, WeldeTix rts) {
        this.compiletime = true;
        this.runtime = false;
        this.callingRTS = rts;
        // Compile-time statements bind against rts.SQLDAs[1] as the input descriptor.
        this.inputHostVars = rts.SQLDAs[1];
        ADO_Operation operation = (ADO_Operation)intOperation;
        switch (operation) {
        case ADO_Operation.ADO_CHECK_ADO: {
            return (InterpretExecADO(sourceCode, "", 0));
        }
        case ADO_Operation.ADO_PROGRAM_BOUNDARY: {
                // RESET and STARTGLOBAL clear all scopes and start a fresh one; STARTCLASS,
                // STARTINSTANCE and STARTMETHOD each push a scope. STARTGLOBAL, STARTCLASS,
                // STARTINSTANCE, STARTMETHOD leave four scopes; ENDMETHOD returns to three.
                switch (strOperation) {
                case "RESET":
                case "STARTGLOBAL":
                    scopeStack.Clear();
                    currentScope = new ScopeData();
                    scopeStack.Add(currentScope);
                    break;
                case "ENDGLOBAL":
                    break;
                case "STARTCLASS":
                    currentScope = new ScopeData();
                    scopeStack.Add(currentScope);
                    break;
                case "ENDCLASS":
                    break;
                case "STARTINSTANCE":
                    currentScope = new ScopeData();
                    scopeStack.Add(currentScope);
                    break;
                case "ENDINSTANCEDATA":
                    break;
                case "ENDINSTANCE":
                    break;
                case "STARTMETHOD":
                    currentScope = new ScopeData();
                    scopeStack.Add(currentScope);
                    break;
                case "STARTMETHODCODE":
                    break;
                // Only method scopes are popped; class and instance END boundaries leave their
                // scopes on the stack.
                case "ENDMETHOD":
                    currentScope = null;
                    scopeStack.RemoveAt(scopeStack.Count - 1);
                    break;
                }
                // After any boundary a default data set that is no longer visible is forgotten, so
                // later statements fall back to the single-data-set rule.
                if (currentDataSet != "" && !CheckDataSetInScope(currentDataSet)) {
                    /* Current data set is out of scope, no longer valid */
                    currentDataSet = "";
                }
            }
            break;
        }
        return 0;
    }

    /// <summary>
    /// Run-time entry: builds objectKey from the program, section and object, installs the
    /// host-variable descriptors and runtime, then interprets the statement text.
    /// </summary>
    public int RunTimeProcessing(string progId, int sectionNo, int objectId, string sourceCode, SQLDA input_sqlda, SQLDA output_sqlda, WeldeTix rts) {
        StringBuilder sb=new StringBuilder();
        sb.Append('@');
        sb.Append(progId);
        sb.Append(":");
        sb.Append(sectionNo.ToString());
        sb.Append(":");
        sb.Append(objectId.ToString());
        // For example progId "P1", section 2 and object 0 give objectKey "@P1:2:0", so each
        // program section and object keeps its own data sets and tables.
        objectKey=sb.ToString();
        this.inputHostVars = input_sqlda;
        this.outputHostVars = output_sqlda;
        this.compiletime = false;
        this.runtime = true;
        this.callingRTS = rts;
        return (InterpretExecADO(sourceCode,progId,objectId));
    }

    /// <summary>
    /// Answers queries about the current selection: CURRENTDATASET gives "" for "-", the single
    /// visible data set when none is set, otherwise the name; DATATABLE gives theDataTable; any
    /// other key gives "".
    /// </summary>
    public string GetString(string key) {
        switch (key) {
        case "CURRENTDATASET":
            if (currentDataSet == "-") {
                return ("");
            } else if (currentDataSet == "") {
                return (FindSingleDataSet());
            } else {
                return (currentDataSet);
            }
        case "DATATABLE":
            return theDataTable;
        default:
            return "";
        }
    }

    /// <summary>
    /// Per-table state for a PREPARE sequence: the data adapter receiving commands, optional
    /// refresh queries run after inserts and updates, and status flags that order fill and update
    /// passes and detect cyclic relations.
    /// </summary>
    private class PrepareTableInfo {
        public IDbDataAdapter da;
        public IDbCommand cmdRefreshUpdate;
        public IDbCommand cmdRefreshInsert;
        [System.Runtime.InteropServices.ComVisible(false)]
        public enum PrepareStatus {
            notStarted, inProgress, complete
        }
        public PrepareStatus fillStatus;
        public PrepareStatus insertStatus, updateStatus, deleteStatus;
        /// <summary>
        /// Without a connection, as at compile time, the adapter stays null.
        /// </summary>
        public PrepareTableInfo(Connection con) {
            fillStatus = PrepareStatus.notStarted;
            insertStatus = PrepareStatus.notStarted;
            updateStatus = PrepareStatus.notStarted;
            deleteStatus = PrepareStatus.notStarted;
            da=null;
            if (con != null)
                da = con.CreateDataAdaptor();
        }
    }
}
}
