using static LannoNex.Enums.ConnectorEnum;

namespace LannoNex.Models
{
    /// <summary>
    /// Token request: serial, and for operation 2 the NIT and operation type.
    /// </summary>
    public class AppResponse1
    {
        public AppResponse1()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }

        public string serial { get; set; }
        public int Nit { get; set; }
        public int TipoOperacion { get; set; }
    }
}
