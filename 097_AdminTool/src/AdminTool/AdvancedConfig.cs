/*
 * Shows the current licensing settings, read from static members of CESWrapper, in read-only
 * labels, and lets the user open a modal dialog to change each one. PopulateConfigValues fills the
 * labels when the form loads. Each dialog handler calls it again after its dialog closes, so the
 * labels show whatever the dialog changed. The designer sets KeyPreview, so Escape closes the form
 * whichever control has focus.
 */
using System;
using System.Windows.Forms;
using System.IO;



namespace AdminTool
{
    public partial class AdvancedConfig : Form
    {
        public AdvancedConfig()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AdvancedConfig_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so the labels are filled with values
            // current when the form is first shown.
            PopulateConfigValues();

        }


        /// <summary>
        /// Maps CESWrapper.errorDisplayIndex to a resource string: 0 gives silent, 1 gives error
        /// and 2 gives verbose. Any other value, such as 7 or -1, falls to the default case and
        /// also gives verbose.
        /// </summary>
        public string ErrorDisplayLevel
        {
            get
            {
                switch (CESWrapper.errorDisplayIndex)
                {
                    case 0: return AdminTool.Properties.Resources.strErrLevelSilent;
                    case 1: return AdminTool.Properties.Resources.strErrLevelError;
                    case 2: return AdminTool.Properties.Resources.strErrLevelVerbose;
                    default: return AdminTool.Properties.Resources.strErrLevelVerbose;

                }
            }
        }

        /// <summary>
        /// Keeps no state of its own; each call reads every setting again and overwrites the label
        /// text, so it can be called any number of times.
        /// </summary>
        private void PopulateConfigValues()
        {
            //get license server
            string licenseserverMachineName = CESWrapper.licenseServerMachineName;

            // An empty machine name is shown as the literal "Off" rather than as an empty bordered
            // box.
            if (licenseserverMachineName.Length == 0)
            {
                LicenseServerValueLabel.Text = "Off";
            }
            else
            {
                LicenseServerValueLabel.Text = licenseserverMachineName;
            }


            //get license server log file
            string licenseserverFileName = CESWrapper.licenseServerFileName;

            //get Standalone Licences File
            string standaloneLicenseFileName = CESWrapper.standaloneLicenseFileName;
            // Unlike the license server, an empty file name gets no "Off" text and leaves the
            // label blank.
            StandaloneLicenseFileValueLabel.Text = standaloneLicenseFileName;

            //Autopass Config values


            // get  authorization server
            string strAuthorizationServer = CESWrapper.activationServerName;
            ActivationServerValueLabel.Text = strAuthorizationServer;

            // get autopass Config
            string autopasshost = CESWrapper.autopassHost;
            int autopassport = CESWrapper.autopassPort;

            // Only the host decides "Off"; the port is ignored when the host is empty. A host of
            // lichost with port 5000 shows as lichost@5000.
            if (autopasshost.Length == 0)
            {
                AutopassConfigLabel.Text = "Off";
            }
            else
            {
                AutopassConfigLabel.Text = $"{autopasshost}@{autopassport}";
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and the refresh then picks up its changes. A
        /// form shown with ShowDialog is not disposed when it closes, so Dispose releases it
        /// afterwards. The other dialog handlers below follow the same pattern.
        /// </summary>
        private void SetLicMachineButton_Click(object sender, EventArgs e)
        {
            SetLicenseServerForm SetLicSrvForm = new SetLicenseServerForm();
            SetLicSrvForm.ShowDialog();
            PopulateConfigValues();
            SetLicSrvForm.Dispose();
        }

        private void SetLicServFileButton_Click(object sender, EventArgs e)
        {
            SetServerFileLocationForm setServerFileLocationForm = new SetServerFileLocationForm();
            setServerFileLocationForm.ShowDialog();
            PopulateConfigValues();
            setServerFileLocationForm.Dispose();
        }

        private void SetLicStandFileButton_Click(object sender, EventArgs e)
        {
            SetStandFileLocationForm setStandFileLocationForm = new SetStandFileLocationForm();
            setStandFileLocationForm.ShowDialog();
            PopulateConfigValues();
            setStandFileLocationForm.Dispose();
        }

        private void SetActServerButton_Click(object sender, EventArgs e)
        {
            SetAuthorizationServerForm setAuthorizationServerForm = new SetAuthorizationServerForm();
            setAuthorizationServerForm.ShowDialog();
            PopulateConfigValues();
            setAuthorizationServerForm.Dispose();
        }

        private void SetTraceLevelButton_Click(object sender, EventArgs e)
        {
            SetTraceLevelForm setTraceLevelForm = new SetTraceLevelForm();
            setTraceLevelForm.ShowDialog();
            PopulateConfigValues();
            setTraceLevelForm.Dispose();
        }

        private void ControlLicOrderButton_Click(object sender, EventArgs e)
        {
            ErrorDisplayLvlForm errorDisplayLvlForm = new ErrorDisplayLvlForm();
            errorDisplayLvlForm.ShowDialog();
            PopulateConfigValues();
            errorDisplayLvlForm.Dispose();
        }

        private void LicenseServerValueLabel_Click(object sender, EventArgs e)
        {

        }

        private void ActivationServerNamelabel_Click(object sender, EventArgs e)
        {

        }

        private void AdvancedConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // Works even when a button has focus, because KeyPreview makes the form see key
            // presses before its child controls.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void SetUsageLoggingButton_Click(object sender, EventArgs e)
        {
            AutopassConfigForm autopassConfigForm = new AutopassConfigForm();
            autopassConfigForm.ShowDialog();
            PopulateConfigValues();
            autopassConfigForm.Dispose();

        }
    }
}
