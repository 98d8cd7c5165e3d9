/*
 * Reports a company's setup state. It holds success flags for supply payment, test stages and
 * payroll tests, a certificate state code and message, and the current step of the initial
 * configuration and payroll flows.
 */
namespace briteTec.Models
{
    public class CheckStateResponseModel
    {
        public bool Success { get; set; }

        public bool SupplyPaymentSuccess { get; set; }

        public bool TestStageSucess { get; set; }

        public string Message { get; set; }

        public int CertificateState { get; set; }

        public string CertificateMessage { get; set; }

        public bool WithholdingEnable { get; set; }

        public bool OFEInfoCompleted { get; set; }

        public string testSetID { get; set; }

        public int InitConfigurationCurrentStep { get; set; }

        public int InitPayrollCurrentStep { get; set; }

        public bool TestPayrollSucess { get; set; }

        /// <summary>
        /// Message is not set here and stays null, unlike CertificateMessage and testSetID, which
        /// start empty.
        /// </summary>
        public CheckStateResponseModel()
        {
            this.Success = false;
            this.SupplyPaymentSuccess = false;
            this.TestStageSucess = false;
            this.CertificateState = 0;
            this.CertificateMessage = "";
            this.WithholdingEnable = false;
            // OFEInfoCompleted is the only flag that starts true; every other boolean starts
            // false.
            this.OFEInfoCompleted = true;
            this.testSetID = "";
            this.InitConfigurationCurrentStep = 0;
            this.InitPayrollCurrentStep = 0;
            this.TestPayrollSucess = false;
        }
    }

}
