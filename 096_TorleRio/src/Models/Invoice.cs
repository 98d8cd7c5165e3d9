/*
 * Carries a single serial string value.
 */
namespace TorleRio.Models
{
    public class Invoice
    {
        public string serial { get; set; }

    }
}
