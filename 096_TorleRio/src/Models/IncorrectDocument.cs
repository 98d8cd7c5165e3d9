namespace TorleRio.Models
{
    /// <summary>
    /// Document flagged as incorrect, identified by its numbering id.
    /// </summary>
    public class IncorrectDocument
    {
        /// <summary>
        /// Id de numeración
        /// </summary>
        public long EntryId { get; set; }

        /// <summary>
        /// Estado del documento 
        /// </summary>
        public string DocumentStatus { get; set; }
    }
}
