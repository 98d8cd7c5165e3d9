namespace eConnectorPeru.Models
{
    /// <summary>
    /// Payload data model
    /// </summary>
    public class PayloadData
    {
        /// <summary>
        /// Defines a value of the request
        /// </summary>
        public string Request { get; set; }

        /// <summary>
        /// Defines a value of the response
        /// </summary>
        public string Response { get; set; }

        /// <summary>
        /// Defines a value of the success
        /// </summary>
        public bool Success { get; set; }
    }

    /// <summary>
    /// Incorrect document model
    /// </summary>
    public class IncorrectDocument
    {
        /// <summary>
        /// No defaults here: an unset DocumentStatus is null and EntryId is zero.
        /// </summary>
        public long EntryId { get; set; }
        public string DocumentStatus { get; set; }
    }
}
