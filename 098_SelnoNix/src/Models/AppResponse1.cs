/*
 * Carries an operation's outcome to Connector: a success flag, a message and an exit code. A new
 * instance starts as a failure with code 0.
 */
using SelnoNix.Enums;

namespace SelnoNix.Models
{
    public class AppResponse1
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public int ExitCode { get; set; }

        public AppResponse1()
        {
            this.Success = false;
            this.Message = string.Empty;
            this.ExitCode = SelnoNixEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }
}
