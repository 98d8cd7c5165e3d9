/*
 * Records one document error: the document number, error detail, solution text, payload and the
 * name of the originating process.
 */
namespace briteTec.Models
{
    public class ErrorRegisterLogModel
    {
        public string DocumentNumber { get; set; }

        public string ErrorDetail { get; set; }

        public string ErrorSolution { get; set; }

        /// <summary>
        /// PayloadData
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Process Name
        /// </summary>
        public string Origin { get; set; }
    }
}
