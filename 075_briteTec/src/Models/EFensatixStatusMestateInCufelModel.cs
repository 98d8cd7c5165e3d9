/*
 * Describes an email delivery report for documents. A wrapper holds a list of per-document
 * entries, each with customer, destination address, status, Cufe, product and invoice type, and
 * consecutive. Each entry also holds its own list of send attempts, with status, address, event
 * time and message id.
 */
using briteTec.Enums;
using System;
using System.Collections.Generic;

namespace briteTec.Models
{
    public class GetStatusMailModel
    {
        public List<StatusMailViewModel> emailTrackreport { get; set; }
    }

    public class StatusMailViewModel
    {
        public int EntryType { get; set; }
        public string DocName { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// Both dates are nullable, so an entry may have no creation or update time.
        /// </summary>
        public DateTime? UpdatedByDate { get; set; }
        public DateTime? CreatedByDate { get; set; }
        public string DestinationMail { get; set; }
        public int Status { get; set; }
        public string Cufe { get; set; }
        public int? ProductType { get; set; }
        public ConnectorEnum.ProductSubTypeEnum? ProductSubType { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public int InvoiceTypeId { get; set; }
        public long Consecutive { get; set; }
        public List<SentHistory> SentHistory { get; set; }
        public string Error { get; set; }
    }

    public class SentHistory
    {
        public int Status { get; set; }
        public string Email { get; set; }
        public DateTime EventDate { get; set; }
        public string MessageUUID { get; set; }
    }
}
