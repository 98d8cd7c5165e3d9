namespace eConnectorPeru.Models
{
    /// <summary>
    /// Parameter response
    /// </summary>
    public class ParameterResponse
    {
        /// <summary>
        /// Unlike the document models, these properties keep null strings as null, so callers must
        /// check before use.
        /// </summary>
        public bool bSucess { get; set; }
        public string sMessage { get; set; }
        public int iStatusCode { get; set; }
        public string sMessageTech { get; set; }
    }

    /// <summary>
    /// Parameter response H
    /// </summary>
    public class ParameterResponseH
    {
        public bool bSucessH { get; set; }
        /// <summary>
        /// The H suffix keeps these names distinct from ParameterResponse while holding the same
        /// four values.
        /// </summary>
        public string sMessageH { get; set;}      //Mensaje
        public int iStatusCodeH { get; set; }        //Estado
        public string sMessageTechH { get; set; } //Detalle del error
    }

    /// <summary>
    /// User information
    /// </summary>
    public class UserInfo
    {
        // username, password and company key
        public string UserName { get; set; }
        /// <summary>
        /// The password is held as plain text in an ordinary auto-property.
        /// </summary>
        public string Password { get; set;}  
        public string CompanyKey { get; set; } 
    }
}
