/*
 * Process-wide mutable settings and counters shared by the export code; strings start empty and
 * numbers start at zero. ExportarInterfase fills the paths and flags from its request, and the
 * ModFunction steps read them. Values from one export stay visible in the next unless they are
 * assigned again.
 */
namespace TorleRio.Models
{
    public static class VarGlobal
    {
        /// <summary>
        /// Base name for the main sheet; the sheet number is added to it, so "Hoja" and 1 give
        /// "Hoja1".
        /// </summary>
        public static string SheetName { get; set; } = string.Empty;
        public static string separadorDecimal { get; set; } = string.Empty;
        public static string separadorDeMiles { get; set; } = string.Empty;
        public static string signoNegativo { get; set; } = string.Empty;
        /// <summary>
        /// Message of the latest failed step, handed to ModFunction.HandleError.
        /// </summary>
        public static string Cadena { get; set; } = string.Empty;
        public static string strNomHoja { get; set; } = string.Empty;
        public static string vPathTempo { get; set; } = string.Empty;
        public static string vPathExcel { get; set; } = string.Empty;
        public static string vQuitExcel { get; set; } = string.Empty;
        public static string vParametro { get; set; } = string.Empty;
        public static string vPathTemp2 { get; set; } = string.Empty;
        public static string resultFileName { get; set; } = string.Empty;
        public static string TorleRioErrorPath1 { get; set; } = string.Empty;
        public static string enameFilePath1 { get; set; } = string.Empty;
        public static string appName { get; set; } = string.Empty;
        public static string ErrorPath { get; set; } = string.Empty;
        public static string FileName { get; set; } = string.Empty;
        public static string fielName { get; set; } = string.Empty;
        public static string documentName { get; set; } = string.Empty;
        public static string strLetraColumn { get; set; } = string.Empty;
        public static string strGeneraPdf { get; set; } = string.Empty;
        public static string strGeneraGra { get; set; } = string.Empty;
        public static string strTieneTitulos { get; set; } = string.Empty;
        public static string strFieldInfo { get; set; } = string.Empty;
        /// <summary>
        /// Number of the current input row while the plain file is read, starting at 1.
        /// </summary>
        public static long lngFila { get; set; } = 0;
        public static long lngColu { get; set; } = 0;
        public static int intTotCol { get; set; } = 0;
        public static int intQFiles { get; set; } = 0;
        /// <summary>
        /// Number of the latest sheet created; each new sheet raises it by one, and nothing in the
        /// export resets it.
        /// </summary>
        public static int intNumHoja { get; set; } = 0;
        public static int intLinTitulo { get; set; } = 0;
        public static int intOpenExc { get; set; } = 0;
    }
}
