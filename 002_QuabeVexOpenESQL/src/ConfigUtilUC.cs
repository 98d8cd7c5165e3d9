/*
 * A WinForms user control that edits settings kept in a shared INI file, in one of two modes
 * chosen by ModeForUI before DoSetup runs. One mode edits a single OpenESQL default-behaviour
 * value; the other edits a group of batch-utility values: SQL dialect, commit batch size,
 * record-length check, return-code matching, and input and output date formats. DoSetup finds the
 * INI path from a registry value under HKLM, reads each stored value, sets the matching controls
 * and records it as the "old" value. Change handlers compare control state with that old value and
 * set a per-setting needToSave flag that decides whether the Save button is enabled. Save writes
 * each flagged value through the Win32 private-profile API, reads it back to confirm, may grant
 * the built-in Users group Modify rights on the file, and reports the outcome in one message box;
 * every exit then calls Pub.UpdateInfo(0).
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace QuabeVex.OpenESQL
{
    public partial class ConfigUtilUC : UserControl
    {
        #region utility function declarations
        /// <summary>
        /// Win32 INI reader. It copies the stored value into the buffer passed as lpReturnString,
        /// or copies lpDefault when the section or key is absent, which is why callers pre-size
        /// that string before the call.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW",
            SetLastError = true,
            CharSet = CharSet.Unicode, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        private static extern int GetPrivateProfileString(string lpAppName,
            string lpKeyName, string lpDefault, string lpReturnString,
            int nSize, string lpFilename);

        /// <summary>
        /// Win32 INI writer. It can create a missing file and section but not a missing folder,
        /// which is why SetIniFileString creates the folder first. Callers confirm each write by
        /// reading the key back.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW",
            SetLastError = true,
            CharSet = CharSet.Unicode, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        private static extern int WritePrivateProfileString(string lpAppName,
            string lpKeyName, string lpString, string lpFilename);
        #endregion utility function declarations

        #region utility functions

        /// <summary>
        /// Reads one key from section category of iniFile and returns defaultValue when the key is
        /// missing. The 1024-character buffer caps the value: the API copies at most the buffer
        /// size minus one and ends the text with a null character. Example: a stored
        /// DefaultBehavior=ANSI leaves "ANSI\0" followed by the remaining spaces, and the split
        /// returns "ANSI".
        /// </summary>
        private static string GetIniFileString(string iniFile, string category, string key, string defaultValue)
        {
            string defaultString = new string(' ', 1024);
            GetPrivateProfileString(category, key, defaultValue,
                    defaultString, 1024, iniFile);

            return defaultString.Split('\0')[0]; // make sure everything after first \0 is stripped out
        }

        /// <summary>
        /// Writes one key and returns false only when an exception is thrown, for example when
        /// CreateDirectory cannot create the folder. CreateDirectory does nothing if the folder
        /// already exists. A true result does not prove the value reached the file, so every caller
        /// in this control re-reads the key and compares it.
        /// </summary>
        private static bool SetIniFileString(string iniFile, string category, string key, string newValue)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(iniFile));
                WritePrivateProfileString(category, key, newValue, iniFile);
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion utility functions

        /// <summary>
        /// Chooses which half of the control DoSetup prepares and which title F1 shows. It must be
        /// set before DoSetup is called, because DoSetup branches on it to choose which values to
        /// load and which tabs to remove. The backing field defaults to ESQL.
        /// </summary>
        public Modes ModeForUI
        {
            get { return modeForUI; }
            set { modeForUI = value; }
        }
        private Modes modeForUI = Modes.ESQL;

        /// <summary>
        /// Receiver of UpdateInfo(0), called when either tab is left after a save or a cancel. It
        /// has no default, so it must be assigned before any Save or Cancel click, or that call
        /// throws a NullReferenceException.
        /// </summary>
        public ConfigUtilPublisher Pub { get; set; }

        /// <summary>
        /// Only builds the designer controls. No settings are read until DoSetup is called, so the
        /// INI path and all old and current values keep their field defaults until then.
        /// </summary>
        public ConfigUtilUC()
        {
            InitializeComponent();
        }

        #region ESQL tab
        /// <summary>
        /// Writes the OpenESQL default behaviour only when ChangeSetting has flagged a difference;
        /// otherwise it goes straight to leaving. The value written is the enum name, so
        /// ESQLConfigSetting.ANSI becomes "ANSI", the exact text DoSetup's switch matches on the
        /// next load. If the write or the read-back fails, the message box still appears but
        /// shouldQuit becomes false, so the user stays on the tab and can retry.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool shouldQuit = true;

            if (needToSave == true)
            {
                string message;

                if (SetIniFileString(iniFilePath, IniSection, IniProperty, currentSetting.ToString()))
                {
                    // The read-back uses an empty default, so a key that was never written
                    // compares "" with the enum name and counts as a failure.
                    if (GetIniFileString(iniFilePath, IniSection, IniProperty, "") == currentSetting.ToString())
                    {
                        message = ESQLConfigStrings.STR_BEHAVIOR_SAVED_OK;
                        shouldQuit = true;
                        needToSave = false;

                        // If we just created the file, then we must give it the correct permissions
                        if (oldSetting == ESQLConfigSetting.NotSet)
                        {
                            try
                            {
                                // The Users group is looked up from its well-known SID and
                                // translated to an account name at run time, so the rule names the
                                // local Users group whatever the system language.
                                NTAccount acc = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                                // The file's access list is read into sec, extended with the
                                // Modify rule, and written back whole, so the existing entries are
                                // kept alongside the new one.
                                FileSecurity sec = File.GetAccessControl(iniFilePath);
                                sec.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.Modify, AccessControlType.Allow));
                                File.SetAccessControl(iniFilePath, sec);
                            }
                            catch (PlatformNotSupportedException)
                            {
                                // no access-control lists on this platform (Mono): nothing to set
                            }
                        }
                    }
                    else
                    {
                        message = ESQLConfigStrings.STR_BEHAVIOR_NOT_SAVED;
                        shouldQuit = false;
                    }
                }
                else
                {
                    message = ESQLConfigStrings.STR_BEHAVIOR_NOT_SAVED;
                    shouldQuit = false;
                }

                // Shown on both success and failure, titled with the ESQL utility name.
                MessageBox.Show(message, ESQLConfigStrings.STR_CONFIG_UTIL_NAME, MessageBoxButtons.OK);
            }

            if (shouldQuit == true)
            {
                // Leaving the tab hands control back through Pub with 0. This also runs when
                // nothing needed saving.
                this.Pub.UpdateInfo(0);
            }
        }

        /// <summary>
        /// DoSetup removes the explanation pages from tabControl1, and each one is added back only
        /// on demand. The Contains check stops a second click from adding the same page twice, and
        /// the page is then selected. The four handlers below do the same for their own pages.
        /// </summary>
        private void expPerformance_Click(object sender, EventArgs e)
        {
            if (!tabControl1.TabPages.Contains(tabPerformance))
            {
                tabControl1.TabPages.Add(tabPerformance);
            }
            tabControl1.SelectedTab = tabPerformance;
        }

        private void expANSI_Click(object sender, EventArgs e)
        {
            if (!tabControl1.TabPages.Contains(tabANSI))
            {
                tabControl1.TabPages.Add(tabANSI);
            }
            tabControl1.SelectedTab = tabANSI;
        }

        private void expCompatibility_Click(object sender, EventArgs e)
        {
            if (!tabControl1.TabPages.Contains(tabCompatibility))
            {
                tabControl1.TabPages.Add(tabCompatibility);
            }
            tabControl1.SelectedTab = tabCompatibility;
        }

        private void expWarning_Click(object sender, EventArgs e)
        {
            if (!tabControl1.TabPages.Contains(tabWarning))
            {
                tabControl1.TabPages.Add(tabWarning);
            }
            tabControl1.SelectedTab = tabWarning;
        }

        private void expError_Click(object sender, EventArgs e)
        {
            if (!tabControl1.TabPages.Contains(tabError))
            {
                tabControl1.TabPages.Add(tabError);
            }
            tabControl1.SelectedTab = tabError;
        }

        /// <summary>
        /// Asks for confirmation only while needToSave shows an unsaved choice, and answering No
        /// keeps the user on the tab. Nothing is written to the INI file on this path, so the
        /// stored value stays as DoSetup found it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (needToSave == true)
            {
                DialogResult res;
                string message;

                message = ESQLConfigStrings.STR_ABANDON_CHANGES;
                res = MessageBox.Show(message, ESQLConfigStrings.STR_CONFIG_UTIL_NAME, MessageBoxButtons.YesNo);

                if ( res == DialogResult.No)
                {
                    return;
                }
            }

            this.Pub.UpdateInfo(0);
        }

        /// <summary>
        /// The main tab is selected before the page is removed. Removing the selected page lets the
        /// tab control pick some other page, so selecting first makes sure the main tab is the one
        /// shown. This undoes expPerformance_Click, and the four handlers below do the same for
        /// their pages.
        /// </summary>
        private void btnReturnExplainPerformance_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabMain;
            tabControl1.TabPages.Remove(tabPerformance);
        }

        private void btnReturnExplainANSI_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabMain;
            tabControl1.TabPages.Remove(tabANSI);
        }

        private void btnReturnExplainCompatibility_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabMain;
            tabControl1.TabPages.Remove(tabCompatibility);
        }

        private void btnReturnExplainWarning_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabMain;
            tabControl1.TabPages.Remove(tabWarning);
        }

        private void btnReturnExplainError_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabMain;
            tabControl1.TabPages.Remove(tabError);
        }
        /// <summary>
        /// Resets the old and current values for the active mode, locates the INI file, loads
        /// stored values into both the controls and the old-value fields, then reduces the tabs to
        /// those the mode needs. OpenSubKey returns null for a missing key, so the GetValue calls
        /// need rk_entry to exist in both modes and the COBOL Environment key to exist in JCL mode.
        /// </summary>
        public void DoSetup()
        {
            if (ModeForUI == Modes.ESQL)
            {
                currentSetting = ESQLConfigSetting.NotSet;
                oldSetting = ESQLConfigSetting.NotSet;
            }
            else
            {
                currentSettingJCL = JCLConfigSetting.NotSet;
                oldSettingJCL = JCLConfigSetting.NotSet;
            }

            RegistryKey localKey = Registry.LocalMachine.OpenSubKey(rk_entry);
            RegistryKey localKey_Cobol = Registry.LocalMachine.OpenSubKey(@"Software\QuabeVex\Visual COBOL\9.0\COBOL\Environment");

            // The INI path is the folder stored in ALLUSERSPROFILEPRODUCT followed by
            // STR_INI_FILE_NAME, joined by plain concatenation. The result is kept in iniFilePath
            // for every later read and write on both tabs.
            iniFilePath = (String)localKey.GetValue("ALLUSERSPROFILEPRODUCT");
            iniFilePath += ESQLConfigStrings.STR_INI_FILE_NAME;

            // Passing "NotSet" as the default means a missing file, section or key returns
            // "NotSet". No case below matches that text, so it falls to the default branch.
            string value = "NotSet";
            value = GetIniFileString(iniFilePath, IniSection, IniProperty, value);

            if (ModeForUI == Modes.ESQL)
            {
                switch (value)
                {
                    case "Performance":
                        oldSetting = ESQLConfigSetting.Performance;
                        rbPerformance.Checked = true;
                        break;
                    case "ANSI":
                        oldSetting = ESQLConfigSetting.ANSI;
                        rbANSI.Checked = true;
                        break;
                    case "Compatibility":
                        oldSetting = ESQLConfigSetting.Compatibility;
                        rbCompatibility.Checked = true;
                        break;
                    case "Warning":
                        oldSetting = ESQLConfigSetting.Warning;
                        rbWarning.Checked = true;
                        break;
                    case "Error":
                        oldSetting = ESQLConfigSetting.Error;
                        rbError.Checked = true;
                        break;
                    // For a missing or unrecognised value, the Warning button is shown as selected
                    // but oldSetting stays NotSet. As a result, a later successful save on this
                    // tab also adds the Users access rule, because btnSave_Click decides that on
                    // oldSetting being NotSet.
                    default:
                        oldSetting = ESQLConfigSetting.NotSet;
                        rbPerformance.Checked = false;
                        rbANSI.Checked = false;
                        rbCompatibility.Checked = false;
                        rbWarning.Checked = true;
                        rbError.Checked = false;
                        break;
                }
            }

            if (ModeForUI == Modes.ESQL)
            {
                this.Text = ESQLConfigStrings.STR_WINDOW_TITLE;
                // SetButtons enables Save here only if currentSetting has already moved off
                // NotSet, which happens only through ChangeSetting. Cancel is enabled in every
                // case.
                SetButtons();

                // ESQL mode keeps only the main tab. The five explanation pages come back one at a
                // time through the exp*_Click handlers, and nothing in this control adds the JCL
                // page back.
                tabControl1.TabPages.Remove(tabPerformance);
                tabControl1.TabPages.Remove(tabANSI);
                tabControl1.TabPages.Remove(tabCompatibility);
                tabControl1.TabPages.Remove(tabWarning);
                tabControl1.TabPages.Remove(tabError);
                tabControl1.TabPages.Remove(tabJCLBatch);
            }
            else
            {
                this.Text = ESQLConfigStrings.STR_JCL_WINDOW_TITLE;
                // While InDoSetup is true, the checkbox and combo-box handlers ignore the change
                // events this method raises as it fills the controls, so loading stored values
                // does not mark them as changed. The radio-button and batch-size text handlers do
                // not test this flag.
                InDoSetup = true;
                // Each combo gets its own array. Two combos bound to the same list object in one
                // binding context share a current position, so choosing a format in one would move
                // the other.
                string[] dataitemsI = { "ISO", "EUR", "USA" };
                string[] dataitemsO = { "ISO", "EUR", "USA" };
                cmbInput.DataSource = dataitemsI;
                cmbOutput.DataSource = dataitemsO;

                // MFPLI_PRODUCT_DIR is read with " " as the default, so a missing value and a
                // single-space value are treated the same. In that case the batch tab is removed
                // and the method returns early, before InDoSetup is reset and before the main and
                // explanation tabs are removed.
                if ((String)localKey_Cobol.GetValue("MFPLI_PRODUCT_DIR", " ") == " ")
                {
                    tabControl1.TabPages.Remove(tabJCLBatch);
                    needToSaveJCL = false;
                    oldSettingJCL = JCLConfigSetting.OpenESQL;
                    return;
                }
                else
                {
                    // The dialect switch matches the enum names that btnSaveJCL_Click writes.
                    // Anything else, including the "NotSet" default, is treated as OpenESQL, so
                    // oldSettingJCL always leaves NotSet once this branch runs.
                    value = "NotSet";
                    value = GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyJCL, value);

                    switch (value)
                    {
                        // This case matches because the constant IniSection, "OpenESQL", is the
                        // same text as JCLConfigSetting.OpenESQL.ToString().
                        case IniSection:
                            oldSettingJCL = JCLConfigSetting.OpenESQL;
                            rbOpenESQL.Checked = true;
                            break;
                        case "Mainframe":
                            oldSettingJCL = JCLConfigSetting.Mainframe;
                            rbMainframe.Checked = true;
                            break;
                        default:
                            oldSettingJCL = JCLConfigSetting.OpenESQL;
                            rbOpenESQL.Checked = true;
                            break;
                    }
                    currentSettingJCL = oldSettingJCL;

                    // The batch size decides the commit mode. Examples: "500" gives InBatches and
                    // sets oldBatchSize to "500"; "0" gives OnCompletion and sets oldBatchSize to
                    // "0". Text that does not parse as uint, including the "" returned for a
                    // missing key, gives OnCompletion and leaves oldBatchSize unchanged.
                    uint parsedValue = 0;
                    value = GetIniFileString(iniFilePath, IniSectionJCL, IniPropertySize, "");
                    if (uint.TryParse(value, out parsedValue))
                    {
                        if (parsedValue > 0)
                        {
                            oldSettingCommit = CommitConfigSetting.InBatches;
                            rbBatchCommit.Checked = true;
                        }
                        else
                        {
                            oldSettingCommit = CommitConfigSetting.OnCompletion;
                            rbAfterLoad.Checked = true;
                        }
                        oldBatchSize = value;
                    }
                    else
                    {
                        oldSettingCommit = CommitConfigSetting.OnCompletion;
                        rbAfterLoad.Checked = true;
                    }
                    // The text box takes oldBatchSize, and currentBatchSize is then read back from
                    // the box instead of copied, so it holds what the box actually contains. When
                    // oldBatchSize is still null, the box holds an empty string.
                    tbxBatchSize.Text = oldBatchSize;
                    currentBatchSize = tbxBatchSize.Text;

                    // CheckLRECL is stored as the enum names "Yes" or "No". Any other text,
                    // including a missing key, reads as No, so the old value always leaves NotSet
                    // here.
                    value = GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyLRECL, "");
                    switch (value)
                    {
                        case "Yes":
                            ckbFujitsu.Checked = true;
                            oldCheckLRECL = CheckLRECLSetting.Yes;
                            break;
                        case "No":
                            ckbFujitsu.Checked = false;
                            oldCheckLRECL = CheckLRECLSetting.No;
                            break;
                        default:
                            ckbFujitsu.Checked = false;
                            oldCheckLRECL = CheckLRECLSetting.No;
                            break;
                    }
                    currentCheckLRECL = oldCheckLRECL;

                    // MatchRC uses the same mapping as CheckLRECL and sets ckbMatchRC.
                    value = GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyRC, "");
                    switch (value)
                    {
                        case "Yes":
                            ckbMatchRC.Checked = true;
                            oldMatchRC = MatchRCSetting.Yes;
                            break;
                        case "No":
                            ckbMatchRC.Checked = false;
                            oldMatchRC = MatchRCSetting.No;
                            break;
                        default:
                            ckbMatchRC.Checked = false;
                            oldMatchRC = MatchRCSetting.No;
                            break;
                    }
                    currentMatchRC = oldMatchRC;

                    // A missing or unknown input format falls back to ISO. FindStringExact returns
                    // the index of the matching text in the array bound above, so the selection
                    // follows the list order instead of a fixed index.
                    value = GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyInFmt, "");
                    switch (value)
                    {
                        case "ISO":
                            cmbInput.SelectedIndex = cmbInput.FindStringExact("ISO");
                            oldInputDateFmt = InputDateFmtSetting.ISO;
                            break;
                        case "EUR":
                            cmbInput.SelectedIndex = cmbInput.FindStringExact("EUR");
                            oldInputDateFmt = InputDateFmtSetting.EUR;
                            break;
                        case "USA":
                            cmbInput.SelectedIndex = cmbInput.FindStringExact("USA");
                            oldInputDateFmt = InputDateFmtSetting.USA;
                            break;
                        default:
                            cmbInput.SelectedIndex = cmbInput.FindStringExact("ISO");
                            oldInputDateFmt = InputDateFmtSetting.ISO;
                            break;
                    }
                    currentInputDateFmt = oldInputDateFmt;

                    // The output format follows the same rules, on the second combo and with its
                    // own enum.
                    value = GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyOutFmt, "");
                    switch (value)
                    {
                        case "ISO":
                            cmbOutput.SelectedIndex = cmbOutput.FindStringExact("ISO");
                            oldOutputDateFmt = OutputDateFmtSetting.ISO;
                            break;
                        case "EUR":
                            cmbOutput.SelectedIndex = cmbOutput.FindStringExact("EUR");
                            oldOutputDateFmt = OutputDateFmtSetting.EUR;
                            break;
                        case "USA":
                            cmbOutput.SelectedIndex = cmbOutput.FindStringExact("USA");
                            oldOutputDateFmt = OutputDateFmtSetting.USA;
                            break;
                        default:
                            cmbOutput.SelectedIndex = cmbOutput.FindStringExact("ISO");
                            oldOutputDateFmt = OutputDateFmtSetting.ISO;
                            break;
                    }
                    currentOutputDateFmt = oldOutputDateFmt;
                }

                // Setup is finished here, so change events from now on mark values as changed. JCL
                // mode removes the main ESQL tab and its five explanation pages and keeps
                // tabJCLBatch.
                InDoSetup = false;
                tabControl1.TabPages.Remove(tabMain);
                tabControl1.TabPages.Remove(tabPerformance);
                tabControl1.TabPages.Remove(tabANSI);
                tabControl1.TabPages.Remove(tabCompatibility);
                tabControl1.TabPages.Remove(tabWarning);
                tabControl1.TabPages.Remove(tabError);
            }
        }

        /// <summary>
        /// Save on the ESQL tab depends only on a choice having been made, not on that choice
        /// differing from the stored one. btnSave_Click checks needToSave itself and skips the
        /// write when nothing changed.
        /// </summary>
        private void SetButtons()
        {
            if (currentSetting != ESQLConfigSetting.NotSet)
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Shared by the five ESQL radio handlers. It records the chosen setting and sets
        /// needToSave only when that setting differs from the value DoSetup loaded, so going back
        /// to the stored choice clears the flag. Example: stored Warning, user picks ANSI and then
        /// Warning again; needToSave goes true, then false.
        /// </summary>
        private void ChangeSetting(ESQLConfigSetting newSetting)
        {
            currentSetting = newSetting;


            if (currentSetting != oldSetting)
            {
                currentSetting = newSetting;
                needToSave = true;
            }
            else
            {
                needToSave = false;
            }

            SetButtons();
        }

        /// <summary>
        /// Runs on each change of this button's Checked state and passes this button's own setting
        /// to ChangeSetting. The four handlers below do the same for their buttons.
        /// </summary>
        private void rbPerformance_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSetting(ESQLConfigSetting.Performance);
        }
        private void rbANSI_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSetting(ESQLConfigSetting.ANSI);
        }

        private void rbCompatibility_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSetting(ESQLConfigSetting.Compatibility);
        }

        private void rbWarning_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSetting(ESQLConfigSetting.Warning);
        }

        private void rbError_CheckedChanged(object sender, EventArgs e)
        {
            ChangeSetting(ESQLConfigSetting.Error);
        }
        #endregion ESQL tab

        #region JCL tab
        /// <summary>
        /// JCL Save is enabled while any of the six per-setting flags is set, so one pending change
        /// is enough to enable it. Cancel stays enabled.
        /// </summary>
        private void SetButtonsJCL()
        {
            if (needToSaveOutFMT == true || needToSaveInFMT == true || needToSaveSize == true || needToSaveJCL == true || needToSaveLRECL == true || needToSaveRC == true)
            {
                btnSaveJCL.Enabled = true;
            }
            else
            {
                btnSaveJCL.Enabled = false;
            }
            btnCancelJCL.Enabled = true;
        }

        /// <summary>
        /// Acts only when this button becomes checked, but the buttons are refreshed on the
        /// unchecking event too. needToSaveJCL is compared with the dialect DoSetup loaded, so
        /// switching back clears it. rbMainframe_CheckedChanged does the same for Mainframe.
        /// </summary>
        private void rbOpenESQL_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOpenESQL.Checked == true)
            {
                currentSettingJCL = JCLConfigSetting.OpenESQL;

                if (currentSettingJCL != oldSettingJCL)
                {
                    needToSaveJCL = true;
                }
                else
                {
                    needToSaveJCL = false;
                }
            }

            SetButtonsJCL();
        }

        private void rbMainframe_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMainframe.Checked == true)
            {
                currentSettingJCL = JCLConfigSetting.Mainframe;

                if (currentSettingJCL != oldSettingJCL)
                {
                    needToSaveJCL = true;
                }
                else
                {
                    needToSaveJCL = false;
                }
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Saves each flagged JCL setting in a fixed order: dialect, batch size, input format,
        /// output format, record-length check, then return-code match. Each step writes the value,
        /// reads it back with an empty default, compares the two, and appends its own saved or
        /// not-saved text to message, separated by ";\n\n". A failed write or read-back sets
        /// shouldQuit to false. Each setting saved successfully has its flag cleared, so a retry
        /// after a partial failure rewrites only what is still pending.
        /// </summary>
        private void btnSaveJCL_Click(object sender, EventArgs e)
        {
            bool shouldQuit = true;
            string message = "";

            if (needToSaveJCL == true)
            {
                if (SetIniFileString(iniFilePath, IniSectionJCL, IniPropertyJCL, currentSettingJCL.ToString()))
                {
                    // A Compare result of 0 means the read-back text equals the enum name, for
                    // example "Mainframe".
                    if (string.Compare(currentSettingJCL.ToString(), GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyJCL, "")) == 0)
                    {
                        message = ESQLConfigStrings.STR_DIALECT_SAVED_OK;
                        needToSaveJCL = false;

                        // If we just created the file, then we must give it the correct permissions
                        if (oldSettingJCL == JCLConfigSetting.NotSet)
                        {
                            NTAccount acc = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                            FileSecurity sec = File.GetAccessControl(iniFilePath);
                            sec.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.Modify, AccessControlType.Allow));
                            File.SetAccessControl(iniFilePath, sec);
                        }
                    }
                    else
                    {
                        message = ESQLConfigStrings.STR_DIALECT_NOT_SAVED;
                        shouldQuit = false;
                    }
                }
                else
                {
                    message = ESQLConfigStrings.STR_DIALECT_NOT_SAVED;
                    shouldQuit = false;
                }
            }

            // currentBatchSize must parse as uint before anything is written, so "" or "-1" is
            // refused. A refusal adds STR_BATCH_SIZE_INVALID to message and writes nothing. Unlike
            // the write failures below, it leaves shouldQuit unchanged.
            if (needToSaveSize == true)
            {
                uint batchsize = 0;
                if (!uint.TryParse(currentBatchSize, out batchsize))
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = ESQLConfigStrings.STR_BATCH_SIZE_INVALID;
                    }
                    else
                    {
                        message = message + ";\n\n" + ESQLConfigStrings.STR_BATCH_SIZE_INVALID;
                    }
                }
                else
                {
                    // Saving OnCompletion writes "0", because rbAfterLoad_CheckedChanged puts "0"
                    // in currentBatchSize, and DoSetup reads a stored 0 back as OnCompletion.
                    if (SetIniFileString(iniFilePath, IniSectionJCL, IniPropertySize, currentBatchSize))
                    {
                        if (string.Compare(currentBatchSize, GetIniFileString(iniFilePath, IniSectionJCL, IniPropertySize, "")) == 0)
                        {
                            if (string.IsNullOrEmpty(message))
                            {
                                message = ESQLConfigStrings.STR_BATCH_SIZE_SAVED_OK;
                            }
                            else
                            {
                                message = message + ";\n\n" + ESQLConfigStrings.STR_BATCH_SIZE_SAVED_OK;
                            }
                            needToSaveSize = false;

                            // The batch size has no NotSet value, so the access rule is added when
                            // oldBatchSize fails int.TryParse, meaning DoSetup loaded no numeric
                            // batch size (null or unparsable text).
                            int ub = 0;
                            if (!int.TryParse(oldBatchSize, out ub))
                            {
                                NTAccount acc = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                                FileSecurity sec = File.GetAccessControl(iniFilePath);
                                sec.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.Modify, AccessControlType.Allow));
                                File.SetAccessControl(iniFilePath, sec);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(message))
                            {
                                message = ESQLConfigStrings.STR_BATCH_SIZE_NOT_SAVED;
                            }
                            else
                            {
                                message = message + ";\n\n" + ESQLConfigStrings.STR_BATCH_SIZE_NOT_SAVED;
                            }
                            shouldQuit = false;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_BATCH_SIZE_NOT_SAVED;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_BATCH_SIZE_NOT_SAVED;
                        }
                        shouldQuit = false;
                    }
                }
            }

            // The input format is written as its enum name, "ISO", "EUR" or "USA". This is the
            // same text that DoSetup's switch and the combo items use.
            if (needToSaveInFMT == true)
            {
                if (SetIniFileString(iniFilePath, IniSectionJCL, IniPropertyInFmt, currentInputDateFmt.ToString()))
                {
                    if (string.Compare(currentInputDateFmt.ToString(), GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyInFmt, "")) == 0)
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_INPUT_DATE_FORMAT_SAVED;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_INPUT_DATE_FORMAT_SAVED;
                        }
                        needToSaveInFMT = false;

                        if (oldInputDateFmt == InputDateFmtSetting.NotSet)
                        {
                            NTAccount acc = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                            FileSecurity sec = File.GetAccessControl(iniFilePath);
                            sec.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.Modify, AccessControlType.Allow));
                            File.SetAccessControl(iniFilePath, sec);
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_INPUT_DATE_FORMAT_NOT_SAVED;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_INPUT_DATE_FORMAT_NOT_SAVED;
                        }
                        shouldQuit = false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = ESQLConfigStrings.STR_INPUT_DATE_FORMAT_NOT_SAVED;
                    }
                    else
                    {
                        message = message + ";\n\n" + ESQLConfigStrings.STR_INPUT_DATE_FORMAT_NOT_SAVED;
                    }
                    shouldQuit = false;
                }
            }

            // The output format goes through the same write, read-back and message steps as the
            // input format.
            if (needToSaveOutFMT == true)
            {
                if (SetIniFileString(iniFilePath, IniSectionJCL, IniPropertyOutFmt, currentOutputDateFmt.ToString()))
                {
                    if (string.Compare(currentOutputDateFmt.ToString(), GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyOutFmt, "")) == 0)
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_OUTPUT_DATE_FORMAT_SAVED;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_OUTPUT_DATE_FORMAT_SAVED;
                        }
                        needToSaveOutFMT = false;

                        if (oldOutputDateFmt == OutputDateFmtSetting.NotSet)
                        {
                            NTAccount acc = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                            FileSecurity sec = File.GetAccessControl(iniFilePath);
                            sec.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.Modify, AccessControlType.Allow));
                            File.SetAccessControl(iniFilePath, sec);
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_OUTPUT_DATE_FORMAT_NOT_SAVED;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_OUTPUT_DATE_FORMAT_NOT_SAVED;
                        }
                        shouldQuit = false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = ESQLConfigStrings.STR_OUTPUT_DATE_FORMAT_NOT_SAVED;
                    }
                    else
                    {
                        message = message + ";\n\n" + ESQLConfigStrings.STR_OUTPUT_DATE_FORMAT_NOT_SAVED;
                    }
                    shouldQuit = false;
                }
            }

            // CheckLRECL is stored as "Yes" or "No", the member names of CheckLRECLSetting.
            if (needToSaveLRECL == true)
            {
                if (SetIniFileString(iniFilePath, IniSectionJCL, IniPropertyLRECL, currentCheckLRECL.ToString()))
                {
                    if (string.Compare(currentCheckLRECL.ToString(), GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyLRECL, "")) == 0)
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_CHECK_LRECL_SAVED_OK;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_CHECK_LRECL_SAVED_OK;
                        }
                        needToSaveLRECL = false;

                        // If we just created the file, then we must give it the correct permissions
                        if (oldCheckLRECL == CheckLRECLSetting.NotSet)
                        {
                            NTAccount acc = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                            FileSecurity sec = File.GetAccessControl(iniFilePath);
                            sec.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.Modify, AccessControlType.Allow));
                            File.SetAccessControl(iniFilePath, sec);
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_CHECK_LRECL_NOT_SAVED;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_CHECK_LRECL_NOT_SAVED;
                        }
                        shouldQuit = false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = ESQLConfigStrings.STR_CHECK_LRECL_NOT_SAVED;
                    }
                    else
                    {
                        message = message + ";\n\n" + ESQLConfigStrings.STR_CHECK_LRECL_NOT_SAVED;
                    }
                    shouldQuit = false;
                }
            }

            // MatchRC follows the same pattern, with its own messages and the MatchRCSetting
            // names.
            if (needToSaveRC == true)
            {
                if (SetIniFileString(iniFilePath, IniSectionJCL, IniPropertyRC, currentMatchRC.ToString()))
                {
                    if (string.Compare(currentMatchRC.ToString(), GetIniFileString(iniFilePath, IniSectionJCL, IniPropertyRC, "")) == 0)
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_MATCH_RC_SAVED_OK;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_MATCH_RC_SAVED_OK;
                        }
                        needToSaveRC = false;

                        // If we just created the file, then we must give it the correct permissions
                        if (oldMatchRC == MatchRCSetting.NotSet)
                        {
                            NTAccount acc = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)) as NTAccount;
                            FileSecurity sec = File.GetAccessControl(iniFilePath);
                            sec.AddAccessRule(new FileSystemAccessRule(acc, FileSystemRights.Modify, AccessControlType.Allow));
                            File.SetAccessControl(iniFilePath, sec);
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(message))
                        {
                            message = ESQLConfigStrings.STR_MATCH_RC_NOT_SAVED;
                        }
                        else
                        {
                            message = message + ";\n\n" + ESQLConfigStrings.STR_MATCH_RC_NOT_SAVED;
                        }
                        shouldQuit = false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        message = ESQLConfigStrings.STR_MATCH_RC_NOT_SAVED;
                    }
                    else
                    {
                        message = message + ";\n\n" + ESQLConfigStrings.STR_MATCH_RC_NOT_SAVED;
                    }
                    shouldQuit = false;
                }
            }

            // message is empty only when no flag was set, because every flagged step adds text.
            // Pressing Save with nothing pending therefore shows no box and leaves straight away.
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message, ESQLConfigStrings.STR_JCL_CONFIG_UTIL_NAME, MessageBoxButtons.OK);
            }

            if (shouldQuit == true)
            {
                this.Pub.UpdateInfo(0);
            }
        }

        /// <summary>
        /// Checks the same six flags that SetButtonsJCL checks. If any change is pending, the user
        /// must confirm before leaving, and No keeps the tab open. Nothing is written on this path.
        /// </summary>
        private void btnCancelJCL_Click(object sender, EventArgs e)
        {
            if (needToSaveJCL == true || needToSaveSize == true || needToSaveLRECL == true || needToSaveInFMT == true || needToSaveOutFMT == true || needToSaveRC == true)
            { 
                DialogResult res;
                string message;

                message = ESQLConfigStrings.STR_ABANDON_CHANGES;
                res = MessageBox.Show(message, ESQLConfigStrings.STR_JCL_CONFIG_UTIL_NAME, MessageBoxButtons.YesNo);

                if (res == DialogResult.No)
                {
                    return;
                }
            }

            this.Pub.UpdateInfo(0);
        }

        /// <summary>
        /// Ignored during DoSetup, so loading the stored value does not count as a change.
        /// Otherwise it maps the box to Yes or No and flags a save only when that differs from the
        /// loaded value; ticking and then unticking clears the flag again.
        /// </summary>
        private void ckbMatchRC_CheckedChanged(object sender, EventArgs e)
        {
            if (InDoSetup == true)
                return;

            if (ckbMatchRC.Checked == true)
            {
                currentMatchRC = MatchRCSetting.Yes;
            }
            else
            {
                currentMatchRC = MatchRCSetting.No;
            }

            if (currentMatchRC != oldMatchRC)
            {
                needToSaveRC = true;
            }
            else
            {
                needToSaveRC = false;
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Skips events raised while DoSetup binds and preselects the list, and events from any
        /// combo other than cmbInput. The selected text is mapped to the enum; text other than ISO,
        /// EUR or USA leaves currentInputDateFmt as it was. The flag is set only when the choice
        /// differs from the loaded format.
        /// </summary>
        private void cmbInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InDoSetup == true)
            {
                return;
            }

            if (((ComboBox)sender).Name != "cmbInput")
            {
                return;
            }

            switch (cmbInput.SelectedItem.ToString())
            {
                case "ISO":
                    currentInputDateFmt = InputDateFmtSetting.ISO;
                    break;
                case "EUR":
                    currentInputDateFmt = InputDateFmtSetting.EUR;
                    break;
                case "USA":
                    currentInputDateFmt = InputDateFmtSetting.USA;
                    break;
            }

            if (currentInputDateFmt != oldInputDateFmt)
            {
                needToSaveInFMT = true;
            }
            else
            {
                needToSaveInFMT = false;
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Same logic as cmbInput_SelectedIndexChanged, applied to cmbOutput and the output format.
        /// </summary>
        private void cmbOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InDoSetup == true)
            {
                return;
            }

            if (((ComboBox)sender).Name != "cmbOutput")
            {
                return;
            }

            switch (cmbOutput.SelectedItem.ToString())
            {
                case "ISO":
                    currentOutputDateFmt = OutputDateFmtSetting.ISO;
                    break;
                case "EUR":
                    currentOutputDateFmt = OutputDateFmtSetting.EUR;
                    break;
                case "USA":
                    currentOutputDateFmt = OutputDateFmtSetting.USA;
                    break;
            }

            if (currentOutputDateFmt != oldOutputDateFmt)
            {
                needToSaveOutFMT = true;
            }
            else
            {
                needToSaveOutFMT = false;
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Stores the trimmed box text in currentBatchSize and flags a save when it differs from
        /// oldBatchSize. Example: loaded "500", typing " 500 " counts as unchanged. No validation
        /// happens here; btnSaveJCL_Click refuses text that is not a uint. needToSaveSize is shared
        /// with the two commit-mode handlers, so whichever of them ran last decides the flag.
        /// </summary>
        private void tbxBatchSize_TextChanged(object sender, EventArgs e)
        {
            string newBatchSize = tbxBatchSize.Text.Trim();

            currentBatchSize = newBatchSize;

            if (string.Compare(currentBatchSize, oldBatchSize) != 0)
            {
                needToSaveSize = true;
            }
            else
            {
                needToSaveSize = false;
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Same pattern as ckbMatchRC_CheckedChanged, for the record-length check stored under
        /// CheckLRECL.
        /// </summary>
        private void ckbFujitsu_CheckedChanged(object sender, EventArgs e)
        {
            if (InDoSetup == true)
                return;

            if (ckbFujitsu.Checked == true)
            {
                currentCheckLRECL = CheckLRECLSetting.Yes;
            }
            else
            {
                currentCheckLRECL = CheckLRECLSetting.No;
            }

            if (currentCheckLRECL != oldCheckLRECL)
            {
                needToSaveLRECL = true;
            }
            else
            {
                needToSaveLRECL = false;
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Choosing commit-on-completion hides the size field and sets currentBatchSize to "0", the
        /// value saved for this mode. The save flag here compares commit modes, not text.
        /// </summary>
        private void rbAfterLoad_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAfterLoad.Checked == true)
            {
                lblSize.Visible = false;
                tbxBatchSize.Visible = false;
                currentBatchSize = "0";
                currentSettingCommit = CommitConfigSetting.OnCompletion;
                if (currentSettingCommit != oldSettingCommit)
                {
                    needToSaveSize = true;
                }
                else
                {
                    needToSaveSize = false;
                }
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Shows the size field again but leaves currentBatchSize as last set. After switching from
        /// after-load it is still "0" until the box text changes and tbxBatchSize_TextChanged runs.
        /// </summary>
        private void rbBatchCommit_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBatchCommit.Checked == true)
            {
                lblSize.Visible = true;
                tbxBatchSize.Visible = true;
                currentSettingCommit = CommitConfigSetting.InBatches;
                if (currentSettingCommit != oldSettingCommit)
                {
                    needToSaveSize = true;
                }
                else
                {
                    needToSaveSize = false;
                }
            }

            SetButtonsJCL();
        }

        /// <summary>
        /// Re-reads the trimmed text on each key release and shows the invalid-size message
        /// whenever it does not parse as uint. Examples are an empty box after deleting the last
        /// digit, "12a", or "-5". The text itself is left as typed.
        /// </summary>
        private void tbxBatchSize_KeyUp(object sender, KeyEventArgs e)
        {
            uint result = 0;

            string newBatchSize = tbxBatchSize.Text.Trim();

            currentBatchSize = newBatchSize;

            if (!uint.TryParse(currentBatchSize, out result))
            {
                MessageBox.Show(ESQLConfigStrings.STR_BATCH_SIZE_INVALID, ESQLConfigStrings.STR_JCL_CONFIG_UTIL_NAME, MessageBoxButtons.OK);
            }
        }

        #endregion JCL tab

        /// <summary>
        /// Catches F1 before it reaches the focused child control, shows a fixed notice titled for
        /// the current mode, and returns true so the key counts as handled. Every other key goes to
        /// the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                string title = " ";
                if (ModeForUI == Modes.ESQL)
                {
                    title = ESQLConfigStrings.STR_CONFIG_UTIL_NAME;
                }
                else
                {
                    title = ESQLConfigStrings.STR_JCL_CONFIG_UTIL_NAME;
                }
                MessageBox.Show("Context help not currently available", title, MessageBoxButtons.OK);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region ESQL tab data

        /// <summary>
        /// NotSet comes first, so it is the zero default. The other member names are the exact text
        /// written under OpenESQL/DefaultBehavior and matched by DoSetup, so renaming one changes
        /// what is stored and read.
        /// </summary>
        enum ESQLConfigSetting
        {
            NotSet,
            Performance,
            ANSI,
            Compatibility,
            Warning,
            Error
        };

        /// <summary>
        /// Full INI path built in DoSetup and shared by both tabs. It stays null until DoSetup has
        /// run.
        /// </summary>
        private string iniFilePath;
        /// <summary>
        /// needToSave is true while currentSetting, the radio choice, differs from oldSetting, the
        /// value DoSetup loaded from the file.
        /// </summary>
        private bool needToSave = false;
        private ESQLConfigSetting currentSetting = ESQLConfigSetting.NotSet;
        private ESQLConfigSetting oldSetting = ESQLConfigSetting.NotSet;

        /// <summary>
        /// Section and key for the ESQL default. IniSection also serves as the dialect text matched
        /// in DoSetup's JCL switch.
        /// </summary>
        private const string IniSection = "OpenESQL";
        private const string IniProperty = "DefaultBehavior";

        #endregion ESQL tab data

        #region JCL tab data

        /// <summary>
        /// The names OpenESQL and Mainframe are the stored SQLDialect values.
        /// </summary>
        enum JCLConfigSetting
        {
            NotSet,
            OpenESQL,
            Mainframe
        };

        /// <summary>
        /// The commit mode is never written by name. It is stored through the batch size: 0 for
        /// OnCompletion, above 0 for InBatches.
        /// </summary>
        enum CommitConfigSetting
        {
            NotSet,
            OnCompletion,
            InBatches
        };

        /// <summary>
        /// No and Yes are written as text. NotSet is only the starting value before DoSetup.
        /// </summary>
        enum CheckLRECLSetting
        {
            NotSet,
            No,
            Yes
        };

        /// <summary>
        /// ISO, EUR and USA are written as text and match the combo items exactly.
        /// </summary>
        enum InputDateFmtSetting
        {
            NotSet,
            ISO,
            EUR,
            USA
        };

        enum OutputDateFmtSetting
        {
            NotSet,
            ISO,
            EUR,
            USA
        };

        enum MatchRCSetting
        {
            NotSet,
            No,
            Yes
        };

        /// <summary>
        /// Public so the host can assign ModeForUI.
        /// </summary>
        public enum Modes
        {
            ESQL,
            JCL
        };

        /// <summary>
        /// Each JCL setting keeps the same trio: a needToSave flag, the current control value, and
        /// the value DoSetup loaded. SetButtonsJCL and btnCancelJCL_Click read all six flags.
        /// </summary>
        private bool needToSaveJCL = false;
        private JCLConfigSetting currentSettingJCL = JCLConfigSetting.NotSet;
        private JCLConfigSetting oldSettingJCL = JCLConfigSetting.NotSet;

        private bool needToSaveSize = false;
        private CommitConfigSetting currentSettingCommit = CommitConfigSetting.NotSet;
        private CommitConfigSetting oldSettingCommit = CommitConfigSetting.NotSet;

        private bool needToSaveLRECL = false;
        private CheckLRECLSetting currentCheckLRECL = CheckLRECLSetting.NotSet;
        private CheckLRECLSetting oldCheckLRECL = CheckLRECLSetting.NotSet;

        private bool needToSaveInFMT = false;
        private InputDateFmtSetting currentInputDateFmt = InputDateFmtSetting.NotSet;
        private InputDateFmtSetting oldInputDateFmt = InputDateFmtSetting.NotSet;

        private bool needToSaveOutFMT = false;
        private OutputDateFmtSetting currentOutputDateFmt = OutputDateFmtSetting.NotSet;
        private OutputDateFmtSetting oldOutputDateFmt = OutputDateFmtSetting.NotSet;

        private bool needToSaveRC = false;
        private MatchRCSetting currentMatchRC = MatchRCSetting.NotSet;
        private MatchRCSetting oldMatchRC = MatchRCSetting.NotSet;

        /// <summary>
        /// Keys in the BatchUtilities section of the same INI file the ESQL tab uses.
        /// </summary>
        private const string IniSectionJCL = "BatchUtilities";
        private const string IniPropertyJCL = "SQLDialect";
        private const string IniPropertySize = "BatchSize";
        private const string IniPropertyInFmt = "InputDateFormat";
        private const string IniPropertyOutFmt = "OutputDateFormat";
        private const string IniPropertyLRECL = "CheckLRECL";
        private const string IniPropertyRC = "MatchRC";

        /// <summary>
        /// Batch sizes are kept as text. currentBatchSize is the trimmed box text or "0";
        /// oldBatchSize is the stored text when it parsed as uint.
        /// </summary>
        string currentBatchSize;
        string oldBatchSize;

        /// <summary>
        /// True only while DoSetup fills the JCL controls, and tested by the checkbox and combo
        /// handlers.
        /// </summary>
        private bool InDoSetup = false;
        /// <summary>
        /// HKLM subkey read by DoSetup for ALLUSERSPROFILEPRODUCT, the folder that holds the INI
        /// file.
        /// </summary>
        private const string rk_entry = @"Software\QuabeVex\Visual COBOL\9.0";
        #endregion JCL tab data
    }
}
