/*
 * Pairs an integer balance with its expiration date, kept as text.
 */
namespace EnvioMail.Models
{
    public class BalanceExpirationModel
    {
        public int Balance { get; set; }
        public string ExpirationDate { get; set; }
    }
}
