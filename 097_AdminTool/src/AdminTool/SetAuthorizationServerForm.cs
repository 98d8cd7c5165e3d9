/*
 * Edits the activation server name held in CESWrapper.activationServerName. Load puts the current
 * value into both the display label and the text box. Save writes the box text back and closes,
 * and Cancel only closes, so the value changes only through Save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using QuabeVex.CES.CommonResources;
using System.Windows.Forms.VisualStyles; 

namespace AdminTool
{
    public class SetAuthorizationServerForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label IntroSentencelabel;
        private System.Windows.Forms.Label CurrentValueNameLabel;
        private System.Windows.Forms.Label CurrentValueLabel;
        private System.Windows.Forms.Label NewValueNamelabel;
        private System.Windows.Forms.TextBox NewValueTextBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CancelActivation;
        private ToolTip toolTip1;

        public SetAuthorizationServerForm()
        {
            InitializeComponent();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The text is stored exactly as typed, empty or with spaces included, and no dialog
            // result tells the caller that a save happened.
            CESWrapper.activationServerName = NewValueTextBox.Text;
            this.Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetActivationServerForm_Load(object sender, EventArgs e)
        {
            // The value is read once and given to both controls, so the edit box starts equal to
            // the shown current value.
            NewValueTextBox.Text = CurrentValueLabel.Text = CESWrapper.activationServerName;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetAuthorizationServerForm));
            this.IntroSentencelabel = new System.Windows.Forms.Label();
            this.CurrentValueNameLabel = new System.Windows.Forms.Label();
            this.CurrentValueLabel = new System.Windows.Forms.Label();
            this.NewValueNamelabel = new System.Windows.Forms.Label();
            this.NewValueTextBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelActivation = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // IntroSentencelabel
            // 
            this.IntroSentencelabel.AccessibleDescription = null;
            this.IntroSentencelabel.AccessibleName = null;
            resources.ApplyResources(this.IntroSentencelabel, "IntroSentencelabel");
            this.IntroSentencelabel.Font = null;
            this.IntroSentencelabel.Name = "IntroSentencelabel";
            this.toolTip1.SetToolTip(this.IntroSentencelabel, resources.GetString("IntroSentencelabel.ToolTip"));
            // 
            // CurrentValueNameLabel
            // 
            this.CurrentValueNameLabel.AccessibleDescription = null;
            this.CurrentValueNameLabel.AccessibleName = null;
            resources.ApplyResources(this.CurrentValueNameLabel, "CurrentValueNameLabel");
            this.CurrentValueNameLabel.Font = null;
            this.CurrentValueNameLabel.Name = "CurrentValueNameLabel";
            this.toolTip1.SetToolTip(this.CurrentValueNameLabel, resources.GetString("CurrentValueNameLabel.ToolTip"));
            // 
            // CurrentValueLabel
            // 
            this.CurrentValueLabel.AccessibleDescription = null;
            this.CurrentValueLabel.AccessibleName = null;
            resources.ApplyResources(this.CurrentValueLabel, "CurrentValueLabel");
            this.CurrentValueLabel.Font = null;
            this.CurrentValueLabel.Name = "CurrentValueLabel";
            this.toolTip1.SetToolTip(this.CurrentValueLabel, resources.GetString("CurrentValueLabel.ToolTip"));
            // 
            // NewValueNamelabel
            // 
            this.NewValueNamelabel.AccessibleDescription = null;
            this.NewValueNamelabel.AccessibleName = null;
            resources.ApplyResources(this.NewValueNamelabel, "NewValueNamelabel");
            this.NewValueNamelabel.Font = null;
            this.NewValueNamelabel.Name = "NewValueNamelabel";
            this.toolTip1.SetToolTip(this.NewValueNamelabel, resources.GetString("NewValueNamelabel.ToolTip"));
            // 
            // NewValueTextBox
            // 
            this.NewValueTextBox.AccessibleDescription = null;
            this.NewValueTextBox.AccessibleName = null;
            resources.ApplyResources(this.NewValueTextBox, "NewValueTextBox");
            this.NewValueTextBox.BackgroundImage = null;
            this.NewValueTextBox.Font = null;
            this.NewValueTextBox.Name = "NewValueTextBox";
            this.toolTip1.SetToolTip(this.NewValueTextBox, resources.GetString("NewValueTextBox.ToolTip"));
            // 
            // SaveButton
            // 
            this.SaveButton.AccessibleDescription = null;
            this.SaveButton.AccessibleName = null;
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.BackgroundImage = null;
            this.SaveButton.Font = null;
            this.SaveButton.Name = "SaveButton";
            this.toolTip1.SetToolTip(this.SaveButton, resources.GetString("SaveButton.ToolTip"));
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelActivation
            // 
            this.CancelActivation.AccessibleDescription = null;
            this.CancelActivation.AccessibleName = null;
            resources.ApplyResources(this.CancelActivation, "CancelActivation");
            this.CancelActivation.BackgroundImage = null;
            this.CancelActivation.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelActivation.Font = null;
            this.CancelActivation.Name = "CancelActivation";
            this.toolTip1.SetToolTip(this.CancelActivation, resources.GetString("CancelActivation.ToolTip"));
            this.CancelActivation.UseVisualStyleBackColor = true;
            this.CancelActivation.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipTitle = "Activation server";
            // 
            // SetAuthorizationServerForm
            // 
            this.AcceptButton = this.SaveButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = null;
            this.CancelButton = this.CancelActivation;
            this.Controls.Add(this.CancelActivation);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.NewValueTextBox);
            this.Controls.Add(this.NewValueNamelabel);
            this.Controls.Add(this.CurrentValueLabel);
            this.Controls.Add(this.CurrentValueNameLabel);
            this.Controls.Add(this.IntroSentencelabel);
            this.Font = null;
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.Name = "SetAuthorizationServerForm";
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.SetActivationServerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
