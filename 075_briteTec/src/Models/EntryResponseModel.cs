// Ignore Spelling: u u i d

using System;
using System.Collections.Generic;

namespace briteTec.Models
{
    /// <summary>
    /// Result of validating an entry: key, validation date, UUID, QR data, document state as an
    /// id/name pair, validity and a list of error codes and messages, plus flags for a DIAN timeout
    /// and a DIAN reply.
    /// </summary>
    public class EntryResponseModel
    {
        public string key { get; set; }
        public DateTimeOffset validation_date { get; set; }
        public string uuid { get; set; }
        public string qr_data { get; set; }
        public DocumentStatusType document_state { get; set; }
        public bool is_valid { get; set; }
        /// <summary>
        /// Kept exactly as assigned; a null list is not replaced by an empty one.
        /// </summary>
        public List<ResponseEntryDetail> error_list { get; set; }
        public bool Has_time_out_d_i_a_n { get; set; }
        public bool Has_response_d_i_a_n { get; set; }

        public EntryResponseModel()
        {
        }

        /// <summary>
        /// Sets every property except the two DIAN flags, which stay false; the u_u_i_d and
        /// q_r_data parameters fill uuid and qr_data.
        /// </summary>
        public EntryResponseModel(string key, DateTimeOffset validation_date, string u_u_i_d, string q_r_data, DocumentStatusType document_state, bool is_valid, List<ResponseEntryDetail> error_list)
        {
            this.key = key;
            this.validation_date = validation_date;
            this.uuid = u_u_i_d;
            this.qr_data = q_r_data;
            this.document_state = document_state;
            this.is_valid = is_valid;
            this.error_list = error_list;
        }
    }

    public class ResponseEntryDetail
    {
        public string error_code { get; set; }
        public string error_message { get; set; }
    }

    public class DocumentStatusType
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
