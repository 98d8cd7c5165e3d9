/*
 * Declares company operations: supplying a company from a path or a loaded document, checking a
 * company, updating a profile, provisioning, and creating a private user. It also covers
 * validating a tenant by nit, checking that a nit exists, and generating and validating identity
 * codes. Several operations come in a plain variant and a ByMs variant.
 */
using briteTec.Enums;
using briteTec.Models;

namespace briteTec.Services
{
    public interface ICompanyService
    {
        AppResponse SupplyCompany(string documentPath, UserInfo userInfo);
        AppResponse SupplyCompany(LoadDocumentModel loadDocument, string documentPath);
        ResponseModel CheckCompany(LoadDocumentModel payload);
        AppResponse UpdateProfile(string profilepath, AccessTokenModel accessTokenModel);
        AppResponse UpdateProfileByMs(string profilepath, AccessTokenModel accessTokenModel);
        AppResponse ProvisioningByMs(string documentPath, UserInfo userInfo);
        AppResponse CreatePrivateUserByMs(string ResponsePath, string CompanyKey, string CloudTenantCode, string nit);

        /// <summary>
        /// productSubType defaults to ElectronicPayroll when the caller omits it.
        /// </summary>
        AppResponse ValidateTenantByNitByMs(string nit, string serial, string fileName, ConnectorEnum.ProductSubTypeEnum productSubType = ConnectorEnum.ProductSubTypeEnum.ElectronicPayroll);

        AppResponse ExistsNit(ParametersModel parameters);

        AppResponse GenerateIdentityValidationCode(ParametersModel parameters);

        AppResponse ValidateIdentityValidationCode(ParametersModel parameters);
    }
}
