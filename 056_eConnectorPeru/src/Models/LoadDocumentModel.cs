namespace eConnectorPeru.Models
{
    /// <summary>
    /// Load document model
    /// </summary>
    public class LoadDocumentModel
    {
        /// <summary>
        /// String getters never return null: an unset or null value reads back as an empty string,
        /// so callers need no null check.
        /// </summary>
        private string _EmmiterID;
        private string _DocumentName;
        private string _DocumentDate;
        private string _DocumentType;
        private string _Data;
        private string _Token;
        private string _ContactName;
        private string _ContactEmail;

        /// <summary>
        /// Defines a value of the emmiter identifier
        /// </summary>
        public string EmitterID { get => _EmmiterID ?? ""; set => _EmmiterID = value; }

        /// <summary>
        /// Defines a value of the document name
        /// </summary>
        public string DocumentName { get => _DocumentName ?? ""; set => _DocumentName = value; }

        /// <summary>
        /// Defines a value of the document number
        /// </summary>
        public long DocumentNumber { get; set; }

        /// <summary>
        /// Defines a value of the document date
        /// </summary>
        public string DocumentDate { get => _DocumentDate ?? ""; set => _DocumentDate = value; }

        /// <summary>
        /// Defines a value of the document type
        /// </summary>
        public string DocumentType { get => _DocumentType ?? Enums.ConnectorEnum.DocumentTypeEnum.None.ToString(); set => _DocumentType = value; }

        /// <summary>
        /// Defines a value of the data
        /// </summary>
        public string Data { get => _Data ?? ""; set => _Data = value; }

        // Defines values of the client
        public string Token { get => _Token ?? ""; set => _Token = value; }

        /// <summary>
        /// SendNotification is a plain flag; ContactName and ContactEmail still read as empty
        /// strings when it is false and nothing was set.
        /// </summary>
        public bool SendNotification { get; set; }
        public string ContactName { get => _ContactName ?? ""; set => _ContactName = value; }
        public string ContactEmail { get => _ContactEmail ?? ""; set => _ContactEmail = value; }

        /// <summary>
        /// Variable for testing stage
        /// </summary>
        public bool TestStage { get; set; }
        /// <summary>
        /// Value types with no backing field default to zero or false, and PartitionKey alone can
        /// read back as null.
        /// </summary>
        public int DocumentClass { get; set; }
        public string PartitionKey { get; set; }
    }
}
