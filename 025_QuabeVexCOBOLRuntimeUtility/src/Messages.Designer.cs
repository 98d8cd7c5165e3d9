namespace QuabeVex.COBOL.Runtime.Utility {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.COBOL.Runtime.Utility.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BANNER {
            get {
                return ResourceManager.GetString("BANNER", resourceCulture);
            }
        }
        
        internal static string COPYRIGHT {
            get {
                return ResourceManager.GetString("COPYRIGHT", resourceCulture);
            }
        }
        
        internal static string CTF_AZURE_LIST_TABLE_COL {
            get {
                return ResourceManager.GetString("CTF_AZURE_LIST_TABLE_COL", resourceCulture);
            }
        }
        
        internal static string CTF_AZURE_LIST_TRACE_CREATED_COL {
            get {
                return ResourceManager.GetString("CTF_AZURE_LIST_TRACE_CREATED_COL", resourceCulture);
            }
        }
        
        internal static string CTF_AZURE_LIST_TRACE_TYPE_COL {
            get {
                return ResourceManager.GetString("CTF_AZURE_LIST_TRACE_TYPE_COL", resourceCulture);
            }
        }
        
        internal static string CTF_AZURE_TRACE_TYPE_BINSTORAGE {
            get {
                return ResourceManager.GetString("CTF_AZURE_TRACE_TYPE_BINSTORAGE", resourceCulture);
            }
        }
        
        internal static string CTF_AZURE_TRACE_TYPE_TEXTSTORAGE {
            get {
                return ResourceManager.GetString("CTF_AZURE_TRACE_TYPE_TEXTSTORAGE", resourceCulture);
            }
        }
        
        internal static string CTF0001 {
            get {
                return ResourceManager.GetString("CTF0001", resourceCulture);
            }
        }
        
        internal static string CTF0002 {
            get {
                return ResourceManager.GetString("CTF0002", resourceCulture);
            }
        }
        
        internal static string CTF0003 {
            get {
                return ResourceManager.GetString("CTF0003", resourceCulture);
            }
        }
        
        internal static string CTF0004 {
            get {
                return ResourceManager.GetString("CTF0004", resourceCulture);
            }
        }
        
        internal static string CTF0005 {
            get {
                return ResourceManager.GetString("CTF0005", resourceCulture);
            }
        }
        
        internal static string CTF0006 {
            get {
                return ResourceManager.GetString("CTF0006", resourceCulture);
            }
        }
        
        internal static string CTF0007 {
            get {
                return ResourceManager.GetString("CTF0007", resourceCulture);
            }
        }
        
        internal static string CTF0008 {
            get {
                return ResourceManager.GetString("CTF0008", resourceCulture);
            }
        }
        
        internal static string CTF0009 {
            get {
                return ResourceManager.GetString("CTF0009", resourceCulture);
            }
        }
        
        internal static string CTF0010 {
            get {
                return ResourceManager.GetString("CTF0010", resourceCulture);
            }
        }
        
        internal static string CTF0011 {
            get {
                return ResourceManager.GetString("CTF0011", resourceCulture);
            }
        }
        
        internal static string CTF0012 {
            get {
                return ResourceManager.GetString("CTF0012", resourceCulture);
            }
        }
        
        internal static string CTF0013 {
            get {
                return ResourceManager.GetString("CTF0013", resourceCulture);
            }
        }
        
        internal static string CTFAZURE_DESCRIPTION {
            get {
                return ResourceManager.GetString("CTFAZURE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string CTFAZURE_SYNTAX {
            get {
                return ResourceManager.GetString("CTFAZURE_SYNTAX", resourceCulture);
            }
        }
    }
}
