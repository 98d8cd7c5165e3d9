/*
 * Holds the runtime configuration of one copy. loadProperties takes a key/value property set and
 * checks its paths, falling back to another group's configuration from ConfigurationManager when a
 * path is missing. Under the data directory it makes the log folder, backup file, commuter license
 * file and a separate autopassn.properties file, then pushes crypto keys, proxy,
 * certificate-validation and license-server settings into shared static state. Two property sets
 * are kept: the main one behind getValue and setValue, and the autopassn.properties one behind the
 * AutopassProperty methods, whose file path loadProperties records under a main-set key.
 * commuterSecretKey builds the commuter objects by reflection and reads the properties loaded
 * before it.
 */
namespace com.hp.autopassn.core.config {
    using System;
    using System.IO;
    using System.Reflection;
    using System.Globalization;
    using System.Net;

    using com.hp.autopassn.common.message;
    using com.hp.autopassn.common.cf.net;
    using com.hp.autopassn.exception;
    using com.hp.autopassn.exception.config;
    using com.hp.autopassn.services.crypto;
    using com.hp.autopassn.services.logger;
    using com.hp.autopassn.common.util;
    using com.hp.autopassn.core.license.commuter;
    using com.hp.autopassn.bean;
    using com.hp.autopassn.core.registry;
    using com.hp.autopassj.common.cf.common;

    public sealed class AutopassNConfigData {

        private static readonly Assembly PACKAGE = typeof(com.hp.autopassn.core.config.AutopassNConfigData).Assembly;
        private static readonly string CLASS = typeof(com.hp.autopassn.core.config.AutopassNConfigData).FullName;
        /// <summary>
        /// Static and reassigned inside loadProperties, so a load in any instance changes the
        /// message source every instance uses.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(typeof(com.hp.autopassn.core.config.AutopassNConfigData).FullName);

        /// <summary>
        /// Main property set: replaced whole by loadProperties or setAutopassJProperties, read
        /// through getValue, and written back with derived paths such as the commuter file, log
        /// folder, backup file and autopassn.properties path.
        /// </summary>
        private Properties s_autopassjProperties = new Properties();
        /// <summary>
        /// Contents of the autopassn.properties file under the data directory, loaded in
        /// loadProperties and written back by saveAutopassProperty.
        /// </summary>
        private Properties s_autopassProperties = new Properties();
        private bool s_isAutoPassJConfigured = false;
        /// <summary>
        /// Underscore form of the current culture name, e.g. en_US, set by setUserDefinedLocale.
        /// </summary>
        private string s_autopassJLocale = DefaultValues.AutopassJDefaultLocale;

        /// <summary>
        /// Starts at 2 and changes only when autopassn.enable.crypto.type parses as an integer.
        /// </summary>
        private int enableAutoPassCryptoType = 2;
        private CommuterDataSource m_commuterDataSource = null;
        private CommuterSecretKey m_commuterSecretKey = null;
        private CultureInfo currentCulture = null;

        /// <summary>
        /// Both names are relative and are joined to the data directory.
        /// </summary>
        private string LOG_DIRECTORY = "log";
        private string BACKUP_FILE_NAME = ".backup";

        private string symmetricKey = null;
        private Stream publicCertificate = null;
        private bool isAutoPassDefaultProvider = true;
        private string commonName = null;

        private bool useProxyDirectConnection = false;
        private bool proxyAuthEnabled = false;
        private bool usageDbPersistanceStoreEnabled = false;
        private bool allowFutureDatedLicenseInstallation = false;
        /// <summary>
        /// Stays null unless the compatible-version key holds non-blank text.
        /// </summary>
        private string compatibleAplsVersion;

        public string CommonName {
            get {
                return commonName;
            }
            set{
                commonName = value;
            }
        }

        /// <summary>
        /// Steps run in a fixed order: group name first, needed by every path fallback; then locale
        /// and messages; then the data directory, needed by every later path; license and commuter
        /// files; cluster address; log folder; autopassn.properties; backup file; and last keys,
        /// certificate, proxy and flags. Any step can throw and stop the rest, leaving fields set
        /// by earlier steps in place.
        /// </summary>
        public void loadProperties(Properties argAutopassJProperties) {
            String sTheMethodName = MethodBase.GetCurrentMethod().Name;
            // A null set is rejected with code 2011 before it can replace the current set.
            if (NullUtils.isNull(argAutopassJProperties)) {
                MESSAGES = MessageFactory.getMessageSource();
                throw new PathConfigureFailedException(2011,
                    MESSAGES.getFormattedMessage("exception.config.file.missing", argAutopassJProperties));
            }
            s_autopassjProperties = argAutopassJProperties;

            String sGroup = getValue("autopassn.copy.group");

            // An empty group name becomes the default group; a null one stays null, which turns
            // off every group-based fallback below.
            if ((sGroup != null) && sGroup.Equals("")) {
                sGroup = "AUTOPASS_DEFAULT_GROUP";
            }

            //set the locale as defined in the properties file
            setUserDefinedLocale();

            //re-initialize the MESSAGES with new locale
            MESSAGES = MessageFactory.getMessageSource();

            LOG.debug(sTheMethodName, MESSAGES.getMessage("info.configure.autopassj"));

            String sDataDir = getValue("autopassn.data.dir");

            //checking data dir
            if (!validatePath(sDataDir)) {
                // When the configured data directory does not exist, the group's configuration
                // supplies one; without a group configuration holding config data the load fails
                // with 2004.
                if ((sGroup != null) && (ConfigurationManager.getConfiguration(sGroup) != null) &&
                    (ConfigurationManager.getConfiguration(sGroup).getAutopassJConfigData() != null)) {
                    sDataDir = ConfigurationManager.getConfiguration(sGroup).getConfigurationManager().getDataDir();
                }
                else {
                    throw new PathConfigureFailedException(
                        2004,
                        MESSAGES.getFormattedMessage("exception.data.dir.missing", sDataDir));
                }
            }
            LOG.debug(sTheMethodName, MESSAGES.getFormattedMessage("info.found.data.dir", sDataDir));

            //checking licence file

            String sDSLicensePresent = null;
            if (argAutopassJProperties.getProperty("ds_license_present") != null) {
                sDSLicensePresent = argAutopassJProperties.getProperty("ds_license_present");
            }
            // License-file checks are skipped when ds_license_present is Y in either case, e.g.
            // "y" or "Y"; "yes" or a missing key keeps them.
            if ((null == sDSLicensePresent) || !(sDSLicensePresent.ToUpper().Equals("Y"))) {
                String sLicenseFilePath = getValue("autopassn.license.file");

                if (!validatePath(sLicenseFilePath)) {
                    String sU_LicSourceType = getValue("autopassn.license.datasource.type");
                    String sU_LicSourceTypeDefault = DefaultValues.DefaultLicenseDataSourceType;
                    // A missing license file matters only for a missing or default data-source
                    // type: then the group's license file path is taken if the group has a license
                    // store, else the load fails with 5994. With any other type the path is just
                    // logged.
                    if (sU_LicSourceType == null || (sU_LicSourceType.ToLower().Equals(sU_LicSourceTypeDefault.ToLower()))) {
                        if ((sGroup != null) && (ConfigurationManager.getConfiguration(sGroup) != null) &&
                            (ConfigurationManager.getConfiguration(sGroup).getLicenseStore() != null)) {
                            sLicenseFilePath = ConfigurationManager.getConfiguration(sGroup).getAutopassJConfigData().getValue(
                            "autopassn.license.file");
                        }
                        else {
                            throw new PathConfigureFailedException(5994, MESSAGES.getFormattedMessage("exception.license.file.missing", sLicenseFilePath));
                        }
                    }
                }
                LOG.debug(sTheMethodName, MESSAGES.getFormattedMessage("info.found.lic.file", sLicenseFilePath));
            }

            //Checking commuter lic. path

            String sU_CommuteLicenceFilePath = getValue("autopassn.commuter.license.file");

            if (!validatePath(sU_CommuteLicenceFilePath)) {

                // Both null and empty count as no custom commuter data source.
                bool bEndPointDsImplNotConfigued = (null == getValue("autopassn.concurrent.license.commuter.datasource.impl")) ||
                    (getValue("autopassn.concurrent.license.commuter.datasource.impl").Equals(""));

                if (bEndPointDsImplNotConfigued) {
                    // A group with a license store needs no local commuter file, so nothing is
                    // created.
                    if ((sGroup != null) && (ConfigurationManager.getConfiguration(sGroup) != null) && (ConfigurationManager.getConfiguration(sGroup).getLicenseStore() != null)) {
                        //skipping to create commuter license file in default loc.
                    }
                    else {
                        // The default commuter file is made in the data directory and its path
                        // written back into the main set, so commuterSecretKey finds it under the
                        // same key.
                        sU_CommuteLicenceFilePath = FileUtils.getFilePath(sDataDir, DefaultValues.getDefaultCommuterLicenseFileName());
                        LOG.debug(sTheMethodName, MESSAGES.getFormattedMessage("info.commuter.license.file.creation", sU_CommuteLicenceFilePath));

                        try {
                            FileUtils.createFile(sDataDir, DefaultValues.getDefaultCommuterLicenseFileName());
                            try {
                                s_autopassjProperties.setProperty("autopassn.commuter.license.file", sU_CommuteLicenceFilePath);
                            }
                            catch (Exception e) {
                                throw new PathConfigureFailedException(2017,
                                                MESSAGES.getFormattedMessage(
                                                "info.failed.permission",
                                                sU_CommuteLicenceFilePath));
                            }
                        }
                        catch (Exception e) {
                            // A failure to create the file or to record its path ends as code
                            // 2017.
                            throw new PathConfigureFailedException(2017,
                            MESSAGES.getFormattedMessage(
                            "info.failed.create",
                            sU_CommuteLicenceFilePath));
                        }
                    }
                }
            }
            //validate wildcard character 

            String argThehostName = getValue("autopassn.cluster.ip");
            if (!checkForWildcard(argThehostName)) {
                throw new PathConfigureFailedException(2005,
                    MESSAGES.getFormattedMessage("exception.cluster.ip.invalid", argThehostName));
            }
            LOG.debug(sTheMethodName, MESSAGES.getFormattedMessage("info.cluster.ip", argThehostName));

            // Existence is read before createLogDir so that write permission is set only on a
            // folder this call made; a permission failure gives 2008.
            FileInfo dir = new FileInfo(FileUtils.getFilePath(sDataDir, LOG_DIRECTORY));

            bool sDirFlag = dir.Exists;

            //checking log dir
            String sLogDir = createLogDir(sDataDir, LOG_DIRECTORY);

            LOG.debug(sTheMethodName, MESSAGES.getFormattedMessage("info.created.log.folder", sLogDir));

            if (!sDirFlag) {
                try {
                    FileUtils.setWritePermission(sLogDir);
                }
                catch (Exception e) {
                    throw new PathConfigureFailedException(2008,
                        MESSAGES.getFormattedMessage("info.failed.permission.Directory", sLogDir));
                }
            }

            String autopassPropertiesFilePath = null;
            try {
                // The file's path is stored in the main set before loading, and
                // saveAutopassProperty later writes to that stored path; a failure to create,
                // record or load gives 7073.
                autopassPropertiesFilePath = FileUtils.createFile(sDataDir, DefaultValues.getDefaultAutopassPropertyFileName());

                //including autopassn.properties
                s_autopassjProperties.setProperty("autopass.autopass.properties", autopassPropertiesFilePath);
                s_autopassProperties.load(autopassPropertiesFilePath);
            }
            catch (Exception e) {
                throw new PathConfigureFailedException(7073,
                    MESSAGES.getFormattedMessage("info.failed.create.autopass.peoperty", autopassPropertiesFilePath));
            }

            //backup file
            bool backupFilePresent = validatePath(FileUtils.getFilePath(sDataDir, BACKUP_FILE_NAME));
            // Presence is checked before createBackupFile, as with the log folder, so permission
            // is set only on a new backup file; a create failure gives 2012 and a permission
            // failure 5983.
            String backupFilePath = createBackupFile(sDataDir, BACKUP_FILE_NAME);

            LOG.debug("loadProperties", MESSAGES.getFormattedMessage("info.created.backup.file", backupFilePath));

            if (!backupFilePresent) {
                try {
                    FileUtils.setWritePermission(backupFilePath);
                }
                catch (Exception e) {
                    throw new PathConfigureFailedException(5983,
                        MESSAGES.getFormattedMessage("info.failed.permission", backupFilePath));
                }
            }

            // The derived log and backup paths replace whatever those keys held, so callers read
            // the actual locations through getValue.
            s_autopassjProperties.setProperty("autopassn.log.dir", sLogDir);
            s_autopassjProperties.setProperty("autopassn.backup.file", backupFilePath);

            // Set once every path step is done; the key, certificate and proxy steps after it can
            // still throw.
            s_isAutoPassJConfigured = true;

            string autoPassCryptoType = getValue("autopassn.enable.crypto.type");
            // E.g. "3" sets type 3, while "abc" logs an error and keeps the earlier value, 2 on a
            // new instance; an empty or missing key leaves it as it is.
            if (autoPassCryptoType != null && autoPassCryptoType.Length != 0) {
                try {
                    setEnableAutoPassCryptoType(Int32.Parse(autoPassCryptoType));
                } catch (FormatException) {
                    LOG.error("loadProperties", "Trying to assign invalid number to ENABLE_CRYPTO_TYPE so we are setting to default ENABLE_CRYPTO_TYPE");
                }
            }

            // A non-blank symmetric key is kept as read through getValue and registered with the
            // crypto service.
            if(getValue("autopassn.symmetric.key") != null && getValue("autopassn.symmetric.key").Trim().Length > 0){
                symmetricKey = getValue("autopassn.symmetric.key");
                HPCrypto.addSecretkey(symmetricKey);
            }

            // The common name is read before the certificate step, which passes CommonName to
            // addPublicKey and replaces it with the returned value.
            if (getValue("autopassn.comman.name") != null && getValue("autopassn.comman.name").Trim().Length > 0) {
                CommonName = getValue("autopassn.comman.name");
            }

            if(getValue("autopassn.public.certificate.path") != null && getValue("autopassn.public.certificate.path").Trim().Length > 0){
                String publicCertificatePath = getValue("autopassn.public.certificate.path");
                // A missing certificate file fails with 8023 before opening; a
                // FileNotFoundException while opening is reported with the same code.
                if (!FileUtils.checkIfFileExists(publicCertificatePath)) {
                    throw new PathConfigureFailedException(8023,
                        MESSAGES.getFormattedMessage("exception.public.certificate.path.missing", publicCertificatePath));
                }
                try {
                    // The opened stream is kept in publicCertificate and exposed through
                    // PublicCertificate.
                    publicCertificate = new FileStream(publicCertificatePath, FileMode.Open);
                }
                catch (FileNotFoundException ex) {
                    throw new PathConfigureFailedException(8023, ex.Message);
                }

                CommonName = HPCrypto.addPublicKey(publicCertificate, CommonName);
            }

            // At priority # 1 need to use the actual System Info used for Proxy Configuration
            // If that is not available,
            //      - to use system info OR 
            //      - to use equal system configuration as defined in autopassn.properties
            //
            // If System Proxy OR AutoPassN Proxy is available, follow procedure # 1 OR # 2
            // Otherwise, to connect directly
            String proxyUseDirectConnection = getValue("autopassn.client.proxy.use.direct.connection");
            // The main set wins; autopassn.properties is read only when the main value is null or
            // whitespace.
            if (StringUtils.isNullOrWhitespace(proxyUseDirectConnection)){
                proxyUseDirectConnection = getAutopassPropertyValue("autopassn.client.proxy.use.direct.connection");
            }
            //If use proxy parameter is available, parse the value
            if (!StringUtils.isNull(proxyUseDirectConnection)){
                // Case does not matter, e.g. "TRUE" gives true, while "yes", unparsable text or a
                // missing value gives false.
                bool retValue=Boolean.TryParse(proxyUseDirectConnection.ToLower(), out useProxyDirectConnection);
                if (!retValue){
                   useProxyDirectConnection=false;
                }
                   
            } else{
                useProxyDirectConnection=false;
            }
            
            if ( useProxyDirectConnection==false){
                LOG.debug("loadProperties() - ", "Using system PROXY configuration.");

                // See if Http Client PROXY has a PROXY IP and Port defined
                String proxyIP = getValue("autopassn.client.proxy.address");
                String proxyPort = getValue("autopassn.client.proxy.port");

                // A main-set proxy needs both address and port non-blank and becomes the shared
                // HttpClient.GlobalProxy.
                if ((StringUtils.isNullOrWhitespace(proxyIP) == false) && (StringUtils.isNullOrWhitespace(proxyPort) == false)){
                    HttpClient.GlobalProxy= ProxyHandler.getProxy(proxyIP, proxyPort);
                }

                // autopassn.properties supplies a proxy only when no global proxy is set or it is
                // the empty proxy, so a main-set proxy takes precedence.
                proxyIP = getAutopassPropertyValue("autopassn.client.proxy.address");
                proxyPort = getAutopassPropertyValue("autopassn.client.proxy.port");

                // If PROXY IP and Port are defined in AutoPassN Property
                if ((StringUtils.isNull(proxyIP) == false) && (StringUtils.isNull(proxyPort) == false)){
                    // If NOT PROXY is defined on Httpclienthandler
                    if (HttpClient.GlobalProxy == null || HttpClient.GlobalProxy == GlobalProxySelection.GetEmptyWebProxy()) {
                        if ((StringUtils.isNullOrWhitespace(proxyIP) == false) && (StringUtils.isNullOrWhitespace(proxyPort) == false)) {
                            HttpClient.GlobalProxy = ProxyHandler.getProxy(proxyIP, proxyPort);
                        }
                    }
                }
            }
            else {
                LOG.debug("loadProperties() - ", "Using DIRECT PROXY connection.");
                // Direct connection replaces any global proxy set before with the empty proxy.
                HttpClient.GlobalProxy = GlobalProxySelection.GetEmptyWebProxy();
            }

            String proxyUser = getValue("autopassn.client.proxy.user");
            String proxyCode = getValue("autopassn.client.proxy.code");
            // Credentials go on whatever global proxy is set at this point; user and code must
            // both be non-blank and are trimmed.
            if (HttpClient.GlobalProxy != null && !String.IsNullOrWhiteSpace(proxyUser) && !String.IsNullOrWhiteSpace(proxyCode)) {
                proxyAuthEnabled = true;
                HttpClient.GlobalProxy.Credentials = new NetworkCredential(proxyUser.Trim(), proxyCode.Trim());
                LOG.debug("loadProperties", "proxy authentication is used.");
            }

            String serverCertValidation = getValue("autopassn.ssl.certificate.validation");
            LOG.debug("loadProperties", "serverCertValidation configured : " + serverCertValidation);
            // Validation stays on unless the value is "false" in any case: blank or "no" keep it
            // on, "False" turns it off. The flag is static, so it affects the whole process.
            ClientTrustManager.serverCertValidation = String.IsNullOrWhiteSpace(serverCertValidation) || !String.Equals(serverCertValidation, "false", StringComparison.OrdinalIgnoreCase);

            String usageDbPersistaceStore = getValue("autopassn.enable.usage.db.persistance.store");
            LOG.debug("loadProperties", "usageDbPersistanceStoreEnabled configured as : " + usageDbPersistaceStore);
            // TryParse gives false on failure, so a missing value or text such as "1" turns this
            // off; only text parsing as true turns it on.
            Boolean.TryParse(usageDbPersistaceStore, out usageDbPersistanceStoreEnabled);

            String compatibleAplsVersion = getValue("autopassn.license.server.compatible.version");
            LOG.debug("loadProperties", "aplsCompatibleVersion configured as : " + compatibleAplsVersion);
            // The local shadows the field, hence this.; a blank value keeps any earlier version.
            if (!StringUtils.isNullOrWhitespace(compatibleAplsVersion)) {
                this.compatibleAplsVersion = compatibleAplsVersion;
            }

            String allowFutureDatedLicenseInstallationValue = getValue("autopassn.allow.future.dated.license.installation");
            LOG.debug("loadProperties", "allowFutureDatedLicenseInstallation configured as : " + allowFutureDatedLicenseInstallationValue);
            // Same rule as above: only text parsing as true turns it on.
            Boolean.TryParse(allowFutureDatedLicenseInstallationValue, out allowFutureDatedLicenseInstallation);

            String aplsSecurePassPhraseValue = getValue("autopassn.licenseserver.secure.pass.phrase");
            LOG.debug("loadProperties", "aplsSecurePassPhrase configured as : " + aplsSecurePassPhraseValue);
            bool aplsSecurePassPhrase=false;
            Boolean.TryParse(aplsSecurePassPhraseValue, out aplsSecurePassPhrase);
            // Written into static LicenseServer state, so it applies across the process, not per
            // instance.
            LicenseServer.aplsSecurePassPhrase = aplsSecurePassPhrase;
            LOG.debug("loadProperties", MESSAGES.getMessage("info.autopassj.configure.done"));
            return;
        }

        /// <summary>
        /// A configured class name is built by reflection with no arguments. Otherwise the default
        /// text data source is built with the commuter license file path as its one constructor
        /// argument, and the default secret-key class with none. Names go through Type.GetType, so
        /// an unknown name, or an unqualified one from another assembly, gives null and creation
        /// fails. Every failure is rethrown as 10781 with the original message, and objects already
        /// held are kept when no class is configured.
        /// </summary>
        public void commuterSecretKey() {
            string sU_CommuteLicenceFilePath = getValue("autopassn.commuter.license.file");
            try {
                string commuterDataSourceImpl = "com.hp.autopassn.core.license.commuter.CommuterTextDataSource";
                string licenceCommuterSecretKeyImpl = "com.hp.autopassn.core.registry.LicenseTracking";

                if (getValue("autopassn.concurrent.license.commuter.datasource.impl") != null) {
                    commuterDataSourceImpl = getValue("autopassn.concurrent.license.commuter.datasource.impl");
                    m_commuterDataSource = (CommuterDataSource)(System.Activator.CreateInstance(System.Type.GetType(commuterDataSourceImpl)));
                }
                if (getValue("autopassn.concurrent.license.commuter.secret.key.impl") != null) {
                    licenceCommuterSecretKeyImpl = getValue("autopassn.concurrent.license.commuter.secret.key.impl");
                    m_commuterSecretKey = (CommuterSecretKey)(System.Activator.CreateInstance(System.Type.GetType(licenceCommuterSecretKeyImpl)));
                }
                if (m_commuterDataSource == null) {
                    m_commuterDataSource = (CommuterDataSource)(System.Activator.CreateInstance(System.Type.GetType(commuterDataSourceImpl), sU_CommuteLicenceFilePath));
                }
                if (m_commuterSecretKey == null) {
                    m_commuterSecretKey = (CommuterSecretKey)(System.Activator.CreateInstance(System.Type.GetType(licenceCommuterSecretKeyImpl)));
                }
            }
            catch (Exception ex) {
                throw new AutopassNException(10781, ex.Message);
            }
        }

        /// <summary>
        /// Blank input counts as valid so that an unset cluster address does not fail the load.
        /// </summary>
        private bool checkForWildcard(string argClusterIP) {
            bool status = true;
            if (!StringUtils.isNullOrWhitespace(argClusterIP)) {
                status = !(argClusterIP.Contains("*") || argClusterIP.Contains("/"));
            }
            return status;
        }
        private bool validatePath(string argThePath) {
            return FileUtils.checkIfFileExists(argThePath);
        }

        private string createBackupFile(string argParentFolder, string argFileToCreate) {
            string sPath = null;
            try {
                sPath = FileUtils.createFile(argParentFolder, argFileToCreate);
            }
            catch (Exception e) {
                throw new PathConfigureFailedException(2012,
                    MESSAGES.getFormattedMessage("exception.creating.backup.file", argParentFolder, argFileToCreate));
            }
            return sPath;
        }

        /// <summary>
        /// Returns the path FileUtils reports for the folder; any failure becomes 2013, naming both
        /// folder and parent.
        /// </summary>
        private string createLogDir(string argParentFolder, string argChildFolder) {
            string sPath = null;
            try {
                sPath = FileUtils.createFolder(argParentFolder, argChildFolder);
            }
            catch (Exception e) {
                throw new PathConfigureFailedException(2013,
                    MESSAGES.getFormattedMessage("exception.folder.create", argChildFolder, argParentFolder));
            }
            return sPath;
        }

        public bool AutoPassJConfigured {
            get {
                return s_isAutoPassJConfigured;
            }
            set {
                s_isAutoPassJConfigured = value;
            }
        }

        /// <summary>
        /// Every read of the main set goes through here, so values checked in loadProperties are
        /// passed through StringUtils.trimText first.
        /// </summary>
        public String getValue(String argKey) {
            String sValue = s_autopassjProperties.getProperty(argKey);
            return StringUtils.trimText(sValue);
        }

        /// <summary>
        /// Method to set values to autopassn.properties
        /// </summary>
        public void setAutopassPropertyValue(string argKey, string argValue) {
            s_autopassProperties.setProperty(argKey, argValue);
        }

        /// <summary>
        /// Method to fetch value from autopassn.properties
        /// </summary>
        public string getAutopassPropertyValue(string argKey) {
            string getValue = s_autopassProperties.getProperty(argKey);
            // Null stays null and other values are trimmed, e.g. " true " reads as "true".
            return getValue != null ? getValue.Trim() : null;
        }

        /// <summary>
        /// Method to store values into autopassn.properties
        /// </summary>
        public bool saveAutopassProperty() {
            // Locks on the type object, so saves from any instance in the process run one at a
            // time. Writes to the path stored under autopass.autopass.properties; an exception
            // from store propagates rather than giving false.
            lock (typeof(AutopassNConfigData)) {
                bool successOrFaliure = false;
                s_autopassProperties.store(getValue("autopass.autopass.properties"), null); ;
                successOrFaliure = true;
                return successOrFaliure;
            }
        }

        public void setValue(String argKey, String argValue) {
            s_autopassjProperties.setProperty(argKey, argValue);
        }

        /// <summary>
        /// Turns e.g. en-US into en_US and zh-Hant-TW into zh_Hant. A name with no hyphen, such as
        /// "fr" or the invariant culture's empty name, gives one element, so reading index 1 throws
        /// and the default locale is used.
        /// </summary>
        private void setUserDefinedLocale() {
            try {
                currentCulture = CultureInfo.CurrentCulture;
                String[] sLocSplitArr = currentCulture.Name.Split('-');

                s_autopassJLocale = sLocSplitArr[0] + "_" + sLocSplitArr[1];
            }
            catch (Exception ee) {
                currentCulture = CultureInfo.CurrentCulture;
                s_autopassJLocale = DefaultValues.AutopassJDefaultLocale;
            }
        }

        public String getUserDefinedLocale() {
            return s_autopassJLocale;
        }

        public Properties getAutopassJProperties() {
            return s_autopassjProperties;
        }

        /// <summary>
        /// Replaces the main set without any of loadProperties' checks or derived paths.
        /// </summary>
        public void setAutopassJProperties(Properties argProperties) {
            s_autopassjProperties = argProperties;
        }

        /// <summary>
        /// Null until commuterSecretKey has run.
        /// </summary>
        public CommuterDataSource getCommuterDataSourceImpl() {
            return m_commuterDataSource;
        }

        public CommuterSecretKey getCommuterSecretKeyImpl() {
            return m_commuterSecretKey;
        }

        public int getEnableAutoPassCryptoType() {
            return enableAutoPassCryptoType;
        }

        public void setEnableAutoPassCryptoType(int argEnableAutoPassCryptoType) {
            enableAutoPassCryptoType = argEnableAutoPassCryptoType;
        }

        public string SymmetricKey {
            get { return symmetricKey; }
            set { symmetricKey = value; }
        }

        public Stream PublicCertificate {
            get { return publicCertificate; }
            set { publicCertificate = value; }
        }

        public bool IsAutoPassDefaultProvider {
            get {
                return isAutoPassDefaultProvider;
            }
        }

        /// <summary>
        /// Reads the shared global proxy, so it shows the latest value set by any instance or other
        /// code.
        /// </summary>
        public IWebProxy AutoPassProxy {
            get {
                return HttpClient.GlobalProxy;
            }
        }

        /// <summary>
        /// The setter changes only this flag; the global proxy chosen in loadProperties stays as it
        /// is.
        /// </summary>
        public bool UseProxyDirectConnection {
            get {
                return useProxyDirectConnection;
            }

            set {
                useProxyDirectConnection = value;
            }
        }

        public bool ProxyAuthEnabled {
            get { return proxyAuthEnabled; }
        }

        public bool UsageDbPersistanceStoreEnabled {
            get {
                return usageDbPersistanceStoreEnabled;
            }
        }

        public bool AllowFutureDatedLicenseInstallation {
            get {
                return allowFutureDatedLicenseInstallation;
            }
        }

        public string CompatibleAplsVersion {
            get {
                return compatibleAplsVersion;
            }
        }
    }
}
