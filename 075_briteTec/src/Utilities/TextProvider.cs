/*
 * Turns a voucher balance code into a Spanish user message: 0 for an expired balance, 1 for
 * documents used up, 3 for a balance that cannot be confirmed.
 */
namespace briteTec.Utilities
{
    public static class TextProvider
    {
        /// <summary>
        /// Public and static, so callers can read or replace it outside GetMessageVoucherAvailable,
        /// and its value persists between calls.
        /// </summary>
        public static string _textVoucherAvailable;

        /// <summary>
        /// Voucher notices, numbered as GetMessageVoucherAvailable reads them.
        /// </summary>
        public enum TypeNotification
        {
            expired = 0,
            none = 1,
            /// <summary>
            /// There is no member for 2, just as the switch below has no case 2.
            /// </summary>
            revision = 3
        }

        /// <summary>
        /// Any other code, such as 2, leaves _textVoucherAvailable unchanged, so the method returns
        /// the text from the last matching call, or null if there never was one.
        /// </summary>
        public static string GetMessageVoucherAvailable(int valueVoucherBalance)
        {
            switch (valueVoucherBalance)
            {
                case 0:
                    _textVoucherAvailable = "Tu saldo de documentos se encuentra vencido, por favor ingresa y adquiere un nuevo paquete de documentos para poder continuar con el envío electrónico.";
                    break;

                case 1:
                    _textVoucherAvailable = "Has agotado la cantidad de documentos disponibles para el envío de documentos a la Dian, por favor realiza la respectiva compra y reintente de nuevo el envío";
                    break;

                case 3:
                    _textVoucherAvailable = "En este momento, no podemos confirmar el saldo de documentos para enviar tus documentos electrónicos. Intenta reenviar nuevamente";
                    break;
            }
            return _textVoucherAvailable;
        }
    }
}
