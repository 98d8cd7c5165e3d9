using briteTec.Enums;
using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Request load file
    /// </summary>
    public class LoadFileRequestModel
    {
        /// <summary>
        /// CUFE del Sujeto que emitió
        /// </summary>
        public string CUFE { get; set; }

        /// <summary>
        /// Contenido del archivo representado en base64
        /// </summary>
        public string ContentBase64 { get; set; }

        /// <summary>
        /// Tipo de documento 1 archivo original 2 archivo firmado 3 archivo respuesta DIAN 4 firma del sujeto emisor(solo firma no el documento completo)
        /// </summary>
        public ConnectorEnum.DocumentClass DocumentClass { get; set; }
    }

    /// <summary>
    /// Request for uploading a file tied to a document of a tenant; base64 holds the encoded
    /// content.
    /// </summary>
    public class LoadFileModel
    {
        /// <summary>
        /// Esiigo tenant code
        /// </summary>
        public string tenantcode { get; set; }

        /// <summary>
        /// Document UUID
        /// </summary>
        public string uuid { get; set; }

        /// <summary>
        /// File content
        /// </summary>
        public string base64 { get; set; }
        /// <summary>
        /// API KEY
        /// </summary>
        public string apiKey { get; set; }
    }

    /// <summary>
    /// Modelo de entrada para el metodo que guarda Adjuntos adicionales
    /// </summary>
    public class SaveAdditionalAttachmentsModel
    {
        /// <summary>
        /// Esiigo tenant code
        /// </summary>
        public string tenantcode { get; set; }
        /// <summary>
        /// Document UUID
        /// </summary>
        public string uuid { get; set; }
        /// <summary>
        /// API KEY
        /// </summary>
        public string apiKey { get; set; }
        /// <summary>
        /// Colección de archivos
        /// </summary>
        public List<AdditionalAttachment> attachments { get; set; }
    }

    /// <summary>
    /// The lowercase property names are the names used in the serialized JSON.
    /// </summary>
    public class AdditionalAttachment
    {
        /// <summary>
        /// Nombre del archivo
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// Contenido del archivo en base64
        /// </summary>
        public string base64 { get; set; }
    }
}
