/*
 * Groups string constants under one static class, in sets for adding a connection, importing,
 * exporting, a failed connection test and a main window. Because they are const, each use is
 * copied into the calling code at compile time, so changing a value means rebuilding every
 * assembly that refers to it.
 */
namespace MFWizard 
{
    using System;

    /// <summary>
	/// Summary description for Common.
	/// </summary>
	public static class Common
	{
		public const String ADD_CONNECTION_MAIN_PAGE  = "ADOCONNADDCONNMAINPAGE";
		public const String ADD_CONNECTION_NAME_YOUR_CONNECTION  = "ADOCONNADDCONNNAMEYOURCONNECTION";
		public const String ADD_CONNECTION_DOT_NET_PROVIDER_LIST  = "ADOCONNADDCONNDOTNETPROVLIST"; 
		public const String ADD_CONNECTION_OLEDB_PROVIDER_LIST  = "ADOCONNADDCONNOLEDBPROVLIST";
		public const String ADD_CONNECTION_ODBC_SYSTEM_DSN_LIST  = "ADOCONNADDCONNODBCLIST";
		public const String ADD_CONNECTION_PROV_CONN_DETAILS  = "ADOCONNADDCONNPROVCONNDETAILS";
		public const String ADD_CONNECTION_FINISH  = "ADOCONNADDCONNFINISH";
		public const String IMPORT_MAIN_PAGE  = "ADOCONNIMPMAINPAGE";
		public const String IMPORT_LOC_IMPORT_FILE  = "ADOCONNIMPLOCIMPFILE";
		public const String IMPORT_SEL_CONN_TO_IMPORT  = "ADOCONNIMPSELCONNTOIMP";
		public const String IMPORT_FINISH  = "ADOCONNIMPFINISH";
		public const String EXPORT_MAIN_PAGE  = "ADOCONNEXPMAINPAGE";
		public const String EXPORT_SEL_CONN_TO_EXPORT  = "ADOCONNEXPSELCONNTOEXP";
		public const String EXPORT_SPEC_EXPORT_FILE  = "ADOCONNEXPLOCEXPFILE";
		public const String EXPORT_FINISH  = "ADOCONNEXPFINISH";
        public const String FAIL_TEST_CONNECT_ERROR_INFO = "ADOCONNFAILCONNECTERRORINFO";

		/// <summary>
		/// Declared with the string keyword rather than String; both name System.String, so this
		/// constant behaves exactly like those above.
		/// </summary>
		public const string MAIN_EDITOR_FORM = "ADOCONNMAINWINDOW";       
	}
}
