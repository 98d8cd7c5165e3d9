namespace eConnectorPeru.Models
{
    /// <summary>
    /// Notification model
    /// </summary>
    public class NotificationModel
    {
        /// <summary>
        /// Each getter maps a null backing field to an empty string, so serialising this model
        /// yields empty text rather than null.
        /// </summary>
        private string _UserName;
        private string _Message;
        private string _Token;

        /// <summary>
        /// Defines a value of the user name
        /// </summary>
        public string Username { get => _UserName ?? ""; set => _UserName = value; }

        /// <summary>
        /// Defines a value of the message
        /// </summary>
        public string Message { get => _Message ?? ""; set => _Message = value; }
        /// <summary>
        /// Token follows the same rule as the other fields.
        /// </summary>
        public string Token { get => _Token ?? ""; set => _Token = value; }
    }
}
