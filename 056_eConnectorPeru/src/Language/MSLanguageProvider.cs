/*
 * Holds static defaults for the language provider: a flag starting false and the language codes
 * "es-ES" and "ES".
 */
using System.Runtime.CompilerServices;

namespace eConnectorPeru.Language
{
    public static partial class MSLanguageProvider
    {
        #region Declaraciones

        private static bool mblnMostrarMarca = false;

        private static string _LanguageFullCode = "es-ES";
        private static string _LanguageCode = "ES";

        #endregion // declaraciones
    }
}
