using System;
using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Current state of a document after revalidation. The nullable fields stay apart when unknown.
    /// </summary>
    public class RevalidateDocument
    {
        /// <summary>
        /// The date on that for the document is valided
        /// </summary>
        public DateTime? ValidationDate { get; set; }

        /// <summary>
        /// Document UUID
        /// </summary>
        public string Uuid { get; set; }

        /// <summary>
        /// Document DIAN state
        /// </summary>
        public int DocumentState { get; set; }

        /// <summary>
        /// Is the document is Valid in DIAN true -> if is nessesary
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// Document Qr
        /// </summary>
        public string QrData { get; set; }

        /// <summary>
        /// Document Errors List
        /// </summary>
        public List<ErrorDianResponse> ErrorList { get; set; }

        /// <summary>
        /// Document Status
        /// </summary>
        public EmailStatus EmailStatus { get; set; }

    }

    /// <summary>
    /// One validation error code and its message.
    /// </summary>
    public class ErrorDianResponse
    {

        /// <summary>
        /// Document Error Code
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// Document Error message
        /// </summary>
        public string ErrorMessage { get; set; }
    }

}
