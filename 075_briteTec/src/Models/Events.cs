/*
 * Events recorded on a document: its code, status, CUFE and a CanModifyInvoice flag, with one
 * entry per event giving its CUDE, type and received date.
 */
using System.Collections.Generic;

namespace briteTec.Models
{
    public class EventResponse
    {
        public string Code { get; set; }
        public string Status { get; set; }
        public string CUFE { get; set; }
        public bool CanModifyInvoice { get; set; }
        public List<InvoiceEvents> Events { get; set; }
    }

    public class InvoiceEvents
    {
        public string CUDE { get; set; }
        public EventType EventType { get; set; }
        public string ReceivedDate { get; set; }
    }
}
