namespace eConnectorPeru.Models
{
    /// <summary>
    /// Balance expiration model
    /// </summary>
    public class BalanceExpirationModel
    {
        /// <summary>
        /// Defines a value of the balance
        /// </summary>
        public int Balance { get; set; }

        /// <summary>
        /// Defines a value of the expiration date
        /// </summary>
        public string ExpirationDate { get; set; }
    }
}
