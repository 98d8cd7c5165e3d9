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
            this.button1 = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.messagesListBox = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.useCLRV4Box = new System.Windows.Forms.GroupBox();
            this.useCLRV4 = new System.Windows.Forms.CheckBox();
            this.assemblyOwner = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.adoNetSqlClrCheckBox = new System.Windows.Forms.CheckBox();
            this.localizationMessageAssembliesCheckbox = new System.Windows.Forms.CheckBox();
            this.fileHandlerCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.verboseCheckBox = new System.Windows.Forms.CheckBox();
            this.quitAfterInstallCheckBox = new System.Windows.Forms.CheckBox();
            this.uninstallRuntimeCheckBox = new System.Windows.Forms.CheckBox();
            this.keepScriptCheckBox = new System.Windows.Forms.CheckBox();
            this.connectionStringComboBox = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.permissionCombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.useCLRV4Box.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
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
            this.cancelButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(363, 386);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_DoProgress);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.messagesListBox);
            this.tabPage3.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(512, 308);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Messages";
            this.tabPage3.UseVisualStyleBackColor = true;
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
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(11, 386);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(346, 23);
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.useCLRV4Box);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(508, 349);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Location = new System.Drawing.Point(10, 20);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(496, 46);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Enter information to connect to Microsoft SQL Server to deploy the COBOL runtime." +
                "   The SQL Server version must be 2008 R2";
            // 
            // useCLRV4Box
            // 
            this.useCLRV4Box.Controls.Add(this.useCLRV4);
            this.useCLRV4Box.Controls.Add(this.assemblyOwner);
            this.useCLRV4Box.Controls.Add(this.label2);
            this.useCLRV4Box.Controls.Add(this.groupBox3);
            this.useCLRV4Box.Controls.Add(this.groupBox2);
            this.useCLRV4Box.Controls.Add(this.connectionStringComboBox);
            this.useCLRV4Box.Controls.Add(this.linkLabel1);
            this.useCLRV4Box.Controls.Add(this.permissionCombo);
            this.useCLRV4Box.Controls.Add(this.label3);
            this.useCLRV4Box.Location = new System.Drawing.Point(10, 72);
            this.useCLRV4Box.Name = "useCLRV4Box";
            this.useCLRV4Box.Size = new System.Drawing.Size(496, 271);
            this.useCLRV4Box.TabIndex = 8;
            this.useCLRV4Box.TabStop = false;
            this.useCLRV4Box.Text = "Deploy COBOL Runtime";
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Assembly Owner";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.adoNetSqlClrCheckBox);
            this.groupBox3.Controls.Add(this.localizationMessageAssembliesCheckbox);
            this.groupBox3.Controls.Add(this.fileHandlerCheckBox);
            this.groupBox3.Location = new System.Drawing.Point(7, 134);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(235, 85);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Extra Assemblies";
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.verboseCheckBox);
            this.groupBox2.Controls.Add(this.quitAfterInstallCheckBox);
            this.groupBox2.Controls.Add(this.uninstallRuntimeCheckBox);
            this.groupBox2.Controls.Add(this.keepScriptCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(255, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 161);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Advanced Options";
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
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(516, 19);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(35, 13);
            this.linkLabel1.TabIndex = 8;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Help?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "SQLCLR Permission Level:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(11, 386);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(114, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Test Connection";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(7, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(516, 375);
            this.tabControl1.TabIndex = 9;
            // 
            // SQLInstallerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(531, 421);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SQLInstallerDialog";
            this.Text = "Deploy COBOL Runtime";
            this.Load += new System.EventHandler(this.SQLInstallerDialog_Load);
            this.tabPage3.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.useCLRV4Box.ResumeLayout(false);
            this.useCLRV4Box.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ListBox messagesListBox;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox useCLRV4Box; 
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox verboseCheckBox;
        private System.Windows.Forms.CheckBox quitAfterInstallCheckBox;
        private System.Windows.Forms.CheckBox uninstallRuntimeCheckBox;
        private System.Windows.Forms.CheckBox keepScriptCheckBox;
        private System.Windows.Forms.ComboBox connectionStringComboBox;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ComboBox permissionCombo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox fileHandlerCheckBox;
        private System.Windows.Forms.CheckBox localizationMessageAssembliesCheckbox;
        private System.Windows.Forms.CheckBox adoNetSqlClrCheckBox;
        private System.Windows.Forms.TextBox assemblyOwner;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox useCLRV4;
	}
}
