/*
 * Groups the numeric codes and labels the updater passes around: process exit codes, the names of
 * its four input parameters, document formats and message severities. Each enum is nested in one
 * internal class, so callers refer to it as ConnectorEnum.X.
 */
namespace Actualizate.Enums
{
    internal class ConnectorEnum
    {
        /// <summary>
        /// Only OK is given a value; the rest count up from it, so NoEnoughParameters is 1,
        /// FolderExistsError is 8 and EmptyArray is 15. Inserting a member shifts the value of
        /// every member after it.
        /// </summary>
        public enum ExitCodeEnum
        {
            OK = 0                                            ,
            NoEnoughParameters                                ,
            AccessNotAllowed                                  ,
            ConnectionFailed                                  ,
            FormatHeadError                                   ,
            AddCommentError                                   ,
            RemoveSpecialCharactersError                      ,
            FileExistsError                                   ,
            FolderExistsError                                 ,
            GetPlaneNameError                                 ,
            FileOpenError                                     ,
            CleanUpError                                      ,
            CreateHelpFilesError                              ,
            UnknownError                                      ,
            FileNotFound                                      ,
            EmptyArray                                        ,
        }

        /// <summary>
        /// Values run from 0 to 3 in the same order as the serial, version, release-folder and
        /// update-folder values held in VarGlobal and AppResponse1.
        /// </summary>
        public enum ParameterEnum
        {
            SerialCliente                                     ,
            VersionSoftware                                   ,
            FolderRelease                                     ,
            FolderUpdate                                      ,
        }

        public enum OperationEnum
        {
            LoadSerial1 = 1                                    ,
            
        }
        public enum DocumentTypeEnum
        {
            None = 0,
            UBL = 1,
            XML = 2,
            PDF = 3,
            JSON = 4
        }
        public enum MessageType
        {
            Confirmation,
            Warning,
            Error,
            Debug,
            Mandatory
        }
    }
}
