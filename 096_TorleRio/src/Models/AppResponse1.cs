/*
 * Carries an export request and its result: file paths, a close flag and parameters go in, and
 * Success, Message and ExitCode come out.
 */
namespace TorleRio.Models
{
    public class AppResponse1
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public int ExitCode { get; set; }

        public string funcionEjecuta { get; set; }

        public string filePlano { get; set; }

        public string FileAExportar { get; set; }

        public string CerrarExcel { get; set; }

        public string ParametrosEjec { get; set; }
        public AppResponse1()
        {
            Success = false;
            Message = string.Empty;
            // New instances start unsuccessful but hold the integer value of the OK exit code.
            ExitCode = Enums.ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }
}
