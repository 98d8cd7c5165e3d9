using briteTec.Enums;
using System;

namespace briteTec.Models
{
    /// <summary>
    /// One send attempt to one address.
    /// </summary>
    public class HistorySend
    {
        /// <summary>
        /// Usado para buscar si ya existe el registro para actualizar su Estado y si no para agregar uno nuevo.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Valores posibles: Sent, Delivered, Opened, Error, FinallyError.
        /// </summary>
        public ConnectorEnum.StatusEmailEnum State { get; set; }

        /// <summary>
        /// Time of the state change recorded in this entry.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Respuesta del servidor SMTP.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Mensaje personalizado enviado por el usuario para facilitar la búsqueda.
        /// </summary>
        public string UserMessage { get; set; }
    }
}
