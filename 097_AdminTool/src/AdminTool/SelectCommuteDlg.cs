/*
 * Collects a day count in a modal dialog. Through the internal fields, the caller sets the product
 * label and reads the chosen days, which the spinner limits to 1 through 60, starting at 1. OK
 * returns OK and Cancel returns Cancel, as do Enter and Esc; no code here handles either.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace AdminTool
{
    public class SelectCommuteDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button DoCommuteButton;
        private System.Windows.Forms.Button CancelCommuteButton;
        internal System.Windows.Forms.Label CommuteProductLabel;
        internal System.Windows.Forms.NumericUpDown CommuteDaysCtrl;

        public SelectCommuteDlg()
        {
            InitializeComponent();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCommuteDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.CommuteProductLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CommuteDaysCtrl = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.DoCommuteButton = new System.Windows.Forms.Button();
            this.CancelCommuteButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CommuteDaysCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // CommuteProductLabel
            // 
            this.CommuteProductLabel.AccessibleDescription = null;
            this.CommuteProductLabel.AccessibleName = null;
            resources.ApplyResources(this.CommuteProductLabel, "CommuteProductLabel");
            this.CommuteProductLabel.Font = null;
            this.CommuteProductLabel.Name = "CommuteProductLabel";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // CommuteDaysCtrl
            // 
            this.CommuteDaysCtrl.AccessibleDescription = null;
            this.CommuteDaysCtrl.AccessibleName = null;
            resources.ApplyResources(this.CommuteDaysCtrl, "CommuteDaysCtrl");
            this.CommuteDaysCtrl.Font = null;
            this.CommuteDaysCtrl.Maximum = new decimal(new int[] {60, 0, 0, 0});
            this.CommuteDaysCtrl.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.CommuteDaysCtrl.Name = "CommuteDaysCtrl";
            this.CommuteDaysCtrl.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // DoCommuteButton
            // 
            this.DoCommuteButton.AccessibleDescription = null;
            this.DoCommuteButton.AccessibleName = null;
            resources.ApplyResources(this.DoCommuteButton, "DoCommuteButton");
            this.DoCommuteButton.BackgroundImage = null;
            this.DoCommuteButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DoCommuteButton.Font = null;
            this.DoCommuteButton.Name = "DoCommuteButton";
            this.DoCommuteButton.UseVisualStyleBackColor = true;
            // 
            // CancelCommuteButton
            // 
            this.CancelCommuteButton.AccessibleDescription = null;
            this.CancelCommuteButton.AccessibleName = null;
            resources.ApplyResources(this.CancelCommuteButton, "CancelCommuteButton");
            this.CancelCommuteButton.BackgroundImage = null;
            this.CancelCommuteButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCommuteButton.Font = null;
            this.CancelCommuteButton.Name = "CancelCommuteButton";
            this.CancelCommuteButton.UseVisualStyleBackColor = true;
            // 
            // SelectCommuteDlg
            // 
            this.AcceptButton = this.DoCommuteButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.CancelCommuteButton;
            this.Controls.Add(this.CancelCommuteButton);
            this.Controls.Add(this.DoCommuteButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CommuteDaysCtrl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CommuteProductLabel);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectCommuteDlg";
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.CommuteDaysCtrl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
