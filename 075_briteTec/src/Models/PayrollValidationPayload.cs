namespace briteTec.Models
{
    /// <summary>
    /// Estructura de datos para enviar validar un documento de planilla
    /// </summary>
    public class PayrollValidationPayload
    {
        /// <summary>
        /// Número de documento de nómina individual de ajuste que se desea validar
        /// </summary>
        public string numNIE { get; set; }

        /// <summary>
        /// NIT del empleador relacionado con el documento de nómina predecesor del documento a validar
        /// </summary>
        public string nitNIE { get; set; }

        /// <summary>
        /// Número de documento del empleador predecesor del documento a validar
        /// </summary>
        public string docEmp { get; set; }

        /// <summary>
        /// Valor total de devengados del documento predecesor
        /// </summary>
        public decimal? valDev { get; set; }

        /// <summary>
        /// Valor total de deducciones del documento predecesor
        /// </summary>
        public decimal? valDed { get; set; }

        /// <summary>
        /// Valor total del documento predecesor
        /// </summary>
        public decimal? valTol { get; set; }

    }
}
