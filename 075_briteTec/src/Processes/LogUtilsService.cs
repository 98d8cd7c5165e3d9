/*
 * Writes result and trace files, shows message boxes, and records the voucher balance for the
 * connector. ShowMsg uses the message type and the ShowAllMessages, ShowDebugMessages and
 * saveTraceInFile settings to decide whether to show a box and whether to append a line to a daily
 * trace file. WriteBalance fetches the balance through the injected voucher balance service and
 * writes it into a fixed-name file beside the operation file. CreateFolderAndFileByProcess
 * prepares a per-process log folder and file with CreateFolder and CreateFileInDirectory, then
 * logs the masked input and the authentication state through writeInFile. Folder and file errors
 * in those helpers are routed to eConnectorError.txt through WriteFile.
 */
namespace briteTec.Processes
{
    using System;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using global::briteTec.Enums;
    using global::briteTec.Models;
    using global::briteTec.Services;
    using global::briteTec.Utilities;

    /// <summary>
    /// The log utils.
    /// </summary>
    public class LogUtilsService : ILogUtils
    {
        private readonly ILicensePackageValidatorService _licServices;
        private readonly IVoucherBalanceService _voucherBalanceService;

        public LogUtilsService(ILicensePackageValidatorService licServices, IVoucherBalanceService voucherbalanceservice)
        {
            _licServices = licServices;
            _voucherBalanceService = voucherbalanceservice;
        }

        /// <summary>
        /// The write file.
        /// </summary>
        /// <param name="strData"> The str data.</param>
        /// <param name="filePath"> The file path.</param>
        /// <param name="fileName"> The file name.</param>
        /// <returns> The <see cref="bool"/>.</returns>
        public bool WriteFile(string strData, string filePath, string fileName)
        {
            // Defaults to the application base directory; any filePath other than
            // Models.Null.NullString replaces it. filePath must not be null, since Trim is called
            // on it.
            string fullFilePath = AppDomain.CurrentDomain.BaseDirectory;

            if (!filePath.Trim().Equals(Models.Null.NullString))
            {
                fullFilePath = filePath;
            }

            // The directory is created when absent, so the first write into a new path succeeds.
            if (!Directory.Exists(fullFilePath))
            {
                Directory.CreateDirectory(fullFilePath);
            }

            // Trailing backslashes are stripped before exactly one is added, so "D\" and "D" both
            // give "D\" followed by fileName.
            fullFilePath = fullFilePath.TrimEnd('\\');
            fullFilePath = string.Format("{0}\\{1}", fullFilePath.TrimEnd('\\'), fileName);
            // The file is overwritten, not appended, so a result file holds only this run's result.
            StreamWriter objWriter = new StreamWriter(fullFilePath, false);
            objWriter.Write(strData);
            objWriter.Close();
            // Always returns true. I/O errors, such as a locked or unwritable file, propagate as
            // exceptions rather than producing false.
            return true;
        }

        /// <summary>
        /// The show message.
        /// </summary>
        /// <param name="strMessage"> The str message.</param>
        /// <param name="type"> The type.</param>
        public void ShowMsg(string strMessage, ConnectorEnum.MessageType type)
        {
            // Passes an empty title, so the caption is just the fixed prefix and the type label.
            this.ShowMsg(strMessage, type, string.Empty);
        }

        /// <summary>
        /// The show message.
        /// </summary>
        /// <param name="strMessage"> The str message.</param>
        /// <param name="title"> The title.</param>
        /// <param name="type"> The type.</param>
        public void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title)
        {
            // The title gets a " - " separator only for types that have a label (Confirmation,
            // Warning, Error). For other types it stays as passed, which matters for Mandatory
            // because that caption becomes the bare title.
            if (!this.GetBoxType(type).Equals(string.Empty))
            {
                title = !string.IsNullOrEmpty(title) ? " - " + title : string.Empty;
            }

            bool showMsg = false;
            // For example, type Error with title "X" gives the prefix, then "Error", then " - X".
            // For Debug or Mandatory with no title, the caption is just the prefix.
            string caption = "zalveNix - " + this.GetBoxType(type) + title;

            // Debug messages appear only when ShowDebugMessages is on, whatever ShowAllMessages
            // says. Error and Mandatory messages always appear. Confirmation, Warning and any
            // other type need ShowAllMessages.
            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                {
                    showMsg = true;
                }
            }
            else if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory)
            {
                showMsg = true;
            }

            if (showMsg)
            {
                if (type == ConnectorEnum.MessageType.Mandatory)
                {
                    caption = title;
                }

                // MessageBox.Show blocks until the user closes the box, so the connector pauses
                // here.
                MessageBox.Show(strMessage, caption);
            }

            // Tracing does not depend on whether a box was shown, so suppressed messages are still
            // logged.
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                // One file per day in the base directory, named yyyy_MM_dd_trace.txt. Each line
                // starts with HH:mm:ss, followed by the caption and the message.
                string fileName = string.Format("{0}_trace.txt", DateTime.Now.ToString("yyyy_MM_dd"));
                string data = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), caption, strMessage);
                // The daily trace is appended to, one line per message.
                File.AppendAllText(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\'), fileName), data + Environment.NewLine);
            }
        }

        /// <summary>
        /// The write balance.
        /// </summary>
        /// <param name="OperationData">The operation data.</param>
        /// <param name="tenantCode">The tenant code.</param>
        /// <param name="token">The processToken.</param>
        /// <returns>The <see cref="AppResponse"/>.</returns>
        public AppResponse WriteBalance(string OperationData, string tenantCode, AccessTokenModel token)
        {
            // Only WebException is caught, and it yields a failed AppResponse with exit code
            // LoadDocumentException. Other errors, such as an unwritable folder, reach the caller.
            try
            {
                // The service result is returned even when it reports failure, and the file is
                // then written from whatever IntValue it carries.
                AppResponse serviceResponse = this._voucherBalanceService.GetBalanceAndExpirationDate(tenantCode);

                if (string.IsNullOrEmpty(serviceResponse.ValidationDateString))
                {
                    // A missing expiration date is written as DateTime.MinValue in yyyyMMdd form,
                    // which is "00010101".
                    serviceResponse.ValidationDateString = DateTime.MinValue.ToString("yyyyMMdd");
                }

                // The balance file goes in the same folder as OperationData. A bare file name
                // yields an empty directory, so CUFE_SALDO.txt is then created relative to the
                // current working directory.
                string directoryName = Path.GetDirectoryName(OperationData);
                if (directoryName.Length > 0 && !directoryName.EndsWith("\\"))
                {
                    directoryName += "\\";
                }

                directoryName += "CUFE_SALDO.txt";

                StreamWriter objWriter = new StreamWriter(directoryName, false);
                // One line holds the balance left-padded with zeros to nine digits, a pipe, and
                // the date. For example, 125 with no date gives "000000125|00010101". The file is
                // overwritten on each call.
                objWriter.WriteLine(serviceResponse.IntValue.ToString().PadLeft(9, '0') + "|" + serviceResponse.ValidationDateString);
                objWriter.Close();

                return serviceResponse;
            }
            catch (WebException)
            {
                return new AppResponse(
                       false,
                       TextProvider.GetMessageVoucherAvailable(3),
                       ConnectorEnum.ExitCode.LoadDocumentException);
            }
        }

        /// <summary>
        /// Returns the combined path even when creation fails, so callers may receive a path that
        /// does not exist; the error goes to eConnectorError.txt through WriteFile.
        /// </summary>
        public string CreateFolder(string path, string folderName)
        {
            string value = string.Empty;
            try
            {
                // Path.Combine returns folderName alone when it is a rooted path, ignoring path.
                value = System.IO.Path.Combine(path, folderName);
                 
                if (!System.IO.Directory.Exists(value))
                {
                    System.IO.Directory.CreateDirectory(value);
                }
            }
            catch (Exception ex)
            {
                WriteFile("No se tiene permiso para crear una carpeta en la ruta : " + value + " - " + ex.Message, string.Empty, "eConnectorError.txt");
            }

            return value;
        }
        /// <summary>
        /// Replaces any earlier ResultProcess-&lt;name&gt;.txt with an empty file: name "run1"
        /// gives ResultProcess-run1.txt inside fullpath. On failure the combined path is still
        /// returned.
        /// </summary>
        public string CreateFileInDirectory(string nameFileLog, string fullpath)
        {
            string value = string.Empty;
            try
            {
                string file = @"ResultProcess-" + nameFileLog + ".txt";

                value = System.IO.Path.Combine(fullpath, file);
                if (System.IO.File.Exists(value))
                {
                    System.IO.File.Delete(value);
                }

                // The writer returned by CreateText is closed at once so the file is not held open
                // when writeInFile appends to it.
                System.IO.File.CreateText(value).Close();
            }
            catch (Exception ex)
            {
                WriteFile("No se tiene permiso para crear archivos  en la ruta : " + fullpath + " - " + ex.Message, string.Empty, "eConnectorError.txt");
            }
            return value;
        }
        /// <summary>
        /// Appends a block framed by dashed lines holding the current time, the message type name
        /// and the text. Append mode creates the file if it is missing.
        /// </summary>
        public void writeInFile(string fileRoute, string messsage, ConnectorEnum.MessageType messageType)
        {
            try
            {
                StreamWriter objWriter = new StreamWriter(fileRoute, true);
                objWriter.WriteLine("--------------------------------------");
                objWriter.WriteLine(string.Format("Fecha:{0}", DateTime.Now));
                objWriter.WriteLine("Tipo Log:" + Enum.GetName(typeof(ConnectorEnum.MessageType), messageType));
                objWriter.WriteLine("Message: " + messsage);
                objWriter.WriteLine("--------------------------------------");
                objWriter.Close();
            }
            catch (Exception ex)
            {
                WriteFile("Ocurrio un error al intentar escribir en el archivo: " + fileRoute + " - " + ex.Message, string.Empty, "eConnectorError.txt");
            }
        }
        /// <summary>
        /// Does nothing unless saveTraceInFile is on. When it is on, the folder and file paths are
        /// handed back through the ref parameters for later writeInFile calls.
        /// </summary>
        public void CreateFolderAndFileByProcess(ref string fullpathFile, ref string fullpath, string nameFileLog, string path, string nameLog, SecurityModel userValidation, string args)
        {
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                fullpath = CreateFolder(path, nameLog);
                fullpathFile = CreateFileInDirectory(nameFileLog, fullpath);

                // userValidation and its accessToken must not be null here. Only whether
                // Access_token is present is logged, not the token itself.
                string messageAuthenticated = userValidation.accessToken.Access_token != null ? "usuario autenticado" : "usuario no autenticado";

                string loggedArgs = args;
                if (!string.IsNullOrEmpty(args))
                {
                    // The raw arguments are split on commas in the same order ParameterService
                    // reads them, so the field at Parameter.Password's position is masked. If that
                    // position were 4, "a,b,c,d,pw" would be logged as "a,b,c,d,****".
                    string[] argParts = args.Split(',');
                    int passwordIndex = ConnectorEnum.Parameter.Password.GetHashCode();
                    // A list too short to reach the password position is logged unchanged.
                    if (argParts.Length > passwordIndex)
                    {
                        argParts[passwordIndex] = "****";
                        loggedArgs = string.Join(",", argParts);
                    }
                }

                writeInFile(fullpathFile,"Entrada de datos: " + loggedArgs,ConnectorEnum.MessageType.Confirmation);
                writeInFile(fullpathFile, "companykey " + userValidation.companyKey + " y token:" + messageAuthenticated, ConnectorEnum.MessageType.Confirmation);
            }
        }

        /// <summary>
        /// The get box type.
        /// </summary>
        /// <param name="boxType"> The box type.</param>
        /// <returns> The <see cref="string"/>.</returns>
        private string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            // Only three types get a label. Debug, Mandatory and any other value return an empty
            // string, which ShowMsg uses to decide how to format the title.
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation:
                    return "Confirmación";

                case ConnectorEnum.MessageType.Warning:
                    return "Advertencia";

                case ConnectorEnum.MessageType.Error:
                    return "Error";

                default:
                    return string.Empty;
            }
        }
    }
}
