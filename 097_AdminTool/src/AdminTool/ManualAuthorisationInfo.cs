/*
 * A read-only information dialog. The machine identity is read from CESWrapper.CurrentMachineId
 * once, when the form is built. The authorisation code box and its label are public fields that
 * the caller fills or changes before showing the form. OK is the only button, and Enter and Escape
 * both act as OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// Tells the user how to authorise without a connection to the activation server: the
    /// authorisation code and this machine's identity are to be given to the vendor.
    /// </summary>
    public class ManualAuthorisationInfo : Form
    {
        /// <summary>
        /// Public so the caller can set the code. It starts empty and read-only, so the user can
        /// select and copy the code but not edit it.
        /// </summary>
        public TextBox textBoxAuthCode = new TextBox();
        /// <summary>
        /// Public as well, so the caller can change the label's text or visibility.
        /// </summary>
        public Label labAuthCode = new Label();

        public ManualAuthorisationInfo()
        {
            Text = "Manual Authorization";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(400, 170);
            Label infoLabel = new Label();
            infoLabel.Text = "To authorize without a connection to the activation server, send the authorization code and the machine identity below to your vendor.";
            infoLabel.Location = new Point(12, 12);
            infoLabel.Size = new Size(376, 45);
            labAuthCode.Text = "Authorization code:";
            labAuthCode.Location = new Point(12, 65);
            labAuthCode.Size = new Size(120, 20);
            textBoxAuthCode.ReadOnly = true;
            textBoxAuthCode.Location = new Point(135, 62);
            textBoxAuthCode.Size = new Size(253, 20);
            Label machineLabel = new Label();
            machineLabel.Text = "Machine identity:";
            machineLabel.Location = new Point(12, 95);
            machineLabel.Size = new Size(120, 20);
            TextBox machineTextBox = new TextBox();
            machineTextBox.ReadOnly = true;
            // Read once here, so a later change of the machine identity does not appear in an open
            // dialog.
            machineTextBox.Text = CESWrapper.CurrentMachineId;
            machineTextBox.Location = new Point(135, 92);
            machineTextBox.Size = new Size(253, 20);
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(313, 135);
            Controls.Add(infoLabel);
            Controls.Add(labAuthCode);
            Controls.Add(textBoxAuthCode);
            Controls.Add(machineLabel);
            Controls.Add(machineTextBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
        }
    }
}
