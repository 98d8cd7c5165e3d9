/*
 * Result object for a query-style operation. It has the same four status fields as AppResponse,
 * plus an operation type, a serial, the queried value, a query ID, a response file and a token.
 */
using static EnvioMail.Enums.ConnectorEnum;

namespace EnvioMail.Models
{
    public class AppResponse1
    {
        /// <summary>
        /// Every string starts empty and Success starts false, so an unset field reads as empty
        /// text, never null.
        /// </summary>
        public AppResponse1()
        {
            Success = false;
            Message = string.Empty;
            MessageTech = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;


            TypeOperation = string.Empty;
            Serial = string.Empty;
            DatoConsulta = string.Empty;
            IDConsulta = string.Empty;
            FileResponse = string.Empty;
            Token = string.Empty;
        }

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
    }
}
