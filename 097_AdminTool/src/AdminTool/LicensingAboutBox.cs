/*
 * A fixed-size dialog with one label and an OK button that both accepts and cancels, so Enter and
 * Escape close it alike.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// The Admin Tool's about box: its title and version.
    /// </summary>
    public class LicensingAboutBox : Form
    {
        public LicensingAboutBox()
        {
            Text = Properties.Resources.LicensingAboutBoxTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 100);
            Label versionLabel = new Label();
            // The resource text is a format string. Its placeholder receives the version of the
            // assembly running this code, shown as major.minor.build.revision.
            versionLabel.Text = String.Format(Properties.Resources.LicensingAboutBoxVersion,
                Assembly.GetExecutingAssembly().GetName().Version);
            versionLabel.Location = new Point(12, 12);
            versionLabel.Size = new Size(276, 40);
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(213, 65);
            Controls.Add(versionLabel);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
        }
    }
}
