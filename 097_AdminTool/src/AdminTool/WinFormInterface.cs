using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;

using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Security.Principal;

namespace AdminTool {
	/// <summary>
	/// The form and IAdminInterface implementation; every instance built through CommonInit stores
	/// itself in the static instance field.
	/// </summary>
	public class WinformInterface : System.Windows.Forms.Form, IAdminInterface
	{
		/// <summary>
		/// Appended to the general authorization failure message and its log entry in
		/// StartAuthorisation's last catch block.
		/// </summary>
		private readonly string resolutions = global::AdminTool.Properties.Resources.strAuthResolutions;
		/// <summary>
		/// Appended to the network failure messages built in StartAuthorisation's
		/// UriFormatException and SocketException catch blocks.
		/// </summary>
		private readonly string netresolutions = global::AdminTool.Properties.Resources.strAuthResolutionsNet;

		/// <summary>
		/// Position of the commuter tab as the designer added it, read in CommonInit before any tab
		/// is removed, so RefreshLicenceViews can insert the tab back at the same place. The
		/// designer adds Summary, Activate, Commuter, Revoke, Repair, so this is 2, which stays a
		/// valid insert position once Revoke and Repair are gone.
		/// </summary>
		private int commuterIndex = -1;
		private bool revealed = false;
		/// <summary>
		/// The product constructor overwrites this and revealedHeight with the form size after
		/// InitializeComponent has applied the resources; the parameterless constructor keeps these
		/// literals.
		/// </summary>
		private readonly int revealedWidth = 547;
		private readonly int revealedHeight = 423;
		/// <summary>
		/// Set only by the product constructor, to the size the form has right after CommonInit;
		/// the other constructors leave it at its default.
		/// </summary>
		private readonly System.Drawing.Size orig;

		/// <summary>
		/// Set by CheckProduct when the user answers Yes to the revoke query; read by the
		/// errorMessage constructor, by RevokeTabPage_Click and passed on to RevokeFollowthrough.
		/// </summary>
		public bool StartAtRevoke;
		public static WinformInterface instance;
		/// <summary>
		/// Runs notificationTimer; created and started at the end of CommonInit.
		/// </summary>
		private System.Threading.Thread notificationCleanerThread;
		/// <summary>
		/// Loop condition for notificationTimer; when true, Execute also skips Application.Run.
		/// </summary>
		private bool exitting = false;
		/// <summary>
		/// Set by Execute just before Application.Run; until then DisplayNotification ignores
		/// notifications unless trialStarter lets one through.
		/// </summary>
		private bool running = false;
		/// <summary>
		/// One-shot pass: set by the string DisplayNotification overload for a trial message so the
		/// following coded call gets through before the form runs, and cleared by that call.
		/// </summary>
		private bool trialStarter = false;
		/// <summary>
		/// Time of the last notification that passed the gate; notificationTimer clears the status
		/// label once more than 60 seconds have gone by since then.
		/// </summary>
		private DateTime lastNotificationReceived = DateTime.Now;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TabControl MainTabControl;
		private System.Windows.Forms.TabPage ActivateTabPage;
		private System.Windows.Forms.Panel ManualAuthorizationPanel;
		private System.Windows.Forms.TextBox ActivateLicenseTextBox;
		private System.Windows.Forms.Label LicenseStringslabel;
		private System.Windows.Forms.Panel AutomaticActivationPanel;
		private System.Windows.Forms.Label ActivationAutoIntroSentencelabel;
		private System.Windows.Forms.Label EnterAuthKeylabel;
		private System.Windows.Forms.TextBox AuthStringTextBox;
		private System.Windows.Forms.Label ActivateMessageLabel;
		private System.Windows.Forms.Button AuthorizeButton;
		private System.Windows.Forms.TabPage LicenseSummaryTabPage;
		private System.Windows.Forms.Button RefreshServerButton;
		private System.Windows.Forms.Label LicensesIntroSentencelabel;
		private System.Windows.Forms.TabPage RevokeTabPage;
		private System.Windows.Forms.Button RevokeButton;
		private System.Windows.Forms.Label RevokeIntroSentencelabel;
		private System.Windows.Forms.TabPage RepairTabPage;
		private System.Windows.Forms.Label NowCallSupportSentencelabel;
		private System.Windows.Forms.Button RepairCopyToClipButton;
		private System.Windows.Forms.Button RepairAdvMachIdentButton;
		private System.Windows.Forms.Label RepairLockCodeLabel;
		private System.Windows.Forms.Label RepairYourMachineIslabel;
		private System.Windows.Forms.Label repairIntroSentencelabel;
		private System.Windows.Forms.Label RepairMessageLabel;
		private System.Windows.Forms.Button ProcessRepairButton;
		private System.Windows.Forms.TextBox CleanCodeTextBox;
		private System.Windows.Forms.Label EnterRepairCodeSentencelabel;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.StatusStripEx statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Button Installbtn;
		/// <summary>
		/// Columns built by DisplayLicenseStatus: 0 name, 1 serial, 2 type, 3 days left, 4 hosted,
		/// 5 count, 6 action; the mouse and underline code refer to 2, 4 and 6 by number.
		/// </summary>
		private System.Windows.Forms.ListView LicenseStatusListView;
		private System.Windows.Forms.ColumnHeader ProductNameHdr;
		private System.Windows.Forms.ColumnHeader ProductTypeHdr;
		private System.Windows.Forms.ColumnHeader DaysLeftHdr;
		private System.Windows.Forms.ColumnHeader localHdr;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.TabPage CommuterLicsTabPage;
		/// <summary>
		/// Columns: product, available to commute, commuted, commute time left; filled by
		/// DisplayLicenseCommuter.
		/// </summary>
		private System.Windows.Forms.ListView CommuterListView;
		private System.Windows.Forms.ColumnHeader productHeader1;
		private System.Windows.Forms.ColumnHeader Commuted;
		private System.Windows.Forms.ColumnHeader commuteLeftHeader1;
		private System.Windows.Forms.Button CommuteButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button ReturnButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ColumnHeader CommuteAvailableHeader1;
		private System.Windows.Forms.Label CommuteMessageLabel;
		private System.Windows.Forms.LinkLabel ActivationLabel;
		private System.Windows.Forms.PictureBox picOK;
		private System.Windows.Forms.PictureBox picError;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem advancedConfigurationMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem machineIDSelectorToolStripMenuItem;
		private System.Windows.Forms.Label InstallMessageLabel;
		private System.Windows.Forms.PictureBox picInstallOK;
		private System.Windows.Forms.PictureBox picInstallError;
		private System.Windows.Forms.HelpProvider cesHelp;
		private System.Windows.Forms.ListView RevokeListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label AuthCodeCountLabel;
		private System.Windows.Forms.Label RevokeUninstallLabel1;
		private System.Windows.Forms.ContextMenuStrip linkContextMenu;
		private System.Windows.Forms.ToolStripMenuItem LinkMenuItemCopy;
		private System.Windows.Forms.Label CheckInUseLabel;
		/// <summary>
		/// Interval of 2000 ms set in InitializeComponent; DisplayNotification starts it and the
		/// first tick stops it again.
		/// </summary>
		private System.Windows.Forms.Timer TopMostTimer;
		private System.Windows.Forms.Label labHostWarning;
		private System.Windows.Forms.Label labHostWarningCommuter;
		private System.Windows.Forms.Label labHostWarningRevoke;
		private System.Windows.Forms.ColumnHeader SrlNoHdr;
		private System.Windows.Forms.ColumnHeader TotalHdr;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2v;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ContextMenuStrip commuterContextMenu;
		private System.Windows.Forms.ToolStripMenuItem showClientsToolStripMenuItem;
		private System.Windows.Forms.Button ShowUsersbut;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button ManualAuthorizationButton;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		/// <summary>
		/// Read-only text box holding the chosen license file path; StartInstallation picks its
		/// install call from this path's extension.
		/// </summary>
		private System.Windows.Forms.TextBox labLicFile;
		/// <summary>
		/// Empty context menu assigned to ActivateLicenseTextBox in InitializeComponent, so
		/// right-clicking that box offers this blank menu rather than the text box's own edit menu.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip blankMenuStrip;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		/// <summary>
		/// Hidden at the start of every DisplayLicenseStatus call.
		/// </summary>
		private System.Windows.Forms.Label labGracePeriod;

		/// <summary>
		/// CESWrapper.Once runs before anything else, so the product check and the server state
		/// tests below see an initialised wrapper. If CheckProduct throws, construction stops
		/// before any control exists.
		/// </summary>
		public WinformInterface(string product) {
			CESWrapper.Once() ;

			// An empty product string skips the revoke check; otherwise CheckProduct either
			// returns with StartAtRevoke set or throws DuplicateApplicationExpcetion.
			if (product != "") CheckProduct(product) ;

			// load resources into string table
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager("strings", System.Reflection.Assembly.GetExecutingAssembly());

			// A server that is not running only produces a warning; the form is still built and
			// shown.
			if (!CESWrapper.isServerRunning) {
				MessageBox.Show("Error initialising" + CESWrapper.initErr + ":" + Properties.Resources.strInitCheck, Properties.Resources.strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else if (CESWrapper.badServerList.GetLength(0) > 0) {
				MessageBox.Show(String.Format(Properties.Resources.strErrInitContact, CESWrapper.badServerDelim), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			CommonInit();
			// Captured after CommonInit, so it holds the size applied from the form's resources.
			orig = this.Size;
			this.revealedHeight = orig.Height ;
			this.revealedWidth = orig.Width ;
		}

		/// <summary>
		/// Runs the product constructor first, so by the time the body runs StartAtRevoke already
		/// reflects the user's answer in CheckProduct.
		/// </summary>
		public WinformInterface(string errorMessage, string product) : this(product){
			if (StartAtRevoke) {
				this.MainTabControl.SelectedTab = this.LicenseSummaryTabPage;
				this.RevokeUninstallLabel1.Visible = true;
			}
		}

		/// <summary>
		/// Returns normally only when at least one listed product is hosted locally and the user
		/// answers Yes to the revoke query; every other path ends in DuplicateApplicationExpcetion.
		/// Worked example: "A,B,C", all local, builds " A, B, C", which the and-rewrite below turns
		/// into " A, B and C ".
		/// </summary>
		private void CheckProduct(string productList) {
			bool found = false ;
			char[] delims = { ',' } ;
			string[] prods = productList.Split(delims) ;

			int nHosted = 0 ;
			string szHosted = "" ;
			if (prods.Length > 0) {
				// Set before the server is queried so wrapper errors raised during this check are
				// not shown in the GUI.
				CESWrapper.QuietlyNow = true ;    // don't disturb any application GUI w/ error messages
				// Without a running server the licenses cannot be queried, so the same exception
				// as a declined query is thrown.
				if (!(CESWrapper.isServerRunning)) throw new DuplicateApplicationExpcetion(Properties.Resources.strRevokeQueryException);

				// Fills a new Licenses set with the server's licenses; only these server rows are
				// searched for the product names.
				Licenses licInfo = CESWrapper.GetServerLicenses(new Licenses()) ;
				
				foreach (string productName in prods) {
					// Apostrophes are doubled so a product name containing one does not break the
					// DataTable filter expression; only the first matching row's Hosted value is
					// tested.
					Licenses.ProductRow[] rows = (Licenses.ProductRow[])licInfo.Product.Select("ProductName = '" + productName.Replace("'", "''") + "'") ;
					if (rows.Length > 0 && rows[0].Hosted.Contains("Local")) {
						found = true ;
						// The first local product gets a leading space and later ones a comma and
						// space, giving " A" then " A, B".
						if (++nHosted == 1) {
							szHosted = " " + productName ;
						}
						else {
							szHosted += ", " + productName ;
						}
					}
				}
                
				if (found) {
					// Only the last comma is replaced, so " A, B, C" becomes " A, B and C"; a
					// single product has no comma, i is -1 and the text stays " A".
					int i = szHosted.LastIndexOf(',');
					if (i > -1) {
						szHosted = szHosted.Remove(i, 1) ;
						szHosted = szHosted.Insert(i, " and") ;
					}
					szHosted += " "; // space after
					RevokeQuery rev = new RevokeQuery();

					string template = global::AdminTool.Properties.Resources.strRevokeQuery1;
					// Product names pass through fixhyphens, so "X-Server" shows as "X Server"
					// between the two resource halves of the question.
					rev.RevokeQueryLabel.Text = global::AdminTool.Properties.Resources.strRevokeQuery1 + this.fixhyphens(szHosted) + global::AdminTool.Properties.Resources.strRevokeQuery2;
					rev.Text = global::AdminTool.Properties.Resources.strTitleRevokeQuery;
					// Any answer other than Yes falls through to the throw below.
					if (rev.ShowDialog() == DialogResult.Yes) {
						this.StartAtRevoke = true ;
						return ;
					}
				}
			}
            
			throw new DuplicateApplicationExpcetion(Properties.Resources.strRevokeQueryException);
            
		}
		/// <summary>
		/// Builds the form without CESWrapper.Once, the product check or the server warnings, and
		/// leaves orig at its default.
		/// </summary>
		public WinformInterface() {
			CommonInit();
		}
		private void ServerLicsTabPage_GotFocus(object sender, EventArgs e) {
			this.RefreshLicenseData() ;
		}
		
		/// <summary>
		/// Refills both list views from CESWrapper; it does not add or remove the commuter tab,
		/// which RefreshLicenceViews handles.
		/// </summary>
		private void RefreshLicenseData() {
			// The three host warnings are only ever made visible here, never hidden, so they stay
			// shown for the rest of the form's life once set.
			if (CESWrapper.usingLSFORCEHOST) {
				this.labHostWarning.Visible = true ;
				this.labHostWarningCommuter.Visible = true ;
				this.labHostWarningRevoke.Visible = true ;
			}

			// Wait cursor covers both list rebuilds, which query the license server.
			Cursor.Current = Cursors.WaitCursor;
			this.DisplayLicenseStatus();
			DisplayLicenseCommuter() ;
			Cursor.Current = Cursors.Default;
		}
        
		/// <summary>
		/// Full refresh after a license change: both lists are rebuilt, then the commuter tab's
		/// presence follows CESWrapper.HasCommuter.
		/// </summary>
		private void RefreshLicenceViews() {
			this.RefreshLicenseData();

            if (CESWrapper.HasCommuter) {
				// The Contains check keeps the page from being inserted twice when HasCommuter
				// stays true across refreshes.
				if(!this.MainTabControl.TabPages.Contains(this.CommuterLicsTabPage)) 
					this.MainTabControl.TabPages.Insert(this.commuterIndex, this.CommuterLicsTabPage);
				
				// The rebuild cleared CommuterListView and its selection, so calling the handler
				// disables Commute, Return and Show users until a row is picked again.
				this.CommuterListView_SelectedIndexChanged(null, null);
			} else {
				if (this.MainTabControl.TabPages.Contains(this.CommuterLicsTabPage))
					this.MainTabControl.TabPages.Remove(this.CommuterLicsTabPage);
			}
		}

		/// <summary>
		/// Order matters: instance is set first, InitializeComponent must run before any control is
		/// touched, the commuter index is read before tabs are removed, and the lists are filled
		/// before the cleaner thread starts.
		/// </summary>
		private void CommonInit() {
			instance = this ;
			InitializeComponent();
			// Read before the two removals below; Revoke and Repair come after the commuter tab,
			// so removing them leaves this index valid.
			this.commuterIndex = this.MainTabControl.TabPages.IndexOf(this.CommuterLicsTabPage) ;
			// Revoke and Repair are removed here and nothing in this class adds them back;
			// revoking is reached through the summary list's action column instead.
			this.MainTabControl.TabPages.Remove(this.RevokeTabPage);
			this.MainTabControl.TabPages.Remove(this.RepairTabPage);
			this.RefreshLicenceViews();

			// set up background thread to clear the status notification
			notificationCleanerThread = new System.Threading.Thread(new System.Threading.ThreadStart(notificationTimer));
			// A background thread does not keep the process alive after the message loop ends.
			notificationCleanerThread.IsBackground = true;
			notificationCleanerThread.Start();
		}

		/// <summary>
		/// Used for every product name shown to the user: "Product-Name-X" becomes "Product Name
		/// X".
		/// </summary>
		private string fixhyphens(string withHyphens) {
			return withHyphens.Replace('-', ' ');
		}

		/// <summary>
		/// Polls once a second, so a notification line stays visible between 60 and about 61
		/// seconds after the last one arrived.
		/// </summary>
		private void notificationTimer() {
			while (!exitting) {
				System.Threading.Thread.Sleep(1000);
				if (this.toolStripStatusLabel1.Text.Length > 0) {
					TimeSpan elapsed = DateTime.Now.Subtract(lastNotificationReceived);
					if (elapsed.TotalSeconds > 60.0) {
						this.toolStripStatusLabel1.Text = "";
					}
				}
			}
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)	{
			this.Close() ;
		}

		/// <summary>
		/// Sets running before the blocking Application.Run so that notifications arriving while
		/// the form is shown pass DisplayNotification's gate.
		/// </summary>
		public void Execute(string[] args) {
				if (!exitting) {
					running = true;
					Application.Run(this);
				}
		}

		// the Help item
		protected override bool ProcessCmdKey (ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData ) {
			// F1 anywhere on the form opens the help file's table of contents; returning true
			// marks the key as handled, and every other key goes to the base class.
			if (keyData == Keys.F1) {
				ShowHelp(null, this.cesHelp.HelpNamespace, HelpNavigator.TableOfContents);
				return true;
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// The chosen identifier is copied into the lock code label whatever button closed the
		/// dialog, then the dialog is disposed.
		/// </summary>
		private void RepairAdvMachIdentButton_Click(object sender, System.EventArgs e)	{
			AdvancedMachineIdentForm m = new AdvancedMachineIdentForm() ;
			m.ShowDialog() ;
			this.RepairLockCodeLabel.Text = m.MachineIdentifier;
			m.Dispose() ;
		}

		private void CopyToClipboard(string valueString) {
			Clipboard.SetText(valueString);
		}

		/// <summary>
		/// Authorize is enabled only when the trimmed text is exactly 16 characters; for example
		/// "ABCD1234EFGH5678 " with a trailing space counts as 16. StartAuthorisation sends the
		/// untrimmed Text to CESWrapper.Activate.
		/// </summary>
		private void AuthStringTextBox_TextChanged(object sender, EventArgs e) {
			string authString = AuthStringTextBox.Text.Trim();
			AuthorizeButton.Enabled = (16 == authString.Length) ;
			AuthCodeCountLabel.Text = string.Format(global::AdminTool.Properties.Resources.strLabAuthCodeChars, authString.Length);
		}

		void ActivateButton_Click(object sender, EventArgs e) {
			StartAuthorisation();			
		}

		/// <summary>
		/// Clears both status icons and the message, asks for confirmation when the license server
		/// is not this machine, then calls CESWrapper.Activate with the entered code. Only a zero
		/// return counts as success; exceptions are sorted into URI, socket and other failures,
		/// each logged and shown in a dialog.
		/// </summary>
		private void StartAuthorisation() {
			this.picOK.Visible = false ;
			this.picError.Visible = false ;
			this.SetMessage(this.ActivateMessageLabel, "") ;
			try {
				DialogResult dr = DialogResult.Yes ;
				// An empty host name is passed, so the wrapper's own configured server is what
				// gets tested.
				if (false == CESWrapper.isLocalHost("")) {	// remote server
					dr = MessageBox.Show(Properties.Resources.strErrAuthRemote, Properties.Resources.strTitleAuthorizing,MessageBoxButtons.YesNo,MessageBoxIcon.Warning) ;
					// Declining leaves dr at No, so the activation block below is skipped and only
					// the cancelled message and error icon are shown.
					if (DialogResult.No == dr) {
						this.SetMessage(this.ActivateMessageLabel, Properties.Resources.strLabAuthCancelled);
						picError.Visible= true ;
					}
				}	
				if (DialogResult.Yes == dr) {
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					try {
						this.SetMessage(this.ActivateMessageLabel, Properties.Resources.strLabAuthConnecting, Color.Green);
						// Forces the label to repaint now, since Activate runs on the UI thread
						// and blocks painting until it returns.
						this.ActivateMessageLabel.Update();
						if (CESWrapper.Activate(this.AuthStringTextBox.Text) == 0) { // it worked!
							SystemLogger.LogInfo("Licenses authorized successfully") ;
							this.SetMessage(this.ActivateMessageLabel, Properties.Resources.strLabAuthSuccess, Color.Green);
                            // Clearing the text also re-runs AuthStringTextBox_TextChanged, which
                            // disables Authorize and resets the character count.
                            this.AuthStringTextBox.Text = "";
							picOK.Visible = true ;
							if (CESWrapper.isStandalone) { //we don't get an update so we do it ourselves
								CESWrapper.NewStandaloneLics();
								CESWrapper.ReInitialize() ;
							}
							// Runs only for a zero return; any other result leaves the connecting
							// message and the lists as they were.
							RefreshLicenceViews();
						}
					}
					finally {
						// Restores the cursor even when Activate throws, before the catch blocks
						// below show their dialogs.
						Cursor.Current = Cursors.Default;
					}
				}
			}
			catch (System.UriFormatException AnExp) {
				
				// The message names activationServerName as given, since it could not be parsed as
				// a URI.
				string msgOut = Properties.Resources.strErrAuthFailNet + CESWrapper.activationServerName + ".\n\n" + netresolutions + "\n\n" + AnExp.Message;
				SystemLogger.LogError(msgOut);
				this.SetMessage(this.ActivateMessageLabel, Properties.Resources.strLabAuthFail);
				picError.Visible = true ;
				MessageBox.Show(msgOut, Properties.Resources.strTitleAuthorizing, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Net.Sockets.SocketException AnExp) {

				// Shows just the host part of the activation server URI; when that is empty the
				// full configured name is used instead.
				string host = new System.Uri(CESWrapper.activationServerName).Host ;
				if (host.Length==0) host = CESWrapper.activationServerName ;
				string msgOut = Properties.Resources.strErrAuthFailNet + host + ".\n\n" + netresolutions + "\n\n" + AnExp.Message;
				SystemLogger.LogError(msgOut);
				this.SetMessage(this.ActivateMessageLabel, Properties.Resources.strLabAuthFail);
				picError.Visible = true ;
				MessageBox.Show(msgOut, Properties.Resources.strTitleAuthorizing, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Exception AnExp) {
				// The dialog text includes the entered authorization code, while the logged text
				// on the next line leaves it out.
				string MsgOut = Properties.Resources.strErrAuthFail+ this.AuthStringTextBox.Text + "." + AnExp.Message + "\n\n" + resolutions;
				SystemLogger.LogError(Properties.Resources.strErrAuthFail + "." + AnExp.Message + "\n\n" + resolutions);
				this.SetMessage(this.ActivateMessageLabel, Properties.Resources.strLabAuthFail);
				picError.Visible = true ;
				MessageBox.Show(MsgOut, Properties.Resources.strTitleAuthorizing, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// RevokeButton is enabled only while RevokeListView has a selection, so index 0 exists
		/// here; the product row comes from the item's Tag.
		/// </summary>
		private void RevokeButton_Click(object sender, EventArgs e) {
			// determine product
			int selectedProductIndex =  RevokeListView.SelectedIndices[0];

			Licenses pi = (Licenses)RevokeListView.Tag;
			Licenses.ProductRow productData = (Licenses.ProductRow) RevokeListView.Items[selectedProductIndex].Tag;

			RevokeOrRemove(productData);
		}

		/// <summary>
		/// Three cases by row kind. Hosted "APLocal" asks for confirmation; IsPA rows additionally
		/// must be hosted on this machine; every other row goes straight to the RevokeFollowthrough
		/// dialog without a confirmation. Rows in use are refused after the summary list is
		/// rebuilt, and every path that gets past the in-use check ends with RefreshLicenceViews.
		/// </summary>
		private void RevokeOrRemove(Licenses.ProductRow productData) {
			string productName = productData.ProductName;
			DialogResult dr = DialogResult.No;
			if (productData.Hosted == "APLocal") {

				dr = MessageBox.Show(String.Format(global::AdminTool.Properties.Resources.strReallyremove, productData.ProductName),
					global::AdminTool.Properties.Resources.strTitleRemovelicenses, System.Windows.Forms.MessageBoxButtons.YesNo);
				if (dr == DialogResult.No) return;
			}
			else if (productData.IsPA) {
				string hostname = productData.Hosted ;
				// "Local" is mapped to "LOCALHOST" before the host test; any other Hosted value is
				// passed through as a host name.
				if ("Local"==hostname) hostname = "LOCALHOST" ;
				// Removing IsPA licenses hosted on another machine is refused with an error and
				// nothing else happens.
				if (false == CESWrapper.isLocalHost(hostname)) {
                    MessageBox.Show(Properties.Resources.strErrRemoveRemote, Properties.Resources.strTitleRemovelicenses, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return ;
				}
				
				dr = MessageBox.Show(String.Format(global::AdminTool.Properties.Resources.strReallyremove, productData.ProductName),
					global::AdminTool.Properties.Resources.strTitleRemovelicenses, System.Windows.Forms.MessageBoxButtons.YesNo);
				if (dr == DialogResult.No) return;
			}


			// restore selected info
			int selectedProductIndex =  LicenseStatusListView.SelectedIndices[0];
			// Clears the wrapper's cache so the rebuilt list and the in-use flag shown next
			// reflect the current server state.
			CESWrapper.CleanCache() ;
			this.DisplayLicenseStatus() ;
			LicenseStatusListView.Items[selectedProductIndex].Selected = true;

			// In-use products are refused with an error and the method returns without refreshing
			// the views.
			if (productData.IsInUse) {
				string message = String.Format(global::AdminTool.Properties.Resources.strLicensesIUuse, productData.ProductName);
				MessageBox.Show(message, Properties.Resources.strTitleRemovelicenses, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return ;
			}
			else if (productData.IsPA || productData.Hosted == "APLocal") {
				try {
                    // Both confirmation paths returned on No, so dr is Yes here; the check guards
                    // the removal calls anyway.
                    if (dr == DialogResult.Yes) {
                        if (productData.Hosted == "APLocal") CESWrapper.RemoveAPLicenses(productData);
                        else {
                            string badProduct;
                            // badProduct is filled by the wrapper and shown in the
                            // removed-licenses message.
                            CESWrapper.RemovePALicenses(productData, out badProduct);
                            MessageBox.Show(String.Format(Properties.Resources.strLicensesRemoved, badProduct));
                        }
                    }
				}
				catch (LicenseException licenseException) {
				   MessageBox.Show(licenseException.Message, global::AdminTool.Properties.Resources.strRemoving_licenses);

				}
			} 
			else {
				// Everything that is neither IsPA nor "APLocal" is handed to the revoke dialog,
				// which receives the summary list and the StartAtRevoke flag.
				RevokeFollowthrough revokeFollowthrough = new RevokeFollowthrough( this.LicenseStatusListView, this.StartAtRevoke) ;
				revokeFollowthrough.productName = productName ;
				revokeFollowthrough.ShowDialog();
			}
			RefreshLicenceViews() ;
		}

		/// <summary>
		/// Any exception from ProcessCleanCode becomes an "Error:" line in the repair label; the
		/// views are refreshed in both cases.
		/// </summary>
		private void ProcessRepairButton_Click(object sender, System.EventArgs e) {
			try {
				CESWrapper.ProcessCleanCode(this.CleanCodeTextBox.Text);
				this.SetMessage(this.RepairMessageLabel,"Code processed successfully");
			}
			catch (System.Exception exp) {
				this.SetMessage(this.RepairMessageLabel,"Error: " + exp.Message);
			}		
			RefreshLicenceViews();				   
		}

		private void RepairCopyToClipButton_Click(object sender, System.EventArgs e) {		
			this.CopyToClipboard(this.RepairLockCodeLabel.Text);
		}

		/// <summary>
		/// This overload always uses red, so the success messages that go through it (repair,
		/// commute, return) are red as well.
		/// </summary>
		void SetMessage(Label label, string message) {
			label.Visible = true ;
			label.Text = message ;
			label.ForeColor = Color.Red ;
		}
		/// <summary>
		/// Same as above but with the caller's colour; the authorize and install paths pass green
		/// for progress and success.
		/// </summary>
		void SetMessage(Label label, string message, Color colour) {
			label.Visible = true ;
			label.Text = message ;
			label.ForeColor = colour ;
		}

		private void button1_Click(object sender, EventArgs e) {
			this.Close() ;
		}

		/// <summary>
		/// Underlines the sub-item at columnIndex on every row whose Tag is an IsPA product row, or
		/// on every row when underlineAll is set, to mark the clickable columns. Each row built by
		/// DisplayLicenseStatus has seven sub-items and a ProductRow Tag, so columns 2 and 6 exist
		/// and the cast succeeds.
		/// </summary>
		private void ChangeToUnderline(ref ListView lv, int columnIndex, Color color, bool underlineAll) {
			foreach (ListViewItem item in lv.Items) {
				if ((item.Tag as Licenses.ProductRow).IsPA || underlineAll) {
					item.SubItems[columnIndex].Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline) ;
					item.SubItems[columnIndex].ForeColor = color ;
				}
			}

		}

		/// <summary>
		/// Sorts rows by column 0 text, then column 1, then column lastcol, each step used only
		/// when the previous one ties and both rows have that many sub-items. Rows "A","S1","x" and
		/// "A","S1","y" with lastcol 2 tie twice and are ordered by "x" against "y".
		/// </summary>
		class ListViewItemComparer : IComparer  
		{
			private int lastcol;

			public ListViewItemComparer()  
			{
				// Default third key is column 2; RevokeListView uses this constructor.
				lastcol = 2;
			}

			public ListViewItemComparer(int lastColumn)  
			{
				lastcol = lastColumn;
			}

			public int Compare(Object x, Object y)  
			{
				int returnVal= -1;  
				returnVal = String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[0].Text, ((System.Windows.Forms.ListViewItem)y).SubItems[0].Text) ;

				// The tie-breakers are skipped when either row lacks column 1, leaving the column
				// 0 result of 0.
				if (returnVal == 0 && 
					(x as ListViewItem).SubItems.Count > 1 &&
					(y as ListViewItem).SubItems.Count > 1) {
					returnVal = 
						String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[1].Text, ((System.Windows.Forms.ListViewItem)y).SubItems[1].Text) ;
					if (returnVal == 0 && 
						(x as ListViewItem).SubItems.Count > lastcol &&
						(y as ListViewItem).SubItems.Count > lastcol) {
						returnVal = 
							String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[lastcol].Text, ((System.Windows.Forms.ListViewItem)y).SubItems[lastcol].Text) ;
					}
				}


				return returnVal;                    
			}
		}


		/// <summary>
		/// Rebuilds the lists without re-checking whether the commuter tab should be shown.
		/// </summary>
		private void RefreshServerButton_Click(object sender, EventArgs e) {
			this.RefreshLicenseData();
		}

		/// <summary>
		/// Starts from the commuted licenses, adds the server licenses that can be commuted, and
		/// lists only rows flagged IsCommuter. The whole set, including rows not listed, is stored
		/// in CommuterListView.Tag for the selection handlers.
		/// </summary>
		private void DisplayLicenseCommuter() {
			Licenses a = CESWrapper.GetCommutedLicenses() ;
			CESWrapper.AddCommutableServerLicenses(a) ;
			this.CommuterListView.Items.Clear() ;

			foreach (Licenses.ProductRow product in a.Product.Rows) {
				if (product.IsCommuter) {
					ListViewItem lvitem = this.CommuterListView.Items.Add(fixhyphens(product.ProductName)) ;
					// A commuted row shows the N/A text in the available column; others show
					// CommuteAvailable.
					lvitem.SubItems.Add(product.Commuted ? global::AdminTool.Properties.Resources.strLabNA : string.Format("{0}", product.CommuteAvailable));
					lvitem.SubItems.Add(product.Commuted ? global::AdminTool.Properties.Resources.strLabYes : global::AdminTool.Properties.Resources.strLabNo);
					string commuteLeft;	
					// Time left: commuted with CommuteMax 0 shows the infinite text, commuted
					// otherwise shows CommuteDaysLeft, not commuted with CommuteMax 0 shows the
					// perpetual text, and anything else shows N/A.
					if (product.Commuted) {
						commuteLeft = (product.CommuteMax == 0) ? global::AdminTool.Properties.Resources.strCommuteInfinite : string.Format("{0}", product.CommuteDaysLeft);
					}
					else {
						commuteLeft = (product.CommuteMax == 0) ? global::AdminTool.Properties.Resources.strPerpetual : global::AdminTool.Properties.Resources.strLabNA;
					}
					lvitem.SubItems.Add(commuteLeft);
				}
			}
			this.CommuterListView.Tag = a ;
		}

		/// <summary>
		/// Merges four sources into one Licenses set in this order (commuted, standalone full,
		/// server, standalone trial) and adds a row for each product with a positive LicenseCount.
		/// The days-left column follows a fixed precedence: commuted, trial days, future start
		/// date, future expiry, then expired; otherwise it stays N/A.
		/// </summary>
		private void DisplayLicenseStatus() {
			Licenses licenses = CESWrapper.GetCommutedLicenses() ;
			CESWrapper.GetStandaloneFullLicenses(licenses) ;
			CESWrapper.GetServerLicenses(licenses) ;
			CESWrapper.GetStandaloneTrialLicenses(licenses) ;

			this.LicenseStatusListView.Items.Clear();
			this.labGracePeriod.Visible = false;
			foreach (Licenses.ProductRow productData in licenses.Product.Rows) {
				// Products with a count of zero or less get no row.
				if (productData.LicenseCount > 0) {
					string daysLeftStr = global::AdminTool.Properties.Resources.strLabNA;
					ListViewItem lvItem = this.LicenseStatusListView.Items.Add(fixhyphens(productData.ProductName));
					bool isExpiry = false ;
					// Needed so the per-sub-item fonts and colours set in ChangeToUnderline are
					// drawn instead of the item's style.
					lvItem.UseItemStyleForSubItems = false;
					if (productData.Commuted) {
						daysLeftStr= (productData.CommuteMax == 0) ? global::AdminTool.Properties.Resources.strCommuteInfinite : productData.CommuteDaysLeft.ToString();
					} else if (productData.TrialDaysLeft > 0) {
						// Right-aligns the trial count in four characters: 7 becomes "   7".
						daysLeftStr = String.Format("{0,4}", productData.TrialDaysLeft.ToString());
					} else if (productData.StartDate.CompareTo(DateTime.Now) > 0) {
						daysLeftStr = "[Starts "+
									productData.StartDate.ToShortDateString()+
									"]";
					} else if (productData.ExpiryDate.CompareTo(DateTime.Now) > 0) {
						// diff.Days drops the fraction, so an expiry 10.5 days ahead shows as "
						// 10  (date)" and the type column shows the timed label.
						TimeSpan diff = productData.ExpiryDate-DateTime.Now ;
						daysLeftStr = String.Format("{0,5}  ({1})", diff.Days, productData.ExpiryDate.ToShortDateString()) ;
						isExpiry = true ;
					} else if (productData.GraceDays != Licenses.SN_GRACE) {
						if (productData.ExpiryDate.CompareTo(CESWrapper.APLicenseReport.license.NOEXPIRY) != 0) {
							if (productData.ExpiryDate.CompareTo(DateTime.Now) <= 0) {
								daysLeftStr = "Expired " + productData.ExpiryDate.ToShortDateString();
								isExpiry = true ;
							}
						}
					}

					lvItem.SubItems.Add(productData.SerialNumber) ;
					lvItem.SubItems.Add(isExpiry ? global::AdminTool.Properties.Resources.strTypeTimed : productData.ProductType);
					lvItem.Tag = productData;
					lvItem.SubItems.Add(daysLeftStr);
					// Column 4; the IsPA branch below reads it back to decide whether a Remove
					// action is offered.
					lvItem.SubItems.Add(productData.Hosted);

					// Column 5 gets a count label chosen by LicenseType and column 6 an action
					// label (Remove, Revoke or empty) that the summary mouse handler acts on.
					if (productData.IsPA) {
						// A count of exactly 2097150 or the per-account type both show the
						// enterprise label instead of a number.
						if ((productData.LicenseCount == 2097150) || (productData.LicenseType == Properties.Resources.PALicenseDetailsTypePerAccount)) {
							lvItem.SubItems.Add(Properties.Resources.strEnterpriseLicense) ;
						} 
						else if (productData.LicenseType.StartsWith("Named") || productData.LicenseType.StartsWith("Concurrent") || productData.LicenseType=="1" || productData.LicenseType=="5" || productData.LicenseType=="6" || productData.LicenseType.Contains("User")) {
							lvItem.SubItems.Add(string.Format(Properties.Resources.DisplayLicenseStatusUsers, productData.LicenseCount));
						} 
						else if (productData.LicenseType.StartsWith("Core")	|| productData.LicenseType.StartsWith("CORE") || productData.LicenseType=="2") {
							lvItem.SubItems.Add(string.Format(Properties.Resources.DisplayLicenseStatusCore, productData.LicenseCount));
						} 
						else if (productData.LicenseType.StartsWith("IFL") || productData.LicenseType=="3" || productData.LicenseType==Properties.Resources.PALicenseDetailsTypeServerAFL) {
							lvItem.SubItems.Add(string.Format(Properties.Resources.DisplayLicenseStatusIFLs, productData.LicenseCount));
						}
						else if (productData.LicenseType == "4" ) {
							lvItem.SubItems.Add(string.Format(Properties.Resources.strTypeCPUs, productData.LicenseCount));
						}
						else if( productData.LicenseType == "Virtual Central Processing Unit") {
							lvItem.SubItems.Add(string.Format(Properties.Resources.strTypeVCPUs, productData.LicenseCount));
						}
						else lvItem.SubItems.Add(string.Format(Properties.Resources.DisplayLicenseStatusUsers, productData.LicenseCount));
					

						// Remove is offered only for IsPA rows hosted "Local" or "APLocal"; other
						// hosts get an empty action cell, which the mouse handler ignores.
						if ((new string[] {"Local","APLocal"}).Contains(lvItem.SubItems[4].Text)) {

							lvItem.SubItems.Add(Properties.Resources.DisplayLicenseStatusActionTitleRemove) ;

						}
						else {
							lvItem.SubItems.Add("") ;
						}
					} else if (productData.LicenseCount == 2097150) {
						lvItem.SubItems.Add(Properties.Resources.DisplayLicenseStatusPrePACores);
						if (productData.Revokable) lvItem.SubItems.Add(Properties.Resources.DisplayLicenseStatusActionTitleRevoke);
						else lvItem.SubItems.Add("");
					}
					else {
						lvItem.SubItems.Add(String.Format(Properties.Resources.DisplayLicenseStatusUsers, productData.LicenseCount));
						if (productData.Revokable) lvItem.SubItems.Add(Properties.Resources.DisplayLicenseStatusActionTitleRevoke);
						else if (productData.Hosted == "APLocal") lvItem.SubItems.Add(Properties.Resources.DisplayLicenseStatusActionTitleRemove) ;
						else lvItem.SubItems.Add("");
					}
				}
			}
			// Column 2 is underlined only on IsPA rows, matching the mouse handler that opens
			// details from that column; column 6 is underlined on every row.
			ChangeToUnderline(ref LicenseStatusListView, 2, Color.Blue, false) ;
			ChangeToUnderline(ref LicenseStatusListView, 6, Color.Blue, true) ;
			// Orders rows with the ListViewItemSorter that WinformInterface_Load installs; calls
			// made before Load use the list view's default ordering.
			LicenseStatusListView.Sort() ;
		}

		/// <summary>
		/// Builds a message with the product name and serial, then one "feature:hash" line for each
		/// license row related to the product, for example "License data for X(123)" followed by
		/// "F1:abc".
		/// </summary>
		public static void ShowRevokeLicenses(Licenses.ProductRow productData) {
			Licenses.LicenseRow[] licenses = productData.GetLicenseRowsByProduct_License();
			string modeString = "License data for " + productData.ProductName +"("+ productData.SerialNumber +")" + "\n" ;
			foreach (Licenses.LicenseRow license in licenses) {
				modeString += license.FeatureName + ":" + license.Hash + "\n" ;
			}
			MessageBox.Show(modeString);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			this.MainTabControl.SelectTab(1);
			MainTabControl.Refresh();
		}

		private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e) {
		}

		private delegate void RevealMyWindows() ;
		private void DisplayAllErrors() {
            // tester for displaying errors
            uint[] allTestErrCodes = new uint[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 69, 70, 72, 73, 74, 75, 76, 77, 78, 79, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98, 99, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 139, 140, 141, 142, 143, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 165, 184, 187, 188, 193, 194, 195, 196, 197, 198, 199, 200, 201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215, 216, 220, 221, 3355447297, 3355447298,3355447299,3355447300,3355447301,3355447302,3355447303,3355447304, 3355447307, 3355447308, 3355447309, 3355447310, 3355447311, 3355447312, 3355447313, 3355447314 };

            uint testErrCode = 3355447303;
            int toUI;
            if ((int)testErrCode > 0) toUI = (int)testErrCode + 1024;
            else toUI = (int)testErrCode;

            foreach (uint errCode in allTestErrCodes) {
                if ((int)errCode > 0) toUI = (int)errCode + 1024;
                else toUI = (int)errCode;

                this.DisplayNotification(toUI, "Error check [feature=testF,1.0]");

            }
        }

		public void reveal() {
			revealed = true;
			if (!revealed) {
				this.Size = new Size(this.revealedWidth, this.revealedHeight);
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.Show();
				this.ShowInTaskbar = true;
				this.WindowState = FormWindowState.Normal;
				revealed = true;
			}
		}


		/// <summary>
		/// Only "Trial-" messages are acted on: the six-character prefix is stripped and the rest
		/// passes as code 18 with trialStarter set, so it gets through even before the form runs.
		/// The method returns false in every case.
		/// </summary>
		public bool DisplayNotification(string message) {
			if (message.StartsWith("Trial-")) {
				trialStarter = true;
				DisplayNotification(18, message.Substring(6));
			}
			return false;
		}
		/// <summary>
		/// Returns false while the form is not running and no trial message has opened the gate;
		/// otherwise it logs the notification and starts TopMostTimer. Casting to uint sends
		/// negative codes into the 1024-and-above branch: -5 becomes 4294967291.
		/// </summary>
		public bool DisplayNotification(int notifTypeS, string additionalInfo) {
			bool retVal = true;
			uint notifType = (uint)notifTypeS;
			// we suppress messages until we've been explicitly run, to prevent conflicting "cancel" message issues
			if (!this.trialStarter && !this.running) return false;

			trialStarter = false;

			// Code -1 passes the gate but writes no status text and no log entry.
			if (notifTypeS != -1) {
				this.toolStripStatusLabel1.Text = "Notification received";
				this.lastNotificationReceived = DateTime.Now.ToLocalTime();


				String clauseString;
                // Codes of 1024 and above are looked up with an empty prefix and their extra text
                // is wrapped in brackets; for example 1029 gives "message:[info]".
                if (notifType >= 1024u) {
                    string errString = CESWrapper.GetErrorMsg("", notifTypeS);
                    // Matching "eature" without its first letter accepts either capitalisation of
                    // that letter.
                    if (errString.Contains("eature UNKNOWN") || errString.Contains("eature \"UNKNOWN\"")) {
                        if (additionalInfo.Contains("[feature=")) {
                            int start;
                            string feature;

                            GetFeatureDetails(additionalInfo, out start, out feature);
                            if (start != -1) {
                                // Every "UNKNOWN" in the message becomes the feature name parsed
                                // from the notification.
                                clauseString = errString.Replace("UNKNOWN", feature);

                                // Keeps only the text before "[feature=" and brackets it: "lookup
                                // failed [feature=ABC,2.0]" gives "[lookup failed ]".
                                additionalInfo = additionalInfo.Remove(start);
                                additionalInfo = "[" + additionalInfo + "]";
                            }
                            else {
                                clauseString = errString;
                            }
                        }
                        else {
                            clauseString = string.Format("{0}:", CESWrapper.GetErrorMsg("", notifTypeS));
                            additionalInfo = "[" + additionalInfo + "]";
                        }
                    }
                    else {
                        clauseString = string.Format("{0}:", CESWrapper.GetErrorMsg("", notifTypeS));
                        additionalInfo = "[" + additionalInfo + "]";
                    }
                }
                else {
                    // Codes below 1024 keep their number in front: 5 gives "[5]message:" followed
                    // by the extra text without brackets.
                    clauseString = string.Format("[{0}]{1}:", notifType, CESWrapper.GetErrorMsg("Error", notifTypeS));
                }

				// Code 18, used for trial starts, is not logged.
				if (notifType != 18u)
                    SystemLogger.LogError(clauseString + additionalInfo);
			}

			// retVal is still true here, so every notification that passed the gate starts the
			// timer.
			if (retVal) TopMostTimer.Enabled = true;
			return retVal;
		}

		/// <summary>
		/// start is the index of "[feature=" and feature is regex group 1, but only when the whole
		/// "[feature=NAME,d.d]" pattern matches; otherwise start is -1 and feature is empty. Group
		/// 1 is greedy, so "[feature=a,b,1.0]" yields "a,b".
		/// </summary>
		private static void GetFeatureDetails(string additionalInfo, out int start, out string feature) {
			Regex featureRegex = new Regex(@"\[feature=(.+),(\d+\.\d+)\]");
			Match regMatch = featureRegex.Match(additionalInfo);
			start = -1;

            feature = "";
            if (regMatch.Success) {
                start = additionalInfo.IndexOf("[feature=");
                int end = additionalInfo.IndexOf("]");
                feature = regMatch.Groups[1].Captures[0].ToString();
                int version = additionalInfo.IndexOf("(");
            }
		}

		private static void GetTrialData(string additionalInfo, out string product, out string daysleft, out string OutOf) {
			Regex trialDataRegexShort = new Regex(@"\[product=([\w\.\-/]+)\]\((\d+)\)");
			Regex trialDataRegexLong = new Regex(@"\[product=([\w\.\-/]+)\]\((\d+)\)\((\d+)\)");
			Match regMatch = trialDataRegexShort.Match(additionalInfo);
            Match regMatch2 = trialDataRegexLong.Match(additionalInfo);
            product = "";
            daysleft = "";
            OutOf = "";


			if (regMatch2.Success) {
				product = regMatch2.Groups[1].Captures[0].ToString() ;
				daysleft = regMatch2.Groups[2].Captures[0].ToString() ;
                if (regMatch2.Groups.Count == 4) {
                    OutOf = regMatch2.Groups[3].Captures[0].ToString();
                }
			}
            else if(regMatch.Success) {
                product = regMatch.Groups[1].Captures[0].ToString();
                daysleft = regMatch.Groups[2].Captures[0].ToString();
            }
		}

		private bool DisplayInsufficientLicensesNotif(Panel notificationsPanel, String Feature) {
			
			bool retVal = true;

			FlowLayoutPanel flp = notificationsPanel.Controls[0] as FlowLayoutPanel;
			Label newLabel = new Label();
			newLabel.AutoSize = true;
			newLabel.Text = "Insufficient licenses were found for the feature: " + Feature;

			if (this.IsDuplicate(flp, newLabel.Text)) {
				return false;
			}
			flp.Controls.Add(newLabel);

			Button newButton = new Button();
			newButton.Text = "Add licenses";
			newButton.Click += new EventHandler(AddLicense_Click);
			flp.Controls.Add(newButton);

			Panel separator = new Panel();
			separator.Height = 1;
			separator.BorderStyle = BorderStyle.FixedSingle;
			separator.Width = notificationsPanel.Width - 30;
			flp.Controls.Add(separator);
			flp.ScrollControlIntoView(separator);
			this.toolStripStatusLabel1.ForeColor = Color.Red;

			return retVal;
		}

		private bool DisplayDefaultNotif(Panel notificationsPanel, String information) {

			FlowLayoutPanel flp = notificationsPanel.Controls[0] as FlowLayoutPanel;

			if (this.IsDuplicate(flp, information)) {
				return false;
			}

			Label newLabel = new Label();
			newLabel.AutoSize = true;
			newLabel.Text = "An error occured with the licensing: " + information;
			flp.Controls.Add(newLabel);

			Panel separator = new Panel();
			separator.Height = 1;
			separator.BorderStyle = BorderStyle.FixedSingle;
			separator.Width = notificationsPanel.Width - 30;
			flp.Controls.Add(separator);
			flp.ScrollControlIntoView(separator);
			this.toolStripStatusLabel1.ForeColor = Color.Red;

			return true;
		}
		private bool IsDuplicate(FlowLayoutPanel flp, String msg) {
			foreach (Control c in flp.Controls) {
				if (c.GetType() == typeof(Label)) {
					Label l = c as Label;
					if (l != null && l.Text == msg) {
						return true;
					}

				}
			}
			return false;
		}

		private bool DisplayDefaultNotif(Panel notificationsPanel, String information, String recommendation) {
			bool retVal = true;

			FlowLayoutPanel flp = notificationsPanel.Controls[0] as FlowLayoutPanel;

			if (this.IsDuplicate(flp, information)) {
				return false;
			}

			Label newLabel = new Label();
			newLabel.AutoSize = true;
			newLabel.Text = information;
			flp.Controls.Add(newLabel);

			
			newLabel = new Label();
			newLabel.AutoSize = true;
			newLabel.Text = recommendation;
			flp.Controls.Add(newLabel);

			Panel separator = new Panel();
			separator.Height = 1;
			separator.BorderStyle = BorderStyle.FixedSingle;
			separator.Width = notificationsPanel.Width - 30;
			flp.Controls.Add(separator);
			flp.ScrollControlIntoView(separator);
			this.toolStripStatusLabel1.ForeColor = Color.Red;

			return retVal;
		}

		private void AddLicense_Click(object sender, EventArgs e) {
			MainTabControl.SelectedIndex = this.MainTabControl.TabPages.IndexOf(this.ActivateTabPage);
		}

		private void RepairTabPage_Click(object sender, EventArgs e) {
		
		}

		private void fileToolStripMenuItem_Click(object sender, EventArgs e) {
		
		}

		private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e) {
		
		}

		private void toolStripSeparator2_Click(object sender, EventArgs e) {
		
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Acts only when the focused control is a TextBox; other controls are ignored.
		/// </summary>
		private void copyToolStripMenuItem_Click(object sender, EventArgs e) {
			TextBox t = this.ActiveControl as TextBox;
			if (t != null) {
				t.Copy();
			}
		}

		/// <summary>
		/// Paste from the Edit menu is refused while ActivateLicenseTextBox has focus; together
		/// with blankMenuStrip this keeps menu pastes out of that box.
		/// </summary>
		private void pasteToolStripMenuItem_Click(object sender, EventArgs e) {
			TextBox t = this.ActiveControl as TextBox;
			if(t != null && t != ActivateLicenseTextBox) {
				t.Paste();
			}
		}

		private void toolStripSeparator4_Click(object sender, EventArgs e) {
		
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e) {
			TextBox t = this.ActiveControl as TextBox;
			if(t != null) {
				t.SelectAll();
			}
		}

		private void toolStripSeparator1_Click(object sender, EventArgs e) {
		
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e) {
		
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowHelp(null, this.cesHelp.HelpNamespace, HelpNavigator.TableOfContents);
        }

        private void indexToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowHelp(null, this.cesHelp.HelpNamespace, HelpNavigator.Index);
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e) {
            // Passes an empty search parameter, so the help viewer's find page opens with no term.
            ShowHelp(null, this.cesHelp.HelpNamespace, HelpNavigator.Find, "");
        }

        /// <summary>
        /// Each ShowHelp overload checks that the help path exists as a file before calling
        /// Help.ShowHelp; a missing file produces a message box naming the path instead.
        /// </summary>
        public static void ShowHelp(Control parent, string url) {
            if (File.Exists(url)) {
                Help.ShowHelp(parent, url);
            }
            else {
                MessageBox.Show(string.Format("Cannot find help file {0}", url), "Missing help file");
            }
        }

        public static void ShowHelp(Control parent, string url, HelpNavigator navigator) {
            if (File.Exists(url)) {
                Help.ShowHelp(parent, url, navigator);
            }
            else {
                MessageBox.Show(string.Format("Cannot find help file {0}", url), "Missing help file");
            }
        }

        public static void ShowHelp(Control parent, string url, string keyword) {
            if (File.Exists(url)) {
                Help.ShowHelp(parent, url, keyword);
            }
            else {
                MessageBox.Show(string.Format("Cannot find help file {0}", url), "Missing help file");
            }
        }

        public static void ShowHelp(Control parent, string url, HelpNavigator command, object parameter) {
            if (File.Exists(url)) {
                Help.ShowHelp(null, url, command, parameter);
            }
            else {
                MessageBox.Show(string.Format("Cannot find help file {0}", url), "Missing help file");
            }
        }

		private void toolStripSeparator5_Click(object sender, EventArgs e) {
		
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
		
			// Shown modally; the main form waits until the about box closes.
			LicensingAboutBox licAboutBox = new LicensingAboutBox();
			licAboutBox.ShowDialog();

		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
			
		}

		private void ActivateTabPage_Click(object sender, EventArgs e) {
			
		}

		private void ActivateLicenseTextBox_TextChanged(object sender, EventArgs e) {
			// Any text, including the "[Contents hidden]" placeholder set for .xml files, gives at
			// least one line and enables Install; an empty box has no lines.
			Installbtn.Enabled = ActivateLicenseTextBox.Lines.Length > 0;
		}

		private void LicenseStringslabel_Click(object sender, EventArgs e) {
			
		}

		private void AutomaticActivationPanel_Paint(object sender, PaintEventArgs e) {
			
		}

		private void ActivationAutoIntroSentencelabel_Click(object sender, EventArgs e) {
			
		}

		private void EnterAuthKeylabel_Click(object sender, EventArgs e) {
			
		}

		private void ActivateMessageLabel_Click(object sender, EventArgs e) {
			
		}

		private void ServerLicsTabPage_Click(object sender, EventArgs e) {
			
		}

		private void LicensesIntroSentencelabel_Click(object sender, EventArgs e) {
			
		}

		private void RevokeTabPage_Click(object sender, EventArgs e) {
			if (this.StartAtRevoke) {
				this.RevokeUninstallLabel1.Visible = true ;
			}
		}

		private void RevokeIntroSentencelabel_Click(object sender, EventArgs e) {
			
		}

		private void NowCallSupportSentencelabel_Click(object sender, EventArgs e) {
			
		}

		private void RepairLockCodeLabel_Click(object sender, EventArgs e) {
			
		}

		private void RepairYourMachineIslabel_Click(object sender, EventArgs e) {
			
		}

		private void repairIntroSentencelabel_Click(object sender, EventArgs e) {
			
		}

		private void RepairMessageLabel_Click(object sender, EventArgs e) {
			
		}

		private void CleanCodeTextBox_TextChanged(object sender, EventArgs e) {
			
		}

		private void EnterRepairCodeSentencelabel_Click(object sender, EventArgs e) {
			
		}

		void Installbtn_Click(object sender, EventArgs e) {
			StartInstallation();			
		}

		/// <summary>
		/// Clears the install message and both icons, then installs either the text box lines or
		/// the selected file. Any exception is logged and shown, and the finally block refreshes
		/// the views whether or not the install worked.
		/// </summary>
		private void StartInstallation() {
			this.SetMessage(this.InstallMessageLabel, "");
			this.picInstallError.Visible = false ;
			this.picInstallOK.Visible = false ;

			try {
                // The text box lines are used only when the chosen path ends with ".mflic"; every
                // other case, including an empty path, passes labLicFile.Text to
                // InstallLicensesFromFile.
                if (this.labLicFile.Text.EndsWith(".mflic")) {
                    if (CESWrapper.licenseServerMachineName.Length == 0) {
                        // Without a license server machine name the .mflic lines have nowhere to
                        // go, so this throws into the catch below.
                        throw new LicenseException(Properties.Resources.strErrNoSafeNetConfigured);
                    }

                    CESWrapper.InstallLicenses(this.ActivateLicenseTextBox.Lines);
                }
                else {
                    CESWrapper.InstallLicensesFromFile(this.labLicFile.Text);
                }
				
				SystemLogger.LogInfo("Licenses installed successfully");
				// Appends the wrapper's supplementary install text to the success message.
				this.SetMessage(this.InstallMessageLabel, global::AdminTool.Properties.Resources.strLabAuthSuccess + " " + CESWrapper.supplementaryInstallInfo, Color.Green);
				this.ActivateLicenseTextBox.Text = "";
				this.picInstallOK.Visible = true ;
				if (CESWrapper.isStandalone) { //we don't get an update so we do it ourselves
					CESWrapper.NewStandaloneLics() ;
					CESWrapper.ReInitialize() ;
				}
			}
			catch (System.Exception exp) {
				this.SetMessage(this.InstallMessageLabel, Properties.Resources.strErrInstall);
				SystemLogger.LogError("Licenses not installed: " + exp.Message + "\nPlease contact QuabeVex Support") ;
				
				MessageBox.Show(exp.Message + "\n" + Properties.Resources.strErrContactMF, Properties.Resources.strTitleInstalling,MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.picInstallError.Visible = true ;
			}
			finally {
				this.RefreshLicenceViews();
			}
		}

		private void ManualAuthorizationPanel_Paint(object sender, PaintEventArgs e) {
			
		}
		
		/// <summary>
		/// With no selection all three buttons are disabled; otherwise exactly one of Commute and
		/// Return is enabled according to the row's Commuted flag, and Show users depends on how
		/// many commuter clients the wrapper reports. The row is taken by position from the
		/// Licenses set stored in CommuterListView.Tag.
		/// </summary>
		private void CommuterListView_SelectedIndexChanged(object sender, EventArgs e) {
			if(this.CommuterListView.SelectedIndices.Count == 0) {
				this.CommuteButton.Enabled = ReturnButton.Enabled = ShowUsersbut.Enabled = false;
				return;
			}

			Licenses pi = (Licenses)this.CommuterListView.Tag ;
			
			int selectedProductIndex =  this.CommuterListView.SelectedIndices[0];
			Licenses.ProductRow productData = (Licenses.ProductRow)pi.Product.Rows[selectedProductIndex];
			
			if (!productData.Commuted) {
				CommuteButton.Enabled = true ;
				ReturnButton.Enabled = false ;
			} else {
				CommuteButton.Enabled = false ;
				ReturnButton.Enabled = true ;
			}
			System.Collections.Generic.List<CESWrapper.CommuterClient> clients = new System.Collections.Generic.List<CESWrapper.CommuterClient>() ;
			int count = CESWrapper.GetCommuterClients(productData, clients) ;
			ShowUsersbut.Enabled = (count > 0) ;
			// The tooltip text switches with the button's state so a disabled button still
			// explains why.
			toolTip1.SetToolTip(ShowUsersbut, ShowUsersbut.Enabled ? Properties.Resources.strShowUsersTooltip : Properties.Resources.strNoUsersTooltip) ;
		}

		/// <summary>
		/// CommuteButton is enabled only with a selected, uncommuted row, so index 0 exists. A
		/// locally hosted product first needs a Yes to a warning. With CommuteMax 0 the licenses
		/// are commuted at once with 0 days; otherwise the day count comes from SelectCommuteDlg,
		/// and cancelling leaves commuteNow at 0 so nothing is sent.
		/// </summary>
		private void CommuteButton_Click(object sender, EventArgs e) {
			// determine product
			string productName = this.CommuterListView.SelectedItems[0].Text;
			int selectedProductIndex =  this.CommuterListView.SelectedIndices[0];
			
			int commuteDays = 0;
			uint commuteNow = 0;
			Licenses pi = (Licenses)this.CommuterListView.Tag;
			SelectCommuteDlg commuter = new SelectCommuteDlg() ;
			Licenses.ProductRow productData = (Licenses.ProductRow)pi.Product.Rows[selectedProductIndex];
			if (CESWrapper.isLocalHost(productData.Hosted)) {
				DialogResult dr = MessageBox.Show(Properties.Resources.strErrCommuteLocal, Properties.Resources.strTitleCommute_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (DialogResult.Yes != dr) { return ; }
			}

			commuter.CommuteProductLabel.Text = productName ;
			// Caps the day picker at the product's limit.
			commuter.CommuteDaysCtrl.Maximum = productData.CommuteMax ;

			if (productData.CommuteMax == 0) {
				commuteDays = 0;
				commuteNow = 1;
			} else {
				DialogResult dr = commuter.ShowDialog() ;
				if (DialogResult.OK == dr) {
					commuteDays = (int)(commuter.CommuteDaysCtrl.Value);
					commuteNow = 1;
				}
			}
			if (commuteNow == 1) {
				Cursor.Current = Cursors.WaitCursor ;
				SetMessage(this.CommuteMessageLabel, Properties.Resources.strLabCommuting) ;
				// Repaints the label immediately, since CommuteLicenses blocks the UI thread.
				this.CommuteMessageLabel.Update();
				try {
					// Both values are passed by reference, so the wrapper may change them; they
					// are not read afterwards.
					CESWrapper.CommuteLicenses(productData, ref commuteDays, ref commuteNow) ;
					SetMessage(this.CommuteMessageLabel, Properties.Resources.strLabCommuteSuccess) ;
					CESWrapper.NewStandaloneLics() ; //dirty hack to force update of our cleint licenses before the next polling interval expires.
				}
				catch (LicenseException licExp) {
					MessageBox.Show(licExp.Message,Properties.Resources.strLabCommuting,MessageBoxButtons.OK,MessageBoxIcon.Error);
					SetMessage(this.CommuteMessageLabel,Properties.Resources.strLabCommuteFail) ;
				}
				// The refresh clears the list and its selection, so Commute and Return are
				// disabled until a row is picked again.
				RefreshLicenceViews();
				this.CommuteMessageLabel.Update();
                
				Cursor.Current = Cursors.Default ;
			}
		}

		/// <summary>
		/// Returns the selected commuted licenses; the success message is set only when
		/// ReturnLicenses raised no LicenseException, and the views are refreshed in either case.
		/// </summary>
		private void ReturnButton_Click(object sender, EventArgs e) {
			bool allIsWell = true ;

			string productName = this.CommuterListView.SelectedItems[0].Text;
			int selectedProductIndex =  this.CommuterListView.SelectedIndices[0];
			Licenses pi = (Licenses)this.CommuterListView.Tag ;
			Licenses.ProductRow productData = (Licenses.ProductRow)pi.Product.Rows[selectedProductIndex];
			SetMessage(this.CommuteMessageLabel, Properties.Resources.strLabReturning) ;
			this.CommuteMessageLabel.Update();
			Cursor.Current = Cursors.WaitCursor ;
			try {
				CESWrapper.ReturnLicenses(productData);
				CESWrapper.NewStandaloneLics() ; //dirty hack to force update of our cleint licenses before the next polling interval expires.
			}
			catch(LicenseException licExp) {
				MessageBox.Show(licExp.Message,Properties.Resources.strLabReturning,MessageBoxButtons.OK,MessageBoxIcon.Error);
				allIsWell = false ;
			}
			RefreshLicenceViews();
            
			if (allIsWell) {
				SetMessage(this.CommuteMessageLabel, Properties.Resources.strLabReturnSuccess) ;
				this.CommuteMessageLabel.Update();
			}
			Cursor.Current = Cursors.Default ;
		}

		/// <summary>
		/// The chosen identifiers are copied into CESWrapper only when the dialog returns OK.
		/// </summary>
		private void machineIDSelectorToolStripMenuItem_Click(object sender, EventArgs e) {
			AdvancedMachineIdentForm m = new AdvancedMachineIdentForm() ;
			if (m.ShowDialog() == DialogResult.OK) {
				CESWrapper.CurrentMachineId = m.MachineIdentifier;
				CESWrapper.CurrentNewMachineId = m.NewMachineIdentifier;
				m.Dispose() ;
			}
		}

		/// <summary>
		/// The views are refreshed after the dialog closes, whatever button was used.
		/// </summary>
		private void advancedConfiguratinToolStripMenuItem_Click(object sender, EventArgs e) {
			AdvancedConfig c = new AdvancedConfig() ;
			c.ShowDialog() ;
			this.RefreshLicenceViews();
		}

		private void manualAuthorizationToolStripMenuItem_Click(object sender, EventArgs e) {
			this.ShowManualAuthorizationInfoDialog();
		}

		private void RevokeListView_SelectedIndexChanged(object sender, EventArgs e) {
			if(this.RevokeListView.SelectedIndices.Count == 0) {
				this.RevokeButton.Enabled = false ;
				return;
			} else {
				this.RevokeButton.Enabled = true ;
			}	
		}

		/// <summary>
		/// RevokeListView breaks name and serial ties on column 2, the summary list on column 3,
		/// the days-left column. The version label shows the executing assembly's file version with
		/// a "v" in front.
		/// </summary>
		private void WinformInterface_Load(object sender, EventArgs e) {
			this.RevokeListView.ListViewItemSorter =  
				new ListViewItemComparer() ;
			this.LicenseStatusListView.ListViewItemSorter =  
				new ListViewItemComparer(3) ;

			this.toolStripStatusLabel2v.Text = "v" + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion ;
			this.Activate() ;
		}

		private void AuthStringTextBox_KeyDown(object sender, KeyEventArgs e) {
			// Uses the same 16-character rule as the Authorize button, since Enter only acts while
			// that button is enabled.
			if (e.KeyCode == Keys.Return && AuthorizeButton.Enabled) {
				StartAuthorisation() ;
			}
		}

		/// <summary>
		/// Copies only the linked part of the LinkLabel that opened the menu: text "Visit abc here"
		/// with LinkArea(6,3) copies "abc".
		/// </summary>
		private void LinkContextClick(object sender, System.EventArgs e) {
			ContextMenuStrip menu = sender as ContextMenuStrip ;
			if (menu != null) {
				LinkLabel l = menu.SourceControl as LinkLabel ;
				if (l != null) {
					CopyToClipboard(l.Text.Substring(l.LinkArea.Start, l.LinkArea.Length)) ;
				}
			}
		}

		/// <summary>
		/// One-shot: two seconds after a notification the form stops being topmost and the timer
		/// stops itself.
		/// </summary>
		private void TopMostTimer_Tick(object sender, EventArgs e) {
			this.TopMost = false ;
			this.TopMostTimer.Enabled = false ;
		}

		private void showClientsToolStripMenuItem_Click(object sender, EventArgs e) {
			this.ShowClientsDialog() ;
		}

		/// <summary>
		/// Takes the selected commuter row by position from CommuterListView.Tag and asks the
		/// wrapper for its clients again before showing the dialog.
		/// </summary>
		private void ShowClientsDialog() {
			string productName = this.CommuterListView.SelectedItems[0].Text;
			int selectedProductIndex =  this.CommuterListView.SelectedIndices[0];
			Licenses pi = (Licenses)this.CommuterListView.Tag ;
			Licenses.ProductRow productData = (Licenses.ProductRow)pi.Product.Rows[selectedProductIndex];

			System.Collections.Generic.List<CESWrapper.CommuterClient> clients = new System.Collections.Generic.List<CESWrapper.CommuterClient>() ;
			if (CESWrapper.GetCommuterClients(productData, clients) > 0) { //always should be most recent
				CommuterClientsDialog clientsDialog = new CommuterClientsDialog() ;
				clientsDialog.SetClients(productName, clients) ;
				clientsDialog.ShowDialog();
			} else { //should not really happen as its protected from UI, but you never know
				MessageBox.Show(string.Format(Properties.Resources.NoCommutedLicenses,productName)) ;
			}
		} 

		/// <summary>
		/// Cancelling the opening hides the context menu when nothing is selected or the product
		/// has no commuter clients, so "Show clients" only appears when it has something to list.
		/// </summary>
		private void commuterContextMenu_Opening(object sender, CancelEventArgs e) {
			if (CommuterListView.SelectedItems.Count <= 0) {
				e.Cancel = true;
				return ;
			}
			
			int selectedProductIndex =  this.CommuterListView.SelectedIndices[0];
			Licenses pi = (Licenses)this.CommuterListView.Tag ;
			Licenses.ProductRow productData = (Licenses.ProductRow)pi.Product.Rows[selectedProductIndex];

			System.Collections.Generic.List<CESWrapper.CommuterClient> clients = new System.Collections.Generic.List<CESWrapper.CommuterClient>() ;
			if (CESWrapper.GetCommuterClients(productData, clients) <= 0) e.Cancel = true ;
		}

		private void ShowUsersbut_Click(object sender, System.EventArgs e) {
			ShowClientsDialog() ;
		}


		private void LicenseStatusListView_DoubleClick(object sender, EventArgs e) {
			// Opens details for the first selected row; ShowLicenseDetails ignores rows that are
			// not IsPA.
			ShowLicenseDetails(LicenseStatusListView.SelectedItems[0].Tag as Licenses.ProductRow) ;
		}

		/// <summary>
		/// Builds the expiry text with the same precedence as the summary list (trial days, future
		/// expiry, then a past expiry date) and opens a non-modal PALicenseDetails window with the
		/// row's fields. A date equal to the wrapper's NOEXPIRY value or a grace of
		/// Licenses.SN_GRACE leaves the text empty.
		/// </summary>
		private static void ShowLicenseDetails(Licenses.ProductRow productRow) {
			// ignore if not PA
			if (productRow.IsPA) {
				string expiryString = "" ;
				if (productRow.TrialDaysLeft > 0) {
					expiryString = productRow.TrialDaysLeft.ToString()+Properties.Resources.strDaysLeft ;
				} else if (productRow.ExpiryDate.CompareTo(DateTime.Now) > 0) {
					TimeSpan diff = productRow.ExpiryDate-DateTime.Now ;
					expiryString = String.Format(Properties.Resources.strDaysLeftExpiry, diff.Days, productRow.ExpiryDate.ToShortDateString()) ;
				} else if (productRow.GraceDays != Licenses.SN_GRACE) {
					if (productRow.ExpiryDate.CompareTo(CESWrapper.APLicenseReport.license.NOEXPIRY) != 0) {
						if (productRow.ExpiryDate.CompareTo(DateTime.Now) < 0) {
							expiryString = String.Format("{0}",productRow.ExpiryDate.ToShortDateString()) ;
						}
					}
				}

				PALicenseDetails palics = new PALicenseDetails(productRow.ProductName,productRow.Platform,productRow.Units,productRow.LicenseType,productRow.BilledCustomer,productRow.EndCustomer,productRow.Application,productRow.OrderedProduct,productRow.LicenseID,productRow.DateGenerated,productRow.SerialNumber,expiryString) ;
				palics.Show() ;
			}
		}

		private void ActivateLicenseTextBox_DragDrop(object sender, DragEventArgs e) {
			HandleFileDrop(e);
		}

		/// <summary>
		/// Accepts .txt, .net, .mflic and .stn files by loading their lines into the text box, and
		/// .xml files by path only with a placeholder text. Extensions compare case-sensitively, so
		/// ".TXT" is ignored, and when several files are dropped the last accepted one wins.
		/// </summary>
		private void HandleFileDrop(DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop)) {
					string extension = System.IO.Path.GetExtension(file);
					switch (extension) {
						case ".txt":
						case ".net":
						case ".mflic":
						case ".stn":
							{

								string[] lines = File.ReadAllLines(file);
                                this.labLicFile.Text = file;
								this.ActivateLicenseTextBox.Text = "";
								foreach (string l in lines) {
									// Each line gets a line break after it, so two lines "a" and
									// "b" give "a", break, "b", break.
									this.ActivateLicenseTextBox.Text += l + Environment.NewLine;
								}
							}
							break;
						case ".xml":
							this.labLicFile.Text = file;
							this.ActivateLicenseTextBox.Text = "[Contents hidden]";
							break;
					}
				}
			}
		}

		private void ActivateLicenseTextBox_DragEnter(object sender, DragEventArgs e) {
			HandleFileDrag(e);
		}

		/// <summary>
		/// Lets a single dropped file through as a copy when its extension is one that
		/// HandleFileDrop accepts; any other extension sets the effect to None. Several files
		/// return before the effect is set.
		/// </summary>
		private void HandleFileDrag(DragEventArgs e) {
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (files.Length > 1) {
				return;
			}

			string ext = System.IO.Path.GetExtension(files[0]) ;

			if(ext == ".txt" || ext == ".net" || ext == ".mflic" || ext == ".stn" || ext == ".xml") {
				if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
					e.Effect = DragDropEffects.Copy;
				}
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Same loading rules as a drop: an ".xml" file only sets the path and the placeholder,
		/// while any other chosen file has its lines read into the text box.
		/// </summary>
		private void LicenseFileBrowseButtonClick(object sender, EventArgs e)
		{
			FileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.DefaultExt = "";
			openFileDialog1.Title = Properties.Resources.BrowseMFLicensesTitle;
			openFileDialog1.Filter = Properties.Resources.MFLicensesFilter;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
                this.labLicFile.Text = openFileDialog1.FileName;
                if (openFileDialog1.FileName.EndsWith(".xml")) {
                    this.ActivateLicenseTextBox.Text = "[Contents hidden]";
                }
                else {
				    string[] lines = File.ReadAllLines(openFileDialog1.FileName);
				    this.ActivateLicenseTextBox.Text = "";

				    foreach (string l in lines) {
					    this.ActivateLicenseTextBox.Text += l + Environment.NewLine;
				    }
                }

			}
		}

        private void ManualAuthorizationButton_Click(object sender, EventArgs e) {
			ShowManualAuthorizationInfoDialog();
		}

		/// <summary>
		/// Hands the current authorization code to the dialog and shows the code box and its label
		/// only when a code has been entered.
		/// </summary>
		private void ShowManualAuthorizationInfoDialog() {
			ManualAuthorisationInfo manualAuthorisationInfo = new ManualAuthorisationInfo();
			manualAuthorisationInfo.textBoxAuthCode.Text = this.AuthStringTextBox.Text;
			manualAuthorisationInfo.textBoxAuthCode.Visible = manualAuthorisationInfo.textBoxAuthCode.Text.Length > 0;
			manualAuthorisationInfo.labAuthCode.Visible = manualAuthorisationInfo.textBoxAuthCode.Text.Length > 0;
			manualAuthorisationInfo.ShowDialog();
		}

		private void picError_Click(object sender, EventArgs e) {
		
		}

		/// <summary>
		/// The hit test uses the current mouse position converted to list coordinates. A click in
		/// column 2 opens license details; a click in column 6 with a non-empty action selects the
		/// row first, because RevokeOrRemove reads LicenseStatusListView's selected index, and then
		/// starts the revoke or remove.
		/// </summary>
		private void LicenseStatusListView_MouseClick(object sender, MouseEventArgs e) {
			if (sender == LicenseStatusListView) {
				int clickX = e.X;
				int clickY = e.Y;
				Point clickPoint;

                clickPoint = LicenseStatusListView.PointToClient(Control.MousePosition);
			    ListViewHitTestInfo hitTestInfo = LicenseStatusListView.HitTest(clickPoint);
			    int subItemNumber = hitTestInfo.Item.SubItems.IndexOf(hitTestInfo.SubItem);

				if (2 == subItemNumber) {
					ShowLicenseDetails(hitTestInfo.Item.Tag as Licenses.ProductRow) ;
				} 
				else if (6 == subItemNumber 
					  && hitTestInfo.Item.Text != "" ) {
					Licenses.ProductRow productData = hitTestInfo.Item.Tag as Licenses.ProductRow ;
					if (hitTestInfo.Item.SubItems[6].Text != "") {
						hitTestInfo.Item.Selected = true;
						RevokeOrRemove(productData);
					}
				}
			}
		}

		/// <summary>
		/// A click in column 4 of RevokeListView starts RevokeOrRemove for that row's product.
		/// </summary>
		private void RevokeListView_MouseClick(object sender, MouseEventArgs e) {
            if (sender == RevokeListView) {

                Point clickPoint;

                clickPoint = RevokeListView.PointToClient(Control.MousePosition);
                ListViewHitTestInfo hitTestInfo = RevokeListView.HitTest(clickPoint);
				int subItemNumber = hitTestInfo.Item.SubItems.IndexOf(hitTestInfo.SubItem);

				if (4 == subItemNumber) {
					Licenses.ProductRow productData =  hitTestInfo.Item.Tag as Licenses.ProductRow;
					RevokeOrRemove(productData);
				}

			}
		}


		private void labLicFile_DragEnter(object sender, DragEventArgs e) {
			HandleFileDrag(e);
		}

		private void labLicFile_DragDrop(object sender, DragEventArgs e) {
			HandleFileDrop(e);
		}



		/// <summary>
		/// A NativeWindow subclass that drops window messages with either of the two listed codes
		/// before they reach the default handling; it acts only on a window handle assigned to it
		/// elsewhere.
		/// </summary>
		public class NativeTextBox: NativeWindow {
			protected override void WndProc(ref Message m) 
			{
				// Listen for operating system messages 
				if (m.Msg == 0x201 || m.Msg == 0x204) {
					return; //the user can't click on us.
				}
				base.WndProc(ref m);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The components container owns the tooltip, timer and context menus created with it
			// in InitializeComponent, so disposing it releases them.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinformInterface));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.advancedConfigurationMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.machineIDSelectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.RepairAdvMachIdentButton = new System.Windows.Forms.Button();
			this.RepairCopyToClipButton = new System.Windows.Forms.Button();
			this.ActivateTabPage = new System.Windows.Forms.TabPage();
			this.ManualAuthorizationPanel = new System.Windows.Forms.Panel();
			this.EnterAuthKeylabel = new System.Windows.Forms.Label();
			this.picError = new System.Windows.Forms.PictureBox();
			this.ActivationAutoIntroSentencelabel = new System.Windows.Forms.Label();
			this.ManualAuthorizationButton = new System.Windows.Forms.Button();
			this.picOK = new System.Windows.Forms.PictureBox();
			this.AuthCodeCountLabel = new System.Windows.Forms.Label();
			this.ActivateMessageLabel = new System.Windows.Forms.Label();
			this.AuthStringTextBox = new System.Windows.Forms.TextBox();
			this.AuthorizeButton = new System.Windows.Forms.Button();
			this.AutomaticActivationPanel = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.labLicFile = new System.Windows.Forms.TextBox();
            this.blankMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ActivateLicenseTextBox = new System.Windows.Forms.TextBox();
			this.LicenseStringslabel = new System.Windows.Forms.Label();
			this.picInstallOK = new System.Windows.Forms.PictureBox();
			this.ActivationLabel = new System.Windows.Forms.LinkLabel();
			this.picInstallError = new System.Windows.Forms.PictureBox();
			this.InstallMessageLabel = new System.Windows.Forms.Label();
			this.Installbtn = new System.Windows.Forms.Button();
			this.ShowUsersbut = new System.Windows.Forms.Button();
			this.RevokeButton = new System.Windows.Forms.Button();
			this.linkContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.LinkMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.MainTabControl = new System.Windows.Forms.TabControl();
			this.LicenseSummaryTabPage = new System.Windows.Forms.TabPage();
			this.labHostWarning = new System.Windows.Forms.Label();
			this.LicenseStatusListView = new System.Windows.Forms.ListView();
			this.ProductNameHdr = new System.Windows.Forms.ColumnHeader();
			this.SrlNoHdr = new System.Windows.Forms.ColumnHeader();

			this.ProductTypeHdr = new System.Windows.Forms.ColumnHeader();
			this.DaysLeftHdr = new System.Windows.Forms.ColumnHeader();
			this.localHdr = new System.Windows.Forms.ColumnHeader();
			this.TotalHdr = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.RefreshServerButton = new System.Windows.Forms.Button();
			this.LicensesIntroSentencelabel = new System.Windows.Forms.Label();
			this.CommuterLicsTabPage = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.labHostWarningCommuter = new System.Windows.Forms.Label();
			this.CommuteMessageLabel = new System.Windows.Forms.Label();
			this.ReturnButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.CommuteButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CommuterListView = new System.Windows.Forms.ListView();
			this.productHeader1 = new System.Windows.Forms.ColumnHeader();

			this.CommuteAvailableHeader1 = new System.Windows.Forms.ColumnHeader();
			this.Commuted = new System.Windows.Forms.ColumnHeader();
			this.commuteLeftHeader1 = new System.Windows.Forms.ColumnHeader();
			this.commuterContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.showClientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RevokeTabPage = new System.Windows.Forms.TabPage();
			this.labHostWarningRevoke = new System.Windows.Forms.Label();
			this.CheckInUseLabel = new System.Windows.Forms.Label();
			this.RevokeUninstallLabel1 = new System.Windows.Forms.Label();
			this.RevokeListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();

			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.RevokeIntroSentencelabel = new System.Windows.Forms.Label();
			this.RepairTabPage = new System.Windows.Forms.TabPage();
			this.NowCallSupportSentencelabel = new System.Windows.Forms.Label();
			this.RepairLockCodeLabel = new System.Windows.Forms.Label();
			this.RepairYourMachineIslabel = new System.Windows.Forms.Label();
			this.repairIntroSentencelabel = new System.Windows.Forms.Label();
			this.RepairMessageLabel = new System.Windows.Forms.Label();
			this.ProcessRepairButton = new System.Windows.Forms.Button();
			this.CleanCodeTextBox = new System.Windows.Forms.TextBox();
			this.EnterRepairCodeSentencelabel = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cesHelp = new System.Windows.Forms.HelpProvider();
            this.statusStrip1 = new System.Windows.Forms.StatusStripEx();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2v = new System.Windows.Forms.ToolStripStatusLabel();
            this.TopMostTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.labGracePeriod = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.ActivateTabPage.SuspendLayout();
			this.ManualAuthorizationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picOK)).BeginInit();
			this.AutomaticActivationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInstallOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picInstallError)).BeginInit();
			this.linkContextMenu.SuspendLayout();
			this.MainTabControl.SuspendLayout();
			this.LicenseSummaryTabPage.SuspendLayout();
			this.CommuterLicsTabPage.SuspendLayout();
			this.commuterContextMenu.SuspendLayout();
			this.RevokeTabPage.SuspendLayout();
			this.RepairTabPage.SuspendLayout();
			this.panel4.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			this.cesHelp.SetShowHelp(this.menuStrip1, ((bool)(resources.GetObject("menuStrip1.ShowHelp"))));
			this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator4,
            this.selectAllToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Click += new System.EventHandler(this.toolStripSeparator4_Click);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedConfigurationMenuItem1,
            this.machineIDSelectorToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
			// 
			// advancedConfigurationMenuItem1
			// 
			this.advancedConfigurationMenuItem1.Name = "advancedConfigurationMenuItem1";
			resources.ApplyResources(this.advancedConfigurationMenuItem1, "advancedConfigurationMenuItem1");
			this.advancedConfigurationMenuItem1.Click += new System.EventHandler(this.advancedConfiguratinToolStripMenuItem_Click);
			// 
			// machineIDSelectorToolStripMenuItem
			// 
			this.machineIDSelectorToolStripMenuItem.Name = "machineIDSelectorToolStripMenuItem";
			resources.ApplyResources(this.machineIDSelectorToolStripMenuItem, "machineIDSelectorToolStripMenuItem");
			this.machineIDSelectorToolStripMenuItem.Click += new System.EventHandler(this.machineIDSelectorToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
			// 
			// indexToolStripMenuItem
			// 
			this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
			resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
			this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
			// 
			// searchToolStripMenuItem
			// 
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
			this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Click += new System.EventHandler(this.toolStripSeparator5_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			this.toolTip1.ToolTipTitle = "License System Administration";
			// 
			// RepairAdvMachIdentButton
			// 
			resources.ApplyResources(this.RepairAdvMachIdentButton, "RepairAdvMachIdentButton");
			this.RepairAdvMachIdentButton.Name = "RepairAdvMachIdentButton";
			this.cesHelp.SetShowHelp(this.RepairAdvMachIdentButton, ((bool)(resources.GetObject("RepairAdvMachIdentButton.ShowHelp"))));
			this.toolTip1.SetToolTip(this.RepairAdvMachIdentButton, resources.GetString("RepairAdvMachIdentButton.ToolTip"));
			this.RepairAdvMachIdentButton.UseVisualStyleBackColor = true;
			this.RepairAdvMachIdentButton.Click += new System.EventHandler(this.RepairAdvMachIdentButton_Click);
			// 
			// RepairCopyToClipButton
			// 
			resources.ApplyResources(this.RepairCopyToClipButton, "RepairCopyToClipButton");
			this.RepairCopyToClipButton.Name = "RepairCopyToClipButton";
			this.cesHelp.SetShowHelp(this.RepairCopyToClipButton, ((bool)(resources.GetObject("RepairCopyToClipButton.ShowHelp"))));
			this.toolTip1.SetToolTip(this.RepairCopyToClipButton, resources.GetString("RepairCopyToClipButton.ToolTip"));
			this.RepairCopyToClipButton.UseVisualStyleBackColor = true;
			this.RepairCopyToClipButton.Click += new System.EventHandler(this.RepairCopyToClipButton_Click);
			// 
			// ActivateTabPage
			// 
			this.ActivateTabPage.BackColor = System.Drawing.Color.White;
			this.ActivateTabPage.Controls.Add(this.ManualAuthorizationPanel);
			this.ActivateTabPage.Controls.Add(this.AutomaticActivationPanel);
			resources.ApplyResources(this.ActivateTabPage, "ActivateTabPage");
			this.ActivateTabPage.Name = "ActivateTabPage";
			this.cesHelp.SetShowHelp(this.ActivateTabPage, ((bool)(resources.GetObject("ActivateTabPage.ShowHelp"))));
			this.toolTip1.SetToolTip(this.ActivateTabPage, resources.GetString("ActivateTabPage.ToolTip"));
			this.ActivateTabPage.UseVisualStyleBackColor = true;
			this.ActivateTabPage.Click += new System.EventHandler(this.ActivateTabPage_Click);
			// 
			// ManualAuthorizationPanel
			// 
			this.ManualAuthorizationPanel.Controls.Add(this.EnterAuthKeylabel);
			this.ManualAuthorizationPanel.Controls.Add(this.picError);
			this.ManualAuthorizationPanel.Controls.Add(this.ActivationAutoIntroSentencelabel);
			this.ManualAuthorizationPanel.Controls.Add(this.ManualAuthorizationButton);
			this.ManualAuthorizationPanel.Controls.Add(this.picOK);
			this.ManualAuthorizationPanel.Controls.Add(this.AuthCodeCountLabel);
			this.ManualAuthorizationPanel.Controls.Add(this.ActivateMessageLabel);
			this.ManualAuthorizationPanel.Controls.Add(this.AuthStringTextBox);
			this.ManualAuthorizationPanel.Controls.Add(this.AuthorizeButton);
			resources.ApplyResources(this.ManualAuthorizationPanel, "ManualAuthorizationPanel");
			this.ManualAuthorizationPanel.Name = "ManualAuthorizationPanel";
			this.cesHelp.SetShowHelp(this.ManualAuthorizationPanel, ((bool)(resources.GetObject("ManualAuthorizationPanel.ShowHelp"))));
			this.ManualAuthorizationPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ManualAuthorizationPanel_Paint);
			// 
			// EnterAuthKeylabel
			// 
			resources.ApplyResources(this.EnterAuthKeylabel, "EnterAuthKeylabel");
			this.EnterAuthKeylabel.Name = "EnterAuthKeylabel";
			this.cesHelp.SetShowHelp(this.EnterAuthKeylabel, ((bool)(resources.GetObject("EnterAuthKeylabel.ShowHelp"))));
			this.EnterAuthKeylabel.Click += new System.EventHandler(this.EnterAuthKeylabel_Click);
			// 
			// picError
			// 
			this.picError.Image = global::AdminTool.Properties.Resources.Critical;
			resources.ApplyResources(this.picError, "picError");
			this.picError.Name = "picError";
			this.cesHelp.SetShowHelp(this.picError, ((bool)(resources.GetObject("picError.ShowHelp"))));
			this.picError.TabStop = false;
			this.picError.Click += new System.EventHandler(this.picError_Click);
			// 
			// ActivationAutoIntroSentencelabel
			// 
			resources.ApplyResources(this.ActivationAutoIntroSentencelabel, "ActivationAutoIntroSentencelabel");
			this.ActivationAutoIntroSentencelabel.Name = "ActivationAutoIntroSentencelabel";
			this.cesHelp.SetShowHelp(this.ActivationAutoIntroSentencelabel, ((bool)(resources.GetObject("ActivationAutoIntroSentencelabel.ShowHelp"))));
			this.ActivationAutoIntroSentencelabel.Click += new System.EventHandler(this.ActivationAutoIntroSentencelabel_Click);
			// 
			// ManualAuthorizationButton
			// 
			resources.ApplyResources(this.ManualAuthorizationButton, "ManualAuthorizationButton");
			this.ManualAuthorizationButton.Name = "ManualAuthorizationButton";
			this.cesHelp.SetShowHelp(this.ManualAuthorizationButton, ((bool)(resources.GetObject("ManualAuthorizationButton.ShowHelp"))));
			this.ManualAuthorizationButton.UseVisualStyleBackColor = true;
			this.ManualAuthorizationButton.Click += new System.EventHandler(this.ManualAuthorizationButton_Click);
			// 
			// picOK
			// 
			this.picOK.Image = global::AdminTool.Properties.Resources.OK;
			resources.ApplyResources(this.picOK, "picOK");
			this.picOK.Name = "picOK";
			this.cesHelp.SetShowHelp(this.picOK, ((bool)(resources.GetObject("picOK.ShowHelp"))));
			this.picOK.TabStop = false;
			// 
			// AuthCodeCountLabel
			// 
			resources.ApplyResources(this.AuthCodeCountLabel, "AuthCodeCountLabel");
			this.AuthCodeCountLabel.Name = "AuthCodeCountLabel";
			this.cesHelp.SetShowHelp(this.AuthCodeCountLabel, ((bool)(resources.GetObject("AuthCodeCountLabel.ShowHelp"))));
			// 
			// ActivateMessageLabel
			// 
			resources.ApplyResources(this.ActivateMessageLabel, "ActivateMessageLabel");
			this.ActivateMessageLabel.ForeColor = System.Drawing.Color.Red;
			this.ActivateMessageLabel.Name = "ActivateMessageLabel";
			this.cesHelp.SetShowHelp(this.ActivateMessageLabel, ((bool)(resources.GetObject("ActivateMessageLabel.ShowHelp"))));
			this.ActivateMessageLabel.Click += new System.EventHandler(this.ActivateMessageLabel_Click);
			// 
			// AuthStringTextBox
			// 
			resources.ApplyResources(this.AuthStringTextBox, "AuthStringTextBox");
			this.AuthStringTextBox.Name = "AuthStringTextBox";
			this.cesHelp.SetShowHelp(this.AuthStringTextBox, ((bool)(resources.GetObject("AuthStringTextBox.ShowHelp"))));
			this.toolTip1.SetToolTip(this.AuthStringTextBox, resources.GetString("AuthStringTextBox.ToolTip"));
			this.AuthStringTextBox.TextChanged += new System.EventHandler(this.AuthStringTextBox_TextChanged);
			this.AuthStringTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AuthStringTextBox_KeyDown);
			// 
			// AuthorizeButton
			// 
			resources.ApplyResources(this.AuthorizeButton, "AuthorizeButton");
			this.AuthorizeButton.Name = "AuthorizeButton";
			this.cesHelp.SetShowHelp(this.AuthorizeButton, ((bool)(resources.GetObject("AuthorizeButton.ShowHelp"))));
			this.toolTip1.SetToolTip(this.AuthorizeButton, resources.GetString("AuthorizeButton.ToolTip"));
			this.AuthorizeButton.UseVisualStyleBackColor = true;
			this.AuthorizeButton.Click += new System.EventHandler(this.ActivateButton_Click);
			// 
			// AutomaticActivationPanel
			// 
			resources.ApplyResources(this.AutomaticActivationPanel, "AutomaticActivationPanel");
			this.AutomaticActivationPanel.Controls.Add(this.button1);
			this.AutomaticActivationPanel.Controls.Add(this.labLicFile);
			this.AutomaticActivationPanel.Controls.Add(this.ActivateLicenseTextBox);
			this.AutomaticActivationPanel.Controls.Add(this.LicenseStringslabel);
			this.AutomaticActivationPanel.Controls.Add(this.picInstallOK);
			this.AutomaticActivationPanel.Controls.Add(this.ActivationLabel);
			this.AutomaticActivationPanel.Controls.Add(this.picInstallError);
			this.AutomaticActivationPanel.Controls.Add(this.InstallMessageLabel);
			this.AutomaticActivationPanel.Controls.Add(this.Installbtn);
			this.AutomaticActivationPanel.Name = "AutomaticActivationPanel";
			this.cesHelp.SetShowHelp(this.AutomaticActivationPanel, ((bool)(resources.GetObject("AutomaticActivationPanel.ShowHelp"))));
			this.AutomaticActivationPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.AutomaticActivationPanel_Paint);
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.cesHelp.SetShowHelp(this.button1, ((bool)(resources.GetObject("button1.ShowHelp"))));
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.LicenseFileBrowseButtonClick);
			// 
			// labLicFile
			// 
			this.labLicFile.AllowDrop = true;
			this.labLicFile.BackColor = System.Drawing.SystemColors.Control;
			this.labLicFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.labLicFile, "labLicFile");
			this.labLicFile.Name = "labLicFile";
			this.labLicFile.ReadOnly = true;
			this.cesHelp.SetShowHelp(this.labLicFile, ((bool)(resources.GetObject("labLicFile.ShowHelp"))));
			this.labLicFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.labLicFile_DragDrop);
			this.labLicFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.labLicFile_DragEnter);
			// 
			// ActivateLicenseTextBox
			// 
			this.ActivateLicenseTextBox.AllowDrop = true;
			this.ActivateLicenseTextBox.ContextMenuStrip = this.blankMenuStrip;
			resources.ApplyResources(this.ActivateLicenseTextBox, "ActivateLicenseTextBox");
			this.ActivateLicenseTextBox.Name = "ActivateLicenseTextBox";
			this.cesHelp.SetShowHelp(this.ActivateLicenseTextBox, ((bool)(resources.GetObject("ActivateLicenseTextBox.ShowHelp"))));
			this.toolTip1.SetToolTip(this.ActivateLicenseTextBox, resources.GetString("ActivateLicenseTextBox.ToolTip"));
			this.ActivateLicenseTextBox.TextChanged += new System.EventHandler(this.ActivateLicenseTextBox_TextChanged);
			this.ActivateLicenseTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.ActivateLicenseTextBox_DragDrop);
			this.ActivateLicenseTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.ActivateLicenseTextBox_DragEnter);
			// 
			// blankMenuStrip
			// 
            this.blankMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.blankMenuStrip.Name = "blankMenuStrip";
			resources.ApplyResources(this.blankMenuStrip, "blankMenuStrip");
			// 
			// LicenseStringslabel
			// 
			resources.ApplyResources(this.LicenseStringslabel, "LicenseStringslabel");
			this.LicenseStringslabel.Name = "LicenseStringslabel";
			this.cesHelp.SetShowHelp(this.LicenseStringslabel, ((bool)(resources.GetObject("LicenseStringslabel.ShowHelp"))));
			this.LicenseStringslabel.Click += new System.EventHandler(this.LicenseStringslabel_Click);
			// 
			// picInstallOK
			// 
			this.picInstallOK.Image = global::AdminTool.Properties.Resources.OK;
			resources.ApplyResources(this.picInstallOK, "picInstallOK");
			this.picInstallOK.Name = "picInstallOK";
			this.cesHelp.SetShowHelp(this.picInstallOK, ((bool)(resources.GetObject("picInstallOK.ShowHelp"))));
			this.picInstallOK.TabStop = false;
			// 
			// ActivationLabel
			// 
			resources.ApplyResources(this.ActivationLabel, "ActivationLabel");
			this.ActivationLabel.Name = "ActivationLabel";
			this.cesHelp.SetShowHelp(this.ActivationLabel, ((bool)(resources.GetObject("ActivationLabel.ShowHelp"))));
			// 
			// picInstallError
			// 
			this.picInstallError.Image = global::AdminTool.Properties.Resources.Critical;
			resources.ApplyResources(this.picInstallError, "picInstallError");
			this.picInstallError.Name = "picInstallError";
			this.cesHelp.SetShowHelp(this.picInstallError, ((bool)(resources.GetObject("picInstallError.ShowHelp"))));
			this.picInstallError.TabStop = false;
			// 
			// InstallMessageLabel
			// 
			resources.ApplyResources(this.InstallMessageLabel, "InstallMessageLabel");
			this.InstallMessageLabel.ForeColor = System.Drawing.Color.Red;
			this.InstallMessageLabel.Name = "InstallMessageLabel";
			this.cesHelp.SetShowHelp(this.InstallMessageLabel, ((bool)(resources.GetObject("InstallMessageLabel.ShowHelp"))));
			// 
			// Installbtn
			// 
			resources.ApplyResources(this.Installbtn, "Installbtn");
			this.Installbtn.Name = "Installbtn";
			this.cesHelp.SetShowHelp(this.Installbtn, ((bool)(resources.GetObject("Installbtn.ShowHelp"))));
			this.Installbtn.UseVisualStyleBackColor = true;
			this.Installbtn.Click += new System.EventHandler(this.Installbtn_Click);
			// 
			// ShowUsersbut
			// 
			resources.ApplyResources(this.ShowUsersbut, "ShowUsersbut");
			this.ShowUsersbut.Name = "ShowUsersbut";
			this.cesHelp.SetShowHelp(this.ShowUsersbut, ((bool)(resources.GetObject("ShowUsersbut.ShowHelp"))));
			this.toolTip1.SetToolTip(this.ShowUsersbut, resources.GetString("ShowUsersbut.ToolTip"));
			this.ShowUsersbut.UseVisualStyleBackColor = true;
			this.ShowUsersbut.Click += new System.EventHandler(this.ShowUsersbut_Click);
			// 
			// RevokeButton
			// 
			resources.ApplyResources(this.RevokeButton, "RevokeButton");
			this.RevokeButton.Name = "RevokeButton";
			this.cesHelp.SetShowHelp(this.RevokeButton, ((bool)(resources.GetObject("RevokeButton.ShowHelp"))));
			this.toolTip1.SetToolTip(this.RevokeButton, resources.GetString("RevokeButton.ToolTip"));
			this.RevokeButton.UseVisualStyleBackColor = true;
			this.RevokeButton.Click += new System.EventHandler(this.RevokeButton_Click);
			// 
			// linkContextMenu
			// 
            this.linkContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.linkContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LinkMenuItemCopy});
			this.linkContextMenu.Name = "linkContextMenu";
			this.cesHelp.SetShowHelp(this.linkContextMenu, ((bool)(resources.GetObject("linkContextMenu.ShowHelp"))));
			resources.ApplyResources(this.linkContextMenu, "linkContextMenu");
			this.linkContextMenu.Click += new System.EventHandler(this.LinkContextClick);
			// 
			// LinkMenuItemCopy
			// 
			this.LinkMenuItemCopy.Name = "LinkMenuItemCopy";
			resources.ApplyResources(this.LinkMenuItemCopy, "LinkMenuItemCopy");
			// 
			// MainTabControl
			// 
			resources.ApplyResources(this.MainTabControl, "MainTabControl");
			this.MainTabControl.Controls.Add(this.LicenseSummaryTabPage);
			this.MainTabControl.Controls.Add(this.ActivateTabPage);
			this.MainTabControl.Controls.Add(this.CommuterLicsTabPage);
			this.MainTabControl.Controls.Add(this.RevokeTabPage);
			this.MainTabControl.Controls.Add(this.RepairTabPage);
			this.MainTabControl.Name = "MainTabControl";
			this.MainTabControl.SelectedIndex = 0;
			this.cesHelp.SetShowHelp(this.MainTabControl, ((bool)(resources.GetObject("MainTabControl.ShowHelp"))));
			this.MainTabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// LicenseSummaryTabPage
			// 
			this.LicenseSummaryTabPage.BackColor = System.Drawing.Color.White;
			this.LicenseSummaryTabPage.Controls.Add(this.labGracePeriod);
			this.LicenseSummaryTabPage.Controls.Add(this.labHostWarning);
			this.LicenseSummaryTabPage.Controls.Add(this.LicenseStatusListView);
			this.LicenseSummaryTabPage.Controls.Add(this.RefreshServerButton);
			this.LicenseSummaryTabPage.Controls.Add(this.LicensesIntroSentencelabel);
			resources.ApplyResources(this.LicenseSummaryTabPage, "LicenseSummaryTabPage");
			this.LicenseSummaryTabPage.Name = "LicenseSummaryTabPage";
			this.cesHelp.SetShowHelp(this.LicenseSummaryTabPage, ((bool)(resources.GetObject("LicenseSummaryTabPage.ShowHelp"))));
			this.LicenseSummaryTabPage.UseVisualStyleBackColor = true;
			this.LicenseSummaryTabPage.Click += new System.EventHandler(this.ServerLicsTabPage_Click);
			// 
			// labHostWarning
			// 
			resources.ApplyResources(this.labHostWarning, "labHostWarning");
			this.labHostWarning.ForeColor = System.Drawing.Color.Red;
			this.labHostWarning.Name = "labHostWarning";
			this.cesHelp.SetShowHelp(this.labHostWarning, ((bool)(resources.GetObject("labHostWarning.ShowHelp"))));
			// 
			// LicenseStatusListView
			// 
			this.LicenseStatusListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProductNameHdr,
            this.SrlNoHdr,
            this.ProductTypeHdr,
            this.DaysLeftHdr,
            this.localHdr,
            this.TotalHdr,
            this.columnHeader6});
			this.LicenseStatusListView.FullRowSelect = true;
			this.LicenseStatusListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.LicenseStatusListView.HideSelection = false;
			resources.ApplyResources(this.LicenseStatusListView, "LicenseStatusListView");
			this.LicenseStatusListView.Name = "LicenseStatusListView";
			this.LicenseStatusListView.ShowGroups = false;
			this.cesHelp.SetShowHelp(this.LicenseStatusListView, ((bool)(resources.GetObject("LicenseStatusListView.ShowHelp"))));
			this.LicenseStatusListView.UseCompatibleStateImageBehavior = false;
			this.LicenseStatusListView.View = System.Windows.Forms.View.Details;
			this.LicenseStatusListView.DoubleClick += new System.EventHandler(this.LicenseStatusListView_DoubleClick);
			this.LicenseStatusListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LicenseStatusListView_MouseClick);
			// 
			// ProductNameHdr
			// 
			resources.ApplyResources(this.ProductNameHdr, "ProductNameHdr");
			// 
			// SrlNoHdr
			// 
			resources.ApplyResources(this.SrlNoHdr, "SrlNoHdr");
			// 
			// ProductTypeHdr
			// 
			resources.ApplyResources(this.ProductTypeHdr, "ProductTypeHdr");
			// 
			// DaysLeftHdr
			// 
			resources.ApplyResources(this.DaysLeftHdr, "DaysLeftHdr");
			// 
			// localHdr
			// 
			resources.ApplyResources(this.localHdr, "localHdr");
			// 
			// TotalHdr
			// 
			resources.ApplyResources(this.TotalHdr, "TotalHdr");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// RefreshServerButton
			// 
			resources.ApplyResources(this.RefreshServerButton, "RefreshServerButton");
			this.RefreshServerButton.Name = "RefreshServerButton";
			this.cesHelp.SetShowHelp(this.RefreshServerButton, ((bool)(resources.GetObject("RefreshServerButton.ShowHelp"))));
			this.RefreshServerButton.UseVisualStyleBackColor = true;
			this.RefreshServerButton.Click += new System.EventHandler(this.RefreshServerButton_Click);
			// 
			// LicensesIntroSentencelabel
			// 
			resources.ApplyResources(this.LicensesIntroSentencelabel, "LicensesIntroSentencelabel");
			this.LicensesIntroSentencelabel.Name = "LicensesIntroSentencelabel";
			this.cesHelp.SetShowHelp(this.LicensesIntroSentencelabel, ((bool)(resources.GetObject("LicensesIntroSentencelabel.ShowHelp"))));
			this.LicensesIntroSentencelabel.Click += new System.EventHandler(this.LicensesIntroSentencelabel_Click);
			// 
			// CommuterLicsTabPage
			// 
			this.CommuterLicsTabPage.Controls.Add(this.label4);
			this.CommuterLicsTabPage.Controls.Add(this.ShowUsersbut);
			this.CommuterLicsTabPage.Controls.Add(this.labHostWarningCommuter);
			this.CommuterLicsTabPage.Controls.Add(this.CommuteMessageLabel);
			this.CommuterLicsTabPage.Controls.Add(this.ReturnButton);
			this.CommuterLicsTabPage.Controls.Add(this.label3);
			this.CommuterLicsTabPage.Controls.Add(this.CommuteButton);
			this.CommuterLicsTabPage.Controls.Add(this.label2);
			this.CommuterLicsTabPage.Controls.Add(this.label1);
			this.CommuterLicsTabPage.Controls.Add(this.CommuterListView);
			resources.ApplyResources(this.CommuterLicsTabPage, "CommuterLicsTabPage");
			this.CommuterLicsTabPage.Name = "CommuterLicsTabPage";
			this.cesHelp.SetShowHelp(this.CommuterLicsTabPage, ((bool)(resources.GetObject("CommuterLicsTabPage.ShowHelp"))));
			this.CommuterLicsTabPage.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.cesHelp.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			// 
			// labHostWarningCommuter
			// 
			resources.ApplyResources(this.labHostWarningCommuter, "labHostWarningCommuter");
			this.labHostWarningCommuter.ForeColor = System.Drawing.Color.Red;
			this.labHostWarningCommuter.Name = "labHostWarningCommuter";
			this.cesHelp.SetShowHelp(this.labHostWarningCommuter, ((bool)(resources.GetObject("labHostWarningCommuter.ShowHelp"))));
			// 
			// CommuteMessageLabel
			// 
			resources.ApplyResources(this.CommuteMessageLabel, "CommuteMessageLabel");
			this.CommuteMessageLabel.ForeColor = System.Drawing.Color.Red;
			this.CommuteMessageLabel.Name = "CommuteMessageLabel";
			this.cesHelp.SetShowHelp(this.CommuteMessageLabel, ((bool)(resources.GetObject("CommuteMessageLabel.ShowHelp"))));
			// 
			// ReturnButton
			// 
			resources.ApplyResources(this.ReturnButton, "ReturnButton");
			this.ReturnButton.Name = "ReturnButton";
			this.cesHelp.SetShowHelp(this.ReturnButton, ((bool)(resources.GetObject("ReturnButton.ShowHelp"))));
			this.ReturnButton.UseVisualStyleBackColor = true;
			this.ReturnButton.Click += new System.EventHandler(this.ReturnButton_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.cesHelp.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			// 
			// CommuteButton
			// 
			resources.ApplyResources(this.CommuteButton, "CommuteButton");
			this.CommuteButton.Name = "CommuteButton";
			this.cesHelp.SetShowHelp(this.CommuteButton, ((bool)(resources.GetObject("CommuteButton.ShowHelp"))));
			this.CommuteButton.UseVisualStyleBackColor = true;
			this.CommuteButton.Click += new System.EventHandler(this.CommuteButton_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.cesHelp.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.cesHelp.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// CommuterListView
			// 
			this.CommuterListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.productHeader1,
            this.CommuteAvailableHeader1,
            this.Commuted,
            this.commuteLeftHeader1});
			this.CommuterListView.ContextMenuStrip = this.commuterContextMenu;
			this.CommuterListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.CommuterListView.HideSelection = false;
			resources.ApplyResources(this.CommuterListView, "CommuterListView");
			this.CommuterListView.MultiSelect = false;
			this.CommuterListView.Name = "CommuterListView";
			this.cesHelp.SetShowHelp(this.CommuterListView, ((bool)(resources.GetObject("CommuterListView.ShowHelp"))));
			this.CommuterListView.UseCompatibleStateImageBehavior = false;
			this.CommuterListView.View = System.Windows.Forms.View.Details;
			this.CommuterListView.SelectedIndexChanged += new System.EventHandler(this.CommuterListView_SelectedIndexChanged);
			// 
			// productHeader1
			// 
			resources.ApplyResources(this.productHeader1, "productHeader1");
			// 
			// CommuteAvailableHeader1
			// 
			resources.ApplyResources(this.CommuteAvailableHeader1, "CommuteAvailableHeader1");
			// 
			// Commuted
			// 
			resources.ApplyResources(this.Commuted, "Commuted");
			// 
			// commuteLeftHeader1
			// 
			resources.ApplyResources(this.commuteLeftHeader1, "commuteLeftHeader1");
			// 
			// commuterContextMenu
			// 
            this.commuterContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.commuterContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showClientsToolStripMenuItem});
			this.commuterContextMenu.Name = "commuterContextMenu";
			this.cesHelp.SetShowHelp(this.commuterContextMenu, ((bool)(resources.GetObject("commuterContextMenu.ShowHelp"))));
			resources.ApplyResources(this.commuterContextMenu, "commuterContextMenu");
			this.commuterContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.commuterContextMenu_Opening);
			// 
			// showClientsToolStripMenuItem
			// 
			this.showClientsToolStripMenuItem.Name = "showClientsToolStripMenuItem";
			resources.ApplyResources(this.showClientsToolStripMenuItem, "showClientsToolStripMenuItem");
			this.showClientsToolStripMenuItem.Click += new System.EventHandler(this.showClientsToolStripMenuItem_Click);
			// 
			// RevokeTabPage
			// 
			this.RevokeTabPage.BackColor = System.Drawing.Color.White;
			this.RevokeTabPage.Controls.Add(this.labHostWarningRevoke);
			this.RevokeTabPage.Controls.Add(this.CheckInUseLabel);
			this.RevokeTabPage.Controls.Add(this.RevokeUninstallLabel1);
			this.RevokeTabPage.Controls.Add(this.RevokeListView);
			this.RevokeTabPage.Controls.Add(this.RevokeButton);
			this.RevokeTabPage.Controls.Add(this.RevokeIntroSentencelabel);
			this.RevokeTabPage.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.RevokeTabPage, "RevokeTabPage");
			this.RevokeTabPage.Name = "RevokeTabPage";
			this.cesHelp.SetShowHelp(this.RevokeTabPage, ((bool)(resources.GetObject("RevokeTabPage.ShowHelp"))));
			this.RevokeTabPage.UseVisualStyleBackColor = true;
			this.RevokeTabPage.Click += new System.EventHandler(this.RevokeTabPage_Click);
			// 
			// labHostWarningRevoke
			// 
			resources.ApplyResources(this.labHostWarningRevoke, "labHostWarningRevoke");
			this.labHostWarningRevoke.ForeColor = System.Drawing.Color.Red;
			this.labHostWarningRevoke.Name = "labHostWarningRevoke";
			this.cesHelp.SetShowHelp(this.labHostWarningRevoke, ((bool)(resources.GetObject("labHostWarningRevoke.ShowHelp"))));
			// 
			// CheckInUseLabel
			// 
			resources.ApplyResources(this.CheckInUseLabel, "CheckInUseLabel");
			this.CheckInUseLabel.Name = "CheckInUseLabel";
			this.cesHelp.SetShowHelp(this.CheckInUseLabel, ((bool)(resources.GetObject("CheckInUseLabel.ShowHelp"))));
			// 
			// RevokeUninstallLabel1
			// 
			this.RevokeUninstallLabel1.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.RevokeUninstallLabel1, "RevokeUninstallLabel1");
			this.RevokeUninstallLabel1.Name = "RevokeUninstallLabel1";
			this.cesHelp.SetShowHelp(this.RevokeUninstallLabel1, ((bool)(resources.GetObject("RevokeUninstallLabel1.ShowHelp"))));
			// 
			// RevokeListView
			// 
			this.RevokeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3,
            this.columnHeader5});
			this.RevokeListView.FullRowSelect = true;
			this.RevokeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.RevokeListView.HideSelection = false;
			resources.ApplyResources(this.RevokeListView, "RevokeListView");
			this.RevokeListView.MultiSelect = false;
			this.RevokeListView.Name = "RevokeListView";
			this.cesHelp.SetShowHelp(this.RevokeListView, ((bool)(resources.GetObject("RevokeListView.ShowHelp"))));
			this.RevokeListView.UseCompatibleStateImageBehavior = false;
			this.RevokeListView.View = System.Windows.Forms.View.Details;
			this.RevokeListView.SelectedIndexChanged += new System.EventHandler(this.RevokeListView_SelectedIndexChanged);
			this.RevokeListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RevokeListView_MouseClick);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// RevokeIntroSentencelabel
			// 
			resources.ApplyResources(this.RevokeIntroSentencelabel, "RevokeIntroSentencelabel");
			this.RevokeIntroSentencelabel.Name = "RevokeIntroSentencelabel";
			this.cesHelp.SetShowHelp(this.RevokeIntroSentencelabel, ((bool)(resources.GetObject("RevokeIntroSentencelabel.ShowHelp"))));
			this.RevokeIntroSentencelabel.Click += new System.EventHandler(this.RevokeIntroSentencelabel_Click);
			// 
			// RepairTabPage
			// 
			this.RepairTabPage.BackColor = System.Drawing.Color.White;
			this.RepairTabPage.Controls.Add(this.NowCallSupportSentencelabel);
			this.RepairTabPage.Controls.Add(this.RepairCopyToClipButton);
			this.RepairTabPage.Controls.Add(this.RepairAdvMachIdentButton);
			this.RepairTabPage.Controls.Add(this.RepairLockCodeLabel);
			this.RepairTabPage.Controls.Add(this.RepairYourMachineIslabel);
			this.RepairTabPage.Controls.Add(this.repairIntroSentencelabel);
			this.RepairTabPage.Controls.Add(this.RepairMessageLabel);
			this.RepairTabPage.Controls.Add(this.ProcessRepairButton);
			this.RepairTabPage.Controls.Add(this.CleanCodeTextBox);
			this.RepairTabPage.Controls.Add(this.EnterRepairCodeSentencelabel);
			resources.ApplyResources(this.RepairTabPage, "RepairTabPage");
			this.RepairTabPage.Name = "RepairTabPage";
			this.cesHelp.SetShowHelp(this.RepairTabPage, ((bool)(resources.GetObject("RepairTabPage.ShowHelp"))));
			this.RepairTabPage.UseVisualStyleBackColor = true;
			this.RepairTabPage.Click += new System.EventHandler(this.RepairTabPage_Click);
			// 
			// NowCallSupportSentencelabel
			// 
			resources.ApplyResources(this.NowCallSupportSentencelabel, "NowCallSupportSentencelabel");
			this.NowCallSupportSentencelabel.Name = "NowCallSupportSentencelabel";
			this.cesHelp.SetShowHelp(this.NowCallSupportSentencelabel, ((bool)(resources.GetObject("NowCallSupportSentencelabel.ShowHelp"))));
			this.NowCallSupportSentencelabel.Click += new System.EventHandler(this.NowCallSupportSentencelabel_Click);
			// 
			// RepairLockCodeLabel
			// 
			resources.ApplyResources(this.RepairLockCodeLabel, "RepairLockCodeLabel");
			this.RepairLockCodeLabel.Name = "RepairLockCodeLabel";
			this.cesHelp.SetShowHelp(this.RepairLockCodeLabel, ((bool)(resources.GetObject("RepairLockCodeLabel.ShowHelp"))));
			this.RepairLockCodeLabel.Click += new System.EventHandler(this.RepairLockCodeLabel_Click);
			// 
			// RepairYourMachineIslabel
			// 
			resources.ApplyResources(this.RepairYourMachineIslabel, "RepairYourMachineIslabel");
			this.RepairYourMachineIslabel.Name = "RepairYourMachineIslabel";
			this.cesHelp.SetShowHelp(this.RepairYourMachineIslabel, ((bool)(resources.GetObject("RepairYourMachineIslabel.ShowHelp"))));
			this.RepairYourMachineIslabel.Click += new System.EventHandler(this.RepairYourMachineIslabel_Click);
			// 
			// repairIntroSentencelabel
			// 
			resources.ApplyResources(this.repairIntroSentencelabel, "repairIntroSentencelabel");
			this.repairIntroSentencelabel.Name = "repairIntroSentencelabel";
			this.cesHelp.SetShowHelp(this.repairIntroSentencelabel, ((bool)(resources.GetObject("repairIntroSentencelabel.ShowHelp"))));
			this.repairIntroSentencelabel.Click += new System.EventHandler(this.repairIntroSentencelabel_Click);
			// 
			// RepairMessageLabel
			// 
			resources.ApplyResources(this.RepairMessageLabel, "RepairMessageLabel");
			this.RepairMessageLabel.ForeColor = System.Drawing.Color.Red;
			this.RepairMessageLabel.Name = "RepairMessageLabel";
			this.cesHelp.SetShowHelp(this.RepairMessageLabel, ((bool)(resources.GetObject("RepairMessageLabel.ShowHelp"))));
			this.RepairMessageLabel.Click += new System.EventHandler(this.RepairMessageLabel_Click);
			// 
			// ProcessRepairButton
			// 
			resources.ApplyResources(this.ProcessRepairButton, "ProcessRepairButton");
			this.ProcessRepairButton.Name = "ProcessRepairButton";
			this.cesHelp.SetShowHelp(this.ProcessRepairButton, ((bool)(resources.GetObject("ProcessRepairButton.ShowHelp"))));
			this.ProcessRepairButton.UseVisualStyleBackColor = true;
			this.ProcessRepairButton.Click += new System.EventHandler(this.ProcessRepairButton_Click);
			// 
			// CleanCodeTextBox
			// 
			resources.ApplyResources(this.CleanCodeTextBox, "CleanCodeTextBox");
			this.CleanCodeTextBox.Name = "CleanCodeTextBox";
			this.cesHelp.SetShowHelp(this.CleanCodeTextBox, ((bool)(resources.GetObject("CleanCodeTextBox.ShowHelp"))));
			this.CleanCodeTextBox.TextChanged += new System.EventHandler(this.CleanCodeTextBox_TextChanged);
			// 
			// EnterRepairCodeSentencelabel
			// 
			resources.ApplyResources(this.EnterRepairCodeSentencelabel, "EnterRepairCodeSentencelabel");
			this.EnterRepairCodeSentencelabel.Name = "EnterRepairCodeSentencelabel";
			this.cesHelp.SetShowHelp(this.EnterRepairCodeSentencelabel, ((bool)(resources.GetObject("EnterRepairCodeSentencelabel.ShowHelp"))));
			this.EnterRepairCodeSentencelabel.Click += new System.EventHandler(this.EnterRepairCodeSentencelabel_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.MainTabControl);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			this.cesHelp.SetShowHelp(this.panel4, ((bool)(resources.GetObject("panel4.ShowHelp"))));
			// 
			// cesHelp
			// 
			resources.ApplyResources(this.cesHelp, "cesHelp");
			// 
			// statusStrip1
			// 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel2v});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			this.cesHelp.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
			this.statusStrip1.SizingGrip = false;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
			this.toolStripStatusLabel2.Spring = true;
			// 
			// toolStripStatusLabel2v
			// 
			this.toolStripStatusLabel2v.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel2v.Name = "toolStripStatusLabel2v";
			resources.ApplyResources(this.toolStripStatusLabel2v, "toolStripStatusLabel2v");
			// 
			// TopMostTimer
			// 
			this.TopMostTimer.Interval = 2000;
			this.TopMostTimer.Tick += new System.EventHandler(this.TopMostTimer_Tick);
			// 
			// contextMenuStrip1
			// 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// labGracePeriod
			// 
			resources.ApplyResources(this.labGracePeriod, "labGracePeriod");
			this.labGracePeriod.ForeColor = System.Drawing.Color.Red;
			this.labGracePeriod.Name = "labGracePeriod";
			this.cesHelp.SetShowHelp(this.labGracePeriod, ((bool)(resources.GetObject("labGracePeriod.ShowHelp"))));
			// 
			// WinformInterface
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "WinformInterface";
			this.cesHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.WinformInterface_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ActivateTabPage.ResumeLayout(false);
			this.ManualAuthorizationPanel.ResumeLayout(false);
			this.ManualAuthorizationPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picOK)).EndInit();
			this.AutomaticActivationPanel.ResumeLayout(false);
			this.AutomaticActivationPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInstallOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picInstallError)).EndInit();
			this.linkContextMenu.ResumeLayout(false);
			this.MainTabControl.ResumeLayout(false);
			this.LicenseSummaryTabPage.ResumeLayout(false);
			this.LicenseSummaryTabPage.PerformLayout();
			this.CommuterLicsTabPage.ResumeLayout(false);
			this.CommuterLicsTabPage.PerformLayout();
			this.commuterContextMenu.ResumeLayout(false);
			this.RevokeTabPage.ResumeLayout(false);
			this.RevokeTabPage.PerformLayout();
			this.RepairTabPage.ResumeLayout(false);
			this.RepairTabPage.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


   
    }


}
