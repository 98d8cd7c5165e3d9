/*
 * Reads the addresses of the pages that the menu opens from the application's appSettings. Each
 * property reads its setting again on every access, under a key spelled the same as the property's
 * name. A key missing from the config file gives null rather than an error, so callers see null
 * for any address that is not configured.
 */
using System.Configuration;

namespace ValdaLio.Utilities
{
    /// <summary>
    /// Addresses of the news, help, payment and support pages that the menu opens. They are kept
    /// in the appSettings of ValdaLio.exe.config.
    /// </summary>
    public static class UrlsNoticias
    {
        /// <summary>
        /// The key must match the appSettings entry exactly, or the property returns null.
        /// </summary>
        public static string UrlActualizate { get { return ConfigurationManager.AppSettings["UrlActualizate"]; } }
        public static string UrlCartera { get { return ConfigurationManager.AppSettings["UrlCartera"]; } }
        public static string UrlCopiaSeg { get { return ConfigurationManager.AppSettings["UrlCopiaSeg"]; } }
        public static string UrlHelpContador { get { return ConfigurationManager.AppSettings["UrlHelpContador"]; } }
        public static string UrlHelpNube { get { return ConfigurationManager.AppSettings["UrlHelpNube"]; } }
        public static string UrlHelpPyme { get { return ConfigurationManager.AppSettings["UrlHelpPyme"]; } }
        public static string UrlNovedades01 { get { return ConfigurationManager.AppSettings["UrlNovedades01"]; } }
        public static string UrlQuestionContador { get { return ConfigurationManager.AppSettings["UrlQuestionContador"]; } }
        public static string UrlQuestionNube { get { return ConfigurationManager.AppSettings["UrlQuestionNube"]; } }
        public static string UrlQuestionPyme { get { return ConfigurationManager.AppSettings["UrlQuestionPyme"]; } }
        public static string UrlWhatsappPyme { get { return ConfigurationManager.AppSettings["UrlWhatsappPyme"]; } }
    }
}
