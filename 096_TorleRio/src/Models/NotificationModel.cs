namespace TorleRio.Models
{
    /// <summary>
    /// Every getter turns a null backing field into an empty string.
    /// </summary>
    public class NotificationModel
    {
        /// <summary>
        /// Correo del usuario web a notificar
        /// </summary>
        public string Username { get { return _UserName ?? ""; } set { _UserName = value; } }

        /// <summary>
        /// Contenido del mensaje a enviar
        /// </summary>
        public string Message { get { return _Message ?? ""; } set { _Message = value; } }

        /// <summary>
        /// Token via web service del cliente
        /// </summary>
        public string Token { get { return _Token ?? ""; } set { _Token = value; } }

        private string _UserName;
        private string _Message;
        private string _Token;
    }
}
