/*
 * Pairs a request with its response text and a success flag.
 */
namespace briteTec.Models
{
    public class PayloadData
    {
        public string Request { get; set; }
        public string Response { get; set; }
        public bool Success { get; set; }
    }
}
