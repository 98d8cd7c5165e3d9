/*
 * Carries a notification's username, message and token. Each getter turns a null field into an
 * empty string, so a new instance reads as three empty strings.
 */
namespace SelnoNix.Models
{
    public class NotificationModel
    {

        private string _UserName;
        private string _Message;
        private string _Token;

        public string Username
        {
            get { return this._UserName ?? ""; }
            set { this._UserName = value; }
        }

        public string Message
        {
            get { return this._Message ?? ""; }
            set { this._Message = value; }
        }

        public string Token
        {
            get { return this._Token ?? ""; }
            set { this._Token = value; }
        }

    }
}
