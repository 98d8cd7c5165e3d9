namespace QuabeVex.Modernization.KenlyGen.Properties {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.Modernization.KenlyGen.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string CannotCompile {
            get {
                return ResourceManager.GetString("CannotCompile", resourceCulture);
            }
        }

        internal static string CompileFailed {
            get {
                return ResourceManager.GetString("CompileFailed", resourceCulture);
            }
        }

        internal static string CompileTimedOut {
            get {
                return ResourceManager.GetString("CompileTimedOut", resourceCulture);
            }
        }

        internal static string DeserializationFailed {
            get {
                return ResourceManager.GetString("DeserializationFailed", resourceCulture);
            }
        }

        internal static string FailedToFind {
            get {
                return ResourceManager.GetString("FailedToFind", resourceCulture);
            }
        }

        internal static string FileHasDupDefs {
            get {
                return ResourceManager.GetString("FileHasDupDefs", resourceCulture);
            }
        }

        internal static string FileHasReservedDataNames {
            get {
                return ResourceManager.GetString("FileHasReservedDataNames", resourceCulture);
            }
        }

        internal static string FileHasReservedParaNames {
            get {
                return ResourceManager.GetString("FileHasReservedParaNames", resourceCulture);
            }
        }

        internal static string FileHasUnknownDataQualifiers {
            get {
                return ResourceManager.GetString("FileHasUnknownDataQualifiers", resourceCulture);
            }
        }

        internal static string FileMissesCpybooks {
            get {
                return ResourceManager.GetString("FileMissesCpybooks", resourceCulture);
            }
        }

        internal static string FileMissesDeclarations {
            get {
                return ResourceManager.GetString("FileMissesDeclarations", resourceCulture);
            }
        }

        internal static string KenlyErrUnreadable {
            get {
                return ResourceManager.GetString("KenlyErrUnreadable", resourceCulture);
            }
        }

        internal static string KenlyGenInitFailed {
            get {
                return ResourceManager.GetString("KenlyGenInitFailed", resourceCulture);
            }
        }

        internal static string KenlyGenMissing {
            get {
                return ResourceManager.GetString("KenlyGenMissing", resourceCulture);
            }
        }

        internal static string KenlyGenNotRead {
            get {
                return ResourceManager.GetString("KenlyGenNotRead", resourceCulture);
            }
        }

        internal static string KenlyGenOutOfDate {
            get {
                return ResourceManager.GetString("KenlyGenOutOfDate", resourceCulture);
            }
        }

        internal static string MissingVisualCobolEnv {
            get {
                return ResourceManager.GetString("MissingVisualCobolEnv", resourceCulture);
            }
        }

        internal static string SetVisualCobolEnv {
            get {
                return ResourceManager.GetString("SetVisualCobolEnv", resourceCulture);
            }
        }

        internal static string WasNotGenerated {
            get {
                return ResourceManager.GetString("WasNotGenerated", resourceCulture);
            }
        }
    }
}
