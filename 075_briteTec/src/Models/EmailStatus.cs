using briteTec.Enums;
using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Delivery state of the e-mail sent for one CUFE.
    /// </summary>
    public class EmailStatus
    {
        public string Cufe { get; set; }

        /// <summary>
        /// Valores posibles: Sent, Delivered, Opened, Error, FinallyError.
        /// </summary>
        public ConnectorEnum.StatusEmailEnum State { get; set; }

        /// <summary>
        /// Detalles de todos los eventos de envio asociados a un CUFE y correo destino.
        /// </summary>
        public IReadOnlyList<HistorySend> History { get; set; }

        public string ErrorReason { get; set; }
        public string MessageErrorReason { get; set; }
        /// <summary>
        /// Holds any extra data of unknown shape.
        /// </summary>
        public object OtherData { get; set; }
    }
}
