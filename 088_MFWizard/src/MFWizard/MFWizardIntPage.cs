/*
 * A wizard page showing a heading, a subheading and a watermark picture over a group box, with
 * text set through HeadingText and SubHeadingText and the image through WatermarkPath. The two
 * constructors differ in error handling: the parameterless one reports a failure in
 * InitializeComponent in a message box and carries on, while the one taking the dialog lets it
 * propagate.
 */
namespace MFWizard
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Resources;
	/// <summary>
	/// Summary description for MFWizardIntPage.
	/// </summary>
	public class MFWizardIntPage : MFWizardPage
	{
		#region Members
		/// <summary>
		/// What the WatermarkPath getter returns; a single space by default.
		/// </summary>
		private string strWatermarkPath = " ";
		#endregion

		#region Controls
		private System.Windows.Forms.Label lblBlank;
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.Label lblSubHeading;
		private System.Windows.Forms.PictureBox picWatermark;
		private System.Windows.Forms.GroupBox grpBox;
		private System.ComponentModel.IContainer components = null;
		#endregion Controls

		#region Methods
		#region Constructors
		/// <summary>
		/// After a caught failure, controls that were not created stay null, so the properties
		/// below would throw.
		/// </summary>
		public MFWizardIntPage()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// InitializeComponent is run, so the labels and picture box exist for the
		/// properties that use them.
		/// </summary>
		public MFWizardIntPage(ref MFWizardDlg wizard)
			: base(ref wizard)
		{
			InitializeComponent();
		}
		#endregion
		protected override void Dispose( bool disposing )
		{
			if (disposing)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFWizardIntPage));
			this.grpBox = new System.Windows.Forms.GroupBox();
			this.lblBlank = new System.Windows.Forms.Label();
			this.lblHeading = new System.Windows.Forms.Label();
			this.lblSubHeading = new System.Windows.Forms.Label();
			this.picWatermark = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.SuspendLayout();
			// 
			// grpBox
			// 
			resources.ApplyResources(this.grpBox, "grpBox");
			this.grpBox.Name = "grpBox";
			this.grpBox.TabStop = false;
			// 
			// lblBlank
			// 
			this.lblBlank.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblBlank.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.lblBlank, "lblBlank");
			this.lblBlank.Name = "lblBlank";
			// 
			// lblHeading
			// 
			this.lblHeading.BackColor = System.Drawing.SystemColors.ControlLightLight;
			resources.ApplyResources(this.lblHeading, "lblHeading");
			this.lblHeading.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblHeading.Name = "lblHeading";
			// 
			// lblSubHeading
			// 
			this.lblSubHeading.BackColor = System.Drawing.SystemColors.ControlLightLight;
			resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
			this.lblSubHeading.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSubHeading.Name = "lblSubHeading";
			// 
			// picWatermark
			// 
			resources.ApplyResources(this.picWatermark, "picWatermark");
			this.picWatermark.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.picWatermark.Name = "picWatermark";
			this.picWatermark.TabStop = false;
			// 
			// MFWizardIntPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.picWatermark);
			this.Controls.Add(this.lblSubHeading);
			this.Controls.Add(this.lblHeading);
			this.Controls.Add(this.lblBlank);
			this.Controls.Add(this.grpBox);
			this.Name = "MFWizardIntPage";
			this.Load += new System.EventHandler(this.MFWizardIntPage_Load);
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
		#region Properties
		/// <summary>
		/// Shows a load failure to the user and rethrows it, so the caller still sees it and the
		/// current picture stays.
		/// </summary>
		public virtual string WatermarkPath
		{ 
			get { return strWatermarkPath; }
			set
			{
     			string strFilePath = value;
 				System.Drawing.Image image = null;
				try
				{
					image = Image.FromFile(strFilePath);
				}
				catch(Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);
					throw e;
				}
				if (image != null)
				{
					this.picWatermark.Image = image;
				}
			}
		}

		public virtual string HeadingText 
		{ 
			get { return this.lblHeading.Text; }
			set { this.lblHeading.Text = value; }
		}

		public virtual string SubHeadingText 
		{ 
			get { return this.lblSubHeading.Text; }
			set { this.lblSubHeading.Text = value; }
		}
		#endregion Properties
		#region Event Handlers
		private void MFWizardIntPage_Load(object sender, System.EventArgs e)
		{
		}
		#endregion Event Handlers

	}
}
