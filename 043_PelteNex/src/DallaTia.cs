/*
 * Gathers a snapshot of the local Windows machine into a tree of Category objects, writes that
 * tree to XML or a zip bundle, reads it back, and searches it. GenerateCurrentDataSet clears and
 * recreates TopCategory, then runs the Process... methods in a fixed order. Each of them queries
 * WMI, the registry, DriveInfo, Environment, ServiceController or NetworkInterface and hangs
 * sub-categories and facts under TopCategory or under the storage category passed in. The
 * installed-product methods share ReadAnUninstallReg, which filters Uninstall registry entries by
 * publisher, SystemComponent, DisplayName and ParentDisplayName. SaveLogFile and WriteLog
 * serialize TopCategory under a versioned DallaTia root element, SaveZipFile bundles that file
 * with matching temp and data files and then deletes it, and LoadLogFileAsCategory rebuilds a tree
 * from such a file. Search walks the tree and collects matches in the static FoundItems list.
 */
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Diagnostics;
using System.ServiceProcess;
using System.Text;
using System.Xml;
using PelteNex.Zip;

using System.Collections;

namespace PelteNex
{
    public class DallaTia
    {
        /// <summary>
        /// Written as the Version attribute of the DallaTia root element by WriteLog;
        /// LoadLogFileAsCategory reads that attribute back into inputLogVersion when a file is
        /// loaded.
        /// </summary>
        public const string ThisLogVersion = "1.0";
        /// <summary>
        /// Static, so every DallaTia instance shares one result list. Search clears it, refills it
        /// and returns this same list object, so a caller that keeps an earlier result sees it
        /// change on the next search.
        /// </summary>
        internal static List<object> FoundItems = new List<object>();
        /// <summary>
        /// Created and started anew on each GenerateCurrentDataSet run, after both root categories
        /// exist.
        /// </summary>
        private System.Diagnostics.Stopwatch sw;
        /// <summary>
        /// Root of the collected tree. Every Process... method that builds a top-level category
        /// uses it as the parent, so it must be set before any of them runs.
        /// </summary>
        private Category _topCategory;

        /// <summary>
        /// Stays empty until LoadLogFileAsCategory reads a file; then it holds the root Version
        /// attribute, or "0.0" when that attribute is absent.
        /// </summary>
        public string inputLogVersion = "";

        public Category TopCategory
        {
            set { _topCategory = value; }
            get { return _topCategory; }
        }

        public void AddTimes(string item)
        {
        }

        /// <summary>
        ///     This routine generates the "current" data heirarchy.  It is the default data set
        ///     to examine if a snapshot is not provided.  There is nothing magical about this
        ///     method.  To add additional fact sets, one can simply add additional invokations
        ///     of the Process... methods.
        ///     The Process... methods will gather the data from the OS, and will usually add
        ///     sub-Categories (with Categories within it as well), plus Facts (usually tuplets)
        /// </summary>
        internal void GenerateCurrentDataSet()
        {
            // Throw away everything underneath
            if (TopCategory != null)
            {
                // ReSharper disable once RedundantNameQualifier
                TopCategory.Clear();
            }

            // Create a new top category.  the top cat has name "System" and desc of
            // machine official name, no parent (the last parameter)
            TopCategory = Category.Create("Category - System", System.Environment.MachineName);

            // Create a new storage category.  Name is "Storage", desc is "Storage Information",
            // and the parent is the TopCategory.
            var storageCat = Category.Create("Category - Storage", "Storage Information", TopCategory);

            // The timer starts only after TopCategory and the storage category exist, because
            // every Process... call below attaches its categories to one of them.
            sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            // OS Info
            ProcessOsInfo();
            // ProcessOsInfo writes its facts straight onto TopCategory rather than a sub-category,
            // so it relies on the root created just above.
            AddTimes("ProcessOsInfo");
            // Process storage: physical memory vital statistics
            ProcessStorageInfo(storageCat);
            AddTimes("ProcessStorageInfo");

            // Process drives: physical and mapped
            ProcessDrives(storageCat);
            AddTimes("ProcessDrives");

            // Lets Start With Env
            ProcessEnvVars();
            AddTimes("ProcessEnvVars");

            // Get the processes
            ProcessProcList();
            AddTimes("ProcessProcList");

            // Services
            ProcessServiceList();
            AddTimes("ProcessServiceList");

            // Network info
            ProcessNetworkList();
            AddTimes("ProcessNetworkList");

            // MF Products
            ProcessMfProdInfo();
            AddTimes("ProcessMfProdInfo");

            // Other products
            ProcessNonMfProdInfo();

            // MF Registry Info
            ProcessMfReg();
            AddTimes("ProcessMfReg");

            // MF Licensing Info
            ProcessMfLicensingInfo();
            AddTimes("ProcessMfLicensingInfo");
        }

        /// <summary>
        ///     Loads the hierarchical data into the TreeView and sets up various
        ///     expansion, colors, sorting etc.
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="lv"></param>
        /// <param name="topCat"></param>
        internal void LoadFormData(TreeView tv, ListView lv, Category topCat)
        {
            // Wipe out old data
            tv.Nodes.Clear();

            // Use a subroutine for recursive node loading
            MainForm.BuildTreeView(tv, topCat);

            // Select the top of the TreeView
            tv.SelectedNode = tv.Nodes[topCat.Name];

            // Do show all the data
            MainForm.ExpandNode(tv, topCat.Name, false);

            // But open a few particular nodes that we want to always open
            MainForm.ExpandNode(tv, "Category - MF Products", true);
            // These names must equal the Category names used when the tree was built: the storage
            // category created in GenerateCurrentDataSet and the product category created in
            // ProcessMfProdInfo.
            MainForm.ExpandNode(tv, "Category - Storage", true);

            // And sort the product and storage nodes
            MainForm.SortNodes(tv, "Category - MF Products");
            // The other-products name matches the category created in ProcessNonMfProdInfo; the
            // three sort calls touch only these named branches.
            MainForm.SortNodes(tv, "Category - Other products");
            MainForm.SortNodes(tv, "Category - Storage");
        }

        /// <summary>
        ///     OS Information (local)
        ///     This defines the details and then the ProcessLocalOsInfo gethers the data
        /// </summary>
        internal void ProcessOsInfo()
        {
            // Each row pairs a Win32_OperatingSystem property name (index 0) with the label used
            // as the fact name (index 1). The row order is the order in which the facts are added
            // to TopCategory.
            string[][] ParamsLocalOsInfo =
            {
                new[] {"Caption", "Operating System Name"},
                new[] {"Codeset", "Codeset"},
                new[] {"CountryCode", "Country Code"},
                new[] {"CSDVersion", "Operating System Service Pack"},
                new[] {"BuildNumber", "Operating System Build Number"},
                new[] {"CSName", "Computer Name"},
                new[] {"InstallDate", "Installation Date"},
                new[] {"Locale", "Locale"},
                new[] {"Manufacturer", "Manufacturer"},
                new[] {"NumberOfProcesses", "Number Of Processes"},
                new[] {"NumberOfUsers", "Number Of Users"},
                new[] {"OSLanguage", "Operating System Language"},
                new[] {"Status", "Status"},
                new[] {"SystemDirectory", "System Directory"},
                new[] {"WindowsDirectory", "Windows Directory"},
            };

            // Retrieved the NON-static properties first
            var searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            // Win32_OperatingSystem usually yields a single instance, but the loop adds a full set
            // of facts for each instance the query returns.
            foreach (ManagementObject op in searcher.Get())
            {
                foreach (var desc in ParamsLocalOsInfo)
                {
                    // The "-" placeholder survives only when the default branch finds a null
                    // property; the two special cases always overwrite it.
                    string value = "-";
                    switch (desc[0])
                    {
                        // InstallDate arrives as a WMI DMTF datetime string.
                        // ManagementDateTimeConverter turns it into a DateTime, which is printed
                        // with the invariant culture so the text does not depend on the user's
                        // regional settings.
                        case "InstallDate":
                            value = ManagementDateTimeConverter.ToDateTime(op.GetPropertyValue(desc[0]).ToString())
                                                               .ToString(CultureInfo.InvariantCulture)
                                ;
                            break;
                        case "OSLanguage":
                            // Shows the raw OSLanguage code followed by the name
                            // Helper.GetLocaleCountryName returns for that code in parentheses.
                            // For example, a code of 1033 gives "1033 (" plus that name plus ")".
                            value = op.GetPropertyValue(desc[0]) + " (" + Helper.GetLocaleCountryName(op.GetPropertyValue(desc[0]).ToString()) + ")";
                            break;
                        default:
                            // Checked for null because a given system may not report every
                            // property; a null leaves the "-" placeholder in place.
                            if (op.GetPropertyValue(desc[0]) != null)
                            {
                                value = op.GetPropertyValue(desc[0]).ToString();
                            }
                            break;
                    }
                    TopCategory.AddFact(desc[1], value);
                }
            }

            // 2) Retrieve the STATIC OS info
            var arch = string.Empty;
            // The architecture comes from Helper.Isx64 and not from WMI: "x64" when it returns
            // true, otherwise "x86".
            if (Helper.Isx64())
            {
                arch = "x64";
            }
            else
            {
                arch = "x86";
            }

            TopCategory.AddFact("Operating System Architecture", arch);

            var searcher2 =
                new ManagementObjectSearcher("select * from Win32_BaseBoard");


            // One "Virtual Machine" fact is added for each baseboard instance, from a lower-cased
            // substring match on the board manufacturer; with no match the value stays "No".
            foreach (ManagementObject o in searcher2.Get())
            {
                var value = "No";
                var manufacturer = o.GetPropertyValue("Manufacturer").ToString().ToLower();
                if (manufacturer.Contains("microsoft"))
                {
                    value = "Yes (Hyper-V or Virtual PC)";
                }
                // This test runs after the first one, so a manufacturer that matches both sets of
                // substrings ends up with this second label.
                if (manufacturer.Contains("intel") || manufacturer.Contains("vmware"))
                {
                    value = "Yes (VMWare)";
                }
                TopCategory.AddFact("Virtual Machine", value);
            }

			TopCategory.AddFact("Administrator role", Helper.CheckUac().ToString());

			
			// Opened read-only. When the key is missing the method returns, which skips only this
			// final fact, because all the other facts have already been added.
			using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
			{
				if (key == null)
				{
					return;
				}
				// Convert.ToString turns a missing ReleaseId value (null) into an empty string, so
				// the fact is still added, with an empty value.
				TopCategory.AddFact("Operating System Build Version", Convert.ToString(key.GetValue("ReleaseId")));
			}
        }

        internal void ProcessStorageInfo(Category storageCat)
        {
            // These Win32_OperatingSystem properties are reported in kilobytes, which is why each
            // one is multiplied by 1024 before Helper.ConvertBytes formats it.
            string[][] ParamsPhysicalMemory =
            {
                new[] {"FreePhysicalMemory", "Free Physical Memory"},
                new[] {"FreeVirtualMemory", "Free Virtual Memory"},
                new[] {"TotalVirtualMemorySize", "Total Virtual Memory Size"},
                new[] {"TotalVisibleMemorySize", "Total Visible Memory Size"},
            };

            var searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject op in searcher.Get())
            {
                foreach (var desc in ParamsPhysicalMemory)
                {
                    // Convert.ToInt64 of a null property gives 0, so a missing value is reported
                    // as zero bytes. For example, 2048 KB becomes 2,097,152 bytes before
                    // formatting.
                    storageCat.AddFact(desc[1], Helper.ConvertBytes(1024 * Convert.ToInt64(op.GetPropertyValue(desc[0]))));
                }
            }
        }


        internal void ProcessEnvVars()
        {
            // Only the current process's variables are read. These are what this program inherited
            // at start, not the stored machine or user values.
            IDictionary variables = System.Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Process);
            var envcat = Category.Create("Category - Environment", "Environment Variables", TopCategory);

            foreach (DictionaryEntry de in variables)
            {
                // Each variable becomes one fact, with its name as the fact name and its value as
                // the value, in whatever order the dictionary enumerates them.
                envcat.AddFact((string)de.Key, (string)de.Value);
            }
        }

        internal void ProcessProcList()
        {
            var processesCat = Category.Create("Category - Processes", "Running Processes", TopCategory);

            // The snapshot is taken before the WMI pass so that the fallback below has a list to
            // walk if WMI produces nothing.
            var allProcs = System.Diagnostics.Process.GetProcesses();

            //
            // Method 1 - best, but requires admin rights
            //
            // Best because includes full path and where executable came from
            //
            var query = new ManagementClass("Win32_Process");

            // Each Win32_Process instance gives one fact: the process name as key, the command
            // line as value and the process id as the third argument. CommandLine may be null for
            // processes the caller is not allowed to inspect.
            foreach (ManagementObject mo in query.GetInstances())
            {
                var procName = (string)mo["Name"];
                var procID = ((uint)mo["ProcessId"]).ToString();
                var procCmd = (string)mo["CommandLine"];
                processesCat.AddFact(procName, procCmd, procID);
            }

            // Any entry in processesCat means the WMI pass produced results, so the fallback is
            // skipped and the two methods never mix in one list.
            if (processesCat.Size > 0)
            {
                // Use this list
                return;
            }

            // Fallback!
            //
            // Method 2 - next best.. doesn't require admin rights
            //
            foreach (var process in allProcs)
            {
                // MainModule throws for processes this one cannot open, such as system processes
                // or, from a 32-bit process, 64-bit ones. Those processes are simply left out of
                // the list.
                try
                {
                    var processModule = process.MainModule;
                    var fileName = processModule.ModuleName;
                    var filePath = processModule.FileName;
                    processesCat.AddFact(fileName, filePath);
                }
                // Just ignore
                catch (Exception e)
                {
                    var msg = e.Message;
                }
            }
        }

        internal void ProcessServiceList()
        {
            // Any failure while listing services ends the method quietly. Facts added before the
            // failure stay, and so does the category itself.
            try
            {
                var serviceCat = Category.Create("Category - Services", "Services", TopCategory);

                ServiceController[] services = ServiceController.GetServices();
                foreach (var s in services)
                {
                    // One fact per service: its display name paired with the current status text,
                    // such as Running or Stopped.
                    serviceCat.AddFact(s.DisplayName, s.Status.ToString());
                }
            }
            catch
            {
                return;
            }
        }

        internal void ProcessNetworkList()
        {
            var networkCat = Category.Create("Category - Network", @"Network Interfaces", TopCategory);
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var niface in interfaces)
            {
                // Each interface gets its own sub-category, named and described by the interface
                // name, under the Network category.
                var ifacecat = Category.Create(niface.Name, niface.Name, networkCat);

                ifacecat.AddFact("Name", niface.Name);
                ifacecat.AddFact("Description", niface.Description);
                ifacecat.AddFact("Id", niface.Id);
                ifacecat.AddFact("Type", niface.NetworkInterfaceType.ToString());
                ifacecat.AddFact("Status", niface.OperationalStatus.ToString());
                // Speed is the raw bits-per-second number reported by NetworkInterface, not
                // formatted.
                ifacecat.AddFact("Speed", niface.Speed.ToString());
                // The IPv4 and IPv6 passes walk the same unicast address list and each keeps only
                // its own address family, so every interface lists its IPv4 addresses before its
                // IPv6 ones, with repeated fact names.
                if (niface.Supports(NetworkInterfaceComponent.IPv4))
                {
                    var ipProps = niface.GetIPProperties();
                    foreach (var info in ipProps.UnicastAddresses)
                    {
                        if (info.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ifacecat.AddFact("IPv4 Address", info.Address.ToString());
                        }
                    }
                }
                // Test for IPv6 support.
                if (niface.Supports(NetworkInterfaceComponent.IPv6))
                {
                    var ipProps = niface.GetIPProperties();
                    foreach (var info in ipProps.UnicastAddresses)
                    {
                        if (info.Address.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            ifacecat.AddFact("IPv6 Address", info.Address.ToString());
                        }
                    }
                }
            }
        }

        internal void ProcessMfProdInfo()
        {
            // Collects only entries whose Publisher matches the name tested in ReadAnUninstallReg.
            // It reads current products from the native Uninstall key, then from the Wow6432Node
            // view on 64-bit Windows, then the same two keys again for hotfixes.
            var prodInfoCat = Category.Create("Category - MF Products", Properties.Resources.DescQuabeVexProducts, TopCategory);

            // The final true keeps only the matching publisher's entries; false in the second
            // argument asks for main products rather than hotfixes.
            ReadUninstallReg(UninstallKey, false, prodInfoCat, true);

            if (Helper.Isx64())
            {
                ReadUninstallReg(UninstallKeyWoW, false, prodInfoCat, true);
            }

            // A second pass over the same keys with findHotFixes true collects entries that name a
            // parent product and, for entries without a parent, MSI patch records.
            ReadUninstallReg(UninstallKey, true, prodInfoCat, true);

            if (Helper.Isx64())
            {
                ReadUninstallReg(UninstallKeyWoW, true, prodInfoCat, true);
            }
        }

        internal void ProcessNonMfProdInfo()
        {
            // Mirrors ProcessMfProdInfo with the publisher filter inverted, so a machine-wide
            // Uninstall entry lands in at most one of the two product categories. It then repeats
            // all four reads against HKEY_CURRENT_USER to pick up entries registered for the
            // current user alone.
            var prodInfoCat = Category.Create("Category - Other products", "Other products", TopCategory);

            ReadUninstallReg(UninstallKey, false, prodInfoCat, false);
            if (Helper.Isx64())
            {
                ReadUninstallReg(UninstallKeyWoW, false, prodInfoCat, false);
            }
            ReadUninstallReg(UninstallKey, true, prodInfoCat, false);
            if (Helper.Isx64())
            {
                ReadUninstallReg(UninstallKeyWoW, true, prodInfoCat, false);
            }

            ReadUserUninstallReg(UninstallKey, false, prodInfoCat, false);
            if (Helper.Isx64())
            {
                ReadUserUninstallReg(UninstallKeyWoW, false, prodInfoCat, false);
            }
            ReadUserUninstallReg(UninstallKey, true, prodInfoCat, false);
            if (Helper.Isx64())
            {
                ReadUserUninstallReg(UninstallKeyWoW, true, prodInfoCat, false);
            }
        }

        /// <summary>
        /// Read only when Helper.Isx64 returns true; on 64-bit Windows this view holds the 32-bit
        /// programs' registrations.
        /// </summary>
        private const string UninstallKeyWoW =
            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";

        private const string UninstallKey =
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// LmKey and LmKeyWoW feed ProcessMfLicensingInfo, which picks one of them by Helper.Isx64.
        /// MfKey and MfKeyWoW are the roots walked by ProcessMfReg.
        /// </summary>
        private const string LmKeyWoW =
            @"SOFTWARE\Wow6432Node\QuabeVex\License Manager\1.0\Setup\";

        private const string LmKey =
            @"SOFTWARE\QuabeVex\License Manager\1.0\Setup\";

        private const string MfKeyWoW =
            @"SOFTWARE\Wow6432Node\QuabeVex\";

        private const string MfKey =
            @"SOFTWARE\QuabeVex\";

        /// <summary>
        /// Per-machine MSI product data for the LocalSystem SID. Subkeys are looked up by the
        /// string Helper.ConvertGUID makes from an Uninstall subkey name.
        /// </summary>
        private const string MSIKey =
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\";

        /// <summary>
        /// Opens the machine-wide key. A null from OpenSubKey, meaning the key is absent, is passed
        /// on and handled in ReadAnUninstallReg.
        /// </summary>
        private void ReadUninstallReg(string regkey, bool findHotFixes, Category prodInfoCat, bool MFProducts)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(regkey))
            {
                ReadAnUninstallReg(key, regkey, findHotFixes, prodInfoCat, MFProducts);
            }
        }

        /// <summary>
        /// Same as ReadUninstallReg, but reads the current user's hive.
        /// </summary>
        private void ReadUserUninstallReg(string regkey, bool findHotFixes, Category prodInfoCat, bool MFProducts)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(regkey))
            {
                ReadAnUninstallReg(key, regkey, findHotFixes, prodInfoCat, MFProducts);
            }
        }

        /// <summary>
        /// Walks each subkey of an Uninstall key and adds product or hotfix categories under
        /// prodInfoCat; mainKey may be null. With findHotFixes false it keeps top-level products,
        /// which have no ParentDisplayName. With true it keeps entries that name a parent and, for
        /// MF products only, reads MSI patch records for entries without one.
        /// </summary>
        private void ReadAnUninstallReg(RegistryKey mainKey, string regkey, bool findHotFixes, Category prodInfoCat, bool MFProducts)
        {
            // The key is disposed here as well as by the caller's using block.
            using (var key = mainKey)
            {
                if (key == null)
                    return;

                foreach (var subkey in key.GetSubKeyNames())
                {
                    using (var subkeyName = key.OpenSubKey(subkey))
                    {
                        // OpenSubKey gives null for a subkey that vanished or cannot be opened, so
                        // such entries are skipped.
                        if (subkeyName == null)
                        {
                            continue;
                        }

                        // Skip keys where we don't want those appropriate products
                        if (MFProducts ^ Convert.ToString(subkeyName.GetValue("Publisher")).Equals("QuabeVex", StringComparison.OrdinalIgnoreCase))
                        {
                            // The XOR skips an entry when the publisher test disagrees with
                            // MFProducts. With MFProducts true, other publishers are skipped; with
                            // false, the matching publisher is skipped. A missing Publisher
                            // becomes an empty string and so counts as not matching.
                            continue;
                        }

                        // An entry is skipped only when SystemComponent is present with the value
                        // "1"; entries without the value and entries with any other value both go
                        // on.
                        if ((subkeyName.GetValue("SystemComponent") != null) && (subkeyName.GetValue("SystemComponent").ToString() == "1"))
                        {
                            continue;
                        }

                        // An entry whose DisplayName is missing or empty is skipped in both modes,
                        // since that name becomes the category name.
                        if (Convert.ToString(subkeyName.GetValue("DisplayName")).Length == 0)
                        {
                            continue;
                        }

                        // Convert.ToString makes a missing ParentDisplayName an empty string, and
                        // an empty value is what marks an entry as a main product rather than a
                        // hotfix below.
                        var parentDisplayName = Convert.ToString(subkeyName.GetValue("ParentDisplayName"));

                        if (!findHotFixes)
                        {
                            // Current product
                            if (!parentDisplayName.Equals("", StringComparison.Ordinal))
                            // Hotfix
                            {
                                continue;
                            }


                            var displayName = Convert.ToString(subkeyName.GetValue("DisplayName"));
                            // The display name is used as both the category name and its
                            // description.
                            var prodCat = Category.Create(displayName, displayName, prodInfoCat);
                            prodCat.AddFact("Display Name", Convert.ToString(subkeyName.GetValue("DisplayName")));
                            prodCat.AddFact("Display Version",
                                            Convert.ToString(subkeyName.GetValue("DisplayVersion")));
                            if (subkeyName.GetValue("InstallDate") != null)
                            {
                                try
                                {
                                    // The value is expected as eight digits in yyyyMMdd order and
                                    // is reformatted as a short date in the current culture. Any
                                    // other shape makes ParseExact throw, and the raw text is
                                    // stored instead.
                                    prodCat.AddFact("Install Date", DateTime.ParseExact(subkeyName.GetValue("InstallDate").ToString(), "yyyyMMdd", CultureInfo.CurrentCulture)
                                                                              .ToShortDateString());
                                }
                                catch (Exception)
                                {
                                    prodCat.AddFact("Install Date", subkeyName.GetValue("InstallDate").ToString());
                                }
                            }
                            if (subkeyName.GetValue("InstallLocation") != null)
                            {
                                prodCat.AddFact("Install Location",
                                                Convert.ToString(subkeyName.GetValue("InstallLocation")));
                            }
                        }
                        else
                        {
                            // Create parent category for hotfixes related to an
                            // installed product

                            if (!parentDisplayName.Equals("", StringComparison.Ordinal))
                            {
                                var pd = Convert.ToString(subkeyName.GetValue("ParentDisplayName"));
                                // Hotfix entries are grouped under a category named after their
                                // parent product, created with the extra true argument. Each
                                // hotfix gets its own child category holding its name and version.
                                var hotfixCat = Category.Create(pd, pd, prodInfoCat, true);
                                var dn = Convert.ToString(subkeyName.GetValue("DisplayName"));
                                var hotfix = Category.Create(dn, dn, hotfixCat);

                                hotfix.AddFact("Display Name",
                                               Convert.ToString(subkeyName.GetValue("DisplayName")));
                                hotfix.AddFact("Display Version",
                                               Convert.ToString(subkeyName.GetValue("DisplayVersion")));
                            }
                            else
                            {
                                if (MFProducts)
                                {
                                    // For a main product entry, the Uninstall subkey name is
                                    // turned by Helper.ConvertGUID into the key used under MSIKey.
                                    // A patch list is built only when both the Patches and the
                                    // InstallProperties keys exist.
                                    var guid = Helper.ConvertGUID(subkey);
                                    using (var keyHF = Registry.LocalMachine.OpenSubKey(MSIKey + guid + "\\Patches"))
                                    {
                                        if (keyHF != null)
                                        {
                                            using (var keyHFIP = Registry.LocalMachine.OpenSubKey(MSIKey + guid + "\\InstallProperties"))
                                            {
                                                if (keyHFIP != null)
                                                {
                                                    var dn = Convert.ToString(keyHFIP.GetValue("DisplayName"));
                                                    // Named after the InstallProperties DisplayName,
                                                    // with one child category for each patch subkey.
                                                    var prodHotfixCat = Category.Create(dn, dn, prodInfoCat, true);
                                                    foreach (var hfKey in keyHF.GetSubKeyNames())
                                                    {
                                                        using (var patchKeyHiF = keyHF.OpenSubKey(hfKey))
                                                        {
                                                            // Each patch category uses the patch DisplayName as
                                                            // both its name and its description.
                                                            var hotfix = Category.Create(Convert.ToString(patchKeyHiF.GetValue("DisplayName")), Convert.ToString(patchKeyHiF.GetValue("DisplayName")), prodHotfixCat);
                                                            hotfix.AddFact("Display Name", Convert.ToString(patchKeyHiF.GetValue("DisplayName")));
                                                            if (patchKeyHiF.GetValue("Installed") != null)
                                                            {
                                                                try
                                                                {
                                                                    // Same yyyyMMdd parse as for products. On failure
                                                                    // the raw Installed value is stored under a separate
                                                                    // fact name ending in an asterisk, so parsed and raw
                                                                    // dates have different names.
                                                                    hotfix.AddFact("Install Date", DateTime.ParseExact(patchKeyHiF.GetValue("Installed").ToString(), "yyyyMMdd", CultureInfo.CurrentCulture)
                                                                                                           .ToShortDateString());
                                                                }
                                                                catch (Exception)
                                                                {
                                                                    hotfix.AddFact("Install Date*", patchKeyHiF.GetValue("Installed").ToString());
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a drive letter such as "Z:" to its UNC share through WMI Win32_LogicalDisk. A path
        /// that already starts with two backslashes is returned unchanged, and a non-network disk
        /// returns the input. A network disk (DriveType 4) returns ProviderName, and any WMI
        /// failure returns a fixed message instead of throwing.
        /// </summary>
        public string GetUNCPath(string path)
        {
            if (path.StartsWith(@"\\"))
            {
                return path;
            }

            try
            {
                var mo =
                    // ReSharper disable once UseObjectOrCollectionInitializer
                    new ManagementObject();
                // The key value must be a drive letter with a colon and no trailing backslash,
                // which is why ProcessDrives passes only the first two characters of the root.
                mo.Path = new ManagementPath(string.Format("Win32_LogicalDisk='{0}'", path));

                // DriveType 4 = Network Drive
                if (Convert.ToUInt32(mo["DriveType"]) == 4)
                    return Convert.ToString(mo["ProviderName"]);
                else
                    return path;
            }
            catch (Exception)
            {
            }

            return "Unable to resolve drive mapping.";
        }
        /// <summary>
        /// Adds one child category per drive from DriveInfo.GetDrives under storageCat. Drive Type
        /// is always recorded. Format, label and sizes are read only when IsReady is true, because
        /// those properties throw for a drive that is not ready, such as an empty optical drive.
        /// </summary>
        internal void ProcessDrives(Category storageCat)
        {
            //
            // Drives (local and remote)
            //
            var alldrives = DriveInfo.GetDrives();
            AddTimes("... GetDrives()");
            foreach (var d in alldrives)
            {
                var drivecat = Category.Create(Convert.ToString(d.Name),
                                               Convert.ToString(d.Name), storageCat);

                // DO NOT LOCALIZE NAMES -- Used for recognition
                drivecat.AddFact("Drive Type", Convert.ToString(d.DriveType));
                AddTimes("Drive: " + d.Name);

				if (d.IsReady)
				{
					drivecat.AddFact("Drive Format", Convert.ToString(d.DriveFormat));
					drivecat.AddFact("Root Directory", Convert.ToString(d.RootDirectory));
					drivecat.AddFact("Volume Label", Convert.ToString(d.VolumeLabel));
					// Helper.ConvertBytes formats the byte counts. TotalFreeSpace ignores disk
					// quotas, while AvailableFreeSpace is what the current user may actually use.
					drivecat.AddFact("Total Size", Helper.ConvertBytes(d.TotalSize));
					drivecat.AddFact("Total Free Space", Helper.ConvertBytes(d.TotalFreeSpace));
					drivecat.AddFact("Available Free Space", Helper.ConvertBytes(d.AvailableFreeSpace));

					if (d.DriveType == DriveType.Network)
					{
						// For a root such as "Z:\" the first two characters give "Z:", the form
						// the WMI lookup in GetUNCPath needs.
						drivecat.AddFact("Remote Path", GetUNCPath(d.RootDirectory.FullName.Substring(0, 2)));
					}					
				
				}
            }
        }


        /// <summary>
        /// Reads the licensing setup key, records the configuration file's Environment section and,
        /// if a decoder executable exists, decodes each license file present into categories under
        /// a Licensing category. It returns early without adding anything when the key is missing,
        /// or when either its RootDir or its CommonAppDataFolder value is missing or empty.
        /// </summary>
        internal void ProcessMfLicensingInfo()
        {
            // First, read things from the LM Config Registry
            var mfKey = Helper.Isx64() ? LmKeyWoW : LmKey;

            using (var key = Registry.LocalMachine.OpenSubKey(mfKey))
            {
                if (key == null)
                {
                    return;
                }

                var rootdir = Convert.ToString(key.GetValue("RootDir"));
                var commonAppDataFolder = Convert.ToString(key.GetValue("CommonAppDataFolder"));

                var decoderFile = rootdir;

                if (rootdir.Equals("", StringComparison.Ordinal) ||
                    commonAppDataFolder.Equals("", StringComparison.Ordinal))
                {
                    return;
                }

                // Go through list of license files for Licensing Info
                const string mflsdecode = "mflsdecode.exe";
                // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so this picks the
                // decoder build that matches this process's bitness.
                if (IntPtr.Size == 4)
                {
                    // 32-bit process
                    decoderFile = Path.Combine(rootdir, "WINNT\\" + mflsdecode);
                }
                else
                {
                    // Must be 64 bit proess
                    // There are some license files on Cobol Contexts that require the 64bit version.
                    decoderFile = Path.Combine(rootdir, "WINNT\\" + "mflsdecode64.exe");
                    if (!File.Exists(decoderFile))
                    {
                        // if not there then try the 32bit version decoder
                        decoderFile = Path.Combine(rootdir, "WINNT\\" + mflsdecode);
                    }
                }

                if (IntPtr.Size == 4)
                {
                    // 32-bit process
                    decoderFile = Path.Combine(rootdir, mflsdecode);
                }
                else
                {
                    // Must be 64 bit proess
                    decoderFile = Path.Combine(rootdir, "mflsdecode64.exe");
                }

                // All the license and configuration files sit in one folder under the
                // CommonAppDataFolder path taken from the registry.
                var licfnet = Path.Combine(commonAppDataFolder, "QuabeVex\\lservrc.net");
                var licfstn = Path.Combine(commonAppDataFolder, "QuabeVex\\lservrc.stn");
                var cesini = Path.Combine(commonAppDataFolder, "QuabeVex\\ces.ini");
                var licApFile = Path.Combine(commonAppDataFolder, "QuabeVex\\LicFile.txt");
                var licApFileTempCopy = Path.Combine(commonAppDataFolder, "QuabeVex\\LicFile.tmp");

                var licFilesCat = Category.Create("Category - Licensing", Properties.Resources.Form1_InitializeComponent_QuabeVex_Licensing, TopCategory);

                // Without the configuration file, a placeholder category whose description says so
                // is added, and the license decoding below still goes ahead.
                if (!File.Exists(cesini))
                {
                    // Config file is missing
                    Category.Create("Category - Licensing Configuration", "* Configuration file missing.", licFilesCat);
                }
                else
                {
                    var cesfileCat = Category.Create("Category - Licensing Configuration", "Configuration", licFilesCat);

                    // This section reads content of cesfile, environment section only
                    var inicesfile = new IniFile(cesini, ";");

                    // The IniFile was built with ";" as its comment marker. Only the Environment
                    // section is read, and each key and value becomes one fact.
                    var cesfilevariables = inicesfile.GetAllValues("Environment");

                    if (!cesfilevariables.Any())
                    {
                        // An empty section gives a single marker fact instead of leaving the
                        // category bare.
                        cesfileCat.AddFact("* Values missing.", "");
                    }
                    else
                    {
                        foreach (var p in cesfilevariables)
                        {
                            cesfileCat.AddFact(p.Key, p.Value);
                        }
                    }

                    // The following will get the thing set by the
                    // SetS -sentinel command which can be used to change
                    // timeout/retries on SLM
                    try
                    {
                        // This key is read only from the Wow6432Node view. If it is absent, the
                        // call on key2 throws into the empty catch and no fact is added.
                        using (var key2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Rainbow Technologies\SentinelLM\CurrentVersion"))
                        {
                            var val = key2.GetValue("CommandLineOpts") as string;
                            // If the key exists but has no string value under that name, the fact
                            // is recorded as "none".
                            cesfileCat.AddFact("Command line options", val ?? "none");
                        }
                    }
                    catch
                    {
                    }
                }

                // Now, read the license files

                // will need a decoder file to be able to do this, nope!
                if (!File.Exists(decoderFile))
                {
                    // Without the decoder no license file can be read, so a single category
                    // reports this and the method stops.
                    Category.Create("Decoder missing.", @"Cannot list licenses (mflsdecode missing).", licFilesCat, true);
                    return;
                }

                if (!File.Exists(licfnet) &&
                    !File.Exists(licfstn) &&
                    !File.Exists(licApFile))
                {
                    // Reached only when none of the three license files exist; one category
                    // reports it and the method stops.
                    Category.Create("No licence files found.", "* No license files found.", licFilesCat, true);
                    return;
                }

                // lservrc.net LICENSE FILE
                if (File.Exists(licfnet))
                {
                    // Runs the decoder with -s and the quoted file path, and passes the output
                    // lines to ProcessSNLicenses.
                    var sn_license_output_lines = Helper.GetProcessOutput(decoderFile, "-s \"" + licfnet + "\"");

                    var sncat = Category.Create(licfnet, "SafeNet - " + licfnet, licFilesCat);

                    ProcessSNLicenses(sn_license_output_lines, sncat);
                }

                // lservrc.stn LICENSE FILE
                if (File.Exists(licfstn))
                {
                    // The .stn file goes through the same decoding as the .net file, in its own
                    // category named by its path.
                    var sn_license_output_lines = Helper.GetProcessOutput(decoderFile, "-s \"" + licfstn + "\"");

                    var sncat = Category.Create(licfstn, "SafeNet - " + licfstn, licFilesCat);

                    ProcessSNLicenses(sn_license_output_lines, sncat);
                }

                // licfile.txt LICENSE FILE
                if (File.Exists(licApFile))
                {
                    var apcat = Category.Create(licApFile, "AutoPass - " + licApFile, licFilesCat);

                    // The XML is parsed from a temporary copy, overwriting any copy left from
                    // before, and the copy is deleted afterwards.
                    File.Copy(licApFile, licApFileTempCopy, true);
                    ProcessAPLicenses(licApFileTempCopy, apcat);
                    File.Delete(licApFileTempCopy);
                }
            }
        }

        #region License Processing Methods

        /// <summary>
        /// Parses decoder output lines of the form "label : value". A product line opens a product
        /// category, a serial number line opens a serial category under the current product, and
        /// any other labelled line after that becomes a fact under the latest serial category.
        /// Lines before the first product and serial pair are ignored.
        /// </summary>
        internal static void ProcessSNLicenses(List<string> lines, Category licFileCat)
        {
            Category prodLicenseCat = null;
            Category serialNumCat = null;

            // Five or fewer lines are treated as a file with no licenses and give a single marker
            // fact.
            if (lines.Count <= 5)
            {
                licFileCat.AddFact("* Empty file.", "");
                return;
            }

            foreach (var temp2 in lines)
            {
                if (temp2.Contains(" :"))
                {
                    // The split is on every colon, so the value is only the text between the first
                    // and second colon and keeps its leading space. For example, "License type :
                    // Network" gives key "License type" and value " Network".
                    var l = temp2.Split(':');
                    if (l[0].Trim() == "QuabeVex product")
                    {
                        // Hyphens in the product name are shown as spaces in the category
                        // description.
                        prodLicenseCat = Category.Create("Category - Product License", l[1].Replace('-', ' '), licFileCat, true);
                    }
                    else if (l[0].Trim() == "QuabeVex serial number" && prodLicenseCat != null)
                    {
                        // A serial number line that comes before any product line is ignored,
                        // because prodLicenseCat is still null.
                        serialNumCat =
                            Category.Create("Category - Serial Number", l[1], prodLicenseCat, true);
                    }
                    else if (serialNumCat != null)
                    {
                        if (l[0].Trim() == "License type")
                        {
                            // Each License type line starts a new block, so a fact named
                            // LineBreakIndicator with an empty value is added before it.
                            serialNumCat.AddFact(LineBreakIndicator, "");
                        }
                        serialNumCat.AddFact(l[0].Trim(), l[1]);
                    }
                }
            }
        }
        /// <summary>
        /// Reads a license XML file in a single forward pass. Nothing is recorded until a
        /// licenseVersion element is seen. From then on, start elements with content become facts,
        /// and the end of a signature element closes the block and adds a dashed separator fact.
        /// </summary>
        internal static void ProcessAPLicenses(string licfile, Category licFileCat)
        {
            using (var fs = new FileStream(licfile, FileMode.Open))
            {
                using (var sr = new StreamReader(fs))
                {
                    // DTDs are allowed but XmlResolver is null, so no external DTD or entity is
                    // fetched. Whitespace nodes are dropped so that the fixed Read steps below
                    // land on the expected nodes.
                    var settings = new XmlReaderSettings
                    {
                        ConformanceLevel = ConformanceLevel.Document,
                        ProhibitDtd = false,
                        XmlResolver = null,
                        IgnoreWhitespace = true
                    };

                    using (var reader = XmlReader.Create(sr, settings))
                    {
                        var foundLicVer = false;
                        var i = 0;

                        reader.MoveToContent();

                        while (reader.Read())
                        {
                            // Counts every node read; fewer than three nodes means the file held
                            // almost nothing and is reported as empty.
                            i++;
                            if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "licenseVersion"))
                            {
                                foundLicVer = true;
                            }

                            if (foundLicVer && (!reader.IsEmptyElement) && (reader.IsStartElement()))
                            {
                                var nodeName = reader.Name;
                                var value = reader.Value;

                                // Check for attributes
                                if (reader.HasAttributes)
                                {
                                    // For an element with attributes, the value of its first
                                    // attribute is joined with the value of the node after the
                                    // element, separated by " - ", and stored under the element
                                    // name.
                                    reader.MoveToAttribute(0);
                                    value += reader.Value;
                                    reader.Read();
                                    value += " - " + reader.Value;
                                    licFileCat.AddFact(nodeName, value);
                                }


                                // A name element is read as a pair. The next node's text becomes
                                // the fact name, and after four more Reads the value of the node
                                // reached becomes the fact value, which depends on the exact node
                                // layout with whitespace already skipped.
                                if (nodeName == "name")
                                {
                                    reader.Read();
                                    nodeName = reader.Value;

                                    reader.Read();
                                    reader.Read();
                                    reader.Read();
                                    reader.Read();
                                    value = reader.Value;
                                    licFileCat.AddFact(nodeName, value);
                                }
                                else
                                {
                                    // For other elements the reader moves onto the child node
                                    // first, except for these three container elements, whose own
                                    // Value is used. An empty value produces no fact.
                                    if ((nodeName != "attribute") &&
                                        (nodeName != "origin") &&
                                        (nodeName != "APLicense"))
                                    {
                                        reader.Read();
                                    }

                                    value = reader.Value;

                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        licFileCat.AddFact(nodeName, value);
                                    }
                                }
                            }

                            // Clearing foundLicVer means anything after a signature is ignored
                            // until the next licenseVersion element.
                            if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "signature")
                            {
                                foundLicVer = false;
                                licFileCat.AddFact("--------------------",
                                    "------------------------------------------------------------");

                            }
                        }

                        if (i < 3)
                        {
                            licFileCat.AddFact("* Empty file.", "");
                        }

                    }
                }
            }
        }

        #endregion


        #region MF Registry

        /// <summary>
        /// Dumps a registry tree under HKEY_LOCAL_MACHINE into a Registry category: once from the
        /// native view and, on 64-bit Windows, again from the Wow6432Node view.
        /// </summary>
        internal void ProcessMfReg()
        {
            var prodInfoCat = Category.Create("Category - Registry", Properties.Resources.Form1_InitializeComponent_QuabeVex_Registry, TopCategory);

            ReadMfReg(MfKey, "mfReg", @"HKEY_LOCAL_MACHINE\SOFTWARE\QuabeVex\", prodInfoCat);

            if (Helper.Isx64())
            {
                ReadMfReg(MfKeyWoW, "mfReg", @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\QuabeVex\", prodInfoCat);
            }
        }

        /// <summary>
        /// Recursive walk of one registry key. regkey may carry an HKEY_LOCAL_MACHINE\ prefix,
        /// which is stripped before opening, because the recursive call builds its path from
        /// key.Name, and key.Name includes the hive.
        /// </summary>
        internal void ReadMfReg(string regkey, string parentregkey, string displayname, Category regCat)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(regkey.Replace(@"HKEY_LOCAL_MACHINE\", "")))
            {
                if (key == null)
                    return;

                var valueKind = RegistryValueKind.String;
                // key.Name is the full path, so categories stay distinct even when subkeys share a
                // short name. On recursion the description is the short subkey name.
                var regCat1 = Category.Create(key.Name, displayname, regCat);
                // The default value is always listed first, as an empty string when unset, and is
                // labelled as String whatever its real kind.
                regCat1.AddFact("(Default)", key.GetValue(null, "").ToString(), Helper.GetRegTypeString(valueKind));

                foreach (var valueKey in key.GetValueNames())
                {
                    var value = string.Empty;
                    // Binary data is shown as space-separated two-digit hex bytes; for example,
                    // bytes 1 and 171 become "01 AB ". Every other kind is converted with
                    // ToString.
                    if (key.GetValueKind(valueKey) == RegistryValueKind.Binary)
                    {
                        var bData = (byte[])key.GetValue(valueKey);
                        for (var i = 0; i < bData.Length; i++)
                        {
                            value += $"{bData[i]:X2} ";
                        }
                    }
                    else
                    {
                        value = key.GetValue(valueKey).ToString();
                    }
                    regCat1.AddFact(valueKey, value, Helper.GetRegTypeString(key.GetValueKind(valueKey)));
                }
                foreach (var subkeyName in key.GetSubKeyNames())
                {
                    // Recurses with the child's full path after the parent's values are recorded.
                    // Each level's key is disposed when that level returns.
                    ReadMfReg(key.Name + @"\" + subkeyName, key.Name, subkeyName, regCat1);
                }
            }
        }

        #endregion


        //
        // END OF PROCESS-xxxx METHODS
        // Following are serialization and file save methods
        //
        #region Saving and Loading log files

        /// <summary>
        /// Saves the current collected data (CurrentDataSet) in the Category1
        /// structure to the specified path.
        /// </summary>
        /// <param name="askFileName">Indicates if we should a dialog to 
        ///     ask for filename OR if we are just to create a file ourselves</param>
        /// <param name="fileName">The filename you want to use (or the path)</param>
        /// <param name="path">Using a specific path</param>
        /// <returns></returns>
        internal string SaveLogFile(bool askFileName, string fileName, string path)
        {
            // Picks a target path and calls WriteLog, returning the full path on success. It
            // returns null when the dialog is cancelled, the folder cannot be created, or the
            // write fails. With askFileName false, a non-empty fileName replaces the generated
            // name, and path, if given, is created first; otherwise the temp folder is used.
            string logFileName;
            // Use this  (SerialNumber_date_time) format for filename.
            var initialFileName = string.Format(@"DallaTia_Log_{0}_{1}.xml",
                                                Environment.MachineName, DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss"));

            // The generated name embeds the machine name and the current time down to the second,
            // so saves made at different moments get different names.
            var name = initialFileName;
            if (askFileName)
            {
                var sfd = new SaveFileDialog
                {
                    Filter = Properties.Resources.DallaTia_SaveLogFile_All_files___________XML_files____xml____xml,
                    FilterIndex = 2,
                    RestoreDirectory = true,
                    AddExtension = true,
                    CheckPathExists = true,
                    DefaultExt = ".xml",
                    InitialDirectory = Path.GetTempPath(),
                    OverwritePrompt = true,
                    ValidateNames = true,
                    FileName = initialFileName
                };

                // Cancelling returns null before any file is written.
                if (sfd.ShowDialog() != DialogResult.OK)
                    return null;

                logFileName = Path.GetFullPath(sfd.FileName);
            }
            else
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    name = fileName;
                }
                if (string.IsNullOrEmpty(path))
                {
                    logFileName = Path.Combine(Path.GetTempPath(), name);
                }
                else
                {
                    try
                    {
                        // CreateDirectory does nothing if the folder already exists. A failure to
                        // create it makes the save return null instead of throwing.
                        Directory.CreateDirectory(path);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                    logFileName = Path.Combine(path, name);
                }
            }
            if (WriteLog(logFileName))
            {
                return logFileName;
            }
            return null;
        }

        /// <summary>
        ///     Write the current TopCategory set in this class to a file.
        /// </summary>
        /// <param name="logFileName">
        ///     Name of the log to save to can be NULL which means printout
        ///     everything to the Console (so you can see it on your screen,
        ///     being careful to also trap and dump the unicode bytes). Otherwise,
        ///     if a name specified, creates an xml file
        /// </param>
        /// <returns></returns>
        internal bool WriteLog(string logFileName)
        {
            // Serializes TopCategory as UTF-16 XML inside a DallaTia root element that carries the
            // Version attribute; a null or empty name sends the same XML to standard output. It
            // returns false only for UnauthorizedAccessException, reporting it on the console or
            // in a message box depending on Helper.UsingConsole. Other exceptions propagate to the
            // caller.
            XmlWriter xwt = null;
            try
            {
                // IndentChars is empty, so each element starts on its own CRLF-separated line with
                // no leading spaces.
                var settings = new XmlWriterSettings
                {
                    Indent = true,
                    IndentChars = "",
                    NewLineChars = "\r\n",
                    NewLineHandling = NewLineHandling.Replace,
                    ConformanceLevel = ConformanceLevel.Document,
                    Encoding = Encoding.Unicode
                };

                if (!string.IsNullOrEmpty(logFileName))
                {
                    using (xwt = XmlWriter.Create(logFileName, settings))
                    {
                        xwt.WriteStartElement("DallaTia");
                        xwt.WriteAttributeString("Version", ThisLogVersion);
                        // TopCategory must be set here, because Category.Write emits the whole
                        // tree under the root element.
                        TopCategory.Write(xwt);
                        xwt.WriteEndElement();
                    }
                }
                else
                {
                    // Oooops, just print to the screen!  VERY handy for when you just
                    // need a quick look, and then discared
                    using (xwt = XmlWriter.Create(Console.OpenStandardOutput(), settings))
                    {
                        xwt.WriteStartElement("DallaTia");
                        xwt.WriteAttributeString("Version", ThisLogVersion);
                        TopCategory.Write(xwt);
                        xwt.WriteEndElement();
                    }
                }
            }
            catch (UnauthorizedAccessException aex)
            {
                if (Helper.UsingConsole)
                {
                    Console.WriteLine(Properties.Resources.Error_writing_log_prefix + aex.Message);
                }
                else
                {
                    MessageBox.Show(aex.Message, Properties.Resources.ApplicationTitle);
                }
                return false;
            }
            finally
            {
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (xwt != null)
                {
                    xwt.Close();
                }
            }
            return true;
        }


        /// <summary>
        /// Builds a zip holding the log file and related files, saves it, deletes the log file, and
        /// returns the zip path, or null if the dialog is cancelled. With askFileName false, a
        /// non-empty fileName is made absolute and used; otherwise a timestamped name in the temp
        /// folder is used.
        /// </summary>
        internal string SaveZipFile(string logfilename, bool askFileName, string fileName)
        {
            var name = string.Format(@"DallaTia_Log_{0}_{1}.zip",
                                     Environment.MachineName, DateTime.Now.ToString("yyyy-MM-dd_hh-mm-ss"));

            string zipname;
            if (askFileName)
            {
                var sfd = new SaveFileDialog
                {
                    Filter = Properties.Resources.DallaTia_SaveZipFile_All_files___________ZIP_files____zip____zip,
                    FilterIndex = 2,
                    RestoreDirectory = true,
                    AddExtension = true,
                    CheckPathExists = true,
                    DefaultExt = ".zip",
                    InitialDirectory = Path.GetTempPath(),
                    OverwritePrompt = true,
                    ValidateNames = true,
                    FileName = name
                };

                if (sfd.ShowDialog() != DialogResult.OK)
                    return null;

                zipname = Path.GetFullPath(sfd.FileName);
            }
            else
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    zipname = Path.GetFullPath(fileName);
                }
                else
                {
                    // GetTempPath ends with a directory separator, so plain concatenation gives a
                    // valid path.
                    zipname = Path.GetTempPath() + name;
                }
            }

            // Now actually create the ZIP file
            using (var ziparchive = new ZipFile())
            {
                // A selection expression for the zip library that matches any file whose name
                // contains one of these fragments. It is applied to the temp folder and to its
                // subfolders 1 and 2, and every match is stored under TEMP_logs in the archive.
                var wildcards = "(name = *quabevex*) OR (name = *cobol*) OR (name = *nxp*) OR (name = *srp*) OR (name = *cbp*) OR (name = *dxp*)";

                // The log file goes into the archive under the DallaTia_log folder.
                ziparchive.AddFile(logfilename, "DallaTia_log");

                ziparchive.AddSelectedFiles(wildcards, Path.GetTempPath(), "TEMP_logs");
                ziparchive.AddSelectedFiles(wildcards, Path.Combine(Path.GetTempPath(), "1"), "TEMP_logs");
                ziparchive.AddSelectedFiles(wildcards, Path.Combine(Path.GetTempPath(), "2"), "TEMP_logs");

                var wildcardsVisualStudio = "(name = *vsix*) OR (name = dd_*)";
                ziparchive.AddSelectedFiles(wildcardsVisualStudio, Path.GetTempPath(), "TEMP_logs");

                // Adds every file from the common application data folder under
                // ProgramData_QuabeVex in the archive, passing an extra false argument that the
                // other calls do not pass.
                ziparchive.AddSelectedFiles("*.*", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "QuabeVex"), "ProgramData_QuabeVex", false);
                using (
                    var key =
                        Registry.LocalMachine.OpenSubKey(Helper.Isx64()
                                                             ? @"SOFTWARE\Wow6432Node\QuabeVex\ASLMF"
                                                             : @"SOFTWARE\QuabeVex\ASLMF"))
                {
                    if (key != null)
                    {
                        // When the key exists, the directory comes from its ASLMFDIR value, and
                        // the files found there go into the archive under ASLMFDIR.
                        var location = key.GetValue("ASLMFDIR").ToString();
                        ziparchive.AddSelectedFiles("*", location, "ASLMFDIR");
                    }
                }

                ziparchive.Save(zipname);
            }

            // The log file is deleted only after the zip has been saved, so a failure while
            // zipping leaves it on disk.
            File.Delete(logfilename);

            return zipname;
        }




        /// <summary>
        /// Fact name that ProcessSNLicenses adds before each License type line to mark where a new
        /// license block begins.
        /// </summary>
        internal const string LineBreakIndicator = "LINEBREAK";

        #endregion // saving and loading log files



        #region Load Log File

        /// <summary>
        /// Prompts for a file when logfile is null; on cancel it sets logfileout to an empty string
        /// and returns null. For each Item element it creates a parentless category from the Name
        /// and Description attributes and adds a fact from the Item, Value and RegType attributes.
        /// </summary>
        internal List<Factoid> LoadLogFile(string logfile, out string logfileout)
        {
            if (logfile == null)
            {
                var ofd = new OpenFileDialog
                {
                    InitialDirectory = Path.GetTempPath(),
                    DefaultExt = ".xml",
                    Filter = Properties.Resources.LogFilenameFilter
                };

                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    logfileout = "";
                    return null;
                }

                logfileout = ofd.FileName;
            }
            else
            {
                logfileout = logfile;
            }

            var farray = new List<Factoid>();

            var settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Document, ProhibitDtd = false, XmlResolver = null };

            using (var fs = new FileStream(logfileout, FileMode.Open))
            {
                using (var sr = new StreamReader(fs))
                {
                    using (var reader = XmlReader.Create(sr, settings))
                    {
                        while (reader.Read())
                        {
                            if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Item"))
                            {
                                var cat = Category.Create(reader.GetAttribute("Name"), reader.GetAttribute("Description"));
                                cat.AddFact(reader.GetAttribute("Item"), reader.GetAttribute("Value"), 
                                    reader.GetAttribute("RegType"));
                            }
                        }

                    }
                }
            }
            return farray;
            
        }

        /// <summary>
        /// Loads a file written by WriteLog back into a tree. It returns the category built from
        /// the DallaTia element, or null when the file has no such element or the dialog is
        /// cancelled.
        /// </summary>
        internal Category LoadLogFileAsCategory(string logfile, out string logfileout)
        {
            if (logfile == null)
            {
                var ofd = new OpenFileDialog
                {
                    InitialDirectory = Path.GetTempPath(),
                    DefaultExt = ".xml",
                    Filter = Properties.Resources.LogFilenameFilter
                };

                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    logfileout = "";
                    return null;
                }

                logfileout = ofd.FileName;
            }
            else
            {
                logfileout = logfile;
            }

            Category cat = null;

            var settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Document, ProhibitDtd = false, XmlResolver = null };

            using (var reader = XmlReader.Create(logfileout, settings))
            {
                while (reader.Read())
                {
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "DallaTia"))
                    {
                        // A missing Version attribute defaults to "0.0", so inputLogVersion always
                        // holds a value after a root element has been read.
                        inputLogVersion = reader.GetAttribute("Version") ?? "0.0";
                        // Category.Create takes over the reader from the DallaTia element to build
                        // the whole tree.
                        cat = Category.Create(reader);
                    }
                }
            }
            return cat;
        }

        #endregion // Load log file

        #region Search heirarchy

        /// <summary>
        /// Returns every category whose description contains searchText, ignoring case in the
        /// current culture, and every fact whose Contains check matches. Results are in depth-first
        /// order, starting at TopCategory.
        /// </summary>
        public List<object> Search(string searchText)
        {
            FoundItems.Clear();
            SearchFor(TopCategory, searchText);
            return FoundItems;
        }

        private static void SearchFor(Category cat, string searchText)
        {
            // Search Category description

			if (cat.Description != null && cat.Description.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
			{
				// A category is added at most once, even if the walk reaches it more than once.
				if (!FoundItems.Contains(cat))
				{
					FoundItems.Add(cat);
				}
			}

            // Search Facts
            foreach (var f in cat.facts)
            {
                if (f.Contains(searchText))
                {
                    // Facts are added without the duplicate check applied to categories.
                    FoundItems.Add(f);
                }
            }

            // Recurse!
            foreach (var c in cat.subCategories)
            {
                SearchFor(c, searchText);
            }
        }

        #endregion


        #region Build TreeView

        /// <summary>
        /// Adds one TreeNode per subcategory, keyed by Name and labelled with Description, or with
        /// Name when Description is null, and stores the Category in Tag; it recurses depth-first.
        /// The category passed in gets no node of its own.
        /// </summary>
        internal static void TreeBuild(TreeNode tn, Category cat)
        {
            foreach (var cnew in cat.subCategories)
            {
                var tnew = tn.Nodes.Add(cnew.Name, cnew.Description ?? cnew.Name);
                tnew.Tag = cnew;
                TreeBuild(tnew, cnew);
            }
        }

        #endregion



        /// <summary>
        /// Name-keyed store of categories in which the first category made for a given name is the
        /// one kept.
        /// </summary>
        public class CategoryDatabase
        {
            private Dictionary<string, Category> _categories = new Dictionary<string, Category>();

            public Category Find(string name)
            {
                // TryGetValue leaves cat null for an unknown name, so Find returns null in that
                // case.
                Category cat = null;
                _categories.TryGetValue(name, out cat);
                return cat;
            }

            public bool Contains(string name)
            {
                return _categories.ContainsKey(name);
            }

            /// <summary>
            /// Add is idempotent by name. A second call with the same name returns the existing
            /// category and ignores the new desc and parent.
            /// </summary>
            public Category Add(string name, string desc, Category parent = null)
            {
                Category cat;
                if (!_categories.TryGetValue(name, out cat))
                {
                    cat = new Category { Name = name, Description = desc, ParentCategory = parent };
                    _categories.Add(name, cat);
                }
                return cat;            
            }
        }
    }
}
