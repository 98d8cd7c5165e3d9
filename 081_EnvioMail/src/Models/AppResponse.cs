/*
 * Result object filled in to report one email send. It carries a success flag, a user-facing
 * message, a technical message and an exit code, plus the send's details: operation type,
 * recipient, subject, sender, attachment path, body and send ID.
 */
using static EnvioMail.Enums.ConnectorEnum;

namespace EnvioMail.Models
{
    public class AppResponse
    {
        /// <summary>
        /// Every string starts empty, never null. Success starts false, while ExitCode starts at
        /// ExitCodeEnum.OK, so the two status fields are set independently by whoever fills in the
        /// result.
        /// </summary>
        public AppResponse()
        {
            Success = false;
            Message = string.Empty;
            MessageTech = string.Empty;
            ExitCode = (int)ExitCodeEnum.OK;

            TypeOperation = string.Empty;
            Contact = string.Empty;
            ContactEMail = string.Empty;
            SubjectEMail = string.Empty;
            Sender = string.Empty;
            SenderEMail = string.Empty;
            AttachmentsPath = string.Empty;
            BodyEMail = string.Empty;
            IDEnvioEMail = string.Empty;
        }
        
        public bool Success { get; set; }
        public string Message { get; set; }
        public string MessageTech { get; set; }
        public int ExitCode { get; set; }
        
        public string TypeOperation { get; set; }
        public string Contact { get; set; }
        public string ContactEMail { get; set; }
        public string SubjectEMail { get; set; }
        public string Sender { get; set; }
        public string SenderEMail { get; set; }
        public string AttachmentsPath { get; set; }
        public string BodyEMail { get; set; }
        public string IDEnvioEMail { get; set; }
    }
}
