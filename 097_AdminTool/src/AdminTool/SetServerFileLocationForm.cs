/*
 * Dialog for editing CESWrapper.licenseServerFileName. On load, the stored path fills both the
 * read-only current-value label and the editable text box. Save copies the text box back to
 * CESWrapper and closes the form. Browse opens a file dialog seeded from the current value and
 * writes the chosen path into both the text box and CESWrapper. Cancel only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AdminTool
{
	/// <summary>
	/// Summary description for SetServerFileLocationForm.
	/// </summary>
	public class SetServerFileLocationForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label IntroSentencelabel;
		private System.Windows.Forms.Label CurrentValueNamelabel;
		private System.Windows.Forms.Label CurrentValueLabel;
		private System.Windows.Forms.Label NewValueNamelabel;
		private System.Windows.Forms.TextBox NewValueTextBox;
		private System.Windows.Forms.Button BrowseButton;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button CancelServerFile;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.OpenFileDialog ServerFileDialog;

		public SetServerFileLocationForm()
		{
			InitializeComponent();			
		}

		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			// The text is stored exactly as typed, and an empty box stores an empty name.
			CESWrapper.licenseServerFileName = NewValueTextBox.Text;
			this.Close();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void SetServerFileLocationForm_Load(object sender, EventArgs e)
        {
			string fn = CESWrapper.licenseServerFileName;
			NewValueTextBox.Text = CurrentValueLabel.Text = fn;
		}

        private void BrowseButton_Click(object sender, EventArgs e)
		{
			ServerFileDialog.FileName = "lservrc.net";
			ServerFileDialog.InitialDirectory = @" C:\";
			// The defaults apply only while the current-value label is empty; otherwise the dialog
			// opens on that file, inside the directory that Path.GetDirectoryName takes from it.
			if (CurrentValueLabel.Text.Length != 0)
			{
				ServerFileDialog.FileName = CurrentValueLabel.Text;
				ServerFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(ServerFileDialog.FileName);
			}
			if (DialogResult.OK == ServerFileDialog.ShowDialog())
			{
				NewValueTextBox.Text = ServerFileDialog.FileName;
				// The chosen path is stored in CESWrapper straight away, so closing with Cancel
				// afterwards keeps it. The label is not updated, so a later Browse still starts
				// from the value loaded at open.
				CESWrapper.licenseServerFileName = ServerFileDialog.FileName;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetServerFileLocationForm));
			this.IntroSentencelabel = new System.Windows.Forms.Label();
			this.CurrentValueNamelabel = new System.Windows.Forms.Label();
			this.CurrentValueLabel = new System.Windows.Forms.Label();
			this.NewValueNamelabel = new System.Windows.Forms.Label();
			this.NewValueTextBox = new System.Windows.Forms.TextBox();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.SaveButton = new System.Windows.Forms.Button();
			this.CancelServerFile = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ServerFileDialog = new System.Windows.Forms.OpenFileDialog();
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
			// CancelServerFile
			// 
			this.CancelServerFile.AccessibleDescription = null;
			this.CancelServerFile.AccessibleName = null;
			resources.ApplyResources(this.CancelServerFile, "CancelServerFile");
			this.CancelServerFile.BackgroundImage = null;
			this.CancelServerFile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelServerFile.Font = null;
			this.CancelServerFile.Name = "CancelServerFile";
			this.toolTip1.SetToolTip(this.CancelServerFile, resources.GetString("CancelServerFile.ToolTip"));
			this.CancelServerFile.UseVisualStyleBackColor = true;
			this.CancelServerFile.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// ServerFileDialog
			// 
			resources.ApplyResources(this.ServerFileDialog, "ServerFileDialog");
			// 
			// SetServerFileLocationForm
			// 
			this.AcceptButton = this.SaveButton;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = null;
			this.CancelButton = this.CancelServerFile;
			this.Controls.Add(this.CancelServerFile);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.BrowseButton);
			this.Controls.Add(this.NewValueTextBox);
			this.Controls.Add(this.NewValueNamelabel);
			this.Controls.Add(this.CurrentValueLabel);
			this.Controls.Add(this.CurrentValueNamelabel);
			this.Controls.Add(this.IntroSentencelabel);
			this.Font = null;
			this.Icon = global::AdminTool.Properties.Resources.icon;
			this.Name = "SetServerFileLocationForm";
			this.Icon = global::AdminTool.Properties.Resources.icon;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.SetServerFileLocationForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
