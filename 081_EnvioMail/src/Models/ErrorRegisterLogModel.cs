/*
 * Holds one error log entry as text: document number, error detail, suggested solution, related
 * data and origin.
 */
namespace EnvioMail.Models
{
    public class ErrorRegisterLogModel
    {
        public string DocumentNumber { get; set; }
        public string ErrorDetail { get; set; }
        public string ErrorSolution { get; set; }
        public string Data { get; set; }
        public string Origin { get; set; }
    }
}
