namespace briteTec.Models
{
    /// <summary>
    /// Modelo resultante del consumo de los servicios de negocio
    /// </summary>
    public class ResponseCufeEntry
    {
        /// <summary>
        /// Id de la entrada
        /// </summary>
        public long IdEntry { get; set; }

        /// <summary>
        /// Cufe resultante de la validación ante la dian
        /// </summary>
        public string Cufe { get; set; }
        /// <summary>
        /// 0: No expedido - 1: Expedido
        /// </summary>
        public int Emmited { get; set; }

        /// <summary>
        /// Id proporcionado por el ERP
        /// </summary>
        public string InsuingId { get; set; }

        /// <summary>
        /// Prefijo+Consecutivo
        /// Id de la entrada en el formato del ERP
        /// </summary>
        public string ERPPrefix { get; set; }

        /// <summary>
        /// Respuesta en donde se retornan los campos Message y DocumentId en el formato Json retornado por el servicio DIAN
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Fecha de recepción de la respuesta de la DIAN
        /// </summary>
        public string ValidationDate { get; set; }
    }
}
