/*
 * Shape of a billing event result: the event's CUDE, the referenced document's CUFE, the event
 * type, status and response type, a list of code and message details, data about the referenced
 * document and two DIAN flags. EventType, Status and ResponseType share one shape, an id kept both
 * as an int and as a string, plus a name.
 */
using System;
using System.Collections.Generic;

namespace briteTec.Models
{
    public class BillingEventResponse
    {
        public string key { get; set; }
        public string cudeEvent { get; set; }
        public string cufeDocument { get; set; }
        public EventType eventType { get; set; }
        public bool isValid { get; set; }
        public Status status { get; set; }
        public ResponseType responseType { get; set; }
        public List<ResponseDetail> responseDetail { get; set; }
        public DocumentData documentData { get; set; }
        /// <summary>
        /// Timeout and reply are separate flags, so a result can record a timeout apart from
        /// whether a reply arrived; both start false.
        /// </summary>
        public bool HasTimeOutDIAN { get; set; }
        public bool HasResponseDIAN { get; set; }
    }

    public class EventType
    {
        public string name { get; set; }
        public int id { get; set; }
        public string idString { get; set; }
    }

    public class Status
    {
        public string name { get; set; }
        public int id { get; set; }
        public string idString { get; set; }
    }

    public class ResponseType
    {
        public string name { get; set; }
        public int id { get; set; }
        public string idString { get; set; }
    }

    public class ResponseDetail
    {
        public string code { get; set; }
        public string message { get; set; }
    }

    public class DocumentData
    {
        public DateTime issueDate { get; set; }
        public string id { get; set; }
        public string supplierId { get; set; }
        public string supplierName { get; set; }
    }
}
