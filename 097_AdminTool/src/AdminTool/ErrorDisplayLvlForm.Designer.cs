namespace AdminTool
{
    partial class ErrorDisplayLvlForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDisplayLvlForm));
            this.label1 = new System.Windows.Forms.Label();
            this.ErrorDisplayLevelcbx = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ErrorDisplayLvlSavebut = new System.Windows.Forms.Button();
            this.errorLvlCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ErrorDisplayLevelcbx
            // 
            this.ErrorDisplayLevelcbx.FormattingEnabled = true;
            this.ErrorDisplayLevelcbx.Items.AddRange(new object[] {
            resources.GetString("ErrorDisplayLevelcbx.Items"),
            resources.GetString("ErrorDisplayLevelcbx.Items1"),
            resources.GetString("ErrorDisplayLevelcbx.Items2")});
            resources.ApplyResources(this.ErrorDisplayLevelcbx, "ErrorDisplayLevelcbx");
            this.ErrorDisplayLevelcbx.Name = "ErrorDisplayLevelcbx";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ErrorDisplayLvlSavebut
            // 
            this.ErrorDisplayLvlSavebut.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ErrorDisplayLvlSavebut, "ErrorDisplayLvlSavebut");
            this.ErrorDisplayLvlSavebut.Name = "ErrorDisplayLvlSavebut";
            this.ErrorDisplayLvlSavebut.UseVisualStyleBackColor = true;
            this.ErrorDisplayLvlSavebut.Click += new System.EventHandler(this.ErrorDisplayLvlSavebut_Click);
            // 
            // errorLvlCancelButton
            // 
            this.errorLvlCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.errorLvlCancelButton, "errorLvlCancelButton");
            this.errorLvlCancelButton.Name = "errorLvlCancelButton";
            this.errorLvlCancelButton.UseVisualStyleBackColor = true;
            // 
            // ErrorDisplayLvlForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.errorLvlCancelButton);
            this.Controls.Add(this.ErrorDisplayLvlSavebut);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ErrorDisplayLevelcbx);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.KeyPreview = true;
            this.Name = "ErrorDisplayLvlForm";
            this.Load += new System.EventHandler(this.ErrorDisplayLvlForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ErrorDisplayLvlForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ErrorDisplayLevelcbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ErrorDisplayLvlSavebut;
        private System.Windows.Forms.Button errorLvlCancelButton;
    }
}
