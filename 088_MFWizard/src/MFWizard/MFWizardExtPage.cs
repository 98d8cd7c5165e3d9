/*
 * A wizard page with a header, an introduction, a picture and a prompt line. The introduction
 * appears either as a label or as a borderless read-only text box: whichever of the two had its
 * text changed last is shown and the other hidden. When the page is visible and has no NextPage,
 * the prompt switches to the IDS_CLICK_FINISH resource text.
 */
namespace MFWizard
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	/// <summary>
	/// Summary description for MFWizardExtPage.
	/// </summary>
	public class MFWizardExtPage : MFWizardPage
	{
		#region Members

		private System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MFWizardExtPage));
 		private string strWatermarkPath = "c:\\xmlprojs\\cbl2xml\\cbl2xmlwz\\watermark.bmp";

		#endregion
		#region Controls
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label lblNextPrompt;
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.Label lblText;
		public System.Windows.Forms.TextBox txtText;
		protected System.Windows.Forms.PictureBox picWatermark;
		#endregion 
		#region Methods
		#region Constructors
		public MFWizardExtPage()
		{
			InitializeComponent();
		}
		#endregion 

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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFWizardExtPage));
			this.lblHeader = new System.Windows.Forms.Label();
			this.picWatermark = new System.Windows.Forms.PictureBox();
			this.lblText = new System.Windows.Forms.Label();
			this.lblNextPrompt = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblHeader.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblHeader.Name = "lblHeader";
			// 
			// picWatermark
			// 
			resources.ApplyResources(this.picWatermark, "picWatermark");
			this.picWatermark.Name = "picWatermark";
			this.picWatermark.TabStop = false;
			// 
			// lblText
			// 
			resources.ApplyResources(this.lblText, "lblText");
			this.lblText.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblText.Name = "lblText";
			this.lblText.TextChanged += new System.EventHandler(this.lblText_TextChanged);
			// 
			// lblNextPrompt
			// 
			this.lblNextPrompt.BackColor = System.Drawing.SystemColors.ControlLightLight;
			resources.ApplyResources(this.lblNextPrompt, "lblNextPrompt");
			this.lblNextPrompt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblNextPrompt.Name = "lblNextPrompt";
			// 
			// txtText
			// 
			resources.ApplyResources(this.txtText, "txtText");
			this.txtText.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtText.Name = "txtText";
			this.txtText.ReadOnly = true;
			this.txtText.TabStop = false;
			this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
			// 
			// MFWizardExtPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.lblNextPrompt);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.picWatermark);
			this.Name = "MFWizardExtPage";
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#endregion
		#region Properties
		/// <summary>
		/// Loads the file and shows it in the picture box; an exception from Image.FromFile reaches
		/// the caller. The getter returns strWatermarkPath.
		/// </summary>
		public virtual string WatermarkPath
		{ 
			get { return strWatermarkPath; }
			set
			{
                Image image = Image.FromFile(value);
				if (image != null)
				{
					this.picWatermark.Image = image;
				}
			}
		}

		public virtual string HeaderText 
		{ 
			get { return this.lblHeader.Text; }
			set { this.lblHeader.Text = value; }
		}
		public virtual string IntroLabel 
		{ 
			get { return this.lblText.Text; }
			set { 
				this.lblText.Text = value; 
			}
		}
		public virtual string IntroText 
		{ 
			get { return this.txtText.Text; }
			set { 
				this.txtText.Text = value; 
				// Keeps the read-only text from appearing selected after it is replaced.
				this.txtText.HideSelection = true;
				this.txtText.SelectionLength = 0;
			}
		}
		#endregion 

		#region Overrides
		/// <summary>
		/// Runs from the base VisibleChanged handler; it acts only while the page is still visible,
		/// so a page that just hid itself is skipped, and with a NextPage the prompt keeps its
		/// current text.
		/// </summary>
		public override void OnVisibleChanged()
		{
			if (this.Visible)
			{
				if (this.NextPage == null)
				{
					// this is the last page
					this.lblNextPrompt.Text = 
						this.resources.GetString("IDS_CLICK_FINISH");
				}
			}
		}
		#endregion 

		private void txtText_TextChanged(object sender, System.EventArgs e)
		{
			this.txtText.Visible = true;
			this.lblText.Visible = false;
		}

		private void lblText_TextChanged(object sender, System.EventArgs e)
		{
			this.lblText.Visible = true;
			this.txtText.Visible = false;
		}


	}
}
