using QuabeVex.COBOL.FileHandler.Safe;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Text;


namespace WeldeTix
{
    #region The main SQL runtime classes
    /// <summary>
    /// This is the main runtime redirection class for both ADO and SQLCLR work.
    /// </summary>
    public class WeldeTix
    {
        /// <summary>
        ///  SQL connection related variables
        /// </summary>
        public Connection currentConnection;                        // Current context connection
        internal bool abortStatement;                               // flag to indicate failure of a statement
        internal int arrayCount;                                    // number of non-zero elements in the array of output SqlParameters
        internal int forCount;                                      // number of non-zero elements in the array for parameters used to convert to character
        internal RunUnit runUnit;                               // the runUnit for the current object being executed
        internal int xCallIterationCount;                           // count of calls made for the current statement
        internal bool checkAndClearDiagnostics;                     // flag to start clearing diagnostics in a 'begin call'

        /// <summary>
        ///  Runtime related variables
        /// </summary>
        public string currentProg;                                  // Current executing program
        private bool use64BitCOBOLPointers;                         // flag to indicate if presented pointers to us should be 4 or 8 bytes
        internal IObjectControl currentInstance;                   // the program instance currently being executed
        internal PID currentPID;                                    // PID info that is related to the current executing program
        private PID masterPID;                                      // PID info of the first program, used as the default settings
        public int currentObject;                                   // used when processing arrays, things like host variables
        private bool doneForCorrection;                             // temporary value to indicate if we looked into "fors" already
        private bool atDBFlag;                                      // Indicates that @DB appear in the statement
        private Statement statementForData;                         // The statement in which the @DB occurs
        private int errorCount;                                     // the number of errors we have found in our checks at prepare time

        /// <summary>
        ///  Cursor related settings
        /// </summary>
        internal bool isRowsetCursor;                               // flag to indicate if the current cursor is a rowset one
        internal bool rowsetFetched;                                // flag to indicate if the rowset has been fetched
        internal Int32 actualRowsetSize;                            // actually how many records were fetched
        public bool runningInSqlClr;
        public DataTable sqlMapCodes;                              // The sql Map file (used for runtime overrides)

        /// <summary>
        /// the following are pid overrides
        /// </summary>
        internal string pidPlanName;
        private string pidConToken;
        internal bool gForceUnprepare;

        // We need to keep setting our instance values based on the possible PID values assigned to the given program
        //   this puts a definitive order on who can overwrite whom
        internal TARGETDB targetdb;                                 // what db am i connecting to
        internal char esqlversion;                                  // which ESQL version
        internal bool ansi92;                                       // do all ansi92 processing
        internal bool nist;                                         // do limited ISO processing
        internal bool autocommit;                                   // same autocommit
        internal int stmtcache;                                     // what is the max statement caches
        internal int pf_upd_cursor;                                 // what the number of fetches in an updatable cursor
        internal int pf_ro_cursor;                                  // what the fetch is for a readonly cursor
        internal DetectDateMode detectDate;                         // NEVER, ADO_LEGACY, NATIVE, ANSI
        internal IsolationLevel Isolation;
        internal bool threadIsolate;                                // if we want to enforce a single connection per thread (executing program context)
        internal bool cursorCaseSensitive;                          // whether cursors and their data will be case sensitive to the value or not
        internal bool checksingleton;                               // force checking any cursor if needed
        internal bool nochecksingleton;                             // force the turn off of checking
        internal bool checkdupcursor;                               // force dbrm and esql programs to check dup cursor
        internal char tracelevel;                                   // force tracing of ADO calls
        internal bool ilObjectify;
        internal BEHAVIOR behavior;                                 // how the whole update may behave 
        internal CONCURRENCY upd_concurrency;                       // concurrency mode for any updateable cursors
        internal SCROLLTYPE upd_cursor;                             // what the update cursor type will be
        internal SCROLLTYPE ro_cursor;                              // what the readOnly cursor type will be

        internal bool defcursor_ro;                                 // Are undeclared cursors read only
        internal bool odbcv3;
        internal bool allownull;                                    // do we want to allow nulls to be delivered as raw null (for indicator to work)
        internal bool inst_autocommit;                              // this is an instance autocommit from connect as autocommit
        internal bool isEBCDIC;                                     // is someone trying to connect to the mainframe (which would mean we would have to do more ebcdic checking)
        internal bool isSOLBENOR;                                        // is this an SOLBENOR build?
        internal char datedelim;                                    // these are the time and date processing values in ESQL
        internal char timedelim;
        internal char tstampsep;
        internal bool nestedCLRDebug;
        internal bool noRsLocators;
        internal String QualValue;

        // Externalize the transGuaranteed and no commit
        internal bool sqlclrtransSetting;
        internal bool spCommitOnReturnSetting;
        internal bool sqlclrDisplay;
        internal bool checkCallParams;
        internal bool smartCursors;
        internal bool portableUnicode;
        internal bool describeVarchar;
        internal bool describeDTchar;
        internal bool procob;
        internal bool unsafe_null;
        internal char init_setting;                                 // do we initialize numerics, chars or group for any 'null' output parameters
        internal bool spThrowException;
        internal bool dontCloseOnCommit;
        internal bool dontCloseOnRB;
        internal AdoCursorMode optimizeAdoCursors;
        internal picxBindingMode picxBinding;
        internal bool noWhereCurrent;
        internal bool useTxScope;

        internal USEDBRM usedbrm;
        internal DIALECT dialect;
        internal StringBuilder Sb;
        internal const int SQLA_CONNECT = 30;
        internal const int SQLA_UNBIND_CONNECT = 68;
        private Dictionary<string, PID> pids;
        private bool stopped;
        private bool checkSqlMap;

        /// <summary>
        /// AdoAnsiBinding - allow for setting the ado.net behavior and processing of Strings as AnsiString vs UNICODE
        /// </summary>
        public bool AdoAnsiBinding { get; set; }

        /// <summary>
        /// FormatDate
        /// </summary>
        public Char FormatDate { get; set; }

        /// <summary>
        /// FormatTime
        /// </summary>
        public Char FormatTime { get; set; }

        #region Entry Point Methods
        #region ESQL Calls

        /// <summary>
        /// adoastrt - prepares the runtime settings for the program identified by the PID
        /// </summary>
        public void adoastrt(
            Reference pid,
            IObjectControl pgInstance,
            Reference Sqlca)
        {
            /// <summary>
            /// Preset our instance and work area
            /// </summary>
            currentInstance = pgInstance;
            Sb = new StringBuilder();
            // Per-statement state is reset on every entry, whether or not the program changed.
            xCallIterationCount = 0;
            checkAndClearDiagnostics = true;
            rowsetFetched = false;
            actualRowsetSize = 0;
            isRowsetCursor = false;
            stopped = false;
            errorCount = 0;
            gForceUnprepare = false;

            // Pointer size comes from the program instance's run unit when available, otherwise
            // from this object's run unit; a size of 8 selects 64-bit pointers.
            if (null != pgInstance && null != pgInstance._MF_CONTROL.runUnit)
            {
                use64BitCOBOLPointers = (pgInstance._MF_CONTROL.runUnit.GetCurrentProgramPointerSize == 8);
            }
            else
            {
                use64BitCOBOLPointers = (runUnit.GetCurrentProgramPointerSize == 8);
            }

            /// <summary>
            /// We use the program name as the means to figure out what the PID information was
            /// </summary>
            String newProg;
            // A first 2-byte value of 340 marks an SQLCA passed in place of a PID; the program
            // name is then read from a different offset and length.
            if (340 == pid.Get2Comp5(0))
            {
                // Dealing with Sqlca rather than a pid reference
                newProg = pid.GetString(SQLA_UNBIND_CONNECT, SQLA_CONNECT, runUnit).Trim();
            }
            else
            {
                newProg = pid.GetString(164, 128, runUnit).Trim();
            }


            // Settings are only reloaded when the program changes; repeated statements from the
            // same program keep whatever values are already on the instance.
            if (currentProg != newProg)
            {
                currentProg = newProg;
                // PIDs are cached by trimmed program name, so a program's settings are parsed once
                // and reused on later entries.
                if (pids.ContainsKey(currentProg))
                {
                    currentPID = (PID)pids[currentProg];
                }
                else
                {
                    currentPID = new PID(pid, runUnit);
                    pids.Add(currentProg, currentPID);
                }
                // The first program seen becomes the master PID and seeds every setting once;
                // later programs only overwrite the subset assigned below, so the master's values
                // remain the defaults for the rest.
                if (null == masterPID)
                {
                    masterPID = currentPID;
                    inst_autocommit = masterPID.autocommit;
                    esqlversion = masterPID.esqlversion;
                    targetdb    = masterPID.targetdb;
                    ansi92      = masterPID.ansi92;
                    nist        = masterPID.nist;
                    autocommit  = masterPID.autocommit;
                    stmtcache = masterPID.stmtcache;
                    detectDate = masterPID.detectDate;
                    Isolation = masterPID.Isolation;
                    threadIsolate = masterPID.threadIsolate;
                    cursorCaseSensitive = masterPID.cursorCaseSensitive;
                    checksingleton = masterPID.checksingleton;
                    nochecksingleton = masterPID.nochecksingleton;
                    checkdupcursor = masterPID.checkdupcursor;
                    tracelevel = masterPID.tracelevel;
                    ilObjectify = masterPID.ilObjectify;

                    odbcv3 = masterPID.odbcv3;
                    AdoAnsiBinding = masterPID.AdoAnsiBinding;
                    allownull = masterPID.allownull;
                    behavior = masterPID.behavior;
                    upd_concurrency = masterPID.upd_concurrency;
                    defcursor_ro = masterPID.defcursor_ro;
                    pf_upd_cursor = masterPID.pf_upd_cursor;
                    pf_ro_cursor = masterPID.pf_ro_cursor;
                    upd_cursor = masterPID.upd_cursor;
                    ro_cursor = masterPID.ro_cursor;
                    usedbrm = masterPID.usedbrm;
                    dialect = masterPID.dialect;
                    FormatDate = masterPID.FormatDate;
                    FormatTime = masterPID.FormatTime;
                    pidPlanName = masterPID.PidPlanName;
                    pidConToken = masterPID.PidConToken;
                }
                // Cursor behaviour settings come from the current program only when it asks for a
                // non-OLD behavior; otherwise the master program's values are restored, so a
                // previous program's cursor settings never carry over.
                if (BEHAVIOR.OLD != currentPID.behavior)
                {
                    behavior = currentPID.behavior;
                    upd_concurrency = currentPID.upd_concurrency;
                    defcursor_ro = currentPID.defcursor_ro;
                    pf_upd_cursor = currentPID.pf_upd_cursor;
                    pf_ro_cursor = currentPID.pf_ro_cursor;
                    upd_cursor = currentPID.upd_cursor;
                    ro_cursor = currentPID.ro_cursor;
                }
                else
                {
                    behavior = masterPID.behavior;
                    upd_concurrency = masterPID.upd_concurrency;
                    defcursor_ro = masterPID.defcursor_ro;
                    pf_upd_cursor = masterPID.pf_upd_cursor;
                    pf_ro_cursor = masterPID.pf_ro_cursor;
                    upd_cursor = masterPID.upd_cursor;
                    ro_cursor = masterPID.ro_cursor;
                }
                esqlversion = currentPID.esqlversion;
                detectDate = currentPID.detectDate;
                Isolation = currentPID.Isolation;
                usedbrm = currentPID.usedbrm;
                dialect = currentPID.dialect;
                FormatDate = currentPID.FormatDate;
                FormatTime = currentPID.FormatTime;
                pidPlanName = currentPID.PidPlanName;
                pidConToken = currentPID.PidConToken;
                // 'E' in the PID character set marks an EBCDIC target, which needs extra
                // conversion checks.
                isEBCDIC = ('E' == currentPID.CHARSET);
                isSOLBENOR = currentPID.SOLBENOR;
                datedelim = currentPID.datedelim;
                timedelim = currentPID.timedelim;
                tstampsep = currentPID.tstampsep;
                nestedCLRDebug = currentPID.nestedCLRDebug;
                noRsLocators = currentPID.noRsLocators;
                QualValue = currentPID.QualValue;

                sqlclrtransSetting = currentPID.sqlclrtransSetting;
                spCommitOnReturnSetting = currentPID.spCommitOnReturnSetting;
                sqlclrDisplay = currentPID.sqlclrDisplay;
                checkCallParams = currentPID.checkCallParams;
                smartCursors = currentPID.smartCursors;
                portableUnicode = currentPID.portableUnicode;
                describeVarchar = currentPID.describeVarchar;
                describeDTchar = currentPID.describeDTchar;
                procob = currentPID.procob;
                unsafe_null = currentPID.unsafe_null;
                init_setting = currentPID.init_setting;
                spThrowException = currentPID.spThrowException;

                dontCloseOnCommit = currentPID.dontCloseOnCommit;
                dontCloseOnRB = currentPID.dontCloseOnRB;
                optimizeAdoCursors = currentPID.optimizeAdoCursors;
                picxBinding = currentPID.picxBinding;
                noWhereCurrent = currentPID.noWhereCurrent;
            }

            // Connection-level options win over the program's PID settings; a blank character (or
            // NEVER for date detection) means the connection does not override and the PID value
            // is put back.
            if (null != currentConnection)
            {
                // An hcoss-enabled connection forces the mainframe dialect regardless of what the
                // program was precompiled with.
                if (currentConnection.hcossEnabled == true)
                {
                    dialect = DIALECT.MAINFRAME;
                }
                else
                {
                    dialect = currentPID.dialect;
                }

                if (' ' != currentConnection.dateOption)
                {
                    FormatDate = currentConnection.dateOption;
                }
                else
                {
                    FormatDate = currentPID.FormatDate;
                }
                if (' ' != currentConnection.timeOption)
                {
                    FormatTime = currentConnection.timeOption;
                }
                else
                {
                    FormatTime = currentPID.FormatTime;
                }
                // NEVER acts as "not set" here, so a connection cannot use it to turn date
                // detection off when the PID enables it.
                if (DetectDateMode.NEVER != currentConnection.detectDateOption)
                {
                    detectDate = currentConnection.detectDateOption;
                }
                else
                {
                    detectDate = currentPID.detectDate;
                }

                if (' ' != currentConnection.dateDelimOption)
                {
                    datedelim = currentConnection.dateDelimOption;
                }
                else
                {
                    datedelim = currentPID.datedelim;
                }
                if (' ' != currentConnection.timeDelimOption)
                {
                    timedelim = currentConnection.timeDelimOption;
                }
                else
                {
                    timedelim = currentPID.timedelim;
                }
                if (' ' != currentConnection.tstampSepOption)
                {
                    tstampsep = currentConnection.tstampSepOption;
                }
                else
                {
                    tstampsep = currentPID.tstampsep;
                }
            }
            // Transaction scopes are used exactly when running inside SQLCLR, reset on every
            // statement start.
            useTxScope = runningInSqlClr;
            currentObject = 0;
            abortStatement = false;
            // -1 marks the output and conversion parameter arrays as not yet counted for this
            // statement.
            arrayCount = -1;
            forCount = -1;
            doneForCorrection = false;
            atDBFlag = false;
            statementForData = null;
            // A missing connection is filled only under SQLCLR; under ADO it stays null until an
            // explicit connect.
            if (null == currentConnection)
            {
                // Only when running inside SQLCLR is a context connection created here.
                if (runningInSqlClr)
                {
                    currentConnection = CreateContextConnection();
                }
            }
            // The SQL map is loaded at most once, and only for mainframe dialect or procob
            // programs; the flag stays set until a load is attempted, so other dialects keep
            // checking on each call.
            if (checkSqlMap == true)
            {
                if (dialect == DIALECT.MAINFRAME || procob == true)
                {
                    // Inside SQLCLR the map comes from a table; outside, from a file chosen by the
                    // procob setting.
                    if (runningInSqlClr)
                    {
                        sqlMapCodes = GetTable();
                        checkSqlMap = false;
                    }
                    else
                    {
                        sqlMapCodes = GetMapFile(procob);
                        checkSqlMap = false;
                    }
                }
            }
        }
        #endregion
        #endregion
    };
#endregion
}
