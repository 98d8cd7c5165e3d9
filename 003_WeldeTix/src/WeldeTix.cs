/*
 * Holds the per-session state of an embedded-SQL runtime. It keeps the option switches, the
 * current and named database connections, cursor and fetch bookkeeping, and a table of numeric
 * command codes. The constructor records the session identity, detects whether it runs inside SQL
 * Server's CLR host and, only outside that host, tries to bind optional helper assemblies by
 * reflection. Statement text is built up in fragments and read back once through getSQLText. SQLDA
 * helpers read and write descriptor fields at fixed byte offsets. Two loaders fill a DataTable of
 * SQLCODE remappings, one from a database table and one from a text file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Diagnostics;
using System.Configuration;
using System.Data.Common;
using System.Collections.Generic;
using System.Transactions;
using System.Security.Permissions;
using System.Security;
using Microsoft.SqlServer.Server;
using QuabeVex.COBOL.Program;
using QuabeVex.OpenESQL;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.FileHandler;


namespace WeldeTix
{
    public partial class WeldeTix
    {
        /// <summary>
        /// Bit masks for an SQLDA type code. The low bit marks a null indicator, and 4094 clears
        /// that bit to leave the base type. For example, 449 &amp; 4094 is 448 and 449 &amp; 1 is
        /// 1, so the type is nullable.
        /// </summary>
        internal const short SQL_TYP_NULINC = 1; /* include null/indicator var by TDS */
        /// <summary>
        /// 4095 keeps the low 12 bits, so the base type and the indicator bit survive together.
        /// </summary>
        internal const short SQL_TYP_BASE_TYPE_IND_MASK = 4095;
        internal const short SQL_TYP_BASE_TYPE_MASK = 4094;
        /// <summary>
        /// 8192 and 4096 sit above the 12-bit base range, so the base-type masks strip these flag
        /// bits off.
        /// </summary>
        internal const short SQL_TYP_COMP_MASK = 8192;
        internal const short SQL_TYP_COMP_IND_MASK = 4096;
        internal int diagRowCount = 0;
        /// <summary>
        /// Public flag that other code reads to tell whether a CLR call was abandoned.
        /// </summary>
        public Boolean ClrCallAborted = false;

        // Azure-relevant variables and constants
        //
        // gAzureRuntime: The signature of the full name for the assembly that is loaded to
        //  indicate Windows Azure is being used.
        // AZURE_CONNECTIONS_PATH: The Path for the App-able Azure blob that contains the INI file used for connections...
        //      Note: It is being ignored at this level because of required design change...
        private const string gAzureRuntime = "Microsoft.WindowsAzure.ServiceRuntime, Version=1.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";
        private const string AZURE_CONNECTIONS_PATH = "";

        /// <summary>
        /// Null until a connection becomes current. GetTable and other database helpers read the
        /// connection and transaction from it.
        /// </summary>
        public Connection currentConnection = null; // current connection


        //these two fields are used when ADO code needs to get and set the connection temporarily
        public Connection savedConnection = null; // stores the current connection if changed by ADO
        /// <summary>
        /// Set to ask a running statement to stop; checked elsewhere during execution.
        /// </summary>
        internal Boolean abortStatement = false; // try to abort the statement
        internal Error errorHandler;
        internal int arrayCount;
        internal int forCount = 0;
        internal RunUnit runUnit;
        internal int xCallIterationCount;
        internal Boolean checkAndClearDiagnostics = true;
        public string currentProg = "";

        /// <summary>
        /// Chooses the SQLDA entry stride and pointer width: 56 bytes with 8-byte pointers when
        /// true, 44 bytes with 4-byte pointers when false.
        /// </summary>
        private bool use64BitCOBOLPointers = false;
        /// <summary>
        /// Passed to Reference.GetReference when SQLDATA pointers are resolved, so pointer lookups
        /// are scoped to this instance.
        /// </summary>
        internal IObjectControl currentInstance = null;
        internal PID currentPID;
        /// <summary>
        /// Kept apart from currentPID; pids below maps names to PID objects.
        /// </summary>
        private PID masterPID = null;
        private int lastObjectID = 0;
        public int currentObject = 0;
        /// <summary>
        /// -1 marks that no section has been recorded yet.
        /// </summary>
        public short lastSection = -1;
        public short lastCall = 0;
        public int FetchCount;

        /// <summary>
        /// Statement timeout in seconds; starts at 30.
        /// </summary>
        internal int StatementTimeout = 30;

        private bool doneForCorrection = false;

        internal System.Reflection.MethodInfo esGetUserSqlConnectionRtn = null;
        internal System.Reflection.MethodInfo esRegisterSqlRtsRtn = null;
        internal System.Reflection.MethodInfo esSyncpointUserSqlConnectionRtn = null;
        internal System.Reflection.MethodInfo esJesDisplayWrite1Rtn = null;
        internal System.Reflection.MethodInfo esJesDisplayWrite2Rtn = null;
        internal System.Reflection.Assembly CICSXAssembly = null;
        internal object CICSXInstance = null;
        internal Type CICSXType;
        public object[] ES_Properties;

        /// <summary>
        /// Exposes threadIsolate, a plain flag stored on this object.
        /// </summary>
        public bool IsolateThreads
        {
            get { return threadIsolate; }
            set
            {
                threadIsolate = value;
            }
        }

        public bool IlObjectify
        {
            get { return ilObjectify; }
            set
            {
                ilObjectify = value;
            }
        }

        /// <summary>
        /// Only the first character of the assigned string is kept, so "2x" stores '2'. An empty
        /// string throws when value[0] is read.
        /// </summary>
        public string TraceLevel
        {
            get { return tracelevel.ToString(); }
            set
            {
                tracelevel = (char)value[0];
            }
        }
        /// <summary>
        /// The enum value is the character code of the first character, narrowed to a byte. The
        /// getter returns the enum's name, not that character.
        /// </summary>
        public string TargetDB
        {
            get { return targetdb.ToString(); }
            set
            {
                targetdb = (TARGETDB)(byte)value[0];
            }
        }
        /// <summary>
        /// Like TraceLevel, it stores only the first character. It is compared against the
        /// ESQLVERSION_ constants below.
        /// </summary>
        public string ESQLVersion
        {
            get { return esqlversion.ToString(); }
            set
            {
                esqlversion = (char)value[0];
            }
        }
        public string DebugFlag
        {
            get { return debugflag.ToString(); }
            set
            {
                debugflag = (char)value[0];
            }
        }
        public bool ANSI92
        {
            get { return ansi92; }
            set
            {
                ansi92 = value;
            }
        }
        public bool NIST
        {
            get { return nist; }
            set
            {
                nist = value;
            }
        }
        public bool AutoCommit
        {
            get { return autocommit; }
            set
            {
                autocommit = value;
            }
        }
        /// <summary>
        /// The setter parses with Convert.ToInt32, so non-numeric text throws a FormatException.
        /// The getter returns the number as text.
        /// </summary>
        public string StatementCache
        {
            get { return stmtcache.ToString(); }
            set
            {
                stmtcache = Convert.ToInt32(value);
            }
        }
        public bool CursorIsCaseSensitive
        {
            get { return cursorCaseSensitive; }
            set
            {
                cursorCaseSensitive = value;
            }
        }
        public bool CheckSingleton
        {
            get { return checksingleton; }
            set
            {
                checksingleton = value;
            }
        }

        public bool CheckDupCursor
        {
            get { return checkdupcursor; }
            set
            {
                checkdupcursor = value;
            }
        }
        public bool ODBCV3
        {
            get { return odbcv3; }
            set
            {
                odbcv3 = value;
            }
        }
        /// <summary>
        /// Read-only; both session values are fixed by the constructor.
        /// </summary>
        public long Session_id
        {
            get { return session_id; }
        }
        public string Session_GUID
        {
            get { return session_GUID; }
        }

        /// <summary>
        /// Becomes true only when other code sets rtsIsRegistered; nothing in this constructor sets
        /// it.
        /// </summary>
        public bool RtsIsRegistered
        {
            get { return rtsIsRegistered; }
        }

        /// <summary>
        /// Strips one matching pair of single or double quotes from around s. The input "'abc'"
        /// returns "abc", and "abc" or "'abc" is returned unchanged. s must be non-empty, because
        /// s[0] is read before any length check.
        /// </summary>
        public string UnquoteValue(string s)
        {
            if (s[0] == '\'' && s[(s.Length) - 1] == '\'')
            {
                // Reaching here with a length below 2 means s is a single quote character, which
                // counts as both the first and the last character.
                if (s.Length >= 2)
                {
                    return s.Substring(1, s.Length - 2);
                }
                else
                {
                    // A lone quote character gives one space, not an empty string.
                    return " ";
                }
            }
            else
            {
                // Same rule as above, for double quotes.
                if (s[0] == '"' && s[(s.Length) - 1] == '"')
                {
                    if (s.Length >= 2)
                    {
                        return s.Substring(1, s.Length - 2);
                    }
                    else
                    {
                        return " ";
                    }
                }
                else
                {
                    return s;
                }
            }
        }

        /// <summary>
        /// Auto-properties with no backing logic; they default to false and '\0' until set.
        /// </summary>
        public bool AdoAnsiBinding
        {
            get;
            set;
        }

        public char FormatDate
        {
            get;
            set;
        }

        public char FormatTime
        {
            get;
            set;
        }

        /// <summary>
        /// A SessionId below zero skips fetching the current run unit, so runUnit stays null. The
        /// options and connection map are set up first. Then SQL CLR detection decides whether the
        /// reflection probing runs at all.
        /// </summary>
        public WeldeTix(long SessionId, string SessionGUID, bool useES, string DBCS)
        {
            UsingES = useES;
            ConvertDBCS = DBCS;
            connections = new Dictionary<string, Connection>();
            errorHandler = new Error(this);
            currentProg = "";

            if (SessionId >= 0)
            {
                // Takes the run unit of the calling thread, so the instance is tied to the thread
                // that constructs it.
                runUnit = RunUnit.GetCurrentRunUnit();
            }

            this.session_id = SessionId;
            this.session_GUID = SessionGUID;
            this.instScrolloption = StatementScrolloption.SQL_CURSOR_DYNAMIC;
            this.instConcurrency = StatementConcurrency.SQL_CONCUR_LOCK;
            // Starts at one reference for the creator.
            this.contextRefCount = 1;


            // SqlContext.IsAvailable is read inside a try, so any exception from it is treated as
            // not running in SQL CLR.
            try
            {
                this.runningInSqlClr = SqlContext.IsAvailable;
            }
            catch (Exception)
            {
                this.runningInSqlClr = false;
            }
            // Inside the SQL CLR host, checkCICSInstalled is cleared so none of the assembly
            // loading below is attempted.
            if (this.runningInSqlClr == true)
                this.checkCICSInstalled = false;

            //Try to load the CICSX sql processor to process remote CICS/REST API calls
            if (this.checkCICSInstalled && UsingES == true)
            {
                // Cleared before probing, so the probe is not retried on this instance even if
                // every load below fails.
                this.checkCICSInstalled = false;

                // Try for the probable spots for the PublicAssembly
                //
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                // Scans only assemblies already loaded into the AppDomain. It takes the first one
                // whose upper-cased name has the prefix and contains the SEP type, then stops.
                // GetMethod returns null for any of the three methods that is missing.
                if (esGetUserSqlConnectionRtn == null)
                {
                    foreach (Assembly assembly in assemblies)
                    {
                        if (assembly.FullName.ToUpper().StartsWith("QUABEVEX.SEE.SEP"))
                        {
                            Type classType = assembly.GetType("QuabeVex.SEE.SEP.SEP");
                            if (classType != null)
                            {
                                esGetUserSqlConnectionRtn = classType.GetMethod("GetUserSqlConnection", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public);
                                esRegisterSqlRtsRtn = classType.GetMethod("RegisterSqlRts", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public);
                                esSyncpointUserSqlConnectionRtn = classType.GetMethod("SyncpointUserSqlConnection", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public);
                                break;
                            }
                        }
                    }
                }

                // Loads the public display assembly by its full strong name. Any failure is
                // swallowed, which leaves both Write method handles null. The two lookups pick the
                // one-string and the two-string Write overloads.
                try
                {
                    Assembly seeAssemblyPublic = Assembly.Load("QuabeVex.SEE.SEP.Public, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0412c5e0b2aaa8f0");
                    Type classSep = seeAssemblyPublic.GetType("QuabeVex.SEE.SEP.Public.JesDisplay");
                    if (classSep != null)
                    {
                        esJesDisplayWrite1Rtn = classSep.GetMethod("Write", new System.Type[] { typeof(System.String) });
                        esJesDisplayWrite2Rtn = classSep.GetMethod("Write", new System.Type[] { typeof(System.String), typeof(System.String) });
                    }
                }
                catch
                {
                }

                CICSXAssembly = null;
                // Loads the CICSX assembly and creates one instance of each class whose full name
                // ends in ".CICSX", passing this runtime to its constructor. The loop does not
                // break, so if several classes match, the last one remains in CICSXType and
                // CICSXInstance.
                try
                {
                    CICSXAssembly = Assembly.Load("QuabeVex.COBOL.Sql.CICSX, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0412c5e0b2aaa8f0");
                    Type[] classes = CICSXAssembly.GetTypes();
                    foreach (var c in classes)
                    {
                        if (c.IsClass)
                        {
                            if (c.FullName.EndsWith(".CICSX"))
                            {
                                CICSXType = c;
                                CICSXInstance = Activator.CreateInstance(CICSXType, new Object[] { this });
                                // Register the ES rts with the CICSX runtime
                                if (esRegisterSqlRtsRtn != null)
                                {
                                    // RegisterRts receives the RegisterSqlRts MethodInfo, not a
                                    // result of calling it. A failure here is ignored and keeps
                                    // the created instance.
                                    try
                                    {
                                        object[] objArray = new object[1];
                                        objArray[0] = esRegisterSqlRtsRtn;
                                        _ = c.InvokeMember("RegisterRts", System.Reflection.BindingFlags.InvokeMethod, null,
                                            CICSXInstance, objArray);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                        }

                    }
                }
                catch (Exception)
                {
                    // Any failure during loading or creation clears all three fields, so callers
                    // can test CICSXInstance for null to decide whether the feature is present.
                    CICSXAssembly = null;
                    CICSXType = null;
                    CICSXInstance = null;
                }


            }


        }
        //database stuff
        //globals to hold details about the connection in use

        private DbProviderFactory factory;
        /// <summary>
        /// Per-connection details of the provider in use: the factory, the loaded configuration,
        /// the connection-string settings, a builder, and the driver name in cls.
        /// </summary>
        private System.Configuration.Configuration config;
        private ConnectionStringSettingsCollection cs;
        private DbConnectionStringBuilder csb;
        private string cls; //driver name

        /***********************************
         * SQLCODE remapping support
         * This will read the remapSQLCodes table into
         * a data table for subsequent manipulation
         */
        private DataTable GetTable()
        {
            // Reads dbo.remapSQLCodes through the current connection, inside its open transaction.
            // currentConnection must be set and wrap a SqlConnection; the cast runs before any
            // catch that could absorb a failure. It returns null when the table is missing or the
            // read fails.
            DataTable returnTable = null;
            try
            {
                IDbConnection conn = (System.Data.SqlClient.SqlConnection)currentConnection.dbConnection;

                try
                {
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        // The command must join the connection's active transaction; SqlClient
                        // rejects a command on a connection that has a pending local transaction
                        // unless the command is given that transaction.
                        cmd.Transaction = currentConnection.dbTransaction;
                        // When the table does not exist the batch produces no result set. Load
                        // then leaves the table with zero columns, and the check below turns that
                        // into null.
                        cmd.CommandText = "if object_id('dbo.remapSQLCodes')  is not null SELECT * from dbo.remapSQLCodes";
                        IDataReader ddr = cmd.ExecuteReader();
                        returnTable = new DataTable();
                        returnTable.Load(ddr);
                        if (returnTable.Columns.Count == 0)
                        {
                            returnTable = null;
                        }
                    }
                }
                catch //it's OK if the table doesn't exist... this is just an optional feature that's not mandatory for SQLCODE retrieval
                {
                    // Any error from the query is treated as the table being absent.
                    returnTable = null;
                }
            }
            catch (System.Data.SqlClient.SqlException )
            {
                return (null);
            }
            return (returnTable);
        }

        /***********************************
         * SQL Map file support
         * This will read the SQLCODE mapping file into
         * a data table for subsequent manipulation
         */
        private DataTable GetMapFile(bool Oracle)
        {
            // Loads SQLCODE remapping rows from a text file into a DataTable. It returns null if
            // the file cannot be read or holds no data lines. Parse errors in a line are not
            // caught and propagate to the caller.
            string appRoot, mapFile, relativePath;
            if (RunningInAzure())
            {
                // In the cloud runtime the file is looked up under the directory named by
                // MF_AZURE_APPROOT. Without that variable the bare file name is used, relative to
                // the current directory.
                appRoot = Environment.GetEnvironmentVariable("MF_AZURE_APPROOT");
                if (appRoot != null)
                {
                    mapFile = Path.Combine(appRoot, "mfhcocds.txt");
                }
                else
                {
                    mapFile = "mfhcocds.txt";
                }
            }
            else
            {
                // Otherwise the file is found under the common application data folder, with the
                // Oracle flag selecting the second file name.
                relativePath = "\\QuabeVex\\Enterprise Developer\\mfhcocds.txt";
                if (Oracle)
                {
                    relativePath = "\\QuabeVex\\SQLCODES\\mfpcocds.txt";
                }
                mapFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + relativePath;
            }

            DataTable mapTable = new DataTable();
            DataColumn oldSqlCode = new DataColumn("oldSqlCode");
            oldSqlCode.AllowDBNull = false;
            oldSqlCode.DataType = typeof(int);
            oldSqlCode.Unique = false;
            mapTable.Columns.Add(oldSqlCode);
            DataColumn oldSqlState;
            // The oldSqlState column exists only when procob is true, so the table has either four
            // columns or three.
            if (procob)
            {
                oldSqlState = new DataColumn("oldSqlState");
                oldSqlState.AllowDBNull = false;
                oldSqlState.DataType = typeof(string);
                oldSqlState.Unique = false;
                mapTable.Columns.Add(oldSqlState);
            }
            DataColumn newSqlCode = new DataColumn("newSqlCode");
            newSqlCode.AllowDBNull = false;
            newSqlCode.DataType = typeof(int);
            newSqlCode.Unique = false;
            mapTable.Columns.Add(newSqlCode);
            DataColumn newSqlState = new DataColumn("newSqlState");
            newSqlState.Unique = false;
            newSqlState.DataType = typeof(string);
            mapTable.Columns.Add(newSqlState);

            object[] row;
            // The row buffer size follows procob, matching the column count above. The buffer is
            // reused for every line, because Rows.Add copies the values into a new row.
            if (procob)
            {
                row = new object[4];
            }
            else
            {
                row = new object[3];
            }

            string[] lines = null;
            try
            {
                // Any read failure, such as a missing file or denied access, returns null instead
                // of throwing.
                lines = File.ReadAllLines(mapFile);
            }
            catch (Exception)
            {
                return null;
            }

            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();
                // Blank lines and lines starting with '*' are skipped.
                if (line.Length == 0 || line.StartsWith("*"))
                {
                    continue;
                }
                // Fields are comma-separated. RemoveEmptyEntries drops empty fields, so "1,,2"
                // yields two fields and shifts the ones after it.
                string[] fields = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Oracle lines hold old code, old state, new code and new state, so
                // "100,02000,1403,02000" fills four values. Other lines hold old code, new code
                // and new state.
                if (Oracle)
                {
                    row[0] = Convert.ToInt32(fields[0]);
                    row[1] = fields[1].Trim();
                    row[2] = Convert.ToInt32(fields[2]);
                    row[3] = fields[3].Trim();
                }
                else
                {
                    row[0] = Convert.ToInt32(fields[0]);
                    row[1] = Convert.ToInt32(fields[1]);
                    row[2] = fields[2].Trim();
                }
                // Each text value goes into its column, and Rows.Add applies the column's type;
                // oldSqlCode and newSqlCode also forbid DBNull.
                mapTable.Rows.Add(row);
            }
            // A file with only comments and blank lines returns null, the same as a missing file.
            if (mapTable.Rows.Count == 0)
            {
                mapTable = null;
            }
            return mapTable;
        }

        private const char CURRENT_VERSION_ID = 'C';

        /// <summary>
        /// Version characters are compared as chars, and '3' is the default given to esqlversion.
        /// </summary>
        internal const char ESQLVERSION_10 = '1'; /* SQL version 1.0 semantics */
        internal const char ESQLVERSION_20 = '2'; /* SQL version 2.0 semantics */
        internal const char ESQLVERSION_30 = '3'; /* SQL version 3.0 semantics */
        internal char esqlversion = ESQLVERSION_30; /*-- (dflt) Current semantics --*/
        internal char debugflag = FIPSFLAG_OFF;

        /// <summary>
        /// Like most switches here, these options are stored as single characters with '0' as the
        /// off or base value.
        /// </summary>
        private const char ANSI92_NONE = '0';	/* databases must for full entry-level support */
        private const char ANSI92_ENTRY = '1';	/* require at least entry-level support */


        private const char FIPSFLAG_OFF = '0';
        private const char FIPSFLAG_ON = '1';

        private const char NIST_PASS = '1';
        private const char NIST_DONTCARE = '0';

        private const char USECURLIB_IFNEEDED = '0'; /* if possible, link dynamically, else use cursor lib */
        private const char USECURLIB_NO = '1'; /* link dynamically, and fail if that can't be done */
        private const char USECURLIB_YES = '2'; /* link using cursor lib */

        private const char AUTOCOMMIT_ON = '1';
        private const char AUTOCOMMIT_OFF = '0';

        /// <summary>
        /// Here '0' means on and '1' means off, the reverse of most flags in this class;
        /// ParamArrayOn and RowArrayOn below follow the same order.
        /// </summary>
        private const char SETTINGS_ON = '0';
        private const char SETTINGS_OFF = '1';

        private const char ADDFORUPDATE_OFF = '0';
        private const char ADDFORUPDATE_ON = '1';

        private const char CHECK_OFF = '0';
        private const char CHECK_ON = '1';

        private const char ESQL_LANG_COBOL = '0'; /* ESQLCOB compatible Preprocessing */
        private const char ESQL_LANG_C = '1'; /* ESQLC compatible Preprocessing */

        private const char CHECKSINGLETON_OFF = '0';
        private const char CHECKSINGLETON_ON = '1';

        private const char ALLOWNULLCHAR_OFF = '0';
        private const char ALLOWNULLCHAR_ON = '1';

        private const char CHECKDUPCURSOR_OFF = '0';
        private const char CHECKDUPCURSOR_ON = '1';

        private const char AUTOFETCH_OFF = '0';
        private const char AUTOFETCH_ON = '1';

        private const char ODBCV3_OFF = '0';
        private const char ODBCV3_ON = '1';

        /// <summary>
        /// DECDEL_OFF adds '0'; the codes '1' to '3' match DecDelPeriod, DecDelComma and
        /// DecDelLocal further down.
        /// </summary>
        private const char DECDEL_OFF = '0'; /* use . unless esqlc is in use */
        private const char DECDEL_PERIOD = '1'; /* decimal delimiter is a period */
        private const char DECDEL_COMMA = '2'; /* decimal delimiter is a comma */
        private const char DECDEL_LOCAL = '3'; /* decimal delimiter is taken from regional settings */

        private const char DETECT_DATE = '1';

        private Boolean sqlStatementReplaced = false;
        internal Boolean gForceUnprepare = false;

        /// <summary>
        /// Thread, pooling and trace modes use letters besides '0' for their non-default choices.
        /// </summary>
        private const char ThreadModeShare = '0';
        private const char ThreadModeIsolate = 'I';
        private const char ConnectionPoolNone = '0';
        private const char ConnectionPoolDriver = 'D';
        private const char ConnectionPoolEnvironment = 'E';
        private const char OdbcTraceUser = '0';
        private const char OdbcTraceAlways = 'A';
        private const char OdbcTraceNever = 'N';

        private const char CursorCaseInsensitive = '0'; /* default */
        private const char CursorCaseSensitive = '1';

        private const char ParamArrayOn = '0';
        private const char ParamArrayOff = '1';

        private const char RowArrayOn = '0';
        private const char RowArrayOff = '1';

        private const char DecDelPeriod = '1';
        private const char DecDelComma = '2';
        private const char DecDelLocal = '3';

        private const char BehaviorMainframe = '1';
        private const char BehaviorANSI = '2';

        public string currentConName = "";

        /// <summary>
        /// Maps names to PID objects; distinct from currentPID and masterPID above.
        /// </summary>
        private Dictionary<string, PID> pids = new Dictionary<string, PID>();
        internal string pidPlanName;
        private string pidConToken = null;
        /// <summary>
        /// SQL Server is the default target until TargetDB is assigned.
        /// </summary>
        internal TARGETDB targetdb = TARGETDB.SQLSERVER;
        /// <summary>
        /// Set true at construction so later code can tell whether it is running for the first
        /// time.
        /// </summary>
        internal Boolean firstTime = true;
        private bool stopped = true;
        internal int LoginTimeout = -1;
        internal string ApplicationID = "";
        internal string WorkstationID = "";
        public string ES_ApplicationPlan = "";
        public string ES_PackagePath = "";
        public string ES_PackageSet = "";
        public string ES_RegionName = "";
        public REGION_TYPE ES_RegionType = REGION_TYPE.NotRunningUnderES;
        internal Boolean rtsIsRegistered = false;
        private bool checkCICSInstalled = true;
        /// <summary>
        /// Starts true; works with the sqlMapCodes table at the end of this class.
        /// </summary>
        private bool checkSqlMap = true;

        private string pendingCursorOptions = "";

        /// <summary>
        /// Backing fields for the public switch properties above, which store and return them
        /// without any checks.
        /// </summary>
        internal bool ansi92;
        internal bool nist;
        internal bool autocommit;
        internal int stmtcache;
        internal int pf_upd_cursor;
        internal int pf_ro_cursor;

        internal bool isEBCDIC = false;
        internal bool isSOLBENOR = true;

        internal DetectDateMode detectDate = DetectDateMode.On;
        internal char datedelim = '-';
        internal char timedelim = ':';
        internal char tstampsep = '.';

        internal bool nestedCLRDebug = false;
        internal bool noRsLocators = false;

        internal System.Data.IsolationLevel Isolation;

        internal bool threadIsolate = false;
        internal bool isScrollCursor = false;

        internal string QualValue;

        internal bool sqlclrtransSetting = false;
        internal bool spCommitOnReturnSetting = true;

        internal bool sqlclrDisplay = false;
        internal bool cursorCaseSensitive;
        internal bool checksingleton;
        internal bool nochecksingleton;
        internal bool checkdupcursor;
        internal bool checkCallParams;

        internal bool smartCursors = false;


        internal bool portableUnicode = false;
        internal bool describeVarchar = false;
        internal bool describeDTchar = false;

        /// <summary>
        /// Defaults to true. GetMapFile uses it to decide whether an oldSqlState column is built.
        /// </summary>
        internal bool procob = true;

        internal char tracelevel;

        internal bool ilObjectify = false;
        internal bool unsafe_null = false;
        internal char init_setting;
        internal bool spThrowException = false;
        internal bool dontCloseOnCommit = false;
        internal bool dontCloseOnRB = false;
        internal BEHAVIOR behavior = BEHAVIOR.ANSI;
        internal CONCURRENCY upd_concurrency = CONCURRENCY.LOCK;
        internal SCROLLTYPE upd_cursor = SCROLLTYPE.FORWARD;
        internal SCROLLTYPE ro_cursor = SCROLLTYPE.FORWARD;
        internal bool defcursor_ro = false;
        internal bool odbcv3 = false;

        internal bool allownull = false;
        internal bool inst_autocommit;

        internal bool useTxScope = false;

        internal long session_id;
        internal string session_GUID;

        internal AdoCursorMode optimizeAdoCursors = AdoCursorMode.ON;
        internal picxBindingMode picxBinding = picxBindingMode.NONE;

        internal bool noWhereCurrent = false;

        /// <summary>
        /// A plain object instance with no data, useful only as a unique reference such as a lock
        /// target.
        /// </summary>
        internal object prospectiveProcname = new object();

        /// <summary>
        /// Name of an environment variable; this class only declares it.
        /// </summary>
        public const string ENVVAR_NET_CORE_CONFIG_LOCATION = "NCCONFIGLOC";

        internal CODESET codeset;

        internal int OracleObjectId = -1;

        internal USEDBRM usedbrm = USEDBRM.BOUND;

        internal DIALECT dialect = DIALECT.NONE;

        internal IHCOParser db2Parser = null;
        /*******************************************
        * Execute statement: statements are collected
        * as one or more fragments until such a time
        * as there is sufficient info to request we
        * perform a prepare/execute (i.e. catch the 
        * results from a a declared cursor)
        */
        internal StringBuilder Sb = null;
        internal string SQLText;

        /// <summary>
        /// Appends one fragment of statement text. The builder is created on first use and kept
        /// until getSQLText consumes it, so fragments from several calls join with no separator.
        /// </summary>
        public void CreateSqlStmt(string Stmt)
        {
            if (Sb == null)
            {
                Sb = new StringBuilder();
            }
            Sb.Append(Stmt);
        }

        /// <summary>
        /// Turns the pending fragments into SQLText and discards the builder, so the next fragment
        /// starts a new statement. Later calls with no new fragments return the same cached text.
        /// For example, "SELECT " then "* FROM T" gives "SELECT * FROM T".
        /// </summary>
        internal string getSQLText()
        {
            if (Sb != null)
            {
                SQLText = Sb.ToString();
                Sb = null;
            }
            return SQLText;
        }

        /*
         * SQLDA access: each SQLVAR entry starts at offset 16 and is
         * 56 bytes long with 64-bit pointers, 44 bytes otherwise
         */
        public short getSQLD(Reference sqlda)
        {
            // Two-byte field at offset 14 of the SQLDA header, cast to short, so values above
            // 32767 come back negative.
            return (short)sqlda.Get2Comp5(14);
        }

        public void putSQLD(Reference sqlda, ushort val)
        {
            sqlda.Put2Comp5(14, val);
        }

        public short getSQLN(Reference sqlda)
        {
            // Two-byte field at offset 12 of the header.
            return (short)sqlda.Get2Comp5(12);
        }

        public short getSQLTYPE(Reference sqlda, short i)
        {
            // SQLTYPE is the first field of entry i. For i = 1 it sits at offset 72 with 64-bit
            // pointers and 60 otherwise.
            if (use64BitCOBOLPointers)
            {
                return (short)sqlda.Get2Comp5(16 + 56 * i);
            }
            return (short)sqlda.Get2Comp5(16 + 44 * i);
        }

        public void putSQLTYPE(Reference sqlda, short i, ushort val)
        {
            if (use64BitCOBOLPointers)
            {
                sqlda.Put2Comp5(16 + 56 * i, val);
            }
            else
            {
                sqlda.Put2Comp5(16 + 44 * i, val);
            }
        }

        public short getSQLLEN(Reference sqlda, short i)
        {
            if (use64BitCOBOLPointers)
            {
                // SQLLEN follows SQLTYPE two bytes later, so for i = 1 it is at 74 or 62.
                return (short)sqlda.Get2Comp5(16 + 56 * i + 2);
            }
            return (short)sqlda.Get2Comp5(16 + 44 * i + 2);
        }

        public void putSQLLEN(Reference sqlda, short i, ushort val)
        {
            if (use64BitCOBOLPointers)
            {
                sqlda.Put2Comp5(16 + 56 * i + 2, val);
            }
            else
            {
                sqlda.Put2Comp5(16 + 44 * i + 2, val);
            }
        }

        public Reference getSQLDATA(Reference sqlda, short i)
        {
            if (use64BitCOBOLPointers)
            {
                // With 64-bit pointers SQLDATA is the 8-byte value at entry offset 8, so for i = 1
                // it is read at 80. The address is resolved through currentInstance.
                return Reference.GetReference((long)sqlda.Get8Comp5(16 + 56 * i + 8), currentInstance);
            }
            // With 32-bit pointers it is the 4-byte value at entry offset 4, so for i = 1 it is
            // read at 64.
            return Reference.GetReference((long)sqlda.Get4Comp5(16 + 44 * i + 4), currentInstance);
        }

        // OpenESQL Commands

        /*
         *	Internal ESQLOC command indices
         */
        internal const int SQLA_CLOSE = 20;
        /// <summary>
        /// Command indices the runtime dispatches on. Gaps in the numbering are unused here, and
        /// every shown SQLA_ value is below 1000.
        /// </summary>
        internal const int SQLA_COMMIT = 21;
        internal const int SQLA_DESCRIBE = 22;
        internal const int SQLA_EXECIMMD = 23;
        internal const int SQLA_EXECUTE = 24;
        internal const int SQLA_FETCH = 25;
        internal const int SQLA_OPEN = 26;
        internal const int SQLA_PREPARE = 27;
        internal const int SQLA_ROLLBACK = 28;
        internal const int SQLA_CURRENT = 29;
        internal const int SQLA_CONNECT = 30;
        internal const int SQLA_BEGTRAN = 31;
        internal const int SQLA_SAVTRAN = 32;
        internal const int SQLA_OPEN_WITH_HOLD = 33;
        internal const int SQLA_SETOPT = 34;
        internal const int SQLA_SET_CONNECT = 35;
        internal const int SQLA_DISCONNECT = 36;
        internal const int SQLA_SET_FETCHBUF = 37;
        internal const int SQLA_SET_SCROLLOPT = 38;
        internal const int SQLA_SET_CURSOR_TYPE = 39;
        internal const int SQLA_SET_CONCURRENCY = 40;
        internal const int SQLA_GET_CONNECT = 41;
        internal const int SQLA_SET_DBLIBVER = 42;
        internal const int SQLA_SET_SQL95 = 43;
        internal const int SQLA_OPEN_INSENSITIVE = 44;
        internal const int SQLA_FETCH_PRIOR = 45;
        internal const int SQLA_FETCH_FIRST = 46;
        internal const int SQLA_FETCH_LAST = 47;
        internal const int SQLA_SET_COMPOPT = 48;
        internal const int SQLA_ISARRAY = 49;
        internal const int SQLA_GET_HDBC = 50;
        internal const int SQLA_GET_HENV = 51;
        internal const int SQLA_DECLARE_DATABASE = 52;
        internal const int SQLA_AT_DBNAME = 53;
        internal const int SQLA_EXECSP = 55;
        internal const int SQLA_SET_AUTOCOMMIT = 56;
        internal const int SQLA_DESCRIBE_PARAMS = 57;
        internal const int SQLA_SET_ISOLATION = 58;
        internal const int SQLA_PERSIST = 59;
        internal const int SQLA_EXECUTE_PREP = 60;
        internal const int SQLA_EXECUTE_DML = 62;
        internal const int SQLA_ALLOCATE = 63;
        internal const int SQLA_ASSOCIATE = 64;
        internal const int SQLA_NEXT_RESULT_SET = 65;
        internal const int SQLA_CLOSE_WITH_RETURN = 66;
        internal const int SQLA_BIND_CONNECT = 67;
        internal const int SQLA_UNBIND_CONNECT = 68;

        internal const int SQLA_FETCH_PRIOR_ROWSET = 73;
        internal const int SQLA_FETCH_FIRST_ROWSET = 74;
        internal const int SQLA_FETCH_LAST_ROWSET = 75;
        internal const int SQLA_FETCH_NEXT_ROWSET = 76;
        internal const int SQLA_FETCH_CURRENT_ROWSET = 77;
        internal const int SQLA_FETCH_CURRENT = 78;
        internal const int SQLA_FETCH_ROWSET_STARTING_AT = 79;
        /// <summary>
        /// This code stands apart from the fetch codes 73 to 79.
        /// </summary>
        internal const int SQLA_FETCH_ABSOLUTE_RELATIVE = 97;

        internal const int SQLA_TEMP_TABLE = 201;

        internal const int SQLA_CURSORID = 110;
        internal const int SQLA_HCOSSCURSORID = 111;
        internal const int SQLA_TYPE_FORUSEDONNEXT = 390;
        internal const int SQLA_TYPE_FORUSEDONNEXTLITERAL = 391;
        internal const int SQLA_TYPE_FETCHPOSITIONLITERAL = 392;

        internal const int SQLA_SET_CURRENTPACKAGESET = 447;
        internal const int SQLA_SET_CURRENTPACKAGEPATH = 448;
        internal const int SQLA_SET_HOSTVAR = 449;
        internal const int SQLA_SET_APPLICATIONPLAN = 450;
        internal const int SQLA_RESET_CONNECTION = 453;
        internal const int SQLA_SYNCPOINT = 454;
        internal const int SQLA_GET_DIAGNOSTICS = 465;
        internal const int SQLA_SET_CURRENTSQLID = 466;
        internal const int SQLA_SET_CURRENTSCHEMA = 467;
        internal const int SQLA_SAVEPOINT = 468;
        internal const int SQLA_SAVEPOINT_ROLLBACK = 469;
        internal const int SQLA_XA_TRIGGER = 470;
        internal const int SQLA_SYNCPOINT_ROLLBACK = 471;
        internal const int SQLA_RESET_CONNECTION_RECOVER = 472;
        internal const int SQLA_DROP_TABLE = 473;
        internal const int SQLA_INSERT_NON_ATOMIC = 474;
        internal const int SQLA_INSERT_ATOMIC = 475;
        internal const int SQLA_FORUSEDONNEXT_DB2 = 476;
        internal const int SQLA_SET_HOSTVAR_NON_HCOSS = 477;
        internal const int SQLA_PLSQL = 478;
        internal const int SQLA_ORACLE_ALLOCATE = 479;
        internal const int SQLA_ORACLE_FREE = 480;
        internal const int SQLA_ORACLE_FETCH = 481;
        internal const int SQLA_ORACLE_CLOSE = 482;
        internal const int SQLA_LOCAL_CALL = 483;
        internal const int SQLA_LOCAL_CALL_BEGIN = 484;
        internal const int SQLA_LOCAL_CALL_END = 485;
        internal const int SQLA_SAVEPOINTUNIQUE = 486;
        internal const int SQLA_RELEASESAVEPOINT = 487;
        internal const int SQLA_SETDIRECTIVE = 488;
        internal const int SQLA_DESCRIBE_CURSOR = 489;
        internal const int SQLA_END_TRANSACTION = 490;
        internal const int SQLA_ORACLE_RETURNING = 491;
        internal const int SQLA_TYPE_SET_HOSTVAR_SQLID = 493;
        /// <summary>
        /// ADO commands start at 1000, the same value as ADO_TYPE_GET_CONNECTION, so a code at or
        /// above this base is an ADO command rather than an SQLA one.
        /// </summary>
        internal const int ADO_COMMAND_BASE = 1000;
        internal const int ADO_TYPE_GET_CONNECTION = 1000;   // new 6.2 commands
        internal const int ADO_TYPE_GET_CURSOR = 1001;
        internal const int ADO_TYPE_GET_RUNTIME = 1002;
        internal const int ADO_TYPE_BIND_CONNECTION = 1003;
        internal const int ADO_TYPE_REBIND_CONNECTION = 1004;
        internal const int ADO_TYPE_UNBIND_CONNECTION = 1005;
        internal const int ADO_TYPE_DECLARE_DATATABLE = 1006;
        internal const int ADO_TYPE_INIT_DATASET = 1007;
        internal const int ADO_TYPE_USE_DATASET = 1008;
        internal const int ADO_TYPE_LOAD_DATASET = 1009;
        internal const int ADO_TYPE_SAVE_DATASET = 1010;
        internal const int ADO_TYPE_ACCEPT_DATASET = 1011;
        internal const int ADO_TYPE_REJECT_DATASET = 1012;
        internal const int ADO_TYPE_CLEAR = 1013;
        internal const int ADO_TYPE_GET_CHANGES = 1014;
        internal const int ADO_TYPE_BIND_DATASET = 1015;
        internal const int ADO_TYPE_UNBIND_DATASET = 1016;
        internal const int ADO_TYPE_DECLARE_CURSOR = 1017;
        internal const int ADO_TYPE_SELECT_INTO = 1018;
        internal const int ADO_TYPE_OPEN_CURSOR = 1019;
        internal const int ADO_TYPE_CLOSE_CURSOR = 1020;
        internal const int ADO_TYPE_FETCH = 1021;
        internal const int ADO_TYPE_INSERT = 1022;
        internal const int ADO_TYPE_UPDATE = 1023;
        internal const int ADO_TYPE_DELETE = 1024;
        internal const int ADO_TYPE_MERGE = 1025;
        internal const int ADO_TYPE_RENAME_TABLE = 1026;
        internal const int ADO_TYPE_DECLARE_FILL = 1027;
        internal const int ADO_TYPE_DECLARE_INSERT = 1028;
        internal const int ADO_TYPE_DECLARE_UPDATE = 1029;
        internal const int ADO_TYPE_DECLARE_DELETE = 1030;
        internal const int ADO_TYPE_DECLARE_REFRESH = 1031;
        internal const int ADO_TYPE_FILL = 1032;
        internal const int ADO_TYPE_UPDATE_DATASET = 1033;   // end new 6.2 commands
        internal const int ADO_TYPE_DECLARE_DATASET = 1034;
        internal const int ADO_TYPE_PREPARE_FILL = 1035;  // new for version 7
        internal const int ADO_TYPE_PREPARE_UPDATE = 1036;
        internal const int ADO_TYPE_BIND_DATATABLE = 1037;
        internal const int ADO_TYPE_GET_DATATABLE = 1038;
        internal const int ADO_TYPE_UNBIND_DATATABLE = 1039;
        internal const int ADO_TYPE_INIT_DATATABLE = 1040;
        internal const int ADO_TYPE_LOAD_DATATABLE = 1041;
        internal const int ADO_TYPE_SAVE_DATATABLE = 1042;
        internal const int ADO_TYPE_LOAD_DATATABLE_FROM_CURSOR = 1043;
       
        /// <summary>
        /// Untyped list; whatever is stored must be cast back by callers.
        /// </summary>
        internal ArrayList pendingResults = new ArrayList();
        /// <summary>
        /// First value of a counter for result set locator keys; associatedLocators below is keyed
        /// by int.
        /// </summary>
        internal int nextRslKey = 5000;
        internal Dictionary<int, ResultSetLocatorInfo> associatedLocators = new Dictionary<int, ResultSetLocatorInfo>();
        /// <summary>
        /// Pairs object controls with integer ids; lastObjectID above holds the last id handed out.
        /// </summary>
        private Dictionary<IObjectControl, int> ObjToInt = new Dictionary<IObjectControl, int>();
        /// <summary>
        /// Fixed table of 400 SQLDA slots, all null at construction.
        /// </summary>
        public SQLDA[] SQLDAs = new SQLDA[400];

        internal bool rowsetFetched;
        internal int prevBlocksize;
        internal int actualRowsetSize;
        internal int prevFetchType;

        /// <summary>
        /// Space and newline, the separators available to splitting code.
        /// </summary>
        private char[] delim = new char[] { ' ', '\n' };

        private ExecADOSupport offlineDataHandler = null;
        private bool atDBFlag = false;
        private Statement statementForData = null;
        private Statement closeOnStop = null;
        internal Statement rollbackOnStop = null;
        private int errorCount;
        internal DataRowCollection checkOnStop = null;
        internal DataRow[] tempRows = null;
        internal bool isRowsetCursor = false;

        /// <summary>
        /// Created empty in the constructor and keyed by connection name; currentConnection points
        /// at the active one.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Connection> connections;
        private StatementConcurrency instConcurrency;
        internal StatementScrolloption instScrolloption;

        /// <summary>
        /// Set in the constructor from SqlContext.IsAvailable and read there to skip the assembly
        /// probing.
        /// </summary>
        public bool runningInSqlClr;
        /// <summary>
        /// Count of holders of this context, set to 1 by the constructor.
        /// </summary>
        public int contextRefCount;

        public bool UsingES = false;
        public string ConvertDBCS;

        /// <summary>
        /// Holds the loaded remap rows once set; null means no remapping table is in use.
        /// </summary>
        public DataTable sqlMapCodes = null;
    }
}
