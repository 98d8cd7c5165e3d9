/*
 * Returns a success flag with a list of messages in place of a single message.
 */
using System.Collections.Generic;

namespace briteTec.Models
{
    public class ResponseModelCompany
    {
        public bool Success { get; set; }
        public List<string> Message { get; set; }
    }
}
