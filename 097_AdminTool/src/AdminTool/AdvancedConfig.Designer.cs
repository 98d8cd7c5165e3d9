using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace AdminTool
{
    public partial class AdvancedConfig : Form
    {
        private IContainer components = null;
        private Label AdvConfigIntroSentenceLabel;
        private Label ActivationServerValueLabel;
        private Label ActivationServerNamelabel;
        private Label StandaloneLicenseFileValueLabel;
        private Label StandaloneFileNamelabel;
        private Label LicenseServerValueLabel;
        private Label LicenseServerNamelabel;
        private Button SetActServerButton;
        private Button SetLicStandFileButton;
        private Button SetLicMachineButton;
        private Label AutopassConfigLabel;
        private Label label2;
        private Button SetUsageLoggingButton;

        protected override void Dispose(bool disposing)
        {
            if ((disposing))

            {
                if (!((components == null)))

                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedConfig));
            this.AdvConfigIntroSentenceLabel = new System.Windows.Forms.Label();
            this.ActivationServerValueLabel = new System.Windows.Forms.Label();
            this.ActivationServerNamelabel = new System.Windows.Forms.Label();
            this.StandaloneLicenseFileValueLabel = new System.Windows.Forms.Label();
            this.StandaloneFileNamelabel = new System.Windows.Forms.Label();
            this.LicenseServerValueLabel = new System.Windows.Forms.Label();
            this.LicenseServerNamelabel = new System.Windows.Forms.Label();
            this.SetActServerButton = new System.Windows.Forms.Button();
            this.SetLicStandFileButton = new System.Windows.Forms.Button();
            this.SetLicMachineButton = new System.Windows.Forms.Button();
            this.AutopassConfigLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SetUsageLoggingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // AdvConfigIntroSentenceLabel
            //
            resources.ApplyResources(this.AdvConfigIntroSentenceLabel, "AdvConfigIntroSentenceLabel");
            this.AdvConfigIntroSentenceLabel.Name = "AdvConfigIntroSentenceLabel";
            //
            // ActivationServerValueLabel
            //
            this.ActivationServerValueLabel.AutoEllipsis = true;
            this.ActivationServerValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ActivationServerValueLabel, "ActivationServerValueLabel");
            this.ActivationServerValueLabel.Name = "ActivationServerValueLabel";
            //
            // ActivationServerNamelabel
            //
            this.ActivationServerNamelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ActivationServerNamelabel, "ActivationServerNamelabel");
            this.ActivationServerNamelabel.Name = "ActivationServerNamelabel";
            this.ActivationServerNamelabel.Click += new System.EventHandler(this.ActivationServerNamelabel_Click);
            //
            // StandaloneLicenseFileValueLabel
            //
            this.StandaloneLicenseFileValueLabel.AutoEllipsis = true;
            this.StandaloneLicenseFileValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.StandaloneLicenseFileValueLabel, "StandaloneLicenseFileValueLabel");
            this.StandaloneLicenseFileValueLabel.Name = "StandaloneLicenseFileValueLabel";
            //
            // StandaloneFileNamelabel
            //
            this.StandaloneFileNamelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.StandaloneFileNamelabel, "StandaloneFileNamelabel");
            this.StandaloneFileNamelabel.Name = "StandaloneFileNamelabel";
            //
            // LicenseServerValueLabel
            //
            this.LicenseServerValueLabel.AutoEllipsis = true;
            this.LicenseServerValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.LicenseServerValueLabel, "LicenseServerValueLabel");
            this.LicenseServerValueLabel.Name = "LicenseServerValueLabel";
            this.LicenseServerValueLabel.Click += new System.EventHandler(this.LicenseServerValueLabel_Click);
            //
            // LicenseServerNamelabel
            //
            this.LicenseServerNamelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.LicenseServerNamelabel, "LicenseServerNamelabel");
            this.LicenseServerNamelabel.Name = "LicenseServerNamelabel";
            //
            // SetActServerButton
            //
            resources.ApplyResources(this.SetActServerButton, "SetActServerButton");
            this.SetActServerButton.Name = "SetActServerButton";
            this.SetActServerButton.UseVisualStyleBackColor = true;
            this.SetActServerButton.Click += new System.EventHandler(this.SetActServerButton_Click);
            //
            // SetLicStandFileButton
            //
            resources.ApplyResources(this.SetLicStandFileButton, "SetLicStandFileButton");
            this.SetLicStandFileButton.Name = "SetLicStandFileButton";
            this.SetLicStandFileButton.UseVisualStyleBackColor = true;
            this.SetLicStandFileButton.Click += new System.EventHandler(this.SetLicStandFileButton_Click);
            //
            // SetLicMachineButton
            //
            resources.ApplyResources(this.SetLicMachineButton, "SetLicMachineButton");
            this.SetLicMachineButton.Name = "SetLicMachineButton";
            this.SetLicMachineButton.UseVisualStyleBackColor = true;
            this.SetLicMachineButton.Click += new System.EventHandler(this.SetLicMachineButton_Click);
            //
            // AutopassConfigLabel
            //
            this.AutopassConfigLabel.AutoEllipsis = true;
            this.AutopassConfigLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.AutopassConfigLabel, "AutopassConfigLabel");
            this.AutopassConfigLabel.Name = "AutopassConfigLabel";
            //
            // label2
            //
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // SetUsageLoggingButton
            //
            resources.ApplyResources(this.SetUsageLoggingButton, "SetUsageLoggingButton");
            this.SetUsageLoggingButton.Name = "SetUsageLoggingButton";
            this.SetUsageLoggingButton.UseVisualStyleBackColor = true;
            this.SetUsageLoggingButton.Click += new System.EventHandler(this.SetUsageLoggingButton_Click);
            //
            // AdvancedConfig
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.AutopassConfigLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SetUsageLoggingButton);
            this.Controls.Add(this.AdvConfigIntroSentenceLabel);
            this.Controls.Add(this.ActivationServerValueLabel);
            this.Controls.Add(this.ActivationServerNamelabel);
            this.Controls.Add(this.StandaloneLicenseFileValueLabel);
            this.Controls.Add(this.StandaloneFileNamelabel);
            this.Controls.Add(this.LicenseServerValueLabel);
            this.Controls.Add(this.LicenseServerNamelabel);
            this.Controls.Add(this.SetActServerButton);
            this.Controls.Add(this.SetLicStandFileButton);
            this.Controls.Add(this.SetLicMachineButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::AdminTool.Properties.Resources.icon;
            this.KeyPreview = true;
            this.Name = "AdvancedConfig";
            this.Load += new System.EventHandler(this.AdvancedConfig_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AdvancedConfig_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
