/*
 * Collects static helpers that the connector's services call: writing and deleting files, showing
 * messages and tracing them to a daily file, fixed-width error logs, decoding document numbers and
 * classes, reading attachments, and checking connectivity, TLS and .NET versions. Behaviour that
 * depends on configuration is read on every call through AppConfigUtils (ShowDebugMessages,
 * ShowAllMessages, saveTraceInFile, APITimeout, GeneralAPI), so a changed setting applies at once.
 * The only shared state is the serializer field, which the TLS report uses. No method needs
 * another to be called first. A failure is thrown, turned into an AppResponse or exit code,
 * printed to the console or answered by returning the input, depending on the method.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using briteTec.Enums;
using briteTec.Models;
using briteTec.Processes;
using Microsoft.Win32;
#endregion

namespace briteTec.Utilities
{
    /// <summary>
    /// Funciones de archivos, mensajes, red y registro que usan los servicios del conector.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The default JSON length limit is raised to int.MaxValue so a large payload serializes
        /// without an exception. This single instance is shared by every call of
        /// GetInfoTLSValidation.
        /// </summary>
        private static readonly JavaScriptSerializer jsSerializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        /// <summary>
        /// Overwrites fileName in filePath, or in the application folder when filePath is empty.
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            string sPath = AppDomain.CurrentDomain.BaseDirectory;
            // Any filePath whose trimmed form differs from Null.NullString replaces the
            // application folder. A null filePath throws on Trim.
            if (!filePath.Trim().Equals(Null.NullString))
                sPath = filePath;

            // Missing folders, nested ones included, are created so the writer below can open the
            // file.
            if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);

            // Trailing backslashes are trimmed before the join, so "C:\out\" with "a.txt" gives
            // "C:\out\a.txt" and not a doubled separator.
            sPath = string.Format("{0}\\{1}", sPath.TrimEnd('\\'), fileName);
            // The false argument means overwrite: an existing file loses its old content.
            StreamWriter sw = new StreamWriter(sPath, false);
            sw.Write(strData);
            sw.Close();
            // True is returned whenever the write gets this far; a write failure comes out as an
            // exception, never as false.
            return true;
        }

        /// <summary>
        /// Deletes fileName in the folder path when it is there.
        /// </summary>
        public static void DeleteFileIfExists(string path, string fileName)
        {
            string file = Path.Combine(path, fileName);
            // A missing file is not an error; nothing happens.
            if (File.Exists(file)) File.Delete(file);
        }

        /// <summary>
        /// Shows the message according to configuration (Debug needs ShowDebugMessages, Error and
        /// Mandatory are always shown, the rest need ShowAllMessages) and traces it when
        /// saveTraceInFile is set.
        /// </summary>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // Only Confirmation, Warning and Error have a box label. For those, a non-empty title
            // gets a " - " separator, so Warning with "Envío" gives the prefix, "Advertencia",
            // then " - Envío". For the other types the title is appended with no separator.
            if (!GetBoxType(type).Equals("")) title = !title.Equals("") ? " - " + title : "";
            bool opShow = false;
            string boxTitle = "zalveNix - " + GetBoxType(type) + title;

            // Debug depends on ShowDebugMessages alone; ShowAllMessages does not show it.
            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages")) opShow = true;
            }
            else if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error ||
                     type == ConnectorEnum.MessageType.Mandatory) opShow = true;

            if (opShow)
            {
                // Mandatory messages show only the caller's title, without the prefix. Because
                // they are always shown, the trace line also carries that bare title.
                if (type == ConnectorEnum.MessageType.Mandatory) boxTitle = title;
                MessageBox.Show(strMessage, boxTitle);
            }

            // Tracing does not depend on opShow, so messages that are not shown are still written
            // to the trace.
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                // There is one trace file per day, named by year_month_day, in the application
                // folder. Each line's time stamp has only hours, minutes and seconds.
                string traceFileName = string.Format("{0}_trace.txt", DateTime.Now.ToString("yyyy_MM_dd"));
                string traceMessage = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), boxTitle, strMessage);
                // The daily trace is appended to, one line per message.
                File.AppendAllText(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\'), traceFileName), traceMessage + Environment.NewLine);
            }
        }

        private static string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            // An empty string marks a type with no box label; ShowMsg relies on it to leave out
            // the separator.
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation: return "Confirmación";
                case ConnectorEnum.MessageType.Warning: return "Advertencia";
                case ConnectorEnum.MessageType.Error: return "Error";
                default: return "";
            }
        }

        /// <summary>
        /// Mensaje for exception to response
        /// </summary>
        public static void ExceptionError(AppResponse response, string message, int ErrorCode)
        {
            // Fills the caller's response in place; nothing is returned.
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }

        /// <summary>
        /// Maps connection-level statuses to user messages in Spanish.
        /// </summary>
        public static string ConvertWebException(WebException webException)
        {
            switch (webException.Status)
            {
                // Name-resolution and connect failures, the proxy's included, are all reported as
                // a lost internet connection.
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return "Falló la conexión a internet, intente nuevamente en unos segundos.";
                case WebExceptionStatus.ReceiveFailure: return "Falló respuesta desde los servicios.";
                case WebExceptionStatus.SendFailure: return "Falló solicitud de envío.";
                case WebExceptionStatus.RequestCanceled: return "Falló solicitud a servicios fue cancelada.";
                case WebExceptionStatus.TrustFailure: return "Falló de certificado no pudo ser validado.";
                case WebExceptionStatus.SecureChannelFailure: return "Falló conexión usando la conexión SSL.";
                case WebExceptionStatus.Timeout: return "Falló recibiendo la respuesta tiempo de espera agotado.";
                // Every other status, ProtocolError for an HTTP error answer among them, falls
                // back to the general message.
                default: return "Falló general de acceso al servicio de proveedor tecnológico.";
            }
        }

        /// <summary>
        /// APITimeout in seconds (120 when unset), returned in milliseconds.
        /// </summary>
        public static int GetTimeout()
        {
            // A setting of 0, a negative value or no setting gives 120 seconds; APITimeout 30
            // gives 30000 ms.
            int timeOutSeconds = AppConfigUtils.GetGlobalSettingInteger("APITimeout") > 0 ? AppConfigUtils.GetGlobalSettingInteger("APITimeout") : 120;
            return timeOutSeconds * 1000;
        }

        /// <summary>
        /// Adds an inherited modify rule for the local users to the folder.
        /// </summary>
        public static ConnectorEnum.ExitCode GetAccess(string path)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                DirectorySecurity dSecurity = dirInfo.GetAccessControl();
                // The group is chosen by its well-known SID rather than by name, so it resolves
                // whatever the display language.
                IdentityReference users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                // Modify with both inherit flags and no propagation limit reaches the folder, its
                // files and its subfolders.
                FileSystemAccessRule rule = new FileSystemAccessRule(users, FileSystemRights.Modify, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);
                dSecurity.AddAccessRule(rule);
                dirInfo.SetAccessControl(dSecurity);
                return ConnectorEnum.ExitCode.OK;
            }
            catch (Exception)
            {
                // Any failure, such as a missing folder or no right to change the ACL, becomes
                // AccessNotAllowed; the cause is not kept.
                return ConnectorEnum.ExitCode.AccessNotAllowed;
            }
        }

        /// <summary>
        /// F is an invoice, C and J a credit note, D a debit note.
        /// </summary>
        public static ConnectorEnum.DocumentClass GetDocumentClass(string type)
        {
            // The code is trimmed and upper-cased first, so " f " is an invoice; an unknown code
            // gives None.
            switch (type.Trim().ToUpper())
            {
                case "F": return ConnectorEnum.DocumentClass.Invoice;
                case "C":
                case "J": return ConnectorEnum.DocumentClass.CreditNote;
                case "D": return ConnectorEnum.DocumentClass.DebitNote;
                default: return ConnectorEnum.DocumentClass.None;
            }
        }

        /// <summary>
        /// The first 4 characters of the file name are the series and the rest is divided by 10000,
        /// for example "SETF00001230000" gives "SETF-123".
        /// </summary>
        public static string GetDocumentNumber(string document)
        {
            try
            {
                string onlyDocument = Path.GetFileNameWithoutExtension(document);
                // A name shorter than four characters throws here, and the catch returns the input
                // unchanged.
                string serie = onlyDocument.Substring(0, 4);
                long intnumber;
                // Integer division drops the last four digits: "00001230000" parses to 1230000 and
                // gives 123, and "00001235555" also gives 123. When the rest is not a number,
                // TryParse leaves 0, so "ABCDxyz" gives "ABCD-0".
                if (long.TryParse(onlyDocument.Substring(4), out intnumber)) intnumber = intnumber / 10000;
                return serie + "-" + intnumber;
            }
            catch (Exception)
            {
                return document;
            }
        }

        /// <summary>
        /// Writes the error register of a document into errorPath, and the error detail into
        /// ErrorVoucher&lt;source name&gt;.txt beside it (and LicenseException&lt;...&gt;.txt for a
        /// licence exception).
        /// </summary>
        public static void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            // Without an error path nothing is written, not even the ErrorVoucher file.
            if (string.IsNullOrEmpty(errorPath)) return;
            try
            {
                string folder = Path.GetDirectoryName(errorPath);
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                // Accents and commas are removed from the three text fields only; DocNumber and
                // Data keep theirs.
                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);
                // The file is opened without append, so each call replaces the register with this
                // document's lines.
                StreamWriter sw = new StreamWriter(Path.GetFullPath(errorPath));
                foreach (string dato in ErrorDetail.Split('|'))
                    sw.WriteLine(DocNumber.PadRight(25) + dato.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                sw.Close();

                // The detail file sits in the register's folder and is named after the source file
                // with ErrorVoucher in front. It is appended to across calls.
                sourcePath = folder + "\\ErrorVoucher" + Path.GetFileName(sourcePath);
                // The source extension becomes .txt, so "SETF1.xml" turns into
                // "ErrorVoucherSETF1.txt". A source name with no dot makes Substring throw; the
                // catch prints it after the register has already been written.
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";
                StreamWriter swe = new StreamWriter(sourcePath, true);
                swe.WriteLine(ErrorDetail);
                swe.Close();

                if (licenseException)
                {
                    // Uses the same path with ErrorVoucher replaced by LicenseException and
                    // appends the same detail.
                    StreamWriter sww = new StreamWriter(sourcePath.Replace("ErrorVoucher", "LicenseException"), true);
                    sww.WriteLine(ErrorDetail);
                    sww.Close();
                }
            }
            catch (Exception e)
            {
                // Errors are only printed here; the caller gets no signal that logging failed.
                Console.WriteLine("Exception: " + e.Message);
            }
        }

        /// <summary>
        /// Remove accent mark in a string
        /// </summary>
        public static string RemoveAccentMark(string data) => data?.Replace("á", "a")
                                                                .Replace("Á", "A")
                                                                .Replace("é", "e")
                                                                .Replace("É", "E")
                                                                .Replace("í", "i")
                                                                .Replace("Í", "I")
                                                                .Replace("ó", "o")
                                                                .Replace("Ó", "O")
                                                                .Replace("ú", "u")
                                                                .Replace("Ú", "U")
                                                                .Replace(",", "") ?? "";

        /// <summary>
        /// File name of path without the given extension, matched without case: "C:\in\SETF1.XML"
        /// with ".XML" gives "SETF1".
        /// </summary>
        public static string GetNameWithoutExtension(string path, string extension)
        {
            // A null path is read as "", which gives "".
            string name = Path.GetFileName(path ?? "");
            // The match ignores case, so ".XML" also strips ".xml". A name that does not end with
            // the extension is returned whole, extension included.
            return name.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - extension.Length) : name;
        }

        /// <summary>
        /// Folder in which the per-run log folders are created: the folder of the result file path.
        /// </summary>
        public static string ReplaceNameToCreateFolder(string path)
        {
            // Null or empty falls back to the application folder. Otherwise the file name is
            // dropped, so "C:\out\res.txt" gives "C:\out".
            return string.IsNullOrEmpty(path) ? AppDomain.CurrentDomain.BaseDirectory : Path.GetDirectoryName(path);
        }

        /// <summary>
        /// Each CRLF-separated line of the list file is an attachment path, read as Base64.
        /// </summary>
        public static List<AdditionalAttachment> GetAttachmentsData(string listPath)
        {
            List<AdditionalAttachment> attachments = new List<AdditionalAttachment>();
            // A missing list file gives an empty list, not an error.
            if (!File.Exists(listPath)) return attachments;
            // Splits on CRLF and on bare LF and drops empty lines. A line of spaces survives the
            // split, but its trimmed path then fails File.Exists.
            foreach (string line in File.ReadAllText(listPath).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string file = line.Trim();
                // Listed files that don't exist are skipped without notice, so the result can be
                // shorter than the list.
                if (!File.Exists(file)) continue;
                // Each file is read whole into memory and kept as Base64, about four thirds of its
                // size.
                attachments.Add(new AdditionalAttachment { filename = Path.GetFileName(file), base64 = Convert.ToBase64String(File.ReadAllBytes(file)) });
            }
            return attachments;
        }

        /// <summary>
        /// Writes the tenant line ("tenant|user|pass") back into the company document.
        /// </summary>
        public static AppResponse WriteTenantCode(string documentPath, string tenantCode)
        {
            try
            {
                // The whole file is replaced with tenantCode.
                File.WriteAllText(documentPath, tenantCode);
                return new AppResponse(true, "Empresa registrada", ConnectorEnum.ExitCode.OK);
            }
            catch (Exception ex)
            {
                // Any write failure becomes a failed response with SupplyCompanyException that
                // carries the exception message.
                return new AppResponse(false, "Error escribiendo el código de la empresa: " + ex.Message, ConnectorEnum.ExitCode.SupplyCompanyException);
            }
        }

        /// <summary>
        /// Writes the supply package cost into the file operationData.
        /// </summary>
        public static AppResponse WriteSupplyCost(string operationData)
        {
            string exMessage = string.Empty;
            // The validator reports failure by filling exMessage instead of throwing. A non-empty
            // message means the cost is not used.
            decimal cost = LicensePackageValidator.GetSupplyPackageCost(ref exMessage);
            if (!string.IsNullOrEmpty(exMessage))
                return new AppResponse(false, "Error consultando el costo del aprovisionamiento: " + exMessage, ConnectorEnum.ExitCode.QueryException);

            // decimal.ToString uses the current culture, so the decimal separator written depends
            // on the machine's settings. The file is overwritten, and the same text goes into the
            // response.
            File.WriteAllText(operationData, cost.ToString());
            return new AppResponse(true, cost.ToString(), ConnectorEnum.ExitCode.OK);
        }

        /// <summary>
        /// Checks TLS 1.2 against the support service and reports a failure for the tenant.
        /// </summary>
        public static void TLSValidation(ParametersModel parameters)
        {
            // Bypass users skip both the check and the report.
            if (parameters.byPassUser) return;
            TlsValidationResponse tlsResponse = GeneralService.GetTLSValidation();
            GeneralService.UpdateTLSValidation(parameters.tenantCode, tlsResponse);
        }

        /// <summary>
        /// JSON of the machine's operating-system data for the tenant's TLS report.
        /// </summary>
        public static string GetInfoTLSValidation(string cloudTenant, bool isValid)
        {
            OSInformation info = new OSInformation
            {
                CloudTenant = cloudTenant,
                Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
                Is64BitProcess = Environment.Is64BitProcess,
                MachineName = Environment.MachineName,
                UserName = Environment.UserName,
                ServicePack = Environment.OSVersion.ServicePack,
                OSVersion = Environment.OSVersion.Version.ToString(),
                OSVersionDesc = Environment.OSVersion.VersionString,
                IsValid = isValid
            };
            // The OS data is serialized to JSON and placed as a string inside the action, which is
            // serialized again, so the inner JSON arrives escaped. The whole result is then
            // URL-escaped for use inside a URL.
            return Uri.EscapeDataString(jsSerializer.Serialize(new TlsValidationAction(cloudTenant, isValid, jsSerializer.Serialize(info))));
        }

        /// <summary>
        /// Open when the general API answers its connection test.
        /// </summary>
        public static ConnectionState TestCX()
        {
            try
            {
                // The trailing slash is trimmed, so a base URL with or without one yields a single
                // separator before Test/TestCx.
                HttpWebRequest oWebReq = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("GeneralAPI").TrimEnd('/') + "/Test/TestCx");
                oWebReq.Method = "GET";
                oWebReq.Accept = "application/json";
                oWebReq.Timeout = GetTimeout();
                using (HttpWebResponse webResponse = (HttpWebResponse)oWebReq.GetResponse())
                {
                    // Only 200 counts as open; another success code such as 204 gives Closed.
                    return webResponse.StatusCode == HttpStatusCode.OK ? ConnectionState.Open : ConnectionState.Closed;
                }
            }
            catch (Exception)
            {
                // Error answers reach this catch as a WebException from GetResponse and, like
                // timeouts and malformed URLs, give Closed.
                return ConnectionState.Closed;
            }
        }

        public static bool PingHost(string nameOrAddress)
        {
            // An empty or blank name is replaced by a default host.
            if (nameOrAddress.Trim().Equals(string.Empty)) nameOrAddress = "www.google.com";
            try
            {
                using (Ping pinger = new Ping())
                {
                    // Any reply status other than Success, such as TimedOut, returns false.
                    return pinger.Send(nameOrAddress).Status == IPStatus.Success;
                }
            }
            catch (PingException)
            {
                return false;
            }
        }

        /// <summary>
        /// Installed .NET Framework versions below 4, one a line.
        /// </summary>
        public static string GetVersionFromRegistry()
        {
            string value = "";
            // The 32-bit registry view is opened explicitly, so a 64-bit process reads the same
            // keys as a 32-bit one.
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                if (ndpKey == null) return value;
                foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                {
                    // The v4 key is left to CheckFor45PlusVersion, and subkeys that don't start
                    // with "v" are skipped.
                    if (versionKeyName == "v4" || !versionKeyName.StartsWith("v")) continue;
                    RegistryKey versionKey = ndpKey.OpenSubKey(versionKeyName);
                    // Each entry is the key name, two spaces, its Version value ("" when absent)
                    // and " \r", so entries are separated by a bare carriage return.
                    value = value + versionKeyName + "  " + (string)versionKey.GetValue("Version", "") + " \r";
                }
            }
            return value;
        }

        /// <summary>
        /// The .NET Framework 4.5+ version from its release number; "" when not installed.
        /// </summary>
        public static string CheckFor45PlusVersion()
        {
            int releaseKey = 0;
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                // A missing key or value leaves 0, which matches no threshold.
                if (ndpKey != null && ndpKey.GetValue("Release") != null) releaseKey = (int)ndpKey.GetValue("Release");
            }
            // Thresholds are tested from the highest down and the first match wins: a release of
            // 400000 fails the first four and gives "v4.6.2".
            if (releaseKey >= 528040) return "v4.8 o superior";
            if (releaseKey >= 461808) return "v4.7.2";
            if (releaseKey >= 461308) return "v4.7.1";
            if (releaseKey >= 460798) return "v4.7";
            if (releaseKey >= 394802) return "v4.6.2";
            if (releaseKey >= 378389) return "v4.5";
            // Anything below 378389, including the 0 of a missing key, gives "".
            return "";
        }
    }
}
