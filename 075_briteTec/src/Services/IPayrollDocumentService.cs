/*
 * Declares payroll processing: submitting a document, collecting all responses, and fetching one
 * response by integer lot key or by string key. It also covers loading JSON for a lot and getting
 * the highest consecutive for a prefix. Only the lot-key GetResponse overload takes a cloud tenant
 * code.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IPayrollDocumentService
    {
        AppResponse ProcessDocument(ParametersModel parameters, AccessTokenModel accessToken);
        AppResponse GetAllResponses(ParametersModel parameters, AccessTokenModel accessToken);
        AppResponse GetResponse(int lotKey, string outputPath, AccessTokenModel accessToken, string cloudTenantCode);
        LoadJsonContentResponse LoadJsonContent(string jsonPath, int lotkey);
        AppResponse GetMaxConsecutiveByPrefix(string prefix, AccessTokenModel accessToken, string outPath);
        AppResponse GetResponse(string key, string outputPath, AccessTokenModel accessToken);
    }
}
