namespace QuabeVex.CTF.Viewer.UI.Resources {
    /// <summary>
    ///   A strongly-typed resource class for src/Resources/PropertyDescriptions.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PropertyDescriptions {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal PropertyDescriptions() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.CTF.Viewer.UI.Resources.PropertyDescriptions", typeof(PropertyDescriptions).Assembly);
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

        internal static string APP_DOMAIN {
            get {
                return ResourceManager.GetString("APP_DOMAIN", resourceCulture);
            }
        }

        internal static string COMMAND_LINE {
            get {
                return ResourceManager.GetString("COMMAND_LINE", resourceCulture);
            }
        }

        internal static string COMPONENT {
            get {
                return ResourceManager.GetString("COMPONENT", resourceCulture);
            }
        }

        internal static string COMPUTER_NAME {
            get {
                return ResourceManager.GetString("COMPUTER_NAME", resourceCulture);
            }
        }

        internal static string CREATION_DATE {
            get {
                return ResourceManager.GetString("CREATION_DATE", resourceCulture);
            }
        }

        internal static string CREATION_TIME {
            get {
                return ResourceManager.GetString("CREATION_TIME", resourceCulture);
            }
        }

        internal static string EVENT {
            get {
                return ResourceManager.GetString("EVENT", resourceCulture);
            }
        }

        internal static string EVENT_DATA {
            get {
                return ResourceManager.GetString("EVENT_DATA", resourceCulture);
            }
        }

        internal static string EVENT_ID {
            get {
                return ResourceManager.GetString("EVENT_ID", resourceCulture);
            }
        }

        internal static string LEVEL {
            get {
                return ResourceManager.GetString("LEVEL", resourceCulture);
            }
        }

        internal static string OPERATING_SYSTEM {
            get {
                return ResourceManager.GetString("OPERATING_SYSTEM", resourceCulture);
            }
        }

        internal static string PROCESS {
            get {
                return ResourceManager.GetString("PROCESS", resourceCulture);
            }
        }

        internal static string RUN_UNIT {
            get {
                return ResourceManager.GetString("RUN_UNIT", resourceCulture);
            }
        }

        internal static string THREAD {
            get {
                return ResourceManager.GetString("THREAD", resourceCulture);
            }
        }

        internal static string TRACE_DATE {
            get {
                return ResourceManager.GetString("TRACE_DATE", resourceCulture);
            }
        }

        internal static string TRACE_TIME {
            get {
                return ResourceManager.GetString("TRACE_TIME", resourceCulture);
            }
        }
    }
}
