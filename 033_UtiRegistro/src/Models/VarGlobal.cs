/*
 * Holds process-wide strings that modules share through static properties. Both HandleError
 * routines fill appName, resultFileName, ErrorPath, UtiRegistroErrorPath1 and enameFilePath1 from
 * appPath or vPathTempo and read fielName. ModRegistrar.Registrar rebuilds Componentes as a comma
 * list of the components it handles.
 */
using System.Security.Cryptography.X509Certificates;
using UtiRegistro.Enums;

namespace UtiRegistro.Models
{
    public static class VarGlobal
    {
        public static string vPathTempo { get; set; } = string.Empty;
        public static string appPath { get; set; } = string.Empty;
        public static string appName { get; set; } = string.Empty;
        public static string FileName { get; set; } = string.Empty;
        public static string fielName { get; set; } = string.Empty;
        public static string UtiRegistroErrorPath1 { get; set; } = string.Empty;
        public static string enameFilePath1 { get; set; } = string.Empty;
        public static string documentName { get; set; } = string.Empty;
        public static string resultFileName { get; set; } = string.Empty;
        public static string ErrorPath { get; set; } = string.Empty;
        public static string Cadena { get; set; } = string.Empty;
        public static string Componentes { get; set; } = string.Empty;

    }
}
