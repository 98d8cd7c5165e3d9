// Stand-in for the MMC 3.0 snap-in SDK (Microsoft.ManagementConsole.dll), which no registry serves
// and which only runs inside the Windows Management Console. It holds just the members that the
// CTF viewer's snap-in (064 MmcSnapIn.cs) uses, so that the snap-in compiles; no console loads it.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.ManagementConsole
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string snapInGuid) { SnapInGuid = snapInGuid; }

        public string SnapInGuid { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Vendor { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInAboutAttribute : Attribute
    {
        public SnapInAboutAttribute(string resourceModule) { ResourceModule = resourceModule; }

        public string ResourceModule { get; private set; }
        public int DescriptionId { get; set; }
        public int DisplayNameId { get; set; }
        public int IconId { get; set; }
        public int SmallFolderBitmapId { get; set; }
        public int SmallFolderSelectedBitmapId { get; set; }
        public int VendorId { get; set; }
    }

    /// <summary>The snap-in: its small images and its root node.</summary>
    public abstract class SnapIn
    {
        private readonly List<Bitmap> smallImages = new List<Bitmap>();

        public List<Bitmap> SmallImages { get { return smallImages; } }
        public ScopeNode RootNode { get; set; }
    }

    public class ScopeNode
    {
        private readonly List<FormViewDescription> viewDescriptions = new List<FormViewDescription>();

        public string DisplayName { get; set; }
        public List<FormViewDescription> ViewDescriptions { get { return viewDescriptions; } }
    }

    /// <summary>A view (ViewType) that shows a Windows Forms control of the given type.</summary>
    public class FormViewDescription
    {
        public FormViewDescription(Type controlType) { ControlType = controlType; }

        public Type ControlType { get; private set; }
        public string DisplayName { get; set; }
        public Type ViewType { get; set; }
    }

    public class AsyncStatus
    {
    }

    /// <summary>The view of a FormViewDescription; the console sets its control.</summary>
    public class FormView
    {
        public System.Windows.Forms.Control Control { get; protected set; }

        protected virtual void OnInitialize(AsyncStatus status)
        {
        }
    }

    public class SnapInInstaller : System.Configuration.Install.Installer
    {
    }
}
