namespace DianXML.Models
{
    /// <summary>
    /// Result of each step. strTexto carries the item being worked on.
    /// </summary>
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
