/*
 * Declares three operations, each taking parameters and an access token: downloading received
 * documents, fetching a status by id, and uploading an Excel file.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IDianScrapingService
    {
        AppResponse DownloadReceivedDocuments(ParametersModel parameters, AccessTokenModel accessToken);
        AppResponse GetStatusById(ParametersModel parameters, AccessTokenModel accessToken);
        AppResponse UploadExcelFile(ParametersModel parameters, AccessTokenModel accessToken);
    }
}
