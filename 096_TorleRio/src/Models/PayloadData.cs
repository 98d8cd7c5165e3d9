namespace TorleRio.Models
{
    /// <summary>
    /// Clase cascada usada para almacenar parametros log de la peticion
    /// </summary>
    public class PayloadData
    {
        /// <summary>
        /// Almacena el valor del dato que se envia en la petición
        /// </summary>
        public string Request { get; set; }

        /// <summary>
        /// Almacena el valor del dato que se recibe de respuesta de la petición
        /// </summary>
        public string Response { get; set; }

        /// <summary>
        /// Almacena el estado de la petición
        /// </summary>
        public bool Success { get; set; }
    }
}
