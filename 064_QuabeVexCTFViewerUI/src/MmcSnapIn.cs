/*
 * Defines an MMC snap-in whose root node shows a form view that hosts the WPF CtfMainWindow. MMC
 * creates CtfFormView for the root node's view description, and that view holds a WPFHostControl.
 * The Windows Forms control wraps the WPF window in an ElementHost that fills it, and it resizes
 * itself to its parent's client area. InstallSnapInSupport lets installer tooling register the
 * snap-in.
 */
using System;
using System.ComponentModel;
using QuabeVex.CTF.Viewer.UI.Resources;

using Microsoft.ManagementConsole;

namespace QuabeVex.CTF.Viewer.UI
{
    [SnapInSettings("{A96703DE-BB43-4bac-84E7-C38EAF43D18D}",
        DisplayName = "CTF Viewer",
        Description = "CTF binary trace file viewer",
        Vendor = "Northwind Tools Limited"
        )]
    [SnapInAbout(
		"QuabeVex.CTF.Viewer.UI.Resources", DescriptionId = 302, DisplayNameId = 303, IconId = 200,
        SmallFolderBitmapId = 100,
        SmallFolderSelectedBitmapId = 100,
        VendorId = 301)]
    class MmcSnapIn : SnapIn
    {
        /// <summary>
        /// Index of the first image added to SmallImages in the constructor, so the constant and
        /// that order must stay in step.
        /// </summary>
        public const int SMALL_IMAGEINDEX_CTFID16 = 0;

        public MmcSnapIn()
        {
            SmallImages.Add(QuabeVex.CTF.Viewer.UI.Resources.Main.ctfid);
            // The root node carries the single view description added below, and no child nodes
            // are created.
            RootNode = new ScopeNode();
            RootNode.DisplayName = QuabeVex.CTF.Viewer.UI.Resources.Main.MESSAGE_TITLE_CTF_VIEWER;

            // Create the FormViewDescription.
            FormViewDescription fvd = new FormViewDescription(typeof(WPFHostControl));
            fvd.DisplayName = "CTF Viewer View";
            // ViewType names the FormView class MMC creates, while the constructor argument names
            // the control type that view hosts.
            fvd.ViewType = typeof(CtfFormView);

            //Add the FormViewDescription to the ViewDescriptions for the RootNode.
            RootNode.ViewDescriptions.Add(fvd);
        }
    }

    public class WPFHostControl : System.Windows.Forms.UserControl
    {
		private QuabeVex.CTF.Viewer.UI.CtfMainWindow hostedControl;  //WPF control
        private System.Windows.Forms.Integration.ElementHost elementHost;

        public WPFHostControl()
        {
            InitializeComponent();
            // Sizing waits for a parent, because the control has none when it is constructed.
            ParentChanged += OnParentChanged;
        }

        private void OnParentChanged(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                Size = Parent.ClientSize;
                // Subscribing to the parent's ClientSizeChanged keeps the control matched to the
                // parent's client area after later resizes.
                Parent.ClientSizeChanged += OnParentSizeChanged;
            }
        }

        private void OnParentSizeChanged(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                Size = Parent.ClientSize;
            }
        }

        /// <summary>
        /// Builds the ElementHost by hand, docked to fill with CtfMainWindow as its child, with
        /// layout suspended while it is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.hostedControl = new QuabeVex.CTF.Viewer.UI.CtfMainWindow();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(150, 150);
            this.elementHost.TabIndex = 0;
            this.elementHost.Child = this.hostedControl;
            // 
            // WPFHostControl
            // 
            this.Controls.Add(this.elementHost);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// FormView wrapper with MMC use
    /// </summary>
    public class CtfFormView : FormView
    {
        public CtfFormView() : base() { }

        /// <summary>
        /// Sets the Dock property to fill.
        /// </summary>
        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);
            // Docking the hosted control to fill lets it follow the view's size.
            Control.Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }

    /// <summary>
    /// Provides functionality to support installation of the snap-in.
    /// </summary>
    [RunInstaller(true)]
    public class InstallSnapInSupport : SnapInInstaller
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InstallSnapInSupport() : base() { }
    }
}
