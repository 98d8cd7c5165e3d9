/*
 * Holds the SQL status of one runtime instance and turns errors into the contents of an
 * application's SQL communication area. The message-key and return-code constants feed the
 * setSQLError overloads and ProcessException. These fill SQLCode, SQLState, SQLMessage and the
 * sqlErrD and sqlWarn arrays, and append a diagRec to the diagnostics list for every error. A
 * statement normally starts with Reset. Errors are then recorded either directly through
 * setSQLError or by passing a provider exception to ProcessException, which reads codes and states
 * from SQL Server, OLE DB, Npgsql and other exceptions by type checks and reflection and maps
 * native codes to SQLSTATE values. PushSqlCode parks the first non-zero result in the Saved*
 * fields so a later error cannot hide it. CopyToApp restores it, applies the optional remapping
 * table and writes everything into the SQLCA bytes, converting to EBCDIC when required. CopyToApp
 * also starts a new transaction when ProcessException found the current one unusable.
 */
using System;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace WeldeTix
{
    /// <summary>
    /// This error class is essentially a collection of error constants and messages.
    /// It also handles the details of diagnostic records and SQLCODE processing.
    /// </summary>
    [ComVisible(false)]
    public class Error
    {
        //-------------------------- All Runtime Messages ---------------------------

        // OS independent specific errors

        public const string IDS_SQL_MSG_HVAR_NOT_DEC = "IDS_SQL_MSG_HVAR_NOT_DEC";
        /// <summary>
        /// Message keys for the resource table. getMessage, the setSQLError overloads and
        /// ProcessException look a string up in LocRM only when it begins with "IDS"; any other
        /// string passed in its place is treated as finished message text. Every value in this list
        /// starts with that prefix, so each one goes through the resource lookup.
        /// </summary>
        public const string IDS_SQL_MSG_HVAR_USE_BAD = "IDS_SQL_MSG_HVAR_USE_BAD";
        public const string IDS_SQL_MSG_STMT_SYNTAX_BAD = "IDS_SQL_MSG_STMT_SYNTAX_BAD \t"; //TAB character to simulate string continuation
        public const string IDS_SQL_MSG_SECTION_LIMIT = "IDS_SQL_MSG_SECTION_LIMIT";
        public const string IDS_SQL_MSG_CURSOR_DUP = "IDS_SQL_MSG_CURSOR_DUP";
        public const string IDS_SQL_MSG_CURSOR_NOT_DECLARED = "IDS_SQL_MSG_CURSOR_NOT_DECLARED";
        public const string IDS_SQL_MSG_BFILE_OPEN_ERROR = "IDS_SQL_MSG_BFILE_OPEN_ERROR";
        public const string IDS_SQL_MSG_OPTION_BAD = "IDS_SQL_MSG_OPTION_BAD";
        public const string IDS_SQL_MSG_FILE_ID = "IDS_SQL_MSG_FILE_ID";
        public const string IDS_SQL_MSG_UNKNOWN = "IDS_SQL_MSG_UNKNOWN";

        // MF codes from MFSQL.MSG
        public const string IDS_SQL_MSG_E085 = "IDS_SQL_MSG_E085";
        /// <summary>
        /// Keys with letter suffixes such as a, b, c or A are distinct resource names that share
        /// one numeric stem. Because LocRM.IgnoreCase is set, a key still finds its resource when
        /// the letter case of the resource name differs.
        /// </summary>
        public const string IDS_SQL_MSG_E101 = "IDS_SQL_MSG_E101";
        public const string IDS_SQL_MSG_E103a = "IDS_SQL_MSG_E103a";
        public const string IDS_SQL_MSG_E103b = "IDS_SQL_MSG_E103b";
        public const string IDS_SQL_MSG_E199 = "IDS_SQL_MSG_E199";
        public const string IDS_SQL_MSG_E313 = "IDS_SQL_MSG_E313";
        public const string IDS_SQL_MSG_E408 = "IDS_SQL_MSG_E408";
        public const string IDS_SQL_MSG_E413 = "IDS_SQL_MSG_E413";
        public const string IDS_SQL_MSG_E422 = "IDS_SQL_MSG_E422";
        public const string IDS_SQL_MSG_E423 = "IDS_SQL_MSG_E423";
        public const string IDS_SQL_MSG_E423A = "IDS_SQL_MSG_E423A";
        public const string IDS_SQL_MSG_E501 = "IDS_SQL_MSG_E501";
        public const string IDS_SQL_MSG_E508 = "IDS_SQL_MSG_E508";
        public const string IDS_SQL_MSG_E514 = "IDS_SQL_MSG_E514";
        public const string IDS_SQL_MSG_E514a = "IDS_SQL_MSG_E514a";
        public const string IDS_SQL_MSG_E517 = "IDS_SQL_MSG_E517";
        public const string IDS_SQL_MSG_E521 = "IDS_SQL_MSG_E521";
        public const string IDS_SQL_MSG_E521_DB = "IDS_SQL_MSG_E521_DB";
        public const string IDS_SQL_MSG_E523 = "IDS_SQL_MSG_E523";
        public const string IDS_SQL_MSG_E524 = "IDS_SQL_MSG_E524";
        public const string IDS_SQL_MSG_E525 = "IDS_SQL_MSG_E525";
        public const string IDS_SQL_MSG_E526 = "IDS_SQL_MSG_E526";
        public const string IDS_SQL_MSG_E527 = "IDS_SQL_MSG_E527";
        public const string IDS_SQL_MSG_E528 = "IDS_SQL_MSG_E528";
        public const string IDS_SQL_MSG_E701a = "IDS_SQL_MSG_E701a";
        public const string IDS_SQL_MSG_E701b = "IDS_SQL_MSG_E701b";
        public const string IDS_SQL_MSG_E701c = "IDS_SQL_MSG_E701c";
        public const string IDS_SQL_MSG_E702a = "IDS_SQL_MSG_E702a";
        public const string IDS_SQL_MSG_E702b = "IDS_SQL_MSG_E702b";
        public const string IDS_SQL_MSG_E703 = "IDS_SQL_MSG_E703";
        public const string IDS_SQL_MSG_E706 = "IDS_SQL_MSG_E706";
        public const string IDS_SQL_MSG_E707 = "IDS_SQL_MSG_E707";
        public const string IDS_SQL_MSG_E708 = "IDS_SQL_MSG_E708";
        public const string IDS_SQL_MSG_E709 = "IDS_SQL_MSG_E709";
        public const string IDS_SQL_MSG_E822 = "IDS_SQL_MSG_E822";
        public const string IDS_SQL_MSG_E955 = "IDS_SQL_MSG_E955";
        public const string IDS_SQL_MSG_E956 = "IDS_SQL_MSG_E956";
        public const string IDS_SQL_MSG_E957 = "IDS_SQL_MSG_E957";

        // MF codes from MFOPENESQL.MSG
        public const string IDS_STR_MISMATCH = "IDSTR_MISMATCH";
        /// <summary>
        /// The key just above has the value "IDSTR_MISMATCH", which differs from its field name. It
        /// still begins with "IDS", so it is resolved through the resource table like the others.
        /// </summary>
        public const string IDS_AUTO_CONN_ERROR = "IDS_AUTO_CONN_ERROR";

        // MF codes from MFODBC.MSG
        public const string IDS_ODBC_ERROR = "IDS_ODBC_ERROR";
        public const string IDS_ODBC_NOTIMP = "IDS_ODBC_NOTIMP";

        // OpenESQL codes
        public const string IDS_SQL_MSG_E500 = "IDS_SQL_MSG_E500";
        public const string IDS_SQL_MSG_S21000 = "IDS_SQL_MSG_S21000";
        public const string IDS_SQL_MSG_FATAL = "IDS_SQL_MSG_FATAL";

        public const string IDS_SQL_MSG_E425 = "IDS_SQL_MSG_E425";
        public const string IDS_SQL_MSG_E414 = "IDS_SQL_MSG_E414";
        public const string IDS_SQL_MSG_E997 = "IDS_SQL_MSG_E997";
        public const string IDS_SQL_MSG_S22023 = "IDS_SQL_MSG_S22023";

        // Runtime to DBPREP Compatability Error
        public const string IDS_SQL_MSG_VER_INCOMPAT = "IDS_SQL_MSG_VER_INCOMPAT";

        public const string IDS_SQL_MSG_E519 = "IDS_SQL_MSG_E519";
        public const string IDS_SQL_MSG_E516 = "IDS_SQL_MSG_E516";
        public const string IDS_SQL_MSG_E512a = "IDS_SQL_MSG_E512a";
        public const string IDS_SQL_MSG_E512b = "IDS_SQL_MSG_E512b";
        public const string IDS_SQL_MSG_E520 = "IDS_SQL_MSG_E520";
        public const string IDS_SQL_MSG_E808 = "IDS_SQL_MSG_E808";
        public const string IDS_SQL_MSG_E984 = "IDS_SQL_MSG_E984";
        public const string IDS_SQL_MSG_S16929 = "IDS_SQL_MSG_S16929";
        public const string IDS_SQLSTATE_HY106 = "IDS_SQLSTATE_HY106";

        /// <summary>
        /// Shares its number with SQL_RC_E1401 (-1401) further down. -1401 is also one of the codes
        /// that mapCodeToState turns into SQLSTATE 22001 for the DB2 target.
        /// </summary>
        public const string IDS_SQL_MSG_1401 = "IDS_SQL_MSG_1401";

        /// <summary>
        /// The ADO and syntax-check keys from here on pair by name suffix with return codes in the
        /// -21000 block below, for example IDS_ADO_ARRAY_MISMATCH with ADO_RC_ARRAY_MISMATCH
        /// (-21000). A new message in this group normally needs its matching code there as well.
        /// </summary>
        public const string IDS_ADO_ARRAY_MISMATCH = "IDS_ADO_ARRAY_MISMATCH";
        public const string IDS_SQL_MSG_SYNTAXCHK_FAIL = "IDS_SQL_MSG_SYNTAXCHK_FAIL";
        public const string IDS_SQL_MSG_MISSING_QUOTE = "IDS_SQL_MSG_MISSING_QUOTE";
        public const string IDS_SQL_MSG_UNEXPECTED_TOKEN = "IDS_SQL_MSG_UNEXPECTED_TOKEN";
        public const string IDS_SQL_MSG_WRONG_TOKEN = "IDS_SQL_MSG_WRONG_TOKEN";
        public const string IDS_SQL_MSG_EXPECTED_COBOL_TOKEN = "IDS_SQL_MSG_EXPECTED_COBOL_TOKEN";
        
        public const string IDS_SQL_MSG_EXPECTED_SQL_TOKEN = "IDS_SQL_MSG_EXPECTED_SQL_TOKEN";
        public const string IDS_SQL_MSG_EXPECTED_INT = "IDS_SQL_MSG_EXPECTED_INT";
        public const string IDS_SQL_MSG_EXPECTED_ARRAY = "IDS_SQL_MSG_EXPECTED_ARRAY";
        public const string IDS_SQL_MSG_EXPECTED_TYPE = "IDS_SQL_MSG_EXPECTED_TYPE";

        public const string IDS_SQL_MSG_EXPECTED_HVAR = "IDS_SQL_MSG_EXPECTED_HVAR";
        public const string IDS_ADO_MSG_DATATABLE_MISSING = "IDS_ADO_MSG_DATATABLE_MISSING";
        public const string IDS_ADO_MSG_MISSING_INPUT_PARAMS = "IDS_ADO_MSG_MISSING_INPUT_PARAMS";
        public const string IDS_ADO_MSG_CONVERT_MISMATCH = "IDS_ADO_MSG_CONVERT_MISMATCH";
        public const string IDS_ADO_MSG_CONVERT_LITERAL_MISMATCH = "IDS_ADO_MSG_CONVERT_LITERAL_MISMATCH";
        public const string IDS_ADO_MSG_MISSING_OUTPUT_PARAMS = "IDS_ADO_MSG_MISSING_OUTPUT_PARAMS";
        public const string IDS_ADO_MSG_DATASET_NOT_DECLARED = "IDS_ADO_MSG_DATASET_NOT_DECLARED";

        public const string IDS_ADO_MSG_DATASET_NOT_IN_USE = "IDS_ADO_MSG_DATASET_NOT_IN_USE";

        public const string IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET = "IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET";

        public const string IDS_ADO_MSG_DATAROWS_NOT_DECLARED = "IDS_ADO_MSG_DATAROWS_NOT_DECLARED";
        public const string IDS_ADO_MSG_DATAROWS_ALREADY_OPEN = "IDS_ADO_MSG_DATAROWS_ALREADY_OPEN";
        public const string IDS_ADO_MSG_DATAROWS_NOT_OPEN = "IDS_ADO_MSG_DATAROWS_NOT_OPEN";

        public const string IDS_ADO_MSG_DATATABLE_NOT_DECLARED = "IDS_ADO_MSG_DATATABLE_NOT_DECLARED";

        public const string IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE = "IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE";

        // Allow user to specify SQLCTRL(CURRENT) in the DATASET clause of DATASET bind statement
        public const string IDS_ADO_MSG_NO_DATASET_SPECIFIED = "IDS_ADO_MSG_NO_DATASET_SPECIFIED";

        public const string IDS_ADO_MSG_NO_DS_DECLARE_DATAROWS = "IDS_ADO_MSG_NO_DS_DECLARE_DATAROWS";

        public const string IDS_ADO_MSG_WRONG_HVAR_COUNT = "IDS_ADO_MSG_WRONG_HVAR_COUNT";
        public const string IDS_ADO_MSG_SELECT_LIST_EMPTY = "IDS_ADO_MSG_SELECT_LIST_EMPTY";

        public const string IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY = "IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY";

        public const string IDS_SQL_MSG_EXPECTED_END = "IDS_SQL_MSG_EXPECTED_END";

        public const string IDS_ADO_MSG_ROWUPDATE_NOT_SUPPORTED = "IDS_ADO_MSG_ROWUPDATE_NOT_SUPPORTED";
        public const string IDS_ADO_MSG_CANNOT_REFRESH_AFTER_INSERTUPDATE = "IDS_ADO_MSG_CANNOT_REFRESH_AFTER_INSERTUPDATE";
        public const string IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT = "IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT";
        public const string IDS_ADO_MSG_CONSTRAINT_ERROR = "IDS_ADO_MSG_CONSTRAINT_ERROR";
        public const string IDS_ADO_MSG_CONCURRENCY_ERROR = "IDS_ADO_MSG_CONCURRENCY_ERROR";

        //Sql Excetptions
        public const string IDS_ADO_MSG_DBNULL_ERROR  = "IDS_ADO_MSG_DBNULL_ERROR";

        // format exceptions
        public const string IDS_SQL_MSG_EXPECTED_DATETIME = "IDS_SQL_MSG_EXPECTED_DATETIME";

        // Repository errors
        public const string IDS_ADO_MSG_REPOS_NOT_FOUND = "IDS_ADO_MSG_REPOS_NOT_FOUND";
        public const string IDS_ADO_MSG_REPOS_INIT_ERROR = "IDS_ADO_MSG_REPOS_INIT_ERROR";
        public const string IDS_ADO_MSG_FILE_NOT_FOUND = "IDS_ADO_MSG_FILE_NOT_FOUND";

        public const string IDS_CANNOT_LOAD_CONNECTION_CATALOG = "IDS_CANNOT_LOAD_CONNECTION_CATALOG";
        public const string IDS_SQL_MSG_FRACTIONAL_TRUNCATION = "IDS_SQL_MSG_FRACTIONAL_TRUNCATION";

        // SQLCLR specific
        public const string IDS_SQL_MSG_NO_CURRENT_ROW = "IDS_SQL_MSG_NO_CURRENT_ROW";
        public const string IDS_SQL_MSG_MUST_BE_CONTEXT_CONNECTION = "IDS_SQL_MSG_MUST_BE_CONTEXT_CONNECTION";
        public const string IDS_SQL_MSG_INVALID_CURSOR_TYPE = "IDS_SQL_MSG_INVALID_CURSOR_TYPE";
        public const string IDS_SQL_MSG_INVALID_LOCATOR = "IDS_SQL_MSG_INVALID_LOCATOR";
        public const string IDS_SQL_MSG_TOO_FEW_HOSTVARS = "IDS_SQL_MSG_TOO_FEW_HOSTVARS";
        public const string IDS_SQL_MSG_PROCEDURE_NOT_FOUND = "IDS_SQL_MSG_PROCEDURE_NOT_FOUND";
        public const string IDS_SQL_MSG_WRONG_HVAR_TYPE = "IDS_SQL_MSG_WRONG_HVAR_TYPE";
        public const string IDS_SQL_MSG_GOT_LOCATORS = "IDS_SQL_MSG_GOT_LOCATORS";
        public const string IDS_SQL_MSG_FETCH_ABORTED = "IDS_SQL_MSG_FETCH_ABORTED";
        public const string IDS_SQL_NO_TRANSACTION = "IDS_SQL_NO_TRANSACTION";
        public const string IDS_SQL_MSG_FN_SEQ_ERR = "IDS_SQL_MSG_FN_SEQ_ERR";
        public const string IDS_SQL_MSG_925 = "IDS_SQL_MSG_925";
        public const string IDS_SQL_MSG_926 = "IDS_SQL_MSG_926";
        /// <summary>
        /// ProcessException uses this key with SQLCODE -9999 and SQLSTATE IM999 when a SQL Server
        /// error aborts a statement during a call whose xCallIterationCount is above 1.
        /// </summary>
        public const string IDS_SQL_BATCH_ABORT = "IDS_SQL_BATCH_ABORT";
        /// <summary>
        /// These three savepoint keys pair by name with SQL_RC_DUPLICATESAVEPOINT,
        /// SQL_RC_SAVEPOINTNOTFOUND and SQL_RC_NOSAVEPOINTSET (-881, -880, -882).
        /// </summary>
        public const string IDS_SQL_MSG_DUPLICATESAVEPOINT = "IDS_SQL_MSG_DUPLICATESAVEPOINT";
        public const string IDS_SQL_MSG_SAVEPOINTNOTFOUND = "IDS_SQL_MSG_SAVEPOINTNOTFOUND";
        public const string IDS_SQL_MSG_NOSAVEPOINTSET = "IDS_SQL_MSG_NOSAVEPOINTSET";

        public const string IDS_DUPLICATE_TEMP_TABLE = "IDS_DUPLICATE_TEMP_TABLE";

        /// <summary>
        /// The IDS_STR_* keys here pair by name with SQL_RC_NOT_ORACLE, SQL_RC_BAD_HV_TYPE,
        /// SQL_RC_HV_TYPE_MISMATCH and SQL_RC_HV_NOT_ALLOCATED (-19568 to -19571).
        /// </summary>
        public const string IDS_STR_NOT_ORACLE = "IDS_STR_NOT_ORACLE";
        public const string IDS_STR_BAD_HV_TYPE = "IDS_STR_BAD_HV_TYPE";
        public const string IDS_STR_TYPE_MISMATCH = "IDS_STR_TYPE_MISMATCH";
        public const string IDS_STR_HV_NOT_ALLOCATED = "IDS_STR_HV_NOT_ALLOCATED";

        public const string IDS_STR_ORACLE_MANAGED_PROVIDER_REQUIRED = "IDS_STR_ORACLE_MANAGED_PROVIDER_REQUIRED";
        //--------------------- All error and warning code values ------------------

        /// <summary>
        /// error code constants - general identifiers
        /// </summary>
        public const int SQL_RC_E10000 = -10000;
        /// <summary>
        /// Each SQL_RC_Ennn value in this block equals -19000 minus its three-digit suffix, for
        /// example SQL_RC_E101 = -19101 and SQL_RC_E567 = -19567. Callers pass them to setSQLError,
        /// which stores them in both SQLCode and sqlErrD[0]. CopyToApp can still replace them
        /// through remapErrorCode before they reach the SQLCA. ProcessException's fallback code
        /// -19999 lies in the same range but has no named constant.
        /// </summary>
        public const int SQL_RC_E007 = -19007;
        public const int SQL_RC_E010 = -19010;
        public const int SQL_RC_E084 = -19084;
        public const int SQL_RC_E085 = -19085;
        public const int SQL_RC_E101 = -19101;
        public const int SQL_RC_E102 = -19102;
        public const int SQL_RC_E103 = -19103;
        public const int SQL_RC_E104 = -19104;
        public const int SQL_RC_E105 = -19105;
        public const int SQL_RC_E107 = -19107;
        public const int SQL_RC_E108 = -19108;
        public const int SQL_RC_E109 = -19109;
        public const int SQL_RC_E111 = -19111;
        public const int SQL_RC_E112 = -19112;
        public const int SQL_RC_E117 = -19117;
        public const int SQL_RC_E118 = -19118;
        public const int SQL_RC_E119 = -19119;
        public const int SQL_RC_E120 = -19120;
        public const int SQL_RC_E121 = -19121;
        public const int SQL_RC_E122 = -19122;
        public const int SQL_RC_E125 = -19125;
        public const int SQL_RC_E127 = -19127;
        public const int SQL_RC_E129 = -19129;
        public const int SQL_RC_E131 = -19131;
        public const int SQL_RC_E132 = -19132;
        public const int SQL_RC_E134 = -19134;
        public const int SQL_RC_E138 = -19138;
        public const int SQL_RC_E150 = -19150;
        public const int SQL_RC_E151 = -19151;
        public const int SQL_RC_E153 = -19153;
        public const int SQL_RC_E156 = -19156;
        public const int SQL_RC_E157 = -19157;
        public const int SQL_RC_E158 = -19158;
        public const int SQL_RC_E159 = -19159;
        public const int SQL_RC_E160 = -19160;
        public const int SQL_RC_E161 = -19161;
        public const int SQL_RC_E170 = -19170;
        public const int SQL_RC_E171 = -19171;
        public const int SQL_RC_E172 = -19172;
        public const int SQL_RC_E180 = -19180;
        public const int SQL_RC_E181 = -19181;
        public const int SQL_RC_E198 = -19198;
        public const int SQL_RC_E199 = -19199;
        public const int SQL_RC_E203 = -19203;
        public const int SQL_RC_E204 = -19204;
        public const int SQL_RC_E205 = -19205;
        public const int SQL_RC_E206 = -19206;
        public const int SQL_RC_E207 = -19207;
        public const int SQL_RC_E208 = -19208;
        public const int SQL_RC_E212 = -19212;
        public const int SQL_RC_E301 = -19301;
        public const int SQL_RC_E302 = -19302;
        public const int SQL_RC_E303 = -19303;
        public const int SQL_RC_E304 = -19304;
        public const int SQL_RC_E305 = -19305;
        public const int SQL_RC_E309 = -19309;
        public const int SQL_RC_E311 = -19311;
        public const int SQL_RC_E312 = -19312;
        public const int SQL_RC_E313 = -19313;
        public const int SQL_RC_E324 = -19324;
        public const int SQL_RC_E401 = -19401;
        public const int SQL_RC_E402 = -19402;
        public const int SQL_RC_E404 = -19404;
        public const int SQL_RC_E405 = -19405;
        public const int SQL_RC_E406 = -19406;
        public const int SQL_RC_E407 = -19407;
        public const int SQL_RC_E408 = -19408;
        public const int SQL_RC_E409 = -19409;
        public const int SQL_RC_E410 = -19410;
        public const int SQL_RC_E412 = -19412;
        public const int SQL_RC_E413 = -19413;
        public const int SQL_RC_E414 = -19414;
        public const int SQL_RC_E415 = -19415;
        public const int SQL_RC_E416 = -19416;
        public const int SQL_RC_E417 = -19417;
        public const int SQL_RC_E418 = -19418;
        public const int SQL_RC_E419 = -19419;
        public const int SQL_RC_E421 = -19421;
        public const int SQL_RC_E422 = -19422;
        public const int SQL_RC_E423 = -19423;
        public const int SQL_RC_E500 = -19500;
        public const int SQL_RC_E501 = -19501;
        public const int SQL_RC_E502 = -19502;
        public const int SQL_RC_E503 = -19503;
        public const int SQL_RC_E504 = -19504;
        public const int SQL_RC_E505 = -19505;
        public const int SQL_RC_E507 = -19507;
        public const int SQL_RC_E508 = -19508;
        public const int SQL_RC_E509 = -19509;
        public const int SQL_RC_E510 = -19510;
        public const int SQL_RC_E511 = -19511;
        public const int SQL_RC_E514 = -19514;
        public const int SQL_RC_E516 = -19516;
        public const int SQL_RC_E517 = -19517;
        public const int SQL_RC_E518 = -19518;
        public const int SQL_RC_E519 = -19519;
        public const int SQL_RC_E520 = -19520;
        public const int SQL_RC_E521 = -19521;
        public const int SQL_RC_E522 = -19522;
        public const int SQL_RC_E523 = -19523;
        public const int SQL_RC_E524 = -19524;
        public const int SQL_RC_E525 = -19525;
        public const int SQL_RC_E526 = -19526;
        public const int SQL_RC_E527 = -19527;
        public const int SQL_RC_E528 = -19528;
        public const int SQL_RC_E530 = -19530;
        public const int SQL_RC_E531 = -19531;
        public const int SQL_RC_E532 = -19532;
        public const int SQL_RC_E533 = -19533;
        public const int SQL_RC_E534 = -19534;
        public const int SQL_RC_E535 = -19535;
        public const int SQL_RC_E536 = -19536;
        public const int SQL_RC_E537 = -19537;
        public const int SQL_RC_E538 = -19538;
        public const int SQL_RC_E539 = -19539;
        public const int SQL_RC_E541 = -19541;
        public const int SQL_RC_E542 = -19542;
        public const int SQL_RC_E551 = -19551;
        public const int SQL_RC_E552 = -19552;
        public const int SQL_RC_E553 = -19553;
        public const int SQL_RC_E554 = -19554;
        public const int SQL_RC_E555 = -19555;
        public const int SQL_RC_E556 = -19556;
        public const int SQL_RC_E557 = -19557;
        public const int SQL_RC_E558 = -19558;
        public const int SQL_RC_E562 = -19562;
        public const int SQL_RC_E567 = -19567;

        /// <summary>
        /// These continue the -19xxx numbering directly after SQL_RC_E567 with descriptive names
        /// instead of numeric suffixes. Any addition has to avoid values already used in the
        /// sequence.
        /// </summary>
        public const int SQL_RC_NOT_ORACLE = -19568;
        public const int SQL_RC_BAD_HV_TYPE = -19569;
        public const int SQL_RC_HV_TYPE_MISMATCH = -19570;
        public const int SQL_RC_HV_NOT_ALLOCATED = -19571;
        /// <summary>
        /// These two sit outside the -19xxx pattern; each value equals the negated number in its
        /// name, for example SQL_RC_S16929 = -16929.
        /// </summary>
        public const int SQL_RC_S16929 = -16929;
        public const int SQL_RC_S16931 = -16931; //Literal too long for VARCHAR2

        /// <summary>
        /// The savepoint codes are small negative numbers outside the -19xxx range, numbered -880,
        /// -881 and -882 in declaration order.
        /// </summary>
        public const int SQL_RC_SAVEPOINTNOTFOUND = -880;
        public const int SQL_RC_DUPLICATESAVEPOINT = -881;
        public const int SQL_RC_NOSAVEPOINTSET = -882;

        /// <summary>
        /// error code constants - ADO specific errors
        /// </summary>
        public const int ADO_RC_ARRAY_MISMATCH = -21000;
        /// <summary>
        /// The ADO and SQL syntax-check codes run consecutively from -21000 (ADO_RC_ARRAY_MISMATCH)
        /// to -21038 (ADO_CONNECTION_CATALOG_LOAD_FAIL). Nothing in this class checks for duplicate
        /// values, so a new code must pick an unused number by hand.
        /// </summary>
        public const int SQL_RC_SYNTAXCHK_FAIL = -21001;
        public const int SQL_RC_MISSING_QUOTE = -21002;
        public const int SQL_RC_UNEXPECTED_TOKEN = -21003;
        public const int SQL_RC_WRONG_TOKEN = -21004;
        public const int SQL_RC_EXPECTED_COBOL_TOKEN = -21005;
        public const int SQL_RC_EXPECTED_SQL_TOKEN = -21006;
        public const int SQL_RC_EXPECTED_INT = -21007;
        public const int SQL_RC_EXPECTED_ARRAY = -21008;
        public const int SQL_RC_EXPECTED_TYPE = -21009;
        public const int SQL_RC_EXPECTED_HVAR = -21010;
        public const int ADO_RC_DATATABLE_MISSING = -21011;
        public const int ADO_RC_MISSING_INPUT_PARAMS = -21012;
        public const int ADO_RC_CONVERT_MISMATCH = -21013;
        public const int ADO_RC_CONVERT_LITERAL_MISMATCH = -21014;
        public const int ADO_RC_MISSING_OUTPUT_PARAMS = -21015;
        public const int ADO_RC_DATASET_NOT_DECLARED = -21016;

        public const int ADO_RC_DATASET_NOT_IN_USE = -21017;

        public const int ADO_RC_DATATABLE_NOT_IN_DATASET = -21018;

        public const int ADO_RC_DATAROWS_NOT_DECLARED = -21019;
        public const int ADO_RC_DATAROWS_ALREADY_OPEN = -21020;
        public const int ADO_RC_DATAROWS_NOT_OPEN = -21021;

        public const int ADO_RC_DATATABLE_NOT_DECLARED = -21022;

        public const int ADO_RC_DATACOL_NOT_IN_DATATABLE = -21023;

        public const int ADO_RC_NO_DATASET_SPECIFIED = -21024;

        public const int ADO_RC_WRONG_HVAR_COUNT = -21025;
        public const int ADO_RC_SELECT_LIST_EMPTY = -21026;

        public const int ADO_RC_DATASET_CYCLIC_DEPENDENCY = -21027;

        public const int ADO_RC_EXPECTED_END = -21028;

        public const int ADO_RC_ROWUPDATE_NOT_SUPPORTED = -21029;
        public const int ADO_RC_CANNOT_REFRESH_AFTER_INSERTUPDATE = -21030;
        public const int ADO_RC_INTO_LIST_WRONG_HVAR_COUNT = -21031;
        public const int ADO_RC_CONSTRAINT_ERROR = -21032;
        public const int ADO_RC_CONCURRENCY_ERROR = -21033;
        public const int ADO_RC_NO_DS_DECLARE_DATAROWS = -21034;

        public const int ADO_RC_DBNULL_ERROR =-21035;
        // Repository Errors
        public const int ADO_RC_REPOS_NOT_FOUND = -21036;
        public const int ADO_RC_REPOS_INIT_ERROR = -21037;
        public const int ADO_CONNECTION_CATALOG_LOAD_FAIL = -21038;

        /// <summary>
        /// The only code here whose value is the plain negated suffix, -1401, instead of the
        /// -19000-based form used by the SQL_RC_Ennn constants.
        /// </summary>
        public const int SQL_RC_E1401 = -1401;

        /// <summary>
        /// error code constants - embedded SQL (MFSQL.MSG)
        /// </summary>
        public const int SQL_RC_E601 = -19601;
        /// <summary>
        /// The embedded-SQL group keeps the same -19000 minus suffix rule, for example SQL_RC_E601
        /// = -19601 up to SQL_RC_E996 = -19996.
        /// </summary>
        public const int SQL_RC_E602 = -19602;
        public const int SQL_RC_E603 = -19603;
        public const int SQL_RC_E604 = -19604;
        public const int SQL_RC_E607 = -19607;
        public const int SQL_RC_E612 = -19612;
        public const int SQL_RC_E613 = -19613;
        public const int SQL_RC_E614 = -19614;
        public const int SQL_RC_E624 = -19624;
        public const int SQL_RC_E629 = -19629;
        public const int SQL_RC_E631 = -19631;
        public const int SQL_RC_E632 = -19632;
        public const int SQL_RC_E633 = -19633;
        public const int SQL_RC_E634 = -19634;
        public const int SQL_RC_E637 = -19637;
        public const int SQL_RC_E638 = -19638;
        public const int SQL_RC_E667 = -19667;
        public const int SQL_RC_E669 = -19669;
        public const int SQL_RC_E670 = -19670;
        public const int SQL_RC_E673 = -19673;
        public const int SQL_RC_E680 = -19680;
        public const int SQL_RC_E683 = -19683;
        public const int SQL_RC_E701 = -19701;
        public const int SQL_RC_E702 = -19702;
        public const int SQL_RC_E703 = -19703;
        public const int SQL_RC_E704 = -19704;
        public const int SQL_RC_E705 = -19705;
        public const int SQL_RC_E706 = -19706;
        public const int SQL_RC_E707 = -19707;
        public const int SQL_RC_E708 = -19708;
        public const int SQL_RC_E709 = -19709;
        public const int SQL_RC_E802 = -19802;
        public const int SQL_RC_E803 = -19803;
        public const int SQL_RC_E804 = -19804;
        public const int SQL_RC_E805 = -19805;
        public const int SQL_RC_E808 = -19808;
        public const int SQL_RC_E811 = -19811;
        public const int SQL_RC_E818 = -19818;
        public const int SQL_RC_E822 = -19822;
        public const int SQL_RC_E840 = -19840;
        public const int SQL_RC_E902 = -19902;
        public const int SQL_RC_E910 = -19910;
        public const int SQL_RC_E911 = -19911;
        public const int SQL_RC_E912 = -19912;
        public const int SQL_RC_E930 = -19930;
        public const int SQL_RC_E950 = -19950;
        public const int SQL_RC_E951 = -19951;
        public const int SQL_RC_E952 = -19952;
        public const int SQL_RC_E953 = -19953;
        public const int SQL_RC_E954 = -19954;
        public const int SQL_RC_E955 = -19955;
        public const int SQL_RC_E956 = -19956;
        public const int SQL_RC_E957 = -19957;
        public const int SQL_RC_E958 = -19958;
        public const int SQL_RC_E959 = -19959;
        public const int SQL_RC_E960 = -19960;
        public const int SQL_RC_E961 = -19961;
        public const int SQL_RC_E962 = -19962;
        public const int SQL_RC_E964 = -19964;
        public const int SQL_RC_E968 = -19968;
        public const int SQL_RC_E970 = -19970;
        public const int SQL_RC_E972 = -19972;
        public const int SQL_RC_E974 = -19974;
        public const int SQL_RC_E976 = -19976;
        public const int SQL_RC_E978 = -19978;
        public const int SQL_RC_E980 = -19980;
        public const int SQL_RC_E982 = -19982;
        public const int SQL_RC_E983 = -19983;
        public const int SQL_RC_E984 = -19984;
        public const int SQL_RC_E985 = -19985;
        public const int SQL_RC_E986 = -19986;
        public const int SQL_RC_E988 = -19988;
        public const int SQL_RC_E990 = -19990;
        public const int SQL_RC_E992 = -19992;
        public const int SQL_RC_E994 = -19994;
        public const int SQL_RC_E995 = -19995;
        public const int SQL_RC_E996 = -19996;

        /// <summary>
        /// error code constants - ODBC module (MFODBC.MSG)
        /// codes -20000..-20999 are reserved for ODBC codes (hard-coded in source)
        /// </summary>
        public const int ODBC_RC_NOTIMP = -20000;

        /// <summary>
        /// error code constants - SQLCLR specific
        /// </summary>
        public const int SQL_RC_MUST_BE_CONTEXT_CONNECTION = -20001;
        /// <summary>
        /// The SQLCLR codes continue after ODBC_RC_NOTIMP (-20000) as -20001 to -20006 in
        /// declaration order.
        /// </summary>
        public const int SQL_RC_INVALID_CURSOR_TYPE = -20002;
        public const int SQL_RC_PROCEDURE_NOT_FOUND = -20003;
        public const int SQL_RC_INVALID_LOCATOR = -20004;
        public const int SQL_RC_WRONG_HVAR_TYPE = -20005;
        public const int SQL_RC_NO_TRANSACTION = -20006;

        /// <summary>
        /// error code constants - Data Entry Server specific
        /// </summary>
        public const int SQL_RC_E30020 = -30020;
        /// <summary>
        /// Each Data Entry Server value is the negated number in its name, for example
        /// SQL_RC_E30020 = -30020.
        /// </summary>
        public const int SQL_RC_E30021 = -30021;
        public const int SQL_RC_E30040 = -30040;
        public const int SQL_RC_E30070 = -30070;
        public const int SQL_RC_E30071 = -30071;
        public const int SQL_RC_E30072 = -30072;
        public const int SQL_RC_E30073 = -30073;
        public const int SQL_RC_E30074 = -30074;
        public const int SQL_RC_E30080 = -30080;

        //--------------------------- instance variables ---------------------------

        /// <summary>
        /// SQLCODE field
        /// </summary>
        public int SQLCode;

        /// <summary>
        /// SQLSTATE field
        /// </summary>
        public string SQLState;

        /// <summary>
        /// SQLMESSAGE field
        /// </summary>
        public string SQLMessage;

        /// <summary>
        /// the next sqlcode to be returned; this enables us to return both 
        /// the results of an SQLCODE-setting statement and a error code to 
        /// the client at the same time
        /// </summary>
        public int SavedSqlCode;
        /// <summary>
        /// SavedSqlErrD0, SavedSQLState and SavedSQLMessage are written together with SavedSqlCode
        /// by PushSqlCode. CopyToApp reads them only while SavedSqlCode is non-zero. Reset clears
        /// the code and SavedSqlErrD0 but leaves the two strings alone; they stay unread until
        /// PushSqlCode rewrites them, because it does so before setting SavedSqlCode.
        /// </summary>
        public int SavedSqlErrD0;
        public string SavedSQLState;
        public string SavedSQLMessage;

        public bool odbcv3;
        /// <summary>
        /// Set by ProcessException when a SQL Server error occurs while a transaction is open and
        /// xact_state() does not report 1 (or cannot be checked). CopyToApp consumes it by calling
        /// ResetTransaction and always clears it afterwards; Reset clears it as well.
        /// </summary>
        bool needNewTransaction = false;
        /// <summary>
        /// Set by ProcessException on the Npgsql paths (the Data-dictionary state and the
        /// Npgsql.NpgsqlException Errors path). In this class it is only cleared by Reset.
        /// </summary>
        internal bool needTxRecovery = false;
        /// <summary>
        /// The SqlException kept when an error hit an open transaction. ProcessException rethrows
        /// it in the SQLCLR case, and clears it when no transaction is open or when error 3621 is
        /// seen. Reset also clears it.
        /// </summary>
        internal Exception rootCauseException;
        //-------------------------- locale specific stuff ---------------------------
        System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Copied from rts.NIST by the first constructor and set to false by the parameterless one.
        /// </summary>
        bool nist;

        WeldeTix lRts;
        /// <summary>
        /// Resource manager for looking up messages
        /// </summary>
        public System.Resources.ResourceManager MsgLookup;

        /// <summary>
        /// Rewrites code and state in place from the lRts.sqlMapCodes DataTable. The same routine
        /// is applied by CopyToApp to the SQLCA values and by the diagRec constructor to every
        /// diagnostics record, so both views show mapped values.
        /// </summary>
        internal static void remapErrorCode(ref int code, ref string state, WeldeTix lRts)
        {
            // Mapping runs in two cases. The first is MAINFRAME dialect with a code other than 0
            // or 100. The second is PROCOB with any non-zero code. Both require a loaded map
            // table. For example, MAINFRAME with code 100 is left alone, while PROCOB with code
            // 100 is looked up.
            bool doMap = false;
            if (((lRts.dialect == DIALECT.MAINFRAME) && (code != 0) && (code != 100) && (lRts.sqlMapCodes != null)) ||
                 lRts.procob && (code != 0) && (lRts.sqlMapCodes != null))
            {
                doMap = true;
            }

            if (doMap)
            {
                if (lRts.procob)
                {
                    // For PROCOB the row may match on either the old code or the old state. Single
                    // quotes in the state are doubled so the DataTable.Select filter stays a valid
                    // string literal. A null state formats as an empty string, giving oldSqlState
                    // = ''.
                    String cod = String.Format("oldSqlCode = '{0}' or oldSqlState = '{1}'",
                                                                     code.ToString(), state == null ? null : state.Replace("'", "''"));
                    // When several rows match, only the first is used. When none match, code and
                    // state leave the method unchanged.
                    DataRow[] mapRows = lRts.sqlMapCodes.Select(cod);
                    if (mapRows != null)
                    {
                        if (mapRows.Length > 0)  //Note: This should always be => 1
                        {
                            DataRow mapRow = mapRows[0];
                            // In the PROCOB layout the replacement code is column 2 and the
                            // replacement state is column 3. The casts throw if those columns do
                            // not hold an int and a string.
                            code = (int)mapRow[2];
                            state = (string)mapRow[3];
                        }
                    }
                }
                else
                {
                    // Outside PROCOB only the code is matched. For example, code -19101 builds the
                    // filter oldSqlCode = '-19101'.
                    String s = code.ToString();
                    String cod = "oldSqlCode = '" + s + "'";
                    DataRow[] mapRows = lRts.sqlMapCodes.Select(cod);
                    if (mapRows != null)
                    {
                        if (mapRows.Length > 0)  //Note: This should always be => 1
                        {
                            DataRow mapRow = mapRows[0];
                            // In this layout the replacement code and state come from columns 1
                            // and 2, one position earlier than the PROCOB layout.
                            code = (int)mapRow[1];
                            state = (string)mapRow[2];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns at most the first 72 characters of SQLMessage. For example, a 100-character
        /// message yields characters 0 to 71, and an empty message yields an empty string.
        /// </summary>
        public string SQLErrmc
        {
            get
            {
                if (SQLMessage.Length < 72)
                    return SQLMessage;
                else
                    return SQLMessage.Substring(0, 72);
            }
        }
        /// <summary>
        /// Companion length for SQLErrmc: the message length capped at 72, so a 100-character
        /// message gives 72 and a 30-character one gives 30.
        /// </summary>
        public short SQLErrml
        {
            get
            {
                if (SQLMessage.Length < 72)
                    return (short)SQLMessage.Length;
                else
                    return 72;
            }
        }
        /// <summary>
        /// 32-bit Integer variables
        /// </summary>
        public int[] sqlErrD = new int[6];

        /// <summary>
        /// Warning indicator character flags
        /// </summary>
        public char[] sqlWarn = new char[11];

        /// <summary>
        /// diagnostics records (S4CQ3)
        /// </summary>
        internal List<diagRec> diagnostics = new List<diagRec>();

        /// <summary>
        /// ErrorClass constructor 
        /// </summary>
        /// <param name="rts"></param>
        public Error(WeldeTix rts)
        {
            // The runtime reference and NIST flag must be stored before Reset runs, because Reset
            // reads lRts.procob to decide whether to clear sqlErrD[2].
            lRts = rts;
            nist = rts.NIST;
            //localization
            System.Reflection.Assembly execAssem = System.Reflection.Assembly.GetExecutingAssembly();
            // LocRM serves getMessage, setSQLError and ProcessException, while MsgLookup serves
            // the public GetString. Both read the same "WeldeTix.SQLClr" resources from the
            // executing assembly.
            LocRM = new System.Resources.ResourceManager("WeldeTix.SQLClr", execAssem);
            if (MsgLookup == null)
            {
                MsgLookup = new System.Resources.ResourceManager("WeldeTix.SQLClr", execAssem);
            }

            // Only LocRM ignores letter case in resource names; lookups through MsgLookup keep the
            // ResourceManager default.
            LocRM.IgnoreCase = true;
            // Reset puts every status field into its no-error state, so a new instance starts with
            // SQLCODE 0, SQLSTATE "00000" and blank warnings.
            Reset();
        }
        /// <summary>
        /// ErrorClass constructor for non-LRTS calls
        /// </summary>
        public Error()
        {
            //localization
            nist = false;
            // Without a runtime, lRts stays null. Reset therefore skips clearing sqlErrD[2], which
            // is still 0 from array creation.
            System.Reflection.Assembly execAssem = System.Reflection.Assembly.GetExecutingAssembly();
            LocRM = new System.Resources.ResourceManager("WeldeTix.SQLClr", execAssem);
            if (MsgLookup == null)
            {
                MsgLookup = new System.Resources.ResourceManager("WeldeTix.SQLClr", execAssem);
            }
            LocRM.IgnoreCase = true;
            Reset();
        }
        /// <summary>
        /// reset error status etc before a db operation
        /// </summary>
        public void Reset()
        {
            // Clears the current and saved codes, the SQLSTATE, the message, the transaction
            // flags, the root cause and the sqlErrD values, and blanks the warning flags.
            SQLCode = 0;
            SavedSqlCode = 0;
            SavedSqlErrD0 = 0;
            SQLState = "00000";
            SQLMessage = "";
            SavedSqlCode = 0;
            needNewTransaction = false;
            sqlErrD[0] = 0;    // SQLERRD1 both/OpenESQL
            sqlErrD[1] = 0;    //SQLERD2 both/OpenESQL
            // sqlErrD[2] carries the row count that SetNumRows accumulates. It is kept across
            // Reset for PROCOB (and when there is no runtime), so only ClearNumRows zeroes it in
            // those cases.
            if (lRts != null && !lRts.procob)	   // SQLERRD3 Propcob doesn't define/OpenESQL - this is FETCH RowCount
                sqlErrD[2] = 0;
            sqlErrD[3] = 0;    // SQLERRD4 both/OpenESQL
            sqlErrD[4] = 0;    // SQLERRD5 both/OpenESQL
            sqlErrD[5] = 0;    // SQLERRD6 both/OpenESQL

            // Each warning flag becomes a space. CopyToApp therefore writes 11 spaces to the SQLCA
            // when no warning was set.
            for (int i = 0; i < sqlWarn.Length; i++)
            {
                sqlWarn[i] = ' ';
            }
            needTxRecovery = false;
            rootCauseException = null;
        }

        /// <summary>
        /// Moves the current error into the Saved* fields and clears the current code, SQLSTATE,
        /// message and sqlErrD[0], so the next operation starts clean while the earlier result
        /// survives for CopyToApp.
        /// </summary>
        internal void PushSqlCode()
        {
            // Only the first non-zero code is parked. For example, pushing -2627 and later pushing
            // -2628 keeps -2627 saved, because SavedSqlCode is already non-zero on the second
            // call.
            if (SQLCode != 0 && SavedSqlCode == 0)
            {
                SavedSqlCode = SQLCode;
                SavedSqlErrD0 = sqlErrD[0];
                SavedSQLState = SQLState;
                SavedSQLMessage = SQLMessage;
            }
            // The clearing happens even when nothing was saved, for example when SQLCode was
            // already 0.
            SQLCode = 0;
            sqlErrD[0] = 0;
            SQLState = "00000";
            SQLMessage = "";
        }

        /// <summary>
        /// Resolves a message key to text. The result is never null: a missing resource or an
        /// exception during lookup produces a bracketed explanatory text containing the key
        /// instead.
        /// </summary>
        private string getMessage(string messID)
        {
            string msg;
            try
            {
                // If messID does not start with "IDS" then messID is the message already
                // and there is no lookup needed
                //
                if (messID.StartsWith("IDS"))
                {
                    // LocRM matches the key case-insensitively; GetString returning null means no
                    // resource of that name exists.
                    msg = LocRM.GetString(messID);  //messages start with an IDS
                    if (msg == null)
                    {
                        msg = "(Error message with ID <" + messID + "> could not be found)";
                    }
                }
                else
                {
                    msg = messID;
                }
            }
            catch (Exception e)
            {
                // Any exception from the lookup, including a null messID, is turned into message
                // text, so callers never see it thrown.
                msg = ("(Exception <" + e + "> loading message with ID <" + messID + ">");
            }
            return msg;
        }

        /// <summary>
        /// Copy current error state into the app's SQLCA
        /// </summary>
        /// <param name="sqlca">app's SQLCA</param>
        public void CopyToApp(Reference sqlca, RunUnit runUnit)
        {
            /* the saved SQLCODE is not restored when the statement was aborted */
            if (!lRts.abortStatement)
            {
                // The saved result replaces the current one unless the statement was aborted. For
                // example, if -2627 was pushed and the later error left -2628 current, the SQLCA
                // receives -2627 when lRts.abortStatement is false.
                if (SavedSqlCode != 0)
                {
                    SQLCode = SavedSqlCode;
                    sqlErrD[0] = SavedSqlErrD0;
                    SQLState = SavedSQLState;
                    SQLMessage = SavedSQLMessage;
                }
            }
            // Remapping changes SQLCode and SQLState themselves, so after CopyToApp these fields
            // hold the mapped values, not the ones the error handler set.
            remapErrorCode(ref SQLCode, ref SQLState, lRts);
            // The SQLCODE goes at offset 12 as a 4-byte binary value. The uint cast keeps the bit
            // pattern, so a negative code such as -19101 is stored as its two's-complement form.
            sqlca.Put4Comp5(12, (uint)SQLCode);
            string state2 = SQLState + " ";
            // The SQLSTATE is copied to the 5 bytes at sqlca.Index + 131, with a space appended to
            // the text before the move.
            Helper.MoveStringToAlpha(sqlca.Bytes, sqlca.Index + 131, 5, state2, lRts.currentInstance);
            // Each text field is converted to EBCDIC right after it is moved, over exactly the
            // bytes just written (5 here, 70 and 11 below).
            if (lRts.isEBCDIC)
            {
                Reference r = new Reference(sqlca.Bytes, sqlca.Index + 131, 5);
                lRts.oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, 5, r);
            }
            // The message length at offset 16 is capped at 70 to match the 70-byte text area at
            // offset 18. For example, a 100-character message reports 70.
            sqlca.Put2Comp5(16, (ushort)Math.Min(SQLMessage.Length, 70));

            state2 = SQLMessage + " ";
            Helper.MoveStringToAlpha(sqlca.Bytes, sqlca.Index + 18, 70, state2, lRts.currentInstance);
            if (lRts.isEBCDIC)
            {
                Reference r = new Reference(sqlca.Bytes, sqlca.Index + 18, 70);
                lRts.oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, 70, r);
            }

            // The six sqlErrD values occupy consecutive 4-byte slots from offset 96 to 116, with
            // sqlErrD[0] first.
            sqlca.Put4Comp5(96, (uint)sqlErrD[0]);
            sqlca.Put4Comp5(100, (uint)sqlErrD[1]);
            sqlca.Put4Comp5(104, (uint)sqlErrD[2]);
            sqlca.Put4Comp5(108, (uint)sqlErrD[3]);
            sqlca.Put4Comp5(112, (uint)sqlErrD[4]);
            sqlca.Put4Comp5(116, (uint)sqlErrD[5]);

            // The 11 warning characters are written at offset 120 in array order.
            state2 = new string(sqlWarn);
            sqlca.PutString(120, state2, 11, runUnit);
            if (lRts.isEBCDIC)
            {
                Reference r = new Reference(sqlca.Bytes, sqlca.Index + 120, 11);
                lRts.oesqlebc(WeldeTix.EBCDIC_Mode.convert_ASCII_to_EBCDIC, 11, r);
            }

            /* if we need to start a new transaction do so now if possible
               we don't need to worry about PROCOB here because we will never
               get the FailureRA error (which is the only place where needNewTransaction
               gets set to true.  All other exceptions are all detected in ProcessException
               and needNewTransaction gets set there.  In the case of MSSQL the FailureRA error
               is only thrown by the local driver and thus does not speculate a transaction abort
               which could trigger an abort in the non-PROCOB case.
            */
            try
            {
                // The reset is skipped when there is no connection, for the context connection,
                // and in autocommit mode. Any exception from ResetTransaction is swallowed, so
                // CopyToApp still completes.
                if (needNewTransaction && lRts.currentConnection != null && !lRts.currentConnection.isContextConnection && !lRts.currentConnection.AutoCommit)
                {
                    lRts.currentConnection.ResetTransaction(this);
                }
            }
            catch
            {
            }

            // The flag is cleared whether or not the transaction was reset, so each
            // ProcessException request is acted on at most once.
            needNewTransaction = false;
        }

        /// <summary>
        /// Looks up the message text from the message (resource) file.
        /// </summary>
        /// <param name="name">Name of resource message</param>
        /// <returns>Message text</returns>
        public string GetString(string name)
        {
            // Unlike getMessage, there is no "IDS" check and no fallback text. The caller gets
            // whatever ResourceManager.GetString returns from MsgLookup, including null for an
            // unknown name.
            return MsgLookup.GetString(name);
        }

        /// <summary>
        /// adds a count to sqlErrD[2] from a STATEMENT SELECT
        /// </summary>
        public void SetNumRows(int num)
        {
            // Only positive counts are added, and they accumulate across calls. For example,
            // SetNumRows(5) then SetNumRows(3) leaves sqlErrD[2] at 8, while 0 or a negative value
            // changes nothing.
            if (num > 0)
            {		// num is 0 for FirstVsAll = FIRSTCHK whenever num greater than one excpet in Procob
                sqlErrD[2] += num;
            }
        }

        public void ClearNumRows()
        {
            // The explicit way to zero the row count; Reset does not do this for PROCOB or without
            // a runtime.
            sqlErrD[2] = 0;
        }

        /// <summary>
        /// communication area's sqlErrD[0] as a C# property
        /// </summary>
        public int SQLErrD1
        {
            // The SQLErrD1 to SQLErrD6 names are one-based, while the array is zero-based, so
            // SQLErrD1 reads sqlErrD[0].
            get { return sqlErrD[0]; }
        }

        /// <summary>
        /// communication area's sqlErrD[1] as a C# property
        /// </summary>
        public int SQLErrD2
        {
            get { return sqlErrD[1]; }
        }

        /// <summary>
        /// communication area's sqlErrD[2] as a C# property
        /// </summary>
        public int SQLErrD3
        {
            get { return sqlErrD[2]; }
        }

        /// <summary>
        /// communication area's sqlErrD[3] as a C# property
        /// </summary>
        public int SQLErrD4
        {
            get { return sqlErrD[3]; }
        }

        /// <summary>
        /// communication area's sqlErrD[4] as a C# property
        /// </summary>
        public int SQLErrD5
        {
            get { return sqlErrD[4]; }
        }

        /// <summary>
        /// communication area's sqlErrD[5] as a C# property
        /// </summary>
        public int SQLErrD6
        {
            get { return sqlErrD[5]; }
            // SQLErrD6 is the only sqlErrD property with a setter; the others can be changed only
            // through the array.
            set { sqlErrD[5] = value; }
        }

        /// <summary>
        /// communication area's sqlWarn[0] as a C# property
        /// </summary>
        public string SQLWarn0
        {
            get { return sqlWarn[0].ToString(); }
            // Each SQLWarn setter keeps only the first character of the string. For example, "WX"
            // stores 'W', and an empty string throws IndexOutOfRangeException.
            set { sqlWarn[0] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[1] as a C# property
        /// </summary>
        public string SQLWarn1
        {
            get { return sqlWarn[1].ToString(); }
            set { sqlWarn[1] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[2] as a C# property
        /// </summary>
        public string SQLWarn2
        {
            get { return sqlWarn[2].ToString(); }
            set { sqlWarn[2] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[3] as a C# property
        /// </summary>
        public string SQLWarn3
        {
            get { return sqlWarn[3].ToString(); }
            set { sqlWarn[3] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[4] as a C# property
        /// </summary>
        public string SQLWarn4
        {
            get { return sqlWarn[4].ToString(); }
            set { sqlWarn[4] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[5] as a C# property
        /// </summary>
        public string SQLWarn5
        {
            get { return sqlWarn[5].ToString(); }
            set { sqlWarn[5] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[6] as a C# property
        /// </summary>
        public string SQLWarn6
        {
            get { return sqlWarn[6].ToString(); }
            set { sqlWarn[6] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[7] as a C# property
        /// </summary>
        public string SQLWarn7
        {
            get { return sqlWarn[7].ToString(); }
            set { sqlWarn[7] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[8] as a C# property
        /// </summary>
        public string SQLWarn8
        {
            get { return sqlWarn[8].ToString(); }
            set { sqlWarn[8] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[9] as a C# property
        /// </summary>
        public string SQLWarn9
        {
            get { return sqlWarn[9].ToString(); }
            set { sqlWarn[9] = value[0]; }
        }

        /// <summary>
        /// communication area's sqlWarn[10] as a C# property
        /// </summary>
        public string SQLWarn10
        {
            get { return sqlWarn[10].ToString(); }
            set { sqlWarn[10] = value[0]; }
        }


        /// <summary>
        /// adds a diagnostics record to the list (S4CQ3)
        /// </summary>
        /// <param name="code">SQLCODE value</param>
        /// <param name="state">SQLSTATE value</param>
        /// <param name="text">SQLMSG value</param>
        public void addDiagRec(int code, string state, string text)
        {
            // Records a diagnostic without touching SQLCode or SQLState. The current
            // lRts.xCallIterationCount goes into the record's row field and the column is -1.
            diagnostics.Add(new diagRec(code, lRts.xCallIterationCount, -1, state, text,lRts));
        }

        /// <summary>
        /// set SQLCODE & SQLSTATE & SQLMESSAGE (defaulting SQLMESSAGE to blank)
        /// </summary>
        /// <param name="code">SQLCODE value</param>
        /// <param name="state">SQLSTATE value</param>
        public void setSQLError(int code, string state)
        {
            // Under ODBC 3 behavior three states are renamed before anything is stored: 22003 to
            // HY019, 24000 to 07005 and 37000 to 42000. The diagnostic and SQLState therefore both
            // carry the renamed state.
            if (lRts.ODBCV3)
            {
                switch (state)
                {
                    case "22003":
                        state = "HY019";
                        break;
                    case "24000":
                        state = "07005";
                        break;
                    case "37000":
                        state = "42000";
                        break;
                    default:
                        break;
                }
            }

            // A diagnostic is added for every call, even when the main fields are not overwritten
            // below.
            diagnostics.Add(new diagRec(code, -1, -1, state, "",lRts));
            // A negative SQLCode blocks replacement, so only the first error reaches the main
            // fields, while zero or a positive warning code can be overwritten. For example, after
            // -19101 is set, a later call with -19102 only adds a diagnostic.
            if (SQLCode >= 0)
            {
                SQLCode = code;
                sqlErrD[0] = SQLCode;
                SQLState = state;
                SQLMessage = "";
            }
        }

        /// <summary>
        /// set SQLCODE & SQLSTATE & SQLMESSAGE where error message comes from MSG file
        /// </summary>
        /// <param name="code">SQLCODE value</param>
        /// <param name="state">SQLSTATE value</param>
        /// <param name="messID">ID of error message in resource file</param>
        public void setSQLError(int code, string state, string messID)
        {
            // Delegates with -1 for both column and row, meaning no position is attached to the
            // message.
            setSQLError(code, state, messID, -1, -1);
        }

        /// <summary>
        /// Same ODBC 3 renaming and first-error rule as the two-argument overload, but the message
        /// text is resolved from messID and optionally tagged with a column number.
        /// </summary>
        public void setSQLError(int code, string state, string messID, int colNo, int rowNo)
        {
            if (lRts.ODBCV3)
            {
                switch (state)
                {
                    case "22003":
                        state = "HY019";
                        break;
                    case "24000":
                        state = "07005";
                        break;
                    case "37000":
                        state = "42000";
                        break;
                    default:
                        break;
                }
            }
            string msg;

            try
            {
                // If messID does not start with "IDS" then messID is the message already
                // and there is no lookup needed
                //
                if (messID.StartsWith("IDS"))
                {
                    msg = LocRM.GetString(messID);  //messages start with an IDS
                    if (msg == null)
                    {
                        msg = "(Error message with ID <" + messID + "> could not be found)";
                    }
                }
                else
                {
                    msg = messID;
                }
            }
            catch (Exception e)
            {
                msg = ("(Exception <" + e + "> loading message with ID <" + messID + ">");
            }
            // A non-negative column number is appended in brackets. For example, column 3 turns
            // "text" into "text[3]".
            if (colNo >= 0)
                msg = msg + "[" + colNo + "]";

            diagnostics.Add(new diagRec(code, colNo, rowNo, state, msg,lRts));

            if (SQLCode >= 0)	//S4CR2: only the first error is reported
            {
                SQLCode = code;
                sqlErrD[0] = SQLCode;
                SQLState = state;
                SQLMessage = msg;
            }
        }

        /// <summary>
        /// set SQLCODE & SQLSTATE & SQLMESSAGE where error message comes from MSG file
        /// </summary>
        /// <param name="code">SQLCODE value</param>
        /// <param name="state">SQLSTATE value</param>
        /// <param name="messID">ID of error message in resource file</param>
        /// <param name="param1">a parameter to the message text</param>
        public void setSQLError(int code, string state, string messID, string param1)
        {
            // Same state renaming as the other overloads; the difference is that the message text
            // is a format string filled with param1.
            if (lRts.ODBCV3)
            {
                switch (state)
                {
                    case "22003":
                        state = "HY019";
                        break;
                    case "24000":
                        state = "07005";
                        break;
                    case "37000":
                        state = "42000";
                        break;
                    default:
                        break;
                }
            }

            string msg;
            try
            {
                // If messID does not start with "IDS" then messID is the message already
                // and there is no lookup needed
                //
                if (messID.StartsWith("IDS"))
                {
                    // The resolved resource text is used as a String.Format pattern, so its {0}
                    // placeholder receives param1.
                    msg = String.Format(LocRM.GetString(messID), param1);  //messages start with an IDS
                    if (msg == null)
                    {
                        msg = "(Error message with ID <" + messID + "> could not be found)";
                    }
                }
                else
                {
                    // A literal messID is also treated as a format pattern. Braces in it act as
                    // placeholders, and malformed braces raise a FormatException that the catch
                    // below turns into message text.
                    msg = String.Format(messID, param1);
                }
            }
            catch (Exception e)
            {
                msg = ("(Exception <" + e + "> loading message with ID <" + messID + ">");
            }
            // No column or row is recorded for this overload.
            diagnostics.Add(new diagRec(code, -1, -1, state, msg,lRts));

            if (SQLCode >= 0)
            {
                SQLCode = code;
                sqlErrD[0] = SQLCode;
                SQLState = state;
                SQLMessage = msg;
            }
        }

        /// <summary>
        /// Returns the selected property value
        /// </summary>
        /// <param name="o">the object we ask for the property value</param>
        /// <param name="propName">the property to be returned</param>
        /// <returns></returns>
        static object getPropertyValue(object o,String propName)
        {
            // Reads a public instance property by name through reflection. This lets one routine
            // pull Message, Code, NativeError and similar values from provider types that this
            // file does not reference directly.
            PropertyInfo pi = o.GetType().GetProperty(propName);
            try
            {
                // Returns null both when the property does not exist and when its getter throws,
                // so callers can chain several names until one gives a value.
                return ((pi == null) ? null : pi.GetValue(o,null));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the SQLState field (and for some codes SQLCode and sqlErrD[0]) as a side effect,
        /// and also returns the final state, which the caller stores again. Only the MSSQLSERVER
        /// and DB2 targets have mapping tables. For any other target the state passes through
        /// unchanged apart from the ODBC 3 renaming at the end.
        /// </summary>
        private string mapCodeToState(int code, TARGETDB tdb, Exception e)
        {
            if (tdb == TARGETDB.MSSQLSERVER)
            {
                switch (code)
                {
                    // Each case turns an already negated native number into a SQLSTATE. For
                    // example, SqlError number 2627 arrives as -2627 and becomes 23000.
                    case -102:
                    case -170:
                        SQLState = "37000";
                        break;
                    case -208:
                    case -213:
                    case -229:
                    case -260:
                    case -8180:
                        SQLState = "42000";
                        break;
                    case -220:
                    case -8115:
                        SQLState = "22003";
                        break;
                    case -310:
                        SQLState = "22025";
                        break;
                    case -506:
                    case -1010:
                        SQLState = "22019";
                        break;
                    case -512:  // Cardinality violation
                        SQLState = "21000";
                        break;
                    case -515:  // Cannot insert null into column
                    case -547:
                    case -2627: // Duplicate primary key value
                        SQLState = "23000";
                        break;
                    case -550:
                        SQLState = "44000";
                        break;
                    // This code is rewritten as well as mapped: SQLCode and sqlErrD[0] become -547
                    // with state 23000.
                    case -3621:
                        SQLCode = -547;
                        sqlErrD[0] = SQLCode;
                        SQLState = "23000";
                        break;
                    case -8134: // Attempted to divide by zero
                        SQLState = "22012";
                        break;
                    case -2628:
                    case -8152: // String or binary data would be truncated.
                        SQLState = "22001";
                        break;
                    // Any unlisted code gets IM999, replacing whatever state the provider
                    // supplied.
                    default:
                        SQLState = "IM999";
                        break;
                }
            }
            else if (tdb == TARGETDB.DB2)
            {
                // Check if the .NET Exception is an OverflowException => map to 22003
                if (e is OverflowException)
                {
                    // An OverflowException overrides the code-based mapping completely, giving
                    // SQLCODE -1 and state 22003.
                    SQLCode = -1;
                    sqlErrD[0] = SQLCode;
                    SQLState = "22003";
                }
                else
                {
                    // The switch reads the SQLCode field rather than the code parameter;
                    // ProcessException passes SQLCode as code, so both hold the same value on that
                    // path.
                    switch (SQLCode)
                    {
                        case -1:
                        case -1400:
                        case -2290:
                        case -2291:
                        case -2292: // child record found
                            SQLState = "23000";
                            break;
                        case -936:
                            SQLState = "24000";
                            break;
                        case -942:  // SELECT on a table that does not exist
                        case -1031: // SELECT by a user on a table owned by someone else
                            SQLState = "42000";
                            break;
                        case -955:  // Name was already being used for a existing object
                            SQLState = "S1000";
                            break;
                        case -1401: // Cannot insert value with value length greater than defined length
                        case -12899: // Cannot update column to a value with value length greater than defined length
                            SQLState = "22001";
                            break;
                        case -1402:
                            SQLState = "44000";
                            break;
                        // This code is turned into a not-found result: state 02000, with SQLCode
                        // 1403 for PROCOB and 100 otherwise. sqlErrD[0] is not updated here and
                        // keeps the earlier value.
                        case -1403:
                            SQLState = "02000";
                            if (lRts.procob)
                                SQLCode = 1403;
                            else
                                SQLCode = 100;
                            break;
                        case -1406:
                        case -1438:
                            SQLState = "22003";
                            break;
                        case -1424:
                            SQLState = "22025";
                            break;
                        case -1425:
                            SQLState = "22019";
                            break;
                        case -1427:
                            SQLState = "21000";
                            break;
                        case -1430:
                            SQLState = "42S21";
                            break;
                        case -1476:
                            SQLState = "22012";
                            break;
                        // This code is rewritten to -1 with state 22003, the same result as an
                        // OverflowException.
                        case -22053:
                            SQLCode = -1;
                            sqlErrD[0] = SQLCode;
                            SQLState = "22003";
                            break;
                        case 0:
                            if (SQLState == "2203" || SQLState == "24000")
                            {
                                SQLCode = -1;
                                sqlErrD[0] = SQLCode;
                            }
                            break;
                        // Unlisted codes keep the state already in SQLState, unlike the
                        // MSSQLSERVER branch, which forces IM999.
                        default:
                            break;
                    }
                }
            }

            // The renaming runs after the target mapping. For example, MSSQLSERVER code -220 maps
            // to 22003, then becomes HY019 under ODBC 3.
            if (lRts.ODBCV3)
            {
                switch (SQLState)
                {
                    case "22003":
                        SQLState = "HY019";
                        break;
                    case "24000":
                        SQLState = "07005";
                        break;
                    case "37000": // Update/Delete/Insert statements have already expanded 37000 to 42000 as required for ODBCV2 compliance
                        SQLState = "42000"; // This causes problems for native built in procedures such as sp_sqlprimarykeys
                        break;          // where the <ODBCV3 tests for SQLSTATE 37000 to make sure a syntax error didn't occur
                    default:
                        break;
                }
            }
            return SQLState;
        }

        /// <summary>
        /// determine SQLCODE & SQLSTATE & SQLMESSAGE from exception object
        /// </summary>
        /// <param name="e">the exception</param>
        /// <param name="s">the statement that raised it</param>
        public void ProcessException(Exception e, Statement s)
        {
            // For a SqlException on the context connection, an open reader left on the statement
            // is closed before the general handler below records the error.
            if(lRts.currentConnection.isContextConnection && 
               (e is System.Data.SqlClient.SqlException) && 
               s != null && s.DataReader != null && !s.DataReader.IsClosed )
            {
                s.DataReader.Close();
            }
            ProcessException(e);
            return;
        }

        public void ProcessException(Exception e)
        {
            // The public Errors property is looked up by reflection. Its presence decides which
            // branch extracts the code and state for providers that are neither SQL Server nor
            // OpenESQL.
            Type theType = e.GetType();
            PropertyInfo errorsPI = theType.GetProperty("Errors");

            object extractedError = null;
            string theSQLState = null;
            string postgreSQLMsg = null;

            // Npgsql types are recognized by full type name, so no compile-time reference to that
            // provider is needed.
            if (theType.ToString() == "Npgsql.PostgresException" || theType.ToString() == "Npgsql.NpgsqlException")
            {
				if (errorsPI != null)
				{
					
					ICollection iCollE;
					iCollE = (ICollection)errorsPI.GetValue(e, null);
					
					// Only the first provider error is inspected. A 25P02 state while SQLCode
					// already holds an error returns at once, keeping the earlier error and adding
					// no diagnostic.
					if (iCollE.Count > 0)
					{
						object[] oo = new object[iCollE.Count];
						iCollE.CopyTo(oo, 0);
						extractedError = oo[0];
			   
						if ((string)getPropertyValue(extractedError, "Code") == "25P02" && SQLCode != 0)
							return ;  //The transaction has already been aborted do not report
					}
					
				}
				else
				{
					// Exceptions from this provider without an Errors property carry the state and
					// text in the Data dictionary under "Code" (SqlState in Npgsql 4) and "MessageText".
					errorsPI = theType.GetProperty("Data");
               		// The Data dictionary must hold either key; theSQLState stays null if neither
               		// is present, and the later generic branches then handle the exception.
               		System.Collections.IDictionary de = (System.Collections.IDictionary)errorsPI.GetValue(e, null);
               		theSQLState = (string)(de["Code"] ?? de["SqlState"]); // Npgsql 4 and later name it SqlState
               		postgreSQLMsg = (string)de["MessageText"];  
               		if (theSQLState == "25P02" && SQLCode != 0)
                   		return ;  //The transaction has already been aborted do not report
				}

                // With NIST set on the runtime, several provider states are folded into broader
                // classes. For example, 23505 becomes 23000 and 42P01 becomes 42000. Unlisted
                // states pass through unchanged.
                if (lRts.nist)
                {
                    switch (theSQLState)
                    {
                        case "23503":
                        case "23505":
                        case "23514":
                            theSQLState = "23000";
                            break;
                        case "42501":
                            theSQLState = "42000";
                            break;
                        case "42P01":
                            theSQLState = "42000";
                            break;
                    }
                }
            }


            // A runtime-raised OpenESQLException already carries its code, state and message key.
            // It is copied as-is, without ODBC 3 renaming or target mapping, and the method
            // returns after one diagnostic.
            if (e is OpenESQLException)
            {
                OpenESQLException oEx = e as OpenESQLException;
                SQLCode = oEx.SQLCode;
                sqlErrD[0] = SQLCode;
                SQLState = oEx.SQLState;
                try
                {
                    // If messID does not start with "IDS" then messID is the message already
                    // and there is no lookup needed
                    //
                    if (oEx.SQLMessage.StartsWith("IDS"))
                    {
                        SQLMessage = LocRM.GetString(oEx.SQLMessage);  //messages start with an IDS
                        if (SQLMessage == null)
                        {
                            SQLMessage = "(Error message with ID <" + oEx.SQLMessage + "> could not be found)";
                        }
                    }
                    else
                    {
                        SQLMessage = oEx.SQLMessage;
                    }
                }
                catch (Exception ee)
                {
                    SQLMessage = ("(Exception <" + ee + "> loading message with ID <" + oEx.SQLMessage + ">");
                }
                // The diagnostic receives the resolved text, not the key held in the exception.
                addDiagRec(SQLCode, SQLState, SQLMessage);
                return;
            }

            // SQL Server exceptions are handled per contained SqlError. The other providers use
            // only a single entry from their Errors collection.
            if (e is System.Data.SqlClient.SqlException)
            {
                // The caller's abort flag is kept so it can be restored when the errors do not
                // amount to a batch abort.
                bool savedAbort = lRts.abortStatement;
                lRts.abortStatement = false;
                foreach (System.Data.SqlClient.SqlError f in ((System.Data.SqlClient.SqlException)e).Errors)
                {
                    // Error 3621 is skipped and also clears the abort and transaction flags. An
                    // error collection ending with 3621 therefore does not produce the -9999 batch
                    // abort.
                    if (f.Number != 3621)
                    {
                        // Pushing before each error keeps the first error in the Saved* fields.
                        // For example, with errors 2627 then 2628, the current fields end at -2628
                        // and CopyToApp restores -2627 unless the statement was aborted.
                        PushSqlCode();
                        lRts.abortStatement = true;
                        if (lRts.currentConnection != null)
                        {
                            // Transaction state matters only when a transaction is open at some
                            // level: an initial transaction count, an explicit transaction or a
                            // transaction scope.
                            if (lRts.currentConnection.InitialTranCount > 0
                                || lRts.currentConnection.dbTransaction != null
                                || lRts.currentConnection.txScope != null)
                            {
                                rootCauseException = e;
                                try
                                {
                                    System.Data.SqlClient.SqlCommand comm = (System.Data.SqlClient.SqlCommand)lRts.currentConnection.dbConnection.CreateCommand();
                                    // The check runs on the same connection and transaction. In
                                    // SQL Server, xact_state() returns 1 only for an active
                                    // transaction that can still commit.
                                    comm.CommandText = "select xact_state()";
                                    comm.Transaction = (System.Data.SqlClient.SqlTransaction)lRts.currentConnection.dbTransaction;
                                    // Any other result outside autocommit mode requests a new
                                    // transaction, which CopyToApp starts later.
                                    if (((short)comm.ExecuteScalar() != 1) && !lRts.currentConnection.autoCommitMode)
                                        needNewTransaction = true;
                                }
                                catch
                                {
                                    // If the check itself fails, the transaction is assumed
                                    // unusable.
                                    needNewTransaction = true;
                                }
                            }
                            else
                            {
                                needNewTransaction = false;
                                rootCauseException = null;
                            }
                        }
                        else
                        {
                            needNewTransaction = false;
                            rootCauseException = null;
                        }
                        SQLCode = f.Number;
                        sqlErrD[0] = SQLCode;
                        // A zero number becomes -1 and a positive one is negated. sqlErrD[0] is
                        // set before the negation, so for number 547 SQLCode is -547 while
                        // sqlErrD[0] holds 547.
                        if (SQLCode == 0)
                        {
                            SQLCode = -1;
                            sqlErrD[0] = SQLCode;
                        }
                        else if (SQLCode > 0)
                            SQLCode = -SQLCode;
                        // IM999 is only a placeholder; mapCodeToState always assigns the state for
                        // the MSSQLSERVER target, with IM999 for unlisted codes.
                        SQLState = "IM999";
                        SQLMessage = f.Message;
                        SQLState = mapCodeToState(SQLCode, TARGETDB.MSSQLSERVER, e);

                        addDiagRec(SQLCode, SQLState, SQLMessage);
                    }
                    else
                    {
                        // 3621: the statement has been terminated
                        lRts.abortStatement = false;
                        needNewTransaction = false;
                        rootCauseException = null;
                    }
                }
                // Inside SQLCLR with a caller transaction, exception propagation enabled and a
                // doomed transaction, the original SqlException is rethrown instead of being
                // reported through the SQLCA.
                if (lRts.runningInSqlClr && lRts.currentConnection.InitialTranCount > 0 && lRts.spThrowException && needNewTransaction && rootCauseException != null)
                {

                    lRts.ClrCallAborted = true;
                    throw rootCauseException;
                }
                // In SQLCLR a doomed transaction marks the call as aborted even when the exception
                // is not rethrown.
                if (lRts.runningInSqlClr && needNewTransaction)
				  lRts.ClrCallAborted = true ;
                // When an error aborts a statement during a call with more than one iteration, a
                // -9999 batch-abort error replaces the per-row error in the main fields. The row
                // count is zeroed.
                if (lRts.abortStatement && lRts.xCallIterationCount > 1)
                {
                    SQLCode = -9999;
                    sqlErrD[0] = SQLCode;
                    SQLState = "IM999";
                    SQLMessage = getMessage(IDS_SQL_BATCH_ABORT);
                    addDiagRec(SQLCode, SQLState, SQLMessage);
                    sqlErrD[2] = 0; // S4CR2: don't write error number of rows processed in rowset processing
                }
                else
                    lRts.abortStatement = savedAbort;
                return;
            }

            // New post_gres npgsql2 driver
            if (theSQLState != null)
            {
                // Npgsql exceptions without an Errors collection report their state and text from
                // the Data dictionary with a fixed SQLCODE of -7, and request transaction
                // recovery.
                SQLState = theSQLState;
                SQLMessage = postgreSQLMsg;
                SQLCode = -7; sqlErrD[0] = SQLCode;
                needTxRecovery = true;
            }
            else if (errorsPI != (PropertyInfo)null)
            {
                // Generic path for providers exposing an Errors collection; only one entry is
                // used. An empty collection falls to the message-only branch below.
                ICollection iC = (ICollection)errorsPI.GetValue(e, null);

                if (iC.Count > 0)
                {
                    object[] o = new object[iC.Count];
                    iC.CopyTo(o, 0);

                    // For OleDbException the last entry is taken, for all others the first.
                    if (theType.ToString() == "System.Data.OleDb.OleDbException")
                    {
                        // Oracle errors must be last for ora driver hack
                        extractedError = o[iC.Count - 1];
                    }
                    else
                        extractedError = o[0];

                    // The entry's own message is preferred; the exception message is used when it
                    // is null or empty.
                    SQLMessage = (string)getPropertyValue(extractedError, "Message");
                    if (string.IsNullOrEmpty(SQLMessage))
                    {
                        SQLMessage = e.Message;
                    }
                    // Each provider exposes the state under a different property name: "sqlState"
                    // for OleDbError, "Code" for Npgsql and "SQLState" otherwise. A missing
                    // property yields null.
                    if (extractedError is System.Data.OleDb.OleDbError)
                    {
                        SQLState = (string)getPropertyValue(extractedError, "sqlState");
                    }
					else if (theType.ToString() == "Npgsql.NpgsqlException")
                    {
                        SQLState = (string)getPropertyValue(extractedError, "Code");
                        needTxRecovery = true;
                    }
                    else
                    {
                        SQLState = (string)getPropertyValue(extractedError, "SQLState");
                    }

                    // Most exceptions only surface an SQLState, not the SQLCode
                    if (SQLState == null)
                    {
                        // Providers that give no state get IM999 here; the code is still taken
                        // from the entry below.
                        SQLState = "IM999";
                    }

                    // NativeError is tried before Number, and the (int) cast expects the property
                    // to be an int.
                    object code = getPropertyValue(extractedError, "NativeError");
                    if (code == null)
                    {
                        code = getPropertyValue(extractedError, "Number");
                    }

                    if (code == null)
                    {
                        // -19999 marks "no code available" and also triggers the message scan
                        // below.
                        SQLCode = -19999;
                        sqlErrD[0] = SQLCode;
                    }
                    else
                    {
                        SQLCode = (int)code;
                        sqlErrD[0] = SQLCode;
                    }

                    /* Most OLEDB descendents don't provide a NativeError with their exception messages,
                     * so an embedded ORA- code is extracted from the error message itself.
                     */
                    if (extractedError is System.Data.OleDb.OleDbError && SQLCode == 0 || SQLCode == -19999)
                    {
                        // The scan applies when an OLE DB entry reports code 0, or when any
                        // provider's code is still -19999. A message such as "ORA-00942: ..."
                        // yields "00942", so SQLCode becomes 942 and is negated to -942 further
                        // down. A message shorter than 9 characters with that prefix, or a
                        // non-numeric code, gives -1. A message without the prefix is left alone.
                        try
                        {
                            if (string.Compare(SQLMessage.Substring(0, 4), "ORA-") == 0)
                            {
                                SQLCode = Convert.ToInt32(SQLMessage.Substring(4, 5));
                                sqlErrD[0] = SQLCode;
                            }
                        }
                        catch
                        {
                            SQLCode = -1;
                            sqlErrD[0] = SQLCode;
                        }
                    }
                }
                else
                {
                    // Exception hasn't provided either SQLSTATE or SQLCODE
                    SQLMessage = e.Message;
                    // Without error entries the exception's own properties are searched in the
                    // order Number, Code, ErrorCode, HResult, and the first non-null value is
                    // used.
                    SQLState = "IM999";
                    object code = getPropertyValue(e, "Number");
                    if (code == null)
                    {
                        code = getPropertyValue(e, "Code");
                    }
                    if (code == null)
                    {
                        code = getPropertyValue(e, "ErrorCode");
                    }
                    if (code == null)
                    {
                        code = getPropertyValue(e, "HResult");
                    }
                    if (code == null)
                    {
                        SQLCode = -19999;
                        sqlErrD[0] = SQLCode;
                    }
                    else
                    {
                        SQLCode = (int)code;
                        sqlErrD[0] = SQLCode;
                    }
                }
            }
            else
            {
                // Have a .NET Exception, but it's not an RDBMS exception (exception has no Errors Collection")
                SQLMessage = e.Message;
                // Same property search for exceptions that have no Errors property at all, such as
                // ordinary .NET exceptions.
                SQLState = "IM999";
                object code = getPropertyValue(e, "Number");
                if (code == null)
                {
                    code = getPropertyValue(e, "Code");
                }
                if (code == null)
                {
                    code = getPropertyValue(e, "ErrorCode");
                }
                if (code == null)
                {
                    code = getPropertyValue(e, "HResult");
                }
                if (code == null)
                {
                    SQLCode = -19999;
                    sqlErrD[0] = SQLCode;
                }
                else
                {
                    SQLCode = (int)code;
                    sqlErrD[0] = SQLCode;
                }

            }
            // A zero code from any branch is turned into -19999, so an exception never leaves
            // SQLCODE at the success value.
            if (SQLCode == 0)
            {
                SQLCode = -19999;
                sqlErrD[0] = SQLCode;
            }
            if (string.IsNullOrEmpty(SQLState))
            {
                SQLState = "IM999";
            }

            // Positive provider codes are negated here without updating sqlErrD[0], which keeps
            // the provider's positive value.
            if (SQLCode > 0)
                SQLCode = -SQLCode;
            // When the runtime has no target set, it is taken from the connection type. Oracle
            // becomes ORACLE7, which mapCodeToState has no branch for, so only the ODBC 3 renaming
            // applies to it.
            TARGETDB tdb = lRts.targetdb;
            if (tdb == TARGETDB.NONE && lRts.currentConnection != null)
            {
                DBMSType dt = lRts.currentConnection.dbmsType;
                switch (dt)
                {
                    case DBMSType.DBMS_Oracle:
                        tdb = TARGETDB.ORACLE7;
                        break;
                    case DBMSType.DBMS_MSSqlServer:
                        tdb = TARGETDB.MSSQLSERVER;
                        break;
                    default:
                        break;
                }
            }
            // The mapped state is stored before the diagnostic is created, so the record carries
            // the final state.
            SQLState = mapCodeToState(SQLCode, tdb, e);
            addDiagRec(SQLCode, SQLState, SQLMessage);

        }


        //**********************private classes********************************

        /// <summary>
        /// holds one diagnostics record returned by GETDIAGNOSTICS
        /// </summary>
        internal class diagRec
        {
            /// <summary>
            /// The second argument is stored as row and the third as column. Code and state are
            /// remapped through remapErrorCode at construction, so each record holds the values an
            /// application would see after mapping.
            /// </summary>
            internal diagRec(int cd, int r, int c, string s, string m, WeldeTix lRts)
            {
                code = cd; row = r; column = c; state = s; text = m;
                remapErrorCode(ref code, ref state, lRts);
            }

            /// <summary>
            /// holds SQLCODE value
            /// </summary>
            internal int code;

            /// <summary>
            /// holds row number; -1 if not applicable
            /// </summary>
            internal int row;

            /// <summary>
            /// holds column number; -1 if not applicable
            /// </summary>
            internal int column;

            /// <summary>
            /// holds SQLSTATE value
            /// </summary>
            internal string state;

            /// <summary>
            /// holds message text value
            /// </summary>
            internal string text;
        }
    }

}
