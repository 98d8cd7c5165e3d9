/*
 * Pairs a request string with its response string and a success flag.
 */
namespace SelnoNix.Models
{
    public class PayloadData
    {
        public string Request { get; set; }
        public string Response { get; set; }
        public bool Success { get; set; }
    }
}
