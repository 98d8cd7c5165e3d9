/*
 * Minimal status result with success, message and exit code, plus a serial, a numeric Nit and an
 * operation type.
 */
using static EnvioMail.Enums.ConnectorEnum;

namespace EnvioMail.Models
{
    public class AppResponse2
    {
        /// <summary>
        /// Only the status fields get defaults; Serial stays null and Nit and TipoOperacion stay 0
        /// until set.
        /// </summary>
        public AppResponse2()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;
        }
        
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        
        public string Serial { get; set; }
        public int Nit { get; set; }
        public int TipoOperacion { get; set; }
    }
  
}
