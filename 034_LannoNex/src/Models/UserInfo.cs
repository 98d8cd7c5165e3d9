namespace LannoNex.Models
{
    /// <summary>
    /// clase de información de usuario
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// nombre de usuario
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// contraseña de usuario
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// identificador único de la compañía
        /// </summary>
        public string CompanyKey { get; set; }
    }
}
