/*
 * Declares reading the balance and expiration date for a tenant code, with no access token.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IVoucherBalanceService
    {
        AppResponse GetBalanceAndExpirationDate(string tenantCode);
    }
}
