/*
 * Holds the fields of one document load request. Each string property keeps a private backing
 * field, and its getter replaces null with a default, so readers never see null. Most return an
 * empty string. DocumentType falls back to the text "None" instead. The numeric and boolean
 * members are auto-properties, so they default to 0 and false.
 */
using SelnoNix.Enums;

namespace SelnoNix.Models
{
    public class LoadDocumentModel
    {

        private string _EmmiterID;
        private string _DocumentName;
        private string _DocumentDate;
        private string _DocumentType;
        private string _Data;
        private string _Token;
        private string _ContactName;
        private string _ContactEmail;

        public string EmitterID
        {
            // Only the property is public; its spelling differs from the backing field, and the
            // field is not reachable from outside.
            get { return this._EmmiterID ?? ""; }
            set
            {
                this._EmmiterID = value;
            }
        }

        public string DocumentName
        {
            get { return this._DocumentName ?? ""; }
            set { this._DocumentName = value; }
        }

        public long DocumentNumber { get; set; }

        public string DocumentDate
        {
            get { return this._DocumentDate ?? ""; }
            set { this._DocumentDate = value; }
        }

        public string DocumentType
        {
            // Enum ToString gives the member name, so an unset or null type reads as "None" rather
            // than as an empty string, unlike the other string properties.
            get { return this._DocumentType ?? (SelnoNixEnum.DocumentTypeEnum.None.ToString()); }
            set { this._DocumentType = value; }
        }

        public string Data
        {
            get { return this._Data ?? ""; }
            set { this._Data = value; }
        }

        public string Token
        {
            get { return this._Token ?? ""; }
            set { this._Token = value; }
        }

        public bool SendNotification { get; set; }

        public string ContactName
        {
            get { return this._ContactName ?? ""; }
            set { this._ContactName = value; }
        }

        public string ContactEmail
        {
            get { return this._ContactEmail ?? ""; }
            set { this._ContactEmail = value; }
        }

        public bool TestStage { get; set; }

        public int DocumentClass { get; set; }
    }
}
