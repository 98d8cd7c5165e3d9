/*
 * Result of a single ModFunction step, with an optional text value; new instances start
 * unsuccessful, with an empty message and the OK code.
 */
namespace TorleRio.Models
{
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
            ExitCode = Enums.ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }
}
