/*
 * Plain result holder for one operation: a success flag, user and technical messages, an exit
 * code, an operation type, identifiers for a query, a response file and a token.
 */
using eConnectorPeru.Enums;

namespace eConnectorPeru.Models
{
    /// <summary>
    /// Clase que contiene este tipo de mensajes.
    /// </summary>
    public class AppResponse1
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public string MessageTech { get; set; }

        public int ExitCode { get; set; }

        public string TypeOperation { get; set; }

        public string Serial { get; set; }

        public string DatoConsulta { get; set; }

        public string IDConsulta { get; set; }

        public string FileResponse { get; set; }

        public string Token { get; set; }





        /// <summary>
        /// Every string starts empty rather than null, so callers can Trim or concatenate without a
        /// null check. Success stays false until a caller sets it.
        /// </summary>
        public AppResponse1()
        {
            Success = false;
            Message = string.Empty;
            MessageTech = string.Empty;
            ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            TypeOperation = string.Empty;
            Serial = string.Empty;
            DatoConsulta = string.Empty;
            IDConsulta = string.Empty;
            FileResponse = string.Empty;
            Token = string.Empty;
        }
    }
}
