using eConnectorPeru.Enums;

namespace eConnectorPeru.Models
{
    /// <summary>
    /// Clase que contiene los valores a responder a otras aplicaciones.
    /// </summary>
    public class AppResponse2
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public int ExitCode { get; set; }

        public string Serial { get; set; }

        public int Nit { get; set; }

        public int TipoOperacion { get; set; }

        /// <summary>
        /// Serial is left null, and Nit and TipoOperacion stay zero, unless the caller sets them.
        /// </summary>
        public AppResponse2 ()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }
}
