/*
 * Chooses whether standalone or server licensing comes first. Load reads the current selection
 * text from CESWrapper, shows it and checks the matching radio button. Save passes the
 * standalone-first flag back and closes, while Cancel closes without writing. The constructor is
 * private, so only code inside this class can create the form.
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
    public class SetLicenseOrderForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label IntroSentencelabel;
        private System.Windows.Forms.Label CurrentValueNamelabel;
        private System.Windows.Forms.Label CurrentValueLabel;
        private System.Windows.Forms.Label NewValueNamelabel;
        private System.Windows.Forms.RadioButton StandaloneFirstRadioButton;
        private System.Windows.Forms.RadioButton ServerFirstRadioButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CancelOrder;
        private ToolTip toolTip1;

        private SetLicenseOrderForm()
        {
            InitializeComponent();
        }

        private void StandaloneFirstRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler sets the other button to the opposite state. The chain stops because
            // assigning an unchanged Checked raises no event: clicking Server sets Standalone
            // false, and that handler sets Server to true, which it already is.
            this.ServerFirstRadioButton.Checked = !this.StandaloneFirstRadioButton.Checked;
        }

        private void ServerFirstRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.StandaloneFirstRadioButton.Checked = !this.ServerFirstRadioButton.Checked;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // True means standalone first and false means server first, the same mapping Load uses
            // when it reads the text.
            CESWrapper.SetSelectionToServerAndStandalone(StandaloneFirstRadioButton.Checked);
            this.Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetLicenseOrderForm_Load(object sender, EventArgs e)
        {
            CurrentValueLabel.Text = CESWrapper.GetLicenseSelection();
            // Contains is a case-sensitive substring test, so "and" anywhere in the text, even
            // inside a word, selects standalone first. Any other text, empty included, selects
            // server first.
            if (CurrentValueLabel.Text.Contains("and"))
            {
                StandaloneFirstRadioButton.Checked = true;
                ServerFirstRadioButton.Checked = false;
            }
            else
            {
                StandaloneFirstRadioButton.Checked = false;
                ServerFirstRadioButton.Checked = true;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetLicenseOrderForm));
            this.IntroSentencelabel = new System.Windows.Forms.Label();
            this.CurrentValueNamelabel = new System.Windows.Forms.Label();
            this.CurrentValueLabel = new System.Windows.Forms.Label();
            this.NewValueNamelabel = new System.Windows.Forms.Label();
            this.StandaloneFirstRadioButton = new System.Windows.Forms.RadioButton();
            this.ServerFirstRadioButton = new System.Windows.Forms.RadioButton();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelOrder = new System.Windows.Forms.Button();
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
            // CurrentValueNamelabel
            // 
            this.CurrentValueNamelabel.AccessibleDescription = null;
            this.CurrentValueNamelabel.AccessibleName = null;
            resources.ApplyResources(this.CurrentValueNamelabel, "CurrentValueNamelabel");
            this.CurrentValueNamelabel.Font = null;
            this.CurrentValueNamelabel.Name = "CurrentValueNamelabel";
            this.toolTip1.SetToolTip(this.CurrentValueNamelabel, resources.GetString("CurrentValueNamelabel.ToolTip"));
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
            // StandaloneFirstRadioButton
            // 
            this.StandaloneFirstRadioButton.AccessibleDescription = null;
            this.StandaloneFirstRadioButton.AccessibleName = null;
            resources.ApplyResources(this.StandaloneFirstRadioButton, "StandaloneFirstRadioButton");
            this.StandaloneFirstRadioButton.BackgroundImage = null;
            this.StandaloneFirstRadioButton.Checked = true;
            this.StandaloneFirstRadioButton.Font = null;
            this.StandaloneFirstRadioButton.Name = "StandaloneFirstRadioButton";
            this.StandaloneFirstRadioButton.TabStop = true;
            this.toolTip1.SetToolTip(this.StandaloneFirstRadioButton, resources.GetString("StandaloneFirstRadioButton.ToolTip"));
            this.StandaloneFirstRadioButton.UseVisualStyleBackColor = true;
            this.StandaloneFirstRadioButton.CheckedChanged += new System.EventHandler(this.StandaloneFirstRadioButton1_CheckedChanged);
            // 
            // ServerFirstRadioButton
            // 
            this.ServerFirstRadioButton.AccessibleDescription = null;
            this.ServerFirstRadioButton.AccessibleName = null;
            resources.ApplyResources(this.ServerFirstRadioButton, "ServerFirstRadioButton");
            this.ServerFirstRadioButton.BackgroundImage = null;
            this.ServerFirstRadioButton.Font = null;
            this.ServerFirstRadioButton.Name = "ServerFirstRadioButton";
            this.toolTip1.SetToolTip(this.ServerFirstRadioButton, resources.GetString("ServerFirstRadioButton.ToolTip"));
            this.ServerFirstRadioButton.UseVisualStyleBackColor = true;
            this.ServerFirstRadioButton.CheckedChanged += new System.EventHandler(this.ServerFirstRadioButton_CheckedChanged);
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
            // CancelOrder
            // 
            this.CancelOrder.AccessibleDescription = null;
            this.CancelOrder.AccessibleName = null;
            resources.ApplyResources(this.CancelOrder, "CancelOrder");
            this.CancelOrder.BackgroundImage = null;
            this.CancelOrder.Font = null;
            this.CancelOrder.Name = "CancelOrder";
            this.toolTip1.SetToolTip(this.CancelOrder, resources.GetString("CancelOrder.ToolTip"));
            this.CancelOrder.UseVisualStyleBackColor = true;
            this.CancelOrder.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SetLicenseOrderForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = null;
            this.Controls.Add(this.CancelOrder);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.ServerFirstRadioButton);
            this.Controls.Add(this.StandaloneFirstRadioButton);
            this.Controls.Add(this.NewValueNamelabel);
            this.Controls.Add(this.CurrentValueLabel);
            this.Controls.Add(this.CurrentValueNamelabel);
            this.Controls.Add(this.IntroSentencelabel);
            this.Font = null;
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.Name = "SetLicenseOrderForm";
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.SetLicenseOrderForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
