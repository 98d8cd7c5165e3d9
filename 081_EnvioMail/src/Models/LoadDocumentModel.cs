/*
 * Data carriers for loading a document: two one-field invoice shapes, and LoadDocumentModel, which
 * holds the emitter, document identity, date, type, payload, token, notification flag and contact
 * details. Most string properties have a private backing field that starts null, and the getter
 * returns an empty string while that field is null, so readers never get null from them.
 * DocumentType instead falls back to the name of DocumentTypeEnum.None.
 */
using static EnvioMail.Enums.ConnectorEnum;

namespace EnvioMail.Models
{
    public class Invoice
    {
        public string sGroupID { get; set; }
    }

    public class Invoice2
    {
        public string Serial { get; set; }
    }

    public class LoadDocumentModel
    {
        private string _EmmiterID = null;
        /// <summary>
        /// Setting null is allowed; the getter turns it back into "", so a value assigned null
        /// later reads as empty.
        /// </summary>
        public string EmitterID {
            get
            {
                return _EmmiterID ?? "";
            }
            set
            {
                _EmmiterID = value;
            }
        }

        private string _DocumentName = null;
        public string DocumentName {
            get
            {
                return _DocumentName ?? "";
            }
            set
            {
                _DocumentName = value;
            }
        }

        public long DocumentNumber { get; set; }

        private string _DocumentDate = null;
        public string DocumentDate {
            get
            {
                return _DocumentDate ?? "";
            }
            set
            {
                _DocumentDate = value;
            }
        }

        private string _DocumentType = null;
        public string DocumentType {
            get
            {
                // The fallback is the enum member's name as text, not "", so an unset type
                // compares equal to DocumentTypeEnum.None.ToString().
                return _DocumentType ?? DocumentTypeEnum.None.ToString();
            }
            set
            {
                _DocumentType = value;
            }
        }

        private string _Data = null;
        public string Data {
            get
            {
                return _Data ?? "";
            }
            set
            {
                _Data = value;
            }
        }

        private string _Token = null;
        public string Token {
            get
            {
                return _Token ?? "";
            }
            set
            {
                _Token = value;
            }
        }

        public bool SendNotification { get; set; }

        private string _ContactName = null;
        public string ContactName {
            get
            {
                return _ContactName ?? "";
            }
            set
            {
                _ContactName = value;
            }
        }

        private string _ContactEmail = null;
        public string ContactEmail {
            get
            {
                return _ContactEmail ?? "";
            }
            set
            {
                _ContactEmail = value;
            }
        }

        public bool TestStage { get; set; }

        /// <summary>
        /// DocumentClass and PartitionKey are plain auto-properties, so PartitionKey can read as
        /// null, unlike the guarded strings above.
        /// </summary>
        public int DocumentClass { get; set; }
        public string PartitionKey { get; set; }
    }
}
