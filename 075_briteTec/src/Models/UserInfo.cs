/*
 * User name and password paired with a company key.
 */
namespace briteTec.Models
{
    public class UserInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string CompanyKey { get; set; }
    }
}
