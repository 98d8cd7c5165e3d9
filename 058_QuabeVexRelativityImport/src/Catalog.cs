using System;
using System.Data.Odbc;
using System.IO;


namespace QuabeVex.Relativity.Import
{
  /// <summary>
  /// Several names share one value, so they are aliases: a cast back from 768, 1024, 1280, 1536,
  /// 1792, 2048, 2304 or 2560 can yield any one of that group's names.
  /// </summary>
  enum DatabaseVersion
  {
    /// <summary>
    /// Numbers step by 256 per release level, e.g. RelDb300 = 3 × 256 = 768; minor revisions add 1
    /// on top, as with CatVarVersion at 769.
    /// </summary>
    PanamaDb = 256,
    RelDb200 = 512,
    RelDb300 = 768,
    /*
     * First file definition version with encipherment   
     */
    EncipheredVersion = 768,
    CatVarVersion = 769,
    RelDb400 = 1024,
    NewItemSetVersion = 1024,
    ModXformVersion = 1024,
    RelDb500 = 1280,
    NewPrivVersion = 1280,
    NullsOnlyIfNullable = 1280,
    RelDb600 = 1536,
    FunctionItemsVersion = 1536,
  
    /*
     * Added 10/8/2002. 
     * File definition Version to introduce a file ASCII/EBCDIC flag in OSCAT_FILE_INT_INFO
     */
    SourceLevelVersion = 1537,
      /*
     * Added 10/8/2002. 
     * Cobol file dialect.
     */
    FileDialectVersion = 1538,

    RelDb700 = 1792,
    FeaturesVersion = 1792,
    CatExpirationVersion = 1792,
    ItemDefaultVersion = 1792,

    RelDb800 = 2048,
    CharsetVersion = 2048,
    TableStatsVersion = 2049,

    RelDb900 = 2304,
    UserExpirationVersion = 2304, /* Version 9.0.1 */
  
    RelDb1000 = 2560,
    InstanceDataVersion = 2560,
    MultipleFileInstVersion = 2560,
    SiteIdVersion = 2560,
    EuroCodePointVersion = 2561,
    /// <summary>
    /// Equal to EuroCodePointVersion, so it must be moved whenever a newer version value is added.
    /// </summary>
    CurrentCatalogVersion = 2561, /* Version 10.1 */
  }

  /// <summary>
  /// Each member is a single bit, so members can be combined with bitwise OR and tested with AND.
  /// </summary>
  enum DatabaseFeatures
  {
  //*******************************************************/
  //    Bit   Purpose                                      /*
  //    === ==========================================     /*
  //     0   (bit value 1) is the database compressed?     /*
  //     1   (bit value 2) can file keys include items?    /*
  //     2   (bit value 4) is this a Sample Version?       /*
  //     3   (bit value 8) is this a Demo Version?         /*
  //     4   (bit value 16) is the catalog expiring?       /*
  //     5   (bit value 32) files have labels instead of   /*
  //                        file credentials               /*
  //     6   (bit value 64) files have non-zero file inst   /*
  //                        ordinals if using indexed      /*
  //                        file handling                  /*
  //*******************************************************/
    FeatCompressed = 0x01,
    FeatItemsInKeys = 0x02,
    FeatSampleVersion = 0x04,
    FeatDemoVersion = 0x08,
    FeatCatalogExpiration = 0x10,
    FeatFileLabelRecords = 0x20,
    FeatNonzeroFileInstOrds = 0x40
  }

  public enum DeviceType
  {
    MassStorage,  // DISK, Online save file, Online single file
    SequentialInput,  // TAPE INPUT, Offline save file
    SequentialOutput,  //	TAPE OUTPUT, Offline save file
    SequentialPrint,  //	PRINTER
    SequentialIo,  //	TERMINAL
    /// <summary>
    /// Value 5 is unused, since this member is set explicitly to 6.
    /// </summary>
    Unspecified = 6  //	ANY DEV or TAPE FORMAT
  }

}
