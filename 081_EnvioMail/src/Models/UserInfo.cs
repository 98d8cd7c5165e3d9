/*
 * Holds a username, password and company key for one login.
 */
namespace EnvioMail.Models
{
    public class UserInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string CompanyKey { get; set; }
    }
}
