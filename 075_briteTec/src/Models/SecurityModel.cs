/*
 * Pairs an access token with a company key.
 */
namespace briteTec.Models
{
    public class SecurityModel
    {
        public AccessTokenModel accessToken { get; set; }
        public string companyKey { get; set; }
    }
}
