/*
 * Declares JSON document processing by upload type: processing a document, finding its validation
 * response, loading JSON content from a path with a branch key, and getting the response.
 * FindValidationResponse returns nothing and receives the AppResponse it works on. Every method
 * except LoadJsonContent takes parameters, an access token and a full path.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IJsonProcessService
    {
        AppResponse ProcessDocument(ParametersModel parameters, AccessTokenModel accessToken, Enums.ConnectorEnum.uploadTypeEnum uploadType, string fullpath);
        /// <summary>
        /// Find the validation response
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="accessToken"></param>
        /// <param name="response"></param>
        /// <param name="key"></param>
        /// <param name="uploadType"></param>
        void FindValidationResponse(ParametersModel parameters, AccessTokenModel accessToken, AppResponse response, string key, Enums.ConnectorEnum.uploadTypeEnum uploadType, string fullpath);
        LoadJsonContentResponse LoadJsonContent(string jsonPath, string branchKey, Enums.ConnectorEnum.uploadTypeEnum uploadType);
        AppResponse GetResponse(ParametersModel parameters, AccessTokenModel accessToken, Enums.ConnectorEnum.uploadTypeEnum uploadType, string fullpath);
    }
}
