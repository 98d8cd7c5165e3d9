namespace QuabeVex.CTF.Viewer.UI.Resources {
    /// <summary>
    ///   A strongly-typed resource class for src/Resources/PropertyCategories.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PropertyCategories {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal PropertyCategories() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.CTF.Viewer.UI.Resources.PropertyCategories", typeof(PropertyCategories).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string PROCESS_DETAILS {
            get {
                return ResourceManager.GetString("PROCESS_DETAILS", resourceCulture);
            }
        }

        internal static string TRACE_EVENT {
            get {
                return ResourceManager.GetString("TRACE_EVENT", resourceCulture);
            }
        }
    }
}
