using briteTec.Models;

namespace briteTec.Services
{
    public interface IEdocumentService
    {
        /// <summary>
        /// Main a Load Documennt Process
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="userValidation"></param>
        /// <param name="fullpath"></param>
        /// <returns></returns>
        AppResponse MainLoadDocument(ParametersModel parameters, SecurityModel userValidation, string fullpath);
        AppResponse MainLoadPDF(ParametersModel parameters, SecurityModel userValidation, string fullpath);
        /// <summary>
        /// Unlike MainLoadPDF it takes no SecurityModel argument.
        /// </summary>
        AppResponse MainLoadPDFAsync(ParametersModel parameters, string fullpath);
        AppResponse DownloadXmlTray(ParametersModel parameters);
    }
}
