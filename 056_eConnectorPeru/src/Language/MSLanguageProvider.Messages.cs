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
                if (value.Equals("es-ES") || value.Equals("us-EN"))
                    _LanguageFullCode = value;
                _LanguageCode = value.Equals("us-EN") ? "EN" : value.Substring(0, 2).ToUpper();
            }
        }

        /// <summary>
        /// Text of a numbered message in the current language; an unknown number gives the
        /// caller's MessageText.
        /// </summary>
        public static string GetMessage(int MessageID, string MessageText)
        {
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
            string str;
            switch (MessageID)
            {
                case 27053: str = "The connection with SERES has taken too long, try again later"; break;
                case 27054: str = "We have problems with our proxy server with Sunat"; break;
                default: str = MessageText; break;
            }
            return str;
        }

        private static string GetMessageES(int MessageID, string MessageText)
        {
            string str;
            switch (MessageID)
            {
                case 27053: str = "La conexión con SERES ha tomado demasiado tiempo, inténtalo más tarde"; break;
                case 27054: str = "Tenemos problemas con nuestro servidor proxy con Sunat"; break;
                default: str = MessageText; break;
            }
            return str;
        }
    }
}
