/*
 * Holds the outcome of a ModFunction check; each check resets every field, then returns the
 * instance it was given.
 */
using UtiRegistro.Enums;

namespace UtiRegistro.Models
{
    public class AppResponse2
    {

        public bool Success { get; set; } = false;
        public string Message { get; set; } = string.Empty;
        public int ExitCode { get; set; } = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        public string strTexto { get; set; }
    }
}
