namespace QuabeVex.COBOL.Runtime.BuildTasks
{
	partial class SQLInstallerDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.installWorker = new System.ComponentModel.BackgroundWorker();
            this.messagesTabPage = new System.Windows.Forms.TabPage();
            this.messagesListBox = new System.Windows.Forms.ListBox();
            this.installProgressBar = new System.Windows.Forms.ProgressBar();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.introTextBox = new System.Windows.Forms.TextBox();
            this.deployGroupBox = new System.Windows.Forms.GroupBox();
            this.useCLRV4 = new System.Windows.Forms.CheckBox();
            this.assemblyOwner = new System.Windows.Forms.TextBox();
            this.assemblyOwnerLabel = new System.Windows.Forms.Label();
            this.extraAssembliesGroupBox = new System.Windows.Forms.GroupBox();
            this.adoNetSqlClrCheckBox = new System.Windows.Forms.CheckBox();
            this.localizationMessageAssembliesCheckbox = new System.Windows.Forms.CheckBox();
            this.fileHandlerCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.verboseCheckBox = new System.Windows.Forms.CheckBox();
            this.quitAfterInstallCheckBox = new System.Windows.Forms.CheckBox();
            this.uninstallRuntimeCheckBox = new System.Windows.Forms.CheckBox();
            this.keepScriptCheckBox = new System.Windows.Forms.CheckBox();
            this.connectionStringComboBox = new System.Windows.Forms.ComboBox();
            this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.permissionCombo = new System.Windows.Forms.ComboBox();
            this.permissionLevelLabel = new System.Windows.Forms.Label();
            this.testConnectionButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.messagesTabPage.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.deployGroupBox.SuspendLayout();
            this.extraAssembliesGroupBox.SuspendLayout();
            this.advancedOptionsGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(448, 386);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(363, 386);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // installWorker
            // 
            this.installWorker.WorkerReportsProgress = true;
            this.installWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.installWorker_DoWork);
            this.installWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.installWorker_DoProgress);
            // 
            // messagesTabPage
            // 
            this.messagesTabPage.Controls.Add(this.messagesListBox);
            this.messagesTabPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.messagesTabPage.Location = new System.Drawing.Point(4, 22);
            this.messagesTabPage.Name = "messagesTabPage";
            this.messagesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.messagesTabPage.Size = new System.Drawing.Size(512, 308);
            this.messagesTabPage.TabIndex = 2;
            this.messagesTabPage.Text = "Messages";
            this.messagesTabPage.UseVisualStyleBackColor = true;
            // 
            // messagesListBox
            // 
            this.messagesListBox.BackColor = System.Drawing.Color.Black;
            this.messagesListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.messagesListBox.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messagesListBox.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.messagesListBox.HorizontalScrollbar = true;
            this.messagesListBox.Location = new System.Drawing.Point(5, 6);
            this.messagesListBox.Name = "messagesListBox";
            this.messagesListBox.Size = new System.Drawing.Size(501, 282);
            this.messagesListBox.TabIndex = 0;
            this.messagesListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawItemHandler);
            this.messagesListBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MeasureItemHandler);
            // 
            // installProgressBar
            // 
            this.installProgressBar.Location = new System.Drawing.Point(11, 386);
            this.installProgressBar.Name = "installProgressBar";
            this.installProgressBar.Size = new System.Drawing.Size(346, 23);
            this.installProgressBar.TabIndex = 1;
            this.installProgressBar.Visible = false;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.introTextBox);
            this.generalTabPage.Controls.Add(this.deployGroupBox);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(508, 349);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // introTextBox
            // 
            this.introTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.introTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.introTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.introTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.introTextBox.Location = new System.Drawing.Point(10, 20);
            this.introTextBox.Multiline = true;
            this.introTextBox.Name = "introTextBox";
            this.introTextBox.ReadOnly = true;
            this.introTextBox.Size = new System.Drawing.Size(496, 46);
            this.introTextBox.TabIndex = 0;
            this.introTextBox.Text = "Enter information to connect to Microsoft SQL Server to deploy the COBOL runtime." +
                "   The SQL Server version must be 2008 R2";
            // 
            // deployGroupBox
            // 
            this.deployGroupBox.Controls.Add(this.useCLRV4);
            this.deployGroupBox.Controls.Add(this.assemblyOwner);
            this.deployGroupBox.Controls.Add(this.assemblyOwnerLabel);
            this.deployGroupBox.Controls.Add(this.extraAssembliesGroupBox);
            this.deployGroupBox.Controls.Add(this.advancedOptionsGroupBox);
            this.deployGroupBox.Controls.Add(this.connectionStringComboBox);
            this.deployGroupBox.Controls.Add(this.helpLinkLabel);
            this.deployGroupBox.Controls.Add(this.permissionCombo);
            this.deployGroupBox.Controls.Add(this.permissionLevelLabel);
            this.deployGroupBox.Location = new System.Drawing.Point(10, 72);
            this.deployGroupBox.Name = "deployGroupBox";
            this.deployGroupBox.Size = new System.Drawing.Size(496, 271);
            this.deployGroupBox.TabIndex = 8;
            this.deployGroupBox.TabStop = false;
            this.deployGroupBox.Text = "Deploy COBOL Runtime";
            // 
            // useCLRV4
            // 
            this.useCLRV4.AutoSize = true;
            this.useCLRV4.Checked = true;
            this.useCLRV4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useCLRV4.Location = new System.Drawing.Point(16, 104);
            this.useCLRV4.Name = "useCLRV4";
            this.useCLRV4.Size = new System.Drawing.Size(84, 17);
            this.useCLRV4.TabIndex = 14;
            this.useCLRV4.Text = "Use CLR v4";
            this.useCLRV4.UseVisualStyleBackColor = true;
            // 
            // assemblyOwner
            // 
            this.assemblyOwner.Location = new System.Drawing.Point(343, 68);
            this.assemblyOwner.Name = "assemblyOwner";
            this.assemblyOwner.Size = new System.Drawing.Size(147, 20);
            this.assemblyOwner.TabIndex = 13;
            this.assemblyOwner.Text = "dbo";
            // 
            // assemblyOwnerLabel
            // 
            this.assemblyOwnerLabel.AutoSize = true;
            this.assemblyOwnerLabel.Location = new System.Drawing.Point(252, 68);
            this.assemblyOwnerLabel.Name = "assemblyOwnerLabel";
            this.assemblyOwnerLabel.Size = new System.Drawing.Size(85, 13);
            this.assemblyOwnerLabel.TabIndex = 12;
            this.assemblyOwnerLabel.Text = "Assembly Owner";
            // 
            // extraAssembliesGroupBox
            // 
            this.extraAssembliesGroupBox.Controls.Add(this.adoNetSqlClrCheckBox);
            this.extraAssembliesGroupBox.Controls.Add(this.localizationMessageAssembliesCheckbox);
            this.extraAssembliesGroupBox.Controls.Add(this.fileHandlerCheckBox);
            this.extraAssembliesGroupBox.Location = new System.Drawing.Point(7, 134);
            this.extraAssembliesGroupBox.Name = "extraAssembliesGroupBox";
            this.extraAssembliesGroupBox.Size = new System.Drawing.Size(235, 85);
            this.extraAssembliesGroupBox.TabIndex = 11;
            this.extraAssembliesGroupBox.TabStop = false;
            this.extraAssembliesGroupBox.Text = "Extra Assemblies";
            // 
            // adoNetSqlClrCheckBox
            // 
            this.adoNetSqlClrCheckBox.AutoSize = true;
            this.adoNetSqlClrCheckBox.Location = new System.Drawing.Point(9, 64);
            this.adoNetSqlClrCheckBox.Name = "adoNetSqlClrCheckBox";
            this.adoNetSqlClrCheckBox.Size = new System.Drawing.Size(161, 17);
            this.adoNetSqlClrCheckBox.TabIndex = 2;
            this.adoNetSqlClrCheckBox.Text = "ADO.NET SQLCLR Runtime";
            this.adoNetSqlClrCheckBox.UseVisualStyleBackColor = true;
            // 
            // localizationMessageAssembliesCheckbox
            // 
            this.localizationMessageAssembliesCheckbox.AutoSize = true;
            this.localizationMessageAssembliesCheckbox.Checked = true;
            this.localizationMessageAssembliesCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.localizationMessageAssembliesCheckbox.Location = new System.Drawing.Point(9, 41);
            this.localizationMessageAssembliesCheckbox.Name = "localizationMessageAssembliesCheckbox";
            this.localizationMessageAssembliesCheckbox.Size = new System.Drawing.Size(133, 17);
            this.localizationMessageAssembliesCheckbox.TabIndex = 1;
            this.localizationMessageAssembliesCheckbox.Text = "Localization Messages";
            this.localizationMessageAssembliesCheckbox.UseVisualStyleBackColor = true;
            // 
            // fileHandlerCheckBox
            // 
            this.fileHandlerCheckBox.AutoSize = true;
            this.fileHandlerCheckBox.Checked = true;
            this.fileHandlerCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fileHandlerCheckBox.Location = new System.Drawing.Point(9, 18);
            this.fileHandlerCheckBox.Name = "fileHandlerCheckBox";
            this.fileHandlerCheckBox.Size = new System.Drawing.Size(123, 17);
            this.fileHandlerCheckBox.TabIndex = 0;
            this.fileHandlerCheckBox.Text = "File Handler / SORT";
            this.fileHandlerCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedOptionsGroupBox
            // 
            this.advancedOptionsGroupBox.Controls.Add(this.verboseCheckBox);
            this.advancedOptionsGroupBox.Controls.Add(this.quitAfterInstallCheckBox);
            this.advancedOptionsGroupBox.Controls.Add(this.uninstallRuntimeCheckBox);
            this.advancedOptionsGroupBox.Controls.Add(this.keepScriptCheckBox);
            this.advancedOptionsGroupBox.Location = new System.Drawing.Point(255, 104);
            this.advancedOptionsGroupBox.Name = "advancedOptionsGroupBox";
            this.advancedOptionsGroupBox.Size = new System.Drawing.Size(235, 161);
            this.advancedOptionsGroupBox.TabIndex = 10;
            this.advancedOptionsGroupBox.TabStop = false;
            this.advancedOptionsGroupBox.Text = "Advanced Options";
            // 
            // verboseCheckBox
            // 
            this.verboseCheckBox.AutoSize = true;
            this.verboseCheckBox.Checked = true;
            this.verboseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.verboseCheckBox.Location = new System.Drawing.Point(15, 19);
            this.verboseCheckBox.Name = "verboseCheckBox";
            this.verboseCheckBox.Size = new System.Drawing.Size(65, 17);
            this.verboseCheckBox.TabIndex = 4;
            this.verboseCheckBox.Text = "Verbose";
            this.verboseCheckBox.UseVisualStyleBackColor = true;
            // 
            // quitAfterInstallCheckBox
            // 
            this.quitAfterInstallCheckBox.AutoSize = true;
            this.quitAfterInstallCheckBox.Checked = true;
            this.quitAfterInstallCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.quitAfterInstallCheckBox.Location = new System.Drawing.Point(15, 89);
            this.quitAfterInstallCheckBox.Name = "quitAfterInstallCheckBox";
            this.quitAfterInstallCheckBox.Size = new System.Drawing.Size(98, 17);
            this.quitAfterInstallCheckBox.TabIndex = 3;
            this.quitAfterInstallCheckBox.Text = "Quit after install";
            this.quitAfterInstallCheckBox.UseVisualStyleBackColor = true;
            // 
            // uninstallRuntimeCheckBox
            // 
            this.uninstallRuntimeCheckBox.AutoSize = true;
            this.uninstallRuntimeCheckBox.Location = new System.Drawing.Point(15, 66);
            this.uninstallRuntimeCheckBox.Name = "uninstallRuntimeCheckBox";
            this.uninstallRuntimeCheckBox.Size = new System.Drawing.Size(122, 17);
            this.uninstallRuntimeCheckBox.TabIndex = 2;
            this.uninstallRuntimeCheckBox.Text = "Uninstall runtime first";
            this.uninstallRuntimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // keepScriptCheckBox
            // 
            this.keepScriptCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keepScriptCheckBox.AutoSize = true;
            this.keepScriptCheckBox.Location = new System.Drawing.Point(15, 42);
            this.keepScriptCheckBox.Name = "keepScriptCheckBox";
            this.keepScriptCheckBox.Size = new System.Drawing.Size(132, 17);
            this.keepScriptCheckBox.TabIndex = 1;
            this.keepScriptCheckBox.Text = "Keep install SQL script";
            this.keepScriptCheckBox.UseVisualStyleBackColor = true;
            // 
            // connectionStringComboBox
            // 
            this.connectionStringComboBox.DropDownHeight = 212;
            this.connectionStringComboBox.FormattingEnabled = true;
            this.connectionStringComboBox.IntegralHeight = false;
            this.connectionStringComboBox.Items.AddRange(new object[] {
            "Integrated Security=TRUE;Data Source=.\\SQLEXPRESS;Database=master",
            "Persist Security Info=False;Integrated Security=SSPI;Initial Catalog=master;serv" +
                "er=(local)"});
            this.connectionStringComboBox.Location = new System.Drawing.Point(7, 19);
            this.connectionStringComboBox.Name = "connectionStringComboBox";
            this.connectionStringComboBox.Size = new System.Drawing.Size(483, 21);
            this.connectionStringComboBox.TabIndex = 1;
            // 
            // helpLinkLabel
            // 
            this.helpLinkLabel.AutoSize = true;
            this.helpLinkLabel.Location = new System.Drawing.Point(516, 19);
            this.helpLinkLabel.Name = "helpLinkLabel";
            this.helpLinkLabel.Size = new System.Drawing.Size(35, 13);
            this.helpLinkLabel.TabIndex = 8;
            this.helpLinkLabel.TabStop = true;
            this.helpLinkLabel.Text = "Help?";
            this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLinkLabel_LinkClicked);
            // 
            // permissionCombo
            // 
            this.permissionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.permissionCombo.FormattingEnabled = true;
            this.permissionCombo.IntegralHeight = false;
            this.permissionCombo.Items.AddRange(new object[] {
            "SAFE",
            "EXTERNAL_ACCESS",
            "UNSAFE"});
            this.permissionCombo.Location = new System.Drawing.Point(7, 68);
            this.permissionCombo.Name = "permissionCombo";
            this.permissionCombo.Size = new System.Drawing.Size(235, 21);
            this.permissionCombo.TabIndex = 2;
            this.permissionCombo.SelectedIndexChanged += new System.EventHandler(this.permissionCombo_SelectedIndexChanged);
            // 
            // permissionLevelLabel
            // 
            this.permissionLevelLabel.AutoSize = true;
            this.permissionLevelLabel.Location = new System.Drawing.Point(7, 52);
            this.permissionLevelLabel.Name = "permissionLevelLabel";
            this.permissionLevelLabel.Size = new System.Drawing.Size(134, 13);
            this.permissionLevelLabel.TabIndex = 6;
            this.permissionLevelLabel.Text = "SQLCLR Permission Level:";
            // 
            // testConnectionButton
            // 
            this.testConnectionButton.Location = new System.Drawing.Point(11, 386);
            this.testConnectionButton.Name = "testConnectionButton";
            this.testConnectionButton.Size = new System.Drawing.Size(114, 23);
            this.testConnectionButton.TabIndex = 9;
            this.testConnectionButton.Text = "Test Connection";
            this.testConnectionButton.UseVisualStyleBackColor = true;
            this.testConnectionButton.Click += new System.EventHandler(this.testConnectionButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalTabPage);
            this.tabControl.Controls.Add(this.messagesTabPage);
            this.tabControl.Location = new System.Drawing.Point(7, 5);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(516, 375);
            this.tabControl.TabIndex = 9;
            // 
            // SQLInstallerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(531, 421);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.installProgressBar);
            this.Controls.Add(this.testConnectionButton);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SQLInstallerDialog";
            this.Text = "Deploy COBOL Runtime";
            this.Load += new System.EventHandler(this.SQLInstallerDialog_Load);
            this.messagesTabPage.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            this.deployGroupBox.ResumeLayout(false);
            this.deployGroupBox.PerformLayout();
            this.extraAssembliesGroupBox.ResumeLayout(false);
            this.extraAssembliesGroupBox.PerformLayout();
            this.advancedOptionsGroupBox.ResumeLayout(false);
            this.advancedOptionsGroupBox.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.ComponentModel.BackgroundWorker installWorker;
		private System.Windows.Forms.TabPage messagesTabPage;
		private System.Windows.Forms.ProgressBar installProgressBar;
		private System.Windows.Forms.ListBox messagesListBox;
		private System.Windows.Forms.TabPage generalTabPage;
		private System.Windows.Forms.TextBox introTextBox;
        private System.Windows.Forms.GroupBox deployGroupBox; 
        private System.Windows.Forms.GroupBox advancedOptionsGroupBox;
        private System.Windows.Forms.CheckBox verboseCheckBox;
        private System.Windows.Forms.CheckBox quitAfterInstallCheckBox;
        private System.Windows.Forms.CheckBox uninstallRuntimeCheckBox;
        private System.Windows.Forms.CheckBox keepScriptCheckBox;
        private System.Windows.Forms.ComboBox connectionStringComboBox;
        private System.Windows.Forms.LinkLabel helpLinkLabel;
        private System.Windows.Forms.ComboBox permissionCombo;
        private System.Windows.Forms.Label permissionLevelLabel;
        private System.Windows.Forms.Button testConnectionButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.GroupBox extraAssembliesGroupBox;
        private System.Windows.Forms.CheckBox fileHandlerCheckBox;
        private System.Windows.Forms.CheckBox localizationMessageAssembliesCheckbox;
        private System.Windows.Forms.CheckBox adoNetSqlClrCheckBox;
        private System.Windows.Forms.TextBox assemblyOwner;
        private System.Windows.Forms.Label assemblyOwnerLabel;
        private System.Windows.Forms.CheckBox useCLRV4;
	}
}
