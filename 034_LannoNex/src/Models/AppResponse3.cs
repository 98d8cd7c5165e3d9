/*
 * Holds the client NIT as an int, together with outcome fields that start as not successful, with
 * an empty message and the numeric OK exit code.
 */
using static LannoNex.Enums.ConnectorEnum;

namespace LannoNex.Models
{
    /// <summary>
    /// Serial list of a client NIT (operation 2).
    /// </summary>
    public class AppResponse3
    {
        public AppResponse3()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }

        public int nit { get; set; }
    }
}
