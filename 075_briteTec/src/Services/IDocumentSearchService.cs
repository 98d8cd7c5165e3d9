/*
 * Declares a search for downloaded documents that uses parameters and an access token.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IDocumentSearchService
    {
        AppResponse FindDownloadedDocuments(ParametersModel parameters, AccessTokenModel accessToken);
    }
}
