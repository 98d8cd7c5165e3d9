/*
 * Carries one registration request and its outcome: ModRegistrar.Registrar copies TipoProceso,
 * registrar, isAdmin, is64BitOS and basePath into static fields, then sets Success, Message and
 * ExitCode on this object.
 */
using UtiRegistro.Enums;

namespace UtiRegistro.Models
{
    public class AppResponse1
    {

        public bool Success { get; set; } = false;
        public string Message { get; set; } = string.Empty;
        public int ExitCode { get; set; } = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        public string TipoProceso { get; set; }
        public bool isAdmin { get; set; }
        public bool is64BitOS { get; set; }
        public bool registrar { get; set; }
        public string basePath { get; set; }
        public string strTexto { get; set; }
    }
}
