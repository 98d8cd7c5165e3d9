/*
 * Holds the serial together with the outcome fields, which start as not successful, with an empty
 * message and the OK exit code, until a step sets them.
 */
using static LannoNex.Enums.ConnectorEnum;

namespace LannoNex.Models
{
    /// <summary>
    /// Balance of a serial (operation 1).
    /// </summary>
    public class AppResponse2
    {
        public AppResponse2()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }

        public string serial { get; set; }
    }
}
