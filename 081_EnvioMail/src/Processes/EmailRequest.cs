/*
 * Plain data shapes for the mail service request, which SendEmail fills and serializes with
 * Json.NET. EmailRequest carries the routing IDs, subject, HTML body, one sender, the recipients
 * and the Base64 attachments. EmailIndividualRequest pairs an address with a display name.
 */
using System.Collections.Generic;

namespace EnvioMail.Processes
{
    public class EmailIndividualRequest
    {
        public string Email { get; set; }
        public string Name { get; set; }

        public EmailIndividualRequest() {

        }

        public EmailIndividualRequest(string Email, string Name)
        {
            this.Email = Email;
            this.Name = Name;
        }
    }
    public class EmailRequest
    {
        public string GroupId {get; set;}
        public string ExternalSendID { get; set; }
        public string Source { get; set; }
        public string Country { get; set; }
                
        public EmailIndividualRequest  From { get; set; }
        /// <summary>
        /// To and Attachments are public fields created as empty lists, so Add and AddRange work on
        /// a default-constructed request. Json.NET serializes public fields too, so both appear in
        /// the JSON. The full constructor replaces these lists with the ones it is given.
        /// </summary>
        public List<EmailIndividualRequest> To = new List<EmailIndividualRequest>();
        public string Subject { get; set; }
        public string TextPart { get; set; }
        public string HTMLPart { get; set; }
        public List<Attachment> Attachments = new List<Attachment>();
  
        public EmailRequest()
        {

        }

        public EmailRequest(string GroupId, string ExternalSendID, string Source, string Country,  EmailIndividualRequest From, List<EmailIndividualRequest> To, 
            string Subject, string TexPart, string HTMLParth, List<Attachment> Attachments)
        {
            this.GroupId = GroupId;
            this.ExternalSendID = ExternalSendID;
            this.Source = Source;
            this.Country = Country;
            this.From = From;
            this.To = To;
            this.Subject = Subject;
            TextPart = TexPart;
            HTMLPart = HTMLParth;
            this.Attachments = Attachments;
        }
    }
}
