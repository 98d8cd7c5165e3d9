namespace QuabeVex.CTF.Viewer.UI.Resources {
    /// <summary>
    ///   A strongly-typed resource class for src/Resources/Main.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Main {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Main() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.CTF.Viewer.UI.Resources.Main", typeof(Main).Assembly);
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

        internal static string MESSAGE_FILE_NOT_EXIST {
            get {
                return ResourceManager.GetString("MESSAGE_FILE_NOT_EXIST", resourceCulture);
            }
        }

        internal static string MESSAGE_FIND_OPERATION_ACTIVE {
            get {
                return ResourceManager.GetString("MESSAGE_FIND_OPERATION_ACTIVE", resourceCulture);
            }
        }

        internal static string MESSAGE_FIND_OPERATION_CANCELLED {
            get {
                return ResourceManager.GetString("MESSAGE_FIND_OPERATION_CANCELLED", resourceCulture);
            }
        }

        internal static string MESSAGE_FIND_OPERATION_NOT_FOUND {
            get {
                return ResourceManager.GetString("MESSAGE_FIND_OPERATION_NOT_FOUND", resourceCulture);
            }
        }

        internal static string MESSAGE_FIND_OPERATION_SUCCESS {
            get {
                return ResourceManager.GetString("MESSAGE_FIND_OPERATION_SUCCESS", resourceCulture);
            }
        }

        internal static string MESSAGE_LOAD_ERROR {
            get {
                return ResourceManager.GetString("MESSAGE_LOAD_ERROR", resourceCulture);
            }
        }

        internal static string MESSAGE_LOADING_ANNOTATION_FILE {
            get {
                return ResourceManager.GetString("MESSAGE_LOADING_ANNOTATION_FILE", resourceCulture);
            }
        }

        internal static string MESSAGE_LOADING_TRACE_ENTRIES {
            get {
                return ResourceManager.GetString("MESSAGE_LOADING_TRACE_ENTRIES", resourceCulture);
            }
        }

        internal static string MESSAGE_OPEN_FILE_DIALOG_FILTER {
            get {
                return ResourceManager.GetString("MESSAGE_OPEN_FILE_DIALOG_FILTER", resourceCulture);
            }
        }

        internal static string MESSAGE_TITLE_CTF_VIEWER {
            get {
                return ResourceManager.GetString("MESSAGE_TITLE_CTF_VIEWER", resourceCulture);
            }
        }

        internal static string MESSAGE_TITLE_OPEN_ACTIVE_TRACE_FILE {
            get {
                return ResourceManager.GetString("MESSAGE_TITLE_OPEN_ACTIVE_TRACE_FILE", resourceCulture);
            }
        }

        internal static string MESSAGE_TITLE_OPEN_TRACE_FILE {
            get {
                return ResourceManager.GetString("MESSAGE_TITLE_OPEN_TRACE_FILE", resourceCulture);
            }
        }

        internal static string TITLE_FIND_IN {
            get {
                return ResourceManager.GetString("TITLE_FIND_IN", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ctfid {
            get {
                object obj = ResourceManager.GetObject("ctfid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
