/*
 * Holds the parameters that a process works from: error path, mail settings, tenant, attachments,
 * operation code and data, document and resolution fields, and user information. Three flags are
 * derived from this state: SendMail from SSendMail, LoadSuccess from ErrorCode, and byPassUser
 * from the numeric operation. Both constructors create a UserInfo, so userInfo starts non-null.
 */
using System;
using briteTec.Enums;

namespace briteTec.Models
{
    public class ParametersModel
    {
        public string ErrorPath { get; set; }

        public string SSendMail { get; set; }
        /// <summary>
        /// Is true only when SSendMail is exactly "S", and the comparison is case-sensitive. If
        /// SSendMail is null, reading this property throws NullReferenceException.
        /// </summary>
        public bool SendMail { get { return SSendMail.Equals("S"); } }
        public string Contact { get; set; }
        public string ContactMail { get; set; }

        public string tenantCode { get; set; }

        public string attachments { get; set; }

        public int entryType { get; set; }

        public string cufe { get; set; }

        public int operation { get; set; }

        public string operationData { get; set; }

        public string CompanyNr { get; set; }

        public string Cune { get; set; }

        public string Key { get; set; }

        public UserInfo userInfo { get; set; }

        /// <summary>
        /// Follows ErrorCode. The parameterless constructor leaves ErrorCode at the enum's default
        /// value, so LoadSuccess is then true only if OK is that default.
        /// </summary>
        public bool LoadSuccess { get => ErrorCode == ConnectorEnum.ExitCode.OK; }

        public ConnectorEnum.ExitCode ErrorCode { get; set; }

        public bool byPassUser
        {
            get
            {
                // Returns true when operation equals any of these fourteen Operation values, each
                // turned into an integer through GetHashCode. Any other operation gives false, so
                // another operation must be added to this chain to make it return true.
                if (operation == ConnectorEnum.Operation.CreateCompany.GetHashCode()
                    || operation == ConnectorEnum.Operation.GetSupplyPrice.GetHashCode()
                    || operation == ConnectorEnum.Operation.UpdateInitMenuState.GetHashCode()
                    || operation == ConnectorEnum.Operation.CreatePrivateUser.GetHashCode()
                    || operation == ConnectorEnum.Operation.GetEFensatixURL.GetHashCode()
                    || operation == ConnectorEnum.Operation.GetActiveUsers.GetHashCode()
                    || operation == ConnectorEnum.Operation.ValidateTenantByNit.GetHashCode()
                    || operation == ConnectorEnum.Operation.GetIdentityValidationStatus.GetHashCode()
                    || operation == ConnectorEnum.Operation.EnableElectronicService.GetHashCode()
                    || operation == ConnectorEnum.Operation.EnablePOS.GetHashCode()
                    || operation == ConnectorEnum.Operation.GetThirdPartyData.GetHashCode()
                    || operation == ConnectorEnum.Operation.ExistsNit.GetHashCode()
                    || operation == ConnectorEnum.Operation.GenerateIdentityValidationCode.GetHashCode()
                    || operation == ConnectorEnum.Operation.ValidateIdentityValidationCode.GetHashCode())
                    return true;
                return false;
            }
        }

        public ParametersModel()
        {
            userInfo = new UserInfo();
        }
        /// <summary>
        /// Sets ErrorCode so that LoadSuccess reflects it at once: ExitCode.OK gives true and any
        /// other value gives false.
        /// </summary>
        public ParametersModel(ConnectorEnum.ExitCode errorcode)
        {
            userInfo = new UserInfo();
            this.ErrorCode = errorcode;
        }

        public string ResolutionNumber { get; set; }
        public string ErpPrefix { get; set; }
        public string Consecutive { get; set; }
        public string DianResolutionID { get; set; }
        public string DocumentType { get; set; }
        public string DocumentNumber { get; set; }
        public string Nit { get; set; }
    }
}
