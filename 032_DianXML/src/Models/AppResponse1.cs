namespace DianXML.Models
{
    /// <summary>
    /// Input and result of ExportarPlanoXml: the period, root folder and company of the run.
    /// </summary>
    public class AppResponse1
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public int ExitCode { get; set; }

        public string MesProceso { get; set; }

        public string AnoProceso { get; set; }

        public string Raiza { get; set; }

        public string Emp { get; set; }

        public AppResponse1()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = Enums.ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        }
    }
}
