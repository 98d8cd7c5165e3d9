namespace QuabeVex.CTF.Viewer
{
    partial class CTFFindForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label componentLabel;
        private System.Windows.Forms.TextBox componentTextBox;
        private System.Windows.Forms.Label eventLabel;
        private System.Windows.Forms.TextBox eventTextBox;
        private System.Windows.Forms.Label levelLabel;
        private System.Windows.Forms.ComboBox levelComboBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox bookmarkCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.componentLabel = new System.Windows.Forms.Label();
            this.componentTextBox = new System.Windows.Forms.TextBox();
            this.eventLabel = new System.Windows.Forms.Label();
            this.eventTextBox = new System.Windows.Forms.TextBox();
            this.levelLabel = new System.Windows.Forms.Label();
            this.levelComboBox = new System.Windows.Forms.ComboBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.bookmarkCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // componentLabel
            // 
            this.componentLabel.Location = new System.Drawing.Point(12, 15);
            this.componentLabel.Name = "componentLabel";
            this.componentLabel.Size = new System.Drawing.Size(90, 20);
            this.componentLabel.Text = "Component:";
            // 
            // componentTextBox
            // 
            this.componentTextBox.Location = new System.Drawing.Point(108, 12);
            this.componentTextBox.Name = "componentTextBox";
            this.componentTextBox.Size = new System.Drawing.Size(220, 20);
            this.componentTextBox.TabIndex = 0;
            // 
            // eventLabel
            // 
            this.eventLabel.Location = new System.Drawing.Point(12, 43);
            this.eventLabel.Name = "eventLabel";
            this.eventLabel.Size = new System.Drawing.Size(90, 20);
            this.eventLabel.Text = "Event ID:";
            // 
            // eventTextBox
            // 
            this.eventTextBox.Location = new System.Drawing.Point(108, 40);
            this.eventTextBox.Name = "eventTextBox";
            this.eventTextBox.Size = new System.Drawing.Size(220, 20);
            this.eventTextBox.TabIndex = 1;
            // 
            // levelLabel
            // 
            this.levelLabel.Location = new System.Drawing.Point(12, 71);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.Size = new System.Drawing.Size(90, 20);
            this.levelLabel.Text = "Trace level:";
            // 
            // levelComboBox
            // 
            this.levelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.levelComboBox.Items.AddRange(new object[] {
            "All levels",
            "Debug",
            "Information",
            "Warning",
            "Non-fatal error",
            "Fatal error"});
            this.levelComboBox.Location = new System.Drawing.Point(108, 68);
            this.levelComboBox.Name = "levelComboBox";
            this.levelComboBox.Size = new System.Drawing.Size(220, 21);
            this.levelComboBox.TabIndex = 2;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 99);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(90, 20);
            this.nameLabel.Text = "Filter name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(108, 96);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(220, 20);
            this.nameTextBox.TabIndex = 3;
            // 
            // bookmarkCheckBox
            // 
            this.bookmarkCheckBox.Location = new System.Drawing.Point(108, 124);
            this.bookmarkCheckBox.Name = "bookmarkCheckBox";
            this.bookmarkCheckBox.Size = new System.Drawing.Size(220, 20);
            this.bookmarkCheckBox.TabIndex = 4;
            this.bookmarkCheckBox.Text = "Bookmark all matching records";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(172, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(253, 156);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            // 
            // CTFFindForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(340, 191);
            this.Controls.Add(this.componentLabel);
            this.Controls.Add(this.componentTextBox);
            this.Controls.Add(this.eventLabel);
            this.Controls.Add(this.eventTextBox);
            this.Controls.Add(this.levelLabel);
            this.Controls.Add(this.levelComboBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.bookmarkCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTFFindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
