/*
 * Preselects the current level from CESWrapper.GetTraceLevel and, on Save, passes the chosen item
 * to SetTraceLevel. Cancel closes the form without any call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTool
{
    /// <summary>
    /// Sets the licensing trace level that the advanced configuration shows.
    /// </summary>
    public class SetTraceLevelForm : Form
    {
        private readonly ComboBox traceLevelComboBox = new ComboBox();
        private readonly Button saveButton = new Button();
        private readonly Button cancelButton = new Button();

        public SetTraceLevelForm()
        {
            Text = "Trace Level";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(260, 90);
            // DropDownList allows no typed text, so SelectedItem can only be "off", "on" or null.
            traceLevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            traceLevelComboBox.Items.AddRange(new object[] { "off", "on" });
            traceLevelComboBox.Location = new Point(12, 12);
            traceLevelComboBox.Size = new Size(236, 21);
            saveButton.Text = "Save";
            saveButton.DialogResult = DialogResult.OK;
            saveButton.Location = new Point(92, 52);
            saveButton.Click += new EventHandler(this.SaveButton_Click);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(173, 52);
            Controls.Add(traceLevelComboBox);
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            // The item is matched by equality. If GetTraceLevel returns anything other than "off"
            // or "on", nothing is selected.
            traceLevelComboBox.SelectedItem = CESWrapper.GetTraceLevel();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, Save still closes the form with OK but leaves the level
            // unchanged.
            if (traceLevelComboBox.SelectedItem != null)
                CESWrapper.SetTraceLevel((string)traceLevelComboBox.SelectedItem);
        }
    }
}
