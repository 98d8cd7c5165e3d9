/*
 * Declares one method that builds a URL file from parameters and an access token.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IGeneralService
    {
        AppResponse BuildEsiigoURLFile(ParametersModel parameters, AccessTokenModel accessToken);
    }
}
