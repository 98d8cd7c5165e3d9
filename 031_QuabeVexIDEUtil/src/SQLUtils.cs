using Microsoft.Win32;

namespace QuabeVex.IDE.Util
{
   /// <summary>
   /// A set of utilities to help check for SQL products
   /// </summary>
   public class SQLUtils
   {
      /// <summary>
      /// Visual COBOL Registry Key path
      /// </summary>
      public const string VC_REGKEY = "Software\\QuabeVex\\Visual COBOL\\9.0\\GarraZoUI.Connect";

      /// <summary>
      /// Enterprise Developer Registry Key path
      /// </summary>
      public const string ED_REGKEY = "Software\\QuabeVex\\Enterprise Developer\\9.0\\BGP\\Option";

      /// <summary>
      /// DB2 Background Compile Subkey
      /// </summary>
      public const string Db2BackgroundCompileSubkey = "Db2BackgroundCompile";

      /// <summary>
      /// Background Compile Subkey
      /// </summary>
      public const string BackgroundCompileSubkey = "BackgroundCompile";

      /// <summary>
      /// BGC Option Subkey
      /// </summary>
      public const string BGCOptionSubkey = "BGC Option";
   }
}
