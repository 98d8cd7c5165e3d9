/*
 * Declares calls that upload content of a given upload type and then read results back. Results
 * are read by lot key, by maximum consecutive for a prefix, by document states for a key, and by
 * event response. A further call checks whether invoices can be modified for the given event keys.
 * Every call takes an access token.
 */
using briteTec.Models;
using briteTec.Utilities;

namespace briteTec.Services
{
    public interface IHttpMiddlewareService
    {
        UploadDocumentResponse UploadDocument(string payrollContent, AccessTokenModel token, Enums.ConnectorEnum.uploadTypeEnum uploadType);
        CheckResultResponse GetResponse(int lotKey, AccessTokenModel token);
        CheckResultResponse GetMaxConsecutive(string prefix, AccessTokenModel token);
        CheckResultResponse GetStatesDocumentsResponse(string key, AccessTokenModel token, Enums.ConnectorEnum.uploadTypeEnum uploadType);
        CheckResultResponse GetEventResponse(string key, AccessTokenModel token);
        CheckResultResponse CanModifyInvoice(string eventKeys, AccessTokenModel accessToken);
    }
}
