namespace WeldeTix
{
	public partial class WeldeTix
	{
        /// <summary>
        /// Bit masks over a 16-bit SQL type code. SQL_TYP_NULINC tests bit 0,
        /// SQL_TYP_BASE_TYPE_IND_MASK keeps bits 0–11, SQL_TYP_BASE_TYPE_MASK keeps bits 1–11, and
        /// the two COMP masks test bits 13 and 12. For example, 0x01C5 &amp; SQL_TYP_BASE_TYPE_MASK
        /// gives 0x01C4, and 0x01C5 &amp; SQL_TYP_NULINC gives 1, so one AND separates the base
        /// code from its low flag bit.
        /// </summary>
        internal const short SQL_TYP_NULINC       = (short)1;
        internal const short SQL_TYP_BASE_TYPE_IND_MASK = (short)0x0FFF;
        internal const short SQL_TYP_BASE_TYPE_MASK = (short)0x0FFE;
        internal const short SQL_TYP_COMP_MASK    = (short)0x2000;
        internal const short SQL_TYP_COMP_IND_MASK= (short)0x1000;

        internal int diagRowCount = 0;
        public bool ClrCallAborted = false;       //for CLR call abort processing

		//----------------------------------------------------------------*
		//  Azure Service Classes
		//----------------------------------------------------------------*
		private const string gAzureRuntime = "Microsoft.WindowsAzure.ServiceRuntime, Version=1.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";
		private const string AZURE_CONNECTIONS_PATH = "";

        /// <summary>
        /// GetTable reads dbConnection and dbTransaction from this field, so it must be set before
        /// GetTable runs.
        /// </summary>
        public Connection currentConnection = null;
        public Connection savedConnection = null;

        internal bool    abortStatement = false;
        /// <summary>
        /// Created early in the constructor with this instance passed in.
        /// </summary>
        internal Error   errorHandler;

        internal int     arrayCount;
        internal int     forCount;
        /// <summary>
        /// Stays null when the constructor gets a negative SessionId, because GetCurrentRunUnit is
        /// only called for ids of zero or more.
        /// </summary>
        internal QuabeVex.COBOL.Runtime.Common.RunUnit runUnit;

        // special vars for interaction with DMCOBNET when iterating 'per-routine'.
        internal int     xCallIterationCount;
        internal bool    checkAndClearDiagnostics;

        public string    currentProg  = "";
        /// <summary>
        /// Chooses the SQLDA layout for every SQLTYPE, SQLLEN, SQLDATA and SQLIND accessor below.
        /// False means 44-byte entries with 4-byte pointers, and true means 56-byte entries with
        /// 8-byte pointers. The field starts false and nothing here sets it.
        /// </summary>
        private bool     use64BitCOBOLPointers = false;
        /// <summary>
        /// This is the instance argument that getSQLDATA and getSQLIND pass to
        /// Reference.GetReference when turning a stored address into a Reference, so set it before
        /// using those accessors.
        /// </summary>
        internal QuabeVex.COBOL.Program.IObjectControl currentInstance;
        internal PID     currentPID;               //currentPID for per-thread ops
        private PID      masterPID;                //masterPID for process
        private int     lastObjectID;
        public int      currentObject = 0;         //program object ID
        public short    lastSection = 0;           //last ESQL section in program 
        public short    lastCall = 0;              //last call entry (and therefore sub routine) in program
        public int FetchCount = 0;                 //Count of HCOSS generated cursors (unique)
        internal int     StatementTimeout = 0;
        private bool doneForCorrection = false;

        //ES/COBOL runtime
        internal System.Reflection.MethodInfo esGetUserSqlConnectionRtn = null;
        /// <summary>
        /// When found, this MethodInfo is also passed as the single argument to RegisterRts on the
        /// CICSX instance.
        /// </summary>
        internal System.Reflection.MethodInfo esRegisterSqlRtsRtn = null;
        internal System.Reflection.MethodInfo esSyncpointUserSqlConnectionRtn = null;
        /// <summary>
        /// Write overload taking one string; the next field holds the one taking two strings. Both
        /// stay null if the public SEP assembly fails to load.
        /// </summary>
        internal System.Reflection.MethodInfo esJesDisplayWrite1Rtn = null;
        internal System.Reflection.MethodInfo esJesDisplayWrite2Rtn = null;
        //CICS
        internal System.Reflection.Assembly CICSXAssembly = null;
        internal object CICSXInstance = null;
        internal System.Type CICSXType = null;

        public object[] ES_Properties = null;

        private bool atDBFlag = false;
        private ExecADOSupport offlineDataHandler; 
        private Statement statementForData = null;

        private Statement closeOnStop = null;
        internal Statement rollbackOnStop = null;
        private int errorCount = 0;
        internal System.Data.DataRowCollection checkOnStop = null; 
        
        internal System.Data.DataRow[] tempRows = null;
        internal bool isRowsetCursor = false;
        internal bool rowsetFetched = false;
        internal int  prevBlocksize;
        internal int  actualRowsetSize;
        internal int  prevFetchType;
        internal bool isScrollCursor = false;

        /// <summary>
        /// Created in the constructor. Keys are strings, so lookups use the dictionary's default
        /// ordinal, case-sensitive comparison.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Connection> connections;
        private StatementConcurrency instConcurrency;
        /// <summary>
        /// The constructor sets this to SQL_CURSOR_DYNAMIC and instConcurrency to SQL_CONCUR_LOCK
        /// as instance defaults.
        /// </summary>
        internal StatementScrolloption instScrolloption;

        public bool   runningInSqlClr;
        public int    contextRefCount;   // number of unclosed context connections
       
        public bool   UsingES;
        public string ConvertDBCS;      // no|error|warning
        public System.Data.DataTable  sqlMapCodes; 

        //current connection since object has been instantiated
        public string currentConName = "";
        internal System.Collections.ArrayList pendingResults = new System.Collections.ArrayList();

        private System.Collections.Generic.Dictionary<string, PID> pids = new System.Collections.Generic.Dictionary<string, PID>();
        internal string pidPlanName;
        private string pidConToken;

        private bool sqlStatementReplaced = false;
        private string pendingCursorOptions;

        internal bool firstTime = true;
        private bool stopped = true;

        // added July 31, 2009 for LOGINTIMEOUT setting
        internal int LoginTimeout = -1;  //-1 means don't change Connection default login of 15 seconds
        internal string ApplicationID = "";  //for use as SQL SERVER APPLICATION NAME connection string keyword 
        internal string WorkstationID = "";  //for use as SQL SERVER WORKSTATION ID connection string keyword
        internal bool gForceUnprepare=false;

        public string ES_ApplicationPlan = "";
        public string ES_PackagePath = "";
        public string ES_PackageSet = "";
        public string ES_RegionName = "";
        /// <summary>
        /// The constructor leaves this at NotRunningUnderES even when useES is true.
        /// </summary>
        public REGION_TYPE ES_RegionType = REGION_TYPE.NotRunningUnderES;
        private bool checkCICSInstalled = true;
        private bool checkSqlMap = true;
        private char[] delim = new char[] { ' ', '\n' };
        internal int nextRslKey = 5000;
        internal System.Collections.Generic.Dictionary<int, ResultSetLocatorInfo> associatedLocators = new System.Collections.Generic.Dictionary<int, ResultSetLocatorInfo>();
        private System.Collections.Generic.Dictionary<QuabeVex.COBOL.Program.IObjectControl, int> ObjToInt = new System.Collections.Generic.Dictionary<QuabeVex.COBOL.Program.IObjectControl, int>();

        internal QuabeVex.COBOL.FileHandler.CODESET codeset;
        public const string ENVVAR_NET_CORE_CONFIG_LOCATION = "NCCONFIGLOC";
        internal int OracleObjectId;
        internal USEDBRM usedbrm;
        internal DIALECT dialect;
        internal QuabeVex.OpenESQL.IHCOParser db2Parser;
        /// <summary>
        /// CreateSqlStmt appends into Sb. getSQLText copies Sb into SQLText and drops Sb, so text
        /// built after that starts a new statement while SQLText keeps the last finished one.
        /// </summary>
        internal System.Text.StringBuilder Sb;
        internal string SQLText;

        // SQL action codes
        internal const int SQLA_CLOSE = 20;
        /// <summary>
        /// The codes are not contiguous. They run 20–68 with gaps at 54 and 61, then the rowset
        /// fetches at 73–79, then 97, 110, 111, 201, the 390s, and a gapped run from 447 to 493. A
        /// new code needs a number not already listed here.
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

        // ADO action codes
        internal const int ADO_COMMAND_BASE = 1000;
        /// <summary>
        /// GET_CONNECTION equals ADO_COMMAND_BASE, and the block runs without gaps up to 1043. So
        /// every ADO code is at least 1000 and lies above the highest SQLA code, 493.
        /// </summary>
        internal const int ADO_TYPE_GET_CONNECTION = 1000;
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
        internal const int ADO_TYPE_UPDATE_DATASET = 1033;
        internal const int ADO_TYPE_DECLARE_DATASET = 1034;
        internal const int ADO_TYPE_PREPARE_FILL = 1035;
        internal const int ADO_TYPE_PREPARE_UPDATE = 1036;
        internal const int ADO_TYPE_BIND_DATATABLE = 1037;
        internal const int ADO_TYPE_GET_DATATABLE = 1038;
        internal const int ADO_TYPE_UNBIND_DATATABLE = 1039;
        internal const int ADO_TYPE_INIT_DATATABLE = 1040;
        internal const int ADO_TYPE_LOAD_DATATABLE = 1041;
        internal const int ADO_TYPE_SAVE_DATATABLE = 1042;
        internal const int ADO_TYPE_LOAD_DATATABLE_FROM_CURSOR = 1043;

        // configuration access
        private System.Data.Common.DbProviderFactory factory;
        private System.Configuration.Configuration config;
        private System.Configuration.ConnectionStringSettingsCollection cs;
        private System.Data.Common.DbConnectionStringBuilder csb;
        private string cls;

        // setting values
        private const char CURRENT_VERSION_ID = 'C';
        internal const char ESQLVERSION_10 = '1';
        internal const char ESQLVERSION_20 = '2';
        internal const char ESQLVERSION_30 = '3';
        private const char ANSI92_NONE = '0';
        private const char ANSI92_ENTRY = '1';
        private const char FIPSFLAG_OFF = '0';
        private const char FIPSFLAG_ON = '1';
        private const char NIST_PASS = '1';
        private const char NIST_DONTCARE = '0';
        private const char USECURLIB_IFNEEDED = '0';
        private const char USECURLIB_NO = '1';
        private const char USECURLIB_YES = '2';
        private const char AUTOCOMMIT_ON = '1';
        private const char AUTOCOMMIT_OFF = '0';
        /// <summary>
        /// Here ON is '0' and OFF is '1', the reverse of the AUTOCOMMIT, CHECK and most other pairs
        /// above. ParamArray and RowArray below follow the same reversed order.
        /// </summary>
        private const char SETTINGS_ON = '0';
        private const char SETTINGS_OFF = '1';
        private const char ADDFORUPDATE_OFF = '0';
        private const char ADDFORUPDATE_ON = '1';
        private const char CHECK_OFF = '0';
        private const char CHECK_ON = '1';
        private const char ESQL_LANG_COBOL = '0';
        private const char ESQL_LANG_C = '1';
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
        private const char DECDEL_OFF = '0';
        private const char DECDEL_PERIOD = '1';
        private const char DECDEL_COMMA = '2';
        private const char DECDEL_LOCAL = '3';
        private const char DETECT_DATE = '1';
        /// <summary>
        /// Thread mode, connection pool and trace values mix '0' with the letters 'I', 'D', 'E',
        /// 'A' and 'N', so they have to be compared as characters, not parsed as digits.
        /// </summary>
        private const char ThreadModeShare = '0';
        private const char ThreadModeIsolate = 'I';
        private const char ConnectionPoolNone = '0';
        private const char ConnectionPoolDriver = 'D';
        private const char ConnectionPoolEnvironment = 'E';
        private const char OdbcTraceUser = '0';
        private const char OdbcTraceAlways = 'A';
        private const char OdbcTraceNever = 'N';
        private const char CursorCaseInsensitive = '0';
        private const char CursorCaseSensitive = '1';
        private const char ParamArrayOn = '0';
        private const char ParamArrayOff = '1';
        private const char RowArrayOn = '0';
        private const char RowArrayOff = '1';
        /// <summary>
        /// Same three characters as DECDEL_PERIOD, DECDEL_COMMA and DECDEL_LOCAL above; that set
        /// also has DECDEL_OFF as '0'.
        /// </summary>
        private const char DecDelPeriod = '1';
        private const char DecDelComma = '2';
        private const char DecDelLocal = '3';
        private const char BehaviorMainframe = '1';
        private const char BehaviorANSI = '2';



	#region ESQL_SETTINGS

        /**********************************/
        /**  SQLDA/SQLAP Settings        **/
        /**********************************/
        public SQLDA[]           SQLDAs = new SQLDA[400];

	    // 'value' definitions
		internal TARGETDB        targetdb;            //SQLDialect (server type)
        internal char            esqlversion;         //ESQL version number
        internal char            debugflag;           //Do debug stmt trace
        internal bool            ansi92;              //Flag to turn on ansi92 checking
        internal bool            nist ;               //Flag to set for nist testing
        internal bool            autocommit;          //if a commit should be issued after every statement [default true]
		internal int             stmtcache;           //th size of prepared stmt cache
        internal int             pf_upd_cursor;      //cursor type for openned cursor used for update
        internal int             pf_ro_cursor;       //cursor type for openned cursor used for readonly
        internal DetectDateMode  detectDate;         //Detect date characters in SQL statements
		// ODBC driver data
        internal System.Data.IsolationLevel Isolation; //Isolation Level
        internal bool            threadIsolate;       //set for clients using threads and not mapping a connection/thread
        internal bool            cursorCaseSensitive; //cursor's are case sensitive (update a cursor works on b if specified in name object (OPEN A), orignal behavior) 
        internal bool            checksingleton ;     //Do a singleton check
        internal bool            nochecksingleton ;   //Do not do a singleton check
        internal bool            checkdupcursor ;     //Do a Check for a dup cursor being opened without a CLOSE (rt stops)
        internal char            tracelevel;          //ODBC TraceOption value ('O' is non-verbose anything else is verbose trace)
        internal bool            ilObjectify;         //Indicated whether IL Objectify should be run
		internal BEHAVIOR        behavior;            //Nist&Verify behavior (main frame/ANSI) ** ANSI not used
	    internal CONCURRENCY     upd_concurrency;     //Default concurrency for an updatable cursor
        internal SCROLLTYPE      upd_cursor;          //Cursor type for updatable (synchronous   static)
        internal SCROLLTYPE      ro_cursor;           //Cursor type for read-only (asynchronous dynamic)
        internal bool            defcursor_ro;        //are cursors default readonly flag?
	    internal bool            odbcv3;              //flag for ODBC v3
	    internal bool            allownull;           //flag to allow sending a null to date/time/timestamp variables 
        internal bool            inst_autocommit;     //flag for the instance determing (client_settable) the AUTOCOMMIT behavior on SQLExec2s
        /// <summary>
        /// Set only from the constructor's SessionId and exposed read-only through Session_id. A
        /// negative value is kept as given, and that is the case where runUnit was not fetched.
        /// </summary>
        internal long            session_id;          //sessionID
        internal string          session_GUID;        //sessionGUID      
        internal bool            rtsIsRegistered;     //flags if RTS has been registered
        internal bool            isEBCDIC;            //flags if VSAM data is to be translated between EBCDIC and ACP
        internal bool            isSOLBENOR;               //flags if VSAM data is to be translated between SOLBENOR and ACP
        // formatting info for SOLBENOR files
        internal char            datedelim;
        internal char            timedelim;
        internal char            tstampsep;
        internal bool            nestedCLRDebug;
        internal bool            noRsLocators = false;     //flag indicates result set locators are unavailable
        internal string          QualValue = null;         //Qualification value per spec
        internal bool            sqlclrtransSetting;
        internal bool            spCommitOnReturnSetting;
        internal bool            sqlclrDisplay;
        internal bool            checkCallParams;
        internal bool            smartCursors;
        internal bool            portableUnicode;
        internal bool            describeVarchar;
        internal bool            describeDTchar;
        internal bool            procob = false;
        internal bool            unsafe_null = false;
        internal char            init_setting;
        internal bool            spThrowException;
        internal bool            dontCloseOnCommit;
        internal bool            dontCloseOnRB;
        internal AdoCursorMode   optimizeAdoCursors;
        internal picxBindingMode picxBinding;
        internal bool            noWhereCurrent;
        internal bool            useTxScope;
        internal object          prospectiveProcname; //used to take procname from an error system command


    #endregion ESQL_SETTINGS

		/// <summary>
		/// Exposes threadIsolate unchanged. The field has no initializer, so it reads false until
		/// set.
		/// </summary>
		public bool IsolateThreads
        {
            get { return threadIsolate; }
            set { threadIsolate = value; }
        }
		public bool IlObjectify
        {
            get { return ilObjectify; }
            set { ilObjectify = value; }
        }
		
		/// <summary>
		/// The setter keeps only the first character of the string, so "Off" stores 'O' and the
		/// rest is dropped. An empty string throws IndexOutOfRangeException and null throws
		/// NullReferenceException. The getter returns that one character as a string. TargetDB,
		/// ESQLVersion and DebugFlag below use the same first-character rule.
		/// </summary>
		public string TraceLevel
        {
            get { return tracelevel.ToString(); }
            set { tracelevel = value [0]; }
        }
		
		public string TargetDB
		{			
            get { return targetdb.ToString(); }
            // The first character is cast through its char code to TARGETDB, so "S" stores
            // (TARGETDB)83. The getter returns the enum's ToString: the member name when one has
            // that value, otherwise the number as digits.
            set { targetdb = (TARGETDB) value [0]; }
        }
		
		public string ESQLVersion
		{			
			get {return esqlversion.ToString();}
            // "3" stores '3', which equals ESQLVERSION_30. "30" would store '3' too, since only
            // value[0] is kept.
            set {esqlversion = value [0];}
        }

	
		public string DebugFlag
		{			
			get {return debugflag.ToString();}
            set {debugflag = value [0];}
        }
		
		public bool ANSI92
		{			
			get {return ansi92;}
            set {ansi92 = value;}
        }

		
		public bool NIST
		{			
			get {return nist;}
			set {nist = value;}
		}

		public bool AutoCommit
		{			
			get { return autocommit; }
			set { autocommit = value; }
        }

		public string StatementCache
		{			
			get {return stmtcache.ToString();}
            // Convert.ToInt32 parses the text, so "50" sets 50. Non-numeric text throws
            // FormatException and null gives 0. The getter formats the number back as text.
            set {stmtcache = System.Convert.ToInt32 (value);}
        }

		public bool CursorIsCaseSensitive
		{			
			get {return cursorCaseSensitive;}
            set {cursorCaseSensitive = value;}
		}

		public bool CheckSingleton
		{			
			get {return checksingleton;}
            set {checksingleton = value; }

        }
		public bool CheckDupCursor
		{			
			get {return checkdupcursor;}
            set {checkdupcursor = value;}
		}
		public bool ODBCV3
		{			
			get {return odbcv3;}
            set {odbcv3 = value;}
		}
        /// <summary>
        /// Read-only. Only the constructor assigns session_id and session_GUID.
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
        /// Read-only; the flag cannot be set through this property.
        /// </summary>
        public bool RtsIsRegistered
        {
            get { return rtsIsRegistered; }
        }

        /// <summary>
        /// Auto-properties with no initializer: AdoAnsiBinding starts false, and FormatDate and
        /// FormatTime start as '\0' until assigned.
        /// </summary>
        public bool AdoAnsiBinding  
        { get; 
          set; 
        }

        public char FormatDate
        {  get; 
           set;
        }
        public char FormatTime
        {
           get;
           set;
        }
     

        /// <summary>
        /// Strips one matching pair of enclosing single or double quotes, so "'abc'" gives "abc"
        /// and "''" gives "". Inner quotes are left alone, so "'a'b'" gives "a'b". An empty string
        /// throws IndexOutOfRangeException at s[0], and null throws NullReferenceException.
        /// </summary>
        public string UnquoteValue (string s)
        {
            //if quoted return unquoted string   
            //if 1st and last char are either ' or " and they are not the same, return string
            if ((s[0] == '\'' && s[s.Length-1] == '\'')
                 || (s[0] == '"'  && s[s.Length-1] == '"'))
            {
                 // a lone quote character returns a blank
                 if (s.Length >= 2)
                     return s.Substring(1, s.Length-2);
                 else 
                     return " "; 
            }
            else
                 return s;
        }


        //======================================================================
        //                          CONSTRUCTOR
        //======================================================================
        public WeldeTix(long SessionId, string SessionGUID, bool useES, string DBCS) 
        {	
            // Stores the ES and DBCS arguments and creates the connection dictionary and error
            // handler. It then fetches the run unit, records the session, and sets instance
            // defaults for scrolling, concurrency and the context count. Only when useES is true
            // does it go on to find the ES runtime entry points by reflection and load JesDisplay
            // and CICSX. Those two loads are wrapped in catches, so a missing assembly leaves the
            // related fields null instead of failing construction.
            UsingES = useES;
            ConvertDBCS = DBCS;
            connections = new System.Collections.Generic.Dictionary<string, Connection>();
			
            // instantiate error message class 
            errorHandler = new Error (this);
            currentProg = "";

            // Get the corresponding runUnit if running outside SQLCLR
            if (SessionId >= 0)
                runUnit = QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit();

            session_id = SessionId;
            session_GUID = SessionGUID;

            /******************************************/
            /**  Setup scroll option, concurrency and**/
            /**  autocommit                          **/
            /******************************************/
            instScrolloption = StatementScrolloption.SQL_CURSOR_DYNAMIC;
            instConcurrency = StatementConcurrency.SQL_CONCUR_LOCK;
            // Starts at 1, so one unclosed context connection is counted from the outset.
            contextRefCount = 1;
            runningInSqlClr = false;

            // if SQL Native CLR, disable CICS check
            if (runningInSqlClr)
            {
                checkCICSInstalled = false;
            }

            //Check if this is ES environment.
            if (checkCICSInstalled && UsingES)
            {
                // Cleared before the lookup, so the flag is false after construction whether or
                // not anything is found.
                checkCICSInstalled = false;
                System.Reflection.Assembly []loadedAssemblies;
                // GetAssemblies lists only assemblies already loaded into this AppDomain. The SEP
                // search below loads nothing, so it finds the routines only if that assembly was
                // loaded before this constructor runs.
                loadedAssemblies=System.AppDomain.CurrentDomain.GetAssemblies();

                if (esGetUserSqlConnectionRtn == null)
                {
                    // First search for depricated native ES runtime SEP assembly
                    foreach (System.Reflection.Assembly a in loadedAssemblies)
                    {
                        // ToUpper makes the prefix match case-insensitive. The break stops at the
                        // first assembly that contains the SEP type. An assembly that matches the
                        // prefix but lacks the type is passed over, and the search continues.
                        if (a.FullName.ToUpper().StartsWith("QUABEVEX.SEE.SEP"))
                        {
                            System.Type sepType = a.GetType("QuabeVex.SEE.SEP.SEP");
                            if (sepType != null)
                            {
                                // Static with both Public and NonPublic finds the method whatever
                                // its access. Each of the three lookups is separate, so any one
                                // may come back null while the others are set.
                                esGetUserSqlConnectionRtn = sepType.GetMethod("GetUserSqlConnection",
                                    System.Reflection.BindingFlags.Static |
                                    System.Reflection.BindingFlags.NonPublic |
                                    System.Reflection.BindingFlags.Public);
                                esRegisterSqlRtsRtn = sepType.GetMethod("RegisterSqlRts",
                                    System.Reflection.BindingFlags.Static |
                                    System.Reflection.BindingFlags.NonPublic |
                                    System.Reflection.BindingFlags.Public);
                                esSyncpointUserSqlConnectionRtn = sepType.GetMethod("SyncpointUserSqlConnection",
                                    System.Reflection.BindingFlags.Static |
                                    System.Reflection.BindingFlags.NonPublic |
                                    System.Reflection.BindingFlags.Public);
                                break;
                            }
                        }
                    }
                }

                // Dynamically load the SEE Classlibrary assembly, so linking from here not needed
                // Get the JesDisplay type that can be used to display results to the JES 
                try
                {
                    // Loaded by full display name. Any failure to load, including a missing file,
                    // falls into the empty catch and leaves both JES routines null.
                    System.Reflection.Assembly seePublic = System.Reflection.Assembly.Load("QuabeVex.SEE.SEP.Public, Version=4.0.0.0, Culture=neutral, PublicKeyToken=null");
                    System.Type JesType = seePublic.GetType("QuabeVex.SEE.SEP.Public.JesDisplay");
                    if (JesType != null)
                    {
                        // The parameter-type arrays pick the Write overload taking exactly one
                        // string, then the one taking two. GetMethod returns null if that overload
                        // is absent.
                        esJesDisplayWrite1Rtn = JesType.GetMethod("Write", new System.Type[1] { typeof(string) });
                        esJesDisplayWrite2Rtn = JesType.GetMethod("Write", new System.Type[2] { typeof(string), typeof(string) });
                    }
                }
                catch
                {
                }

                // Dynamically load CICSX  
                CICSXAssembly = null;
                try
                {
                    // Every class in the assembly whose full name ends with ".CICSX" is
                    // instantiated with this WeldeTix as its only constructor argument. The loop
                    // does not stop at the first match, so if several match, the last one leaves
                    // its type and instance in the fields.
                    CICSXAssembly = System.Reflection.Assembly.Load("QuabeVex.COBOL.Sql.CICSX, Version=4.0.0.0, Culture=neutral, PublicKeyToken=null");
                    foreach (System.Type a in CICSXAssembly.GetTypes())
                    {
                        if ((a.IsClass) && (a.FullName.EndsWith(".CICSX")))
                        {
                            CICSXType = a;
                            CICSXInstance = System.Activator.CreateInstance(CICSXType, new object[1] { this });
                            // RegisterRts is called only if the SEP scan found RegisterSqlRts, and
                            // that MethodInfo itself is the one argument. A failure inside the
                            // call is swallowed, and the CICSX instance is kept.
                            if (esRegisterSqlRtsRtn != null)
                            {
                                try
                                {
                                    object[] parms = new object[1] { esRegisterSqlRtsRtn };
                                    a.InvokeMember("RegisterRts",
                                             System.Reflection.BindingFlags.InvokeMethod,
                                             null,
                                             CICSXInstance,
                                             parms);
                                }
                                catch (System.Exception)
                                {

                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Reached if Load, GetTypes or CreateInstance throws, for instance when the
                    // CICSX constructor itself fails. The reset leaves no half-built state, so a
                    // non-null CICSXInstance comes with its matching CICSXType.
                    CICSXAssembly = null;
                    CICSXType = null;
                    CICSXInstance = null;
                }
            }
        }

        // Reads the SQLCODE remapping table through the current connection
        private System.Data.DataTable GetTable()
        {
            // Reads dbo.remapSQLCodes through the current connection and its transaction. The
            // batch only runs the SELECT when object_id finds the table, so a database without it
            // yields a table with no columns, which is turned into null. Any failure while
            // creating or running the command also gives null, so the caller cannot tell a missing
            // table from a failed query.
            System.Data.DataTable remapTable = null;
            try
            {
                // Only SqlException is caught around this cast. A null currentConnection, or a
                // dbConnection that is not a SqlConnection, raises an exception out of GetTable
                // instead of returning null.
                System.Data.IDbConnection idbConnection = (System.Data.SqlClient.SqlConnection)currentConnection.dbConnection;

                try
                {
                    using (System.Data.IDbCommand dbCommand = idbConnection.CreateCommand())
                    {
                        // When the connection has an open local transaction, SqlClient refuses to
                        // run a command whose Transaction does not match it, so the current
                        // transaction is attached before ExecuteReader.
                        dbCommand.Transaction = currentConnection.dbTransaction;
                        dbCommand.CommandText = "if object_id('dbo.remapSQLCodes')  is not null SELECT * from dbo.remapSQLCodes";
                        System.Data.IDataReader dbReader = dbCommand.ExecuteReader();

                        remapTable = new System.Data.DataTable();
                        remapTable.Load(dbReader);
                        // ensure the remap table has content
                        if (remapTable.Columns.Count == 0)
                            remapTable = null;
                    }
                }
                catch
                {
                    remapTable = null;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                return null;
            }
            return remapTable;
        }

		// Get machine level SQLCODE remapping
		private System.Data.DataTable GetMapFile(bool Oracle)
		{
			// Builds a remap table from a comma-separated text file instead of the database. Under
			// Azure, the file is mfhcocds.txt in the folder named by MF_AZURE_APPROOT, or in the
			// working directory when that variable is unset; the Oracle flag does not change this
			// path. Elsewhere the file lives under the common application data folder, with
			// mfpcocds.txt chosen for Oracle. A file that cannot be read, or that yields no rows,
			// gives null.
			string path;
			if (RunningInAzure())
			{
				var azureAppRoot = System.Environment.GetEnvironmentVariable("MF_AZURE_APPROOT");
				if (azureAppRoot != null)
					path = System.IO.Path.Combine(azureAppRoot, "mfhcocds.txt");
				else
					path = "mfhcocds.txt";
			}
			else
			{
				string directory = "\\QuabeVex\\Enterprise Developer\\mfhcocds.txt";
				if (Oracle)
					directory = "\\QuabeVex\\SQLCODES\\mfpcocds.txt";

				// The fixed subpath begins with a backslash, so plain concatenation joins it to
				// the folder without Path.Combine.
				path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + directory;
			}
            System.Data.DataTable remapTable = null;

            remapTable = new System.Data.DataTable();
            // Columns are added in the order the object arrays fill them: oldSqlCode, then
            // oldSqlState only when procob is set, then newSqlCode and newSqlState. Rows.Add
            // matches values by position, so this order and the array length below must agree.
            // newSqlState is the only column that may hold null.
            System.Data.DataColumn oldSqlCode = new System.Data.DataColumn("oldSqlCode");
            oldSqlCode.AllowDBNull = false;
            oldSqlCode.DataType = typeof(System.Int32);
	        oldSqlCode.Unique = false;
	        remapTable.Columns.Add(oldSqlCode);

            if (procob)
            {
                System.Data.DataColumn oldSqlState = new System.Data.DataColumn("oldSqlState");
                oldSqlState.AllowDBNull = false;
                oldSqlState.DataType = typeof(System.String);
                oldSqlState.Unique = false;
                remapTable.Columns.Add(oldSqlState);
            }

		    System.Data.DataColumn newSqlCode = new System.Data.DataColumn("newSqlCode");
		    newSqlCode.AllowDBNull = false;
		    newSqlCode.DataType = typeof (System.Int32);
		    newSqlCode.Unique = false;
			remapTable.Columns.Add(newSqlCode);

		    System.Data.DataColumn newSqlState = new System.Data.DataColumn("newSqlState");
		    newSqlState.Unique = false;
		    newSqlState.DataType = typeof (System.String);
			remapTable.Columns.Add(newSqlState);

            object[] objArr;
            // Four slots for the four-column procob layout and three otherwise, one per column.
            // The same array is refilled for every line.
            if (procob)
            { 
                objArr = new object[4];
            }
            else
            { 
                objArr = new object[3];
            }

            string[] lines = null; 
            try
            {
                 // Any read failure, such as a missing file or denied access, returns null at
                 // once, before any line is parsed.
                 lines = System.IO.File.ReadAllLines(path);
            }
			catch(System.Exception)
			{
				return null;
			}

			foreach (string line in lines)
			{
                string trimLine = line.Trim();
                // Blank lines, and lines starting with '*' after trimming, are treated as comments
                // and skipped.
                if ((trimLine.Length != 0) && (!trimLine.StartsWith("*")))
                {
                    //(src,tgt,sqlstate)
                    string[] pair = trimLine.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

                    // Oracle lines hold code, state, code, state; other lines hold code, code,
                    // state. So "-10, -20, XY000" becomes oldSqlCode -10, newSqlCode -20 and
                    // newSqlState "XY000". RemoveEmptyEntries drops empty fields, so "a,,b" gives
                    // two parts and later fields shift left. Convert.ToInt32 accepts surrounding
                    // spaces, and text fields are trimmed explicitly. A bad number or a line with
                    // too few fields throws, because only the file read above is guarded.
                    if (Oracle)
                    {
                        objArr[0] = System.Convert.ToInt32(pair[0]);
                        objArr[1] = pair[1].Trim();
                        objArr[2] = System.Convert.ToInt32(pair[2]);
                        objArr[3] = pair[3].Trim();
                    }
                    else
                    {
                        objArr[0] = System.Convert.ToInt32(pair[0]);
                        objArr[1] = System.Convert.ToInt32(pair[1]);
                        objArr[2] = pair[2].Trim();
                    }
                    remapTable.Rows.Add(objArr);
                }
            }

			// Make sure no empty table is reported as ok
			if (remapTable.Rows.Count == 0)
				remapTable = null;

			// Returning null for a file with only comments or blank lines means callers treat it
			// the same as a missing file.
			return remapTable;
		}

        // Building SQL statement
        public void CreateSqlStmt(string Stmt)
        {
            // Starts a new builder only when none is pending, so successive calls keep appending.
            // "SELECT * " then "FROM T" gives "SELECT * FROM T" at the next getSQLText.
            if (Sb == null)
            {
                Sb = new System.Text.StringBuilder();
            }
            Sb.Append(Stmt);
        }

        /// <summary>
        /// Turns the pending pieces into SQLText and discards the builder. A second call with no
        /// appends in between returns the same text again. A call before any append returns
        /// whatever SQLText already holds, which is null at first.
        /// </summary>
        internal string getSQLText()
        {
            if (Sb != null)
            {
                SQLText = Sb.ToString();
                Sb = null;
                return SQLText;
            }
            else
            {
                return SQLText;
            }
        }

        // Public wrappers SQLDA methods, to allow for it to be called from the COBOL program
        public short getSQLD (QuabeVex.COBOL.Program.Reference sqlda)
        {
            // SQLD is the two-byte COMP-5 value at offset 14, and SQLN the one at offset 12 of the
            // SQLDA header. The getters cast to short, so stored values above 32767 come back
            // negative, while putSQLD takes an unsigned value.
            return (short)sqlda.Get2Comp5(14);
        }

        public void putSQLD (QuabeVex.COBOL.Program.Reference sqlda, ushort val)
        {
            sqlda.Put2Comp5(14, val);
        }

        public short getSQLN (QuabeVex.COBOL.Program.Reference sqlda)
        {
            return (short)sqlda.Get2Comp5(12);
        }
		
		/// <summary>
		/// Entry i, counted from zero, starts at offset 16. Each entry is 44 bytes with 32-bit
		/// pointers or 56 bytes with 64-bit ones, so SQLTYPE of entry 2 sits at 16+2*44 = 104 or
		/// 16+2*56 = 128. i is used as given, with no comparison against SQLN.
		/// </summary>
		public short getSQLTYPE (QuabeVex.COBOL.Program.Reference sqlda, short i)
		{
			if (use64BitCOBOLPointers) {
				return (short)(sqlda.Get2Comp5(16+56*i));
			} else {
				return (short)(sqlda.Get2Comp5(16+44*i));
			}
		}
		
		/// <summary>
		/// Writes at the same offset getSQLTYPE reads, so the two stay in step for either pointer
		/// size.
		/// </summary>
		public void putSQLTYPE (QuabeVex.COBOL.Program.Reference sqlda, short i, ushort val)
		{
			if (use64BitCOBOLPointers) {
				sqlda.Put2Comp5(16+56*i, val);
			} else {
				sqlda.Put2Comp5(16+44*i, val);
			}
		}
		
		/// <summary>
		/// SQLLEN follows SQLTYPE two bytes later. For entry 2, that is offset 106 with 32-bit
		/// pointers or 130 with 64-bit ones.
		/// </summary>
		public short getSQLLEN (QuabeVex.COBOL.Program.Reference sqlda, short i)
		{
			if (use64BitCOBOLPointers) {
				return (short)sqlda.Get2Comp5(18+56*i);
			} else {
				return (short)sqlda.Get2Comp5(18+44*i);
			}
		}
		
		/// <summary>
		/// Mirrors getSQLLEN's offset. The value is stored as an unsigned two-byte COMP-5.
		/// </summary>
		public void putSQLLEN (QuabeVex.COBOL.Program.Reference sqlda, short i, ushort val)
		{
			if (use64BitCOBOLPointers) {
				sqlda.Put2Comp5(18+56*i, val);
			} else {
				sqlda.Put2Comp5(18+44*i, val);
			}
		}
		
		/// <summary>
		/// SQLDATA is a pointer: four bytes at 20+44*i in the 32-bit layout and eight bytes at
		/// 24+56*i in the 64-bit one, so for entry 1 it sits at 64 or 80. The address is turned
		/// into a Reference at offset 0 for currentInstance.
		/// </summary>
		public QuabeVex.COBOL.Program.Reference getSQLDATA (QuabeVex.COBOL.Program.Reference sqlda, short i)
		{
			if (use64BitCOBOLPointers) {
				return QuabeVex.COBOL.Program.Reference.GetReference((long)sqlda.Get8Comp5(24+56*i), 0, currentInstance);
			} else {
				return QuabeVex.COBOL.Program.Reference.GetReference((long)sqlda.Get4Comp5(20+44*i), 0, currentInstance);
			}
		}
		
		/// <summary>
		/// The indicator pointer sits right after SQLDATA. In the 32-bit layout, 16+44*i+8 is
		/// 24+44*i, four bytes past the data pointer; in the 64-bit layout, 16+56*i+16 is 32+56*i,
		/// eight bytes past it. When the slot holds the compared fill value, a default Reference is
		/// returned and no address is resolved, so callers must check for that default before use.
		/// </summary>
		public QuabeVex.COBOL.Program.Reference getSQLIND (QuabeVex.COBOL.Program.Reference sqlda, short i)
        {
			if (use64BitCOBOLPointers)  {
				long val = (long)sqlda.Get8Comp5(16+56*i+16);
				if (val == 0x2020202020202020) {
					return default(QuabeVex.COBOL.Program.Reference);
				} else {
					return QuabeVex.COBOL.Program.Reference.GetReference(val, 0, currentInstance);
				}
			}
			else {
				uint val = sqlda.Get4Comp5(16+44*i+8);
				if (val == 0x20202020) {
					return default(QuabeVex.COBOL.Program.Reference);
				} else {
					return QuabeVex.COBOL.Program.Reference.GetReference((long)val, 0, currentInstance);
				}			
			}
        }

    }
}
