/*
 * Holds the data passed between the export steps. VarGlobal keeps process-wide static paths and
 * names, and HandleError fills it when it writes an error file. AppResponse1 carries a whole
 * export and AppResponse2 one layout record. XmlContext keeps the parsed invoice with its
 * namespace manager.
 */
using FenvoTia.Enums;

namespace FenvoTia.Models
{
    internal class Models
    {

    }

    /// <summary>
    /// Mutable static settings shared by the whole process; a value set by one caller is seen by
    /// every other.
    /// </summary>
    public static class VarGlobal
    {
        public static string vPathTempo { get; set; } = string.Empty;
        public static string appName { get; set; } = string.Empty;
        public static string FileName { get; set; } = string.Empty;
        public static string fielName { get; set; } = string.Empty;
        public static string FenvoTiaErrorPath1 { get; set; } = string.Empty;
        public static string enameFilePath1 { get; set; } = string.Empty;
        public static string documentName { get; set; } = string.Empty;
        /// <summary>
        /// The default is a format template with a {0} slot; HandleError replaces it with the
        /// assembly name plus 'LOG.txt'.
        /// </summary>
        public static string resultFileName { get; set; } = "{0}Result.txt";
        public static string ErrorPath { get; set; } = string.Empty;

    }

    public class AppResponse1
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        public string FileXml { get; set; }
        public string FileEntrada { get; set; }
        public string FileSalida { get; set; }
        public int Pais { get; set; }

        /// <summary>
        /// Starts as a failure with ExitCode 0, OK's integer value; the path properties and Pais
        /// stay unset until the caller fills them.
        /// </summary>
        public AppResponse1()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }

    public class AppResponse2
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        public string strTexto { get; set; }

        public AppResponse2()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }


    /// <summary>
    /// ModExportarPlano builds NsManager from this document's NameTable, so XPath queries on XmlDoc
    /// resolve their prefixes through it.
    /// </summary>
    public class XmlContext
    {
        public System.Xml.XmlDocument XmlDoc { get; set; }
        public System.Xml.XmlNamespaceManager NsManager { get; set; }
    }



}
