/*
 * A Windows Forms dialog that lists installed data providers in three read-only grids: .NET
 * providers, OLE DB providers and ODBC drivers, for a chosen 32- or 64-bit view and, for .NET, a
 * CLR 2 or CLR 4 runtime. The .NET list comes from an external galnelor helper executable: one
 * GETPROVIDERS run gives an XML table, then one GETVERSION run per provider gives a
 * binary-serialized Hashtable holding its version. OLE DB providers come from OleDbEnumerator and
 * are matched against CLSID registry entries of the chosen view, and ODBC drivers are read
 * straight from the ODBCINST.INI registry keys. The bitness and CLR radio buttons update the
 * shared bitness and useCLR4x fields and refill the lists, while the type buttons only switch
 * which grid is visible.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CustomConnEditor
{
    /// <summary>
    /// Each Fill method builds a new DataTable and binds it to its grid, so a reload replaces the
    /// previous contents rather than adding to them.
    /// </summary>
    public class ProviderInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rbOLEDBProviders;
        private System.Windows.Forms.RadioButton rbNetProviders;
        private System.Windows.Forms.Label lblDataProviders;
        private System.Windows.Forms.DataGridView dgNetDataProviders;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProviderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProviderDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvariantName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProviderAssemblyQaulifiedName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProviderVersion;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rbODBCProviders;
        private System.Windows.Forms.DataGridView dgODBCDataProviders;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridView dgOLEDBDataProviders;

        /// <summary>
        /// Holds the .NET provider table from the latest GetProviders call; FillNetProvider
        /// replaces it on every reload and binds it to dgNetDataProviders.
        /// </summary>
        private System.Data.DataTable table;
        /// <summary>
        /// Reassigned for the chosen view on each FillODBCProvider call, just as view32 and view64
        /// are reopened by both the OLE DB and ODBC fills.
        /// </summary>
        private Microsoft.Win32.RegistryKey odbcDriversKey;
        private Microsoft.Win32.RegistryKey odbcInstIniKey;
        private Microsoft.Win32.RegistryKey view32;
        private Microsoft.Win32.RegistryKey view64;
        /// <summary>
        /// Scratch value holding the last ODBC driver file version, built as
        /// major.minor.build.private.
        /// </summary>
        private string FileVersion;
        /// <summary>
        /// Collects the names of .NET providers whose GETVERSION lookup threw, each after a CR-LF;
        /// those rows are removed from the grid.
        /// </summary>
        private string problemProviderMessage;
        private System.Windows.Forms.GroupBox gpbType;
        private System.Windows.Forms.GroupBox gpbAvailability;
        private System.Windows.Forms.RadioButton rb64bit;
        private System.Windows.Forms.RadioButton rb32bit;
        private System.Windows.Forms.GroupBox gpbFramework;
        private System.Windows.Forms.RadioButton rbCLR4;
        private System.Windows.Forms.RadioButton rbCLR2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProviderKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn OleDBProviderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OleDbProdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OleDBProviderVersion;
        /// <summary>
        /// Either "32" or "64" after construction; every lookup tests for exactly "32", so any
        /// other value takes the 64-bit path.
        /// </summary>
        public string bitness;
        /// <summary>
        /// Chooses the _v4 helper over the _v2 one for .NET provider lookups.
        /// </summary>
        public bool useCLR4x;
        public bool dot35Avail;
        public ResourceManager rmToUse;
        /// <summary>
        /// When true, 32-bit lookups read the CLSID and ODBC keys without the WOW6432Node segment,
        /// and the bitness choice is disabled.
        /// </summary>
        public bool isWindowsx86;

        public ProviderInfo(string strBitness, bool useCLR4, ResourceManager mainRm, bool isWinx86, bool dotNet35Avail)
        {
            InitializeComponent();
            this.bitness = strBitness;
            // Exactly "_32bit" selects the 32-bit view; any other string, null included, selects
            // 64-bit.
            if (bitness == "_32bit")
                bitness = "32";
            else
                bitness = "64";

            // These fields are assigned before any radio button is set, because setting Checked
            // raises the CheckedChanged handlers wired in InitializeComponent, and those handlers
            // read bitness, useCLR4x, isWindowsx86 and rmToUse while reloading.
            this.dot35Avail = dotNet35Avail;
            this.useCLR4x = useCLR4;
            this.rmToUse = mainRm;
            this.isWindowsx86 = isWinx86;
            this.problemProviderMessage = "";

            // Exactly one bitness button ends up checked; e.g. with bitness "64" rb32bit stays
            // unchecked and rb64bit becomes checked, which runs rb64bit_CheckedChanged and fills
            // all three lists.
            rb32bit.Checked = (bitness == "32") ? true : false;
            rb64bit.Checked = !rb32bit.Checked;

            // On 32-bit Windows only the 32-bit view exists, so the bitness choice is locked.
            if (!isWindowsx86)
                gpbAvailability.Enabled = true;
            else
                gpbAvailability.Enabled = false;

            // Without CLR 2 the CLR 4 helper is forced and the framework choice is locked.
            if (dot35Avail)
            {
                rbCLR2.Checked = (useCLR4x) ? false : true;
                rbCLR4.Checked = !rbCLR2.Checked;
                gpbFramework.Enabled = true;
            }
            else
            {
                rbCLR2.Checked = false;
                rbCLR4.Checked = true;
                gpbFramework.Enabled = false;
            }

            // These calls populate all three grids even when no radio button changed state above.
            FillNetProvider();
            FillOleDbProvider();
            FillODBCProvider();
        }

        /// <summary>
        /// Gets the provider table from GetProviders, asks GetVersion for each row's version by its
        /// AssemblyQualifiedName, drops rows whose lookup threw, then sorts and binds. Any other
        /// exception, including one raised because GetProviders returned null, is shown in a
        /// message box and leaves the grid bound to its previous data.
        /// </summary>
        private void FillNetProvider()
        {
            try
            {
                table = GetProviders();
                // The helper's XML has no version, so the column is added here before it is filled
                // row by row.
                table.Columns.Add("Version", System.Type.GetType("System.String"));
                foreach (DataRow row in table.Rows)
                {
                    try
                    {
                        row["Version"] = this.GetVersion(row["AssemblyQualifiedName"].ToString());
                    }
                    catch
                    {
                        // "99999" only marks a failed lookup so the loop below can find the row;
                        // it is never shown.
                        row["Version"] = "99999";
                        problemProviderMessage += "\r\n" + row["Name"].ToString();
                    }
                }
                // Walking backwards keeps the indexes of rows not yet visited valid while rows are
                // deleted; e.g. with rows 0 to 4 and row 3 failed, deleting it leaves rows 0 to 2
                // at the indexes the loop still has to visit.
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    if (table.Rows[i]["Version"].ToString() == "99999")
                        table.Rows[i].Delete();
                }

                // The sort applies to DefaultView, which is what the grid shows through
                // DataSource; Version sorts as text, so "10.0" comes before "9.0".
                table.DefaultView.Sort = "Name ASC, Version ASC";

                // Commits the deletions so the bound table holds only the remaining rows.
                table.AcceptChanges();
                dgNetDataProviders.DataSource = table;
            }
            catch (Exception GetProvExp)
            {
					MessageBox.Show(GetProvExp.Message, GetMessage("Wiz0013"),MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Lists OLE DB providers that have an in-process server registered under CLSID in the
        /// chosen registry view, with product name and version read from that DLL's file version
        /// resource.
        /// </summary>
        private void FillOleDbProvider()
        {
            OleDbEnumerator oledbenum = new OleDbEnumerator();
            try
            {
                // Type 1 rows are data source providers, so enumerator rows are dropped.
                // CopyToDataTable throws when no row matches, which ends in the catch below with
                // the grid left as it was. Indexes follow the enumerator's column order: 0 is
                // SOURCES_NAME, 2 SOURCES_DESCRIPTION and 5 SOURCES_CLSID.
                DataTable oledbtable = oledbenum.GetElements().Select("SOURCES_TYPE = 1", "SOURCES_DESCRIPTION ASC").CopyToDataTable<DataRow>();
                DataTable oledbdataTable = new DataTable();

                oledbdataTable.Columns.Add("ProviderKey", System.Type.GetType("System.String"));
                oledbdataTable.Columns.Add("OleDBName", System.Type.GetType("System.String"));
                oledbdataTable.Columns.Add("OleDBProdName", System.Type.GetType("System.String"));
                oledbdataTable.Columns.Add("OleDBProviderVersion", System.Type.GetType("System.String"));
                string providerName;
                string oledbname;
                string prodname;
                string version;
                RegistryKey clsIdKey;

                foreach (DataRow row in oledbtable.Rows)
                {
                    providerName = row[0].ToString();
                    oledbname = row[2].ToString();

                    // The CLSID subtree chosen here decides which bitness of provider can be found
                    // below.
                    if (bitness == "32")
                    {
                        view32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        if (isWindowsx86)
                            clsIdKey = view32.OpenSubKey(@"SOFTWARE\Classes\CLSID");
                        else
                            clsIdKey = view32.OpenSubKey(@"SOFTWARE\WOW6432Node\Classes\CLSID");
                    }
                    else
                    {
                        view64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        clsIdKey = view64.OpenSubKey(@"SOFTWARE\Classes\CLSID");
                    }

                    // A provider whose CLSID has no InProcServer32 subkey in this view is skipped;
                    // this is how the list is narrowed to the selected bitness.
                    if (clsIdKey.OpenSubKey(row[5].ToString() + "\\InProcServer32") != null)
                    {
                        // The subkey's default value, read with an empty name, is the server DLL
                        // path handed to FileVersionInfo.
                        string oledbDLL = clsIdKey.OpenSubKey(row[5].ToString() + "\\InProcServer32").GetValue("").ToString();
                        prodname = System.Diagnostics.FileVersionInfo.GetVersionInfo(oledbDLL).ProductName;
                        version = System.Diagnostics.FileVersionInfo.GetVersionInfo(oledbDLL).ProductVersion;
                        oledbdataTable.Rows.Add(providerName, oledbname, prodname, version);
                    }
                }
                // Product versions also sort as text, not numerically.
                oledbdataTable.DefaultView.Sort = "OleDBName ASC, OleDBProviderVersion ASC";
                oledbdataTable.AcceptChanges();
                dgOLEDBDataProviders.DataSource = oledbdataTable;
            }
            catch (Exception GetProvExp)
            {
					MessageBox.Show(GetProvExp.Message, GetMessage("Wiz0015"),MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Lists ODBC drivers named as values under ODBC Drivers, resolves each one's Driver path
        /// from its own ODBCINST.INI subkey and shows that file's version.
        /// </summary>
        private void FillODBCProvider()
        {
            // Get a a list of ODBC providers
            string name = "";
            int value;
            DataTable table2 = new DataTable();
            try
            {
                // 32-bit on 64-bit Windows reads through WOW6432Node; 64-bit and native 32-bit
                // read the plain paths.
                if (bitness == "32")
                {
                    view32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    if (isWindowsx86)
                    {
                        odbcDriversKey = view32.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers");
                        odbcInstIniKey = view32.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI");
                    }
                    else
                    {
                        odbcDriversKey = view32.OpenSubKey(@"SOFTWARE\WOW6432Node\ODBC\ODBCINST.INI\ODBC Drivers");
                        odbcInstIniKey = view32.OpenSubKey(@"SOFTWARE\WOW6432Node\ODBC\ODBCINST.INI");
                    }
                }
                else
                {
                    view64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        odbcDriversKey = view64.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers");
                        odbcInstIniKey = view64.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI");
                }
                // When the ODBC Drivers key is missing, no columns or rows are added.
                if (odbcDriversKey != null)
                {
                    table2.Columns.Add("Name", System.Type.GetType("System.String"));
                    table2.Columns.Add("Version", System.Type.GetType("System.String"));
                    // Only the value names, which are the driver names, are used; their data is
                    // not read.
                    string[] names = odbcDriversKey.GetValueNames();
                    foreach (string providerName in names)
                    {
                        // Any failure for one driver, such as a missing subkey, Driver value or
                        // file, omits just that driver and the loop goes on.
                        try
                        {
                            name = "";
                            // get the key value that belongs to the certain name / REGISTRY KEY
                            value = odbcInstIniKey.OpenSubKey(providerName).GetValue("Driver").ToString().IndexOf("\0");

                            // The Driver value may carry a NUL; e.g. "C:\odbc\drv.dll" followed by
                            // NUL gives index 15, and Substring(0, 15) keeps only the path.
                            if (value > -1)
                            {
                                name = odbcInstIniKey.OpenSubKey(providerName).GetValue("Driver").ToString().Substring(0, value);
                            }
                            else
                            {
                                name = odbcInstIniKey.OpenSubKey(providerName).GetValue("Driver").ToString();
                            }
                            // Builds a four-part version; e.g. major 6, minor 1, build 7601 and
                            // private 17514 give "6.1.7601.17514".
                            FileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(name).FileMajorPart.ToString() + "." +
                                System.Diagnostics.FileVersionInfo.GetVersionInfo(name).FileMinorPart.ToString() + "." +
                                System.Diagnostics.FileVersionInfo.GetVersionInfo(name).FileBuildPart.ToString() + "." +
                                System.Diagnostics.FileVersionInfo.GetVersionInfo(name).FilePrivatePart.ToString();

                            table2.Rows.Add(providerName, FileVersion);
                        }
                        catch
                        {
                        }
                    }
                }
                table2.DefaultView.Sort = "Name ASC, Version ASC";

                table2.AcceptChanges();
                dgODBCDataProviders.DataSource = table2;
            }
            catch (Exception GetProvExp)
            {
					MessageBox.Show(GetProvExp.Message, GetMessage("Lit0118"),MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Each type handler acts only for the newly checked button, so a switch runs UpdateVisible
        /// once even though the unchecked button also raises the event.
        /// </summary>
        private void rbNetProviders_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNetProviders.Checked == true)
            {
                UpdateVisible();
            }
        }

        private void rbOLEDBProviders_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOLEDBProviders.Checked == true)
            {
                UpdateVisible();
            }
        }

        private void rbODBCProviders_CheckedChanged(object sender, EventArgs e)
        {
            if (rbODBCProviders.Checked == true)
            {
                UpdateVisible();
            }
        }

        /// <summary>
        /// Shows exactly the grid that matches the checked type button and gives the label the same
        /// resource text used as that type's error caption. The framework group is enabled only for
        /// .NET providers, and only when CLR 2 is available, since the CLR choice affects only the
        /// .NET lookup.
        /// </summary>
        private void UpdateVisible()
        {
            if (rbNetProviders.Checked == true)
            {
                lblDataProviders.Text = GetMessage("Wiz0013");
                dgNetDataProviders.Visible = true;
                dgOLEDBDataProviders.Visible = false;
                dgODBCDataProviders.Visible = false;
                gpbFramework.Enabled = dot35Avail;
            }
            if (rbOLEDBProviders.Checked == true)
            {
                lblDataProviders.Text = GetMessage("Wiz0015");
                dgNetDataProviders.Visible = false;
                dgOLEDBDataProviders.Visible = true;
                dgODBCDataProviders.Visible = false;
                gpbFramework.Enabled = false;
            }
            if (rbODBCProviders.Checked == true)
            {
                lblDataProviders.Text = GetMessage("Lit0118");
                dgNetDataProviders.Visible = false;
                dgOLEDBDataProviders.Visible = false;
                dgODBCDataProviders.Visible = true;
                gpbFramework.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the galnelor helper for the selected bitness and CLR with GETPROVIDERS. The
        /// helper prints the path of an XML file, which is loaded into a DataTable. Returns null if
        /// the exe cannot be found or exits with a nonzero code.
        /// </summary>
        private DataTable GetProviders()
        {
            string arguments = "";
            string outputFile = "";
            string assemblymodulename;
            int lstringAslash;
            DataTable table;

            // Additional directory to fine the exe
            string oows_extfhdir = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Keeps the folder of this assembly with its trailing separator, e.g.
            // "C:\app\bin\x.dll" gives "C:\app\bin\"; it replaces the executable folder when that
            // folder does not contain the QuabeVex name.
            lstringAslash = oows_extfhdir.LastIndexOf(Path.DirectorySeparatorChar);
            assemblymodulename = oows_extfhdir.Substring(0, lstringAslash + 1);

            Process proc = new Process();
            table = new DataTable();
            proc.StartInfo.RedirectStandardOutput = true;
            // UseShellExecute must be false for standard output to be redirected and read below.
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.StartInfo.CreateNoWindow = true;

            // The executable folder is lowercased so the name test below ignores case.
            string directory = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
            if (!directory.Contains("QuabeVex".ToLower()))
                directory = assemblymodulename;

            // Maps the folder onto the bin or bin64 layout for the target bitness and picks
            // galnelor32 or galnelor64, with _v2 or _v4 chosen by useCLR4x.
            if (bitness == "32")
            {
                directory = directory.Replace("\\bin64\\", "\\bin\\");
                if (directory.EndsWith("\\bin64"))
                {
                    // Trims the two characters "64", e.g. "c:\app\bin64" becomes "c:\app\bin".
                    directory = directory.Substring(0, directory.Length - 2);
                }
                if (!useCLR4x)
                    arguments += "galnelor32_v2.exe";
                else
                    arguments += "galnelor32_v4.exe";
            }
            else
            {
                directory = directory.Replace("\\bin\\", "\\bin64\\");
                // A folder that still has no bin64 gets one, e.g. "c:\app\bin" becomes
                // "c:\app\bin64\".
                if (!directory.Contains("bin64"))
                    directory = directory.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
                if (!useCLR4x)
                    arguments += "galnelor64_v2.exe";
                else
                    arguments += "galnelor64_v4.exe";
            }

            proc.StartInfo.Arguments = "GETPROVIDERS";
            proc.StartInfo.RedirectStandardOutput = true;
            // The working directory is set before the trailing separator is added; only the
            // executable path needs it.
            proc.StartInfo.WorkingDirectory = directory;

            // call external process to gather provider information
            if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                directory = directory + Path.DirectorySeparatorChar;

            proc.StartInfo.FileName = directory + arguments;

            // Second try for a 32-bit machine, e.g. "c:\app\x86\bin64\" becomes "c:\app\x64\bin\";
            // if the helper is still missing, null is returned without a message.
            if (!File.Exists(proc.StartInfo.FileName))
            {
                // it might be a 32-bit machine
                directory = directory.Replace("x86\\bin64", "x64\\bin");

                proc.StartInfo.FileName = directory + arguments;
                if (!File.Exists(proc.StartInfo.FileName))
                {
                    return null;
                }
            }

            proc.Start();
            // Blocks the UI thread until the helper exits.
            proc.WaitForExit();

            if (proc.ExitCode == 0)
            {
                // On success the helper's standard output is the path of the XML file it wrote,
                // passed straight to ReadXml.
                outputFile = proc.StandardOutput.ReadToEnd();
                table.ReadXml(outputFile);
            }
            else
            {
                // On a nonzero exit the helper's output becomes the message text.
                MessageBox.Show(proc.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            // delete the XML file 
            if (File.Exists(outputFile))
            {
                try
                {
                    // Removal is best effort; a failed delete is ignored and the table is still
                    // returned.
                    File.Delete(outputFile);
                }
                catch
                {
                }
            }
            return table;
        }

        /// <summary>
        /// Runs the same helper as GetProviders with GETVERSION for one assembly-qualified name,
        /// deserializes the Hashtable from the file whose path the helper prints and returns its
        /// value as text. Returns null when the helper is missing or exits nonzero; exceptions from
        /// opening or deserializing the file propagate to FillNetProvider, which marks the row as
        /// failed.
        /// </summary>
        private string GetVersion(string DbProviderQualifiedAssemName)
        {
            string arguments = "";
            string outputFile = "";
            string resultVersion = "";
            string assemblymodulename;
            int lstringAslash;
            Hashtable resultTable = null;

            // Additional directory to find the exe
            string oows_extfhdir = System.Reflection.Assembly.GetExecutingAssembly().Location;
            lstringAslash = oows_extfhdir.LastIndexOf(Path.DirectorySeparatorChar);
            assemblymodulename = oows_extfhdir.Substring(0, lstringAslash + 1);

            Process proc = new Process();
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.StartInfo.CreateNoWindow = true;

            string directory = Path.GetDirectoryName(Application.ExecutablePath).ToLower();

            if (!directory.Contains("QuabeVex".ToLower()))
                directory = assemblymodulename;

            if (bitness == "32")
            {
                directory = directory.Replace("\\bin64\\", "\\bin\\");
                if (directory.EndsWith("\\bin64"))
                {
                    directory = directory.Substring(0, directory.Length - 2);
                }
                if (!useCLR4x)
                    arguments += "galnelor32_v2.exe";
                else
                    arguments += "galnelor32_v4.exe";
            }
            else
            {
                directory = directory.Replace("\\bin\\", "\\bin64\\");
                if (!directory.Contains("bin64"))
                    directory = directory.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
                if (!useCLR4x)
                    arguments += "galnelor64_v2.exe";
                else
                    arguments += "galnelor64_v4.exe";
            }

            // The name goes as one quoted argument with inner quotes backslash-escaped; e.g. a"b
            // becomes GETVERSION "a\"b", and a null name passes an empty quoted argument.
            proc.StartInfo.Arguments = "GETVERSION \"" + (DbProviderQualifiedAssemName ?? "").Replace("\"", "\\\"") + "\"";
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.WorkingDirectory = directory;

            // call external process to gather provider version information
            if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                directory = directory + Path.DirectorySeparatorChar;

            proc.StartInfo.FileName = directory + arguments;

            if (!File.Exists(proc.StartInfo.FileName))
            {
                // it might be a 32-bit machine
                directory = directory.Replace("x86\\bin64", "x64\\bin");
                proc.StartInfo.FileName = directory + arguments;

                if (!File.Exists(proc.StartInfo.FileName))
                {
                    return null;
                }
            }

            proc.Start();
            proc.WaitForExit();

            if (proc.ExitCode == 0)
            {
                outputFile = proc.StandardOutput.ReadToEnd();

                // De-serialize the Hashtable and fill resultTable
                IFormatter formatter = new BinaryFormatter();
                // HashtableBinder limits which types the formatter may create; any other type
                // makes Deserialize throw.
                formatter.Binder = new HashtableBinder();
                Stream stream = new FileStream(outputFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                resultTable = (Hashtable)formatter.Deserialize(stream);
                stream.Close();
            }
            else
            {
                MessageBox.Show(proc.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            // delete the XML file 
            if (File.Exists(outputFile))
            {
                try
                {
                    // Best effort removal, as in GetProviders.
                    File.Delete(outputFile);
                }
                catch
                {
                }
            }

            // Returns the value of the last key enumerated; with a single entry that is its only
            // value, and an empty table leaves the empty string.
            foreach (string key in resultTable.Keys)
            {
                resultVersion = resultTable[key].ToString();
            }

            return resultVersion;
        }

        /// <summary>
        /// Looks up a resource string for the current culture; ResourceManager returns null for an
        /// unknown id.
        /// </summary>
        public string GetMessage(string MsgId)
        {
            return (rmToUse.GetString(MsgId, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Changing bitness reloads all three lists, since each reads a different registry view or
        /// helper for the new value; only the newly checked button acts, so one switch reloads
        /// once.
        /// </summary>
        private void rb64bit_CheckedChanged(object sender, EventArgs e)
        {
            if (rb64bit.Checked)
            {
                bitness = "64";
                Cursor.Current = Cursors.WaitCursor;
                FillNetProvider();
                FillOleDbProvider();
                FillODBCProvider();
            }
        }

        private void rb32bit_CheckedChanged(object sender, EventArgs e)
        {
            if (rb32bit.Checked)
            {
                bitness = "32";
                Cursor.Current = Cursors.WaitCursor;
                FillNetProvider();
                FillOleDbProvider();
                FillODBCProvider();
            }
        }

        /// <summary>
        /// The CLR choice only changes which helper lists .NET providers, so only that list is
        /// reloaded.
        /// </summary>
        private void rbCLR2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCLR2.Checked)
            {
                useCLR4x = false;
                Cursor.Current = Cursors.WaitCursor;
                FillNetProvider();
            }
        }

        private void rbCLR4_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCLR4.Checked)
            {
                useCLR4x = true;
                Cursor.Current = Cursors.WaitCursor;
                FillNetProvider();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind to table columns through DataPropertyName, so the .NET grid expects
        /// Name, Description, InvariantName, AssemblyQualifiedName and Version, the OLE DB grid
        /// ProviderKey, OleDBName, OleDBProdName and OleDBProviderVersion, and the ODBC grid Name
        /// and Version. The .NET type button starts checked, and btnOK closes the dialog with
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProviderInfo));
            this.rbOLEDBProviders = new System.Windows.Forms.RadioButton();
            this.rbNetProviders = new System.Windows.Forms.RadioButton();
            this.lblDataProviders = new System.Windows.Forms.Label();
            this.dgNetDataProviders = new System.Windows.Forms.DataGridView();
            this.ProviderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProviderDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvariantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProviderAssemblyQaulifiedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProviderVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbODBCProviders = new System.Windows.Forms.RadioButton();
            this.dgODBCDataProviders = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgOLEDBDataProviders = new System.Windows.Forms.DataGridView();
            this.ProviderKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OleDBProviderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OleDbProdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OleDBProviderVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpbType = new System.Windows.Forms.GroupBox();
            this.gpbAvailability = new System.Windows.Forms.GroupBox();
            this.rb64bit = new System.Windows.Forms.RadioButton();
            this.rb32bit = new System.Windows.Forms.RadioButton();
            this.gpbFramework = new System.Windows.Forms.GroupBox();
            this.rbCLR4 = new System.Windows.Forms.RadioButton();
            this.rbCLR2 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgNetDataProviders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODBCDataProviders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOLEDBDataProviders)).BeginInit();
            this.gpbType.SuspendLayout();
            this.gpbAvailability.SuspendLayout();
            this.gpbFramework.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbOLEDBProviders
            // 
            resources.ApplyResources(this.rbOLEDBProviders, "rbOLEDBProviders");
            this.rbOLEDBProviders.Name = "rbOLEDBProviders";
            this.rbOLEDBProviders.UseVisualStyleBackColor = true;
            this.rbOLEDBProviders.CheckedChanged += new System.EventHandler(this.rbOLEDBProviders_CheckedChanged);
            // 
            // rbNetProviders
            // 
            resources.ApplyResources(this.rbNetProviders, "rbNetProviders");
            this.rbNetProviders.Checked = true;
            this.rbNetProviders.Name = "rbNetProviders";
            this.rbNetProviders.TabStop = true;
            this.rbNetProviders.UseVisualStyleBackColor = true;
            this.rbNetProviders.CheckedChanged += new System.EventHandler(this.rbNetProviders_CheckedChanged);
            // 
            // lblDataProviders
            // 
            resources.ApplyResources(this.lblDataProviders, "lblDataProviders");
            this.lblDataProviders.Name = "lblDataProviders";
            // 
            // dgNetDataProviders
            // 
            this.dgNetDataProviders.AllowUserToAddRows = false;
            this.dgNetDataProviders.AllowUserToDeleteRows = false;
            this.dgNetDataProviders.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgNetDataProviders, "dgNetDataProviders");
            this.dgNetDataProviders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgNetDataProviders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProviderName,
            this.ProviderDescription,
            this.InvariantName,
            this.ProviderAssemblyQaulifiedName,
            this.ProviderVersion});
            this.dgNetDataProviders.MultiSelect = false;
            this.dgNetDataProviders.Name = "dgNetDataProviders";
            this.dgNetDataProviders.ReadOnly = true;
            this.dgNetDataProviders.RowHeadersVisible = false;
            this.dgNetDataProviders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ProviderName
            // 
            this.ProviderName.DataPropertyName = "Name";
            resources.ApplyResources(this.ProviderName, "ProviderName");
            this.ProviderName.Name = "ProviderName";
            this.ProviderName.ReadOnly = true;
            // 
            // ProviderDescription
            // 
            this.ProviderDescription.DataPropertyName = "Description";
            resources.ApplyResources(this.ProviderDescription, "ProviderDescription");
            this.ProviderDescription.Name = "ProviderDescription";
            this.ProviderDescription.ReadOnly = true;
            // 
            // InvariantName
            // 
            this.InvariantName.DataPropertyName = "InvariantName";
            resources.ApplyResources(this.InvariantName, "InvariantName");
            this.InvariantName.Name = "InvariantName";
            this.InvariantName.ReadOnly = true;
            // 
            // ProviderAssemblyQaulifiedName
            // 
            this.ProviderAssemblyQaulifiedName.DataPropertyName = "AssemblyQualifiedName";
            resources.ApplyResources(this.ProviderAssemblyQaulifiedName, "ProviderAssemblyQaulifiedName");
            this.ProviderAssemblyQaulifiedName.Name = "ProviderAssemblyQaulifiedName";
            this.ProviderAssemblyQaulifiedName.ReadOnly = true;
            // 
            // ProviderVersion
            // 
            this.ProviderVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProviderVersion.DataPropertyName = "Version";
            resources.ApplyResources(this.ProviderVersion, "ProviderVersion");
            this.ProviderVersion.Name = "ProviderVersion";
            this.ProviderVersion.ReadOnly = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // rbODBCProviders
            // 
            resources.ApplyResources(this.rbODBCProviders, "rbODBCProviders");
            this.rbODBCProviders.Name = "rbODBCProviders";
            this.rbODBCProviders.UseVisualStyleBackColor = true;
            this.rbODBCProviders.CheckedChanged += new System.EventHandler(this.rbODBCProviders_CheckedChanged);
            // 
            // dgODBCDataProviders
            // 
            this.dgODBCDataProviders.AllowUserToAddRows = false;
            this.dgODBCDataProviders.AllowUserToDeleteRows = false;
            this.dgODBCDataProviders.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgODBCDataProviders, "dgODBCDataProviders");
            this.dgODBCDataProviders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgODBCDataProviders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn5});
            this.dgODBCDataProviders.MultiSelect = false;
            this.dgODBCDataProviders.Name = "dgODBCDataProviders";
            this.dgODBCDataProviders.ReadOnly = true;
            this.dgODBCDataProviders.RowHeadersVisible = false;
            this.dgODBCDataProviders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Version";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dgOLEDBDataProviders
            // 
            this.dgOLEDBDataProviders.AllowUserToAddRows = false;
            this.dgOLEDBDataProviders.AllowUserToDeleteRows = false;
            this.dgOLEDBDataProviders.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgOLEDBDataProviders, "dgOLEDBDataProviders");
            this.dgOLEDBDataProviders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgOLEDBDataProviders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProviderKey,
            this.OleDBProviderName,
            this.OleDbProdName,
            this.OleDBProviderVersion});
            this.dgOLEDBDataProviders.MultiSelect = false;
            this.dgOLEDBDataProviders.Name = "dgOLEDBDataProviders";
            this.dgOLEDBDataProviders.ReadOnly = true;
            this.dgOLEDBDataProviders.RowHeadersVisible = false;
            this.dgOLEDBDataProviders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ProviderKey
            // 
            this.ProviderKey.DataPropertyName = "ProviderKey";
            resources.ApplyResources(this.ProviderKey, "ProviderKey");
            this.ProviderKey.Name = "ProviderKey";
            this.ProviderKey.ReadOnly = true;
            // 
            // OleDBProviderName
            // 
            this.OleDBProviderName.DataPropertyName = "OleDBName";
            resources.ApplyResources(this.OleDBProviderName, "OleDBProviderName");
            this.OleDBProviderName.Name = "OleDBProviderName";
            this.OleDBProviderName.ReadOnly = true;
            // 
            // OleDbProdName
            // 
            this.OleDbProdName.DataPropertyName = "OleDBProdName";
            resources.ApplyResources(this.OleDbProdName, "OleDbProdName");
            this.OleDbProdName.Name = "OleDbProdName";
            this.OleDbProdName.ReadOnly = true;
            // 
            // OleDBProviderVersion
            // 
            this.OleDBProviderVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OleDBProviderVersion.DataPropertyName = "OleDBProviderVersion";
            resources.ApplyResources(this.OleDBProviderVersion, "OleDBProviderVersion");
            this.OleDBProviderVersion.Name = "OleDBProviderVersion";
            this.OleDBProviderVersion.ReadOnly = true;
            // 
            // gpbType
            // 
            resources.ApplyResources(this.gpbType, "gpbType");
            this.gpbType.Controls.Add(this.rbNetProviders);
            this.gpbType.Controls.Add(this.rbODBCProviders);
            this.gpbType.Controls.Add(this.rbOLEDBProviders);
            this.gpbType.Name = "gpbType";
            this.gpbType.TabStop = false;
            // 
            // gpbAvailability
            // 
            resources.ApplyResources(this.gpbAvailability, "gpbAvailability");
            this.gpbAvailability.Controls.Add(this.rb64bit);
            this.gpbAvailability.Controls.Add(this.rb32bit);
            this.gpbAvailability.Name = "gpbAvailability";
            this.gpbAvailability.TabStop = false;
            // 
            // rb64bit
            // 
            resources.ApplyResources(this.rb64bit, "rb64bit");
            this.rb64bit.Name = "rb64bit";
            this.rb64bit.TabStop = true;
            this.rb64bit.UseVisualStyleBackColor = true;
            this.rb64bit.CheckedChanged += new System.EventHandler(this.rb64bit_CheckedChanged);
            // 
            // rb32bit
            // 
            resources.ApplyResources(this.rb32bit, "rb32bit");
            this.rb32bit.Name = "rb32bit";
            this.rb32bit.TabStop = true;
            this.rb32bit.UseVisualStyleBackColor = true;
            this.rb32bit.CheckedChanged += new System.EventHandler(this.rb32bit_CheckedChanged);
            // 
            // gpbFramework
            // 
            resources.ApplyResources(this.gpbFramework, "gpbFramework");
            this.gpbFramework.Controls.Add(this.rbCLR4);
            this.gpbFramework.Controls.Add(this.rbCLR2);
            this.gpbFramework.Name = "gpbFramework";
            this.gpbFramework.TabStop = false;
            // 
            // rbCLR4
            // 
            resources.ApplyResources(this.rbCLR4, "rbCLR4");
            this.rbCLR4.Name = "rbCLR4";
            this.rbCLR4.TabStop = true;
            this.rbCLR4.UseVisualStyleBackColor = true;
            this.rbCLR4.CheckedChanged += new System.EventHandler(this.rbCLR4_CheckedChanged);
            // 
            // rbCLR2
            // 
            resources.ApplyResources(this.rbCLR2, "rbCLR2");
            this.rbCLR2.Name = "rbCLR2";
            this.rbCLR2.TabStop = true;
            this.rbCLR2.UseVisualStyleBackColor = true;
            this.rbCLR2.CheckedChanged += new System.EventHandler(this.rbCLR2_CheckedChanged);
            // 
            // ProviderInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gpbFramework);
            this.Controls.Add(this.gpbAvailability);
            this.Controls.Add(this.gpbType);
            this.Controls.Add(this.lblDataProviders);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgNetDataProviders);
            this.Controls.Add(this.dgOLEDBDataProviders);
            this.Controls.Add(this.dgODBCDataProviders);
            this.Name = "ProviderInfo";
            ((System.ComponentModel.ISupportInitialize)(this.dgNetDataProviders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgODBCDataProviders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOLEDBDataProviders)).EndInit();
            this.gpbType.ResumeLayout(false);
            this.gpbType.PerformLayout();
            this.gpbAvailability.ResumeLayout(false);
            this.gpbAvailability.PerformLayout();
            this.gpbFramework.ResumeLayout(false);
            this.gpbFramework.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // Only lets the version table and its plain values through deserialization
        private sealed class HashtableBinder : SerializationBinder
        {
            /// <summary>
            /// BinaryFormatter calls this for each serialized type; returning a Type allows it,
            /// throwing stops deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only Hashtable, String and Version from an assembly whose name starts with
                // mscorlib are resolved, from the assembly that holds Hashtable; e.g. System.Int32
                // is refused.
                if (assemblyName != null && assemblyName.StartsWith("mscorlib", StringComparison.Ordinal) &&
                    (typeName == "System.Collections.Hashtable" || typeName == "System.String" || typeName == "System.Version"))
                    return typeof(Hashtable).Assembly.GetType(typeName);
                // The refused type name becomes the exception message.
                throw new SerializationException(typeName);
            }
        }
    }
}
