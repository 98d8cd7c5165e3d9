/*
 * Record of one electronic billing transaction: its ID, message, process state, DIAN response code
 * and raw response, CUFE, QR data, zip key, validation date, validity and whether a DIAN reply
 * arrived.
 */
using System;

namespace briteTec.Models
{
    public class ElectronicBillingTransaction
    {
        public Guid TransactionID { get; set; }
        public string Message { get; set; }
        public int ProcessState { get; set; }
        public int DianResponse { get; set; }
        public string Response { get; set; }
        public string CUFE { get; set; }
        // Campos para tabla de Azure Storage
        public string QRData { get; set; }
        public string PartitionKey { get; set; }
        public string RowKey { get; set; }
        /// <summary>
        /// A DateTimeOffset keeps the UTC offset together with the time.
        /// </summary>
        public DateTimeOffset Timestamp { get; set; }
        public string ETag { get; set; }
        public string ZipKey { get; set; }
        public string ValidationDate { get; set; }
        public bool IsValid { get; set; }
        // Campos para controlar tiempos de espera
        public bool HasResponseDIAN { get; set; }
    }
}
