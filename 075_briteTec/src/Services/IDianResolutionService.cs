/*
 * Declares five resolution operations, and each one takes an access token. They set a resolution
 * for an entry or for entry types, read the last consecutive for a resolution number, write a
 * resolutions file, and disassociate a resolution. Every method returns an AppResponse.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IDianResolutionService
    {
        /// <summary>
        /// Sets the entry dian resolution process.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="accessToken">The access token.</param>
        /// <returns></returns>
        AppResponse SetEntryDianResolution(ParametersModel parameters, AccessTokenModel accessToken);
        AppResponse SetEntryTypesDianResolution(ParametersModel parameters, AccessTokenModel accessToken);
        AppResponse GetLastConsecutiveResolution(AccessTokenModel accessToke, string number, string fileName);

        AppResponse CreateDianResolutionsFile(ParametersModel parameters, AccessTokenModel accessToke);

        AppResponse DisassociateResolution(ParametersModel parameters, AccessTokenModel accessToken);
    }
}
