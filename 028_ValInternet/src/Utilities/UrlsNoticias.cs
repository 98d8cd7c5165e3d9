/*
 * Holds the addresses the connectivity checks use, stored as Base64 AES text and decrypted through
 * AesEncryptor when the class initializes, plus the check timeout.
 */
namespace ValInternet.Utilities
{
    class UrlsNoticias
    {
        // Explicit static constructor: the fields are decrypted on first use, inside Main's try.
        static UrlsNoticias() { }

        #region MANEJO DE VARIABLES DE LAS URL
        /// <summary>
        /// All four fields share one type initializer, so if any Decrypt call throws, every access
        /// to this class fails with TypeInitializationException.
        /// </summary>
        public static string UrlInternetHttps = AesEncryptor.Decrypt("cV6WR6MhVGcBXbItzbRJp8yf9lwIljAK6+I+Rnc/1bExIu3wCzDubexhXSWwxab5QHZr+nJeGyScxbpVWnmpMQ==");
        public static string UrlInternetHttp = AesEncryptor.Decrypt("erNuwIFBGSVxE5VW7IU2Q3IH9C1prwu5URONANl00/ymSskVeJnsmXguMGSqNrUK1Fbe0RAJ8QfP3mVuKs1fAQ==");
        public static string UrlPingInternetWww = AesEncryptor.Decrypt("m30GWcxIXuhcRGOiHVnrcDml3aAoJw72OYdEARIaE6LwLQXArTF1OK/Y+FWNyaEo6sVR4JyROw3MPdsBBEgK8w==");
        public static string UrlPingInternet = AesEncryptor.Decrypt("m30GWcxIXuhcRGOiHVnrcDml3aAoJw72OYdEARIaE6LwLQXArTF1OK/Y+FWNyaEo6sVR4JyROw3MPdsBBEgK8w==");
        /// <summary>
        /// Milliseconds; Program copies it into Timeoutg.
        /// </summary>
        public static int TimeOut = 5000; // --> 5 segundo
        #endregion
    }
}
