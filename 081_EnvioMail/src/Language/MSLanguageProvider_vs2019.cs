/*
 * Holds static defaults for the language provider: a flag set to false and Spanish full and short
 * language codes.
 */
using System.Collections.Concurrent;
using System.Web.Script.Serialization;

namespace EnvioMail.Language
{
    public static partial class MSLanguageProvider
    {
        private static bool mblnMostrarMarca = false;
        private static string _LanguageFullCode = "es-ES";
        private static string _LanguageCode = "ES";
    }
}
