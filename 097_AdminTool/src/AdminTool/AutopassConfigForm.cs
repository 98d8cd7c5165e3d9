/*
 * Pre-fills the host and port from CESWrapper's static fields. On Save, it writes the edited
 * values back to those fields and passes them to UsageHostChange. A LicenseException from that
 * step is shown in a message box. The button's DialogResult is set either way, so the form closes
 * with OK in both cases.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// Sets the AutoPass daemon host and port that usage logging goes to, and tells the admin
    /// service about them.
    /// </summary>
    public class AutopassConfigForm : Form
    {
        private readonly TextBox hostTextBox = new TextBox();
        private readonly NumericUpDown portUpDown = new NumericUpDown();
        private readonly Button saveButton = new Button();
        private readonly Button cancelButton = new Button();

        public AutopassConfigForm()
        {
            Text = "Usage Logging";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 110);
            Label hostLabel = new Label();
            hostLabel.Text = "AutoPass host:";
            hostLabel.Location = new Point(12, 15);
            hostLabel.Size = new Size(90, 20);
            Label portLabel = new Label();
            portLabel.Text = "Port:";
            portLabel.Location = new Point(12, 43);
            portLabel.Size = new Size(90, 20);
            hostTextBox.Location = new Point(105, 12);
            hostTextBox.Size = new Size(183, 20);
            portUpDown.Location = new Point(105, 40);
            // 65535 is the highest TCP port. The minimum stays at the NumericUpDown default of 0.
            portUpDown.Maximum = 65535;
            saveButton.Text = "Save";
            saveButton.DialogResult = DialogResult.OK;
            saveButton.Location = new Point(132, 75);
            saveButton.Click += new EventHandler(this.SaveButton_Click);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(213, 75);
            Controls.Add(hostLabel);
            Controls.Add(portLabel);
            Controls.Add(hostTextBox);
            Controls.Add(portUpDown);
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            hostTextBox.Text = CESWrapper.autopassHost;
            // Math.Max raises a negative stored port to 0, because a Value below Minimum would
            // throw ArgumentOutOfRangeException; for example, -1 shows as 0.
            portUpDown.Value = Math.Max(0, CESWrapper.autopassPort);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The fields are updated before UsageHostChange runs, so they keep the new values
                // even when that call throws. Trim drops surrounding blanks, so " host " is saved
                // as "host".
                CESWrapper.autopassHost = hostTextBox.Text.Trim();
                CESWrapper.autopassPort = (int)portUpDown.Value;
                // Only a LicenseException is caught here; any other exception from this call is
                // not handled by this form.
                CESWrapper.UsageHostChange(CESWrapper.autopassHost, CESWrapper.autopassPort);
            }
            catch (LicenseException ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
