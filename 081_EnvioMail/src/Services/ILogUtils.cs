using System.Collections.Concurrent;
using System.Windows.Forms;
using static EnvioMail.Enums.ConnectorEnum;

namespace EnvioMail.Services
{
    /// <summary>
    /// Interface for Loging
    /// </summary>
    public interface ILogUtils
    {
        /// <summary>
        /// Escribe información en un achivo de log
        /// </summary>
        /// <param name="strData">Cadena para guardar en el archivo</param>
        /// <param name="filePath">Ruta del archivo</param>
        /// <param name="fileName">Nombre del archivo</param>
        bool WriteFile(string strData, string filePath, string fileName);

        /// <summary>
        /// Muestra un mensaje informando por pantalla
        /// </summary>
        /// <param name="strMessage">Mensaje</param>
        /// <param name="type">Tipo de mensaje a presentar en pantalla</param>
        void ShowMsg(string strMessage, MessageType type);

        /// <summary>
        /// Muestra un mensaje informando por pantalla
        /// </summary>
        /// <param name="strMessage">Mensaje</param>
        /// <param name="type">Tipo de mensaje a presentar en pantalla</param>
        /// <param name="title">Título del mensaje</param>
        void ShowMsg(string strMessage, MessageType type, string title);
    }
}
