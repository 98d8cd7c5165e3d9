/*
 * Describes SQL descriptor data in two forms. SQLParam objects each hold one column's or
 * parameter's DbType, COBOL type code, length, precision, scale, null flags, value and name, and
 * an SQLDA gathers them in SQLParams. A set of byte offsets and sizes locates the same fields in
 * the COBOL runtime's flat SQLDA block, with separate 32-bit and 64-bit layouts. SQLTYPE gives the
 * numeric type codes, DATEFORMAT gives single-character date format codes, and DATASOURCE records
 * where an SQLDA's values come from. The code holds data only; its one method is an empty
 * constructor, so all reading, filling and offset arithmetic happen in callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Microsoft.SqlServer.Server;

namespace WeldeTix
{
    /// <summary>
    /// ComVisible(false) keeps this class out of any COM type library the assembly exposes, as with
    /// SQLDA and its nested enums.
    /// </summary>
    [ComVisible(false)]
    public class SQLParam
    {
        public DbType sqltype;
        public Int16 COBOLType;
        public Int32 sqllen;
        public Byte sqlprec;          //  precision 
        public Byte sqlscale;         //  scale     
        public Boolean sqlnullable;   //Indicate whether the column accepts nulls
        public Boolean sqlnull;       //Set to true if sqldata is null
        public Object sqldata;        //  pointer to actual data value 
        public String sqlcolname;     //  Column name
        /// <summary>
        /// A new SQLParam leaves this at 0, which matches none of DataRowVersion's named members
        /// (Original is 256), so it carries no meaning until assigned.
        /// </summary>
        public DataRowVersion sqlcolversion;  //The versions of data in a DataRow
        /// <summary>
        /// Starts at DbType.Currency rather than DbType's zero value, AnsiString, which sqltype
        /// starts with, so the two fields differ on a fresh SQLParam; a stored Currency may be
        /// either a real Currency type or a value never assigned.
        /// </summary>
        public DbType originalSqltype = DbType.Currency; // Make sure we know when we screw up
    }

    public class DATEFORMAT
    {
        /// <summary>
        /// Codes are characters, not numbers: USA is '1', character code 49, so compare against
        /// char literals; DEFAULT is a space.
        /// </summary>
        public const Char DEFAULT = ' ';
        public const Char USA = '1';
        public const Char EUR = '2';
        public const Char JIS = '3';
        public const Char ODBC = '4';
        public const Char EXTERNAL = '5';
        public const Char ISO = '6';
    }

    //Implements SQL Descriptor Area Data structure
    [ComVisible(false)]
    public class SQLDA
    {
        public Int32 sqld;    //Number of items in sqlvar array which contain column’s info.
        /// <summary>
        /// In the runtime block this count sits at sqln_OFFSET 12, two bytes before sqld at 14.
        /// </summary>
        public Int32 sqln;
        /// <summary>
        /// Names the source an SQLDA's values are taken from, kept in dataSource; a new SQLDA
        /// starts at SRC_STATEMENT, the zero member.
        /// </summary>
        [ComVisible(false)]
        public enum DATASOURCE
        {
            SRC_STATEMENT,
            SRC_SQLDA,
            SRC_DATAROWS
        }
        public DATASOURCE dataSource;
        //
        public DataRowCollection dataRows = null;
        /// <summary>
        /// A new SQLDA leaves this at 0, which matches none of DataRowVersion's named members, so
        /// it means nothing until set.
        /// </summary>
        public DataRowVersion rowVersion;
        public int arraySize;
        /// <summary>
        /// The constructor does not create this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<SQLParam> SQLParams;
        //
        // The COBOL runtime SQLDA format
        public const Int32 sqldaid_OFFSET = 0;
        /// <summary>
        /// The header takes 16 bytes: sqldaid fills bytes 0 to 7, sqldabc 8 to 11, sqln 12 to 13
        /// and sqld 14 to 15, so sqlvar entries begin at 16.
        /// </summary>
        public const Int32 sqldaid_SIZE = 8;
        public const Int32 sqldabc_OFFSET = 8;
        public const Int32 sqln_OFFSET = 12;
        public const Int32 sqld_OFFSET = 14;
        public const Int32 sqlvar_OFFSET = 16;
        //
        public const Int32 sqltype_OFFSET = 0;
        /// <summary>
        /// Each sqlvar entry opens with a two-byte sqltype at 0 and sqllen at 2; the offsets after
        /// that depend on whether the runtime is 32-bit or 64-bit.
        /// </summary>
        public const Int32 sqllen_OFFSET = 2;
        //
        // For 32-bit runtime
        public const Int32 sqldata_OFFSET_32 = 4;
        /// <summary>
        /// In the 32-bit layout sqldata, sqlind and the name length are four bytes apart (4, 8,
        /// 12), and the two-byte name length puts the name text at 14.
        /// </summary>
        public const Int32 sqlind_OFFSET_32 = 8;
        public const Int32 sqlname_length_OFFSET_32 = 12;
        public const Int32 sqlname_data_OFFSET_32 = 14;
        //
        // For 64-bit runtime
        public const Int32 sqldata_OFFSET_64 = 8;
        /// <summary>
        /// In the 64-bit layout the same fields are eight bytes apart (8, 16, 24), and the name
        /// text starts at 26.
        /// </summary>
        public const Int32 sqlind_OFFSET_64 = 16;
        public const Int32 sqlname_length_OFFSET_64 = 24;
        public const Int32 sqlname_data_OFFSET_64 = 26;
        //
        public const Int32 sqlname_data_SIZE = 30;
        public const Int32 sqlvar_SIZE_32 = 44;
        public const Int32 sqlvar_SIZE_64 = 56;

        /// <summary>
        /// Codes mostly pair an even value with a _NULL name one higher, as ESQL_CHAR 452 and
        /// ESQL_CHAR_NULL 453. The NUDISP and SQL_TYP_N names follow the same plus-one step, while
        /// ESQL_CLIENT_DECIMAL and ESQL_CLIENT_COMP5 have no partner. Values are not in order, and
        /// C# accepts two names with one value without complaint, so check a new code against the
        /// whole list.
        /// </summary>
        [ComVisible(false)]
        public enum SQLTYPE
        {
            ESQL_DATE_CHAR = 384,
            ESQL_DATE_CHAR_NULL = 385,
            ESQL_DATE_REC = 386,
            ESQL_DATE_REC_NULL = 387,
            ESQL_TIME_CHAR = 388,
            ESQL_TIME_CHAR_NULL = 389,
            ESQL_TIME_REC = 390,
            ESQL_TIME_REC_NULL = 391,
            ESQL_TIMESTAMP_CHAR = 392,
            ESQL_TIMESTAMP_CHAR_NULL = 393,
            ESQL_TIMESTAMP_REC = 394,
            ESQL_TIMESTAMP_REC_NULL = 395,
            ESQL_TIMESTAMP_OFFSET_CHAR = 396,
            ESQL_TIMESTAMP_OFFSET_CHAR_NULL = 397,
            ESQL_TIMESTAMP_OFFSET_REC = 398,
            ESQL_TIMESTAMP_OFFSET_REC_NULL = 399,
            ESQL_LONGVARBINARY = 404,
            ESQL_LONGVARBINARY_NULL = 405,
            ESQL_LONGVARCHAR = 408,
            ESQL_LONGVARCHAR_NULL = 409,
            ESQL_DBCLOB = 412,
            ESQL_DBCLOB_NULL = 413,
            ESQL_BINARY = 444,
            ESQL_BINARY_NULL = 445,
            ESQL_VARBINARY = 446,
            ESQL_VARBINARY_NULL = 447,
            ESQL_VARCHAR = 448,
            ESQL_VARCHAR_NULL = 449,
            ESQL_CHARVARYING = 450,
            ESQL_CHARVARYING_NULL = 451,
            ESQL_CHAR = 452,
            ESQL_CHAR_NULL = 453,
            ESQL_CHAR_FIXED = 454,
            ESQL_CHAR_FIXED_NULL = 455,
            ESQL_VARGRAPH = 464,
            ESQL_VARGRAPH_NULL = 465,
            ESQL_GRAPHIC = 468,
            ESQL_GRAPHIC_NULL = 469,
            ESQL_LONGRAPH = 472,
            ESQL_LONGRAPH_NULL = 473,
            ESQL_DOUBLE = 480,
            ESQL_DOUBLE_NULL = 481,
            ESQL_REAL = 482,
            ESQL_REAL_NULL = 483,
            ESQL_DECIMAL = 484,
            ESQL_DECIMAL_NULL = 485,
            ESQL_BIGINT = 492,
            ESQL_BIGINT_NULL = 493,
            ESQL_INTEGER = 496,
            ESQL_INTEGER_NULL = 497,
            ESQL_SMALLINT = 500,
            ESQL_SMALLINT_NULL = 501,
            ESQL_TINYINT = 502,
            ESQL_TINYINT_NULL = 503,
            ESQL_UDISP_UNSIGN = 510,
            ESQL_NUDISP_UNSIGN = 511,
            ESQL_UDISP_SIGN_LEAD_SEP = 512,
            ESQL_NUDISP_SIGN_LEAD_SEP = 513,
            ESQL_UDISP_SIGN_TRAIL_SEP = 514,
            ESQL_NUDISP_SIGN_TRAIL_SEP = 515,
            ESQL_UDISP_SIGN_LEAD_INC = 516,
            ESQL_NUDISP_SIGN_LEAD_INC = 517,
            ESQL_UDISP_SIGN_TRAIL_INC = 518,
            ESQL_NUDISP_SIGN_TRAIL_INC = 519,
            ESQL_TIME2 = 554,
            ESQL_TIME2_NULL = 555,
            ESQL_DATETIMEOFFSET = 556,
            ESQL_DATETIMEOFFSET_NULL = 557,
            ESQL_OBJECT_REF = 600,
            ESQL_OBJECT_REF_NULL = 601,
            ESQL_CONDITION_VALUE = 602,
            ESQL_CONDITION_VALUE_NULL = 603,
            ESQL_OBJECT_STR = 604,
            ESQL_OBJECT_STR_NULL = 605,
            ESQL_OBJECT_BYTE = 606,
            ESQL_OBJECT_BYTE_NULL = 607,
            ESQL_OBJECT_BOOL = 608,
            ESQL_OBJECT_BOOL_NULL = 609,
            ESQL_OBJECT_CHAR = 610,
            ESQL_OBJECT_CHAR_NULL = 611,
            ESQL_OBJECT_DATETIME = 612,
            ESQL_OBJECT_DATETIME_NULL = 613,
            ESQL_OBJECT_DECIMAL = 614,
            ESQL_OBJECT_DECIMAL_NULL = 615,
            ESQL_OBJECT_DATASET = 616,
            ESQL_OBJECT_DATASET_NULL = 617,
            ESQL_OBJECT_DATATABLE = 618,
            ESQL_OBJECT_DATATABLE_NULL = 619,
            ESQL_OBJECT_DT_OFFSET = 620,
            ESQL_OBJECT_DT_OFFSET_NULL = 621,
            ESQL_OBJECT_TIMESPAN = 622,
            ESQL_OBJECT_TIMESPAN_NULL = 623,
            ESQL_OBJECT_SINGLEBYTE = 624,
            ESQL_OBJECT_SINGLEBYTE_NULL = 625,
            ESQL_RESULT_SET_LOCATOR = 972,
            ESQL_RESULT_SET_LOCATOR_NULL = 973,
            ESQL_WCHAR = 1080,
            ESQL_WCHAR_NULL = 1081,
            ESQL_WVARCHAR = 1090,
            ESQL_WVARCHAR_NULL = 1091,
            ESQL_WLONGVARCHAR = 1100,
            ESQL_WLONGVARCHAR_NULL = 1101,
            ESQL_UTINYINT = 1200,
            ESQL_UTINYINT_NULL = 1201,
            ESQL_USMALLINT = 1202,
            ESQL_USMALLINT_NULL = 1203,
            ESQL_UINTEGER = 1204,
            ESQL_UINTEGER_NULL = 1205,
            ESQL_UBIGINT = 1206,
            ESQL_UBIGINT_NULL = 1207,
            ESQL_CHAR_VARYING_CSQL = 1208,
            ESQL_CHAR_VARYING_CSQL_NULL = 1209,
            ESQL_SQL_CURSOR = 1300,
            ESQL_SQL_CURSOR_NULL = 1301,
            ESQL_SQL_ROWID = 1302,
            ESQL_SQL_ROWID_NULL = 1303,
            ESQL_SQL_BFILE = 1304,
            ESQL_SQL_BFILE_NULL = 1305,
            ESQL_SQL_BLOB = 1306,
            ESQL_SQL_BLOB_NULL = 1307,
            ESQL_SQL_CLOB = 1308,
            ESQL_SQL_CLOB_NULL = 1309,
            ESQL_SQL_NCLOB = 1310,
            ESQL_SQL_NCLOB_NULL = 1311,
            ESQL_SQL_STRING = 1312,
            ESQL_SQL_STRING_NULL = 1313,
            ESQL_SQL_LONG = 1314,
            ESQL_SQL_LONG_NULL = 1315,
            ESQL_SQL_UINT1 = 1320,
            ESQL_SQL_UINT1_NULL = 1321,
            ESQL_SQL_UINT2 = 1322,
            ESQL_SQL_UINT2_NULL = 1323,
            ESQL_SQL_UNIT4 = 1324,
            ESQL_SQL_UNIT4_NULL = 1325,
            ESQL_SQL_UINT8 = 1326,
            ESQL_SQL_UINT8_NULL = 1327,
            ESQL_SQL_VARCHAR = 1328,
            ESQL_SQL_VARCHAR_NULL = 1329,
            ESQL_SQL_VARCHAR2 = 1330,
            ESQL_SQL_VARCHAR2_NULL = 1331,
            ESQL_SQL_VARRAW = 1334,
            ESQL_SQL_VARRAW_NULL = 1335,
            ESQL_SQL_LONGVARCHAR = 1336,
            ESQL_SQL_LONGVARCHAR_NULL = 1337,
            ESQL_SQL_LONGVARRAW = 1338,
            ESQL_SQL_LONGVARRAW_NULL = 1339,
            ESQL_UNICODE_CHAR = 1950,
            ESQL_UNICODE_CHAR_NULL = 1951,
            ESQL_UNICODE_VARCHAR = 1960,
            ESQL_UNICODE_VARCHAR_NULL = 1961,
            ESQL_UNICODE_LONGVARCHAR = 1970,
            ESQL_UNICODE_LONGVARCHAR_NULL = 1971,
            /// <summary>
            /// These codes fill gaps in the ESQL numbering, for example 456 to 463 between
            /// ESQL_CHAR_FIXED_NULL 455 and ESQL_VARGRAPH 464.
            /// </summary>
            SQL_TYP_LONG = 456,
            SQL_TYP_NLONG = 457,
            SQL_TYP_CSTR = 460,
            SQL_TYP_NCSTR = 461,
            SQL_TYP_NTBSTR = 462,
            SQL_TYP_NNTBSTR = 463,
            SQL_TYP_LSTR = 476,
            SQL_TYP_NLSTR = 477,
            // Types the runtime's set/get calls name beside the ones above, numbered in free codes.
            ESQL_TIMESPAN_REC = 558,
            ESQL_TIMESPAN_REC_NULL = 559,
            ESQL_TIMESPAN_OFFSET_REC = 560,
            ESQL_TIMESPAN_OFFSET_REC_NULL = 561,
            ESQL_SQL_NCHAR = 1340,
            ESQL_SQL_NCHAR_NULL = 1341,
            ESQL_SQL_NVARCHAR = 1342,
            ESQL_SQL_NVARCHAR_NULL = 1343,
            ESQL_SQL_LONGNVARCHAR = 1344,
            ESQL_SQL_LONGNVARCHAR_NULL = 1345,
            ESQL_SQL_STRING_NSTRING = 1346,
            ESQL_SQL_STRING_NSTRING_NULL = 1347,
            ESQL_SQL_VARCHAR_NSTRING = 1348,
            ESQL_SQL_VARCHAR_NSTRING_NULL = 1349,
            ESQL_SQL_VARCHAR2_NSTRING = 1350,
            ESQL_SQL_VARCHAR2_NSTRING_NULL = 1351,
            ESQL_SQL_LONG_NSTRING = 1352,
            ESQL_SQL_LONG_NSTRING_NULL = 1353,
            ESQL_SQL_LONGVARCHAR_NSTRING = 1354,
            ESQL_SQL_LONGVARCHAR_NSTRING_NULL = 1355,
            ESQL_GRAPHIC_NSTRING = 1356,
            ESQL_GRAPHIC_NSTRING_NULL = 1357,
            ESQL_VARGRAPH_NSTRING = 1358,
            ESQL_VARGRAPH_NSTRING_NULL = 1359,
            ESQL_LONGVARGRAPH_NSTRING = 1360,
            ESQL_LONGVARGRAPH_NSTRING_NULL = 1361,
            ESQL_NCHAR = 1362,
            ESQL_NCHAR_NULL = 1363,
            ESQL_NCHAR_VARYING = 1364,
            ESQL_NCHAR_VARYING_NULL = 1365,
            ESQL_W_CHAR_VARYING = 1366,
            ESQL_W_CHAR_VARYING_NULL = 1367,
            ESQL_CLIENT_BINARY = 1370,
            ESQL_CLIENT_BINARY_NULL = 1371,
            ESQL_CLIENT_DECIMAL = 1372,
            ESQL_CLIENT_COMP5 = 1374
        }

        /// <summary>
        /// Sets nothing, so a new SQLDA has sqld, sqln and arraySize at 0, dataSource at
        /// SRC_STATEMENT, and null dataRows and SQLParams; callers fill these before use.
        /// </summary>
        public SQLDA()
        {
        }
    }
}
