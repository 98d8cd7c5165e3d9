/*
 * Runs the revoke step for one licensed product in a dialog. The constructor reads the product row
 * from the caller's selected list item and sets up the count spinner. RevokeNowButton_Click then
 * asks CESWrapper to revoke that many licenses and to complete the revoke, which yields an
 * authorization code. On success the code is shown, appended to a timestamped authcode file under
 * AppPath and logged; on failure the revocation request text is shown and written to an LRT file
 * by SaveLRTs. In either case the matching panel is enabled, and the link labels open their target
 * through the shell.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// Summary description for RevokeFollowthrough.
    /// </summary>
    public class RevokeFollowthrough : Form
    {
        /// <summary>
        /// Owns the components created with it, such as the context menu and tooltip, so that
        /// Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label RevokeLicensesIntroSentencelabel;
        private System.Windows.Forms.TextBox NewAuthTextBox;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label revokeProductLabel;
        public System.Windows.Forms.NumericUpDown revokeUpDown;
        public System.Windows.Forms.Label availableLabel;
        private System.Windows.Forms.Button RevokeNowButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label revokeMessages;
        private System.Windows.Forms.PictureBox picRevokeError;
        private System.Windows.Forms.PictureBox picRevokeOK;
        private System.Windows.Forms.Label NewAuthLabel;
        private System.Windows.Forms.SaveFileDialog saveLRTsFileDialog;
        private System.Windows.Forms.Label RevokeUninstallLabel2;
        private System.Windows.Forms.ContextMenuStrip LinkContextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem RevokeLinkMenuItemCopy;
        private System.Windows.Forms.LinkLabel AuthCodeFileLinkLabel;
        private System.Windows.Forms.TextBox LRTTextBox;
        private System.Windows.Forms.LinkLabel RevokeLinkLabel;
        private System.Windows.Forms.Button RevokeHelp;
        private System.Windows.Forms.Panel revokeOKPanel;
        private System.Windows.Forms.Panel revokeFailPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label AuthCodeFileIntroLabel;
        private System.Windows.Forms.Button DoneRevokeButton;
        private System.Windows.Forms.LinkLabel LRTFileLinkLabel;
        private System.Windows.Forms.HelpProvider cesHelp;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Fixed subfolder of the common application data folder; the trailing backslash lets the
        /// authcode and LRT file names be appended directly.
        /// </summary>
        private string AppPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\QuabeVex\\";
        /// <summary>
        /// Taken from the constructor's sar argument and read only in the Load handler, where it
        /// decides whether RevokeUninstallLabel2 is shown.
        /// </summary>
        private bool StartAtRevoke;
        /// <summary>
        /// Builds the controls without any product row, so productData stays null.
        /// </summary>
        private RevokeFollowthrough()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the caller after construction. It is used only to find product rows by name for
        /// the in-use check; the revoke itself works from productData.
        /// </summary>
        public string productName;
        /// <summary>
        /// Row taken from the selected list item's Tag; it supplies serial number, expiry and
        /// license count to every later step.
        /// </summary>
        private Licenses.ProductRow productData;

        public RevokeFollowthrough(ListView RevokeListView, bool sar)
        {
            StartAtRevoke = sar;
            InitializeComponent();
            // Needs at least one selected item, otherwise indexing SelectedItems throws
            // ArgumentOutOfRangeException; only the first selection is used.
            string logicalFeature = RevokeListView.SelectedItems[0].Text;
            int currentRow = RevokeListView.SelectedIndices[0];
            // The item's Tag must hold a Licenses.ProductRow or this cast throws
            // InvalidCastException.
            this.productData = (Licenses.ProductRow)RevokeListView.Items[currentRow].Tag;
            revokeProductLabel.Text = String.Format("{0} - {1}",
                logicalFeature, productData.SerialNumber);
            // Only an expiry later than now is appended to the label, so past or unset expiries
            // are not shown.
            if (productData.ExpiryDate.CompareTo(DateTime.Now) > 0)
                revokeProductLabel.Text += " (" + productData.ExpiryDate.ToShortDateString() + ")";
            // For this exact license count the spinner is disabled and the strRevokeAll resource
            // text replaces the count.
            if (productData.LicenseCount == 2097150L)
            {
                revokeUpDown.Enabled = false;
                availableLabel.Text = AdminTool.Properties.Resources.strRevokeAll;
            }
            else
            {
                // Maximum is set before Value because NumericUpDown rejects a Value above Maximum
                // with ArgumentOutOfRangeException. Setting Value also raises ValueChanged, which
                // enables RevokeNowButton when the count is not zero.
                revokeUpDown.Maximum = productData.LicenseCount;
                revokeUpDown.Value = productData.LicenseCount;
                availableLabel.Text = String.Format
                    (AdminTool.Properties.Resources.strLabOfLic, productData.LicenseCount);
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void NextStepSentencelabel_Click(object sender, System.EventArgs e)
        {

        }

        private void revokeUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // A count of zero disables the revoke button, so a revoke of no licenses cannot be
            // started.
            RevokeNowButton.Enabled = (revokeUpDown.Value != 0);
        }

        /// <summary>
        /// Shows one message box listing each license row of the product as FeatureName:Hash, one
        /// per line.
        /// </summary>
        public static void ShowRevokeLicenses(Licenses.ProductRow productData, uint count, ref ArrayList LicenseRevocationTickets)
        {
            Licenses.LicenseRow[] allSelectedLicenses = productData.GetLicenseRowsByProduct_License();
            string messages = "License data\n";
            foreach (Licenses.LicenseRow license in allSelectedLicenses)
            {
                messages += license.FeatureName + ":" + license.Hash + "\n";
            }
            MessageBox.Show(messages);
        }

        private void RevokeNowButton_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click cannot start another revoke while this one runs.
            RevokeNowButton.Enabled = false;
            picRevokeError.Visible = false;
            picRevokeOK.Visible = false;
            SetMessage(revokeMessages, "");
            ArrayList LRTList = new ArrayList();
            SetMessage(revokeMessages, AdminTool.Properties.Resources.strLabRevoking, Color.Green);
            string tempExpiry = "";
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Licenses licenceDataset = new Licenses();
                CESWrapper.GetRevokableLicenses(licenceDataset);
                // Single quotes are doubled for the DataTable.Select expression, so a name A'B
                // becomes A''B. A null productName becomes an empty name.
                string escapedProductName = (productName ?? "").Replace("'", "''");
                foreach (Licenses.ProductRow prow in (Licenses.ProductRow[])licenceDataset.Product.Select("ProductName = '" + escapedProductName + "'"))
                {
                    // If any matching product is in use, the user is warned and the handler
                    // returns before any license is revoked.
                    if (prow.IsInUse)
                    {
                        MessageBox.Show(AdminTool.Properties.Resources.strErrProductInUse,
                                        AdminTool.Properties.Resources.strTitleProductInUse, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SetMessage(revokeMessages, AdminTool.Properties.Resources.strLabRevokeAbort, Color.Red);
                        return;
                    }
                }
                // RevokeLicenses fills LRTList with the revocation tickets for the spinner's
                // count, converted to uint.
                CESWrapper.RevokeLicenses(productData, licenceDataset, (uint) revokeUpDown.Value, ref LRTList);
                // Expiry dates on or before 1 January 1970 count as no expiry, and an empty string
                // is passed on.
                if (this.productData.ExpiryDate.CompareTo(new DateTime(1970, 1, 1)) <= 0)
                {
                    tempExpiry = "";
                }
                else
                {
                    // This format zero-pads month and day, unlike the file timestamp from
                    // GetTimeStamp.
                    tempExpiry = this.productData.ExpiryDate.ToString("yyyy-MM-dd");
                }
                // Turns the collected tickets, product name, serial number and expiry into the new
                // authorization code.
                string authCode = CESWrapper.completeRevoke(LRTList, productData.ProductName, productData.SerialNumber, tempExpiry);
                picRevokeOK.Visible = true;
                SetMessage(revokeMessages, AdminTool.Properties.Resources.strLabRevSuccess, Color.Green);
                NewAuthTextBox.Text = authCode;
                string timestamp;
                GetTimeStamp(out timestamp);
                string expiryMessage = AdminTool.Properties.Resources.RevokeFollowthroughExpiryNone;
                if (productData.ExpiryDate.CompareTo(new DateTime(1970, 1, 1)) > 0)
                {
                    expiryMessage = productData.ExpiryDate.ToShortDateString();
                }
                // Built from the timestamp, so each revoke in a different second gets its own
                // file.
                string authCodeFile = AppPath + "authcode_" + timestamp + ".txt";
                StreamWriter authCodeStream;
                // Opened in append mode, so a second success within the same second adds to the
                // existing file instead of replacing it.
                authCodeStream = new StreamWriter(authCodeFile, true);
                authCodeStream.WriteLine( timestamp + ": Revoke of " + productData.ProductName + " by " + Environment.UserName + " SN:" + productData.SerialNumber + " Expiry:" + expiryMessage);
                authCodeStream.WriteLine(timestamp + ": Authorization code = " + authCode);
                authCodeStream.Close();
                this.AuthCodeFileLinkLabel.Text = authCodeFile;
                // The link covers the whole text and no Tag is set, so VisitLink opens this full
                // path.
                this.AuthCodeFileLinkLabel.LinkArea = new LinkArea(0, authCodeFile.Length);
                this.toolTip1.SetToolTip(this.AuthCodeFileLinkLabel, authCodeFile);
                SystemLogger.LogInfo("Licenses revoked for "
                    + productData.ProductName + ", by" + Environment.UserName + " SN:" + productData.SerialNumber + " Expiry:" + expiryMessage
                                + ". New authorization code: " + authCode);
                revokeOKPanel.Enabled = true;
                CESWrapper.NewStandaloneLics();
            }
            catch (LicenseException exc)
            {
                picRevokeError.Visible = true;
                SetMessage(revokeMessages, AdminTool.Properties.Resources.strErrRevFail);
                // Builds the request from whatever tickets LRTList holds at the failure. The next
                // line then shows it, and SaveLRTs writes it.
                CESWrapper.CreateXMLRequest(LRTList, productData.ProductName, productData.SerialNumber, tempExpiry);
                this.LRTTextBox.Text = CESWrapper.lastRevokeXML;
                // Must follow the LRTTextBox assignment because SaveLRTs writes that box's text to
                // the file.
                this.SaveLRTs();
                MessageBox.Show(string.Format(AdminTool.Properties.Resources.strErrRevFailMsg, exc.Message), AdminTool.Properties.Resources.strLabRevoking,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                SystemLogger.LogError("Unable to revoke all your licenses.\n" + exc.Message + "\nPlease contact QuabeVex SupportLine");
                revokeFailPanel.Enabled = true;
            }
            catch (Exception exc)
            {
                picRevokeError.Visible = true;
                // Any other exception uses the partial-revoke messages. No request is built here,
                // so the text box shows what CESWrapper.lastRevokeXML currently holds.
                SetMessage(revokeMessages, AdminTool.Properties.Resources.strErrPartialRevokeMessage);
                MessageBox.Show(AdminTool.Properties.Resources.strErrRevokePartial2 + exc.Message + "\n" + AdminTool.Properties.Resources.strErrRevokePartial3
                    , "Revoke licenses", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.LRTTextBox.Text = CESWrapper.lastRevokeXML;
                this.SaveLRTs();
                SystemLogger.LogError("Licenses revoked.\nUnable to obtain authorization code.\n" + exc.Message + "\nTo obtain an authorization code you should send the License Revocation Tickets(LRTs) to QuabeVex.");
                revokeFailPanel.Enabled = true;
            }
            finally
            {
                // Runs on every exit, including the early return after the in-use warning, so the
                // wait cursor never stays.
                Cursor.Current = Cursors.Default;
            }
        }

        private static void GetTimeStamp(out string timestamp)
        {
            DateTime dt = DateTime.Now;
            // Fields are joined without zero padding, so a time of 9:05:07 yields "957" after the
            // day part.
            timestamp = dt.Year.ToString() + "-" +  dt.Month.ToString() + "-" + dt.Day.ToString() +
                "-" +  dt.Hour.ToString() +  dt.Minute.ToString() + dt.Second.ToString();
        }

        /// <summary>
        /// The two-argument form always paints the text red; the three-argument overload takes the
        /// colour.
        /// </summary>
        private void SetMessage(System.Windows.Forms.Label label, string message)
        {
            label.Visible = true;
            label.Text = message;
            label.ForeColor = Color.Red;
            // Update repaints at once, because the revoke handler blocks the UI thread and the
            // text would otherwise not appear until it returns.
            label.Update();
        }

        private void SetMessage(Label label, string message, Color colour)
        {
            label.Visible = true;
            label.Text = message;
            label.ForeColor = colour;
            label.Update();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void RevokeFollowthrough_Load(object sender, EventArgs e)
        {
            // Re-enabled on each load regardless of the spinner value set in the constructor.
            RevokeNowButton.Enabled = true;
            if (StartAtRevoke)
            {
                RevokeUninstallLabel2.Visible = true;
            }
        }

        private void SavePartialLRTs(ArrayList LRTList)
        {
            string timestamp;
            GetTimeStamp(out timestamp);
            StreamWriter stream;
            stream = new StreamWriter(AppPath  + "PartialLRT_" + timestamp + ".txt");
            stream.WriteLine(timestamp + ": Partial Revoke of " + this.revokeProductLabel.Text + " by " + Environment.UserName);
            stream.WriteLine("Licence Revocation Tickets.");
            stream.WriteLine();
            stream.WriteLine("To obtain an authorization code Contact QuabeVex SupportLine");
            stream.WriteLine("For your contact see http://www.vendor.example/contact/");
            stream.WriteLine("".PadRight(80, '-'));
            if (LRTList.Count == 0)
            {
                stream.WriteLine("None.");
            }
            else
            {
                int index = 0;
                foreach (System.Text.StringBuilder sb in LRTList)
                {
                    stream.WriteLine("{0}: {1}", index++, sb.ToString());
                }
            }
            stream.Close();
        }

        private void SaveLRTs()
        {
            // The address written into the file header is the linked part of RevokeLinkLabel's
            // text, not its whole text.
            LinkArea area = RevokeLinkLabel.LinkArea;
            string webAddr = RevokeLinkLabel.Text.Substring(area.Start, area.Length);
            string timestamp;
            GetTimeStamp(out timestamp);
            string LRTFile = AppPath + "LRT_" + timestamp + ".txt";
            StreamWriter stream;
            // Opened without append, so an existing file with the same timestamp is overwritten.
            stream = new StreamWriter(LRTFile);
            stream.WriteLine(timestamp + ": Revoke of " + this.revokeProductLabel.Text + " by " + Environment.UserName);
            stream.WriteLine("Licence Revocation Tickets.");
            stream.WriteLine();
            stream.WriteLine("Copy the text below the line into the web page at {0},",webAddr);
            stream.WriteLine("or send in an email to QuabeVex Customer Care. For your contact see http://www.vendor.example/contact/");
            stream.WriteLine("".PadRight(80, '-'));
            // The body is the request text shown in LRTTextBox, placed below the 80-dash separator
            // line.
            stream.WriteLine(this.LRTTextBox.Text);
            stream.Close();
            string LRTFileName = Path.GetFileName(LRTFile);
            this.LRTFileLinkLabel.Text = LRTFileName;
            // Only the file name is shown; the full path goes into the tooltip and into Tag.
            if (null != LRTFileName)
                this.LRTFileLinkLabel.LinkArea = new LinkArea(0, LRTFileName.Length);
            this.toolTip1.SetToolTip(this.LRTFileLinkLabel, LRTFile);
            // VisitLink prefers Tag over the link text, so clicking opens the full path even
            // though only the name is displayed.
            this.LRTFileLinkLabel.Tag = LRTFile;
        }

        private void LinkContextMenuStrip2_Click(object sender, EventArgs e)
        {
            ContextMenuStrip cms = sender as ContextMenuStrip;
            if (null != cms)
            {
                // SourceControl is the link label whose context menu was opened, since the same
                // menu is attached to all three link labels.
                LinkLabel l = cms.SourceControl as LinkLabel;
                if (null != l)
                {
                    System.Windows.Forms.Clipboard.SetText
                        (l.Text.Substring(l.LinkArea.Start, l.LinkArea.Length));
                }
            }
        }

        private void RevokeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Right clicks are ignored here so that the shared context menu handles them
                // instead of opening the link.
                if (e.Button == MouseButtons.Right)
                {
                    return;
                }
                VisitLink(RevokeLinkLabel);
            }
            catch (Exception exception)
            {
                // Any failure to open the link is reported in a message box rather than thrown out
                // of the event.
                MessageBox.Show(String.Format(AdminTool.Properties.Resources.RevokeFollowthroughErrorOpenLink, exception.Message));
                return;
            }
        }

        private void VisitLink(LinkLabel ll)
        {
            ll.LinkVisited = true;
            LinkArea area = ll.LinkArea;
            string webAddr = ll.Text.Substring(area.Start, area.Length);
            // A string in Tag overrides the visible link text as the target.
            if (null != ll.Tag)
            {
                webAddr = (string)ll.Tag;
            }
            // Process.Start hands the address or file path to the shell, which opens it with the
            // associated program.
            Process.Start(webAddr);
        }

        private void AuthCodeFileLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            VisitLink(AuthCodeFileLinkLabel);
        }

        private void DoneRevokeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LRTFileLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            VisitLink(LRTFileLinkLabel);
        }

        private void RevokeHelp_Click(object sender, EventArgs e)
        {
            // Opens the fixed help topic HHLTTHTASK16.html from the namespace configured on
            // cesHelp.
            WinformInterface.ShowHelp(null, this.cesHelp.HelpNamespace, "HHLTTHTASK16.html");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies localized resources and per-control help flags, and wires
        /// the event handlers. The success controls are grouped in revokeOKPanel and the failure
        /// controls in revokeFailPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevokeFollowthrough));
            this.RevokeLicensesIntroSentencelabel = new System.Windows.Forms.Label();
            this.NewAuthTextBox = new System.Windows.Forms.TextBox();
            this.revokeProductLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.revokeUpDown = new System.Windows.Forms.NumericUpDown();
            this.availableLabel = new System.Windows.Forms.Label();
            this.RevokeNowButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.revokeMessages = new System.Windows.Forms.Label();
            this.picRevokeError = new System.Windows.Forms.PictureBox();
            this.picRevokeOK = new System.Windows.Forms.PictureBox();
            this.NewAuthLabel = new System.Windows.Forms.Label();
            this.saveLRTsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.AuthCodeFileLinkLabel = new System.Windows.Forms.LinkLabel();
            this.LinkContextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RevokeLinkMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.RevokeUninstallLabel2 = new System.Windows.Forms.Label();
            this.LRTTextBox = new System.Windows.Forms.TextBox();
            this.RevokeLinkLabel = new System.Windows.Forms.LinkLabel();
            this.RevokeHelp = new System.Windows.Forms.Button();
            this.revokeOKPanel = new System.Windows.Forms.Panel();
            this.AuthCodeFileIntroLabel = new System.Windows.Forms.Label();
            this.revokeFailPanel = new System.Windows.Forms.Panel();
            this.LRTFileLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.DoneRevokeButton = new System.Windows.Forms.Button();
            this.cesHelp = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.revokeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRevokeError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRevokeOK)).BeginInit();
            this.LinkContextMenuStrip2.SuspendLayout();
            this.revokeOKPanel.SuspendLayout();
            this.revokeFailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // RevokeLicensesIntroSentencelabel
            // 
            resources.ApplyResources(this.RevokeLicensesIntroSentencelabel, "RevokeLicensesIntroSentencelabel");
            this.RevokeLicensesIntroSentencelabel.Name = "RevokeLicensesIntroSentencelabel";
            this.cesHelp.SetShowHelp(this.RevokeLicensesIntroSentencelabel, ((bool)(resources.GetObject("RevokeLicensesIntroSentencelabel.ShowHelp"))));
            // 
            // NewAuthTextBox
            // 
            resources.ApplyResources(this.NewAuthTextBox, "NewAuthTextBox");
            this.NewAuthTextBox.Name = "NewAuthTextBox";
            this.cesHelp.SetShowHelp(this.NewAuthTextBox, ((bool)(resources.GetObject("NewAuthTextBox.ShowHelp"))));
            // 
            // revokeProductLabel
            // 
            this.revokeProductLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.revokeProductLabel, "revokeProductLabel");
            this.revokeProductLabel.Name = "revokeProductLabel";
            this.cesHelp.SetShowHelp(this.revokeProductLabel, ((bool)(resources.GetObject("revokeProductLabel.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.cesHelp.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // revokeUpDown
            // 
            resources.ApplyResources(this.revokeUpDown, "revokeUpDown");
            this.revokeUpDown.Name = "revokeUpDown";
            this.cesHelp.SetShowHelp(this.revokeUpDown, ((bool)(resources.GetObject("revokeUpDown.ShowHelp"))));
            this.revokeUpDown.ValueChanged += new System.EventHandler(this.revokeUpDown_ValueChanged);
            // 
            // availableLabel
            // 
            resources.ApplyResources(this.availableLabel, "availableLabel");
            this.availableLabel.Name = "availableLabel";
            this.cesHelp.SetShowHelp(this.availableLabel, ((bool)(resources.GetObject("availableLabel.ShowHelp"))));
            // 
            // RevokeNowButton
            // 
            resources.ApplyResources(this.RevokeNowButton, "RevokeNowButton");
            this.RevokeNowButton.Name = "RevokeNowButton";
            this.cesHelp.SetShowHelp(this.RevokeNowButton, ((bool)(resources.GetObject("RevokeNowButton.ShowHelp"))));
            this.RevokeNowButton.UseVisualStyleBackColor = true;
            this.RevokeNowButton.Click += new System.EventHandler(this.RevokeNowButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.cesHelp.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // revokeMessages
            // 
            resources.ApplyResources(this.revokeMessages, "revokeMessages");
            this.revokeMessages.ForeColor = System.Drawing.Color.Red;
            this.revokeMessages.Name = "revokeMessages";
            this.cesHelp.SetShowHelp(this.revokeMessages, ((bool)(resources.GetObject("revokeMessages.ShowHelp"))));
            // 
            // picRevokeError
            // 
            this.picRevokeError.Image = AdminTool.Properties.Resources.Critical;
            resources.ApplyResources(this.picRevokeError, "picRevokeError");
            this.picRevokeError.Name = "picRevokeError";
            this.cesHelp.SetShowHelp(this.picRevokeError, ((bool)(resources.GetObject("picRevokeError.ShowHelp"))));
            this.picRevokeError.TabStop = false;
            // 
            // picRevokeOK
            // 
            this.picRevokeOK.Image = AdminTool.Properties.Resources.OK;
            resources.ApplyResources(this.picRevokeOK, "picRevokeOK");
            this.picRevokeOK.Name = "picRevokeOK";
            this.cesHelp.SetShowHelp(this.picRevokeOK, ((bool)(resources.GetObject("picRevokeOK.ShowHelp"))));
            this.picRevokeOK.TabStop = false;
            // 
            // NewAuthLabel
            // 
            resources.ApplyResources(this.NewAuthLabel, "NewAuthLabel");
            this.NewAuthLabel.Name = "NewAuthLabel";
            this.cesHelp.SetShowHelp(this.NewAuthLabel, ((bool)(resources.GetObject("NewAuthLabel.ShowHelp"))));
            // 
            // saveLRTsFileDialog
            // 
            this.saveLRTsFileDialog.DefaultExt = "txt";
            this.saveLRTsFileDialog.FileName = "LRTData.txt";
            resources.ApplyResources(this.saveLRTsFileDialog, "saveLRTsFileDialog");
            this.saveLRTsFileDialog.InitialDirectory = "C:\\temp";
            // 
            // AuthCodeFileLinkLabel
            // 
            resources.ApplyResources(this.AuthCodeFileLinkLabel, "AuthCodeFileLinkLabel");
            this.AuthCodeFileLinkLabel.ContextMenuStrip = this.LinkContextMenuStrip2;
            this.AuthCodeFileLinkLabel.Name = "AuthCodeFileLinkLabel";
            this.cesHelp.SetShowHelp(this.AuthCodeFileLinkLabel, ((bool)(resources.GetObject("AuthCodeFileLinkLabel.ShowHelp"))));
            this.AuthCodeFileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AuthCodeFileLinkLabel_LinkClicked);
            // 
            // LinkContextMenuStrip2
            // 
            this.LinkContextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.LinkContextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RevokeLinkMenuItemCopy});
            this.LinkContextMenuStrip2.Name = "LinkContextMenuStrip2";
            this.cesHelp.SetShowHelp(this.LinkContextMenuStrip2, ((bool)(resources.GetObject("LinkContextMenuStrip2.ShowHelp"))));
            resources.ApplyResources(this.LinkContextMenuStrip2, "LinkContextMenuStrip2");
            this.LinkContextMenuStrip2.Click += new System.EventHandler(this.LinkContextMenuStrip2_Click);
            // 
            // RevokeLinkMenuItemCopy
            // 
            this.RevokeLinkMenuItemCopy.Name = "RevokeLinkMenuItemCopy";
            resources.ApplyResources(this.RevokeLinkMenuItemCopy, "RevokeLinkMenuItemCopy");
            // 
            // RevokeUninstallLabel2
            // 
            resources.ApplyResources(this.RevokeUninstallLabel2, "RevokeUninstallLabel2");
            this.RevokeUninstallLabel2.ForeColor = System.Drawing.Color.Red;
            this.RevokeUninstallLabel2.Name = "RevokeUninstallLabel2";
            this.cesHelp.SetShowHelp(this.RevokeUninstallLabel2, ((bool)(resources.GetObject("RevokeUninstallLabel2.ShowHelp"))));
            // 
            // LRTTextBox
            // 
            this.LRTTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.LRTTextBox, "LRTTextBox");
            this.LRTTextBox.Name = "LRTTextBox";
            this.LRTTextBox.ReadOnly = true;
            this.cesHelp.SetShowHelp(this.LRTTextBox, ((bool)(resources.GetObject("LRTTextBox.ShowHelp"))));
            // 
            // RevokeLinkLabel
            // 
            this.RevokeLinkLabel.ContextMenuStrip = this.LinkContextMenuStrip2;
            resources.ApplyResources(this.RevokeLinkLabel, "RevokeLinkLabel");
            this.RevokeLinkLabel.Name = "RevokeLinkLabel";
            this.cesHelp.SetShowHelp(this.RevokeLinkLabel, ((bool)(resources.GetObject("RevokeLinkLabel.ShowHelp"))));
            this.RevokeLinkLabel.TabStop = true;
            this.RevokeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RevokeLinkLabel_LinkClicked);
            // 
            // RevokeHelp
            // 
            resources.ApplyResources(this.RevokeHelp, "RevokeHelp");
            this.RevokeHelp.Name = "RevokeHelp";
            this.cesHelp.SetShowHelp(this.RevokeHelp, ((bool)(resources.GetObject("RevokeHelp.ShowHelp"))));
            this.RevokeHelp.UseVisualStyleBackColor = true;
            this.RevokeHelp.Click += new System.EventHandler(this.RevokeHelp_Click);
            // 
            // revokeOKPanel
            // 
            this.revokeOKPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.revokeOKPanel.Controls.Add(this.AuthCodeFileIntroLabel);
            this.revokeOKPanel.Controls.Add(this.AuthCodeFileLinkLabel);
            this.revokeOKPanel.Controls.Add(this.NewAuthTextBox);
            this.revokeOKPanel.Controls.Add(this.NewAuthLabel);
            resources.ApplyResources(this.revokeOKPanel, "revokeOKPanel");
            this.revokeOKPanel.Name = "revokeOKPanel";
            this.cesHelp.SetShowHelp(this.revokeOKPanel, ((bool)(resources.GetObject("revokeOKPanel.ShowHelp"))));
            // 
            // AuthCodeFileIntroLabel
            // 
            resources.ApplyResources(this.AuthCodeFileIntroLabel, "AuthCodeFileIntroLabel");
            this.AuthCodeFileIntroLabel.Name = "AuthCodeFileIntroLabel";
            this.cesHelp.SetShowHelp(this.AuthCodeFileIntroLabel, ((bool)(resources.GetObject("AuthCodeFileIntroLabel.ShowHelp"))));
            // 
            // revokeFailPanel
            // 
            resources.ApplyResources(this.revokeFailPanel, "revokeFailPanel");
            this.revokeFailPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.revokeFailPanel.Controls.Add(this.LRTFileLinkLabel);
            this.revokeFailPanel.Controls.Add(this.RevokeLinkLabel);
            this.revokeFailPanel.Controls.Add(this.label3);
            this.revokeFailPanel.Controls.Add(this.LRTTextBox);
            this.revokeFailPanel.Name = "revokeFailPanel";
            this.cesHelp.SetShowHelp(this.revokeFailPanel, ((bool)(resources.GetObject("revokeFailPanel.ShowHelp"))));
            // 
            // LRTFileLinkLabel
            // 
            resources.ApplyResources(this.LRTFileLinkLabel, "LRTFileLinkLabel");
            this.LRTFileLinkLabel.ContextMenuStrip = this.LinkContextMenuStrip2;
            this.LRTFileLinkLabel.Name = "LRTFileLinkLabel";
            this.cesHelp.SetShowHelp(this.LRTFileLinkLabel, ((bool)(resources.GetObject("LRTFileLinkLabel.ShowHelp"))));
            this.LRTFileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LRTFileLinkLabel_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.cesHelp.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // DoneRevokeButton
            // 
            resources.ApplyResources(this.DoneRevokeButton, "DoneRevokeButton");
            this.DoneRevokeButton.Name = "DoneRevokeButton";
            this.cesHelp.SetShowHelp(this.DoneRevokeButton, ((bool)(resources.GetObject("DoneRevokeButton.ShowHelp"))));
            this.DoneRevokeButton.UseVisualStyleBackColor = true;
            this.DoneRevokeButton.Click += new System.EventHandler(this.DoneRevokeButton_Click);
            // 
            // cesHelp
            // 
            resources.ApplyResources(this.cesHelp, "cesHelp");
            // 
            // RevokeFollowthrough
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.DoneRevokeButton);
            this.Controls.Add(this.revokeFailPanel);
            this.Controls.Add(this.revokeOKPanel);
            this.Controls.Add(this.RevokeHelp);
            this.Controls.Add(this.RevokeUninstallLabel2);
            this.Controls.Add(this.picRevokeOK);
            this.Controls.Add(this.revokeMessages);
            this.Controls.Add(this.picRevokeError);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RevokeNowButton);
            this.Controls.Add(this.availableLabel);
            this.Controls.Add(this.revokeUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.revokeProductLabel);
            this.Controls.Add(this.RevokeLicensesIntroSentencelabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = AdminTool.Properties.Resources.icon;
            this.Name = "RevokeFollowthrough";
            this.cesHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.RevokeFollowthrough_Load);
            ((System.ComponentModel.ISupportInitialize)(this.revokeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRevokeError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRevokeOK)).EndInit();
            this.LinkContextMenuStrip2.ResumeLayout(false);
            this.revokeOKPanel.ResumeLayout(false);
            this.revokeOKPanel.PerformLayout();
            this.revokeFailPanel.ResumeLayout(false);
            this.revokeFailPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
