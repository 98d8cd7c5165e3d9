using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Numerics;

namespace QuabeVex.Relativity.Import
{

  /// <summary>
  /// The abstract CobolImporter class fills a catalog database, through an ODBC connection,
  /// with the file and data item definitions that a COBOL syntax provider supplies.
  /// Methods with the 'WithCharset' suffix also take the catalog IDs of the character sets to use.
  /// Methods without 'WithCharset' suffix are equivalent in general form.
  /// </summary>
  public abstract class CobolImporter : ICblRepImporter, IDisposable
  {
    /// <summary>
    /// Derived classes should add the CobolParserProvider instances to the 
    /// _pgmSyntaxes map, keyed by the refToTargetCobolSyntax parameters on the
    /// ConnectCblRepFile method. This associates the handle that is returned to the caller
    /// with the pros object that cobol repository file-processing methods need.
    /// </summary>
    private readonly Dictionary<IntPtr, CblSyntaxProvider> _pgmSyntaxes;

    private const string _catalogSignature = "AMANAPLANACANALPANAMA";
    private const int _catalogVersionNo = 2562;
    private const int _catalogNextCatId = 1;

    private const int _catIdStepSize = 500;
    private long _nextCatId;
    private long _nextStoredCatId;

    /// <summary>
    /// _catIdMap maps data with a context-based name to a catalog ID. For example, it maps a data
    /// item name to a catalog item. Each of these maps can be searched and updated, by the 
    /// appropriate subclass importer, in the context of currently selected COBOL program.
    /// Since each data item must be referenced by a number, a method is provided to return
    /// a catalog ID that is unused for a particular program. This allows the data item genealogy
    /// subsystem to create items that don't directly reference a cobol program data item.
    /// </summary>
    readonly Dictionary<string, long> _catIdMap;

    /// <summary>
    /// _idRanges is the list of all of the ranges of IDs that have been allocated from the catalog.
    /// if that import has not finished, all records with the ID field that falls into any of these
    /// ranges are deleted from the catalog.
    /// </summary>
    readonly List<long> _idRanges;
    internal const CatDataType MinNumeric = CatDataType.TYPE_NSE;
    internal const CatDataType MaxNumeric = CatDataType.TYPE_NFP_NATIVE;

    private int _countOfMadeUniqueCatIds = 0;
    private bool _disposed;
    protected Dictionary<string, long> DependingItems = new Dictionary<string, long>();
    /// <summary>
    /// Get the PgmSyntaxTree that refers to the cobRepresentation information
    /// of the file selected by the most recent ConnectProgram call.
    /// </summary>
    public abstract CblSyntaxProvider CurrentPgmSyntax { get; }

    /// <summary>
    /// Derived classes must provide an implementation of the SetPgmSyntax to provide
    /// a means for the base implementation of the importer to select the 
    /// syntax tree that has the cobol information being imported. This is done in the
    /// derived classes because the handle returned from ConnectProgram can have different
    /// meanings depending on which derived class was used that allocated the handle.
    /// </summary>
    /// <param name="refSyntaxIntPtr"></param>
    /// <param name="provider"></param>
    public abstract void SetCblSyntaxProvider(IntPtr refSyntaxIntPtr, CblSyntaxProvider provider);

    public void AddSyntaxProvider(IntPtr refSyntaxIntPtr, CblSyntaxProvider provider)
    {
      // The first provider registered for a handle wins. Later registrations for the same handle
      // and null providers are ignored.
      if (provider != null && !_pgmSyntaxes.ContainsKey(refSyntaxIntPtr))
      {
        _pgmSyntaxes.Add(refSyntaxIntPtr, provider);
      }
    }
    protected internal OdbcConnection OdbcConnection { get; private set; }
    string _odbcConnectionString = string.Empty;
    public ImportErrorCode ErrorCode { get; set; }
    protected internal long CharsetIdNative { get; private set; }
    protected internal long CharsetId437 { get; private set; }
    protected internal long CharsetIdEbcdic { get; private set; }

    int _nextWsSequenceNumber = 2000000004;

    protected CobolImporter()
    {
      _pgmSyntaxes = new Dictionary<IntPtr, CblSyntaxProvider>();
      _catIdMap = new Dictionary<string, long>();
      _idRanges = new List<long>();
      SynthesizedDataItemCount = 0;
    }
    /// <summary>
    /// Increment the count of numbers of data items that did not have actual clauses to force
    /// the introduction of unique coordinates.
    /// </summary>
    protected internal int SynthesizedDataItemCount { get; set; }

    /// <summary>
    /// Call SetCblSyntaxProvider if the current handle value is different from the
    /// refSyntax parameter. This maintains a list of the tree provider objects that are
    /// created when a file is connected.
    /// </summary>
    /// <param name="refSyntaxFile"></param>
    protected void UpdateCurrentSyntaxTree(IntPtr refSyntaxFile)
    {
      // The provider is switched only when the handle differs, so repeated calls with the same
      // handle do not reselect it. A handle that is not in the map selects null.
      if (CurrentPgmSyntax == null || CurrentPgmSyntax.IntPointer != refSyntaxFile)
      {
        SetCblSyntaxProvider(refSyntaxFile,
          _pgmSyntaxes.ContainsKey(refSyntaxFile) ? _pgmSyntaxes[refSyntaxFile] : null);
      }
    }
    public virtual int ConnectCblRepFile(string strCblRepFileName, out IntPtr refCblRepFile)
    {
      // The handle is unmanaged memory that holds the file name, and it is new on every call. The
      // removal below only matters if the allocator returns an address that is still a key in
      // _pgmSyntaxes. The memory is not freed in any of the code shown.
      refCblRepFile = Marshal.StringToHGlobalAuto(strCblRepFileName);
      if (_pgmSyntaxes.ContainsKey(refCblRepFile))
      {
        _pgmSyntaxes.Remove(refCblRepFile);
      }
      return 1;
    }

    /// <summary>
    /// Remove the cobrep parser if one exists and set the refCbl file to zero
    /// </summary>
    /// <param name="refCblRepFile"></param>
    /// <returns></returns>
    public int DisconnectCblRepFile(IntPtr refCblRepFile)
    {
      // Clears the current provider before the map entry is removed. The catalog ID state is
      // cleared too, so IDs assigned under one file are not reused for the next.
      SetCblSyntaxProvider(refCblRepFile, null);
      if (_pgmSyntaxes.ContainsKey(refCblRepFile))
      {
        _pgmSyntaxes.Remove(refCblRepFile);
      }
      _idRanges.Clear();
      _catIdMap.Clear();
      //Reset the counter of synthesized coordinates.
      SynthesizedDataItemCount = 0;
      return 0;
    }

    public virtual int GetProgramList(IntPtr refCblRepFile,
      out object[] programNamesList,
      out string strDateCompiled, out string strTimeCompiled)
    {
      UpdateCurrentSyntaxTree(refCblRepFile);
      programNamesList = new object[0];
      strDateCompiled = "";
      strTimeCompiled = "";
      return 0;
    }

    /// <summary>
    /// As this import system is transitioned into a more-feature rich environment, it will become
    /// more common that files will not be implicitly selectable.
    /// </summary>
    /// <param name="refCblRepFile"></param>
    /// <param name="strProgramName"></param>
    /// <returns></returns>
    public virtual int ConnectProgram(IntPtr refCblRepFile, string strProgramName)
    {
      int returnVal
        = 1;
      UpdateCurrentSyntaxTree(refCblRepFile);
      if (CurrentPgmSyntax != null)
      {
        returnVal = 0;
      }
      return returnVal;
    }

    public virtual int GetDataFileList(IntPtr refCblRepFile, out object[] rArrayFileNamesList)
    {
      int returnVal = 1;
      UpdateCurrentSyntaxTree(refCblRepFile);
      IEnumerable<string> fileNames;
      if (CurrentPgmSyntax != null)
      {
        fileNames = CurrentPgmSyntax.DataFileNames;
        returnVal = 0;
      }
      else
      {
        fileNames = new List<string>();
      }
      rArrayFileNamesList = fileNames.Cast<object>().ToArray();
      return returnVal;
    }
    /// <summary>
    /// Provide a mechanism to get all 01-items to prompt the user about which ones to import
    /// if there are several in the file section.
    ///
    /// We know that this has ItemStructureRootArrayElement, and so
    /// we can use the ICollection interface to return the cobol names of the
    /// 01-items to the client program that lets the user make other selections
    /// </summary>
    /// <param name="refCblRepFile"></param>
    /// <param name="strFilename"></param>
    /// <param name="arrayOfSelect01Items"></param>
    /// <returns></returns>
    public int Get01ItemSelectionList(IntPtr refCblRepFile, string strFilename, out string[] arrayOfSelect01Items)
    {
      int returnVal = 1;
      arrayOfSelect01Items = null;
      UpdateCurrentSyntaxTree(refCblRepFile);
      if (CurrentPgmSyntax != null)
      {
        arrayOfSelect01Items = CurrentPgmSyntax.GetSelect01Info(strFilename).ToArray();
        returnVal = 0;
      }

      return returnVal;
    }

    /// <summary>
    /// Open an odbc connection to the catalog that is defined by the odbcConnectionString parmameter.
    /// If the operation succeeds, read the catalog control row and verify that the odbc connection
    /// refers to a valid catalog. Throw exceptions if any of the sanity checks fails.
    /// </summary>
    /// <param name="refCblRepFile"></param>
    /// <param name="odbcConnectionString"></param>
    /// <returns></returns>
    public int ConnectCatalog(IntPtr refCblRepFile, string odbcConnectionString)
    {
      ErrorCode = ImportErrorCode.Success;
      if (CurrentPgmSyntax == null)
      {
        ErrorCode = ImportErrorCode.Failed;
      }
      if (OdbcConnection != null)
      {
        // A connection opened from a string is closed with that string. A connection from a caller
        // is released with the object overload.
        if (!string.IsNullOrWhiteSpace(_odbcConnectionString))
        {
          DisconnectCatalog(_odbcConnectionString);
        }
        else
        {
          DisconnectCatalog(OdbcConnection);
        }
      }

      if (ErrorCode == 0)
      {
        OdbcConnection = new OdbcConnection(odbcConnectionString);
        _odbcConnectionString = odbcConnectionString;
        try
        {
          OdbcConnection.Open();
          var cmd = new OdbcCommand
          {
            Connection = OdbcConnection,
            CommandText = "{call DBA_CatalogTables(1)}",
            CommandType = CommandType.StoredProcedure
          };
          // Only checks that the stored procedure runs. Any failure is handled as a failed
          // connection.
          cmd.ExecuteReader().Close();
        }
        catch
        {
          ErrorCode = ImportErrorCode.Failed;
          if (!string.IsNullOrWhiteSpace(_odbcConnectionString))
          {
            DisconnectCatalog(_odbcConnectionString);
            // This assignment is not reached if DisconnectCatalog throws. On success
            // DisconnectCatalog has already reset the field to empty.
            _odbcConnectionString = null;
          }
          else
          {
            DisconnectCatalog(OdbcConnection);
          }
          throw;
        }
      }

      if (ErrorCode == 0) //No need to **verify** if an error has already been found
      {
        ValidateCatalogControl();
      }
      return (int)ErrorCode;
    }

    /// <summary>
    /// This method reads row (there should only be one row) from the _catalog_control table. From this
    /// control table, validate that the catalog signature is correct and that numerical constants
    /// like the catalog's version number and the start id value (upper limit of the range of IDs
    /// used by the catalog). The constants are checked against values that are built into the code
    /// of the importer. if the values are not what the code anticipates, an exception is thrown
    /// and the catalog connection is closed.
    /// </summary>
    private void ValidateCatalogControl()
    {
      var cmd =
        new OdbcCommand("SELECT NEXT_ID, VERSION_NUMBER, SIGNATURE FROM \"_CATALOG_CONTROL\"",
                        OdbcConnection);

      using (OdbcDataReader reader = cmd.ExecuteReader())
      {
        try
        {
          if (reader.Read())
          {
            var nextCatId = reader.GetInt64(0);
            int versionNum = reader.GetInt32(1);
            string signature = reader.GetString(2);
            // Trailing NUL padding from fixed-width columns is stripped before the signature is
            // compared.
            if (!_catalogSignature.Equals(signature.TrimEnd(new char[] { '\0' })))
            {
              throw new InvalidDataException("Catalog signature \"" +
                signature.TrimEnd(new char[] { '\0' }) + "\" is invalid.");
            }
            // Older catalog versions are accepted, and newer ones are rejected.
            if (versionNum > _catalogVersionNo)
            {
              throw new InvalidDataException(string.Format(
                "Catalog version number {0} is larger than expected (must be {1} or less).",
                versionNum, _catalogVersionNo));
            }
            if (nextCatId < _catalogNextCatId)
            {
              throw new InvalidDataException(string.Format(
                  "Catalog next ID {0} is smaller than expected value {1}.",
                  nextCatId, _catalogNextCatId));
            }
            _nextCatId = nextCatId;
          }
          else
          {
            throw new InvalidDataException("Catalog does not contain any rows.");
          }
        }
        catch
        {
          // For a connection opened from a string, the connection is closed so that a catalog that
          // failed validation is not left open.
          if (!string.IsNullOrWhiteSpace(_odbcConnectionString))
          {
            DisconnectCatalog(_odbcConnectionString);
          }
          else
          {
            DisconnectCatalog(OdbcConnection);
          }
          throw;
        }
      }
    }

    /// <summary>
    /// Use the odbcConnection, which is owned by the caller, as the connection to the catalog.
    /// Read the catalog control row and verify that the odbc connection
    /// refers to a valid catalog. Throw exceptions if any of the sanity checks fails.
    /// </summary>
    /// <param name="refCblRstFile"></param>
    /// <param name="odbcConnection"></param>
    /// <returns>ErrorCode</returns>
    int ICblRepImporter.ConnectCatalog(IntPtr refCblRstFile, OdbcConnection odbcConnection)
    {
      ErrorCode = ImportErrorCode.Success;
      if (OdbcConnection != null)
      {
        // A connection opened from a string is closed with that string.
        if (!string.IsNullOrWhiteSpace(_odbcConnectionString))
        {
          DisconnectCatalog(_odbcConnectionString);
        }
        else
        {
          ((ICblRepImporter)this).DisconnectCatalog(OdbcConnection);
        }
      }
      OdbcConnection = odbcConnection;
      // An empty string marks a connection that the caller owns. The Disconnect overloads and
      // Dispose check this marker.
      _odbcConnectionString = "";
      if (ErrorCode == 0) //No need to **verify** if an error has already been found
      {
        ValidateCatalog();
      }
      return (int)ErrorCode;
    }

    private void ValidateCatalog()
    {
      var cmd =
        new OdbcCommand("SELECT NEXT_ID, VERSION_NUMBER, SIGNATURE FROM \"_CATALOG_CONTROL\"",
                        OdbcConnection);

      using (OdbcDataReader reader = cmd.ExecuteReader())
      {
        try
        {
          if (reader.Read())
          {
            var nextCatId = reader.GetInt64(0);
            int versionNum = reader.GetInt32(1);
            string signature = reader.GetString(2);
            if (!_catalogSignature.Equals(signature.TrimEnd(new char[] { '\0' })))
            {
              throw new InvalidDataException("Catalog signature \"" +
                signature.TrimEnd(new char[] { '\0' }) + "\" is invalid.");
            }
            if (versionNum > _catalogVersionNo)
            {
              throw new InvalidDataException(string.Format(
                "Catalog version number {0} is larger than expected (must be {1} or less).",
                versionNum, _catalogVersionNo));
            }
            if (nextCatId < _catalogNextCatId)
            {
              throw new InvalidDataException(string.Format(
                  "Catalog next ID {0} is smaller than expected value {1}.",
                  nextCatId, _catalogNextCatId));
            }
            _nextCatId = nextCatId;
          }
          else
          {
            throw new InvalidDataException("Catalog does not contain any rows.");
          }
        }
        catch (Exception e)
        {
          // The caller owns the connection, so it is left open and the exception is wrapped
          // instead.
          throw new InvalidDataException("Exception occurred while reading the catalog control table: " + e.Message, e);
        }//Don't shutdown the connection after the exception
      }
    }
    /// <summary>
    /// Import the definition of the data file strDataFileName of the currently selected
    /// program into the catalog.
    /// </summary>
    /// <param name="refCblRepFile"></param>
    /// <param name="strDataFileName"></param>
    /// <param name="arrayOfSelectedNodeIdStrings"></param>
    /// <returns></returns>
    public int ImportDataFile(IntPtr refCblRepFile, string strDataFileName,
      ref string[] arrayOfSelectedNodeIdStrings)
    {
      ErrorCode = ImportErrorCode.Success;
      UpdateCurrentSyntaxTree(refCblRepFile);
      if (CurrentPgmSyntax == null)
      {
        ErrorCode = ImportErrorCode.Failed;
      }
      else
      {
        ImportDataFileFromCurrentPgm(strDataFileName, arrayOfSelectedNodeIdStrings);
      }
      return (int)ErrorCode;
    }
    /// <summary>
    /// Set the catalog character set IDs and call ImportDataFileFromCurrentPgm to augment the
    /// catalog from the information that is kept in the CblSyntaxProvider of the current program.
    /// </summary>
    /// <param name="refCblRepFile"></param>
    /// <param name="strDataFileName"></param>
    /// <param name="arrayOfSelectedNodeIdStrings"></param>
    /// <param name="charsetIdNative"></param>
    /// <param name="charsetId437"></param>
    /// <param name="charsetIdebcdic"></param>
    /// <returns></returns>
    public int ImportDataFileWithCharset(IntPtr refCblRepFile, string strDataFileName,
      ref string[] arrayOfSelectedNodeIdStrings,
      int charsetIdNative, int charsetId437, int charsetIdebcdic)
    {
      ErrorCode = ImportErrorCode.Success;
      UpdateCurrentSyntaxTree(refCblRepFile);
      if (CurrentPgmSyntax == null)
      {
        ErrorCode = ImportErrorCode.Failed;
      }
      else
      {
        CharsetIdNative = charsetIdNative;
        CharsetId437 = charsetId437;
        CharsetIdEbcdic = charsetIdebcdic;
        ImportDataFileFromCurrentPgm(strDataFileName, arrayOfSelectedNodeIdStrings);
      }
      return (int)ErrorCode;
    }

    /// <summary>
    /// A cobol program can have several files associated with it. The derived importer class
    /// implements the logic to extract information for the named file from the
    /// syntax tree of the current program and to populate the catalog.
    /// </summary>
    protected abstract int ImportDataFileFromCurrentPgm(string strFileName, IList<string> arrayOfSelectedNodeIdStrings);

    /// <summary>
    /// If the closing ODBC connection string equals the opening ODBC connection string
    /// (that was kept in member field) close and release the connection. If the catalog was
    /// opened with a handle, or the connection strings don't match, throw an ArgumentException.
    /// </summary>
    /// <param name="odbcConnectionString"></param>
    /// <returns>import error code</returns>
    public int DisconnectCatalog(string odbcConnectionString)
    {
      ErrorCode = ImportErrorCode.Success;
      // An empty stored string means the connection came from a caller, so this string overload
      // refuses to close it.
      if (string.IsNullOrWhiteSpace(_odbcConnectionString))
      {
        throw new ArgumentException("DisconnectCatalog: Catalog was opened with a handle but closed with a connection string.");
      }
      else if (!odbcConnectionString.Equals(_odbcConnectionString, StringComparison.Ordinal))
      {
        throw new ArgumentException("DisconnectCatalog called with a different connection string than the string used to establish the connection.");
      }
      if (OdbcConnection != null)
      {
        OdbcConnection.Close();
        OdbcConnection = null;
      }
      _odbcConnectionString = string.Empty;
      
      return (int)ErrorCode;
    }

    /// <summary>
    /// Release the catalog connection that was provided by the caller.
    /// If the catalog was opened with a connection string, or the odbcConnection object is not
    /// the same object reference as the catalog connection, throw an ArgumentException.
    /// The connection itself is not closed, since the caller owns it.
    /// </summary>
    /// <param name="odbcConnection"></param>
    /// <returns></returns>
    public int DisconnectCatalog(OdbcConnection odbcConnection)
    {
      if (_disposed)
      {
        throw new ObjectDisposedException("QuabeVex COBOL Importer has already been disposed.");
      }
      ErrorCode = ImportErrorCode.Success;

      if (!string.IsNullOrWhiteSpace(_odbcConnectionString))
      {
        throw new ArgumentException("DisconnectCatalog: Catalog was opened with a connection string but closed with a handle.");
      }
      else if (!ReferenceEquals(odbcConnection, OdbcConnection))
      {
        throw new ArgumentException("DisconnectCatalog called with wrong or empty catalog handle");
      }
      // The connection object is dropped without Close, because the caller owns it.
      OdbcConnection = null;
      return (int)ErrorCode;
    }
    public int DisconnectProgram(IntPtr astFileRef)
    {
      SetCblSyntaxProvider(astFileRef, null);
      return 0;
    }

    /// <summary>
    /// Using the catalogHexValue as the literal value that is used as a presentation
    /// type value, insert a row into the _value table. No value is computed at present
    /// for the literal value, because there's no cobol rep datastructure providing
    /// literal values in the present implementation.
    /// </summary>
    /// <param name="picCatId"></param>
    /// <param name="catalogHexValue"></param>
    /// <returns>number of rows inserted</returns>
    protected int PutPictureValue(long picCatId, string catalogHexValue)
    {
      // Value type 2 with no precision or scale, and charset ID 0.
      return
        SetParamsValue(picCatId, (int)CatDataType.TYPE_ANS,
                              false,
                              catalogHexValue,
                              null,
                              null, 0);
    }
    /// <summary>
    /// convert the input string to a catalog value: the lower 8 bits of each character,
    /// written as a hex string.
    /// </summary>
    /// <param name="inputValue"></param>
    /// <returns></returns>
    protected static string ConvertCatValue(string inputValue)
    {
      var sb = new StringBuilder();
      // Characters above 255 lose their high byte, so distinct strings can map to the same hex.
      // For example, 'A' gives "41".
      foreach (int c in inputValue)
      {
        sb.Append(((byte)c).ToString("x2"));
      }
      return sb.ToString();
    }

    /// <summary>
    /// insert a row into the _ALPHABET table in the catalog using an odbc command targeting the catalog
    /// </summary>
    public int SetParamsAlphabet(string alphabetName, long alphabetCatId,
                                        AlphaType alphaType, long? inMapId,
                                        long? outMapId, long charsetId)
    {
      var tableInsertCmd = new OdbcCommand("INSERT INTO \"_ALPHABET\"(ID,TYPE,IN_MAP_VALUE_ID,OUT_MAP_VALUE_ID,NAME,CHARSET_ID)" +
                                           "VALUES(?,?,?,?,?,?)"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = alphabetCatId;
      tableInsertCmd.Parameters.Add("", OdbcType.TinyInt).Value = (int)alphaType;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = inMapId;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = outMapId;
      tableInsertCmd.Parameters.Add("", OdbcType.VarChar, 30).Value = alphabetName;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = charsetId;

      Trace.WriteLine("TABLE:: _ALPHABET");
      Trace.WriteLine("ID | TYPE | IN_MAP_VALUE_ID|OUT_MAP_VALUE_ID|NAME|CHARSET_ID");
      Trace.WriteLine(alphabetCatId + "|" + alphaType + "|" + inMapId + "|" + outMapId + "|" + alphabetName + "|" + 0);
      return tableInsertCmd.ExecuteNonQuery();
    }
    /// <summary>
    /// Insert records into the _CHARSET catalog table for code pages described in the
    /// codePages enumerable argument. Each pair of the input enumerable has the code page number
    /// and the name (or the existing catalog ID) of the character set. The catalog IDs are
    /// looked up under the names A1, A2,... in the order of the code pages. When the method
    /// has finished, the properties of this object CharsetIdNative, CharsetId437 and
    /// CharsetIdEbcdic have been loaded with the catalog indices for these codepages.
    /// </summary>
    public int InitializeCharsets(IEnumerable<Tuple<int, string>> codePages)
    {
      int createRows = 0;
      int n = 1;
      foreach (var cpg in codePages)
      {
        // Base names depend on position, so reordering codePages changes which keys receive which
        // IDs.
        string basename = "A" + n;
        n++;
        long name1catid;
        createRows += 
          Charset1(cpg.Item2, basename, cpg.Item1, out name1catid);
        // -23, 437 and 1252 are the only code pages that set the CharsetId properties. Other code
        // pages still get their rows and IDs.
        switch (cpg.Item1)
        {
          case -23:
            CharsetIdEbcdic = name1catid;
            break;
          case 437:
            CharsetId437 = name1catid;
            break;
          case 1252:
            CharsetIdNative = name1catid;
            break;
        }
      }
      return createRows;
    }

    private int Charset1(string name1, string basename, long codePage, out long charset1)
    {
      int returnVal = 0;
      if (string.IsNullOrWhiteSpace(name1))
      {
        charset1 = GetCatId(basename, "", CatalogTables.Alphabet);
      }
      else
      {
        int catIdParse;
        // A purely numeric name is taken as an existing catalog ID. No row is inserted and nothing
        // is allocated.
        if (int.TryParse(name1, out catIdParse))
        {
          charset1 = catIdParse;
        }
        else
        {
          charset1 = GetCatId(basename, "", CatalogTables.Alphabet);
          returnVal += SetParamsCharset(charset1, codePage, name1);
        }
      }
      return returnVal;
    }
    private int SetParamsCharset(long alphabetCatId, long codePage, string name)
    {
      var tableInsertCmd = new OdbcCommand("INSERT INTO \"_CHARSET\"(ID,CODE_PAGE_NUMBER,MAP_0_127_VALUE_ID,MAP_128_255_VALUE_ID,NAME)" +
                                           "VALUES(?,?,?,?,?)"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = alphabetCatId;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = codePage;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = null;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = null;
      tableInsertCmd.Parameters.Add("", OdbcType.VarChar, 128).Value = name;
      return tableInsertCmd.ExecuteNonQuery();
    }
    protected int SetParamsCondItem(long catId, long trueCatId, long? falseCatId)
    {
      var tableInsertCmd = new OdbcCommand("UPDATE \"_CONDITION_ITEM\" " +
                                           "SET SET_TO_TRUE_VALUE_ID=?,SET_TO_FALSE_VALUE_ID=? " +
                                           "WHERE ITEM_ID=?"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = trueCatId;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = falseCatId;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = catId;

      int retVal = tableInsertCmd.ExecuteNonQuery();
      Trace.WriteLine("TABLE:: _CONDITION_ITEM");
      Trace.WriteLine(" ITEM_ID | SET_TO_TRUE_VALUE_ID | SET_TO_FALSE_VALUE_ID");
      Trace.WriteLine(catId + "|" + trueCatId + "|" + falseCatId);
      return retVal;
    }

    /// <summary>
    /// Create a new row in the condition_list table with the specified values as arguments
    /// </summary>
    /// <param name="catId"></param>
    /// <param name="ordinal"></param>
    /// <param name="lowerCatId"></param>
    /// <param name="upperCatId"></param>
    protected int SetParamsCondList(long catId, int ordinal, long lowerCatId, long upperCatId)
    {
      var tableInsertCmd = new OdbcCommand("INSERT INTO \"_CONDITION_LIST\"(CONDITION_ITEM_ID," +
                                                     "ORDINAL,LOWER_VALUE_ID,UPPER_VALUE_ID)" +
                                           "VALUES(?,?,?,?)"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = catId;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = ordinal;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = lowerCatId;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = upperCatId;
      var retVal = tableInsertCmd.ExecuteNonQuery();

      Trace.WriteLine("TABLE:: _CONDITION_LIST");
      Trace.WriteLine("CONDITION_ITEM_ID,ORDINAL,LOWER_VALUE_ID,UPPER_VALUE_ID");
      Trace.WriteLine(catId + "|" + ordinal + "|" + lowerCatId + "|" + upperCatId);
      return retVal;
    }

    /// <summary>
    /// Update a row int the _FILE_KEY_PART_ITEM table, whose FILE_KEY_ID and ORDINAL columns
    /// match with the fileKeyId and ordinal parameters.
    /// </summary>
    /// <param name="fileKeyId"></param>
    /// <param name="ordinal"></param>
    /// <param name="recordOffset"></param>
    /// <param name="itemLength"></param>
    protected int SetParamsFileKeyPartItem(long fileKeyId, int ordinal, int recordOffset, int itemLength)
    {
      var tableInsertCmd = new OdbcCommand("UPDATE \"_FILE_KEY_PART_ITEM\" " +
                                           "SET RECORD_OFFSET=?,LENGTH=?,IS_ITEM_ID=0,CATALOG_ID=? " +
                                             "WHERE FILE_KEY_ID=? AND ORDINAL=?"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = recordOffset;
      // LENGTH is limited to one byte, so anything above 255 is rejected before the UPDATE runs.
      if (itemLength > 0xff)
      {
        throw new Exception("File key length exceeds 255.");
      }
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = itemLength;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = 0;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = fileKeyId;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = ordinal;
      int retVal = tableInsertCmd.ExecuteNonQuery();

      Trace.WriteLine("TABLE:: _FILE_KEY_PART_ITEM");
      Trace.WriteLine("FILE_KEY_ID,ORDINAL,RECORD_OFFSET,LENGTH,IS_ITEM_ID,CATALOG_ID");
      Trace.WriteLine(fileKeyId + "|" + ordinal + "|" + fileKeyId + "|" + recordOffset + "|" + itemLength);
      return retVal;
    }

    public static bool IsNumeric(CatDataType typeIndicator)
    {
      return (CatDataType.TYPE_NSE <= typeIndicator &&
              typeIndicator <= CatDataType.TYPE_NFP_NATIVE);
    }

    /// <summary>
    /// For scaling numeric values, where the cob-value contains a decimal point and the 
    /// optional (for character data) item-scale is present, scale the cob-value to the defined
    /// structure of the value being scaled to.
    /// </summary>
    /// <param name="inputString"></param>
    /// <param name="itemScale"></param>
    /// <returns></returns>
    protected static string ScaleNumericVstring(string inputString, short? itemScale)
    {
      // Keeps only digits and '.', so a sign and any other characters are dropped. An empty input
      // is returned unchanged.
      string rVal = inputString;
      if (inputString.Length > 0)
      {
        rVal = new string(inputString.Where(c => "0123456789.".Contains(c)).ToArray());
        int intLen = rVal.Length;
        int decPointPos = rVal.IndexOf('.');
        if (decPointPos == -1)
        {
          decPointPos = 0;
        }
        else
        {
          intLen--;
          // After this step decPointPos no longer holds the index of the point. It is that index
          // minus the digit count, which is the negative of the number of digits after the point.
          // For example, "12.345" has index 2 and 5 digits, giving -3.
          decPointPos = decPointPos - intLen;
        }
        short wantScale = 0;
        if (itemScale.HasValue)
        {
          wantScale = itemScale.Value;
        }
        // The filtered string still contains the '.' when it is cut or padded here.
        if (decPointPos < wantScale)
        {
          int zerosToRemove = wantScale - decPointPos;
          rVal = zerosToRemove > intLen ? "0" : rVal.Substring(0, rVal.Length - zerosToRemove);
        }
        else if (decPointPos > wantScale)
        {
          // PadLeft takes a total width, not a count of zeros to add, so it only adds zeros when
          // the difference is larger than the string length.
          rVal = rVal.PadLeft(decPointPos - wantScale, '0');
        }
      }
      return rVal;
    }

    /// <summary>
    /// In constructing the numeric value from the presentation type qualifiers after the N',
    /// interpret the inputString as a numeric value and produce the string of the
    /// byte values of that number in the storage format of the catDataType.
    /// </summary>
    /// <param name="inputString"></param>
    /// <param name="catDataType"></param>
    /// <param name="pLength"></param>
    /// <param name="isSigned"></param>
    /// <param name="precision"></param>
    /// <returns></returns>
    public static string BuildNumericVstring(string inputString,
      CatDataType catDataType, int pLength, bool isSigned, short? precision)
    {
      string sign = "+";
      string digits = "";
      if (inputString.Length > 0)
      {
        if (isSigned && inputString.Contains('-'))
        {
          sign = "-";
        }
        // Only the digits are kept; a minus sign counts only when isSigned is true. A decimal
        // point is dropped, so any scaling must be done before this call.
        digits = new string(inputString.Where(c => "0123456789".Contains(c)).ToArray());
      }
      digits = AdjustForPrecision(precision, digits);
      // An input with no digits, including an empty string, gives an empty result for every
      // storage type.
      if (digits.Length == 0)
      {
        return "";
      }
      var vString = "";
      switch (catDataType)
      {
        case CatDataType.TYPE_NSU:
          vString = digits;
          break;
        case CatDataType.TYPE_NSU_EBCDIC:
          vString = digits;
          vString = Hex2EBCDIC(vString);
          break;
        case CatDataType.TYPE_NTS:
          vString = digits + sign;
          break;
        case CatDataType.TYPE_NTS_EBCDIC:
          vString = digits + sign;
          vString = Hex2EBCDIC(vString);
          break;
        case CatDataType.TYPE_NTC:
          if (1 < digits.Length)
          {
            vString = digits.Substring(0, digits.Length - 1);
          }
          // The last digit is replaced by the zone character that also carries the sign. For
          // example, +123 becomes "12C" and -123 becomes "12L".
          vString += CombinedSign(digits[digits.Length - 1], sign == "+");
          break;
        case CatDataType.TYPE_NTC_EBCDIC:
          if (1 < digits.Length)
          {
            vString = digits.Substring(0, digits.Length - 1);
          }
          vString += CombinedSign(digits[digits.Length - 1], sign == "+");
          vString = Hex2EBCDIC(vString);
          break;
        case CatDataType.TYPE_NTC_MF:
          if (1 < digits.Length)
          {
            vString = digits.Substring(0, digits.Length - 1);
          }
          vString += CombinedSignMF(digits[digits.Length - 1], sign == "+");
          break;

        case CatDataType.TYPE_NLS:
          vString = sign + digits;
          break;
        case CatDataType.TYPE_NLS_EBCDIC:
          vString = sign + digits;
          vString = Hex2EBCDIC(vString);
          break;
        case CatDataType.TYPE_NLC:
          // A leading combined sign overlays the first digit instead of the last one.
          vString = CombinedSign(digits[0], sign == "+") + digits.Substring(1);
          break;
        case CatDataType.TYPE_NLC_EBCDIC:
          vString = CombinedSign(digits[0], sign == "+") + digits.Substring(1);
          vString = Hex2EBCDIC(vString);
          break;
        case CatDataType.TYPE_NLC_MF:
          vString = CombinedSignMF(digits[0], sign == "+") + digits.Substring(1);
          break;
        case CatDataType.TYPE_NCS:
        case CatDataType.TYPE_NCSB:
          // Produces one char per digit holding the digit's value 0–9, not its ASCII code.
          vString = string.Concat(digits.Select(c => (char)(c - '0')));
          vString += GetBcdSignChar(sign == "+", catDataType);
          break;
        case CatDataType.TYPE_NCU:
          {
            vString = string.Concat(digits.Select(c => (char)(c - '0')));
            break;

          }
        case CatDataType.TYPE_NPP:
          // TYPE_NPP always gets the positive sign nibble, whatever sign the input had.
          vString = Digits2Comp3(digits.Substring(0, digits.Length - 1))
            + CombinedSignComp3(digits[digits.Length - 1], true, catDataType);
          break;
        case CatDataType.TYPE_NPS:
        case CatDataType.TYPE_NPSB:
        case CatDataType.TYPE_NPSF:
          vString = Digits2Comp3(digits.Substring(0, digits.Length - 1))
            + CombinedSignComp3(digits[digits.Length - 1], sign == "+", catDataType);
          break;
        case CatDataType.TYPE_NPU:
          vString = Digits2Comp3(digits);
          break;
        case CatDataType.TYPE_NBS:
        case CatDataType.TYPE_NBU:
        case CatDataType.TYPE_NBS5:
        case CatDataType.TYPE_NBUX:
        case CatDataType.TYPE_NBU_COMP6:
        case CatDataType.TYPE_NBS_NATIVE:
        case CatDataType.TYPE_NBU_NATIVE:
          {
            // Big-endian byte buffer of 16 bytes. Values too large for 16 bytes keep only their
            // low-order bytes, because the loop stops at index 0.
            int[] numChars = new int[16];

            BigInteger bigInt;
            if (BigInteger.TryParse(digits, NumberStyles.Integer, CultureInfo.InvariantCulture, out bigInt))
            {
              // Fills the buffer from the end, least significant byte last. For example, 300 gives
              // ...0x01, 0x2C.
              for (int i = numChars.Length - 1; 0 <= i && (0 < bigInt); i--)
              {
                numChars[i] = (int)(bigInt % 256);
                bigInt = bigInt / 256;
              }
            }
            if (sign == "-")
            {
              // Two's complement is applied for the signed types TYPE_NBS, TYPE_NBS5 and
              // TYPE_NBS_NATIVE.
              if (catDataType == CatDataType.TYPE_NBS || catDataType == CatDataType.TYPE_NBS5
                  || catDataType == CatDataType.TYPE_NBS_NATIVE)
              {
                int carry = 1;
                // Every byte, index 0 included, is complemented.
                for (int j = numChars.Length - 1; 0 <= j; j--)
                {
                  numChars[j] = (short)(numChars[j] ^ 0xff) + carry;
                  if (numChars[j] > 0xff)
                  {
                    carry = 1;
                    numChars[j] -= 256;
                  }
                  else
                  {
                    carry = 0;
                  }
                }
              }
            }
            // Keeps the trailing pLength bytes. A pLength above 16 is clamped so that all 16 bytes
            // are returned.
            int ncIndex = numChars.Length - pLength;
            if (ncIndex < 0)
            {
              ncIndex = 0;
            }
            vString = string.Concat(numChars.Skip(ncIndex).Select(i => (char)i));
            break;
          }

        // These types produce no encoding here and return an empty string.
        case CatDataType.TYPE_NBS_VMS:
        case CatDataType.TYPE_NBU_VMS:
        case CatDataType.TYPE_NPS_VMS:
        case CatDataType.TYPE_NPP_VMS:
        case CatDataType.TYPE_NTC_VMS:
        case CatDataType.TYPE_NLC_VMS:
        case CatDataType.TYPE_NFP_DISPLAY:
        case CatDataType.TYPE_NFP_IEEE_LSB:
        case CatDataType.TYPE_NFP_IEEE_MSB:
        case CatDataType.TYPE_NPPC:
        case CatDataType.TYPE_NFP_IBM:
        case CatDataType.TYPE_NFP_VMS:
          break;
      }
      return vString;
    }

    /// <summary>
    /// Force the digit sequence (the text digits of a decimal number) into the number of bytes
    /// that are specified for the cobol type precision. If the precision is too long, the digits
    /// will be zero padded on the left to comprise the number of bytes that are indicated for
    /// the cobol type precision. If the digit sequence is longer than the indicated precision,
    /// the digit sequence is truncated to retain only
    /// the trailing digits of the number string.
    /// </summary>
    /// <param name="precision"></param>
    /// <param name="sDigits"></param>
    /// <returns></returns>
    private static string AdjustForPrecision(short? precision, string sDigits)
    {
      // The digit count is capped at 30. A null or larger precision allows 30 digits.
      short digitsMax = 30;
      if (precision.HasValue && ((int?)precision < 30))
      {
        digitsMax = precision.Value;
      }
      // The lifted comparisons are false when precision is null, so null leaves the digits
      // unchanged, with no padding and no truncation.
      if ((int?)precision > sDigits.Length)
      {
        sDigits = sDigits.PadLeft(digitsMax, '0');
      }
      else if ((int?)precision < sDigits.Length)
      {
        // Keeps the trailing digits. For example, "123456" with precision 4 becomes "3456".
        sDigits = sDigits.Substring(sDigits.Length - digitsMax);
      }
      return sDigits;
    }

    /// <summary>
    /// Pack the digit sequence so that two decimal digits each occupy half a byte and
    /// the digit sequence is deemed complete with a partial and possibly final byte.
    /// If the digit series has an odd number of digits, it's assumed that the number
    /// will be guaranteed terminated by the presentation type.
    /// </summary>
    /// <param name="sDigits"></param>
    /// <returns></returns>
    private static string Digits2Comp3(string sDigits)
    {
      //If there's an odd number of digits, assume that a complete comp-3 digit is chopped off from the front.
      int pairsMax = (sDigits.Length / 2) * 2;
      // With an odd count the first digit is skipped and only whole pairs are packed. For example,
      // "12345" packs "23" and "45", and "1" is dropped.
      int pIndex = (pairsMax != sDigits.Length) ? 1 : 0;
      var sList = new List<Tuple<char, char>>();
      for (; pIndex < pairsMax; pIndex += 2)
      {
        sList.Add(new Tuple<char, char>(sDigits[pIndex], sDigits[pIndex + 1]));
      }
      // Each pair becomes one char whose value is high nibble times 16 plus low nibble. For
      // example, '4' and '5' give 0x45.
      return new string(sList.Select(p => (char)(((p.Item1 - '0') << 4) + (p.Item2 - '0'))).ToArray());
    }

    /// <summary>
    /// convert a string to its EBCDIC (code page 500) byte values, one character per byte
    /// </summary>
    /// <param name="vString"></param>
    /// <returns></returns>
    private static string Hex2EBCDIC(string vString)
    {
      // Code page 500 is EBCDIC. On .NET Framework it is available without registering an encoding
      // provider.
      return new string(Encoding.GetEncoding(500).GetBytes(vString).Select(b => (char)b).ToArray());
    }


    /// <summary>
    /// Returns char(13) if the input is negative, else char(12) for TYPE_NCS and char(11) otherwise
    /// </summary>
    /// <param name="isPositive"></param>
    /// <param name="pType"></param>
    /// <returns></returns>
    private static char GetBcdSignChar(bool isPositive, CatDataType pType)
    {
      // 13 is the negative sign, used for every type.
      char ch = (char)13;
      if (isPositive)
      {
        if (pType == CatDataType.TYPE_NCS)
        {
          ch = (char)12;
        }
        else
        {
          ch = (char)11;
        }
      }
      return ch;
    }

    /// <summary>
    /// Return the character that combines the digit with the sign in the trailing zone
    /// (positive: {ABCDEFGHI, negative: }JKLMNOPQR)
    /// </summary>
    /// <param name="overlappedChar"></param>
    /// <param name="isPositive"></param>
    /// <returns></returns>
    private static char CombinedSign(char overlappedChar, bool isPositive)
    {
      const string side1 = "{ABCDEFGHI";
      const string side2 = "}JKLMNOPQR";
      // Expects a character from '0' to '9'. Any other character indexes outside the table and
      // throws.
      int idx = overlappedChar - '0';
      return (isPositive) ? side1[idx] : side2[idx];
    }

    /// <summary>
    /// If the overlse charater sign is positive, interpret as a mf-cobol embedded-sign character representation of the trailing zone on the sign character
    /// </summary>
    /// <param name="overlappedChar"></param>
    /// <param name="isPositive"></param>
    /// <returns></returns>
    private static char CombinedSignMF(char overlappedChar, bool isPositive)
    {
      const string side1 = "0123456789";
      const string side2 = "pqrstuvwxy";
      int idx = overlappedChar - '0';
      return (isPositive) ? side1[idx] : side2[idx];
    }
    /// <summary>
    /// Return the last comp-3 byte: the digit in the high half and the sign in the low half.
    /// Negative values have sign d. Positive values have sign f for TYPE_NPP and TYPE_NPSF,
    /// c for TYPE_NPS and b for TYPE_NPSB.
    /// </summary>
    /// <param name="overlappedChar"></param>
    /// <param name="isPositive"></param>
    /// <param name="cType"></param>
    /// <returns></returns>
    private static char CombinedSignComp3(char overlappedChar, bool isPositive, CatDataType cType)
    {
      int hexSign = 13;
      if (isPositive)
      {
        switch (cType)
        {
          case CatDataType.TYPE_NPP:
          case CatDataType.TYPE_NPSF:
            hexSign = 15;
            break;
          case CatDataType.TYPE_NPS:
            hexSign = 12;
            break;
          case CatDataType.TYPE_NPSB:
            hexSign = 11;
            break;
        }
      }
      // The last digit goes in the high nibble and the sign in the low nibble. For example, 7 with
      // positive TYPE_NPS gives 0x7C, and negative gives 0x7D.
      return (char)((((overlappedChar - '0') << 4) + hexSign));
    }

    /// <summary>
    /// Inserts one row into _VALUE. Null precision or scale values are bound as the parameter
    /// values as they are given.
    /// </summary>
    protected int SetParamsValue(long catId, int valueType, bool isFigLiteral, string catalogHexValue,
                                          short? precision, short? scale, long charsetId)
    {
      var tableInsertCmd = new OdbcCommand("INSERT INTO \"_VALUE\"(ID,TYPE,IS_FIGURATIVE,CATALOG_VALUE"
                                          + ",VALUE_PRECISION,SCALE,CHARSET_ID)" +
                                           "VALUES(?,?,?,?,?,?,?)"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = catId;
      tableInsertCmd.Parameters.Add("", OdbcType.TinyInt).Value = valueType;
      tableInsertCmd.Parameters.Add("", OdbcType.Bit).Value = (isFigLiteral) ? 1 : 0;
      // The value is cut to 512 characters to fit the CATALOG_VALUE parameter size.
      if (catalogHexValue.Length > 512)
      {
        catalogHexValue = catalogHexValue.Substring(0, 512);
      }
      tableInsertCmd.Parameters.Add("", OdbcType.Text, 512).Value = catalogHexValue;
      tableInsertCmd.Parameters.Add("", OdbcType.SmallInt).Value = precision;
      tableInsertCmd.Parameters.Add("", OdbcType.SmallInt).Value = scale;
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = charsetId;

      int retVal = tableInsertCmd.ExecuteNonQuery();
      Trace.WriteLine("TABLE:: _VALUE");
      Trace.WriteLine("ID,TYPE,IS_FIGURATIVE,CATALOG_VALUE,VALUE_PRECISION,SCALE,CHARSET_ID");
      Trace.WriteLine(catId + "|" + valueType + "|" + isFigLiteral + "|" + catalogHexValue + "|"
                      + precision + "|" + scale + "|" + charsetId);
      return retVal;
    }

    /// <summary>
    /// Update the record in the _subscript_item table whose ID is the value of the subscriptCatId parameter
    /// so that its has_conditions column is 0 (false) in the catalog.
    /// </summary>
    /// <param name="subscriptCatId"></param>
    /// <returns></returns>
    protected int SetSubScriptHasNoConditions(long subscriptCatId)
    {
      var tableInsertCmd = new OdbcCommand("UPDATE \"_SUBSCRIPT_ITEM\" " +
                                           "SET HAS_CONDITIONS=0 " +
                                           "WHERE ITEM_ID=?"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = subscriptCatId;
      int retVal = tableInsertCmd.ExecuteNonQuery();

      Trace.WriteLine("TABLE:: _SUBSCRIPT_ITEM");
      Trace.WriteLine("ITEM_ID    |HAS_CONDITIONS");
      Trace.WriteLine(subscriptCatId + "  |   0");
      return retVal;
    }

    /// <summary>
    /// Update the record in the _subscript_item table whose ID is the value of the dataItemCatId parameter
    /// so that its has_conditions column is 1 (true) in the catalog.
    /// </summary>
    /// <param name="dataItemCatId"></param>
    /// <returns></returns>
    protected int SetDataItemHasConditions(long dataItemCatId)
    {
      var tableInsertCmd = new OdbcCommand("UPDATE \"_SUBSCRIPT_ITEM\" " +
                                           "SET HAS_CONDITIONS=1 " +
                                           "WHERE ITEM_ID=?"
                                           , OdbcConnection);
      tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = dataItemCatId;
      int retVal = tableInsertCmd.ExecuteNonQuery();

      Trace.WriteLine("TABLE:: _SUBSCRIPT_ITEM");
      Trace.WriteLine("ITEM_ID    |HAS_CONDITIONS");
      Trace.WriteLine(dataItemCatId + "   |   1");
      return retVal;
    }
    private static string CblRepCatId(string cblRepId, CatalogTables catTable)
    {
      return catTable.ToString() + "-" + cblRepId;
    }

    /// <summary>
    /// return the next id to be used by the catalog based on the catalog_control table and this object's
    /// internal next key counter. In those cases where the cblRepId string is giving a catalogId,
    /// this provides consistency in lookups.
    /// </summary>
    /// <param name="cblRepId"></param>
    /// <returns></returns>
    private long GetNextCatId(string cblRepId)
    {
      // Hands out IDs from a block reserved in _CATALOG_CONTROL. While _nextCatId is below
      // _nextStoredCatId no database access happens; once the block is used up, NEXT_ID is read
      // and advanced by _catIdStepSize. For example, with NEXT_ID at 1000 the importer reserves
      // 1000..1499, writes 1500 back, and serves the next 499 calls from memory.
      int retryCount = 0;
      var catId = _nextCatId;
      if (catId >= _nextStoredCatId)
      {
        // The UPDATE only matches if NEXT_ID still has the value just read, so another writer that
        // advanced it in between makes the update affect zero rows and the loop reads and tries
        // again. The loop ends only once a row is updated, so a control table with no rows would
        // keep it spinning.
        while (retryCount == 0)
        {
          var cmd
            = new OdbcCommand("SELECT NEXT_ID FROM \"_CATALOG_CONTROL\"",
                              OdbcConnection);
          using (var reader = cmd.ExecuteReader())
          {
            if (reader.Read())
            {
              catId = reader.GetInt64(0);
              _nextStoredCatId = catId + _catIdStepSize;
              var tableInsertCmd
                = new OdbcCommand("UPDATE \"_CATALOG_CONTROL\"" +
                                  " SET NEXT_ID=?" +
                                  " WHERE NEXT_ID=?", OdbcConnection);
              tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = _nextStoredCatId;
              tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = catId;
              retryCount = tableInsertCmd.ExecuteNonQuery();
              Trace.WriteLine("TABLE:: _CATALOG_CONTROL");
              Trace.WriteLine("SET NEXT_ID | NEXT_ID");
              Trace.WriteLine(_nextStoredCatId + "|" + catId);
              // If the stored NEXT_ID is behind this object's counter, for example after
              // InitializeNextCatId, the counter wins, so IDs already handed out are not given out
              // again.
              if (catId < _nextCatId)
              {
                catId = _nextCatId;
              }
            }
          }
        }
        // The start of each reserved block is recorded so that DeleteIncompleteFileAdd can remove
        // the range [start, start + _catIdStepSize).
        _idRanges.Add(catId);
      }
      // Dictionary.Add throws if the key already exists, so callers must check _catIdMap first, as
      // GetCatId and MakeUniqueCatId do.
      _catIdMap.Add(cblRepId, catId);
      _nextCatId = catId + 1;
      return catId;
    }

    /// <summary>
    /// If the next catalog ID of this object is less than the nextId parameter, read the
    /// NEXT_ID of the _catalog_control table in the currently connected database and replace it
    /// with nextId. Return true if the _catalog_control table was updated.
    /// </summary>
    /// <param name="nextId"></param>
    public bool InitializeNextCatId(int nextId)
    {
      // Only raises the counter: a nextId at or below _nextCatId leaves the catalog untouched and
      // returns false.
      bool returnVal = false;
      var catId = _nextCatId;
      if (_nextCatId < nextId)
      {
        var cmd = new OdbcCommand("SELECT NEXT_ID" +
                                  " FROM \"_CATALOG_CONTROL\"",
                                  OdbcConnection);
        using (OdbcDataReader reader = cmd.ExecuteReader())
        {
          if (reader.Read())
          {
            catId = reader.GetInt64(0);
            var tableInsertCmd = new OdbcCommand("UPDATE \"_CATALOG_CONTROL\"" +
                                                 " SET NEXT_ID=?" +
                                                 " WHERE NEXT_ID=?", OdbcConnection);
            tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = nextId;
            tableInsertCmd.Parameters.Add("", OdbcType.Int).Value = catId;
            // The WHERE on the old NEXT_ID makes this a compare-and-set. If another writer changed
            // NEXT_ID in between, zero rows are updated, nothing is retried, and _nextCatId takes
            // the value that was read. A stored NEXT_ID at or above nextId is kept as it is.
            if (catId < nextId && tableInsertCmd.ExecuteNonQuery() > 0)
            {
              Trace.WriteLine("TABLE:: _CATALOG_CONTROL");
              Trace.WriteLine("SET NEXT_ID | NEXT_ID");
              Trace.WriteLine(nextId + "|" + catId);
              catId = nextId;
              returnVal = true;
            }
          }
        }
      }
      // _nextStoredCatId is not changed here, so the next GetNextCatId call can still serve IDs
      // from the block reserved earlier.
      _nextCatId = catId;
      return returnVal;
    }

    /// <summary>
    /// Using a string of the form cblRebId\suffix where cblRepId is the internal file
    /// address of the data item from the cob-file-view context
    /// </summary>
    ///
    public long GetCatId(string cblRepId, string suffix, CatalogTables catTable)
    {
      bool isNew;
      return GetCatId(cblRepId, suffix, catTable, out isNew);
    }
    /// <summary>
    /// The key combines the table name with cblRepId + suffix, so the same cblRepId in different
    /// tables gets different IDs. A repeated key returns the ID already given out, with isNew set
    /// to false.
    /// </summary>
    public long GetCatId(string cblRepId, string suffix, CatalogTables catTable, out bool isNew)
    {
      var cblRepIdToFind = CblRepCatId(cblRepId + suffix, catTable);
      long catId;
      if (_catIdMap.ContainsKey(cblRepIdToFind))
      {
        isNew = false;
        catId = _catIdMap[cblRepIdToFind];
      }
      else
      {
        isNew = true;
        catId = GetNextCatId(cblRepIdToFind);
      }
      return catId;
    }
    /// <summary>
    /// Return the catalog ID of the _VALUE row for the literal value, allocating a new one
    /// if the literal value has not been seen before.
    /// </summary>
    ///
    public long GetCatIdOfLiteralValue(string literalValue, out bool isNew)
    {
      // Literal values share a key space with every other Value entry that GetCatId creates,
      // because both use the "Value-" prefix.
      var suffix = literalValue;
      var cblRepIdToFind = CblRepCatId(suffix, CatalogTables.Value);
      long catId;
      if (_catIdMap.ContainsKey(cblRepIdToFind))
      {
        isNew = false;
        catId = _catIdMap[cblRepIdToFind];
      }
      else
      {
        isNew = true;
        catId = GetNextCatId(cblRepIdToFind);
      }
      return catId;
    }
    /// <summary>
    /// Find an ID number that is unused for a particular context.
    /// </summary>
    /// <param name="baseIdString"></param>
    /// <param name="catTable"></param>
    public long MakeUniqueCatId(string baseIdString, CatalogTables catTable)
    {
      // The counter is never reset, so the suffix numbers keep rising across calls and across
      // bases.
      while (_catIdMap.ContainsKey(CblRepCatId(baseIdString + "#" + _countOfMadeUniqueCatIds,
                                               catTable)))
      {
        _countOfMadeUniqueCatIds++;
      }
      return GetNextCatId(CblRepCatId(baseIdString + "#" + _countOfMadeUniqueCatIds, catTable));
    }

    /// <summary>
    /// In some assumptions about COBOL code, there are sequence numbers assigned to WS 
    /// statements that have no presentation statements. Synthesize those when needed.
    /// </summary>
    /// <returns></returns>
    public int NextWsPresentationSequence
    {
      get
      {
        // Post-increment: each read returns a new number and advances the counter.
        return _nextWsSequenceNumber++;
      }
    }
    /// <summary>
    /// If a broken import was left in the catalog, delete the incomplete entries
    /// whose IDs fall into the ID ranges that were allocated by this importer.
    /// </summary>
    protected void DeleteIncompleteFileAdd()
    {
      // The deletes remove every row whose ID falls in each reserved block, including rows written
      // through IDs that were never handed out. The list is cleared by DisconnectCblRepFile and
      // ClearIdRanges, so after either call there is nothing to remove.
      foreach (var sRange in _idRanges)
      {
        var tableDeleteCmd
          = new OdbcCommand("DELETE FROM \"_ALPHABET\" WHERE ID >= ? AND ID < ? "
                            , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd
          = new OdbcCommand("DELETE FROM \"_CONDITION_LIST\" WHERE CONDITION_ITEM_ID >= ? AND CONDITION_ITEM_ID < ? "
                            , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd = new OdbcCommand("DELETE FROM \"_FILE_DEFINITION\" WHERE ID >= ? AND ID < ? "
                                         , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd = new OdbcCommand("DELETE FROM \"_FILE_INSTANCE\" WHERE ID >= ? AND ID < ? "
                                         , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd = new OdbcCommand("DELETE FROM \"_FILE_KEY\" WHERE ID >= ? AND ID < ? "
                                         , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd = new OdbcCommand("DELETE FROM \"_INDEX_NAME\" WHERE ITEM_ID >= ? AND ITEM_ID < ? "
                                         , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd = new OdbcCommand("DELETE FROM \"_ITEM\" WHERE ID >= ? AND ID < ? "
                                         , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd = new OdbcCommand("DELETE FROM \"_ITEM_KEY_PART\" WHERE ITEM_ID >= ? AND ITEM_ID < ? "
                                         , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();

        tableDeleteCmd = new OdbcCommand("DELETE FROM \"_VALUE\" WHERE ID >= ? AND ID < ?"
                                         , OdbcConnection);
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange;
        tableDeleteCmd.Parameters.Add("", OdbcType.Int).Value = sRange + _catIdStepSize;
        tableDeleteCmd.ExecuteNonQuery();
      }
    }

    /// <summary>
    /// Verify that there's no filedef row in the catalog database whose cobol file name
    /// and tool set state columns match the parameter strFileName and toolSetState.
    /// </summary>
    /// <param name="strFileName"></param>
    /// <returns></returns>
    /// <param name="toolSetState"></param>
    protected bool VerifyNewFileDef(string strFileName, int toolSetState)
    {
      bool returnVal = false;
      var cmd = new OdbcCommand("SELECT COBOL_FILE_NAME,TOOL_SET_STATE "
                                + "FROM \"_FILE_DEFINITION\"", OdbcConnection);
      using (var fileDefReader = cmd.ExecuteReader())
      {
        while (!returnVal && fileDefReader.Read())
        {
          string trialFileName = fileDefReader.GetString(0);
          int tsState = fileDefReader.GetInt32(1);
          returnVal = strFileName.Equals(trialFileName, StringComparison.InvariantCultureIgnoreCase)
                      && (tsState == toolSetState);
        }
      }
      // Returns true when no row matches. The file name is compared ignoring case, and the tool
      // set state must be equal.
      return !returnVal;
    }

    /// <summary>
    /// Remove all id's from the list of known idRanges
    /// </summary>
    protected void ClearIdRanges()
    {
      _idRanges.Clear();
    }

    #region IDisposable members

    /// <summary>
    /// Release the odbc connection and the syntax providers. When called
    /// more than once, don't attempt to dispose more than once.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    ///  Disposes the managed and unmanaged resources.
    /// </summary>
    /// <param name="itIsSafeToAlsoFreeManagedObjects"></param>
    protected void Dispose(bool itIsSafeToAlsoFreeManagedObjects)
    {
      if (!_disposed)
      {
        if (itIsSafeToAlsoFreeManagedObjects)
        {
          // Disposes the connection only if it was opened from a connection string; a caller's
          // connection is only released.
          if (OdbcConnection != null)
          {
            if (!string.IsNullOrWhiteSpace(_odbcConnectionString))
            {
              OdbcConnection.Dispose();
            }
            OdbcConnection = null;
          }
          _odbcConnectionString = string.Empty;
        }
        if (_pgmSyntaxes != null && _pgmSyntaxes.Any())
        {
          _pgmSyntaxes.Clear();
        }
        _disposed = true;
      }
    }
    #endregion
  }
}
