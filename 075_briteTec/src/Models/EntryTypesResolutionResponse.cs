/*
 * Result of looking up a resolution's entry type: a status flag and message with the entry type,
 * prefix and resolution number.
 */
namespace briteTec.Models
{
    public class EntryTypesResolutionResponse
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        public string EntryType { get; set; }
        public string Prefix { get; set; }
        public string ResolutionNumber { get; set; }

    }
}
