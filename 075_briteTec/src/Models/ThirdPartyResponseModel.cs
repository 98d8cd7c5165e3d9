/*
 * Wraps one third-party acquirer record with the receiver's email and name and a flag that marks
 * it as fictitious.
 */
namespace briteTec.Models
{
    public class ThirdPartyResponseModel
    {
        public ThirdPartyAcquirer ThirdPartyAcquirer { get; set; }
    }

    public class ThirdPartyAcquirer
    {
        public string ReceiverEmail { get; set; }
        public string ReceiverName { get; set; }
        public bool IsFictitious { get; set; }
    }
}
