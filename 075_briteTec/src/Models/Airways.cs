/*
 * Plain data shapes for a file attachment and for a cloud tenant's point-of-sale allowance report,
 * which pairs the allowed and used counts with one detail entry per branch. Each response class
 * has a parameterless constructor that leaves every property at its default and a full constructor
 * that fills all of them at once.
 */
using System.Collections.Generic;

namespace briteTec.Models
{
    public class Attachment
    {
        public string FileName { get; set; }
        public string Content { get; set; }
    }

    public class CloudTenantSerialsPosResponse
    {
        public int PosQuantityAllowed { get; set; }
        public int PosQuantityUsed { get; set; }
        public List<PosDetailResponse> PosDetails { get; set; }
        /// <summary>
        /// Copies the three values into the properties as given, so a null posDetails list stays
        /// null.
        /// </summary>
        public CloudTenantSerialsPosResponse(int posQuantityAlloed, int posQuantityUsed, List<PosDetailResponse> posDetails)
        {
            PosQuantityAllowed = posQuantityAlloed;
            PosQuantityUsed = posQuantityUsed;
            PosDetails = posDetails;
        }

        public CloudTenantSerialsPosResponse()
        {
        }
    }

    public class PosDetailResponse
    {
        public System.Guid BranchKey { get; set; }
        public System.DateTime CreatedByDate { get; set; }
        public System.DateTime UpdatedByDate { get; set; }
        public bool PosActive { get; set; }
        public string PosName { get; set; }
        public PosDetailResponse(System.Guid branchKey, System.DateTime createdByDate, System.DateTime updatedByDate, bool posActive, string posName)
        {
            this.BranchKey = branchKey;
            this.CreatedByDate = createdByDate;
            this.UpdatedByDate = updatedByDate;
            this.PosActive = posActive;
            this.PosName = posName;
        }

        public PosDetailResponse()
        {
        }
    }
}
