/*
 * Lists the .NET data providers reported by a helper executable on a wizard page, and stores the
 * picked provider's invariant name in the shared ConnData, which then decides the following page.
 * The constructor fills a full table and a filtered table, asks the helper for each provider's
 * version, and drops providers whose lookup threw. Selection changes and page display both run
 * UpdateProviderSelected before UpdateNavPage, so the next page is chosen from a current
 * ProviderSelected. The helper answers by printing the path of a file it wrote, which is read and
 * then removed where possible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using MFWizard;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using Microsoft.Win32;


namespace CustomConnEditor  {
    public class MFProviderList  : MFWizardIntPage {
        /// <summary>
        /// Shared with the other wizard pages; this page writes problemProviderMessage and
        /// ProviderSelected, and reads DSNType, bitness, useCLR4 and rm.
        /// </summary>
        public ConnData myData;
        private IContainer components;
        private Label lblNETDataProviders;
        private RadioButton rbPreferredProviders;
        private RadioButton rbAllProviders;
        private DataGridView dgNetDataProviders;
        /// <summary>
        /// Full provider list with a Version column; in the Azure case it is cut down to the
        /// SqlClient rows and is the table bound to the grid.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Provider list without the Oracle client, ODBC and OLE DB entries or any entry whose
        /// invariant name contains sqlserverce; bound while the preferred radio button is checked.
        /// </summary>
        private DataTable tablePreferred;
        private DataGridViewTextBoxColumn ProviderName;
        private DataGridViewTextBoxColumn ProviderDescription;
        private DataGridViewTextBoxColumn InvariantName;
        private DataGridViewTextBoxColumn ProviderAssemblyQaulifiedName;
        private DataGridViewTextBoxColumn ProviderVersion;

        /// <summary>
        /// Entries are lower case because the filter lowers each row's InvariantName before the
        /// lookup.
        /// </summary>
        private List<string> DOTNETNONPREFERREDPROVIDERS = new List<string> { "system.data.oracleclient", "system.data.odbc", "system.data.oledb" };

        /// <summary>
        /// Builds two provider tables from two separate helper runs. The full list goes in table,
        /// the filtered list in tablePreferred. GetProviders may return null when the helper is not
        /// found, and an empty provider table is used in that case.
        /// </summary>
        public MFProviderList(ref ConnData data) {
            InitializeComponent();
            myData = data;
            // Cleared here and then given one line per provider whose version lookup threw; the
            // add-connection start page shows it when it is not empty.
            myData.problemProviderMessage = "";
            table = GetProviders() ?? EmptyProviderTable();
            tablePreferred = GetProviders() ?? EmptyProviderTable();
            // The helper's table carries no version, so the column is added before the loop fills
            // it.
            table.Columns.Add("Version", typeof(System.String));
            foreach (DataRow row in table.Rows) {
                try {
                    row["Version"] = GetVersion(row["AssemblyQualifiedName"].ToString());
                }
                catch {
                    // The marker lets the next loop remove the row; names are recorded only from
                    // this table, so each failing provider appears once in the message even though
                    // tablePreferred repeats the same lookups.
                    row["Version"] = "99999";
                    myData.problemProviderMessage += "\r\n" + row["Name"].ToString();
                }
            }

            // Walking from the end keeps the indices of rows not yet visited valid whatever Delete
            // does to the collection; AcceptChanges below drops any rows still marked deleted.
            for (int i = table.Rows.Count - 1; i >= 0; i--) {
                if (table.Rows[i]["Version"].ToString() == "99999") {
                    table.Rows[i].Delete();
                }
            }
            // Version is a string column, so it sorts by character, and "10.0" comes before "9.0";
            // the grid shows the table through DefaultView, which applies this order.
            table.DefaultView.Sort = "Name ASC, Version ASC";
            table.AcceptChanges();

            // Azure connections get only the SqlClient provider from the full table; other types
            // start on the filtered table, matching the preferred radio button that is checked at
            // design time.
            if (myData.DSNType != "Azure") {
                tablePreferred.Columns.Add("Version", typeof(System.String));
                foreach (DataRow row in tablePreferred.Rows) {
                    try {
                        row["Version"] = GetVersion(row["AssemblyQualifiedName"].ToString());
                    }
                    catch {
                        row["Version"] = "99999";
                    }
                }

                // A row is removed if its lowered invariant name is in the list, contains
                // sqlserverce, or carries the failure marker; for example System.Data.Odbc lowers
                // to system.data.odbc and matches the list.
                for (int i = tablePreferred.Rows.Count - 1; i >= 0; i--) {
                    if (DOTNETNONPREFERREDPROVIDERS.Contains(tablePreferred.Rows[i]["InvariantName"].ToString().ToLower()) ||
                        tablePreferred.Rows[i]["InvariantName"].ToString().ToLower().Contains("sqlserverce")                ||
                        tablePreferred.Rows[i]["Version"].ToString() == "99999") {
                        tablePreferred.Rows[i].Delete();
                    }
                }
                tablePreferred.DefaultView.Sort = "Name ASC, Version ASC";
                tablePreferred.AcceptChanges();
                // Bound only in this branch, so the grid starts on the filtered list.
                dgNetDataProviders.DataSource = tablePreferred;
            }
            else {
                for (int i = table.Rows.Count - 1; i >= 0; i--) {
                    // Keeps only rows whose invariant name is system.data.sqlclient in any letter
                    // case.
                    if (table.Rows[i]["InvariantName"].ToString().ToLower() != "system.data.sqlclient") {
                        table.Rows[i].Delete();
                    }
                }
                table.AcceptChanges();
                // Checking this button fires its CheckedChanged handler, which binds the full
                // table to the grid.
                rbAllProviders.Checked = true;
            }

            // Both buttons are disabled for Azure, keeping the grid on the SqlClient-only table;
            // tablePreferred in that case has no Version column and was never filtered.
            rbAllProviders.Enabled = myData.DSNType != "Azure";
            rbPreferredProviders.Enabled = myData.DSNType != "Azure";
        }

        /// <summary>
        /// The page is built before it sits on the wizard, so the next page can only be set once
        /// the page is visible and has a Parent.
        /// </summary>
        public override void OnVisibleChanged() {
            if (Visible) {
                WizardPageHelpID = "ADOCONNADDCONNDOTNETPROVLIST";
                UpdateProviderSelected();
                UpdateNavPage();
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFProviderList));
            this.dgNetDataProviders = new System.Windows.Forms.DataGridView();
            this.ProviderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProviderDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvariantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProviderAssemblyQaulifiedName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProviderVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNETDataProviders = new System.Windows.Forms.Label();
            this.rbPreferredProviders = new System.Windows.Forms.RadioButton();
            this.rbAllProviders = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgNetDataProviders)).BeginInit();
            this.SuspendLayout();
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
            this.dgNetDataProviders.SelectionChanged += new System.EventHandler(this.dgNetDataProviders_SelectionChanged);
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
            // lblNETDataProviders
            // 
            resources.ApplyResources(this.lblNETDataProviders, "lblNETDataProviders");
            this.lblNETDataProviders.Name = "lblNETDataProviders";
            // 
            // rbPreferredProviders
            // 
            resources.ApplyResources(this.rbPreferredProviders, "rbPreferredProviders");
            this.rbPreferredProviders.Checked = true;
            this.rbPreferredProviders.Name = "rbPreferredProviders";
            this.rbPreferredProviders.TabStop = true;
            this.rbPreferredProviders.UseVisualStyleBackColor = true;
            this.rbPreferredProviders.CheckedChanged += new System.EventHandler(this.rbPreferredProviders_CheckedChanged);
            // 
            // rbAllProviders
            // 
            resources.ApplyResources(this.rbAllProviders, "rbAllProviders");
            this.rbAllProviders.Name = "rbAllProviders";
            this.rbAllProviders.UseVisualStyleBackColor = true;
            this.rbAllProviders.CheckedChanged += new System.EventHandler(this.rbAllProviders_CheckedChanged);
            // 
            // MFProviderList
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rbAllProviders);
            this.Controls.Add(this.rbPreferredProviders);
            this.Controls.Add(this.lblNETDataProviders);
            this.Controls.Add(this.dgNetDataProviders);
            this.Name = "MFProviderList";
            this.Controls.SetChildIndex(this.dgNetDataProviders, 0);
            this.Controls.SetChildIndex(this.lblNETDataProviders, 0);
            this.Controls.SetChildIndex(this.rbPreferredProviders, 0);
            this.Controls.SetChildIndex(this.rbAllProviders, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgNetDataProviders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Data Methods and Fields
        /// <summary>
        /// This method is to ensure that the "next page" is the next logicalpage 
        /// depending on the selection of the datasource
        /// </summary>
        private void UpdateNavPage() {
            // Skips navigation when the selection holds a row object's type name instead of an
            // invariant name, leaving NextPage as it was.
            // Mono selects the first row while the grid is bound in the constructor, before the
            // page is on the wizard; the next page is set again when the page is shown.
            if (Parent == null) {
                return;
            }
            if (myData.ProviderSelected.ToLower() == "system.data.datarowview") {   
                return;
            }
            // Compared in lower case, so System.Data.OleDb leads to the OLE DB provider list;
            // every other provider, SqlClient included, goes straight to the connection details
            // page.
            switch (myData.ProviderSelected.ToLower()) {
                case "system.data.odbc":
                    // Pages are found by control name among the wizard's controls, so these
                    // strings must match those pages' Name values.
                    this.NextPage = (MFWizardPage) Parent.Controls["MFOdbcDSNList"];
                    break;
                case "system.data.oledb":
                    this.NextPage = (MFWizardPage) Parent.Controls["MFOLEDBProviderList"];
                    break;
                default:
                    this.NextPage = (MFWizardPage)Parent.Controls["MFConnDetails"];
                    break;
            }
        }

        /// <summary>
        /// Update the Provider selected.
        /// </summary>
        private void UpdateProviderSelected() {
            // CurrentCell is null when the grid has no rows or no selection, and ProviderSelected
            // then keeps its earlier value.
            if (dgNetDataProviders.CurrentCell != null) {
                // The indexer finds the column by its Name, which for this column is also
                // InvariantName; the value comes from whichever table is currently bound.
                myData.ProviderSelected = dgNetDataProviders["InvariantName", dgNetDataProviders.CurrentCell.RowIndex].Value.ToString();
            }
        }

        public String GetMessage(String MsgId) {
            // Looks the id up in the resource manager carried by ConnData, using the thread's
            // current culture.
            return myData.rm.GetString(MsgId, CultureInfo.CurrentCulture);
        }
        #endregion Data Methods and Fields

        #region Event Handlers

        private void dgNetDataProviders_SelectionChanged(object sender, System.EventArgs e) {
            // The provider must be updated first because UpdateNavPage picks the next page from
            // it.
            UpdateProviderSelected();
            UpdateNavPage();
        }

        private void rbPreferredProviders_CheckedChanged(object sender, EventArgs e) {
            // CheckedChanged also fires on the button being unchecked, so the Checked test makes
            // only the newly selected button rebind the grid.
            if (rbPreferredProviders.Checked) {
                dgNetDataProviders.DataSource = tablePreferred;
            }
        }

        private void rbAllProviders_CheckedChanged(object sender, EventArgs e) {
            if (rbAllProviders.Checked) {
                dgNetDataProviders.DataSource = table;
            }
        }



        /// <summary>
        /// Has the four columns that the constructor and the grid read, so without a helper the
        /// Version column can still be added and the loops run over no rows.
        /// </summary>
        private DataTable EmptyProviderTable() {
            DataTable empty = new DataTable();
            empty.Columns.Add("Name", typeof(System.String));
            empty.Columns.Add("Description", typeof(System.String));
            empty.Columns.Add("InvariantName", typeof(System.String));
            empty.Columns.Add("AssemblyQualifiedName", typeof(System.String));
            return empty;
        }

        private DataTable GetProviders() {
            String ConnPath = "";
            String resultsFile = "";
            String sCurrentFolder;
            Int32 fileIndex;
            DataTable dataSource = new DataTable();

            // Folder of this assembly with its trailing separator; for example C:\app\bin\x.dll
            // gives C:\app\bin\.
            String CurrentExePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            fileIndex = CurrentExePath.LastIndexOf(Path.DirectorySeparatorChar);
            sCurrentFolder = CurrentExePath.Substring(0, fileIndex + 1);

            // UseShellExecute must be false for output redirection, which is how the helper
            // reports back.
            Process bkupProc = new Process();
            bkupProc.StartInfo.RedirectStandardOutput = true;
            bkupProc.StartInfo.UseShellExecute = false;
            bkupProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            bkupProc.StartInfo.CreateNoWindow = true;

            String executablePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToLower();

            // Outside a "quabevex" folder, the path of this assembly is used instead of the host
            // executable's folder.
            if (!executablePath.Contains("QuabeVex".ToLower())) {
                executablePath = sCurrentFolder;
            }

            // For 32-bit the path moves from bin64 to bin, and a path ending in bin64 loses its
            // last two characters, so c:\app\bin64 becomes c:\app\bin; useCLR4 then picks the v2
            // or v4 helper.
            if (myData.bitness == "32")
            {
                executablePath = executablePath.Replace("\\bin64\\", "\\bin\\");
                if (executablePath.EndsWith("\\bin64")) {
                    executablePath = executablePath.Substring(0, executablePath.Length - 2);
                }

                if (!myData.useCLR4)
                    ConnPath += "galnelor32_v2.exe";
                else
                    ConnPath += "galnelor32_v4.exe";
            }
            else {
                // For 64-bit the path moves to bin64; if that finds no \bin\ segment, any \bin is
                // replaced and a separator is added, so c:\app\bin becomes c:\app\bin64\.
                executablePath = executablePath.Replace("\\bin\\", "\\bin64\\");

                if (!executablePath.Contains("bin64")) {
                    executablePath = executablePath.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
                }

                if (!myData.useCLR4)
                    ConnPath += "galnelor64_v2.exe";
                else
                    ConnPath += "galnelor64_v4.exe";
            }

            bkupProc.StartInfo.Arguments = "GETPROVIDERS";
            bkupProc.StartInfo.RedirectStandardOutput = true;            
            // The working directory is set before the trailing separator is added, so it may lack
            // one.
            bkupProc.StartInfo.WorkingDirectory = executablePath;

            if (!executablePath.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                executablePath += Path.DirectorySeparatorChar;
            }
            bkupProc.StartInfo.FileName = executablePath + ConnPath;

            // If the helper is missing, an x86\bin64 segment is swapped for x64\bin and tried
            // once, so c:\p\x86\bin64\ becomes c:\p\x64\bin\; null tells the caller that no helper
            // was found.
            if(!File.Exists(bkupProc.StartInfo.FileName)) {                
                executablePath = executablePath.Replace("x86\\bin64", "x64\\bin");
                bkupProc.StartInfo.FileName = executablePath + ConnPath;

                if (!File.Exists(bkupProc.StartInfo.FileName))
                   return null;
            }
      
            bkupProc.Start();
            // Waits for the helper to exit before its exit code and output are read.
            bkupProc.WaitForExit();

            if (bkupProc.ExitCode == 0) {
                // On success, standard output must hold only the path of the XML file the helper
                // wrote; ReadXml opens that path and loads the table from it.
                resultsFile = bkupProc.StandardOutput.ReadToEnd();
                dataSource.ReadXml(resultsFile);
            }
            else {
                // On failure the helper's output becomes the error text under the Lit0035 caption,
                // and no table is returned.
                MessageBox.Show(bkupProc.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // The results file is removed once loaded; a failed delete is ignored.
            if (File.Exists(resultsFile)) {
                try {
                    File.Delete(resultsFile);
                }
                catch { }
            }
            return dataSource;
        }

        /// <summary>
        /// Resolves the helper exactly as GetProviders does, then asks it for one provider's
        /// version. Errors from reading the results file are not caught here, so the constructor's
        /// catch turns them into the failure marker.
        /// </summary>
        private String GetVersion(String DbProviderQualifiedAssemName) {
            String ConnPath = "";
            String resultsFile = "";
            String sCurrentFolder;
            String sReturn = "";

            Int32 fileIndex;
            Hashtable map = null;

            String CurrentExePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            fileIndex = CurrentExePath.LastIndexOf(Path.DirectorySeparatorChar);
            sCurrentFolder = CurrentExePath.Substring(0, fileIndex + 1);            

            Process bkupProc = new Process();
            bkupProc.StartInfo.RedirectStandardOutput = true;
            bkupProc.StartInfo.UseShellExecute = false;
            bkupProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            bkupProc.StartInfo.CreateNoWindow = true;

            String executablePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToLower();
                       
            if (!executablePath.Contains("QuabeVex".ToLower())) {
                executablePath = sCurrentFolder;
            }

            if (myData.bitness == "32")
            {
                executablePath = executablePath.Replace("\\bin64\\", "\\bin\\");
                if (executablePath.EndsWith("\\bin64")) {
                    executablePath = executablePath.Substring(0, executablePath.Length - 2);
                }

                if (!myData.useCLR4)
                    ConnPath += "galnelor32_v2.exe";
                else
                    ConnPath += "galnelor32_v4.exe";
            }
            else {
                executablePath = executablePath.Replace("\\bin\\", "\\bin64\\");

                if (!executablePath.Contains("bin64")) {
                    executablePath = executablePath.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
                }

                if (!myData.useCLR4)
                    ConnPath += "galnelor64_v2.exe";
                else
                    ConnPath += "galnelor64_v4.exe";
            }

            // The assembly-qualified name is quoted because it contains spaces and commas and must
            // reach the helper as one argument.
            bkupProc.StartInfo.Arguments = "GETVERSION \"" + DbProviderQualifiedAssemName + "\"";
            bkupProc.StartInfo.RedirectStandardOutput = true;
            bkupProc.StartInfo.WorkingDirectory = executablePath;

            if (!executablePath.EndsWith(Path.DirectorySeparatorChar.ToString())) {  
                executablePath+= Path.DirectorySeparatorChar;
            }

            bkupProc.StartInfo.FileName = executablePath + ConnPath;

            if(!File.Exists(bkupProc.StartInfo.FileName)) {
                executablePath = executablePath.Replace("x86\\bin64", "x64\\bin");
                bkupProc.StartInfo.FileName = executablePath + ConnPath;

                if(!File.Exists(bkupProc.StartInfo.FileName))
                    return null;
            }
            bkupProc.Start();
            bkupProc.WaitForExit();

            if (bkupProc.ExitCode == 0) {
                // Standard output is again the path of a results file, this time holding a
                // Hashtable written with BinaryFormatter.
                resultsFile = bkupProc.StandardOutput.ReadToEnd();

                IFormatter formatter = new BinaryFormatter();
                Stream stream = new FileStream(resultsFile,
                                               FileMode.Open,
                                               FileAccess.Read,
                                               FileShare.Read);
                map = (Hashtable)formatter.Deserialize(stream);
                stream.Close();
            }
            else {
                MessageBox.Show(bkupProc.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            if (File.Exists(resultsFile)) {
                try {
                    File.Delete(resultsFile);
                }
                catch { }
            }

            // The value of the last key enumerated wins, so the result is well defined only when
            // the helper writes one entry; an empty map returns an empty string.
            foreach (string k in map.Keys) {
                sReturn = map[k].ToString();
                                
            }

            return sReturn;
        }

        #endregion 
    }
}
