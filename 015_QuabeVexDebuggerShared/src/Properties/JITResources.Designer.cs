namespace QuabeVex.Debugger.Shared.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class JITResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal JITResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.Debugger.Shared.Properties.JITResources", typeof(JITResources).Assembly);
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
        ///   Looks up a localized string similar to COBOL Just-In-Time Debugging.
        /// </summary>
        public static string Caption {
            get {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A processor fault.
        /// </summary>
        public static string ProcessorFault {
            get {
                return ResourceManager.GetString("ProcessorFault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A +A runtime switch request.
        /// </summary>
        public static string PlusA {
            get {
                return ResourceManager.GetString("PlusA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A debug break.
        /// </summary>
        public static string DebugBreak {
            get {
                return ResourceManager.GetString("DebugBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A wait for debugger attachment.
        /// </summary>
        public static string WaitForAttachment {
            get {
                return ResourceManager.GetString("WaitForAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Runtime error .
        /// </summary>
        public static string RuntimeError {
            get {
                return ResourceManager.GetString("RuntimeError", resourceCulture);
            }
        }
    }
}
