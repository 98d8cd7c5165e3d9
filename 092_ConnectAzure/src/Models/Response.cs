/*
 * Defines two result objects that the processing methods fill in and pass along. AppResponse1
 * carries the run's container and folder names plus the final outcome, and AppResponse2 is the
 * result of a single step.
 */
using ConnectAzure.Enums;

namespace ConnectAzure.Models
{
    public class AppResponse1
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        public string contenedorName { get; set; }
        public string folderUnzipped { get; set; }
        public string folderDownload { get; set; }

        public AppResponse1()
        {
            this.Success = false;
            this.Message = string.Empty;
            // GetHashCode on an int-based enum returns its numeric value, so every new response
            // starts unsuccessful but with exit code 0.
            this.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }
    public class AppResponse2
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        public string strTexto { get; set; }
        public AppResponse2()
        {
            this.Success = false;
            this.Message = string.Empty;
            this.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }
}
