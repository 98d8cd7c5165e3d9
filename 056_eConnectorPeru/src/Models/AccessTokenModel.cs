namespace eConnectorPeru.Models
{
    /// <summary>
    /// Clase que contiene los campos para autenticarse contra Enviame WS            
    /// </summary>
    public class AccessTokenModel
    {
        public string Access_token { get; set; }

        public long Expires_in { get; set; }

        public string Token_type { get; set; }

        public string Refresh_token { get; set; }
    }
}
