/*
 * Shared helpers for the console run. They cover writing, deleting and tracing files relative to
 * the executable folder, showing MessageBox text gated by configuration, and mapping WebException
 * statuses to Spanish messages. They also cover padding and cleaning strings, running an external
 * program, writing fixed-width error logs, and marking an AppResponse as failed. Where a path
 * argument is blank, the file helpers fall back to AppDomain.CurrentDomain.BaseDirectory.
 * WriteFile, DeleteFile, CreateFileTrace and WriteFileTrace rethrow their exceptions; WriteLog,
 * ExecuteExternalApp and AddMessagesLogFile absorb them.
 */
using ConnectAzure.Models;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using C = ConnectAzure.Enums.ConnectorEnum;
using System.Net;
using System.Diagnostics;

namespace ConnectAzure.Utilities
{
    class Utils 
    {
        /// <summary>
        /// Appends one line to Log\&lt;processName&gt;\Result&lt;shortdate&gt;.txt under the
        /// executable folder and creates the folder when needed. With processName "P" and shortdate
        /// "X" the file is Log\P\ResultX.txt. Nothing happens when active is false, and any failure
        /// is ignored.
        /// </summary>
        public static void WriteLog(string sMessage, string shortdate, string processName, bool active = true)
        {
            try
            {
                if (active)
                {
                    string strCurrentPath = AppDomain.CurrentDomain.BaseDirectory.ToString();
                    
                    strCurrentPath = strCurrentPath.TrimEnd('\\');
                    strCurrentPath = strCurrentPath + "\\Log";
                    if (!Directory.Exists(strCurrentPath + "\\" + processName + "\\")) { Directory.CreateDirectory(strCurrentPath + "\\" + processName + "\\"); };
                    StreamWriter w = new StreamWriter(strCurrentPath + "\\" + processName + "\\Result" + shortdate + ".txt", true);
                    w.WriteLine(sMessage);
                    w.Close();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Overwrites the target file with strData and returns true, creating the folder first. A
        /// blank filePath means the executable folder: filePath "C:\logs\" with fileName "a.txt"
        /// writes C:\logs\a.txt. Errors propagate to the caller.
        /// </summary>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                //Obtiene la ruta del directorio en donde se encuentra el ejecutable.
                string vRutaFileName = AppDomain.CurrentDomain.BaseDirectory;
                // Null.NullString is "", so this tests for a blank path after trimming.
                if (!filePath.Trim().Equals(Null.NullString) ) vRutaFileName = filePath;

                //Verificar que el directorio exista.
                if (!Directory.Exists(vRutaFileName)) Directory.CreateDirectory(vRutaFileName);

                //Obtener el nombre y ruta del archivo.
                vRutaFileName = vRutaFileName.TrimEnd('\\');
                vRutaFileName = string.Format("{0}\\{1}",vRutaFileName.TrimEnd('\\'), fileName);


                //Crea una instancia de un archivo con el nombre generado y establece
                //el parámetro en false para que reescriba sobre el existente.
                StreamWriter w = new StreamWriter(vRutaFileName, false);
                w.Write(strData);
                w.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Treats filePath as the full path of the file and ignores fileName. A relative name
        /// resolves against the current working directory. A blank filePath points at the
        /// executable folder, which File.Exists reports as absent, so nothing is deleted. A missing
        /// file still returns true.
        /// </summary>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                //Obtiene la ruta del directorio en donde se encuentra el ejecutable.
                string vRutaFileName = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString)) vRutaFileName = filePath;

                //Verificar la existencia del archivo
                if (File.Exists(vRutaFileName))
                {
                    File.Delete(vRutaFileName);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns an open writer on fileName inside filePath, or inside the executable folder when
        /// filePath is blank. Note the argument order is name then path. The caller owns the writer
        /// and must close it. With tracing on, an existing file of the same name is appended to;
        /// with tracing off, the file is created or truncated.
        /// </summary>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {
            try
            {
                //Obtiene la ruta del directorio en donde se encuentra el ejecutable.
                string vRutaFileName = AppDomain.CurrentDomain.BaseDirectory;
                if (!filePath.Trim().Equals(Null.NullString)) vRutaFileName = filePath;


                //Verificar que el directorio exista.
                if (!Directory.Exists(vRutaFileName)) Directory.CreateDirectory(vRutaFileName);

                //Obtener el nombre y ruta del archivo.
                vRutaFileName = vRutaFileName.TrimEnd('\\');

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    vRutaFileName = string.Format("{0}\\{1}", vRutaFileName.TrimEnd('\\'), fileName);
                    //Crea una instancia de un archivo con el nombre generado
                    //en modo de agregado para que no reescriba sobre el existente.
                    StreamWriter w2 = File.AppendText(vRutaFileName);
                    return w2;
                }
                else {
                    //Obtener el nombre y ruta del archivo.
                    var nombreArchivoLocal = fileName.Trim();
                    vRutaFileName = string.Format("{0}\\{1}", vRutaFileName.TrimEnd('\\'), nombreArchivoLocal);
                    StreamWriter w2 = new StreamWriter(vRutaFileName);
                    return w2;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// StreamWriter does not flush on each WriteLine by default, so lines reach disk when the
        /// buffer fills or the writer is closed.
        /// </summary>
        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                oWriter2.WriteLine(strData);
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Method ShowMsg - Shows a message box according to the message type and the configuration
        /// </summary>
        public static void ShowMsg(string strMessage, C.MessageType type, string title = "")
        {
            // Only Confirmation, Warning and Error get a " - " before a non-empty title: Error
            // with title "X" gives the box title "ConnectAzure - Error - X".
            if (!GetBoxType(type).Equals("")) title = !title.Equals("") ? " - " + title : "";

            bool blnShowMsg = false;
            var boxTitle = "ConnectAzure - " + GetBoxType(type) + title;

            // Debug text appears only when ShowDebugMessages is true. Error and Mandatory always
            // appear, and other types need ShowAllMessages.
            if (type == C.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages").Equals(true))
                    blnShowMsg = true;
            }
            else
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages").Equals(true) || type == C.MessageType.Error || type == C.MessageType.Mandatory)
                    blnShowMsg = true;
            }

            if (blnShowMsg)
            {
                // Mandatory has no box-type label, so its box shows just the caller's title
                // without the "ConnectAzure - " prefix.
                if (type == C.MessageType.Mandatory) boxTitle = title;
                // MessageBox.Show blocks until the user closes the box, so each shown message
                // pauses the run.
                MessageBox.Show(strMessage, boxTitle);
            }
        }

        /// <summary>
        /// Turns connection-level WebException statuses into user-facing Spanish text; any other
        /// status yields null, which callers must handle.
        /// </summary>
        public static string ConvertWebException(WebException webException)
        {
            switch (webException.Status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return "Falló la conexión a internet.";
                case WebExceptionStatus.ReceiveFailure:
                    return "Falló respuesta desde los servicios.";
                case WebExceptionStatus.SendFailure:
                    return "Falló solicitud de envío.";
                case WebExceptionStatus.RequestCanceled:
                    return "Falló solicitud a servicios fue cancelada.";
                case WebExceptionStatus.TrustFailure:
                    return "Falló de certificado no pudo ser validado.";
                case WebExceptionStatus.SecureChannelFailure:
                    return "Falló conexión usando la conexión SSL.";
                case WebExceptionStatus.Timeout:
                    return "Falló recibiendo la respuesta tiempo de espera agotado.";
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// This method get the box type
        /// </summary>
        public static string GetBoxType(C.MessageType boxType)
        {
            // Debug, Mandatory and any unlisted type fall through to "".
            switch (boxType)
            {
                case C.MessageType.Confirmation:
                    return "Confirmación";
                case C.MessageType.Warning:
                    return "Advertencia";
                case C.MessageType.Error:
                    return "Error";
            }

            return "";
        }

        /// <summary>
        /// Without a hyphen, names longer than 15 characters are cut to 15. A shorter name without
        /// a hyphen has no second part, so it fails into the catch and returns "". With hyphens,
        /// the first part is kept, the second is zero-padded to 3 and the third to 11: "F001-7-123"
        /// becomes "F001" + "007" + "00000000123". Extra parts are ignored.
        /// </summary>
        public static string GetDocumentName(string documentName)
        { 
            if (!documentName.Contains("-") && documentName.Length > 15)
                return documentName.Substring(0, 15);
            else {
                string[] documentSplit = documentName.Split('-');
                try {
                    StringBuilder buildDocuumentName = new StringBuilder();
                    buildDocuumentName.Append(documentSplit[0].ToString().Trim());
                    buildDocuumentName.Append(CompleteString(documentSplit[1].ToString(), 3, '0'));
                    buildDocuumentName.Append(CompleteString(documentSplit[2].ToString(), 11, '0'));
                    return buildDocuumentName.ToString();
                } 
                catch(Exception ex) {
                    ShowMsg(String.Format("Error obteniendo nombre de documento: {0}", documentName), C.MessageType.Debug, "Error");
                    return "";
                }
            }
        }

        /// <summary>
        /// Trims, then left-pads with chr until the length is iLength: ("12", 4, '0') gives "0012".
        /// Longer values are returned whole, never cut.
        /// </summary>
        public static string CompleteString(string value, int iLength, char chr)
        {
            value = value.Trim();
			while (value.Length < iLength)
            {
				value = String.Format("{0}{1}", chr.ToString(), value);
            }
            return value;
        }

        /// <summary>
        /// Starts the program hidden with no shell and waits without a time limit. It returns true
        /// once the program ends, whatever its exit code, and false if starting or waiting throws.
        /// </summary>
        public static bool ExecuteExternalApp(string fileName, string args)
        {
            //Opciones para la ejecucion.
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                UseShellExecute = false,

                FileName = fileName,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };

            bool retorno = false;
            try
            {
                //Ejecutar los argumentos.
                using (Process exeProcess = Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                }

                retorno = true;
            }
            catch
            {
                return false;
            }
            return retorno;
        }

        /// <summary>
        /// Instance method, so it needs a Utils object. It overwrites errorPath with fixed-width
        /// rows, then appends the detail to an ErrorVoucher file in the same folder and, when
        /// licenseException is set, to a LicenseException file. Does nothing for an empty
        /// errorPath.
        /// </summary>
        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
        {
            if (string.IsNullOrEmpty(errorPath)) return;

            try
            {
                string file_name = Path.GetFileNameWithoutExtension(errorPath);
                string fileName = Path.GetFullPath(errorPath); 
                string strPath = Path.GetDirectoryName(errorPath);

                if (!(Directory.Exists(strPath)))
                {
                    DirectoryInfo di = Directory.CreateDirectory(strPath);
                }

                // Null texts become "" here, and '|' becomes '.'.
                ErrorDetail = RemoveAccentMark(ErrorDetail);
                ErrorSolution = RemoveAccentMark(ErrorSolution);
                Origin = RemoveAccentMark(Origin);

                // Opening without the append flag replaces any earlier content of errorPath.
                StreamWriter oWriter = new StreamWriter(fileName);

                if (ErrorDetail.Contains("|"))
                {
                    string[] errors = ErrorDetail.Split('|');
                    foreach (string e in errors)
                        oWriter.WriteLine(DocNumber.PadRight(25) + e.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }
                else
                {
                    // Row layout: DocNumber padded to 25 characters, detail to 500, solution to
                    // 500, origin to 50, then Data. PadRight only pads, so longer values push the
                    // later columns right.
                    oWriter.WriteLine(DocNumber.PadRight(25) + ErrorDetail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                }

                oWriter.Close();

                //codigo para escribir el mensaje de error en el archivo ErrorVoucher
                sourcePath = strPath + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf("\\") + 1);
                sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";
                StreamWriter oWriter2 = new StreamWriter(sourcePath, true);
                oWriter2.WriteLine(ErrorDetail);
                oWriter2.Close();

                if (licenseException)
                {
                    // Continuing the example, this appends to C:\e\LicenseExceptiondoc.txt.
                    string licensePath = sourcePath.Replace("ErrorVoucher", "LicenseException");
                    StreamWriter oWriter3 = new StreamWriter(licensePath, true);
                    oWriter3.WriteLine(ErrorDetail);
                    oWriter3.Close();
                }

            }
            catch (Exception e)
            {
                // Failures are only printed to the console, never rethrown.
                Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
                Console.WriteLine("Executing finally block.");
            }
        }

        /// <summary>
        /// Replaces only acute-accented vowels in both cases and turns '|' into '.'; other
        /// characters such as ñ or ü are kept. Null gives "".
        /// </summary>
        public static string RemoveAccentMark(string data)
        {
            if (data != null)
                return data.Replace("á", "a").Replace("Á", "A").Replace("é", "e").Replace("É", "E").Replace("í", "i").Replace("Í", "I").Replace("ó", "o").Replace("Ó", "O").Replace("ú", "u").Replace("Ú", "U").Replace("|", ".");
            else
                return string.Empty;
        }

        /// <summary>
        /// Drops every newline, carriage return and tab, keeping all other characters in order.
        /// </summary>
        public static String QuitarChar(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);

            foreach (char c in s)
            {
                if (c == '\n' || c == '\r' || c == '\t')
                    continue;
                sb.Append(c);
            }

            s = sb.ToString();
            return s;
        }

        public static string LimpiarEspacios(string cadena)
        {
            // Repeats until no double space remains, so "a    b" becomes "a b". Carriage returns
            // are removed but line feeds are kept.
            while (cadena.Contains("  "))
                cadena = cadena.Replace("  ", " ");
            while (cadena.Contains("\r"))
                cadena = cadena.Replace("\r", "");
            return cadena;
        }

        /// <summary>
        /// Marks the response as failed; Program's ErrorPrograma later uses its Message and
        /// ExitCode for the error file and the process exit code.
        /// </summary>
        public static void ExceptionError1(AppResponse1 response, string message, int ErrorCode)
        {            
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }

        /// <summary>
        /// Does the same for AppResponse2.
        /// </summary>
        public static void ExceptionError2(AppResponse2 response, string message, int ErrorCode)
        {
            response.Success = false;
            response.ExitCode = ErrorCode;
            response.Message = message;
        }
    }
}
