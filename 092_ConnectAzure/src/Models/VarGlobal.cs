/*
 * Process-wide static strings let the modules share state without passing it as parameters.
 * ProcesoConnectAzure fills the container, folder and zip names that DownloadFiles later reads,
 * and HandleError builds the log and error file paths here before writing them. Each one starts as
 * string.Empty until some method assigns it.
 */
namespace ConnectAzure.Models
{
    public static class VarGlobal
    {
        public static string vContenedorName { get; set; } = string.Empty;
        public static string vFolderUnzipped { get; set; } = string.Empty;
        public static string vFolderDownload { get; set; } = string.Empty;
        public static string vFileUnzipped { get; set; } = string.Empty;


        public static string appName { get; set; } = string.Empty;
        public static string appPath { get; set; } = string.Empty;
        public static string ErrorPath { get; set; } = string.Empty;
 
        public static string FileName { get; set; } = string.Empty;
        public static string fielName { get; set; } = string.Empty;
        public static string documentName { get; set; } = string.Empty;
        public static string resultFileName { get; set; } = string.Empty;
        public static string Cadena { get; set; } = string.Empty;

        public static string ConnectAzureErrorPath1 { get; set; } = string.Empty;


        public static string enameFilePath1 { get; set; } = string.Empty;

    }
}
