using System;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using PDExcelFensatix.Enums;

namespace PDExcelFensatix.Utilities
{
    #region "Clase útil"

    internal class Utils
    {
        #region "Metodos Publicos"

        /// <summary>
        /// Se anexan mensajes de log en un archivo de trazabilidad en formato de texto
        /// </summary>
        /// <param name="sMessage">mensaje a anexar</param>
        /// <param name="shortdate">fecha inicial del tiempo</param>
        /// <param name="processName">nombre del proceso (Envío o recepción)</param>
        /// <param name="active">parametro para validar si se debe anexar la información</param>
        public static void WriteLog(string sMessage, string shortdate, string processName, bool active = true)
        {
            try
            {
                if (active)
                {
                    string strLogPath = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
                    strLogPath = strLogPath.TrimEnd(new Char[] { '\\' }) + "\\Log";

                    if (!Directory.Exists(strLogPath + "\\" + processName + "\\"))
                        Directory.CreateDirectory(strLogPath + "\\" + processName + "\\");

                    StreamWriter sw = new StreamWriter(strLogPath + "\\" + processName + "\\" + "Result" + shortdate + ".txt", true);
                    sw.WriteLine(sMessage);
                    sw.Close();
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Crea un archivo de texto a partir de una cadena de datos
        /// </summary>
        /// <param name="strData">Cadena de datos para escribir a un archivo de texto.</param>
        /// <param name="filePath">Ruta en la cual se creara el archivo de texto.</param>
        /// <param name="fileName">Nombre del archivo de texto.</param>
        /// <returns>Devuelve True si el proceso de escritura ha finalizado.</returns>
        public static bool WriteFile(string strData, string filePath, string fileName)
        {
            try
            {
                string FilePath;
                FilePath = System.AppDomain.CurrentDomain.BaseDirectory;

                // An empty or blank filePath falls back to the application folder; a null one
                // throws.
                if (!filePath.Trim().Equals(Null.NullString))
                    FilePath = filePath;

                if (!Directory.Exists(FilePath))
                    Directory.CreateDirectory(FilePath);


                FilePath = FilePath.TrimEnd(new Char[] { '\\' });
                // Trailing backslashes are trimmed so the join yields exactly one separator.
                FilePath = String.Format("{0}\\{1}", FilePath.TrimEnd(new Char[] { '\\' }), fileName);

                StreamWriter sw = new StreamWriter(FilePath, false);
                sw.Write(strData);
                sw.Close();

                return true;
            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// Delete file in source path
        /// </summary>
        /// <param name="filePath">Ruta en la cual se cargan los archivos</param>
        /// <param name="fileName">Nombre del archivo de texto.</param>
        /// <returns>Devuelve True si el proceso de escritura ha finalizado.</returns>
        public static bool DeleteFile(string filePath, string fileName)
        {
            try
            {
                string FilePath;
                FilePath = System.AppDomain.CurrentDomain.BaseDirectory;

                if (!filePath.Trim().Equals(Null.NullString))
                    FilePath = filePath;

                // A blank fileName means filePath already names the file itself.
                if (!String.IsNullOrWhiteSpace(fileName))
                    FilePath = String.Format("{0}\\{1}", FilePath.TrimEnd(new Char[] { '\\' }), fileName);

                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }

                return true;
            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// Abre el archivo de traza indicado para anexar mensajes.
        /// </summary>
        /// <param name="fileName">Nombre del archivo de texto.</param>
        /// <param name="filePath">Ruta en la cual se creara el archivo de texto.</param>
        /// <returns>Devuelve StreamWriter para escribir los mensajes del archivo de traza.</returns>
        public static StreamWriter CreateFileTrace(string fileName, string filePath)
        {

            try
            {

                // Returns null when saveTraceInFile is off or missing; WriteFileTrace treats null
                // as a no-op, so callers need no check.
                if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                    return null;

                string strFilePath = System.AppDomain.CurrentDomain.BaseDirectory;

                if (!filePath.Trim().Equals(Null.NullString))
                    strFilePath = filePath;

                if (!Directory.Exists(strFilePath))
                    Directory.CreateDirectory(strFilePath);

                strFilePath = strFilePath.TrimEnd(new Char[] { '\\' });
                strFilePath = String.Format("{0}\\{1}", strFilePath, fileName);

                // The caller owns the returned writer and must close it.
                StreamWriter sw = File.AppendText(strFilePath);

                return sw;


            }
            catch (Exception) { throw; }
        }


         /// <summary>
        /// Escribe el contenido de una variable de tipo string dentro de un archivo de texto.
        /// </summary>
        /// <param name="oWriter2">StreamWriter, Para escribir la variable a un archivo.</param>
        /// <param name="strData">Cadena de datos a escribir sobre el archivo de texto.</param>
        /// <returns>Devuelve True si el proceso de escribir en el archivo termino.</returns>
        public static bool WriteFileTrace(StreamWriter oWriter2, string strData)
        {
            try
            {
                if (oWriter2 == null)
                    return true;

                oWriter2.WriteLine(strData);
                // Flushes on every line so the trace survives a crash.
                oWriter2.Flush();

                return true;
            }
            catch (Exception) { throw; }


        }

         /// <summary>
        /// Desplegar mensajes al usuario dependiendo de lo indicado en la configuración
        /// </summary>
        /// <param name="strMessage">mensaje a desplegar</param>
        /// <param name="title">titulo para el cuadro de dialago</param>
        /// <param name="type">tipo del mensaje</param>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // The title gets a " - " prefix only for types that have a label, e.g. Error with "X"
            // gives "QualeTra - Error - X".
            if (!GetBoxType(type).Equals(""))
                title = (!title.Equals("")) ? " - " + title : "";

            Boolean show = false;
            string strTitle = "QualeTra - " + GetBoxType(type) + title;

            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    show = true;
            }
            else
            {
                // Error and Mandatory always show; Debug shows only when ShowDebugMessages is set;
                // the rest need ShowAllMessages.
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory)
                    show = true;
            }

            if (show)
            {
                if (type == ConnectorEnum.MessageType.Mandatory)
                    strTitle = title;

                System.Windows.Forms.MessageBox.Show(strMessage, strTitle);
            }
        }


        /// <summary>
        /// Metodo para capturar los codigos de error de la llamada a los WebServices
        /// </summary>
        public static string ConvertWebException(System.Net.WebException webException)
        {
            switch (webException.Status)
            {
                case System.Net.WebExceptionStatus.NameResolutionFailure:
                case System.Net.WebExceptionStatus.ConnectFailure:
                case System.Net.WebExceptionStatus.ProxyNameResolutionFailure:
                    {
                        return "Falló la conexión a internet.";
                    }
                case System.Net.WebExceptionStatus.ReceiveFailure:
                    {
                        return "Falló respuesta desde los servicios.";
                    }
                case System.Net.WebExceptionStatus.SendFailure:
                    {
                        return "Falló solicitud de envío.";
                    }
                case System.Net.WebExceptionStatus.RequestCanceled:
                    {
                        return "Falló solicitud a servicios fue cancelada.";
                    }
                case System.Net.WebExceptionStatus.TrustFailure:
                    {
                        return "Falló de certificado no pudo ser validado.";
                    }
                case System.Net.WebExceptionStatus.SecureChannelFailure:
                    {
                        return "Falló conexión usando la conexión SSL.";
                    }
                case System.Net.WebExceptionStatus.Timeout:
                    {
                        return "Falló recibiendo la respuesta tiempo de espera agotado.";
                    }
                default:
                    {
                        break;
                    }
            }
            return null;
        }

        /// <summary>
        /// Metodo para traducir el tipo de cuadro de dialogo a nombre
        /// </summary>
        public static string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation:
                    {
                        return "Confirmación";
                    }
                case ConnectorEnum.MessageType.Warning:
                    {
                        return "Advertencia";
                    }
                case ConnectorEnum.MessageType.Error:
                    {
                        return "Error";
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Builds prefix + 3-digit + 11-digit fields from "A-B-C", e.g. "FV-1-25" gives
        /// "FV00100000000025". A name of 15 characters or fewer with no dash is returned as is.
        /// </summary>
        public static string GetDocumentName(string documentName)
        {
            if (!documentName.Contains("-"))
                return documentName.Length > 15 ? documentName.Substring(0, 15) : documentName;
                

            string[] strArrayNames = documentName.Split(new Char[] { '-' });

            try
            {
                StringBuilder sbValue = new StringBuilder();
                sbValue.Append(strArrayNames[0].ToString().Trim());
                // Fewer than three parts throws IndexOutOfRange, which leads to the debug message
                // and "".
                sbValue.Append(CompleteString(strArrayNames[1].ToString(), 3, '0'));
                sbValue.Append(CompleteString(strArrayNames[2].ToString(), 11, '0'));

                return sbValue.ToString();
            }
            catch (Exception)
            {
                ShowMsg(string.Format("Error obteniendo nombre de documento: {0}", documentName), ConnectorEnum.MessageType.Debug, "Error");
                return "";
            }
    

            
        }

        /// <summary>
        /// Left-pads with chr up to iLength; a longer value is kept whole, not cut.
        /// </summary>
        public static string CompleteString(string value, int iLength, char chr)
        {
            value = value.Trim();
            while (value.Length < iLength)
                value = String.Format("{0}{1}", chr.ToString(), value);

            return value;
        }


        public static bool ExecuteExternalApp(string fileName, string args)
        {
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo()
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                FileName = fileName,
                WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                Arguments = args

            };

            try
            {
                // Blocks until the process exits. Only a failure to start returns false; the exit
                // code is ignored.
                using (System.Diagnostics.Process exeProcess = System.Diagnostics.Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                }

                return true;
            }
            catch
            {
                return false;
            }


        }

        public void AddMessagesLogFile(string DocNumber, string ErrorDetail, string ErrorSolution, string Origin, string Data, string errorPath, string sourcePath, bool licenseException)
            {
                if (string.IsNullOrEmpty(errorPath))
                    return;
            
                try
                {
                    string strFileName = Path.GetFileNameWithoutExtension(errorPath);
                    string strFilePath = Path.GetFullPath(errorPath);
                    string strDirPath = Path.GetDirectoryName(errorPath);

                    StreamWriter writer;


                    if (!Directory.Exists(strDirPath))
                    {
                        DirectoryInfo di2 = Directory.CreateDirectory(strDirPath);
                    }

                    ErrorDetail = RemoveAccentMark(ErrorDetail);
                    ErrorSolution = RemoveAccentMark(ErrorSolution);
                    Origin = RemoveAccentMark(Origin);

                    // Overwrites the error file on every call; only the ErrorVoucher and
                    // LicenseException files append.
                    writer = new StreamWriter(strFilePath);
                    if (ErrorDetail.Contains("|"))
                    {
                        var strArray = ErrorDetail.Split(new char[] { '|' });
                        foreach (var msg in strArray)
                            writer.WriteLine(DocNumber.PadRight(25)+msg.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                    }
                    else
                    {
                        writer.WriteLine(DocNumber.PadRight(25)+ErrorDetail.PadRight(500) + ErrorSolution.PadRight(500) + Origin.PadRight(50) + Data);
                    }

                    

                    writer.Close();

                    // Builds <errorDir>\ErrorVoucher<sourceFileName>.txt; sourcePath must contain
                    // a dot after its last backslash.
                    sourcePath = strDirPath + "\\ErrorVoucher" + sourcePath.Substring(sourcePath.LastIndexOf("\\") + 1);
                    sourcePath = sourcePath.Substring(0, sourcePath.LastIndexOf(".")) + ".txt";

                    writer = new StreamWriter(sourcePath, true);
                    writer.WriteLine(ErrorDetail);
                    writer.Close();

                    if (licenseException)
                    {
                        string errorTemp = sourcePath.Replace("ErrorVoucher", "LicenseException");
                        writer = new StreamWriter(errorTemp, true);
                        writer.WriteLine(ErrorDetail);
                        writer.Close();
                    }


                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: " + e.Message);
                }
                finally
                {
                    Console.WriteLine("Executing finally block.");
                }
            }

            /// <summary>
            /// Null gives an empty string. Also turns '|' into '.', so the text cannot be split on
            /// pipes afterwards.
            /// </summary>
            public static string RemoveAccentMark(string data)
            {
                return data?.Replace("á", "a").Replace("Á", "A").Replace("é", "e").Replace("É", "E").Replace("í", "i").Replace("Í", "I")
                    .Replace("ó", "o").Replace("Ó", "O").Replace("ú", "u").Replace("Ú", "U").Replace("|",".") ?? string.Empty;
            }

            public static string QuitarChar(string s)
            {
                StringBuilder sb = new StringBuilder(s.Length);

                foreach (char c in s)
                {
                    if (c != '\n' && c != '\r' && c != '\t')
                        sb.Append(c);
                }

                s = sb.ToString();

                return s;
            }


        #endregion

            public static string LimpiarEspacios(string cadena)
            {
                // Loops because one pass of Replace leaves runs of odd length, e.g. three spaces
                // become two.
                while (cadena.Contains("  "))
                {
                    cadena = cadena.Replace("  ", " ");
                }

                while (cadena.Contains("\r"))
                {
                    cadena = cadena.Replace("\r", "");
                }

                return cadena;
            }
    }
    #endregion
}
