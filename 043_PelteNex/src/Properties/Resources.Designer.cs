namespace PelteNex.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PelteNex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string ApplicationTitle => ResourceManager.GetString("ApplicationTitle", resourceCulture);
        internal static string DallaTia_SaveLogFile_All_files___________XML_files____xml____xml => ResourceManager.GetString("DallaTia_SaveLogFile_All_files___________XML_files____xml____xml", resourceCulture);
        internal static string DallaTia_SaveZipFile_All_files___________ZIP_files____zip____zip => ResourceManager.GetString("DallaTia_SaveZipFile_All_files___________ZIP_files____zip____zip", resourceCulture);
        internal static string DescQuabeVexProducts => ResourceManager.GetString("DescQuabeVexProducts", resourceCulture);
        internal static string Error_writing_log_prefix => ResourceManager.GetString("Error_writing_log_prefix", resourceCulture);
        internal static string Form1_InitializeComponent_QuabeVex_Licensing => ResourceManager.GetString("Form1_InitializeComponent_QuabeVex_Licensing", resourceCulture);
        internal static string Form1_InitializeComponent_QuabeVex_Registry => ResourceManager.GetString("Form1_InitializeComponent_QuabeVex_Registry", resourceCulture);
        internal static string Form1_InitializeComponent_Value => ResourceManager.GetString("Form1_InitializeComponent_Value", resourceCulture);
        internal static string LogFilenameFilter => ResourceManager.GetString("LogFilenameFilter", resourceCulture);
        internal static string Title_Delimiter => ResourceManager.GetString("Title_Delimiter", resourceCulture);
        internal static global::System.Drawing.Icon mflogo => (global::System.Drawing.Icon)ResourceManager.GetObject("mflogo", resourceCulture);
    }
}
