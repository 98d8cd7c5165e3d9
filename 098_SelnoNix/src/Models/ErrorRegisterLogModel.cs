/*
 * Holds one error record as plain strings: document number, detail, solution, data and origin.
 */
namespace SelnoNix.Models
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
