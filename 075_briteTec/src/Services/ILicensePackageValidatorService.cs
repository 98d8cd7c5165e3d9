/*
 * Declares token-based reads of a tenant's balance and expiry and of the supply package payment
 * state.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface ILicensePackageValidatorService
    {
        AppResponse GetBalanceAndExpirationDate(string tenantCode, AccessTokenModel token);
        CheckStateResponseModel HasSupplyPackagePayed(AccessTokenModel token);
    }
}
