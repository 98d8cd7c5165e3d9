/*
 * Runs embedded-SQL statements by turning numbered call types into work on ADO.NET connections and
 * statements, and moves host values through numbered SQLDA parameter blocks. Each statement is a
 * bracket of calls. sqlastrt picks or creates a runtime block (one per session, one per thread, or
 * one shared block held under a lock) and resets its state. Then sqlaaloc and sqlasetv* load
 * inputs, sqlacall or sqlxcall dispatch, sqlagetv* and sqlagetind read results, and presqlastop
 * followed by sqlastop finish. Once an error sets abortStatement, many later calls in the bracket
 * return at once, and process-wide settings live in static fields set through the static
 * properties.
 */
using System;
using System.IO;

using System.Threading;
using System.Text;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Diagnostics;

namespace QuabeVex.OpenESQL
{
	/// <summary>
	/// Run-Time System
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class IXLETEC
	{
		/// <summary>
		/// Call-type codes arrive as call_type in sqlacall and sqlxcall. sqlxcall stores the code
		/// in lastCall, and the value getters and sqlagetind compare lastCall with these codes to
		/// decide where result data comes from.
		/// </summary>
		private const int SQLA_CLOSE        = 20;	// CLOSE
		private const int SQLA_COMMIT       = 21;	// COMMIT
		private const int SQLA_DESCRIBE     = 22;	// DESCRIBE
		private const int SQLA_EXECIMMD     = 23;	// EXECUTE IMMEDIATE
		private const int SQLA_EXECUTE      = 24;  	// EXECUTE
		private const int SQLA_FETCH        = 25;	// FETCH
		private const int SQLA_OPEN         = 26;	// OPEN
		private const int SQLA_PREPARE      = 27;	// PREPARE
		private const int SQLA_ROLLBACK     = 28;	// ROLLBACK
		private const int SQLA_CURRENT      = 29;	// CURRENT CONNECTION
		private const int SQLA_CONNECT      = 30;	// CONNECT
		private const int SQLA_BEGTRAN      = 31;  	// BEGIN TRANSACTION
		private const int SQLA_SAVTRAN      = 32;	// SAVE TRANSACTION
		private const int SQLA_OPEN_WITH_HOLD = 33;	// OPEN WITH HOLD
		private const int SQLA_SETOPT       = 34;	// SET CONNECTION OPTION
		private const int SQLA_SET_CONNECT  = 35;	// SET CONNECTION
		private const int SQLA_DISCONNECT   = 36;	// DISCONNECT
		private const int SQLA_SET_FETCHBUF = 37;	// SET CURSOR FETCH BUFFERSIZE
		private const int SQLA_SET_SCROLLOPT= 38;	// SET CURSOR SCROLL OPTION
		private const int SQLA_SET_CURSOR_TYPE=39;	// SET CURSOR TYPE
		private const int SQLA_SET_CONCURRENCY=40;	// SET CURSOR CONCURRENCY
		private const int SQLA_GET_CONNECT  = 41;	// GET CURRENT CONNECTION
		private const int SQLA_SET_DBLIBVER = 42;	// SET DBLIBRARY VERSION
		private const int SQLA_SET_SQL95    = 43;	// SET ISO-SQL95
		private const int SQLA_OPEN_INSENSITIVE=44;	// OPEN INSENSITIVE
		private const int SQLA_FETCH_PRIOR  = 45;	// FETCH PRIOR sqlda
		private const int SQLA_FETCH_FIRST  = 46;	// FETCH FIRST sqlda
		private const int SQLA_FETCH_LAST   = 47;	// FETCH LAST
		private const int SQLA_SET_COMPOPT  = 48;	// SET COMPOSITE OPTION
		//ADO additions
		private const int SQLA_ISARRAY      = 49;
		private const int SQLA_GET_HDBC     = 50;
		private const int SQLA_GET_HENV     = 51;
		private const int SQLA_DECLARE_DATABASE = 52; // New to Open Server Sql.
		private const int SQLA_AT_DBNAME    = 53; // Can be used in exec sql at <database_name> statement.
		// EXEC SQL EXECSP statement is sent using a different call type.
		// on the return from a call to sqlad there should be no other call
		// through the ESQL library to the data source.
		private const int SQLA_EXECSP       = 55;
		private const int SQLA_SET_AUTOCOMMIT=56;
		private const int SQLA_DESCRIBE_PARAMS=57;
		private const int SQLA_SET_ISOLATION=58;
		private const int SQLA_PERSIST        = 59;	// PERSIST statement
		private const int SQLA_EXECUTE_PREP   = 60;	// EXEC SQL EXECUTE preparedvar [USING] host-var,...

		// Net Express 3.0 SP2 SCRT
		private const int SQLA_CURSORID=110;                      // EXEC SQL :cursor-id FOR sql-stmt END-EXEC TAGGED

		// Database Adaptor release 5.1 SP3
		private const int SQLA_TYPE_FORUSEDONNEXT = 390;		// Need special handling for FOR USED
		
		// ADO Database adaptor commands
		private const int ADO_COMMAND_BASE              = 1000;	// For opGet object
		/// <summary>
		/// sqlxcall sends codes of 1000 and above to adoxcall instead of its own switch. After the
		/// three GET codes, the value getters return connection, cursor or runtime objects instead
		/// of column data.
		/// </summary>
		private const int ADO_TYPE_GET_CONNECTION       = 1000;	// For List object
		private const int ADO_TYPE_GET_CURSOR           = 1001;	// For List object
		private const int ADO_TYPE_GET_RUNTIME          = 1002;	// For RunTime object
		private const int ADO_TYPE_BIND_CONNECTION      = 1003;	// BIND CONNECTION connNAME USING h-conn trans
		private const int ADO_TYPE_REBIND_CONNECTION    = 1004;	// REBIND CONNECTION WITH TRANS h-tran
		private const int ADO_TYPE_UNBIND_CONNECTION    = 1005;	// UNBIND CONNECTION connNAME 

		// DataSet/DataTable support 
		private const int ADO_TYPE_DECLARE_DATATABLE    = 1006;	// DECLARE tabname DATATABLE [trans] 
		/// <summary>
		/// adoxcall hands most of the codes from here to 1042 to ExecADOSupport.RunTimeProcessing.
		/// DECLARE_DATATABLE, USE_DATASET, RENAME_TABLE and DECLARE_DATASET are not among its
		/// cases, so they reach its default branch and get SQLCODE -20000.
		/// </summary>
		private const int ADO_TYPE_INIT_DATASET         = 1007;	// INITIALIZE dataset
		private const int ADO_TYPE_USE_DATASET          = 1008;	// USE dataset
		private const int ADO_TYPE_LOAD_DATASET         = 1009;	// LOAD  dataset FROM :filename
		private const int ADO_TYPE_SAVE_DATASET         = 1010;	// SAVE  dataset [ WITH [OLD] SCHEMA ] TO :filename
		private const int ADO_TYPE_ACCEPT_DATASET       = 1011;	// ACCEPT CHANGES dataset
		private const int ADO_TYPE_REJECT_DATASET       = 1012;	// REJECT CHANGES dataset
		private const int ADO_TYPE_CLEAR                = 1013;	// CLEAR dataset
		private const int ADO_TYPE_GET_CHANGES          = 1014;	// GET CHANGES FROM dataset [WITH errorList]
		private const int ADO_TYPE_BIND_DATASET         = 1015;	// BIND dataset
		private const int ADO_TYPE_UNBIND_DATASET       = 1016;	// UNBIND dataset

		// DataBase Repository 
		private const int ADO_TYPE_DECLARE_CURSOR 	= 1017;	// DECLARE csrname CURSOR repos
		private const int ADO_TYPE_SELECT_INTO  	= 1018;	// SELECT INTO  repos [WITH] repos [repos]
		private const int ADO_TYPE_OPEN_CURSOR  	= 1019;	// OPEN  csrname (if used first)
		private const int ADO_TYPE_CLOSE_CURSOR 	= 1020;	// CLOSE csrname (if used first)
		private const int ADO_TYPE_FETCH        	= 1021;	// FETCH csrname (of used first) INTO repos [repos]
		private const int ADO_TYPE_INSERT       	= 1022;	// INSERT INTO repos
		private const int ADO_TYPE_UPDATE       	= 1023;	// UPDATE repos
		private const int ADO_TYPE_DELETE       	= 1024;	// DELETE FROM  repos
		private const int ADO_TYPE_MERGE        	= 1025;	// MERGE INTO repos [WITH] repos [repos] 
		private const int ADO_TYPE_RENAME_TABLE 	= 1026;	// RENAME orig TO new
		private const int ADO_TYPE_DECLARE_FILL 	= 1027;	// DECLARE fillname DATA ADAPTER repos [CURSOR] csrname
		private const int ADO_TYPE_DECLARE_INSERT 	= 1028;	// DECLARE insname INSERT [CURSOR] csrname
		private const int ADO_TYPE_DECLARE_UPDATE 	= 1029;	// DECLARE updname UPDATE [CURSOR] csrname
		private const int ADO_TYPE_DECLARE_DELETE 	= 1030;	// DECLARE delname DELETE [CURSOR] csrname
		private const int ADO_TYPE_DECLARE_REFRESH 	= 1031; // DECLARE refname REFRESH [CURSOR] csrname
		private const int ADO_TYPE_FILL         	= 1032;	// FILL dataset tablename FROM fillname
		private const int ADO_TYPE_UPDATE_DATASET       = 1033;	// UPDATE dataset  [TABLE tablename] [WITH updname] 
		private const int ADO_TYPE_DECLARE_DATASET      = 1034;	// DECLARE dsname DATASET reposname [TABLE tabname] [AS datname] 
		private const int ADO_TYPE_PREPARE_FILL 	= 1035;	// PREPARE fillname
		private const int ADO_TYPE_PREPARE_UPDATE 	= 1036;	// PREPARE upname
		private const int ADO_TYPE_BIND_DATATABLE       = 1037;	// BIND datatable USING binding-var 
		private const int ADO_TYPE_GET_DATATABLE        = 1038;	// GET dataset INTO table-name
		private const int ADO_TYPE_UNBIND_DATATABLE     = 1039;	// UNBIND datatable
		private const int ADO_TYPE_INIT_DATATABLE       = 1040;	// INITIALIZE datatable
		private const int ADO_TYPE_LOAD_DATATABLE        = 1041;	// LOAD datatable FROM :filename
		private const int ADO_TYPE_SAVE_DATATABLE        = 1042;	// SAVE  datatable [ WITH [OLD] SCHEMA ] TO :filename

		/// <summary>
		/// Version characters are compared by character code. A test such as esqlversion &gt;=
		/// ESQLVERSION_30 is therefore true for '3' and also for 'C', whose code is above every
		/// digit.
		/// </summary>
		private const char CURRENT_VERSION_ID = 'C';	// current version
		private const char ESQLVERSION_10 = '1';	// version 1.0.0.  Call ESQL RTS directly as before
		private const char ESQLVERSION_20 = '2';	// version 2.0.  Change some behaviour towards ANSI - use ADO
		private const char ESQLVERSION_30 = '3';	// version 3.0.  Mimic ANSI behaviour as much as possible

		// ANSI92
		private const char ANSI92_NONE  = '0';
		private const char ANSI92_ENTRY = '1';

		// FIPS
		private const char FIPSFLAG_OFF     = '0';
		private const char FIPSFLAG_ON      = '1';

		// NIST
		private const char NIST_PASS        = '1';
		private const char NIST_DONTCARE    = '0';

		// USECURSORLIB
		private const char USECURLIB_IFNEEDED='0';
		private const char USECURLIB_NO     ='1';
		private const char USECURLIB_YES    ='2';

		// AUTOCOMMIT iff controlled in data source, i.e. AUTOCOMMIT=CURRENT
		private const char AUTOCOMMIT_ON    = '1';
		private const char AUTOCOMMIT_OFF   = '0';

		// SETTINGS
		private const char SETTINGS_ON      = '0';
		private const char SETTINGS_OFF     = '1';

		// ADDFORUPDATE flag (only used for SQLSERVER)
		private const char ADDFORUPDATE_OFF='0';    // default is NO
		private const char ADDFORUPDATE_ON ='1';    // default is YES

		// CHECK
		private const char CHECK_OFF='0';
		private const char CHECK_ON ='1';

		// ESQL_LANG flag -- New to OpenServer release 4.2 
		private const char ESQL_LANG_COBOL='0';
		private const char ESQL_LANG_C='1';

		private const char CHECKSINGLETON_OFF='0';
		private const char CHECKSINGLETON_ON ='1';  // default is yes

		// allow nulls to be returned in character fields
		private const char ALLOWNULLCHAR_OFF='0';
		private const char ALLOWNULLCHAR_ON ='1';  // default is off
		
		// CHECK_DUPLICATE_CURSOR
		private const char CHECKDUPCURSOR_OFF='0';    // default is OFF
		private const char CHECKDUPCURSOR_ON ='1';    // Report -823 on duplicate open cursor

		// CHECK_DUPLICATE_CURSOR
		private const char AUTOFETCH_OFF='0';    // default is OFF ... only have initial values
		private const char AUTOFETCH_ON ='1';    // Turn on fetch for insensitive cursors

		// ODBCV3 flag (only used for SQLSERVER)
		private const char ODBCV3_OFF='0';    // default is NO
		private const char ODBCV3_ON ='1';    // default is YES

		// DECDEL flag
		private const char DECDEL_OFF='0';    // default is OFF
		private const char DECDEL_PERIOD ='1';    
		private const char DECDEL_COMMA ='2';    
		private const char DECDEL_LOCAL ='3';    

		private const char DETECT_DATE = '1';

		private const char ThreadModeShare     = '0';
		private const char ThreadModeIsolate   = 'I';
		private const char ConnectionPoolNone  = '0';
		private const char ConnectionPoolDriver= 'D';
		private const char ConnectionPoolEnvironment = 'E';
		private const char OdbcTraceUser	   = '0';
		private const char OdbcTraceAlways     = 'A';
		private const char OdbcTraceNever      = 'N';

		private const char CursorCaseInsensitive = '0';
		private const char CursorCaseSensitive   = '1';

		private const char ParamArrayOn  = '0';
		private const char ParamArrayOff = '1';

		private const char RowArrayOn  = '0';
		private const char RowArrayOff = '1';

		private const char DecDelPeriod = '1';
		private const char DecDelComma  = '2';
		private const char DecDelLocal  = '3';

		private const char BehaviorMainframe = '1';
		private const char BehaviorANSI = '2';

		/// <summary>
		/// Parameter blocks are indexed by the sqldaId that generated code passes, so ids must fall
		/// in 0..399. A slot stays null until sqlaaloc fills it, and the getters and setArraySize
		/// assume the slot was allocated.
		/// </summary>
		public SQLDA[] SQLDAs = new SQLDA[400];	// List of SQLDAs in use by a statement

		/// <summary>
		/// Statements run against this connection. CONNECT, BIND CONNECTION, SET CONNECTION and AT
		/// set it; disconnect, unbind, and COMMIT or ROLLBACK with RELEASE clear it.
		/// </summary>
		public Connection currentConnection; 		// For current connection
		/// <summary>
		/// Holds the connection that was current before an AT clause switched it. sqlastop_common
		/// puts it back at the end of the statement and then clears this field.
		/// </summary>
		public Connection savedConnection;   		// For saving current connection

		/// <summary>
		/// Holds SQLCODE, SQLSTATE, SQLERRD and SQLWARN for the current statement. sqlastrt resets
		/// it, and rts_initialise replaces it with a new object.
		/// </summary>
		internal Error		errorHandler;	    	// For error handling descriptor
		
		/// <summary>
		/// Set when a step fails in a way that makes the rest of the statement pointless, and
		/// cleared by sqlastrt. While it is set, many entry points return at once with a zero,
		/// empty or null result.
		/// </summary>
		private bool		abortStatement;		// Need to flag rest of call
		/// <summary>
		/// Cursor concurrency and scroll option of this block, used by every OPEN. rts_initialise
		/// copies them from the static defaults; SET CONCURRENCY and SET SCROLLOPTION change them.
		/// </summary>
		private StatementConcurrency instConcurrency;
		private StatementScrolloption instScrolloption;
		/// <summary>
		/// Passed as the timeout to each CreateStatement call made here; this class never changes
		/// it from -1.
		/// </summary>
		internal int		StatementTimeout = -1;
	
		/// <summary>
		/// Section and call type of the statement sqlxcall dispatched most recently. lastCall
		/// decides how the getters and sqlagetind find their data.
		/// </summary>
		public short		lastSection;
		public short		lastCall;
		/// <summary>
		/// The trimmed calling program name and the statement id, together with a section number,
		/// form the key used to find or create cached statements on a connection.
		/// </summary>
		private String		currentProg;
		private int		currentObject;
		/// <summary>
		/// Statement whose cursor sqlastop_common checks for an extra row and then closes, as for a
		/// single-row select.
		/// </summary>
		private Statement   closeOnStop;
		/// <summary>
		/// sqlastop_common compares the count of these rows with SQLERRD(3) to detect a single-row
		/// result that had more rows than were taken, then clears the field.
		/// </summary>
		internal System.Data.DataRowCollection checkOnStop;
		internal System.Data.DataRow[] tempRows;
		/// <summary>
		/// Row position for array reads and the FOR count; sqlastrt sets both to -1. EXECUTE with
		/// output raises arrayCount to 0 after its first fetch. Getters reading SRC_DATAROWS use
		/// arrayCount as the row index.
		/// </summary>
		internal int		arrayCount;
		internal int		forCount;
		/// <summary>
		/// Makes the FOR USED count entry be removed from sqld only once per statement; sqlastrt
		/// clears it.
		/// </summary>
		private bool		doneForCorrection;
		/// <summary>
		/// adoxcall creates this on first use, and it is then reused for the life of the runtime
		/// block.
		/// </summary>
		private	ExecADOSupport	offlineDataHandler;
		/// <summary>
		/// An AT call sets this flag. The next sqlxcall then strips the AT prefix from its text and
		/// switches connection.
		/// </summary>
		private bool		atDBFlag;
		/// <summary>
		/// The getters read result columns from this statement. FETCH, EXECUTE with output, EXECSP,
		/// GET CURSOR and an OPEN with output parameters set it; sqlastrt clears it.
		/// </summary>
		private Statement	statementForData;	

		/// <summary>
		/// Last statement id handed out by sqlaseti; the first id given is 1.
		/// </summary>
		private int		lastObjectID;

		/// <summary>
		/// A single value for the whole process, used by trace calls that take no session argument.
		/// With several objectified sessions it holds the id from the most recent sqlastrt.
		/// </summary>
		public static long	Session_id;
		private static string  debugfile;
		private static string  debugfilename;
		private static string  debugfiledir;
		/// <summary>
		/// Each trace call opens, writes, flushes and closes this writer, so it is not left open
		/// between calls.
		/// </summary>
		public static	StreamWriter sw;
		public static	int 	FetchCount=0;
		/// <summary>
		/// True once sqlaendinit has run. sqlastartinit tests it both before and after taking
		/// classMonitor.
		/// </summary>
		private static	bool	initialised = false;
		private		string	dynamicSQLText;
		/// <summary>
		/// String literals are interned, so every lock taken on these names shares one object
		/// across the process.
		/// </summary>
		private static String	classMonitor="Dummy";
		private static String	TraceMonitor="DummyTrace";
		/// <summary>
		/// Block used when neither session objectification nor thread isolation is on. All callers
		/// then share it, one statement at a time, under the monitor taken in sqlastrt.
		/// </summary>
		public static IXLETEC defaultRTS = new IXLETEC();
		private static TARGETDB	targetdb;
		private static	char	esqlversion;
		public static char	debugflag;
		private static	bool	ansi92;		// ANSI92 flag
		private static  bool	nist;		// NIST flag
		private static StatementConcurrency defaultConcurrency = StatementConcurrency.SQL_CONCUR_READ_ONLY;
		private static StatementScrolloption defaultScrolloption = StatementScrolloption.SQL_CURSOR_SCROLL;
		/// <summary>
		/// Default autocommit for blocks initialised later and for connections created or bound
		/// here.
		/// </summary>
		private static bool	autocommit	= false;	// AUTOCOMMIT flag
		private bool		inst_autocommit;	// Instance override for autocommit
		private static int	stmtcache;			// Cache number of "SQL" statements for Interactive SQL
		public static  int	pf_upd_cursor;
		private static bool	detectDate;
		/// <summary>
		/// Starts true. sqlxcall sets it false once a call finds no connection or no cached
		/// statement for its key, and nothing in this class sets it back. While it or NIST mode
		/// holds, CLOSE, failed EXECUTEs and singleton ends drop the statement after use.
		/// </summary>
		public static  bool	firstTime = true;
		private static bool	threadIsolate;
		private static bool	cursorCaseSensitive;
		private static bool	checksingleton;
		private static bool	checkdupcursor;
		/// <summary>
		/// Thread-local slot that holds each thread's own runtime block when IsolateThreads is on.
		/// </summary>
		private static LocalDataStoreSlot ThreadSlots = Thread.AllocateDataSlot();
		/// <summary>
		/// Maps session id to runtime block when IlObjectify is on; adds and removals take a lock
		/// on the table.
		/// </summary>
		private static Hashtable		 RtsHash = new Hashtable();
		/// <summary>
		/// Records which program, process and session combinations already have their settings
		/// banner written by traceInit.
		/// </summary>
		private static Hashtable TraceHash = new Hashtable();
		private static Hashtable TraceDirHash = new Hashtable();
		private static Hashtable TraceEndHash = new Hashtable();
		/// <summary>
		/// Trace level character. ' ' and '0' turn tracing off; otherwise a message is written when
		/// its minimum level is not above this value. For example '3' writes messages sent at '1',
		/// '2' or '3' and skips '4'.
		/// </summary>
		private static char   tracelevel;
		private static bool   ilObjectify;
		private static bool   mainframebehavior;
		private static bool   use_pessimistic;
		private static bool   defcursor_ro;
		private static SCROLLTYPE ro_cursor;
		private static SCROLLTYPE upd_cursor;
		public static bool odbcv3;
		/// <summary>
		/// Open connections of this block, keyed by name. The unnamed connection uses the empty
		/// string as its key.
		/// </summary>
		private Hashtable connections;
		private System.Configuration.Configuration    config;
		private ConnectionStringSettingsCollection    cs;
		private DbConnectionStringBuilder             csb;
		/// <summary>
		/// Provider factory and provider name chosen while a CONNECT is parsed. CreateConnection
		/// refuses to connect while factory is still null.
		/// </summary>
		private DbProviderFactory                     factory;
		private string				cls;
		/// <summary>
		/// Only the space character is trimmed, so tabs or other white space at the end are kept.
		/// </summary>
		private static char[] spaceArray = new char[]{' '};

		/// <summary>
		/// Trim trailing spaces from a string unless string consists of all spaces, which gets
		/// converted to one space
		/// </summary>
		/// <param name="s"></param>
		public static string TrimTrailingSpaces(String s)
		{
			// Example: "AB  " becomes "AB". replaceParams relies on this so that a blank value
			// becomes ' ' and never the empty literal ''.
			s = s.TrimEnd(spaceArray);
			if (s.Length == 0)
				s = " ";
			return s;
		}

		/// <summary>
		/// Has no body. sqlastartinit calls it while holding classMonitor.
		/// </summary>
		private static void initialise()
		{
		}

		/// <summary>
		/// Writes the name of the method that called this one. StackTrace(1) skips this method's
		/// own frame, so frame 0 is the caller. The line is written at level '2' whatever mintrace
		/// is.
		/// </summary>
		public static void adotracesub(char mintrace, long sessid) 
		{
			if (tracelevel != ' ' && tracelevel != '0') 
			{
				if (tracelevel >= mintrace) 
				{
					StackTrace st = new StackTrace(1, true);
					StackFrame sf = st.GetFrame(0);
					adotrace('2',"\t\t\t{0}", sf.GetMethod().ToString(), sessid);
				}
			
			}
		}

		/// <summary>
		/// Writes the error status to the trace: SQLCODE and SQLSTATE always, SQLERRD entries only
		/// when non-zero, SQLWARN flags only when not blank, and the message only for a non-zero
		/// SQLCODE. The lock keeps one status block's lines together.
		/// </summary>
		public static void adotrace_sqlcode(IXLETEC rts, long sessid) {
			Monitor.Enter("adotrace_sqlcode");
			try {
				adotrace('2', "\t\tSQLCODE    = " + rts.errorHandler.SQLCode, sessid);
				adotrace('2', "\t\tSQLSTATE   = " + rts.errorHandler.SQLState, sessid);
				// Six SQLERRD entries and eight SQLWARN entries are read, so the error handler
				// must provide at least that many.
				for (int ii = 0; ii < 6; ii++) {
					if (rts.errorHandler.sqlErrD[ii] != 0) {
						adotrace('2',"\t\tSQLERRD[" + ii + "] = " + rts.errorHandler.sqlErrD[ii], sessid);
					}
				}
				for (int ii = 0; ii < 8; ii++) {
					if (rts.errorHandler.sqlWarn[ii] != ' ') {
						adotrace('2',"\t\tSQLWARN[" + ii + "] = " + rts.errorHandler.sqlWarn[ii], sessid);
					}
				}
				if (rts.errorHandler.SQLCode != 0) {
					adotrace('2', "\t\tSQLERRMC   = " + rts.errorHandler.SQLMessage, sessid);
				}
			} finally {
				Monitor.Exit("adotrace_sqlcode");
			}
			return;
		}

		// Open the ADOTrace*.log file and write a message to it
		public static void adotrace(char mintrace, String printstr, long sessid) 
		{
			// Each message is appended to ADOTrace.<process id>.<session id>.log in the current
			// directory. If that append throws, the same name is tried under the TEMP directory.
			// The file is opened and closed for every message, so each line is on disk when the
			// call returns.
			if (tracelevel != ' ' && tracelevel != '0') 
			{
				if (tracelevel >= mintrace) 
				{
					try 
					{
						// The lock is on an interned literal, so every caller of this overload in
						// the process waits its turn, and the open-write-close steps of two
						// messages never overlap.
						Monitor.Enter("adotrace1");
						Process process = Process.GetCurrentProcess();
						debugfilename = "ADOTrace." + process.Id + "." + sessid + ".log";
						debugfile = debugfilename;
						try {
							sw = File.AppendText(debugfile);
							sw.WriteLine(printstr);
							sw.Flush();
							sw.Close();
						} catch ( System.Exception ) {
							// Fallback for when the current directory cannot be written. debugfile
							// keeps the full path, but the next call starts again from the bare
							// name.
							debugfiledir = Environment.GetEnvironmentVariable("TEMP");
							debugfile = debugfiledir + "\\" + debugfilename;
							sw = File.AppendText(debugfile);
							sw.WriteLine(printstr);
							sw.Flush();
							sw.Close();
						}
					}
					finally 
					{
						Monitor.Exit("adotrace1");
					}
				}
			}
			return;
		}

		// Open the ADOTrace*.log file and write a message to it
		public static void adotrace(char mintrace, String printstr, String fmtstr, long sessid) 
		{
			// Same as the other overload, except that printstr is a format string whose {0} is
			// filled with fmtstr; adotracesub uses it to print the caller's method name.
			if (tracelevel != ' ' && tracelevel != '0') 
			{
				if (tracelevel >= mintrace) 
				{
					try 
					{
						Monitor.Enter("adotrace2");
						Process process = Process.GetCurrentProcess();
						debugfilename = "ADOTrace." + process.Id + "." + sessid + ".log";
						debugfile = debugfilename;
						try {
							sw = File.AppendText(debugfile);
							sw.WriteLine(printstr, fmtstr);
							sw.Flush();
							sw.Close();
						} catch (System.Exception) {
							debugfiledir = Environment.GetEnvironmentVariable("TEMP");
							debugfile = debugfiledir + "\\" + debugfilename;
							sw = File.AppendText(debugfile);
							sw.WriteLine(printstr, fmtstr);
							sw.Flush();
							sw.Close();
						}
					}
					finally 
					{
						Monitor.Exit("adotrace2");
					}
				}
			}
			return;
		}

		/// <summary>
		/// Gives a block fresh state from the static settings: autocommit, concurrency and scroll
		/// defaults, an empty connection table, and a new error handler built with the NIST flag
		/// and target database. Calling it again replaces the connection table, so it belongs
		/// before the block handles statements.
		/// </summary>
		public void	rts_initialise() {
			inst_autocommit= autocommit;
			instConcurrency = defaultConcurrency;
			instScrolloption = defaultScrolloption;
			connections	= new Hashtable();

			Cursor ccs = new Cursor();
			errorHandler	= new Error(nist, targetdb);
		}

		/// <summary>
		/// Writes a settings banner once for each combination of program name, process id and
		/// session id; later sqlastrt calls for the same key add nothing. Flag settings appear only
		/// when on. Statement cache, target database, thread mode and PF_UPD_CURSOR always appear.
		/// </summary>
		public void traceInit(String prog, long sessid)
		{
			if (tracelevel != ' ' && tracelevel != '0') 
			{
				Monitor.Enter("traceinit");
				Process process = Process.GetCurrentProcess();
				
				String ss = prog + "." + process.Id + "." + sessid ;
				if (!TraceHash.ContainsKey(ss))
				{
					TraceHash.Add(ss, this);
					adotrace('1', "================================================================================",sessid);
					adotrace('1', "\t*START",sessid);
					if (ilObjectify)
						adotrace('1', "\t--SESSION_ID=" + sessid,sessid);
					if (ANSI92		)		
						adotrace('1', "\t--ANSI92ENTRY",sessid);
					if (autocommit  )		
						adotrace('1', "\t--AUTOCOMMIT",sessid);
					if (checkdupcursor)		
						adotrace('1', "\t--CHECKDUPCURSOR",sessid);
					if (checksingleton)		
						adotrace('1', "\t--CHECKSINGLETON",sessid);
					if (cursorCaseSensitive)
						adotrace('1', "\t--CURSORCASESENSITIVE",sessid);
					if (detectDate)		
						adotrace('1', "\t--DETECTDATE",sessid);
					switch (esqlversion) {
						case ESQLVERSION_10:
							adotrace('1', "\t--ESQLVERSION=1.0.0",sessid);
							break;
						case ESQLVERSION_20:
							adotrace('1', "\t--ESQLVERSION=2.0",sessid);
							break;
						case ESQLVERSION_30:
							adotrace('1', "\t--ESQLVERSION=3.0",sessid);
							break;
					}
					if (odbcv3		)
						adotrace('1', "\t--ODBCV3",sessid);
					adotrace('1', "\t--STMTCACHE=" + stmtcache,sessid);
					adotrace('1', "\t--TARGETDB=" + TargetDB,sessid);
					if (threadIsolate)
						adotrace('1', "\t--THREAD=ISOLATE",sessid);
					else
						adotrace('1', "\t--THREAD=SHARE",sessid);
					if (tracelevel > '\0') 
						adotrace('1', "\t--TRACELEVEL=" + tracelevel,sessid);
					if (MainframeBehavior)
						adotrace('1', "\t--BEHAVIOR=MAINFRAME",sessid);
					adotrace('1', "\t--PF_UPD_CURSOR=" + pf_upd_cursor,sessid);
				}
				Monitor.Exit("traceinit");
			}
		}

		//--------------------------------------------
		//  sqlastartinit
		//--------------------------------------------
		public static int sqlastartinit()
		{
			// First half of a two-call start-up. It returns 0 when start-up is already done.
			// Otherwise it takes classMonitor and returns 1 while still holding it, so static
			// properties can be set before another thread starts up. A caller that gets 1 must
			// call sqlaendinit, which releases the lock. The second test after Enter covers a
			// thread that waited while another finished start-up.
			if (initialised)
			{
				return 0;
			}
			else
			{
				Monitor.Enter(classMonitor);
				if (initialised)
				{
					Monitor.Exit(classMonitor);
					return 0;
				}

				initialise();		// Initialises the class member variables
				return 1;
			}
		}
		//------------------------------------
		//  sqlaendinit
		//------------------------------------
		public static void sqlaendinit()
		{
			// Initialise the default RTS data
			defaultRTS.rts_initialise();

			// Releases classMonitor only on the path where start-up was not yet done, matching the
			// lock still held after sqlastartinit returned 1. The default block was re-initialised
			// just above, so it picks up any settings made in between.
			if (!initialised)
			{
				initialised = true;
			   	Monitor.Exit(classMonitor);
			}
			initialised = true;
		}

		//------------------------------------
		//  sqlaremoverts
		//------------------------------------
		public static void sqlaremoverts(long session_id)
		{
			// Drops a session's runtime block from RtsHash; without objectification there is no
			// per-session block to drop. A failure is recorded on the default block's error
			// handler, not the session's.
			if (ilObjectify)
			{
				try 
				{
					lock (RtsHash)
					{
						RtsHash.Remove(session_id);
					}
				}
				catch (System.Exception) 
				{
					defaultRTS.errorHandler.setSQLError(-1,"99100","IDS_SQL_MSG_FATAL");
				}
			}
		}

		//------------------------------------
		//  sqlrt
		//------------------------------------
		public static IXLETEC sqlastrt(String callingProg, long session_id)
		{
			// Starts one embedded statement and returns the block it must use. With IlObjectify
			// the block is found or created per session id in RtsHash. With IsolateThreads it
			// lives in the calling thread's data slot. Otherwise every caller gets defaultRTS and
			// enters its monitor, which stays held until sqlastop, so statements on the shared
			// block run one at a time.
			IXLETEC rts;
			// Session_id is set to 1 unless sessions are objectified. In that case it takes the
			// caller's id, and later trace calls without a session argument use that id.
			Session_id = 1;
			if (ilObjectify)
			{
				Session_id = session_id;
				lock (RtsHash)
				{
					if (RtsHash.ContainsKey(session_id))
					{
						rts = null;
						rts = (IXLETEC)RtsHash[session_id];
					}
					else
					{
						rts = new IXLETEC();
						RtsHash.Add(session_id, rts);
						rts.rts_initialise();
					}
				}
				
			}
			else
			{
				if (threadIsolate)
				{
					rts = (IXLETEC)Thread.GetData(ThreadSlots);
					if (rts == null)
					{
						rts  = new IXLETEC();
						Thread.SetData(ThreadSlots, rts);	// Sets a value in the current thread's slot
						rts.rts_initialise();
					}
				}
				else 
				{
					Monitor.Enter(defaultRTS);	// Start of critical section as this is not per thread
					rts = defaultRTS;
				}
			}
			// The name is trimmed so that names with extra spaces still give the same cache key
			// and trace key.
			rts.currentProg = callingProg.Trim() ;

			// The banner and the entry trace are written under TraceMonitor so that two statements
			// starting together do not mix their banner lines.
			if (tracelevel >= '1') 
			{
				Monitor.Enter(TraceMonitor);
				rts.traceInit(rts.currentProg, session_id);
				adotrace('4', "\t\tsqlastrt", session_id);
				Monitor.Exit(TraceMonitor);

			}
			// Resetting these on every start keeps one statement's error, abort, AT or FOR state
			// from reaching the next statement on the same block. An arrayCount of -1 is what lets
			// EXECUTE run its statement before fetching.
			rts.currentObject = 0; 
			rts.abortStatement = false;
			rts.errorHandler.Reset();
			rts.arrayCount = -1;
			rts.forCount = -1;
			rts.doneForCorrection = false;
			rts.atDBFlag          = false;
			rts.statementForData  = null;
			return rts;
		}

		//------------------------------------
		//  sqlagetrts		Get runtime block for sqlaprep() and sqlarfmt() calls from
		//			the ESQL Preprocessor
		//------------------------------------
		public static IXLETEC sqlagetrts(long session_id)
		{
			// Finds the block the same three ways as sqlastrt but creates nothing and takes no
			// lock. It returns null when sqlastrt has not yet run for this session or thread.
			if (ilObjectify)
			{	
				return (IXLETEC)RtsHash[session_id];
			}
			else
			{
				if (threadIsolate)
				{
					return (IXLETEC)Thread.GetData(ThreadSlots);
				}
				else 
					return defaultRTS;
			}
		}


		//--------------------------------------------
		//  sqlastop_common
		//--------------------------------------------
		private static void sqlastop_common( IXLETEC rts, long session_id)
		{
			// End-of-statement checks. For a single-row statement it tests whether more rows
			// existed than SQLERRD(3) says were taken and reports that according to the mode
			// flags. It then turns SQLCODE 100 into 0 when rows were taken and puts back any
			// connection an AT clause replaced. A null block, as from an unknown session, is
			// ignored.
			if (rts != null)
			{
				int check;
				if (rts.closeOnStop != null)
				{
					// GotAnotherRow looks past the rows already counted, and another row means the
					// select was not a true single-row select. CheckSingleton reports -811, ANSI92
					// reports -1 with SQLWARN4, and ESQL version 2.0 alone sets SQLCODE 1. With
					// any of these, or with none of them, SQLWARN0 is set.
					if (rts.closeOnStop.GotAnotherRow(rts.errorHandler, rts.errorHandler.SQLErrD3))
					{
						if (ANSI92 || CheckSingleton || esqlversion == ESQLVERSION_20) {
							if  (CheckSingleton) {
								rts.errorHandler.setSQLError(-811, "21000", "IDS_SQL_MSG_S21000");
							}
							else if (ANSI92) {
								rts.errorHandler.setSQLError(-1, "21000", "IDS_SQL_MSG_S21000");
								rts.ErrorHandler.SQLWarn4 = "W";
							}
							else {
								rts.ErrorHandler.SQLCode = 1;
							}
						}
						rts.ErrorHandler.SQLWarn0 = "W";
					}
					rts.closeOnStop.Close(rts.errorHandler, session_id);
					// The statement is dropped from the connection's cache only while firstTime or
					// NIST mode holds. Otherwise it stays cached for the next run of the same
					// section.
					if (firstTime || nist)		// remove a statement created for this use only (single use find)
						rts.currentConnection.RemoveStatement(rts.currentProg, rts.currentObject, rts.lastSection, rts.errorHandler, session_id);
					rts.closeOnStop = null;
				}
				if (rts.checkOnStop != null)
				{	
					// Example: with 3 rows in the collection and SQLERRD(3) at 1, 1 < 3 holds, so
					// the same extra-row report as above is made.
					check  = rts.checkOnStop.Count;
					if (rts.errorHandler.SQLErrD3 < check) {
						if (ANSI92 || CheckSingleton || esqlversion == ESQLVERSION_20) {
							if  (CheckSingleton) {
								rts.errorHandler.setSQLError(-811, "21000", "IDS_SQL_MSG_S21000");
							}
							else if (ANSI92) {
								rts.errorHandler.setSQLError(-1, "21000", "IDS_SQL_MSG_S21000");
								rts.ErrorHandler.SQLWarn4 = "W";
							}
							else {
								rts.ErrorHandler.SQLCode = 1;
							}
						}
						rts.ErrorHandler.SQLWarn0 = "W";
					}
					rts.checkOnStop = null;
				}
				// The same extra-row test for a plain row array: 2 rows with SQLERRD(3) at 1 is
				// reported, 1 row is not.
				if (rts.tempRows != null) {
					int tempcheck  = rts.tempRows.Length;
					if (rts.errorHandler.SQLErrD3 < tempcheck) {
						if (ANSI92 || CheckSingleton || esqlversion == ESQLVERSION_20) {
							if  (CheckSingleton) {
								rts.errorHandler.setSQLError(-811, "21000", "IDS_SQL_MSG_S21000");
							}
							else if (ANSI92) {
								rts.errorHandler.setSQLError(-1, "21000", "IDS_SQL_MSG_S21000");
								rts.ErrorHandler.SQLWarn4 = "W";
							}
							else {
								rts.ErrorHandler.SQLCode = 1;
							}
						}
						rts.ErrorHandler.SQLWarn0 = "W";
					}
					rts.tempRows = null;
				}
				// A statement that took at least one row before reaching end of data ends with
				// SQLCODE 0 instead of 100. For example SQLCODE 100 with SQLERRD(3) of 2 becomes
				// 0.
				if (rts.SQLCode == 100 && rts.SQLErrD3 > 0)
					rts.errorHandler.SQLCode = 0;
				// Undoes the switch made by doAt, so an AT clause affects only its own statement.
				if (rts.savedConnection != null)
				{
					rts.currentConnection = rts.savedConnection;
					rts.savedConnection   = null;
				}

			}
		}

		//-----------------------------------------
		//  resetSQLCode
		//-----------------------------------------
		public void resetSQLCode()
		{
			errorHandler.Reset();
		}
		
		//------------------------------------
		//  presqlastop  
		//------------------------------------
		//	finishes a server session. 
		//------------------------------------
		public static void presqlastop(long session_id)
		{
			// First of the two end calls. It finds the block the same way as sqlastrt, runs the
			// end-of-statement checks and, at trace level '4', writes the final status. It takes
			// no lock, so in shared mode it runs while the caller still holds the monitor entered
			// by sqlastrt.
			adotrace('4', "\t\tsqlastop_common", session_id);
			if (ilObjectify)
			{
				IXLETEC values = (IXLETEC)RtsHash[session_id];
				sqlastop_common(values, session_id);
				if (tracelevel >= '4')
					adotrace_sqlcode(values, session_id);

			}
			else
			{
				if (threadIsolate)
				{		// Gets a value from the current thread's slot.
					IXLETEC threadvalues = (IXLETEC)Thread.GetData(ThreadSlots);
					sqlastop_common(threadvalues, session_id);
					if (tracelevel >= '4')
						adotrace_sqlcode(threadvalues, session_id);
				}
				else
				{
					sqlastop_common(defaultRTS, session_id);
					if (tracelevel >= '4')
						adotrace_sqlcode(defaultRTS, session_id);
				}
			}
		}
		//------------------------------------
		//  sqlastop  called only for shared threads
		//------------------------------------
		//	finishes a server session. 
		//------------------------------------
		public static void sqlastop(long session_id)
		{
			// Second end call. In shared mode it leaves the monitor entered by sqlastrt, so it
			// must run on the thread that called sqlastrt and exactly once for each sqlastrt;
			// Monitor.Exit throws on a thread that does not hold the lock. In the other modes
			// there is no lock to leave.
			if (threadIsolate || ilObjectify) return;
			Monitor.Exit(defaultRTS); // Exit of critical section as this is not per thread
		}

		
#region SQLDA
		//------------------------------------
		//  sqlaaloc
		//------------------------------------
		//	allocate memory for a sqlda.
		//------------------------------------
		public void sqlaaloc(short sqldaId, short sqld, short stmt_id, long session_id)
		{
			// Prepares block sqldaId for sqld host variables. A new block gets exactly sqld
			// entries. An existing block keeps its entries, has their column names cleared, and
			// grows when sqld is larger but never shrinks. Example: sqln 5 with a request for 3
			// keeps five entries and sets sqld to 3; a request for 8 adds three entries and sets
			// sqln to 8.
			adotrace('4', "\t\tsqlaaloc", session_id);
			if(abortStatement)
				return;
			
			if (SQLDAs[sqldaId] == null)
			{
				SQLDAs[sqldaId] = new SQLDA();
				SQLDAs[sqldaId].sqln = sqld;
				SQLDAs[sqldaId].SQLParams = new ArrayList(sqld);
				for (int ii = 0; ii < sqld; ii++)
					SQLDAs[sqldaId].SQLParams.Add(new SQLParam());
			}
			else
			{
				ArrayList ParmList = SQLDAs[sqldaId].SQLParams;
				for (int ii = 0; ii < SQLDAs[sqldaId].sqln; ii++) {
					SQLParam param = (SQLParam)ParmList[ii];
					param.sqlcolname = null;
				}
				while (SQLDAs[sqldaId].sqln < sqld) {
					SQLDAs[sqldaId].SQLParams.Add(new SQLParam());
					SQLDAs[sqldaId].sqln++;
				}
			
			}
			SQLDAs[sqldaId].sqld   = sqld;
			SQLDAs[sqldaId].dataSource = SQLDA.DATASOURCE.SRC_STATEMENT;
			SQLDAs[sqldaId].arraySize = 0;
		}

		//-------------------------------------------
		//  isDescribe
		//-------------------------------------------
		public short isDescribe() {
			// Returns 1 right after a PREPARE or DESCRIBE call and 0 otherwise. It reads lastCall,
			// so any later call changes the answer.
			if (lastCall == SQLA_PREPARE || lastCall == SQLA_DESCRIBE) {
				return 1;
			}
			return 0;
		}

		//-------------------------------------------
		//  sqlagetsqld
		//-------------------------------------------
		public short sqlagetsqld(short sqldaId)
		{
			// Returns the count of variables in use, or 0 for an unallocated block or an aborted
			// statement.
			adotrace('4', "\t\t\tsqlagetsqld", Session_id);
			if (abortStatement)
				return 0;
			if (SQLDAs[sqldaId] != null)
				return (short)SQLDAs[sqldaId].sqld;
			else
				return 0;
		}

		//-------------------------------------------
		//  adoagetvtype
		//-------------------------------------------
		public short adoagetvtype(short sqldaId, short sqlvar_index)
		{
			adotrace('4', "\t\t\tadoagetvtype", Session_id);
			if (abortStatement)
				return 0;

			// Assumes the block exists and sqlvar_index is below its entry count; this method
			// tests neither.
			SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
			
			return param.COBOLType;
		}

		//-------------------------------------------
		//  adoagetvlength
		//-------------------------------------------
		public short adoagetvlength(short sqldaId, short sqlvar_index)
		{
			adotrace('4', "\t\t\tadoagetvlength", Session_id);
			if (abortStatement)
				return 0;

			SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
			// Lengths of 32000 and above are reported as 32000 so the value fits in the short
			// return.
			if (param.sqllen < 32000)
				return (short)param.sqllen;
			else
				return 32000;
		}

		//-------------------------------------------
		//  adoagetvnamel
		//-------------------------------------------
		public short adoagetvnamel(short sqldaId, short sqlvar_index)
		{
			adotrace('4', "\t\t\tadoagetvname", Session_id);
			if (abortStatement)
				return 0;

			SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
			// A column with no name reports length 0, and that includes every entry just cleared
			// by sqlaaloc.
			if (param.sqlcolname == null)
				return 0;
			return (short)param.sqlcolname.Length;
		}

		//-------------------------------------------
		//  adoagetvnamec
		//-------------------------------------------
		public string adoagetvnamec(short sqldaId, short sqlvar_index)
		{
			adotrace('4', "\t\t\tadoagetvnamec", Session_id);
			if (abortStatement)
				return "";

			SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
			// May return null when no name was set, unlike the empty string returned on abort.
			return param.sqlcolname;
		}
		//-------------------------------------------
		//  sqladloc      Deallocate SQLDA
		//-------------------------------------------
		public void sqladloc(short sqldaId)
		{
			adotrace('4', "\t\tsqladloc", Session_id);
			if(abortStatement)
				return;
			// Frees only the slot; using this id again needs another sqlaaloc.
			this.SQLDAs[sqldaId] = null;
		}
		//-----------------------------------------
		//  sqlaseti
		//-----------------------------------------
		//	Set statement id.
		//	(Controlled by Cobol Preprocessor)
		//-----------------------------------------
		public void sqlaseti(ref int thisParam)
		{
			adotrace('4', "\t\tsqlaseti", Session_id);
			// A statement id of 0 means none has been assigned yet. The next id is taken from
			// lastObjectID and written back through the ref parameter, so the generated code keeps
			// it for later runs. Example: lastObjectID 4 with thisParam 0 sets both to 5.
			if (thisParam == 0)
			{
				thisParam = lastObjectID = lastObjectID + 1;
			}
			// The id becomes part of the key used to find cached statements on the connection.
			currentObject = thisParam;
		}

		public void setArraySize(int sqldaId, int size) 
		{
			// Does no allocation test, so sqlaaloc must already have run for this id.
			SQLDAs[sqldaId].arraySize = size;
		}

		//-----------------------------------------
		//  correctVarIndex
		//-----------------------------------------
		public short correctVarIndex(short sqlvar_index)
		{
			// Maps a generated variable index to the index the current statement uses. FETCH,
			// unlisted call types and an OPEN without a data statement keep the index unchanged.
			// An OPEN with a data statement is treated like EXECUTE: the statement does the
			// mapping, and a missing connection or statement aborts with -1.
			if (abortStatement)
				return -1;
			switch (lastCall)
			{
				case SQLA_OPEN:
					if (statementForData == null)
						return sqlvar_index;
					goto case SQLA_EXECIMMD;
				case SQLA_FETCH:
					return sqlvar_index;
				case SQLA_EXECIMMD:
				case SQLA_EXECUTE:
				case SQLA_EXECSP:
					if (currentConnection == null)
					{
						abortStatement = true;
						errorHandler.setSQLError(-19702,"IM001","IDS_SQL_MSG_E702a");
						return -1;
					}
					Statement statement = statementForData;

					if (statement == null)
					{
						abortStatement = true;
						errorHandler.setSQLError(-19514,"24000","IDS_SQL_MSG_E514");
						return -1;
					}
					return statement.CorrectVarIndex(sqlvar_index);
			}
			return sqlvar_index;
		}
		//-------------------------------------------
		//  sqlagetind
		//-------------------------------------------
		public short sqlagetind(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Returns the indicator for one variable. For a nullable variable (odd sqltype) the
			// result is -1 for NULL, 0 when the value fits, or the full length when it is longer
			// than sqllen. For a non-nullable variable the result is 1 when the value was NULL and
			// could not be signalled, and 0 otherwise.
			short indicatorsize = 0;

			adotrace('4', "\t\t\tsqlagetind", session_id);
			if(abortStatement)
				return 0;
			// GET CONNECTION, GET CURSOR and GET RUNTIME return objects, not columns, so they have
			// no indicator.
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
					return 0;
			}

			SQLDA.DATASOURCE ds = SQLDAs[sqldaId].dataSource;
			switch (ds)
			{
				// For values stored in the block, NULL gives -1. A nullable non-NULL value gives
				// its stored length, capped at 32767, with -1 read as 0. A non-nullable value
				// gives 0.
				case SQLDA.DATASOURCE.SRC_SQLDA:
				{
					if (((SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index]).sqlnull)
					{
						indicatorsize = -1;
					}
					else if ((sqltype & 1) != 0)
					{
						int len= ((SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index]).sqllen;
						if (len > (int)Int16.MaxValue)
						{
							len=Int16.MaxValue;
						}
						else if (len == -1)
							len = 0;
						indicatorsize = (short)len;
					}
					else {
						indicatorsize = 0;
					}
					break;
				}
				case SQLDA.DATASOURCE.SRC_STATEMENT:
				{
					if (currentConnection == null) {
						abortStatement = true;
						errorHandler.setSQLError(-19702,"IM001","IDS_SQL_MSG_E702a");
						return 0;
					}
					else if (lastCall == SQLA_CONNECT) {
						// For CONNECT the value is the connection string. The indicator is 0 when
						// sqllen holds all of it and the string length otherwise, and non-nullable
						// variables always get 0. Example: a 40-character string into sqllen 30
						// gives 40.
						if (sqllen >= currentConnection.DbConnection.ConnectionString.Length) {
							indicatorsize = 0;
						} 
						else {
							indicatorsize = (short)currentConnection.DbConnection.ConnectionString.Length;
						}
						if ((sqltype & 1) == 0) {
							return 0;
						} 
						else {
							return indicatorsize;
						}
					}

					Statement statement = statementForData;
					if (statement == null) {
						abortStatement = true;
						errorHandler.setSQLError(-19514,"24000","IDS_SQL_MSG_E514");
						return 0;
					}
					// The statement supplies the indicator for its current row.
					indicatorsize = statement.GetIndicator(sqlvar_index);
					break;
				}
				case SQLDA.DATASOURCE.SRC_DATAROWS:
					break;
			}
			
			// NULL going into a variable with no indicator is an error whose SQLCODE depends on
			// mode: -19425 for ANSI92, -1 for version 2.0, and +1 otherwise. SQLSTATE is 22002,
			// and SQLWARN2 and SQLWARN0 are set.
			if (indicatorsize == -1)
			{
				if ((sqltype & 1) == 0)
				{
					int errorcode;
					if (ANSI92)
						errorcode = -19425;
					else if (esqlversion == ESQLVERSION_20)
						errorcode = -1;
					else
						errorcode = 1;

					errorHandler.setSQLError(errorcode, "22002", "IDS_SQL_MSG_E425");
					errorHandler.SQLWarn2 = "W";
					errorHandler.SQLWarn0 = "W";
				}
			}
			else if (indicatorsize > 0 && sqllen >= indicatorsize)
			{
				// A positive length that fits the host variable is not truncation, so the
				// indicator becomes 0. Example: length 8 into sqllen 10 gives 0, while length 25
				// gives 25.
				indicatorsize = 0;
			}
			if ((sqltype & 1) != 0)
			{							//return ind size
				return indicatorsize;
			}
			if (indicatorsize < 0)		//null not possible
			{						//didn't have space so truncate
				return 1;
			}
			return 0;					//got space return 0
		}

		//------------------------------------
		private Statement getStatementForData()
		{
			// Common gate for getters that read from a statement. It needs no abort, a current
			// connection, a data statement, and that statement holding data, and each failure sets
			// abortStatement. When there is no data, E514 is set only if SQLERRD(3) shows no rows
			// taken, so an end-of-data status after some rows keeps its own code.
			if(abortStatement)
				return null;
			if (currentConnection == null)
			{
				abortStatement = true;
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return null;
			}
			Statement cursor = statementForData;
			if (cursor == null)
			{
				abortStatement = true;
				errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
				return null;
			}

			if (!cursor.HasData())
			{
				abortStatement = true;
				if (SQLErrD3 <= 0) {
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
				}
				return null;
			}
			else
			{
				return cursor;
			}
		}

		//-------------------------------------------
		//  sqlagetvstring
		//-------------------------------------------
		public string sqlagetvstring(short sqldaId, short sqlvar_index, short sqltype, int sqllen, long session_id) 
		{
			// Returns a column as text sized for a host variable of sqllen characters. The value
			// comes from the parameter block, from a data row chosen by arrayCount, or from the
			// data statement, according to the block's source. It is then cut to sqllen with a
			// truncation warning and, for character types, padded with spaces to exactly sqllen.
			adotrace('4', "\t\t\tsqlagetvstring", session_id);
			// CONNECT returns the connection string itself. The GET object calls cannot be read as
			// strings and abort with -19423.
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return null;
					
				case SQLA_CONNECT:							//  Connection string
					if(abortStatement)
						return null;
					if (currentConnection == null) {
						abortStatement = true;
						errorHandler.setSQLError(-19702, "IM001","IDS_SQL_MSG_E702a");
						return null;
					}
					return currentConnection.DbConnection.ConnectionString;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			string returnstring = null;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object paramValue = param.sqldata;
					if (paramValue is string) {
						returnstring = (string)paramValue;
					}
					else {
						returnstring = paramValue.ToString();
					}
					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					// arrayCount selects the row, so it must already point at a valid row of
					// dataRows.
					DataRow row = sqlda.dataRows[arrayCount];
					object rowValue = row[sqlvar_index];
					if (rowValue is string) {
						returnstring = (string)rowValue;
					}
					else {
						returnstring = rowValue.ToString();
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return null;

					returnstring = statement.GetString(sqlvar_index);
					// A conversion problem in the statement sets -19324, but the value is still
					// returned, unpadded. The abort flag is cleared so later variables of the same
					// statement are still read.
					abortStatement = statement.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-19324, "22003", "IDS_SQL_MSG_S22023");
						abortStatement = false;
						return returnstring;
					}
					
					break;
				default:
					break;
			}
			if (returnstring != null)
			{
				// Lengths above 65535 and negative lengths both mean 65535. Example: sqllen 5 with
				// "ABCDEFG" gives "ABCDE" with SQLCODE 1, SQLSTATE 01004, and SQLWARN0 and
				// SQLWARN1 set.
				if (sqllen > 65535) {
					sqllen = 65535;
				}
				if (sqllen < 0) {
					sqllen = 65535;
				}
				if (returnstring.Length > sqllen) {
					returnstring = returnstring.Substring(0, sqllen);
					errorHandler.setSQLError(-1401, "01004", "IDS_SQL_MSG_1401");
					errorHandler.SQLCode = 1;
					errorHandler.SQLWarn0 = "W";
					errorHandler.SQLWarn1 = "W";
				}
			}
			switch ((SQLDA.SQLTYPE)sqltype)
			{
				case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
				case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
				case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_CHARVARYING:
				case SQLDA.SQLTYPE.ESQL_CHARVARYING_NULL:
				case SQLDA.SQLTYPE.ESQL_CHAR:
				case SQLDA.SQLTYPE.ESQL_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_CHAR_FIXED:
				case SQLDA.SQLTYPE.ESQL_CHAR_FIXED_NULL:
				case SQLDA.SQLTYPE.ESQL_GRAPHIC:
				case SQLDA.SQLTYPE.ESQL_NGRAPHIC:
				case SQLDA.SQLTYPE.SQL_TYP_CSTR:
				case SQLDA.SQLTYPE.SQL_TYP_NCSTR:
				case SQLDA.SQLTYPE.ESQL_WCHAR:
				case SQLDA.SQLTYPE.ESQL_WCHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_WVARCHAR:
				case SQLDA.SQLTYPE.ESQL_WVARCHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR:
				case SQLDA.SQLTYPE.ESQL_WLONGVARCHAR_NULL:
					// Character host variables are filled to full width: "AB" with sqllen 5
					// becomes "AB   ", and a missing value becomes five spaces.
					if (returnstring != null) {
						if (returnstring.Length < sqllen) {
							returnstring += new string(' ', sqllen-returnstring.Length);
						}
					}
					else {
						return new string(' ', sqllen);
					}
					break;
			}
			adotrace('3', "\t\t\t\tFetched value = " + returnstring.TrimEnd((char[])null), session_id);
			return returnstring;
		}

		//-------------------------------------------
		//  sqlagetvstring
		//-------------------------------------------
		public string sqlagetvstring(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Short-length form. It widens sqllen and calls the int form, so the 65535 cap applies
			// to both.
			return sqlagetvstring(sqldaId, sqlvar_index, sqltype, (int)sqllen, session_id);
		}
		
		//-------------------------------------------
		//  sqlagetvobject
		//-------------------------------------------
		public Object sqlagetvobject(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Returns a value as an object. The GET calls return handles instead of column data:
			// GET RUNTIME returns this block, and GET CONNECTION returns the connection for index
			// 0 and its transaction for index 1. GET CURSOR returns the data statement's reader,
			// or its DataSet when there is no reader. OBJECT_STR types are turned into their
			// string form.
			adotrace('4', "\t\t\tsqlagetvobject", session_id);
			Statement statement=null;
			switch (lastCall) {
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
					return this;

				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	[0] = h-conn, [1] = h-tran
				{
					switch (sqlvar_index) {
						case 0:
							return currentConnection.DbConnection;
						case 1:
							return currentConnection.DbTransaction;
					}
					// An index other than 0 or 1 leaves this switch and reads a normal column from
					// the block below.
					break;
				}
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	STMTNAME INTO :READER-HOST
				{
					statement = getStatementForData();
					if (statement != null) {
						if (statement.DataReader != null) {
							return statement.DataReader;
						}
						if (statement.StatementDataSet != null) {
							return statement.StatementDataSet;
						}
					}
					return null;
				}
				case SQLA_CONNECT:							//  CONNECT CONN USING :CONNECTION
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return null;
					
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			Object returnobject = null;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					returnobject = param.sqldata;
					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					statement = getStatementForData();
					if(statement == null)
						return null;
					returnobject = statement.GetObject(sqlvar_index);
					
					break;
				default:
					break;
			}
			switch((SQLDA.SQLTYPE)sqltype)
			{
				case SQLDA.SQLTYPE.ESQL_OBJECT_STR:
				case SQLDA.SQLTYPE.ESQL_OBJECT_STR_NULL:
					string returnstring = null;
					if (returnobject is string) {
						returnstring = (string)returnobject;
					}
					else {
						returnstring = returnobject.ToString();
					}
					returnobject = returnstring;
					break;
			}
			adotrace('3', "\t\t\t\tFetched value = " + returnobject.ToString(), session_id);
			return returnobject;
		}

		//-------------------------------------------
		//  sqlagetvbool
		//-------------------------------------------
		public bool sqlagetvbool(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Besides bool values, other values are parsed from their text with Boolean.Parse.
			// Only "true" or "false" in any case converts; other text, such as "1", throws
			// FormatException.
			adotrace('4', "\t\t\tsqlagetvbool", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return false;

			}

			SQLDA sqlda = SQLDAs[sqldaId];
			bool returnvalue = false;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is bool) {
						returnvalue = (bool) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Boolean.Parse(s);
					}
					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is bool) {
						returnvalue = (bool) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Boolean.Parse(s);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return false;
					returnvalue = statement.GetBoolean(sqlvar_index);
					
					break;
				default:
					break;
			}
			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}
		
		//-------------------------------------------
		//  sqlagetvtiny
		//-------------------------------------------
		public byte sqlagetvtiny(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Byte values pass through, bool becomes 1 or 0, and anything else is parsed from its
			// text. A value such as 300 or -1 makes Byte.Parse throw OverflowException.
			adotrace('4', "\t\t\tsqlagetvtiny", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			byte returnvalue = 0;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is byte) {
						returnvalue = (byte) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? (byte)1: (byte)0;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Byte.Parse(sh);
					}
					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is byte) {
						returnvalue = (byte) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? (byte)1: (byte)0;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Byte.Parse(sh);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return 0;
					returnvalue = statement.GetTiny(sqlvar_index);
					
					break;
			}
			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}
		//-------------------------------------------
		//  sqlagetvsmall
		//-------------------------------------------
		public short sqlagetvsmall(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Same conversions as the byte getter, within Int16 limits. A bad-data report from the
			// statement sets -19414 and returns 0.
			adotrace('4', "\t\t\tsqlagetvsmall", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			short returnvalue = 0;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is short) {
						returnvalue = (short) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? (short)1: (short)0;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Int16.Parse(sh);
					}

					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is short) {
						returnvalue = (short) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? (short)1: (short)0;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Int16.Parse(sh);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return 0;
					returnvalue = statement.GetSmall(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-19414, "22003", "IDS_SQL_MSG_E414");
						return 0;
					}
					break;
			}

			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}

		//-------------------------------------------
		//  sqlagetvint
		//-------------------------------------------
		public int sqlagetvint(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Int32 values pass through and bool becomes 1 or 0; other values are parsed from
			// their text. A bad-data report from the statement is recorded as code 1 with SQLSTATE
			// 01004, and the result is 0.
			adotrace('4', "\t\t\tsqlagetvint", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			int returnvalue = 0;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is int) {
						returnvalue = (int) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? 1: 0;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Int32.Parse(sh);
					}

					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is int) {
						returnvalue = (int) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? 1: 0;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Int32.Parse(sh);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return 0;
					returnvalue = statement.GetInt(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(1, "01004", "IDS_SQL_MSG_1401");
						return 0;
					}
					break;
			}

			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}
		
		//-------------------------------------------
		//  sqlagetvbigint
		//-------------------------------------------
		public long sqlagetvbigint(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Same pattern as the Int32 getter, with Int64 values and Int64.Parse; bad data is
			// recorded as code 1 and the result is 0.
			adotrace('4', "\t\t\tsqlagetvbigint", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			long returnvalue = 0;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is long) {
						returnvalue = (long) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? 1L: 0L;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Int64.Parse(sh);
					}
					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is long) {
						returnvalue = (long) returnobject;
					}
					else if (returnobject is bool) {
						returnvalue = ((bool) returnobject) ? 1L: 0L;
					}
					else  {
						string sh = returnobject.ToString();
						returnvalue = Int64.Parse(sh);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:
					Statement statement = getStatementForData();
					if(statement == null)
						return 0;
					returnvalue = statement.GetBigint(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(1, "01004", "IDS_SQL_MSG_1401");
						return 0;
					}
					break;
			}

			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}
		
		//-------------------------------------------
		//  sqlagetvsingle
		//-------------------------------------------
		public float sqlagetvsingle(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Text is parsed with Single.Parse under the current culture, so the decimal separator
			// follows the thread's settings. Unlike the integer getters, bad data is recorded as
			// code 1 and the converted value is still returned.
			adotrace('4', "\t\t\tsqlagetvsingle", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return (float)0.0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			float returnvalue = (float)0.0;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is float) {
						returnvalue = (float) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Single.Parse(s);
					}

					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is float) {
						returnvalue = (float) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Single.Parse(s);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return 0;
					returnvalue = statement.GetSingle(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(1, "01004", "IDS_SQL_MSG_1401");
						return returnvalue;
					}
					break;
			}

			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}

		//-------------------------------------------
		//  sqlagetvdouble
		//-------------------------------------------
		public double sqlagetvdouble(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Same as the single-precision getter, using Double.Parse under the current culture;
			// bad data is recorded as code 1 and the value is still returned.
			adotrace('4', "\t\t\tsqlagetvdouble", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return 0.0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			double returnvalue = 0.0;
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is double) {
						returnvalue = (double) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Double.Parse(s);
					}

					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is double) {
						returnvalue = (double) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Double.Parse(s);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return 0.0;
					returnvalue = statement.GetDouble(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(1, "01004", "IDS_SQL_MSG_1401");
						return returnvalue;
					}
					break;
			}

			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}

		//-------------------------------------------
		//  sqlagetvdecimal
		//-------------------------------------------
		public object sqlagetvdecimal(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long session_id) 
		{
			// Returns the decimal boxed as an object. The early returns for the GET and CONNECT
			// calls and for a missing statement box the int 0 instead, so callers get an Int32
			// there. Bad data sets -19413 and the value is still returned.
			adotrace('4', "\t\t\tsqlagetvdecimal", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return 0;
			}

			SQLDA sqlda = SQLDAs[sqldaId];
			decimal returnvalue = new decimal(0);	// compile time error if not initialised
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is decimal) {
						returnvalue = (decimal) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Decimal.Parse(s);
					}

					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is decimal) {
						returnvalue = (decimal) returnobject;
					}
					else {
						string s = returnobject.ToString();
						returnvalue = Decimal.Parse(s);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return 0;
					returnvalue = statement.GetDecimal(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement) {
						errorHandler.setSQLError(-19413, "22003", "IDS_SQL_MSG_E413");
						return returnvalue;
					}
					break;
			}

			adotrace('3', "\t\t\t\tFetched value = " + returnvalue.ToString(), session_id);
			return returnvalue;
		}

		//-------------------------------------------
		//  sqlagetvtimestamp
		//-------------------------------------------
		public DateTime sqlagetvtimestamp(short sqldaId, short sqlvar_index, short sqltype, short sqllen, DateTime ret, long session_id) 
		{
			// ret is the caller's default: it comes back unchanged when the call type has no
			// column data or no data statement is available. Text values are parsed with
			// DateTime.Parse under the current culture.
			adotrace('4', "\t\t\tsqlagetvtimestamp", session_id);
			switch (lastCall) {
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
				case SQLA_CONNECT:							//  Connection string
					abortStatement = true;
					errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423");
					return ret;
			}
			SQLDA sqlda = SQLDAs[sqldaId];
			SQLDA.DATASOURCE ds = sqlda.dataSource;
			switch (ds)
			{
				case SQLDA.DATASOURCE.SRC_SQLDA:
					SQLParam param = (SQLParam)sqlda.SQLParams[sqlvar_index];
					object returnobject = param.sqldata;
					if (returnobject is DateTime) {
						ret = (DateTime) returnobject;
					}
					else  {
						string s = returnobject.ToString();
						ret = DateTime.Parse(s);
					}
					break;

				case SQLDA.DATASOURCE.SRC_DATAROWS:
					DataRow row = sqlda.dataRows[arrayCount];
					returnobject = row[sqlvar_index];
					if (returnobject is DateTime) {
						ret = (DateTime) returnobject;
					}
					else  {
						string s = returnobject.ToString();
						ret = DateTime.Parse(s);
					}
					break;

				case SQLDA.DATASOURCE.SRC_STATEMENT:	//816
					Statement statement = getStatementForData();
					if(statement == null)
						return ret;
					ret = statement.GetTimestamp(sqlvar_index);
					abortStatement = statement.getbadData;
					if (abortStatement) 
					{
						errorHandler.setSQLError(1, "01004", "IDS_SQL_MSG_EXPECTED_DATETIME");
						return ret;
					}
					break;
			}
			adotrace('3', "\t\t\t\tFetched value = " + ret.ToString(), session_id);
			return ret;
		}

		//-------------------------------------------
		//  sqlasetvstring
		//-------------------------------------------
		public void sqlasetvstring(short sqldaId, short sqlvar_index, short sqltype, short sqllen, String sql_data, short sqlind, long session_id) 
		{
			// Stores a string host value into entry sqlvar_index of block sqldaId. It is typed
			// String, or AnsiString for the Oracle targets tested here. An odd sqltype marks the
			// entry nullable, and an indicator of -1 marks it NULL. An unallocated block is
			// skipped without an error.
			adotrace('4', "\t\t\tsqlasetvstring", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				param.sqltype = DbType.String;
				if (targetdb == TARGETDB.ORACLEOCI || (currentConnection != null && currentConnection.providerNamespace == "System.Data.OracleClient"))
				{
					param.sqltype = DbType.AnsiString;
				}
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
				if (sqlind != -1 && sql_data.Length == 0)
				{		// If actual param is empty string then send the string as space 
						// as some databases can't cope with zero-length strings
					param.sqldata = " ";
				}
			}
		}

		/// <summary>
		/// Fixed-length form of sqlasetvstring. It uses StringFixedLength or AnsiStringFixedLength,
		/// and an empty string is stored as given, not replaced by a space.
		/// </summary>
		public void sqlasetvstringfixed(short sqldaId, short sqlvar_index, short sqltype, short sqllen, String sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvstringfixed", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				param.sqltype = DbType.StringFixedLength;
				if (targetdb == TARGETDB.ORACLEOCI || (currentConnection != null && currentConnection.providerNamespace == "System.Data.OracleClient"))
				{
					param.sqltype = DbType.AnsiStringFixedLength;
				}
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvobject
		//-------------------------------------------
		public void sqlasetvobject(short sqldaId, short sqlvar_index, short sqltype, short sqllen, Object sql_data, short sqlind, long session_id) 
		{
			// The type is first chosen from sqltype, where 606 and 607 give Binary and anything
			// else gives String; the actual value then overrides it. A string takes its own length
			// and a byte array its byte count. For other objects, a sqllen equal to sizeof(int),
			// which is 4, is stored as -1.
			adotrace('4', "\t\t\tsqlasetvobject", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				if ((sqltype == 606 || sqltype == 607) ) {
					param.sqltype = DbType.Binary;
				}
				else
					param.sqltype = DbType.String;

				if (sql_data is string)
				{
					param.sqltype = DbType.String;
					string sd = (string)sql_data;
					param.sqllen  = sd.Length;
				}
				else if (sql_data is byte[])
				{
					param.sqltype = DbType.Binary;
					byte[] dta = (byte[])sql_data;
					param.sqllen  = dta.Length;
				}
				else if (sqllen == sizeof(int))
					param.sqllen = -1;			// Three-arg form of bind when not string
				else
					param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvbool
		//-------------------------------------------
		public void sqlasetvbool(short sqldaId, short sqlvar_index, short sqltype, short sqllen, bool sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvbool", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				param.sqltype = DbType.Boolean;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvtiny
		//-------------------------------------------
		public void sqlasetvtiny(short sqldaId, short sqlvar_index, short sqltype, short sqllen, byte sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvtiny", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				param.sqltype = DbType.Byte;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvsmall
		//-------------------------------------------
		public void sqlasetvsmall(short sqldaId, short sqlvar_index, short sqltype, short sqllen, short sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvsmall", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				param.sqltype = DbType.Int16;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}
		//-------------------------------------------
		//  sqlasetvint
		//-------------------------------------------
		public void sqlasetvint(short sqldaId, short sqlvar_index, short sqltype, short sqllen, int sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvint", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				param.sqltype = DbType.Int32;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvbigint
		//-------------------------------------------
		public void sqlasetvbigint(short sqldaId, short sqlvar_index, short sqltype, short sqllen, long sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvbigint", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				param.sqltype = DbType.Int64;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvsingle
		//-------------------------------------------
		public void sqlasetvsingle(short sqldaId, short sqlvar_index, short sqltype, short sqllen, float sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvsingle", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				
				param.sqltype = DbType.Single;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvdouble
		//-------------------------------------------
		public void sqlasetvdouble(short sqldaId, short sqlvar_index, short sqltype, short sqllen, double sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvdouble", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				
				param.sqltype = DbType.Double;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}

		//-------------------------------------------
		//  sqlasetvdecimal
		//-------------------------------------------
		public void sqlasetvdecimal(short sqldaId, short sqlvar_index, short sqltype, short sqllen, decimal sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvdecimal", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				
				param.sqltype = DbType.Decimal;
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
				// sqltype 600 sends the value as a double and sets no precision or scale. Other
				// types take precision and scale from sqllen through Converter.
				if (sqltype == 600) {
					param.sqltype = DbType.Double;
					param.sqldata = Convert.ToDouble(sql_data);
					return;
				}	

				param.sqlprec = Converter.Precision(sqllen);
				param.sqlscale = Converter.Scale(sqllen);
			}
		}

		//-------------------------------------------
		//  sqlasetvtimestamp
		//-------------------------------------------
		public void sqlasetvtimestamp(short sqldaId, short sqlvar_index, short sqltype, short sqllen, DateTime sql_data, short sqlind, long session_id) 
		{
			adotrace('4', "\t\t\tsqlasetvtimestamp", session_id);
			if(abortStatement)
				return;
			if (SQLDAs[sqldaId] != null)
			{
				SQLParam param = (SQLParam)SQLDAs[sqldaId].SQLParams[sqlvar_index];
				param.sqldata = sql_data;
				// Types outside the date, time and timestamp groups keep whatever sqltype this
				// entry already had, which may come from an earlier call.
				switch ((SQLDA.SQLTYPE)sqltype)
				{
					case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
					case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
					case SQLDA.SQLTYPE.ESQL_DATE_REC:
					case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
						param.sqltype = DbType.Date;
						break;
					case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
					case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
					case SQLDA.SQLTYPE.ESQL_TIME_REC:
					case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
						param.sqltype = DbType.Time;
						break;
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
						param.sqltype = DbType.DateTime;
						break;
				}
				param.sqllen  = sqllen;
				param.sqlnullable = ((sqltype & 1) != 0);
				param.sqlnull = (sqlind == -1);
			}
		}
#endregion
		
		private string replaceParams(string str, int sqldaId)
		{
			// Passes -1 so that the first unquoted ? takes entry 0 of the block.
			return replaceParams( str, SQLDAs[sqldaId], -1);
		}

		/// <summary>
		/// Builds SQL text in which each unquoted ? is replaced by a literal from the next entry of
		/// sqlda, counting on from paramNo. Quoted text is copied as is, and a quote closes only on
		/// the character that opened it. NULL becomes NULL, numbers appear bare with a space each
		/// side, dates go between # signs, and other values are trimmed and single-quoted. Example:
		/// WHERE A = ? AND B = 'x?' with Int32 5 gives WHERE A =  5  AND B = 'x?'.
		/// </summary>
		internal string replaceParams(string str, SQLDA sqlda, int paramNo)
		{
			StringBuilder newstring = new StringBuilder();
			bool                   quoted   = false;
			char                   quote    = ' ';
			char                   charAt;
			SQLParam               param;
			string                 value;
			for (int ii=0; ii<str.Length; ii++)
			{
				charAt = str[ii];
				switch (charAt)
				{
				case '\"':
				case '\'': 
					if (quoted) 
					{
						if (quote == charAt)
							quoted = false;
					}
					else
					{
						quoted = true;
						quote  = charAt;
					}
					break;
				case '?':
					if (!quoted) 
					{
						paramNo++;
						param = (SQLParam)sqlda.SQLParams[paramNo];
						if (param.sqlnull)
						{
							newstring.Append(" NULL ");
						}	
						else
						{
							value = param.sqldata.ToString();
							switch (param.sqltype)
							{
							case DbType.AnsiStringFixedLength:
								value = TrimTrailingSpaces(value);
								newstring.Append("'" + value + "'");
								break;
							case DbType.Byte:
							case DbType.Currency:
							case DbType.Decimal:
							case DbType.Double:
							case DbType.Int16:
							case DbType.Int32:
							case DbType.Int64:
							case DbType.SByte:
							case DbType.Single:
							case DbType.UInt16:
							case DbType.UInt32:
							case DbType.UInt64:
							case DbType.VarNumeric:
								newstring.Append(" " + value + " ");
								break;
							case DbType.Date:
							case DbType.DateTime:
							case DbType.Time:
								newstring.Append("#" + value + "#");
								break;
							default:
								value = TrimTrailingSpaces(value);
								newstring.Append("'" + value + "'");
								break;
							}
						}
						continue;		// skip append of ? character
					}
					break;
				}
				newstring.Append(charAt);
			}
			return newstring.ToString();
		}


		//--------------------------------------------
		//  DynamicSQL
		//--------------------------------------------
		public void sqlasets(string SQLText)
		{
			// Stores the text that sqlacall will use. It stays until replaced, so a later sqlacall
			// with no sqlasets before it reuses the same text.
			adotrace('4', "\t\tsqlasets", Session_id);
			dynamicSQLText = SQLText;
		}

		//--------------------------------------------
		//  ADONETSQL
		//--------------------------------------------
		public void adoxcall(short call_type, short usSection, 
						short input_sqlda_id , short output_sqlda_id, String SQLText, long session_id)
		{
			// Handles call types of 1000 and above. GET CURSOR makes this section's statement the
			// data statement and can rename its first table. BIND, REBIND and UNBIND CONNECTION
			// manage connections built from existing ADO.NET objects. Data set and repository work
			// goes to ExecADOSupport. GET CONNECTION and GET RUNTIME do nothing here, because the
			// value getters answer them from lastCall.
			IDbConnection conn;
			IDbTransaction tran;
			int findat;

			adotrace('4', "\t\tadoxcall", session_id);
			switch (call_type)
			{
				case ADO_TYPE_GET_CURSOR:			//  GET CURSOR	connect::statements[1]
					findat = 0;
					// Needs a current connection; this path does not test for one.
					Statement statement = currentConnection.FindStatement(currentProg, currentObject, usSection);
					statementForData = statement;
					// Tokens are skipped until AS or the end of the text. The token after AS, as
					// written, becomes the name of table 0, and a statement with no tables gets
					// -19501.
					String correl = Util.parse(SQLText, ref findat, true).ToUpper();
					while (correl != "" && correl != "AS")
					{
						correl = Util.parse(SQLText, ref findat, true).ToUpper();
					}
					if (correl == "AS")					// correlation name follows
					{
						correl = Util.parse(SQLText, ref findat, true);
						if (statement != null)
						{
							if (statement.StatementDataSet != null && statement.StatementDataSet.Tables.Count > 0)
							{
								statement.StatementDataSet.Tables[0].TableName = correl;
							}
							else
							{
								errorHandler.setSQLError(-19501, "HY011", "IDS_SQL_MSG_E500");
							}
						}
					}
					break;
				case ADO_TYPE_BIND_CONNECTION:		//  BIND CONNECTION	connNAME USING h-conn trans
				{
					try
					{
						// Entry 0 of the input block holds the connection and entry 1 the
						// transaction. A value of the wrong type makes the cast throw and gives
						// -19514, as does a null connection; a null transaction is passed on.
						conn = (IDbConnection)((SQLParam)SQLDAs[input_sqlda_id].SQLParams[0]).sqldata;
					}
					catch (System.Exception)			
					{
						errorHandler.setSQLError(-19514,"24000","IDS_SQL_MSG_E514");
						break;
					}
					try
					{
						tran = (IDbTransaction)((SQLParam)SQLDAs[input_sqlda_id].SQLParams[1]).sqldata;
					}
					catch (System.Exception)			
					{
						errorHandler.setSQLError(-19514,"24000","IDS_SQL_MSG_E514");
						break;
					}
					if (conn == null)
					{
						errorHandler.setSQLError(-19514,"24000","IDS_SQL_MSG_E514");
						break;
					}
					doBind(conn, tran, SQLText, session_id);
					break;
				}
				case ADO_TYPE_REBIND_CONNECTION:	//  REBIND CONNECTION WITH TRANS h-tran
				{
					try
					{
						// REBIND reads only entry 1, the transaction.
						tran = (IDbTransaction)((SQLParam)SQLDAs[input_sqlda_id].SQLParams[1]).sqldata;
					}
					catch (System.Exception)			
					{
						errorHandler.setSQLError(-19514,"24000","IDS_SQL_MSG_E514");
						break;
					}
					doRebind(SQLText, tran);
					break;
				}
				case ADO_TYPE_UNBIND_CONNECTION:	//  UNBIND CONNECTION connNAME 
				{
					doUnbind(SQLText);
				break;
				}

				case ADO_TYPE_FILL:    
				case ADO_TYPE_LOAD_DATATABLE:			// LOAD datatable FROM :filename
				case ADO_TYPE_SAVE_DATATABLE:			// SAVE DATATABLE datatable TO :filename
				case ADO_TYPE_INIT_DATATABLE:           // INITIALIZE DATATABLE datatable
				case ADO_TYPE_BIND_DATATABLE:           // BIND datatable USING binding-var
				case ADO_TYPE_GET_DATATABLE:            // GET dataset INTO table-name
				case ADO_TYPE_UNBIND_DATATABLE:         // UNBIND datatable
				case ADO_TYPE_LOAD_DATASET:				// LOAD dataset FROM :filename
				case  ADO_TYPE_SAVE_DATASET:        	// SAVE dataset TO :filename
				case  ADO_TYPE_INIT_DATASET:           	// INITIALIZE DATASET dataset
				case  ADO_TYPE_ACCEPT_DATASET:			// ACCEPT CHANGES FOR DATASET
				case  ADO_TYPE_REJECT_DATASET:			// REJECT CHANGES FOR DATASET
				case  ADO_TYPE_CLEAR:					// CLEAR dataset
				case  ADO_TYPE_GET_CHANGES:				// GET CHANGES FROM dataset
				case  ADO_TYPE_BIND_DATASET:			// BIND DATASET dataname USING binding-var
				case  ADO_TYPE_UNBIND_DATASET:			// UNBIND DATASET dataname 
				case ADO_TYPE_DECLARE_CURSOR:			// DECLARE curname CURSOR repos [CURSOR] csrname
				case ADO_TYPE_SELECT_INTO:				// SELECT INTO  repos [WITH] repos [repos]
				case ADO_TYPE_OPEN_CURSOR:				// OPEN  csrname (if used first)
				case ADO_TYPE_CLOSE_CURSOR:				// CLOSE csrname (if used first)
				case ADO_TYPE_FETCH:					// FETCH csrname (of used first) INTO repos [repos]
				case ADO_TYPE_INSERT:					// INSERT INTO repos
				case ADO_TYPE_UPDATE:					// UPDATE repos
				case ADO_TYPE_DELETE:					// DELETE FROM  repos
				case ADO_TYPE_MERGE:					// MERGE INTO repos [WITH] repos [repos] 
				case ADO_TYPE_DECLARE_FILL:				// DECLARE fillname DATA ADAPTER repos [CURSOR] csrname
				case ADO_TYPE_DECLARE_INSERT:			// DECLARE insname INSERT [CURSOR] csrname
				case ADO_TYPE_DECLARE_UPDATE:			// DECLARE updname UPDATE [CURSOR] csrname
				case ADO_TYPE_DECLARE_DELETE:			// DECLARE delname DELETE [CURSOR] csrname
				case ADO_TYPE_DECLARE_REFRESH:			// DECLARE refname REFRESH [CURSOR] csrname
				case ADO_TYPE_UPDATE_DATASET:			// UPDATE dataset FOR repos WITH updname TABLE tablename
				case ADO_TYPE_PREPARE_FILL:				// PREPARE fillname
				case ADO_TYPE_PREPARE_UPDATE:			// PREPARE upname
				{
					try {
						if (offlineDataHandler == null) {
							offlineDataHandler = new ExecADOSupport();
						}
						offlineDataHandler.RunTimeProcessing(currentProg, (int)usSection, currentObject, SQLText, SQLDAs[input_sqlda_id], SQLDAs[output_sqlda_id], this);
					}
					catch (System.Exception e) {
						// FILL errors go through the general exception handler. Any other failure
						// here is reported as -1 with SQLSTATE IM998 and the exception message.
						if (call_type == ADO_TYPE_FILL) {
							errorHandler.ProcessException(e);
						}
						else {
							errorHandler.setSQLError(-1, "IM998", e.Message);
						}
					}
					break;
				}
				case ADO_TYPE_GET_CONNECTION:		//  GET CONNECTION	connect::connections[1]
				case ADO_TYPE_GET_RUNTIME:			//  GET RUNTIME on ESQLADO	RuntimeHolder
					break;
				default:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
			}
			return;
		}

		//--------------------------------------------
		//  call
		//--------------------------------------------
		public void sqlacall(short call_type, short usSection, 
						short input_sqlda_id , short output_sqlda_id, long session_id)
		{
			// Runs a statement whose text came from sqlasets. The text is cut at the first NUL
			// character so nothing after it reaches the parsers. When no text was ever set,
			// IndexOf throws, the catch keeps the null, and sqlxcall turns it into an empty
			// string.
			adotrace('4', "\t\tsqlacall", session_id);
			String SQLText;
			try
			{
				int nulltrm = dynamicSQLText.IndexOf('\0');
				if (nulltrm == -1) {
					SQLText = dynamicSQLText;
				}
				else {
					SQLText = dynamicSQLText.Substring(0, nulltrm);
				}
			}
			catch (System.Exception )
			{
				SQLText = dynamicSQLText;
			}
			// DISCONNECT and ROLLBACK ignore the stored text and run with empty text. A disconnect
			// then targets the current connection, and a rollback sees no RELEASE.
			if (call_type == SQLA_DISCONNECT) {
				SQLText = null;
			}
			if (call_type == SQLA_ROLLBACK) {
				SQLText = null;
			}
			sqlxcall(call_type, usSection, input_sqlda_id, output_sqlda_id, SQLText, session_id);
		}

		
		//--------------------------------------------
		//  call
		//--------------------------------------------
		public void sqlxcall(short call_type, short usSection, 
		                     short input_sqlda_id , short output_sqlda_id, String SQLText, long session_id)
		{
			// Main dispatcher. It records the section and call type, trims the text, sends codes
			// of 1000 and above to adoxcall, applies a pending AT clause, and then handles the
			// call. Cached statements are found by program, statement id and section on the
			// current connection, and are created on first use.
			adotrace('4', "\t\tsqlxcall", session_id);
			if(abortStatement)
				return;
			lastSection = usSection;
			lastCall    = call_type;
			// defaultRTS also gets lastCall, so the shared block shows the latest call type even
			// when a per-session or per-thread block ran it.
			defaultRTS.lastCall = lastCall;
			if(SQLText != null)
				SQLText	= SQLText.Trim();
			else
				SQLText = "";

			if (call_type >= 1000) {
				adoxcall(call_type, usSection, input_sqlda_id , output_sqlda_id, SQLText, session_id);
				return;
			}

			// An AT call earlier in the same statement set this flag. doAt switches connection and
			// strips the AT prefix from this call's text, and sqlastop_common restores the
			// connection.
			if(atDBFlag)
			{
				atDBFlag = false;
				SQLText = doAt(SQLText);
			}
			try
			{
				// firstTime becomes false as soon as a call finds no connection or no cached
				// statement for its key, including when the lookup throws. It is static, so this
				// affects all blocks.
				if (currentConnection == null) {
					firstTime = false;
				}
				else {
					Statement state = currentConnection.FindStatement(currentProg, currentObject, usSection);
					if (state == null)
					{
						firstTime = false;
					}
				}
			}
			catch (System.Exception)
			{
				firstTime = false;
			}

			SQLDA sqlda;
			SQLParam forCountParam;
			Object forCountValue;
			int ii;
			SQLParam p1, p2;
			switch (call_type)
			{
				// Only raises the flag and returns; the next call of the same statement carries
				// the real work.
				case SQLA_AT_DBNAME:
					atDBFlag = true;
					return;
				case SQLA_DECLARE_DATABASE:	// DECLARE database_name DATABASE   
					break;
				case SQLA_GET_HDBC:		//  CONNECTION HANDLE (APPLICATION TO PASS TO ODBC FOR CALLS TO ODBC DRIVER)
				case SQLA_GET_HENV:			//  ENVIRONMENT HANDLE
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_CLOSE:
					if (currentConnection == null) 
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// A missing cursor gives -19519. After closing, the statement is dropped from
					// the cache in firstTime, NIST or pessimistic mode, and in pessimistic mode
					// the cursor name is removed as well.
					Statement cursor = currentConnection.FindStatement(currentProg, currentObject, usSection);

					if (cursor == null)
					{
						errorHandler.setSQLError(-19519, "24000", "IDS_SQL_MSG_E519");
						break;
					}
					adotrace('1', "\n\t*CLOSE\n\t--PROG=" + currentProg + "\n\t--CURSOR_NAME=" + cursor.cursorName , session_id);
					cursor.Close(errorHandler, session_id);
					adotrace('1', "\t--SQLCODE=" + SQLCode.ToString() + "\n\t--TOTAL_ROWS=" + cursor.totalRowCount , session_id);
					if (firstTime || nist || Use_Pessimistic)		// remove a statement created for this use only (single use find)
					{
						if (Use_Pessimistic) {
							currentConnection.RemoveCursor(cursor.cursorName, currentProg);
						}
						currentConnection.RemoveStatement(currentProg, currentObject, usSection, errorHandler, session_id);
					}
					break;
				case SQLA_OPEN_WITH_HOLD:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_PERSIST:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;  
				case SQLA_COMMIT: 
					doCommit(SQLText, session_id);
					break;
				case SQLA_ROLLBACK:
					doRollback(SQLText, session_id);
					break;
				case SQLA_CONNECT:
					// Input values are written into the CONNECT text as literals, so
					// CreateConnection only has to parse plain tokens.
					if (input_sqlda_id != 0)
					{
						SQLText = replaceParams(SQLText, input_sqlda_id);
					}
					adotrace('4', "\t\t\tCreateConnection", session_id);
					// A failed connect stores null here, which leaves no current connection even
					// if one existed before.
					currentConnection = CreateConnection(SQLText, session_id);
					break;
				case SQLA_SET_COMPOPT:
					break;
				case SQLA_CURRENT:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_DESCRIBE:
					if (currentConnection == null) 
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
 					Statement st = currentConnection.FindStatement(currentProg, currentObject, usSection);
					if (st != null)
					{
 						try
						{
							// Exceptions from Describe become -19972 with SQLSTATE 42000 and the
							// exception text.
							st.Describe(SQLDAs[output_sqlda_id], errorHandler);
						}
						catch (System.Exception e)
						{
							errorHandler.setSQLError(-19972, "42000", e.Message);
						}
					}
					else
					{
						errorHandler.setSQLError(-19519, "24000", "IDS_SQL_MSG_E519");
					}
					break;
				case SQLA_DESCRIBE_PARAMS:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_DISCONNECT:
					// Any ? in the disconnect text takes its value from the input block before the
					// name is parsed.
					SQLText = replaceParams(SQLText, input_sqlda_id);
					doDisconnect(SQLText, session_id);
					break;
				case SQLA_BEGTRAN:				// Exec sql begin transaction
					doBeginTransaction(SQLText);
					break;
				case SQLA_SET_AUTOCOMMIT:
					doAutoCommit(SQLText);
					break;
				case SQLA_SET_ISOLATION:
					doSetIsolation(SQLText);
					break;
				case SQLA_EXECSP:
					{
						// The procedure-call statement is created on first use, and created again
						// when it exists without a command object. Parameters are bound on each
						// call and it runs read-only, forward-only. It becomes the data statement
						// only when SQLCODE is not negative, and it is always marked for the
						// end-of-statement checks.
						if (currentConnection == null) 
						{
							errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
							break;
						}
						Statement statementEXECSP = currentConnection.FindStatement(currentProg, currentObject, usSection);

						if (statementEXECSP == null)
						{
							statementEXECSP = currentConnection.CreateStatement(StatementType.procedureCall, SQLText, 
								 currentProg, currentObject, usSection, StatementTimeout, 
								 SQLDAs[input_sqlda_id], errorHandler);
						}
						if (statementEXECSP != null)
						{
							if (statementEXECSP.cmd == null) {
								currentConnection.RemoveStatement(currentProg, currentObject, usSection, errorHandler, session_id);
								statementEXECSP = currentConnection.CreateStatement(StatementType.procedureCall, SQLText, 
									 currentProg, currentObject, usSection, StatementTimeout, 
									 SQLDAs[input_sqlda_id], errorHandler);
							}
							statementEXECSP.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix, errorHandler, session_id);
							if (SQLCode >= 0)
							{
								
								adotrace('1', "\t--PROG=" + currentProg , session_id);
								if (ilObjectify)
								{
									adotrace('1', "\t--SESSION_ID=" + session_id , session_id);
								}
								switch (statementEXECSP.statType)							
								{
									case StatementType.staticCursor:				
									case StatementType.dynamicCursor:			
									case StatementType.singleton:
										if (statementEXECSP.cursorName != null)
										{
											adotrace('1', "\n\tCURSOR_NAME=" + statementEXECSP.cursorName + 
																					"\n\tSENSITIVITY=" + 
																					statementEXECSP.sensitivity, session_id);
											adotrace('1', "\tCONCURRENCY=" + 
																					statementEXECSP.concurrencyMode + 
																					"\n\tCURSOR_TYPE=" + 
																					statementEXECSP.scrollOptMode, session_id);
											adotrace('1', "\tSQL=<" + SQLText + ">\n", session_id);	//500
										}
										break;
									default:
										adotrace('1', "\t*EXECSP\n\tSQL=<" + SQLText + ">\n", session_id);
										break;
								}
								statementEXECSP.Execute(StatementConcurrency.SQL_CONCUR_READ_ONLY, StatementScrolloption.SQL_CURSOR_FORWARD_ONLY, errorHandler, session_id);
								if (SQLCode >= 0)
									statementForData = statementEXECSP;
							}
							closeOnStop = statementEXECSP;
						}
						break;							
						}
				case SQLA_TYPE_FORUSEDONNEXT:
					// The first input entry holds the FOR count as int or short; any other type
					// gives -19423. Every later entry then moves down one place, and sqld drops by
					// one only once per statement. Example: sqld 4 (count plus three values)
					// becomes 3, with entries 1 to 3 copied into 0 to 2.
					sqlda = SQLDAs[input_sqlda_id];
					forCountParam = (SQLParam)sqlda.SQLParams[0];
					forCountValue = forCountParam.sqldata;
					if (forCountValue is int)
					{
						forCount = (int)forCountValue;
					}
					else if (forCountValue is System.Int16)
					{
						forCount = (short)forCountValue;
					}
					else
					{
						errorHandler.setSQLError(-19423, "HY003","IDS_SQL_MSG_E423A");
					}
					if (!doneForCorrection)
					{
						doneForCorrection = true;
						sqlda.sqld--;
					}
					for (ii = 0; ii < sqlda.sqld; ii++)
					{
						p1 = (SQLParam)sqlda.SQLParams[ii];
						p2 = (SQLParam)sqlda.SQLParams[ii+1];
						p1.sqllen = p2.sqllen;
						p1.sqldata = p2.sqldata;
						p1.sqlnull = p2.sqlnull;
						p1.sqlnullable = p2.sqlnullable;
						p1.sqlprec = p2.sqlprec;
						p1.sqlscale = p2.sqlscale;
						p1.sqltype = p2.sqltype;
						p1.sqlcolname = null;
					}
					break;
				case SQLA_EXECUTE_PREP:
				case SQLA_EXECIMMD:
				case SQLA_EXECUTE:
					// Finds or creates the statement: a static cursor when an output block is
					// given, otherwise a non-query. For EXECUTE IMMEDIATE whose text differs from
					// the cached statement's, the old statement is dropped and a new static cursor
					// made, so one section can run changing dynamic text.
					if (currentConnection == null) 
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					
					Statement statement = currentConnection.FindStatement(currentProg, currentObject, usSection);
					if (statement == null)
					{
						if  (output_sqlda_id != 0) {
							statement = currentConnection.CreateStatement(StatementType.staticCursor, SQLText, currentProg,
							                                              currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id],
																 		  errorHandler);
						}
						else {
							statement = currentConnection.CreateStatement(StatementType.nonQuery, SQLText, currentProg,
					                                                      currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id],
																		  errorHandler);
						}
					}
					else if (statement.SQLText != SQLText && call_type == SQLA_EXECIMMD)
					{
						currentConnection.RemoveStatement(currentProg, currentObject, usSection, errorHandler, session_id);
						statement = currentConnection.CreateStatement(StatementType.staticCursor, SQLText, currentProg,
						                                              currentObject, usSection, StatementTimeout, SQLDAs[input_sqlda_id],
															 		  errorHandler);
					}
					if (statement != null)
					{
						// Binding and running happen only when there is no output block or
						// arrayCount is still -1 from sqlastrt. arrayCount becomes 0 after the
						// first fetch below.
						if (output_sqlda_id == 0 || arrayCount < 0)
						{
							if (input_sqlda_id > 0)
							{
								statement.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix, errorHandler, session_id);
							}

							if (SQLCode >= 0)
							{
								// In pessimistic mode a positioned update runs its command with
								// ExecuteNonQuery, and Execute is still called afterwards. An
								// error there becomes -1 with SQLSTATE IM998.
								if (statement.statType == StatementType.positionedUpdate && Use_Pessimistic) {			// may have to execute against TSQL
									try {
										adotrace('3', "\t\t\t\tStatement passed to TSQL: ", session_id);
										adotrace('3',"\t\t\t\t\t " + statement.cmd.CommandText.ToString(), session_id);
										statement.cmd.ExecuteNonQuery();
									}
									catch (System.Exception e) {
										adotrace('3', "\t\t\t\tError: " + e.Message, session_id);
										errorHandler.setSQLError(-1, "IM998", e.Message);
									}
								}
								else {
									adotrace('1', "\t--PROG=" + currentProg , session_id);
									if (ilObjectify)
									{
										adotrace('1', "\t--SESSION_ID=" + session_id , session_id);
									}
								}
								statement.Execute(StatementConcurrency.SQL_CONCUR_READ_ONLY, StatementScrolloption.SQL_CURSOR_FORWARD_ONLY, errorHandler, session_id);
							}
						}
						if (SQLCode >= 0)
						{
							// EXECUTE of a prepared statement keeps it as the data statement and
							// marks it for the end checks. A statement with output fetches its
							// first row now and is marked the same way. One with no output is
							// closed and dropped from the cache at once.
							if (call_type == SQLA_EXECUTE_PREP)
							{
								statementForData = statement;
								closeOnStop = statement;
							}
							else
							{
								if (output_sqlda_id != 0)
								{
									statementForData = statement;
									statement.Fetch(FetchType.SQL_FETCH_NEXT, errorHandler, session_id);
									arrayCount++;
									closeOnStop = statement;
								}
								else
								{
									statement.Close(errorHandler, session_id);
									currentConnection.RemoveStatement(currentProg, currentObject, usSection, errorHandler, session_id);
								}
							}
						}
						else
						{
							// A failed statement is dropped only in firstTime or NIST mode;
							// otherwise it stays cached for the next attempt.
							if (firstTime || nist)
							{
								statement.Close(errorHandler, session_id);
								currentConnection.RemoveStatement(currentProg, currentObject, usSection, errorHandler, session_id);
							}
						}
					}
					break;
				case SQLA_FETCH_PRIOR:				
					adotrace('4', "\t\t\tdoFetch prior", session_id);
					doFetch(usSection, FetchType.SQL_FETCH_PRIOR, session_id);
					break;
				case SQLA_FETCH_LAST:
					adotrace('4', "\t\t\tdoFetch last", session_id);
					doFetch(usSection, FetchType.SQL_FETCH_LAST, session_id);
					break;
				case SQLA_FETCH_FIRST:		// 854
					adotrace('4', "\t\t\tdoFetch first", session_id);
					doFetch(usSection, FetchType.SQL_FETCH_FIRST, session_id);
					break;
				case SQLA_FETCH:				// FETCH NEXT (FORWARD_ONLY)
					adotrace('4', "\t\t\tdoFetch next", session_id);
					doFetch(usSection, FetchType.SQL_FETCH_NEXT, session_id);
					break;
				case SQLA_GET_CONNECT:			// SCT <<  CONNECT TO :STRING
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_CURSORID:
					if (currentConnection == null) 
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					st = currentConnection.FindStatement(currentProg, currentObject, usSection);
					// Applies cursor options from the text to an existing statement; a missing
					// statement gives -19514.
					if (st != null)
					{
						st.SetDynamicCursorOptions(SQLText, errorHandler);
					}
					else
					{
						errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
					}
					break;
				case SQLA_OPEN:
					if (currentConnection == null)
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// Reopening a cursor that still holds data gives -19516 under NIST, ANSI92 or
					// CheckDupCursor; otherwise the old result is closed first. A missing
					// statement is created as a static cursor. Each open binds inputs, resets the
					// open row count, counts one more use, and runs with this block's concurrency
					// and scroll settings.
					cursor = currentConnection.FindStatement(currentProg, currentObject, usSection);
					if (cursor != null)
					{
						if (cursor.HasData())
						{
							if (nist || ansi92 || checkdupcursor)
							{
								errorHandler.setSQLError(-19516, "24000", "IDS_SQL_MSG_E516");
								break;
							}
							else
							{
								cursor.Close(errorHandler, session_id);
							}
						}
					}
					if (cursor == null)
					{
						cursor = currentConnection.CreateStatement(StatementType.staticCursor, SQLText, currentProg, currentObject, usSection, StatementTimeout, 
																 SQLDAs[input_sqlda_id], errorHandler);
						adotrace('1', "\t--PROG=" + currentProg , session_id);
						if (ilObjectify)
						{
							adotrace('1', "\t--SESSION_ID=" + session_id , session_id);
						}
					}
					if (cursor != null)
					{
						cursor.BindParameters(SQLDAs[input_sqlda_id], currentConnection.NamedParams, currentConnection.ParamPrefix, errorHandler, session_id);
						adotrace('1', "\n\t*ODBC EXECUTE (OPEN CURSOR)\n\t--PROG=" + currentProg , session_id);
						cursor.openRowCount = 0;
						cursor.useCount++;
						cursor.Execute(instConcurrency, instScrolloption, errorHandler, session_id);	// Create a datareader
						adotrace('1', "\t--SQLCODE=" + SQLCode , session_id);
						if (SQLCode >= 0)
						{
							// A cursor with an out or in-out parameter, mode 'O' or 'B', becomes
							// the data statement so the getters can read the parameter values.
							// Setting pp to the array length ends the loop at the first such mode.
							if (cursor.paramModes != null) {
								for (int pp = 0; pp < cursor.paramModes.Length; pp++) {
									char pm = cursor.paramModes[pp];
									switch (pm) {
										case 'B':
										case 'O':
											statementForData = cursor;
											pp = cursor.paramModes.Length;
											break;
									}
								}
							}
						}
						else
						{
							// A failed open closes the cursor and drops it from the cache in every
							// mode, so the next OPEN creates it afresh.
							cursor.Close(errorHandler, session_id);
							currentConnection.RemoveStatement(currentProg, currentObject, usSection, errorHandler, session_id);
						}
					}
					break;
				case SQLA_OPEN_INSENSITIVE:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_PREPARE:
				{
					if (currentConnection == null) 
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
						break;
					}
					// An existing statement for the section gets the new dynamic text instead of
					// being created again. An output block is filled by Describe only when Prepare
					// leaves SQLCODE at exactly 0.
					cursor = currentConnection.FindStatement(currentProg, currentObject, usSection);
					if (cursor == null)
					{
						cursor = currentConnection.CreateStatement(StatementType.dynamicSQL, SQLText, currentProg, currentObject, usSection, StatementTimeout,
																 SQLDAs[input_sqlda_id], errorHandler);
					}
					else
					{
							cursor.SetDynamicSQLText(SQLText, SQLDAs[input_sqlda_id], errorHandler);
					}
					adotrace('1', "\t--PROG=" + currentProg , session_id);
					if (ilObjectify)
					{
						adotrace('1', "\t--SESSION_ID=" + session_id , session_id);
					}
					adotrace('1', "\t*PREPARE\n\t--PROG=" + currentProg + "\n\t--SQL=<" + SQLText + ">\n", session_id);
					if (cursor.cursorName != null) {
						adotrace('1', "\t--CURSOR_NAME=" + cursor.cursorName, session_id);
					}
					cursor.Prepare(errorHandler, session_id);
					if (SQLCode == 0 && output_sqlda_id != 0)
					{
						try
						{
							cursor.Describe(SQLDAs[output_sqlda_id], errorHandler);
						}
						catch (System.Exception e)
						{
							errorHandler.setSQLError(-19972, "42000", e.Message);
						}
					}
					break;
				}
				case SQLA_SETOPT:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_SET_CONCURRENCY:
					doSetConcurrency(SQLText);
					break;
				case SQLA_SET_CONNECT:			
					// Input values are substituted first, so a host variable can supply the
					// connection name.
					if (input_sqlda_id != 0)
					{
						SQLText = replaceParams(SQLText, input_sqlda_id);
					}
					doSetConnection(SQLText);
					break;
				case SQLA_SET_CURSOR_TYPE:
					// SET CURSOR TYPE is reported with SQLCODE 0, unlike the other calls that are
					// not implemented, which use -20000.
					errorHandler.setSQLError(0, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_SET_DBLIBVER:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_SET_FETCHBUF:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_SET_SCROLLOPT:
					doSetScrolloption(SQLText);
					break;
				case SQLA_SET_SQL95:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				case SQLA_SAVTRAN:	// Execute sql save transaction
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
				default:
					errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");
					break;
			}
			return;
		}
		
		/// <summary>
		/// Finds the cursor for this section, passes the fetch direction to it, and makes it the
		/// data statement for the getters that follow. A missing cursor gives -19514 and leaves the
		/// data statement unchanged.
		/// </summary>
		private void doFetch(short usSection, FetchType f, long session_id)
		{
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			Statement cursor = currentConnection.FindStatement(currentProg, currentObject, usSection);
			if (cursor == null)
			{
				errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");
				return;
			}
			cursor.Fetch(f, errorHandler, session_id);
			statementForData = cursor;
		}

		/// <summary>
		/// Commits on the current connection, passing the NIST-or-ANSI92 flag to CommitTransaction.
		/// If any token of the text is RELEASE, cursor statistics are traced, and the connection is
		/// removed from the table, closed, and no longer current. Exceptions go to the error
		/// handler.
		/// </summary>
		private void doCommit(String SQLText, long session_id)
		{
			int pos = 0;
			bool releasef = false;
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				String parsedSQL = Util.parse(SQLText, ref pos, true);
				if (parsedSQL == "")
				{
					break;
				}
				String upperSQL = parsedSQL.ToUpper();
				switch (upperSQL)
				{
					case "RELEASE":
						releasef = true;
						break;
				}
			}
			try
			{
				currentConnection.CommitTransaction(nist || ansi92, errorHandler);
				adotrace('2', "\t--SQL=COMMIT", Session_id);
				if (releasef)
				{	
					foreach (Statement cursor in currentConnection.statements.Values)
					{		// Write out cursor statistics
						switch (cursor.statType)
						{	
							case StatementType.staticCursor:				
							case StatementType.dynamicCursor:			
							case StatementType.singleton:
								if (cursor.cursorName != null)
								{
									adotrace('1', "\n\t*DISPOSE\n\t--PROG=" + cursor.progID + "\n\t--CURSOR_NAME=" + cursor.cursorName 
										+ "\n\t--EXECUTE/OPEN_COUNT=" + cursor.useCount + "\n\t--ZERO_ROW_COUNT=" + cursor.zeroRowCount 
										+ "\n\t--TOTAL_ROWS_FETCHED=" + cursor.totalRowCount, session_id);
									adotrace('1', "\t--MIN_ROWS_AFFECTED/FETCHED=" + cursor.minRowCount + "\n\t--MIN_ROWS_COUNT=" + 
										cursor.minCount + "\n\t--MAX_ROWS_AFFECTED/FETCHED=" + cursor.maxRowCount +
										"\n\t--MAX_ROWS_COUNT=" + cursor.maxCount, session_id);
									if (cursor.useCount > 0)
									{
										// The average uses integer division; for example 10 rows
										// over 4 opens prints 2.
										adotrace('1', "\t--AVG_ROWS_PER_OPEN=" + cursor.totalRowCount/cursor.useCount, session_id);
									}
								}								
								break;
						}
					}		// End write out cursor statistics
					connections.Remove(currentConnection.Name);
					currentConnection.Close(errorHandler);
					currentConnection = null;
				}
			}
			catch (System.Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Mirror of doCommit that uses RollbackTransaction. sqlacall passes empty text here, so
		/// RELEASE takes effect only when sqlxcall is given the text directly.
		/// </summary>
		private void doRollback(String SQLText, long session_id)
		{
			int pos = 0;
			bool releasef = false;
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				String parsedSQL = Util.parse(SQLText, ref pos, true);
				if (parsedSQL == "")
				{
					break;
				}
				String upperSQL = parsedSQL.ToUpper();
				switch (upperSQL)
				{
					case "RELEASE":
						releasef = true;
						break;
				}
			}
			try
			{
				currentConnection.RollbackTransaction(nist || ansi92, errorHandler);
				adotrace('2', "\t--SQL=ROLLBACK", Session_id);
				if (releasef)
				{
					foreach (Statement cursor in currentConnection.statements.Values)
					{		// Write out cursor statistics
						switch (cursor.statType)
						{	
							case StatementType.staticCursor:				
							case StatementType.dynamicCursor:			
							case StatementType.singleton:
								if (cursor.cursorName != null)
								{
									adotrace('1', "\n\t*DISPOSE\n\t--PROG=" + cursor.progID + "\n\t--CURSOR_NAME=" + cursor.cursorName 
										+ "\n\t--EXECUTE/OPEN_COUNT=" + cursor.useCount + "\n\t--ZERO_ROW_COUNT=" + cursor.zeroRowCount 
										+ "\n\t--TOTAL_ROWS_FETCHED=" + cursor.totalRowCount, session_id);
									adotrace('1', "\t--MIN_ROWS_AFFECTED/FETCHED=" + cursor.minRowCount + "\n\t--MIN_ROWS_COUNT=" + 
										cursor.minCount + "\n\t--MAX_ROWS_AFFECTED/FETCHED=" + cursor.maxRowCount +
										"\n\t--MAX_ROWS_COUNT=" + cursor.maxCount, session_id);
									if (cursor.useCount > 0)
									{
										adotrace('1', "\t--AVG_ROWS_PER_OPEN=" + cursor.totalRowCount/cursor.useCount, session_id);
									}
								}								
								break;
						}
					}		// End write out cursor statistics
					connections.Remove(currentConnection.Name);
					currentConnection.Close(errorHandler);
					currentConnection = null;
				}
			}
			catch (System.Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}


		/// <summary>
		/// Every token is scanned; ON sets the flag to true and OFF to false, and the last of them
		/// wins, so text with neither leaves false. The connection's AutoCommit takes the result.
		/// </summary>
		private void doAutoCommit(String SQLText)
		{
			int pos = 0;
			bool offf = false;
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			String parsedSQL;
			while (true)
			{
				parsedSQL = Util.parse(SQLText, ref pos, true);
				if (parsedSQL == "")
				{
					break;
				}
				String upperSQL = parsedSQL.ToUpper();
				switch (upperSQL)
				{
					case "ON":
						offf = true;
						break;
					case "OFF":
						offf = false;
						break;
				}
			}
			try
			{
				currentConnection.AutoCommit = offf;
				adotrace('2', "\t--SQL=SET AUTOCOMMIT" + parsedSQL.ToUpper(), Session_id);
			}
			catch (System.Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// SQLText is not used; the transaction simply starts on the current connection.
		/// </summary>
		private void doBeginTransaction(String SQLText)
		{
			adotrace('4', "\t\t\tdoBeginTransaction", Session_id);
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			try
			{
				currentConnection.BeginTransaction(errorHandler);
			}
			catch (System.Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// SET, TRANSACTION and ISOLATION are skipped, and every other token is added to the trace
		/// text and checked as a level word. Example: SET TRANSACTION ISOLATION LEVEL READ
		/// UNCOMMITTED traces LEVEL READ UNCOMMITTED and picks ReadUncommitted. With no level word
		/// the level stays Unspecified.
		/// </summary>
		private void doSetIsolation(String SQLText)
		{
			int pos = 0;
			IsolationLevel il = IsolationLevel.Unspecified;
			String ss = "";
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				String parsedSQL = Util.parse(SQLText, ref pos, true);
				if (parsedSQL == "")
				{
					break;
				}
				String upperSQL = parsedSQL.ToUpper();
				switch (upperSQL)
				{
					case "SET":
						continue;
					case "TRANSACTION":
						continue;
					case "ISOLATION":
						continue;
				}

				if (ss != "")
					ss = ss + " " + parsedSQL.ToUpper();
				else
					ss = parsedSQL.ToUpper();
				switch (parsedSQL.ToUpper())
				{
					case "UNCOMMITTED":
						il = IsolationLevel.ReadUncommitted;
						break;
					case "COMMITTED":
						il = IsolationLevel.ReadCommitted;
						break;
					case "REPEATABLE":
						il = IsolationLevel.RepeatableRead;
						break;
					case "SERIALIZABLE":
						il = IsolationLevel.Serializable;
						break;
				}
			}
			if (il != IsolationLevel.Unspecified) {
				adotrace('2', "\t--ISOLATION=" + ss, Session_id);
			}
			else {
				adotrace('2', "\t--ISOLATION=UNSPECIFIED", Session_id);
			}
			try
			{
				currentConnection.TransactionIsolation = il;
			}
			catch (System.Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Maps the last recognised keyword to a scroll option; FAST, FASTFORWARD and SCROLL all
		/// give SQL_CURSOR_SCROLL. From the first recognised keyword on, each token is joined
		/// without spaces into the trace text. The result replaces this block's option for later
		/// OPEN calls, and it is Unspecified when nothing matched.
		/// </summary>
		private void doSetScrolloption(String SQLText)
		{
			int pos = 0;
			String parsedSQL;
			String str = "";
			StatementScrolloption sso = StatementScrolloption.SQL_CURSOR_UNSPECIFIED;
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				parsedSQL = Util.parse(SQLText, ref pos, true);
				if (parsedSQL == "")
				{
					break;
				}
				switch (parsedSQL.ToUpper())
				{
					case "DYNAMIC":
						sso = StatementScrolloption.SQL_CURSOR_DYNAMIC;
						break;
					case "FAST":
						sso = StatementScrolloption.SQL_CURSOR_SCROLL;
						break;
					case "FASTFORWARD":
						sso = StatementScrolloption.SQL_CURSOR_SCROLL;
						break;
					case "FORWARD":
						sso = StatementScrolloption.SQL_CURSOR_FORWARD_ONLY;
						break;
					case "KEYSET":
						sso = StatementScrolloption.SQL_CURSOR_KEYSET_DRIVEN;
						break;
					case "SCROLL":
						sso = StatementScrolloption.SQL_CURSOR_SCROLL;
						break;
					case "STATIC":
						sso = StatementScrolloption.SQL_CURSOR_STATIC;
						break;
				}
				if  (sso != StatementScrolloption.SQL_CURSOR_UNSPECIFIED) {
					if (parsedSQL != "")
						str = str + parsedSQL;
				}
			}
			if (sso != StatementScrolloption.SQL_CURSOR_UNSPECIFIED) {
				adotrace('2', "\t--SCROLLOPTION=" + str.ToUpper(), Session_id);
			}
			else {
				adotrace('2', "\t--SCROLLOPTION=UNSPECIFIED", Session_id);
			}
			try
			{
				instScrolloption = sso;
			}
			catch (System.Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}

		/// <summary>
		/// Maps the last recognised keyword: LOCK or LOCKCC to lock, READ or READONLY to read-only,
		/// OPTCC to row versions, and OPTCCVAL or OPTIMISTIC to values. The result replaces this
		/// block's concurrency for later OPEN calls, and it is Unspecified when nothing matched.
		/// </summary>
		private void doSetConcurrency(String SQLText)
		{
			int pos = 0;
			String parsedSQL = "";
			String str = "";
			StatementConcurrency sc = StatementConcurrency.SQL_CONCUR_UNSPECIFIED;
			if (currentConnection == null) 
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
				return;
			}
			while (true)
			{
				parsedSQL = Util.parse(SQLText, ref pos, true);
				if (parsedSQL == "")
				{
					break;
				}
				switch (parsedSQL.ToUpper())
				{
					case "LOCK":
					case "LOCKCC":
						sc = StatementConcurrency.SQL_CONCUR_LOCK;
						break;
					case "READ":
					case "READONLY":
						sc = StatementConcurrency.SQL_CONCUR_READ_ONLY;
						break;
					case "OPTCC":
						sc = StatementConcurrency.SQL_CONCUR_ROWVER;
						break;
					case "OPTCCVAL":
					case "OPTIMISTIC":
						sc = StatementConcurrency.SQL_CONCUR_VALUES;
						break;
				}
				if  (sc != StatementConcurrency.SQL_CONCUR_UNSPECIFIED) {
					if (parsedSQL != "")
						str = str + parsedSQL;
				}
			}
			if (sc != StatementConcurrency.SQL_CONCUR_UNSPECIFIED) {
				adotrace('2', "\t--CONCURRENCY=" + str.ToUpper(), Session_id);
			}
			else {
				adotrace('2', "\t--CONCURRENCY=UNSPECIFIED", Session_id);
			}
			try
			{
				instConcurrency = sc;
			}
			catch (System.Exception e)
			{
				errorHandler.ProcessException(e);
			}
		}


		/// <summary>
		/// sqlastrt, presqlastop and sqlastop read this on every call, so changing it while
		/// statements are running sends later calls to a different block.
		/// </summary>
		public static bool	IsolateThreads 
		{
			get
			{
				return threadIsolate;
			}
			set
			{
				threadIsolate = value;
			}
		}

		/// <summary>
		/// When true it takes precedence over IsolateThreads in sqlastrt and in the stop calls.
		/// </summary>
		public static bool	IlObjectify 
		{
			get
			{
				return ilObjectify;
			}
			set
			{
				ilObjectify = value;
			}
		}

		/// <summary>
		/// Only the first character of the value is kept, so an empty string throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static String	TraceLevel
		{
			get
			{
				return tracelevel.ToString();
			}
			set
			{
				tracelevel = value[0];
			}
		}

		/// <summary>
		/// The code of the first character, narrowed to a byte, is cast to TARGETDB. The getter
		/// returns the enum name, not that character.
		/// </summary>
		public static String	TargetDB
		{
			get
			{
				return targetdb.ToString();
			}
			set
			{
				targetdb = (TARGETDB)(byte)value[0];
			}	
		}

		/// <summary>
		/// Only the first character is kept; the version tests compare it by character code.
		/// </summary>
		public static String	ESQLVersion
		{
			get
			{
				return esqlversion.ToString();
			}
			set
			{
				esqlversion = value[0];
			}
		}
		public static String	DebugFlag
		{
			get
			{
				return debugflag.ToString();
			}
			set
			{
				debugflag = value[0];
			}
		}

		public static bool	ANSI92
		{
			get
			{
				return ansi92;
			}
			set
			{
				ansi92 = value;
			}
		}

		/// <summary>
		/// Turning NIST on also makes lock concurrency and scroll the defaults for blocks
		/// initialised afterwards. Turning it off leaves those defaults unchanged.
		/// </summary>
		public static bool	NIST
		{
			get
			{
				return nist;
			}
			set
			{
				nist = value;
				if (nist)
				{
					defaultConcurrency  = StatementConcurrency.SQL_CONCUR_LOCK;
					defaultScrolloption = StatementScrolloption.SQL_CURSOR_SCROLL;
				}
			}
		}
		
		/// <summary>
		/// Read when a block is initialised and when connections are created or bound.
		/// </summary>
		public static bool	AutoCommit
		{
			get
			{
				return autocommit;
			}
			set
			{
				autocommit = value;
			}
		}

		/// <summary>
		/// Text that is not numeric makes Convert.ToInt32 throw.
		/// </summary>
		public static String	StatementCache
		{
			get
			{
				return stmtcache.ToString();
			}
			set
			{
				stmtcache = Convert.ToInt32(value);
			}
		}

		/// <summary>
		/// Text that does not convert falls back to 8.
		/// </summary>
		public static String	Pf_Upd_Cursor
		{
			get
			{
				return pf_upd_cursor.ToString();
			}
			set
			{
				try 
				{
					pf_upd_cursor = Convert.ToInt32(value);
				}
				catch (System.Exception) 
				{
					pf_upd_cursor = 8;
				}
			}
		}
		public static bool	DetectDate
		{
			get
			{
				return detectDate;
			}
			set
			{
				detectDate = value;
			}
		}
		
		public static bool	CursorIsCaseSensitive
		{
			get
			{
				return cursorCaseSensitive;
			}
			set
			{
				cursorCaseSensitive = value;
			}
		}

		public static bool	CheckSingleton
		{
			get
			{
				return checksingleton;
			}
			set
			{
				checksingleton = value;
			}
		}


		public static bool	CheckDupCursor
		{
			get
			{
				return checkdupcursor;
			}
			set
			{
				checkdupcursor = value;
			}
		}

		public static bool	MainframeBehavior
		{
			get
			{
				return mainframebehavior;
			}
			set
			{
				mainframebehavior = value;
			}
		}

		public static bool Use_Pessimistic
		{
			get
			{
				return use_pessimistic;
			}
			set
			{
				use_pessimistic = value;
			}
		}

		public static bool	DefCursor_RO
		{
			get
			{
				return defcursor_ro;
			}
			set
			{
				defcursor_ro = value;
			}
		}

		/// <summary>
		/// Same first-character cast as TargetDB, into SCROLLTYPE.
		/// </summary>
		public static String	RO_Cursor
		{
			get
			{
				return ro_cursor.ToString();
			}
			
			set
			{
				ro_cursor = (SCROLLTYPE)(byte)value[0];
			}
		}

		public static	String	UPD_Cursor
		{
			get
			{
				return upd_cursor.ToString();
			}
			set
			{
				upd_cursor = (SCROLLTYPE)(byte)value[0];
			}
		}

		public static bool ODBCV3 {
			get {
				return odbcv3;
			}
			set {
				odbcv3 = value;
			}
		}

		/// <summary>
		/// Parses CONNECT text into a connection name, user, password and connection details, picks
		/// a provider factory, and creates and registers the connection. CONNECT TO looks the name
		/// up as a configured connection string, while USING or DSN takes a literal string whose
		/// ASSEMBLY=, CONNECTIONCLASS= and FACTORY= entries are read and removed. Example: CONNECT
		/// TO DB1 AS C1 USER u1 USING pw1 gives name C1 and user u1/pw1, and looks up DB1.
		/// </summary>
		public Connection CreateConnection(String sqlText, long session_id)
		{
			String userID   = "";
			String connectionString   = "";
			String name     = "";
			Connection newConnection = null;
			int pos;

			bool promptf = false;
			bool	usingf = false;
			bool   connectf = true;

			pos = 0;
			while (true)
			{
				String parsedSQL = Util.parse(sqlText, ref pos, true);
				if (parsedSQL == "")
				{
					break;
				}
				String upperParsedSQL = parsedSQL.ToUpper();
				switch (upperParsedSQL)
				{
					// The word after CONNECT decides the form; any other word in that place is
					// taken as the user id.
					case "CONNECT":
						parsedSQL = Util.parse(sqlText, ref pos, true);
						switch (parsedSQL.ToUpper())
						{
							case "TO":
								usingf = true;
								parsedSQL = Util.parse(sqlText, ref pos, true);
								connectionString = parsedSQL;
								break;
							case "WITH":
								parsedSQL = Util.parse(sqlText, ref pos, true);
								if (parsedSQL.ToUpper() == "PROMPT")
								{
									promptf = true;
								}
								break;
							case "DSN":
								connectionString = Util.parse(sqlText, ref pos, true);
								connectf = false;
								break;
							case "USING":
								connectionString = Util.parse(sqlText, ref pos, true);
								connectf = false;
								break;
							default:
								userID = parsedSQL;
								break;
						}
						break;
					case "AS":
					case "AT":
						name = Util.parse(sqlText, ref pos, true);
						break;
					case "USER":
						userID = Util.parse(sqlText, ref pos, true);
						break;
					case ".":
					case "/":
					case "\\":
					case "BY":
						// A separator or BY joins the next token onto the user id with a slash,
						// and the combined id is split again below.
						userID = userID + '/' + Util.parse(sqlText, ref pos, true);
						break;
					case "USING":
						if (usingf)
						{
							userID = userID + '/' + Util.parse(sqlText, ref pos, true);
						}
						else
						{
							connectionString = Util.parse(sqlText, ref pos, true);
						}
						break;
					case "WITH":
						parsedSQL = Util.parse(sqlText, ref pos, true);
						if (parsedSQL.ToUpper() == "PROMPT")
						{
							promptf = true;
						}
						break;
				}
			}
			if (promptf)
			{
				factory = null;
			}

			String asmName = "";
			String serverName = connectionString;
			String userName = "";
			String password = "";
			int pod;
			cls = "";
			factory = null;
			if(userID != "") 
			{
				// A dot is looked for before a slash. Example: u1/pw1 gives user u1 and password
				// pw1, u1/ gives user u1 and no password, and u1 alone gives no password.
				pod =   userID.IndexOf('.');
				if(pod < 0)	pod =  userID.IndexOf('/');
				if(pod < 0)
				{
					userName = userID;
				} 
				else 
				{
					userName = userID.Substring(0, (pod));
					if(pod < (userID.Length - 1)) 
					{
						password = userID.Substring(pod + 1);
					}
				}
			}
			// For a configured name, the lookup fills factory and returns the finished connection
			// string, and asmName becomes null.
			if (connectf) {
				serverName = GetFactoryInfo(connectionString, userName, password);
				asmName = null;
			} else {
				// Entries are split on ';' and compared in upper case, so key case does not
				// matter. Scanning stops at the next ordinary entry once both an assembly and a
				// class are known.
				String[] splitCon = connectionString.Split(';');
				pos = 0;
				foreach (String con in splitCon) {
					String upStr = con.ToUpper();
					if (upStr.StartsWith("ASSEMBLY=")) {
						asmName = con.Substring(9);
						try {
							// Removes the key=value entry and the ';' after it, if any, from the
							// text passed on.
							serverName = serverName.Remove(serverName.IndexOf(con), Math.Min(con.Length + 1, serverName.Length - serverName.IndexOf(con)));
						}
						catch (System.Exception) {
							errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701c", asmName);
							return null;
						}
					}
					else if (upStr.StartsWith("CONNECTIONCLASS=")) {
						cls = con.Substring(16);
						try {
							serverName = serverName.Remove(serverName.IndexOf(con), Math.Min(con.Length + 1, serverName.Length - serverName.IndexOf(con)));
						}
						catch (System.Exception) {
							errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701c", cls);
							return null;
						}
					}
					else if (upStr.StartsWith("FACTORY=")) {
						// FACTORY names the provider. Example: Data Source=x;FACTORY=P;Initial
						// Catalog=y leaves Data Source=x;Initial Catalog=y, and that remaining
						// text goes to provider P's builder. If no factory results, the connect
						// returns null.
						cls = con.Substring(8);
						try {
							serverName = serverName.Remove(serverName.IndexOf(con), Math.Min(con.Length + 1, serverName.Length - serverName.IndexOf(con)));
							GetFactoryInfo(serverName, userName, password, cls);
							if (factory == null) {
								return null;
							}
						}
						catch (System.Exception) {
							errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701c", cls);
							return null;
						}
					}
					else if (asmName != "" && cls != "") {
						break;
					}
				}
			}

			// From version 3.0, names are upper-cased, so AS c1 and AS C1 refer to the same
			// connection.
			if (esqlversion >= ESQLVERSION_30)
				name = name.ToUpper();
			// A name already in the table gives -19707; an empty server name or a missing factory
			// gives -19703.
			if (connections.Contains(name))
			{
				errorHandler.setSQLError(-19707, "IM001", "IDS_SQL_MSG_E707");
				return null;
			}
			if (serverName == "")
			{
				errorHandler.setSQLError(-19703, "IM001", "IDS_SQL_MSG_E703");
				return null;
			}
			if (factory == null) {
				errorHandler.setSQLError(-19703, "IM001", "IDS_SQL_MSG_E703");
				return null;
			}
			newConnection =  Connection.CreateConnection2(name, serverName, userName, password, asmName, cls, 
										   autocommit, IsolationLevel.Unspecified,  errorHandler, factory, session_id);
			// Only a connection that was actually created is registered.
			if (newConnection != null)
			{
				connections.Add(name, newConnection);
			}
			return newConnection;
		}

		/// <summary>
		/// Resolves a configured connection-string name. An unknown name returns an empty string
		/// and leaves factory null. Otherwise the provider factory is loaded and the stored string
		/// is rebuilt with the given user and password. Existing User ID or UID and Password or PWD
		/// keys are replaced; failing that, UID/PWD are added for System.Data.Odbc and User
		/// ID/Password for other providers. Any exception while editing returns null.
		/// </summary>
		private string GetFactoryInfo(String DSN, String UserID, String Password)
		{
			config = ConfigurationManager.OpenMachineConfiguration();
			cs = config.ConnectionStrings.ConnectionStrings;
			ConnectionStringSettings cs1 = ConfigurationManager.ConnectionStrings[DSN];
			String pn = " ";
			if (cs1 != null) {
				pn = cs1.ProviderName;
			} else {
				return "";
			}
			factory = DbProviderFactories.GetFactory(pn);
			csb = factory.CreateConnectionStringBuilder();
			csb.ConnectionString = cs1.ConnectionString;
			cls = pn;
			String cl = " ";
			try {
				if (UserID != "") {
					cl = "User ID";
					if (csb.ContainsKey(cl)) 
					{
						csb.Remove(cl);
						csb.Add(cl, UserID);
					}
					else
					{
						cl = "UID";
						if (csb.ContainsKey(cl)) {
							csb.Remove(cl);
							csb.Add(cl, UserID);
						}
						else if (pn == "System.Data.Odbc") {
							cl = "UID";
							csb.Add(cl, UserID);
						}
						else {
							cl = "User ID";
							csb.Add(cl, UserID);
						}
					}
				}
				if (Password != "") {
					cl = "Password";
					if (csb.ContainsKey(cl)) 
					{
						csb.Remove(cl);
						csb.Add(cl, Password);
					}
					else 
					{
						cl = "PWD";
						if (csb.ContainsKey(cl)) {
							csb.Remove(cl);
							csb.Add(cl, Password);
						}
						else if (pn == "System.Data.Odbc") {
							cl = "PWD";
							csb.Add(cl, Password);
						}
						else {
							cl = "Password";
							csb.Add(cl, Password);
						}
					}
				}
			}
			catch (System.Exception) {
				return null;
			}
			return csb.ConnectionString;
		}
		/// <summary>
		/// Loads the factory for the provider name in cls and loads con into its builder. A failure
		/// records -19701 and returns at once.
		/// </summary>
		private void GetFactoryInfo(string con, string UserID, string Password, string cls)
		{
			config = ConfigurationManager.OpenMachineConfiguration();
			cs = config.ConnectionStrings.ConnectionStrings;
			String pn = cls;
			try {
				factory = DbProviderFactories.GetFactory(pn);
				csb = factory.CreateConnectionStringBuilder();
			}
			catch (System.Exception) {
				errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701c", cls);
				return;
			}
			csb.ConnectionString = con;
		}

		/// <summary>
		/// Wraps an existing ADO.NET connection and transaction under a name. The fourth token is
		/// the name unless it is TO, in which case the name stays empty, and unlike
		/// CreateConnection the name is not upper-cased. A name already in use gives -19707. The
		/// wrapper is registered and made current only when it exists and SQLCODE is not negative.
		/// </summary>
		private void doBind(IDbConnection conn, IDbTransaction tran, String sqlText, long session_id)
		{
			adotrace('4', "\t\t\tdoBind", session_id);
			String name = "";
			int findAt = 0;
			String parsedSQL = Util.parse(sqlText, ref findAt, true); // CONNECT
			parsedSQL = Util.parse(sqlText, ref findAt, true); // USING
			parsedSQL = Util.parse(sqlText, ref findAt, true); // var
			parsedSQL = Util.parse(sqlText, ref findAt, true);
			if (parsedSQL.ToUpper() != "TO") name = parsedSQL;
			if (connections.Contains(name))
			{
				errorHandler.setSQLError(-19707, "IM001", "IDS_SQL_MSG_E707");
				return ;
			}
			Connection newConnection =  Connection.BindConnection(name, conn, tran, 
										   autocommit, IsolationLevel.Unspecified,  errorHandler, session_id);
			if ((newConnection != null) && errorHandler.SQLCode >= 0)
			{
				connections.Add(name, newConnection);
				currentConnection = newConnection;
			}
		}

		/// <summary>
		/// Leading DISCONNECT, CONNECT and RESET words are skipped, and the next token is the
		/// target. ALL traces statistics for every connection, closes them all and empties the
		/// table. An empty name, CURRENT or DEFAULT closes the current connection. Any other name
		/// is looked up, upper-cased from version 3.0, and closed. Example: DISCONNECT C1 closes C1
		/// and makes the unnamed connection current if one exists.
		/// </summary>
		public void doDisconnect(String sqlText, long session_id)
		{
			String name = "";
			Connection connection;
			int findat = 0;
			Connection connv;
			String parsedSQL;
			String upperSQL;
			do
			{
				parsedSQL = Util.parse(sqlText, ref findat, true); // DISCONNECT/CONNECT/RESET
				upperSQL = parsedSQL.ToUpper();
			} while (upperSQL == "CONNECT" || upperSQL == "RESET" || upperSQL == "DISCONNECT");

			name = parsedSQL;
			switch (name.ToUpper())
			{
				case "ALL":
					IEnumerator list = connections.Values.GetEnumerator();
					while (list.MoveNext())
					{
						connv = (Connection)list.Current;
						foreach (Statement cursor in connv.statements.Values) {
							switch (cursor.statType)
							{	
								case StatementType.staticCursor:				
								case StatementType.dynamicCursor:			
								case StatementType.singleton:
									if (cursor.cursorName != null)
									{
										adotrace('1', "\n\t*DISPOSE\n\t--PROG=" + cursor.progID + "\n\t--CURSOR_NAME=" + cursor.cursorName 
											+ "\n\t--EXECUTE/OPEN_COUNT=" + cursor.useCount + "\n\t--ZERO_ROW_COUNT=" + cursor.zeroRowCount 
											+ "\n\t--TOTAL_ROWS_FETCHED=" + cursor.totalRowCount, session_id);
										adotrace('1', "\t--MIN_ROWS_AFFECTED/FETCHED=" + cursor.minRowCount + "\n\t--MIN_ROWS_COUNT=" + 
											cursor.minCount + "\n\t--MAX_ROWS_AFFECTED/FETCHED=" + cursor.maxRowCount +
											"\n\t--MAX_ROWS_COUNT=" + cursor.maxCount, session_id);
										if (cursor.useCount > 0)
										{
											adotrace('1', "\t--AVG_ROWS_PER_OPEN=" + cursor.totalRowCount/cursor.useCount, session_id);
										}
									}								
									break;
							}
						}		// End write out cursor statistics
						connv.Close(errorHandler);
					}
					connections.Clear();
					currentConnection = null;
					break;
				case "":
				case "CURRENT":
				case "DEFAULT":
					if (currentConnection != null) 
					{
						foreach (Statement cursor in currentConnection.statements.Values) {
							switch (cursor.statType)
							{	
								case StatementType.staticCursor:				
								case StatementType.dynamicCursor:			
								case StatementType.singleton:
									if (cursor.cursorName != null)
									{
										adotrace('1', "\n\t*DISPOSE\n\t--PROG=" + cursor.progID + "\n\t--CURSOR_NAME=" + cursor.cursorName 
											+ "\n\t--EXECUTE/OPEN_COUNT=" + cursor.useCount + "\n\t--ZERO_ROW_COUNT=" + cursor.zeroRowCount 
											+ "\n\t--TOTAL_ROWS_FETCHED=" + cursor.totalRowCount, session_id);
										adotrace('1', "\t--MIN_ROWS_AFFECTED/FETCHED=" + cursor.minRowCount + "\n\t--MIN_ROWS_COUNT=" + 
											cursor.minCount + "\n\t--MAX_ROWS_AFFECTED/FETCHED=" + cursor.maxRowCount +
											"\n\t--MAX_ROWS_COUNT=" + cursor.maxCount, session_id);
										if (cursor.useCount > 0)
										{
											adotrace('1', "\t--AVG_ROWS_PER_OPEN=" + cursor.totalRowCount/cursor.useCount, session_id);
										}
									}								
									break;
							}
						}		// End write out cursor statistics
						connections.Remove(currentConnection.Name);
						currentConnection.Close(errorHandler);
						currentConnection = null;
					}
					else
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
					}
					break;
				default:
					if (esqlversion >= ESQLVERSION_30)
						name = name.ToUpper();
					connection = (Connection)connections[name];
					if (connection != null)
					{
						foreach (Statement cursor in connection.statements.Values) {
							switch (cursor.statType)
							{	
								case StatementType.staticCursor:				
								case StatementType.dynamicCursor:			
								case StatementType.singleton:
									if (cursor.cursorName != null)
									{
										adotrace('1', "\n\t*DISPOSE\n\t--PROG=" + cursor.progID + "\n\t--CURSOR_NAME=" + cursor.cursorName 
											+ "\n\t--EXECUTE/OPEN_COUNT=" + cursor.useCount + "\n\t--ZERO_ROW_COUNT=" + cursor.zeroRowCount 
											+ "\n\t--TOTAL_ROWS_FETCHED=" + cursor.totalRowCount, session_id);
										adotrace('1', "\t--MIN_ROWS_AFFECTED/FETCHED=" + cursor.minRowCount + "\n\t--MIN_ROWS_COUNT=" + 
											cursor.minCount + "\n\t--MAX_ROWS_AFFECTED/FETCHED=" + cursor.maxRowCount +
											"\n\t--MAX_ROWS_COUNT=" + cursor.maxCount, session_id);
										if (cursor.useCount > 0)
										{
											adotrace('1', "\t--AVG_ROWS_PER_OPEN=" + cursor.totalRowCount/cursor.useCount, session_id);
										}
									}								
									break;
							}
						}		// End write out cursor statistics
						connections.Remove(name);
						connection.Close(errorHandler);
						// After a named disconnect, the unnamed connection becomes current if one
						// exists. Otherwise a disconnected current connection is no longer current.
						if (connections.Contains(""))
						{
							currentConnection = (Connection)connections[""];
						}
						else if (currentConnection == connection)
						{
							currentConnection = null;
						}
					}
					else
					{
						errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", name);
					}
					break;
			}
		}

		/// <summary>
		/// Detaches a bound connection. The fourth token is the name, and empty, CURRENT or DEFAULT
		/// mean the current connection. The connection is removed from the table and given the
		/// NIST-or-ANSI92 flag through Unbind. After a named unbind, the current connection follows
		/// the same rule as after a named disconnect.
		/// </summary>
		private void  doUnbind(String sqlText)
		{
			String name = "";
			int findat = 0;
			adotrace('4', "\t\t\tdoUnbind", Session_id);
			String parsedSQL = Util.parse(sqlText, ref findat, true); // UNBIND
			parsedSQL = Util.parse(sqlText, ref findat, true); // CONNECTION
			parsedSQL = Util.parse(sqlText, ref findat, true);
			name = Util.parse(sqlText, ref findat, true); // connectionName
			switch (name.ToUpper())
			{
				case "":
				case "CURRENT":
				case "DEFAULT":
					if (currentConnection != null)
					{
						connections.Remove(currentConnection.Name);
						currentConnection.Unbind(nist || ansi92, errorHandler);
						currentConnection = null;
					}
					else
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
					}
					break;
				default:
					Connection connection = (Connection)connections[name];
					if (connection != null)
					{
						connections.Remove(name);
						connection.Unbind(nist || ansi92, errorHandler);
						if (connections.Contains(""))
						{
							currentConnection = (Connection)connections[""];
						}
						else if (currentConnection == connection)
						{
							currentConnection = null;
						}
					}
					else
					{
						errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", name);
					}
					break;
			}
		}

		/// <summary>
		/// Gives a bound connection a new transaction. The fourth token picks the target: WITH,
		/// CURRENT or DEFAULT mean the current connection, and any other token is looked up as a
		/// name in the table.
		/// </summary>
		private void  doRebind(String sqlText, IDbTransaction trans)
		{
			String name = "";
			int findat = 0;
			adotrace('4', "\t\t\tdoRebind", Session_id);
			String parsedSQL = Util.parse(sqlText, ref findat, true); // REBIND
			parsedSQL = Util.parse(sqlText, ref findat, true); // CONNECTION
			parsedSQL = Util.parse(sqlText, ref findat, true); // connectionName
			name = Util.parse(sqlText, ref findat, true); // "WITH"
			switch (name.ToUpper())
			{
				case "WITH":
				case "CURRENT":
				case "DEFAULT":
					if (currentConnection != null)
					{
						currentConnection.Rebind(nist || ansi92, trans, errorHandler);
					}
					else
					{
						errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702b");
					}
					break;
				default:
					Connection connection = (Connection)connections[name];
					if (connection != null)
					{
						connection.Rebind(nist || ansi92, trans, errorHandler);
					}
					else
					{
						errorHandler.setSQLError(-19701, "IM001", "IDS_SQL_MSG_E701b", name);
					}
					break;
			}
		}

		/// <summary>
		/// An unknown name leaves no current connection and sets -19702. From version 3.0 the name
		/// is upper-cased, as CreateConnection does.
		/// </summary>
		private void setCurrentConnection(String name)
		{
			adotrace('4', "\t\t\tsetCurrentConnection", Session_id);
			if (esqlversion >= ESQLVERSION_30)
				name = name.ToUpper();
			Connection connection;
			connection = (Connection)connections[name];
			currentConnection = connection;
			if (connection == null)
			{
				errorHandler.setSQLError(-19702, "IM001", "IDS_SQL_MSG_E702a");
			}
		}

		/// <summary>
		/// For text that starts with AT and a name, it saves the current connection, switches to
		/// the named one, and returns the text after the name. Other text comes back unchanged.
		/// Example: AT C2 SELECT ... runs the select on C2, and sqlastop_common switches back
		/// afterwards.
		/// </summary>
		private String doAt(String SQLText)
		{
			int findAt = 0;
			String name = "";
			String word;
			adotrace('4', "\t\t\tdoAt", Session_id);
			word = Util.parse(SQLText, ref findAt, true); // AT
			if (word.ToUpper() == "AT")
			{							// parse connection name
				name = Util.parse(SQLText, ref findAt, true);	// connName
				savedConnection = currentConnection;			// save current connection
				setCurrentConnection(name);						// set new acting one
			}
			else
			{
				return SQLText;
			}
			return SQLText.Substring(findAt);
		}

		/// <summary>
		/// Needs the exact words SET CONNECTION followed by a name; any other start returns without
		/// setting an error.
		/// </summary>
		private void doSetConnection(String SQLText)
		{
			int findAt = 0;
			String name = "";
			adotrace('4', "\t\t\tdoSetConnection", Session_id);
			String setString = Util.parse(SQLText, ref findAt, true);
			if (setString.ToUpper() != "SET") return;
			setString = Util.parse(SQLText, ref findAt, true);
			if (setString.ToUpper() != "CONNECTION") return;
			name = Util.parse(SQLText, ref findAt, true);
			setCurrentConnection(name);
		}

		/// <summary>
		/// Checks SQL text against the current connection. A throwaway static-cursor statement
		/// under program PROGID, id 0, section 0 and block 1 runs with CommandBehavior.SchemaOnly,
		/// which asks only for result metadata; it is then cancelled, disposed, closed and dropped,
		/// and the transaction is rolled back. Any failure, including having no connection, goes
		/// into the error status, and the resulting SQLCODE is returned.
		/// </summary>
		public int SyntaxCheck(string hasParams, string sourcecode)
		{
			try  
			{
				errorHandler.Reset();
				if (currentConnection == null) 
				{
					string customerString = Error.MsgLookup.GetString("IDS_SQL_MSG_SYNTAXCHK_FAIL");
					throw new System.Exception(customerString);
				}
				Statement cursor = currentConnection.CreateStatement(StatementType.staticCursor, sourcecode, 
																	 "PROGID", 0, 0, 0,
																	 SQLDAs[1], this.ErrorHandler);
				// hasParams "Y" binds values from block 1, which the caller must already have
				// filled.
				if (hasParams == "Y")
					cursor.BindParameters(SQLDAs[1], currentConnection.NamedParams, currentConnection.ParamPrefix, ErrorHandler, Session_id);
				IDataReader reader = cursor.cmd.ExecuteReader(CommandBehavior.SchemaOnly);
				if (!reader.IsClosed)
					reader.Close();
				// Each clean-up step has its own catch, so one failing step does not stop the
				// rest.
				try  
				{
					cursor.cmd.Cancel();
				}
				catch (Exception)
				{
				}
				try  
				{
					cursor.cmd.Dispose();
				}
				catch (Exception)
				{
				}
				try  
				{
					cursor.Close(ErrorHandler, Session_id);
				}
				catch (Exception)
				{
				}
				currentConnection.RemoveStatement("PROGID", 0, 0, errorHandler, Session_id);
				try
				{
					currentConnection.RollbackTransaction(true, errorHandler);
				}
				catch (Exception)
				{
				}
	
			}
			catch (System.Exception e)
			{
				ErrorHandler.ProcessException(e);
				if (currentConnection != null) 
				{
					currentConnection.RollbackTransaction(true, errorHandler);
				}
			}
			return SQLCode;
		}

		//------------------------------------
		//  Error handling properties
		//------------------------------------

		public Error ErrorHandler
		{
			get
			{
				return errorHandler;
			}
		}
		//-----------------------------------
		//  sqlgintp    
		//-----------------------------------
		//	external function to have SQLCODE=(-691) errmc
		//	printed on buffer with length of "line_width".
		//-----------------------------------
		public String sqlgintp(short buffer_length, short line_width)
		{
			// Returns the whole message; buffer_length and line_width are not applied here.
			return errorHandler.SQLMessage;
		}

		/// <summary>
		/// These properties give read-only views of the error handler's status for the current
		/// statement.
		/// </summary>
		public int SQLCode
		{
			get
			{
				return errorHandler.SQLCode;
			}

		}

		public String SQLState
		{
			get
			{
				return errorHandler.SQLState;
			}
		}

		public String SQLErrmc
		{
			get
			{
				return errorHandler.SQLErrmc;
			}
		}

		public short SQLErrml
		{
			get
			{
				return errorHandler.SQLErrml;
			}
		}
		
		public string SQLMessage
		{
			get
			{
				return errorHandler.SQLMessage;
			}
		}

		//	Additional properties added for Mainframe-style compatibility
		public int SQLErrD1
		{
			get
			{
				return errorHandler.SQLErrD1;
			}
		}

		public int SQLErrD2
		{
			get
			{
				return errorHandler.SQLErrD2;
			}
		}

		public int SQLErrD3
		{
			get
			{
				return errorHandler.SQLErrD3;
			}
		}

		public int SQLErrD4
		{
			get
			{
				return errorHandler.SQLErrD4;
			}
		}

		public int SQLErrD5
		{
			get
			{
				return errorHandler.SQLErrD5;
			}
		}

		public int SQLErrD6
		{
			get
			{
				return errorHandler.SQLErrD6;
			}
		}

		public String SQLWarn0
		{
			get
			{
				return errorHandler.SQLWarn0;
			}
		}

		public String SQLWarn1
		{
			get
			{
				return errorHandler.SQLWarn1;
			}
		}

		public String SQLWarn2
		{
			get
			{
				return errorHandler.SQLWarn2;
			}
		}

		public String SQLWarn3
		{
			get
			{
				return errorHandler.SQLWarn3;
			}
		}

		public String SQLWarn4
		{
			get
			{
				return errorHandler.SQLWarn4;
			}
		}

		public String SQLWarn5
		{
			get
			{
				return errorHandler.SQLWarn5;
			}
		}

		public String SQLWarn6
		{
			get
			{
				return errorHandler.SQLWarn6;
			}
		}

		public String SQLWarn7
		{
			get
			{
				return errorHandler.SQLWarn7;
			}
		}

		public String SQLWarn8
		{
			get
			{
				return errorHandler.SQLWarn8;
			}
		}

		public String SQLWarn9
		{
			get
			{
				return errorHandler.SQLWarn9;
			}
		}

		public String SQLWarn10
		{
			get
			{
				return errorHandler.SQLWarn10;
			}
		}

		public void ProcessException(System.Exception e) {
			errorHandler.ProcessException(e);
		}

		/// <summary>
		/// Reads and writes the static Session_id, so the value is shared by every block in the
		/// process.
		/// </summary>
		public long SessionID
		{
			get {
				return Session_id;
			}
			set {
				Session_id = value;
			}
		}
		
		
	}
}
