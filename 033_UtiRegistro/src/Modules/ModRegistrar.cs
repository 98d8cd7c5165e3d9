/*
 * Registers or unregisters a fixed set of COM components with regsvr32 and reports the outcome in
 * an AppResponse1. Registrar copies the request into static fields, then handles each component.
 * When registering, it first asks DebeRegistrar whether the registry already points at a known
 * copy; when unregistering, it goes straight to ProcessFile, which runs regsvr32 once or twice on
 * the copy under basePath. RunRegsvr32 reads the static registrar flag and appends failing paths
 * to componentesConError, which Registrar resets before the loop and checks after it, so these
 * helpers depend on Registrar having set that shared state first. HandleError writes a timestamped
 * JSON error file, finishes the trace and ends the process.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UtiRegistro.Enums;
using UtiRegistro.Models;
using UtiRegistro.Utilities;
using static UtiRegistro.Enums.ConnectorEnum;

namespace UtiRegistro.Modules
{
    internal class ModRegistrar
    {
        public static string basePath = "";
        public static bool isAdmin;
        public static bool is64BitOS;
        /// <summary>
        /// RunRegsvr32 reads this static rather than a parameter to tell which of its runs is the
        /// requested action.
        /// </summary>
        public static bool registrar;
        public static string TipoProceso = "";
        /// <summary>
        /// Space-separated list of paths whose requested regsvr32 run returned a nonzero code; an
        /// empty string means no such failure.
        /// </summary>
        public static string componentesConError = "";

        /// <summary>
        /// Defaults the response to success and sets ErrorRegistering on an unexpected exception or
        /// when regsvr32 ends with a nonzero code for the requested action. A missing file or a
        /// regsvr32 that cannot be started is only traced.
        /// </summary>
        public static AppResponse1 Registrar(AppResponse1 response, StreamWriter oWriter1)
        {
            response.Success = true;
            response.Message = "Proceso completado.";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";
            // These copies must be made before the loop because RunRegsvr32 takes registrar from
            // here, not from the response.
            TipoProceso = response.TipoProceso;
            registrar = response.registrar;
            isAdmin = response.isAdmin;
            is64BitOS = response.is64BitOS;
            basePath = response.basePath;

            Utils.ShowMsg("Ingresé al método " + TipoProceso, MessageType.Debug);

            try
            {
                AppResponse2 appresponse2 = new AppResponse2();
                // Both lists are cleared so a second call in the same process carries over no
                // names or failures.
                VarGlobal.Componentes = "";
                componentesConError = "";

                // Processing follows this order. Each name is searched for in the registry and
                // joined to basePath to form the file that regsvr32 receives.
                string[] files =
                {
                    "SelnoNixistro.dll",
                    "FensatixMapi.dll",
                    "FensatixAyuda.dll",
                    "Cmll19o.ocx",
                    "MSSTDFMT.dll",
                    "MSCOMM32.OCX",
                    "MSCOMCTL.OCX"
                };

                string system32Path = Environment.GetFolderPath(Environment.SpecialFolder.System);
                // On a 32-bit OS there is no SysWOW64 candidate, so DebeRegistrar compares only
                // against System32 and the local path.
                string sysWOW64Path = is64BitOS ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "SysWOW64") : null;

                Utils.ShowMsg("Procesando archivos...", MessageType.Debug);

                foreach (var file in files)
                {
                    // Componentes ends with a trailing ", ", for example "a.dll, b.ocx, " after
                    // two files.
                    VarGlobal.Componentes += file + ", ";
                    string pathSystem32 = Path.Combine(system32Path, file);
                    string pathSysWOW64 = sysWOW64Path != null ? Path.Combine(sysWOW64Path, file) : null;
                    string localPath = Path.Combine(basePath, file);

                    // Registering skips files whose registration already points at a known copy.
                    // Unregistering has no such check and always calls ProcessFile.
                    if (registrar)
                    {
                        if (DebeRegistrar(file, pathSystem32, pathSysWOW64, localPath))
                        {
                            Utils.ShowMsg("Registrando versión local: " + localPath, MessageType.Debug);
                            ProcessFile(localPath, is64BitOS, registrar);
                        }
                        else
                        {
                            Utils.ShowMsg($"✅ {file} ya está registrado correctamente.", MessageType.Debug);
                        }
                    }
                    else
                    {
                        Utils.ShowMsg("Desregistrando: " + file, MessageType.Debug);
                        ProcessFile(localPath, is64BitOS, registrar);
                    }
                }

                // Example: if the register runs for two files returned 3 and 0, the message names
                // only the first path ("Regsvr32 finalizó con error en: C:\Base\a.dll") and
                // ExitCode becomes 6.
                if (componentesConError != "")
                {
                    response.Message = "Regsvr32 finalizó con error en:" + componentesConError;
                    response.ExitCode = ConnectorEnum.ExitCodeEnum.ErrorRegistering.GetHashCode();
                    response.Success = false;
                }
            }
            catch (Exception ex)
            {
                // On this path Message keeps the text set at the start; the exception text goes
                // only to the trace.
                Utils.ShowMsg("Error general en Registrar error: " + ex.Message + "\n" + ex.InnerException, MessageType.Debug);
                response.ExitCode = ConnectorEnum.ExitCodeEnum.ErrorRegistering.GetHashCode();
                response.Success = false;
            }

            Utils.ShowMsg("Terminé el método " + TipoProceso, MessageType.Debug);

            return response;
        }
        /// <summary>
        /// Returns false only when the InprocServer32 default value equals, ignoring case, the
        /// System32, SysWOW64 or local path. No CLSID, no key, no value or any other path returns
        /// true, so the file is registered from basePath.
        /// </summary>
        private static bool DebeRegistrar(string fileName, string pathSystem32, string pathSysWOW64, string localPath)
        {
            string clsid = BuscarCLSID(fileName);
            if (clsid == null)
            {
                Utils.ShowMsg($"❌ No se encontró CLSID para {fileName}. Se requiere registro.", MessageType.Debug);
                return true;
            }

            string regKey = $@"CLSID\{clsid}\InprocServer32";
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(regKey))
            {
                if (key != null)
                {
                    string registrado = key.GetValue("") as string;
                    if (registrado == null)
                    {
                        Utils.ShowMsg($"❌ {fileName} tiene CLSID pero no ruta registrada. Se requiere registro.", MessageType.Debug);
                        return true;
                    }

                    // The whole string is compared. C:\WINDOWS\system32\x.ocx matches
                    // C:\Windows\System32\x.ocx, but a quoted path or one holding environment
                    // variables does not and leads to registration.
                    if (pathSystem32 != null && string.Equals(registrado, pathSystem32, StringComparison.OrdinalIgnoreCase))
                    {
                        Utils.ShowMsg($"✅ {fileName} ya está registrado en System32: {registrado}", MessageType.Debug);
                        return false;
                    }

                    if (pathSysWOW64 != null && string.Equals(registrado, pathSysWOW64, StringComparison.OrdinalIgnoreCase))
                    {
                        Utils.ShowMsg($"✅ {fileName} ya está registrado en SysWOW64: {registrado}", MessageType.Debug);
                        return false;
                    }

                    if (localPath != null && string.Equals(registrado, localPath, StringComparison.OrdinalIgnoreCase))
                    {
                        Utils.ShowMsg($"✅ {fileName} ya está registrado con la ruta: {registrado}", MessageType.Debug);
                        return false;
                    }

                    Utils.ShowMsg($"⚠ {fileName} está registrado en otra ruta: {registrado}. Se requiere actualizar el registro.", MessageType.Debug);
                }
                else
                {
                    Utils.ShowMsg($"❌ No se encontró clave de registro para {fileName}. Se requiere registrarlo.", MessageType.Debug);
                }
            }

            return true;
        }
        /// <summary>
        /// Scans every CLSID under HKEY_CLASSES_ROOT and returns the first whose InprocServer32
        /// default value ends with the file name, ignoring case. Because the match is by suffix, a
        /// path ending in xa.dll also matches a.dll. Any registry exception, including one from a
        /// missing CLSID key, is traced and yields null.
        /// </summary>
        private static string BuscarCLSID(string fileName)
        {
            try
            {
                using (RegistryKey clsidKey = Registry.ClassesRoot.OpenSubKey(@"CLSID"))
                {
                    foreach (string subKeyName in clsidKey.GetSubKeyNames())
                    {
                        using (RegistryKey subKey = clsidKey.OpenSubKey($@"{subKeyName}\InprocServer32"))
                        {
                            if (subKey != null)
                            {
                                string value = subKey.GetValue("") as string;
                                if (value != null && value.EndsWith(fileName, StringComparison.OrdinalIgnoreCase))
                                {
                                    return subKeyName;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error al buscar CLSID: " + ex.Message, MessageType.Debug);
            }
            return null;
        }
        /// <summary>
        /// A register request gives two regsvr32 runs on the same file, the /u run before the
        /// register run, while an unregister request gives one. Exceptions here are traced and do
        /// not reach componentesConError.
        /// </summary>
        private static void ProcessFile(string filePath, bool is64BitOS, bool registrar)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    Utils.ShowMsg("Archivo no encontrado: " + filePath, MessageType.Debug);
                    return;
                }

                string accion = registrar ? "Registrando" : "Desregistrando";
                Utils.ShowMsg($"{accion}: {filePath}", MessageType.Debug);

                // Siempre desregistra primero
                RunRegsvr32(filePath, true, is64BitOS);
                // Si es registrar, entonces registra
                if (registrar)
                    RunRegsvr32(filePath, false, is64BitOS);
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error al registrar el archivo " + filePath + "Error: " + ex.Message, MessageType.Debug);
            }
        }
        private static void RunRegsvr32(string filePath, bool unregister, bool is64BitOS)
        {
            try
            {
                string regsvrPath = GetRegsvr32Path(is64BitOS);
                // Example: unregistering C:\Base\a.dll gives /u /s "C:\Base\a.dll". The /s flag
                // keeps regsvr32 silent, and the quotes keep spaces in the path together.
                string args = $"{(unregister ? "/u " : "")}/s \"{filePath}\"";

                Utils.ShowMsg("Ejecutando RunRegsvr32 con args: " + args, MessageType.Debug);

                ProcessStartInfo psi = new ProcessStartInfo(regsvrPath, args)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (Process p = Process.Start(psi))
                {
                    // Waiting makes the runs sequential, so the register run starts only after the
                    // /u run has ended, and ExitCode can be read afterwards.
                    p.WaitForExit();
                    if (unregister)
                    {
                        Utils.ShowMsg("Regsvr32 finalizó desregistro: " + filePath + " con código: " + p.ExitCode, MessageType.Debug);
                    }
                    else
                    {
                        Utils.ShowMsg("Regsvr32 finalizó registro: " + filePath + " con código: " + p.ExitCode, MessageType.Debug);
                    }
                    // Only the requested action counts: the unregister run ahead of a register may
                    // fail for a file that was never registered.
                    if (p.ExitCode != 0 && unregister != registrar)
                        componentesConError += " " + filePath;
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error al ejecutar Regsvr32 para " + filePath + " Error: " + ex.Message, MessageType.Debug);
            }
        }
        /// <summary>
        /// Chooses SpecialFolder.System on a 64-bit OS and SystemX86 otherwise. The flag comes from
        /// the request, not from detection here.
        /// </summary>
        private static string GetRegsvr32Path(bool is64BitOS)
        {
            return is64BitOS
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "regsvr32.exe")
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "regsvr32.exe");
        }
        /// <summary>
        /// Resets the given response to success with an empty message and code 0, traces entry and
        /// exit, and returns the response. Unregistering of the components happens in Registrar
        /// when registrar is false.
        /// </summary>
        public static AppResponse1 DesRegistrar(AppResponse1 response, StreamWriter oWriter1)
        {
            Utils.ShowMsg("Inicia método Desregistrar ", MessageType.Debug);

            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";

            try
            {
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error en función DesRegistrar Error: " + ex.Message, MessageType.Debug);
                response.Message = "Error en función DesRegistrar:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }

            Utils.ShowMsg("Finaliza método Desregistrar ", MessageType.Debug);
            return response;
        }

        private static string EscapeJson(string s)
        {
            if (s == null) return "";
            var sb = new System.Text.StringBuilder(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Unlike the ModFunction version, the error file goes beside vPathTempo and its name
        /// carries a millisecond timestamp, so repeated failures write separate files. For example,
        /// vPathTempo C:\Temp\run.txt and assembly UtiRegistro give C:\Temp\UtiRegistroError plus
        /// the yyyyMMdd_HHmmssfff stamp plus .txt.
        /// </summary>
        public static void HandleError(string Cadena, int ExitCode, StreamWriter oWriter1)
        {
            Utils.ShowMsg("Entrada a la rutina HandleError ", MessageType.Debug);
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.resultFileName = VarGlobal.appPath + VarGlobal.appName + "LOG.txt";
            // Generar el Timestamp
            VarGlobal.ErrorPath = Path.GetDirectoryName(VarGlobal.vPathTempo) + "\\" + VarGlobal.appName + "Error" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + ".txt";
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                VarGlobal.UtiRegistroErrorPath1 = Path.GetDirectoryName(VarGlobal.ErrorPath);
                VarGlobal.enameFilePath1 = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                VarGlobal.enameFilePath1 = VarGlobal.resultFileName;
            }
            // Cadena is escaped so the result stays valid JSON.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + EscapeJson(Cadena) + "\"}", VarGlobal.UtiRegistroErrorPath1, string.Format(VarGlobal.enameFilePath1, Null.NullString));

            Utils.ShowMsg("UtiRegistro-HandleError: " + Cadena, MessageType.Debug);

            oWriter1.Flush();

            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                var msg = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), "UtiRegistro-HandleError: ", Cadena);
                Utils.WriteFileTrace(oWriter1, msg);
            }

            // The writer is closed after the trace write.
            oWriter1.Close();

            // With file tracing off, the data file and the LOG file are deleted. Unlike
            // ModFunction.HandleError, no copy under the application base directory is removed.
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                Utils.DeleteFile(VarGlobal.fielName.Trim());
                Utils.DeleteFile(VarGlobal.resultFileName.Trim());
            }
            // Environment.Exit ends the process here, so HandleError does not return and the
            // closed writer is never used again.
            if (ExitCode != 0)
            {
                Environment.Exit(ExitCode);
            }
            else
            {
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }
        }
    }
}
