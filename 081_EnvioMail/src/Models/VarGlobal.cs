/*
 * Process-wide mutable settings shared through static properties: paths, file and sheet names, row
 * and column counters, and flags kept as strings. Any code can read or change them at any time, so
 * each value is whatever the last writer set. Every string starts empty and every number starts at
 * zero.
 */
namespace EnvioMail.Models
{
    /// <summary>
    /// Static state lives for the whole process, so values left by one use stay visible to the next
    /// unless code sets them again.
    /// </summary>
    public static class VarGlobal
    {
        public static string Cadena { get; set; } = string.Empty;
        public static string strNomHoja { get; set; } = string.Empty;
        public static string vPathTempo { get; set; } = string.Empty;
        public static string vPathExcel { get; set; } = string.Empty;
        public static string vQuitExcel { get; set; } = string.Empty;
        public static string vParametro { get; set; } = string.Empty;
        public static string vPathTemp2 { get; set; } = string.Empty;
        public static string resultFileName { get; set; } = string.Empty;
        public static string EnvioMailErrorPath1 { get; set; } = string.Empty;
        public static string enameFilePath1 { get; set; } = string.Empty;
        public static string appName { get; set; } = string.Empty;
        public static string ErrorPath { get; set; } = string.Empty;
        public static string FileName { get; set; } = string.Empty;
        public static string fielName { get; set; } = string.Empty;
        public static string documentName { get; set; } = string.Empty;
        public static string strLetraColumn { get; set; } = string.Empty;
        /// <summary>
        /// strGeneraPdf and strTieneTitulos hold flags as text rather than bool, so readers must
        /// compare them against the exact strings that writers store.
        /// </summary>
        public static string strGeneraPdf { get; set; } = string.Empty;
        public static string strTieneTitulos { get; set; } = string.Empty;
        public static string strFieldInfo { get; set; } = string.Empty;
        /// <summary>
        /// lngFila and lngColu are long, while the other counters are int.
        /// </summary>
        public static long lngFila { get; set; } = 0;
        public static long lngColu { get; set; } = 0;
        public static int intTotCol { get; set; } = 0;
        public static int intQFiles { get; set; } = 0;
        public static int intNumHoja { get; set; } = 0;
        public static int intLinTitulo { get; set; } = 0;
        public static int intOpenExc { get; set; } = 0;
    }
}
