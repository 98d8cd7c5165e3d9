namespace LannoNex.Models
{
    /// <summary>
    /// Datos enviados a los servicios de Token y Saldos
    /// </summary>
    public class Invoice
    {
        public string serial { get; set; }
    }
    public class Invoice3
    {
        public int nit { get; set; }
    }
}
