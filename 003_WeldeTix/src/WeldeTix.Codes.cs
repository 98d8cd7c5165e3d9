/*
 * Extends the partial WeldeTix class with constants for the call codes that sqlxcall,
 * correctVarIndex and the sqlagetv* methods use. Most of these constants are aliases whose value
 * comes from an existing call constant. The rest are new integer codes from 500 upward. Small
 * static classes and enums beside it hold SQLCODE values, SQLSTATE strings, the runtime's own
 * error codes, the result correctVarIndex gives past the visible columns, and the connection
 * objects that sqlagetvobject can return.
 */
namespace WeldeTix
{
    public partial class WeldeTix
    {
        // Call codes that sqlxcall, correctVarIndex and sqlagetv* name beside the ones in WELDETIX.cs.
        // Where a code is an existing call under its newer name it takes that call's value; the
        // calls that have no code yet are numbered from 500, above the existing ones.
        internal const int SQLA_CLOSE_CURSOR = SQLA_CLOSE;
        /// <summary>
        /// Each alias has the same value as the constant it names, so a switch statement cannot
        /// list both the alias and its target as separate cases.
        /// </summary>
        internal const int SQLA_EXEC = SQLA_EXECUTE;
        internal const int SQLA_FETCH_CURSOR = SQLA_FETCH;
        internal const int SQLA_OPEN_CURSOR = SQLA_OPEN;
        internal const int SQLA_FETCH_PRIOR_CURSOR = SQLA_FETCH_PRIOR;
        internal const int SQLA_FETCH_FIRST_CURSOR = SQLA_FETCH_FIRST;
        internal const int SQLA_FETCH_LAST_CURSOR = SQLA_FETCH_LAST;
        internal const int SQLA_FETCH_PRIOR_ROWSET_CURSOR = SQLA_FETCH_PRIOR_ROWSET;
        internal const int SQLA_FETCH_FIRST_ROWSET_CURSOR = SQLA_FETCH_FIRST_ROWSET;
        internal const int SQLA_FETCH_LAST_ROWSET_CURSOR = SQLA_FETCH_LAST_ROWSET;
        internal const int SQLA_FETCH_NEXT_ROWSET_CURSOR = SQLA_FETCH_NEXT_ROWSET;
        /// <summary>
        /// The relative fetch takes the value of the combined absolute/relative call, so code that
        /// compares values cannot tell the two apart.
        /// </summary>
        internal const int SQLA_FETCH_RELATIVE_CURSOR = SQLA_FETCH_ABSOLUTE_RELATIVE;
        /// <summary>
        /// The relative rowset fetch shares its value with the "starting at" rowset fetch.
        /// </summary>
        internal const int SQLA_FETCH_RELATIVE_ROWSET_CURSOR = SQLA_FETCH_ROWSET_STARTING_AT;
        internal const int SQLA_FETCH_NEXT_RESULT = SQLA_NEXT_RESULT_SET;
        internal const int SQLA_EXECSP2 = SQLA_EXECSP;
        internal const int SQLA_DB = SQLA_AT_DBNAME;
        internal const int SQLA_SET_CONNECTION = SQLA_SET_CONNECT;
        internal const int SQLA_SET_CURRENT_SCHEMA = SQLA_SET_CURRENTSCHEMA;
        internal const int SQLA_SET_SQLID = SQLA_SET_CURRENTSQLID;
        internal const int SQLA_SETPACKAGESET = SQLA_SET_CURRENTPACKAGESET;
        internal const int SQLA_SETPACKAGEPATH = SQLA_SET_CURRENTPACKAGEPATH;
        internal const int SQLA_SETAPPLICATIONPLAN = SQLA_SET_APPLICATIONPLAN;
        internal const int SQLA_RELEASE_SAVEPOINT = SQLA_RELEASESAVEPOINT;
        internal const int SQLA_SET_TRANSACTION_ISOLATION = SQLA_SET_ISOLATION;
        /// <summary>
        /// This is the only name in the alias group given a literal. 537 follows the last code in
        /// the 500 series below.
        /// </summary>
        internal const int SQLA_SETSCROLLABILITY = 537;
        internal const int SQLA_CALL = SQLA_LOCAL_CALL;
        internal const int SQLA_IMPLICIT_SET_SEC_OPTION = SQLA_SETOPT;
        internal const int SQLA_SET_CLOSEESQL_TRUNCATE = SQLA_SETDIRECTIVE;
        /// <summary>
        /// Commit and rollback take the values of the syncpoint calls, so a switch on the code
        /// treats them as those calls.
        /// </summary>
        internal const int SQLA_TYPE_COMMIT_WORK2 = SQLA_SYNCPOINT;
        internal const int SQLA_TYPE_ROLLBACK_WORK2 = SQLA_SYNCPOINT_ROLLBACK;

        /// <summary>
        /// These values run from 500 to 536. Within that range, 510, 517, 526 and 527 are not
        /// assigned here.
        /// </summary>
        internal const int SQLA_GET_CONNOBJ = 500;
        internal const int SQLA_GET_RSTATOBJ = 501;
        internal const int SQLA_GET_SQLDA = 502;
        internal const int SQLA_GET_ERROR_RUNTIME = 503;
        internal const int SQLA_CLEAR_ALL_STMT = 504;
        internal const int SQLA_CLEAR_STMT_CACHE = 505;
        internal const int SQLA_DELETE_REL_CURRENT = 506;
        internal const int SQLA_UPDATE_REL_CURRENT = 507;
        internal const int SQLA_FETCH_FOR_COBOLTYPE = 508;
        internal const int SQLA_FORUSED_ARRAY = 509;
        internal const int SQLA_INIT_SET_ATTR = 511;
        internal const int SQLA_ORACLE_DESCRIBE_INTO = 512;
        internal const int SQLA_ORACLE_DYNAMIC_CURSOR = 513;
        internal const int SQLA_ORACLE_PREPARE_OBJECT = 514;
        internal const int SQLA_RELEASE_SAVEPOINT2 = 515;
        internal const int SQLA_SCROLL = 516;
        internal const int SQLA_SET_DEFERRED_PREPARE = 518;
        internal const int SQLA_SET_MODE_ACC = 519;
        internal const int SQLA_SET_TERMINAL = 520;
        internal const int SQLA_SET_TRANSACTION = 521;
        internal const int SQLA_SET_TRANSACTION_LOCK_MODE = 522;
        internal const int SQLA_SQLDA_TO_DESC_ID = 523;
        internal const int SQLA_SQLVS_CLOSECUR = 524;
        internal const int SQLA_TOP_RES = 525;
        internal const int SQLA_TYPE_DESCRIBE_OUTPUT = 528;
        internal const int SQLA_TYPE_DESC_ASSIGN = 529;
        internal const int SQLA_TYPE_DESC_RELEASE = 530;
        internal const int SQLA_TYPE_FETCH_SCROLL = 531;
        internal const int SQLA_TYPE_FETCH_SCROLL_ROWSET = 532;
        internal const int SQLA_TYPE_FOR = 533;
        internal const int SQLA_TYPE_IMPLICIT_GET_ERROR_RUNTIME = 534;
        internal const int SQLA_TYPE_IMPLICIT_SET = 535;
        internal const int SQLA_TYPE_OPEN_CONNECT = 536;
    }

    /// <summary>SQLCODE values.</summary>
    internal static class SQLCode_h
    {
        internal const int SQLOK = 0;
        internal const int SQLWARNING = 1;
        /// <summary>
        /// SQLNODATA is positive 100, while correctVarIndex's no-data result is -100
        /// (CorrectIndexCode), so the two cannot be mixed up when compared.
        /// </summary>
        internal const int SQLNODATA = 100;
    }

    /// <summary>SQLSTATE values.</summary>
    internal static class SQLMessages_h
    {
        /// <summary>
        /// In SQLSTATE, class 01 marks a warning. This one reports string data truncated on the
        /// right.
        /// </summary>
        internal const string SQLSTATE_STRING_TRUNC = "01004";
    }

    internal static class ConstantsClass
    {
        /// <summary>
        /// Class 02 is the standard SQLSTATE for no data.
        /// </summary>
        internal const string SQLSTATE_NODATA = "02000";
    }

    /// <summary>The SQLCODEs of the runtime's own errors and warnings.</summary>
    internal enum CoreErrorTable
    {
        /// <summary>
        /// Value 0 is also default(CoreErrorTable), so an uninitialized field of this type reads as
        /// this truncation warning.
        /// </summary>
        CORE_SQL_WARN_VALUE_STORE_TRUNCATED = 0,
        CORE_SQL_WARN_VALUE_STORE_TRUNCATED_LOST = 1,
        /// <summary>
        /// CORE_ERR_WHENEVER and CORE_SQL_WARN_VALUE_STORE_TRUNCATED_LOST both equal 1, so
        /// converting 1 back to a name can give either one.
        /// </summary>
        CORE_ERR_WHENEVER = 1,
        CORE_ERR_REQUIRE_SINGLE_ROW = -811,
        CORE_ERR_BAD_MVE_STRING = -19324,
        CORE_ERR_BAD_MVE_NUM_STRING = -19413,
        CORE_ERR_BAD_MVE_OR_COMP = -19414,
        CORE_ERR_INTERNALERROR = -19423,
        CORE_ERR_CURSOR_NOT_OPEN = -19514,
        CORE_ERR_INCORRECT_ESQL_CALLS = -19702
    }

    /// <summary>What correctVarIndex returns for a column past the visible ones.</summary>
    internal enum CorrectIndexCode
    {
        SqlCommNoData = -100
    }

    /// <summary>The objects that sqlagetvobject hands out after SQLA_GET_CONNOBJ.</summary>
    internal enum IntSqlConnObj
    {
        /// <summary>
        /// Numbering starts at 1, so default(IntSqlConnObj), which is 0, matches neither object.
        /// </summary>
        SqlConnObjDbConnection = 1,
        SqlConnObjDbTransaction = 2
    }
}
