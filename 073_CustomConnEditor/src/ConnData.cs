using System.Windows.Forms;
using System.Resources;

namespace CustomConnEditor
{
    /// <summary>
    /// class definition 
    /// holds information for connection objest - connection key/value pairs, DSN etc.
    /// </summary>
    public class ConnData
    {
        /// <summary>
        /// Carries one connection's choices between editor pages. The collection fields hold live
        /// references to grid and list box contents, not copies.
        /// </summary>
        public string DSN;
        public string bitness;//this is also connection type
        public string DSNType;
        public bool useCLR4;
        public string ProviderSelected;
        public string OLEDBProviderSelected;
        public DataGridViewRowCollection connectionKeysValues;
        public string importFile;
        public ListBox.ObjectCollection DSNList;
        public ListBox.SelectedObjectCollection exportConnList;
        public ListBox.SelectedObjectCollection importConnList;
        public string exportFile;
        public string providerLastPicked;
        public string providerOLELastPicked;
        public string ODBCdsn;
        /// <summary>
        /// Names the page the data came from.
        /// </summary>
        public string fromPage;

        public ResourceManager rm;//resourcemanager created by CustomConnEditor
        public string problemProviderMessage;//message to be shown if problem is seen with provider when reading connection strings
    }
}
