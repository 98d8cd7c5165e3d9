/*
 * Declares event handling: processing a document, loading and validating its JSON content, getting
 * its response, and checking whether an invoice can be modified. Only the JSON step runs without
 * an access token.
 */
using briteTec.Enums;
using briteTec.Models;

namespace briteTec.Services
{
    public interface IEventService
    {
        AppResponse ProcessDocument(ParametersModel parameters, AccessTokenModel accessToken, string fullpath);
        LoadJsonContentResponse LoadAndValidateJsonContent(ParametersModel parameters);
        AppResponse GetResponse(ParametersModel parameters, AccessTokenModel accessToken, string fullpath);
        AppResponse CanModifyInvoice(ParametersModel parameters, AccessTokenModel accessToken);
    }
}
