/*
 * Shared helpers for the mail processes. RegisterLog writes a failure entry to the log file
 * through Utils. The two event functions translate a history event name from the mail service into
 * Spanish in two steps: GetEventMessageIDEN turns the English name into a numeric code, and
 * GetEventMessageES turns that code into the Spanish text. RequestEmailHistory applies both steps
 * to every history record and every recipient event it writes.
 */
using EnvioMail.Enums;
using EnvioMail.Language;
using EnvioMail.Models;
using EnvioMail.Utilities;


namespace EnvioMail.Processes
{ 
    public class General
    {
        /// <summary>
        /// Gets the document number from the operation data through Utils.GetDocumentNumber. It
        /// then passes that number, the message, the ErrorPath value and the license flag to
        /// AddMessagesLogFile; the three empty strings fill the parameters in between.
        /// </summary>
        public static void RegisterLog(string operationData, string resultMessage, string ErrorPath, bool licenseException)
        {
            Utils utils = new Utils();
            string docNumber = utils.GetDocumentNumber(operationData);
            utils.AddMessagesLogFile(docNumber, resultMessage, "", "", "", ErrorPath, operationData, licenseException);
        }

        /// <summary>
        /// Codes 900 through 908 have Spanish texts. Any other code, including 959 returned for an
        /// unknown name, gives "Sin definir".
        /// </summary>
        public static string GetEventMessageES(int MessageID)
        {
          
                switch (MessageID)
                {
                    case 900:
                        {
                            return "Enviado";
                        }
                    case 901:
                        {
                            return "Envío fallido";
                        }
                    case 902:
                        {
                            return "Correo electrónico bloqueado";
                        }
                    case 903:
                        {
                            return "Reenviado";
                        }
                    case 904:
                        {
                            return "Comentado por el usuario";
                        }
                    case 905:
                        {
                            return "Comentado por el cliente del saldo de la cuenta";
                        }
                    case 906:
                        {
                            return "Comentado por el cliente de la factura";
                        }
                    case 907:
                        {
                            return "Leido";
                        }
                    case 908:
                        {
                            return "Cancelado";
                        }
                    default:
                        {
                            return "Sin definir";
                        }
                }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "read" is not recognized and a null name also
        /// falls to the default. For example, "Read" maps to 907, which GetEventMessageES shows as
        /// "Leido".
        /// </summary>
        public static int GetEventMessageIDEN(string MessageText)
        {
            switch (MessageText)
            {
                case "Submited":
                    {
                        return 900;
                    }
                case "SendingFailed":
                    {
                        return 901;
                    }
                case "BlockedEMail":
                    {
                        return 902;
                    }
                case "Forwarded":
                    {
                        return 903;
                    }
                case "CommentedByUser":
                    {
                        return 904;
                    }
                case "CommentedByClientFromAccountBalance":
                    {
                        return 905;
                    }
                case "CommentedByClientFromInvoice":
                    {
                        return 906;
                    }
                case "Read":
                    {
                        return 907;
                    }
                case "Cancelled":
                    {
                        return 908;
                    }
                default:
                    {
                        return 959;
                    }
            }
        }
    }
}
