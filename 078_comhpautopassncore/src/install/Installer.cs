/*
 * Installs licenses into a group's license store and commuter store, and writes backups of the
 * license store. Each license install takes one path: a public method turns a string list or a
 * file into license strings, and a private addLicense or addLicenseAndGetDetails overload then
 * probes each string as XML, decrypts it with HPCrypto using the group's crypto settings, filters
 * it, and passes the accepted licenses to the LicenseStore in one call. Refusals are logged, kept
 * in licenseNotAdded, or returned in an AddLicenseResult, depending on the overload. Commuter
 * installs split metadata from each license and use the commuter store and its secret key handler
 * instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.xml;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.events;
using com.hp.autopassn.core.hplicense;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.commuter;
using com.hp.autopassn.core.license.server;
using LicenseStore = com.hp.autopassn.core.license.LicenseStore;
using com.hp.autopassn.core.notify;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.registry;
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.license;
using com.hp.autopassn.remoteCommuter;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.install
{
    /// <summary>
    /// One instance is bound to one product definition and one group for its whole life. The
    /// licenseNotAdded map and the licStringsFromDS list are instance state, so calls on the same
    /// instance share them, and results from one call stay visible to the next.
    /// </summary>
    public class Installer
    {
        /// <summary>
        /// Static field initializers run before this body, so MESSAGES is already set here; the
        /// assembly, the full type name and the logger named after that type name are filled in now
        /// and used by every method.
        /// </summary>
        static Installer()
        {
            PACKAGE = typeof(Installer).Assembly;
            CLASS = typeof(Installer).FullName;
            LOG = Logger.getLogger(CLASS);

        }


        /// <summary>
        /// Taken from ConfigurationManager.ProductDefinitionStore in the constructor and read there
        /// once to look up m_productDefinition; no other method reads it.
        /// </summary>
        private com.hp.autopassn.core.pdf.ProductDefinitionStore m_ProductDefinitionStore = null;
        /// <summary>
        /// Product definition found for the context passed to the constructor. It may be null:
        /// installInstantOn and getIOPasswordsDetails test for that, while the add paths read its
        /// SubscriptionEnabled flag and hand it to the ProductDefinitionUtility and LicenseUtility
        /// checks.
        /// </summary>
        private com.hp.autopassn.core.pdf.ProductDefinition m_productDefinition = null;
        private static readonly System.Reflection.Assembly PACKAGE;
        private static readonly string CLASS;
        /// <summary>
        /// Message source for every log line and exception text in this class; keys such as
        /// info.add.license are resolved through it, and getFormattedMessage fills in the arguments
        /// passed after the key.
        /// </summary>
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();
        /// <summary>
        /// Group name used as the key of every ConfigurationManager.getConfiguration call, so the
        /// license store, secret key store, tracking managers and crypto settings all come from
        /// this group's configuration.
        /// </summary>
        private String m_autopassGroup;
        private static readonly Logger LOG;
        /// <summary>
        /// Collects licenses refused by the count-returning addLicense overloads, either because
        /// IsApscGenerated is set while allowAPSCLickeys is false, or because the VUD, VUH or
        /// consumable tracking store is missing, each paired with the exception that explains it.
        /// Entries stay until clearLicenseException runs; Dictionary.Add throws ArgumentException
        /// if an equal License key is already present.
        /// </summary>
        private Dictionary<License, AutopassNException> licenseNotAdded = new Dictionary<License, AutopassNException>();

        /// <summary>
        /// Set by installInstantOn and by the private addCommuterLicenses from the group's
        /// configuration; the other methods fetch the configuration directly through
        /// ConfigurationManager each time they need it.
        /// </summary>
        private ConfigurationBean m_configurationBean;

        /// <summary>
        /// Working list of license strings that backUpLicense builds several times during one
        /// backup: first from the store, then from the existing backup file. Each step assigns a
        /// new list rather than clearing the old one.
        /// </summary>
        private volatile List<string> licStringsFromDS = null;

        /// <summary>
        /// Keeps the group name and resolves the product definition once here, not on each call, so
        /// every later method works with the definition found at construction.
        /// </summary>
        public Installer(System.String argProductDefinitionContext, System.String argAutopassGroup)
        {
            m_autopassGroup = argAutopassGroup;
            m_ProductDefinitionStore = ConfigurationManager.ProductDefinitionStore;
            m_productDefinition = m_ProductDefinitionStore.getProductDefinition(argProductDefinitionContext);
        }

        /// <summary>
        /// Installs every password listed in the product definition's IOPasswords without
        /// validation and with secret-key creation, then starts the secret key scheduler if needed.
        /// Through addLicense(list, false, true), licenses repeated in the list are added once,
        /// each license of password type 0 whose BIOStartFlag is false gets a secret key, and the
        /// count returned by the store is discarded.
        /// </summary>
        public virtual void installInstantOn()
        {
            // Both the null test and IOAllowed must pass; otherwise only the not-allowed message
            // is logged, and nothing is installed or thrown.
            if (com.hp.autopassn.common.util.NullUtils.isNull(m_productDefinition) != true && m_productDefinition.IOAllowed == true)
            {
                // The product definition's own list is passed on directly; the feature-filtered
                // overload below works on a copy instead.
                List<string> licenseList = m_productDefinition.IOPasswords;
                LOG.debug("installInstantOn", MESSAGES.getFormattedMessage("info.instanton.install", m_productDefinition));
                // Refreshed here because the scheduler check at the end of this method reads
                // m_configurationBean.
                m_configurationBean = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup);

                // An empty list is only logged at this point; addLicense then throws
                // LicenseInstallException 5997 for it before touching the store.
                if (licenseList.Count == 0)
                {
                    LOG.debug("installInstantOn", MESSAGES.getFormattedMessage("info.instanton.license.not.found", m_productDefinition, 0));
                }
                try
                {
                    // false turns off validation against the product and the store's validate
                    // list; true asks for a secret key for each license that reaches the end of
                    // the filters.
                    addLicense(licenseList, false, true);
                }
                catch (LicenseStoreException e)
                {
                    // A store failure is rethrown as LicenseInstallException carrying the same
                    // error details, so callers handle one exception type.
                    throw new LicenseInstallException(e.AutopassNErrorDetails);
                }
                LOG.debug("installInstantOn", MESSAGES.getFormattedMessage("info.instanton.install.done", m_productDefinition));

                // to avoid multiple instantiation of scheduler thread when aspWebServ goes down and then coming back
                if (m_configurationBean.getConfigurationManager().SecretKeySchedulerEnabled)
                {
                    //use secretkeyhandler object
                    if (m_configurationBean.getSecretKeyStore().stateTimer == null)
                    {
                        // Reached only after the install returned normally, since any exception
                        // above leaves the method first and the scheduler is then not touched.
                        m_configurationBean.getSecretKeyStore().startSecKeyStoreScheduler();
                    }
                }
            }
            else
            {
                LOG.debug("installInstantOn", MESSAGES.getMessage("info.instanton.not.allowed"));
            }
        }

        /* This method accept the featureid and feature version */
        /* of the license which you want to install from the io password */
        public virtual void installInstantOn(int argFeatureID, string argFeatureVersion)
        {
            // Same guard as the no-argument overload: a missing definition or IOAllowed false only
            // logs the not-allowed message and returns without error.
            if (com.hp.autopassn.common.util.NullUtils.isNull(m_productDefinition) != true && m_productDefinition.IOAllowed == true)
            {
                m_configurationBean = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup);
                // A copy of the product definition's passwords is filtered; only the strings whose
                // license matches the requested feature are installed later.
                List<string> licenseList = new List<string>(m_productDefinition.IOPasswords);
                LOG.debug("installInstantOn", MESSAGES.getFormattedMessage("info.instanton.install", m_productDefinition));
                if (licenseList.Count == 0)
                {
                    LOG.debug("installInstantOn", MESSAGES.getFormattedMessage("info.instanton.license.not.found", m_productDefinition, 0));
                }
                List<string> licenseStrings = new List<string>();
                // The crypto type, symmetric key and certificate common name are read once before
                // the loop and used for every password in it.
                int cryptoType = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                String symmetricKey = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().SymmetricKey;
                Stream publicCert = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().PublicCertificate;
                String cert_commonName = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().CommonName;

                // Every password is decrypted just to read its feature ID and version; the
                // decrypted License objects are not kept.
                foreach (string item in licenseList)
                {
                    try
                    {
                        License license = null;
                        // The four-argument decryption is used when the symmetric key has
                        // non-blank text or a certificate common name is set; otherwise the
                        // two-argument form gets only the crypto type. Example: key "  " and
                        // common name null give the two-argument call, while any non-null common
                        // name gives the four-argument call.
                        if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType, symmetricKey, cert_commonName);
                        }
                        else
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType);
                        }
                        // Both the feature ID and the version string must match. The version is
                        // compared with string Equals, so "1.0" does not match "1.00". The trimmed
                        // password text, not the decrypted license, is collected for install.
                        if (license.FeatureID == argFeatureID && license.FeatureVersion.Equals(argFeatureVersion))
                        {
                            licenseStrings.Add(item.Trim());
                        }
                    }
                    catch (AutopassNException)
                    {
                        /* don't rethrow the exception, just decrypt and see if we get a */
                        /* match with the featureID and featureVersion */
                        continue;
                    }
                }

                // No match, including the case where every password failed to decrypt, ends in
                // LicenseInstallException 8211 before anything is installed.
                if (licenseStrings.Count == 0)
                {
                    throw new LicenseInstallException(8211, MESSAGES.getFormattedMessage("invalid.featureid.featureversion", 0));

                }


                try
                {
                    // Same install call as the no-argument overload, but limited to the matching
                    // passwords: no validation, with secret-key creation.
                    addLicense(licenseStrings, false, true);
                }
                catch (LicenseStoreException e)
                {
                    throw new LicenseInstallException(e.AutopassNErrorDetails);
                }
                LOG.debug("installInstantOn", MESSAGES.getFormattedMessage("info.instanton.install.done", m_productDefinition));

                // to avoid multiple instantiation of scheduler thread when aspWebServ goes down and then coming back
                if (m_configurationBean.getConfigurationManager().SecretKeySchedulerEnabled)
                {
                    //use secretkeyhandler object
                    if (m_configurationBean.getSecretKeyStore().stateTimer == null)
                    {
                        m_configurationBean.getSecretKeyStore().startSecKeyStoreScheduler();
                    }
                }
            }
            else
            {
                LOG.debug("installInstantOn", MESSAGES.getMessage("info.instanton.not.allowed"));
            }
        }

        /// <summary>
        /// Decrypts the product definition's IOPasswords and returns them as License objects
        /// without installing anything. Throws 5997 when the definition is missing, IOAllowed is
        /// false or the list is empty; passwords that cannot be decrypted are skipped with a debug
        /// line.
        /// </summary>
        public virtual List<License> getIOPasswordsDetails()
        {
            List<String> ioPasswords = null;

            if (com.hp.autopassn.common.util.NullUtils.isNull(m_productDefinition) != true)
            {
                if (m_productDefinition.IOAllowed == true)
                {
                    ioPasswords = m_productDefinition.IOPasswords;
                }
            }

            // A null list covers both a missing definition and IOAllowed being false, so all three
            // cases share code 5997.
            if (ioPasswords == null || ioPasswords.Count == 0)
            {
                throw new LicenseInstallException(5997, MESSAGES.getFormattedMessage("info.io.license.not.found", 0));
            }

            List<License> IOList = new List<License>();
            List<string> ioLicensesToAdd = new List<string>();
            foreach (string item in ioPasswords)
            {
                // Each password is first probed as XML. A LicenseList root means it bundles
                // several license strings, which getRootChildren returns; any exception while
                // loading marks it as non-XML, and the whole string is decrypted as one license.
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();
                List<string> licenseStrings = null;
                try
                {
                    parser.loadXML(item.Trim());
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        licenseStrings = parser.getRootChildren();
                    }
                }
                catch (Exception)
                {
                    isDocSafe = false;
                }

                List<License> licList = new List<License>();
                try
                {
                    // The crypto settings are fetched again from the group's configuration for
                    // every password.
                    int cryptoType = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    String symmetricKey = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().SymmetricKey;
                    Stream publicCert = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().PublicCertificate;
                    String cert_commonName = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().CommonName;

                    // All three conditions must hold to decrypt children one by one; an XML string
                    // with another root, or a LicenseList with no children, falls to the else
                    // branch and is decrypted as a whole string.
                    if (licenseStrings != null && licenseStrings.Count > 0 && isDocSafe == true)
                    {
                        License license = null;
                        // The catch for this loop sits outside it, so one child that fails to
                        // decrypt aborts the whole password and drops the children already
                        // decrypted from it.
                        foreach (string item1 in licenseStrings)
                        {
                            if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                            {
                                license = HPCrypto.decryptLicense(item1.Trim(), cryptoType, symmetricKey, cert_commonName);
                            }
                            else
                            {
                                license = HPCrypto.decryptLicense(item1.Trim(), cryptoType);
                            }
                            licList.Add(license);
                        }
                    }
                    else
                    {
                        License license = null;
                        if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType, symmetricKey, cert_commonName);
                        }
                        else
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType);
                        }
                        licList.Add(license);
                    }
                }
                catch (AutopassNException)
                {
                    // Only AutopassNException is caught and skipped here; other exception types
                    // leave the method to the caller.
                    LOG.debug("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                    continue;
                }

                if (licList != null && licList.Count > 0)
                {
                    // Licenses from one password are added in document order, passwords in list
                    // order.
                    foreach (License item1 in licList)
                    {
                        License license = item1;
                        if (license != null)
                        {
                            // In a subscription-enabled product, licenses whose DeviceID trims to
                            // empty or to "any" in any letter case are left out of the result.
                            if (m_productDefinition.SubscriptionEnabled)
                            {
                                String deviceID = license.DeviceID;
                                if (deviceID.Trim().Equals("") || deviceID.Trim().ToLower().Equals("any"))
                                {
                                    continue;
                                }

                            }
                            // The special-character test runs on the outer password text, so one
                            // LicenseList string that fails it drops all of its licenses at once.
                            if (!LicenseUtility.doesLicenseContainsSpecialChar(item.Trim()))
                            {
                                IOList.Add(license);
                                ioLicensesToAdd.Add(item.Trim());
                            }
                        }
                    }
                }
            }

            // Can be empty even though passwords existed, when none decrypted or none passed the
            // device and special-character filters; no exception is thrown in that case.
            return IOList;
        }

        /// <summary>
        /// Installs the strings without validation and without secret keys, returning the number
        /// the store reports as added. Only NullReferenceException is converted here, to 5907 with
        /// its message; LicenseInstallException from addLicense passes through unchanged.
        /// </summary>
        public int addLicenses(List<string> licenseList)
        {
            int licensesAdded = 0;
            try
            {
                LOG.debug("addLicenses", MESSAGES.getFormattedMessage("info.add.license", licenseList));
                licensesAdded = addLicense(licenseList, false);
                LOG.debug("addLicenses", MESSAGES.getMessage("info.add.license.done"));
            }
            catch (NullReferenceException e)
            {
                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
            }
            return licensesAdded;

        }


        /// <summary>
        /// Installs with validation under the caller's lock and returns per-license details rather
        /// than a count. A NullReferenceException is turned into 5907 carrying the full exception
        /// text.
        /// </summary>
        public AddLicenseResult addLicensesAndGetDetails(List<String> licenseList, Lock argLock)
        {
            AddLicenseResult addLicResult = null;
            try
            {
                LOG.debug("addLicensesAndGetDetails", MESSAGES.getFormattedMessage("info.add.license", licenseList));
                // true enables validateLicense for each license with argLock; secret keys are not
                // created on this path.
                addLicResult = addLicenseAndGetDetails(licenseList, true, argLock);
                LOG.debug("addLicensesAndGetDetails", MESSAGES.getMessage("info.add.license.done"));
            }
            catch (NullReferenceException e)
            {
                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
            }
            return addLicResult;
        }

        /// <summary>
        /// Installs without validation and returns details; internally a fresh Lock prepared by
        /// getLock is passed along, so no caller lock is needed.
        /// </summary>
        public AddLicenseResult addLicensesAndGetDetails(List<String> licenseList)
        {
            AddLicenseResult addLicResult = null;
            try
            {
                LOG.debug("addLicensesAndGetDetails", MESSAGES.getFormattedMessage("info.add.license", licenseList));
                addLicResult = addLicenseAndGetDetails(licenseList, false);
                LOG.debug("addLicensesAndGetDetails", MESSAGES.getMessage("info.add.license.done"));
            }
            catch (NullReferenceException e)
            {
                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
            }
            return addLicResult;
        }

        /// <summary>
        /// Reads licenses from a file and installs them with validation under argLock, returning
        /// the count added. The file may be a LicenseList document, a single APLicense, HPLicense
        /// or RawLicense document, or plain text with one license per line.
        /// </summary>
        public virtual int addLicensesFromFile(System.String argNewLicenseFilePath, Lock argLock)
        {
            int licCountAdded = 0;
            // A null path and a missing file both give code 2010, with different messages; these
            // two are thrown before the outer try and are not rewrapped.
            if (StringUtils.isNull(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getMessage("exception.install.file.is.null"));
            }

            LOG.debug("addLicensesFromFile", MESSAGES.getFormattedMessage("info.add.license", argNewLicenseFilePath));

            if (!System.IO.File.Exists(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("exception.install.file.not.exists", argNewLicenseFilePath));
            }
            FileInfo newLicenseFile = new FileInfo(argNewLicenseFilePath);

            // Everything from here on, including the DOCTYPE and 8026 rejections below, lands in
            // the outer catch and is rethrown as LicenseInstallException 5907 whose message holds
            // the caught exception's ToString text.
            try
            {
                List<System.String> licenses = new List<System.String>();
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();
                // A load failure is not an error: it only selects the plain-text reading in the
                // else branch.
                try
                {
                    parser.loadXML(newLicenseFile);
                }
                catch (Exception e)
                {
                    isDocSafe = false;
                }

                // When the XML root matches none of the four names tested below, nothing is added;
                // the empty list then makes addLicense throw 5997, which the outer catch rewraps
                // as 5907.
                if (isDocSafe)
                {
                    /* File is XML */
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        // The file is read again with the typed deserializer, and each child is
                        // serialized into its own UTF-8 string, giving one list entry per license
                        // for addLicense to parse.
                        LicenseList allLicenses = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(newLicenseFile.OpenText());

                        // A null or empty child list leaves licenses empty, which ends in 5997
                        // inside addLicense and then 5907 from the outer catch.
                        if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense() != null)
                        {
                            if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense().Count > 0)
                            {
                                foreach (var item in allLicenses.getAPLicenseOrHPLicenseOrRawLicense())
                                {
                                    Stream buf = new MemoryStream();
                                    // The serializer is picked from the child's runtime type, so
                                    // each child is written with its own element type.
                                    if (item is APLicenseType)
                                    {
                                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is HPLicenseType)
                                    {
                                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is RawLicenseType)
                                    {
                                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                }
                            }
                        }
                    }
                    /* File is a single license */
                    else if (parser.isRootName("APLicense"))
                    {
                        // A single-license document is deserialized and serialized again, so the
                        // string passed on is the serializer's output rather than the file text
                        // itself.
                        APLicenseType license = (APLicenseType)UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("HPLicense"))
                    {
                        HPLicenseType license = (HPLicenseType)UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("RawLicense"))
                    {
                        RawLicenseType license = (RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                }
                else
                {
                    FileStream fin = null;
                    StreamReader din = null;
                    StreamReader dataInputStream = null;
                    string strLine = null;
                    try
                    {
                        // The file is decoded with the system default encoding; the second reader
                        // is built on the same underlying stream with the first reader's encoding,
                        // and only that second reader is read from.
                        fin = new FileStream(argNewLicenseFilePath, FileMode.Open, FileAccess.Read);
                        din = new StreamReader(fin, Encoding.Default);
                        dataInputStream = new StreamReader(din.BaseStream, din.CurrentEncoding);

                        // The loop ends when ReadLine returns null at the end of the file.
                        while (!StringUtils.isNull(strLine = dataInputStream.ReadLine()))
                        {
                            strLine = strLine.Trim();

                            // to check if the file has a xxe attack, if so, reject the file.
                            if (strLine.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                // The DOCTYPE test runs before the comment filter below, so a line
                                // such as "!DOCTYPE x" or "<!doctype x>" is rejected with
                                // XXEDocTypeFoundException 18000 instead of being skipped as a
                                // comment.
                                String eMessage = MESSAGES.getMessage("xxe.doc.type.found");
                                LOG.error("addLicensesFromFile : ", eMessage);
                                throw new XXEDocTypeFoundException(18000, eMessage);
                            }

                            // Lines beginning with # or ! and blank lines are skipped; every other
                            // trimmed line counts as one license string. Example: the lines "#
                            // note", "", "  ABC DEF  " yield the list ["ABC DEF"].
                            if (strLine.StartsWith("#") || strLine.StartsWith("!") || strLine.Equals(""))
                            {
                                continue;
                            }

                            licenses.Add(strLine);
                        }

                        // Text that did not load as XML but mentions LicenseList, RawLicense,
                        // HPLicense or APLicense on any line is treated as a broken XML file and
                        // rejected with 8026. The negated conjunction reads: throw unless all four
                        // match counts are zero.
                        if (!(licenses.FindAll(delegate (string list) { return (list.Contains("LicenseList")); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return (list.Contains("RawLicense")); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return (list.Contains("HPLicense")); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return (list.Contains("APLicense")); }).Count <= 0))
                        {
                            string eMessage = MESSAGES.getMessage("exception.license.licenseFile.xml.parse.operation.failed");
                            LOG.error("unmarshal ", eMessage, "");
                            throw new LicenseInstallException(8026, eMessage);
                        }
                        LOG.debug("addLicensesFromFile", MESSAGES.getMessage("info.add.license.done"));
                    }
                    catch (NullReferenceException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (FileNotFoundException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (IOException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));

                    }
                    finally
                    {
                        // Readers and stream are closed in reverse order of creation, and a
                        // failure while closing is also turned into 5907.
                        if (!NullUtils.isNull(dataInputStream))
                        {
                            try
                            {
                                dataInputStream.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(din))
                        {
                            try
                            {
                                din.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(fin))
                        {
                            try
                            {
                                fin.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }
                    }
                }
                // addLicense(list, lock) forwards to the four-argument overload with validation on
                // and secret-key creation off, using the caller's lock.
                licCountAdded = addLicense(licenses, argLock);
            }
            catch (Exception e)
            {
                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
            }

            return licCountAdded;
        }

        /// <summary>
        /// Same file reading as the Lock overload. The difference is what follows: argValidate is
        /// passed on, and when it is true, each license already listed by the license store's
        /// validate call is skipped, while the rest are validated with a fresh Lock.
        /// </summary>
        public virtual int addLicensesFromFile(System.String argNewLicenseFilePath, System.Boolean argValidate)
        {
            int licCountAdded = 0;
            // Null path and missing file give 2010 before the outer try, so these two are not
            // rewrapped as 5907.
            if (StringUtils.isNull(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getMessage("exception.install.file.is.null"));
            }

            LOG.debug("addLicensesFromFile", MESSAGES.getFormattedMessage("info.add.license", argNewLicenseFilePath));

            if (!System.IO.File.Exists(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("exception.install.file.not.exists", argNewLicenseFilePath));
            }
            FileInfo newLicenseFile = new FileInfo(argNewLicenseFilePath);

            // From here on every exception, including the DOCTYPE and 8026 rejections, is rethrown
            // by the outer catch as 5907 with the caught exception's ToString text.
            try
            {

                List<string> licenses = new List<string>();
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();
                // An exception while loading only switches to plain-text reading; it is not
                // reported.
                try
                {
                    parser.loadXML(newLicenseFile);
                }
                catch (Exception e)
                {
                    isDocSafe = false;
                }

                if (isDocSafe)
                {
                    /* File is XML */
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        // A LicenseList file is deserialized and each child serialized back to its
                        // own UTF-8 string, one list entry per license.
                        LicenseList allLicenses = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(newLicenseFile.OpenText());

                        if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense() != null)
                        {
                            if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense().Count > 0)
                            {
                                foreach (var item in allLicenses.getAPLicenseOrHPLicenseOrRawLicense())
                                {
                                    Stream buf = new MemoryStream();
                                    if (item is APLicenseType)
                                    {
                                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is HPLicenseType)
                                    {
                                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is RawLicenseType)
                                    {
                                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                }
                            }
                        }
                    }
                    /* File is a single license */
                    else if (parser.isRootName("APLicense"))
                    {
                        // A single APLicense, HPLicense or RawLicense document becomes one list
                        // entry, holding the serializer's output rather than the raw file text.
                        APLicenseType license = (APLicenseType)UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("HPLicense"))
                    {
                        HPLicenseType license = (HPLicenseType)UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("RawLicense"))
                    {
                        RawLicenseType license = (RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                }
                else
                {
                    FileStream fin = null;
                    StreamReader din = null;
                    StreamReader dataInputStream = null;
                    string strLine = null;
                    try
                    {
                        // Same reading setup as above: system default encoding, and only the
                        // second reader over the shared stream is read from.
                        fin = new FileStream(argNewLicenseFilePath, FileMode.Open, FileAccess.Read);
                        din = new StreamReader(fin, Encoding.Default);
                        dataInputStream = new StreamReader(din.BaseStream, din.CurrentEncoding);

                        while (!StringUtils.isNull(strLine = dataInputStream.ReadLine()))
                        {
                            strLine = strLine.Trim();

                            // to check if the file has a xxe attack, if so, reject the file.
                            if (strLine.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                // Rejected before the comment test, so a DOCTYPE line starting
                                // with ! is not skipped.
                                String eMessage = MESSAGES.getMessage("xxe.doc.type.found");
                                LOG.error("addLicensesFromFile : ", eMessage);
                                throw new XXEDocTypeFoundException(18000, eMessage);
                            }

                            // Comment and blank lines are skipped; each remaining trimmed line is
                            // one license string.
                            if (strLine.StartsWith("#") || strLine.StartsWith("!") || strLine.Equals(""))
                            {
                                continue;
                            }

                            licenses.Add(strLine);
                        }

                        // A non-XML file that mentions any of the four license element names is
                        // rejected with 8026 as a broken XML file.
                        if (!(licenses.FindAll(delegate (string list) { return list.Contains("LicenseList"); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return list.Contains("RawLicense"); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return list.Contains("HPLicense"); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return list.Contains("APLicense"); }).Count <= 0))
                        {
                            string eMessage = MESSAGES.getMessage("exception.license.licenseFile.xml.parse.operation.failed");
                            LOG.error("unmarshal ", eMessage, "");
                            throw new LicenseInstallException(8026, eMessage);
                        }
                        LOG.debug("addLicensesFromFile", MESSAGES.getMessage("info.add.license.done"));
                    }
                    catch (NullReferenceException e)
                    {
                        // Opening and reading failures become 5907 with the exception's message.
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (FileNotFoundException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (IOException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    finally
                    {
                        // Closing happens in reverse order of creation, and close failures also
                        // become 5907.
                        if (!NullUtils.isNull(dataInputStream))
                        {
                            try
                            {
                                dataInputStream.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(din))
                        {
                            try
                            {
                                din.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(fin))
                        {
                            try
                            {
                                fin.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }
                    }
                }
                // addLicense(list, bool) runs without secret-key creation; with argValidate false
                // every decrypted, unrefused license goes to the store unvalidated.
                licCountAdded = addLicense(licenses, argValidate);
            }
            catch (Exception e)
            {
                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
            }

            return licCountAdded;
        }

        /// <summary>
        /// Same file reading as addLicensesFromFile, but installs through addLicenseAndGetDetails
        /// with secret keys off and returns an AddLicenseResult that lists each refused string with
        /// its exception. That install step also rejects the whole batch if any entry contains
        /// DOCTYPE.
        /// </summary>
        public virtual AddLicenseResult addLicenseFromFileAndGetDetails(System.String argNewLicenseFilePath, System.Boolean argValidate)
        {
            AddLicenseResult addLicResult = null;
            // Null path and missing file give 2010 and are thrown before the outer try.
            if (StringUtils.isNull(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getMessage("exception.install.file.is.null"));
            }

            LOG.debug("addLicenseFromFileAndGetDetails", MESSAGES.getFormattedMessage("info.add.license", argNewLicenseFilePath));

            if (!System.IO.File.Exists(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("exception.install.file.not.exists", argNewLicenseFilePath));
            }
            FileInfo newLicenseFile = new FileInfo(argNewLicenseFilePath);

            // Every later exception, including the 18000 and 8026 rejections, is rethrown by the
            // outer catch as 5907 with the caught exception's ToString text.
            try
            {
                List<String> licenses = new List<String>();
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();
                try
                {
                    // A load failure only selects the plain-text branch below.
                    parser.loadXML(newLicenseFile);
                }
                catch (Exception e)
                {
                    isDocSafe = false;
                }

                if (isDocSafe)
                {
                    /* File is XML */
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        // Each child of a LicenseList becomes its own serialized UTF-8 string
                        // entry.
                        LicenseList allLicenses = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(newLicenseFile.OpenText());

                        if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense() != null)
                        {
                            if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense().Count > 0)
                            {
                                foreach (var item in allLicenses.getAPLicenseOrHPLicenseOrRawLicense())
                                {
                                    Stream buf = new MemoryStream();
                                    if (item is APLicenseType)
                                    {
                                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is HPLicenseType)
                                    {
                                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is RawLicenseType)
                                    {
                                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                }
                            }
                        }
                    }
                    /* File is a single license */
                    else if (parser.isRootName("APLicense"))
                    {
                        // A single-license document is round-tripped through its serializer into
                        // one entry.
                        APLicenseType license = (APLicenseType)UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("HPLicense"))
                    {
                        HPLicenseType license = (HPLicenseType)UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("RawLicense"))
                    {
                        RawLicenseType license = (RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                }
                else
                {
                    FileStream fin = null;
                    StreamReader din = null;
                    StreamReader dataInputStream = null;
                    string strLine = null;
                    try
                    {
                        // The file is read with the system default encoding through the second
                        // reader only.
                        fin = new FileStream(argNewLicenseFilePath, FileMode.Open, FileAccess.Read);
                        din = new StreamReader(fin, Encoding.Default);
                        dataInputStream = new StreamReader(din.BaseStream, din.CurrentEncoding);

                        while (!StringUtils.isNull(strLine = dataInputStream.ReadLine()))
                        {
                            strLine = strLine.Trim();

                            // to check if the file has a xxe attack, if so, reject the file.
                            if (strLine.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                // DOCTYPE is tested before the comment filter, so "!DOCTYPE" lines
                                // are rejected, not skipped.
                                String eMessage = MESSAGES.getMessage("xxe.doc.type.found");
                                LOG.error("addLicensesFromFileAndGetDetails : ", eMessage);
                                throw new XXEDocTypeFoundException(18000, eMessage);
                            }

                            // Skips # and ! comments and blank lines; each other trimmed line
                            // becomes one entry.
                            if (strLine.StartsWith("#") || strLine.StartsWith("!") || strLine.Equals(""))
                            {
                                continue;
                            }

                            licenses.Add(strLine);
                        }

                        // Non-XML text that names a license element is refused with 8026.
                        if (!(licenses.FindAll(delegate (string list) { return list.Contains("LicenseList"); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return list.Contains("RawLicense"); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return list.Contains("HPLicense"); }).Count <= 0 &&
                            licenses.FindAll(delegate (string list) { return list.Contains("APLicense"); }).Count <= 0))
                        {
                            string eMessage = MESSAGES.getMessage("exception.license.licenseFile.xml.parse.operation.failed");
                            LOG.error("unmarshal ", eMessage, "");
                            throw new LicenseInstallException(8026, eMessage);
                        }
                        LOG.debug("addLicenseFromFileAndGetDetails", MESSAGES.getMessage("info.add.license.done"));
                    }
                    catch (NullReferenceException e)
                    {
                        // Read errors become 5907 with the exception's message.
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (FileNotFoundException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (IOException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    finally
                    {
                        // Closes in reverse order of creation; close failures become 5907.
                        if (!NullUtils.isNull(dataInputStream))
                        {
                            try
                            {
                                dataInputStream.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(din))
                        {
                            try
                            {
                                din.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(fin))
                        {
                            try
                            {
                                fin.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }
                    }
                }

                // Without a lock argument, validation, when on, uses a fresh Lock from getLock.
                addLicResult = addLicenseAndGetDetails(licenses, argValidate);
            }
            catch (Exception e)
            {
                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
            }
            return addLicResult;
        }

        /// <summary>
        /// Same as the overload above, but validation, when on, runs under the caller's lock.
        /// </summary>
        public virtual AddLicenseResult addLicenseFromFileAndGetDetails(System.String argNewLicenseFilePath, System.Boolean argValidate, Lock argLock)
        {
            AddLicenseResult addLicResult = null;
            // Null path and missing file give 2010, outside the outer try.
            if (StringUtils.isNull(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getMessage("exception.install.file.is.null"));
            }

            LOG.debug("addLicenseFromFileAndGetDetails", MESSAGES.getFormattedMessage("info.add.license", argNewLicenseFilePath));

            if (!System.IO.File.Exists(argNewLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("exception.install.file.not.exists", argNewLicenseFilePath));
            }
            FileInfo newLicenseFile = new FileInfo(argNewLicenseFilePath);

            // Everything after this point that throws is rethrown as 5907 by the outer catch.
            try
            {
                List<String> licenses = new List<String>();
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();
                try
                {
                    // A load failure selects the plain-text branch; it is not reported.
                    parser.loadXML(newLicenseFile);
                }
                catch (Exception e)
                {
                    isDocSafe = false;
                }

                if (isDocSafe)
                {
                    /* File is XML */
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        // LicenseList children are serialized one by one into separate entries.
                        LicenseList allLicenses = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(newLicenseFile.OpenText());

                        if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense() != null)
                        {
                            if (allLicenses.getAPLicenseOrHPLicenseOrRawLicense().Count > 0)
                            {
                                foreach (var item in allLicenses.getAPLicenseOrHPLicenseOrRawLicense())
                                {
                                    Stream buf = new MemoryStream();
                                    if (item is APLicenseType)
                                    {
                                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is HPLicenseType)
                                    {
                                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    else if (item is RawLicenseType)
                                    {
                                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, item);
                                    }
                                    licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                }
                            }
                        }
                    }
                    /* File is a single license */
                    else if (parser.isRootName("APLicense"))
                    {
                        // Single-license documents are round-tripped into one entry.
                        APLicenseType license = (APLicenseType)UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("HPLicense"))
                    {
                        HPLicenseType license = (HPLicenseType)UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                    else if (parser.isRootName("RawLicense"))
                    {
                        RawLicenseType license = (RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(newLicenseFile.OpenText());
                        Stream buf = new MemoryStream();
                        UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, license);
                        licenses.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                    }
                }
                else
                {
                    FileStream fin = null;
                    StreamReader din = null;
                    StreamReader dataInputStream = null;
                    string strLine = null;
                    try
                    {
                        // Plain text is decoded with the system default encoding through the
                        // second reader.
                        fin = new FileStream(argNewLicenseFilePath, FileMode.Open, FileAccess.Read);
                        din = new StreamReader(fin, Encoding.Default);
                        dataInputStream = new StreamReader(din.BaseStream, din.CurrentEncoding);

                        while (!StringUtils.isNull(strLine = dataInputStream.ReadLine()))
                        {
                            strLine = strLine.Trim();

                            // to check if the file has a xxe attack, if so, reject the file.
                            if (strLine.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                // Checked before the comment filter, so a DOCTYPE line is never
                                // taken as a comment.
                                String eMessage = MESSAGES.getMessage("xxe.doc.type.found");
                                LOG.error("addLicensesFromFileAndGetDetails : ", eMessage);
                                throw new XXEDocTypeFoundException(18000, eMessage);
                            }

                            // Comment and blank lines are skipped; other trimmed lines are
                            // entries.
                            if (strLine.StartsWith("#") || strLine.StartsWith("!") || strLine.Equals(""))
                            {
                                continue;
                            }

                            licenses.Add(strLine);
                        }

                        // Non-XML text naming LicenseList, RawLicense, HPLicense or APLicense is
                        // refused with 8026.
                        if (!((licenses.FindAll(delegate (string list) { return list.Contains("LicenseList"); }).Count <= 0) &&
                            (licenses.FindAll(delegate (string list) { return list.Contains("RawLicense"); }).Count <= 0) &&
                            (licenses.FindAll(delegate (string list) { return list.Contains("HPLicense"); }).Count <= 0) &&
                            (licenses.FindAll(delegate (string list) { return list.Contains("APLicense"); }).Count <= 0)))
                        {
                            string eMessage = MESSAGES.getMessage("exception.license.licenseFile.xml.parse.operation.failed");
                            LOG.error("unmarshal ", eMessage, "");
                            throw new LicenseInstallException(8026, eMessage);
                        }
                        LOG.debug("addLicenseFromFileAndGetDetails", MESSAGES.getMessage("info.add.license.done"));
                    }
                    catch (NullReferenceException e)
                    {
                        // Read errors become 5907 with the exception's message.
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (FileNotFoundException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    catch (IOException e)
                    {
                        throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                    }
                    finally
                    {
                        // Readers and stream are closed in reverse order; close failures become
                        // 5907.
                        if (!NullUtils.isNull(dataInputStream))
                        {
                            try
                            {
                                dataInputStream.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(din))
                        {
                            try
                            {
                                din.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }

                        if (!NullUtils.isNull(fin))
                        {
                            try
                            {
                                fin.Close();
                            }
                            catch (IOException e)
                            {
                                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.Message));
                            }
                        }
                    }
                }

                // The caller's lock is used for validateLicense when argValidate is true.
                addLicResult = addLicenseAndGetDetails(licenses, argValidate, argLock);
            }
            catch (Exception e)
            {
                throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
            }
            return addLicResult;
        }

        /// <summary>
        /// Writes the group's licenses to a backup file as a LicenseList document, replacing the
        /// file when argOverWrite is true and merging with its current content otherwise. The file
        /// is created first if it does not exist.
        /// </summary>
        public virtual void backUpLicenseFile(System.String argBackUpLicenseFilePath, System.Boolean argOverWrite)
        {
            if (StringUtils.isNull(argBackUpLicenseFilePath))
            {
                throw new LicenseInstallException(2010, MESSAGES.getMessage("exception.backup.file.is.null"));
            }
            FileInfo backUpFile = null;

            try
            {
                // FileInfo rejects some malformed paths with ArgumentException, which is reported
                // as illegal characters with code 2010.
                backUpFile = new FileInfo(argBackUpLicenseFilePath);
            }
            catch (ArgumentException)
            {
                throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("illegal.characters.backup.file", argBackUpLicenseFilePath));
            }

            try
            {
                bool isCreated;
                try
                {
                    // CreateNewFile returns whether it made a new file; any exception from it is
                    // reported as an invalid backup path with 2010.
                    isCreated = SupportClass.FileSupport.CreateNewFile(backUpFile);
                }
                catch (Exception)
                {
                    throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("exception.invalid.backup.file.path", argBackUpLicenseFilePath));
                }
                // Write permission is set only on a file created by this call; an existing file
                // keeps its current permissions.
                if (isCreated == true)
                {
                    /* Give user read and write permission to backup license file*/
                    try
                    {
                        FileUtils.setWritePermission(argBackUpLicenseFilePath);
                    }
                    catch (System.Threading.ThreadInterruptedException)
                    {
                        throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("info.license.failed.file.permission", argBackUpLicenseFilePath));
                    }
                    catch (IOException)
                    {
                        throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("info.license.failed.file.permission", argBackUpLicenseFilePath));
                    }
                }
                LOG.debug("backUpLicenseFile", MESSAGES.getFormattedMessage("info.backup.license", backUpFile.FullName));
                // backUpLicense throws LicenseInstallException 5997 when the store is empty and
                // 5983 for its other failures.
                backUpLicense(backUpFile, argOverWrite);
                LOG.debug("backUpLicenseFile", MESSAGES.getMessage("info.backup.license.done"));
            }
            catch (IOException)
            {
                // An IOException raised on this path is reported as 2010 with the backup file's
                // canonical path.
                throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("exception.backup.file.not.exists", FileUtils.getCanonicalPath(backUpFile)));
            }
        }

        /// <summary>
        /// Validation on, secret keys off, with the caller's lock; a LicenseStoreException is
        /// rethrown as LicenseInstallException with the same details.
        /// </summary>
        private int addLicense(List<String> argLicenseList, Lock argLock)
        {
            int licenseAdded = 0;
            try
            {
                licenseAdded = addLicense(argLicenseList, true, false, argLock);
            }
            catch (LicenseStoreException e)
            {
                throw new LicenseInstallException(e.AutopassNErrorDetails);
            }
            return licenseAdded;
        }

        /// <summary>
        /// Routes to the three-argument overload with secret-key creation off; with validation on,
        /// that overload consults the store's validate list and uses a fresh Lock.
        /// </summary>
        private int addLicense(List<String> argLicenseList, Boolean argValidation)
        {
            int licenseAdded = 0;
            try
            {
                licenseAdded = addLicense(argLicenseList, argValidation, false);
            }
            catch (LicenseStoreException e)
            {
                throw new LicenseInstallException(e.AutopassNErrorDetails);
            }
            return licenseAdded;
        }

        /// <summary>
        /// Detail variant without a lock: validation as given, secret keys off, and a fresh Lock
        /// from getLock is passed down.
        /// </summary>
        private AddLicenseResult addLicenseAndGetDetails(List<String> argLicenseList, Boolean argValidation)
        {
            AddLicenseResult addLicResult = null;
            try
            {
                addLicResult = addLicenseAndGetDetails(argLicenseList, argValidation, false, getLock(new Lock()));
            }
            catch (LicenseStoreException e)
            {
                throw new LicenseInstallException(e.AutopassNErrorDetails);
            }
            return addLicResult;
        }


        /// <summary>
        /// Detail variant with the caller's lock; secret keys off.
        /// </summary>
        private AddLicenseResult addLicenseAndGetDetails(List<String> argLicenseList, Boolean argValidation, Lock argLock)
        {
            AddLicenseResult addLicResult = null;
            try
            {
                addLicResult = addLicenseAndGetDetails(argLicenseList, argValidation, false, argLock);
            }
            catch (LicenseStoreException e)
            {
                throw new LicenseInstallException(e.AutopassNErrorDetails);
            }
            return addLicResult;
        }

        /// <summary>
        /// Parses, decrypts and filters every input string, then adds the collected licenses to the
        /// store in one call and returns the count the store reports. Decryption failures are
        /// logged and skipped, IsApscGenerated and tracking-store refusals go to licenseNotAdded,
        /// and validation failures are only logged. This overload validates with the caller's lock
        /// and does not consult the store's validate list.
        /// </summary>
        private int addLicense(List<String> argLicenseList, Boolean argValidation, Boolean argSecretKey, Lock argLock)
        {

            // decryptedList is what goes to the store; validList only detects a license met twice
            // in this call. Both receive the same entries.
            List<License> decryptedList = new List<License>();
            List<License> validList = new List<License>();
            // An empty input list is refused at once with 5997. Input whose every entry is refused
            // does not throw here and reaches the store call with an empty list.
            if (argLicenseList.Count == 0)
            {
                throw new LicenseInstallException(5997, MESSAGES.getFormattedMessage("info.install.license.not.found", 0));
            }

            LOG.debug("addLicense", MESSAGES.getMessage("info.add.license.store"));
            foreach (String item in argLicenseList)
            {
                List<License> licList = new List<License>();
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();
                List<string> licenseStrings = null;
                try
                {
                    // Same XML probe as in getIOPasswordsDetails: a LicenseList root yields its
                    // children as strings; any loading exception marks the entry as non-XML.
                    parser.loadXML(item.Trim());
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        licenseStrings = parser.getRootChildren();
                    }
                }
                catch (Exception)
                {
                    isDocSafe = false;
                }

                try
                {
                    // The crypto settings are fetched again from the configuration for every
                    // entry.
                    int cryptoType = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    String symmetricKey = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().SymmetricKey;
                    Stream publicCert = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().PublicCertificate;
                    String cert_commonName = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().CommonName;
                    // Each child has its own try here, so one child that fails to decrypt is
                    // logged and the remaining children of the same list are still processed.
                    if (licenseStrings != null && licenseStrings.Count > 0 && isDocSafe == true)
                    {
                        License license = null;
                        foreach (string licenseString in licenseStrings)
                        {
                            try
                            {
                                if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                                {
                                    license = HPCrypto.decryptLicense(licenseString.Trim(), cryptoType, symmetricKey, cert_commonName);
                                }
                                else
                                {
                                    license = HPCrypto.decryptLicense(licenseString.Trim(), cryptoType);
                                }
                                licList.Add(license);
                            }
                            catch (InvalidLicenseException ie)
                            {
                                // Only InvalidLicenseException and CryptoException are swallowed
                                // per child; any other exception leaves the method and nothing
                                // from this call reaches the store.
                                LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                            }
                            catch (CryptoException ce)
                            {
                                LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                            }
                        }
                    }
                    else
                    {
                        // An entry that is not a LicenseList with children is decrypted as one
                        // whole license.
                        License license = null;
                        if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (publicCert != null))
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType, symmetricKey, cert_commonName);
                        }
                        else
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType);
                        }
                        licList.Add(license);
                    }
                }
                catch (InvalidLicenseException ie)
                {
                    // An entry that fails to decrypt as a whole is logged and the loop moves on to
                    // the next entry.
                    LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                    continue;
                }
                catch (CryptoException ce)
                {
                    LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                    continue;
                }
                if (licList.Count > 0)
                {
                    foreach (License item1 in licList)
                    {
                        License license = item1;
                        if (license != null)
                        {
                            // In a subscription-enabled product, a license whose DeviceID trims to
                            // empty or to "any" in any case is dropped without any record.
                            if (m_productDefinition.SubscriptionEnabled)
                            {
                                String deviceID = license.DeviceID;
                                if (deviceID.Trim().Equals("") ||
                                    deviceID.Trim().Equals("any", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    continue;
                                }

                            }
                            // A license with IsApscGenerated set is refused when allowAPSCLickeys
                            // returns false; the refusal goes into licenseNotAdded with code 8021
                            // and the license is not added. Since the else branch is skipped, no
                            // further checks run for it.
                            if (license.IsApscGenerated && !com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().allowAPSCLickeys())
                            {
                                LOG.debug("LicenseFactory.getLicenses", MESSAGES.getMessage("info.license.invalid.usage") + license.getRawLicense());
                                ErrorDetails errorDetails = new ErrorDetails();
                                errorDetails.ErrorCode = 8021;
                                errorDetails.ErrorMessage = MESSAGES.getMessage("info.license.invalid.usage");
                                errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                            }
                            else
                            {
                                /* If license is VUD-license, check the VUD license add permission, if VUH license then check the VUH add permission else do nothing. */
                                if (ProductDefinitionUtility.isVUDLicense(m_productDefinition, license))
                                {
                                    // VUD License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getVUDManager() == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getVUDManager().isVUDTrackingStoreAvailable() == false)
                                    {
                                        // A VUD, VUH or consumable license is refused with 7036
                                        // unless the group's configuration, its manager of that
                                        // kind and the manager's tracking store are all present.
                                        // The tests are chained with else-if, so only the first
                                        // kind that matches the license is checked.
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.vud.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                else if (ProductDefinitionUtility.isVUHLicense(m_productDefinition, license))
                                {
                                    // VUH License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).VUHManager == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).VUHManager.isVUHTrackingStoreAvailable() == false)
                                    {
                                        // Same refusal as for VUD licenses, using the VUH manager
                                        // and its tracking store.
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.vuh.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                else if (ProductDefinitionUtility.isConsumableLicense(m_productDefinition, license))
                                {
                                    // Consumable License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager() == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager().isConsumableTrackingStoreAvailable() == false)
                                    {
                                        // Same refusal again, using the consumable manager and its
                                        // tracking store.
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.consumable.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                // The special-character test runs on the input entry, so for a
                                // LicenseList entry it accepts or drops all of its children
                                // together.
                                if (!LicenseUtility.doesLicenseContainsSpecialChar(item))
                                {
                                    // A license already accepted earlier in this call, as judged
                                    // by LicenseUtility.doesListContainsLicense, is skipped
                                    // without any record; this test looks only at this call's
                                    // list, not at the store.
                                    if (!LicenseUtility.doesListContainsLicense(validList, license))
                                    {
                                        if (argValidation)
                                        {
                                            try
                                            {
                                                // validateLicense throws LicenseValidationException
                                                // when the license does not belong to the product or
                                                // fails LicenseUtility.validate; the license is then
                                                // left out and only an info line is logged.
                                                validateLicense(license, argLock);
                                                decryptedList.Add(license);
                                                validList.Add(license);
                                            }
                                            catch (LicenseValidationException e)
                                            {
                                                LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.validation.failed", license.getRawLicense()));
                                            }
                                        }
                                        else
                                        {
                                            decryptedList.Add(license);
                                            validList.Add(license);
                                        }

                                        // Runs after the validation step whatever its outcome, and
                                        // before the store is updated at the end of the method.
                                        if (argSecretKey)
                                        {
                                            createSecretKey(license);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // All accepted licenses go to the store in one call; a LicenseStoreException there
            // becomes LicenseInstallException with the same details.
            int licensesAdded = updateLicenseStore(decryptedList);
            LOG.debug("addLicense", MESSAGES.getMessage("info.add.license.store.done"));
            return licensesAdded;
        }

        /// <summary>
        /// Same flow as the lock overload, with one difference when validation is on: the license
        /// store's validate list is fetched for each license, and a license already in that list is
        /// skipped without validation or record; the rest are validated with a fresh Lock.
        /// </summary>
        private int addLicense(List<String> argLicenseList, Boolean argValidation, Boolean argSecretKey)
        {
            List<License> decryptedList = new List<License>();
            List<License> validList = new List<License>();
            // Empty input is refused with 5997 before any entry is parsed.
            if (argLicenseList.Count == 0)
            {
                throw new LicenseInstallException(5997, MESSAGES.getFormattedMessage("info.install.license.not.found", 0));
            }

            LOG.debug("addLicense", MESSAGES.getMessage("info.add.license.store"));
            foreach (String item in argLicenseList)
            {
                List<License> licList = new List<License>();
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();
                List<string> licenseStrings = null;
                try
                {
                    // A LicenseList root yields its children; any loading exception leaves the
                    // entry to be decrypted as a whole.
                    parser.loadXML(item.Trim());
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        licenseStrings = parser.getRootChildren();
                    }
                }
                catch (Exception)
                {
                    isDocSafe = false;
                }

                try
                {
                    int cryptoType = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    String symmetricKey = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().SymmetricKey;
                    Stream publicCert = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().PublicCertificate;
                    String cert_commonName = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().CommonName;

                    // Children are decrypted one by one, each in its own try, so a bad child does
                    // not stop the others.
                    if (licenseStrings != null && licenseStrings.Count > 0 && isDocSafe == true)
                    {
                        License license = null;
                        foreach (string licenseString in licenseStrings)
                        {
                            try
                            {
                                if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                                {
                                    license = HPCrypto.decryptLicense(licenseString.Trim(), cryptoType, symmetricKey, cert_commonName);
                                }
                                else
                                {
                                    license = HPCrypto.decryptLicense(licenseString.Trim(), cryptoType);
                                }
                                licList.Add(license);
                            }
                            catch (InvalidLicenseException ie)
                            {
                                // Only the two crypto-related exception types are swallowed per
                                // child; others leave the method.
                                LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                            }
                            catch (CryptoException ce)
                            {
                                LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                            }
                        }
                    }
                    else
                    {
                        License license = null;
                        if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType, symmetricKey, cert_commonName);
                        }
                        else
                        {
                            license = HPCrypto.decryptLicense(item.Trim(), cryptoType);
                        }
                        licList.Add(license);
                    }
                }
                catch (InvalidLicenseException ie)
                {
                    // A whole entry that cannot be decrypted is logged and skipped.
                    LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                    continue;
                }
                catch (CryptoException ce)
                {
                    LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                    continue;
                }
                if (licList.Count > 0)
                {
                    foreach (License item1 in licList)
                    {
                        License license = item1;
                        if (license != null)
                        {
                            // Subscription-enabled products drop licenses locked to an empty or
                            // "any" DeviceID, without a record.
                            if (m_productDefinition.SubscriptionEnabled)
                            {
                                String deviceID = license.DeviceID;
                                if (deviceID.Trim().Equals("") ||
                                    deviceID.Trim().Equals("any", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    continue;
                                }

                            }
                            // Refused with 8021 into licenseNotAdded when allowAPSCLickeys is
                            // false.
                            if (license.IsApscGenerated && !com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().allowAPSCLickeys())
                            {
                                LOG.debug("LicenseFactory.getLicenses", MESSAGES.getMessage("info.license.invalid.usage") + license.getRawLicense());
                                ErrorDetails errorDetails = new ErrorDetails();
                                errorDetails.ErrorCode = 8021;
                                errorDetails.ErrorMessage = MESSAGES.getMessage("info.license.invalid.usage");
                                errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                            }
                            else
                            {
                                /* If license is VUD-license, check the VUD license add permission, if VUH license then check the VUH add permission else do nothing. */
                                if (ProductDefinitionUtility.isVUDLicense(m_productDefinition, license))
                                {
                                    // VUD License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getVUDManager() == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getVUDManager().isVUDTrackingStoreAvailable() == false)
                                    {
                                        // VUD, VUH and consumable licenses need their manager and
                                        // tracking store; refusals are recorded with 7036 in
                                        // licenseNotAdded.
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.vud.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                else if (ProductDefinitionUtility.isVUHLicense(m_productDefinition, license))
                                {
                                    // VUH License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).VUHManager == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).VUHManager.isVUHTrackingStoreAvailable() == false)
                                    {
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.vuh.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                else if (ProductDefinitionUtility.isConsumableLicense(m_productDefinition, license))
                                {
                                    // Consumable License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager() == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager().isConsumableTrackingStoreAvailable() == false)
                                    {
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.consumable.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        licenseNotAdded.Add(license, new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                // The special-character and duplicate tests work as in the lock
                                // overload.
                                if (!LicenseUtility.doesLicenseContainsSpecialChar(item))
                                {
                                    if (!LicenseUtility.doesListContainsLicense(validList, license))
                                    {
                                        if (argValidation)
                                        {
                                            List<string> licsListFromTracking = null;
                                            // The list is fetched again from the license store for
                                            // every license that reaches this point.
                                            licsListFromTracking = ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().getLicenseStore().validate();
                                            // A license already found in that list by
                                            // doesStringListContainsLicense is neither validated
                                            // nor added, and nothing is recorded for it.
                                            if (!LicenseUtility.doesStringListContainsLicense(licsListFromTracking, license, m_autopassGroup))
                                            {
                                                try
                                                {
                                                    // A new Lock prepared by getLock is made for each
                                                    // validation.
                                                    validateLicense(license, getLock(new Lock()));
                                                    decryptedList.Add(license);
                                                    validList.Add(license);
                                                }
                                                catch (LicenseValidationException e)
                                                {
                                                    LOG.info("addLicense", MESSAGES.getFormattedMessage("info.license.validation.failed", license.getRawLicense()));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            decryptedList.Add(license);
                                            validList.Add(license);
                                        }

                                        // Runs after the validation step regardless of its
                                        // outcome, including when the license was skipped because
                                        // it was already in the store's list.
                                        if (argSecretKey)
                                        {
                                            createSecretKey(license);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // Accepted licenses go to the store in one call; its count is returned.
            int licensesAdded = updateLicenseStore(decryptedList);
            LOG.debug("addLicense", MESSAGES.getMessage("info.add.license.store.done"));
            return licensesAdded;
        }

        /// <summary>
        /// Detail variant of the flow above: each refusal, whether from decryption, device lock,
        /// IsApscGenerated, tracking store or validation, is recorded in the returned
        /// AddLicenseResult, and the store adds its own outcome for the accepted licenses to the
        /// same result. licenseNotAdded is not touched on this path.
        /// </summary>
        private AddLicenseResult addLicenseAndGetDetails(List<String> argLicenseList, Boolean argValidation, Boolean argSecretKey, Lock argLock)
        {
            AddLicenseResult addLicResult = new AddLicenseResult();
            List<License> decryptedList = new List<License>();
            List<License> validList = new List<License>();
            // Empty input is refused with 5997 before the DOCTYPE scan.
            if (argLicenseList.Count == 0)
            {
                throw new LicenseInstallException(5997, MESSAGES.getFormattedMessage("info.install.license.not.found", 0));
            }

            // The entries are joined with no separator and searched once, ignoring case; one match
            // anywhere throws 18000 before any entry is parsed. Example: ["A", "<!doctype x>"] is
            // refused as a whole, so "A" is not installed either.
            var allLicsAsSingleString = String.Join("", argLicenseList);
            if (!(allLicsAsSingleString.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) == -1))
            {
                String eMessage = MESSAGES.getMessage("xxe.doc.type.found");
                LOG.error("addLicenseAndGetDetails : ", eMessage);
                throw new XXEDocTypeFoundException(18000, eMessage);
            }

            LOG.debug("addLicenseAndGetDetails", MESSAGES.getMessage("info.add.license.store"));
            foreach (String item in argLicenseList)
            {
                List<License> licList = new List<License>();
                bool isDocSafe = true;
                XMLParser parser = new XMLParser();

                List<string> licenseStrings = null;
                try
                {
                    // A LicenseList root yields its children; any loading exception leaves the
                    // entry to be decrypted whole.
                    parser.loadXML(item.Trim());
                    if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                    {
                        licenseStrings = parser.getRootChildren();
                    }
                }
                catch (Exception)
                {
                    isDocSafe = false;
                }

                try
                {
                    int cryptoType = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().getEnableAutoPassCryptoType();
                    String symmetricKey = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().SymmetricKey;
                    Stream publicCert = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().PublicCertificate;
                    String cert_commonName = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassJConfigData().CommonName;

                    if (licenseStrings != null && licenseStrings.Count > 0 && isDocSafe == true)
                    {
                        License license = null;
                        foreach (string licenseString in licenseStrings)
                        {
                            try
                            {
                                // With validation off, the two-argument decryption is used on the
                                // untrimmed string even when a key or common name is configured;
                                // with validation on, the key choice matches the other overloads.
                                if (argValidation == false)
                                {
                                    license = HPCrypto.decryptLicense(licenseString, cryptoType);
                                }
                                else
                                {
                                    if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                                    {
                                        license = HPCrypto.decryptLicense(licenseString.Trim(), cryptoType, symmetricKey, cert_commonName);
                                    }
                                    else
                                    {
                                        license = HPCrypto.decryptLicense(licenseString.Trim(), cryptoType);
                                    }
                                }
                                licList.Add(license);
                            }
                            catch (AutopassNException e)
                            {
                                LOG.info("addLicenseAndGetDetails", MESSAGES.getMessage("InvalidLicenseException"));
                                LOG.info("addLicenseAndGetDetails", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                                // addInvalidLicense is called with the whole entry text once for
                                // each failing child; the other children still go on.
                                addLicResult.addInvalidLicense(item, e);
                            }
                        }
                    }
                    else
                    {
                        License license = null;
                        if (argValidation == false)
                        {
                            // Validation off again means the two-argument, untrimmed decryption of
                            // the whole entry.
                            license = HPCrypto.decryptLicense(item, cryptoType);
                        }
                        else
                        {
                            if ((!StringUtils.isNullOrWhitespace(symmetricKey)) || (cert_commonName != null))
                            {
                                license = HPCrypto.decryptLicense(item.Trim(), cryptoType, symmetricKey, cert_commonName);
                            }
                            else
                            {
                                license = HPCrypto.decryptLicense(item.Trim(), cryptoType);
                            }
                        }
                        licList.Add(license);
                    }
                }
                catch (AutopassNException e)
                {
                    LOG.info("addLicenseAndGetDetails", MESSAGES.getMessage("InvalidLicenseException"));
                    LOG.info("addLicenseAndGetDetails", MESSAGES.getFormattedMessage("info.license.not.decyptable", item));
                    // Any AutopassNException for a whole entry is recorded against it and the
                    // entry is skipped; this catch is wider than the two exception types caught in
                    // addLicense.
                    addLicResult.addInvalidLicense(item, e);
                    continue;
                }

                if (licList.Count > 0)
                {
                    foreach (License item1 in licList)
                    {
                        License license = item1;
                        if (license != null)
                        {
                            if (m_productDefinition.SubscriptionEnabled)
                            {
                                String deviceID = license.DeviceID;
                                if (deviceID.Trim().Equals("") ||
                                    deviceID.Trim().Equals("any", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Unlike the count-returning overloads, a license locked to an
                                    // empty or "any" DeviceID in a subscription product is
                                    // recorded here as InvalidLicenseException 7031.
                                    addLicResult.addInvalidLicense(item, new InvalidLicenseException(7031,
                                                              MESSAGES.getFormattedMessage("exception.invalid.password",
                                                                                           MESSAGES.getMessage("password.locked.to.any.is.not.acceptable.in.SAAS.Environment"))));
                                    continue;
                                }

                            }
                            if (license.IsApscGenerated && !com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().allowAPSCLickeys())
                            {
                                LOG.debug("LicenseFactory.getLicenses", MESSAGES.getMessage("info.license.invalid.usage") + license.getRawLicense());
                                ErrorDetails errorDetails = new ErrorDetails();
                                errorDetails.ErrorCode = 8021;
                                errorDetails.ErrorMessage = MESSAGES.getMessage("info.license.invalid.usage");
                                errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                // IsApscGenerated and tracking-store refusals are keyed by the
                                // license's raw text, while decryption, device and validation
                                // refusals are keyed by the input entry.
                                addLicResult.addInvalidLicense(license.getRawLicense(), new LicenseInstallException(errorDetails));
                            }
                            else
                            {
                                /* If license is VUD-license, check the VUD license add permission, if VUH license then check the VUH add permission else do nothing. */
                                if (ProductDefinitionUtility.isVUDLicense(m_productDefinition, license))
                                {
                                    // VUD License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getVUDManager() == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getVUDManager().isVUDTrackingStoreAvailable() == false)
                                    {
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.vud.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        // VUD refusal is recorded with 7036 under the license's
                                        // raw text, and the license is skipped.
                                        addLicResult.addInvalidLicense(license.getRawLicense(), new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                else if (ProductDefinitionUtility.isVUHLicense(m_productDefinition, license))
                                {
                                    // VUH License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).VUHManager == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).VUHManager.isVUHTrackingStoreAvailable() == false)
                                    {
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.vuh.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        addLicResult.addInvalidLicense(license.getRawLicense(), new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                else if (ProductDefinitionUtility.isConsumableLicense(m_productDefinition, license))
                                {
                                    // Consumable License add permission
                                    if (ConfigurationManager.getConfiguration(m_autopassGroup) == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager() == null ||
                                        ConfigurationManager.getConfiguration(m_autopassGroup).getConsumableManager().isConsumableTrackingStoreAvailable() == false)
                                    {
                                        var errorDetails = new ErrorDetails();
                                        errorDetails.ErrorCode = 7036;
                                        errorDetails.ErrorMessage = MESSAGES.getMessage("exception.consumable.license.add.permission.denied");
                                        errorDetails.CustomMessage = MESSAGES.getFormattedMessage("exception.license.add.failed", license.getRawLicense());
                                        addLicResult.addInvalidLicense(license.getRawLicense(), new LicenseInstallException(errorDetails));
                                        continue;
                                    }
                                }
                                if (!LicenseUtility.doesLicenseContainsSpecialChar(item))
                                {
                                    // A license already accepted earlier in this call is skipped
                                    // without being recorded as invalid.
                                    if (!LicenseUtility.doesListContainsLicense(validList, license))
                                    {
                                        if (argValidation)
                                        {
                                            try
                                            {
                                                validateLicense(license, argLock);
                                                decryptedList.Add(license);
                                                validList.Add(license);
                                            }
                                            catch (LicenseValidationException e)
                                            {
                                                // A validation failure is reported with the
                                                // validation exception's own error details wrapped
                                                // in InvalidLicenseException, keyed by the input
                                                // entry.
                                                addLicResult.addInvalidLicense(item, new InvalidLicenseException(e.AutopassNErrorDetails));
                                            }
                                        }
                                        else
                                        {
                                            decryptedList.Add(license);
                                            validList.Add(license);
                                        }
                                        if (argSecretKey)
                                        {
                                            createSecretKey(license);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            // The store records its outcome per license into addLicResult; the count it returns is
            // not used here.
            updateLicenseStore(decryptedList, addLicResult);
            LOG.debug("addLicenseAndGetDetails", MESSAGES.getMessage("info.add.license.store.done"));
            return addLicResult;
        }

        /// <summary>
        /// Throws LicenseValidationException 7085 when the license's feature ID and version do not
        /// belong to the product definition; otherwise hands over to LicenseUtility.validate with
        /// the lock, the group and two true flags, which may also throw.
        /// </summary>
        private void validateLicense(License argLicense, Lock argLock)
        {
            if (!ProductDefinitionUtility.isLicenseBelongs(m_productDefinition, argLicense.FeatureID, argLicense.FeatureVersion))
            {
                LOG.debug("validateLicense", MESSAGES.getFormattedMessage("info.license.not.belongs.to.product", argLicense.getRawLicense()));
                throw new LicenseValidationException(7085, MESSAGES.getFormattedMessage("info.license.not.belongs.to.product", argLicense.getRawLicense()));
            }
            LicenseUtility.validate(m_productDefinition, argLicense, argLock, m_autopassGroup, true, true);

        }


        /// <summary>
        /// Stores the pair -1 and "" in the given Lock through putValue and returns the same
        /// object; callers pass a new Lock, so each call prepares its own.
        /// </summary>
        private Lock getLock(Lock argLock)
        {
            argLock.putValue(-1, "");
            return argLock;
        }

        /// <summary>
        /// Adds the list in one call and returns the store's count. The store is taken from the
        /// group's configuration manager at call time, and its LicenseStoreException becomes
        /// LicenseInstallException with the same details.
        /// </summary>
        private int updateLicenseStore(List<License> argLicense)
        {
            LicenseStore licenseStore = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStore;
            int numLicensesAdded = 0;
            try
            {
                numLicensesAdded = licenseStore.addLicense(argLicense);
            }
            catch (LicenseStoreException e)
            {
                throw new LicenseInstallException(e.AutopassNErrorDetails);
            }
            return numLicensesAdded;

        }


        /// <summary>
        /// Same as above, but the store also writes its per-license outcome into addLicsResult.
        /// </summary>
        private int updateLicenseStore(List<License> argLicense, AddLicenseResult addLicsResult)
        {
            LicenseStore licenseStore = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStore;
            int numLicensesAdded = 0;
            try
            {
                numLicensesAdded = licenseStore.addLicense(argLicense, addLicsResult);
            }
            catch (LicenseStoreException e)
            {
                throw new LicenseInstallException(e.AutopassNErrorDetails);
            }
            return numLicensesAdded;
        }

        /// <summary>
        /// For a license of password type 0 whose BIOStartFlag is false, makes sure a secret key
        /// exists for its feature ID and version. A key is created when none exists or the existing
        /// one has BIsMigrated false; other lookup errors become LicenseInstallException. If
        /// creation fails, the license is removed from the store before the error is rethrown.
        /// </summary>
        private void createSecretKey(License argLicense)
        {
            if (argLicense.PasswordType == 0)
            {
                if (!argLicense.BIOStartFlag)
                {
                    com.hp.autopassn.core.secretkey.SecretKeyStore secretKeyStore = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getSecretKeyStore();
                    bool createSecKey = false;
                    try
                    {
                        // A found key with BIsMigrated true is kept and nothing is created.
                        SecretKey secretkey1 = secretKeyStore.getSecretKey(argLicense.FeatureID, argLicense.FeatureVersion);
                        if (!secretkey1.BIsMigrated)
                        {
                            createSecKey = true;
                        }
                    }
                    catch (SecretKeyNotFoundException e)
                    {
                        // A missing key leads to creation rather than to an error.
                        createSecKey = true;
                    }
                    catch (SecretKeyException e)
                    {
                        LOG.debug("createSecretKey", e.ToString());
                        throw new LicenseInstallException(e.AutopassNErrorDetails);
                    }
                    catch (CryptoException e)
                    {
                        LOG.debug("createSecretKey", e.ToString());
                        // Crypto failures during lookup keep the crypto exception's own error
                        // details.
                        throw new LicenseInstallException(getErrorDetailsFromCrypto(e));
                    }

                    if (createSecKey)
                    {
                        try
                        {
                            // A new SecretKey is handed to the store under the license's feature
                            // ID and version.
                            secretKeyStore.createSecretKey(argLicense.FeatureID, argLicense.FeatureVersion, new com.hp.autopassn.core.secretkey.SecretKey());
                        }
                        catch (SecretKeyException e)
                        {
                            /* If unable to create secret key remove the installed license to sync store and secret key repository */
                            removeInstantOnLicense(argLicense);
                            LOG.debug("createSecretKey", e.ToString());
                            throw new LicenseInstallException(e.AutopassNErrorDetails);
                        }
                        catch (CryptoException e)
                        {
                            /* If unable to create secret key remove the installed license to sync store and secret key repository */
                            removeInstantOnLicense(argLicense);
                            LOG.debug("createSecretKey", e.ToString());
                            throw new LicenseInstallException(getErrorDetailsFromCrypto(e));
                        }
                    }
                }
            }
        }

        /*
         * This method is used to remove the license installed by instant on installer.
         */
        private void removeInstantOnLicense(License argLicense)
        {
            LicenseStore licenseStore = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStore;
            try
            {
                // Only the three listed exception types are logged and swallowed, so the
                // secret-key error is the one that reaches the caller; other exception types leave
                // this method.
                licenseStore.removeLicense(argLicense);
            }
            catch (LicenseNotFoundException e)
            {
                LOG.error("removeAddedLicense", e.AutopassNErrorDetails.CustomMessage);
            }
            catch (DataSourceNotFoundException e)
            {
                LOG.error("removeAddedLicense", e.AutopassNErrorDetails.CustomMessage);
            }
            catch (DataSourcePersistException e)
            {
                LOG.error("removeAddedLicense", e.AutopassNErrorDetails.CustomMessage);
            }
        }

        /// <summary>
        /// Builds a LicenseList from the store's licenses and writes it to the backup file as
        /// UTF-8. With argOverride true the file holds only the store's licenses; otherwise the
        /// file's current content is read back, placed after the store's licenses, and the file
        /// rewritten. An empty store throws 5997 before anything is written.
        /// </summary>
        private void backUpLicense(FileInfo argBackUpFile, System.Boolean argOverride)
        {
            // append is the inverse of argOverride and is only read in the override branch, where
            // it is therefore false, so the writer truncates the file. Example: argOverride true
            // gives append false and a full overwrite.
            bool append = !argOverride;

            LicenseStore licenseStore = com.hp.autopassn.core.config.ConfigurationManager.getConfiguration(m_autopassGroup).getConfigurationManager().LicenseStore;
            List<License> licenses = licenseStore.getLicenses();

            if (licenses.Count == 0)
            {
                throw new LicenseInstallException(5997, MESSAGES.getMessage("info.backup.license.empty"));
            }

            try
            {
                LicenseList licenseList = null;
                if (argOverride == true)
                {
                    licenseList = new LicenseList();

                    licStringsFromDS = new List<string>();
                    foreach (License item in licenses)
                    {
                        License license = item;
                        licStringsFromDS.Add(license.getRawLicense());
                    }

                    foreach (string item in licStringsFromDS)
                    {
                        string licenseString = item;
                        // Each raw license is classified by substring, tested in the order
                        // APLicense, HPLicense, RawLicense, and parsed into the matching type; a
                        // string containing none of the three is left out of the backup.
                        if (licenseString.Contains("APLicense"))
                        {
                            APLicenseType lic = (APLicenseType)XMLParser.xmlParse(licenseString, typeof(APLicenseType));
                            licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                        }
                        else if (licenseString.Contains("HPLicense"))
                        {
                            HPLicenseType lic = (HPLicenseType)XMLParser.xmlParse(licenseString, typeof(HPLicenseType));
                            licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                        }
                        else if (licenseString.Contains("RawLicense"))
                        {
                            RawLicenseType lic = (RawLicenseType)XMLParser.xmlParse(licenseString, typeof(RawLicenseType));
                            licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                        }
                    }

                    // The whole LicenseList is serialized by the marshaller, and the using block
                    // flushes and closes the file.
                    using (StreamWriter sw = new StreamWriter(argBackUpFile.FullName, append, System.Text.Encoding.UTF8))
                    {
                        MarshallerFactory.getLicenseListMarshaller().Serialize(sw, licenseList);
                    }
                }
                else
                {
                    licenseList = new LicenseList();

                    licStringsFromDS = new List<string>();
                    // In the merge branch a failure while reading the store is only logged, so the
                    // backup goes on with the file's content and any store licenses parsed before
                    // the failure.
                    try
                    {
                        foreach (License item in licenses)
                        {
                            License license = item;
                            licStringsFromDS.Add(license.getRawLicense());
                        }
                        foreach (string item in licStringsFromDS)
                        {
                            string licenseString = item;
                            if (licenseString.Contains("APLicense"))
                            {
                                APLicenseType lic = (APLicenseType)XMLParser.xmlParse(licenseString, typeof(APLicenseType));
                                licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                            }
                            else if (licenseString.Contains("HPLicense"))
                            {
                                HPLicenseType lic = (HPLicenseType)XMLParser.xmlParse(licenseString, typeof(HPLicenseType));
                                licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                            }
                            else if (licenseString.Contains("RawLicense"))
                            {
                                RawLicenseType lic = (RawLicenseType)XMLParser.xmlParse(licenseString, typeof(RawLicenseType));
                                licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LOG.error("backUpLicense : reading from lic store : ", e.Message);
                    }

                    try
                    {
                        bool isDocSafe = true;
                        XMLParser parser = new XMLParser();
                        try
                        {
                            // An empty or newly created backup file fails to load as XML and takes
                            // the plain-text branch, which finds no lines, so only the store's
                            // licenses are written.
                            parser.loadXML(argBackUpFile);
                        }
                        catch (Exception e)
                        {
                            isDocSafe = false;
                        }
                        if (isDocSafe)
                        {
                            // The list is replaced, so from here it holds the file's licenses
                            // instead of the store's.
                            licStringsFromDS = new List<string>();

                            // The reader is closed by the using block before the file is rewritten
                            // below.
                            using (StreamReader sw = argBackUpFile.OpenText())
                            {
                                if (parser.isRootName(typeof(com.hp.autopassn.core.hplicense.LicenseList).Name))
                                {
                                    LicenseList allLicenses = (LicenseList)UnMarshallerFactory.getLicenseListUnMarshaller().Deserialize(sw);

                                    // Each child of the old backup is serialized into its own
                                    // string, then parsed back into a typed object by the loop
                                    // further down.
                                    foreach (var item in allLicenses.getAPLicenseOrHPLicenseOrRawLicense())
                                    {
                                        Stream buf = new MemoryStream();
                                        if (item is APLicenseType)
                                        {
                                            UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, item);
                                        }
                                        else if (item is HPLicenseType)
                                        {
                                            UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, item);
                                        }
                                        else if (item is RawLicenseType)
                                        {
                                            UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, item);
                                        }
                                        licStringsFromDS.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                    }
                                }
                                else if (parser.isRootName("APLicense"))
                                {
                                    APLicenseType allLicenses = (APLicenseType)UnMarshallerFactory.getAPLicenseUnMarshaller().Deserialize(sw);
                                    Stream buf = new MemoryStream();
                                    UnMarshallerFactory.getAPLicenseUnMarshaller().Serialize(buf, allLicenses);
                                    licStringsFromDS.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));

                                }
                                else if (parser.isRootName("HPLicense"))
                                {
                                    HPLicenseType allLicenses = (HPLicenseType)UnMarshallerFactory.getHPLicenseUnMarshaller().Deserialize(sw);
                                    Stream buf = new MemoryStream();
                                    UnMarshallerFactory.getHPLicenseUnMarshaller().Serialize(buf, allLicenses);
                                    licStringsFromDS.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                }
                                else if (parser.isRootName("RawLicense"))
                                {
                                    RawLicenseType allLicenses = (RawLicenseType)UnMarshallerFactory.getRawLicenseUnMarshaller().Deserialize(sw);
                                    Stream buf = new MemoryStream();
                                    UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, allLicenses);
                                    licStringsFromDS.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                }
                            }

                            // The file's licenses are added after the store's ones, without
                            // comparing them against the store's entries.
                            foreach (string item in licStringsFromDS)
                            {
                                string licenseString = item;
                                if (licenseString.Contains("APLicense"))
                                {
                                    APLicenseType lic = (APLicenseType)XMLParser.xmlParse(licenseString, typeof(APLicenseType));
                                    licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                                }
                                else if (licenseString.Contains("HPLicense"))
                                {
                                    HPLicenseType lic = (HPLicenseType)XMLParser.xmlParse(licenseString, typeof(HPLicenseType));
                                    licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                                }
                                else if (licenseString.Contains("RawLicense"))
                                {
                                    RawLicenseType lic = (RawLicenseType)XMLParser.xmlParse(licenseString, typeof(RawLicenseType));
                                    licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                                }
                            }
                        }
                        else
                        {
                            licStringsFromDS = new List<string>();
                            string strLine = null;

                            // We read the file content using a file stream rather than the file info..otherwise
                            // the file remains open, which challenges deleting.
                            using (FileStream fin = new FileStream(argBackUpFile.FullName, FileMode.Open, FileAccess.Read))
                            using (StreamReader dataInputStream = new StreamReader(fin, Encoding.UTF8))
                            {

                                // Plain-text backup lines go through the same DOCTYPE rejection
                                // and comment filter as license files.
                                while ((strLine = dataInputStream.ReadLine()) != null)
                                {
                                    strLine = strLine.Trim();

                                    // to ensure the file has no xxe attack string, skip processing otherwise
                                    if (strLine.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) != -1)
                                    {
                                        String eMessage = MESSAGES.getMessage("xxe.doc.type.found");
                                        LOG.error("addLicensesFromFile : ", eMessage);
                                        throw new XXEDocTypeFoundException(18000, eMessage);
                                    }

                                    if (strLine.StartsWith("#") || strLine.StartsWith("!") || strLine.Equals(""))
                                    {
                                        continue;
                                    }
                                    // Each remaining line is wrapped in a RawLicenseType with type
                                    // "OvKey4" and serialized, so the rewrite turns a plain-text
                                    // backup into LicenseList XML.
                                    var licen = new RawLicenseType();
                                    licen.Value = strLine;
                                    licen.type = "OvKey4";
                                    Stream buf = new MemoryStream();
                                    UnMarshallerFactory.getRawLicenseUnMarshaller().Serialize(buf, licen);
                                    licStringsFromDS.Add(Encoding.UTF8.GetString(((MemoryStream)buf).ToArray()));
                                }

                                foreach (string item in licStringsFromDS)
                                {
                                    string licenseString = item;
                                    if (licenseString.Contains("APLicense"))
                                    {
                                        APLicenseType lic = (APLicenseType)XMLParser.xmlParse(licenseString, typeof(APLicenseType));
                                        licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                                    }
                                    else if (licenseString.Contains("HPLicense"))
                                    {
                                        HPLicenseType lic = (HPLicenseType)XMLParser.xmlParse(licenseString, typeof(HPLicenseType));
                                        licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                                    }
                                    else if (licenseString.Contains("RawLicense"))
                                    {
                                        RawLicenseType lic = (RawLicenseType)XMLParser.xmlParse(licenseString, typeof(RawLicenseType));
                                        licenseList.getAPLicenseOrHPLicenseOrRawLicense().Add(lic);
                                    }
                                }
                            }
                        }

                        // The file is rewritten from scratch here, holding the store's licenses
                        // first and the former file content after them.
                        using (StreamWriter sw = new StreamWriter(argBackUpFile.FullName, false, System.Text.Encoding.UTF8))
                        {
                            MarshallerFactory.getLicenseListMarshaller().Serialize(sw, licenseList);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure while reading the old file or writing the new one is
                        // reported as 5983 with the exception's message; the outer catch does the
                        // same for the rest of the method.
                        throw new LicenseInstallException(5983, MESSAGES.getFormattedMessage("exception.backup.license.failed", e.Message));
                    }
                }
            }
            catch (Exception e)
            {
                throw new LicenseInstallException(5983, MESSAGES.getFormattedMessage("exception.backup.license.failed", e.Message));
            }
        }

        /// <summary>
        /// Returns the crypto exception's own error details unchanged, for building a
        /// LicenseInstallException.
        /// </summary>
        public virtual ErrorDetails getErrorDetailsFromCrypto(CryptoException argCryptoExcption)
        {
            return argCryptoExcption.AutopassNErrorDetails;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, recording it in addLicResult
        /// with code 7036 and a message naming the check: product membership, node check, expiry
        /// date, start date, then, for password type 0 only, LicenseUtility.isInstantOnValid.
        /// Returns true when all pass; a LicenseValidationException from any check is also recorded
        /// as 7036 and gives false.
        /// </summary>
        private bool validateLicense(License argLicense, AddLicenseResult addLicResult)
        {
            bool validationResult = true;
            // The Lock is created once per call and prepared by getLock just before the node
            // check.
            Lock argLock = new Lock();
            try
            {
                if (!ProductDefinitionUtility.isLicenseBelongs(m_productDefinition, argLicense.FeatureID, argLicense.FeatureVersion))
                {
                    validationResult = false;
                    LOG.info("validateLicense", MESSAGES.getFormattedMessage("info.license.not.belongs.to.product", argLicense.RawLicense));
                    addLicResult.addInvalidLicense(argLicense.RawLicense, new InvalidLicenseException(7036, MESSAGES.getMessage("exception.license.not.belongs.to.product")));
                }
                else if (!LicenseUtility.validateNode(m_productDefinition, getLock(argLock), argLicense, m_autopassGroup))
                {
                    validationResult = false;
                    LOG.info("validateLicense", MESSAGES.getFormattedMessage("info.license.validation.failed", argLicense.RawLicense));
                    addLicResult.addInvalidLicense(argLicense.RawLicense, new InvalidLicenseException(7036, MESSAGES.getMessage("exception.license.node.validation.failed")));
                }
                else if (!LicenseUtility.validateExpDate(argLicense))
                {
                    validationResult = false;
                    LOG.info("validateLicense", MESSAGES.getFormattedMessage("info.license.validation.failed", argLicense.RawLicense));
                    addLicResult.addInvalidLicense(argLicense.RawLicense, new InvalidLicenseException(7036, MESSAGES.getMessage("exception.license.got.expired")));
                }
                else if (!LicenseUtility.validateStartDate(argLicense))
                {
                    validationResult = false;
                    LOG.info("validateLicense", MESSAGES.getFormattedMessage("info.license.validation.failed", argLicense.RawLicense));
                    addLicResult.addInvalidLicense(argLicense.RawLicense, new InvalidLicenseException(7036, MESSAGES.getMessage("exception.license.not.yet.activated")));
                }
                else if (argLicense.PasswordType == 0)
                {
                    if (!LicenseUtility.isInstantOnValid(m_productDefinition, argLicense, m_autopassGroup))
                    {
                        validationResult = false;
                        LOG.info("validateLicense", MESSAGES.getFormattedMessage("info.license.validation.failed", argLicense.RawLicense));
                        addLicResult.addInvalidLicense(argLicense.RawLicense, new InvalidLicenseException(7036, MESSAGES.getMessage("exception.instant-on.license.not.valid")));
                    }
                }
            }
            catch (LicenseValidationException e)
            {
                LOG.info("validateLicense", MESSAGES.getFormattedMessage("info.license.validation.failed", argLicense.RawLicense));
                validationResult = false;
                addLicResult.addInvalidLicense(argLicense.RawLicense, new InvalidLicenseException(7036, MESSAGES.getMessage("info.License.Validation.Exception")));
            }

            return validationResult;
        }
        // New Installer for commuters:-

        public AddLicenseResult addCommuterLicenses(
        String argLicenseSource,
        Boolean argValidation,
        bool argIsFromFile)
        {
            // Installs commuter licenses into the group's commuter store. Entries come from a
            // file, one per line, when argIsFromFile is true, or from argLicenseSource itself
            // otherwise. Each entry should be metadata and a license joined by the pipe token; the
            // private overload splits them and runs the checks.
            AddLicenseResult addCommuterLicResult = null;
            if (StringUtils.isNull(argLicenseSource))
            {
                // A null source is refused with 2010 whether it is a path or a license string.
                throw new LicenseInstallException(2010, MESSAGES.getMessage("exception.install.file.is.null"));
            }

            LOG.debug("addCommuterLicenses", MESSAGES.getFormattedMessage("info.add.license", argLicenseSource));
            List<string> licenses = new List<string>();
            if (argIsFromFile)
            {
                FileInfo newLicenseFile = new FileInfo(argLicenseSource);
                // A missing file gives 2010 with its canonical path.
                if (!newLicenseFile.Exists)
                {
                    throw new LicenseInstallException(2010, MESSAGES.getFormattedMessage("exception.install.file.not.exists", FileUtils.getCanonicalPath(newLicenseFile)));
                }
                FileStream fstream = null;
                StreamReader din = null;
                string strLine = null;
                String eMessage;
                try
                {
                    // The file is opened with FileMode.Open, and the reader uses its default UTF-8
                    // decoding with byte-order-mark detection.
                    fstream = new FileStream(argLicenseSource, FileMode.Open);

                    din = new StreamReader(fstream);
                    while (!StringUtils.isNull(strLine = din.ReadLine()))
                    {
                        // The DOCTYPE test runs on the untrimmed line and throws
                        // XXEDocTypeFoundException 18000; the catches below convert only
                        // null-reference, file-not-found and I/O exceptions to 5907.
                        if (strLine.IndexOf("!DOCTYPE", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            eMessage = MESSAGES.getMessage("xxe.doc.type.found");
                            LOG.error("addCommuterLicenses : ", eMessage);
                            throw new XXEDocTypeFoundException(18000, eMessage);
                        }

                        // Lines are not trimmed before the # and ! tests or before being stored;
                        // trimming is used only for the blank test.
                        if (strLine.StartsWith("#") || strLine.StartsWith("!") || strLine.Trim().Equals(""))
                        {
                            continue;
                        }

                        // Repeated lines are kept once, compared as exact strings. Example: two
                        // identical lines give one entry, while the same line with a trailing
                        // space gives two.
                        if (!licenses.Contains(strLine))
                            licenses.Add(strLine);
                    }
                }
                catch (NullReferenceException e)
                {
                    throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
                }
                catch (FileNotFoundException e)
                {
                    throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
                }
                catch (IOException e)
                {
                    throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
                }
                finally
                {
                    if (!NullUtils.isNull(din))
                    {
                        try
                        {
                            din.Close();
                        }
                        catch (IOException e)
                        {
                            throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
                        }
                    }

                    if (!NullUtils.isNull(fstream))
                    {
                        try
                        {
                            fstream.Close();
                        }
                        catch (IOException e)
                        {
                            throw new LicenseInstallException(5907, MESSAGES.getFormattedMessage("exception.install.license.failed", e.ToString()));
                        }
                    }
                }
            }
            else
            {
                // A non-file source is treated as a single entry.
                licenses.Add(argLicenseSource);
            }

            addCommuterLicResult = addCommuterLicenses(licenses, argValidation);

            LOG.debug("addCommuterLicenses", MESSAGES.getMessage("info.add.license.done"));
            return addCommuterLicResult;
        }

        /// <summary>
        /// For each entry, splits metadata from license at the pipe token, refuses licenses already
        /// in the commuter store or already checked in, optionally accepts only password types 201
        /// and 301, and adds accepted licenses to the commuter store with a DescriptionBean built
        /// from the metadata. Afterwards an event is queued for every listening event manager of
        /// each accepted license.
        /// </summary>
        private AddLicenseResult addCommuterLicenses(List<String> argLicenseList, Boolean argValidation)
        {
            AddLicenseResult addLicResult = new AddLicenseResult();
            m_configurationBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            CommuterLicenseStore store = m_configurationBean.getCommuterLicenseStore();
            // The raw texts of the store's current licenses are copied into licWithoutCheckIn;
            // then the same list variable is cleared and reused to collect the licenses accepted
            // in this call.
            List<License> licenses = store.getAllLicenses();
            CommuterSecretKey commuterSecretKey = m_configurationBean.getCommuterSecretKeyHandler();
            License licToAdd = null;
            List<string> licWithoutCheckIn = new List<string>();
            foreach (License license in licenses)
            {
                licWithoutCheckIn.Add(license.RawLicense);
            }
            licenses.Clear();
            DescriptionBean descBean = null;
            UniqueIdBean uniqueIdBean = null;
            List<UniqueIdBean> uniqueIdBeanList = null;
            String sig = null;
            String checkedinTo = null;
            foreach (String licenseAndMetadata in argLicenseList)
            {
                // New beans for each entry, so no metadata from one entry carries into the next.
                // An entry without a pipe token has no second part, and the index error is caught
                // below as invalid 5999.
                descBean = new DescriptionBean();
                uniqueIdBeanList = new List<UniqueIdBean>();
                uniqueIdBean = new UniqueIdBean();
                try
                {
                    /* separate the license and metadata, normally in the files we have metadata and license separated by the pipe token */
                    string[] listOfMetaAndLic = Regex.Split(licenseAndMetadata, "\\" + RemoteCommuterConstants.PIPE);
                    // allow a commuter gtNdaysToCheckIn license to be added more than once to the replica
                    // a commuter main store should not contain a license that has been checked-in
                    // and it's unable to install more than once to the main ...so don't check for more here
                    if (!licWithoutCheckIn.Contains(listOfMetaAndLic[1]))
                    {
                        /* Description is the metadata up to its last ':' */
                        descBean.Description = listOfMetaAndLic[0].Substring(0, listOfMetaAndLic[0].LastIndexOf(':'));

                        /* UniqueID is the whole metadata text */
                        uniqueIdBean.UniqueId = listOfMetaAndLic[0];
                        // Example: metadata "hostA:1234" gives Description "hostA" and UniqueId
                        // "hostA:1234". Metadata without any ':' makes Substring throw, and the
                        // entry is recorded as invalid 5999 by the catch below.
                        uniqueIdBeanList.Add(uniqueIdBean);
                        descBean.UIds = uniqueIdBeanList;

                        /* create a floating license and compute the signature */
                        licToAdd = new FloatingLicense(listOfMetaAndLic[1]);
                        // The signature of the raw license text is the key into the commuter
                        // secret key handler; a non-null result means the license is recorded as
                        // checked in, and the entry is refused with 563 naming that value.
                        sig = SignatureCalculator.signature(licToAdd.RawLicense);

                        /* check if this license is already checked-in, it might be that only few licenses of the given file are checked-in, return their info */
                        checkedinTo = commuterSecretKey.get(sig);

                        if (checkedinTo != null)
                        {
                            addLicResult.addInvalidLicense(licenseAndMetadata, new LicenseInstallException(563, MESSAGES.getFormattedMessage("exception.license.already.checked.in", licenseAndMetadata, checkedinTo)));
                            continue;
                        }

                        if (argValidation)
                        {
                            // With validation on, only password types 201 and 301 are accepted,
                            // and any other type is recorded as invalid with 5999; with validation
                            // off every entry that got this far is accepted.
                            if (((licToAdd.PasswordType == 201)
                                || (licToAdd.PasswordType == 301)))
                            {
                                licenses.Add(licToAdd);
                                addLicResult.addValidLicense(licenseAndMetadata);
                            }
                            else
                            {
                                addLicResult.addInvalidLicense(licenseAndMetadata, new LicenseInstallException(5999, MESSAGES.getFormattedMessage("exception.invalid.password", licenseAndMetadata)));
                            }
                        }
                        else
                        {
                            addLicResult.addValidLicense(licenseAndMetadata);
                            licenses.Add(licToAdd);
                        }

                        if (licenses != null && licenses.Count != 0)
                        {
                            // Called inside the entry loop with the current entry's description
                            // bean and the action INSTALL_COMMUTER.
                            store.addLicense(licenses, descBean, FloatingLicenseStatusManager.LicenseAction.INSTALL_COMMUTER);
                        }

                    }
                    else
                    {
                        // A license whose raw text is already in the commuter store is refused
                        // with 563 as already existing.
                        addLicResult.addInvalidLicense(licenseAndMetadata, new LicenseInstallException(563, MESSAGES.getFormattedMessage("info.license.already.exists", licenseAndMetadata)));
                    }
                }
                catch (Exception)
                {
                    // Any exception for an entry, such as a missing pipe token, metadata without
                    // ':' or a failure in FloatingLicense or the store, is recorded as invalid
                    // 5999 and the loop moves on.
                    addLicResult.addInvalidLicense(licenseAndMetadata, new LicenseInstallException(5999, MESSAGES.getFormattedMessage("exception.invalid.password", licenseAndMetadata)));
                }
            }

            /*EEM fix, if someone is already listening (EEM) to license addition event, then invoke it */
            if (licenses.Count > 0)
            {
                // Events are queued only after all entries are processed: one per accepted license
                // for each event manager registered for its feature ID and version that listens to
                // REMOTE_COMMUTER_LICENSE_ADDED.
                foreach (License lic in licenses)
                {
                    List<AutopassEventManager> feMgrList = ConfigurationManager.getConfiguration(m_autopassGroup).getAutopassEventManager(lic.FeatureID, lic.FeatureVersion);
                    foreach (AutopassEventManager feMgrTemp in feMgrList)
                    {
                        if (feMgrTemp.isListeningTo(com.hp.autopassn.core.events.EventType.REMOTE_COMMUTER_LICENSE_ADDED))
                        {
                            int eventDataSchemaVersion = 0;
                            String productCode = m_productDefinition.ProductCode;
                            String productVersion = m_productDefinition.ProductCurrentVersionStr;
                            String productDesc = m_productDefinition.ProductDescription;
                            // The event carries this instance's product code, current version
                            // string and description, the license with its feature ID and version,
                            // and a fresh Lock.
                            AutopassEvent fe = new FloatingEvent(com.hp.autopassn.core.events.EventType.REMOTE_COMMUTER_LICENSE_ADDED, m_autopassGroup, productCode, productVersion,
                                productDesc, lic, lic.FeatureID, lic.FeatureVersion, FEATURE_TYPE.EXPLICIT_FEATURE, new Lock());
                            feMgrTemp.queueEvent(fe);
                        }
                    }
                }
            }
            return addLicResult;
        }

        /// <summary>
        /// Creates a ClockTamper for this group and calls updateLicenseStoreLastAccessTime(true),
        /// returning its long result unchanged.
        /// </summary>
        public long peformClockTamperingCleanup()
        {
            com.hp.autopassn.core.license.ClockTamper ctu = new com.hp.autopassn.core.license.ClockTamper(m_autopassGroup);
            long err = ctu.updateLicenseStoreLastAccessTime(true);
            return err;
        }
        /// <summary>
        /// Public detail install with validation and lock chosen by the caller; secret keys are not
        /// created and licenseNotAdded is not touched.
        /// </summary>
        public AddLicenseResult addLicensesAndGetDetails(System.Collections.Generic.List<string> licenseList, bool argValidate, Lock argLock)
        {
            return addLicenseAndGetDetails(licenseList, argValidate, argLock);
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so later installs and clearLicenseException
        /// change what the caller holds.
        /// </summary>
        public Dictionary<License, AutopassNException> getLicenseExceptions()
        {
            return licenseNotAdded;
        }

        /// <summary>
        /// Empties the refusals collected by the count-returning addLicense overloads, so the next
        /// batch starts with an empty map.
        /// </summary>
        public void clearLicenseException()
        {
            if (licenseNotAdded != null)
            {
                licenseNotAdded.Clear();
            }
        }
    }

}
