/*
 * A fixed-size help dialog that shows error text and resolution guidance and lets the user open a
 * support link in the default browser. The constructor builds the controls from resources and can
 * swap in authentication-failure resolutions, and the link handler launches the link's text.
 */
using System;
using System.Windows.Forms;

namespace QuabeVex.COBOL.CES
{
	public class HelpForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel supportLink;
		internal System.Windows.Forms.TextBox errorText;
		private System.Windows.Forms.Button closeButton;
		internal System.Windows.Forms.Label ResolutionsLabel;

		public HelpForm(bool auth = false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// This runs after InitializeComponent, so the label already exists and the auth text
			// replaces the resource-loaded resolutions.
			if (auth)
			{
				ResolutionsLabel.Text = Properties.Resources.strAuthFailResolutions;
			}
		}
		
		//
		// Visits the link
		//		
		private void supportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Only left clicks open the link, and any failure is shown in a message box.
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					VisitLink(supportLink);							
				}
			}
			catch (Exception ex)
			{				
				MessageBox.Show(String.Format(Properties.Resources.strErrBadLink, ex.Message));
			}
		}
		
		//
		// This routine opens the link in the default web browser
		//
		private void VisitLink(LinkLabel link)
		{	
			link.LinkVisited = true;
			LinkArea a=link.LinkArea;
			// Launches only the part of the label text covered by LinkArea; with Start 10 and
			// Length 20, characters 10 to 29 are opened.
			System.Diagnostics.Process.Start(link.Text.Substring(a.Start, a.Length));
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.errorText = new System.Windows.Forms.TextBox();
            this.ResolutionsLabel = new System.Windows.Forms.Label();
            this.supportLink = new System.Windows.Forms.LinkLabel();
            this.closeButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.errorText);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // errorText
            // 
            resources.ApplyResources(this.errorText, "errorText");
            this.errorText.Name = "errorText";
            this.errorText.ReadOnly = true;
            // 
            // ResolutionsLabel
            // 
            resources.ApplyResources(this.ResolutionsLabel, "ResolutionsLabel");
            this.ResolutionsLabel.Name = "ResolutionsLabel";
            // 
            // supportLink
            // 
            resources.ApplyResources(this.supportLink, "supportLink");
            this.supportLink.Name = "supportLink";
            this.supportLink.TabStop = true;
            this.supportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // HelpForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.supportLink);
            this.Controls.Add(this.ResolutionsLabel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion		
	}
}
