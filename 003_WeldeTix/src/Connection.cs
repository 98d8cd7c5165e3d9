using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Transactions;
using IsolationLevel = System.Data.IsolationLevel;

namespace WeldeTix {

    /// <summary>
    /// A database connection used by the embedded SQL runtime.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Connection {

        /// <summary>
        /// The connection string used to open this connection.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// The System.Data connection.
        /// </summary>
        public IDbConnection dbConnection;

        /// <summary>
        /// A System.Data transaction.
        /// </summary>
        public IDbTransaction dbTransaction;

        /// <summary>
        /// The connection name.
        /// </summary>
        internal string name;

        /// <summary>
        /// Whether the connection is in autocommit mode.
        /// </summary>
        internal bool autoCommitMode;

        // Oracle object type - Oracle's types are not owned by any connection
        // but it makes life easier here if they are. Also, all the checking code
        // is the same.
        internal class OracleObject {
            internal int Id;                 // Id BIND_OCCURS_x
            internal object obj;             // Oracle .Net object
            internal SQLDA.SQLTYPE esqlType; // esqlType of this object
            internal Statement stat;         // Statement associated with cursors

            // CTOR
            internal OracleObject(int ObjId, object o, SQLDA.SQLTYPE t) {
                Id         = ObjId;
                obj        = o;
                esqlType   = t;
                stat       = null;
            }

            internal static
            OracleObject Allocate(int      OraId, SQLDA.SQLTYPE esqlt,
                                  Connection OracleConnection, Error errHandler) {
                System.Reflection.Assembly asm = OracleConnection.providerAssembly;
                IDbConnection oraCon = OracleConnection.dbConnection;
                Error errorHandler = errHandler;
                OracleObject ret = null;
                object o;

                switch (esqlt) {
                case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                    // Cursor is just handled as a Statement, and a Statement is
                    // rigged to the reader by other code
                    ret = new OracleObject(OraId, null, esqlt);
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                    // Only used to return current ROWID from XIOSupervisor, treated
                    // as a string. Describe reports the Oracle id. No object is used.
                    ret = new OracleObject(OraId, null, esqlt);
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                    // Oracle LOB types are created by reflection from the connection's provider
                    // assembly, using oraclePrefix. An empty prefix fails for providers without
                    // these types.
                    o = Activator.CreateInstance(asm.GetType(OracleConnection.oraclePrefix + "Types.OracleBFile"),oraCon);
                    ret = new OracleObject(OraId, o, esqlt);
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                    o = Activator.CreateInstance(asm.GetType(OracleConnection.oraclePrefix + "Types.OracleBlob"),oraCon);
                    ret = new OracleObject(OraId, o, esqlt);
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                    o = Activator.CreateInstance(asm.GetType(OracleConnection.oraclePrefix + "Types.OracleClob"),oraCon);
                    ret = new OracleObject(OraId, o, esqlt);
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                    o = Activator.CreateInstance(asm.GetType(OracleConnection.oraclePrefix + "Types.OracleNClob"),oraCon);
                    ret = new OracleObject(OraId, o, esqlt);
                    break;
                default:
                    errorHandler.setSQLError(-19569,
                                             "IM001",
                                             "IDS_STR_BAD_HV_TYPE");
                    break;
                }
                return ret;
            }

            internal void Close(Error errorHandler) {
                switch (esqlType) {
                case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                    Statement st = stat;
                    if (st != null) {
                        st.Close();
                    }
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                    if (obj != null) {
                        obj.GetType().InvokeMember("Close",
                                                   BindingFlags.InvokeMethod, null, obj, null);
                    }
                    break;
                default:
                    errorHandler.setSQLError(-19569,
                                             "IM001",
                                             "IDS_STR_BAD_HV_TYPE");
                    break;
                }
            }

            internal void Free(Error errorHandler) {
                switch (esqlType) {
                case SQLDA.SQLTYPE.ESQL_SQL_CURSOR:
                    Statement st = stat;
                    if (st != null) {
                        st.Close();
                        st.Dispose();
                    }
                    if (obj != null) {
                        // In the cursor case obj is whatever was assigned by AssignOracleObject.
                        // It must expose Dispose.
                        obj.GetType().InvokeMember("Dispose",
                                                   BindingFlags.InvokeMethod, null, obj, null);
                        obj = null;
                    }
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_ROWID:
                    obj = null; // nobody else to know about it
                    break;
                case SQLDA.SQLTYPE.ESQL_SQL_BFILE:
                case SQLDA.SQLTYPE.ESQL_SQL_BLOB:
                case SQLDA.SQLTYPE.ESQL_SQL_CLOB:
                case SQLDA.SQLTYPE.ESQL_SQL_NCLOB:
                    if (obj != null) {
                        // LOBs are closed before they are disposed, and obj is nulled so that a
                        // second Free does nothing.
                        obj.GetType().InvokeMember("Close",
                                                   BindingFlags.InvokeMethod, null, obj, null);
                        obj.GetType().InvokeMember("Dispose",
                                                   BindingFlags.InvokeMethod, null, obj, null);
                        obj = null;
                    }
                    break;
                default:
                    errorHandler.setSQLError(-19569,
                                             "IM001",
                                             "IDS_STR_BAD_HV_TYPE");
                    break;
                }
            }
        }

        // Oracle object list
        internal int AllocateOracleObject(SQLDA.SQLTYPE esqlt, int currentHandle) {
            OracleObject o;

            // An existing object under this handle is freed before a new one is allocated. The
            // returned ID is always new, so callers must replace their handle.
            if (OracleObjects.TryGetValue(currentHandle, out o)) {
                // Free the existing object
                OracleObjects.Remove(currentHandle);
                o.Free(IXLETEC.errorHandler);
            }
            // IDs start at 54321 and rise per connection. A return value of 0 means nothing was
            // allocated, because the type was not supported.
            o = OracleObject.Allocate(nextOracleId++, esqlt, this, IXLETEC.errorHandler);
            if (o != null) {
                OracleObjects.Add(o.Id, o);
                return o.Id;
            } else {
                return 0; // nothing allocated so nothing to return
            }
        }

        Dictionary<int, OracleObject> OracleObjects = new Dictionary<int, OracleObject>();

        /// <summary>
        /// Attach an Oracle Object to an existing ID
        /// </summary>
        internal void AssignOracleObject(int currentHandle, object OracleObj, SQLDA.SQLTYPE esqlt) {
            OracleObject o;
            if (OracleObjects.TryGetValue(currentHandle, out o)) {
                if (o.esqlType == esqlt) {
                    o.obj = OracleObj;
                } else {
                    IXLETEC.errorHandler.setSQLError(-19570,
                                                      "IM001",
                                                      "IDS_STR_TYPE_MISMATCH");
                }
            } else {
                IXLETEC.errorHandler.setSQLError(-19571,
                                                  "IM001",
                                                  "IDS_STR_HV_NOT_ALLOCATED");
            }
        }

        /// <summary>
        /// Recover an Oracle-style object attached to the connection
        /// </summary>
        /// <param name="currentHandle">ID for the object</param>
        /// <returns>The Object</returns>
        internal object GetOracleObject(int currentHandle) {
            OracleObject o;
            if (OracleObjects.TryGetValue(currentHandle, out o)) {
                return o.obj;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Close an individual Oracle object
        /// </summary>
        /// <param name="currentHandle">ID for the object</param>
        internal void CloseOracleObject(int currentHandle) {
            OracleObject o;
            if (OracleObjects.TryGetValue(currentHandle, out o)) {
                o.Close(IXLETEC.errorHandler);
            }
        }

        /// <summary>
        /// Free an individual Oracle object
        /// </summary>
        /// <param name="currentHandle">ID for the object</param>
        internal void FreeOracleObject(int currentHandle) {
            OracleObject o;
            if (OracleObjects.TryGetValue(currentHandle, out o)) {
                OracleObjects.Remove(currentHandle);
                o.Free(IXLETEC.errorHandler);
            }
        }

        /// <summary>
        /// Free all Oracle objects
        /// </summary>
        /// <remarks>Use when connection closes</remarks>
        internal void FreeAllOracleObjects() {
            // Freeing does not remove entries during the loop. The whole dictionary is cleared
            // afterwards.
            foreach (OracleObject o in OracleObjects.Values) {
                o.Free(IXLETEC.errorHandler);
            }
            OracleObjects.Clear();
        }

        /// <summary>
        /// Extract a cursor from an Oracle object
        /// </summary>
        /// <param name="currentHandle">ID of the cursor object</param>
        /// <returns>The statement containing the cursor</returns>
        /// <remarks>Note that this creates and stores the Statement on a cache miss, it does not just extract it.</remarks>
        internal Statement GetOracleCursorStatement(int currentHandle) {
            OracleObject o;
            if (OracleObjects.TryGetValue(currentHandle, out o)) {
                object oraObj = o.obj;
                if (oraObj != null) {
                    Statement s = o.stat;
                    if (s == null) {
                        // The statement is built lazily from the cursor's data reader on first
                        // request and cached in stat, so that Close and Free can release it.
                        IDataReader dr = (IDataReader)oraObj.GetType().InvokeMember("GetDataReader",
                                                                                    BindingFlags.InvokeMethod, null, oraObj, null);
                        s = new Statement(StatementType.refcursor, this, dbTransaction,
                                          "", 0, "", 0, 0, null, IXLETEC);
                        s.DataReader = dr;
                        o.stat = s;
                    }
                    return s;
                }
            }
            return null;
        }

        // Initial setting is a blank
        internal char init_setting = ' ';

        /// <summary>
        /// ArrayList of statments currently open as cursors.
        /// </summary>
        internal List<Statement> resultsetLocators = new List<Statement>();

        /// <summary>
        /// The transaction isolation level.
        /// </summary>
        private IsolationLevel isolationLevel = IsolationLevel.Unspecified;

        /// <summary>
        /// Boolean indicating if query parameters are positional or 
        /// named.
        /// </summary>
        private bool namedParams;

        /// <summary>
        /// The prefix for paramters if they are variables
        /// </summary>
        private string paramPrefix = "";

        /// <summary>
        /// Database Management System
        /// </summary>                                 
        public DBMSType dbmsType = DBMSType.DBMS_Unknown;

        /// <summary>
        /// prefix for Oracle provider formats 'Oracle.DataAccess.' or 'Oracle.ManagedDataAccess.'
        /// </summary>
        /// <remark>not valid for Oracle.JDP, OracleClient or OracleODBC</remark>
        public string oraclePrefix = "";

        /// <summary>
        /// Hashtable of cursors.
        /// </summary>                                                              
        public Hashtable cursorTbl = new Hashtable();

        /// <summary>
        /// Flag to suggest the bind mode needed for this processing
        /// </summary>
        public BINDMODE bindMode = BINDMODE.NOTSET;

        /// <summary>
        /// Qualifier currently in effect
        /// </summary>
        public string currentQualifier = "";

        /// <summary>
        /// Cache of statements on this connection.
        /// </summary>                                                              
        public Hashtable statements;

        /// <summary>
        /// Counter for LRU processing
        /// </summary>
        public int cacheTimestamp = 1;

        /// <summary>
        /// Internal support for Open and Close syntax
        /// </summary>
        internal Statement connectionOwner;

        internal int cursorCount = 1;

        internal string currentSqlId = "";

        internal string currentSchema = "";

        internal int nextOracleId = 54321;

        // Savepoints set on this connection
        internal System.Collections.Generic.List<Savepoint>
                savepoints = new System.Collections.Generic.List<Savepoint>();

        /// <summary>
        /// Namespace of the provider's connection class
        /// </summary>                  
        public string providerNamespace;

        /// <summary>
        /// Assembly of the provider's connection class.
        /// </summary>                          
        internal Assembly providerAssembly;
        internal string connectionClassPartialName;
        string adapterClassPartialName;

        private System.Data.Common.DbProviderFactory conFactory;

        internal char dateOption = ' ';                                                      // FormatDate
        internal char timeOption = ' ';                                                      // FormatTime
        internal char dateDelimOption = ' ';                                                 // FormatDateSeparator
        internal char timeDelimOption = ' ';                                                 // FormatTimeSeparator
        internal char tstampSepOption = ' ';                                                 // FormatTimestampSeparator

        /// <summary>System.Data provider version string from connection</summary>
        /// <remark>used for errors from within batch processing</remark>
        public string serverVersion;

        /// <summary>
        /// Nesting level reported by the server when a context connection was opened
        /// </summary>
        internal int callNestLevel = -1;

        /// <summary>
        /// System.Data invariant name to allow check of suspect provider versions
        /// </summary>
        public String invariantName;

        /// <summary>
        /// This is the value for the Plan name if it has been set on SET_CONNECTION 
        /// </summary>
        public string szPlan;

        public string member;

        /// <summary>
        /// This is the value for the Member name if it has been set on SET_CONNECTION 
        /// </summary>
        public string szMember;

        /// <summary>
        /// This is the value for the Connection Token if it has been set on SET_CONNECTION 
        /// </summary>
        public string conToken;

        /// <summary>
        /// This is the value for the Schema name if it has been set on SET_CONNECTION 
        /// </summary>
        public string szSchema;

        public string SQLText;

        /// <summary>
        /// This is the value for the Qualifier if it has been set on SET_CONNECTION 
        /// </summary>
        public string qualifier;

        public string dynamicrules;

        /// <summary>This is the value for the CurrentPath if it has been set on SET_SQLID</summary>
        public string currentPath;

        /// <summary>This is the value for the Application Path if it has been set on SET_SQLID  </summary>
        public string currentPackagePath;

        /// <summary>This is the value for the Current Src property File Name if it has been set on SET_SQLID  </summary>
        public string currentPackageset;

        /// <summary>This is for specific setting for a connection for PLAN names</summary>
        /// <remark>First element is SetPlan()'d [empty first time], second is Plan() value [empty if setStr didn't match Plan()]</remark>
        public DataTable planLookup;

        /// <summary>This is for specific setting for a connection for PATH names</summary>
        /// <remark>First element is SetPath()'d [empty first time], second is Path() value [empty if setStr didn't match Path()]</remark>
        public DataTable pathLookup;

        /// <summary>This is for specific setting for a connection for PATHSET names</summary>
        /// <remark>First element is SetPathSet()'d [empty first time], second is PathSet() value [empty if setStr didn't match PathSet()]</remark>
        public DataTable packagesetLookup;

        /// <summary>Saves the row lookup for currentPackageset's qualifiers for reset on new match</summary>
        public Dictionary<string, string> packagesetQualifiers;

        /// <summary>
        /// Statement cache limit for this connection
        /// </summary>
        public int cacheLimit;

        /// <summary>
        /// If this is a SQLCLR context connection
        /// </summary>
        internal bool isContextConnection;

        /// <summary>The table of temporary tables (used by the synthetic MF DB2 emulation SQL Server tempTables)</summary>
        internal Dictionary<string, TempTable> tempTables;

        /// <summary>
        /// Whether ROLLBACK should always be done on exit from a callout if a transaction is active.
        /// Normally the case unless the open is using the context connection and already has an active transaction.
        /// Note - never use this for enterprise services as a commit could occur in a session proc and that will be propagated to Cobol
        /// </summary>
        internal bool rollbackOnExit;

        /// <summary>
        /// Whether to save the transaction count at context and check for changes at exit (we are using SQLCLR and are using context connection and there is an active transaction)
        /// </summary>
        internal bool useSavepoint;

        /// <summary>Whether this is an ES connection or not (as the active connection in the current RU)</summary>
        /// <remark>If <c>true</c> a COMMIT/ROLLBACK must call to DoSqlCommitRollBack() in the .prm not one of the ES runtime routines</remark>
        internal bool isEsConnection;

        /// <summary>
        /// True if a transaction is active
        /// </summary>
        internal bool transactionActive;
        internal bool stmtSavepointActive;

        /// <summary>Temporary table state flag</summary>                                  
        internal int callSequenceNo;
        internal bool needGttCleanup;
        internal long stamp;

        /// <summary>Whether HCOSS is enabled</summary>
        internal bool hcossEnabled;

        /// <summary>Whether any date/time/timestamp column data should be converted back to an ESQL abstract type</summary>
        internal DetectDateMode detectDateOption;

        /// <summary>Transaction count when the connection was opened</summary>
        internal int InitialTranCount;

        /// <summary>Whether this connection was opened with native SQLCLR transaction semantics</summary>
        internal bool sqlclrtrans;

        /// <summary>Whether this connection was opened with commit on return semantics</summary>
        internal bool spCommitOnReturn;

        /// <summary>Current transaction scope (net)</summary>
        internal TransactionScope txScope;

        /// <summary>Current transaction options (net)</summary>
        TransactionOptions txOpts;

        /// <summary>Server info messages for this thread</summary>
        [ThreadStatic] internal static List<iMessage> infoMessagesServer = null;

        /// <summary>Server diagnostics messages for this thread</summary>
        [ThreadStatic] internal static List<iMessage> diagMessagesServer = null;

        /// <summary>Client info messages</summary>
        internal static readonly List<iMessage> infoMessagesClient = new List<iMessage>();

        /// <summary>Client diagnostics messages</summary>
        internal static readonly List<iMessage> diagMessagesClient = new List<iMessage>();

        /// <summary>
        /// Data class.
        /// </summary>
        /// <remarks>
        /// This is a data object.
        /// </remarks>
        internal class iMessage {
            internal SqlConnection conn;
            internal string message;
            internal int code;
            internal string state;
            internal string proc;
        }
        // formats from environment not set with -fdateformat
        internal string dateFormat = null;
        internal string timeFormat = null;
        internal string tsFormat = null;
        internal string tszFormat = null;

        /// <summary>
        /// Set up the per-thread server message lists when running in SQLCLR.
        /// </summary>
        private Connection() {
            tempTables = new Dictionary<string, TempTable>();

            try {
                // Accessing SqlContext outside a SQL Server host can throw, which is why this is
                // caught. The server lists are created once per thread and are never created
                // outside SQLCLR.
                if (Microsoft.SqlServer.Server.SqlContext.IsAvailable) {
                    if (diagMessagesServer == null) {
                        diagMessagesServer = new List<iMessage>();
                    }

                    if (infoMessagesServer == null) {
                        infoMessagesServer = new List<iMessage>();
                    }
                }
            }
            catch // clrhost.exe didn't load the host wrappers
            {
            }
        }

        /// <summary>
        /// Make a savepoint internal to the connection - only used when running in SQLCLR and the connection has an active transaction when opened
        /// </summary>
        internal void setSavepoint()
        {
            // Only SQL Server under sqlclrtrans uses this internal savepoint. For other
            // configurations the call does nothing, so it is always safe to call after a
            // transaction starts.
            if (dbmsType == DBMSType.DBMS_MSSqlServer && sqlclrtrans)
            {
                IDbCommand sn = dbConnection.CreateCommand();
                sn.Transaction = dbTransaction;
                sn.CommandText = "save transaction MF__SAVEPOINT";
                sn.ExecuteNonQuery();
                sn.Dispose();
            }
        }

        /// <summary>
        /// Rollback to the last savepoint internal to the connection (only used when running in SQLCLR mode with context connection if a transaction is active, for other cases other semantics are invoked)
        /// </summary>
        internal void rollbackToSavepoint()
        {
            try
            {
                IDbCommand sn = dbConnection.CreateCommand();
                sn.Transaction = dbTransaction;
                // The rollback is attempted only when XACT_STATE() is 1, meaning the transaction
                // is committable. A doomed transaction cannot roll back to a savepoint.
                sn.CommandText = "if xact_state() = 1 rollback transaction MF__SAVEPOINT";
                sn.ExecuteNonQuery();
                sn.Dispose();
            }
            catch (Exception)
            {
                /* if uncommittable then abort the CLR call */
                if (isContextConnection)
                {
                    // If the savepoint rollback throws on a context connection, the whole CLR call
                    // is flagged as aborted instead of being reported as an SQL error.
                    IXLETEC.ClrCallAborted = true;
                }
                else
                {
                    throw;
                }
            }
        }

        internal enum spType { NonUnique, Unique, Internal };
        internal void setNamedSavepoint(string spName, spType isUnique)
        {
            try
            {
                IDbCommand sn = dbConnection.CreateCommand();
                sn.Transaction = dbTransaction;
                switch (dbmsType)
                {
                    case DBMSType.DBMS_MSSqlServer:
                        sn.CommandText = "save transaction " + spName;
                        break;
                    case DBMSType.DBMS_DB2:
                        sn.CommandText = "savepoint " + spName + " on rollback retain cursors";
                        break;
                    case DBMSType.DBMS_Postgres:
                        sn.CommandText = "savepoint " + spName;
                        if (stmtSavepointActive) {
                            // When the per-statement savepoint is active on Postgres, it is
                            // released first and set again afterwards. The user savepoint then
                            // sits below it in the savepoint stack.
                            sn.CommandText = $"release __mf__stmt__savepoint; {sn.CommandText}; savepoint __mf__stmt__savepoint";
                        }
                        break;
                    default:
                        sn.CommandText = "savepoint " + spName;
                        break;
                }
                sn.ExecuteNonQuery();
                sn.Dispose();
                // The in-memory savepoint list exists only for the mainframe dialect. For other
                // dialects only the DBMS tracks savepoints.
                if (IXLETEC.dialect == DIALECT.MAINFRAME)
                {
                    // Remove any current savepoint with same named unless it has isUnique set
                    string thisSp = spName.ToUpper();
                    foreach (Savepoint sp in savepoints)
                    {
                        if (sp.spName.ToUpper() == thisSp)
                        {
                            // A savepoint declared UNIQUE cannot be reused by name. The server
                            // savepoint has already been set by this point, and the error only
                            // affects the local list.
                            if (sp.isUnique)
                            {
                                IXLETEC.errorHandler.setSQLError(-881,
                                                                 "3B501",
                                                                 "IDS_SQL_MSG_DUPLICATESAVEPOINT",
                                                                 spName);
                                return;
                            }
                            // Removing inside the foreach is safe only because the loop breaks
                            // straight after.
                            savepoints.Remove(sp);
                            break;
                        }
                    }
                    /* Remember the savepoint we just set */
                    savepoints.Add(new Savepoint(stamp, spName, isUnique == spType.Unique));
                }
            }
            catch (Exception e)
            {
                IXLETEC.errorHandler.ProcessException(e);
            }
        }

        internal void rollbackToNamedSavepoint(string spName)
        {
            string thisSp = spName == null ? null : spName.ToUpper();
            try
            {
                // A null or empty name means rolling back to the most recently set savepoint. If
                // there is none, error -882 is raised.
                if (spName == null || spName.Length == 0)
                {
                    /* Must be DB2 - use last savepoint set */
                    if (savepoints.Count == 0)
                    {
                        IXLETEC.errorHandler.setSQLError(-882,
                                                          "3B502",
                                                          "IDS_SQL_MSG_NOSAVEPOINTSET");
                        return;
                    }
                    spName = savepoints[savepoints.Count - 1].spName;
                    thisSp = spName.ToUpper();
                }

                IDbCommand sn = dbConnection.CreateCommand();
                sn.Transaction = dbTransaction;
                if (dbmsType == DBMSType.DBMS_MSSqlServer) {
                    sn.CommandText = "rollback transaction " + spName;
                } else {
                    sn.CommandText = "rollback to savepoint " + spName;
                }
                // On Postgres the statement savepoint is released before the rollback, because
                // rolling back to an older savepoint would discard it anyway. It is re-created
                // afterwards, and the final ExecuteNonQuery runs that re-creation.
                if (dbmsType == DBMSType.DBMS_Postgres && stmtSavepointActive) {
                    sn.CommandText = "release __mf__stmt__savepoint";
                    sn.ExecuteNonQuery();
                    sn.CommandText = "rollback to savepoint " + spName;
                    sn.ExecuteNonQuery();
                    sn.CommandText = "savepoint __mf__stmt__savepoint";
                }
                sn.ExecuteNonQuery();
                sn.Dispose();
                if (IXLETEC.dialect == DIALECT.MAINFRAME)
                {
                    // The temp tables to remove are collected first and removed afterwards,
                    // because removing from the dictionary during enumeration would throw.
                    long stamp = 0;
                    List<String> temp = new List<String>();
                    /* Look down the savepoints to see where to cutoff */
                    foreach (Savepoint sp in savepoints)
                    {
                        if (thisSp == sp.spName.ToUpper())
                        {
                            stamp = sp.stamp;
                            /* Now look thru temporary tables and we don't have to remove any with an earlier timestamp */
                            foreach (TempTable tt in tempTables.Values) {
                                if (tt.stamp > stamp) {
                                   temp.Add(tt.ttName);
                                }
                            }
                            /* Delete any temp tables with timestamps greater than the savepoint's */
                            foreach (string ttn in temp) {
                                tempTables.Remove(ttn);
                            }
                            /* Remove any established after this sp */
                            int i = savepoints.IndexOf(sp);
                            // Savepoints set after the target are discarded, and the target itself
                            // is kept so that it can be rolled back to again.
                            savepoints.RemoveRange(i + 1, (savepoints.Count - (i + 1)));
                            return;
                        }
                    }
                    IXLETEC.errorHandler.setSQLError(-880,
                                                      "3B001",
                                                      "IDS_SQL_MSG_SAVEPOINTNOTFOUND",
                                                      spName);
                }
            }
            catch (Exception e)
            {
                IXLETEC.errorHandler.ProcessException(e);
            }
        }
        /* This is the RELEASE SAVEPOINT (Mainframe only) */
        /* No client or server code responds to this       */
        /* It removes any savepoints between this one and the last one set */
        internal void releaseSavepoint(string spName) {
            string thisSp = spName.ToUpper();
            foreach (Savepoint sp in savepoints) {
                if (thisSp == sp.spName.ToUpper()) {
                    /* Remove this sp and any established after it */
                    int i = savepoints.IndexOf(sp);
                    // Release removes the named savepoint and every later one. For example, with
                    // A, B, C, releasing B leaves only A.
                    savepoints.RemoveRange(i, (savepoints.Count - i));
                    return;
                }
            }
            IXLETEC.errorHandler.setSQLError(-880,
                                              "3B001",
                                              "IDS_SQL_MSG_SAVEPOINTNOTFOUND",
                                              spName);
        }
        /// <summary>
        /// Find out what the provider things our session_user is.
        /// </summary>
        /// <returns></returns>
        internal string getSessionUser() {
            String sessUser = "";
            IDbCommand cmd = dbConnection.CreateCommand();
            cmd.Transaction = dbTransaction;
            cmd.CommandText = "select session_user";
            // This is used as text. A provider returning a non-string throws at the cast.
            sessUser = (string)cmd.ExecuteScalar();
            cmd.Dispose();
            return sessUser;
        }

        /// <summary>
        /// Finish setting up after we have opened a connection.
        /// </summary>
        /// <param name="c">our Connection object</param>
        /// <param name="IXLETEC">the runtime object</param>
        private static void initConnection(Connection c, WeldeTix IXLETEC) {
            c.IXLETEC = IXLETEC;
            c.sqlclrtrans = IXLETEC.sqlclrtransSetting;
            c.spCommitOnReturn = IXLETEC.spCommitOnReturnSetting;

            if (c.DbConnection.State == ConnectionState.Open) {
                if (c.isContextConnection) { /* get startup transaction nest count - this can be non-zero in a SP */
                    IDbCommand cmd = c.dbConnection.CreateCommand();
                    // @@nestlevel must be read before any other setup so that the cursor offset
                    // below is based on the caller's nesting.
                    cmd.CommandText = "select @@nestlevel";
                    c.callNestLevel = (int)cmd.ExecuteScalar();
                    /* Make an offset cursor count for this nest level to guarantee we don't intersect with an existing value in the session */
                    c.cursorCount = (c.callNestLevel * 10000);
                    cmd.Dispose();
                }

                c.cacheLimit = IXLETEC.stmtcache; /* Set the cursor cache limit value in connection */

                // Use the provider namespace to find the dbms we are using
                c.providerNamespace = c.DbConnection.GetType().Namespace;
                // The provider is detected by namespace first. OleDb leaves dbmsType unset so that
                // the connection-string check below can fill it in.
                switch (c.providerNamespace) {
                case "IBM.Data.DB2":
                    c.dbmsType = DBMSType.DBMS_DB2;
                    c.namedParams = false;
                    c.paramPrefix = "";
                    break;
                case "System.Data.OleDb":
                    c.namedParams = false;
                    c.paramPrefix = "";
                    break;
                case "System.Data.Odbc":
                    c.dbmsType = DBMSType.DBMS_Unknown;
                    c.namedParams = false;
                    c.paramPrefix = "";
                    break;
                case "Oracle.DataAccess.Client":
                    c.oraclePrefix = "Oracle.DataAccess.";
                    c.dbmsType = DBMSType.DBMS_Oracle;
                    c.namedParams = true;
                    c.paramPrefix = ":p";
                    break;
                case "Oracle.ManagedDataAccess.Client":
                    c.oraclePrefix = "Oracle.ManagedDataAccess.";
                    c.dbmsType = DBMSType.DBMS_Oracle;
                    c.namedParams = true;
                    c.paramPrefix = ":p";
                    break;
                case "System.Data.OracleClient":
                    c.dbmsType = DBMSType.DBMS_Oracle;
                    c.namedParams = true;
                    c.paramPrefix = ":p";
                    break;
                case "System.Data.SqlClient":
                    c.dbmsType = DBMSType.DBMS_MSSqlServer;
                    c.namedParams = true;
                    c.paramPrefix = "@x";
                    // Special case - using Usedbrm(MAINFRAME) - revert to Cobol @-vars
                    if (IXLETEC.dialect == DIALECT.MAINFRAME && IXLETEC.usedbrm == USEDBRM.MAINFRAME) {
                        // The assignment goes through the property, which writes the same
                        // paramPrefix field.
                        c.ParamPrefix = "@";
                    }
                    break;
                case "Npgsql":
                    c.dbmsType = DBMSType.DBMS_Postgres;
                    c.namedParams = true;
                    c.paramPrefix = ":";
                    break;
                case "MySql.Data.MySqlClient":
                    c.dbmsType = DBMSType.DBMS_MYSQL;
                    c.namedParams = true;
                    c.paramPrefix = ":";
                    break;
                default:
                    c.dbmsType = DBMSType.DBMS_Unknown;
                    c.namedParams = false;
                    c.paramPrefix = "";
                    break;
                }

                // Next check the connection string.
                if (c.dbmsType == DBMSType.DBMS_Unknown) {
                    string n = c.connectionString.ToUpper();

                    if (n.IndexOf("ORACLE") > 0 ||
                           n.IndexOf("ORAOLEDB") > 0 ||
                           n.IndexOf("MSDAORA") > 0) {
                        c.dbmsType = DBMSType.DBMS_Oracle;
                    } else if (n.IndexOf("DB2") > 0 ||
                               n.IndexOf("IBMDADB2") > 0) {
                        c.dbmsType = DBMSType.DBMS_DB2;
                    } else if (n.IndexOf("SQL SERVER") > 0 ||
                               n.IndexOf("SQLOLEDB") > 0) {
                        c.dbmsType = DBMSType.DBMS_MSSqlServer;
                    } else if (n.IndexOf("ACCESS") > 0 ||
                               n.IndexOf("JET.OLEDB") > 0) {
                        c.dbmsType = DBMSType.DBMS_Access;
                    } else if (n.IndexOf("POSTGRES") > 0) {
                        c.dbmsType = DBMSType.DBMS_Postgres;
                    } else if (n.IndexOf("MYSQL") > 0) {
                        c.dbmsType = DBMSType.DBMS_MYSQL;
                    }
                }

                /* Did we fail to explicitly set targetdb? */
                // derive the target database and cursor types from the dbms type
                if (IXLETEC.targetdb == TARGETDB.NONE && IXLETEC.behavior != BEHAVIOR.OLD) {
                    IXLETEC.ro_cursor = SCROLLTYPE.FORWARD;
                    IXLETEC.upd_cursor = SCROLLTYPE.KEYSET;
                    IXLETEC.pf_ro_cursor = 8;
                    IXLETEC.pf_upd_cursor = 8;
                    if (IXLETEC.optimizeAdoCursors == AdoCursorMode.Unoptimized) {
                        switch (c.dbmsType) {
                        case DBMSType.DBMS_DB2:
                            IXLETEC.targetdb = TARGETDB.DB2;
                            IXLETEC.upd_cursor = SCROLLTYPE.FORWARD;
                            break;
                        case DBMSType.DBMS_Oracle:
                            IXLETEC.targetdb = TARGETDB.ORACLE7;
                            break;
                        case DBMSType.DBMS_MSSqlServer:
                            IXLETEC.targetdb = TARGETDB.MSSQLSERVER;
                            IXLETEC.upd_cursor = SCROLLTYPE.DYNAMIC;
                            break;
                        case DBMSType.DBMS_Postgres:
                            IXLETEC.targetdb = TARGETDB.POSTGRES;
                            break;
                        case DBMSType.DBMS_MYSQL:
                            IXLETEC.targetdb = TARGETDB.MYSQL;
                            IXLETEC.upd_cursor = SCROLLTYPE.DYNAMIC;
                            break;
                        default:
                            IXLETEC.targetdb = TARGETDB.NONE;
                            break;
                        }
                    } else {
                        IXLETEC.ro_cursor = SCROLLTYPE.FORWARD;
                        IXLETEC.upd_cursor = SCROLLTYPE.FORWARD;
                        switch (c.dbmsType) {
                        case DBMSType.DBMS_DB2:
                            IXLETEC.targetdb = TARGETDB.DB2;
                            break;
                        case DBMSType.DBMS_Oracle:
                            IXLETEC.targetdb = TARGETDB.ORACLE7;
                            break;
                        case DBMSType.DBMS_MSSqlServer:
                            IXLETEC.targetdb = TARGETDB.MSSQLSERVER;
                            IXLETEC.upd_cursor = SCROLLTYPE.DYNAMIC;
                            break;
                        case DBMSType.DBMS_Postgres:
                            IXLETEC.targetdb = TARGETDB.POSTGRES;
                            break;
                        case DBMSType.DBMS_MYSQL:
                            IXLETEC.targetdb = TARGETDB.MYSQL;
                            break;
                        default:
                            IXLETEC.targetdb = TARGETDB.NONE;
                            break;
                        }
                    }
                }

                // Date/time formats from the environment when not running in SQLCLR
                if (!IXLETEC.runningInSqlClr) {
                    c.dateFormat = Environment.GetEnvironmentVariable("ESQL_ADO_DATE_FORMAT");
                    c.timeFormat = Environment.GetEnvironmentVariable("ESQL_ADO_TIME_FORMAT");
                    c.tsFormat = Environment.GetEnvironmentVariable("ESQL_ADO_TIMESTAMP_FORMAT");
                    c.tszFormat = Environment.GetEnvironmentVariable("ESQL_ADO_TIMESTAMP_TZ_FORMAT");
                }

                if (c.dbmsType == DBMSType.DBMS_Oracle) {
                    // Set the datetime formats in the server session
                    if (IXLETEC.FormatDate != '5') {
                        try {
                            IDbCommand sn = c.dbConnection.CreateCommand();
                            sn.CommandType = CommandType.Text;
                            sn.CommandText = "alter session set nls_date_format = 'YYYY-MM-DD HH24:MI:SS'";
                            sn.ExecuteNonQuery();
                            sn.CommandText = "alter session set NLS_TIMESTAMP_FORMAT = 'YYYY-MM-DD HH24:MI:SS.FF9'";
                            sn.ExecuteNonQuery();
                            sn.CommandText = "alter session set NLS_TIMESTAMP_TZ_FORMAT = 'YYYY-MM-DD HH24:MI:SS.FF9 TZH:TZM'";
                            sn.ExecuteNonQuery();
                        } catch {
                        }
                    } else {
                        try {
                            IDbCommand sn = c.dbConnection.CreateCommand();
                            sn.CommandType = CommandType.Text;
                            String frmt = Environment.GetEnvironmentVariable("NLS_DATE_FORMAT");
                            if (frmt != null) {
                                // Quotes in the environment value are doubled so the value stays
                                // one SQL string literal.
                                sn.CommandText = "alter session set nls_date_format = '" + frmt.Replace("'", "''") + "'";
                                sn.ExecuteNonQuery();
                            }
                            frmt = Environment.GetEnvironmentVariable("NLS_TIMESTAMP_FORMAT");
                            if (frmt != null) {
                                sn.CommandText = "alter session set NLS_TIMESTAMP_FORMAT = '" + frmt.Replace("'", "''") + "'";
                                sn.ExecuteNonQuery();
                            }
                            frmt = Environment.GetEnvironmentVariable("NLS_TIMESTAMP_TZ_FORMAT");
                            if (frmt != null) {
                                sn.CommandText = "alter session set NLS_TIMESTAMP_TZ_FORMAT = '" + frmt.Replace("'", "''") + "'";
                                sn.ExecuteNonQuery();
                            }
                        } catch {
                        }
                    }
                }

                /* Remember the transaction count at connection opening now the connection has been bound */
                if (c.isContextConnection) {
                    IDbCommand sn = c.dbConnection.CreateCommand();
                    sn.CommandText = "select @@trancount";
                    c.InitialTranCount = (int)sn.ExecuteScalar();
                    sn.Dispose();
                }
                else if (c.autoCommitMode || c.isEsConnection)
                {
                    c.InitialTranCount = 0;
                }
                else
                {
                    // A non-autocommit client connection is treated as already having one open
                    // transaction, because one is begun further down.
                    c.InitialTranCount = 1;
                }

                // Determine how savepoints are handled -
                // Main cases which the user has control over are:-
                // [a] explicit BEGIN_TRAN opencount == 0  before COMMIT/ROLLBACK
                // [b] implicit BEGIN_TRAN opencount == 1    before COMMIT/ROLLBACK TXN_END

                // Main SQLCLR case-context connection usage within Cobol called from other clr code
                // [1] SP called with open transaction - use savepoint and check transaction count at exit
                // [2] SP called outside of transaction (implicit or explicit (error)) - rollback at exit
                // [3] SP called outside of transaction set autocommit(noop)

                if (c.sqlclrtrans)
                {
                    // if using context connection on SQL Server
                    if (c.ConnectionString.ToUpper().Contains("CONTEXT CONNECTION=TRUE") && c.dbmsType == DBMSType.DBMS_MSSqlServer)
                    {
                        // If the caller already holds a transaction, this code must not end it.
                        // Work is isolated with an internal savepoint instead, and no rollback
                        // happens on exit.
                        if (c.InitialTranCount > 0)
                        {
                            if (IXLETEC.sqlclrDisplay)
                            {
                                Microsoft.SqlServer.Server.SqlContext.Pipe.Send(IXLETEC.currentPID.PidPlanName.TrimEnd() + " opened context with transaction active");
                            }
                            c.rollbackOnExit = false; // if we are going to use a savepoint
                            c.useSavepoint = true;
                        }
                        else // SP was called outside of a transaction and no tx was active when SP_Enter was called
                        {
                            if (c.autoCommitMode) // sqlclr on SQL Server doesn't support commit so we must use ACMODE(1) which we default to anyway
                            {                  // SP was called outside of a transaction and no tx was active when SP_Enter was called
                                if (IXLETEC.sqlclrDisplay)
                                {
                                    Microsoft.SqlServer.Server.SqlContext.Pipe.Send(IXLETEC.currentPID.PidPlanName.TrimEnd() + " opened context with no transaction active in autocommit mode");
                                }
                                c.rollbackOnExit = false;
                            }
                            else // connection opened with no autocommit
                            {
                                if (IXLETEC.sqlclrDisplay)
                                {
                                    Microsoft.SqlServer.Server.SqlContext.Pipe.Send(IXLETEC.currentPID.PidPlanName.TrimEnd() + " opened context with no transaction active and will start new transaction");
                                }
                                c.rollbackOnExit = true; // start a transaction and hold it locked in this SP for its duration and then rollback
                            }
                            c.useSavepoint = false; // do not save/check transaction counts
                        }
                    }
                    else // non-context connection or other DBMS - do not use savepoint
                    {
                        c.useSavepoint = false; //this is only SQLCLR functionality, can't do for session connections
                        if (c.autoCommitMode || c.isEsConnection) {
                            c.rollbackOnExit = false;
                        } else {
                            c.rollbackOnExit = true;
                        }
                    }
                }
                else // legacy transaction handling
                {
                    // only display if we are using the SQLCLR context connection
                    if (c.isContextConnection && IXLETEC.sqlclrDisplay)
                        Microsoft.SqlServer.Server.SqlContext.Pipe.Send(IXLETEC.currentPID.PidPlanName.TrimEnd() + " opened context in legacy transaction mode");

                    c.useSavepoint = false;
                    c.rollbackOnExit = false; // leave transaction at whatever setting was in progress, don't start explicit
                }

                // A transaction is started only when this connection owns transaction control and
                // none was passed in. A context connection gets one only when it is marked for
                // rollback on exit.
                if (!c.isEsConnection && !c.autoCommitMode && c.dbTransaction == null) {
                    /* apply to server */
                    if (c.rollbackOnExit || !c.isContextConnection)
                    {
                        if (c.isContextConnection && IXLETEC.sqlclrDisplay) 
                        {
                            Microsoft.SqlServer.Server.SqlContext.Pipe.Send(IXLETEC.currentPID.PidPlanName.TrimEnd() + " started transaction");
                        }

                        // Get the scope we need to join and resume enroll in it
                        if (IXLETEC.useTxScope) {
                            // Unspecified maps to ReadCommitted. In the other branch an unlisted
                            // level, such as Snapshot, keeps the previous txOpts isolation.
                            if (c.isolationLevel == IsolationLevel.Unspecified) {
                                c.txOpts.Timeout = TransactionManager.MaximumTimeout;
                                c.txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                c.txScope = new TransactionScope(TransactionScopeOption.RequiresNew, c.txOpts);
                            } else {
                                switch (c.isolationLevel) {
                                case IsolationLevel.ReadCommitted:
                                    c.txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                    break;
                                case IsolationLevel.ReadUncommitted:
                                    c.txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                                    break;
                                case IsolationLevel.RepeatableRead:
                                    c.txOpts.IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead;
                                    break;
                                case IsolationLevel.Serializable:
                                    c.txOpts.IsolationLevel = System.Transactions.IsolationLevel.Serializable;
                                    break;
                                }
                                c.txOpts.Timeout = TransactionManager.MaximumTimeout;
                                c.txScope = new TransactionScope(TransactionScopeOption.RequiresNew, c.txOpts);
                            }
                            // enlist connection explicitly first
                            ((SqlConnection)c.dbConnection).EnlistTransaction(Transaction.Current);
                        } else {
                            if (c.isolationLevel == System.Data.IsolationLevel.Unspecified) {
                                c.dbTransaction = c.dbConnection.BeginTransaction();
                            } else {
                                c.dbTransaction = c.dbConnection.BeginTransaction(c.isolationLevel);
                            }
                        }

                        /* Make savepoint if sqlclr context case above */
                        c.setSavepoint();

                        // Done regardless of DBMS type - the Oracle transaction cursor stuff is all
                        // in a modified OleDbCommand object and we explicitly set the transaction on
                        // the command - thus assigning a transaction does work.
                        // JavaDataProvider also uses OleDbConnection.

                        // Tell the connection object what happened.
                        c.transactionActive = true;
                        c.stmtSavepointActive = false;
                    }
                }

                // Just to keep track of our position
                if (c.isEsConnection) {
                    // For an ES connection the transaction belongs to ES. Only the internal
                    // savepoint is set here, as a marker to roll back to.
                    c.setSavepoint();
                }
            }
        }

        /// <summary>
        /// Start a connection with an already existing transaction.
        /// </summary>
        /// <param name="Name">connection name given by program</param>
        /// <param name="conn">the System.Data database connection</param>
        /// <param name="tran">the associated transaction</param>
        /// <param name="autocommit">Autocommit mode or not</param>
        /// <param name="isolationLevel">transaction isolation level</param>
        /// <param name="isESConnection">is this an ES connection run?</param>
        /// <param name="IXLETEC">the runtime object</param>
        /// <returns>the Connection instance, or null if no provider factory was found</returns>
        public static Connection BindConnection(string Name,
                                                IDbConnection conn,
                                                IDbTransaction tran,
                                                bool autocommit,
                                                IsolationLevel isolationLevel,
                                                bool isESConnection,
                                                WeldeTix IXLETEC)
        {
            Connection c = new Connection();
            c.IXLETEC = IXLETEC;
            c.dbConnection = conn;
            c.connectionString = conn.ConnectionString;
            // With esqlversion '3' or later, names are stored in upper case so that lookups ignore
            // case.
            if (IXLETEC.esqlversion >= '3') {
                c.name = Name.ToUpper();      // Ignore case for names
            } else {
                c.name = Name;
            }
            c.statements = new Hashtable();
            c.autoCommitMode = autocommit;
            c.isolationLevel = isolationLevel;
            c.dbTransaction = tran;
            c.cacheLimit = IXLETEC.stmtcache; /* Set the cache limit value in connection */

            c.providerAssembly = conn.GetType().Assembly;

            c.connectionClassPartialName = conn.GetType().FullName;

            // The provider invariant name is taken from the first three parts of the connection class
            // name, or from its one-part namespace when the name has only two parts
            string[] parts = c.connectionClassPartialName.Split(new char[] { '.' });
            try {
                // System.Data.SqlClient.SqlConnection gives System.Data.SqlClient, and
                // Npgsql.NpgsqlConnection gives Npgsql. A class with no namespace throws and
                // returns null.
                string invariant = parts.Length == 2 ? parts[0] : parts[0] + "." + parts[1] + "." + parts[2];
                c.conFactory = DbProviderFactories.GetFactory(invariant);
            } catch (Exception e) {
                IXLETEC.errorHandler.ProcessException(e);
                return null;
            }

            // Strip "Connection" from the class name
            c.adapterClassPartialName = c.connectionClassPartialName.Substring(0, c.connectionClassPartialName.Length - 10) + "DataAdapter";

            if (isESConnection) {
                c.SetEsConnection();
            }

            // providerNamespace is still unset at this point. It is filled in later by
            // initConnection, after invariantName has been assigned.
            c.invariantName = c.providerNamespace;

            if (c.connectionClassPartialName == "System.Data.SqlClient.SqlConnection") {
                SqlConnection connection = (SqlConnection)c.dbConnection;
                if (c.isContextConnection) { // connection is to SQL Server SQLCLR
                    if (IXLETEC.sqlclrDisplay) {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnServerInfoMessageDoDisplay);
                    } else {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnServerInfoMessageNoDisplay);
                    }
                } else {
                    if (IXLETEC.sqlclrDisplay) {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnClientInfoMessageDoDisplay);
                    } else {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnClientInfoMessageNoDisplay);
                    }
                }
            }

            initConnection(c, IXLETEC);
            return c;
        }

        /// <summary>
        /// Take the next client info message for this connection
        /// </summary>
        /// <returns>the message text, or null if there is none</returns>
        internal string getMessageClient() {

            // keep content between error handler invocations
            lock (infoMessagesClient) {
                foreach (iMessage m in infoMessagesClient) {
                    // Messages are shared across connections, so only those raised by this
                    // connection's object are taken. Removing during foreach is safe because the
                    // method returns at once.
                    if (object.ReferenceEquals(m.conn, dbConnection)) {
                        // remove processed message
                        infoMessagesClient.Remove(m);
                        return m.message;
                    }
                }

                return null; // exhausted the internal list
            }
        }

        /// <summary>
        /// Take the next server info message for this connection
        /// </summary>
        /// <returns>the message text, or null if there is none</returns>
        internal string getMessageServer() {

            // infoMessagesServer is ThreadStatic and is null on threads where the constructor did
            // not run inside SQLCLR.
            foreach (iMessage m in infoMessagesServer) {
                if (object.ReferenceEquals(m.conn, dbConnection)) {
                    // remove processed message
                    infoMessagesServer.Remove(m);
                    return m.message;
                }
            }

            return null; // exhausted the internal list
        }

        /// <summary>
        /// Take the next client diagnostics message for this connection
        /// </summary>
        /// <returns>the message, or null if there is none</returns>
        internal iMessage getDiagClient() {

            // keep content between error handler invocations
            lock (diagMessagesClient) {
                foreach (iMessage m in diagMessagesClient) {
                    if (object.ReferenceEquals(m.conn, dbConnection)) {
                        // remove processed message
                        diagMessagesClient.Remove(m);
                        return m;
                    }
                }

                return null; // exhausted the internal list
            }
        }

        /// <summary>
        /// Take the next server diagnostics message for this connection
        /// </summary>
        /// <returns>the message, or null if there is none</returns>
        internal iMessage getDiagServer() {
            foreach (iMessage m in diagMessagesServer) {
                if (object.ReferenceEquals(m.conn, dbConnection)) {
                    // remove processed message
                    diagMessagesServer.Remove(m);
                    return m;
                }
            }

            return null; // exhausted the internal list
        }

        internal void printDiag() {
            // keep content between error handler invocations
            lock (diagMessagesClient) {
                foreach (iMessage d in diagMessagesClient) {
                    if (object.ReferenceEquals(d.conn, dbConnection)) {

                        String msgStr;

                        if (String.IsNullOrEmpty(d.proc)) {
                            msgStr = "(INFO) " + d.message;
                        } else {
                            msgStr = "(INFO - " + d.proc + ")" + d.message;
                        }

                        // if this is not the ES connection, output directly
                        if (!isEsConnection) {
                            Console.WriteLine(msgStr);
                        }

                            // write to the jcl controller if in the jcl controller
                            else if (IXLETEC.ES_RegionType == WeldeTix.REGION_TYPE.JCL) {
                                try {
                                    if (IXLETEC.esJesDisplayWrite1Rtn != null) {
                                        IXLETEC.esJesDisplayWrite1Rtn.Invoke((System.Object)null, new Object[] { msgStr });
                                    }
                                } catch { }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// caller specified SqlInfoMessage event handler for thread isolation
        /// </summary>
        /// <param name="sender">the message source instance</param>
        /// <param name="args">the arguments to the event</param>
        protected static void OnClientInfoMessageNoDisplay(object sender, SqlInfoMessageEventArgs args) {
            // keep content between error handler invocations
            lock (infoMessagesClient) {
                foreach (SqlError e in args.Errors) {
                    // object should not be logged to diagnostics in
                    // the case of a directive exception
                    if (e.Message.StartsWith("#@$%:") == true) {
                        iMessage m = new iMessage();
                        m.conn = (SqlConnection)sender;
                        m.message = e.Message;
                        infoMessagesClient.Add(m);
                    }
                        // all other information should go into diagnostics
                    else {
                        iMessage m = new iMessage();
                        m.conn = (SqlConnection)sender;
                        m.message = e.Message;
                        m.state = "01000";
                        m.code = e.Number;
                        lock (diagMessagesClient) {
                            diagMessagesClient.Add(m);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// caller specified SqlInfoMessage event handler for thread isolation
        /// </summary>
        /// <param name="sender">the message source instance</param>
        /// <param name="args">the arguments to the event</param>
        protected static void OnClientInfoMessageDoDisplay(object sender, SqlInfoMessageEventArgs args) {
            // keep content between error handler invocations
            lock (infoMessagesClient) {
                foreach (SqlError e in args.Errors) {
                    // object should not be logged to diagnostics in
                    // the case of a directive exception
                    if (e.Message.StartsWith("#@$%:") == true) {
                        iMessage m = new iMessage();
                        m.conn = (SqlConnection)sender;
                        m.message = e.Message;
                        m.code = e.Number;
                        m.state = "01000";
                        infoMessagesClient.Add(m);
                    }
                    // all other information should go into diagnostics
                    else {
                        iMessage m = new iMessage();
                        m.conn = (SqlConnection)sender;
                        m.message = e.Message;
                        m.state = "01000";
                        m.code = e.Number;
                        m.proc = e.Procedure;
                        lock (diagMessagesClient) {
                            diagMessagesClient.Add(m);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// caller specified SqlInfoMessage event handler for thread isolation
        /// </summary>
        /// <param name="sender">the message source instance</param>
        /// <param name="args">the arguments to the event</param>
        protected static void OnServerInfoMessageNoDisplay(object sender, SqlInfoMessageEventArgs args) {
            // keep content between error handler invocations
            foreach (SqlError e in args.Errors) {
                // object should not be logged to diagnostics in
                // the case of a directive exception
                if (e.Message.StartsWith("#@$%:") == true) {
                    iMessage m = new iMessage();
                    m.conn = (SqlConnection)sender;
                    m.message = e.Message;
                    infoMessagesServer.Add(m);
                }
                // all other information should go into diagnostics
                else {
                    iMessage m = new iMessage();
                    m.conn = (SqlConnection)sender;
                    m.message = e.Message;
                    m.state = "01000";
                    m.code = e.Number;
                    diagMessagesServer.Add(m);
                }
            }
        }

        /// <summary>
        /// caller specified SqlInfoMessage event handler for thread isolation
        /// </summary>
        /// <param name="sender">the message source instance</param>
        /// <param name="args">the arguments to the event</param>
        protected static void OnServerInfoMessageDoDisplay(object sender, SqlInfoMessageEventArgs args) {
            // keep content between error handler invocations
            foreach (SqlError e in args.Errors) {
                // object should not be logged to diagnostics in
                // the case of a directive exception
                if (e.Message.StartsWith("#@$%:") == true) {
                    iMessage m = new iMessage();
                    m.conn = (SqlConnection)sender;
                    m.message = e.Message;
                    infoMessagesServer.Add(m);
                }
                    // all other information should go into diagnostics
                else {
                    iMessage m = new iMessage();
                    m.conn = (SqlConnection)sender;
                    m.message = e.Message;
                    m.state = "01000";
                    m.code = e.Number;
                    diagMessagesServer.Add(m);
                    Microsoft.SqlServer.Server.SqlContext.Pipe.Send(e.Message);
                }
            }
        }

        /// <summary>
        /// Create a new connection
        /// </summary>
        /// <param name="Name">connection name given by program</param>
        /// <param name="ConnectionString">connection details</param>
        /// <param name="UserID">Userid to use on connection</param>
        /// <param name="Password">Password to use on connection</param>
        /// <param name="ass">connection Assembly name</param>
        /// <param name="cls">connection class name</param>
        /// <param name="autocommit">Autocommit mode or not</param>
        /// <param name="isolationLevel">transaction isolation level</param>
        /// <param name="errorHandler">the error handling object</param>
        /// <param name="factory">provider factory used to create the connection</param>
        /// <param name="IXLETEC">the runtime object</param>
        /// <returns>the Connection instance</returns>
        public static Connection CreateConnection2(string Name,
                                                  string ConnectionString,
                                                  string UserID,
                                                  string Password,
                                                  string ass,
                                                  string cls,
                                                  bool autocommit,
                                                  IsolationLevel isolationLevel,
                                                  Error errorHandler,
                                                  DbProviderFactory factory,
                                                  WeldeTix IXLETEC) {
            Connection c = new Connection();

            // The SQLCLR context connection is named CONTEXT and has no assembly or class
            if (Name == "CONTEXT" && (ass == null && cls == null) && IXLETEC.runningInSqlClr) {
                c.isContextConnection = true;
            } else if (cls.StartsWith("Oracle")) {
                /// <summary>
                /// Check UID if Oracle is driver. Add '/' to differentiate
                /// between OS_AUTH and DBMS_AUTH.
                /// </summary>
                if (UserID.Length == 0 &&
                   ConnectionString.IndexOf("USER ID=", StringComparison.InvariantCultureIgnoreCase) < 0) {
                    // An empty user ID with no "USER ID=" in the string is turned into "USER ID=/"
                    // so that Oracle uses OS authentication.
                    ConnectionString = "USER ID=/;" + ConnectionString;
                }
            } else // remove invalid integrated login attributes
            {
                if (UserID == "/" && Password.Length == 0) {
                    int i = ConnectionString.IndexOf("User ID=/;", StringComparison.InvariantCultureIgnoreCase);
                    if (i >= 0) {
                        // This removes the 10 characters of "User ID=/;", or the 9 of "User ID=/"
                        // below, when integrated login is requested with an empty password.
                        ConnectionString = ConnectionString.Remove(i, 10);
                    } else {
                        i = ConnectionString.IndexOf("User ID=/", StringComparison.InvariantCultureIgnoreCase);
                        if (i >= 0) {
                            ConnectionString = ConnectionString.Remove(i, 9);
                        }
                    }
                }
            }

            // Remove a trailing semicolon
            if (ConnectionString[ConnectionString.Length - 1] == ';') {
                ConnectionString = ConnectionString.Substring(0, ConnectionString.Length - 1);
            }

            c.connectionString = ConnectionString;
            if (IXLETEC.esqlversion >= '3') {
                c.name = Name.ToUpper();      // Ignore case for connection names
            } else {
                c.name = Name;
            }
            c.statements = new Hashtable();
            c.autoCommitMode = autocommit;
            c.isolationLevel = isolationLevel;
            c.connectionClassPartialName = cls;
            c.invariantName = cls;

            if (c.isContextConnection) {
                c.conFactory = null; // the factory is null for SQLCLR Context Connections - don't use it to actually connect
                SqlConnection con = new SqlConnection(ConnectionString);
                c.dbConnection = con;
            }
            /* Create SqlConnection or whatever type for this provider */
            else {
                c.conFactory = factory; // this is a Factory instance not a connection full name to create
                c.dbConnection = factory.CreateConnection() ;
            }

            // From here on the actual runtime type name is used. It overrides the cls passed in,
            // which may have been only a factory name.
            c.connectionClassPartialName = c.DbConnection.GetType().ToString();

            // For SQL Server client connections enable MARS and add a connect timeout,
            // application name and workstation id when they are not already given.
            if (c.connectionClassPartialName == "System.Data.SqlClient.SqlConnection" && !c.isContextConnection) {
                // MARS is forced on unless it is already set to a value other than false. Parts
                // are appended with a leading ';', which is why the trailing semicolon is stripped
                // above.
                if (c.connectionString.IndexOf("multipleactiveresultsets=false", StringComparison.InvariantCultureIgnoreCase) > 0
                    || c.connectionString.IndexOf("multipleactiveresultsets", StringComparison.InvariantCultureIgnoreCase) < 0)
                {
                    c.connectionString += ";MultipleActiveResultSets=True";
                }

                // A LoginTimeout of -1 means no timeout is added, so the provider default applies.
                if (c.connectionString.IndexOf("Connect Timeout", StringComparison.InvariantCultureIgnoreCase) < 0 && IXLETEC.LoginTimeout != -1)
                {
                    c.connectionString += ";Connect Timeout=" + IXLETEC.LoginTimeout;
                }

                if (c.connectionString.IndexOf("Application Name", StringComparison.InvariantCultureIgnoreCase) < 0 && IXLETEC.ApplicationID.Length > 0)
                {
                    c.connectionString += ";Application Name=\"" + IXLETEC.ApplicationID + "\"";
                }

                if (c.connectionString.IndexOf("Workstation ID", StringComparison.InvariantCultureIgnoreCase) < 0 && IXLETEC.WorkstationID.Length > 0)
                {
                    c.connectionString += ";Workstation ID=\"" + IXLETEC.WorkstationID + "\"";
                }
            }

            // The string is assigned only after all the additions above, so the provider sees the
            // final form.
            c.dbConnection.ConnectionString = c.ConnectionString;
            c.providerAssembly = c.dbConnection.GetType().Assembly;

            if (c.connectionClassPartialName == "System.Data.SqlClient.SqlConnection") {
                SqlConnection connection = (SqlConnection)c.dbConnection;
                if (c.isContextConnection) { // connection is to SQL Server SQLCLR
                    if (IXLETEC.sqlclrDisplay) {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnServerInfoMessageDoDisplay);
                    } else {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnServerInfoMessageNoDisplay);
                    }
                } else {
                    if (IXLETEC.sqlclrDisplay) {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnClientInfoMessageDoDisplay);
                    } else {
                        connection.InfoMessage += new SqlInfoMessageEventHandler(OnClientInfoMessageNoDisplay);
                    }
                }
            }

            try {
                c.DbConnection.Open();

                if (c.DbConnection.State == ConnectionState.Open) {
                    if (c.connectionClassPartialName == "System.Data.SqlClient.SqlConnection") {
                        SqlConnection sc = (SqlConnection)c.DbConnection;
                        // Only the first two characters of the server version are kept, which is
                        // the major version, for example "15" from "15.00.2000".
                        c.serverVersion = sc.ServerVersion.Substring(0, 2);
                    }

                    if (c.connectionClassPartialName == "System.Data.OleDb.OleDbConnection") {
                        OleDbConnection oc = (OleDbConnection)c.DbConnection;
                        c.serverVersion = oc.ServerVersion.Substring(0, 2);
                    }

                    initConnection(c, IXLETEC);
                    return c;
                }

                // The connection did not open.
                return null;
            }
            catch (DbException e) {
                errorHandler.ProcessException(e);
                return null;
            }
            catch (Exception e) {
                errorHandler.ProcessException(e);
                return null;
            }
        }

        /// <summary>
        /// return connection string for diagnostic support
        /// </summary>
        public string ConnectionString {
            get {
                return connectionString;
            }
        }

        /// <summary>
        /// public access for dbConnection
        /// </summary>
        public IDbConnection DbConnection {
            get {
                return dbConnection;
            }
            set {
                dbConnection = value;
            }
        }

        /// <summary>
        /// public access for dbTransaction
        /// </summary>
        public IDbTransaction DbTransaction {
            get {
                return dbTransaction;
            }
            set {
                dbTransaction = value;
            }
        }

        /// <summary>
        /// The runtime object owning this connection
        /// </summary>
        public WeldeTix IXLETEC {
            get;
            set;
        }

        /// <summary>
        /// Return the connection name.
        /// </summary>
        public string Name {
            get {
                return name;
            }
        }

        /// <summary>
        /// Get or set whether the connection uses named parameters
        /// </summary>
        public bool NamedParams {
            get {
                return namedParams;
            }

            set {
                namedParams = value;
            }
        }

        /// <summary>
        /// Change the prefix used for variables in queries executed on behalf of this connection
        /// </summary>
        public string ParamPrefix {
            get {
                return paramPrefix;
            }

            set {
                paramPrefix = value;
            }
        }

        /// <summary>
        /// Close the connection
        /// </summary>
        /// <param name="errorHandler">the error handling object</param>
        public void Close(Error errorHandler) {
            //Close all open Oracle objects
            FreeAllOracleObjects();

            // RollbackTransaction may start a new transaction when autocommit is off. The block
            // below then rolls back and disposes that transaction before the connection closes.
            if ((this.dbTransaction != null || this.txScope != null) && rollbackOnExit) {
                try {
                    RollbackTransaction(true, errorHandler);
                } catch (Exception e) {
                    errorHandler.ProcessException(e);
                }
            }

            try {
                // If we have an active transaction and we are to do a rollback at exit
                // perform the rollback and dispose of the tx before closing the connection
                if (this.dbTransaction != null || this.txScope != null) {
                    // we need to dispose only when we close the connection
                    if (rollbackOnExit) {
                        // use tx or dbtx
                        if (IXLETEC.useTxScope) {
                            // Disposing a scope without Complete rolls it back.
                            txScope.Dispose(); // any open transaction is rolled back
                            txScope = null;
                        } else {
                            dbTransaction.Rollback();
                            dbTransaction.Dispose();
                            dbTransaction = null;
                        }
                        // all clear
                        transactionActive = false;
                        stmtSavepointActive = false;
                    }
                }
                dbConnection.Close();
                // req'd to work right on some providers
                dbConnection.Dispose();
            } catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Detach the database connection and transaction
        /// </summary>
        /// <param name="purgeAllStatements">reset all prepared statements</param>
        /// <param name="errorHandler">the error handling object</param>
        public void Unbind(bool purgeAllStatements, Error errorHandler) {

            if (purgeAllStatements) {
                PurgeAllStatements(errorHandler);
            }

            // Only references are dropped. The connection and transaction are not closed, because
            // the caller owns them.
            try {
                dbConnection = null;
                dbTransaction = null;
                txScope = null;
            } catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// Make a new Statement object that does not already exist
        /// </summary>
        /// <param name="statType">The statement type</param>
        /// <param name="SQLText">The text of the SQL to use</param>
        /// <param name="progID">The program ID that hosts the statement</param>
        /// <param name="objectID">The program object ID for the statement</param>
        /// <param name="section">The section number in the program object</param>
        /// <param name="timeout">command timeout</param>
        /// <param name="sqlda">the SQLDA for the statement</param>
        /// <returns>the new Statement object</returns>
        public Statement CreateStatement(StatementType statType, string SQLText, string progID, int objectID, short section, int timeout, SQLDA sqlda) {
            /* If it's time manage the statement cache */
            while (statements.Count >= this.cacheLimit) {
                Statement s = null;
                bool dup = false;

                /* Scan for oldest unused statement. */
                foreach (Statement sm in statements.Values) {
                    // The candidate only moves to an older entry when that entry can be purged.
                    // Entries with canPurge false are never evicted, however old they are.
                    if (s == null || sm.lastUse < s.lastUse) { /* Oldest ? */
                        if (sm.canPurge) {                     /* Purgeable ? */
                            /* If there is already a purge we must take multiple passes */

                            if (s != null) {
                                // This is set when a second purgeable candidate replaces an
                                // earlier one in the same pass. In that case at least two entries
                                // could go, so after removing one the loop scans again instead of
                                // stopping.
                                dup = true;
                            }
                            s = sm;
                        }
                    }
                }

                // If nothing can be purged, the cache may stay at or above cacheLimit. The new
                // statement is still added, so the limit is soft.
                if (s == null) { /* No canpurge found */
                    break;
                }

                RemoveStatement(s.progID, s.objectID, s.section);
                if (dup == false) { /* We got but a single canpurge */
                    break;
                }
                dup = false;
            }

            /* One more slot has been found. */

            Statement sw = new Statement(statType, this, dbTransaction, SQLText, timeout, progID, objectID, section, sqlda, IXLETEC);
            // cacheTimestamp is the LRU clock. Every create, find or cursor lookup takes the next
            // value, so a lower lastUse means a less recent use.
            sw.lastUse = cacheTimestamp++;

            // The key is the concatenation of progID, objectID and section separated by '/'.
            // RemoveStatement and FindStatement build the same string, so all three
            // must stay in step.
            statements.Add(progID + "/" + objectID.ToString() + "/" + section.ToString(), sw);
            return sw;
        }

        /// <summary>
        /// Make an IDbDataAdapter using the current Connection connection
        /// </summary>
        /// <returns></returns>
        public IDbDataAdapter CreateDataAdaptor() {
            IDbDataAdapter ownerAdapter;
            if (conFactory != null) {
                ownerAdapter = conFactory.CreateDataAdapter();
            }
            /* SQL/CLR context connection has no factory */
            else  {
                ownerAdapter = new SqlDataAdapter();
            }

            return ownerAdapter;
        }

        /// <summary>
        /// Find an existing statement object based on the program ID,
        /// object ID, and section.
        /// </summary>
        /// <param name="progID">program ID</param>
        /// <param name="objectID">object ID for cursor</param>
        /// <param name="section">section number</param>
        /// <returns>statement cache hit or null on cache miss</returns>
        public Statement FindStatement(string progID, int objectID, int section) {
            string s = progID + "/" + objectID.ToString() + "/" + section.ToString();
            if (statements.ContainsKey(s)) {
                Statement ss = (Statement)statements[s];

                // exec SQL Procedure case
                if (!object.ReferenceEquals(ss.Transaction, dbTransaction)) {
                    ss.Transaction = dbTransaction;
                }

                ss.lastUse = cacheTimestamp++;

                // With gForceUnprepare set, a static statement is dropped and disposed on its hit,
                // and null is returned so the caller recreates it. Dynamic SQL and dynamic cursors
                // are kept.
                if(IXLETEC.gForceUnprepare && ss.statType != StatementType.dynamicSQL && ss.statType != StatementType.dynamicCursor) {
                    statements.Remove(s);
                    ss.Dispose();
                    return null;
                }
                else {
                    // The flag is cleared only on a hit that is not discarded, so the next reuse
                    // of such a statement ends the forced unprepare.
                    IXLETEC.gForceUnprepare = false;
                }

                return ss;
            }
            return null;
        }

        /// <summary>
        /// Find an existing Cursor based on the cursor name
        /// </summary>
        /// <param name="progID">program ID</param>
        /// <param name="objectID">program object ID for the cursor</param>
        /// <param name="name">cursor name</param>
        /// <returns></returns>
        public IDataReader FindCursor(string progID, int objectID, string name) {
            foreach (Statement s in statements.Values) {
                if (s.cursorName == name &&
                        s.progID == progID &&
                        s.objectID == objectID) {
                    s.lastUse = cacheTimestamp++;
                    return s.DataReader;
                }
            }

            return null;
        }

        /// <summary>
        /// Remove an entry by it's S/390 based coordinates.
        /// </summary>
        /// <param name="progID">program ID</param>
        /// <param name="objectID">cursor object ID</param>
        /// <param name="section">section number</param>
        public void RemoveStatement(string progID, int objectID, short section) {
            string s = progID + "/" + objectID.ToString() + "/" + section.ToString();
            if (statements.ContainsKey(s)) {
                Statement ss = (Statement)statements[s];

                ss.Dispose();
                statements.Remove(s);
            }
        }

        /// <summary>
        /// Mark this as the ES connection and take its transaction.
        /// </summary>
        public void SetEsConnection() {
            isEsConnection = true;
            // ES_Properties[0] holds the ES transaction. A null or a System.Transactions
            // CommittableTransaction means there is no ADO transaction to attach here.
            if (IXLETEC.ES_Properties[0] == null || IXLETEC.ES_Properties[0] is CommittableTransaction) {
                dbTransaction = null;
            } else {
                dbTransaction = (IDbTransaction)IXLETEC.ES_Properties[0];
            }
            // transaction is now active and should be managed from the ES side
            transactionActive = true;
            stmtSavepointActive = false;
        }

        /// <summary>
        /// Begin a transaction.
        /// </summary>
        /// <param name="errorHandler">error handling object</param>
        public void BeginTransaction(Error errorHandler) {
            // An explicit begin has an effect only in autocommit mode. Otherwise a transaction is
            // already kept open.
            if (autoCommitMode) {
                if (IXLETEC.useTxScope) {
                    if (txScope == null) {
                        if (isolationLevel == IsolationLevel.Unspecified) {
                            txOpts.Timeout = TransactionManager.MaximumTimeout;
                            txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                            txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                        } else {
                            switch (isolationLevel) {
                            case IsolationLevel.ReadCommitted:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                break;
                            case IsolationLevel.ReadUncommitted:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                                break;
                            case IsolationLevel.RepeatableRead:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead;
                                break;
                            case IsolationLevel.Serializable:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.Serializable;
                                break;
                            }
                            txOpts.Timeout = TransactionManager.MaximumTimeout;
                            txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                        }
                        // enlist connection explicitly first
                        ((SqlConnection)dbConnection).EnlistTransaction(Transaction.Current);
                    }
                } else if (dbTransaction == null) {
                    if (isolationLevel == System.Data.IsolationLevel.Unspecified) {
                        dbTransaction = dbConnection.BeginTransaction();
                    } else {
                        dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                    }

                    transactionActive = true;
                    stmtSavepointActive = false;
                }
            }
        }

        /// <summary>
        /// Reset a transaction.
        /// </summary>
        /// <param name="errorHandler">error handling object</param>
        /// <remarks>Called by abort exception processing</remarks>
        public void ResetTransaction(Error errorHandler) {
            // wipe out the current DbTransaction in case we have one in this connection
            if (dbTransaction != null) {
                try {
                    dbTransaction.Dispose();
                    dbTransaction = null;
                } catch {
                } // ignore errors during abort processing in the runtime
            }
            if (txScope != null) {
                try {
                    txScope.Dispose();
                    txScope = null;
                } catch {
                } // ignore errors during abort processing in the runtime
            }

            try {
                // Get the scope we need to join and resume enroll in it
                if (IXLETEC.useTxScope) {
                    if (txScope == null) {
                        if (isolationLevel == IsolationLevel.Unspecified) {
                            txOpts.Timeout = TransactionManager.MaximumTimeout;
                            txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                            txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                        } else {
                            switch (isolationLevel) {
                            case IsolationLevel.ReadCommitted:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                break;
                            case IsolationLevel.ReadUncommitted:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                                break;
                            case IsolationLevel.RepeatableRead:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead;
                                break;
                            case IsolationLevel.Serializable:
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.Serializable;
                                break;
                            }
                            txOpts.Timeout = TransactionManager.MaximumTimeout;
                            txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                        }
                        // enlist connection explicitly first
                        ((SqlConnection)dbConnection).EnlistTransaction(Transaction.Current);
                    }
                } else {
                    if (isolationLevel == System.Data.IsolationLevel.Unspecified) {
                        dbTransaction = dbConnection.BeginTransaction();
                    } else {
                        dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                    }
                }

                // set savepoint if sqlclr
                setSavepoint();
                transactionActive = true;
                stmtSavepointActive = false;
            } catch {
            }
        }

        /// <summary>
        /// Purge current statements
        /// </summary>
        /// <param name="errorHandler">the error handling object</param>
        private void PurgeAllStatements(Error errorHandler) {
            // Statements are only closed here, not disposed, before the cache is emptied.
            foreach (Object s in statements.Values) {
                ((Statement)s).Close();
            }

            statements.Clear();
        }

        /// <summary>
        /// Rebind the connection to a transaction, optionally purging cached statements.
        /// </summary>
        /// <param name="purgeAllStatements">reset all prepared statements</param>
        /// <param name="tran">transaction to allow rebinding</param>
        /// <param name="errorHandler">the error handling object</param>
        public void Rebind(bool purgeAllStatements, IDbTransaction tran, Error errorHandler) {
            if (purgeAllStatements) {
                PurgeAllStatements(errorHandler);
            }

            try {
                dbTransaction = tran;
            } catch (Exception e) {
                errorHandler.ProcessException(e);
            }
        }

        /// <summary>
        /// End the transaction of an ES connection
        /// </summary>
        /// <param name="commit">true to commit, false to rollback</param>
        /// <param name="errorHandler">the error handling object</param>
        /// <returns>true if ES successed, false if not.</returns>
        private bool EndEsTransaction(bool commit, Error errorHandler) {
            // Outside a JCL region, ES transactions cannot be ended from SQL. COMMIT reports -925
            // and ROLLBACK -926.
            if (IXLETEC.ES_RegionType != WeldeTix.REGION_TYPE.JCL) {
                if (commit) {
                    errorHandler.setSQLError(-925, "2D521", "IDS_SQL_MSG_925");
                } else {
                    errorHandler.setSQLError(-926, "2D521", "IDS_SQL_MSG_926");
                }
                return false;
            }

            try {
                // Call DoSqlCommitRollBack() in the user .prm
                IXLETEC.esSyncpointUserSqlConnectionRtn.Invoke(null, new Object[] { commit });
            } catch (Exception e) {
                errorHandler.ProcessException(e);
            }

            if (IXLETEC.ES_Properties[0] == null || IXLETEC.ES_Properties[0] is CommittableTransaction) {
                dbTransaction = null;
            } else {
                dbTransaction = (IDbTransaction)IXLETEC.ES_Properties[0];
            }
            // transaction is now active and should be managed from the ES side
            transactionActive = true;
            stmtSavepointActive = false;

            return true;
        }

        /// <summary>
        /// Commit the current transaction
        /// </summary>
        /// <param name="purgeAllStatements">reset all prepared statements</param>
        /// <param name="errorHandler">the error handling object</param>
        public void CommitTransaction(bool purgeAllStatements, Error errorHandler) {
            if (purgeAllStatements) {
                PurgeAllStatements(errorHandler);
            }

            savepoints.Clear(); // Discard any savepoints after a commit (dbms and mainframe)

            /* If we maintain a savepoint commit by doing that */
            /* (There is no valid distributed framework for ADO.NET with SQLCLR) */
            if (useSavepoint)
            {
                IDbCommand sn = dbConnection.CreateCommand();
                sn.Transaction = dbTransaction;
                sn.CommandText = "save transaction MF__SAVEPOINT";
                sn.ExecuteNonQuery();
                sn.Dispose();
            }
            // For an ES connection the commit is done through DoSqlCommitRollBack()
            else if (isEsConnection) {
                this.EndEsTransaction(true, errorHandler);

                // set an internal savepoint but don't start a transaction until the user executes a statement at any of the
                // normal processing entry points
                this.setSavepoint();
            }

                // Client-server use.
                // We need to use transactions here first as the provider by itself will not
                // honor the autocommit list if the connection is not set to autocommit.
            else {
                /* Carry out an actual commit if there is action */
                if (this.dbTransaction != null || txScope != null) {
                    if (IXLETEC.useTxScope) {
                        txScope.Complete();
                        txScope.Dispose();
                        txScope = null;
                    } else {
                        // For DB2 with optimized cursors, a trivial query runs on the transaction
                        // just before the commit. The result is not used.
                        if (dbmsType == DBMSType.DBMS_DB2 && IXLETEC.optimizeAdoCursors != AdoCursorMode.Unoptimized) {
                            IDbCommand cmdPing = dbConnection.CreateCommand();
                            cmdPing.CommandText = "select 87 from SYSIBM.SYSDUMMY1";
                            cmdPing.Transaction = this.DbTransaction;
                            int valPing = ((int)cmdPing.ExecuteScalar());
                            cmdPing.Dispose();
                        }
                        /// <summary>Perform commit operation on DBMS.</summary>
                        dbTransaction.Commit();
                        dbTransaction = null;
                    }

                    // In non-autocommit mode a new transaction is opened immediately after commit.
                    // A connection is then never left without one between units of work.
                    if (!autoCommitMode) {
                        if (IXLETEC.useTxScope) {
                            if (txScope == null) {
                                if (isolationLevel == IsolationLevel.Unspecified) {
                                    txOpts.Timeout = TransactionManager.MaximumTimeout;
                                    txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                    txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                                } else {
                                    switch (isolationLevel) {
                                    case IsolationLevel.ReadCommitted:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                        break;
                                    case IsolationLevel.ReadUncommitted:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                                        break;
                                    case IsolationLevel.RepeatableRead:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead;
                                        break;
                                    case IsolationLevel.Serializable:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.Serializable;
                                        break;
                                    }
                                    txOpts.Timeout = TransactionManager.MaximumTimeout;
                                    txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                                }
                                // enlist connection explicitly first
                                ((SqlConnection)dbConnection).EnlistTransaction(Transaction.Current);
                            }
                        } else {
                            if (isolationLevel == IsolationLevel.Unspecified) {
                                dbTransaction = dbConnection.BeginTransaction();
                            } else {
                                dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                            }
                        }

                        /* Make savepoint if sqlclr context case above */
                        setSavepoint();

                        // Done regardless of DBMS type - the Oracle transaction cursor stuff is all
                        // in a modified OleDbCommand object and we explicitly set the transaction on
                        // the command - thus assigning a transaction does work.
                        // JavaDataProvider also uses OleDbConnection.

                        transactionActive = true;
                        stmtSavepointActive = false;
                    }

                    // Basically get rid of any tx state
                    else {
                        dbTransaction = null;
                        txScope = null;
                        transactionActive = false;
                        stmtSavepointActive = false;
                    }
                } else {
                    // When no transaction is active, an error is reported only under sqlclrtrans.
                    // Otherwise commit without a transaction does nothing.
                    if (this.sqlclrtrans)
                        errorHandler.setSQLError(-20006,
                                                 "IM001",
                                                 "IDS_SQL_NO_TRANSACTION");
                }
            }
        }

        /// <summary>
        /// Rollback the current transaction
        /// </summary>
        /// <param name="purgeAllStatements">reset all prepared statements</param>
        /// <param name="errorHandler">the error handling object</param>
        public void RollbackTransaction(bool purgeAllStatements, Error errorHandler) {
            if (purgeAllStatements) {
                PurgeAllStatements(errorHandler);
            }

            // Any rollback invalidates every recorded savepoint, including the mainframe list.
            savepoints.Clear();  // we cannot go back before the last rollback (dbms and mainframe)

            /* If we maintain a savepoint commit by doing that */
            /* (There is no valid distributed framework for ADO.NET with SQLCLR) */
            if (useSavepoint) {
                rollbackToSavepoint();
                setSavepoint();
            }
                // For an ES connection the rollback is done through DoSqlCommitRollBack()
            else if (this.isEsConnection) {
                // Under SQL Server sqlclrtrans a rollback is a return to the savepoint followed by
                // a commit, so the outer transaction survives the rollback.
                if (dbmsType == DBMSType.DBMS_MSSqlServer && sqlclrtrans) // roll back to the savepoint and then commit
                {
                    rollbackToSavepoint();
                    EndEsTransaction(true, errorHandler);
                    setSavepoint();
                } else {
                    EndEsTransaction(false, errorHandler);
                }
            }

                // Client-server use.
                // We need to use transactions here first as the provider by itself will not
                // honor the autocommit mode if the connection is not set to autocommit.
            else {
                if (this.dbTransaction != null || txScope != null) {
                    // The same emulation applies to client connections. Work since the savepoint
                    // is undone and the remainder is committed, so earlier work in the transaction
                    // is kept.
                    if (dbmsType == DBMSType.DBMS_MSSqlServer && sqlclrtrans) // roll back to the savepoint and then commit
                    {
                        rollbackToSavepoint();
                        // for commit processing
                        if (IXLETEC.useTxScope) {
                            txScope.Complete();
                            txScope.Dispose();
                            txScope = null;
                        } else {
                            dbTransaction.Commit();
                            dbTransaction = null;
                        }
                    }
                        // for rollback processing
                    else {
                        if (IXLETEC.useTxScope) {
                            txScope.Dispose(); // any open transaction is rolled back
                            txScope = null;
                        } else {
                            dbTransaction.Rollback();
                            dbTransaction.Dispose();
                            dbTransaction = null;
                        }
                    }

                    if (!autoCommitMode) {
                        // Get the scope we need to join and resume enroll in it
                        if (IXLETEC.useTxScope) {
                            if (txScope == null) {
                                if (isolationLevel == IsolationLevel.Unspecified) {
                                    txOpts.Timeout = TransactionManager.MaximumTimeout;
                                    txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                    txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                                } else {
                                    switch (isolationLevel) {
                                    case IsolationLevel.ReadCommitted:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                        break;
                                    case IsolationLevel.ReadUncommitted:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                                        break;
                                    case IsolationLevel.RepeatableRead:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead;
                                        break;
                                    case IsolationLevel.Serializable:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.Serializable;
                                        break;
                                    }
                                    txOpts.Timeout = TransactionManager.MaximumTimeout;
                                    txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                                }
                                // enlist connection explicitly first
                                ((SqlConnection)dbConnection).EnlistTransaction(Transaction.Current);
                            }
                        } else {
                            if (isolationLevel == System.Data.IsolationLevel.Unspecified) {
                                dbTransaction = dbConnection.BeginTransaction();
                            } else {
                                dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                            }
                        }

                        /* Make savepoint if sqlclr context case above */
                        setSavepoint();

                        // Done regardless of DBMS type - the Oracle transaction cursor stuff is all
                        // in a modified OleDbCommand object and we explicitly set the transaction on
                        // the command - thus assigning a transaction does work.
                        // JavaDataProvider also uses OleDbConnection.

                        transactionActive = true;
                        stmtSavepointActive = false;
                    } else {
                        dbTransaction = null;
                        txScope = null;
                        transactionActive = false;
                        stmtSavepointActive = false;
                    }
                } 
                else if (this.sqlclrtrans) {
                    errorHandler.setSQLError(-20006,
                                             "IM001",
                                             "IDS_SQL_NO_TRANSACTION");
                }
            }
        }

        /// <summary>
        /// Get autoCommitMode value
        /// </summary>
        public bool AutoCommit {
            get {
                return autoCommitMode;
            }

            set {
                // Turning autocommit on commits any active transaction;
                // turning it off starts a new one.
                if (value) {
                    // Turning autocommit on commits first. InvalidOperationException is tolerated
                    // because the transaction may already have completed.
                    if (this.dbTransaction != null || this.txScope != null) {
                        try {
                            // Make sure any transaction is committed
                            if (IXLETEC.useTxScope) {
                                txScope.Complete();
                                txScope.Dispose();
                                txScope = null;
                            } else {
                                dbTransaction.Commit();
                                dbTransaction = null;
                            }
                        } catch (InvalidOperationException) {
                            // the transaction may already have been completed
                        }

                        dbTransaction = null; // no active transaction
                        txScope = null; // no active transaction
                        transactionActive = false;
                        stmtSavepointActive = false;
                    }
                } else {
                    // Under ES, transactions are owned elsewhere, so turning autocommit off does
                    // not begin one.
                    if (!IXLETEC.UsingES && dbTransaction == null && txScope == null) {    
                        if (IXLETEC.useTxScope) {
                            if (txScope == null) {
                                if (isolationLevel == IsolationLevel.Unspecified) {
                                    txOpts.Timeout = TransactionManager.MaximumTimeout;
                                    txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                    txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                                } else {
                                    switch (isolationLevel) {
                                    case IsolationLevel.ReadCommitted:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                        break;
                                    case IsolationLevel.ReadUncommitted:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                                        break;
                                    case IsolationLevel.RepeatableRead:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead;
                                        break;
                                    case IsolationLevel.Serializable:
                                        txOpts.IsolationLevel = System.Transactions.IsolationLevel.Serializable;
                                        break;
                                    }
                                    txOpts.Timeout = TransactionManager.MaximumTimeout;
                                    txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                                }
                                // enlist connection explicitly first
                                ((SqlConnection)dbConnection).EnlistTransaction(Transaction.Current);
                            }
                        } else {
                            if (isolationLevel == System.Data.IsolationLevel.Unspecified) {
                                dbTransaction = dbConnection.BeginTransaction();
                            } else {
                                dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                            }
                        }

                        /* Make savepoint if sqlclr context case above */
                        setSavepoint();

                        // Done regardless of DBMS type - the Oracle transaction cursor stuff is all
                        // in a modified OleDbCommand object and we explicitly set the transaction on
                        // the command - thus assigning a transaction does work.
                        // JavaDataProvider also uses OleDbConnection.

                        transactionActive = true;
                        stmtSavepointActive = false;
                    }
                }
                autoCommitMode = value;
            }
        }

        /// <summary>
        /// Get or set the TransactionIsolation level on the connection.
        /// </summary>
        public IsolationLevel TransactionIsolation {
            get {
                return isolationLevel;
            }

            set {
                // Finish the work being done on the transaction
                // before proceeding.
                if (this.dbTransaction != null || this.txScope != null) {
                    if (IXLETEC.useTxScope) {
                        txScope.Complete();
                        txScope.Dispose();
                        txScope = null;

                    } else {
                        dbTransaction.Commit();
                        dbTransaction = null;
                    }

                    transactionActive = false;
                    stmtSavepointActive = false;
                }

                isolationLevel = value;

                if (!IXLETEC.UsingES && !autoCommitMode) {
                    if (IXLETEC.useTxScope) {
                        if (txScope == null) {
                            if (isolationLevel == IsolationLevel.Unspecified) {
                                txOpts.Timeout = TransactionManager.MaximumTimeout;
                                txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                            } else {
                                switch (isolationLevel) {
                                case IsolationLevel.ReadCommitted:
                                    txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
                                    break;
                                case IsolationLevel.ReadUncommitted:
                                    txOpts.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                                    break;
                                case IsolationLevel.RepeatableRead:
                                    txOpts.IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead;
                                    break;
                                case IsolationLevel.Serializable:
                                    txOpts.IsolationLevel = System.Transactions.IsolationLevel.Serializable;
                                    break;
                                }
                                txOpts.Timeout = TransactionManager.MaximumTimeout;
                                txScope = new TransactionScope(TransactionScopeOption.RequiresNew, txOpts);
                            }
                            // enlist connection explicitly first
                            ((SqlConnection)dbConnection).EnlistTransaction(Transaction.Current);
                        }
                    } else {
                        if (isolationLevel == System.Data.IsolationLevel.Unspecified) {
                            dbTransaction = dbConnection.BeginTransaction();
                        } else {
                            dbTransaction = dbConnection.BeginTransaction(isolationLevel);
                        }
                    }

                    /* Make savepoint if sqlclr context case above */
                    setSavepoint();

                    // Done regardless of DBMS type - the Oracle transaction cursor stuff is all
                    // in a modified OleDbCommand object and we explicitly set the transaction on
                    // the command - thus assigning a transaction does work.
                    // JavaDataProvider also uses OleDbConnection.

                    transactionActive = true;
                    stmtSavepointActive = false;
                }
            }
        }
    }
}
