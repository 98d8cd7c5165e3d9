using eConnectorPeru.Enums;

namespace eConnectorPeru.Models
{
    /// <summary>
    /// Clase que contiene este tipo de mensajes.
    /// </summary>
    public class AppResponse
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public string MessageAnswer { get; set; }

        public int ExitCode { get; set; }

        public string TypeOperation { get; set; }

        public string Process { get; set; }

        public string User { get; set; }

        public string Passwd { get; set; }

        public string FileXml { get; set; }

        public string FolderFensatix { get; set; }

        /// <summary>
        /// Every string starts empty instead of null so callers can call Trim on them; LoadDocument
        /// relies on this for User, Passwd, FileXml and FolderFensatix.
        /// </summary>
        public AppResponse()
        {
            Success = false;
            Message = string.Empty;
            MessageAnswer = string.Empty;
            // ExitCode starts at the OK value, while Success starts false until a process sets it.
            ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            TypeOperation = string.Empty;
            Process = string.Empty;
            User = string.Empty;
            Passwd = string.Empty;
            FileXml = string.Empty;
            FolderFensatix = string.Empty;
        }
    }
}
