namespace QuabeVex.OpenESQL
{
    partial class ConfigUtilUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUtilUC));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.gpbBehavior = new System.Windows.Forms.GroupBox();
            this.rbWarning = new System.Windows.Forms.RadioButton();
            this.rbPerformance = new System.Windows.Forms.RadioButton();
            this.rbCompatibility = new System.Windows.Forms.RadioButton();
            this.expError = new System.Windows.Forms.Button();
            this.rbANSI = new System.Windows.Forms.RadioButton();
            this.rbError = new System.Windows.Forms.RadioButton();
            this.expPerformance = new System.Windows.Forms.Button();
            this.expWarning = new System.Windows.Forms.Button();
            this.expANSI = new System.Windows.Forms.Button();
            this.expCompatibility = new System.Windows.Forms.Button();
            this.lblRemindRerun = new System.Windows.Forms.Label();
            this.lblDescribe = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabPerformance = new System.Windows.Forms.TabPage();
            this.lblPerformance = new System.Windows.Forms.Label();
            this.btnReturnExplainPerformance = new System.Windows.Forms.Button();
            this.tabANSI = new System.Windows.Forms.TabPage();
            this.lblANSI = new System.Windows.Forms.Label();
            this.btnReturnExplainANSI = new System.Windows.Forms.Button();
            this.tabCompatibility = new System.Windows.Forms.TabPage();
            this.lblCompatibility = new System.Windows.Forms.Label();
            this.btnReturnExplainCompatibility = new System.Windows.Forms.Button();
            this.tabWarning = new System.Windows.Forms.TabPage();
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnReturnExplainWarning = new System.Windows.Forms.Button();
            this.tabError = new System.Windows.Forms.TabPage();
            this.lblError = new System.Windows.Forms.Label();
            this.btnReturnExplainError = new System.Windows.Forms.Button();
            this.tabJCLBatch = new System.Windows.Forms.TabPage();
            this.ckbMatchRC = new System.Windows.Forms.CheckBox();
            this.gpbDateFormat = new System.Windows.Forms.GroupBox();
            this.cmbOutput = new System.Windows.Forms.ComboBox();
            this.cmbInput = new System.Windows.Forms.ComboBox();
            this.lbInput = new System.Windows.Forms.Label();
            this.lbOutput = new System.Windows.Forms.Label();
            this.ckbFujitsu = new System.Windows.Forms.CheckBox();
            this.gpbCommit = new System.Windows.Forms.GroupBox();
            this.rbBatchCommit = new System.Windows.Forms.RadioButton();
            this.rbAfterLoad = new System.Windows.Forms.RadioButton();
            this.tbxBatchSize = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.btnSaveJCL = new System.Windows.Forms.Button();
            this.btnCancelJCL = new System.Windows.Forms.Button();
            this.lblRunAgain = new System.Windows.Forms.Label();
            this.gpbDialect = new System.Windows.Forms.GroupBox();
            this.rbMainframe = new System.Windows.Forms.RadioButton();
            this.rbOpenESQL = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.gpbBehavior.SuspendLayout();
            this.tabPerformance.SuspendLayout();
            this.tabANSI.SuspendLayout();
            this.tabCompatibility.SuspendLayout();
            this.tabWarning.SuspendLayout();
            this.tabError.SuspendLayout();
            this.tabJCLBatch.SuspendLayout();
            this.gpbDateFormat.SuspendLayout();
            this.gpbCommit.SuspendLayout();
            this.gpbDialect.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabMain);
            this.tabControl1.Controls.Add(this.tabPerformance);
            this.tabControl1.Controls.Add(this.tabANSI);
            this.tabControl1.Controls.Add(this.tabCompatibility);
            this.tabControl1.Controls.Add(this.tabWarning);
            this.tabControl1.Controls.Add(this.tabError);
            this.tabControl1.Controls.Add(this.tabJCLBatch);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.gpbBehavior);
            this.tabMain.Controls.Add(this.lblRemindRerun);
            this.tabMain.Controls.Add(this.lblDescribe);
            this.tabMain.Controls.Add(this.btnCancel);
            this.tabMain.Controls.Add(this.btnSave);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Name = "tabMain";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // gpbBehavior
            // 
            resources.ApplyResources(this.gpbBehavior, "gpbBehavior");
            this.gpbBehavior.Controls.Add(this.rbWarning);
            this.gpbBehavior.Controls.Add(this.rbPerformance);
            this.gpbBehavior.Controls.Add(this.rbCompatibility);
            this.gpbBehavior.Controls.Add(this.expError);
            this.gpbBehavior.Controls.Add(this.rbANSI);
            this.gpbBehavior.Controls.Add(this.rbError);
            this.gpbBehavior.Controls.Add(this.expPerformance);
            this.gpbBehavior.Controls.Add(this.expWarning);
            this.gpbBehavior.Controls.Add(this.expANSI);
            this.gpbBehavior.Controls.Add(this.expCompatibility);
            this.gpbBehavior.Name = "gpbBehavior";
            this.gpbBehavior.TabStop = false;
            // 
            // rbWarning
            // 
            resources.ApplyResources(this.rbWarning, "rbWarning");
            this.rbWarning.Checked = true;
            this.rbWarning.Name = "rbWarning";
            this.rbWarning.TabStop = true;
            this.rbWarning.UseVisualStyleBackColor = true;
            this.rbWarning.CheckedChanged += new System.EventHandler(this.rbWarning_CheckedChanged);
            // 
            // rbPerformance
            // 
            resources.ApplyResources(this.rbPerformance, "rbPerformance");
            this.rbPerformance.Name = "rbPerformance";
            this.rbPerformance.UseVisualStyleBackColor = true;
            this.rbPerformance.CheckedChanged += new System.EventHandler(this.rbPerformance_CheckedChanged);
            // 
            // rbCompatibility
            // 
            resources.ApplyResources(this.rbCompatibility, "rbCompatibility");
            this.rbCompatibility.Name = "rbCompatibility";
            this.rbCompatibility.UseVisualStyleBackColor = true;
            this.rbCompatibility.CheckedChanged += new System.EventHandler(this.rbCompatibility_CheckedChanged);
            // 
            // expError
            // 
            resources.ApplyResources(this.expError, "expError");
            this.expError.Name = "expError";
            this.expError.UseVisualStyleBackColor = true;
            this.expError.Click += new System.EventHandler(this.expError_Click);
            // 
            // rbANSI
            // 
            resources.ApplyResources(this.rbANSI, "rbANSI");
            this.rbANSI.Name = "rbANSI";
            this.rbANSI.UseVisualStyleBackColor = true;
            this.rbANSI.CheckedChanged += new System.EventHandler(this.rbANSI_CheckedChanged);
            // 
            // rbError
            // 
            resources.ApplyResources(this.rbError, "rbError");
            this.rbError.Name = "rbError";
            this.rbError.UseVisualStyleBackColor = true;
            this.rbError.CheckedChanged += new System.EventHandler(this.rbError_CheckedChanged);
            // 
            // expPerformance
            // 
            resources.ApplyResources(this.expPerformance, "expPerformance");
            this.expPerformance.Name = "expPerformance";
            this.expPerformance.UseVisualStyleBackColor = true;
            this.expPerformance.Click += new System.EventHandler(this.expPerformance_Click);
            // 
            // expWarning
            // 
            resources.ApplyResources(this.expWarning, "expWarning");
            this.expWarning.Name = "expWarning";
            this.expWarning.UseVisualStyleBackColor = true;
            this.expWarning.Click += new System.EventHandler(this.expWarning_Click);
            // 
            // expANSI
            // 
            resources.ApplyResources(this.expANSI, "expANSI");
            this.expANSI.Name = "expANSI";
            this.expANSI.UseVisualStyleBackColor = true;
            this.expANSI.Click += new System.EventHandler(this.expANSI_Click);
            // 
            // expCompatibility
            // 
            resources.ApplyResources(this.expCompatibility, "expCompatibility");
            this.expCompatibility.Name = "expCompatibility";
            this.expCompatibility.UseVisualStyleBackColor = true;
            this.expCompatibility.Click += new System.EventHandler(this.expCompatibility_Click);
            // 
            // lblRemindRerun
            // 
            resources.ApplyResources(this.lblRemindRerun, "lblRemindRerun");
            this.lblRemindRerun.Name = "lblRemindRerun";
            // 
            // lblDescribe
            // 
            resources.ApplyResources(this.lblDescribe, "lblDescribe");
            this.lblDescribe.Name = "lblDescribe";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabPerformance
            // 
            this.tabPerformance.Controls.Add(this.lblPerformance);
            this.tabPerformance.Controls.Add(this.btnReturnExplainPerformance);
            resources.ApplyResources(this.tabPerformance, "tabPerformance");
            this.tabPerformance.Name = "tabPerformance";
            this.tabPerformance.UseVisualStyleBackColor = true;
            // 
            // lblPerformance
            // 
            resources.ApplyResources(this.lblPerformance, "lblPerformance");
            this.lblPerformance.Name = "lblPerformance";
            // 
            // btnReturnExplainPerformance
            // 
            resources.ApplyResources(this.btnReturnExplainPerformance, "btnReturnExplainPerformance");
            this.btnReturnExplainPerformance.Name = "btnReturnExplainPerformance";
            this.btnReturnExplainPerformance.UseVisualStyleBackColor = true;
            this.btnReturnExplainPerformance.Click += new System.EventHandler(this.btnReturnExplainPerformance_Click);
            // 
            // tabANSI
            // 
            this.tabANSI.Controls.Add(this.lblANSI);
            this.tabANSI.Controls.Add(this.btnReturnExplainANSI);
            resources.ApplyResources(this.tabANSI, "tabANSI");
            this.tabANSI.Name = "tabANSI";
            this.tabANSI.UseVisualStyleBackColor = true;
            // 
            // lblANSI
            // 
            resources.ApplyResources(this.lblANSI, "lblANSI");
            this.lblANSI.Name = "lblANSI";
            // 
            // btnReturnExplainANSI
            // 
            resources.ApplyResources(this.btnReturnExplainANSI, "btnReturnExplainANSI");
            this.btnReturnExplainANSI.Name = "btnReturnExplainANSI";
            this.btnReturnExplainANSI.UseVisualStyleBackColor = true;
            this.btnReturnExplainANSI.Click += new System.EventHandler(this.btnReturnExplainANSI_Click);
            // 
            // tabCompatibility
            // 
            this.tabCompatibility.Controls.Add(this.lblCompatibility);
            this.tabCompatibility.Controls.Add(this.btnReturnExplainCompatibility);
            resources.ApplyResources(this.tabCompatibility, "tabCompatibility");
            this.tabCompatibility.Name = "tabCompatibility";
            this.tabCompatibility.UseVisualStyleBackColor = true;
            // 
            // lblCompatibility
            // 
            resources.ApplyResources(this.lblCompatibility, "lblCompatibility");
            this.lblCompatibility.Name = "lblCompatibility";
            // 
            // btnReturnExplainCompatibility
            // 
            resources.ApplyResources(this.btnReturnExplainCompatibility, "btnReturnExplainCompatibility");
            this.btnReturnExplainCompatibility.Name = "btnReturnExplainCompatibility";
            this.btnReturnExplainCompatibility.UseVisualStyleBackColor = true;
            this.btnReturnExplainCompatibility.Click += new System.EventHandler(this.btnReturnExplainCompatibility_Click);
            // 
            // tabWarning
            // 
            this.tabWarning.Controls.Add(this.lblWarning);
            this.tabWarning.Controls.Add(this.btnReturnExplainWarning);
            resources.ApplyResources(this.tabWarning, "tabWarning");
            this.tabWarning.Name = "tabWarning";
            this.tabWarning.UseVisualStyleBackColor = true;
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            // 
            // btnReturnExplainWarning
            // 
            resources.ApplyResources(this.btnReturnExplainWarning, "btnReturnExplainWarning");
            this.btnReturnExplainWarning.Name = "btnReturnExplainWarning";
            this.btnReturnExplainWarning.UseVisualStyleBackColor = true;
            this.btnReturnExplainWarning.Click += new System.EventHandler(this.btnReturnExplainWarning_Click);
            // 
            // tabError
            // 
            this.tabError.Controls.Add(this.lblError);
            this.tabError.Controls.Add(this.btnReturnExplainError);
            resources.ApplyResources(this.tabError, "tabError");
            this.tabError.Name = "tabError";
            this.tabError.UseVisualStyleBackColor = true;
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // btnReturnExplainError
            // 
            resources.ApplyResources(this.btnReturnExplainError, "btnReturnExplainError");
            this.btnReturnExplainError.Name = "btnReturnExplainError";
            this.btnReturnExplainError.UseVisualStyleBackColor = true;
            this.btnReturnExplainError.Click += new System.EventHandler(this.btnReturnExplainError_Click);
            // 
            // tabJCLBatch
            // 
            this.tabJCLBatch.Controls.Add(this.ckbMatchRC);
            this.tabJCLBatch.Controls.Add(this.gpbDateFormat);
            this.tabJCLBatch.Controls.Add(this.ckbFujitsu);
            this.tabJCLBatch.Controls.Add(this.gpbCommit);
            this.tabJCLBatch.Controls.Add(this.btnSaveJCL);
            this.tabJCLBatch.Controls.Add(this.btnCancelJCL);
            this.tabJCLBatch.Controls.Add(this.lblRunAgain);
            this.tabJCLBatch.Controls.Add(this.gpbDialect);
            resources.ApplyResources(this.tabJCLBatch, "tabJCLBatch");
            this.tabJCLBatch.Name = "tabJCLBatch";
            this.tabJCLBatch.UseVisualStyleBackColor = true;
            // 
            // ckbMatchRC
            // 
            resources.ApplyResources(this.ckbMatchRC, "ckbMatchRC");
            this.ckbMatchRC.Name = "ckbMatchRC";
            this.ckbMatchRC.UseVisualStyleBackColor = true;
            this.ckbMatchRC.CheckedChanged += new System.EventHandler(this.ckbMatchRC_CheckedChanged);
            // 
            // gpbDateFormat
            // 
            this.gpbDateFormat.Controls.Add(this.cmbOutput);
            this.gpbDateFormat.Controls.Add(this.cmbInput);
            this.gpbDateFormat.Controls.Add(this.lbInput);
            this.gpbDateFormat.Controls.Add(this.lbOutput);
            resources.ApplyResources(this.gpbDateFormat, "gpbDateFormat");
            this.gpbDateFormat.Name = "gpbDateFormat";
            this.gpbDateFormat.TabStop = false;
            // 
            // cmbOutput
            // 
            this.cmbOutput.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOutput, "cmbOutput");
            this.cmbOutput.Name = "cmbOutput";
            this.cmbOutput.SelectedIndexChanged += new System.EventHandler(this.cmbOutput_SelectedIndexChanged);
            // 
            // cmbInput
            // 
            this.cmbInput.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInput, "cmbInput");
            this.cmbInput.Name = "cmbInput";
            this.cmbInput.SelectedIndexChanged += new System.EventHandler(this.cmbInput_SelectedIndexChanged);
            // 
            // lbInput
            // 
            resources.ApplyResources(this.lbInput, "lbInput");
            this.lbInput.Name = "lbInput";
            // 
            // lbOutput
            // 
            resources.ApplyResources(this.lbOutput, "lbOutput");
            this.lbOutput.Name = "lbOutput";
            // 
            // ckbFujitsu
            // 
            resources.ApplyResources(this.ckbFujitsu, "ckbFujitsu");
            this.ckbFujitsu.Name = "ckbFujitsu";
            this.ckbFujitsu.UseVisualStyleBackColor = true;
            this.ckbFujitsu.CheckedChanged += new System.EventHandler(this.ckbFujitsu_CheckedChanged);
            // 
            // gpbCommit
            // 
            resources.ApplyResources(this.gpbCommit, "gpbCommit");
            this.gpbCommit.Controls.Add(this.rbBatchCommit);
            this.gpbCommit.Controls.Add(this.rbAfterLoad);
            this.gpbCommit.Controls.Add(this.tbxBatchSize);
            this.gpbCommit.Controls.Add(this.lblSize);
            this.gpbCommit.Name = "gpbCommit";
            this.gpbCommit.TabStop = false;
            // 
            // rbBatchCommit
            // 
            resources.ApplyResources(this.rbBatchCommit, "rbBatchCommit");
            this.rbBatchCommit.Name = "rbBatchCommit";
            this.rbBatchCommit.TabStop = true;
            this.rbBatchCommit.UseVisualStyleBackColor = true;
            this.rbBatchCommit.CheckedChanged += new System.EventHandler(this.rbBatchCommit_CheckedChanged);
            // 
            // rbAfterLoad
            // 
            resources.ApplyResources(this.rbAfterLoad, "rbAfterLoad");
            this.rbAfterLoad.Name = "rbAfterLoad";
            this.rbAfterLoad.TabStop = true;
            this.rbAfterLoad.UseVisualStyleBackColor = true;
            this.rbAfterLoad.CheckedChanged += new System.EventHandler(this.rbAfterLoad_CheckedChanged);
            // 
            // tbxBatchSize
            // 
            resources.ApplyResources(this.tbxBatchSize, "tbxBatchSize");
            this.tbxBatchSize.Name = "tbxBatchSize";
            this.tbxBatchSize.TextChanged += new System.EventHandler(this.tbxBatchSize_TextChanged);
            this.tbxBatchSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxBatchSize_KeyUp);
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // btnSaveJCL
            // 
            resources.ApplyResources(this.btnSaveJCL, "btnSaveJCL");
            this.btnSaveJCL.Name = "btnSaveJCL";
            this.btnSaveJCL.UseVisualStyleBackColor = true;
            this.btnSaveJCL.Click += new System.EventHandler(this.btnSaveJCL_Click);
            // 
            // btnCancelJCL
            // 
            resources.ApplyResources(this.btnCancelJCL, "btnCancelJCL");
            this.btnCancelJCL.Name = "btnCancelJCL";
            this.btnCancelJCL.UseVisualStyleBackColor = true;
            this.btnCancelJCL.Click += new System.EventHandler(this.btnCancelJCL_Click);
            // 
            // lblRunAgain
            // 
            resources.ApplyResources(this.lblRunAgain, "lblRunAgain");
            this.lblRunAgain.Name = "lblRunAgain";
            // 
            // gpbDialect
            // 
            resources.ApplyResources(this.gpbDialect, "gpbDialect");
            this.gpbDialect.Controls.Add(this.rbMainframe);
            this.gpbDialect.Controls.Add(this.rbOpenESQL);
            this.gpbDialect.Name = "gpbDialect";
            this.gpbDialect.TabStop = false;
            // 
            // rbMainframe
            // 
            resources.ApplyResources(this.rbMainframe, "rbMainframe");
            this.rbMainframe.Name = "rbMainframe";
            this.rbMainframe.TabStop = true;
            this.rbMainframe.UseVisualStyleBackColor = true;
            this.rbMainframe.CheckedChanged += new System.EventHandler(this.rbMainframe_CheckedChanged);
            // 
            // rbOpenESQL
            // 
            resources.ApplyResources(this.rbOpenESQL, "rbOpenESQL");
            this.rbOpenESQL.Name = "rbOpenESQL";
            this.rbOpenESQL.TabStop = true;
            this.rbOpenESQL.UseVisualStyleBackColor = true;
            this.rbOpenESQL.CheckedChanged += new System.EventHandler(this.rbOpenESQL_CheckedChanged);
            // 
            // ConfigUtilUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.Name = "ConfigUtilUC";
            this.tabControl1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.gpbBehavior.ResumeLayout(false);
            this.tabPerformance.ResumeLayout(false);
            this.tabANSI.ResumeLayout(false);
            this.tabCompatibility.ResumeLayout(false);
            this.tabWarning.ResumeLayout(false);
            this.tabError.ResumeLayout(false);
            this.tabJCLBatch.ResumeLayout(false);
            this.tabJCLBatch.PerformLayout();
            this.gpbDateFormat.ResumeLayout(false);
            this.gpbDateFormat.PerformLayout();
            this.gpbCommit.ResumeLayout(false);
            this.gpbCommit.PerformLayout();
            this.gpbDialect.ResumeLayout(false);
            this.gpbDialect.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabMain;
        private System.Windows.Forms.GroupBox gpbBehavior;
        private System.Windows.Forms.RadioButton rbWarning;
        private System.Windows.Forms.RadioButton rbPerformance;
        private System.Windows.Forms.RadioButton rbCompatibility;
        private System.Windows.Forms.Button expError;
        private System.Windows.Forms.RadioButton rbANSI;
        private System.Windows.Forms.RadioButton rbError;
        private System.Windows.Forms.Button expPerformance;
        private System.Windows.Forms.Button expWarning;
        private System.Windows.Forms.Button expANSI;
        private System.Windows.Forms.Button expCompatibility;
        private System.Windows.Forms.Label lblRemindRerun;
        private System.Windows.Forms.Label lblDescribe;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabPage tabPerformance;
        private System.Windows.Forms.Label lblPerformance;
        private System.Windows.Forms.Button btnReturnExplainPerformance;
        private System.Windows.Forms.TabPage tabANSI;
        private System.Windows.Forms.Label lblANSI;
        private System.Windows.Forms.Button btnReturnExplainANSI;
        private System.Windows.Forms.TabPage tabCompatibility;
        private System.Windows.Forms.Label lblCompatibility;
        private System.Windows.Forms.Button btnReturnExplainCompatibility;
        private System.Windows.Forms.TabPage tabWarning;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Button btnReturnExplainWarning;
        private System.Windows.Forms.TabPage tabError;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnReturnExplainError;
        private System.Windows.Forms.TabPage tabJCLBatch;
        private System.Windows.Forms.GroupBox gpbCommit;
        private System.Windows.Forms.RadioButton rbBatchCommit;
        private System.Windows.Forms.RadioButton rbAfterLoad;
        private System.Windows.Forms.TextBox tbxBatchSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Button btnSaveJCL;
        private System.Windows.Forms.Button btnCancelJCL;
        private System.Windows.Forms.Label lblRunAgain;
        private System.Windows.Forms.GroupBox gpbDialect;
        private System.Windows.Forms.RadioButton rbMainframe;
        private System.Windows.Forms.RadioButton rbOpenESQL;
        private System.Windows.Forms.CheckBox ckbFujitsu;
        private System.Windows.Forms.GroupBox gpbDateFormat;
        private System.Windows.Forms.Label lbOutput;
        private System.Windows.Forms.Label lbInput;
        private System.Windows.Forms.ComboBox cmbInput;
        private System.Windows.Forms.ComboBox cmbOutput;
        private System.Windows.Forms.CheckBox ckbMatchRC;
    }
}
