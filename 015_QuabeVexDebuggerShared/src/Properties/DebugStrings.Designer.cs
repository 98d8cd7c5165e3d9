namespace QuabeVex.Debugger.Shared.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DebugStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DebugStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.Debugger.Shared.Properties.DebugStrings", typeof(DebugStrings).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A fatal error occurred in the debugger. The debug session ends..
        /// </summary>
        public static string fatalError {
            get {
                return ResourceManager.GetString("fatalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thread.
        /// </summary>
        public static string noThreadName {
            get {
                return ResourceManager.GetString("noThreadName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbols loaded..
        /// </summary>
        public static string symbolSearchLoaded {
            get {
                return ResourceManager.GetString("symbolSearchLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbols not loaded..
        /// </summary>
        public static string symbolSearchNotLoaded {
            get {
                return ResourceManager.GetString("symbolSearchNotLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skipped loading symbols..
        /// </summary>
        public static string symbolSearchSkipped {
            get {
                return ResourceManager.GetString("symbolSearchSkipped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol file not found..
        /// </summary>
        public static string symbolSearchNotFound {
            get {
                return ResourceManager.GetString("symbolSearchNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The symbol file is from an incompatible version..
        /// </summary>
        public static string symbolSearchIncompatible {
            get {
                return ResourceManager.GetString("symbolSearchIncompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The symbol file is for a different bitness..
        /// </summary>
        public static string symbolSearchWrongBitism {
            get {
                return ResourceManager.GetString("symbolSearchWrongBitism", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The symbol file does not match the module..
        /// </summary>
        public static string symbolSearchDoesNotMatch {
            get {
                return ResourceManager.GetString("symbolSearchDoesNotMatch", resourceCulture);
            }
        }
    }
}
