using static LannoNex.Enums.ConnectorEnum;

namespace LannoNex.Models
{
    /// <summary>
    /// Value of a tag of an XML file (operation 4).
    /// </summary>
    public class AppResponse5
    {
        public AppResponse5()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }

        public string FileXml { get; set; }
        public string TagXml { get; set; }
    }
}
