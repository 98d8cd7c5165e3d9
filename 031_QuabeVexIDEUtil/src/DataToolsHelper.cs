namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Utility object for checking if mfdatatools.exe is installed.
    /// </summary>
    [System.Obsolete("Retained to avoid breaking installed product. Use IDataToolsAppHelper.")]
    public class DataToolsHelper : IDataToolsHelper
    {
        /// <summary>
        /// Retrieves if mfdatatools.exe is installed.
        /// </summary>
        public bool DataToolsAppInstalled
        {
            // Instance wrapper over DataToolsUtil. Every instance reports the same process-wide
            // values.
            get
            {
                return DataToolsUtil.DataToolsAppInstalled;
            }
        }

        /// <summary>
        /// Retrieves the full path to mfdatatools.exe
        /// </summary>
        public string DataToolsAppFileName
        {
            get
            {
                return DataToolsUtil.DataToolsAppFileName;
            }
        }
    }

    /// <summary>
    /// Utility class for checking if mfdatatools.exe is installed.
    /// </summary>
    [System.Obsolete("Retained to avoid breaking installed product. Use IDataToolsAppHelper.")]
    public static class DataToolsUtil
    {
        /// <summary>
        /// Private flag to track if mfdatatools.exe is installed.
        /// </summary>
        private static bool g_dataToolsAppInstalled;

        /// <summary>
        /// Private flag to track if the DataToolsAppInstalled property has been initialised.
        /// </summary>
        private static bool g_propDataToolsAppInstalledSet;

        /// <summary>
        /// The name of the Data Tools executable.
        /// </summary>
        private const string DATA_TOOLS_APP_FILE_NAME = "mfdatatools.exe";

        /// <summary>
        /// Private property to track the full path to mfdatatools.exe.
        /// </summary>
        private static string g_dataToolsAppFile;

        /// <summary>
        /// Gets if mfdatatools.exe is installed.
        /// </summary>
        public static bool DataToolsAppInstalled
        {
            // Initialisation runs on the first read unless a value was assigned first.
            get
            {
                // Check to see if the property has been initialised.
                if (!g_propDataToolsAppInstalledSet)
                {
                    // If not initialise the value.
                    InitDataToolsAppInstalled();
                }

                return g_dataToolsAppInstalled;
            }
            // Assigning a value marks the flag as initialised, so the file check is skipped from
            // then on and the assigned value is returned.
            set
            {
                // If a manual value is set for this property make sure it is flagged as initialised.
                g_propDataToolsAppInstalledSet = true;
                g_dataToolsAppInstalled = value;
            }
        }

        /// <summary>
        /// Gets the full path to mfdatatools.exe.
        /// </summary>
        public static string DataToolsAppFileName
        {
            get
            {
                // Check to see if the property has been initialised.
                if (!g_propDataToolsAppInstalledSet)
                {
                    // If not initialise the value.
                    InitDataToolsAppInstalled();
                }

                return g_dataToolsAppFile;
            }

            set
            {
                g_dataToolsAppFile = value;
            }
        }

        /// <summary>
        /// Helper function to calculate if the Data Tools executable has been installed.
        /// </summary>
        private static void InitDataToolsAppInstalled()
        {
            // Starts as not installed. It stays false, with the path unchanged, when the bin path
            // is null or empty.
            g_dataToolsAppInstalled = false;

            // Check to see that the environment variable set by the Dot Net Installer is ready to use.
            if (!string.IsNullOrEmpty(NativeMethods.DataToolsBinPath))
            {
                // Installed means the file exists at "<bin path>\mfdatatools.exe". File.Exists
                // returns false rather than throwing for an invalid or inaccessible path.
                g_dataToolsAppFile = System.IO.Path.Combine(NativeMethods.DataToolsBinPath, DATA_TOOLS_APP_FILE_NAME);
                g_dataToolsAppInstalled = System.IO.File.Exists(g_dataToolsAppFile);
            }
        }
    }
}
