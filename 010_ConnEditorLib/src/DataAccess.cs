/*
 * Manages named connection strings stored in .NET configuration files and edits their key/value
 * options. LoadConnectionStrings opens one of three stores: a machine.config chosen by bitness and
 * CLR version, a per-user file, or a shared Azure file. It creates the last two from template
 * files on first use and caches a connection string collection in cs. Option tables come from a
 * helper executable whose stdout names a temporary file holding a serialized Hashtable; that table
 * lives in b, and the editing methods rebuild the string through the same helper and write it back
 * into cs. SaveConfig persists the store, and failures mostly land in ErrMsg rather than being
 * thrown.
 */
using System;
using System.Data;
using System.Security;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace ConnEditorLib
{
    /// <summary>
    /// Keeps state between calls, so one instance works on one open store and one selected
    /// connection at a time. LoadConnectionStrings must run before anything reads config,
    /// AzureConfig or cs. UpdateDataView or CreateNewConnectionString must fill b before the
    /// option-editing and user/password methods use it.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Store opened for the System and User kinds. On its first call GetConfigName also uses
        /// this field and then sets it to null, so a failed System load right after that call
        /// leaves it null.
        /// </summary>
        Configuration config;      // Machine config class
        /// <summary>
        /// Store opened only for the Azure kind. It is kept apart from config so both can be open
        /// at once. SaveConfig, IsProtected, RefreshLB and AddDSN choose between the two by kind or
        /// flag.
        /// </summary>
        Configuration AzureConfig; // Machine config class
        /// <summary>
        /// Collection last loaded or listed. GetConnectionString, GetProvider, RemoveDSN and the
        /// key-editing methods index it by entry name, so it follows whichever store
        /// LoadConnectionStrings or RefreshLB touched last.
        /// </summary>
        ConnectionStringSettingsCollection cs;
        /// <summary>
        /// Filled by deserializing the helper's output. Hashtable keys are case-sensitive and key
        /// casing varies between providers, so lookups elsewhere try the given, upper-case and
        /// lower-case forms of a key.
        /// </summary>
        private Hashtable b;       // For storing prop/val pairs in a ConnectionString
        /// <summary>
        /// Text of the selected entry, replaced by each rebuild. An empty rebuild result while b
        /// still has entries is treated as a failed rebuild.
        /// </summary>
        string bCstring;
        /// <summary>
        /// Builder bound to the property grid by UpdateDataView; password-like values in it are
        /// masked before it is shown.
        /// </summary>
        DbConnectionStringBuilder DBConnBuilder;

        /// <summary>
        /// The user key and value first seen by SaveUserInfo, and below them the password key and
        /// value from SavePasswordInfo. An empty key means nothing is recorded. RemoveHashUserId
        /// and RemoveHashPwd use these to put the original entry back.
        /// </summary>
        public string origUserKey = "";
        public string origUserVal = "";
        public string origPassKey = "";
        public string origPassVal = "";
        /// <summary>
        /// Several public methods clear this on entry and set it instead of throwing, so callers
        /// should check it after each call rather than rely on exceptions.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Source of localized texts for GetMessage; while unset, every message becomes one fixed
        /// fallback text.
        /// </summary>
        public ResourceManager rm { get; set; }
        /// <summary>
        /// Folder of this assembly with a trailing separator; each helper-launching method
        /// recomputes it and uses it as the helper's working directory.
        /// </summary>
        public string NXBin { get; set; }
        /// <summary>
        /// machine.config path of the running framework, cached after GetConfigName's first call
        /// and reused as the base for all derived paths.
        /// </summary>
        string clr4Path = null;

        /// <summary>
        /// Reads the collection from config only, ignoring AzureConfig; it is needed after a System
        /// load, which does not set cs itself.
        /// </summary>
        public void LoadCS()
        {
            cs = config.ConnectionStrings.ConnectionStrings;
        }

        /// <summary>
        /// Chooses which store LoadConnectionStrings and SaveConfig work on: the framework
        /// machine.config, a per-user file, or a shared file for Azure connections.
        /// </summary>
        public enum DSNKind
        {
            System,
            User,
            Azure
        }
        private enum Bitness
        {
            _32bit,
            _64bit
        }

        /// <summary>
        /// Quotes a value for a Windows command line so the helper receives it as one argument;
        /// null is treated as empty. Example: C:\dir\ becomes "C:\dir\\", because a lone trailing
        /// backslash would escape the closing quote.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
                value = "";
            // Backslashes directly before a quote are doubled and the quote is escaped. Example:
            // a\"b becomes a\\\"b, which the receiving program reads back as a\"b.
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Only backslashes at the very end are doubled here; backslashes inside the text stay
            // as they are, because they are literal unless a quote follows.
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Opens the store for dsnType into config or AzureConfig. The User and Azure cases also
        /// set cs; the System case does not, so cs must be refreshed through LoadCS or RefreshLB
        /// afterwards. A missing machine.config is reported in ErrMsg, while file and permission
        /// errors in the other cases are thrown.
        /// </summary>
        public void LoadConnectionStrings(bool is64bitOS, DSNKind dsnType, bool _32bit, bool is64bitProcess, bool useCLR4)
        {
            ErrMsg = null;
            switch (dsnType)
            {
                case DSNKind.System:
                    // Null means the machine.config derived for the requested bitness and CLR
                    // version does not exist. That case returns with message Err0041 and opens
                    // nothing.
                    string machineConfigPath = GetConfigName(is64bitOS, dsnType, _32bit, is64bitProcess, useCLR4);
                    if (null == machineConfigPath)
                    {
                        ErrMsg = GetMessage("Err0041");
                        return;
                    }
                    // A file map lets a machine.config other than the one the running process uses
                    // be opened, edited and saved.
                    ConfigurationFileMap configMap = new ConfigurationFileMap();
                    configMap.MachineConfigFilename = machineConfigPath;
                    config = ConfigurationManager.OpenMappedMachineConfiguration(configMap);
                    break;

                case DSNKind.User:
                    // The per-user store sits under the local application data folder, with one
                    // file per bitness and CLR version, so the four combinations keep separate
                    // lists.
                    string userConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    if (_32bit)
                    {
                        // The backslashes in the literal are swapped for the platform separator;
                        // on Windows the path stays as written.
                        if (useCLR4) userConfigPath = userConfigPath + @"\QuabeVex\UserConnections32_v4.config".Replace('\\', Path.DirectorySeparatorChar);
                        else
                            userConfigPath = userConfigPath + @"\QuabeVex\UserConnections32_v2.config".Replace('\\', Path.DirectorySeparatorChar);
                    }
                    else
                    {
                        if (useCLR4) userConfigPath = userConfigPath + @"\QuabeVex\UserConnections64_v4.config".Replace('\\', Path.DirectorySeparatorChar);
                        else
                            userConfigPath = userConfigPath + @"\QuabeVex\UserConnections64_v2.config".Replace('\\', Path.DirectorySeparatorChar);
                    }
                    ConfigurationFileMap configMap_User = new ConfigurationFileMap();
                    configMap_User.MachineConfigFilename = userConfigPath;
                    config = ConfigurationManager.OpenMappedMachineConfiguration(configMap_User);
                    // HasFile is false while the mapped file does not exist yet. The first use
                    // seeds it from a template in the shared application data folder.
                    if (!config.HasFile)
                    {
                        ConfigurationFileMap templateConfigMap = new ConfigurationFileMap();
                        // Load the connection template file (from All User)
                        string connTemp = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        connTemp = connTemp + @"\QuabeVex\conntemplate.config".Replace('\\', Path.DirectorySeparatorChar);

                        templateConfigMap.MachineConfigFilename = connTemp;
                        config = ConfigurationManager.OpenMappedMachineConfiguration(templateConfigMap);
                        if (!config.HasFile)
                        {
                            string err = GetMessage("Err0036");
                        }
                        config.SaveAs(userConfigPath, ConfigurationSaveMode.Full);  // This is a special way to ensure that no auto elements are saved with the result
                        // Now set file perms
                        NTAccount everyone = WindowsIdentity.GetCurrent().User.Translate(typeof(NTAccount)) as NTAccount;
                        // The account read from WindowsIdentity.GetCurrent is the current user's.
                        // The rule below gives that account full control of the newly written
                        // file.
                        FileSecurity fSecurity = File.GetAccessControl(userConfigPath);
                        fSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                        File.SetAccessControl(userConfigPath, fSecurity);
                        // Now reload it so it has the file name
                        config = ConfigurationManager.OpenMappedMachineConfiguration(configMap_User);
                        // cs is taken from the reloaded object, so entries edited through it
                        // belong to the configuration bound to the user file.
                        cs = config.ConnectionStrings.ConnectionStrings;

                    }
                    else
                    {
                        cs = config.ConnectionStrings.ConnectionStrings;
                    }
                    break;

                case DSNKind.Azure:
                    // The Azure store is one shared file under the common application data folder,
                    // the same for every bitness and CLR version.
                    string machineConfigPath_A = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    machineConfigPath_A = machineConfigPath_A + @"\QuabeVex\AzureConnections.config".Replace('\\', Path.DirectorySeparatorChar);
                    ConfigurationFileMap configMap_A = new ConfigurationFileMap();
                    configMap_A.MachineConfigFilename = machineConfigPath_A;
                    AzureConfig = ConfigurationManager.OpenMappedMachineConfiguration(configMap_A);
                    if (!AzureConfig.HasFile)
                    {
                        ConfigurationFileMap templateConfigMap = new ConfigurationFileMap();
                        // Load the connection template file (from All User)
                        string connTemp = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                        // The Azure template is a separate file from the one used for user stores.
                        connTemp = connTemp + @"\QuabeVex\azureconntemplate.config".Replace('\\', Path.DirectorySeparatorChar);
                        templateConfigMap.MachineConfigFilename = connTemp;
                        AzureConfig = ConfigurationManager.OpenMappedMachineConfiguration(templateConfigMap);

                        AzureConfig.SaveAs(machineConfigPath_A, ConfigurationSaveMode.Full);  // This is a special way to ensure that no auto elements are saved with the result
                        // Now set file perms
                        NTAccount users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                        // Members of the built-in Users group get modify rights on the shared
                        // file, so the file stays editable for accounts other than the one that
                        // created it.
                        FileSecurity fSecurity = File.GetAccessControl(machineConfigPath_A);
                        fSecurity.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.Modify, AccessControlType.Allow));
                        File.SetAccessControl(machineConfigPath_A, fSecurity);
                        // Now reload it so it has the file name
                        AzureConfig = ConfigurationManager.OpenMappedMachineConfiguration(configMap_A);
                    }
                    // If reading the section throws, cs falls back to a new, empty collection that
                    // is not attached to AzureConfig. Entries added to it then never reach the
                    // file.
                    try
                    {
                        cs = AzureConfig.ConnectionStrings.ConnectionStrings;
                    }
                    catch
                    {
                        cs = new ConnectionStringSettingsCollection();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the path if that file exists, else null; only _32bit and useCLR4 steer which
        /// path is built. Example: starting from ...\Framework64\v4.0.30319\config\machine.config,
        /// _32bit true with useCLR4 false gives ...\Framework\v2.0.50727\config\machine.config.
        /// </summary>
        public string GetConfigName(bool is64bitOS, DSNKind dsnType, bool _32bit, bool is64bitProcess, bool useCLR4)
        {
            string machineConfigPath = null;
            // get the path attribute to CLR out of the CONFIG
            if (null == clr4Path)
            {
                // The running machine.config is opened only to learn its path. config is reset
                // right after because LoadConnectionStrings assigns it again.
                config = ConfigurationManager.OpenMachineConfiguration();
                clr4Path = config.FilePath;  // C:\Windows\Microsoft.NET\Framework64\v4.0.30319\config\machine.config
                config = null;
            }

            if (useCLR4)
            {
                if (_32bit) // load the 32bit one
                {
                    // Replacing Framework64 with Framework moves to the 32-bit tree; a path
                    // already in the 32-bit tree is used as it is.
                    if (clr4Path.Contains(@"Framework64"))
                        machineConfigPath = clr4Path.Replace(@"Framework64", @"Framework");
                    else
                    {
                        machineConfigPath = clr4Path;
                    }
                }
                else
                {
                    // The Contains check matters: replacing Framework inside a path that already
                    // says Framework64 would give Framework6464.
                    if (!clr4Path.Contains(@"Framework64"))
                        machineConfigPath = clr4Path.Replace(@"Framework", @"Framework64");
                    else
                    {
                        machineConfigPath = clr4Path;
                    }
                }
            }
            else
            {
                if (_32bit) // load the 32bit one
                {
                    if (clr4Path.Contains(@"Framework64"))
                        machineConfigPath = clr4Path.Replace(@"Framework64", @"Framework");
                    else
                    {
                        machineConfigPath = clr4Path;
                    }
                    // Only this exact version folder name is swapped. A path naming any other
                    // version keeps it, and the File.Exists check below then decides.
                    machineConfigPath = machineConfigPath.Replace(@"v4.0.30319", @"v2.0.50727");
                }
                else
                {
                    if (!clr4Path.Contains(@"Framework64"))
                        machineConfigPath = clr4Path.Replace(@"Framework", @"Framework64");
                    else
                    {
                        machineConfigPath = clr4Path;
                    }
                    machineConfigPath = machineConfigPath.Replace(@"v4.0.30319", @"v2.0.50727");
                }
            }
            // null tells LoadConnectionStrings the derived file is missing, for example when the
            // requested framework version is not installed for that bitness.
            if (File.Exists(machineConfigPath))
                return machineConfigPath;
            else
                return null;
        }

        /// <summary>
        /// Lists entry names of the chosen store and points cs at that store's collection, so a
        /// name the user picks from the list is later looked up in the same collection. BeginUpdate
        /// and EndUpdate hold off repainting while the list is refilled.
        /// </summary>
        public void RefreshLB(ListBox lbDSN, bool isSQLAzure)
        {
            lbDSN.BeginUpdate();
            lbDSN.Items.Clear();
            if (isSQLAzure)
            {
                if (AzureConfig.ConnectionStrings != null)
                {
                    cs = AzureConfig.ConnectionStrings.ConnectionStrings;
                    foreach (ConnectionStringSettings cScon in cs)
                    {
                        lbDSN.Items.Add(cScon.Name);
                    }
                }
            }
            else
            {
                if (config.ConnectionStrings != null)
                {
                    cs = config.ConnectionStrings.ConnectionStrings;
                    foreach (ConnectionStringSettings cScon in cs)
                    {
                        lbDSN.Items.Add(cScon.Name);
                    }
                }
            }
            lbDSN.EndUpdate();
        }

        /// <summary>
        /// Writes the chosen store back to its file. The connectionStrings section is first
        /// protected when Encrypt is set and unprotected otherwise. A failure while protecting
        /// returns before saving; a save failure is reported in ErrMsg.
        /// </summary>
        public void SaveConfig(bool Encrypt, DSNKind dsnType)
        {
            ErrMsg = null;

            if (Encrypt)
            {
                try
                {
                    switch (dsnType)
                    {
                        case DSNKind.System:
                            // The DPAPI-based provider ties the encrypted section to keys of the
                            // Windows machine that wrote it, so the file is not readable as plain
                            // text elsewhere.
                            config.ConnectionStrings.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                            break;

                        case DSNKind.User:
                            config.ConnectionStrings.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                            break;

                        case DSNKind.Azure:
                            AzureConfig.ConnectionStrings.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                            break;
                    }
                }
                catch (Exception e)
                {
                    ErrMsg = e.ToString();
                    return;
                }
            }
            else if (dsnType == DSNKind.Azure)
            {
                if (AzureConfig != null && AzureConfig.ConnectionStrings != null)
                {
                    AzureConfig.ConnectionStrings.SectionInformation.UnprotectSection();
                }
            }
            else
            {
                if (config != null && config.ConnectionStrings != null)
                {
                    config.ConnectionStrings.SectionInformation.UnprotectSection();
                }
            }
            try
            {
                if (dsnType == DSNKind.Azure)
                {
                    // Minimal mode writes only settings that differ from inherited values;
                    // forceSaveAll true saves even when nothing is marked modified.
                    AzureConfig.Save(ConfigurationSaveMode.Minimal, true);
                }
                else
                {
                    config.Save(ConfigurationSaveMode.Minimal, true);
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.ToString();
            }
        }

        /// <summary>
        /// Adds a new named entry to the in-memory collection of the chosen store; SaveConfig
        /// writes it to disk. For Azure, it switches MARS and Encrypt on within a given string, or
        /// uses a fixed default when the string is blank. Exceptions, including a null string, end
        /// up in ErrMsg.
        /// </summary>
        public void AddDSN(string newDSN, string provider, bool is32bit, bool isCLR2, string newConnString, bool isSQLAzure)
        {
            ErrMsg = null;

            try
            {
                // Create our new record
                if (newConnString.Trim() == "")
                {
                    // A whitespace-only string is stored as empty text rather than as the blanks.
                    bCstring = "";
                }
                else
                {
                    bCstring = newConnString;
                }
                ConnectionStringSettings connSettings
                    = new ConnectionStringSettings(newDSN, bCstring, provider);
                if (isSQLAzure)
                {
                    if (bCstring != "")
                    {
                        // Replace is literal and case-sensitive, so only the exact text
                        // MultipleActiveResultSets=False changes. Example: Encrypt=false or
                        // Encrypt = False is left as written.
                        connSettings.ConnectionString = connSettings.ConnectionString.Replace("MultipleActiveResultSets=False", "MultipleActiveResultSets=True");
                        connSettings.ConnectionString = connSettings.ConnectionString.Replace("Encrypt=False", "Encrypt=Yes");
                    } else
                    {
                        connSettings.ConnectionString = "MultipleActiveResultSets=True;Encrypt=Yes;TrustServerCertificate=False";
                    }
                    // The entry goes into AzureConfig's own collection, not into cs; a later
                    // RefreshLB points cs at it.
                    AzureConfig.ConnectionStrings.ConnectionStrings.Add(connSettings);
                }
                else
                {
                    config.ConnectionStrings.ConnectionStrings.Add(connSettings);
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.ToString();
            }
        }

        /// <summary>
        /// Asks the helper for the option keys of provider and stores the result in b, starting the
        /// edit state for a new connection. The helper is picked by bitness (32 or 64) and CLR
        /// version (v2 or v4) and run hidden with GETFACTORY and the quoted provider. On exit code
        /// 0 its stdout names a temporary serialized Hashtable, which is read and then deleted. On
        /// a non-zero exit a message box shows the helper's output or a stock message.
        /// </summary>
        public void CreateNewConnectionString(string provider, bool is32bit, bool isCLR2)
        {
            ErrMsg = null;
            try
            {
                string Executable = "";
                string path = "";
                Process p = new Process();
                // Redirecting stdout requires UseShellExecute false. CreateNoWindow keeps the
                // console helper from opening a window.
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;

                // Starts from the running program's folder. If that path lacks the install folder
                // name, the search falls back to this assembly's folder.
                string Dir = Path.GetDirectoryName(Application.ExecutablePath);

                // from calling assembly (never below bin)
                string Instd = System.Reflection.Assembly.GetExecutingAssembly().Location;
                int loc = Instd.LastIndexOf(Path.DirectorySeparatorChar);
                // loc + 1 keeps the trailing separator. Example: C:\App\bin\Lib.dll gives
                // C:\App\bin\.
                NXBin = Instd.Substring(0, loc + 1);
                if (!Dir.Contains(@"QuabeVex"))
                    Dir = NXBin;

                if (is32bit)
                {
                    // 32-bit helpers live in a bin folder and 64-bit ones in bin64. Including the
                    // separators on both sides keeps names that merely start with bin from
                    // matching.
                    Dir = Dir.Replace(@"\bin64\", @"\bin\");
                    if (isCLR2)
                    {
                        Executable = Executable + @"galnelor32_v2.exe";
                    }
                    else
                    {
                        Executable = Executable + @"galnelor32_v4.exe";
                    }
                }
                else
                {
                    // When no \bin\ segment was found, for example C:\App\bin from
                    // GetDirectoryName with no trailing separator, \bin becomes \bin64 and a
                    // separator is added. C:\App\bin therefore becomes C:\App\bin64\.
                    Dir = Dir.Replace(@"\bin\", @"\bin64\");
                    if (!Dir.Contains(@"bin64"))
                    {
                        Dir = Dir.Replace(@"\bin", @"\bin64") + Path.DirectorySeparatorChar;
                    }
                    if (isCLR2)
                    {
                        Executable = @"galnelor64_v2.exe";
                    }
                    else
                    {
                        Executable = @"galnelor64_v4.exe";
                    }
                }
                // Makes sure a separator sits between the folder and the executable name before
                // they are joined.
                if (!Dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    Dir = Dir + Path.DirectorySeparatorChar;
                p.StartInfo.FileName = Dir + Executable;
                // older installations did it differently!
                if (!File.Exists(p.StartInfo.FileName))
                {
                    // The fallback swaps an x86\bin64 segment for x64\bin. If the helper is still
                    // not found, the method returns with ErrMsg null and b unchanged.
                    Dir = Dir.Replace(@"x86\bin64", @"x64\bin");
                    p.StartInfo.FileName = Dir + Executable;
                    if (!File.Exists(p.StartInfo.FileName))
                        return;
                }
                // The provider is passed through QuoteArgument, so names containing spaces or
                // quotes arrive as one argument.
                p.StartInfo.Arguments = "GETFACTORY " + QuoteArgument(provider);
                p.StartInfo.WorkingDirectory = NXBin;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                // Blocks until the helper exits, with no timeout.
                p.WaitForExit();
                if (p.ExitCode == 0)
                {
                    // The whole stdout is used as the path without trimming, so the helper must
                    // print the path with no trailing newline, or File.Exists does not match it.
                    path = p.StandardOutput.ReadToEnd();
                    IFormatter formatter = new BinaryFormatter();
                    // Now attempt to read keys
                    if (File.Exists(path))
                    {
                        Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                        // b is replaced as a whole. The cast expects a Hashtable, and any other
                        // content throws into the outer catch.
                        b = (Hashtable)formatter.Deserialize(stream);
                        stream.Close();
                    }
                    else
                    {
                        ErrMsg = GetMessage("Err0050") + @" " + provider + "\n\n" + GetMessage("Err0017");
                        return;
                    }
                }
                else
                {
                    // On a non-zero exit, stdout carries the helper's error text instead of a
                    // path.
                    string perr = p.StandardOutput.ReadToEnd();
                    if (perr.Trim() != "")
                    {
                        MessageBox.Show(perr, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(GetMessage("Err0067"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The temporary file is deleted after reading, and a failed delete is ignored.
                // After a helper failure path is empty, File.Exists is false and nothing is
                // deleted.
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
                // After a non-zero exit b keeps the table an earlier call left. It is null only
                // when nothing has filled it yet, which sets Err0072.
                if (null == b)
                {
                    ErrMsg = GetMessage("Err0072") + " \n\n " + provider + "\n\n " + GetMessage("Err0017");
                    return;
                }
                else
                {
                    // An empty table stays in b but is flagged with Err0044.
                    if (b.Count <= 0)
                        ErrMsg = GetMessage("Err0044");
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.ToString() + "\r\n\r\n " + provider + "\r\n\r\n " + GetMessage("Err0017");
                return;
            }
        }

        /// <summary>
        /// Runs the same GETFACTORY helper call but returns the table instead of storing it in b.
        /// Returns null if the helper is missing, no file is produced, the table is empty, or
        /// anything throws. After a non-zero exit the empty table created at the start reaches the
        /// Count check, so the result is null with Err0044.
        /// </summary>
        public Hashtable GetProviderKeys(string provider, bool is32bit, bool isCLR2)
        {
            // Starting with an empty table means the null check below fires only when
            // deserialization itself yields null.
            Hashtable returnHash = new Hashtable();
            ErrMsg = null;
            try
            {
                string Executable = "";
                string perr = "";
                string path = "";
                Process p = new Process();
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;

                string Dir = Path.GetDirectoryName(Application.ExecutablePath);

                // from calling assembly (never below bin)
                string Instd = System.Reflection.Assembly.GetExecutingAssembly().Location;
                int loc = Instd.LastIndexOf(Path.DirectorySeparatorChar);
                NXBin = Instd.Substring(0, loc + 1);
                if (!Dir.Contains(@"QuabeVex"))
                    Dir = NXBin;

                if (is32bit)
                {
                    Dir = Dir.Replace(@"\bin64\", @"\bin\");
                    if (isCLR2)
                    {
                        Executable = Executable + @"galnelor32_v2.exe";
                    }
                    else
                    {
                        Executable = Executable + @"galnelor32_v4.exe";
                    }
                }
                else
                {
                    Dir = Dir.Replace(@"\bin\", @"\bin64\");
                    if (!Dir.Contains(@"bin64"))
                    {
                        Dir = Dir.Replace(@"\bin", @"\bin64") + Path.DirectorySeparatorChar;
                    }
                    if (isCLR2)
                    {
                        Executable = @"galnelor64_v2.exe";
                    }
                    else
                    {
                        Executable = @"galnelor64_v4.exe";
                    }
                }
                if (!Dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    Dir = Dir + Path.DirectorySeparatorChar;
                p.StartInfo.FileName = Dir + Executable;
                // older installations did it differently!
                if (!File.Exists(p.StartInfo.FileName))
                {
                    Dir = Dir.Replace(@"x86\bin64", @"x64\bin");
                    p.StartInfo.FileName = Dir + Executable;
                    // A missing helper returns null with ErrMsg still cleared, which callers
                    // cannot tell apart from other null results by message.
                    if (!File.Exists(p.StartInfo.FileName))
                        return null;
                }

                p.StartInfo.Arguments = "GETFACTORY " + QuoteArgument(provider);
                p.StartInfo.WorkingDirectory = NXBin;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.WaitForExit();
                if (p.ExitCode == 0)
                {
                    path = p.StandardOutput.ReadToEnd();
                    IFormatter formatter = new BinaryFormatter();

                    // Now attempt to read keys
                    if (File.Exists(path))
                    {
                        Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                        returnHash = (Hashtable)formatter.Deserialize(stream);
                        stream.Close();
                    }
                    else
                    {
                        ErrMsg = GetMessage("Err0050") + @" " + provider + "\n\n" + GetMessage("Err0017");
                        return null;
                    }
                }
                else
                {
                    perr = p.StandardOutput.ReadToEnd();
                    if (perr.Trim() != "")
                    {
                        MessageBox.Show(perr, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(GetMessage("Err0068"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
                if (null == returnHash)
                {
                    ErrMsg = GetMessage("Err0072") + " \n\n " + provider + "\n\n " + GetMessage("Err0017");
                    return null;
                }
                else
                {
                    if (returnHash.Count <= 0)
                    {
                        ErrMsg = GetMessage("Err0044");
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.ToString() + "\r\n\r\n " + provider + "\r\n\r\n " + GetMessage("Err0017");
                return null;
            }
            return returnHash;
        }

        /// <summary>
        /// Same flow as GetProviderKeys, but the helper gets GETOLEFACTORY and a silent failure
        /// shows message Err0069. An empty or failed result returns null.
        /// </summary>
        public Hashtable GetOLEProviderKeys(string provider, bool is32bit, bool isCLR2)
        {
            Hashtable returnHash = new Hashtable();
            ErrMsg = null;
            try
            {
                string Executable = "";
                string perr = "";
                string path = "";
                Process p = new Process();
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;

                string Dir = Path.GetDirectoryName(Application.ExecutablePath);

                // from calling assembly (never below bin)
                string Instd = System.Reflection.Assembly.GetExecutingAssembly().Location;
                int loc = Instd.LastIndexOf(Path.DirectorySeparatorChar);
                NXBin = Instd.Substring(0, loc + 1);
                if (!Dir.Contains(@"QuabeVex"))
                    Dir = NXBin;

                if (is32bit)
                {
                    Dir = Dir.Replace(@"\bin64\", @"\bin\");
                    if (isCLR2)
                    {
                        Executable = Executable + @"galnelor32_v2.exe";
                    }
                    else
                    {
                        Executable = Executable + @"galnelor32_v4.exe";
                    }
                }
                else
                {
                    Dir = Dir.Replace(@"\bin\", @"\bin64\");
                    if (!Dir.Contains(@"bin64"))
                    {
                        Dir = Dir.Replace(@"\bin", @"\bin64") + Path.DirectorySeparatorChar;
                    }
                    if (isCLR2)
                    {
                        Executable = @"galnelor64_v2.exe";
                    }
                    else
                    {
                        Executable = @"galnelor64_v4.exe";
                    }
                }
                if (!Dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    Dir = Dir + Path.DirectorySeparatorChar;
                p.StartInfo.FileName = Dir + Executable;
                // older installations did it differently!
                if (!File.Exists(p.StartInfo.FileName))
                {
                    Dir = Dir.Replace(@"x86\bin64", @"x64\bin");
                    p.StartInfo.FileName = Dir + Executable;
                    if (!File.Exists(p.StartInfo.FileName))
                        return null;
                }

                // The GETOLEFACTORY verb makes the helper describe an OLE DB provider named by
                // provider.
                p.StartInfo.Arguments = "GETOLEFACTORY " + QuoteArgument(provider);
                p.StartInfo.WorkingDirectory = NXBin;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.WaitForExit();
                if (p.ExitCode == 0)
                {
                    path = p.StandardOutput.ReadToEnd();
                    IFormatter formatter = new BinaryFormatter();

                    // Now attempt to read keys
                    if (File.Exists(path))
                    {
                        Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                        returnHash = (Hashtable)formatter.Deserialize(stream);
                        stream.Close();
                    }
                    else
                    {
                        ErrMsg = GetMessage("Err0050") + @" " + provider + "\n\n" + GetMessage("Err0017");
                        return null;
                    }
                }
                else
                {
                    perr = p.StandardOutput.ReadToEnd();
                    if (perr.Trim() != "")
                    {
                        MessageBox.Show(perr, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(GetMessage("Err0069"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }

                if (null == returnHash)
                {
                    ErrMsg = GetMessage("Err0072") + " \n\n " + provider + "\n\n " + GetMessage("Err0017");
                    return null;
                }
                else
                {
                    if (returnHash.Count <= 0)
                    {
                        ErrMsg = GetMessage("Err0044");
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.ToString() + "\r\n\r\n " + provider + "\r\n\r\n " + GetMessage("Err0017");
                return null;
            }
            return returnHash;
        }

        /// <summary>
        /// Same flow as GetProviderKeys, but the helper gets GETODBCFACTORY and a silent failure
        /// shows message Err0070. An empty or failed result returns null.
        /// </summary>
        public Hashtable GetODBCProviderKeys(string provider, bool is32bit, bool isCLR2)
        {
            Hashtable returnHash = new Hashtable();
            ErrMsg = null;
            try
            {
                string Executable = "";
                string perr = "";
                string path = "";
                Process p = new Process();
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;

                string Dir = Path.GetDirectoryName(Application.ExecutablePath);

                // from calling assembly (never below bin)
                string Instd = System.Reflection.Assembly.GetExecutingAssembly().Location;
                int loc = Instd.LastIndexOf(Path.DirectorySeparatorChar);
                NXBin = Instd.Substring(0, loc + 1);
                if (!Dir.Contains(@"QuabeVex"))
                    Dir = NXBin;

                if (is32bit)
                {
                    Dir = Dir.Replace(@"\bin64\", @"\bin\");
                    if (isCLR2)
                    {
                        Executable = Executable + @"galnelor32_v2.exe";
                    }
                    else
                    {
                        Executable = Executable + @"galnelor32_v4.exe";
                    }
                }
                else
                {
                    Dir = Dir.Replace(@"\bin\", @"\bin64\");
                    if (!Dir.Contains(@"bin64"))
                    {
                        Dir = Dir.Replace(@"\bin", @"\bin64") + Path.DirectorySeparatorChar;
                    }
                    if (isCLR2)
                    {
                        Executable = @"galnelor64_v2.exe";
                    }
                    else
                    {
                        Executable = @"galnelor64_v4.exe";
                    }
                }
                if (!Dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    Dir = Dir + Path.DirectorySeparatorChar;
                p.StartInfo.FileName = Dir + Executable;
                // older installations did it differently!
                if (!File.Exists(p.StartInfo.FileName))
                {
                    Dir = Dir.Replace(@"x86\bin64", @"x64\bin");
                    p.StartInfo.FileName = Dir + Executable;
                    if (!File.Exists(p.StartInfo.FileName))
                        return null;
                }

                // The GETODBCFACTORY verb makes the helper describe the ODBC driver named by
                // provider.
                p.StartInfo.Arguments = "GETODBCFACTORY " + QuoteArgument(provider);
                p.StartInfo.WorkingDirectory = NXBin;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.WaitForExit();
                if (p.ExitCode == 0)
                {
                    path = p.StandardOutput.ReadToEnd();
                    IFormatter formatter = new BinaryFormatter();

                    // Now attempt to read keys
                    if (File.Exists(path))
                    {
                        Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                        returnHash = (Hashtable)formatter.Deserialize(stream);
                        stream.Close();
                    }
                    else
                    {
                        ErrMsg = GetMessage("Err0050") + @" " + provider + "\n\n" + GetMessage("Err0017");
                        return null;
                    }
                }
                else
                {
                    perr = p.StandardOutput.ReadToEnd();
                    if (perr.Trim() != "")
                    {
                        MessageBox.Show(perr, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(GetMessage("Err0070"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }

                if (null == returnHash)
                {
                    ErrMsg = GetMessage("Err0072") + " \n\n " + provider + "\n\n " + GetMessage("Err0017");
                    return null;
                }
                else
                {
                    if (returnHash.Count <= 0)
                    {
                        ErrMsg = GetMessage("Err0044");
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.ToString() + "\r\n\r\n " + provider + "\r\n\r\n " + GetMessage("Err0017");
                return null;
            }
            return returnHash;
        }

        /// <summary>
        /// Turns the option table b back into connection string text. It serializes b to a fixed
        /// file in the per-user folder, runs the helper with GETCONNSTRINGFROMHASH, the provider
        /// and that file path, and returns the helper's stdout. Returns empty text when the helper
        /// is missing, when it exits non-zero (after a message box), or on an exception. Callers
        /// treat empty text with a non-empty b as failure.
        /// </summary>
        public string BuildConnectionString(string provider, bool is32bit, bool isCLR2)
        {
            string newCS = "";
            ErrMsg = null;
            try
            {
                string Executable = "";

                Process p = new Process();
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.StartInfo.CreateNoWindow = true;

                string Dir = Path.GetDirectoryName(Application.ExecutablePath);

                // from calling assembly (never below bin)
                string Instd = System.Reflection.Assembly.GetExecutingAssembly().Location;
                int loc = Instd.LastIndexOf(Path.DirectorySeparatorChar);
                NXBin = Instd.Substring(0, loc + 1);
                if (!Dir.Contains(@"QuabeVex"))
                    Dir = NXBin;

                if (is32bit)
                {
                    Dir = Dir.Replace(@"\bin64\", @"\bin\");
                    if (isCLR2)
                    {
                        Executable = Executable + @"galnelor32_v2.exe";
                    }
                    else
                    {
                        Executable = Executable + @"galnelor32_v4.exe";
                    }
                }
                else
                {
                    Dir = Dir.Replace(@"\bin\", @"\bin64\");
                    if (!Dir.Contains(@"bin64"))
                    {
                        Dir = Dir.Replace(@"\bin", @"\bin64") + Path.DirectorySeparatorChar;
                    }
                    if (isCLR2)
                    {
                        Executable = @"galnelor64_v2.exe";
                    }
                    else
                    {
                        Executable = @"galnelor64_v4.exe";
                    }
                }
                if (!Dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    Dir = Dir + Path.DirectorySeparatorChar;
                p.StartInfo.FileName = Dir + Executable;
                // older installations did it differently!
                if (!File.Exists(p.StartInfo.FileName))
                {
                    Dir = Dir.Replace(@"x86\bin64", @"x64\bin");
                    p.StartInfo.FileName = Dir + Executable;
                    if (!File.Exists(p.StartInfo.FileName))
                        return "";
                }

                // Set up a temp folder for passing the settings in HASH to the import tool (they can be big!)
                string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\QuabeVex\".Replace('\\', Path.DirectorySeparatorChar);
                // The table is written to the folder that also holds the per-user stores. hash.bin
                // is overwritten on each call and is not deleted here.
                CreatePathIfNotExist(tempFolder);
                string tempFileFullpath = tempFolder + @"hash.bin";
                // Write errors are ignored here; the helper's exit code and output alone decide
                // the result.
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    Stream stream = new FileStream(tempFileFullpath, FileMode.Create, FileAccess.Write, FileShare.None);
                    formatter.Serialize(stream, b);
                    stream.Close();
                }
                catch
                { }

                // Both the provider and the file path go through QuoteArgument, because the path
                // can contain spaces.
                p.StartInfo.Arguments = "GETCONNSTRINGFROMHASH " + QuoteArgument(provider) + " " + QuoteArgument(tempFileFullpath);
                p.StartInfo.WorkingDirectory = NXBin;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.WaitForExit();
                if (p.ExitCode == 0)
                {
                    // The whole stdout becomes the connection string, untrimmed.
                    newCS = p.StandardOutput.ReadToEnd();
                }
                else
                {
                    string perr = p.StandardOutput.ReadToEnd();
                    if (perr.Trim() != "")
                    {
                        MessageBox.Show(perr, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(GetMessage("Err0071"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.ToString() + "\r\n\r\n " + provider + "\r\n\r\n " + GetMessage("Err0017");
                return "";
            }
            return newCS;
        }

        /// <summary>
        /// cs indexed by an unknown name gives null, and the resulting exception is caught, so an
        /// unknown name and an unloaded cs both return null.
        /// </summary>
        public string GetConnectionString(string DSN)
        {
            try
            {
                if (cs != null)
                {
                    return cs[DSN].ConnectionString;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the ADO.NET providers registered with DbProviderFactories for the running
        /// framework, one row per provider, including an InvariantName column.
        /// </summary>
        public DataTable GetDbProvider()
        {
            return DbProviderFactories.GetFactoryClasses();
        }

        /// <summary>
        /// Returns the provider attribute of the named entry, with the same null results as
        /// GetConnectionString for an unknown name or unloaded cs.
        /// </summary>
        public string GetProvider(string DSN)
        {
            try
            {
                if (cs != null)
                    return cs[DSN].ProviderName;
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reports whether the chosen store's connectionStrings section is encrypted. It is false
        /// when that store is not open, and false with Err0035 when reading the section throws.
        /// </summary>
        public bool IsProtected(bool isSQLAzure)
        {
            ErrMsg = null;
            try
            {
                if (isSQLAzure)
                {
                    if (AzureConfig != null && AzureConfig.ConnectionStrings != null)
                    {
                        return AzureConfig.ConnectionStrings.SectionInformation.IsProtected;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (config != null && config.ConnectionStrings != null)
                    {
                        return config.ConnectionStrings.SectionInformation.IsProtected;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                ErrMsg = GetMessage("Err0035");
                return false;
            }
        }

        /// <summary>
        /// Removes the entry from cs in memory only; SaveConfig writes the change. A null cs is
        /// skipped and any error is ignored.
        /// </summary>
        public void RemoveDSN(string DSN)
        {
            try
            {
                if (cs != null)
                {
                    cs.Remove(DSN);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the cached text changes; neither b nor cs is touched.
        /// </summary>
        public void UpdateConnectionString(string newVal)
        {
            bCstring = newVal;
        }

        /// <summary>
        /// Sets one option in b, rebuilds the string through the helper and stores it on the cs
        /// entry for DSN. The key matches its given, upper-case or lower-case form. Example: when b
        /// holds Data Source, the key data source matches none of those and is added as a second
        /// key.
        /// </summary>
        public bool UpdateConnectionString(string key, string newVal, string DSN, string provider, bool is32bit, bool isCLR2)
        {
            ErrMsg = null;
            try
            {
                // Remove and replace
                if (b.ContainsKey(key.ToUpper()))
                    key = key.ToUpper();
                else if (b.ContainsKey(key.ToLower()))
                    key = key.ToLower();

                if (b.ContainsKey(key))
                {
                    b.Remove(key);
                    // A password is trimmed of trailing spaces and left out when nothing remains,
                    // so blanking it removes the option.
                    if (key.ToUpper() == "PASSWORD")
                    {
                        newVal = newVal.TrimEnd(' ');
                        if (newVal.Length > 0)
                            b.Add(key, newVal);
                    }
                    else
                    {
                        b.Add(key, newVal);
                    }
                    // The rebuild serializes the whole of b, so every option, not only the changed
                    // one, passes through the helper.
                    bCstring = BuildConnectionString(provider, is32bit, isCLR2);
                    // Empty text while options remain means the rebuild failed. The entry keeps
                    // its old string and false is returned. With b empty, empty text is a valid
                    // result and is stored.
                    if (bCstring == "" && b.Count > 0)
                        return false;
                    // This changes only the in-memory entry; SaveConfig persists it.
                    cs[DSN].ConnectionString = bCstring;

                }
                else // Add a a new one
                {
                    // A new key keeps the caller's casing.
                    b.Add(key, newVal);
                    bCstring = BuildConnectionString(provider, is32bit, isCLR2);
                    if (bCstring == "" && b.Count > 0)
                        return false;
                    cs[DSN].ConnectionString = bCstring;
                }
            }
            catch (FormatException fe)
            {
                // Only FormatException becomes false with ErrMsg set; any other exception reaches
                // the caller.
                ErrMsg = fe.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes one option from b with the same case-tolerant lookup, rebuilds the string and
        /// stores it. Returns false when the key is absent or the rebuild gives empty text while
        /// options remain; the entry then keeps its old string.
        /// </summary>
        public bool DeleteOption(string key, string DSN, string provider, bool is32bit, bool isCLR2)
        {
            ErrMsg = null;
            try
            {
                if (b.ContainsKey(key.ToUpper()))
                    key = key.ToUpper();
                else if (b.ContainsKey(key.ToLower()))
                    key = key.ToLower();

                if (b.ContainsKey(key))
                {
                    b.Remove(key);
                    bCstring = BuildConnectionString(provider, is32bit, isCLR2);
                    if (bCstring == "" && b.Count > 0)
                        return false;
                    cs[DSN].ConnectionString = bCstring;
                }
                else // nothing to do we don't have it
                {
                    return false;
                }
            }
            catch (FormatException fe)
            {
                ErrMsg = fe.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the selected entry's string and shows its options in the property grid. With
        /// hadFactory, the helper parses the string for provider (GETFACTORYCONNSTRING) into b, and
        /// a provider builder gets each option of b whose key is named in the string. Otherwise a
        /// generic builder parses the string directly and b is left unchanged. In both paths
        /// password-like values are masked before display.
        /// </summary>
        public void UpdateDataView(string DSN, PropertyGrid pgConnectInfo, string provider, bool is32bit, bool isCLR2, bool hadFactory)
        {
            // The result is null when DSN is not in cs.
            bCstring = GetConnectionString(DSN);

            if (hadFactory)
            {
                try
                {
                    string Executable = "";
                    string path = "";
                    Process p = new Process();
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.CreateNoWindow = true;

                    string Dir = Path.GetDirectoryName(Application.ExecutablePath);

                    // from calling assembly (never below bin)
                    string Instd = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    int loc = Instd.LastIndexOf(Path.DirectorySeparatorChar);
                    NXBin = Instd.Substring(0, loc + 1);
                    if (!Dir.Contains(@"QuabeVex"))
                        Dir = NXBin;

                    if (is32bit)
                    {
                        Dir = Dir.Replace(@"\bin64\", @"\bin\");
                        if (isCLR2)
                        {
                            Executable = Executable + @"galnelor32_v2.exe";
                        }
                        else
                        {
                            Executable = Executable + @"galnelor32_v4.exe";
                        }
                    }
                    else
                    {
                        Dir = Dir.Replace(@"\bin\", @"\bin64\");
                        if (!Dir.Contains(@"bin64"))
                        {
                            Dir = Dir.Replace(@"\bin", @"\bin64") + Path.DirectorySeparatorChar;
                        }
                        if (isCLR2)
                        {
                            Executable = @"galnelor64_v2.exe";
                        }
                        else
                        {
                            Executable = @"galnelor64_v4.exe";
                        }
                    }
                    if (!Dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        Dir = Dir + Path.DirectorySeparatorChar;
                    p.StartInfo.FileName = Dir + Executable;
                    // older installation did it differently!
                    if (!File.Exists(p.StartInfo.FileName))
                    {
                        Dir = Dir.Replace(@"x86\bin64", @"x64\bin");
                        p.StartInfo.FileName = Dir + Executable;
                        if (!File.Exists(p.StartInfo.FileName))
                            return;
                    }
                    string bCstring2 = "";
                    // Every double quote from the first one onward becomes a single quote, so the
                    // string travels as one quoted argument. Example: Data Source="x";A=1 is
                    // passed as Data Source='x';A=1.
                    if (bCstring.Contains(@""""))
                    {
                        bCstring2 = bCstring.Substring(0, bCstring.IndexOf(@"""")) + bCstring.Substring(bCstring.IndexOf(@"""")).Replace(@"""", @"'");
                    }
                    else
                        bCstring2 = bCstring;
                    p.StartInfo.Arguments = "GETFACTORYCONNSTRING " + QuoteArgument(provider) + " " + QuoteArgument(bCstring2);
                    p.StartInfo.WorkingDirectory = NXBin;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.Start();
                    p.WaitForExit();
                    if (p.ExitCode == 0)
                    {
                        // No existence check comes before the open, so a missing output file
                        // throws here and ends in the catch with ErrMsg set.
                        path = p.StandardOutput.ReadToEnd();
                        IFormatter formatter = new BinaryFormatter();
                        // Now attempt to read keys
                        Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                        // b is cleared first, so a failed deserialize leaves it null rather than
                        // holding the previous connection's table. The null check below then
                        // reports it.
                        b = null;
                        b = (Hashtable)formatter.Deserialize(stream);
                        stream.Close();
                    }
                    else
                    {
                        string perr = p.StandardOutput.ReadToEnd();
                        if (perr.Trim() != "")
                        {
                            MessageBox.Show(perr, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(GetMessage("Err0066"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {
                        }
                    }
                    if (null == b)
                    {
                        ErrMsg = GetMessage("Err0072") + " \n\n " + provider + "\n\n " + GetMessage("Err0017");
                        return;
                    }
                }
                catch (Exception e)
                {
                    ErrMsg = e.ToString() + "\r\n\r\n " + provider + "\r\n\r\n " + GetMessage("Err0017");
                    return;
                }
            }
            // Now parse for values
            pgConnectInfo.SelectedObject = null;
            string[] strKeys;
            // b is read even when hadFactory is false, so an earlier call must have filled it.
            strKeys = new string[b.Keys.Count];

            if (hadFactory)
            {
                // move hashtable keys to array
                int ii = 0;
                foreach (var item in b.Keys)
                {
                    strKeys[ii++] = (string)item;
                }

                // The provider's invariant name must be registered with DbProviderFactories;
                // otherwise GetFactory throws, and that is not caught here.
                DbProviderFactory factory = DbProviderFactories.GetFactory(provider);
                DBConnBuilder = factory.CreateConnectionStringBuilder();
                char[] delimiterChars = { ';' };
                // For each piece split on ';', only the text before its first '=' is compared,
                // case-insensitively, with the table key.
                string[] kvPairs = bCstring.Split(delimiterChars);
                foreach (var item in strKeys)
                {
                    object[] oKey = new object[2];
                    oKey[0] = item;
                    if (b[item] != null)
                    {
                        oKey[1] = b[item].ToString();
                    }
                    try
                    {
                        if (oKey[1] != null)
                        {
                            if (oKey[1].ToString() != "")
                            {
                                // An option from b is added only when its value is non-empty and
                                // its key is named in the stored string. The value comes from b,
                                // not from the string. Example: with b holding Server=h and
                                // Timeout=15 and a string of Server=h, only Server is shown.
                                foreach (string kv in kvPairs)
                                {
                                    char[] delim2 = { '=' };
                                    string[] splits = kv.Split(delim2);
                                    if (splits[0].ToLower() == item.ToLower())
                                    {
                                        // A provider builder rejects keywords it does not know,
                                        // and the empty catch skips such options.
                                        DBConnBuilder.Add(oKey[0].ToString(), oKey[1].ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // Without a provider factory, the generic builder accepts any key=value text and
                // shows it as it is.
                DBConnBuilder = new DbConnectionStringBuilder();
                DBConnBuilder.ConnectionString = bCstring;
            }
            // Show it to the user
            string strHidden = "●●●●●";
            // DbConnectionStringBuilder compares keys without regard to case, so the case variants
            // in this list all match the same key.
            string[] sHash = new string[] { "Password", "PASSWORD", "Pwd", "PWD", "NewPWD", "WalletPwd", "SSLClientKeystoreDBPassword", "TrustedContextSystemPassword", "Proxy Password" };
            // Masking is done on a generic copy whose text is loaded back into DBConnBuilder. The
            // grid shows the mask while b and cs keep the real value.
            DbConnectionStringBuilder temp = new DbConnectionStringBuilder();
            temp.ConnectionString = DBConnBuilder.ConnectionString;
            foreach (string item in sHash)
            {
                if (temp.ContainsKey(item))
                {
                    // Add on an existing key overwrites its value; values already masked are left
                    // alone.
                    if (temp[item].ToString() != strHidden)
                        temp.Add(item, strHidden);
                }
            }
            DBConnBuilder.ConnectionString = temp.ConnectionString;
            pgConnectInfo.SelectedObject = DBConnBuilder;
        }

        /// <summary>
        /// Uses the current culture. An unknown id gives null from ResourceManager.GetString.
        /// </summary>
        public string GetMessage(string MsgId)
        {
            if (rm != null)
                return rm.GetString(MsgId, CultureInfo.CurrentCulture);
            else
                return "Message file not found";
        }

        /// <summary>
        /// Writes the user name and password into b, reusing whichever key already exists. The user
        /// key is searched as User ID, then UID; if neither exists, ODBC gets UID and other
        /// providers User ID. The password key is searched as Password, then PWD; if neither
        /// exists, ODBC gets PWD and others Password. An empty ID or Password leaves that part
        /// untouched.
        /// </summary>
        public void SetHashUserPsw(string ID, string Password, string provider)
        {
            string key = " ";
            if (ID != "")
            {
                key = @"User ID";
                if (b.ContainsKey(key.ToUpper()))
                    key = key.ToUpper();
                else if (b.ContainsKey(key.ToLower()))
                    key = key.ToLower();

                if (b.ContainsKey(key))
                {
                    b.Remove(key);
                    b.Add(key, ID);
                }
                else
                {
                    key = @"UID";
                    if (b.ContainsKey(key.ToUpper()))
                        key = key.ToUpper();
                    else if (b.ContainsKey(key.ToLower()))
                        key = key.ToLower();

                    if (b.ContainsKey(key))
                    {
                        b.Remove(key);
                        b.Add(key, ID);
                    }
                    else
                    {
                        // ODBC strings use UID and PWD, whereas ADO.NET providers commonly use
                        // User ID and Password.
                        if (provider == "System.Data.Odbc")
                        {
                            key = @"UID";
                            b.Add(key, ID);
                        }
                        else
                        {
                            key = @"User ID";
                            b.Add(key, ID);
                        }
                    }
                }
            }
            if (Password != "")
            {
                key = @"Password";
                if (b.ContainsKey(key.ToUpper()))
                    key = key.ToUpper();
                else if (b.ContainsKey(key.ToLower()))
                    key = key.ToLower();

                if (b.ContainsKey(key))
                {
                    b.Remove(key);
                    // Trailing spaces are trimmed. A password made only of spaces removes the
                    // existing entry instead of storing it.
                    Password = Password.TrimEnd(' ');
                    if (Password.Length > 0)
                    {
                        b.Add(key, Password);
                    }
                }
                else
                {
                    key = @"PASSWORD";
                    if (b.ContainsKey(key.ToUpper()))
                        key = key.ToUpper();
                    else if (b.ContainsKey(key.ToLower()))
                        key = key.ToLower();

                    if (b.ContainsKey(key))
                    {
                        b.Remove(key);
                        Password = Password.TrimEnd(' ');
                        b.Add(key, Password);
                    }
                    else
                    {
                        key = @"PWD";
                        if (b.ContainsKey(key.ToUpper()))
                            key = key.ToUpper();
                        else if (b.ContainsKey(key.ToLower()))
                            key = key.ToLower();

                        if (b.ContainsKey(key))
                        {
                            b.Remove(key);
                            // Under a PWD key the password is stored exactly as given, without
                            // trimming.
                            b.Add(key, Password);
                        }
                        else
                        {
                            if (provider == "System.Data.Odbc")
                            {
                                key = @"PWD";
                                b.Add(key, Password);
                            }
                            else
                            {
                                key = @"Password";
                                b.Add(key, Password);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Errors are swallowed; a failure shows up later when a file is written into the folder.
        /// </summary>
        private void CreatePathIfNotExist(string strPathToCheck)
        {
            try
            {
                if (!Directory.Exists(strPathToCheck))
                {
                    Directory.CreateDirectory(strPathToCheck);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Like DeleteOption, but the key must match exactly, no result or ErrMsg is produced, and
        /// all exceptions are swallowed. When the rebuild gives empty text while options remain,
        /// the entry keeps its old string.
        /// </summary>
        public void RemoveKey(string key, string DSN, string provider, bool is32bit, bool isCLR2)
        {
            try
            {
                if (b.ContainsKey(key))
                {
                    b.Remove(key);
                    // String changed, update our current view
                    bCstring = BuildConnectionString(provider, is32bit, isCLR2);
                    if (bCstring == "" && b.Count > 0)
                        return;
                    // Now reset the conection string;
                    cs[DSN].ConnectionString = bCstring;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores the user entry in b. With a recorded original key from SaveUserInfo, that key
        /// gets newUser, or the original value when newUser is blank. Without one, USER ID is
        /// replaced by newUser, or dropped when newUser is blank.
        /// </summary>
        public void RemoveHashUserId(string newUser)
        {
            newUser = newUser.TrimEnd(' ');
            // UserId key has to be put back in the case it came out
            if (origUserKey != "")
            {
                // Re-casing also overwrites origUserKey, so later calls use the casing that
                // matched b.
                if (b.ContainsKey(origUserKey.ToUpper()))
                    origUserKey = origUserKey.ToUpper();
                else if (b.ContainsKey(origUserKey.ToLower()))
                    origUserKey = origUserKey.ToLower();

                if (b.ContainsKey(origUserKey))
                {
                    b.Remove(origUserKey);
                }
                if (String.IsNullOrEmpty(newUser))
                {
                    b.Add(origUserKey, origUserVal);
                }
                else
                {
                    b.Add(origUserKey, newUser);
                }
            }
            else
            {
                try
                {
                    if (b.ContainsKey("USER ID"))
                    {
                        b.Remove("USER ID");
                    }
                    if (!String.IsNullOrEmpty(newUser))
                    {
                        b.Add("USER ID", newUser);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Password counterpart of RemoveHashUserId. The recorded key gets newPass or the original
        /// value, or without a record, PASSWORD is replaced or dropped. Trailing spaces are trimmed
        /// first, so a blank or all-space newPass counts as empty.
        /// </summary>
        public void RemoveHashPwd(string newPass)
        {
            newPass = newPass.TrimEnd(' ');
            if (origPassKey != "")
            {
                // Re-casing also overwrites origPassKey to the form found in b.
                if (b.ContainsKey(origPassKey.ToUpper()))
                    origPassKey = origPassKey.ToUpper();
                else if (b.ContainsKey(origPassKey.ToLower()))
                    origPassKey = origPassKey.ToLower();

                if (b.ContainsKey(origPassKey))
                {
                    b.Remove(origPassKey);
                }
                if (String.IsNullOrEmpty(newPass))
                {
                    b.Add(origPassKey, origPassVal);
                }
                else
                {
                    b.Add(origPassKey, newPass);
                }
            }
            else
            {
                try
                {
                    if (b.ContainsKey("PASSWORD"))
                    {
                        b.Remove("PASSWORD");
                    }
                    if (!String.IsNullOrEmpty(newPass))
                    {
                        b.Add("PASSWORD", newPass);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Records the user key and value found in b, but only while origUserKey is empty; once
        /// set, later calls do nothing. It matches only the exact keys User ID, USER ID and UID,
        /// and when several are present the last one enumerated wins.
        /// </summary>
        public void SaveUserInfo()
        {
            string[] strKeys;
            strKeys = new string[b.Keys.Count];
            object[] oKeys;
            oKeys = new object[b.Keys.Count];
            int i = 0;
            int j = 0;
            bool foundIt = false;
            if (origUserKey == "")
            {
                origUserVal = "";
                foreach (var item in b.Keys)
                {
                    strKeys[i++] = (string)item;
                    if ((string)item == "User ID" || (string)item == "USER ID" || (string)item == "UID")
                    {
                        foundIt = true;
                        origUserKey = (string)item;
                        j = i - 1;
                    }
                }
                if (foundIt)
                {
                    i = 0;
                    // Hashtable Keys and Values enumerate in the same order, so index j found
                    // among the keys selects the matching value.
                    foreach (var item in b.Values)
                    {
                        oKeys[i++] = item;
                    }
                    origUserVal = (string)oKeys[j];
                }
            }
        }

        /// <summary>
        /// Password counterpart of SaveUserInfo, matching only Password, PASSWORD and PWD, and
        /// recording once while origPassKey is empty.
        /// </summary>
        public void SavePasswordInfo()
        {
            string[] strKeys;
            strKeys = new string[b.Keys.Count];
            object[] oKeys; // final password value
            oKeys = new object[b.Keys.Count];
            int i = 0;
            int j = 0;
            bool foundIt = false;
            if (origPassKey == "")
            {
                origPassVal = "";
                foreach (var item in b.Keys)
                {
                    strKeys[i++] = (string)item;
                    if ((string)item == "Password" || (string)item == "PASSWORD" || (string)item == "PWD")
                    {
                        foundIt = true;
                        origPassKey = (string)item;
                        j = i - 1;
                    }
                }
                if (foundIt)
                {
                    i = 0;
                    // The values are walked in the same order as the keys, so position j holds the
                    // value for origPassKey.
                    foreach (var item in b.Values)
                    {
                        oKeys[i++] = item;
                    }
                    origPassVal = (string)oKeys[j];
                }
            }
        }

        /// <summary>
        /// True when b has at least one key; b must already be filled by an earlier call.
        /// </summary>
        public bool ProviderHasConnectionKeys()
        {
            int i = b.Count;
            if (i > 0)
                return true;
            return false;
        }
    }
}
