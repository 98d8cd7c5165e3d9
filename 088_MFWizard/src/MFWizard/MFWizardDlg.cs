/*
 * Hosts a sequence of MFWizardPage controls in one form and shows one of them at a time, tracked
 * in ctlCurrPage. Pages must be added with AddMFWizardPage before the dialog loads: that call
 * chains each page to the one before it, and OnLoad activates the first page and sizes the
 * optional progress bar from the page count. Back and Next ask the current page which page to
 * show, swap visibility and move the progress bar, and each newly shown page then sets the Back,
 * Next and Finish buttons itself. Help goes either through WinHelp with the current page's ID and
 * file, or through a Help2 object given the shared HelpId keyword.
 */
namespace MFWizard
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Globalization;
    using Microsoft.VisualStudio.VSHelp80;  

	public class MFWizardDlg : System.Windows.Forms.Form
	{
		#region Unmanaged WinHelp imports
		/// <summary>
		/// Direct binding to the user32 WinHelp function; the dialog passes its own window handle,
		/// a help file path, a command value and a topic number.
		/// </summary>
		public sealed class VSWIZWinHelp32
		{
 			[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "WinHelp")]
			public static extern bool WinHelp(IntPtr hWndMain, string lpszHelp, uint uCommand, uint dwDATA);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Unlike the parameterless constructor, this one does not attach
		/// MFWizardDlg_HelpRequested, so help requests on a dialog built this way do not reach the
		/// WinHelp lookup.
		/// </summary>
		public MFWizardDlg(ref object data)
		{
			InitializeComponent();
			// Back and Next start disabled; the first page to become current enables what it needs
			// from its VisibleChanged handler.
			this.btnNext.Enabled = false;
			this.btnBack.Enabled = false;
			// Must follow InitializeComponent because the setter touches the status controls;
			// false hides them and sets the height to 454.
			ProgressBar = false;
		}

		public MFWizardDlg()
		{
			InitializeComponent();
			this.btnHelp.Enabled = true;
			this.btnNext.Enabled = false;
			this.btnBack.Enabled = false;
			ProgressBar = false;
            // Routes help requests to GetHelpTopic for whichever page is current.
            this.HelpRequested += new HelpEventHandler(this.MFWizardDlg_HelpRequested);
		}

		~MFWizardDlg()
		{
		}
		#endregion
		
		#region Members

		private object userData;
		public Microsoft.VisualStudio.VSHelp80.Help2 HelpObj { get; set; }
		public System.Resources.ResourceManager rm { get; set; }
		/// <summary>
		/// One keyword for the whole dialog, handed to Help2 by the Help button or F1; pages change
		/// it through WizardPageHelpID.
		/// </summary>
		public string HelpId;
		private ProgressBarCtl progBar;
		/// <summary>
		/// Pages in the order they were added: index 0 is shown on load and the count becomes the
		/// progress bar maximum.
		/// </summary>
		private ArrayList listPages = new ArrayList();
        /// <summary>
        /// The page Back and Next navigate from; pages compare themselves with it through
        /// CurrentPage to decide whether to stay visible.
        /// </summary>
        private MFWizardPage ctlCurrPage;
        private bool m_bShowFinish = true;
		/// <summary>
		/// Checked by the ShowDialog replacement; false makes it return Cancel without showing the
		/// form.
		/// </summary>
		private bool bDoOpen = true;

		#endregion
		#region Controls
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpBox;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.GroupBox groupBoxStatus;
		private System.Windows.Forms.Label lblProgress;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Methods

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFWizardDlg));
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpBox = new System.Windows.Forms.GroupBox();
			this.btnNext = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.groupBoxStatus = new System.Windows.Forms.GroupBox();
			this.lblProgress = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnHelp
			// 
			resources.ApplyResources(this.btnHelp, "btnHelp");
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnBack
			// 
			resources.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.Name = "btnBack";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnFinish, "btnFinish");
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// grpBox
			// 
			resources.ApplyResources(this.grpBox, "grpBox");
			this.grpBox.Name = "grpBox";
			this.grpBox.TabStop = false;
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.Name = "btnNext";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			// 
			// groupBoxStatus
			// 
			resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
			this.groupBoxStatus.Name = "groupBoxStatus";
			this.groupBoxStatus.TabStop = false;
			// 
			// lblProgress
			// 
			resources.ApplyResources(this.lblProgress, "lblProgress");
			this.lblProgress.Name = "lblProgress";
			// 
			// MFWizardDlg
			// 
			this.AcceptButton = this.btnFinish;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.groupBoxStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpBox);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.Name = "MFWizardDlg";
			this.ResumeLayout(false);
		}
		#endregion

        #region Properties
		public bool DoOpen
		{
			set 
			{ 
				bDoOpen = value;
			}
			get { return bDoOpen; }
		}


		public object UserData 
		{
			set { userData = value; }
			get { return userData; }
		}

		public object CurrentPage 
		{
			get { return ctlCurrPage; }
		}

		public ProgressBarCtl ProgressBarDialog 
		{
			set { progBar = value; }
			get { return progBar; }
		}

		/// <summary>
		/// Shows or hides the progress label, bar and status group together and resizes the form to
		/// 472 high with them and 454 without, an 18-pixel difference.
		/// </summary>
		public bool ProgressBar
		{
			set
			{ 
				lblProgress.Visible = value;
				progressBar.Visible = value;
				groupBoxStatus.Visible = value;

                if (value)
				{
					this.Height = 472;
				}
				else
				{
					this.Height = 454;
				}
			}
			get { return progressBar.Visible; }
		}

		#endregion
		
        
        /// <summary>
        /// Find a control by name and return a reference to it
        /// </summary>
		public Control GetControlByName(string strName)
		{
			// Searches only the form's direct children, in Controls order, and returns the first
			// exact, case-sensitive Name match or null; controls inside pages or group boxes are
			// not found.
			for (int i=0;i<this.Controls.Count;++i)
			{
				if (this.Controls[i].Name == strName)
					return this.Controls[i];
			}
			return null;
		}

		public void UpdateBackButton(bool bEnable)
		{
			this.btnBack.Enabled = bEnable;
			// Enabled is always updated, but visibility only while the dialog is shown, so calls
			// made before display leave the button's visibility as designed.
			if (this.Visible)
			{
				this.btnBack.Visible = true;
			}
		}

		/// <summary>
		/// Next and Finish share one slot: bShow true shows Next and hides Finish, false does the
		/// reverse. For example (true, true) enables and shows Next and hides Finish, leaving
		/// Finish's Enabled unchanged.
		/// </summary>
		public void UpdateNextButton(bool bEnable, bool bShow)
		{
			this.btnNext.Enabled = bEnable;
			m_bShowFinish = !bShow;
			if (this.Visible)
			{
				this.btnNext.Visible = bShow;
				this.btnFinish.Visible = !bShow;
			}
		}
		/// <summary>
		/// Mirror of UpdateNextButton for Finish: only Finish's Enabled is set, and (true, true)
		/// shows Finish while hiding Next.
		/// </summary>
		public void UpdateFinishButton(bool bEnable, bool bShow)
		{
			m_bShowFinish = bShow;

			this.btnFinish.Enabled = bEnable;
			if (this.Visible)
			{
				this.btnFinish.Visible = bShow;
				this.btnNext.Visible = !bShow;
			}
		}

		/// <summary>
		/// Appends the page and links it to the page added before it, without overwriting links
		/// already set, so custom branching is kept. Adding A, B, C with no links gives A.Next = B,
		/// B.Prev = A, B.Next = C, C.Prev = B. A null page is ignored, and the page is anchored on
		/// all sides so it resizes with the form.
		/// </summary>
		public void AddMFWizardPage(MFWizardPage ctlWizPage)
		{
			if (ctlWizPage != null)
			{
				ctlWizPage.Parent = this;
				int nCtPageCount = listPages.Count;
				if (nCtPageCount > 0)
				{
					MFWizardPage ctlMFWizardPage = (MFWizardPage)listPages[nCtPageCount - 1];
					if (ctlMFWizardPage.NextPage == null)
					{
						ctlMFWizardPage.NextPage = ctlWizPage;
					}
					if (ctlWizPage.PrevPage == null)
					{
						ctlWizPage.PrevPage = ctlMFWizardPage; 
					}   
				}
				listPages.Add(ctlWizPage);
				ctlWizPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom |
					AnchorStyles.Left | AnchorStyles.Right;
				this.Controls.Add(ctlWizPage); 
			}
		}

		/// <summary>
		/// Looks up the page's HelpID in its HelpPath through WinHelp; false when the page is null,
		/// its help data fails HelpIsValid (which may show a message box), or WinHelp reports
		/// failure.
		/// </summary>
		private bool GetHelpTopic(MFWizardPage page)
		{
            if (HelpIsValid(page, true) == true)
			{
                if (VSWIZWinHelp32.WinHelp(this.Handle, page.HelpPath, 1, page.HelpID))
				{
					return true;
				}
			}
			return false;
		}
		public bool GetHelpTopic(uint uiHelpID,string strHelpPath)
		{
			if (HelpIsValid(uiHelpID, strHelpPath, true))
            {
                if (VSWIZWinHelp32.WinHelp(this.Handle, strHelpPath, 1, uiHelpID))
				{
					return true;
				}
			}
			return false;
		}
		private bool HelpIsValid(MFWizardPage page, bool bPrompt)
		{
			if (page != null)
			{
				if (HelpIsValid(page.HelpID, page.HelpPath, bPrompt))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Rejects help when the form's HelpButton is off, the ID is 0 (the only uint for which 0
		/// &gt;= id holds), the path is null or empty, or, with bPrompt, the file does not exist,
		/// in which case the user is told which path was missing. Any exception during the checks
		/// also yields false.
		/// </summary>
		public bool HelpIsValid(uint uiHelpID, string strHelpPath, bool bPrompt)
		{
			if (this.HelpButton == false)
			{
				return false;
			}
			try
			{
				if (0 >= uiHelpID)
				{
					return false;
				}
				if (strHelpPath == null || strHelpPath == "")
				{
					return false;
				}
				if (bPrompt == true)
				{
					if (System.IO.File.Exists(strHelpPath) == false)
					{
                        MessageBox.Show( "Following context HELP file not found: "
							+ @strHelpPath, "Context Help Error", 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		public void CloseHelp()
		{
			VSWIZWinHelp32.WinHelp(this.Handle, null, (UInt32)0x0001, 0);
		}

		#endregion
		#region OnOurOwnWizardDlg
		/// <summary>
		/// With the progress bar on, its range becomes 1 to the page count in steps of one, so
		/// Value starts at 1. The label formula Value*100/(Maximum*100) uses integer division: with
		/// 4 pages it gives 100/400 = 0 and shows 0% Complete.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (ProgressBar)
			{
				this.progressBar.Minimum=1;
				this.progressBar.Maximum=this.listPages.Count;
				this.progressBar.Step=1;
                lblProgress.Text = $"{(  progressBar.Value * 100 / (  progressBar.Maximum * 100))}% Complete";
			}
			MFWizardPage page = null;
			try
			{
				// An empty page list throws here; the catch ends loading with no current page.
				page = (MFWizardPage)listPages[0];
			}
			catch
			{
				return;
			}
			// If the first page refuses activation, no page becomes current and Back and Next stay
			// disabled.
			if (page.OnSetActive() == false)
			{
				return;
			}

			if (ctlCurrPage != null)
			{
				ctlCurrPage.Visible = false;
			}

			// ctlCurrPage is assigned only after this, so any VisibleChanged raised by this line
			// still sees the earlier current page.
			page.Visible = true;
			page.Focus();
			ctlCurrPage = page;
		}

		/// <summary>
		/// The current page chooses the target; null, or the current page itself, leaves everything
		/// as it is.
		/// </summary>
		protected virtual void btnNext_Click(object sender, System.EventArgs e)
		{
			MFWizardPage ctlMFWizPage = (MFWizardPage)ctlCurrPage.OnNextClick();
			if ((ctlMFWizPage != null) && (ctlMFWizPage != this.CurrentPage))
			{
				ctlCurrPage.Hide();
				// Updated before Show so the new page's VisibleChanged handler finds itself
				// current and sets the buttons instead of hiding itself.
				ctlCurrPage = ctlMFWizPage;
				// Called through an MFWizardPage variable, so the page's own Show runs and raises
				// BeforeVisible first.
				ctlMFWizPage.Show();
				ctlMFWizPage.Focus();
				if (ProgressBar == true)
				{
					this.progressBar.PerformStep();
                    // Value starts at 1, so (Value - 1)*100/(Maximum - 1) runs from 0 to 100. With
                    // 5 pages the first Next moves Value to 2 and shows 1*100/4 = 25% Complete;
                    // reaching page 5 shows 100%.
                    int percentComplete = ((progressBar.Value - 1) * 100 / (  progressBar.Maximum - 1));
                    lblProgress.Text = $"{percentComplete}% Complete";
				}
			}
		}

		protected virtual void btnBack_Click(object sender, System.EventArgs e)
		{
			MFWizardPage ctlMFWizPage = (MFWizardPage)ctlCurrPage.OnBackClick();
			if ((ctlMFWizPage != null) && (ctlMFWizPage != this.CurrentPage))
			{
				ctlCurrPage.Hide();
				ctlCurrPage = ctlMFWizPage;
				ctlMFWizPage.Show();
				ctlMFWizPage.Focus();
				if (ProgressBar == true)
				{
					// Steps back by one; from Value 3 of 5 this gives 2 and 25% Complete.
					this.progressBar.Value -= 1;
                    int percentComplete = ((  progressBar.Value - 1) * 100 / (  progressBar.Maximum - 1));
                    lblProgress.Text = $"{percentComplete}% Complete";
				}
			}
		}

		/// <summary>
		/// Finish has DialogResult OK, so the form closes after this handler; the page's return
		/// value is not used.
		/// </summary>
		protected virtual void btnFinish_Click(object sender, System.EventArgs e)
		{
			ctlCurrPage.OnFinishClick();
		}

		/// <summary>
		/// Asks WinHelp for the current page's topic and marks the request handled whether or not
		/// that succeeds.
		/// </summary>
		private void MFWizardDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			MFWizardPage mwpCurrentPage;
			mwpCurrentPage = this.CurrentPage as MFWizardPage;
			GetHelpTopic(mwpCurrentPage);
			hlpevent.Handled = true;
		}

        /// <summary>
        /// Uses the Help2 object with the dialog-wide HelpId; without one, shows a localized error
        /// whose texts come from GetMessage.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            if( HelpObj == null )
            {
                MessageBox.Show( GetMessage("Err0065"), GetMessage("Lit0035"), 
				    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            HelpObj.DisplayTopicFromF1Keyword(HelpId);
        }

        /// <summary>
        /// Plain F1 with no modifiers is handled here and reported as processed by returning true;
        /// any exception from the help call is shown in a message box. Every other key goes to the
        /// base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.F1))
			{
                try
                {
                    if( HelpObj == null )
                    {
                        MessageBox.Show( GetMessage("Err0065"), 
							GetMessage("Lit0035"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        HelpObj.DisplayTopicFromF1Keyword(HelpId);
                    }
                }
                catch(Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Looks up the id in rm using the current culture; returns null when rm is not set or the
        /// resources have no such entry.
        /// </summary>
        public string GetMessage( string MsgId )
        {
            string Msg = null;
            if( rm != null)
            {
                Msg = rm.GetString( MsgId, CultureInfo.CurrentCulture );
            }
            return Msg;
        }


        // Intercept ShowDialog so the dialog only opens when DoOpen is set
        public new DialogResult ShowDialog()
        {
            if( DoOpen )
            {
                return base.ShowDialog();
            }
            else
            {
                return DialogResult.Cancel;
            }
        }
		#endregion


		#region ResourceExtraction
		private static System.Resources.ResourceManager
		resources = new System.Resources.ResourceManager(typeof(MFWizardDlg));
		/// <summary>
		/// Captured once when the class is first used, from whichever thread that is;
		/// ProgressBarCtl looks up its texts in this culture.
		/// </summary>
		static private CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
		#endregion

            /// <summary>
            /// Separate fixed, top-most form with a status label and a progress bar stepping by
            /// one; its caption and first label text come from the IDS_PROGRESS and IDS_STEP
            /// resources.
            /// </summary>
            public class ProgressBarCtl : System.Windows.Forms.Form
        {
            private System.ComponentModel.Container components;

            protected internal ProgressBar progBar;
            protected internal Label lblStatus;

            public ProgressBarCtl()
            {
                InitializeComponent();
            }

            private void InitializeComponent()
            {
                System.Resources.ResourceManager resources =
                    new System.Resources.ResourceManager(
                    typeof(MFWizardDlg));
                this.components = new System.ComponentModel.Container();
                progBar = new System.Windows.Forms.ProgressBar();
                lblStatus = new System.Windows.Forms.Label();
                base.Text = resources.GetString("IDS_PROGRESS", ci);
                this.TopMost = true;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.ClientSize = new System.Drawing.Size(300, 100);
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                // 
                // lblStatus
                // 
                lblStatus.Location = new System.Drawing.Point(16, 24);
                lblStatus.Text = resources.GetString("IDS_STEP", ci);
                lblStatus.Size = new System.Drawing.Size(250, 16);
                lblStatus.TabIndex = 1;
                // 
                // progBar
                // 
                progBar.BackColor = System.Drawing.SystemColors.Control;
                progBar.Location = new System.Drawing.Point(24, 48);
                progBar.TabIndex = 0;
                progBar.Size = new System.Drawing.Size(250, 16);
                progBar.Step = 1;
                progBar.Text = "progbar";
                this.Controls.Add(progBar);
                this.Controls.Add(lblStatus);
            }

            public ProgressBar ProgBar
            {
                get
                {
                    return progBar;
                }
            }

            /// <summary>
            /// Returns the form itself, so setting StatusText.Text goes through the Text override
            /// below and changes the label.
            /// </summary>
            public MFWizardDlg.ProgressBarCtl StatusText
            {
                get
                {
                    return this;
                }
            }
            /// <summary>
            /// Setting Text writes the status label and repaints it at once, leaving the caption
            /// alone; getting Text still returns the caption, so a value just set is not read back.
            /// </summary>
            public override string Text
            {
                get { return base.Text; }
                set
                {
                    lblStatus.Text = value;
                    lblStatus.Update();
                }
            }
        }

	}
}
