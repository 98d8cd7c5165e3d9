/*
 * Holds the data shapes the updater moves around: a static set of process-wide settings and
 * scratch strings, request and response models for remote services and documents, and the result
 * objects that modules hand between steps. VarGlobal is shared mutable state: ProcesoActualizate
 * copies the caller's four parameters into it and stores the latest error message in Cadena, so
 * later readers see whatever the last step wrote. AppResponse1 carries the run parameters in and
 * the final outcome out, while AppResponse2 is threaded through each check. Several models turn a
 * null field into an empty-string fallback.
 */
using Actualizate.Enums;

namespace Actualizate.Models
{
    /// <summary>
    /// All members are static, so one copy exists per process, and a value set by one step stays
    /// visible to every later step until something overwrites it.
    /// </summary>
    public static class VarGlobal
    {


        public static string vSerialCliente { get; set; } = string.Empty;
        public static string vVersionSoftware { get; set; } = string.Empty;
        public static string vFolderRelease { get; set; } = string.Empty;
        public static string vFolderUpdate { get; set; } = string.Empty;

        public static string appName { get; set; } = string.Empty;
        public static string appPath { get; set; } = string.Empty;
        public static string fileMD5Arch { get; set; } = string.Empty;
        public static string fileGetMD5 { get; set; } = string.Empty;
        public static string ErrorPath { get; set; } = string.Empty;
        public static string FileName { get; set; } = string.Empty;
        public static string fielName { get; set; } = string.Empty;
        public static string documentName { get; set; } = string.Empty;
        public static string resultFileName { get; set; } = string.Empty;
        public static string Cadena { get; set; } = string.Empty;
        public static string vFileControl { get; set; } = string.Empty;
        public static string ActualizateErrorPath1 { get; set; } = string.Empty;
        public static string enameFilePath1 { get; set; } = string.Empty;
        public static string sjsonMd5 { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the string properties, this array has no initializer and stays null until code
        /// assigns it.
        /// </summary>
        public static string[,] arrLineasMD5;
    }
    

    public class Invoice
    {
        public string Serial { get; set; }
        public string ServiceKey { get; set; }
    }

   
    /// <summary>
    /// Shape of the status reply parsed in ModProcess; a Code of "10" together with a true
    /// StatusDay is what lets the file download go ahead.
    /// </summary>
    public class InvoiceJson
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public bool StatusDay { get; set; }
        public bool StatusPiloto { get; set; }
    }

    public class ResponseModel
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public long ReferenceCode { get; set; }
        public string QRData { get; set; }
        public int VoucherBalance { get; set; }
        public bool LicenseException { get; set; }
        public string InternalMessage { get; set; }
        public bool IsTestEntry { get; set; }
        public string Response { get; set; }

        /// <summary>
        /// Sets IsTestEntry to false, so a new response counts as a real entry unless a caller sets
        /// it.
        /// </summary>
        public ResponseModel()
        {
            IsTestEntry = false;
        }
    }
    /// <summary>
    /// The defaults describe a run that has not finished: Success is false and ExitCode is 0 (OK).
    /// The four parameter strings start null and must be set before ProcesoActualizate, which calls
    /// Trim on them.
    /// </summary>
    public class AppResponse1
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        public string serialCliente { get; set; }
        public string versionSoftware { get; set; }
        public string folderRelease { get; set; }
        public string folderUpdate { get; set; }
        public AppResponse1()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ConnectorEnum.ExitCodeEnum.OK;
        }
    }
    /// <summary>
    /// Step result handed from check to check; strTexto carries a payload such as the raw JSON of
    /// the status reply.
    /// </summary>
    public class AppResponse2
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        public string strTexto { get; set; }
        public AppResponse2()
        {
            Success = false;
            Message = string.Empty;
            ExitCode = (int)ConnectorEnum.ExitCodeEnum.OK;
        }
    }

    public class LoadDocumentModel
    {
        private string _EmmiterID;
        private string _DocumentName;
        private string _DocumentDate;
        private string _DocumentType;
        private string _Data;
        private string _Token;
        private string _ContactName;
        private string _ContactEmail;
        /// <summary>
        /// Each getter substitutes an empty string for a null backing field, so reading EmitterID
        /// after setting it to null yields "" while the field itself stays null.
        /// </summary>
        public string EmitterID
        {
            get => _EmmiterID ?? "";
            set => _EmmiterID = value;
        }
        public string DocumentName
        {
            get => _DocumentName ?? "";
            set => _DocumentName = value;

        }
        public long DocumentNumber { get; set; }

        public string DocumentDate
        {
            get => _DocumentDate ?? "";
            set => _DocumentDate = value;
        }

        public string DocumentType
        {
            // Falls back to the enum name instead of "", so an unset type reads as "None".
            get => _DocumentType ?? Enums.ConnectorEnum.DocumentTypeEnum.None.ToString();
            set => _DocumentType = value;
        }

        public string Data
        {
            get => _Data ?? "";
            set => _Data = value;
        }
        public string Token
        {
            get => _Token ?? "";
            set => _Token = value;
        }
        public bool SendNotification { get; set; }
        public string ContactName
        {
            get => _ContactName ?? "";
            set => _ContactName = value;
        }
        public string ContactEmail
        {
            get => _ContactEmail ?? "";
            set => _ContactEmail = value;
        }
        public bool TestStage { get; set; }
        
        public int DocumentClass { get; set; }

    }
    
    public class NotificationModel
    {

        private string _UserName;
        private string _Message;
        private string _Token;
        /// <summary>
        /// Same null-to-empty pattern as LoadDocumentModel.
        /// </summary>
        public string Username
        {
            get => _UserName ?? "";
            set => _UserName = value;
        }

        public string Message
        {
            get => _Message ?? "";
            set => _Message = value;
        }
        public string Token
        {
            get => _Token ?? "";
            set => _Token = value;
        }

    }
    public class ErrorRegisterLogModel
    {
        public string DocumentNumber { get; set; }
        public string ErrorDetail { get; set; }
        public string ErrorSolution { get; set; }
        public string Data { get; set; }
        public string Origin { get; set; }
    }

    public class PayloadData
    {
        public string Request { get; set; }

        public string Response { get; set; }
        public bool Success { get; set; }
    }

    public class IncorrectDocument
    {
        public long EntryId { get; set; }
        public string DocumentStatus { get; set; }
    }
}
