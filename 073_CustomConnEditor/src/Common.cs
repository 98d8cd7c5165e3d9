/*
 * Gathers the program's shared string constants in one class with no state or methods: a resource
 * base name, file and folder names, bitness and CLR markers, DSN type labels, ADO.NET provider
 * names, DBMS info keys and connection string keys.
 */
using Microsoft.Win32;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Resources;

namespace CustomConnEditor
{
    class Common
    {

        //CONSTANTS
        public const string RES_FILE = "CustomConnEditor.ErrorMsg";
        /// <summary>
        /// The path is relative, so it resolves against the process's current directory rather than
        /// a fixed install folder.
        /// </summary>
        public const string HELP_FILE = @"..\help\mfconnectioneditor.chm";
        public const string COMPANY = "QuabeVex";
        public const string X86_PATH = "x86";
        public const string X64_PATH = "x64";
        public const string BIN_DIR = "bin";
        public const string BIN64_DIR = "bin64";
        /// <summary>
        /// Both the import and export dialogs start at the drive root.
        /// </summary>
        public const string IMPORT_INITIAL_DIR = @"C:\";
        public const string EXPORT_INITIAL_DIR = @"C:\";
        /// <summary>
        /// Four of these five names pair 32 or 64 bit with v2 or v4, the same digits held by
        /// _32_BIT, _64_BIT, CLR_2 and CLR_4 below.
        /// </summary>
        public const string GALNELOR = "galnelor.exe";
        public const string GALNELOR_32_v2 = "galnelor32_v2.exe";
        public const string GALNELOR_32_v4 = "galnelor32_v4.exe";
        public const string GALNELOR_64_v2 = "galnelor64_v2.exe";
        public const string GALNELOR_64_v4 = "galnelor64_v4.exe";
        public const string STARTUP_FILE = "ADONETConnectionEditorStartupSettings.xml";
        public const string TEMP_IMPORT_FILE = "ADONETConnectionEditorTempImport.xml";
        public const string TEMP_EXPORT_FILE = "ADONETConnectionEditorTempExport.xml";
        public const string SYSTEM = "System";
        public const string USER = "User";
        public const string AZURE = "Azure";
        /// <summary>
        /// These markers are bare digits, not full version strings, so any value compared with them
        /// must use the same short form.
        /// </summary>
        public const string CLR_2 = "2";
        public const string CLR_4 = "4";
        public const string _32_BIT = "32";
        public const string _64_BIT = "64";
        public const string PROBLEM_PROVIDER_VERSION = "99999";
        /// <summary>
        /// Most provider names are lowercase, but ORACLE_ODPNET, IBM_DATA_DB2_PREFIX and MYSQL are
        /// mixed case, so a case-sensitive match against a lowercased value misses them.
        /// </summary>
        public const string SYSTEM_DATA_OLEDB = "system.data.oledb";
        public const string SYSTEM_DATA_ODBC = "system.data.odbc";
        public const string SYSTEM_DATA_SQLCLIENT = "system.data.sqlclient";
        public const string ORACLE_DATAACCESS_CLIENT = "oracle.dataaccess.client";
        public const string SYSTEM_DATA_ORACLECLIENT = "system.data.oracleclient";
        public const string ORACLE_ODPNET = "Oracle.ManagedDataAccess.Client";
        public const string DB2OLEDB = "db2oledb";
        public const string MICROSOFT_OLE_DB_PROVIDER_FOR_DB2 = "microsoft ole db provider for db2";
        public const string SQL_SERVER_COMPACT = "sqlserverce";
        public const string POSTGRESQL = "npgsql";
        public const string IBM_DATA_DB2_PREFIX = "IBM.Data.DB2";
        public const string MYSQL = "MySql.Data.MySqlClient";

        // DBMSinfo keys
        public const string SOURCES_TYPE = "SOURCES_TYPE";
        /// <summary>
        /// Each key's value is the same as its constant name.
        /// </summary>
        public const string SOURCES_DESCRIPTION = "SOURCES_DESCRIPTION";
        public const string SOURCES_NAME = "SOURCES_NAME";
        public const string ASC = "ASC";

        // connection string keys
        public const string PROVIDER_KEY_LOWER = "provider";
        /// <summary>
        /// This and PROVIDER_KEY_LOWER differ only in case.
        /// </summary>
        public const string PROVIDER_KEY = "Provider";
        public const string DSN_KEY = "DSN";

        /// <summary>
        /// This is the lowercased full type name of System.Data.DataRowView, in the same form as
        /// the lowercase provider names.
        /// </summary>
        public const string SYSTEM_DATA_DATAROWVIEW = "system.data.datarowview";


    }
}
