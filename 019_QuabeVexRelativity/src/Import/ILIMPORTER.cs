using System;
using System.Linq;
using System.Data.Odbc;
using System.Runtime.InteropServices;

namespace QuabeVex.Relativity.Import
{
    /// <summary>
    /// The fixed GUID is the COM interface identity; changing it or the member order breaks
    /// existing COM clients.
    /// </summary>
    [Guid("BFF03029-049B-11EA-BF9F-A4C49441D86C")]
    public interface ICblRepImporter
    {
        // Used to open and disconnect from the reports file.
        int ConnectCblRepFile(string strCblRepFileName, out IntPtr refCblRepFile);
        int DisconnectCblRepFile(IntPtr refCblRepFile);

        // Provides the details on Programs documented in the report file.
        int GetProgramList(IntPtr refCblRepFile, out object[] rArrayProgramNamesList, out string rstrDateCompiled, out string rstrTimeCompiled);
        /// <summary>
        /// Selects the program whose data files the following calls list and import.
        /// </summary>
        int ConnectProgram(IntPtr refCblRepFile, string strProgramName);

        // Provides details on the data files used by the program.
        int GetDataFileList(IntPtr refCblRepFile, out object[] rArrayFileNamesList);
 
        // Used to obtain a listing of the selectable 01 level items that can be imported into a Relativity Catalog.
        int Get01ItemSelectionList(IntPtr refCblRepFile, string strFilename, out string[] arrayOfSelect01Items);

        // Used to connect to a catalog previously created on an RDBMS via the ILCATALOGMANAGER 
        //interace, specifying an ODBC connection string or ODBC connection object.
        int ConnectCatalog(IntPtr refCblRepFile, string odbcConnectionString);
        /// <summary>
        /// Overload taking an already open ODBC connection instead of a connection string.
        /// </summary>
        int ConnectCatalog(IntPtr refCblRstFile, OdbcConnection odbcConnection);

        // Once the catalog is connected the ImportDataFile call will import related items.
        int ImportDataFile(IntPtr refCblRepFile, string strDataFileName, ref string[] arrayOfSelectedNodeIdStrings);

        // Handles character set conversion for Non-Utf8 source monikers and field names.
        int ImportDataFileWithCharset(IntPtr refCblRepFile, string strDataFileName, ref string[] arrayOfSelectedNodeIdStrings, int charsetIdNative, int passed437CharsetId, int passedEbcdicCharsetId);

        // Used to disconnect from the Relativity Catalog, the name of the catalog maintained by the interface ILCATALOGMANAGER.
        int DisconnectCatalog(string odbcConnectionString);
        int DisconnectCatalog(OdbcConnection odbcConnection);

        // Used to disconnect from a particular program.
        int DisconnectProgram(IntPtr astFileRef);
    }

}
