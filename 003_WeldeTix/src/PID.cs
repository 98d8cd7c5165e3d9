#if !COBSQL
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace WeldeTix
{
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Contains a mapping of fields and their corresponding locations.
    /// </summary>
    [ComVisible(false)]
    class PID
    {
        // layout of PID when compiler_ver = 4.0.00
        //        PID:
        //        10 LENGTH             PIC  9(4) COMP-5.
        //        10  RP-REL-NUM         PIC  9(4) COMP-5 VALUE 0.
        //        10  DB-REL-NUM         PIC  9(4) COMP-5 VALUE 0.
        //        10  BF-REL-NUM         PIC  9(4) COMP-5 VALUE 0.
        //        10  V4-CONTOKEN        PIC   X(8) VALUE SPACES.
        //        10  V4-BUFFER          PIC   X(16) VALUE SPACES.
        //        10  V4-SQLUSER-LEN     PIC  9(4) COMP-5.
        //        10  V4-SQLUSER         PIC   X(128) VALUE SPACES.
        //        10  V4-PLANNAME-LEN    PIC  9(4) COMP-5.
        //        10  V4-PLANNAME        PIC   X(128) VALUE SPACES.
        //        10  V4-COMPILEOPTIONS   OCCURS 4000 TIMES .
        //        20  V4-SQLAIVER               PIC X VALUE ' '.
        //        20  V4-TARGETDB                PIC X VALUE '1'.
        //        20  V4-ESQLVERSION           PIC X VALUE ' '.
        //        20  V4-USECURLIB                PIC X VALUE ' '.
        //        20  V4-ANSI92                             PIC X VALUE ' '.
        //        20  V4-NIST                                PIC X VALUE ' '.
        //        20  V4-SETTINGS                   PIC X VALUE ' '.
        //        20  V4-FIPSFLAG                   PIC X VALUE ' '.
        //        20  V4-AUTOCOMMIT               PIC X VALUE '1'.
        //        20  V4-ADDFORUPDATE      PIC X VALUE ' '.
        //        20  V4-STMTCACHE            PIC 999 VALUE 1.
        //        20  V4-ESQLLANG               PIC X VALUE ' '.
        //        20  V4-DETECTDATE             PIC X VALUE ' '.
        //        20  V4-THREADMODE            PIC X VALUE ' '.
        //        20  V4-CONNECTIONPOOL      PIC X VALUE '1'.
        //        20  V4-ODBCTRACE             PIC X VALUE '1'.
        //        20  V4-CURSORCASE            PIC X VALUE ' '.
        //        20  V4-PARAMARRAY            PIC X VALUE ' '.
        //        20  V4-ROWARRAY               PIC X VALUE ' '.
        //        20  V4-CHECKSINGLETON    PIC X VALUE ' '.
        //        20  V4-ALLOWNULLCHAR       PIC X VALUE ' '.
        //        20  V4-CHECKDUPCURSOR      PIC X VALUE ' '.
        //        20  V4-AUTOFETCH             PIC X VALUE ' '.
        //        20  V4-DECDEL                    PIC X VALUE ' '.
        //        20  V4-PREFETCHSIZE        PIC 9(6) VALUE 1.
        //        20  V4-ODBCV3                    PIC X VALUE ' '.
        //        20  V4-BEHAVIOR                 PIC X VALUE ' '.
        //        20  V4-DEF-CURSOR            PIC X VALUE ' '.
        //        20  V4-RO-CURSOR             PIC X VALUE ' '.
        //        20  V4-UPD-CURSOR            PIC X VALUE ' '.
        //        20  V4-UPD-CONCURRENCY   PIC X VALUE ' '.
        //        20  V4-ISOLATION               PIC X VALUE ' '.
        //        20  V4-TRACELEVEL              PIC X VALUE ' '.
        //        20  V4-TRACE-INITED        PIC X VALUE ' '.
        //        20  V4-RO-PREFETCHSIZE   PIC 9(6) VALUE 0.
        //        20  V4-UPD-PREFETCHSIZE PIC 9(6) VALUE 0.
        //        20  V4-IC-FH-ISOLATION   PIC X VALUE '0'.
        //        20  V4-ILOBJECTIFY-FLG PIC X VALUE '0'.
        //        20  V4-MARS                                 PIC X VALUE '0'.
        //        20  V4-COMP-SIGN                  PIC X VALUE ' '.
        //        20  V4-USEDBRM                      PIC X VALUE ' '.
        //        20  V4-DIALECT                        PIC X VALUE '4'.
        //        20  V4-ADOANSIBINDING        PIC X VALUE ' '.
        //        20  V4-DATEFORMAT               PIC X VALUE ' '.
        //        20  V4-TIMEFORMAT               PIC X VALUE ' '.
        //        20  V4-TRANSACTION              PIC X VALUE ' '.
        //        20  V4-CHARSET                      PIC X VALUE ' '.
        //        20  V4-SOLBENOR                                PIC X VALUE ' '.
        //        20  V4-DATEDELIM                    PIC X VALUE ' '.
        //        20  V4-TIMEDELIM                    PIC X VALUE ' '.
        //        20  V4-TSTAMPSEP                  PIC X VALUE ' '.
        //        20  V4-JNDI                               PIC X(64) VALUE SPACES.
        //        20  V4-JNDIENC                      PIC X(32) VALUE SPACES.
        //        20  V4-NESTEDCLRDEBUG     PIC X VALUE ' '.
        //        20  V4-NORSLOCATORS        PIC X VALUE ' '.
        //        20  V4-QUALIFIER                  PIC X(32) VALUE SPACES.
        //        20  V4-SQLCLRTRANS            PIC X VALUE ' '.
        //        20  V4-SPCOMMITONRETURN  PIC X VALUE ' '.
        //        20  V4-SQLCLRDISPLAY         PIC X VALUE ' '.
        //        20  V4-CHECKCALLPARAMS    PIC X VALUE ' '.
        //        20  V4-SMARTCURSORS         PIC X VALUE ' '.
        //        20  V4-DESCRIBEVARCHAR    PIC X VALUE ' '.
        //        20  V4-DESCRIBEDTCHAR      PIC X VALUE ' '.
        //        20  V4-XAID                         PIC X(8)  VALUE SPACES.
        //        20  V4-PROCOB                  PIC X VALUE ' '.
        //        20  V4-UNSAFE-NULL           PIC X VALUE ' '.
        //        20  V4-SPCALLLOCAL        PIC X VALUE ' '.
        //        20  V4-INIT                       PIC X VALUE ' '.
        //        20  V4-SPTHROWEXCEPTION  PIC X VALUE '1'.
        //        20  V4-CLOSEONCOMMIT      PIC X VALUE ' '.
        //        20  V4-OPTIMIZEADOCURSORS    PIC X VALUE ' '.
        //        20  V4-UNICODE         PIC X VALUE ' '.
        //        20  V4-PICXBINDING        PIC X VALUE ' '.
        //        20  V4-WHERECURRENT        PIC X VALUE ' '.

        // offset + length must be <= 4000 bytes

        // Offsets to elements in a V4 Pid
        public const int LENGTH_OFFSET           =   0;
        public const int RP_REL_NUM_OFFSET       =   2;
        public const int DB_REL_NUM_OFFSET       =   4;
        public const int BF_REL_NUM_OFFSET       =   6;
        public const int V4_CONTOKEN_OFFSET      =   8, V4_CONTOKEN_SIZE       =    8;
        public const int V4_BUFFER_OFFSET        =  16, V4_BUFFER_SIZE         =   16;
        public const int V4_SQLUSER_LEN_OFFSET   =  32;                               // verified okay 
        public const int V4_SQLUSER_OFFSET       =  34;                               // verified okay 
        public const int V4_SQLUSER_SIZE         = 128;                               // verified okay 
        public const int V4_PLANNAME_LEN_OFFSET  = 162;                               // verified okay 
        public const int V4_PLANNAME_OFFSET      = 164;                               // verified okay 
        public const int V4_PLANNAME_SIZE        = 128;                               // verified okay 
        public const int V4_COMPILEOPTIONS_OFFSET= 292, V4_COMPILEOPTIONS_SIZE = 4000;
        public const int V4_SQLAIVER_OFFSET      = V4_COMPILEOPTIONS_OFFSET;          // verified okay 
        public const int V4_TARGETDB_OFFSET      = V4_COMPILEOPTIONS_OFFSET+1;        // verified okay 
        public const int V4_ESQLVERSION_OFFSET   = V4_COMPILEOPTIONS_OFFSET+2;        // verified okay 
        public const int V4_USECURLIB_OFFSET     = V4_COMPILEOPTIONS_OFFSET+3;        // verified okay 
        public const int V4_ANSI92_OFFSET        = V4_COMPILEOPTIONS_OFFSET+4;        // verified okay 
        public const int V4_NIST_OFFSET          = V4_COMPILEOPTIONS_OFFSET+5;        // verified okay 
        public const int V4_SETTINGS_OFFSET      = V4_COMPILEOPTIONS_OFFSET+6;        // verified okay 
        public const int V4_FIPSFLAG_OFFSET      = V4_COMPILEOPTIONS_OFFSET+7;        // verified okay 
        public const int V4_AUTOCOMMIT_OFFSET    = V4_COMPILEOPTIONS_OFFSET+8;        // verified okay 
        public const int V4_ADDFORUPDATE_OFFSET  = V4_COMPILEOPTIONS_OFFSET+9;        // verified okay 
        public const int V4_STMTCACHE_OFFSET     = V4_COMPILEOPTIONS_OFFSET+10, V4_STMTCACHE_SIZE = 3; // verified okay 
        public const int V4_ESQLLANG_OFFSET      = V4_COMPILEOPTIONS_OFFSET+13;       // verified okay 
        public const int V4_DETECTDATE_OFFSET    = V4_COMPILEOPTIONS_OFFSET+14;       // verified okay 
        public const int V4_THREADMODE_OFFSET    = V4_COMPILEOPTIONS_OFFSET+15;       // verified okay 
        public const int V4_CONNECTIONPOOL_OFFSET= V4_COMPILEOPTIONS_OFFSET+16;       // verified okay 
        public const int V4_ODBCTRACE_OFFSET     = V4_COMPILEOPTIONS_OFFSET+17;       // verified okay 
        public const int V4_CURSORCASE_OFFSET    = V4_COMPILEOPTIONS_OFFSET+18;       // verified okay 
        public const int V4_PARAMARRAY_OFFSET    = V4_COMPILEOPTIONS_OFFSET+19;       // verified okay 
        public const int V4_ROWARRAY_OFFSET      = V4_COMPILEOPTIONS_OFFSET+20;       // verified okay 
        public const int V4_CHECKSINGLETON_OFFSET= V4_COMPILEOPTIONS_OFFSET+21;       // verified okay 
        public const int V4_ALLOWNULLCHAR_OFFSET = V4_COMPILEOPTIONS_OFFSET+22;       // verified okay 
        public const int V4_CHECKDUPCURSOR_OFFSET= V4_COMPILEOPTIONS_OFFSET+23;       // verified okay 
        public const int V4_AUTOFETCH_OFFSET     = V4_COMPILEOPTIONS_OFFSET+24;       // verified okay 
        public const int V4_DECDEL_OFFSET        = V4_COMPILEOPTIONS_OFFSET+25;       // verified okay 
        public const int V4_PREFETCHSIZE_OFFSET  = V4_COMPILEOPTIONS_OFFSET+26, V4_PREFETCHSIZE_SIZE= 6; // verified okay 
        public const int V4_ODBCV3_OFFSET        = V4_COMPILEOPTIONS_OFFSET+32;       // verified okay 
        public const int V4_BEHAVIOR_OFFSET      = V4_COMPILEOPTIONS_OFFSET+33;       // verified okay 
        public const int V4_DEF_CURSOR_OFFSET    = V4_COMPILEOPTIONS_OFFSET+34;       // verified okay 
        public const int V4_RO_CURSOR_OFFSET     = V4_COMPILEOPTIONS_OFFSET+35;       // verified okay 
        public const int V4_UPD_CURSOR_OFFSET    = V4_COMPILEOPTIONS_OFFSET+36;       // verified okay 
        public const int V4_UPD_CONCURRENCY_OFFSET=V4_COMPILEOPTIONS_OFFSET+37;       // verified okay 
        public const int V4_ISOLATION_OFFSET     = V4_COMPILEOPTIONS_OFFSET+38;       // verified okay 
        public const int V4_TRACELEVEL_OFFSET    = V4_COMPILEOPTIONS_OFFSET+39;       // verified okay 
        public const int V4_TRACE_INITED_OFFSET  = V4_COMPILEOPTIONS_OFFSET+40;       // verified okay 
        public const int V4_RO_PREFETCHSIZE_OFFSET=V4_COMPILEOPTIONS_OFFSET+41, V4_RO_PREFETCHSIZE_SIZE= 6; // verified okay 
        public const int V4_UPD_PREFETCHSIZE_OFFSET=V4_COMPILEOPTIONS_OFFSET+47, V4_UPD_PREFETCHSIZE_SIZE= 6; // verified okay 
        public const int V4_IC_FH_ISOLATION_OFFSET=V4_COMPILEOPTIONS_OFFSET+53;       // verified okay 
        public const int V4_ILOBJECTIFY_FLG_OFFSET=V4_COMPILEOPTIONS_OFFSET+54;       // verified okay 
        public const int V4_MARS_OFFSET          = V4_COMPILEOPTIONS_OFFSET+55;       // verified okay 
        public const int V4_COMP_SIGN_OFFSET     = V4_COMPILEOPTIONS_OFFSET+56;       // verified okay 
        public const int V4_USEDBRM_OFFSET       = V4_COMPILEOPTIONS_OFFSET+57;       // verified okay 
        public const int V4_DIALECT_OFFSET       = V4_COMPILEOPTIONS_OFFSET+58;       // verified okay 
        public const int V4_ADOANSIBINDING_OFFSET= V4_COMPILEOPTIONS_OFFSET+59;       // verified okay 
        public const int V4_DATEFORMAT_OFFSET    = V4_COMPILEOPTIONS_OFFSET+60;       // verified okay 
        public const int V4_TIMEFORMAT_OFFSET    = V4_COMPILEOPTIONS_OFFSET+61;       // verified okay 
        public const int V4_TRANSACTION_OFFSET   = V4_COMPILEOPTIONS_OFFSET+62;       // verified okay 
        public const int V4_CHARSET_OFFSET       = V4_COMPILEOPTIONS_OFFSET+63;       // verified okay 
        public const int V4_SOLBENOR_OFFSET           = V4_COMPILEOPTIONS_OFFSET+64;       // verified okay 
        public const int V4_DATEDELIM_OFFSET     = V4_COMPILEOPTIONS_OFFSET+65;       // verified okay 
        public const int V4_TIMEDELIM_OFFSET     = V4_COMPILEOPTIONS_OFFSET+66;       // verified okay 
        public const int V4_TSTAMPSEP_OFFSET     = V4_COMPILEOPTIONS_OFFSET+67;       // verified okay 
        public const int V4_JNDI_OFFSET          = V4_COMPILEOPTIONS_OFFSET+68, V4_JNDI_SIZE      =   64; // verified okay 
        public const int V4_JNDIENC_OFFSET       = V4_COMPILEOPTIONS_OFFSET+132, V4_JNDIENC_SIZE   =  32; // verified okay 
        public const int V4_NESTEDCLRDEBUG_OFFSET= V4_COMPILEOPTIONS_OFFSET+164;      // verified okay 
        public const int V4_NORSLOCATORS_OFFSET  = V4_COMPILEOPTIONS_OFFSET+165;      // verified okay 
        public const int V4_QUALIFIER_OFFSET     = V4_COMPILEOPTIONS_OFFSET+166, V4_QUALIFIER_SIZE=32; // verified okay 
        public const int V4_SQLCLRTRANS_OFFSET   = V4_COMPILEOPTIONS_OFFSET+198;      // verified okay 
        public const int V4_SPCOMMITONRETURN_OFFSET= V4_COMPILEOPTIONS_OFFSET+199;    // verified okay 
        public const int V4_SQLCLRDISPLAY_OFFSET = V4_COMPILEOPTIONS_OFFSET+200;      // verified okay 
        public const int V4_CHECKCALLPARAMS_OFFSET=V4_COMPILEOPTIONS_OFFSET+201;      // verified okay 
        public const int V4_SMARTCURSORS_OFFSET  = V4_COMPILEOPTIONS_OFFSET+202;      // verified okay 
        public const int V4_DESCRIBEVARCHAR_OFFSET=V4_COMPILEOPTIONS_OFFSET+203;      // verified okay 
        public const int V4_DESCRIBEDTCHAR_OFFSET= V4_COMPILEOPTIONS_OFFSET+204;      // verified okay 
        public const int V4_XAID_OFFSET          = V4_COMPILEOPTIONS_OFFSET+205, V4_XAID_SIZE     =    8; // verified okay 
        public const int V4_PROCOB_OFFSET        = V4_COMPILEOPTIONS_OFFSET+213;      // verified okay 
        public const int V4_UNSAFE_NULL_OFFSET   = V4_COMPILEOPTIONS_OFFSET+214;      // verified okay 
        public const int V4_SPCALLLOCAL_OFFSET   = V4_COMPILEOPTIONS_OFFSET+215;      // verified okay 
        public const int V4_INIT_OFFSET          = V4_COMPILEOPTIONS_OFFSET+216;      // verified okay 
        public const int V4_SPTHROWEXCEPTION_OFFSET=V4_COMPILEOPTIONS_OFFSET+217;     // verified okay 
        public const int V4_CLOSEONCOMMIT_OFFSET  = V4_COMPILEOPTIONS_OFFSET+218;     // verified okay 
        public const int V4_OPTIMIZEADOCURSORS_OFFSET=V4_COMPILEOPTIONS_OFFSET+219;   // verified okay 
        public const int V4_UNICODE_OFFSET       = V4_COMPILEOPTIONS_OFFSET+220;      // verified okay 
        public const int V4_PICXBINDING_OFFSET   = V4_COMPILEOPTIONS_OFFSET+221;       // verified okay 
        public const int V4_WHERECURRENT_OFFSET  = V4_COMPILEOPTIONS_OFFSET+222;       // verified okay 
        // Offsets to elements in a V3 Pid
        public const int V3_SQLUSER_OFFSET   =   8, V3_SQLUSER_SIZE     =   30; // verified okay 
        public const int V3_SQLUSERNAME_OFFSET= 38, V3_SQLUSERNAME_SIZE =   30; // verified okay 
        public const int V3_PLANNAME_OFFSET  =  68, V3_PLANNAME_SIZE    =   30; // verified okay 
        public const int V3_COMPILEOPTIONS_OFFSET= 98, V3_COMPILEOPTIONS_SIZE = 226;
        public const int V3_SQLAIVER_OFFSET      =98;    // verified okay 
        public const int V3_TARGETDB_OFFSET      =99;    // verified okay 
        public const int V3_ESQLVERSION_OFFSET   =100;   // verified okay 
        public const int V3_USECURLIB_OFFSET     =101;   // verified okay 
        public const int V3_ANSI92_OFFSET        =102;   // verified okay 
        public const int V3_NIST_OFFSET          =103;   // verified okay 
        public const int V3_SETTINGS_OFFSET      =104;   // verified okay 
        public const int V3_FIPSFLAG_OFFSET      = 105;  // verified okay 
        public const int V3_AUTOCOMMIT_OFFSET    = 106;  // verified okay 
        public const int V3_ADDFORUPDATE_OFFSET  = 107;  // verified okay 
        public const int V3_STMTCACHE_OFFSET     = 108, V3_STMTCACHE_SIZE     =3; // verified okay 
        public const int V3_ESQLLANG_OFFSET      = 111;  // verified okay 
        public const int V3_DETECTDATE_OFFSET    = 112;  // verified okay 
        public const int V3_THREADMODE_OFFSET    = 113;  // verified okay 
        public const int V3_CONNECTIONPOOL_OFFSET= 114;  // verified okay 
        public const int V3_ODBCTRACE_OFFSET     = 115;  // verified okay 
        public const int V3_CURSORCASE_OFFSET    = 116;  // verified okay 
        public const int V3_PARAMARRAY_OFFSET    = 117;  // verified okay 
        public const int V3_ROWARRAY_OFFSET      = 118;  // verified okay 
        public const int V3_CHECKSINGLETON_OFFSET= 119;  // verified okay 
        public const int V3_ALLOWNULLCHAR_OFFSET = 120;  // verified okay 
        public const int V3_CHECKDUPCURSOR_OFFSET= 121;  // verified okay 
        public const int V3_AUTOFETCH_OFFSET     = 122;  // verified okay 
        public const int V3_DECDEL_OFFSET        = 123;  // verified okay 
        public const int V3_PREFETCHSIZE_OFFSET  = 124, V3_PREFETCHSIZE_SIZE  =      6; // verified okay 
        public const int V3_ODBCV3_OFFSET        = 130;  // verified okay 
        public const int V3_BEHAVIOR_OFFSET      = 131;  // verified okay 
        public const int V3_DEF_CURSOR_OFFSET    = 132;  // verified okay 
        public const int V3_RO_CURSOR_OFFSET     = 133;  // verified okay 
        public const int V3_UPD_CURSOR_OFFSET    = 134;  // verified okay 
        public const int V3_UPD_CONCURRENCY_OFFSET=135;  // verified okay 
        public const int V3_ISOLATION_OFFSET     = 136;  // verified okay 
        public const int V3_TRACELEVEL_OFFSET    = 137;  // verified okay 
        public const int V3_TRACE_INITED_OFFSET  = 138;  // verified okay 
        public const int V3_RO_PREFETCHSIZE_OFFSET= 139, V3_RO_PREFETCHSIZE_SIZE=6; // verified okay 
        public const int V3_UPD_PREFETCHSIZE_OFFSET=145, V3_UPD_PREFETCHSIZE_SIZE=6; // verified okay 
        public const int V3_IC_FH_ISOLATION_OFFSET=151; // verified okay 
        public const int V3_ILOBJECTIFY_FLG_OFFSET=152; // verified okay 
        public const int V3_MARS_OFFSET          = 153; // verified okay 
        public const int V3_COMP_SIGN_OFFSET     = 154; // verified okay 
        public const int V3_USEDBRM_OFFSET       = 155; // verified okay 
        public const int V3_DIALECT_OFFSET       = 156; // verified okay 
        public const int V3_ADOANSIBINDING_OFFSET= 157; // verified okay 
        public const int V3_DATEFORMAT_OFFSET    = 158; // verified okay 
        public const int V3_TIMEFORMAT_OFFSET    = 159; // verified okay 
        public const int V3_TRANSACTION_OFFSET   = 160; // verified okay 
        public const int V3_CHARSET_OFFSET       = 161; // verified okay 
        public const int V3_SOLBENOR_OFFSET           = 162; // verified okay 
        public const int V3_DATEDELIM_OFFSET     = 163; // verified okay 
        public const int V3_TIMEDELIM_OFFSET     = 164; // verified okay 
        public const int V3_TSTAMPSEP_OFFSET     = 165; // verified okay 
        public const int V3_JNDI_OFFSET          = 166, V3_JNDI_SIZE      =      64; // verified okay 
        public const int V3_JNDIENC_OFFSET       = 230, V3_JNDIENC_SIZE   =      32; // verified okay 
        public const int V3_NESTEDCLRDEBUG_OFFSET= 262; // verified okay 
        public const int V3_NORSLOCATORS_OFFSET  = 263; // verified okay 
        public const int V3_QUALIFIER_OFFSET     = 264, V3_QUALIFIER_SIZE=32; // verified okay 
        public const int V3_SQLCLRTRANS_OFFSET   = 296; // verified okay 
        public const int V3_SPCOMMITONRETURN_OFFSET=297; // verified okay 
        public const int V3_SQLCLRDISPLAY_OFFSET = 298; // verified okay 
        public const int V3_CHECKCALLPARAMS_OFFSET=299; // verified okay 
        public const int V3_SMARTCURSORS_OFFSET  = 300; // verified okay 
        public const int V3_DESCRIBEVARCHAR_OFFSET=301; // verified okay 
        public const int V3_DESCRIBEDTCHAR_OFFSET= 302; // verified okay 
        public const int V3_XAID_OFFSET          = 303, V3_XAID_SIZE     =       8; // verified okay 
        public const int V3_PROCOB_OFFSET        = 311; // verified okay 
        public const int V3_UNSAFE_NULL_OFFSET   = 312; // verified okay 
        public const int V3_SPCALLLOCAL_OFFSET   = 313; // verified okay 
        public const int V3_INIT_OFFSET          = 314; // verified okay 
        public const int V3_SPTHROWEXCEPTION_OFFSET=315;// verified okay 
        public const int V3_CLOSEONCOMMIT_OFFSET  = 316;// verified okay 
        public const int V3_OPTIMIZEADOCURSORS_OFFSET=317;// verified okay 
        public const int V3_UNICODE_OFFSET       = 318; // verified okay 
        public const int V3_PICXBINDING_OFFSET   = 319; // verified okay 
        public const int V3_FILLER_OFFSET        = 320, V3_FILLER_SIZE   =       4; // verified okay 
        public const int V3_SPARE_OFFSET    = 124, V3_SPARE_SIZE     = 200;
        public const int V3_CONTOKEN_OFFSET =  324, V3_CONTOKEN_SIZE  =   8;
        public const int V3_BUFFER_OFFSET   =  332, V3_BUFFER_SIZE    =   8;

        internal TARGETDB targetdb;
        internal bool ansi92;
        internal bool nist;
        internal bool autocommit;
        internal int stmtcache;
        public int pf_upd_cursor;
        public int pf_ro_cursor;
        internal DetectDateMode detectDate;
        internal IsolationLevel Isolation;
        internal bool threadIsolate;
        internal bool cursorCaseSensitive;
        internal bool checksingleton;
        internal bool nochecksingleton;
        internal bool checkdupcursor;

        internal char tracelevel;
        internal bool ilObjectify;
        internal bool defcursor_ro;

        internal bool odbcv3;
        internal bool allownull;
        internal USEDBRM usedbrm;
        internal SCROLLTYPE upd_cursor;
        internal SCROLLTYPE ro_cursor;
        internal bool AdoAnsiBinding;
        internal char FormatDate;
        internal char FormatTime;
        internal char Transaction;
        internal char CHARSET;
        internal string PidPlanName;
        internal string PidConToken;
        internal BEHAVIOR behavior;
        internal CONCURRENCY upd_concurrency;
        internal DIALECT dialect;
        internal bool SOLBENOR;
        internal char datedelim;
        internal char timedelim;
        internal char tstampsep;
        internal string jndi;
        internal bool nestedCLRDebug;
        internal bool noRsLocators;
        internal string QualValue;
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
        internal char init_setting;
        internal bool spThrowException;
        internal bool dontCloseOnCommit;
        internal bool dontCloseOnRB;
        internal AdoCursorMode optimizeAdoCursors;
        internal picxBindingMode picxBinding;
        internal bool noWhereCurrent;
        internal bool useTxScope;
        internal char esqlversion;
        public PID(Reference pid, RunUnit runUnit)
        {
            if ( pid.Get2Comp5(LENGTH_OFFSET) == 340 )
            {
                UnpackOldPID(pid, runUnit);
                return;
            }

            int baseIx = pid.Index;

            switch ((char) pid.Bytes[V4_ISOLATION_OFFSET+baseIx])
            {
                case '0':
                    Isolation = IsolationLevel.ReadCommitted;
                    break;
                case '1':
                    Isolation = IsolationLevel.RepeatableRead;
                    break;
                case '2':
                    Isolation = IsolationLevel.Serializable;
                    break;
                case '3':
                    Isolation = IsolationLevel.ReadUncommitted;
                    break;
                default:
                    Isolation = IsolationLevel.Unspecified;
                    break;
            }
            targetdb = (TARGETDB) pid.Bytes[V4_TARGETDB_OFFSET+baseIx];
            if ( pid.Bytes[pid.Index + V4_STMTCACHE_OFFSET+2] == '*' )	// regular high binary
            {
                stmtcache = BitConverter.ToInt16(pid.Bytes, pid.Index + V4_STMTCACHE_OFFSET);
            }
            else
            {
                stmtcache = Convert.ToInt32(pid.GetString(V4_STMTCACHE_OFFSET, 
                                                          V4_STMTCACHE_SIZE,runUnit).Trim());
            }
            pf_upd_cursor = Convert.ToInt32(pid.GetString(V4_UPD_PREFETCHSIZE_OFFSET, 
                                                          V4_UPD_PREFETCHSIZE_SIZE,runUnit).Trim());
            pf_ro_cursor = Convert.ToInt32(pid.GetString(V4_RO_PREFETCHSIZE_OFFSET, 
                                                         V4_RO_PREFETCHSIZE_SIZE,runUnit).Trim());
            tracelevel = (char)pid.Bytes[V4_TRACELEVEL_OFFSET+baseIx];
            ansi92 = ( pid.Bytes[V4_ANSI92_OFFSET+baseIx] == '1' );
            autocommit = (pid.Bytes[V4_AUTOCOMMIT_OFFSET+baseIx] == '1');
            esqlversion = (char) pid.Bytes[V4_ESQLVERSION_OFFSET+baseIx];
        
            checkdupcursor = (pid.Bytes[V4_CHECKDUPCURSOR_OFFSET+baseIx] == '1');
        
            checksingleton = (pid.Bytes[V4_CHECKSINGLETON_OFFSET+baseIx] == '1');
            nochecksingleton = (pid.Bytes[V4_CHECKSINGLETON_OFFSET+baseIx] == '2');
            cursorCaseSensitive = (pid.Bytes[V4_CURSORCASE_OFFSET+baseIx] == '1');
            defcursor_ro = (pid.Bytes[V4_DEF_CURSOR_OFFSET+baseIx] == '1');
        
            switch ((char) pid.Bytes[V4_DETECTDATE_OFFSET+baseIx])
            {
                case '0': 
                    detectDate = DetectDateMode.None;
                    break;
                case '4':
                    detectDate = DetectDateMode.Server;
                    break;
                default :
                    detectDate = DetectDateMode.Client;
                    break;
            }
            ilObjectify = pid.Bytes[V4_ILOBJECTIFY_FLG_OFFSET+baseIx] == '1';
            behavior = (BEHAVIOR)pid.Bytes[V4_BEHAVIOR_OFFSET+baseIx];
            allownull = (pid.Bytes[V4_ALLOWNULLCHAR_OFFSET+baseIx] == '1');
            ro_cursor = (SCROLLTYPE)pid.Bytes[V4_RO_CURSOR_OFFSET+baseIx];

            nist = pid.Bytes[V4_NIST_OFFSET+baseIx] == '1';
            if ((pid.Bytes[V4_ODBCV3_OFFSET+baseIx] == '1') || 
                (pid.Bytes[V4_ODBCV3_OFFSET+baseIx] == '2'))
            {
                odbcv3 = true;
            }
            else
            {
                odbcv3 = false;
            }
            threadIsolate = pid.Bytes[V4_THREADMODE_OFFSET+baseIx] == '1';
            upd_concurrency = (CONCURRENCY)pid.Bytes[V4_UPD_CONCURRENCY_OFFSET+baseIx];
            upd_cursor = (SCROLLTYPE)pid.Bytes[V4_UPD_CURSOR_OFFSET+baseIx];
            dialect = (DIALECT) pid.Bytes[V4_DIALECT_OFFSET+baseIx];
            AdoAnsiBinding = pid.Bytes[V4_ADOANSIBINDING_OFFSET+baseIx] == ' ';
            FormatDate = (char) pid.Bytes[V4_DATEFORMAT_OFFSET+baseIx];
            FormatTime = (char) pid.Bytes[V4_TIMEFORMAT_OFFSET+baseIx];
            if ( dialect != DIALECT.MAINFRAME )
            {
                if ( FormatDate == ' ' ) FormatDate = '4';
                if ( FormatTime == ' ' ) FormatTime = '4';
            }
            else
            {
                if ( FormatDate == ' ' ) FormatDate = '6';
                if ( FormatTime == ' ' ) FormatTime = '6';
            }
            Transaction = ' ';
            CHARSET = (char) pid.Bytes[V4_CHARSET_OFFSET+baseIx];
            SOLBENOR = (pid.Bytes[V4_SOLBENOR_OFFSET+baseIx] == '1');
            datedelim = (char) pid.Bytes[V4_DATEDELIM_OFFSET+baseIx];
            timedelim = (char) pid.Bytes[V4_TIMEDELIM_OFFSET+baseIx];
            tstampsep = (char) pid.Bytes[V4_TSTAMPSEP_OFFSET+baseIx];
            jndi = "";
            PidPlanName = pid.GetString(V4_PLANNAME_OFFSET, 
                                        V4_PLANNAME_SIZE, 
                                        runUnit).TrimEnd();
            PidConToken = pid.GetString(V4_CONTOKEN_OFFSET, 
                                        V4_CONTOKEN_SIZE, 
                                        runUnit).TrimEnd();
            usedbrm = (USEDBRM) pid.Bytes[V4_USEDBRM_OFFSET+baseIx];

            nestedCLRDebug = (pid.Bytes[V4_NESTEDCLRDEBUG_OFFSET+baseIx] == '1');
            noRsLocators = (pid.Bytes[V4_NORSLOCATORS_OFFSET+baseIx] == '1');
            QualValue = pid.GetString(V4_QUALIFIER_OFFSET, 
                                              V4_QUALIFIER_SIZE, 
                                              runUnit).TrimEnd();
            sqlclrtransSetting = (pid.Bytes[V4_SQLCLRTRANS_OFFSET+baseIx] == '1');
            spCommitOnReturnSetting = (pid.Bytes[V4_SPCOMMITONRETURN_OFFSET+baseIx] == '1');
            sqlclrDisplay = (pid.Bytes[V4_SQLCLRDISPLAY_OFFSET+baseIx] == '1');
            checkCallParams = (pid.Bytes[V4_CHECKCALLPARAMS_OFFSET+baseIx] == '1');
            smartCursors = (pid.Bytes[V4_SMARTCURSORS_OFFSET+baseIx] == '1');
            describeVarchar = !(pid.Bytes[V4_DESCRIBEVARCHAR_OFFSET+baseIx] == ' ');
            describeDTchar = !(pid.Bytes[V4_DESCRIBEDTCHAR_OFFSET+baseIx] == ' ');
            procob = (pid.Bytes[V4_PROCOB_OFFSET+baseIx] == '1');
            unsafe_null = (pid.Bytes[V4_UNSAFE_NULL_OFFSET+baseIx] == '1');
            init_setting = (char) pid.Bytes[V4_INIT_OFFSET+baseIx];
            spThrowException = (pid.Bytes[V4_SPTHROWEXCEPTION_OFFSET+baseIx] == '1');
            switch ((char) pid.Bytes[V4_CLOSEONCOMMIT_OFFSET+baseIx])
            {
                case '1': // dontclose = true
                    dontCloseOnCommit = true;
                    dontCloseOnRB     = false;
                    break;
                case '2': // dontclose = false
                    dontCloseOnCommit = false;
                    dontCloseOnRB     = true;
                    break;
                case '3':
                    dontCloseOnCommit = dontCloseOnRB = true;
                    break;
                default:
                    dontCloseOnCommit = dontCloseOnRB = false;
                    break;
            }
            switch ((char)pid.Bytes[V4_OPTIMIZEADOCURSORS_OFFSET+baseIx])
            {
                case '1':
                    optimizeAdoCursors = AdoCursorMode.Optimized;
                    break;
                case '2':
                    optimizeAdoCursors = AdoCursorMode.OptimizedNoLock;
                    break;
                case '3':
                    optimizeAdoCursors = AdoCursorMode.OptimizedForceLock;
                    break;
                default:
                    optimizeAdoCursors = AdoCursorMode.Unoptimized;
                    break;
            }
            portableUnicode = (pid.Bytes[V4_UNICODE_OFFSET+baseIx] == '1');
            switch ((char)pid.Bytes[V4_PICXBINDING_OFFSET+baseIx])
            {
                case '1':
                    picxBinding = picxBindingMode.Fixed;
                    break;
                case '2':
                    picxBinding = picxBindingMode.Variable;
                    break;
                case '3':
                    picxBinding = picxBindingMode.TrimAll;
                    break;
                case ' ':
                default:
                    picxBinding = picxBindingMode.Default;
                    break;
            }
            noWhereCurrent = (pid.Bytes[V4_WHERECURRENT_OFFSET+baseIx] == '1');
        }

        public void UnpackOldPID(Reference pid, RunUnit runUnit)
        {
            int baseIx = pid.Index;

            // map DCLGEN onto 'native' variables
            switch (pid.Bytes[V3_ISOLATION_OFFSET+baseIx])
            {
                case (byte)'0':
                    Isolation = IsolationLevel.ReadCommitted;
                    break;
                case (byte)'1':
                    Isolation = IsolationLevel.RepeatableRead;
                    break;
                case (byte)'2':
                    Isolation = IsolationLevel.Serializable;
                    break;
                case (byte)'3':
                    Isolation = IsolationLevel.ReadUncommitted;
                    break;
                default:
                    Isolation = IsolationLevel.Unspecified;
                    break;
            }

            targetdb = (TARGETDB) pid.Bytes[V3_TARGETDB_OFFSET+baseIx];
            stmtcache = Convert.ToInt32(pid.GetString(V3_STMTCACHE_OFFSET, 
                                                      V3_STMTCACHE_SIZE, 
                                                      runUnit).Trim());
            pf_upd_cursor = Convert.ToInt32 (pid.GetString(V3_UPD_PREFETCHSIZE_OFFSET, 
                                                          V3_UPD_PREFETCHSIZE_SIZE, 
                                                          runUnit).Trim());
            pf_ro_cursor = Convert.ToInt32 (pid.GetString(V3_RO_PREFETCHSIZE_OFFSET, 
                                                          V3_RO_PREFETCHSIZE_SIZE,
                                                          runUnit).Trim());
            tracelevel = (char)pid.Bytes[V3_TRACELEVEL_OFFSET+baseIx];
            ansi92 = ( pid.Bytes[V3_ANSI92_OFFSET+baseIx] == '1' );
            autocommit = (pid.Bytes[V3_AUTOCOMMIT_OFFSET+baseIx] == '1');
            esqlversion = (char) pid.Bytes[V3_ESQLVERSION_OFFSET+baseIx];

            checkdupcursor = (pid.Bytes[V3_CHECKDUPCURSOR_OFFSET+baseIx] == '1');

            checksingleton = (pid.Bytes[V3_CHECKSINGLETON_OFFSET+baseIx] == '1');
            nochecksingleton = (pid.Bytes[V3_CHECKSINGLETON_OFFSET+baseIx] == '2');
            cursorCaseSensitive = (pid.Bytes[V3_CURSORCASE_OFFSET+baseIx] == '1');
            defcursor_ro = (pid.Bytes[V3_DEF_CURSOR_OFFSET+baseIx] == '1');

            switch ((char) pid.Bytes[V3_DETECTDATE_OFFSET+baseIx])
            {
                case '0': 
                    detectDate = DetectDateMode.None;
                    break;
                case '4':
                    detectDate = DetectDateMode.Server;
                    break;
                default :
                    detectDate = DetectDateMode.Client;
                    break;
            }
            ilObjectify = pid.Bytes[V3_ILOBJECTIFY_FLG_OFFSET+baseIx] == '1';
            behavior = (BEHAVIOR)pid.Bytes[V3_BEHAVIOR_OFFSET+baseIx];
            allownull = (pid.Bytes[V3_ALLOWNULLCHAR_OFFSET+baseIx] == '1');
            ro_cursor = (SCROLLTYPE)pid.Bytes[V3_RO_CURSOR_OFFSET+baseIx];

            nist = pid.Bytes[V3_NIST_OFFSET+baseIx] == '1';
            if ((pid.Bytes[V3_ODBCV3_OFFSET+baseIx] == '1') || 
                (pid.Bytes[V3_ODBCV3_OFFSET+baseIx] == '2'))
            {
                odbcv3 = true;
            }
            else
            {
                odbcv3 = false;
            }
            threadIsolate = pid.Bytes[V3_THREADMODE_OFFSET+baseIx] == '1';


            upd_concurrency = (CONCURRENCY)pid.Bytes[V3_UPD_CONCURRENCY_OFFSET+baseIx];
            upd_cursor = (SCROLLTYPE)pid.Bytes[V3_UPD_CURSOR_OFFSET+baseIx];
            dialect = (DIALECT) pid.Bytes[V3_DIALECT_OFFSET+baseIx];
            AdoAnsiBinding = pid.Bytes[V3_ADOANSIBINDING_OFFSET+baseIx] == ' ';
            FormatDate = (char) pid.Bytes[V3_DATEFORMAT_OFFSET+baseIx];
            FormatTime = (char) pid.Bytes[V3_TIMEFORMAT_OFFSET+baseIx];
            if ( dialect != DIALECT.MAINFRAME )
            {
                if ( FormatDate == ' ' ) FormatDate = '4';
                if ( FormatTime == ' ' ) FormatTime = '4';
            }
            else
            {
                if ( FormatDate == ' ' ) FormatDate = '6';
                if ( FormatTime == ' ' ) FormatTime = '6';
            }
            Transaction = ' ';
            CHARSET = (char) pid.Bytes[V3_CHARSET_OFFSET+baseIx];
            SOLBENOR = (pid.Bytes[V3_SOLBENOR_OFFSET+baseIx] == '1');
            datedelim = (char) pid.Bytes[V3_DATEDELIM_OFFSET+baseIx];
            timedelim = (char) pid.Bytes[V3_TIMEDELIM_OFFSET+baseIx];
            tstampsep = (char) pid.Bytes[V3_TSTAMPSEP_OFFSET+baseIx];
            jndi = "";
            PidPlanName = pid.GetString(V3_PLANNAME_OFFSET, 
                                        V3_PLANNAME_SIZE, 
                                        runUnit).TrimEnd();
            PidConToken = pid.GetString(V3_CONTOKEN_OFFSET, 
                                        V3_CONTOKEN_SIZE, 
                                        runUnit).TrimEnd();
            usedbrm = (USEDBRM) pid.Bytes[V3_USEDBRM_OFFSET+baseIx];

            nestedCLRDebug = (pid.Bytes[V3_NESTEDCLRDEBUG_OFFSET+baseIx] == '1');
            noRsLocators = (pid.Bytes[V3_NORSLOCATORS_OFFSET+baseIx] == '1');
            QualValue = pid.GetString(V3_QUALIFIER_OFFSET, 
                                              V3_QUALIFIER_SIZE, 
                                              runUnit).TrimEnd();
            sqlclrtransSetting = (pid.Bytes[V3_SQLCLRTRANS_OFFSET+baseIx] == '1');
            spCommitOnReturnSetting = (pid.Bytes[V3_SPCOMMITONRETURN_OFFSET+baseIx] == '1');
            sqlclrDisplay = (pid.Bytes[V3_SQLCLRDISPLAY_OFFSET+baseIx] == '1');
            checkCallParams = (pid.Bytes[V3_CHECKCALLPARAMS_OFFSET+baseIx] == '1');
            smartCursors = (pid.Bytes[V3_SMARTCURSORS_OFFSET+baseIx] == '1');
            describeVarchar = !(pid.Bytes[V3_DESCRIBEVARCHAR_OFFSET+baseIx] == ' ');
            describeDTchar = !(pid.Bytes[V3_DESCRIBEDTCHAR_OFFSET+baseIx] == ' ');
            procob = (pid.Bytes[V3_PROCOB_OFFSET+baseIx] == '1');
            unsafe_null = (pid.Bytes[V3_UNSAFE_NULL_OFFSET+baseIx] == '1');
            init_setting = (char) pid.Bytes[V3_INIT_OFFSET+baseIx];
            spThrowException = (pid.Bytes[V3_SPTHROWEXCEPTION_OFFSET+baseIx] == '1');
            switch ((char) pid.Bytes[V3_CLOSEONCOMMIT_OFFSET+baseIx])
            {
                case '1': // dontclose = true
                    dontCloseOnCommit = true;
                    dontCloseOnRB     = false;
                    break;
                case '2': // dontclose = false
                    dontCloseOnCommit = false;
                    dontCloseOnRB     = true;
                    break;
                case '3':
                    dontCloseOnCommit = dontCloseOnRB = true;
                    break;
                default:
                    dontCloseOnCommit = dontCloseOnRB = false;
                    break;
            }
            switch ((char)pid.Bytes[V3_OPTIMIZEADOCURSORS_OFFSET+baseIx])
            {
                case '1':
                    optimizeAdoCursors = AdoCursorMode.Optimized;
                    break;
                case '2':
                    optimizeAdoCursors = AdoCursorMode.OptimizedNoLock;
                    break;
                case '3':
                    optimizeAdoCursors = AdoCursorMode.OptimizedForceLock;
                    break;
                default:
                    optimizeAdoCursors = AdoCursorMode.Unoptimized;
                    break;
            }
            portableUnicode = (pid.Bytes[V3_UNICODE_OFFSET+baseIx] == '1');
            switch ((char)pid.Bytes[V3_PICXBINDING_OFFSET+baseIx])
            {
                case '1':
                    picxBinding = picxBindingMode.Fixed;
                    break;
                case '2':
                    picxBinding = picxBindingMode.Variable;
                    break;
                case '3':
                    picxBinding = picxBindingMode.TrimAll;
                    break;
                case ' ':
                default:
                    picxBinding = picxBindingMode.Default;
                    break;
            }
            noWhereCurrent = false; // in V3, reserved spare
        }
    }
}
#endif
