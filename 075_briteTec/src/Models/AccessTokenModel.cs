/*
 * Carries an access token with its type, expiry value and refresh token for the service calls that
 * take one.
 */
namespace briteTec.Models
{
    public class AccessTokenModel
    {
        public string Access_token { get; set; }
        public long Expires_in { get; set; }
        public string Token_type { get; set; }
        public string Refresh_token { get; set; }
    }
}
