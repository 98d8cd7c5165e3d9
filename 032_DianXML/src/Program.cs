/*
 * Runs the command-line entry point. It opens a trace writer, joins and splits the arguments on
 * semicolons, and builds the DMUISCA folder path from the root and company values. If that folder
 * is missing, it stops through ModFunction.HandleError; otherwise it deletes that year's Dmuisca
 * XML files there and calls ModExportarPlano.ExportarPlanoXml. Bad input and unexpected exceptions
 * are written to Result.txt in the executable folder. The trace StreamWriter is passed to the
 * modules and must be closed before the trace file is deleted when tracing is off.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DianXML.Models;
using DianXML.Enums;
using DianXML.Utilities;
using DianXML.Modules;

using System.Xml.Schema;

namespace DianXML
{
    static class Program
    {
        public static string traceLine = "";
        public static string sFullArgs = "";        
        public static string[] parameters;
        /// <summary>
        /// Search pattern built from the year to select the Dmuisca XML files deleted before
        /// exporting.
        /// </summary>
        public static string ArchivosABorrar = "";
        public static string DianXMLErrorPath = "";
        public static string enameFilePath = "";
        public static string FensatixXMLErrorPath = "";
        /// <summary>
        /// Holds the code from a failing step before it is passed to HandleError.
        /// </summary>
        public static int ExitCode = 0;
        public static string[] archivosXml;
        

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            VarGlobal.appName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // Rebuilt here because VarGlobal's initializer ran while appName was still empty; the
            // millisecond timestamp gives each run its own trace name.
            VarGlobal.fielName = string.Format("{0}_" + VarGlobal.appName + "Trace.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"));
            VarGlobal.appPath = System.AppDomain.CurrentDomain.BaseDirectory;

            // Inicializa la clase
            Utils.ShowMsg(string.Concat("PROGRAM-0: ", string.Concat(args)), ConnectorEnum.MessageType.Debug, "");
            // Created before the try block, so a failure opening the trace file is not handled by
            // the catch below; it is closed before the early return and before the final exit.
            StreamWriter oWriter2 = Utils.CreateFileTrace(VarGlobal.fielName, "");
            Utils.ShowMsg(string.Concat("PROGRAM-2: ", string.Concat(args)), ConnectorEnum.MessageType.Debug, "");
            
           
            try
            {
                // parámetros recibidos ------> [1]=3 [2]=53 [3]=verror.txt [4]=145  [1]=03 [2]=3 [3]=194 [4]=ASUS 
                if (args.Length < 1)
                {
                    // Processing continues after this. With no arguments the split below gives one
                    // empty element, so reading a parameter throws and the catch block overwrites
                    // this Result.txt with the exception text.
                    Utils.WriteFile(@"{""success"":""false"", ""resultMessage"":""Faltan parametros de entrada""}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: Faltan parametros de entrada", ConnectorEnum.MessageType.Debug, "");
                }
                Utils.ShowMsg(string.Concat("PROGRAM-4: ", string.Concat(args)), ConnectorEnum.MessageType.Debug, "");

                sFullArgs = "";
                //obtener los argumentos del programa
                for (int i = 0; i < args.Length; i++)
                {
                    // Each argument gets a trailing space before splitting, e.g. args "X;1;03" and
                    // "15;2023" become "X;1;03 15;2023 " and split into X, 1, "03 15", "2023 ".
                    sFullArgs += args[i] + " ";
                }

                //Obtener parámetors
                parameters = sFullArgs.Split(new char[] { ';' });
                Utils.ShowMsg(string.Concat("PROGRAM-5: ", string.Concat(args)), ConnectorEnum.MessageType.Debug, "");
                // Positions come from ParameterEnum; element 0 is not read, and fewer than seven
                // elements throws IndexOutOfRangeException into the catch block.
                string MesProceso = parameters[ConnectorEnum.ParameterEnum.MesProceso.GetHashCode()].ToString();
                string DiaProceso = parameters[ConnectorEnum.ParameterEnum.DiaProceso.GetHashCode()].ToString();
                string TipoMedio = parameters[ConnectorEnum.ParameterEnum.TipoMedio.GetHashCode()].ToString();
                string AnoProceso = parameters[ConnectorEnum.ParameterEnum.AnoProceso.GetHashCode()].ToString();
                string Raiza = parameters[ConnectorEnum.ParameterEnum.Raiza.GetHashCode()].ToString();
                string Emp = parameters[ConnectorEnum.ParameterEnum.Emp.GetHashCode()].ToString();
                // Empty values produce a result file and a debug message, and processing stops.
                if (MesProceso.Equals("") || DiaProceso.Equals("") || TipoMedio.Equals("") || AnoProceso.Equals("") || Raiza.Equals("") || Emp.Equals("") )
                {
                    // Only exactly empty values fail the check; a value of spaces passes. This
                    // path returns from Main instead of calling Environment.Exit.
                    Utils.WriteFile(@"{""success"":""false"", ""resultMessage"":""Valores no permitidos en parametros de entrada""}", "", string.Format(VarGlobal.resultFileName, ""));
                    Utils.ShowMsg("ERROR: valores no permitidos en parametros de entrada ", ConnectorEnum.MessageType.Debug, "");
                    oWriter2.Close();
                    return;
                }
                Utils.ShowMsg(string.Concat("PROGRAM-6: ", string.Concat(args)), ConnectorEnum.MessageType.Debug, "");
			   //Armando la ruta de la carpeta DMUISCA
                VarGlobal.rutaCarpetaDMUISCA = Raiza.Trim() + Emp.Trim() + @"\DMUISCA";
                Utils.ShowMsg("Verifica que exista el directorio: " + VarGlobal.rutaCarpetaDMUISCA, ConnectorEnum.MessageType.Debug, "");
                // Raiza and Emp are joined with no separator added, e.g. C:\Datos\ and EMP1 give
                // C:\Datos\EMP1\DMUISCA, so Raiza must carry its trailing backslash.
                DirectoryInfo DestinationFolder = new DirectoryInfo(VarGlobal.rutaCarpetaDMUISCA);
                Utils.ShowMsg("Verifica que exista el directorioDestino: " + DestinationFolder, ConnectorEnum.MessageType.Debug, "");
                var folderExistsResponse = new AppResponse2();
                // FolderExists sets Success only when the directory exists; otherwise HandleError
                // writes a debug file and ends the process with the returned code, so nothing
                // below runs.
                folderExistsResponse = ModFunction.FolderExists(DestinationFolder, folderExistsResponse);
                if (!folderExistsResponse.Success)
                {
                    VarGlobal.Cadena = folderExistsResponse.Message.Trim();
                    ExitCode = folderExistsResponse.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter2);
                }
                //Borra archivos que esten en la carpeta DMUISCA antes de crear el plano

                ArchivosABorrar = "Dmuisca_*" + AnoProceso.Trim()+"*.xml";
                // For year 2023 the pattern is Dmuisca_*2023*.xml, searched in this folder only,
                // not its subfolders. A file that cannot be deleted is reported as a debug message
                // and the loop continues.
                archivosXml = Directory.GetFiles(VarGlobal.rutaCarpetaDMUISCA, ArchivosABorrar);
                if (archivosXml.Length != 0)
                {
                    foreach (string archivo in archivosXml)
                    {
                        try
                        {
                            File.Delete(archivo);
                        }
                        catch (Exception ex)
                        {
                            Utils.ShowMsg("Error al eliminar el archivo: "+archivo + "Exception" + ex.Message , ConnectorEnum.MessageType.Debug, "");
                        }
                    }
                }
                VarGlobal.documentName = Null.NullString;
                // Untrimmed values are passed; ExportarPlanoXml trims them itself.
                var response1 = new AppResponse1();
                response1.MesProceso = MesProceso;
                response1.AnoProceso = AnoProceso;
                response1.Raiza = Raiza;
                response1.Emp = Emp;
                Utils.ShowMsg(string.Concat("PROGRAM-7: ", string.Concat(args)), ConnectorEnum.MessageType.Debug, "");
                response1 = ModExportarPlano.ExportarPlanoXml(response1, oWriter2);
                Utils.ShowMsg(string.Concat("PROGRAM-8: ", string.Concat(args)), ConnectorEnum.MessageType.Debug, "");
                // Same failure route as the folder check: HandleError exits with the step's code.
                if (!response1.Success)
                {
                    VarGlobal.Cadena = response1.Message.Trim();
                    ExitCode = response1.ExitCode;
                    ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter2);
                }  

                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    traceLine = "";    
                    traceLine = string.Format("{0} => title:{1} -- msg:{2} {3}", DateTime.Now.ToString("HH:mm:ss"), "DianXML", "Regresa de llamar la función ", "ExportarPlano");
                    Utils.WriteFileTrace(oWriter2, traceLine);


                }
                // Closing releases the trace file so it can be deleted below when tracing is off;
                // CreateFileTrace creates the file in either mode.
                oWriter2.Close();


                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile") == false)
                {
                    Utils.DeleteFile(VarGlobal.fielName.Trim(), "");
                }


                // Normal completion exits with 0.
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }
            catch (Exception ex1)
            {
                FensatixXMLErrorPath = "";
                if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
                    FensatixXMLErrorPath = Path.GetDirectoryName(VarGlobal.ErrorPath);

                // ErrorPath is never assigned in this program, so the error text normally lands in
                // Result.txt in the executable folder. The process then ends with LoadDocumentException.
                Utils.WriteFile(ex1.Message, FensatixXMLErrorPath, string.Format(VarGlobal.resultFileName, ""));
                Utils.ShowMsg("ERROR: PROGRAM-3 -> " + ex1.Message, ConnectorEnum.MessageType.Debug, "");
                // Any exception in the try block ends here with exit code 7.
                Environment.Exit(ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode());
            }
        }        
    }
}
