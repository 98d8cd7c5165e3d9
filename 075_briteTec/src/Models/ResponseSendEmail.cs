using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Data for sending a document by e-mail to a contact, with copies and attachments.
    /// </summary>
    public class ResponseSendEmail
    {
        /// <summary>
        /// CUFE del XML
        /// </summary>
        public string CUFE { get; set; }
        /// <summary>
        /// Nombre de la empresa/persona destino
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// Correo de la empresa/persona destino
        /// </summary>
        public string ContactMail { get; set; }
        /// <summary>
        /// Archivos para enviar
        /// </summary>
        public List<Attachment> Attachments { get; set; }
        /// <summary>
        /// Correo de la empresa/persona destino
        /// </summary>
        public List<Contact> Copy { get; set; }
    }
}
