namespace eConnectorPeru.Models
{
    /// <summary>
    /// Datos que deben venir en el Xml
    /// </summary>
    public class Invoice
    {        
        public string sGroupID { get; set; }
    }
    public class Invoice2
    {        
        public string Serial { get; set; }
    }
}
