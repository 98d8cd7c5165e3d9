/*
 * Shared constants. Connector.StartProcess uses the PTlogs values as log folder names for each
 * document family, and the upper-case extensions are stripped from file names to build log keys.
 */
namespace briteTec.Utilities
{
    public class Constants
    {
        public const string PTlOGSPOS = "PTlogsPOS";
        public const string RESULT_PROCESS = "ResultProcess";
        public const string PTlOGSFE = "PTlogsFE";
        public const string PTlOGSDS = "PTlogsDS";
        public const string PTlOGSNE = "PTlogsNE";
        public const string PTlOGSEVENTS = "PTlogsEvents";
        public const string EXTENSIONXML = ".XML";
        public const string EXTENSIONPDF = ".PDF";
        public const string EXTENSIONJSON = ".JSON";
        public const string EXTENSIONTXT = ".TXT";
        public const string FILESMANAGEMENTCONST = "FILES_MANAGEMENT_KEY_PLACEHOLDER";
        public const string USERDEFAULTIDENTITYVALIDATION = "default.user@mail.example";

        /// <summary>
        /// 422 is the standard HTTP Unprocessable Entity status code.
        /// </summary>
        public const int UNPROCESSABLEENTITYHTTPSTATUSCODE = 422;
    }
}
