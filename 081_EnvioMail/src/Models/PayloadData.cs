/*
 * Records a request and its response as text, with a success flag.
 */
namespace EnvioMail.Models
{
    public class PayloadData
    {
        public string Request { get; set; }
        public string Response { get; set; }
        public bool Success { get; set; }
    }
}
