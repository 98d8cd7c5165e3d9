/*
 * Hosts the custom connection editor in a form, giving it the executable's directory and a
 * publisher whose event can close the application, then showing the form before the editor
 * finishes loading.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace ConnectionEditor2
{
    public partial class ConEditor2 : Form
    {
        string thisPath;
        int pathnamelen;
        string NXBin;

        public ConEditor2()
        {
            InitializeComponent();

            thisPath = Assembly.GetExecutingAssembly().Location;
            pathnamelen = thisPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Keeps the trailing separator, so a path such as C:\app\x.exe gives C:\app\.
            NXBin = thisPath.Substring(0, (pathnamelen + 1));

            customConnEditor1.NXBin = NXBin;

            CustomConnEditor.ConEdPublisher conEdEvent = new CustomConnEditor.ConEdPublisher();
            conEdEvent.RaiseCustomEvent += new EventHandler<CustomConnEditor.CustomEventsArgs>(HandleCustomizedConEdEvent);
            customConnEditor1.Pub = conEdEvent;

            this.Show();
            customConnEditor1.PerformLoadPostShow();
        }

        private void HandleCustomizedConEdEvent(Object sender, CustomConnEditor.CustomEventsArgs e)
        {
            // A selected menu item number below 1 ends the whole application.
            if (e.MnuItemSelected < 1)
            {
                Application.Exit();
            }
        }
    }
}
