/*
 * Declares logging helpers: writing files, showing and writing messages, writing a balance for a
 * tenant, creating folders and log files, and preparing a folder and file in one call.
 */
using briteTec.Models;
using briteTec.Enums;

namespace briteTec.Services
{
    public interface ILogUtils
    {
        bool WriteFile(string strData, string filePath, string fileName);
        void ShowMsg(string strMessage, ConnectorEnum.MessageType type);
        void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title);
        AppResponse WriteBalance(string OperationData, string tenantCode, AccessTokenModel token);
        string CreateFolder(string path, string folderName);
        string CreateFileInDirectory(string nameFileLog, string fullpath);
        void writeInFile(string fileRoute, string messsage, ConnectorEnum.MessageType messageType);

        /// <summary>
        /// Takes fullpathFile and fullpath by ref, so the caller's variables receive the paths that
        /// the implementation sets.
        /// </summary>
        void CreateFolderAndFileByProcess(ref string fullpathFile, ref string fullpath, string nameFileLog, string path, string nameLog, SecurityModel userValidation, string args);
    }
}
