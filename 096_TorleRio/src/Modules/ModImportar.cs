/*
 * Converts an Excel workbook into a pipe-delimited text file. It opens the workbook through
 * ModFunction, optionally drops the title rows, saves it as a .txt next to the target path, then
 * rewrites that text into the target path with in-cell line feeds removed, commas stripped and
 * tabs turned into pipes. Paths and flags are shared through static VarGlobal fields, and the
 * outcome is reported in the AppResponse1 that is passed in and returned. If the exception message
 * names an out-of-memory error, the conversion is retried one record at a time through
 * LeerRegistro.
 */
using System;
using System.IO;
using TorleRio.Enums;
using TorleRio.Models;
using TorleRio.Utilities;

namespace TorleRio.Modules
{
    class ModImportar
    {
        /// <summary>
        /// Holds the whole .txt text in the normal path, or one record at a time in the retry path;
        /// it is static, so it keeps its last value between calls.
        /// </summary>
        public static string fileContent = "";
        /// <summary>
        /// Placeholder string made of character 217; it protects CRLF row ends while bare line
        /// feeds are removed.
        /// </summary>
        public static string tempChar = "";
        public static string strLinea = "";
        public static string strLinea1 = "";
        public static string strLinea2 = "";
        public static string strLinea3 = "";
        public static string strLinea4 = "";
        public static string PathExcelOld = "";
        /// <summary>
        /// Set in turn to the target path and to the target path plus ".txt"; the catch block
        /// reuses it as the intermediate file to read from.
        /// </summary>
        public static string PathExcelNew = "";
        public static string strRango = "";
        public static int i = 0;
        public static int j = 0;
        /// <summary>
        /// Receives the exit code of the most recent failing ModFunction step before that step's
        /// message and code go to HandleError.
        /// </summary>
        public static int ExitCode = 0;
        public static int intNumPlano = 0;
        public static int intLinImp = 0;

        public static string[] arrParametros;
        public static string[] arrParameTmp;
        public static string[] arrLineas;
        public static string[] arrAutoFit;
        public static string[] arrTmpInfo;

        public static bool[] bolSeparador;

        /// <summary>
        /// Reads filePlano as the target text path, FileAExportar as the workbook path, CerrarExcel
        /// ("S" quits Excel) and ParametrosEjec, a comma list whose first entry "S" means the sheet
        /// has titles. It returns the same response object with Success, ExitCode and Message set.
        /// </summary>
        public static AppResponse1 ImportarInterfase(AppResponse1 response, System.IO.StreamWriter oWriter1)
        {
            System.IO.Stream source = null;
            AppResponse2 responseCL = new AppResponse2();

            System.IO.StreamReader oTextReader = null;
            System.IO.StreamWriter oTextWriter = null;
            // Records that Excel was loaded and not yet cleaned up, so the catch block knows it
            // must close it.
            bool excelCargado = false;
            try
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                {
                    string titleMsg = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "Función-ImportarInterfase: ", "Ingreso a la función");
                    Utils.WriteFileTrace(oWriter1, titleMsg);
                }

                VarGlobal.vPathTempo = response.filePlano.Trim();
                VarGlobal.vPathExcel = response.FileAExportar.Trim();
                VarGlobal.vQuitExcel = response.CerrarExcel.Trim();
                // Splitting an empty string still yields one element, so index 0 always exists; it
                // is only ever compared with "S".
                arrParametros = response.ParametrosEjec.Trim().Split(',');
                VarGlobal.strTieneTitulos = arrParametros[0];

                // Each step checks its own result and passes the message and exit code to
                // HandleError; whether the later steps still run depends on HandleError.
                // intOpenExc is set to 1 only when the workbook is missing.
                VarGlobal.intOpenExc = 0; responseCL = ModFunction.FileExists(VarGlobal.vPathExcel, responseCL);
                if (!responseCL.Success) { VarGlobal.intOpenExc = 1; VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }
                responseCL = ModFunction.GetSymbolSeparator(responseCL);
                if (!responseCL.Success) { VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }
                responseCL = ModFunction.LoadExcel(responseCL);
                // This flag is set before LoadExcel's result is checked, so cleanup in the catch
                // block also covers a load that reported failure.
                excelCargado = true;
                if (!responseCL.Success) { VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }
                responseCL = ModFunction.FileOpen(VarGlobal.vPathExcel, responseCL);
                if (!responseCL.Success) { VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }
                if (VarGlobal.strTieneTitulos == "S") 
                {
                    // When the sheet has titles, the range A1:A4 is passed to DeleteRow, so the
                    // first four rows are gone before the file is saved.
                    strRango = "A1:A4"; responseCL = ModFunction.DeleteRow(strRango, responseCL);
                    if (!responseCL.Success) { VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }
                }

                // Clearing both the target and its .txt sibling matters because the writer below
                // opens the target in append mode, and any earlier content would otherwise stay at
                // its start.
                VarGlobal.intOpenExc = 0; PathExcelNew = Convert.ToString(VarGlobal.vPathTempo.Trim()); responseCL = ModFunction.FileExists(PathExcelNew, responseCL);
                if (responseCL.Success) 
                {
                    Utils.DeleteFile(PathExcelNew.Trim());
                }
                VarGlobal.intOpenExc = 0; PathExcelNew = Convert.ToString(VarGlobal.vPathTempo.Trim() + ".txt"); responseCL = ModFunction.FileExists(PathExcelNew, responseCL);
                if (responseCL.Success)
                {
                    Utils.DeleteFile(PathExcelNew.Trim());
                }

                //Guardado como plano
                PathExcelNew = Convert.ToString(VarGlobal.vPathTempo.Trim() + ".txt"); responseCL = ModFunction.SaveAs(PathExcelNew, 1, responseCL);
                if (!responseCL.Success) { VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }

                // Excel is quit only when CerrarExcel is "S"; CleanUp runs in both cases, and
                // excelCargado is cleared after it.
                if (VarGlobal.vQuitExcel == "S") 
                {
                    responseCL = ModFunction.CloseAndQuitExcel(responseCL);
                    if (!responseCL.Success) { VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }
                }
                responseCL = ModFunction.CleanUp(responseCL);
                excelCargado = false;
                if (!responseCL.Success) { VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); }

                // Confirms that SaveAs produced the .txt before it is read.
                VarGlobal.intOpenExc = 0; PathExcelNew = Convert.ToString(VarGlobal.vPathTempo.Trim() + ".txt"); responseCL = ModFunction.FileExists(PathExcelNew, responseCL);
                if (!responseCL.Success) 
                {
                    VarGlobal.intOpenExc = 1; VarGlobal.Cadena = responseCL.Message.Trim(); ExitCode = responseCL.ExitCode; ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1); 
                }

                oTextReader = new System.IO.StreamReader(PathExcelNew, System.Text.Encoding.GetEncoding("iso-8859-1"));
                // Appends to the target using ISO-8859-1, the same encoding used to read the .txt.
                oTextWriter = new System.IO.StreamWriter(VarGlobal.vPathTempo, true, System.Text.Encoding.GetEncoding("iso-8859-1"));

                // Only CRLF pairs end rows; a bare LF inside a cell is dropped. For example,
                // "a\nb\tc,1\r\n" becomes "ab\tc,1\r\n" here, and the write below turns it into
                // "ab|c1\r\n".
                fileContent = System.IO.File.ReadAllText(PathExcelNew, System.Text.Encoding.GetEncoding("iso-8859-1"));
                tempChar = System.Convert.ToChar(217).ToString();
                fileContent = fileContent.Replace(System.Environment.NewLine, tempChar);
                fileContent = fileContent.Replace("\n", "");
                fileContent = fileContent.Replace(tempChar, System.Environment.NewLine);

                // Commas are removed from all of the text, not only from separators, so a cell
                // "1,5" is written as "15"; every tab becomes a pipe.
                oTextWriter.Write(fileContent.Replace(",", "").Replace(System.Convert.ToChar(9), '|'));

                oTextReader.Close(); oTextWriter.Close();

                // The intermediate .txt is deleted only after the output has been written.
                Utils.ShowMsg("Paso Final: Borra archivo txt - " + PathExcelNew, ConnectorEnum.MessageType.Debug);
                responseCL = ModFunction.FileExists(PathExcelNew, responseCL);
                if (responseCL.Success)
                {
                    Utils.DeleteFile(PathExcelNew.Trim());
                }

                response.Message = "";
                response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
                response.Success = true;
            }
            catch (Exception e)
            {
                // Errors during this cleanup are swallowed, so the original exception still
                // decides the response.
                if (excelCargado)
                {
                    try
                    {
                        AppResponse2 appResponseCierre = new AppResponse2();
                        if (VarGlobal.vQuitExcel == "S")
                        {
                            appResponseCierre = ModFunction.CloseAndQuitExcel(appResponseCierre);
                        }
                        appResponseCierre = ModFunction.CleanUp(appResponseCierre);
                    }
                    catch (Exception)
                    {
                    }
                }
                // The response is set to success first; only the error branches below turn it into
                // a failure.
                response.Message = "";
                response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
                response.Success = true;
                try
                {
                    // The choice depends on the exception's message text containing
                    // "System.OutOfMemoryException", not on the exception's type.
                    if (e.Message.Contains("System.OutOfMemoryException"))
                    {
                        // Both files are closed before they are reopened, which releases their
                        // handles; the writer again appends to the target.
                        oTextReader.Close(); oTextWriter.Close();
                        oTextReader = new System.IO.StreamReader(PathExcelNew, System.Text.Encoding.GetEncoding("iso-8859-1"));
                        oTextWriter = new System.IO.StreamWriter(VarGlobal.vPathTempo, true, System.Text.Encoding.GetEncoding("iso-8859-1"));
                        // Reading one CRLF-terminated record at a time avoids holding the whole
                        // file in a single string.
                        while (!oTextReader.EndOfStream)
                        {
                            // LeerRegistro stops only at a CRLF row end and removes it, so the NewLine
                            // and placeholder replacements below find nothing to change, while bare LF
                            // breaks inside cells are removed. Each row gets its own CRLF from WriteLine.
                            fileContent = LeerRegistro(oTextReader);
                            tempChar = System.Convert.ToChar(217).ToString();
                            fileContent = fileContent.Replace(System.Environment.NewLine, tempChar);
                            fileContent = fileContent.Replace("\n", "");
                            fileContent = fileContent.Replace(tempChar, System.Environment.NewLine);
                            // Unlike the whole-file path, leading and trailing spaces are trimmed;
                            // tabs at either edge are kept, so empty edge cells still produce pipes.
                            oTextWriter.WriteLine(fileContent.Trim(' ').Replace(",", "").Replace(System.Convert.ToChar(9), '|'));
                        }
                        oTextReader.Close(); oTextWriter.Close();
                        // In the retry path the .txt is deleted without the existence check used
                        // in the normal path.
                        Utils.DeleteFile(PathExcelNew.Trim());
                    }
                    else
                    {
                        // Any other exception produces a FileOpenError response with the exception
                        // message appended.
                        Utils.ShowMsg("Exception: " + e.Message + "\n" + e.InnerException, ConnectorEnum.MessageType.Debug);
                        response.Message = ": Error al ejecutar ImportarInterfase. " + e.Message;
                        response.ExitCode = ConnectorEnum.ExitCodeEnum.FileOpenError.GetHashCode();
                        response.Success = false;

                        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                        {
                            string titleMsg = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-ImportarInterfase", "errExcep-" + response.Message);
                            Utils.WriteFileTrace(oWriter1, titleMsg);
                        }
                    }
                }
                catch (Exception f)
                {
                    // A failure here, including one raised while retrying, also ends as
                    // FileOpenError; if its message names an out-of-memory error, a dialog also
                    // asks the user to split the workbook into smaller files.
                    if (f.Message.Contains("System.OutOfMemoryException"))
                    {
                        string strErrorFile = "El contenido del archivo de excel excede el tamaño máximo,\n\rPor favor divídelo en interfases mas pequeñas, en promedio\n\rde 65.000 registros cada una y vuelve a importarlas.";
                        System.Windows.Forms.MessageBox.Show(strErrorFile, "Importar interfase de excel", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    Utils.ShowMsg("Exception: " + f.Message + "\n" + f.InnerException, ConnectorEnum.MessageType.Debug);
                    response.Message = ": Error al ejecutar ImportarInterfase. " + f.Message;
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.FileOpenError.GetHashCode();
                    response.Success = false;

                    if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == true)
                    {
                        string titleMsg = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "TorleRio-ImportarInterfase", "errExcep-" + response.Message);
                        Utils.WriteFileTrace(oWriter1, titleMsg);
                    }
                }
            }
            finally
            {
                if (source != null)
                    source.Dispose();
            }

            // Returns the same instance it received, after it has been updated.
            return response;
        }

        /// <summary>
        /// Reads characters until a CR directly followed by LF, consumes both and returns the text
        /// before them. For example, the stream "a\nb\tc\r\nd" yields "a\nb\tc" on the first call
        /// and "d" on the second.
        /// </summary>
        private static string LeerRegistro(System.IO.StreamReader reader)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int c;
            while ((c = reader.Read()) != -1)
            {
                // Peek looks ahead without consuming, so a lone CR, or a CR at the end of the
                // stream, is kept in the record.
                if (c == '\r' && reader.Peek() == '\n')
                {
                    reader.Read();
                    break;
                }
                sb.Append((char)c);
            }
            // At the end of the stream it returns whatever was collected, possibly an empty
            // string; the caller's EndOfStream check stops the loop.
            return sb.ToString();
        }
    }
}
