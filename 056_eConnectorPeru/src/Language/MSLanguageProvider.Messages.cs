namespace eConnectorPeru.Language
{
    public static partial class MSLanguageProvider
    {
        public static string LanguageCode
        {
            get
            {
                return _LanguageCode;
            }
            set
            {
                // Only "es-ES" and "us-EN" update the full code; any other value leaves
                // _LanguageFullCode as it was.
                if (value.Equals("es-ES") || value.Equals("us-EN"))
                    _LanguageFullCode = value;
                // "us-EN" maps to "EN"; anything else takes its first two letters upper-cased,
                // e.g. "es-PE" gives "ES". The value must be non-null and at least two characters
                // long.
                _LanguageCode = value.Equals("us-EN") ? "EN" : value.Substring(0, 2).ToUpper();
            }
        }

        /// <summary>
        /// Text of a numbered message in the current language; an unknown number gives the
        /// caller's MessageText.
        /// </summary>
        public static string GetMessage(int MessageID, string MessageText)
        {
            // Every code except "EN" falls through to Spanish.
            switch (LanguageCode)
            {
                case "EN":
                    return GetMessageEN(MessageID, MessageText);
                default:
                    return GetMessageES(MessageID, MessageText);
            }
        }

        private static string GetMessageEN(int MessageID, string MessageText)
        {
            string message;
            switch (MessageID)
            {
                case 27053: message = "The connection with SERES has taken too long, try again later"; break;
                case 27054: message = "We have problems with our proxy server with Sunat"; break;
                default: message = MessageText; break;
            }
            return message;
        }

        private static string GetMessageES(int MessageID, string MessageText)
        {
            string message;
            switch (MessageID)
            {
                case 27053: message = "La conexión con SERES ha tomado demasiado tiempo, inténtalo más tarde"; break;
                case 27054: message = "Tenemos problemas con nuestro servidor proxy con Sunat"; break;
                default: message = MessageText; break;
            }
            return message;
        }
    }
}
