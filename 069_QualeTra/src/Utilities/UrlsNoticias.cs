namespace QualeTra.Utilities
{
    class UrlsNoticias
    {
        public UrlsNoticias()
        {

        }

        // Explicit static constructor: the fields are decrypted on first use, inside the caller's try.
        static UrlsNoticias() { }

        public static string UrlPrincipal = AesEncryptor.Decrypt("");
        public static string UrlPreguntas = AesEncryptor.Decrypt("");
    }
}
