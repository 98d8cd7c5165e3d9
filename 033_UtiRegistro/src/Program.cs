/*
 * Command-line entry point: takes Registrar or Desregistrar in any letter case, fills an
 * AppResponse1 with admin rights, OS bitness and base folder, runs the matching ModRegistrar steps
 * and reports any failure. It then closes the trace writer, deletes the trace file unless
 * saveTraceInFile is on, and exits with the response's exit code.
 */
using System;
using System.IO;
using System.Security.Principal;
using UtiRegistro.Enums;
using UtiRegistro.Models;
using UtiRegistro.Modules;
using UtiRegistro.Utilities;
using static UtiRegistro.Enums.ConnectorEnum;

namespace UtiRegistro
{
    class Program
    {
        // UtiRegistro.exe Registrar | Desregistrar
        static void Main(string[] args)
        {
            VarGlobal.appName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.appPath = AppDomain.CurrentDomain.BaseDirectory;
            VarGlobal.vPathTempo = VarGlobal.appPath;
            // The name is a millisecond timestamp, an underscore, the assembly name and Trace.txt,
            // so each run writes its own trace file.
            VarGlobal.fielName = string.Format("{0}_" + VarGlobal.appName + "Trace.txt", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"));
            // An empty path makes CreateFileTrace use the application's base folder.
            StreamWriter oWriter1 = Utils.CreateFileTrace(VarGlobal.fielName, "");

            if (args.Length < 1)
            {
                ModRegistrar.HandleError("Faltan parametros de entrada", ConnectorEnum.ExitCodeEnum.NoEnoughParameters.GetHashCode(), oWriter1);
            }

            AppResponse1 response = new AppResponse1();
            // For an int-based enum, GetHashCode returns the member's numeric value, so that value
            // is the index into args.
            response.TipoProceso = args[ConnectorEnum.ParameterEnum.TipoProceso.GetHashCode()].Trim();
            response.isAdmin = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            response.is64BitOS = Environment.Is64BitOperatingSystem;
            response.basePath = VarGlobal.appPath;

            if (response.TipoProceso.Equals("Registrar", StringComparison.OrdinalIgnoreCase))
            {
                response.registrar = true;
                response = ModRegistrar.Registrar(response, oWriter1);
            }
            else if (response.TipoProceso.Equals("Desregistrar", StringComparison.OrdinalIgnoreCase))
            {
                response.registrar = false;
                // Desregistrar first runs Registrar with registrar set to false and calls
                // DesRegistrar only if that step succeeded.
                response = ModRegistrar.Registrar(response, oWriter1);
                if (response.Success) response = ModRegistrar.DesRegistrar(response, oWriter1);
            }
            else
            {
                ModRegistrar.HandleError("Parametro no definido: " + response.TipoProceso, ConnectorEnum.ExitCodeEnum.UndefinedParameters.GetHashCode(), oWriter1);
            }

            if (!response.Success)
            {
                ModRegistrar.HandleError(response.Message, response.ExitCode, oWriter1);
            }

            Utils.ShowMsg(response.Message + " " + VarGlobal.Componentes, MessageType.Debug);
            // The writer must be closed before the delete below, because Windows does not delete a
            // file while a StreamWriter still holds it open.
            oWriter1.Close();
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utils.DeleteFile(Path.Combine(VarGlobal.appPath, VarGlobal.fielName.Trim()));
            }
            Environment.Exit(response.ExitCode);
        }
    }
}
