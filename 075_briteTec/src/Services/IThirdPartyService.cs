/*
 * Declares looking up third-party data by document type and number, given a response path.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IThirdPartyService
    {
        AppResponse GetThirdPartyData(string ResponsePath, string documentType, string documentNumber);
    }
}
