namespace briteTec.Models
{
    /// <summary>
    /// Contiene la estructura de respuesta del metodo LoadJsonContent
    /// </summary>
    public class LoadJsonContentResponse
    {
        /// <summary>
        /// Contiene el contenido del documento en el formato Json
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// Indica si la lectura fue exitosa
        /// </summary>
        public bool success { get; set; }

        /// <summary>
        /// Inicializa una nueva instancia de la clase
        /// </summary>
        /// <param name="sucessValue">Indica si la lectura fue exitosa</param>
        /// <param name="contentValue">Contiene el contenido del documento en el formato Json</param>
        public LoadJsonContentResponse(bool sucessValue, string contentValue)
        {
            // The only constructor takes both values, so no empty instance can be created without
            // them.
            success = sucessValue;
            content = contentValue;
        }
    }
}
