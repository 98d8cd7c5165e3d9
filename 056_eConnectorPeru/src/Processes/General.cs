/*
 * Logs one operation result: Utils derives a document number from the raw operation data, then
 * writes it with the result message, error path and license flag to the log file, leaving the
 * three middle fields empty.
 */
using eConnectorPeru.Enums;
using eConnectorPeru.Models;
using eConnectorPeru.Utilities;

namespace eConnectorPeru.Processes
{
    public class General
    {
        public static void RegisterLog(string operationData, string resultMessage, string ErrorPath, bool licenseException)
        {
            var utils = new Utils();
            string documentNumber = utils.GetDocumentNumber(operationData);
            utils.AddMessagesLogFile(documentNumber, resultMessage, "", "", "", ErrorPath, operationData, licenseException );
        }
    }
}
