/*
 * Holds the data file field together with outcome fields that the constructor sets to not
 * successful, an empty message and the numeric value of ExitCodeEnum.OK.
 */
using static LannoNex.Enums.ConnectorEnum;

namespace LannoNex.Models
{
    /// <summary>
    /// Base64 encoding of the data file (operation 3).
    /// </summary>
    public class AppResponse4
    {
        public AppResponse4()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }

        public string ArchivoDatos { get; set; }
    }
}
