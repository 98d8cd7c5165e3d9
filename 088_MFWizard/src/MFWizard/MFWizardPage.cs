/*
 * Base control for wizard pages. Each page holds links to its next and previous page, a WinHelp
 * file and topic ID, and virtual hooks that MFWizardDlg calls: OnSetActive for the first page,
 * OnNextClick and OnBackClick to pick the page to show, and OnFinishClick. When a page inside an
 * MFWizardDlg becomes visible, its VisibleChanged handler hides it again unless it is the dialog's
 * current page; the current page instead enables Back when it has a previous page and shows Next
 * or Finish depending on whether it has a next page, then calls OnVisibleChanged for subclasses.
 */
namespace MFWizard
{
	using System;
	using System.Windows.Forms;
	/// <summary>
	/// Summary description for MFWizardPage.
	/// </summary>
	/// 
	public class MFWizardPage : System.Windows.Forms.UserControl
	{
		#region Members

		private MFWizardPage ctlNextPage;
		private MFWizardPage ctlPrevPage;
		private string strHelpPath;
		private UInt32 uiHelpID;

		#endregion

		#region Controls

		private System.ComponentModel.Container components = null;
		#endregion Controls

		#region Methods
		#region Constructors
		public MFWizardPage()
		{
			InitializeComponent();
		}
		public MFWizardPage(ref MFWizardDlg wizard)
		{
			if (wizard!=null)
			{
				// Setting Parent adds the page to the dialog's controls but not to its page list,
				// so it is not linked or shown on load unless AddMFWizardPage is also called.
				this.Parent = wizard;
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFWizardPage));
			this.SuspendLayout();
			// 
			// MFWizardPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Name = "MFWizardPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.VisibleChanged += new System.EventHandler(this.MFWizardPage_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		#region Properties
		public virtual MFWizardPage NextPage
		{ 
			get { return ctlNextPage; }
			set { ctlNextPage = value; }
		}

		public virtual MFWizardPage PrevPage 
		{ 
			get { return ctlPrevPage; }
			set { ctlPrevPage = value; }
		}

		public virtual string HelpPath
		{ 
			get { return strHelpPath; }
			set { strHelpPath = value; }
		}

		public virtual UInt32 HelpID 
		{ 
			get { return uiHelpID; }
			set { uiHelpID = value; }
		}

		/// <summary>
		/// Reads and writes the dialog's single HelpId, shared by all pages; throws
		/// InvalidCastException if Parent is not an MFWizardDlg, or NullReferenceException if it is
		/// null.
		/// </summary>
		public virtual string WizardPageHelpID
		{ 
			get { return ((MFWizardDlg)this.Parent).HelpId; }
			set { ((MFWizardDlg)this.Parent).HelpId = value; }
		}
		#endregion 

		public event System.EventHandler BeforeVisible;

		#region Overrides
		/// <summary>
		/// Hides Control.Show, so BeforeVisible is raised only when called through an MFWizardPage
		/// reference; setting Visible directly, as OnLoad does for the first page, does not raise
		/// it.
		/// </summary>
		public new void Show()
		{
			OnBeforeVisible(EventArgs.Empty);
			base.Show();
		}

		protected virtual void OnBeforeVisible(EventArgs e)
		{
			if (this.BeforeVisible != null)
				this.BeforeVisible(this, e);
		}

		public virtual bool OnSetActive()
		{
			return true;		// ok to activate
		}

		public virtual bool OnKillActive()
		{
			return Validate();	// validate
		}

		public virtual MFWizardPage OnBackClick()
		{
			return PrevPage;
		}

		/// <summary>
		/// Default navigation follows the links; an override can return another page to branch, or
		/// null or this page to keep the dialog where it is.
		/// </summary>
		public virtual MFWizardPage OnNextClick()
		{
			return NextPage;
		}
		
		/// <summary>
		/// MFWizardDlg calls this on Finish and does not use the result.
		/// </summary>
		public virtual MFWizardPage OnFinishClick()
		{
			return null;
		}

		public virtual MFWizardPage OnCancelClick()
		{
			return null;
		}

		public virtual void OnVisibleChanged()
		{
		}
		#endregion 
		#region Event Handlers
		protected void MFWizardPage_VisibleChanged(object sender, System.EventArgs e)
		{
			if(!this.DesignMode && this.Visible)
			{
				MFWizardDlg Wizard = null;

				Wizard = this.Parent as MFWizardDlg;
				if (Wizard != null && Wizard.CurrentPage != this) 
				{
					// Hiding raises VisibleChanged again, but Visible is then false so that second
					// call does nothing.
					this.Visible = false;
				}
              else if (Wizard != null)
              {
                if (PrevPage != null)
                {
                  Wizard.UpdateBackButton(true);
                }
                else
                {
                  Wizard.UpdateBackButton(false);
                }

                if (NextPage != null)
                {
                  Wizard.UpdateNextButton(true, true);
                }
                else
                {
                  // Last page: Finish enabled and shown, Next hidden.
                  Wizard.UpdateFinishButton(true, true);
                }
              }
				OnVisibleChanged();
			}
	    }
		#endregion
	}

}
