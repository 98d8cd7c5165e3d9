/*
 * Pairs an integer balance with its expiration date, which is kept as a string and not as a parsed
 * date.
 */
namespace briteTec.Models
{
    public class BalanceExpirationModel
    {
        public int Balance { get; set; }
        public string ExpirationDate { get; set; }
    }
}
