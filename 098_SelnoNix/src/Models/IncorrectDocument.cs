/*
 * Pairs a numeric entry id with a document status string.
 */
namespace SelnoNix.Models
{
    public class IncorrectDocument
    {
        public long EntryId { get; set; }
        public string DocumentStatus { get; set; }
    }
}
