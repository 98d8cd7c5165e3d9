/*
 * Dialog for editing the license server host name held in CESWrapper.licenseServerMachineName. On
 * load, a non-empty stored name ticks the check box and enables the host text box, and toggling
 * the check box keeps the box's enabled state in step with it. Save either clears the name or
 * tests it with CESWrapper.CheckServer, asks the user when that test fails, then stores the name
 * and passes it to CESWrapper.HostChange. A red warning label is shown when
 * CESWrapper.usingLSFORCEHOST is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AdminTool
{
	public class SetLicenseServerForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label IntroSentencePart1label;
		private System.Windows.Forms.Label IntroSentencePart2label;
		private System.Windows.Forms.Label CurrentValueLabel;
		private System.Windows.Forms.Label NewValueNamelabel;
		private System.Windows.Forms.TextBox SafeNetHostTB;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button CancelServer;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label labHostWarning;
		private System.Windows.Forms.CheckBox SafeNetOnCB;

		public SetLicenseServerForm()
		{
			InitializeComponent();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			// An unchecked box saves the host as an empty string, which the load handler later
			// reads back as off because its length is zero.
			if(SafeNetOnCB.Checked == false)
            {
				this.SafeNetHostTB.Text = "";
            }
			else if(CESWrapper.CheckServer(this.SafeNetHostTB.Text) == false)
			{
				// Any answer except No counts as going ahead, so the save continues with the name
				// that failed the server test.
				bool contact = !(MessageBox.Show(String.Format(global::AdminTool.Properties.Resources.strErrSetContact, CESWrapper.badServerDelim), global::AdminTool.Properties.Resources.strTitleSettingServerName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No);
				if (!contact) return; // cancel the save
			}
			try
			{
				// The field is set before HostChange receives the same value; if either step
				// throws, the message is shown and the form still closes.
				CESWrapper.licenseServerMachineName = this.SafeNetHostTB.Text;
				CESWrapper.HostChange(CESWrapper.licenseServerMachineName);
			}
			catch(Exception eh)
			{
				MessageBox.Show("error setting Server name:" + eh.Message, global::AdminTool.Properties.Resources.strTitleSettingServerName, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
			}
			this.Close();
		}

        private void SetLicenseServerForm_Load(object sender, EventArgs e)
        {
			if (CESWrapper.usingLSFORCEHOST)
			{
				this.labHostWarning.Visible = true;
			}
			// Example: a stored name "srv1" has length 4, so the box is ticked and the text box
			// enabled, while an empty name leaves both off.
			this.SafeNetOnCB.Checked = CESWrapper.licenseServerMachineName.Length>0;
			this.SafeNetHostTB.Enabled = SafeNetOnCB.Checked;
			this.SafeNetHostTB.Text = CESWrapper.licenseServerMachineName;
        }

        private void NewValueTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void SafeNetOnCB_CheckedChanged(object sender, EventArgs e)
        {
			SafeNetHostTB.Enabled = SafeNetOnCB.Checked;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetLicenseServerForm));
			this.IntroSentencePart1label = new System.Windows.Forms.Label();
			this.IntroSentencePart2label = new System.Windows.Forms.Label();
			this.CurrentValueLabel = new System.Windows.Forms.Label();
			this.NewValueNamelabel = new System.Windows.Forms.Label();
			this.SafeNetHostTB = new System.Windows.Forms.TextBox();
			this.SaveButton = new System.Windows.Forms.Button();
			this.CancelServer = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.labHostWarning = new System.Windows.Forms.Label();
			this.SafeNetOnCB = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// IntroSentencePart1label
			// 
			resources.ApplyResources(this.IntroSentencePart1label, "IntroSentencePart1label");
			this.IntroSentencePart1label.Name = "IntroSentencePart1label";
			// 
			// IntroSentencePart2label
			// 
			resources.ApplyResources(this.IntroSentencePart2label, "IntroSentencePart2label");
			this.IntroSentencePart2label.Name = "IntroSentencePart2label";
			// 
			// CurrentValueLabel
			// 
			resources.ApplyResources(this.CurrentValueLabel, "CurrentValueLabel");
			this.CurrentValueLabel.Name = "CurrentValueLabel";
			// 
			// NewValueNamelabel
			// 
			resources.ApplyResources(this.NewValueNamelabel, "NewValueNamelabel");
			this.NewValueNamelabel.Name = "NewValueNamelabel";
			// 
			// SafeNetHostTB
			// 
			resources.ApplyResources(this.SafeNetHostTB, "SafeNetHostTB");
			this.SafeNetHostTB.Name = "SafeNetHostTB";
			this.toolTip1.SetToolTip(this.SafeNetHostTB, resources.GetString("SafeNetHostTB.ToolTip"));
			this.SafeNetHostTB.TextChanged += new System.EventHandler(this.NewValueTextBox_TextChanged);
			// 
			// SaveButton
			// 
			resources.ApplyResources(this.SaveButton, "SaveButton");
			this.SaveButton.Name = "SaveButton";
			this.toolTip1.SetToolTip(this.SaveButton, resources.GetString("SaveButton.ToolTip"));
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// CancelServer
			// 
			this.CancelServer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.CancelServer, "CancelServer");
			this.CancelServer.Name = "CancelServer";
			this.toolTip1.SetToolTip(this.CancelServer, resources.GetString("CancelServer.ToolTip"));
			this.CancelServer.UseVisualStyleBackColor = true;
			this.CancelServer.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.ToolTipTitle = "License Server";
			// 
			// labHostWarning
			// 
			resources.ApplyResources(this.labHostWarning, "labHostWarning");
			this.labHostWarning.ForeColor = System.Drawing.Color.Red;
			this.labHostWarning.Name = "labHostWarning";
			// 
			// SafeNetOnCB
			// 
			resources.ApplyResources(this.SafeNetOnCB, "SafeNetOnCB");
			this.SafeNetOnCB.Name = "SafeNetOnCB";
			this.SafeNetOnCB.UseVisualStyleBackColor = true;
			this.SafeNetOnCB.CheckedChanged += new System.EventHandler(this.SafeNetOnCB_CheckedChanged);
			// 
			// SetLicenseServerForm
			// 
			this.AcceptButton = this.SaveButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.CancelServer;
			this.Controls.Add(this.SafeNetOnCB);
			this.Controls.Add(this.labHostWarning);
			this.Controls.Add(this.CancelServer);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.SafeNetHostTB);
			this.Controls.Add(this.NewValueNamelabel);
			this.Controls.Add(this.CurrentValueLabel);
			this.Controls.Add(this.IntroSentencePart2label);
			this.Controls.Add(this.IntroSentencePart1label);
			this.Icon = global::AdminTool.Properties.Resources.icon;
			this.Name = "SetLicenseServerForm";
			this.Load += new System.EventHandler(this.SetLicenseServerForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
