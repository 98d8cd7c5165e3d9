namespace briteTec.Models
{
    public class IncorrectDocument
    {
        public long EntryId { get; set; }
        public string DocumentStatus { get; set; }
    }
}
