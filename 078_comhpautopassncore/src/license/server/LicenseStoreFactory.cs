using com.hp.autopassn.core.config;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.license.server {
    /// <summary>
    /// Factory class to generate in-memory license stores
    /// </summary>
    public class LicenseStoreFactory {
        /// <summary>
        /// Default constructor
        /// </summary>
        public LicenseStoreFactory() {
        }
    }
}
