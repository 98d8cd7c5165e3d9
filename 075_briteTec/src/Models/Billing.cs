namespace briteTec.Models
{
    /// <summary>
    /// Request factura
    /// </summary>
    public class Billing
    {
        /// <summary>
        /// Nombre de la aplicación
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Objeto tipo llave
        /// </summary>
        public BillingKey Key { get; set; }

        /// <summary>
        /// GUID de la sucursal.
        /// </summary>
        public string Branchkey { get; set; }
        /// <summary>
        /// Creates Key here, so a new Billing never has a null key.
        /// </summary>
        public Billing()
        {
            Key = new BillingKey();
        }
    }

    /// <summary>
    /// Identifies one invoice by type, prefix and number.
    /// </summary>
    public class BillingKey
    {
        public BillingKey()
        {
            // Created up front so CalculateKey can read Invoicetype.id.
            Invoicetype = new InvoiceType();
        }

        /// <summary>
        /// Prefijo de la factura
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// Número consecutivo de la factura
        /// </summary>
        public long Consecutive { get; set; }
        /// <summary>
        /// Autorización de factura
        /// </summary>
        public string InvoiceAuthorization { get; set; }
        /// <summary>
        /// Tipo factura
        /// </summary>
        public InvoiceType Invoicetype { get; set; }
        /// <summary>
        /// Retorna la llave para la factura
        /// </summary>
        /// <returns>LLave</returns>
        public string CalculateKey(string cloudTenant)
        {
            return $"{cloudTenant}-{this.Invoicetype.id}-{Prefix}-{Consecutive}";
        }
    }

    public class InvoiceType
    {
        public int id { get; set; }
        public string name { get; set; }
    }

}
