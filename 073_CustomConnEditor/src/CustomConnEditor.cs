/*
 * A WinForms user control for listing, adding, editing, testing, removing, importing and exporting
 * named ADO.NET connection strings. Each set of entries is held in a catalog picked by DSN kind
 * (System, User or Azure), bitness and framework version. The host calls PerformLoadPostShow once
 * after showing the control; that call creates the DataAccess object ceData, reads the saved
 * startup settings and loads the chosen catalog, and most handlers depend on it. A list selection
 * loads the provider's keys into the property grid, grid edits rewrite the entry's string in
 * ceData, and SaveConfig writes it back. Work needing another bitness or framework goes to
 * separate helper executables, which answer through exit codes, standard output or files. With the
 * all-combinations option on, saves, removals and imports are repeated into the other bitness and
 * framework catalogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MFWizard;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Data.Common;
using System.Data.Odbc;
using ConnEditorLib;
using System.Configuration;
using System.Reflection;
using System.Text;
using System.Resources;
using Microsoft.VisualStudio.VSHelp80;
using System.Security.Permissions;
using System.Security.Principal;
using System.Linq;
using System.Data.OleDb;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;

namespace CustomConnEditor
{
	/// <summary>
	/// The view selection is held twice: in fields (DSNType, bitness, useCLR4) and in the menu
	/// items' Checked states. Many methods read the menu items directly rather than the fields, so
	/// the Process...Selected methods change both together. When adding a code path that changes
	/// the view, update both or the catalog loaded and the catalog written can differ.
	/// </summary>
	public class CustomConnEditor : UserControl
	{
		// class to handle the custom connection editor
		const string encryption_key = "<encryption-key>";
		/// <summary>
		/// Get NXBIN
		/// </summary>
		public string NXBin { get; set; }
		/// <summary>
		/// Pub notifies the hosting window of state changes
		/// </summary>
		public ConEdPublisher Pub { get; set; }
		/// <summary>
		/// originating DSN
		/// </summary>
		String DSN = "";
		/// <summary>
		/// originating Provider
		/// </summary>
		String provider = "";
		/// <summary>
		/// Determines whether the catalog has unsaved changes
		/// </summary>
		bool CatalogUpdated = false;
		/// <summary>
		/// gotFactory - UpdateConnectionString was able to obtain factory
		/// </summary>
		bool gotFactory = false;
		/// <summary>
		/// Determines whether .NET Framework 4.0 or 2.0 is used to populate the PropertyGrid control
		/// </summary>
		bool useCLR4 = true;
		/// <summary>
		/// Determines whether we're initializing the class or user user events
		/// </summary>
		bool isInitialLoad = true;
		/// <summary>
		/// Determines the DSN type: system, user or Azure
		/// </summary>
		DataAccess.DSNKind DSNType;

		/// <summary>
		/// Determines bitness of DSN
		/// </summary>
		Bitness bitness;
		/// <summary>
		/// myData is a class to track variables obtained from the wizard
		/// </summary>
		ConnData myData = new ConnData();
		/// <summary>
		/// Determine if I'm an admin or not i.e. if I'm in Administration group
		/// </summary>
		bool isAdminUser = false;
		/// <summary>
		/// Determine if I'm on a 64bit OS or not i.e. if x86 or x64
		/// </summary>
		bool is64bitOS = false;
		/// <summary>
		/// Determine if I'm a 32bit or 64bit process i.e. if 32bit or 64bit
		/// </summary>
		bool is64bitProcess = false;
		/// <summary>
		/// private Class member variables
		/// </summary>
		DataAccess ceData;
		/// <summary>
		/// Set only by reloadConfig. It is true for User and Azure catalogs, and for any catalog
		/// when the user is an administrator. While it is false, pgConnectInfo_PropertyValueChanged
		/// puts the old value back instead of changing the stored connection string.
		/// </summary>
		bool blnAllowPropertyChanges = false;
		/// <summary>
		/// Gates the error dialogs in CreateNewConnectionString. Saving, adding, removing and
		/// importing clear it before they cause list selection changes, and set it again
		/// afterwards. Without this, every grid reload those changes trigger could raise its own
		/// load-failure dialog.
		/// </summary>
		bool blnAllowUnableLoadPropertiesDialog = false;
		/// <summary>
		/// The four Startup fields are written as one row by SaveStartupSettings and read back by
		/// GetStartupSettings, so the next start reopens the same view. The menu handlers keep them
		/// current. Bitness is held as "32" or "64", the framework as "2" or "4", and the type as a
		/// DSNKind name.
		/// </summary>
		string StartupBitness;
		string StartupCLR;
		string StartupType;
		bool StartupSaveAll;
        /// <summary>
        /// Loaded in the constructor and handed on to ceData, the wizards and myData. GetMessage
        /// returns null while it is null.
        /// </summary>
        private ResourceManager rm;
		/// <summary>
		/// Maps a grid property label to the value it had before its first edit since the last save
		/// or selection change. Later edits of the same key leave the entry alone, so a revert in
		/// lbDSN_SelectedIndexChanged restores the value from before any edits. A null entry makes
		/// the revert delete the key.
		/// </summary>
		Dictionary<string, string> dctKeysAltered = new Dictionary<string, string>();
        /// <summary>
        /// Default key values of the current provider, reloaded when an entry is selected, added or
        /// edited. A stored key whose value equals its default, compared case-insensitively after
        /// stripping one pair of double quotes, is removed from the connection string.
        /// </summary>
        Hashtable ht;
		/// <summary>
		/// True after a wizard add or a grid edit, and cleared on each new selection.
		/// SaveNonSelectedCombinations asks before overwriting same-named entries in the other
		/// catalogs only while this is true.
		/// </summary>
		bool connPropertyWasChanged = false;
		/// <summary>
		/// Typed dataset whose Settings table must hold exactly one row. Any other row count makes
		/// GetStartupSettings fall back to its defaults.
		/// </summary>
		StartupSettings objStartupSettings = new StartupSettings();
        /// <summary>
        /// Text of the context-menu item last clicked. cmsDSNList_Closed acts on it once the menu
        /// has closed, then clears it.
        /// </summary>
        string strContextItemSelected = null;
        /// <summary>
        /// The enum names start with an underscore, so ToString().Substring(1) turns _32bit into
        /// "32bit" and _64bit into "64bit". That form is passed to the helper executables as their
        /// bitness argument.
        /// </summary>
        enum Bitness
		{
			_32bit = 0,
			_64bit = 1
		}
		/// <summary>
		/// Result of the last DoNet35Check, false until a check runs. It decides whether the CLR2
		/// item is enabled, whether a saved CLR2 choice may be restored at start, and whether the
		/// other-framework catalogs are touched when saving or importing all combinations.
		/// </summary>
		bool DotNet35Available = false;
		/// <summary>
		/// Persisted choice of whether to keep reporting a failed .NET 3.5 check. A failure code is
		/// recorded only while this is true, and the warning dialog's stop-asking box writes it
		/// back.
		/// </summary>
		bool StartupCheckNet35;
		/// <summary>
		/// Failure found by CheckForNet35 and shown by NoDotNet35MessageDisplay. NoErr shows
		/// nothing.
		/// </summary>
		Net35Error Net35ErrorToShow = Net35Error.NoErr;
		enum Net35Error
		{
			NoErr = 0,
			ErrNoDotNet35 = 1,
			ErrNoGacFileFound = 2
		}
		/// <summary>
		/// Assembly display name that CheckForNet35 loads for reflection only. The .NET 3.5 check
		/// passes only if this assembly resolves and reports that it came from the global assembly
		/// cache.
		/// </summary>
		private string gac35FileToCheck = @"QuabeVex.SqlData.VPackage, Version=3.8.0.0, Culture=neutral, PublicKeyToken=0412c5e0b2aaa8f0, processorArchitecture=MSIL";
		/// <summary>
		/// Public so the host can switch the .NET 3.5 check off before PerformLoadPostShow.
		/// NoDotNet35MessageDisplay also clears it, so the check and its warning run at most once
		/// unless the host sets it again.
		/// </summary>
		public bool performNet35Check = true;
		/// <summary>
		/// Builds the designer layout and loads the message resources. ceData is not created here,
		/// so every method that touches it requires PerformLoadPostShow to have run first.
		/// </summary>
		public CustomConnEditor()
		{
            InitializeComponent();
            // load resource strings
            rm = new ResourceManager("CustomConnEditor.ErrorMsg", Assembly.GetExecutingAssembly());
            myData.rm = rm;
		}
        /// <summary>
        /// HelpObj points to Help2 Object so we can use the F1 capability
        /// </summary>
        public Help2 HelpObj { get; set; }

		/// <summary>
		/// Stores a new result only while performNet35Check is true. Otherwise DotNet35Available
		/// keeps its previous value, which is false on a new instance.
		/// </summary>
		public void DoNet35Check()
		{
			if (performNet35Check)
			{
				DotNet35Available = CheckForNet35();
			}
			return;
		}

		/// <summary>
		/// Both conditions must hold for true: the registry has a v3.5 key under the framework
		/// setup NDP key, and gac35FileToCheck loads for reflection and reports
		/// GlobalAssemblyCache. A missing v3.5 key or a failed load records an error code, but only
		/// when StartupCheckNet35 is set; any other exception just gives false.
		/// </summary>
		private bool CheckForNet35()
		{
			RegistryKey netKey;
			bool Net35Available = false;
			try
			{
				// OpenSubKey returns null for a missing key, so a missing key early in this chain
				// throws on the next call. That exception lands in the outer catch, which returns
				// false without recording an error code.
				netKey = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey("NET Framework Setup").OpenSubKey("NDP");
				if ((netKey != null) && (netKey.OpenSubKey("v3.5") != null))
				{
					//find if dll exist in GAC
					try
					{
						// ReflectionOnlyLoad throws when the name cannot be resolved. The catch
						// below turns that into the ErrNoGacFileFound case.
						bool GAC=Assembly.ReflectionOnlyLoad(gac35FileToCheck).GlobalAssemblyCache;
						if (GAC == true)
						{
							Net35Available = true;
						}
						else
						{
							Net35Available = false;
						}
					}
					catch
					{
						if (StartupCheckNet35 == true)
						{
							Net35ErrorToShow = Net35Error.ErrNoGacFileFound;
						}
						Net35Available = false;
					}
				}
				else
				{
					if (StartupCheckNet35 == true)
					{
						Net35ErrorToShow = Net35Error.ErrNoDotNet35;
					}
					Net35Available = false;
				}
			}
			catch
			{
				Net35Available = false;
			}
		return Net35Available;
		}

		/// <summary>
		/// Shows the warning for the recorded failure: Err0077 text for a missing framework,
		/// Err0076 text for a missing GAC assembly. The dialog's check box starts from
		/// StartupCheckNet35, and its final state is saved. Exceptions are swallowed, and
		/// performNet35Check is cleared on every path so neither the check nor the message repeats.
		/// </summary>
		private void NoDotNet35MessageDisplay()
		{
			string NoDotNet35String = "";
			try
			{
				if (StartupCheckNet35 == true)
				{
					switch (Net35ErrorToShow)
					{
						case Net35Error.ErrNoDotNet35:
							NoDotNet35String = GetMessage("Err0077");
							break;
						case Net35Error.ErrNoGacFileFound:
							NoDotNet35String = GetMessage("Err0076");
							break;
						default:
							break;
					}

					if (Net35ErrorToShow != Net35Error.NoErr)
					{
						var dlg = new frmDotNet35CheckInfo();
						dlg.setInfoMessage1Text(NoDotNet35String);
						dlg.setIcon(frmDotNet35CheckInfo.SHSTOCKICONID.SIID_WARNING);
						dlg.SetCheckMarkStatus(StartupCheckNet35);
						dlg.ShowDialog();

						// The dialog's stop-asking answer becomes the new StartupCheckNet35 value
						// and is written to the settings file at once.
						SetCheckForDotNet35(dlg.GetStopAskingSetting());
					}
				}
			}
			catch
			{
			}
			performNet35Check = false;
		}

		/// <summary>
		/// Returns true once the value is stored and SaveStartupSettings returns without throwing.
		/// SaveStartupSettings reports its own write failures in a message box and does not
		/// rethrow, so true does not prove the file was written.
		/// </summary>
		private bool SetCheckForDotNet35(bool blnCheckForDotNet35Flag)
		{
			bool RetVal = false;
			try
			{
				StartupCheckNet35 = blnCheckForDotNet35Flag;
				SaveStartupSettings();
				RetVal = true;
			}
			catch
			{
			}
			return RetVal;
		}
        /// <summary>
        /// Determines the appropriate help rid based on the user's selections 
        /// </summary>
        /// <returns>string based on RIDs</returns>
        string DetermineHelp()
        {
            string strRid;

            // Every F1 press maps to this one help keyword. No selection state is consulted.
            strRid = "ADOCONNMAINWINDOW";
            return strRid;
        }
        /// <summary>
        /// processCmd key F1 invokes context sensitive help
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Overriding ProcessCmdKey sees F1 while any child control of this user control has
            // focus. Returning true marks the key handled even when showing help failed, so it is
            // not passed on.
            if (keyData == Keys.F1)
            {
                string strSearchWord;

                strSearchWord = DetermineHelp();

                try
                {
                    // When the host has not injected a help object, an error box is shown instead
                    // of help.
                    if (HelpObj == null)
                    {
                        MessageBox.Show(GetMessage("Err0065"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        HelpObj.DisplayTopicFromF1Keyword(strSearchWord);
                    }
                }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
		/// <summary>
		/// btnAdd_Click - runs the wizard to add a new connection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			//execute the wizard to create a new connection string

			SetupandRunWizard();
		}

		/// <summary>
		/// GetOLE - gets the Wizard OLEDB information for ADO.NET connection string 
		/// </summary>
		/// <returns></returns>
		private string GetOLE()
		{
			string OLESetting = null;
			// Builds a one-pair string from the OLE DB provider picked in the wizard; for example,
			// a provider name X gives Provider=X. The builder's ConnectionString quotes values
			// that contain separator characters.
			OleDbConnectionStringBuilder myOLEDB = new OleDbConnectionStringBuilder("Provider=" + myData.OLEDBProviderSelected);
			OLESetting = myOLEDB.ConnectionString;
			return OLESetting;
		}
		/// <summary>
		/// GetODBC - gets the Wizard ODBC information for ADO.NET connection string 
		/// </summary>
		/// <returns></returns>
		private string GetODBC()
		{
			string ODBCSetting = "";

            // Same for ODBC: the wizard's DSN name becomes a single DSN=name pair.
            OdbcConnectionStringBuilder myODBC = new OdbcConnectionStringBuilder("DSN=" + myData.ODBCdsn);
            ODBCSetting = myODBC.ConnectionString;
            return ODBCSetting;
		}
        /// <summary>
        /// GetMessage - gets a Message resource
        /// </summary>
		/// <param name="MsgId">Message ID string</param>
		/// <returns>Message text</returns>
		public string GetMessage(String MsgId)
		{
            String RetString = null;

            // Looks up in CultureInfo.CurrentCulture, not the UI culture. The result is null when
            // the resource manager is missing or the ID is not found. Callers that concatenate it
            // get empty text, but callers that call methods on it would throw.
            if (rm != null)
            {
                RetString = rm.GetString(MsgId, System.Globalization.CultureInfo.CurrentCulture);
            }

            return RetString;
		}

		/// <summary>
		/// AddDSN - adds the DSN to the catalog for the current provider.
		/// SaveConfig completes the method by saving the catalog and refreshing the LB control.
		/// </summary>
		/// <param name="newDSN">The DSN name to add</param>
		/// <param name="newConnString">The connection string for the new DSN</param>
		/// <returns>true if the DSN was added</returns>
		private bool AddDSN(string newDSN, string newConnString)
		{
			// The menu check states carry the catalog selection (32-bit, CLR2 and Azure flags),
			// and the provider comes from the provider field. ceData reports failure only through
			// ErrMsg, so ErrMsg is checked right after the call.
			ceData.AddDSN(newDSN, provider,ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked, newConnString, sQLAzureToolStripMenuItem.Checked);

            if (ceData.ErrMsg != null)
            {
                MessageBox.Show(ceData.ErrMsg, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

			// DSN must be set before SaveConfig, because SaveNonSelectedCombinations copies and
			// checks the entry named by this field. Overwrite prompting is on for this save.
			DSN = newDSN;
			SaveConfig(true, true, false);
			return true;
		}
		/// <summary>
		/// SetUPandRunWizard executes the Connection Editor Wizard
		/// If OK then
		///    If ODBC or OLEDB then
		///       Gets connection string for ODBC DSN or OLEDB specific provider
		///    Set connPropertyWasChanged to true
		///    Calls method AddDSN to add new connection
		///    Positions DSN list box control (lbDSN) to new DSN
		///    Adds the wizard's connection keys and removes those holding default values
		/// </summary>
		private void SetupandRunWizard()
		{
			// Runs the add-connection wizard, then turns its answers into a new catalog entry in
			// four steps. First the entry is added with a base string (DSN= or Provider= for ODBC
			// and OLE DB, empty otherwise). Then each key from the wizard's grid is written, and
			// SqlClient also gets MultipleActiveResultSets=True. Finally, keys equal to the
			// provider defaults are stripped before a second save.
			Cursor.Current = Cursors.WaitCursor;

			//return new connection string to be used when we create
            string WizTitle = GetMessage("Wiz0008");

			// The wizard receives the current selection as text: "32" or "64", and System, User or
			// Azure. Any DSNKind that is neither System nor User is passed as Azure.
			if (bitness == Bitness._32bit)
			{
				myData.bitness = "32";
			}
			else
			{
				myData.bitness = "64";
			}

			if (DSNType == DataAccess.DSNKind.System)
			{
				myData.DSNType = "System";
			}
			else if (DSNType == DataAccess.DSNKind.User)
			{
				myData.DSNType = "User";
			}
			else
			{
				myData.DSNType = "Azure";
			}
			myData.useCLR4 = useCLR4;
			MFWizardDlg wizDlg = new MFWizardDlg();

			wizDlg.ProgressBar = false;
			wizDlg.StartPosition = FormStartPosition.CenterScreen;
			wizDlg.UserData = myData;
			wizDlg.Text = WizTitle;
 
			// Each page is constructed with a ref to myData. This method reads the answers back
			// from myData once the dialog has closed.
			MFWizAddConnStartPg wizPgConnStartINIT = new MFWizAddConnStartPg(ref this.myData);

			wizDlg.AddMFWizardPage(wizPgConnStartINIT);
			wizPgConnStartINIT.HeaderText = GetMessage("Wiz0009");
			wizPgConnStartINIT.IntroLabel = GetMessage("Wiz0010");

			MFNameConn wizPgNameConn = new MFNameConn(ref this.myData);
			wizPgNameConn.HeadingText = GetMessage("Wiz0011");
			wizPgNameConn.SubHeadingText = GetMessage("Wiz0012");

            wizDlg.AddMFWizardPage(wizPgNameConn);

			MFProviderList wizPgProviderList = new MFProviderList(ref this.myData);
			wizPgProviderList.HeadingText = GetMessage("Wiz0013");
			wizPgProviderList.SubHeadingText = GetMessage("Wiz0014");

            wizDlg.AddMFWizardPage(wizPgProviderList);

            #region ODBC
            MFOdbcDSNList wizPgOdbcDSNList = new MFOdbcDSNList(ref this.myData);
            wizPgOdbcDSNList.HeadingText = GetMessage("Wiz0048");
            wizPgOdbcDSNList.SubHeadingText = GetMessage("Wiz0049");

            wizDlg.AddMFWizardPage(wizPgOdbcDSNList);
            #endregion

			#region OLEDB

			MFOLEDBProviderList wizPgOLEDBList = new MFOLEDBProviderList(ref this.myData);
			wizPgOLEDBList.HeadingText = GetMessage("Wiz0015");
			wizPgOLEDBList.SubHeadingText = GetMessage("Wiz0016");

            wizDlg.AddMFWizardPage(wizPgOLEDBList);
			#endregion

			MFConnDetails wizConnDetails = new MFConnDetails(ref this.myData);
			wizConnDetails.HeadingText = GetMessage("Wiz0017");
			wizConnDetails.SubHeadingText = GetMessage("Wiz0018");

            wizDlg.AddMFWizardPage(wizConnDetails);

			//add end page with replace option
			MFWizAddConnEndPg wizPgConnEND = new MFWizAddConnEndPg(ref this.myData);

			wizDlg.AddMFWizardPage(wizPgConnEND);
			wizPgConnEND.HeaderText = GetMessage("Wiz0019");
			wizPgConnEND.IntroText = GetMessage("Wiz0020");

			// myData is reused across runs, so the provider choices left by an earlier run are
			// cleared before the dialog opens. The current list of entry names is handed over as
			// well.
			myData.ProviderSelected = "";
			myData.OLEDBProviderSelected = "";
			myData.providerLastPicked = "";
			myData.providerOLELastPicked = "";
			myData.DSNList = lbDSN.Items;
            wizDlg.HelpObj = HelpObj;
            wizDlg.rm = rm;

            // A cancel ends the method with an information message only. Nothing has been changed
            // in the catalog at that point.
            if (wizDlg.ShowDialog() == DialogResult.Cancel)
            {
                MessageBox.Show(GetMessage("Wiz0021"), GetMessage("Wiz0022"), MessageBoxButtons.OK,  MessageBoxIcon.Information);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
			string myConnectionString = "";

			// The provider field is overwritten with the wizard's choice before the factory is
			// created, because CreateNewConnectionString and AddDSN both read this field.
			provider = myData.ProviderSelected;

			// Only ODBC and OLE DB get a base string. For any other provider myConnectionString
			// stays empty and the entry starts with no keys until the grid keys are written below.
			switch (provider.ToLower())
			{
				case "system.data.odbc":
					myConnectionString = GetODBC();
					break;
				case "system.data.oledb":
					myConnectionString = GetOLE();
					break;
			}

			//refresh factory; we used this provider but a different one at the next connection	
			gotFactory = CreateNewConnectionString();
			// If the builder for the chosen provider cannot be created, nothing is added and the
			// Err0074 message is shown instead.
			if (gotFactory)
			{
				if (myConnectionString != "")
				{
					ceData.UpdateConnectionString(myConnectionString);
				}

				connPropertyWasChanged = true;
				// AddDSN saves, which reloads the list and selects an entry, so
				// lbDSN_SelectedIndexChanged runs. The flag is cleared so that reload raises no
				// load-failure dialogs. It is set back when AddDSN fails, and at the end of the
				// successful path.
				blnAllowUnableLoadPropertiesDialog = false;
				if (!AddDSN(myData.DSN, myConnectionString))
				{
					blnAllowUnableLoadPropertiesDialog = true;
					return;
				}

				// The list is sorted, so the new entry's position is found by name rather than
				// assumed.
				lbDSN.SelectedIndex = lbDSN.Items.IndexOf(myData.DSN);

				// blnbitness is the 32-bit flag that UpdateConnectionString and RemoveKey expect.
				// Their last argument is the CLR2 flag, hence !useCLR4.
				bool blnbitness;
				if (myData.bitness == "32")
				{
					blnbitness = true;
				}
				else
				{
					blnbitness = false;
				}

				// The wizard returns its keys as DataGridView rows, with cell 0 the key and cell 1
				// the value. A failure on any key shows the trimmed error and returns before the
				// second save, so later keys are not written.
				if (myData.connectionKeysValues != null)
				{
					//add all connection keys to the catalog
					foreach (DataGridViewRow dr in myData.connectionKeysValues)
					{
						if (ceData.UpdateConnectionString(dr.Cells[0].Value.ToString(), dr.Cells[1].Value.ToString(), myData.DSN, provider, blnbitness, !myData.useCLR4) == false)
						{
							if (ceData != null)
							{
								if (ceData.ErrMsg != null)
								{
									MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							return;
						}
					}

					// SqlClient entries always get MultipleActiveResultSets=True, written after
					// the wizard's keys.
					if (myData.ProviderSelected.ToLower() == "system.data.sqlclient")
					{
						if (ceData.UpdateConnectionString("MultipleActiveResultSets", "True", myData.DSN, provider, blnbitness, !myData.useCLR4) == false)
						{
							if (ceData != null)
							{
								if (ceData.ErrMsg != null)
								{
									MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							return;
						}
					}

					//get the default connection string keys to remove the ones that are not needed.
					switch (myData.ProviderSelected.ToLower())
					{
						case "system.data.oledb":
							 ht = ceData.GetOLEProviderKeys(myData.OLEDBProviderSelected, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
							break;
						case "system.data.odbc":
							ht = ceData.GetODBCProviderKeys(myData.ProviderSelected, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
							break;
						default:
							ht = ceData.GetProviderKeys(myData.ProviderSelected, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
							break;
					}

					// Each pair is split on ';' and then '='. The value is lower-cased and one
					// pair of surrounding double quotes removed before comparing; for example,
					// Pooling="True" becomes true and is removed when ht["Pooling"] is True. The
					// key is looked up in ht with its stored spelling.
					string myNewConnectionString = ceData.GetConnectionString(myData.DSN);
					char[] delimiter = { ';' };
					string[] param = myNewConnectionString.Split(delimiter);
					string myKey = "";
					foreach (var s in param)
					{
						char[] bdelimiter = { '=' };
						string[] bparam = s.Split(bdelimiter);
						myKey = bparam[0];
						string myVal = bparam[1].ToLower();

						if (myVal.StartsWith("\"") && myVal.EndsWith("\""))
						{
							myVal = myVal.Substring(1, myVal.Length - 2);
						}

						// A pair is removed when its value matches the default, except the OLE DB
						// Provider key, which is always kept. The Oracle managed provider's
						// context connection key is removed whatever its value.
						if ((((myData.ProviderSelected.ToLower() != "system.data.oledb") || (myKey.ToLower() != "Provider".ToLower())) &&
                            (ht.ContainsKey(myKey) && ht[myKey].ToString().ToLower() == myVal)) ||
                             (myData.ProviderSelected.ToLower() == "Oracle.ManagedDataAccess.Client".ToLower() && myKey.ToLower() == "context connection") )
						{
							ceData.RemoveKey(myKey, myData.DSN, provider, blnbitness, !myData.useCLR4);
						}
					} 
					// Saved without the overwrite prompt. AddDSN's earlier save already had
					// prompting on, with connPropertyWasChanged set.
					SaveConfig(true, false, false);
				}

				lbDSN.SelectedIndex = lbDSN.Items.IndexOf(myData.DSN);

				// After the reloads the list may be empty, so DSN is read from the selection only
				// when items exist. Remove, Test and the context menu follow the item count.
				if (lbDSN.Items.Count == 0)
				{
					DSN = "";
				}
				else
				{
					DSN = lbDSN.SelectedItem.ToString();
				}
				btnRemove.Enabled = (lbDSN.Items.Count == 0) ? false : true;
				btnTest.Enabled = (lbDSN.Items.Count == 0) ? false : true;
				cmsDSNList.Enabled = (lbDSN.Items.Count == 0) ? false : true;
				blnAllowUnableLoadPropertiesDialog = true;
			}
			else
			{
				MessageBox.Show(GetMessage("Err0074"), GetMessage("Err0016"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// SetupandRunExportWizard does the following:
		/// 
		/// Execute the wizard then
		/// -Fetch the selected list of connections to export
		/// -Create a System.Data.DataTable instance from this list 
		/// -Call System.Data.DataTable.WriteXml method and save the table as an XML file using the filename chosen in the wizard.
		/// </summary>
		private void SetupandRunExportWizard()
		{
            // Runs the export wizard and writes the chosen entries to the file picked in it, as a
            // connectStrings table with an inline schema. Every connection string is encrypted
            // with the class key constant before writing, and isEncrypted is always set to true.
            string WizTitle = GetMessage("Wiz0052");

            MFWizardDlg wizDlg = new MFWizardDlg();

            wizDlg.ProgressBar = false;
            wizDlg.StartPosition = FormStartPosition.CenterScreen;
            wizDlg.UserData = myData;
            wizDlg.Text = WizTitle;

            MFWizExportStartPg wizPgExportStartINIT = new MFWizExportStartPg();

			wizDlg.AddMFWizardPage(wizPgExportStartINIT);
            wizPgExportStartINIT.HeaderText = GetMessage("Wiz0023");
            wizPgExportStartINIT.IntroLabel = GetMessage("Wiz0024");

            MFExportConnList wizPgExportConnList = new MFExportConnList(ref this.myData);
            wizPgExportConnList.HeadingText = GetMessage("Wiz0025");
            wizPgExportConnList.SubHeadingText = GetMessage("Wiz0026");

			wizDlg.AddMFWizardPage(wizPgExportConnList);

            MFExport wizPgExport = new MFExport(ref this.myData);
            wizPgExport.HeadingText = GetMessage("Wiz0027");
            wizPgExport.SubHeadingText = GetMessage("Wiz0028");

			wizDlg.AddMFWizardPage(wizPgExport);

			//add end page with replace option
            MFWizExportEndPg wizPgExportEND = new MFWizExportEndPg(ref this.myData);

			wizDlg.AddMFWizardPage(wizPgExportEND);
            wizPgExportEND.HeaderText = GetMessage("Wiz0029");
            wizPgExportEND.IntroText = GetMessage("Wiz0030");

            myData.DSNList = lbDSN.Items;
            wizDlg.HelpObj = HelpObj;
            wizDlg.rm = rm;

			// Kick off wizard
			if (wizDlg.ShowDialog() == DialogResult.Cancel)
			{
                MessageBox.Show(GetMessage("Wiz0031"), GetMessage("Wiz0032"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

            Cursor.Current = Cursors.WaitCursor;

            // The table name and column order match the tables built by the import and by the
            // all-combinations save. The import reads its source rows by column position, so the
            // order must not change.
            DataTable t1 = new DataTable("connectStrings");

            // Declare DataTable DataColumn and DataRow variables.
            DataColumn column;

            // Create new DataColumn, set DataType, ColumnName and add to DataTable.
            column = new DataColumn("name");
			column.AllowDBNull = false;
            column.DataType = typeof(System.String);
            column.Unique = true;

            // Add the Column to the DataColumnCollection.
            t1.Columns.Add(column);

            // Create second column.
            column = new DataColumn("connectString");
            column.AllowDBNull = false;
            column.DataType = typeof(System.String);
            column.Unique = false;
            t1.Columns.Add(column);

            // Create third column.
            column = new DataColumn("providerName");
            column.Unique = false;
            column.DataType = typeof(System.String);
            t1.Columns.Add(column);

            // Create fourth column.
            column = new DataColumn("isEncrypted");
            column.Unique = false;
            column.DataType = typeof(bool);
            t1.Columns.Add(column); // Make the 'name' column the PrimaryKey column.
            t1.PrimaryKey = new DataColumn[] { t1.Columns["name"] };

            // numCols counts the selected connections, not table columns. With none selected the
            // method stops with a message before any file is written.
            int numCols = myData.exportConnList.Count;

            if (numCols == 0)
            {
                MessageBox.Show(GetMessage("Err0013"), GetMessage("Lit0071"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                for (int i = 0; i < numCols; ++i)
                {
                    object[] myObj = new object[4];
                    String entryDSN = myData.exportConnList[i].ToString();
                    myObj[0] = entryDSN;
                    // The name column is the primary key, so a repeated name makes Rows.Add throw.
                    // The catch then reports Err0018 and no file is written.
                    string cString = QuataZa.Crypto.Encrypt(ceData.GetConnectionString(entryDSN), encryption_key);   //always export as encrypted 

                    myObj[1] = cString;
                    myObj[2] = ceData.GetProvider(entryDSN);
                    myObj[3] = true;
                    t1.Rows.Add(myObj);
                }

                // WriteSchema embeds the schema so the reader gets typed columns back. The success
                // message starts with the count, for example "3 " followed by the Msg0014 text.
                t1.WriteXml(myData.exportFile, XmlWriteMode.WriteSchema);
                MessageBox.Show(numCols + " " + GetMessage("Msg0014"), GetMessage("Lit0071"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception e)
            {
                MessageBox.Show(@GetMessage("Err0018") + "\r\n\r\n" + e.Message, GetMessage("Lit0071"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		/// <summary>
		/// Runs the import wizard so user can select the import file and the connections to import
		/// </summary>
		private void SetupandRunImportWizard()
		{
			// Import runs in two halves. This method copies the selected rows to a temp file,
			// removes those names from the current catalog and saves. A helper executable matching
			// the selected bitness and framework then loads the temp file into the catalog on
			// disk, and the view is reloaded from it.
			string tempFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\QuabeVex\ADONETConnectionEditorTempImport.xml".Replace('\\', Path.DirectorySeparatorChar);

            string WizTitle = GetMessage("Wiz0033");

            MFWizardDlg wizDlg = new MFWizardDlg();

            wizDlg.ProgressBar = false;
            wizDlg.StartPosition = FormStartPosition.CenterScreen;
            wizDlg.UserData = myData;
            wizDlg.Text = WizTitle;

            MFWizImportStartPg wizPgImportStartINIT = new MFWizImportStartPg();

			wizDlg.AddMFWizardPage(wizPgImportStartINIT);
            wizPgImportStartINIT.HeaderText = GetMessage("Wiz0034");
            wizPgImportStartINIT.IntroLabel = GetMessage("Wiz0035");

            //add import wizard with replace option
            MFImport wizPgImport = new MFImport(ref this.myData);
            wizPgImport.HeadingText = GetMessage("Wiz0036");
            wizPgImport.SubHeadingText = GetMessage("Wiz0037");
			
			wizDlg.AddMFWizardPage(wizPgImport);

            GalneLorList wizPgImportConnList = new GalneLorList(ref this.myData);
            wizPgImportConnList.HeadingText = GetMessage("Wiz0038");
            wizPgImportConnList.SubHeadingText = GetMessage("Wiz0039");

            wizDlg.AddMFWizardPage(wizPgImportConnList);

			//add end page with replace option
            MFWizImportEndPg wizPgImportEND = new MFWizImportEndPg(ref this.myData);

			wizDlg.AddMFWizardPage(wizPgImportEND);
            wizPgImportEND.HeaderText = GetMessage("Wiz0040");
            wizPgImportEND.IntroText = GetMessage("Wiz0041");
            wizDlg.HelpObj = HelpObj;
            wizDlg.rm = rm;

			// Kick off wizard
			if (wizDlg.ShowDialog() == DialogResult.Cancel)
			{
                MessageBox.Show(GetMessage("Msg0016"), GetMessage("Lit0072"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
			}

			Cursor.Current = Cursors.WaitCursor;

			// A wizard that finished without a file leaves importFile null. This is reported and
			// nothing is changed.
			if (myData.importFile == null)
			{
                MessageBox.Show(GetMessage("Err0051"), GetMessage("Lit0073"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

            string bitToPass = "";
            // Pending catalog changes are offered for saving first, because the catalog is
            // reloaded from disk at the end of the import.
            WriteXMLFile();

			DataTable t1 = new DataTable();
			// The source file is read with whatever schema it carries. Its rows are used by
			// position below: 0 the name, 1 the connection string, 2 the provider.
			t1.ReadXml(myData.importFile);

				var t2 = new DataTable("connectStrings");

				// Declare DataTable DataColumn and DataRow variables.
				DataColumn column;

				// Create new DataColumn, set DataType, ColumnName and add to DataTable.
				column = new DataColumn("name");
				column.AllowDBNull = false;
				column.DataType = typeof(System.String);
				column.Unique = true;

				// Add the Column to the DataColumnCollection.
				t2.Columns.Add(column);

				// Create second column.
				column = new DataColumn("connectString");
				column.AllowDBNull = false;
				column.DataType = typeof(System.String);
				column.Unique = false;
				t2.Columns.Add(column);

				// Create third column.
				column = new DataColumn("providerName");
				column.Unique = false;
				column.DataType = typeof(System.String);
				t2.Columns.Add(column);

				// Create fourth column.
				column = new DataColumn("isEncrypted");
				column.Unique = false;
				column.DataType = typeof(bool);
				t2.Columns.Add(column); // Make the 'name' column the PrimaryKey column.
				t2.PrimaryKey = new DataColumn[] { t2.Columns["name"] };


				// An empty source file ends the method with a message; t2 is built but never
				// written.
				int numRows = t1.Rows.Count;
				if (numRows == 0)
				{
					MessageBox.Show(GetMessage("Err0052"), GetMessage("Lit0074"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				else
				{
					try
					{
						for (int i = 0; i < numRows; i++)
						{
							//check first column if matches an item in listbox
							string firstColVal = t1.Rows[i][0] as string;
							// Only names the user ticked in the wizard are copied. isEncrypted is
							// forced to true whatever the source row held.
							if (myData.importConnList.Contains(firstColVal))
							{
								object[] myObj = new object[4];
								// This local shadows the DSN field. The field holds it only while
								// the companions are saved, and is then restored.
								string DSN = firstColVal;
								myObj[0] = DSN;
								string cString = t1.Rows[i][1] as string;
								myObj[1] = cString;
								myObj[2] = t1.Rows[i][2] as string;
								myObj[3] = true;
								t2.Rows.Add(myObj);

								//remove existing DSN if chosen
								ceData.RemoveDSN(DSN);
								string selectedDSN = this.DSN;
								this.DSN = DSN;
								SaveConfig(false, false, true);
								this.DSN = selectedDSN;
							}
						}
						// The temp file is written only after every selected row has been copied.
						// An exception anywhere in the loop reports Err0053 and returns before any
						// helper runs; entries already removed and saved stay removed.
						t2.WriteXml(tempFileName, XmlWriteMode.WriteSchema);
					}
					catch (Exception e)
					{
						MessageBox.Show(@GetMessage("Err0053") + "\r\n\r\n" + e.Message, GetMessage("Lit0074"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

                    //invoke 32bit or 64bit importer for selected items only

                    //use the process class to spawn a 32 or 64bit exe to import the DSNs into the catalog. Source
                    //file contains an encrypted entry so the 32 or 64bit entries will decrypt it correctly.
                    Process p2 = new Process();
                    p2.StartInfo.RedirectStandardOutput = true;
                    p2.StartInfo.UseShellExecute = false;
                    p2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p2.StartInfo.CreateNoWindow = true;
                    // The helper folder is the running executable's folder when that path contains
                    // the fixed folder name checked here, otherwise the NXBin value set by the
                    // host. The path is then rewritten for the selected bitness, and the file name
                    // picks bitness and framework version.
                    String cutdownNXBIN = System.IO.Path.GetDirectoryName(Application.ExecutablePath).ToLower();
                    if (!cutdownNXBIN.Contains(@"QuabeVex".ToLower()))
                    {
                        cutdownNXBIN = NXBin;
                    }

                        //check for 32 or 64 bit process
                        if (ToolStripMenuItem32.Checked)
                        {
                            // 32-bit rewrite: \bin64\ becomes \bin\, and a trailing \bin64 loses
                            // its last two characters; for example, c:\app\bin64 becomes
                            // c:\app\bin.
                            cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
                            if (cutdownNXBIN.EndsWith("\\bin64"))
                            {
                                cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
                            }
                            if (CLR2ToolStripMenuItem.Checked == true)
                            {
                                bitToPass = "galnelor32_v2.exe";
                            }
                            else
                            {
                                bitToPass = "galnelor32_v4.exe";
                            }
                        }
                        else
                        {
                            // 64-bit rewrite: \bin\ becomes \bin64\. If bin64 is still absent,
                            // \bin is widened and a separator added; for example, c:\app\bin
                            // becomes c:\app\bin64\.
                            cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
                            if (!cutdownNXBIN.Contains("bin64"))
                            {
                                cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
                            }

                            if (CLR2ToolStripMenuItem.Checked == true)
                            {
                                bitToPass = "galnelor64_v2.exe";
                            }
                            else
                            {
                                bitToPass = "galnelor64_v4.exe";
                            }
                        }

                        System.Text.StringBuilder myBuilder = new System.Text.StringBuilder();
                        // A path containing a space is quoted so it stays one argument. The DSN
                        // kind and bitness follow, for example: "c:\a b\x.xml" User 32bit.
                        if (CheckSpaceyName(tempFileName) == true)
                        {
                            myBuilder.Append("\"");
                            myBuilder.Append(tempFileName);
                            myBuilder.Append("\"");
                            p2.StartInfo.Arguments = myBuilder.ToString();
                        }
                        else
                        {
                            p2.StartInfo.Arguments = tempFileName;
                        }

                        p2.StartInfo.Arguments += " " + DSNType.ToString() + " " + bitness.ToString().Substring(1);
                        p2.StartInfo.WorkingDirectory = cutdownNXBIN;
                        if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        {
                            cutdownNXBIN += Path.DirectorySeparatorChar;
                        }
                        p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
                        if (!File.Exists(p2.StartInfo.FileName))
                        {
                            // When the helper is not found, one more folder is tried with
                            // x86\bin64 swapped for x64\bin. If that also fails, the method
                            // returns at once without running the import.
                            cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
                            p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
                            if (!File.Exists(p2.StartInfo.FileName))
                            {
                                return;
                            }
                        }

                        // The helper runs hidden and is waited for, and its exit code is not read.
                        // Its effect shows only through the reload below.
                        p2.Start();
                        p2.WaitForExit();
						
						//now add alternative combination connections to complete the set
						if (allFrameworkavailabilityCombinationsToolStripMenuItem.Checked)
						{
							// Runs after the main import and before the temp file is deleted,
							// because ImportNonSelectedCombinations reads the same temp file.
							ImportNonSelectedCombinations();
						}
						
                        try
                        {
                            File.Delete(tempFileName);
                        }
                        catch
                        {
                            //  failure ignored
                        }

						// The reload is done with load-failure dialogs suppressed. RefreshLB then
						// selects the first entry, which fills the grid.
						blnAllowUnableLoadPropertiesDialog = false;
						loadConnectionStrings(is64bitOS, DSNType, (bitness == Bitness._32bit));
						RefreshLB();


                        MessageBox.Show(GetMessage("Msg0015"), GetMessage("Lit0034"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        enableConfigChange();
                        btnRemove.Enabled = (lbDSN.Items.Count == 0) ? false : true;
                        // Test and the context menu need both entries and a successfully created
                        // builder.
                        btnTest.Enabled = (gotFactory && lbDSN.Items.Count != 0) ? true : false;
                        cmsDSNList.Enabled = (gotFactory && lbDSN.Items.Count != 0) ? true : false;
                        blnAllowUnableLoadPropertiesDialog = true;
                    }
                }


        /// <summary>
        ///  Toggle setting all framework/bitness availability combinations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allFrameworkavailabilityCombinationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Only records the choice and redraws the status text. The setting reaches the
			// settings file at the next SaveStartupSettings call.
			StartupSaveAll = allFrameworkavailabilityCombinationsToolStripMenuItem.Checked;
			UpdateConnOptionLabel();
        }
        /// <summary>
		/// Toggle setting encryption setting
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void encryptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// CheckOnClick has already flipped the item. When the new state differs from the
			// catalog's current protection, the change is pending: Save is enabled and the view
			// menus are locked until it is saved, since switching view reloads the catalog.
			if (encryptToolStripMenuItem.Checked != ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
			{
				btnSave.Enabled = true;
				CatalogUpdated = true;

				disableConfigChange();
			}

			UpdateConnOptionLabel();
		}
        /// <summary>
        /// Saves the startup settings and notifies the host to exit.
        /// </summary>
        /// <param name="sender"> Object sending the event.</param>
        /// <param name="e"> Event.</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Settings are written before the host is notified, so the current view is restored on
			// the next start.
			SaveStartupSettings();
            Pub.UpdateInfo(0);
		}
        /// <summary>
        ///  begins export wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupandRunExportWizard();
        }
        /// <summary>
        ///  begins import wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetupandRunImportWizard();
        }

        private void sQLAzureToolStripMenuItem_Click(object sender, EventArgs e)
        {
			Cursor.Current = Cursors.WaitCursor;
            ProcessSQLAzureToolStripSelected();
		}
		private void ProcessSQLAzureToolStripSelected()
		{
			// CheckOnClick toggles the item before Click runs, so Checked is the new state.
			// Checking it makes Azure the only DSN kind, records it for the next start, reloads
			// the catalog and mirrors its encryption state. Clicking the item that was already
			// checked unchecks it; the else branch checks it again so one kind stays selected.
			// Settings are saved either way.
			if (sQLAzureToolStripMenuItem.Checked)
			{
				systemToolStripMenuItem.Checked = false;
				userToolStripMenuItem.Checked = false;
				DSNType = DataAccess.DSNKind.Azure;
				StartupType = DSNType.ToString();
				reloadConfig();

				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
				}
				UpdateConnOptionLabel();
			}
			else
			{
				sQLAzureToolStripMenuItem.Checked = true;
			}
			SaveStartupSettings();
        }
        
        private void userToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			ProcessUserToolStripSelected();
		}

		private void ProcessUserToolStripSelected()
		{
			// Same radio pattern as the Azure item, for User DSNs. reloadConfig makes this kind
			// editable for every user.
			if (userToolStripMenuItem.Checked)
			{
				systemToolStripMenuItem.Checked = false;
				sQLAzureToolStripMenuItem.Checked = false;

				DSNType = DataAccess.DSNKind.User;
				StartupType = DSNType.ToString();
				reloadConfig();

				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
				}
				UpdateConnOptionLabel();
            }
			else
			{
				userToolStripMenuItem.Checked = true;
			}
			SaveStartupSettings();
		}
        private void systemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			ProcessSystemToolStripSelected();
		}
		private void ProcessSystemToolStripSelected()
		{
			// Same radio pattern, for System DSNs. For a non-administrator, reloadConfig loads
			// them read-only and shows a warning.
			if (systemToolStripMenuItem.Checked)
			{
				userToolStripMenuItem.Checked = false;
				sQLAzureToolStripMenuItem.Checked = false;
				
				DSNType = DataAccess.DSNKind.System;
				StartupType = DSNType.ToString();
				reloadConfig();
				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
				}
				UpdateConnOptionLabel();
			}
			else
			{
				systemToolStripMenuItem.Checked = true;
			}
			SaveStartupSettings();
		}
        /// <summary>
        /// Toggle the CLR2ToolStripMenuItem checkbox and calls reloadConfig if CLR2ToolStripMenuItem.Checked  == true
        /// </summary>
        /// <param name="sender"> Object sending the event.</param>
        /// <param name="e"> Event.</param>
        private void CLR2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
           ProcessCLR2ToolStripSelected();
        }
		
		private void ProcessCLR2ToolStripSelected()
		{
			// Same radio pattern for the framework choice. useCLR4 becomes false, which
			// loadConnectionStrings passes to ceData, so the CLR2 catalog is loaded. The item is
			// only enabled when .NET 3.5 was found (see enableConfigChange).
			if (CLR2ToolStripMenuItem.Checked)
			{
				CLR4ToolStripMenuItem.Checked = false;
				useCLR4 = false;
				StartupCLR = "2";
				reloadConfig();
				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
				}
				UpdateConnOptionLabel();
			}
			else
			{
				CLR2ToolStripMenuItem.Checked = true;
			}

			SaveStartupSettings();
		}

        /// <summary>
        /// Toggle the CLR4ToolStripMenuItem checkbox and calls reloadConfig if CLR4ToolStripMenuItem.Checked  == true
        /// </summary>
        /// <param name="sender"> Object sending the event.</param>
        /// <param name="e"> Event.</param>
        private void CLR4ToolStripMenuItem_Click(object sender, EventArgs e)
		{
            ProcessCLR4ToolStripSelected();
        }

		private void ProcessCLR4ToolStripSelected()
		{
			// Same radio pattern, returning to the CLR4 catalog.
			if (CLR4ToolStripMenuItem.Checked)
			{
				CLR2ToolStripMenuItem.Checked = false;
				useCLR4 = true;
				StartupCLR = "4";
				reloadConfig();
				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
				}
				UpdateConnOptionLabel();

			}
			else
			{
				CLR4ToolStripMenuItem.Checked = true;
			}
			SaveStartupSettings();
		}

        private void ToolStripMenuItem32_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			ProcessToolStripMenuItem32Selected();
		}
		private void ProcessToolStripMenuItem32Selected()
		{
			// Same radio pattern for bitness. The bitness field becomes the 32-bit flag that
			// reloadConfig passes to loadConnectionStrings. is64bitProcess is not changed here; it
			// is set only at start.
			if (ToolStripMenuItem32.Checked)
			{
				ToolStripMenuItem64.Checked = false;
				bitness = Bitness._32bit;
				StartupBitness = "32";
				reloadConfig();
				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
				}
				UpdateConnOptionLabel();
			}
			else
			{
				ToolStripMenuItem32.Checked = true;
			}
			SaveStartupSettings();
		}
		private void ToolStripMenuItem64_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			ProcessToolStripMenuItem64Selected();
		}
		private void ProcessToolStripMenuItem64Selected()
		{
			// Same radio pattern for the 64-bit catalog.
			if (ToolStripMenuItem64.Checked)
			{
				ToolStripMenuItem32.Checked = false;
				bitness = Bitness._64bit;
				StartupBitness = "64";
				reloadConfig();
				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
				}
				UpdateConnOptionLabel();
			}
			else
			{
				ToolStripMenuItem64.Checked = true;
			}

			SaveStartupSettings();
		}
		/// <summary>
		/// updates the connection option label 
		/// </summary>
		private void UpdateConnOptionLabel()
		{
			// The status text is built in a fixed order. It starts with a prefix and the bitness
			// label (left out for Azure), then the DSN-kind label and a fixed word. The framework
			// follows in brackets, then the all-combinations note; both are also left out for
			// Azure. A second label shows encryption, and the list caption shows the entry count,
			// for example "(5 " plus the Lit0111 text and ")".
			String message2Display = GetMessage("Lit0089") + ": ";
            lblModifyStatus.Text = "";
            
            if (!sQLAzureToolStripMenuItem.Checked)
			{ 
				if (ToolStripMenuItem32.Checked) 
				{ 
					message2Display += GetMessage("Lit0079"); 
				} 
				else 
				{ 
					message2Display += GetMessage("Lit0080"); 
				}
			}

            message2Display += " ";
            
            if (systemToolStripMenuItem.Checked)
            {
                message2Display += GetMessage("Lit0090") + " ";
                // A non-administrator viewing System DSNs gets the Msg0017 notice; reloadConfig
                // makes that view read-only.
                if (isAdminUser)
                {
                    lblModifyStatus.Text = "";
                }
                else
                {
                    lblModifyStatus.Text = GetMessage("Msg0017");
                }
            }
            else if (userToolStripMenuItem.Checked)
            {
                message2Display += GetMessage("Lit0091") + " ";
            }
            else if (sQLAzureToolStripMenuItem.Checked)
            {
                message2Display += GetMessage("Lit0092") + " ";
            }

            message2Display += GetMessage("Lit0093") + " ";
			
			if (!sQLAzureToolStripMenuItem.Checked)
			{
				message2Display += "(" + GetMessage("Lit0094") + " ";
				if (CLR2ToolStripMenuItem.Checked)
				{
					message2Display += GetMessage("Lit0095");
				}
				else
				{
					message2Display += GetMessage("Lit0096");
				}
				message2Display += ")";
			}

			if (!sQLAzureToolStripMenuItem.Checked && allFrameworkavailabilityCombinationsToolStripMenuItem.Checked)
			{
				message2Display += " - " + GetMessage("Lit0097");
			}
			
			toolStripStatusLabel1.Text = message2Display;

			string message2DisplayA = "";

			if (encryptToolStripMenuItem.Checked == true)
			{
				message2DisplayA += GetMessage("Lit0098");
			}
			else
			{
				message2DisplayA += GetMessage("Lit0099");
			}
			toolStripStatusLabel3.Text = message2DisplayA;
            lblDSNs.Text = GetMessage("Lit0110") + " (" + lbDSN.Items.Count.ToString() + " " + GetMessage("Lit0111") + ")";
		}
        /// <summary>
        /// loadConnectionStrings - Called initially to load DSNs from the selected configuration file.
        /// </summary>
        /// <param name="WOW64bit"> true is OS is WOW64</param>
		/// <param name="_dsnType"> system or User</param>
        /// <param name="_32bit"> true is connection is 32bit or false if 64bit</param>
        private void loadConnectionStrings(Boolean WOW64bit, DataAccess.DSNKind _dsnType, Boolean _32bit)
		{
			// Loads the catalog for the given kind and bitness, using the is64bitProcess value
			// fixed at start and the current framework. On every path the encrypt item mirrors the
			// loaded catalog and Save is disabled, since a fresh load has nothing pending. A load
			// error is shown and leaves the encrypt item unchecked.
			ceData.LoadConnectionStrings(WOW64bit, _dsnType, _32bit, is64bitProcess, useCLR4);

			if (ceData.ErrMsg == null)
			{
				if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
				{
					encryptToolStripMenuItem.Checked = true;
					btnSave.Enabled = false;
				}
				else
				{
					encryptToolStripMenuItem.Checked = false;
					btnSave.Enabled = false;
                    // ErrMsg is checked again after IsProtected, in case that call left an error;
                    // if so it is shown and the method returns.
                    if (ceData.ErrMsg != null)
                    {
                        MessageBox.Show(ceData.ErrMsg, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
			}
			else
			{
				encryptToolStripMenuItem.Checked = false;
				btnSave.Enabled = false;
                MessageBox.Show(ceData.ErrMsg, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// PerformLoadPostShow - Called on form load event after show to init local variable states
        /// </summary>
        public void PerformLoadPostShow()
        {
            //initial text settings
            lblProvider.Text = "";
            lblProviderVersion.Text = "";
            lblModifyStatus.Text = "";
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel3.Text = "";

			//repaint all controls first to ensure text as it is next to go idle
			btnAdd.Refresh();
			// The controls are repainted at once so their text shows before the slow loading below
			// occupies the UI thread.
			btnRemove.Refresh();
			btnSave.Refresh();
			btnTest.Refresh();
			lblDSNs.Refresh();
			lblConnectionProperties.Refresh();
			tstMainToolStrip.Refresh();
			statusStrip1.Refresh();
			pgConnectInfo.Refresh();
			Cursor.Current = Cursors.WaitCursor;


            // The CLR4 item's text is taken from the resources at run time; the CLR2 item keeps
            // its designer text.
            CLR4ToolStripMenuItem.Text = GetMessage("Lit0096");

			blnAllowUnableLoadPropertiesDialog = true;
			// Order matters here. ceData must exist before any loading. The .NET 3.5 check must
			// run before enableConfigChange and the CLR choice, which both read DotNet35Available.
			// reloadConfig runs only after kind, bitness and framework are final. isInitialLoad
			// stays true to the end, so CreateNewConnectionString stays silent during this first
			// load.
			ceData = new DataAccess();
			ceData.rm = rm;

			WindowsPrincipal myPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
			// Membership of the built-in Administrators role decides whether System DSNs may be
			// changed.
			this.isAdminUser = myPrincipal.IsInRole(WindowsBuiltInRole.Administrator);

            GetStartupSettings();

			// Mapping of the saved type: System stays System only for an administrator and becomes
			// User otherwise. User and Azure are restored as saved. Any other saved text matches
			// no branch, leaving the designer's System check and DSNType at its field default.
			if (isAdminUser && this.StartupType == "System")
			{
				systemToolStripMenuItem.Checked = true;
				userToolStripMenuItem.Checked = false;
				sQLAzureToolStripMenuItem.Checked = false;
				this.DSNType = DataAccess.DSNKind.System;
			}
			else if (isAdminUser == false && this.StartupType == "System")
			{
				//system dsns - default to user
				userToolStripMenuItem.Checked = true;
				systemToolStripMenuItem.Checked = false;
				sQLAzureToolStripMenuItem.Checked = false;
				this.DSNType = DataAccess.DSNKind.User;
			}
			else if (this.StartupType == "User")
			{
				//system or user dsns - isAdminUser true
				userToolStripMenuItem.Checked = true;
				systemToolStripMenuItem.Checked = false;
				sQLAzureToolStripMenuItem.Checked = false;
				this.DSNType = DataAccess.DSNKind.User;
			}
			else if (this.StartupType == "Azure")
			{
				sQLAzureToolStripMenuItem.Checked = true;
				systemToolStripMenuItem.Checked = false;
				userToolStripMenuItem.Checked = false;
				this.DSNType = DataAccess.DSNKind.Azure;
            }

            //Check for .Net 3.5 Availability
            if (performNet35Check)
            {
                //Check for .Net 3.5 Availability
                DoNet35Check();
            }
			
			enableConfigChange();

            //First Check the is64bitOs setting
            is64bitOS = Environment.GetEnvironmentVariable("ProgramFiles(x86)") == null ? false : true;

			// is64bitOS is set from whether the ProgramFiles(x86) variable is defined, which
			// 64-bit Windows does for every process. Without it only 32-bit exists, and the
			// bitness menu is hidden.
			if (is64bitOS == false)
			{
				//SetMenuAvailability -- only 32bit available
				availabilityToolStripMenuItem.Visible = false;
            }

			//Check start config
            if (this.StartupBitness == "32")
            {
				// Any saved bitness other than "32" selects 64-bit. is64bitProcess follows the
				// chosen catalog bitness, not the real process, and is passed to every later
				// catalog load.
				is64bitProcess = false;
				ToolStripMenuItem32.Checked = true;
				ToolStripMenuItem64.Checked = false;
				bitness = Bitness._32bit;
            }
            else
            {
				is64bitProcess = true;
				ToolStripMenuItem64.Checked = true;
				ToolStripMenuItem32.Checked = false;
				bitness = Bitness._64bit;
            }

            //Check which clr should be checked - CLR2 only if chosen and .Net 3.5 is available
			if (StartupCLR == "4" || DotNet35Available == false)
			{
				// CLR2 is restored only when it was saved and .NET 3.5 was found; for example, a
				// saved "2" on a machine without 3.5 starts on CLR4.
				CLR4ToolStripMenuItem.Checked = true;
				CLR2ToolStripMenuItem.Checked = false;
				useCLR4 = true;
			}
			else
			{
				CLR2ToolStripMenuItem.Checked = true;
				CLR4ToolStripMenuItem.Checked = false;
				useCLR4 = false;
			}

			// The designer checks this item by default, so the saved value is applied in both
			// directions.
			if (StartupSaveAll == true)
			{
				allFrameworkavailabilityCombinationsToolStripMenuItem.Checked = true;
			}
			else
			{
				allFrameworkavailabilityCombinationsToolStripMenuItem.Checked = false;
			}

			// First catalog load with every selection final. For a non-administrator on System
			// DSNs it shows the read-only warning.
			reloadConfig();
				
                
			lbDSN.Focus();

			if (ceData.IsProtected(sQLAzureToolStripMenuItem.Checked))
			{
				encryptToolStripMenuItem.Checked = true;
			}
			else
			{
				encryptToolStripMenuItem.Checked = false;
			}
			
            // DSN comes from the first entry that RefreshLB selected, or is empty for an empty
            // catalog.
            if (lbDSN.Items.Count == 0)
			{
				DSN = "";
            }
            else
            {
                DSN = lbDSN.SelectedItem.ToString();
            }
			UpdateConnOptionLabel();

			//Do we display Net 3.5 error
            if (performNet35Check)
            {
                // The .NET 3.5 warning comes last, after the main view is loaded. It runs only
                // when the host left performNet35Check on.
                NoDotNet35MessageDisplay();
            }

            // From here on, CreateNewConnectionString shows its error dialogs.
            isInitialLoad = false;
		}

		private void GetStartupSettings()
		{
			//startup settings file in the local application data folder
			string myFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\QuabeVex\ADONETConnectionEditorStartupSettings.xml".Replace('\\', Path.DirectorySeparatorChar);
            // The startup settings file in the local application data folder is read only when it
            // exists and the access-rights check allows reading; a parse failure shows a warning.
            // Each setting then falls back on its own default when the table does not hold exactly
            // one row or the value cannot be read: bitness "32", framework "4", type "System",
            // save-all true and the .NET 3.5 check true.
            bool accessOk = false;
            if (File.Exists(myFileName))
            {                
                ValvoZa.UserFileAccessRights f = new ValvoZa.UserFileAccessRights(myFileName);
                accessOk = f.canRead();
            }
            if (accessOk)
            {
                try
                {
                    // IgnoreSchema ignores any schema in the file and reads the data into the
                    // typed dataset's own tables; data that does not fit them is dropped.
                    objStartupSettings.ReadXml(myFileName, XmlReadMode.IgnoreSchema);
                }
                catch 
                {
                    MessageBox.Show(GetMessage("Err0055"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            try
			{
				if (objStartupSettings.Settings.Rows.Count == 1)
				{
					StartupBitness = objStartupSettings.Settings.Rows[0][objStartupSettings.Settings.bitnessColumn].ToString();
				}
				else
				{
					StartupBitness = "32";
				}
			}
			catch 
			{
				StartupBitness = "32";
			}
            try
            {
                if (objStartupSettings.Settings.Rows.Count == 1)
                {
                    StartupCLR = objStartupSettings.Settings.Rows[0][objStartupSettings.Settings.CLRColumn].ToString();
                }
                else
                {
                    StartupCLR = "4";
                }
            }
            catch
            {
                StartupCLR = "4";
            }

			try
			{
				if (objStartupSettings.Settings.Rows.Count == 1)
				{
					StartupType = objStartupSettings.Settings.Rows[0][objStartupSettings.Settings.typeColumn].ToString();
				}
				else
				{
					StartupType = "System";
				}
			}
			catch
			{
				StartupType = "System";
			}

			try
			{
				if (objStartupSettings.Settings.Rows.Count == 1)
				{
					// Convert.ToBoolean accepts True or False text in any case. Other text throws,
					// and the catch supplies the default.
					StartupSaveAll = Convert.ToBoolean(objStartupSettings.Settings.Rows[0][objStartupSettings.Settings.saveallColumn].ToString());
				}
				else
				{
					StartupSaveAll = true;
				}	
			}
			catch 
			{
				StartupSaveAll = true;
			}

			try
			{
				if (objStartupSettings.Settings.Rows.Count == 1)
				{
					StartupCheckNet35 = Convert.ToBoolean(objStartupSettings.Settings.Rows[0][objStartupSettings.Settings.CheckNet35Column].ToString());
				}
				else
				{
					StartupCheckNet35 = true;
				}
			}
			catch
			{
				StartupCheckNet35 = true;
			}
		}

		private void SaveStartupSettings()
		{
			//startup settings file in the local application data folder
			string myFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\QuabeVex\ADONETConnectionEditorStartupSettings.xml".Replace('\\', Path.DirectorySeparatorChar);

			// Write access is checked on the folder, not on the file, so a first save can create
			// the file. A folder that cannot be written gets the Err0057 warning; a failed write
			// gets Err0056.
			ValvoZa.UserFileAccessRights f = new ValvoZa.UserFileAccessRights(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\QuabeVex".Replace('\\', Path.DirectorySeparatorChar));
			if (f.canWrite())
			{
				try
				{
					objStartupSettings.Settings.Clear();
					// The table is cleared before adding, so it always holds exactly the one row
					// that GetStartupSettings requires.
					objStartupSettings.Settings.AddSettingsRow(StartupBitness, StartupCLR, StartupType, StartupSaveAll, StartupCheckNet35);
					objStartupSettings.AcceptChanges();
					objStartupSettings.WriteXml(myFileName, XmlWriteMode.WriteSchema);
				}
                catch
                {
                    MessageBox.Show(GetMessage("Err0056"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
			}
			else
			{
                MessageBox.Show(GetMessage("Err0057"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Warning);				
			}
			return;
		}
		/// <summary>
		/// Refreshes the DSN list box and selects the first entry, or clears the provider details if the list is empty.
		/// </summary>
        private void RefreshLB()
        {
            // ceData refills the list for the current catalog, listing Azure entries when that
            // kind is on. Selecting index 0 raises lbDSN_SelectedIndexChanged, which loads the
            // grid and sets DSN and provider. An empty list raises no selection from here, so that
            // state is cleared by hand.
            ceData.RefreshLB(lbDSN, sQLAzureToolStripMenuItem.Checked);
            if (lbDSN.Items.Count > 0)
            {
                lbDSN.SelectedIndex = 0;
            }
            else
            {
                pgConnectInfo.SelectedObject = null;
                lblProvider.Text = "";
                lblProviderVersion.Text = "";
                DSN = "";
                provider = "";
                dctKeysAltered.Clear();
            }
            return;
        }
		/// <summary>
		/// CreateNewConnectionString - Called when the Properties control is populated.  This method creates a new instance of the connection string
		/// class for the specified provider.
		/// Upon success, method returns true else false.
		/// </summary>
		private bool CreateNewConnectionString()
		{
            // Asks ceData to create the connection-string builder for the provider field and the
            // menu flags; a non-null ErrMsg means failure. During the first load failures return
            // false silently. Later, a dialog is shown only when allowed: an error containing the
            // Err0050 text or any other error gets the Err0016 title, and a provider without
            // connection keys gets Err0043.
            ceData.CreateNewConnectionString(provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
            if (ceData.ErrMsg != null)
            {
                if (isInitialLoad)
                {
                    return false;
                }
                else if (ceData.ErrMsg.Contains(GetMessage("Err0050")))
                {
                    if (blnAllowUnableLoadPropertiesDialog)
                    {
                        MessageBox.Show(ceData.ErrMsg, GetMessage("Err0016"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                else if (!ceData.ProviderHasConnectionKeys())
                {
                    if (blnAllowUnableLoadPropertiesDialog)
                    {
                        MessageBox.Show(ceData.ErrMsg, GetMessage("Err0043"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
                else
                {
                    if (blnAllowUnableLoadPropertiesDialog)
                    {
                        MessageBox.Show(ceData.ErrMsg, GetMessage("Err0016"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
            }
            return true;
		}

		/// <summary>
		/// reloadConfig - handles reloading config based on new bitness/clr selections
		/// </summary>
		private void reloadConfig()
		{
			// Loads and lists the catalog for the current selection, then decides what may be
			// edited. User and Azure catalogs, and any catalog for an administrator, are editable.
			// Azure also disables the encryption, framework, bitness and save-option menus, none
			// of which appear in its status text. A non-administrator on System DSNs gets a
			// read-only view with Add, Remove, Import and encryption disabled, plus a warning.
			loadConnectionStrings(is64bitOS, DSNType, (bitness == Bitness._32bit));
			RefreshLB();
			if ((DSNType == DataAccess.DSNKind.User) || (DSNType == DataAccess.DSNKind.Azure) || isAdminUser)
			{
				blnAllowPropertyChanges = true;
				if (DSNType == DataAccess.DSNKind.Azure)
				{
					encryptToolStripMenuItem.Enabled = false;
					frameworkToolStripMenuItem.Enabled = false;
					availabilityToolStripMenuItem.Enabled = false;
					saveToolStripMenuItem.Enabled = false;
				}
				else
				{
					encryptToolStripMenuItem.Enabled = true;
					frameworkToolStripMenuItem.Enabled = true;
					availabilityToolStripMenuItem.Enabled = true;
					saveToolStripMenuItem.Enabled = true;
				}	
				btnAdd.Enabled = true;
				importToolStripMenuItem.Enabled = true;
				btnRemove.Enabled = (lbDSN.Items.Count == 0) ? false : true;
				// Test needs a builder, which the selection made by RefreshLB has just tried to
				// create.
				btnTest.Enabled = (!gotFactory || lbDSN.Items.Count == 0) ? false : true;
				cmsDSNList.Enabled = (!gotFactory || lbDSN.Items.Count == 0) ? false : true;
			}
			else
			{
				blnAllowPropertyChanges = false;
				encryptToolStripMenuItem.Enabled = false;
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				importToolStripMenuItem.Enabled = false;
				frameworkToolStripMenuItem.Enabled = true;
				availabilityToolStripMenuItem.Enabled = true;
				saveToolStripMenuItem.Enabled = true;					
				MessageBox.Show(GetMessage("Err0021"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#region pgCollection LB Events
        /// <summary>
        /// Handles the MouseDown event for the lbDSN object. checks for a right click event.
        /// If a right click was performed and its over the list box control then select the entry that is under the mouse. 
        /// </summary>
        /// <remarks>cmsDSNList is a ContextMenuStrip object and is added to the lbDSN object</remarks>
        /// <param name="sender"> Object sending the event.</param>
        /// <param name="e"> Event for the mouse down.</param>
        private void lbDSN_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click first selects the item under the pointer, so the context menu acts on
            // the clicked entry. Over empty space the menu is detached, so nothing opens.
            if (e.Button == MouseButtons.Right)
            {
                if (lbDSN.IndexFromPoint(e.X, e.Y) != System.Windows.Forms.ListBox.NoMatches)
                {
                    lbDSN.SelectedIndex = lbDSN.IndexFromPoint(e.X, e.Y);
                    lbDSN.ContextMenuStrip = cmsDSNList;
                }
                else
                {
                    lbDSN.ContextMenuStrip = null;
                }
            }
        }

        private void cmsDSNList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            // Only the text is recorded here; the action runs in cmsDSNList_Closed.
            strContextItemSelected = item.Text;
        }

        private void cmsDSNList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            //what item was clicked?
            if (strContextItemSelected == GetMessage("Lit0100"))
            {
                // The item is recognised by its displayed text, so the Lit0100 resource must match
                // the test item's text. The field is cleared on both paths.
                strContextItemSelected = null;
                TestConnection();
            }
            else
            {
                strContextItemSelected = null;
            }
        }

        private void TestConnection()
        {
			// Tests the selected entry in a hidden helper process matching the selected bitness
			// and framework; exit code 0 means success. On failure the helper's output is shown in
			// a credentials dialog; new credentials are applied and the test repeated. An Oracle
			// ODBC failure gets one more try with short key names. The original credential values
			// are handed back to ceData at the end.
			Process pTest = new Process();
			String importExe = "";
			string standardOutput = "";

			pTest.StartInfo.RedirectStandardOutput = true;
			pTest.StartInfo.UseShellExecute = false;
			pTest.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			pTest.StartInfo.CreateNoWindow = true;
			String cutdownNXBIN = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
			if (!cutdownNXBIN.Contains(@"QuabeVex".ToLower()))
			{
				cutdownNXBIN = NXBin;
			}
			// The two bitness branches are exclusive, because the radio pattern keeps exactly one
			// bitness item checked. The 32-bit branch appends to importExe and the 64-bit branch
			// assigns it; both start from an empty name.
			if (ToolStripMenuItem32.Checked)
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
				if (cutdownNXBIN.EndsWith("\\bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
				}
				if (CLR2ToolStripMenuItem.Checked == true)
				{
					importExe += "galnelor32_v2.exe";
				}
				else
				{
					importExe += "galnelor32_v4.exe";
				}

			}
			if (ToolStripMenuItem64.Checked)
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
				if (!cutdownNXBIN.Contains("bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
				}
				if (CLR2ToolStripMenuItem.Checked == true)
				{
					importExe = "galnelor64_v2.exe";
				}
				else
				{
					importExe = "galnelor64_v4.exe";
				}
			}
			if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				cutdownNXBIN += Path.DirectorySeparatorChar;
			}
			pTest.StartInfo.FileName = cutdownNXBIN + importExe;
			if (!File.Exists(pTest.StartInfo.FileName))
			{
				cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
				pTest.StartInfo.FileName = cutdownNXBIN + importExe;
				if (!File.Exists(pTest.StartInfo.FileName))
				{
					return;
				}
			}

			String entryAsString = ceData.BuildConnectionString(provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);

			//need to substitute single quotes for doubles in case strings such as Initial Catalog="bob" are being sent
            string passedString;
            // Every double quote becomes a single quote so the string can be wrapped in double
            // quotes on the command line. For example, Initial Catalog="bob";X=1 is passed as
            // Initial Catalog='bob';X=1. The part before the first quote contains none, so the
            // effect is a full replace.
            if (entryAsString.Contains("\""))
            {
                passedString = entryAsString.Substring(0, entryAsString.IndexOf("\"")) + entryAsString.Substring(entryAsString.IndexOf("\"")).Replace("\"", "'");
            }
            else
            {
                passedString = entryAsString;
            }

			// Arguments: the quoted connection string, the provider name and the TESTCONNECTION
			// command word.
			pTest.StartInfo.Arguments = "\"" + passedString + "\"" + " " + provider + " " + "TESTCONNECTION";
			pTest.StartInfo.WorkingDirectory = cutdownNXBIN;
			pTest.StartInfo.RedirectStandardOutput = true;
			pTest.Start();
			// Reading to the end before waiting means the child cannot stall on a full output pipe
			// while this side waits for it to exit.
			standardOutput = pTest.StandardOutput.ReadToEnd();
			pTest.WaitForExit();
			if (pTest.ExitCode == 0)
			{
                MessageBox.Show(GetMessage("Msg0012"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				//open up the Test Credential prompt if not succesful
				TestCredentials tCred = new TestCredentials(HelpObj);
				// Standard output was read before WaitForExit. The child's diagnostic text is
				// shown in the credentials dialog.
				tCred.SetErrorInfo(standardOutput);
				tCred.SetInitialFocus();

				// Only OK leads to a retry; cancelling ends the test with no further message.
				if (tCred.ShowDialog() == DialogResult.OK)
				{
					string myUserId, myPassword;

					// The dialog's user ID and password are handed to ceData through these calls
					// before the string is rebuilt. The RemoveHash calls with origUserVal and
					// origPassVal after the retries run on every path through this block.
					myUserId = tCred.GetUserId();
					myPassword = tCred.GetPassword();
					ceData.SaveUserInfo();
					ceData.SavePasswordInfo();
					ceData.RemoveHashUserId(myUserId);
					ceData.RemoveHashPwd(myPassword);

					entryAsString = ceData.BuildConnectionString(provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);

					//need to substitute single quotes for doubles in case strings such as Initial Catalog="bob" are being sent
                    if (entryAsString.Contains("\""))
                    {
                        passedString = entryAsString.Substring(0, entryAsString.IndexOf("\"")) + entryAsString.Substring(entryAsString.IndexOf("\"")).Replace("\"", "'");
                    }
                    else
                    {
                       passedString = entryAsString;
                    }
					
					pTest.StartInfo.Arguments = "\"" + passedString + "\"" + " " + provider + " " + "TESTCONNECTION";
					pTest.Start();
					standardOutput = pTest.StandardOutput.ReadToEnd();
					pTest.WaitForExit();
					if (pTest.ExitCode == 0)
					{
                        MessageBox.Show(GetMessage("Msg0012"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
                        //retry Oracle ODBC connections using the short key names
                        string MySqlODBCPatch = standardOutput;
                        // The third attempt happens only when the second failure's output contains
                        // all three markers. The replacements act on the whole argument line; for
                        // example, USER ID=u1 becomes UID=u1. A failure shows the second attempt's
                        // output, not the third's.
                        if (MySqlODBCPatch.ToLowerInvariant().Contains("ora-01005") && MySqlODBCPatch.ToLowerInvariant().Contains("oracle") && MySqlODBCPatch.ToLowerInvariant().Contains("odbc"))
                        {
                            //now try replacing with following and resend to importconn - USER ID with UID; PASSWORD with PWD
                            pTest.StartInfo.Arguments = pTest.StartInfo.Arguments.Replace("USER ID", "UID");
                            pTest.StartInfo.Arguments = pTest.StartInfo.Arguments.Replace("PASSWORD", "PWD");
                            // Start on the same Process object begins a new run with the changed
                            // arguments.
                            pTest.Start();
                            pTest.StandardOutput.ReadToEnd();
                            pTest.WaitForExit();
                            if (pTest.ExitCode == 0)
                            {
                                MessageBox.Show(GetMessage("Msg0012"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(MySqlODBCPatch, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
						    MessageBox.Show(MySqlODBCPatch, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
					}
					ceData.RemoveHashUserId(ceData.origUserVal);
					ceData.RemoveHashPwd(ceData.origPassVal);
				}
			}
		}

		private void enableConfigChange()
		{
			systemToolStripMenuItem.Enabled = true;
			userToolStripMenuItem.Enabled = true;
			ToolStripMenuItem32.Enabled = true;
			ToolStripMenuItem64.Enabled = true;
			sQLAzureToolStripMenuItem.Enabled = true;
			// CLR2 stays disabled when .NET 3.5 was not found, whatever other state this method
			// restores.
			CLR2ToolStripMenuItem.Enabled = DotNet35Available ? true : false;
			CLR4ToolStripMenuItem.Enabled = true;
		}
        /// <summary>
        /// Disables the ToolStrip controls that handle the System, User, Azure, bitness and Framework controls.  These are disabled on a change event to avoid any reload issues.
        /// </summary>
        private void disableConfigChange()
        {
            systemToolStripMenuItem.Enabled = false;
            userToolStripMenuItem.Enabled = false;
            ToolStripMenuItem32.Enabled = false;
            ToolStripMenuItem64.Enabled = false;
            sQLAzureToolStripMenuItem.Enabled = false;
            CLR2ToolStripMenuItem.Enabled = false;
            CLR4ToolStripMenuItem.Enabled = false;
        }

        //--- set up save config based on providers, bitness, Azure and encryption
        private void SaveConfig(bool blnAddUpdateMode, bool blnPromptToOverwrite, bool blnImportMode)
        {
            // Writes the current catalog with the chosen encryption and DSN kind; an error stops
            // everything, including the copies to other catalogs. blnAddUpdateMode copies the
            // current entry into the other catalogs. blnPromptToOverwrite asks before replacing
            // same-named entries there and warns about missing providers. blnImportMode skips
            // reloading the list and resetting the Save state.
            ceData.SaveConfig(encryptToolStripMenuItem.Checked, DSNType);
			if (ceData.ErrMsg != null)
			{
				MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Err0020"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}


			if (!sQLAzureToolStripMenuItem.Checked && allFrameworkavailabilityCombinationsToolStripMenuItem.Checked)
			{
				SaveNonSelectedCombinations(blnAddUpdateMode, blnPromptToOverwrite);
			}

			// Import mode leaves the list and Save state alone, because the import caller reloads
			// after its helper has run.
			if (!blnImportMode)
			{
				//update local data
				loadConnectionStrings(is64bitOS, DSNType, (bitness == Bitness._32bit));
				RefreshLB();
				//reset flag to indicate Catalog is now in synch
				CatalogUpdated = false;
				btnSave.Enabled = false;
				enableConfigChange();
			}
		}

		//bitness of DSNs not currently selected
		private void SaveNonSelectedCombinations(bool blnAddUpdateMode, bool blnPromptToOverwrite)
		{
			// Mirrors the current entry into three other catalogs: ceData3 has the opposite
			// bitness and same framework, ceData4 the same bitness and other framework, ceData5
			// both changed. Each is loaded, stripped of the entry's name and saved. In add/update
			// mode the entry is then exported to a temp file, and each combination's helper
			// imports it and answers a PROVIDEREXISTS query. That answer decides whether the
			// combination appears in the final warning.
			DataTable t1;
			string myFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\QuabeVex\ADONETConnectionEditorTempExport.xml".Replace('\\', Path.DirectorySeparatorChar);
			bool odbcDSNExist = false;
			
			string message = "";
			string message1 = "";
			string message2 = "";
			bool providerExists =false;
			string g_providerName = "";

			// Warning markers: "X" means not yet settled, "" means no warning, and any other text
			// is the bitness-and-framework label to list. XVerODBC tracks the opposite-bitness
			// copy, XVerADO the other-framework copy and XVerOLE the copy with both changed.
			string XVerODBC = "X";
			string XVerADO = "X";
			string XVerOLE = "X";

			ConnEditorLib.DataAccess ceData3 = new ConnEditorLib.DataAccess();
			ConnEditorLib.DataAccess ceData4 = new ConnEditorLib.DataAccess();
			ConnEditorLib.DataAccess ceData5 = new ConnEditorLib.DataAccess();

			// An ODBC entry also needs the wizard's DSN name in the opposite bitness's ODBC list,
			// which is never the case on a 32-bit OS. Without it, the opposite-bitness catalogs
			// are neither cleared of the name nor given the copy, and raise no warning.
			if (DSN != "")
			{
				if (provider.ToLower() == "system.data.odbc")
				{
					if (this.is64bitOS)
					{
						if (this.ToolStripMenuItem32.Checked)
						{
							odbcDSNExist = this.ODBCdsnExist(Bitness._64bit);
						}
						else
						{
							odbcDSNExist = this.ODBCdsnExist(Bitness._32bit);
						}
					}
					else  //32 bit only
					{
						odbcDSNExist = false;
					}

					if (!odbcDSNExist)   //then no 64/32 bit counterpart for DSN  -- provider unlikely to exist
					{
						XVerODBC = "";
						XVerOLE = "";
					}
				}
			}

			StringBuilder sb = new StringBuilder();

			if (this.is64bitOS)
			{
				ceData3.rm = rm;
				// The flags select the other catalog: the third argument is the 32-bit flag
				// (inverted here for the opposite bitness) and the fifth the CLR4 flag. Each extra
				// instance gets the resource manager, and LoadCS is called after its load.
				ceData3.LoadConnectionStrings(this.is64bitOS, this.DSNType, !this.ToolStripMenuItem32.Checked, this.is64bitProcess, this.CLR4ToolStripMenuItem.Checked);
				ceData3.LoadCS();
			}

			if (this.DotNet35Available)
			{
				ceData4.rm = rm;
				ceData4.LoadConnectionStrings(this.is64bitOS, this.DSNType, this.ToolStripMenuItem32.Checked, this.is64bitProcess, !this.CLR4ToolStripMenuItem.Checked);
				ceData4.LoadCS();

                if (this.is64bitOS)
                {
				   ceData5.rm = rm;
				   ceData5.LoadConnectionStrings(this.is64bitOS, this.DSNType, !this.ToolStripMenuItem32.Checked, this.is64bitProcess, !this.CLR4ToolStripMenuItem.Checked);
				   ceData5.LoadCS();
                }
			}

			// The question is asked only in add/update mode, with prompting on, after a real
			// change. Each catalog that already holds the name contributes a line naming its
			// bitness, framework and stored provider. Answering No returns before any other
			// catalog is touched.
			if ((blnAddUpdateMode == true) && (blnPromptToOverwrite == true) && (connPropertyWasChanged == true))
			{
				if (DSN != "")
				{
					if (this.is64bitOS)
					{
						if (ceData3.GetConnectionString(DSN) != null)
						{
							if ((provider.ToLower() == "system.data.odbc") && odbcDSNExist || (provider.ToLower() != "system.data.odbc"))
							{
								if (!ToolStripMenuItem32.Checked)
								{
									message = GetMessage("Lit0079") + " ";
								}
								else
								{
									message = GetMessage("Lit0080") + " ";
								}

								if (CLR4ToolStripMenuItem.Checked)
								{
									message += GetMessage("Lit0082") + ", ";
								}
								else
								{
									message += GetMessage("Lit0081") + ", ";
								}

								message += ceData3.GetProvider(DSN);
							}
						}
					}

					if (this.DotNet35Available)
					{
						if (ceData4.GetConnectionString(DSN) != null)
						{
							if (ToolStripMenuItem32.Checked)
							{
								message1 = GetMessage("Lit0079") + " ";
							}
							else
							{
								message1 = GetMessage("Lit0080") + " ";
							}

							if (CLR4ToolStripMenuItem.Checked)
							{
								message1 += GetMessage("Lit0081") + ", ";
							}
							else
							{
								message1 += GetMessage("Lit0082") + ", ";
							}

							message1 += ceData4.GetProvider(DSN);
						}

                        if (this.is64bitOS)
                        {
                            if (ceData5.GetConnectionString(DSN) != null)
                            {
                                if ((provider.ToLower() == "system.data.odbc") && odbcDSNExist || (provider.ToLower() != "system.data.odbc"))
                                {
                                    if (!ToolStripMenuItem32.Checked)
                                    {
                                        message2 = GetMessage("Lit0079") + " ";
                                    }
                                    else
                                    {
                                        message2 = GetMessage("Lit0080") + " ";
                                    }

                                    if (!CLR4ToolStripMenuItem.Checked)
                                    {
                                        message2 += GetMessage("Lit0082") + ", ";
                                    }
                                    else
                                    {
                                        message2 += GetMessage("Lit0081") + ", ";
                                    }

                                    message2 += ceData5.GetProvider(DSN);
                                }
                            }
                        }
                    }

					if ((message != "") || (message1 != "") || (message2 != ""))
					{
						//offer choice of save or cancel
						string myMessage = GetMessage("Lit0101") + " \"" + DSN + "\" " + GetMessage("Lit0102") + ":\r\n\r\n";

						if (message != "")
						{
							myMessage += message + "\r\n";
						}
						if (message1 != "")
						{
							myMessage += message1 + "\r\n";
						}
						if (message2 != "")
						{
							myMessage += message2 + "\r\n";
						}

						myMessage += "\r\n" + GetMessage("Msg0018");
						

                        if (MessageBox.Show(myMessage, GetMessage("Lit0103"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
		
					}
				}
			}

			//remove any dsns of the same name from each of the 3 load classes - plus alterations to system based on user DSN Type
			if (this.is64bitOS)
			{
				// This removal also serves btnRemove_Click, which saves with add/update off: the
				// name is taken out of every other catalog and nothing is copied back. Each
				// catalog is saved even when DSN is empty.
				if (DSN != "")
				{
					if ((provider.ToLower() == "system.data.odbc") && odbcDSNExist || (provider.ToLower() != "system.data.odbc"))
					{
						ceData3.RemoveDSN(DSN);
					}
				}
				ceData3.SaveConfig(encryptToolStripMenuItem.Checked, DSNType);
			}

			if (this.DotNet35Available)
			{
				if (DSN != "")
				{
					ceData4.RemoveDSN(DSN);
				}
				ceData4.SaveConfig(encryptToolStripMenuItem.Checked, DSNType);

				if (this.is64bitOS)
				{
					if (DSN != "")
					{
						if ((provider.ToLower() == "system.data.odbc") && odbcDSNExist || (provider.ToLower() != "system.data.odbc"))
						{
							ceData5.RemoveDSN(DSN);
						}
					}
					ceData5.SaveConfig(encryptToolStripMenuItem.Checked, DSNType);
				}
			}

			// Add/update only. The current entry is written as a one-row, encrypted connectStrings
			// file in the export format, and that file becomes the import file for the helpers
			// below.
			if (blnAddUpdateMode)
			{
				if (DSN != "")
				{
					t1 = new DataTable("connectStrings");

					// Declare DataTable DataColumn and DataRow variables.
					DataColumn column;

					// Create new DataColumn, set DataType, ColumnName and add to DataTable.
					column = new DataColumn("name");
					column.AllowDBNull = false;
					column.DataType = typeof(System.String);
					column.Unique = true;

					// Add the Column to the DataColumnCollection.
					t1.Columns.Add(column);

					// Create second column.
					column = new DataColumn("connectString");
					column.AllowDBNull = false;
					column.DataType = typeof(System.String);
					column.Unique = false;
					t1.Columns.Add(column);

					// Create third column.
					column = new DataColumn("providerName");
					column.Unique = false;
					column.DataType = typeof(System.String);
					t1.Columns.Add(column);

					// Create fourth column.
					column = new DataColumn("isEncrypted");
					column.Unique = false;
					column.DataType = typeof(bool);
					t1.Columns.Add(column); // Make the 'name' column the PrimaryKey column.
					t1.PrimaryKey = new DataColumn[] { t1.Columns["name"] };

					// myData.exportFile and importFile are left pointing at the temp file after
					// this method.
					myData.exportFile = myFileName;

					try
					{
						object[] myObj = new object[4];
						string entryDSN = DSN;
						myObj[0] = entryDSN;
						string cString = QuataZa.Crypto.Encrypt(ceData.GetConnectionString(entryDSN), encryption_key);   //always export as encrypted 

						myObj[1] = cString;
						myObj[2] = ceData.GetProvider(entryDSN);
						myObj[3] = true;
						t1.Rows.Add(myObj);
						t1.WriteXml(myData.exportFile, XmlWriteMode.WriteSchema);
					}
					catch (Exception e)
					{
						MessageBox.Show(@GetMessage("Err0018") + "\r\n\r\n" + e.Message, GetMessage("Lit0075"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}	
					myData.importFile = myData.exportFile;
					
					//now save these bitness combinations 
					string bitToPass = "";

					//use the process class to spawn a 32 or 64bit exe to import the DSNs into the catalog. Source
					//file contains an encrypted entry so the 32 or 64bit entries will decrypt it correctly.
					Process p2 = new Process();
					p2.StartInfo.RedirectStandardOutput = true;
					p2.StartInfo.UseShellExecute = false;
					p2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					p2.StartInfo.CreateNoWindow = true;
					String cutdownNXBIN = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
					if (!cutdownNXBIN.Contains(@"QuabeVex".ToLower()))
					{
						cutdownNXBIN = NXBin;
					}

					if (is64bitOS)
					{
						if ((provider.ToLower() == "system.data.odbc") && odbcDSNExist || (provider.ToLower() != "system.data.odbc"))
						{
							// The opposite bitness is chosen: with 64-bit selected the 32-bit
							// helper runs, and the reverse, with the current framework. The
							// bitness argument is likewise the opposite; for example, 64bit is
							// passed when 32-bit is selected.
							if (!ToolStripMenuItem32.Checked)
							{
								cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
								if (cutdownNXBIN.EndsWith("\\bin64"))
								{
									cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
								}
								if (CLR2ToolStripMenuItem.Checked == true)
								{
									bitToPass = "galnelor32_v2.exe";
								}
								else
								{
									bitToPass = "galnelor32_v4.exe";
								}
							}
							else
							{
								cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
								if (!cutdownNXBIN.Contains("bin64"))
								{
									cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
								}
								if (CLR2ToolStripMenuItem.Checked == true)
								{
									bitToPass = "galnelor64_v2.exe";
								}
								else
								{
									bitToPass = "galnelor64_v4.exe";
								}
							}

							if (CheckSpaceyName(myData.importFile) == true)
							{
								sb.Append("\"");
								sb.Append(myData.importFile);
								sb.Append("\"");
								p2.StartInfo.Arguments = sb.ToString();
							}
							else
							{
								p2.StartInfo.Arguments = myData.importFile;
							}

							if (this.bitness == Bitness._32bit)
							{
								p2.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._64bit.ToString().Substring(1);
							}
							else
							{
								p2.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._32bit.ToString().Substring(1);
							}

							p2.StartInfo.WorkingDirectory = cutdownNXBIN;
							if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
							{
								cutdownNXBIN += Path.DirectorySeparatorChar;
							}
							p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
							if (!File.Exists(p2.StartInfo.FileName))
							{
								cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
								p2.StartInfo.WorkingDirectory = cutdownNXBIN;
								p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
								if (!File.Exists(p2.StartInfo.FileName))
								{
									// A missing helper returns at once, skipping the remaining
									// combinations, the temp-file delete and the warning.
									return;
								}
							}
							p2.Start();
							p2.WaitForExit();

                            //Run the PROVIDEREXISTS Assuming it is not an ODBC or OLEDB provider
                            g_providerName = "";
                            // For OLE DB, the name passed to PROVIDEREXISTS is read from the
                            // Provider= pair of the current string with single quotes stripped;
                            // for example, Provider='ABC.1' gives ABC.1. For other providers it
                            // stays empty. After exit code 0, the helper's standard output must
                            // convert to a bool. Output that does not convert is shown as an error
                            // and the method returns.
                            if (provider.ToString().ToLowerInvariant().Trim() == "system.data.oledb")
                            {
                                char[] delimiteroledb = { ';' };
                                string[] paramsoledb;
                                string paramProviderKey = "";
                                string paramProviderVal = "";
                                paramsoledb = ceData.GetConnectionString(DSN).Split(delimiteroledb);
                                if ((paramsoledb != null) && (paramsoledb[0].Trim() != ""))
                                {
                                    foreach (var s in paramsoledb)
                                    {
                                        char[] para_delimiter = { '=' };
                                        string[] para2;
                                        para2 = s.Split(para_delimiter);
                                        paramProviderKey = para2[0];
                                        paramProviderVal = para2[1];
                                        if ((paramProviderKey.Trim().ToLowerInvariant() == "provider"))
                                        {
                                            g_providerName = paramProviderVal.Replace("'", "");
                                            break;
                                        }
                                    }
                                }
                            }

                            p2.StartInfo.Arguments = "PROVIDEREXISTS" + " " + "\"" + provider + "\"" + " " + "\"" + g_providerName + "\"";
                            p2.Start();
                            p2.WaitForExit();
                            if (p2.ExitCode == 0)
                            {
                                try
                                {
                                    providerExists = Convert.ToBoolean(p2.StandardOutput.ReadToEnd());
                                }
                                catch
                                {
                                    MessageBox.Show(p2.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

							// A provider that exists in that combination clears the marker;
							// otherwise the marker becomes the combination's label for the final
							// warning.
							if (providerExists)
							{
								XVerODBC = "";
							}

							if (XVerODBC != "")
							{
								if (!ToolStripMenuItem32.Checked)
								{
									XVerODBC = GetMessage("Lit0079") + " ";
								}
								else
								{
									XVerODBC = GetMessage("Lit0080") + " ";
								}

								if (CLR4ToolStripMenuItem.Checked)
								{
									XVerODBC += GetMessage("Lit0082");
								}
								else
								{
									XVerODBC += GetMessage("Lit0081");
								}
							}

						}
                    }
					else
					{
						XVerODBC = "";
					}

				// Other framework, same bitness. The v2/v4 choice is inverted by testing !CLR2,
				// and the bitness argument is the current one.
				if (this.DotNet35Available)
					{
						if (ToolStripMenuItem32.Checked)
						{
							cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
							if (cutdownNXBIN.EndsWith("\\bin64"))
							{
								cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
							}
							if (!CLR2ToolStripMenuItem.Checked)
							{
								bitToPass = "galnelor32_v2.exe";
							}
							else
							{
								bitToPass = "galnelor32_v4.exe";
							}
						}
						else
						{
							cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
							if (!cutdownNXBIN.Contains("bin64"))
							{
								cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
							}
							if (!CLR2ToolStripMenuItem.Checked)
							{
								bitToPass = "galnelor64_v2.exe";
							}
							else
							{
								bitToPass = "galnelor64_v4.exe";
							}
						}

						sb = new System.Text.StringBuilder();
						if (CheckSpaceyName(myData.importFile) == true)
						{
							sb.Append("\"");
							sb.Append(myData.importFile);
							sb.Append("\"");
							p2.StartInfo.Arguments = sb.ToString();
						}
						else
						{
							p2.StartInfo.Arguments = myData.importFile;
						}

						p2.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + this.bitness.ToString().Substring(1);
						p2.StartInfo.WorkingDirectory = cutdownNXBIN;
						if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
						{
							cutdownNXBIN += Path.DirectorySeparatorChar;
						}
						p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
						if (!File.Exists(p2.StartInfo.FileName))
						{
							cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
							p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
							if (!File.Exists(p2.StartInfo.FileName))
							{
								return;
							}
						}
						p2.Start();
						p2.WaitForExit();

                        g_providerName = "";
                        if (provider.ToString().ToLowerInvariant().Trim() == "system.data.oledb")
                        {
                            char[] delimiteroledb = { ';' };
                            string[] paramsoledb;
                            string paramProviderKey = "";
                            string paramProviderVal = "";
                            paramsoledb = ceData.GetConnectionString(DSN).Split(delimiteroledb);
                            if ((paramsoledb != null) && (paramsoledb[0].Trim() != ""))
                            {
                                foreach (var s in paramsoledb)
                                {
                                    char[] para_delimiter = { '=' };
                                    string[] para2;
                                    para2 = s.Split(para_delimiter);
                                    paramProviderKey = para2[0];
                                    paramProviderVal = para2[1];
                                    if ((paramProviderKey.Trim().ToLowerInvariant() == "provider"))
                                    {
                                        g_providerName = paramProviderVal.Replace("'", "");
                                        break;
                                    }
                                }
                            }
                        }
                        p2.StartInfo.Arguments = "PROVIDEREXISTS" + " " + "\"" + provider + "\"" + " " + "\"" + g_providerName + "\"";
                        p2.Start();
                        p2.WaitForExit();
                        if (p2.ExitCode == 0)
                        {
                            try
                            {
                                providerExists = Convert.ToBoolean(p2.StandardOutput.ReadToEnd());
                            }
                            catch
                            {
                                MessageBox.Show(p2.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }

						if (providerExists)
						{
							XVerADO = "";
						}

						if (XVerADO != "")
						{
							if (ToolStripMenuItem32.Checked)
							{
								XVerADO = GetMessage("Lit0079") + " ";
							}
							else
							{
								XVerADO = GetMessage("Lit0080") + " ";
							}

							if (!CLR4ToolStripMenuItem.Checked)
							{
								XVerADO += GetMessage("Lit0082");
							}
							else
							{
								XVerADO += GetMessage("Lit0081");
							}
						}
						
						// Both changed: opposite bitness and other framework, only on a 64-bit OS
						// and under the same ODBC rule.
						if (this.is64bitOS)
						{
							if ((provider.ToLower() == "system.data.odbc") && odbcDSNExist || (provider.ToLower() != "system.data.odbc"))
							{
								if (!ToolStripMenuItem32.Checked)
								{
									cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
									if (cutdownNXBIN.EndsWith("\\bin64"))
									{
										cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
									}
									if (!CLR2ToolStripMenuItem.Checked)
									{
										bitToPass = "galnelor32_v2.exe";
									}
									else
									{
										bitToPass = "galnelor32_v4.exe";
									}
								}
								else
								{
									cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
									if (!cutdownNXBIN.Contains("bin64"))
									{
										cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
									}
									if (!CLR2ToolStripMenuItem.Checked)
									{
										bitToPass = "galnelor64_v2.exe";
									}
									else
									{
										bitToPass = "galnelor64_v4.exe";
									}
								}

								sb = new System.Text.StringBuilder();
								if (CheckSpaceyName(myData.importFile) == true)
								{
									sb.Append("\"");
									sb.Append(myData.importFile);
									sb.Append("\"");
									p2.StartInfo.Arguments = sb.ToString();
								}
								else
								{
									p2.StartInfo.Arguments = myData.importFile;
								}

								if (this.bitness == Bitness._32bit)
								{
									p2.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._64bit.ToString().Substring(1);
								}
								else
								{
									p2.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._32bit.ToString().Substring(1);
								}

								p2.StartInfo.WorkingDirectory = cutdownNXBIN;
								if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
								{
									cutdownNXBIN += Path.DirectorySeparatorChar;
								}
								p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
								if (!File.Exists(p2.StartInfo.FileName))
								{
									cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
									p2.StartInfo.FileName = cutdownNXBIN + bitToPass;
									if (!File.Exists(p2.StartInfo.FileName))
									{
										return;
									}
								}
								p2.Start();
								p2.WaitForExit();

                                g_providerName = "";
                                if (provider.ToString().ToLowerInvariant().Trim() == "system.data.oledb")
                                {
                                    char[] delimiteroledb = { ';' };
                                    string[] paramsoledb;
                                    string paramProviderKey = "";
                                    string paramProviderVal = "";
                                    paramsoledb = ceData.GetConnectionString(DSN).Split(delimiteroledb);
                                    if ((paramsoledb != null) && (paramsoledb[0].Trim() != ""))
                                    {
                                        foreach (var s in paramsoledb)
                                        {
                                            char[] para_delimiter = { '=' };
                                            string[] para2;
                                            para2 = s.Split(para_delimiter);
                                            paramProviderKey = para2[0];
                                            paramProviderVal = para2[1];
                                            if ((paramProviderKey.Trim().ToLowerInvariant() == "provider"))
                                            {
                                                g_providerName = paramProviderVal.Replace("'", "");
                                                break;
                                            }
                                        }
                                    }
                                }
                                p2.StartInfo.Arguments = "PROVIDEREXISTS" + " " + "\"" + provider + "\"" + " " + "\"" + g_providerName + "\"";
                                p2.Start();
								p2.WaitForExit();
								if (p2.ExitCode == 0)
								{
									try
									{
										providerExists = Convert.ToBoolean(p2.StandardOutput.ReadToEnd());
									}
									catch
									{
									    MessageBox.Show(p2.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
								}	

								if (providerExists)
								{
									XVerOLE = "";
								}

								if (XVerOLE != "")
								{
									if (!ToolStripMenuItem32.Checked)
									{
										XVerOLE = GetMessage("Lit0079") + " ";
									}
									else
									{
										XVerOLE = GetMessage("Lit0080") + " ";
									}

									if (!CLR4ToolStripMenuItem.Checked)
									{
										XVerOLE += GetMessage("Lit0082");
									}
									else
									{
										XVerOLE += GetMessage("Lit0081");
									}
								}
							}
						}
						else
						{
							XVerOLE = "";
						}
					}
					else
					{
						XVerADO = "";
						XVerOLE = "";
					}

                    //remove temp export file
                    try
                    {
                        // The temp export file is deleted before the warning is built; a failed
                        // delete is ignored.
                        File.Delete(myFileName);
                    }
                    catch
                    {
                        //  failure ignored
                    }

					// The warning lists each combination whose marker still holds text, one label
					// per line.
					if (blnPromptToOverwrite == true)
					{
						//warn user some connections alternatives in 32/64 bit area are not available
						if (XVerODBC != "" || XVerADO != "" || XVerOLE != "")
						{
							string myMessage = GetMessage("Err0073") + "\r\n\r\n";

							if (XVerODBC != "")
							{
								myMessage += XVerODBC + "\r\n";
							}
							if (XVerADO != "")
							{
								myMessage += XVerADO + "\r\n";
							}
							if (XVerOLE != "")
							{
								myMessage += XVerOLE;
							}

                            MessageBox.Show(myMessage, GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
			}
		}

        private void ImportNonSelectedCombinations()
        {
			//this method only used for multiple 32/64-bit framework/runtimes import as all are visible in ADO Editor
			//versions of runtimes are both 32/64-bit
			//bitness is attribute of the editor.

			string myFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\QuabeVex\ADONETConnectionEditorTempImport.xml".Replace('\\', Path.DirectorySeparatorChar);
			// Repeats the main import for the other combinations, reading the same temp import
			// file. The runs are the opposite bitness with the current framework (64-bit OS only),
			// then the other framework with the current bitness (.NET 3.5 only), then both changed
			// (both conditions). A missing helper ends the method early and skips later runs. Exit
			// codes are not read.
			System.Text.StringBuilder myOtherBuilder = new System.Text.StringBuilder();
			string bitToPass = "";
            Process pImport = new Process();
			pImport.StartInfo.RedirectStandardOutput = true;
			pImport.StartInfo.UseShellExecute = false;
			pImport.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			pImport.StartInfo.CreateNoWindow = true;
			String cutdownNXBIN = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
            if (!cutdownNXBIN.Contains(@"QuabeVex".ToLower()))
            {
                cutdownNXBIN = NXBin;
            }

            if (is64bitOS)
			{
				//first do opposite 32/64bit version of currently selected .Net runtime
				if (!ToolStripMenuItem32.Checked)
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
					if (cutdownNXBIN.EndsWith("\\bin64"))
					{
						cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
					}
					if (CLR2ToolStripMenuItem.Checked == true)
					{
						bitToPass = "galnelor32_v2.exe";
					}
					else
					{
						bitToPass = "galnelor32_v4.exe";
					}

				}
				else
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
					if (!cutdownNXBIN.Contains("bin64"))
					{
						cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
					}
					if (CLR2ToolStripMenuItem.Checked == true)
					{
							bitToPass = "galnelor64_v2.exe";
					}
					else
					{
							bitToPass = "galnelor64_v4.exe";
					}
				}

				if (CheckSpaceyName(myFileName) == true)
				{
					myOtherBuilder.Append("\"");
					myOtherBuilder.Append(myFileName);
					myOtherBuilder.Append("\"");
					pImport.StartInfo.Arguments = myOtherBuilder.ToString();
				}
				else
				{
					pImport.StartInfo.Arguments = myFileName;
				}
				// The bitness argument names the target catalog, so the opposite-bitness runs pass
				// the opposite value; for example, 32-bit selected gives 64bit.
				if (this.bitness==Bitness._32bit)
				{
					pImport.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._64bit.ToString().Substring(1);
				}
				else
				{
					pImport.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._32bit.ToString().Substring(1);
				}
				pImport.StartInfo.WorkingDirectory = cutdownNXBIN;
				if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					cutdownNXBIN += Path.DirectorySeparatorChar;
				}
				pImport.StartInfo.FileName = cutdownNXBIN + bitToPass;
				if (!File.Exists(pImport.StartInfo.FileName))
				{
					cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
					pImport.StartInfo.FileName = cutdownNXBIN + bitToPass;
					if (!File.Exists(pImport.StartInfo.FileName))
					{
						return;
					}
				}
				pImport.Start();
				pImport.WaitForExit();
			}

			if (DotNet35Available)
			{
				//then do opposite framework version of currently selected .Net runtime
				if (ToolStripMenuItem32.Checked)
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
					if (cutdownNXBIN.EndsWith("\\bin64"))
					{
						cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
					}
					if (!CLR2ToolStripMenuItem.Checked)
					{
						bitToPass = "galnelor32_v2.exe";
					}
					else
					{
						bitToPass = "galnelor32_v4.exe";
					}

				}
				else
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
					if (!cutdownNXBIN.Contains("bin64"))
					{
						cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
					}
					if (!CLR2ToolStripMenuItem.Checked)
					{
							bitToPass = "galnelor64_v2.exe";
					}
					else
					{
							bitToPass = "galnelor64_v4.exe";
					}
				}

				myOtherBuilder = new System.Text.StringBuilder();
				if (CheckSpaceyName(myFileName) == true)
				{
					myOtherBuilder.Append("\"");
					myOtherBuilder.Append(myFileName);
					myOtherBuilder.Append("\"");
					pImport.StartInfo.Arguments = myOtherBuilder.ToString();
				}
				else
				{
					pImport.StartInfo.Arguments = myFileName;
				}
				pImport.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + this.bitness.ToString().Substring(1);
				pImport.StartInfo.WorkingDirectory = cutdownNXBIN;
				if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					cutdownNXBIN += Path.DirectorySeparatorChar;
				}
				pImport.StartInfo.FileName = cutdownNXBIN + bitToPass;
				if (!File.Exists(pImport.StartInfo.FileName))
				{
					cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
					pImport.StartInfo.FileName = cutdownNXBIN + bitToPass;
					if (!File.Exists(pImport.StartInfo.FileName))
					{
						return;
					}
				}
				pImport.Start();
				pImport.WaitForExit();

                //now do opposite 32/64bit round of other framework version of currently selected .Net runtime
                if (is64bitOS)
				{
					if (!ToolStripMenuItem32.Checked)
					{
						cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
						if (cutdownNXBIN.EndsWith("\\bin64"))
						{
							cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
						}
						if (!CLR2ToolStripMenuItem.Checked)
						{
							bitToPass = "galnelor32_v2.exe";
						}
						else
						{
							bitToPass = "galnelor32_v4.exe";
						}

					}
					else
					{
						cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
						if (!cutdownNXBIN.Contains("bin64"))
						{
							cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
						}
						if (!CLR2ToolStripMenuItem.Checked)
						{
							bitToPass = "galnelor64_v2.exe";
						}
						else
						{
							bitToPass = "galnelor64_v4.exe";
						}
					}

					myOtherBuilder = new System.Text.StringBuilder();
					if (CheckSpaceyName(myFileName) == true)
					{
						myOtherBuilder.Append("\"");
						myOtherBuilder.Append(myFileName);
						myOtherBuilder.Append("\"");
						pImport.StartInfo.Arguments = myOtherBuilder.ToString();
					}
					else
					{
						pImport.StartInfo.Arguments = myFileName;
					}
					if (this.bitness== Bitness._32bit)
					{
						pImport.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._64bit.ToString().Substring(1);
					}
					else
					{
						pImport.StartInfo.Arguments += " " + this.DSNType.ToString() + " " + Bitness._32bit.ToString().Substring(1);
					}
					pImport.StartInfo.WorkingDirectory = cutdownNXBIN;
					if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
					{
						cutdownNXBIN += Path.DirectorySeparatorChar;
					}
					pImport.StartInfo.FileName = cutdownNXBIN + bitToPass;
					if (!File.Exists(pImport.StartInfo.FileName))
					{
						cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
						pImport.StartInfo.FileName = cutdownNXBIN + bitToPass;
						if (!File.Exists(pImport.StartInfo.FileName))
						{
							return;
						}
					}
					pImport.Start();
					pImport.WaitForExit();
				}
            }
			return;
        }

        /// <summary>
        /// Determines whether a file name contains spaces and must be quoted on a command line
        /// </summary>
        /// <param name="filename">file name to check</param>
        /// <returns>true if the name contains a space</returns>
        private bool CheckSpaceyName(string filename)
        {
            // Splitting on spaces gives more than one part exactly when the name contains a space;
            // for example, c:\my data\x.xml gives 2 parts.
            char[] delimiter = { ' ' };
            if (filename.Split(delimiter).Length > 1)
            {
                return true;
            }
            return false;
        }
 
        //--- methods related to import and export ---
        /// <summary>
        /// Offers to save pending catalog changes before an import
        /// </summary>
        public void WriteXMLFile()
        {
            // Nothing is asked when no catalog change is pending. Yes saves in import mode: the
            // catalog and, if enabled, the other combinations are written without the overwrite
            // prompt, and the list is not reloaded.
            if (CatalogUpdated)
            {
                if (MessageBox.Show(GetMessage("Msg0013"), GetMessage("Lit0034"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveConfig(true, false, true);
                }
            }
        }
        /// <summary>
        /// DisplayError - format the error for the ERR1003 msgs
        /// </summary>
        /// <param name="sa"></param>
        /// <returns></returns>
        private string DisplayError(string sa)
        {
            // Keeps only the text before the first carriage return. When that line has exactly one
            // colon, only the part after the colon is kept; for example, "E1: Key not
            // valid\r\nmore" gives " Key not valid" with its leading space. A line with no colon,
            // or with two or more, is returned whole.
            string s = " ";
            char[] delimiterCRLF = { '\r' };
            s = sa.Split(delimiterCRLF)[0];
            char[] delimiter = { ':' };
            string[] param;
            param = s.Split(delimiter);
            if (param.Length == 2)
            {
                s = param[1];
            }

            return s;
        }

        #endregion

        #region Events for Properties Control
        /// <summary>
        /// Handles the Save button btnSave on a click event. Disables the save button, sets the SaveConfig to call the RefreshLB method
        /// to refresh the control. 
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Click event.</param>
        private void btnSave_Click(object sender, EventArgs e)
         {
             Cursor.Current = Cursors.WaitCursor;
            
            // The index is kept because SaveConfig reloads the list and selects the first entry.
            // Setting the index back reselects the same position, which raises
            // SelectedIndexChanged and rebuilds the grid, with load-failure dialogs suppressed
            // until the end.
            int iSaveIndex = lbDSN.SelectedIndex;

            blnAllowUnableLoadPropertiesDialog = false;
            SaveConfig(true, true, false);
            lbDSN.SelectedIndex = iSaveIndex;
            btnSave.Enabled = false;
            enableConfigChange();
            blnAllowUnableLoadPropertiesDialog = true;
        }
        /// <summary>
        /// Handles the Remove button btnRemove. Asks for confirmation, removes the DSN and saves the catalog.
        /// </summary>
        /// <param name="sender">Object containing the event.</param>
        /// <param name="e">Listbox item lb_DSN removal event.</param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string strMsg;
            // Removal order: confirm (the prompt mentions the other combinations when that option
            // is on), remove the name from ceData and the list, then save without add/update,
            // which also removes it from the other catalogs. The entry above the removed one is
            // then selected; for example, removing index 3 selects 2, and removing index 0 selects
            // the new first entry.
            int iRemoveIndex = lbDSN.SelectedIndex;

            Cursor.Current = Cursors.WaitCursor;

            if (iRemoveIndex >= 0)
            {
                if (!allFrameworkavailabilityCombinationsToolStripMenuItem.Checked)
                {
                    strMsg = GetMessage("Msg0019") + " \"" + DSN + "\"?";
                }
                else
                {
                    strMsg = GetMessage("Msg0019") + " \"" + DSN + "\"?" + "\r\n\r\n" + GetMessage("Msg0021");
                }
                if (MessageBox.Show(strMsg, GetMessage("Msg0020"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // dont remove
                    return;
                }
                if (btnSave.Enabled)
                {
                    btnSave.Enabled = false;
                }

                //remove the connection from catalogue
                ceData.RemoveDSN(DSN);

                //remove selected item
                blnAllowUnableLoadPropertiesDialog = false;
                lbDSN.BeginUpdate();
                lbDSN.Items.RemoveAt(iRemoveIndex);
                lbDSN.EndUpdate();

                //refresh the catalogue
                SaveConfig(false, false, false);

                //reset Status message if no more entries
                if (lbDSN.Items.Count == 0)
                {
                    DSN = "";
                    provider = "";
                    UpdateConnOptionLabel();
                }

                //choose new entry above former one highlighted and refresh PropGrid

                if (iRemoveIndex > 0)
                {
                    iRemoveIndex--;
                    lbDSN.SelectedIndex = iRemoveIndex;
                }
                else if (lbDSN.Items.Count > 0)
                {
                    lbDSN.SelectedIndex = 0;  //forces a refresh of the PropGrid entries
                }

                // DSN is empty only when the list was emptied above; then there is no selected
                // item to read.
                if (DSN != "")
                {
                    DSN = lbDSN.SelectedItem.ToString();
                }
                btnTest.Enabled = (gotFactory && lbDSN.Items.Count > 0) ? true : false;
                cmsDSNList.Enabled = (gotFactory && lbDSN.Items.Count > 0) ? true : false;
                btnRemove.Enabled = (lbDSN.Items.Count > 0) ? true : false;
                btnSave.Enabled = false;
                CatalogUpdated = false;

                enableConfigChange();
                blnAllowUnableLoadPropertiesDialog = true;
            }
            else
            {
                //no DSNs available to remove if tried!
                MessageBox.Show(GetMessage("Err0054"), GetMessage("Lit0076"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the Properties propertygrid control on a change event. The changed key is updated in (or deleted from) the DSN's
        /// connection string, then keys holding the provider's default values are removed.
        /// </summary>
        /// <param name="s">Object sending the event.</param>
        /// <param name="e">Cell event containing the property that has changed.</param>
        private void pgConnectInfo_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Turns one grid edit into a change of the stored connection string. A read-only view
            // puts the old value back instead. Otherwise the key is written, or deleted when
            // blank, and the defaults are reloaded. Keys equal to a default are stripped and the
            // grid rebuilt. The change is then marked pending: Save is enabled and the view menus
            // are locked.
            if (blnAllowPropertyChanges)
            {
                Cursor.Current = Cursors.WaitCursor;
                // keep a copy of changes for resetting back if test cnx fails
                if (!dctKeysAltered.ContainsKey(e.ChangedItem.Label))
                {
                    // Only the first change of a key is recorded, so a later revert restores the
                    // value from before any edits. A null old value records that the key was
                    // empty.
                    if (e.OldValue != null)
                    {
                        dctKeysAltered.Add(e.ChangedItem.Label, e.OldValue.ToString());
                    }
                    else
                    {
                        dctKeysAltered.Add(e.ChangedItem.Label, null);
                    }
                }


                string myPropLabel = " ";
                string myPropValue = " ";

                // Label and value are read from the grid's selected item, which is the one just
                // edited. Each keeps the " " placeholder when its source is null.
                if (pgConnectInfo.SelectedGridItem.Label != null)
                {
                    myPropLabel = pgConnectInfo.SelectedGridItem.Label;
                }
                if (pgConnectInfo.SelectedGridItem.Value != null)
                {
                    // For OLE DB, the DB2 provider shown under its descriptive name is stored
                    // under the short name DB2OLEDB.
                    if ((provider.ToString().ToLower().Trim() == "system.data.oledb") && (myPropLabel.ToLower() == "provider") && (pgConnectInfo.SelectedGridItem.Value.ToString().ToLower() == "Microsoft OLE DB Provider for DB2".ToLower()))
                    {
                        myPropValue = "db2oledb".ToUpper();
                    }
                    else
                    {
                        myPropValue = pgConnectInfo.SelectedGridItem.Value.ToString();
                    }
                }

                // Changing the OLE DB Provider key switches the whole key set. Credential and
                // revert state are cleared, and the builder is recreated; the method ends if that
                // fails. Defaults for the new inner provider are then loaded before the key is
                // written.
                if ((provider.ToString().ToLower().Trim() == "system.data.oledb") && (myPropLabel.ToLower() == "provider"))
                {
                    //refresh
                    connPropertyWasChanged = false;
                    ceData.origUserKey = "";
                    ceData.origUserVal = "";
                    ceData.origPassKey = "";
                    ceData.origPassVal = "";
                    dctKeysAltered.Clear();
                    btnTest.Enabled = false;
                    cmsDSNList.Enabled = false;
                    gotFactory = CreateNewConnectionString();
                    if (!gotFactory)
                    {
                        return;
                    }
                    btnTest.Enabled = true;
                    cmsDSNList.Enabled = true;

                    ht = ceData.GetOLEProviderKeys(myPropValue, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);

                    if (ceData.UpdateConnectionString(myPropLabel, myPropValue, DSN, provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked) == false)
                    {
                        if (ceData != null)
                        {
                            if (ceData.ErrMsg != null)
                            {
                                MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        return;
                    }
                }
                else
                {
                    // For DB2 providers, the grid labels userid and persistsecurityinfo are
                    // written under the spaced key names.
                    if (provider.ToLower().StartsWith("IBM.Data.DB2".ToLower()))
                    {
                        switch (myPropLabel.ToLower())
                        {
                            case "userid":
                                myPropLabel = "User ID";  //User ID
                                break;
                            case "persistsecurityinfo":
                                myPropLabel = "Persist Security Info";
                                break;
                        }
                    }

					// A key found in neither form in the defaults table, as shown or upper-cased,
					// is refused for every provider except Npgsql and the MySQL client. A message
					// names the provider, bitness and framework, then the grid value is set back,
					// or reset when there was none.
					if (provider.ToLower() != "npgsql".ToLower() && provider.ToLower() != "MySql.Data.MySqlClient".ToLower() && ht.Contains(myPropLabel) == false && ht.ContainsKey(myPropLabel.ToUpper()) == false)
					{
						string myMessage = GetMessage("Lit0077") + " \"" + provider + "\" " + GetMessage("Lit0078") + "\r\n\r\n";
						if (ToolStripMenuItem32.Checked)
						{
							myMessage += GetMessage("Lit0079") + " ";
						}
						else
						{
							myMessage += GetMessage("Lit0080") + " ";
						}
						if (CLR2ToolStripMenuItem.Checked)
						{
							myMessage += GetMessage("Lit0081") + " ";
						}
						else
						{
							myMessage += GetMessage("Lit0082") + " ";
						}
						MessageBox.Show(myMessage, GetMessage("Lit0084"), MessageBoxButtons.OK, MessageBoxIcon.Information);

						if (e.OldValue != null)
						{
							e.ChangedItem.PropertyDescriptor.SetValue(pgConnectInfo.SelectedObject, e.OldValue);
						}
						else
						{
							e.ChangedItem.PropertyDescriptor.ResetValue(pgConnectInfo.SelectedObject);
						}
						return;
					}
					// Npgsql labels integratedsecurity and username are written under INTEGRATED
					// SECURITY and USER ID.
					if (provider.ToLower() == "npgsql".ToLower())
					{
						switch (myPropLabel.ToLower())
						{
							case "integratedsecurity":
								myPropLabel = "INTEGRATED SECURITY";
								break;
							case "username":
								myPropLabel = "USER ID";
								break;
						}
					}

					// A blank or whitespace value deletes the key instead of storing an empty
					// value.
					if (string.IsNullOrWhiteSpace(myPropValue))
					{
						if (ceData.DeleteOption(myPropLabel, DSN, provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked) == false)
						{
							if (ceData != null)
							{
								if (ceData.ErrMsg != null)
								{
									MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							return;
						}
					}
					else
					{
						if (ceData.UpdateConnectionString(myPropLabel, myPropValue, DSN, provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked) == false)
						{
							if (ceData != null)
							{
								if (ceData.ErrMsg != null)
								{
									MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							return;
						}
					}

					// For OLE DB the defaults belong to the inner provider, read from the
					// Provider= pair of the grid object's text with single quotes stripped. Other
					// providers use the provider name itself.
					string providerToUse = "";
					if (provider.ToString().ToLowerInvariant().Trim() == "system.data.oledb")
					{
						char[] delimiteroledb = { ';' };
						string[] paramsoledb;
						string paramProviderKey = "";
						string paramProviderVal = "";
						providerToUse = "";
						paramsoledb = pgConnectInfo.SelectedObject.ToString().Split(delimiteroledb);
						if ((paramsoledb != null) && (paramsoledb[0].Trim() != ""))
						{
							foreach (var item in paramsoledb)
							{
								char[] para_delimiter = { '=' };
								string[] para2;
								para2 = item.Split(para_delimiter);
								paramProviderKey = para2[0];
								paramProviderVal = para2[1];
								if ((paramProviderKey.Trim().ToLowerInvariant() == "provider"))
								{
									providerToUse = paramProviderVal.Replace("'", "");
									break;
								}
							}
						}
					}
					else
					{
						providerToUse = provider;
					}
                    switch (provider.ToLower())
					{
						case "system.data.oledb":
							ht = ceData.GetOLEProviderKeys(providerToUse, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
							break;
						case "system.data.odbc":
							ht = ceData.GetODBCProviderKeys(providerToUse, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
							break;
						default:
							ht = ceData.GetProviderKeys(providerToUse, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
							break;
					}

                }
            
             // remove any unused keys	
                string myNewConnectionString = ceData.GetConnectionString(DSN);
                char[] delimiter = { ';' };
                string[] param = myNewConnectionString.Split(delimiter);
                string myKey = "";

                // The progress bar shows how far the key check has got; with 4 pairs it steps
                // through 25, 50, 75 and 100, then is reset and hidden.
                if ((param != null) && (param[0].Trim() != ""))
				{
					//set up progress bar display to remind user all other available keys need to be verified
					pgbProcessedKeys.Visible = true;
					pgbProcessedKeys.Value = 0;
					int myLoopCwith = 0;
					foreach (var item in param)
					{
						myLoopCwith++;
						pgbProcessedKeys.Value = (int)(((float)myLoopCwith / (float)(param.Length)) * 100);

						char[] bdelimiter = { '=' };
						string[] bparam = item.Split(bdelimiter);
						myKey = bparam[0];
						string myVal = bparam[1].ToLower();

						if (myVal.StartsWith("\"") && myVal.EndsWith("\""))
						{
							myVal = myVal.Substring(1, myVal.Length - 2);
						}
						if (ht == null ||
							((((provider.ToLower() != "system.data.oledb") || (myKey.ToLower() != "Provider".ToLower())) &&
							(ht.ContainsKey(myKey) && ht[myKey].ToString().ToLower() == myVal))) ||
							(provider.ToLower() == "Oracle.ManagedDataAccess.Client".ToLower() && myKey.ToLower() == "context connection"))
						{
							ceData.RemoveKey(myKey, DSN, provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
						}
					}
					pgbProcessedKeys.Value = 0; //reset
					pgbProcessedKeys.Visible = false;
				}

                // The grid is rebuilt from the updated string. The root grid item is found by
                // walking up the parents from the selected item, and its first child is selected.
                // With no selected item the method ends here, before Save is enabled.
                ceData.UpdateDataView(DSN, pgConnectInfo, ceData.GetProvider(DSN), ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked, gotFactory);
                // The grid rows are reached from the selected entry up to the root entry.
                GridItem gridView = pgConnectInfo.SelectedGridItem;
                while (gridView != null && gridView.Parent != null) { gridView = gridView.Parent; }
                GridItemCollection myCollection = gridView == null ? null : gridView.GridItems;
                if (myCollection == null) { return; }        // no collection
                pgConnectInfo.SelectedGridItem = myCollection[0];

                //update provider version label
                if (ceData.GetProvider(DSN).Length > 0)
                {
                    // getVersionForProvider runs twice when it returns text; for managed
                    // providers, each run starts helper processes.
                    if (getVersionForProvider().Trim() != "")
                    {
                        lblProviderVersionSizer.Text = GetMessage("Lit0119")  + ": " + getVersionForProvider();
                    }
                    else
                    {
                        lblProviderVersionSizer.Text = GetMessage("Lit0119")  + ": " + GetMessage("Lit0120");
                    }
                }
                else
                {
                    lblProviderVersionSizer.Text = GetMessage("Lit0119")  + ": " + GetMessage("Lit0120");
                }
                // The sizer labels measure the text first, so the visible labels can be
                // right-aligned to the grid's right edge before their text is set.
                lblProvider.Left = pgConnectInfo.Right - lblProvider.Size.Width;
                lblProvider.Refresh();
                lblProviderVersion.Text = "";   //no graphical current width so need to set text as sizer one as label can be shorter
                lblProviderVersion.Left = (pgConnectInfo.Right - lblProviderVersionSizer.Size.Width);
                lblProviderVersion.Text = lblProviderVersionSizer.Text;
                lblProviderVersion.Refresh();

                connPropertyWasChanged = true;
                btnSave.Enabled = true;
                disableConfigChange();
                Cursor.Current = Cursors.Arrow;
            }
            else
            {
                // Read-only view: the edit is undone on the object and the grid redrawn from the
                // stored string.
                e.ChangedItem.PropertyDescriptor.SetValue(pgConnectInfo.SelectedObject, e.OldValue);
                ceData.UpdateDataView(DSN, pgConnectInfo, ceData.GetProvider(DSN), ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked, gotFactory);
            }
        }

        /// <summary>
        /// Handles the DSN listbox control. Offers to save pending changes, clears the provider labels and returns if there is no selection.
        /// Saves the DSN from the control and sets the provider var to the appropriate provider name. The code then deals with ODBC and OLEDB provider connections.
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">Event</param>
        private void lbDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles leaving the previous entry as well as loading the new one. DSN still names
            // the previous entry until it is reassigned below, and the save and revert steps rely
            // on that.
            Cursor.Current = Cursors.WaitCursor;

            if (btnSave.Enabled)
            {
                // Yes saves, which reloads the list and moves the selection, so the newly clicked
                // name is put back and becomes DSN. That reselection re-enters this handler, with
                // Save already disabled so the question is not asked again.
                if (MessageBox.Show(@GetMessage("Lit0085") + " \"" + DSN + "\"" + GetMessage("Lit0086"), GetMessage("Lit0087"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
					string tempDSN = (string)lbDSN.SelectedItem;
					SaveConfig(true, true, false);
					lbDSN.SelectedItem = tempDSN;
					DSN = (string)lbDSN.SelectedItem;
                }
                else
                {
                    // No undoes each recorded edit on the previous entry: blank originals are
                    // deleted, the rest written back. A failure shows the error and returns,
                    // leaving Save enabled.
                    foreach(KeyValuePair<string, string> entry in dctKeysAltered)
                    {
                        if (string.IsNullOrWhiteSpace(entry.Value))
                        {
                            if (ceData.DeleteOption(entry.Key, DSN, provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked) == false)
                            {
                                if (ceData != null)
                                {
                                    if (ceData.ErrMsg != null)
                                    {
                                        MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                return;
                            }
                        }
                        else
                        {
                            if (ceData.UpdateConnectionString(entry.Key, entry.Value, DSN, provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked) == false)
                            {
                                if (ceData != null)
                                {
                                    if (ceData.ErrMsg != null)
                                    {
                                        MessageBox.Show(DisplayError(ceData.ErrMsg), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                return;
                            }
                        }
                    }
                }
                btnSave.Enabled = false;
                enableConfigChange();
            }

            // The per-entry state is reset and the grid cleared here, so a null selection, such as
            // an emptied list, leaves a blank view.
            connPropertyWasChanged = false;
            ceData.origUserKey = "";
            ceData.origUserVal = "";
            ceData.origPassKey = "";
            ceData.origPassVal = "";
            pgConnectInfo.SelectedObject = null;
            lblProvider.Text = "";
            lblProviderVersion.Text = "";
            dctKeysAltered.Clear();
            btnTest.Enabled = false;
            cmsDSNList.Enabled = false;
            if (lbDSN.SelectedItem == null)
            {
                return;
            }
            DSN = (string)lbDSN.SelectedItem;

            lblProviderSizer.Text = GetMessage("Lit0088") + ": " + ceData.GetProvider(DSN);
            if (ceData.GetProvider(DSN).Length > 0)
            {
                //provider version calculation
				if (getVersionForProvider().Trim() != "")
				{
					lblProviderVersionSizer.Text = GetMessage("Lit0119") + ": " + getVersionForProvider();
				}
				else
				{
					lblProviderVersionSizer.Text = GetMessage("Lit0119") + ": " + GetMessage("Lit0120");
				}
            }
            else
            {
                lblProviderVersionSizer.Text = GetMessage("Lit0119") + ": " + GetMessage("Lit0120");
            }
            lblProvider.Left = (pgConnectInfo.Right - lblProviderSizer.Size.Width);

			lblProviderVersion.Left = (pgConnectInfo.Right - lblProviderVersionSizer.Size.Width);
			lblProvider.Text = lblProviderSizer.Text;
			lblProviderVersion.Text = lblProviderVersionSizer.Text;
			lblProvider.Refresh();
			lblProviderVersion.Refresh();
			UpdateConnOptionLabel();
			lblDSNs.Refresh();
			// provider keeps its previous value when the catalog holds none for this entry.
			string temp = ceData.GetProvider(DSN);
			if (temp != null && temp.Length > 0)
			{
				provider = temp;
			}

			//quick check to see if provider exists - if not inform user otherwise get him into some mess later!
			try
			{
				// GetFactory confirms that the provider is registered before the grid is built. An
				// unregistered managed provider (ArgumentException) is reported and stops the
				// load; the ODBC and OLE DB names go on. Configuration errors show their message,
				// else the inner exception's, else Err0017.
				DbProviderFactories.GetFactory(provider);
			}
			catch (ArgumentException)
			{
				//message only applies to ADO.NET managed providers, not to ODBC or OLEDB ones.
				if (provider != "system.data.odbc" && provider != "system.data.oledb")
				{
					MessageBox.Show(GetMessage("Err0075"), GetMessage("Wiz0068"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			catch (ConfigurationErrorsException pexc)
			{
				if (!string.IsNullOrEmpty(pexc.Message))
				{
					MessageBox.Show(pexc.Message, GetMessage("Err0016"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (!string.IsNullOrEmpty(pexc.InnerException.Message))
				{
					MessageBox.Show(pexc.InnerException.Message, GetMessage("Err0016"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show(GetMessage("Err0017"), GetMessage("Err0016"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return;
			}
			catch (Exception)
			{
				MessageBox.Show(GetMessage("Err0017"), GetMessage("Err0016"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;	
			}
			//end quick check

			gotFactory = CreateNewConnectionString();
			if (lblProvider.Text.Length == 0)
			{
				MessageBox.Show(GetMessage("Err0040"), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Without a builder the grid stays empty and Test stays disabled.
			if (!gotFactory)
			{
				return;
			}

			btnTest.Enabled = true;
			cmsDSNList.Enabled = true;

			// First grid build, after which the root's first item is selected. The defaults table
			// is loaded next, and default-valued keys are stripped as in the edit handler when ht
			// is set. The grid is then built again from the cleaned string.
			ceData.UpdateDataView(DSN, pgConnectInfo, ceData.GetProvider(DSN), ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked, gotFactory);
			GridItem gridView = pgConnectInfo.SelectedGridItem;
			while (gridView != null && gridView.Parent != null) { gridView = gridView.Parent; }
			GridItemCollection myCollection = gridView == null ? null : gridView.GridItems;

			if (myCollection == null)
			{
				return;
			}        // no collection
			pgConnectInfo.SelectedGridItem = myCollection[0];

            string providerToUse = "";
            if (provider.ToString().ToLowerInvariant().Trim() == "system.data.oledb")
            {
                char[] delimiteroledb = {';'};
                string[] paramsoledb;
                string paramProviderKey = "";
                string paramProviderVal = "";
                paramsoledb = pgConnectInfo.SelectedObject.ToString().Split(delimiteroledb);
                if ((paramsoledb != null) && (paramsoledb[0].Trim() != ""))
                {
                    foreach (var s in paramsoledb)
                    {
                        char[] para_delimiter = { '=' };
                        string[] para2;
                        para2 = s.Split(para_delimiter);
                        paramProviderKey = para2[0];
                        paramProviderVal = para2[1];
                        if ((paramProviderKey.Trim().ToLowerInvariant() == "provider"))
                        {
                            providerToUse = paramProviderVal.Replace("'", "");
                            break;
                        }
                    }
                }
            }
            else
            {
                providerToUse = provider;
            }
            switch (provider.ToString().ToLowerInvariant().Trim())
			{
				case "system.data.oledb":

                    ht = ceData.GetOLEProviderKeys(providerToUse, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
                    break;
				case "system.data.odbc":
					ht = ceData.GetODBCProviderKeys(providerToUse, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
					break;
				default:
					ht = ceData.GetProviderKeys(providerToUse, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
					break;
			}
			// remove any unused keys
			string myNewConnectionString = ceData.GetConnectionString(DSN);
			// An empty stored string skips the key check.
			if (myNewConnectionString != "")
			{
				char[] delimiter = { ';' };
				string[] param = myNewConnectionString.Split(delimiter);

				//set up progress bar display to remind user all other available keys need to be verified
				pgbProcessedKeys.Visible = true;
				pgbProcessedKeys.Value = 0;
				int myLoopCwith = 0;
				string myKey = "";
				foreach (var s in param)
				{
					char[] bdelimiter = { '=' };
					string[] bparam = s.Split(bdelimiter);
					myKey = bparam[0];
					string myVal = bparam[1].ToLower();
					myLoopCwith++;
					pgbProcessedKeys.Value = (int)(((float)myLoopCwith / (float)(param.Length))*100);

					if (myVal.StartsWith("\"") && myVal.EndsWith("\""))
					{
						myVal = myVal.Substring(1, myVal.Length - 2);
					}
					if (ht != null)
					{
						if ((((provider.ToLower() != "system.data.oledb") || (myKey.ToLower() != "Provider".ToLower())) &&
							(ht.ContainsKey(myKey) && ht[myKey].ToString().ToLower() == myVal)) ||
							(provider.ToLower() == "Oracle.ManagedDataAccess.Client".ToLower() && myKey.ToLower() == "context connection"))
						{
							ceData.RemoveKey(myKey, DSN, provider, ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked);
						}
					}
				}
				pgbProcessedKeys.Value = 0; //reset
				pgbProcessedKeys.Visible = false;
			}

			ceData.UpdateDataView(DSN, pgConnectInfo, ceData.GetProvider(DSN), ToolStripMenuItem32.Checked, CLR2ToolStripMenuItem.Checked, gotFactory);

			GridItem gridView2 = pgConnectInfo.SelectedGridItem;
			while (gridView2 != null && gridView2.Parent != null) { gridView2 = gridView2.Parent; }
			GridItemCollection myCollection2 = gridView2 == null ? null : gridView2.GridItems;
 
			if (myCollection2 == null)
			{
				return;
			}        // no collection
			pgConnectInfo.SelectedGridItem = myCollection2[0];
		}

        /// <summary>
        /// Returns the version for the selected provider
        /// </summary>
        /// <returns>Version for provider</returns>
        private String getVersionForProvider()
        {
            // Returns text naming and versioning the entry's provider, or an empty string when
            // nothing is found. OLE DB uses the OLE DB enumerator and the COM server file's
            // product version. ODBC uses the DSN's registry entry and the driver file's four-part
            // file version. Managed providers use the GETPROVIDERS and GETVERSION helper commands.
            RegistryKey rk;
			String x32Version = "";
            String connProvider = ceData.GetProvider(DSN).ToLower();
            String dsnProvider = "";
            String dsnDriver = "";
            String ourDSN = "";
            String ourProduct = "";
			String DSNToOpenValue = "";
			String driverToOpenValue = "";
			String returnVersion = "";
            OleDbEnumerator oldDSNAsEnum2 = new OleDbEnumerator();

            switch (connProvider)
            {
                case "system.data.oledb":
                    {
                        String DSN_Values = ceData.GetConnectionString(DSN);
                        if (DSN_Values != "")
                        {

                            char[] delimiterOLE = { ';' };
                            string[] param;
                            string params_Key;
                            string params_Value;
                            param = DSN_Values.Split(delimiterOLE);

                            foreach (var s in param)
                            {
                                char[] para_delimiter = { '=' };
                                string[] para;

                                para = s.Split(para_delimiter);
                                params_Key = para[0];
                                params_Value = para[1];
                                if ((params_Key.ToLower() == "provider"))
                                {
                                    dsnProvider = params_Value;
                                    break;
                                }
                            }

							DataRow[] drs;
							// Keeps enumerator rows with SOURCES_TYPE 1 whose name equals the
							// Provider value, with quotes doubled for the filter syntax. DB2OLEDB
							// also matches under its descriptive name.
							if (dsnProvider.ToLower()== "DB2oledb".ToLower())
							{
								drs = oldDSNAsEnum2.GetElements().Select("SOURCES_TYPE = 1" + " AND (SOURCES_NAME = '" + dsnProvider.Replace("'", "''") + "' OR " + "SOURCES_NAME".ToLower() + " =  'microsoft ole db provider for db2')");
							}
							else
							{
								drs = oldDSNAsEnum2.GetElements().Select("SOURCES_TYPE = 1" + " AND SOURCES_NAME = '" + dsnProvider.Replace("'", "''") + "'");
							}
							foreach (DataRow row in drs.CopyToDataTable().Rows)
							{
								// Column 5 of an enumerator row is the class ID and column 2 the
								// description; the class's InProcServer32 default value is the
								// server file path. The registry view follows the selected
								// bitness. When several rows match, the last one with a server
								// entry gives the result, in the form description - version.
								if (ToolStripMenuItem32.Checked)
								{
									rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
									if (is64bitOS)
									{
										rk = rk.OpenSubKey(@"SOFTWARE\WOW6432Node\Classes\CLSID");
									}
									else
									{
										rk = rk.OpenSubKey(@"SOFTWARE\Classes\CLSID");
									}
								}
								else
								{
									rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
									rk = rk.OpenSubKey(@"SOFTWARE\Classes\CLSID");
								}
								if (rk.OpenSubKey(row[5].ToString() + @"\InProcServer32") != null)
								{
									x32Version = ((rk.OpenSubKey(row[5].ToString() + @"\InProcServer32").GetValue("")).ToString());
									returnVersion = ((row)[2]).ToString() + " - " + FileVersionInfo.GetVersionInfo(x32Version).ProductVersion;
								}
							}
						}
                    }
                    break;
                case "system.data.odbc":
                    {
                        String DSN_Values = ceData.GetConnectionString(DSN);
                        if (DSN_Values != "")
                        {
                            char[] delimiterODBC = { ';' };

                            string[] param;
                            string params_Key;
                            string params_Value;
                            param = DSN_Values.Split(delimiterODBC);

                            ourProduct = "";
                            ourDSN = "";

                            foreach (var s in param)
                            {
                                char[] para_delimiter = { '=' };
                                string[] para;

                                para = s.Split(para_delimiter);
                                params_Key = para[0];
                                params_Value = para[1];
                                if ((params_Key.ToLower() == "DSN".ToLower()))
                                {
                                    ourDSN = params_Value;
                                    break;
                                }
                            }

							if (ToolStripMenuItem32.Checked)
							{
								rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
								if (is64bitOS)
								{
									rk.OpenSubKey(@"SOFTWARE\WOW6432Node\ODBC\ODBC.INI");
									DSNToOpenValue = @"SOFTWARE\WOW6432Node\ODBC\ODBC.INI\" + ourDSN;
									driverToOpenValue = @"SOFTWARE\WOW6432Node\ODBC\ODBC.INI\ODBC Data Sources";
								}
								else
								{
									rk.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI");
									DSNToOpenValue = @"SOFTWARE\ODBC\ODBC.INI\" + ourDSN;
									driverToOpenValue = @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources";
								}
							}
							else
							{
								rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
								rk.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI");
								DSNToOpenValue = @"SOFTWARE\ODBC\ODBC.INI\" + ourDSN;
								driverToOpenValue = @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources";
							}

							if (rk.OpenSubKey(DSNToOpenValue) != null)
							{
								dsnDriver = rk.OpenSubKey(DSNToOpenValue).GetValue("Driver").ToString();
								ourProduct = (rk.OpenSubKey(driverToOpenValue).GetValue(ourDSN)).ToString();
								returnVersion = ourProduct + " - " + FileVersionInfo.GetVersionInfo(dsnDriver).FileMajorPart
									+ "." + FileVersionInfo.GetVersionInfo(dsnDriver).FileMinorPart + "." + FileVersionInfo.GetVersionInfo(dsnDriver).FileBuildPart
									+ "." + FileVersionInfo.GetVersionInfo(dsnDriver).FilePrivatePart;
							}
							else
							{
								// An entry missing from the chosen registry view gives the Lit0120
								// text.
								returnVersion = GetMessage("Lit0120");
							}
						}
                    }
                    break;
                default:
                    // Managed providers: the helper's provider table is searched
                    // case-insensitively by invariant name, and GETVERSION is asked about the
                    // matching assembly-qualified type. A null table or no match gives an empty
                    // string.
                    String ourProvider = ceData.GetProvider(DSN);
                    if (ourProvider != "")
                    {
						//use temp file as data may be unavailable
						DataTable t1 = GetProviders() ?? new DataTable();

						foreach (DataRow dr in t1.Rows)
						{
							try
							{
								if (dr["InvariantName"].ToString().ToLower() == ourProvider.ToLower())
								{
									 x32Version = GetVersion(dr["AssemblyQualifiedName"].ToString()) ?? "";
									 break;
								}
							}
							catch
							{
								x32Version = "";
							}
						}
						returnVersion = x32Version;
					}
                    break;
            }
            return returnVersion;
        }


		//Get the list of installed data providers
		private DataTable GetProviders()
		{
			// Starts the helper with GETPROVIDERS. On exit code 0 its standard output is the path
			// of an XML file holding the provider table, which is read and then deleted. A missing
			// helper, or a failure after showing the helper's output, returns null. The fallback
			// folder comes from this assembly's location rather than NXBin, and the framework from
			// useCLR4.
			string ExportExe = "";
			string tempFileName = "";
			string NXBIN;
			int lastIndex;

			DataTable tempDT = new DataTable();
			string myLoc = Assembly.GetExecutingAssembly().Location;
			lastIndex = myLoc.LastIndexOf(Path.DirectorySeparatorChar);
			// Keeps the trailing separator; for example, c:\app\bin\x.dll gives c:\app\bin\.
			NXBIN = myLoc.Substring(0, (lastIndex + 1)); //normally just what NXBIN would be unless dll is on own.

			Process pExport = new Process();
			pExport.StartInfo.RedirectStandardOutput = true;
			pExport.StartInfo.UseShellExecute = false;
			pExport.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			pExport.StartInfo.CreateNoWindow = true;
			String cutdownNXBIN = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
			if (!cutdownNXBIN.Contains(@"QuabeVex".ToLower()))
			{
				cutdownNXBIN = NXBIN;
			}

			if (ToolStripMenuItem32.Checked)
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
				if (cutdownNXBIN.EndsWith("\\bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
				}
				if (!useCLR4)
				{
					ExportExe += "galnelor32_v2.exe";  //import handles export as well
				}
				else
				{
					ExportExe += "galnelor32_v4.exe";  //import handles export as well
				}
			}
			else
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
				if (!cutdownNXBIN.Contains("bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
				}
				if (!useCLR4)
				{
					ExportExe += "galnelor64_v2.exe";   //import handles export as well
				}
				else
				{
					ExportExe += "galnelor64_v4.exe";   //import handles export as well
				}
			}

			pExport.StartInfo.Arguments = "GETPROVIDERS";
			pExport.StartInfo.RedirectStandardOutput = true;
			pExport.StartInfo.WorkingDirectory = cutdownNXBIN;
			if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				cutdownNXBIN += Path.DirectorySeparatorChar;
			}
			
			pExport.StartInfo.FileName = cutdownNXBIN + ExportExe;
			if (!File.Exists(pExport.StartInfo.FileName))
			{
				cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
				pExport.StartInfo.FileName = cutdownNXBIN + ExportExe;
				if (!File.Exists(pExport.StartInfo.FileName))
				{
					return null;
				}
			}
			pExport.Start();
			pExport.WaitForExit();
			// Standard output is read only after the exit code is known; on success it carries
			// just the file path.
			if (pExport.ExitCode == 0)
			{
				tempFileName = pExport.StandardOutput.ReadToEnd();
				tempDT.ReadXml(tempFileName);
			}
			else
			{
                MessageBox.Show(pExport.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
			}

			//delete file created
			if (File.Exists(tempFileName))
			{
				try
				{
					File.Delete(tempFileName);
				}
				catch
				{
					//failure ignored
				}
			}

			return tempDT;
		}

		//Get the version of specific data providers
		private string GetVersion(string DbProviderQualifiedAssemName)
		{
			// Same launch as GetProviders, with GETVERSION and the quoted assembly-qualified name.
			// The output names a binary-serialized Hashtable file, which is read through
			// HashtableOnlyBinder and then deleted. A missing helper or a failed run returns null.
			string ExportExe = "";
			string tempHashFileName = "";
			string returnValue = "";
			string NXBIN;
			int lastIndex;
			Hashtable tempHT = null;

			string myLoc = Assembly.GetExecutingAssembly().Location;
			lastIndex = myLoc.LastIndexOf(Path.DirectorySeparatorChar);
			NXBIN = myLoc.Substring(0, (lastIndex + 1));		//normally just what NXBIN would be unless dll is on own.

			Process pExport = new Process();
			pExport.StartInfo.RedirectStandardOutput = true;
			pExport.StartInfo.UseShellExecute = false;
			pExport.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			pExport.StartInfo.CreateNoWindow = true;
			String cutdownNXBIN = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
			if (!cutdownNXBIN.Contains("QuabeVex".ToLower()))
			{
				cutdownNXBIN = NXBIN;
			}

			if (ToolStripMenuItem32.Checked)
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
				if (cutdownNXBIN.EndsWith("\\bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
				}
				if (!useCLR4)
				{
					ExportExe += "galnelor32_v2.exe";  //import handles export as well
				}
				else
				{
					ExportExe += "galnelor32_v4.exe";  //import handles export as well
				}

			}
			else
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
				if (!cutdownNXBIN.Contains("bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
				}
				if (!useCLR4)
				{
					ExportExe += "galnelor64_v2.exe";   //import handles export as well
				}
				else
				{
					ExportExe += "galnelor64_v4.exe";   //import handles export as well
				}
			}

			pExport.StartInfo.Arguments = "GETVERSION" + " " + "\"" + DbProviderQualifiedAssemName + "\"";
			pExport.StartInfo.RedirectStandardOutput = true;
			pExport.StartInfo.WorkingDirectory = cutdownNXBIN;
			if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				cutdownNXBIN += Path.DirectorySeparatorChar;
			}

			pExport.StartInfo.FileName = cutdownNXBIN + ExportExe;
			if (!File.Exists(pExport.StartInfo.FileName))
			{
				cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
				pExport.StartInfo.FileName = cutdownNXBIN + ExportExe;
				if (!File.Exists(pExport.StartInfo.FileName))
				{
					return null;
				}
			}

			pExport.Start();
			pExport.WaitForExit();
			if (pExport.ExitCode == 0)
			{
				tempHashFileName = pExport.StandardOutput.ReadToEnd();
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new HashtableOnlyBinder();
				Stream outputStream = new FileStream(tempHashFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
				tempHT = (Hashtable)formatter.Deserialize(outputStream);
				outputStream.Close();
			}
			else
			{
                MessageBox.Show(pExport.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
			}

			//delete hashtype file created
			if (File.Exists(tempHashFileName))
			{
				try
				{
					File.Delete(tempHashFileName);
				}
				catch
				{
					//failure ignored
				}
			}

			// The result is the value of the last key enumerated. That is the only value when the
			// table holds one entry, and the result is empty when it holds none.
			foreach (string key in tempHT.Keys)
			{
				returnValue = tempHT[key].ToString();
			}

			return returnValue;
		}
		#endregion

		/// <summary>
		/// Keeps the provider label right-aligned to the grid on resize. The version label is
		/// placed only when an entry is selected or edited.
		/// </summary>
		private void LaunchWizard_Resize(object sender, EventArgs e)
		{
			lblProvider.Left = pgConnectInfo.Right - lblProvider.Size.Width;	
		}
		private void btnTest_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			TestConnection();

		}
        #region Dispose
        /// <summary>
        /// components owns the tooltip and the entry context menu created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
		private bool ODBCdsnExist(Bitness bitnessToCheck)
		{
			// Asks the v4 helper of the requested bitness for its ODBC system DSN list
			// (GETODBCSYSDSNLIST), read from a Hashtable file as in GetVersion. Reports whether
			// the wizard's ODBC DSN name is among the values, comparing trimmed lower-case text. A
			// missing helper, a failed run, an empty list or no wizard DSN gives false.
			List<string> ODBC_DSN_List = new List<string>();
			string importExe = "";
			string standardOutput = "";
			string NXBIN;
			int lastIndex;
			Hashtable tempHT = null;

			string myLoc = Assembly.GetExecutingAssembly().Location;
			lastIndex = myLoc.LastIndexOf(Path.DirectorySeparatorChar);
			NXBIN = myLoc.Substring(0, (lastIndex + 1));

			Process pList = new Process();
			pList.StartInfo.RedirectStandardOutput = true;
			pList.StartInfo.UseShellExecute = false;
			pList.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			pList.StartInfo.CreateNoWindow = true;
			String cutdownNXBIN = Path.GetDirectoryName(Application.ExecutablePath).ToLower();
			if (!cutdownNXBIN.Contains(@"QuabeVex".ToLower()))
			{
				cutdownNXBIN = NXBIN;
			}
			// The framework is always v4 here; only the folder and executable bitness follow the
			// requested value.
			if (bitnessToCheck == Bitness._32bit)
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin64\\", "\\bin\\");
				if (cutdownNXBIN.EndsWith("\\bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Substring(0, cutdownNXBIN.Length - 2);
				}
				importExe += "galnelor32_v4.exe";
			}
			else
			{
				cutdownNXBIN = cutdownNXBIN.Replace("\\bin\\", "\\bin64\\");
				if (!cutdownNXBIN.Contains("bin64"))
				{
					cutdownNXBIN = cutdownNXBIN.Replace("\\bin", "\\bin64") + Path.DirectorySeparatorChar;
				}
				importExe = "galnelor64_v4.exe";
			}

			// Arguments are only the command word; the reply is a file path on standard output.
			pList.StartInfo.Arguments = "GETODBCSYSDSNLIST";

			pList.StartInfo.RedirectStandardOutput = true;
			pList.StartInfo.WorkingDirectory = cutdownNXBIN;
			if (!cutdownNXBIN.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				cutdownNXBIN += Path.DirectorySeparatorChar;
			}
			pList.StartInfo.FileName = cutdownNXBIN + importExe;
			if (!File.Exists(pList.StartInfo.FileName))
			{
				cutdownNXBIN = cutdownNXBIN.Replace(@"x86\bin64", @"x64\bin");
				pList.StartInfo.FileName = cutdownNXBIN + importExe;
				if (!File.Exists(pList.StartInfo.FileName))
				{
					return false;
				}
			}

			pList.Start();
			pList.WaitForExit();
			if (pList.ExitCode == 0)
			{
				standardOutput = pList.StandardOutput.ReadToEnd();
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Binder = new HashtableOnlyBinder();
				Stream outputStream = new FileStream(standardOutput, FileMode.Open, FileAccess.Read, FileShare.Read);
				tempHT = (Hashtable)formatter.Deserialize(outputStream);
				outputStream.Close();
			}
			else
			{
                MessageBox.Show(pList.StandardOutput.ReadToEnd(), GetMessage("Lit0035"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
			}

			//delete hashtype file created
			if (File.Exists(standardOutput))
			{
				try
				{
					File.Delete(standardOutput);
				}
				catch
				{
					//failure ignored
				}
			}

			if (tempHT == null || tempHT.Count == 0)
			{
				return false;
			}
			
			foreach (string key in tempHT.Keys)
			{
				ODBC_DSN_List.Add(tempHT[key].ToString());
			}

			foreach (string strDSN in ODBC_DSN_List)
			{
				if (myData.ODBCdsn != null && strDSN.ToLower().Trim() == myData.ODBCdsn.ToLower().Trim())
				{
					return true;
				}
			}
			return false;

		}

        private void providerInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //launchproviderinfo dialog

            ShowProviderInfoDialog();
        }
        
        private void ShowProviderInfoDialog()
        {
            Cursor.Current = Cursors.WaitCursor;

            string WizTitle =  GetMessage("Wiz0008");

			// Passes the bitness enum name unchanged (for example "_64bit"), the CLR4 flag, the
			// resources, true when the OS is not 64-bit, and the .NET 3.5 result.
			var myBit = this.bitness.ToString();
			var dotnetCheck = this.useCLR4;
			var OS64 = !is64bitOS;

			ProviderInfo provInfo = new ProviderInfo(myBit, dotnetCheck, this.myData.rm, OS64, DotNet35Available);
			provInfo.ShowDialog();
        }

        /// <summary>
        /// Restricts deserialization of the importer's result files to a Hashtable of strings
        /// </summary>
        private sealed class HashtableOnlyBinder : SerializationBinder
        {
            /// <summary>
            /// Only the Hashtable and String type names are bound, resolved with Type.GetType from
            /// their full names. Any other type in the stream throws SerializationException, which
            /// fails the whole Deserialize call.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Hashtable).FullName || typeName == typeof(string).FullName)
                {
                    return Type.GetType(typeName);
                }
                throw new SerializationException(typeName);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Owns the tooltip and the entry context menu, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblModifyStatus;
        private System.Windows.Forms.PropertyGrid pgConnectInfo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblConnectionProperties;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblDSNs;
        /// <summary>
        /// Sorted, so indexes follow name order rather than insertion order; code finds entries
        /// with IndexOf.
        /// </summary>
        private System.Windows.Forms.ListBox lbDSN;
        private System.Windows.Forms.ContextMenuStrip cmsDSNList;
        private System.Windows.Forms.ToolStripMenuItem testConnectionToolStripMenuItem;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFiller;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripButton importToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allFrameworkavailabilityCombinationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem typeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sQLAzureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frameworkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CLR2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CLR4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem availabilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem32;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem64;
        private System.Windows.Forms.ToolStripMenuItem encryptToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tstMainToolStrip;
        private System.Windows.Forms.Label lblProvider;
        /// <summary>
        /// Visible only while default-valued keys are being checked.
        /// </summary>
        private System.Windows.Forms.ProgressBar pgbProcessedKeys;
        private System.Windows.Forms.ToolStripButton providerInfoToolStripMenuItem;
        private System.Windows.Forms.Label lblProviderVersion;
        /// <summary>
        /// Measuring labels: the code sets their text to read the width, then moves the visible
        /// provider labels and copies the text over.
        /// </summary>
        private System.Windows.Forms.Label lblProviderSizer;
        private System.Windows.Forms.Label lblProviderVersionSizer;

        /// <summary>
        /// Designer layout and event wiring. The starting check states are System, CLR4, 32-bit and
        /// all-combinations. Every checkable menu item uses CheckOnClick, so its Checked value has
        /// already flipped when its Click handler runs. Texts, images and positions come from the
        /// control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomConnEditor));
            this.btnTest = new System.Windows.Forms.Button();
            this.lblModifyStatus = new System.Windows.Forms.Label();
            this.pgConnectInfo = new System.Windows.Forms.PropertyGrid();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblConnectionProperties = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblDSNs = new System.Windows.Forms.Label();
            this.lbDSN = new System.Windows.Forms.ListBox();
            this.cmsDSNList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.testConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFiller = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstMainToolStrip = new System.Windows.Forms.ToolStrip();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripSplitButton();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allFrameworkavailabilityCombinationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLAzureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frameworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CLR2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CLR4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.availabilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem64 = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.providerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
            this.lblProvider = new System.Windows.Forms.Label();
            this.pgbProcessedKeys = new System.Windows.Forms.ProgressBar();
            this.lblProviderVersion = new System.Windows.Forms.Label();
            this.lblProviderSizer = new System.Windows.Forms.Label();
            this.lblProviderVersionSizer = new System.Windows.Forms.Label();
            this.cmsDSNList.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tstMainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.toolTip1.SetToolTip(this.btnTest, resources.GetString("btnTest.ToolTip"));
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblModifyStatus
            // 
            resources.ApplyResources(this.lblModifyStatus, "lblModifyStatus");
            this.lblModifyStatus.Name = "lblModifyStatus";
            // 
            // pgConnectInfo
            // 
            resources.ApplyResources(this.pgConnectInfo, "pgConnectInfo");
            this.pgConnectInfo.Name = "pgConnectInfo";
            this.pgConnectInfo.ToolbarVisible = false;
            this.pgConnectInfo.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgConnectInfo_PropertyValueChanged);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblConnectionProperties
            // 
            resources.ApplyResources(this.lblConnectionProperties, "lblConnectionProperties");
            this.lblConnectionProperties.Name = "lblConnectionProperties";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.toolTip1.SetToolTip(this.btnRemove, resources.GetString("btnRemove.ToolTip"));
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblDSNs
            // 
            resources.ApplyResources(this.lblDSNs, "lblDSNs");
            this.lblDSNs.Name = "lblDSNs";
            // 
            // lbDSN
            // 
            resources.ApplyResources(this.lbDSN, "lbDSN");
            this.lbDSN.ContextMenuStrip = this.cmsDSNList;
            this.lbDSN.FormattingEnabled = true;
            this.lbDSN.Name = "lbDSN";
            this.lbDSN.Sorted = true;
            this.lbDSN.SelectedIndexChanged += new System.EventHandler(this.lbDSN_SelectedIndexChanged);
            this.lbDSN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbDSN_MouseDown);
            // 
            // cmsDSNList
            // 
            resources.ApplyResources(this.cmsDSNList, "cmsDSNList");
            this.cmsDSNList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testConnectionToolStripMenuItem});
            this.cmsDSNList.Name = "cmsDSNList";
            this.cmsDSNList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmsDSNList_Closed);
            this.cmsDSNList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsDSNList_ItemClicked);
            // 
            // testConnectionToolStripMenuItem
            // 
            this.testConnectionToolStripMenuItem.Name = "testConnectionToolStripMenuItem";
            resources.ApplyResources(this.testConnectionToolStripMenuItem, "testConnectionToolStripMenuItem");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.toolTip1.SetToolTip(this.btnAdd, resources.GetString("btnAdd.ToolTip"));
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelFiller,
            this.toolStripStatusLabel3});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // toolStripStatusLabelFiller
            // 
            resources.ApplyResources(this.toolStripStatusLabelFiller, "toolStripStatusLabelFiller");
            this.toolStripStatusLabelFiller.Name = "toolStripStatusLabelFiller";
            this.toolStripStatusLabelFiller.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripStatusLabelFiller.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // tstMainToolStrip
            // 
            resources.ApplyResources(this.tstMainToolStrip, "tstMainToolStrip");
            this.tstMainToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.tstMainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.providerInfoToolStripMenuItem});
            this.tstMainToolStrip.Name = "tstMainToolStrip";
            this.tstMainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Image = CommandBar.ImportConnections;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportToolStripMenuItem.Image = CommandBar.ExportConnections;
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.typeToolStripMenuItem,
            this.frameworkToolStripMenuItem,
            this.availabilityToolStripMenuItem,
            this.encryptToolStripMenuItem});
            this.settingsToolStripMenuItem.Image = CommandBar.SettingsGear;
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allFrameworkavailabilityCombinationsToolStripMenuItem});
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            // 
            // allFrameworkavailabilityCombinationsToolStripMenuItem
            // 
            this.allFrameworkavailabilityCombinationsToolStripMenuItem.Checked = true;
            this.allFrameworkavailabilityCombinationsToolStripMenuItem.CheckOnClick = true;
            this.allFrameworkavailabilityCombinationsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allFrameworkavailabilityCombinationsToolStripMenuItem.Name = "allFrameworkavailabilityCombinationsToolStripMenuItem";
            resources.ApplyResources(this.allFrameworkavailabilityCombinationsToolStripMenuItem, "allFrameworkavailabilityCombinationsToolStripMenuItem");
            this.allFrameworkavailabilityCombinationsToolStripMenuItem.Click += new System.EventHandler(this.allFrameworkavailabilityCombinationsToolStripMenuItem_Click);
            // 
            // typeToolStripMenuItem
            // 
            this.typeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemToolStripMenuItem,
            this.userToolStripMenuItem,
            this.sQLAzureToolStripMenuItem});
            this.typeToolStripMenuItem.Name = "typeToolStripMenuItem";
            resources.ApplyResources(this.typeToolStripMenuItem, "typeToolStripMenuItem");
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.Checked = true;
            this.systemToolStripMenuItem.CheckOnClick = true;
            this.systemToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            resources.ApplyResources(this.systemToolStripMenuItem, "systemToolStripMenuItem");
            this.systemToolStripMenuItem.Click += new System.EventHandler(this.systemToolStripMenuItem_Click);
            // 
            // userToolStripMenuItem
            // 
            this.userToolStripMenuItem.CheckOnClick = true;
            this.userToolStripMenuItem.Name = "userToolStripMenuItem";
            resources.ApplyResources(this.userToolStripMenuItem, "userToolStripMenuItem");
            this.userToolStripMenuItem.Click += new System.EventHandler(this.userToolStripMenuItem_Click);
            // 
            // sQLAzureToolStripMenuItem
            // 
            this.sQLAzureToolStripMenuItem.CheckOnClick = true;
            this.sQLAzureToolStripMenuItem.Name = "sQLAzureToolStripMenuItem";
            resources.ApplyResources(this.sQLAzureToolStripMenuItem, "sQLAzureToolStripMenuItem");
            this.sQLAzureToolStripMenuItem.Click += new System.EventHandler(this.sQLAzureToolStripMenuItem_Click);
            // 
            // frameworkToolStripMenuItem
            // 
            this.frameworkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CLR2ToolStripMenuItem,
            this.CLR4ToolStripMenuItem});
            this.frameworkToolStripMenuItem.Name = "frameworkToolStripMenuItem";
            resources.ApplyResources(this.frameworkToolStripMenuItem, "frameworkToolStripMenuItem");
            // 
            // CLR2ToolStripMenuItem
            // 
            this.CLR2ToolStripMenuItem.CheckOnClick = true;
            this.CLR2ToolStripMenuItem.Name = "CLR2ToolStripMenuItem";
            resources.ApplyResources(this.CLR2ToolStripMenuItem, "CLR2ToolStripMenuItem");
            this.CLR2ToolStripMenuItem.Click += new System.EventHandler(this.CLR2ToolStripMenuItem_Click);
            // 
            // CLR4ToolStripMenuItem
            // 
            this.CLR4ToolStripMenuItem.Checked = true;
            this.CLR4ToolStripMenuItem.CheckOnClick = true;
            this.CLR4ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CLR4ToolStripMenuItem.Name = "CLR4ToolStripMenuItem";
            resources.ApplyResources(this.CLR4ToolStripMenuItem, "CLR4ToolStripMenuItem");
            this.CLR4ToolStripMenuItem.Click += new System.EventHandler(this.CLR4ToolStripMenuItem_Click);
            // 
            // availabilityToolStripMenuItem
            // 
            this.availabilityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem32,
            this.ToolStripMenuItem64});
            this.availabilityToolStripMenuItem.Name = "availabilityToolStripMenuItem";
            resources.ApplyResources(this.availabilityToolStripMenuItem, "availabilityToolStripMenuItem");
            // 
            // ToolStripMenuItem32
            // 
            this.ToolStripMenuItem32.Checked = true;
            this.ToolStripMenuItem32.CheckOnClick = true;
            this.ToolStripMenuItem32.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolStripMenuItem32.Name = "ToolStripMenuItem32";
            resources.ApplyResources(this.ToolStripMenuItem32, "ToolStripMenuItem32");
            this.ToolStripMenuItem32.Click += new System.EventHandler(this.ToolStripMenuItem32_Click);
            // 
            // ToolStripMenuItem64
            // 
            this.ToolStripMenuItem64.CheckOnClick = true;
            this.ToolStripMenuItem64.Name = "ToolStripMenuItem64";
            resources.ApplyResources(this.ToolStripMenuItem64, "ToolStripMenuItem64");
            this.ToolStripMenuItem64.Click += new System.EventHandler(this.ToolStripMenuItem64_Click);
            // 
            // encryptToolStripMenuItem
            // 
            this.encryptToolStripMenuItem.CheckOnClick = true;
            this.encryptToolStripMenuItem.Name = "encryptToolStripMenuItem";
            resources.ApplyResources(this.encryptToolStripMenuItem, "encryptToolStripMenuItem");
            this.encryptToolStripMenuItem.Click += new System.EventHandler(this.encryptToolStripMenuItem_Click);
            // 
            // providerInfoToolStripMenuItem
            // 
            this.providerInfoToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.providerInfoToolStripMenuItem.Image = CommandBar.info;
            resources.ApplyResources(this.providerInfoToolStripMenuItem, "providerInfoToolStripMenuItem");
            this.providerInfoToolStripMenuItem.Name = "providerInfoToolStripMenuItem";
            this.providerInfoToolStripMenuItem.Click += new System.EventHandler(this.providerInfoToolStripMenuItem_Click);
            // 
            // lblProvider
            // 
            resources.ApplyResources(this.lblProvider, "lblProvider");
            this.lblProvider.Name = "lblProvider";
            // 
            // pgbProcessedKeys
            // 
            resources.ApplyResources(this.pgbProcessedKeys, "pgbProcessedKeys");
            this.pgbProcessedKeys.Name = "pgbProcessedKeys";
            // 
            // lblProviderVersion
            // 
            resources.ApplyResources(this.lblProviderVersion, "lblProviderVersion");
            this.lblProviderVersion.Name = "lblProviderVersion";
            // 
            // lblProviderSizer
            // 
            resources.ApplyResources(this.lblProviderSizer, "lblProviderSizer");
            this.lblProviderSizer.Name = "lblProviderSizer";
            // 
            // lblProviderVersionSizer
            // 
            resources.ApplyResources(this.lblProviderVersionSizer, "lblProviderVersionSizer");
            this.lblProviderVersionSizer.Name = "lblProviderVersionSizer";
            // 
            // CustomConnEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblProviderVersion);
            this.Controls.Add(this.pgbProcessedKeys);
            this.Controls.Add(this.lblProvider);
            this.Controls.Add(this.tstMainToolStrip);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblModifyStatus);
            this.Controls.Add(this.pgConnectInfo);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblConnectionProperties);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lblDSNs);
            this.Controls.Add(this.lbDSN);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblProviderVersionSizer);
            this.Controls.Add(this.lblProviderSizer);
            this.Name = "CustomConnEditor";
            this.Resize += new System.EventHandler(this.LaunchWizard_Resize);
            this.cmsDSNList.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tstMainToolStrip.ResumeLayout(false);
            this.tstMainToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

	}
}
