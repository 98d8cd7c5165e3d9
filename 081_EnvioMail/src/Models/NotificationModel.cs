/*
 * Holds the username, message and token for one notification. Each getter returns "" while its
 * backing field is null, so callers can read all three without null checks.
 */
namespace EnvioMail.Models
{
    public class NotificationModel
    {
        private string _UserName = null;
        /// <summary>
        /// The property is named Username while its field is _UserName; serializers and callers see
        /// only the property name.
        /// </summary>
        public string Username {
            get
            {
                return _UserName ?? "";
            }
            set
            {
                _UserName = value;
            }
        }

        private string _Message = null;
        public string Message {
            get
            {
                return _Message ?? "";
            }
            set
            {
                _Message = value;
            }
        }

        private string _Token = null;
        public string Token {
            get
            {
                return _Token ?? "";
            }
            set
            {
                _Token = value;
            }
        }
    }
}
