/*
 * Runs a Windows Forms dialog that collects a SQL Server connection string, an SQLCLR permission
 * level, an assembly owner and install options, then deploys the COBOL runtime through
 * SqlAssemblyInstaller on a BackgroundWorker. Clicking OK resets the message list and starts
 * installWorker. DoWork reads the form through getters that marshal onto the UI thread and copy
 * checkbox states into the shared InstallerOptions snapshot. It then builds a PermStyle flag set
 * and drives the optional uninstall and the install. The dialog passes itself to the installer as
 * the message sink, and the Write*Message methods append coloured rows to an owner-drawn list box
 * whose brushes are kept in the parallel lineColours collection.
 */
using System;
using System.Windows.Forms;
using QuabeVex.COBOL.Runtime.Utility;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime.MsSqlUtils;
using System.Data.SqlClient;
using System.Data.Common;
using System.Drawing;

namespace QuabeVex.COBOL.Runtime.BuildTasks
{
	public partial class SQLInstallerDialog : Form, IMessages
    {

        /// <summary>
        /// Holds the checkbox states for the worker thread so it reads plain fields instead of
        /// touching controls. UpdateInstallerOptions fills it on the UI thread; until that first
        /// runs, these constructor defaults are what the getters return.
        /// </summary>
        public class installerOptions
        {
            public bool IsVerboseRequired;
            public bool UnInstallRuntimeFirst;
            public bool KeepScript;
            public bool QuitInstaller;
            public bool InstallFileHandler;
            public bool InstallMessages;
            public bool ADONetSQLCLR;
            public installerOptions()
            {
                IsVerboseRequired = true;
                UnInstallRuntimeFirst = false;
                KeepScript = false;
                QuitInstaller = true;
                InstallFileHandler = false;
                InstallMessages = false;
                ADONetSQLCLR = false;
            }
        }

        /// <summary>
        /// One shared snapshot, overwritten field by field on every UpdateInstallerOptions call.
        /// </summary>
        private installerOptions InstallerOptions = new installerOptions();
        /// <summary>
        /// Entry i holds the brush for messagesListBox item i. It is built over a detached ListBox
        /// only to get an ObjectCollection. AddListBoxMessage adds to both collections together and
        /// okButton_Click clears both, which keeps the indexes aligned for DrawItemHandler.
        /// </summary>
        ListBox.ObjectCollection lineColours = new ListBox.ObjectCollection(new ListBox());
        /// <summary>
        /// Each message kind keeps a drawing brush paired with the ConsoleColor it came from; the
        /// colour properties below replace both together.
        /// </summary>
        SolidBrush currentErrorForegroundColor = new SolidBrush(Color.Red);
        ConsoleColor currentErrorConsoleForegroundColor = ConsoleColor.Red;
        SolidBrush currentWarningForegroundColor = new SolidBrush(Color.DarkRed);
        ConsoleColor currentWarningConsoleForegroundColor = ConsoleColor.DarkRed;
        SolidBrush currentInfoForegroundColor = new SolidBrush(Color.Green);
        ConsoleColor currentInfoConsoleForegroundColor = ConsoleColor.Green;
        /// <summary>
        /// Indexed by permissionCombo.SelectedIndex, in the same order as the combo items: 0 SAFE,
        /// 1 EXTERNAL_ACCESS, 2 UNSAFE. DoWork parses the index string from GetPermissionLevel back
        /// into this array.
        /// </summary>
        SqlAssemblyInstaller.PermStyle[] pStyles = { SqlAssemblyInstaller.PermStyle.BASE_SAFE, SqlAssemblyInstaller.PermStyle.BASE_EXTERNAL_ACCESS, SqlAssemblyInstaller.PermStyle.BASE_UNSAFE };
 
        public SQLInstallerDialog()
		{			
			// Required designer method
			InitializeComponent();
        }

        /// <summary>
        /// Preselects a permission level, matched case-insensitively, and a connection string; an
        /// unrecognised level leaves the combo as it was. Setting SelectedIndex may first run
        /// permissionCombo_SelectedIndexChanged, which clears the file handler box for SAFE, and
        /// the following line then checks that box regardless of level.
        /// </summary>
        public void SetupDefault(string permissionLevel, string initialConnectionString)
            {
            if (string.Compare(permissionLevel, "SAFE", true) == 0)
            {
                // FindString matches by prefix without regard to case; "SAFE" is a prefix only of
                // the first item, so it finds index 0 and not UNSAFE.
                permissionCombo.SelectedIndex = permissionCombo.FindString("SAFE");
                fileHandlerCheckBox.Checked = true;
            }
            else if (string.Compare(permissionLevel, "EXTERNAL_ACCESS", true) == 0)
            {
                permissionCombo.SelectedIndex = permissionCombo.FindString("EXTERNAL_ACCESS");
                fileHandlerCheckBox.Checked = true;
            }
            else if (string.Compare(permissionLevel, "UNSAFE", true) == 0)
            {
                permissionCombo.SelectedIndex = permissionCombo.FindString("UNSAFE");
                fileHandlerCheckBox.Checked = true;
            }

            // FindStringExact returns -1 when no item matches exactly; the string is then added so
            // it also appears in the drop-down list.
            if (connectionStringComboBox.FindStringExact(initialConnectionString) == -1)
            {
                connectionStringComboBox.Items.Add(initialConnectionString);
            }
            connectionStringComboBox.Text = initialConnectionString;            
            }

        delegate void SetHorizScrollCallback(bool v, int horizExt);

        /// <summary>
        /// Turns on the always-visible scroll bar and sets the scrollable width in pixels. It is
        /// called from DrawItemHandler when a row is wider than the list box.
        /// </summary>
        private void SetHorizScroll(bool v, int horizExt)
        {
            if (this.messagesListBox.InvokeRequired)
            {
                this.messagesListBox.Invoke(new SetHorizScrollCallback(SetHorizScroll), new object[] { v });
            }
            else
            {
                this.messagesListBox.ScrollAlwaysVisible = v;
                this.messagesListBox.HorizontalExtent = horizExt;
            }
        }
        /// <summary>
        /// Paints one row of the owner-drawn list. The text is drawn in bold with the brush stored
        /// at the same index in lineColours, and the horizontal extent is widened when the measured
        /// text exceeds the row bounds. An index of -1, raised for an empty list, gets only the
        /// background and focus rectangle.
        /// </summary>
        private void DrawItemHandler(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            try
            {
                if (e.Index == -1) return;
                String text = (String)this.messagesListBox.Items[e.Index];
                // Relies on lineColours staying index-aligned with Items; the catch below covers a
                // row that vanished because the list was cleared between the paint request and
                // this draw.
                SolidBrush colour = (SolidBrush)lineColours[e.Index];

                SizeF size = new SizeF();
                // A new bold Font is built at the list box's point size for every row painted.
                e.Graphics.DrawString(text, new Font(e.Font.Name, this.messagesListBox.Font.Size, FontStyle.Bold), colour, e.Bounds);
                size = e.Graphics.MeasureString(text, this.messagesListBox.Font);
                // For example, text measuring 640 px in 497 px wide bounds sets HorizontalExtent
                // to 640.
                if (size.Width > e.Bounds.Width)
                {  //If any item width is larger than the list controls width
                    this.SetHorizScroll(true, (int)size.Width);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // must have cleared the list while I was decorating
            }
        }
        /// <summary>
        /// Every row is 13 pixels high whatever its text. Multi-line messages therefore fit because
        /// AddListBoxMessage splits them into separate rows.
        /// </summary>
        private void MeasureItemHandler(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 13;
        }

        /// <summary>
        /// Starts an install run. OK is disabled first because RunWorkerAsync throws while the
        /// worker is still busy. The messages and their brushes are cleared together, and the
        /// scroll state is reset before the worker starts. Any exception here is only written to
        /// the console.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.installProgressBar.Visible = true;
                this.okButton.Enabled = false;
                if (this.messagesListBox.Items.Count > 0)
                {
                    this.messagesListBox.SelectedIndex = 0;
                }
                this.messagesListBox.Items.Clear();
                this.lineColours.Clear();
                this.messagesListBox.HorizontalExtent = 0;
                this.messagesListBox.ScrollAlwaysVisible = false;
                // DoWork runs on a thread-pool thread, so every form access it makes goes through
                // the Invoke-marshalling getters below.
                this.installWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Moving the permission combo from -1 to 0 raises SelectedIndexChanged, which unchecks the
        /// file handler and checks localization messages. Index 0 of the connection combo shows the
        /// first preset string.
        /// </summary>
        private void SQLInstallerDialog_Load(object sender, EventArgs e)
        {
            this.permissionCombo.SelectedIndex = 0;
            this.connectionStringComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens a page on connection-string syntax with the shell's default handler for the
        /// address.
        /// </summary>
        private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://msdn2.microsoft.com/en-us/library/system.data.sqlclient.sqlconnection.connectionstring(VS.80).aspx");
        }

        delegate String GetConnectionStringCallback();
        /// <summary>
        /// Off the UI thread, this re-enters itself through the form's Invoke and returns that
        /// result. Otherwise it returns the trimmed combo text, or a local SQLEXPRESS master
        /// connection with integrated security when the text is blank. For example, "   " becomes
        /// that default.
        /// </summary>
        public string GetConnectionString()
        {
            if (this.connectionStringComboBox.InvokeRequired)
            {
                GetConnectionStringCallback d = new GetConnectionStringCallback(GetConnectionString);
                return this.Invoke(d) as string;
            }
            string mydefault = @"Data Source=.\SQLEXPRESS;Initial Catalog=master;Integrated Security=True";
            string test = this.connectionStringComboBox.Text.Trim();
            if (test.Length == 0) return mydefault;
            return test;
        }

        delegate String GetPermissionLevelCallback();
        /// <summary>
        /// Returns the selected index as a decimal string, not the level's name. For example,
        /// UNSAFE gives "2", and no selection gives "-1".
        /// </summary>
        public string GetPermissionLevel()
        {
            if (this.permissionCombo.InvokeRequired)
            {
                GetPermissionLevelCallback d = new GetPermissionLevelCallback(GetPermissionLevel);;
                return permissionCombo.Invoke(d) as string;
            }
            return String.Format("{0}", permissionCombo.SelectedIndex);
        }

        delegate String GetAuthorizationOwnerCallback();
        /// <summary>
        /// Returns the owner text untrimmed; it starts as "dbo" from the designer, and a blank
        /// entry is passed on as is.
        /// </summary>
        public string GetAuthorizationOwner()
        {
            if (this.permissionCombo.InvokeRequired)
            {
                GetAuthorizationOwnerCallback d = new GetAuthorizationOwnerCallback(GetAuthorizationOwner); ;
                return permissionCombo.Invoke(d) as string;
            }
            return assemblyOwner.Text;
        }

        /// <summary>
        /// Opens an installer with the current connection, verbose and CLR v4 settings and no
        /// message sink. A null or blank product version, or any exception, shows the same failure
        /// warning and returns. On success it shows the server details and then closes the
        /// installer.
        /// </summary>
        private void testConnectionButton_Click(object sender, EventArgs e)
        {
            string connectionFailMsg = Resources.FailedToConnect;
            SqlAssemblyInstaller sqlInstall = null;
            try
            {
                sqlInstall = new SqlAssemblyInstaller(this.GetConnectionString(), verboseCheckBox.Checked, null, false, useCLRV4.Checked);
                string productVersion = sqlInstall.Productversion;
                bool succeeded = true;
                if (productVersion!=null)
                    productVersion = productVersion.Trim();
                if (productVersion == null || productVersion.Length == 0)
                    succeeded = false;
                if (!succeeded)
                {
                    MessageBox.Show(Owner, connectionFailMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Owner, connectionFailMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // show them the version info
            string connectionSucceeded = String.Format("Product Edition = {3}\nProduct Version = {0}\nProduct Level = {1}\nCLR ={2}\n\n{4}",
                sqlInstall.Productversion, sqlInstall.Productlevel, sqlInstall.BuildClrVersion,sqlInstall.Edition, Resources.TestConnectionOK);
            sqlInstall.Close();
            MessageBox.Show(Owner, connectionSucceeded, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        delegate void UpdateInstallerOptionsCallback(bool isInvokeRequired);

        /// <summary>
        /// Copies all seven checkbox states into InstallerOptions. Given true, it calls itself
        /// through the form's Invoke with false, which blocks until the copy finishes on the UI
        /// thread, so the caller reads fresh values immediately afterward.
        /// </summary>
        public void UpdateInstallerOptions(bool invokeRequired)
        {
            if (invokeRequired)
            {
                UpdateInstallerOptionsCallback d = new UpdateInstallerOptionsCallback(UpdateInstallerOptions);
                Invoke(d, new object[] { false });
            }
            else
            {
                InstallerOptions.IsVerboseRequired = verboseCheckBox.Checked;
                InstallerOptions.UnInstallRuntimeFirst = uninstallRuntimeCheckBox.Checked;
                InstallerOptions.KeepScript = keepScriptCheckBox.Checked;
                InstallerOptions.QuitInstaller = quitAfterInstallCheckBox.Checked;
                InstallerOptions.InstallFileHandler = fileHandlerCheckBox.Checked;
                InstallerOptions.InstallMessages = localizationMessageAssembliesCheckbox.Checked;
                InstallerOptions.ADONetSQLCLR = adoNetSqlClrCheckBox.Checked;
            }
        }

        public bool IsVerboseChecked()
        {
            if (verboseCheckBox.InvokeRequired)
            {
                UpdateInstallerOptions(true);
            }
            return InstallerOptions.IsVerboseRequired;
        }

        public bool IsUninstallRuntimeCheckBoxChecked()
        {
            if (uninstallRuntimeCheckBox.InvokeRequired)
            {
                UpdateInstallerOptions(true);
            }
            return InstallerOptions.UnInstallRuntimeFirst;
        }

        public bool IsKeepScriptCheckBoxChecked()
        {
            if (uninstallRuntimeCheckBox.InvokeRequired)
            {
                UpdateInstallerOptions(true);
            }
            return InstallerOptions.KeepScript;
        }
        public bool QuitAfterInstallCheckBoxChecked()
        {
            if (quitAfterInstallCheckBox.InvokeRequired)
            {
                UpdateInstallerOptions(true);
            }
            return InstallerOptions.QuitInstaller;
        }
        public bool IsFileHandlerRequiredChecked()
        {
            if (fileHandlerCheckBox.InvokeRequired)
            {
                UpdateInstallerOptions(true);
            }
            return InstallerOptions.InstallFileHandler;
        }
        public bool IsInstallMessagesChecked()
        {
            if (localizationMessageAssembliesCheckbox.InvokeRequired)
            {
                UpdateInstallerOptions(true);
            }
            return InstallerOptions.InstallMessages;
        }

        public bool IsADONetSQLCLRChecked()
        {
            if (adoNetSqlClrCheckBox.InvokeRequired)
            {
                UpdateInstallerOptions(true);
            }
            return InstallerOptions.ADONetSQLCLR;
        }

        delegate void AddListBoxMessageCallback(SolidBrush colour, string message, bool isError);
        /// <summary>
        /// Switches to the Messages tab and appends the text. Text containing "\n" is split into
        /// rows, each with trailing or leading "\r" removed, and rows after the first get one
        /// leading space. For example, "Failed\r\nat step" becomes "Failed" and " at step", both
        /// with the same brush. An error unchecks quit-after-install so the dialog stays open with
        /// its messages.
        /// </summary>
        public void AddListBoxMessage(SolidBrush colour, string message, bool isError )
        {
            if (this.messagesListBox.InvokeRequired)
            {
                AddListBoxMessageCallback d = new AddListBoxMessageCallback(AddListBoxMessage);
                Invoke(d, new object[] { colour, message, isError });
            }
            else
            {
                this.tabControl.SelectTab(1);
                if (message.Contains("\n"))
                {
                    String[] lines = message.Split('\n');
                    int ctr = 0;
                    foreach (string line in lines)
                    {
                        string line1 = line.Trim('\r');
                        if (ctr++ == 0)
                        {
                            // The first row is added unindented; continuation rows below get a
                            // leading space.
                            this.messagesListBox.Items.Add(line1);
                        }
                        else
                        {
                            this.messagesListBox.Items.Add(" " + line1);
                        }
                        lineColours.Add(colour);
                    }
                }
                else
                {
                    this.messagesListBox.Items.Add(message);
                    lineColours.Add(colour);
                }
                if (isError)
                {
                    quitAfterInstallCheckBox.Checked = false;
                }
                // Selecting the newest row scrolls it into view.
                this.messagesListBox.SelectedIndex = this.messagesListBox.Items.Count - 1;
            }
        }

        /// <summary>
        /// String.Format parses the message even with no args, so a stray brace in it raises
        /// FormatException here.
        /// </summary>
        public void WriteErrorMessage(String message, params Object[] args )
        {
            AddListBoxMessage(currentErrorForegroundColor, String.Format(message,args), true);
        }
        public void WriteWarningMessage(String message, params Object[] args)
        {
            AddListBoxMessage(currentWarningForegroundColor, String.Format(message, args), false);
        }
        public void WriteInfoMessage(String message, params Object[] args)
        {
            AddListBoxMessage(currentInfoForegroundColor, String.Format(message, args), false);
        }
        /// <summary>
        /// Builds a new brush for a ConsoleColor. Most colours map to the same-named Color, while
        /// DarkYellow maps to YellowGreen, Yellow to DarkCyan and DarkCyan to Yellow. Unlisted
        /// values fall to White.
        /// </summary>
        SolidBrush convertConsoleColorToFont(ConsoleColor colour)
        {
            switch (colour)
            {
                case ConsoleColor.Black:
                    return new SolidBrush(Color.Black);
                case ConsoleColor.Blue:
                    return new SolidBrush(Color.Blue);
                case ConsoleColor.Cyan:
                    return new SolidBrush(Color.Cyan);
                case ConsoleColor.DarkBlue:
                    return new SolidBrush(Color.DarkBlue);
                case ConsoleColor.DarkGray:
                    return new SolidBrush(Color.DarkGray);
                case ConsoleColor.DarkGreen:
                    return new SolidBrush(Color.DarkGreen);
                case ConsoleColor.DarkMagenta:
                    return new SolidBrush(Color.DarkMagenta);
                case ConsoleColor.DarkRed:
                    return new SolidBrush(Color.DarkRed);
                case ConsoleColor.DarkYellow:
                    return new SolidBrush(Color.YellowGreen);
                case ConsoleColor.Gray:
                    return new SolidBrush(Color.Gray);
                case ConsoleColor.Green:
                    return new SolidBrush(Color.Green);
                case ConsoleColor.Magenta:
                    return new SolidBrush(Color.Magenta);
                case ConsoleColor.Red:
                    return new SolidBrush(Color.Red);
                case ConsoleColor.White:
                    return new SolidBrush(Color.White);
                case ConsoleColor.Yellow:
                    return new SolidBrush(Color.DarkCyan);
                case ConsoleColor.DarkCyan:
                    return new SolidBrush(Color.Yellow);
                default:
                    return new SolidBrush(Color.White);
            }
        }
        /// <summary>
        /// Setting this replaces both stored values. Rows already listed keep the brush they were
        /// added with, because lineColours holds brush references.
        /// </summary>
        public ConsoleColor ErrorColour
        {
            set
            {
                currentErrorConsoleForegroundColor = value;
                currentErrorForegroundColor = convertConsoleColorToFont(value);
            }
            get { return currentErrorConsoleForegroundColor; }
        }
        public ConsoleColor WarningColour
        {
            set
            {
                currentWarningConsoleForegroundColor = value;
                currentWarningForegroundColor = convertConsoleColorToFont(value);
            }
            get { return currentWarningConsoleForegroundColor; }
        }
        public ConsoleColor InfoColour
        {
            set
            {
                currentInfoConsoleForegroundColor = value;
                currentInfoForegroundColor = convertConsoleColorToFont(value);
            }
            get { return currentInfoConsoleForegroundColor; }
        }
        

        delegate string GetSqlFilenameCallback();
        
        /// <summary>
        /// Shows a save dialog on the UI thread, proposing "MFRuntimeInstall_" followed by
        /// DateTime.Now.Ticks so each run suggests a new name. It returns the chosen path, or
        /// String.Empty when the user cancels.
        /// </summary>
        public string GetSqlFilename()
        {
            if (this.InvokeRequired)
            {
                GetSqlFilenameCallback d = new GetSqlFilenameCallback(GetSqlFilename);
                return Invoke(d) as string;
            }
            else
            {
                SaveFileDialog fd = new SaveFileDialog();
                DateTime rn= DateTime.Now;
                fd.FileName = String.Format("MFRuntimeInstall_{0}.sql", rn.Ticks);
                fd.AddExtension = false;
                fd.DefaultExt = "sql";
                string filter = "SQL Command file (*.sql)|*.sql|All files (*.*)|*.*";
                fd.Filter = filter;
                if (fd.ShowDialog(Owner) == DialogResult.OK)
                {         
                    return fd.FileName;
                }
                else
                {
                    return String.Empty;                    
                }
            }
        }

        delegate void EnableOrDisableProgressBarCallback( bool action);
        /// <summary>
        /// False hides the progress bar and re-enables OK; true shows it and disables OK. Calls
        /// from the worker are marshalled to the bar's thread.
        /// </summary>
        void EnableOrDisableProgressBar(bool action)
        {
            if (this.installProgressBar.InvokeRequired)
            {
                this.installProgressBar.Invoke(new EnableOrDisableProgressBarCallback(EnableOrDisableProgressBar), new object[] { action });
            }
            else
            {
                if (action == false)
                {
                    this.installProgressBar.Visible = false;
                    this.okButton.Enabled = true;
                }
                else
                {
                    this.installProgressBar.Visible = true;
                    this.okButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Performs the install on the worker thread. It creates the installer with this dialog as
        /// message sink, builds the permission flags, and asks for a script path if one is to be
        /// kept. If the server reports no product version it stops quietly. Otherwise it sets up
        /// estimates, optionally uninstalls, installs, closes, and sets DialogResult to OK if
        /// quit-after-install is still checked.
        /// </summary>
        private void installWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                bool uninstallCommonfilesFirst = true;
                SqlAssemblyInstaller sqlInstall = new SqlAssemblyInstaller(this.GetConnectionString(), this.IsVerboseChecked(), this, false, useCLRV4.Checked);
                // With no permission selected the index string is "-1", and the array lookup
                // throws into the catch below.
                SqlAssemblyInstaller.PermStyle permStyle = pStyles[int.Parse(this.GetPermissionLevel())];
                // For example, EXTERNAL_ACCESS with the file handler off and messages on yields
                // BASE_EXTERNAL_ACCESS | NO_FILEHANDLER | INCLUDE_MESSAGES.
                if (!this.IsFileHandlerRequiredChecked()) permStyle |= SqlAssemblyInstaller.PermStyle.NO_FILEHANDLER;
                if (this.IsInstallMessagesChecked()) permStyle |= SqlAssemblyInstaller.PermStyle.INCLUDE_MESSAGES;
                if (this.IsADONetSQLCLRChecked()) permStyle |= SqlAssemblyInstaller.PermStyle.INCLUDE_ADONET_SQLCLR;
                // installWorker's ProgressChanged is wired to installWorker_DoProgress, which
                // feeds the progress bar.
                sqlInstall.BackgroundWorker = this.installWorker;
                if (this.IsKeepScriptCheckBoxChecked())
                {
                    // The save dialog appears here, before the version check, so the user picks a
                    // path even if the connection later fails. A cancel yields String.Empty.
                    sqlInstall.TempSqlCommandFile = this.GetSqlFilename();
                }                
                string currentVersion = sqlInstall.Productversion;
                // A null or empty version ends the run after restoring OK; no message is added to
                // the list on this path.
                if (currentVersion == null || currentVersion.Length == 0)
                {
                    sqlInstall.Close();
                    this.EnableOrDisableProgressBar(false);
                    return;
                }
                this.EnableOrDisableProgressBar(true);
                sqlInstall.SetupEstimates(permStyle, true, this.IsUninstallRuntimeCheckBoxChecked(), useCLRV4.Checked);
                if (this.uninstallRuntimeCheckBox.Checked)
                {
                    sqlInstall.UninstallCommonFiles(permStyle,false, useCLRV4.Checked,uninstallCommonfilesFirst);
                }
                bool removeExistingUDTandUDAPerms = false;
                // These locals are passed as fixed values; the localization checkbox affects only
                // the INCLUDE_MESSAGES flag in permStyle.
                bool installMessages = true;
                sqlInstall.InstallCommonFiles(permStyle, this.GetAuthorizationOwner(), useCLRV4.Checked, removeExistingUDTandUDAPerms, installMessages);                
                sqlInstall.Close();
                if (this.QuitAfterInstallCheckBoxChecked())
                {
                    // Setting DialogResult on a modal form closes it.
                    this.DialogResult = DialogResult.OK;
                }
                this.EnableOrDisableProgressBar(false);
            }
            catch (Exception ex)
            {
                // Exceptions from the install are written to the console and the messages list,
                // and the OK button is re-enabled.
                Console.WriteLine(ex.ToString());
                AddListBoxMessage(currentErrorForegroundColor, ex.ToString(), true);
                this.EnableOrDisableProgressBar(false);
            }
        }

        private void installWorker_DoProgress(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage must lie within the bar's Minimum..Maximum range, 0..100 unless
            // changed, or the setter throws ArgumentOutOfRangeException.
            this.installProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs the listassemblies resource command with verbose off and this dialog as message
        /// sink, closing the installer afterward; any exception is written to the message list as
        /// an error.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                SqlAssemblyInstaller sqlInstall = new SqlAssemblyInstaller(GetConnectionString(), false, this, false, useCLRV4.Checked);
                sqlInstall.ExecCommand(Resources.listassemblies, false);
                sqlInstall.Close();
            }
            catch (Exception ex)
            {
                AddListBoxMessage(currentErrorForegroundColor, ex.ToString(), true);
            }
        }

        /// <summary>
        /// SAFE (index 0) unchecks the file handler box, and EXTERNAL_ACCESS and UNSAFE check it.
        /// Each of the three checks localization messages, while index -1 changes nothing.
        /// </summary>
        private void permissionCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (permissionCombo.SelectedIndex)
            {
            case 0:
                fileHandlerCheckBox.Checked = false;
                localizationMessageAssembliesCheckbox.Checked = true;
                break;
            case 1:
                fileHandlerCheckBox.Checked = true;
                localizationMessageAssembliesCheckbox.Checked = true;
                break;
            case 2:
                fileHandlerCheckBox.Checked = true;
                localizationMessageAssembliesCheckbox.Checked = true;
                break;
        }
    }
}
}
