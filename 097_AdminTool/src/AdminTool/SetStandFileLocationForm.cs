/*
 * Dialog for editing CESWrapper.standaloneLicenseFileName, built like the server file form. On
 * load, the stored path fills the current-value label and the text box. Save stores the text box
 * and closes. Browse picks a file with a resource-supplied title and writes the result into the
 * label, the text box and CESWrapper together. Cancel only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AdminTool
{
	/// <summary>
	/// Summary description for SetStandFileLocationForm.
	/// </summary>
	public class SetStandFileLocationForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button CancelStandalone;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button BrowseButton;
		private System.Windows.Forms.TextBox NewValueTextBox;
		private System.Windows.Forms.Label NewValueNamelabel;
		private System.Windows.Forms.Label CurrentValueLabel;
		private System.Windows.Forms.Label CurrentValueNamelabel;
		private System.Windows.Forms.Label IntroSentencelabel;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.OpenFileDialog StandaloneFileDialog;

		public SetStandFileLocationForm()
		{
			InitializeComponent();			
		}

		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			// Stores the text as typed, including an empty string.
			CESWrapper.standaloneLicenseFileName = NewValueTextBox.Text;
			this.Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void SetStandFileLocationForm_Load(object sender, EventArgs e)
        {
			CurrentValueLabel.Text = CurrentValueLabel.Text = NewValueTextBox.Text = CESWrapper.standaloneLicenseFileName;
		}

        private void BrowseButton_Click(object sender, EventArgs e)
		{
			StandaloneFileDialog.Title = global::AdminTool.Properties.Resources.strTitleSelStdFile;
			StandaloneFileDialog.FileName = "lservrc.stn";
			StandaloneFileDialog.InitialDirectory = @" C:\";
			// A non-empty label replaces the default name and directory, so the dialog opens on
			// the current file's folder.
			if (CurrentValueLabel.Text.Length != 0)
			{
				StandaloneFileDialog.FileName = CurrentValueLabel.Text;
				StandaloneFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(StandaloneFileDialog.FileName);
			}
			if (DialogResult.OK == StandaloneFileDialog.ShowDialog())
			{
				// The chained assignment updates CESWrapper, the text box and the label in one
				// step. Because the label changes, the next Browse starts from this file, and a
				// later Cancel does not undo the stored path.
				CurrentValueLabel.Text = NewValueTextBox.Text = CESWrapper.standaloneLicenseFileName = StandaloneFileDialog.FileName;
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetStandFileLocationForm));
			this.CancelStandalone = new System.Windows.Forms.Button();
			this.SaveButton = new System.Windows.Forms.Button();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.NewValueTextBox = new System.Windows.Forms.TextBox();
			this.NewValueNamelabel = new System.Windows.Forms.Label();
			this.CurrentValueLabel = new System.Windows.Forms.Label();
			this.CurrentValueNamelabel = new System.Windows.Forms.Label();
			this.IntroSentencelabel = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.StandaloneFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// CancelStandalone
			// 
			this.CancelStandalone.AccessibleDescription = null;
			this.CancelStandalone.AccessibleName = null;
			resources.ApplyResources(this.CancelStandalone, "CancelStandalone");
			this.CancelStandalone.BackgroundImage = null;
			this.CancelStandalone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelStandalone.Font = null;
			this.CancelStandalone.Name = "CancelStandalone";
			this.toolTip1.SetToolTip(this.CancelStandalone, resources.GetString("CancelStandalone.ToolTip"));
			this.CancelStandalone.UseVisualStyleBackColor = true;
			this.CancelStandalone.Click += new System.EventHandler(this.CancelButton_Click);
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
			// BrowseButton
			// 
			this.BrowseButton.AccessibleDescription = null;
			this.BrowseButton.AccessibleName = null;
			resources.ApplyResources(this.BrowseButton, "BrowseButton");
			this.BrowseButton.BackgroundImage = null;
			this.BrowseButton.Font = null;
			this.BrowseButton.Name = "BrowseButton";
			this.toolTip1.SetToolTip(this.BrowseButton, resources.GetString("BrowseButton.ToolTip"));
			this.BrowseButton.UseVisualStyleBackColor = true;
			this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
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
			// NewValueNamelabel
			// 
			this.NewValueNamelabel.AccessibleDescription = null;
			this.NewValueNamelabel.AccessibleName = null;
			resources.ApplyResources(this.NewValueNamelabel, "NewValueNamelabel");
			this.NewValueNamelabel.Font = null;
			this.NewValueNamelabel.Name = "NewValueNamelabel";
			this.toolTip1.SetToolTip(this.NewValueNamelabel, resources.GetString("NewValueNamelabel.ToolTip"));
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
			// CurrentValueNamelabel
			// 
			this.CurrentValueNamelabel.AccessibleDescription = null;
			this.CurrentValueNamelabel.AccessibleName = null;
			resources.ApplyResources(this.CurrentValueNamelabel, "CurrentValueNamelabel");
			this.CurrentValueNamelabel.Font = null;
			this.CurrentValueNamelabel.Name = "CurrentValueNamelabel";
			this.toolTip1.SetToolTip(this.CurrentValueNamelabel, resources.GetString("CurrentValueNamelabel.ToolTip"));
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
			// toolTip1
			// 
			this.toolTip1.ToolTipTitle = "Standalone license file";
			// 
			// StandaloneFileDialog
			// 
			this.StandaloneFileDialog.FileName = "openFileDialog1";
			resources.ApplyResources(this.StandaloneFileDialog, "StandaloneFileDialog");
			// 
			// SetStandFileLocationForm
			// 
			this.AcceptButton = this.SaveButton;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = null;
			this.CancelButton = this.CancelStandalone;
			this.Controls.Add(this.CancelStandalone);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.BrowseButton);
			this.Controls.Add(this.NewValueTextBox);
			this.Controls.Add(this.NewValueNamelabel);
			this.Controls.Add(this.CurrentValueLabel);
			this.Controls.Add(this.CurrentValueNamelabel);
			this.Controls.Add(this.IntroSentencelabel);
			this.Font = null;
			this.Icon = global::AdminTool.Properties.Resources.icon;
			this.Name = "SetStandFileLocationForm";
			this.Icon = global::AdminTool.Properties.Resources.icon;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.SetStandFileLocationForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
