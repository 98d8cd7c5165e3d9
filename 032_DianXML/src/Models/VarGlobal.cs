/*
 * Holds process-wide static strings that Program, the modules and the helpers read and overwrite,
 * such as the application name, trace file name, DMUISCA folder path and result file pattern.
 */
using System;

namespace DianXML.Models
{
    class VarGlobal
    {
        //Nombre y ruta de la aplicación
        public static string appName = "";
        public static string appPath = "";
        public static string processId = "";
        /// <summary>
        /// Static initializers run in order, so appName is still empty here; Program.Main rebuilds
        /// this name after setting appName.
        /// </summary>
        public static string fielName = string.Format("{0}_{1}Trace.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"), appName);
        public static string documentName = "";
        public static string ruta = "";
        /// <summary>
        /// Format pattern; callers pass an empty {0}, giving Result.txt.
        /// </summary>
        public static string resultFileName = "{0}Result.txt";
        public static string Cadena = "";
        public static string rutaCarpetaDMUISCA = "";
        public static string ErrorPath = "";
        public static string FileXml = "";
        public static string vPathTempo = "";
        public static string DianXMLErrorPath1 = "";
        public static string enameFilePath1 = "";
    }
}
