using System;
using System.Data.Odbc;


namespace QuabeVex.Relativity.Import
{
  /// <summary>
  /// Each value is the code character itself, so a cast yields the letter stored for the
  /// organisation.
  /// </summary>
  public enum FileOrg
  {
    IndexedFile = 'I',
    RelativeFile = 'R',
    SequentialFile = 'S',
    Other = ' '
  }

  public enum RecDelim
  {
    LineSequential = 'L',        /* LN */
    BinarySequential = 'B',      /* BN or MS or MF */
    RecordSequential = 'S',      /* V1 */
    /// <summary>
    /// Shares 'S' with RecordSequential, so both names are equal and a value of 'S' cannot tell
    /// them apart.
    /// </summary>
    Standard1 = 'S',      /* V2 (this is the default) */
    NotSpecified = ' '
  }

  public enum DialectCode
  {  
    Unknown = 0,
    RmCobol85 = 1,
    Vax = 2,
    Dec = 3,
    QuabeVex = 4,
    Dibol = 5, 
    /* use above or higher values for additional dialects */
    VsCobolii = 6,
    Created130 = 100,
    Created202 = 101,
    MVS = 102,
    /* added 3/4/2005 */
    Cobol371 = 103,
    VSC24 = 104,
    VSC23 = 105,
    VSC22 = 106,
    OSVS = 107,
    DOSVS = 108,
    OS390 = 109,
    ENTCOBOL = 110,
    SOLBENOR = 111,
  }

  public enum AlphaType
  {
    AlphaNative = 0, // Only in DL domain
    AlphaStandard1 = 2,
    AlphaStandard2 = 3,
    AlphaEbcdic = 4,
    AlphaLiteral = 6, // Used for file-version 1726
  }

  public enum ImportErrorCode
  {
    Success = 0,
    Failed = 1,
    LiteralWasTruncated = 2
  }

  /// <summary>
  /// Starts just above two thousand million; the following members count up by one from there.
  /// </summary>
  public enum CatalogSequence
  {
      OccursControl= 2000000001,
      RecordSize,
      RelativeKey
  }

  public enum CatalogTables
  {
    FileDefinition,
    Item,
    ConditionItem,
    ConditionList,
    DataItem,
    SubscriptItem,
    Value,
    ItemKeyPart,
    FileInstance,
    FileKey,
    FileKeyPart,
    Alphabet,
    IndexName,
    ItemSet,
    RecordVariant,
    RecordVariantPart,
    VariantPredicate
  }

  /// <summary>
  /// Only the first letter of each name is stored as CLASS, so the letters must stay distinct.
  /// </summary>
  public enum ItemClass // SUBSCRIPT_ITEMS have no class
  {
    EI, // Record
    CI, // Control
    GI, // Group
    SI, // Structure
    WI // Scalar (Tuple)
  }

  /// <summary>
  /// Codes are persisted as TYPE; gaps such as 8 to 15 are unassigned and existing values must not
  /// change.
  /// </summary>
  public enum CatDataType
  {
    TYPE_GRP = 0,
    TYPE_GRPV = 1,
    TYPE_ANS = 2,
    TYPE_ANSR = 3,
    TYPE_ABS = 4,
    TYPE_ABSR = 5,
    TYPE_ANSE = 6,
    TYPE_ABSE = 7,
    /* Sign embedded in last digit */
    TYPE_NSE = 16,
    /* Unsigned numeric display */
    TYPE_NSU = 17,
    /* Trailing separate sign */
    TYPE_NTS = 18,
    /* Trailing combined sign */
    TYPE_NTC = 19,
    /* Leading separate sign */
    TYPE_NLS = 20,
    /* Leading combined sign */
    TYPE_NLC = 21,
    TYPE_NCS = 22,
    TYPE_NCU = 23,
    TYPE_NPP = 24,
    TYPE_NPS = 25,
    TYPE_NPU = 26,
    TYPE_NBS = 27,
    TYPE_NBU = 28,
    TYPE_NCSB = 29,
    TYPE_NPSB = 30,
    TYPE_NPSF = 31,
    TYPE_NBS5 = 32,
    TYPE_NTC_MF = 33,
    TYPE_NLC_MF = 34,
    TYPE_NBUX = 35,
    TYPE_NBS_VMS = 36,
    TYPE_NBU_VMS = 37,
    TYPE_NPS_VMS = 38,
    TYPE_NPP_VMS = 39,
    TYPE_NTC_VMS = 40,
    TYPE_NLC_VMS = 41,
    TYPE_NFP_DISPLAY = 42,
    TYPE_NFP_IEEE_LSB = 43,
    TYPE_NFP_IEEE_MSB = 44,
    TYPE_NPPC = 45,
    TYPE_NSU_EBCDIC = 46,
    TYPE_NTS_EBCDIC = 47,
    TYPE_NTC_EBCDIC = 48,
    TYPE_NLS_EBCDIC = 49,
    TYPE_NLC_EBCDIC = 50,
    TYPE_NFP_IBM = 51,
    TYPE_NFP_VMS = 52,
    TYPE_NBU_COMP6 = 53,
    
    /* WARNING!  The following native datatypes are now used by 32-bit MF
    * COBOL runtime to better support Visual Basic and COBOL record structure
    * interoperability.  These data types are privately "agreed upon" between
    * PRO*COBOL and MF COBOL.  _PLEASE_ DO NOT CHANGE THEM.  Specific extra care
    * needs to be taken that they are not inadvertently changed as changing these
    * values would break the PRO*COBOL QuabeVex export/import functionality.
    */
    /*
     * Native integer types - type code and the length together determine 
     * the integer type
     */
    TYPE_NBS_NATIVE = 100,	/* native short type                    2 bytes
    * native integer type                  4 bytes
    * native long                          4 bytes
    */
    TYPE_NBU_NATIVE = 101,	/* unsigned native short type           2 bytes
    * unsigned native integer type         4 bytes
    * unsigned native long                 4 bytes
    */
    TYPE_NBU_COMP6X = 102,	/* byte-reversed unsigned integer type  2 bytes
    * byte-reversed unsigned integer type  4 bytes
    * byte-reversed unsigned long          4 bytes
    */
    TYPE_NFP_NATIVE = 103,  /* MF native binary floats              8 bytes
     * MF native long floats               16 bytes
     */
    Other = 104
    
    
}

}
