using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using MFWizard;

namespace CustomConnEditor
{
    /// <summary>
    /// Wizard page base of the list and name pages below: a page named after its class, whose
    /// controls sit under the heading, and whose Next button is enabled while a choice is made.
    /// </summary>
    public class MFWizListPage : MFWizardIntPage
    {
        public ConnData myData;

        protected MFWizListPage(ref ConnData data)
        {
            myData = data;
            Name = GetType().Name;
        }

        protected void Place(Control c, int top, int height)
        {
            c.SetBounds(20, top, Width - 40, height);
            c.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(c);
            c.BringToFront();
        }

        protected void EnableNext(bool enabled)
        {
            Button next = Parent == null ? null : Parent.Controls["btnNext"] as Button;
            if (next != null)
            {
                next.Enabled = enabled;
            }
        }

        public String GetMessage(String MsgId)
        {
            return myData.rm.GetString(MsgId, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Add-connection page: the name of the new connection (myData.DSN).</summary>
    public class MFNameConn : MFWizListPage
    {
        private TextBox txtName = new TextBox();

        public MFNameConn(ref ConnData data) : base(ref data)
        {
            Place(txtName, 90, 20);
            txtName.TextChanged += (s, e) => { UpdateName(); };
        }

        private void UpdateName()
        {
            myData.DSN = txtName.Text.Trim();
            // A name already in the catalog cannot be added again.
            EnableNext(myData.DSN != "" && (myData.DSNList == null || !myData.DSNList.Contains(myData.DSN)));
        }

        public override void OnVisibleChanged()
        {
            if (Visible)
            {
                WizardPageHelpID = "ADOCONNADDCONNNAME";
                UpdateName();
                txtName.Focus();
            }
        }
    }

    /// <summary>Add-connection page for ODBC: picks a system DSN (myData.ODBCdsn).</summary>
    public class MFOdbcDSNList : MFWizListPage
    {
        private ListBox lbDSN = new ListBox();

        public MFOdbcDSNList(ref ConnData data) : base(ref data)
        {
            Place(lbDSN, 90, 160);
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources");
            if (key != null)
            {
                lbDSN.Items.AddRange(key.GetValueNames());
                key.Close();
            }
            lbDSN.SelectedIndexChanged += (s, e) => { UpdateDSN(); };
        }

        private void UpdateDSN()
        {
            if (lbDSN.SelectedItem != null)
            {
                myData.ODBCdsn = lbDSN.SelectedItem.ToString();
            }
            NextPage = (MFWizardPage)Parent.Controls["MFConnDetails"];
            EnableNext(lbDSN.SelectedItem != null);
        }

        public override void OnVisibleChanged()
        {
            if (Visible)
            {
                WizardPageHelpID = "ADOCONNADDCONNODBCDSNLIST";
                UpdateDSN();
            }
        }
    }

    /// <summary>Add-connection page for OLE DB: picks an OLE DB provider (myData.OLEDBProviderSelected).</summary>
    public class MFOLEDBProviderList : MFWizListPage
    {
        private ListBox lbProviders = new ListBox();

        public MFOLEDBProviderList(ref ConnData data) : base(ref data)
        {
            Place(lbProviders, 90, 160);
            try
            {
                DataTable providers = new OleDbEnumerator().GetElements();
                foreach (DataRow row in providers.Rows)
                {
                    lbProviders.Items.Add(row["SOURCES_NAME"].ToString());
                }
            }
            catch
            {
                // no OLE DB on this machine: the list stays empty
            }
            lbProviders.SelectedIndexChanged += (s, e) => { UpdateProvider(); };
        }

        private void UpdateProvider()
        {
            if (lbProviders.SelectedItem != null)
            {
                myData.OLEDBProviderSelected = lbProviders.SelectedItem.ToString();
            }
            NextPage = (MFWizardPage)Parent.Controls["MFConnDetails"];
            EnableNext(lbProviders.SelectedItem != null);
        }

        public override void OnVisibleChanged()
        {
            if (Visible)
            {
                WizardPageHelpID = "ADOCONNADDCONNOLEDBPROVLIST";
                UpdateProvider();
            }
        }
    }

    /// <summary>Export page: the connections to export (myData.exportConnList).</summary>
    public class MFExportConnList : MFWizListPage
    {
        private ListBox lbConnections = new ListBox();

        public MFExportConnList(ref ConnData data) : base(ref data)
        {
            Place(lbConnections, 90, 160);
            lbConnections.SelectionMode = SelectionMode.MultiExtended;
            lbConnections.SelectedIndexChanged += (s, e) => { EnableNext(lbConnections.SelectedItems.Count > 0); };
            myData.exportConnList = lbConnections.SelectedItems;
        }

        public override void OnVisibleChanged()
        {
            if (Visible)
            {
                WizardPageHelpID = "ADOCONNEXPCONNLIST";
                if (lbConnections.Items.Count == 0 && myData.DSNList != null)
                {
                    foreach (object dsn in myData.DSNList)
                    {
                        lbConnections.Items.Add(dsn);
                    }
                }
                myData.exportConnList = lbConnections.SelectedItems;
                EnableNext(lbConnections.SelectedItems.Count > 0);
            }
        }
    }

    /// <summary>Export and import pages: the XML file to write or read.</summary>
    public class MFFilePage : MFWizListPage
    {
        protected TextBox txtFile = new TextBox();
        private Button btnBrowse = new Button();
        private bool saving;

        protected MFFilePage(ref ConnData data, bool saving) : base(ref data)
        {
            this.saving = saving;
            Place(txtFile, 90, 20);
            txtFile.Width -= 90;
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(txtFile.Right + 10, 88, 75, 24);
            btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(btnBrowse);
            btnBrowse.BringToFront();
            btnBrowse.Click += (s, e) => { Browse(); };
            txtFile.TextChanged += (s, e) => { UpdateFile(); };
        }

        private void Browse()
        {
            FileDialog dlg = saving ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
            dlg.Filter = "XML (*.xml)|*.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
            }
        }

        protected virtual void UpdateFile()
        {
        }
    }

    public class MFExport : MFFilePage
    {
        public MFExport(ref ConnData data) : base(ref data, true)
        {
        }

        protected override void UpdateFile()
        {
            myData.exportFile = txtFile.Text.Trim();
            EnableNext(myData.exportFile != "");
        }

        public override void OnVisibleChanged()
        {
            if (Visible)
            {
                WizardPageHelpID = "ADOCONNEXPFILE";
                UpdateFile();
            }
        }
    }

    public class MFImport : MFFilePage
    {
        public MFImport(ref ConnData data) : base(ref data, false)
        {
        }

        protected override void UpdateFile()
        {
            string file = txtFile.Text.Trim();
            myData.importFile = System.IO.File.Exists(file) ? file : null;
            EnableNext(myData.importFile != null);
        }

        public override void OnVisibleChanged()
        {
            if (Visible)
            {
                WizardPageHelpID = "ADOCONNIMPFILE";
                UpdateFile();
            }
        }
    }

    /// <summary>Import page: the connections of the import file to bring in (myData.importConnList).</summary>
    public class GalneLorList : MFWizListPage
    {
        private ListBox lbConnections = new ListBox();
        private string listedFile;

        public GalneLorList(ref ConnData data) : base(ref data)
        {
            Place(lbConnections, 90, 160);
            lbConnections.SelectionMode = SelectionMode.MultiExtended;
            lbConnections.SelectedIndexChanged += (s, e) => { EnableNext(lbConnections.SelectedItems.Count > 0); };
            myData.importConnList = lbConnections.SelectedItems;
        }

        public override void OnVisibleChanged()
        {
            if (Visible)
            {
                WizardPageHelpID = "ADOCONNIMPCONNLIST";
                if (myData.importFile != listedFile)
                {
                    // the names are the first column of the exported table
                    lbConnections.Items.Clear();
                    DataTable t = new DataTable();
                    t.ReadXml(myData.importFile);
                    foreach (DataRow row in t.Rows)
                    {
                        lbConnections.Items.Add(row[0].ToString());
                    }
                    listedFile = myData.importFile;
                }
                myData.importConnList = lbConnections.SelectedItems;
                EnableNext(lbConnections.SelectedItems.Count > 0);
            }
        }
    }
}
