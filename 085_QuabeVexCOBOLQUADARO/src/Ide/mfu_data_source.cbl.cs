/*
 * Classifies a data-source string as CSV or unknown and, for CSV sources, builds an MFUCSVHeader
 * from it. GetCSVHeader calls IsValid first and returns null for an unknown string, so a header is
 * built only for a recognised source. The static constructor registers the type with the runtime
 * control and fills the prefix list that ValidDSNPrefixes returns.
 */
using System;
using QuabeVex.COBOL.QUADARO;

namespace QuabeVex.COBOL.QUADARO.Ide {
    [global::QuabeVex.COBOL.Info.SettingsAttribute(49155,5124,0)]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public static class MFUDataSource {
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static string[] dg;
        
        /// <summary>
        /// Each test overwrites t, so a string starting with "csv:" or "dsv:", or ending in ".csv",
        /// is reported as CSV, and any other string stays UnknownDataSource. For example,
        /// "dsv:input" gives CSV and "input.txt" gives UnknownDataSource.
        /// </summary>
        public static MFUDataSourceType IsValid(string e) {
            MFUDataSourceType t = MFUDataSourceType.UnknownDataSource;
            // Determine the type of Data Source for testdata.           
            if (e.StartsWith("csv:")) {
                t = MFUDataSourceType.CSV;
            }
            if (e.StartsWith("dsv:")) {
                t = MFUDataSourceType.CSV;
            }
            if (e.EndsWith(".csv")) {
                t = MFUDataSourceType.CSV;
            }
            return t;
        }
        
        /// <summary>
        /// The separator goes to the header unchanged. Only a CSV classification reaches the
        /// constructor; any other type returns the null initial value.
        /// </summary>
        public static MFUCSVHeader GetCSVHeader(string e, char csvSep =',') {
            MFUCSVHeader CsvHeader = null;
            MFUDataSourceType datasourcetype = IsValid(e);
            if ((datasourcetype == MFUDataSourceType.UnknownDataSource)) {
                return null;
            }

            if ((MFUDataSourceType.CSV == datasourcetype)) {
                CsvHeader = new MFUCSVHeader(e, csvSep);
            }

            return CsvHeader;
        }
        
        public static string[] ValidDSNPrefixes {
            get {
                return dg;
            }
        }
        
        static MFUDataSource() {
            global::QuabeVex.COBOL.Program.Control.Init(typeof(MFUDataSource).TypeHandle);
            dg = new string[] {
                                "csv",
                                "dsv"};
        }
    }
    
}
