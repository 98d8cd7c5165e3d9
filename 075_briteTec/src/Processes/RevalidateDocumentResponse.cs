/*
 * Holds the outcome of a revalidation call: the deserialized document, a success flag and a
 * message.
 */
using briteTec.Models;

namespace briteTec.Processes
{
    public class RevalidateDocumentResponse
    {
        public RevalidateDocument revalidateDocument { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
