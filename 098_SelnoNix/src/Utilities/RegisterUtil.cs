/*
 * Makes sure the per-user registry has an App Paths entry for excel.exe, with a "Path" value
 * pointing at the installed Office folder, when only version 16.0 is present. GetVersionOffice
 * optionally writes a trace line and reads the version and install path from
 * MSOffice.GetOfficeVersion. It then walks the machine-wide App Paths keys read-only and writes
 * only under the current user's hive. Its outcome is reported through the AppResponse1 it receives
 * and returns.
 */
using SelnoNix.Enums;
using SelnoNix.Models;
using SelnoNix.Processes;
using System;
using System.IO;
using Microsoft.Win32;

namespace SelnoNix.Utilities
{
    internal class RegisterUtil
    {
        /// <summary>
        /// Takes the caller's response object, changes it and returns that same instance. Success
        /// ends false only when an exception is caught, and then Message holds the exception text.
        /// Missing keys, another Office version or an existing value only produce debug messages
        /// and leave Success true.
        /// </summary>
        public static AppResponse1 GetVersionOffice(AppResponse1 response, StreamWriter oWriter1)
        {
            response.Success = true;
            string clave1 = "";
            string clave2 = "";
            string clave3 = "";
            try
            {
                // GetGlobalSettingBoolean yields false when the key is missing or not a valid
                // boolean, so tracing to oWriter1 happens only when saveTraceInFile is explicitly
                // true.
                if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                {
                    string stringData = string.Format("{0} => title:{1} -- msg:{2}",
                    DateTime.Now.ToString("HH:mm:ss"), "SelnoNix", "Buscando la versión de Office");
                    Utils.WriteFileTrace(oWriter1, stringData);
                }

                // The result is expected as "version|path". If it has no '|', reading office[1]
                // below throws IndexOutOfRangeException, which the catch turns into Success =
                // false.
                string[] office = MSOffice.GetOfficeVersion().Split(new Char[] { '|' });
                Utils.ShowMsg($"Versión de Office: {office[0]}", SelnoNixEnum.MessageType.Debug);

                // An exact string match, so "16" or "16.0.1" fall through to the "only applies"
                // message.
                if (office[0] == "16.0") {
                    string PathOffice = office[1].Trim();

                    if (PathOffice != null)
                    {
                        // The trailing backslash is kept in the stored value; for example "
                        // C:\Apps\Off " becomes "C:\Apps\Off\".
                        PathOffice = office[1].Trim() + @"\";

                        Utils.ShowMsg($"Path de instalación de Office: {office[1]}", SelnoNixEnum.MessageType.Debug);
                        RegistryKey computerKey = Registry.LocalMachine;
                        Utils.ShowMsg($"Clave de registro root: {computerKey.ToString()}", SelnoNixEnum.MessageType.Debug);
                        clave1 = @"SOFTWARE\Microsoft\Windows\CurrentVersion";
                        Utils.ShowMsg($"Verifica si existe la primera clave: {clave1.ToString()}", SelnoNixEnum.MessageType.Debug);
                        // Each parent key is opened read-only before the next, so a missing level
                        // stops the walk with a debug message and nothing is written.
                        RegistryKey rk1 = computerKey.OpenSubKey(clave1, false);
                        if (rk1 != null)
                        {
                            clave2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
                            Utils.ShowMsg($"Verifica si existe la segunda clave: {clave2.ToString()}", SelnoNixEnum.MessageType.Debug);
                            RegistryKey rk2 = computerKey.OpenSubKey(clave2, false);
                            if (rk2 != null)
                            {
                                clave3 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\excel.exe";
                                Utils.ShowMsg($"Verifica si existe la tercera clave: {clave3.ToString()}", SelnoNixEnum.MessageType.Debug);
                                RegistryKey rk3 = computerKey.OpenSubKey(clave3, false);
                                // When the machine-wide excel.exe key is missing, the entry is
                                // supplied under HKEY_CURRENT_USER, which a normal user can write
                                // to.
                                if (rk3 == null)
                                {
                                    // Opened writable (true) so that SetValue can add the Path
                                    // value to an existing user key.
                                    RegistryKey rk4 = Registry.CurrentUser.OpenSubKey(clave3, true);
                                    if (rk4 != null)
                                    {
                                        object regValueTest = rk4.GetValue("Path");
                                        // An existing user Path value is never overwritten, even
                                        // when it differs from the detected install path.
                                        if (regValueTest != null)
                                        {
                                            Utils.ShowMsg($"El String (Path) ya Existe en: {rk4.ToString()} y contiene: {regValueTest.ToString()}", SelnoNixEnum.MessageType.Debug);
                                        }
                                        else
                                        {
                                            rk4.SetValue("Path", PathOffice.Trim(), RegistryValueKind.String);
                                            Utils.ShowMsg($"Crea el Nuevo String (Path) en: {rk4.ToString()} - Con value: {PathOffice.Trim()}", SelnoNixEnum.MessageType.Debug);
                                        }
                                    }
                                    else
                                    {
                                        // CreateSubKey builds every missing level of the path
                                        // under HKEY_CURRENT_USER and returns the key with write
                                        // access.
                                        RegistryKey rk5 = Registry.CurrentUser.CreateSubKey(clave3);
                                        Utils.ShowMsg($"Crea la Nueva Clave: {rk5.ToString()}", SelnoNixEnum.MessageType.Debug);
                                        rk5.SetValue("Path", PathOffice.Trim(), RegistryValueKind.String);
                                        Utils.ShowMsg($"Crea el Nuevo String (Path) en: {rk5.ToString()} - Con value: {PathOffice.Trim()}", SelnoNixEnum.MessageType.Debug);
                                    }
                                }
                                else
                                {
                                    // When the machine-wide key exists, the method only reports
                                    // its Path value and changes nothing.
                                    object regValue = rk3.GetValue("Path");
                                    if (regValue == null)
                                    {
                                        Utils.ShowMsg($"NO existe el String (Path) en: {rk3.ToString()} o existe sin value", SelnoNixEnum.MessageType.Debug);
                                    }
                                    else
                                    {
                                        Utils.ShowMsg($"El String (Path) ya Existe en: {rk3.ToString()} y contiene: {regValue.ToString()}", SelnoNixEnum.MessageType.Debug);
                                    }
                                }
                            }
                            else
                            {
                                Utils.ShowMsg($"la segunda clave no Existe, {clave2.ToString()}", SelnoNixEnum.MessageType.Debug);
                            }
                        }
                        else
                        {
                            Utils.ShowMsg($"la primera clave no existe, {clave1.ToString()}", SelnoNixEnum.MessageType.Debug);
                        }
                    }
                    else
                    {
                        Utils.ShowMsg("Path de instalación de Office es Null", SelnoNixEnum.MessageType.Debug);
                    }
                }
                else
                {
                    Utils.ShowMsg($"Versión de Office: {office[0]}, Solo aplica para versión 16.0 (2016/2019/O365)", SelnoNixEnum.MessageType.Debug);
                }
            }
            catch (Exception ex)
            {
                // Registry permission errors, a missing path segment and other failures all end
                // here.
                Utils.ShowMsg($"Exception: En el registro windows - {ex.Message}\n{ex.InnerException}", SelnoNixEnum.MessageType.Debug);
                response.Message = "Exception: En el registro windows: " + ex.Message;
                response.Success = false;
            }

            return response;
        }
    }
}
