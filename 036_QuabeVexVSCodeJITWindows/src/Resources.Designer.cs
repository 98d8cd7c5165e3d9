namespace QuabeVex.VSCodeJIT.Windows {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.VSCodeJIT.Windows.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arguments are missing. Use /r to register, /u to unregister, or %<pid>%<tid>%<code> to attach..
        /// </summary>
        internal static string ArgumentsMissingWindows {
            get {
                return ResourceManager.GetString("ArgumentsMissingWindows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} occurred in process {1} ({2}). Do you want to debug it with Visual Studio Code?.
        /// </summary>
        internal static string DebugPrompt {
            get {
                return ResourceManager.GetString("DebugPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registered as the COBOL just-in-time debugger..
        /// </summary>
        internal static string RegisterMessage {
            get {
                return ResourceManager.GetString("RegisterMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registration failed: administrator rights are needed..
        /// </summary>
        internal static string RegisterFailed {
            get {
                return ResourceManager.GetString("RegisterFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unregistered as the COBOL just-in-time debugger..
        /// </summary>
        internal static string UnregisterMessage {
            get {
                return ResourceManager.GetString("UnregisterMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unregistration failed: administrator rights are needed..
        /// </summary>
        internal static string UnregisterFailed {
            get {
                return ResourceManager.GetString("UnregisterFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No compatible COBOL product is installed..
        /// </summary>
        internal static string MissingCompatibleProduct {
            get {
                return ResourceManager.GetString("MissingCompatibleProduct", resourceCulture);
            }
        }
    }
}
