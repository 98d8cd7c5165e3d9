namespace QualeTra.Utilities
{
    class UrlsNoticias
    {
        public UrlsNoticias()
        {

        }

        public static string UrlPrincipal = AesEncryptor.Decrypt("");
        public static string UrlPreguntas = AesEncryptor.Decrypt("");
    }
}
