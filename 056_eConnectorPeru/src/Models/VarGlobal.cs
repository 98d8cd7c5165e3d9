namespace eConnectorPeru.Models
{
    /// <summary>
    /// Clase de var globales
    /// </summary>
    public static class VarGlobal
    {
        /// <summary>
        /// Defines my connection string
        /// </summary>
        public static string Cadena { get; set; } = string.Empty;

        /// <summary>
        /// Defines my Worksheet name
        /// </summary>
        public static string strNomHoja { get; set; } = string.Empty;

        /// <summary>
        /// Defines my PathTempo
        /// </summary>
        public static string vPathTempo { get; set; } = string.Empty;

        /// <summary>
        /// Defines my Excel path
        /// </summary>
        public static string vPathExcel { get; set; } = string.Empty;

        /// <summary>
        /// Defines the end of my Excel file
        /// </summary>
        public static string vQuitExcel { get; set; } = string.Empty;

        /// <summary>
        /// Defines my parameter for UserName
        /// </summary>
        public static string vParametro { get; set; } = string.Empty;

        /// <summary>
        /// Defines my PathTemp2
        /// </summary>
        public static string vPathTemp2 { get; set; } = string.Empty;

        /// <summary>
        /// Defines the path for error log
        /// </summary>
        public static string resultFileName { get; set; } = string.Empty;

        /// <summary>
        /// Defines the path for error log
        /// </summary>
        public static string eConnectorPeruErrorPath1 { get; set; } = string.Empty;

        /// <summary>
        /// Defines the name and path for error log
        /// </summary>
        public static string enameFilePath1 { get; set; } = string.Empty;

        /// <summary>
        /// Defines my app name
        /// </summary>
        public static string appName { get; set; } = string.Empty;

        /// <summary>
        /// Defines the error path
        /// </summary>
        public static string ErrorPath { get; set; } = string.Empty;

        /// <summary>
        /// Defines the name of my file
        /// </summary>
        public static string FileName { get; set; } = string.Empty;

        /// <summary>
        /// Defines my field info
        /// </summary>
        public static string fielName { get; set; } = string.Empty;

        /// <summary>
        /// Defines the document name
        /// </summary>
        public static string documentName { get; set; } = string.Empty;

        /// <summary>
        /// Defines my Column
        /// </summary>
        public static string strLetraColumn { get; set; } = string.Empty;

        /// <summary>
        /// Defines the generate PDF flag
        /// </summary>
        public static string strGeneraPdf { get; set; } = string.Empty;

        /// <summary>
        /// Tiene titles
        /// </summary>
        public static string strTieneTitulos { get; set; } = string.Empty;

        /// <summary>
        /// Defines my field info
        /// </summary>
        public static string strFieldInfo { get; set; } = string.Empty;

        /// <summary>
        /// Defines a int for row
        /// </summary>
        public static long lngFila { get; set; } = 0;

        /// <summary>
        /// Defines a int for column
        /// </summary>
        public static long lngColu { get; set; } = 0;

        /// <summary>
        /// Defines my Total column
        /// </summary>
        public static int intTotCol { get; set; } = 0;

        /// <summary>
        /// Defines my Q Files
        /// </summary>
        public static int intQFiles { get; set; } = 0;

        /// <summary>
        /// Defines my number sheet
        /// </summary>
        public static int intNumHoja { get; set; } = 0;

        /// <summary>
        /// Defines the line title
        /// </summary>
        public static int intLinTitulo { get; set; } = 0;

        /// <summary>
        /// Defines the open excel
        /// </summary>
        public static int intOpenExc { get; set; } = 0;
    }
}
