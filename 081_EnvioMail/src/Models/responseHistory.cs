/*
 * Newtonsoft.Json shapes for an email send-history reply. ResponseHistorial wraps a list of
 * History entries. Each History carries send and group identifiers, provider, event, date and a
 * list of HistoryDatum events. Each HistoryDatum holds per-message details such as recipient, SMTP
 * reply, IP, URL and event date and time.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EnvioMail.Models
{
    /// <summary>
    /// OptIn means only members marked with JsonProperty are read or written; a property added
    /// without the attribute is ignored.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class History
    {
        [JsonProperty("ExternalSendID")]
        public string ExternalSendID { get; set; }

        [JsonProperty("Provider")]
        public string Provider { get; set; }

        [JsonProperty("Event")]
        public string Event { get; set; }

        [JsonProperty("Date")]
        public string Date { get; set; }

        /// <summary>
        /// Success, Error and EmailData are typed object, so they accept whatever JSON arrives:
        /// Newtonsoft gives a JToken for objects or arrays, or a primitive value.
        /// </summary>
        [JsonProperty("Success")]
        public object Success { get; set; }

        [JsonProperty("Error")]
        public object Error { get; set; }

        [JsonProperty("HistoryData")]
        public List<HistoryDatum> HistoryData { get; set; }

        [JsonProperty("SendID")]
        public string SendID { get; set; }

        [JsonProperty("GroupId")]
        public string GroupId { get; set; }

        [JsonProperty("EmailData")]
        public object EmailData { get; set; }

    }

    /// <summary>
    /// Without OptIn, public properties here are mapped even without the attribute; the attributes
    /// map mostly lowercase keys such as event and smtpReply.
    /// </summary>
    public class HistoryDatum
    {
        [JsonProperty("event")]
        public string Event { get; set; }

        [JsonProperty("time")]
        public string Time { get; set; }

        [JsonProperty("MessageID")]
        public string MessageID { get; set; }

        [JsonProperty("MessageGUID")]
        public string MessageGUID { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("smtpReply")]
        public string SmtpReply { get; set; }

        [JsonProperty("ip")]
        public string Ip { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("CustomID")]
        public string CustomID { get; set; }

        [JsonProperty("eventDate")]
        public string EventDate { get; set; }

        [JsonProperty("eventTime")]
        public string EventTime { get; set; }
    }

    public class ResponseHistorial
    {
        /// <summary>
        /// Maps the JSON key Historys; a reply that names the list differently leaves this property
        /// null.
        /// </summary>
        [JsonProperty("Historys")]
        public List<History> Historys { get; set; }
    }
    

}
