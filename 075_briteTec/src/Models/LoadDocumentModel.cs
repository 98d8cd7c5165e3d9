/*
 * Carries one document through loading: its class, partition key, emitter, name, number, date,
 * type, raw data, token, notification contact and test-stage flag. Every string property except
 * PartitionKey is backed by a private field whose getter swaps a default in for null. Readers
 * therefore never get null from those properties, even before they are set.
 */
using briteTec.Enums;

namespace briteTec.Models
{
    public class LoadDocumentModel
    {
        public int DocumentClass { get; set; }
        public string PartitionKey { get; set; }

        private string _EmmiterID;
        public string EmitterID
        {
            // Assigning null is allowed; it reads back as an empty string.
            get { return _EmmiterID ?? ""; }
            set { _EmmiterID = value; }
        }
        private string _DocumentName;
        public string DocumentName
        {
            get { return _DocumentName ?? ""; }
            set { _DocumentName = value; }
        }
        public long DocumentNumber { get; set; }
        private string _DocumentDate;
        public string DocumentDate
        {
            get { return _DocumentDate ?? ""; }
            set
            {
                _DocumentDate = value;
            }
        }

        private string _DocumentType;
        public string DocumentType
        {
            get
            {
                // An unset or null type reads as the name of ConnectorEnum.DocumentType.None
                // instead of an empty string, so callers that compare against enum names see None.
                return _DocumentType ?? ConnectorEnum.DocumentType.None.ToString();
            }
            set
            {
                _DocumentType = value;
            }
        }
        private string _Data;
        public string Data
        {
            get { return _Data ?? ""; }
            set { _Data = value; }
        }
        private string _Token;
        public string Token
        {
            get { return _Token ?? ""; }
            set { _Token = value; }
        }

        /// <summary>
        /// SendNotification and TestStage are plain bools, so they default to false when not set.
        /// </summary>
        public bool SendNotification { get; set; }

        private string _ContactName;
        public string ContactName
        {
            get { return _ContactName ?? ""; }
            set { _ContactName = value; }
        }
        private string _ContactEmail;
        public string ContactEmail
        {
            get { return _ContactEmail ?? ""; }
            set { _ContactEmail = value; }
        }

        public bool TestStage { get; set; }
    }
}
