/*
 * Pairs a numeric entry ID with a document's status text.
 */
namespace EnvioMail.Models
{
    public class IncorrectDocument
    {
        public long EntryId { get; set; }
        public string DocumentStatus { get; set; }
    }
}
