/*
 * Two shapes of a DIAN numbering resolution: number, prefix, the StartNumber to EndNumber range,
 * authorization and validity dates and technical key. DianResolution adds audit fields, entry type
 * and subtype and a test ID under a long ID; DianResolutionMs keeps its ID as a string and has a
 * resolution type and an Active flag instead.
 */
using System;

namespace briteTec.Models
{
    public class DianResolution
    {
        public long DianResolutionID { get; set; }
        public string Number { get; set; }
        public string Prefix { get; set; }
        public long StartNumber { get; set; }
        public long EndNumber { get; set; }
        public DateTime AuthorizationDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int EntryType { get; set; }
        public DateTime CreatedByDate { get; set; }
        public long CreatedByUser { get; set; }
        public long UpdatedByUser { get; set; }
        public DateTime UpdatedByDate { get; set; }
        public string TechnicalKey { get; set; }
        public int EntrySubType { get; set; }
        public string TestID { get; set; }
    }

    public class DianResolutionMs
    {
        /// <summary>
        /// A string here while DianResolution uses a long, so moving an ID between the two classes
        /// needs parsing.
        /// </summary>
        public string DianResolutionID { get; set; }
        public string Number { get; set; }
        public string Prefix { get; set; }
        public DateTime AuthorizationDate { get; set; }
        public long StartNumber { get; set; }
        public long EndNumber { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string TechnicalKey { get; set; }
        public int ResolutionType { get; set; }
        public bool Active { get; set; }
    }
}
