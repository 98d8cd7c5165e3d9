/*
 * Holds the user name, message and token for a notification. Each getter turns a null backing
 * field into an empty string, so these properties never read as null.
 */
namespace briteTec.Models
{
    public class NotificationModel
    {
        private string _UserName;
        public string Username
        {
            get { return _UserName ?? ""; }
            set { _UserName = value; }
        }
        private string _Message;
        public string Message
        {
            get { return _Message ?? ""; }
            set { _Message = value; }
        }
        private string _Token;
        public string Token
        {
            get { return _Token ?? ""; }
            set { _Token = value; }
        }
    }
}
