/*
 * Carries the basic data of a document to load. Each string property returns an empty string
 * rather than null when unset, so callers can read it without null checks. Numeric and boolean
 * fields start at their defaults.
 */
using TorleRio.Enums;

namespace TorleRio.Models
{
    /// <summary>
    /// Datos basicos de un documento junto con la propiedad DocumentClass.
    /// Hace uso de la clase enumeradora DocumentTypeEnum
    /// </summary>
    public class LoadDocumentModel
    {
        public string EmitterID { get { return _EmmiterID ?? ""; } set { _EmmiterID = value; } }
        public string DocumentName { get { return _DocumentName ?? ""; } set { _DocumentName = value; } }
        public long DocumentNumber { get; set; }
        public string DocumentDate { get { return _DocumentDate ?? ""; } set { _DocumentDate = value; } }
        /// <summary>
        /// An unset or null DocumentType reads back as the name of
        /// ConnectorEnum.DocumentTypeEnum.None, not as an empty string.
        /// </summary>
        public string DocumentType { get { return _DocumentType ?? ConnectorEnum.DocumentTypeEnum.None.ToString(); } set { _DocumentType = value; } }
        public string Data { get { return _Data ?? ""; } set { _Data = value; } }
        public string Token { get { return _Token ?? ""; } set { _Token = value; } }
        public bool SendNotification { get; set; }
        public string ContactName { get { return _ContactName ?? ""; } set { _ContactName = value; } }
        public string ContactEmail { get { return _ContactEmail ?? ""; } set { _ContactEmail = value; } }
        public bool TestStage { get; set; }
        public int DocumentClass { get; set; }
        /// <summary>
        /// Backing fields stay null until set; setting null again brings back the fallback value.
        /// </summary>
        private string _EmmiterID;
        private string _DocumentName;
        private string _DocumentDate;
        private string _DocumentType;
        private string _Data;
        private string _Token;
        private string _ContactName;
        private string _ContactEmail;
    }
}
