namespace QuabeVex.CES.CommonResources.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuabeVex.CES.CommonResources.Properties.Resources", typeof(Resources).Assembly);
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
        
        public static string strAddFail {
            get {
                return ResourceManager.GetString("strAddFail", resourceCulture);
            }
        }
        
        public static string strAuthNwLic {
            get {
                return ResourceManager.GetString("strAuthNwLic", resourceCulture);
            }
        }
        
        public static string strCommMF {
            get {
                return ResourceManager.GetString("strCommMF", resourceCulture);
            }
        }
        
        public static string strCommuteFail {
            get {
                return ResourceManager.GetString("strCommuteFail", resourceCulture);
            }
        }
        
        public static string strDuplicatesIgnored {
            get {
                return ResourceManager.GetString("strDuplicatesIgnored", resourceCulture);
            }
        }
        
        public static string strExceptionOccured {
            get {
                return ResourceManager.GetString("strExceptionOccured", resourceCulture);
            }
        }
        
        public static string strGatherLicInfo {
            get {
                return ResourceManager.GetString("strGatherLicInfo", resourceCulture);
            }
        }
        
        public static string strInstallLicFail {
            get {
                return ResourceManager.GetString("strInstallLicFail", resourceCulture);
            }
        }
        
        public static string strInvalidLicString {
            get {
                return ResourceManager.GetString("strInvalidLicString", resourceCulture);
            }
        }
        
        public static string strInvalidLock {
            get {
                return ResourceManager.GetString("strInvalidLock", resourceCulture);
            }
        }
        
        public static string strLSconnectF {
            get {
                return ResourceManager.GetString("strLSconnectF", resourceCulture);
            }
        }
        
        public static string strReadLicFile {
            get {
                return ResourceManager.GetString("strReadLicFile", resourceCulture);
            }
        }
        
        public static string strRemoveLicFail {
            get {
                return ResourceManager.GetString("strRemoveLicFail", resourceCulture);
            }
        }
        
        public static string strRetCodeInvalid {
            get {
                return ResourceManager.GetString("strRetCodeInvalid", resourceCulture);
            }
        }
        
        public static string strRetrieveAPLicInfo {
            get {
                return ResourceManager.GetString("strRetrieveAPLicInfo", resourceCulture);
            }
        }
        
        public static string strRetrieveAuthInfo {
            get {
                return ResourceManager.GetString("strRetrieveAuthInfo", resourceCulture);
            }
        }
        
        public static string strRetrieveAuthInfo1 {
            get {
                return ResourceManager.GetString("strRetrieveAuthInfo1", resourceCulture);
            }
        }
        
        public static string strRetrieveAuthInfoNoMsg {
            get {
                return ResourceManager.GetString("strRetrieveAuthInfoNoMsg", resourceCulture);
            }
        }
        
        public static string strRetrieveAuthInfoNoMsg1 {
            get {
                return ResourceManager.GetString("strRetrieveAuthInfoNoMsg1", resourceCulture);
            }
        }
        
        public static string strRetrieveLicInfo {
            get {
                return ResourceManager.GetString("strRetrieveLicInfo", resourceCulture);
            }
        }
        
        public static string strReturnFail {
            get {
                return ResourceManager.GetString("strReturnFail", resourceCulture);
            }
        }
        
        public static string strReturnFailTryAgain {
            get {
                return ResourceManager.GetString("strReturnFailTryAgain", resourceCulture);
            }
        }
        
        public static string strRevFail {
            get {
                return ResourceManager.GetString("strRevFail", resourceCulture);
            }
        }
        
        public static string strRevokeAlreadyRevoked {
            get {
                return ResourceManager.GetString("strRevokeAlreadyRevoked", resourceCulture);
            }
        }
        
        public static string strUpdateIniFileFail {
            get {
                return ResourceManager.GetString("strUpdateIniFileFail", resourceCulture);
            }
        }
        
        public static string strWriteLicFile {
            get {
                return ResourceManager.GetString("strWriteLicFile", resourceCulture);
            }
        }
    }
}
