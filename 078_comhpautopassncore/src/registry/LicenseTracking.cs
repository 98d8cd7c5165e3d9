using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;
using com.hp.autopassn.core.registry;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.registry
{
    /// <summary> This class will implement the storage and retrieval of the LicenseTracking info like 
    /// license checksum, Locked unlocked status, Checkedin Dates into the platform specific OS registry..
    /// Following method are exposed.
    /// <p>
    /// <ul>
    /// <li> put(String licenseCheckSum, String checkedInDate)
    /// <li> put(Hashtable checkInInfoMap)
    /// <li> get(Set keysSet)
    /// <li> get(String key)
    /// 
    /// </ul>
    /// 
    /// </p>
    /// <p>
    /// There wont be any notification scheme in this implementation unlike the  uname which will request call back
    /// </p>
    /// 
    /// </summary>
    public class LicenseTracking : CommuterSecretKey
    {

        /// <summary> This is common key name
        /// </summary>
        private const string m_primaryRegistryKeys = "primaryRegistryKeys";
        private const string m_secondaryRegistryKeys = "secondaryRegistryKeys";
        private const string NA = "NA";
        private const string EMPTY_STRING = "";

        /// <summary>
        /// This is registry path for windows OS
        /// </summary>
        public const string licenseTrackingLM = "SOFTWARE\\Velvito-Calmelix\\HPOvLIC\\";

        /// <summary>
        /// This is platform_interface for java Package in line with naming convention
        /// </summary>
        private static readonly Assembly PACKAGE;

        /// <summary>
        /// This is platform_interface for java class in line with naming convention
        /// </summary>
        private static readonly string CLASS;

        /// <summary>
        /// Reference to the messaging object for standard messages.
        /// </summary>
        private static MessageImpl MESSAGES;

        /// <summary>
        /// Reference to the Logging object for all types of logging.
        /// </summary>
        private static Logger LOG;

        /// <summary>
        /// package level variable declaration
        /// </summary>
        private RegistryKey regCurrentUserKey = null;
        private RegistryKey regLocalMachineKey = null;
        private String localMachineregKeyName = null;
        private String currentUserregKeyName = null;

        

        static LicenseTracking()
        {
            PACKAGE = typeof(LicenseTracking).Assembly;
            CLASS = typeof(LicenseTracking).FullName;
            MESSAGES = MessageFactory.getMessageSource();
            LOG= Logger.getLogger(CLASS);
        }

        /// <summary> default constructor
        /// </summary>
        public LicenseTracking()
        {
            init();
        }


        /// <summary> This function helps to initialize the private variable regKey with the java host platform specific
        /// registry key 
        /// </summary>
        private void init()
        {


            // There is no separator before "LT", so the sub key ends in
            // "HPOvLIC\LTprimaryRegistryKeys". The CurrentUser key below ends in
            // "LTsecondaryRegistryKeys".
            localMachineregKeyName = licenseTrackingLM + "LT" + m_primaryRegistryKeys;
            try
            {
                // The key is opened read-only here, and writes reopen it as writable. If both open
                // and create fail, the field stays null and writerBlock skips this hive.
                regLocalMachineKey = Registry.LocalMachine.OpenSubKey(localMachineregKeyName);
                if (regLocalMachineKey == null)
                {
                    //There would be a situation when the key would be deleted in which case man email *unregistered* does not get reflected in
                    // web_sc.For that reason the registry is checked for null .Once null it will be created as a result 
                    regLocalMachineKey = Registry.LocalMachine.CreateSubKey(localMachineregKeyName);
                }
            }
            catch (Exception e)
            {
                LOG.error("LicenseTracking.init()", MESSAGES.getFormattedMessage("exception.registry.user.init", e.Message));
            }

            currentUserregKeyName = licenseTrackingLM + "LT" + m_secondaryRegistryKeys;
            try
            {
                regCurrentUserKey = Registry.CurrentUser.OpenSubKey(currentUserregKeyName);
                if (regCurrentUserKey == null)
                {
                    //There would be a situation when the key would be deleted in which case man email *unregistered* does not get reflected in
                    // web_sc.For that reason the registry is checked for null .Once null it will be created as a result
                    regCurrentUserKey = Registry.CurrentUser.CreateSubKey(currentUserregKeyName);
                }
            }
            catch (Exception e)
            {
                LOG.error("LicenseTracking.init()", MESSAGES.getFormattedMessage("exception.registry.user.init", e.Message));
            }
            
        }


        /// <summary> 
        /// This is a generic function to put the key and value into the underlying a platform specific registry format - TWO BLOCKS:
        /// One is the Block one is the primary is where the information will be stored in a encrypted format in regsitry
        /// and second is the secondary location where the information would be stored in clear text to be viewed
        /// </summary>
        ////<param name="argCheckSumKey">argCheckSumKey argument is the CheckSum portion of the key for the cryptic part (not displayed on UI) 
        /// </param>
        ////<param name="argCheckedInDate">argCheckedInDate argument is the CheckedInDate which goes as value in this cryptogram 
        /// </param>
        public virtual void put(string arglicenseCheckSum, string argCheckedInDate)
        {


            // A null or empty checksum or date is ignored without any error.
            if (!(arglicenseCheckSum == null || arglicenseCheckSum.Equals("")))
            {
                if (!(argCheckedInDate == null || argCheckedInDate.Equals("")))
                {
                    writerBlock(arglicenseCheckSum, argCheckedInDate);
                }
            }
        }

        /// <summary>
        /// Both the value name and the value are XOR-encrypted, and the same pair is written to
        /// both hives. If either encryption returns null, neither hive is written. LocalMachine is
        /// written first; a failure there is logged at info level and CurrentUser is still tried.
        /// </summary>
        private void writerBlock(string Key, string Value)
        {
            string v = cryptoEncrypter(Value);
            string enryptedKey = cryptoEncrypter(Key);

            /* writing LM block */
            if (enryptedKey != null && v != null)
            {
                try
                {
                    if (regLocalMachineKey != null)
                    {
                        // Each write reopens the key and replaces the field. If the reopen returns
                        // null, SetValue throws and is caught, but the field stays null, so later
                        // writes from this instance skip this hive.
                        regLocalMachineKey = Registry.LocalMachine.OpenSubKey(localMachineregKeyName, true); // Making is Writable.
                        regLocalMachineKey.SetValue(enryptedKey, v);
                        LOG.debug("LicenseTracking.writerBlock(String Key, String Value)", MESSAGES.getFormattedMessage("info.writing.to.system.registry.success", enryptedKey, Value));
                    }
                }
                catch (Exception e)
                {
                    String exp = MESSAGES.getMessage("exception.writing.system.registry");
                    LOG.info("LicenseTracking.writerBlock(String Key, String Value)", exp + " - " + e.Message);
                }

            }
            else
                return;

            try
            {
                if (regCurrentUserKey != null)
                {
                    regCurrentUserKey = Registry.CurrentUser.OpenSubKey(currentUserregKeyName, true);// Making it writable.
                    regCurrentUserKey.SetValue(enryptedKey, v);
                    LOG.debug("LicenseTracking.writerBlock(String Key, String Value)", MESSAGES.getFormattedMessage("info.writing.to.system.registry.success", enryptedKey, Value));
                }
            }
            catch (Exception e)
            {
                string exp = MESSAGES.getMessage("exception.writing.system.registry");
                LOG.info("LicenseTracking.writerBlock(String Key, String Value)", exp + " - " + e.Message);
            }
        }


        /// <summary> Overloaded function to convert a primitive type of java Hashtable into a Dictionary type of dotNET 
        /// </summary>
        public void put(Dictionary<string, string> argCheckInInfoMap)
        {
            // A null map is ignored. Entries with a null or empty key or value are skipped one by
            // one, and the rest are still written.
            if (argCheckInInfoMap != null)
            {
                foreach (KeyValuePair<string, string> entry in argCheckInInfoMap)
                {

                    if (!(entry.Key == null || entry.Key.Equals("")))
                    {
                        if (!(entry.Value == null || entry.Value.Equals("")))
                        {
                            writerBlock(entry.Key, entry.Value);
                        }
                    }
                }
            }
        }

        /// <summary> Function to get multiple k,v combinations
        /// </summary>
        public Dictionary<string, string> get(HashSet<string> keySet)
        {
            // Null keys are skipped. A key with no stored value maps to null. A null keySet makes
            // the foreach throw.
            Dictionary<string, string> map = new Dictionary<string, string>();
            foreach (string key in keySet)
            {
                if (key != null)
                    map.Add(key, this.readBlock(key));
            }
            return map;
        }

        /// <summary> Function to get the value based on a single key
        /// </summary>
        /// <param name="key">key is the key of the informative code which is not a encrypted one - as a key in the clar blcok is not encrypted </param>
        public virtual string get(string key)
        {

            
            string returnValue = null;
            // A null or empty key returns null without touching the registry.
            if (!(key == null || key.Equals("")))
            {
                returnValue = this.readBlock(key);
            }

            return returnValue;
        }


        /// <summary>
        /// Looks up the value by its encrypted name, preferring LocalMachine. An absent value, "NA"
        /// or an empty string counts as missing. Lookups depend on encrypting the same key giving
        /// the same name it was written under.
        /// </summary>
        private string readBlock(string key)
        {
            string returnValue = null;
            string regKeyValueLocal = null;
            string regKeyValueClar = null;
            string returnEncryptedValue = null;

            string returnKeyEncrypted = cryptoEncrypter(key);

            try
            {
                regLocalMachineKey = Registry.LocalMachine.OpenSubKey(localMachineregKeyName);
                if (regLocalMachineKey != null)
                {
                    object obj = null;
                    obj = (regLocalMachineKey.GetValue(returnKeyEncrypted));
                    regKeyValueLocal = ((obj != null) ? obj.ToString() : null);
                    if (!(NullUtils.isNull(regKeyValueLocal) || regKeyValueLocal.Equals(NA) || regKeyValueLocal.Equals("")))
                    {
                        returnEncryptedValue = regKeyValueLocal;
                        returnValue = cryptoDecrypter(returnEncryptedValue);
                    }

                }
                else
                {
                    // An absent LocalMachine key is created empty, and no value is written here.
                    regLocalMachineKey = Registry.LocalMachine.CreateSubKey(localMachineregKeyName);
                }

            }
            catch (Exception e)
            {
                string exp = MESSAGES.getFormattedMessage("exception.to.get.user.registry.details", key);
                LOG.error("LicenseTracking.readBlock()", exp + "-" + e.Message);
            }

            try
            {
                regCurrentUserKey = Registry.CurrentUser.OpenSubKey(currentUserregKeyName);
                if (regCurrentUserKey != null)
                {
                    
                    //In case the LM was empty break ties with the clar and create the LM after getting the value into return value
                    if (NullUtils.isNull(regKeyValueLocal) || regKeyValueLocal.Equals(NA) || regKeyValueLocal.Equals(""))
                    {
                        // The default of "NA" keeps ToString from running on a null when the value
                        // is absent.
                        regKeyValueClar = regCurrentUserKey.GetValue(returnKeyEncrypted, NA).ToString();
                        if (!(NullUtils.isNull(regKeyValueClar) || regKeyValueClar.Equals(NA) || regKeyValueClar.Equals("")))
                        {
                            // When only CurrentUser holds the value, it is copied into
                            // LocalMachine before being decrypted and returned. CreateSubKey opens
                            // the key writable, so SetValue can write through rgk.
                            RegistryKey rgk = Registry.LocalMachine.CreateSubKey(localMachineregKeyName);
                            rgk.SetValue(returnKeyEncrypted, regKeyValueClar);
                                                        
                            returnValue = cryptoDecrypter(regKeyValueClar);
                        }
                        else
                        {
                            returnValue = null;
                        }
                    }
                    else
                    {
                        regKeyValueClar = regCurrentUserKey.GetValue(returnKeyEncrypted, NA).ToString();
                        if (NullUtils.isNull(regKeyValueClar) && regKeyValueClar.Equals(NA) && regKeyValueClar.Equals(""))
                        {
                            regCurrentUserKey.CreateSubKey(currentUserregKeyName);
                            regCurrentUserKey.OpenSubKey(currentUserregKeyName, true);
                            regCurrentUserKey.SetValue(returnKeyEncrypted, regKeyValueLocal);  //Inconsistent writes!! 
                        }
                    }
                }
                else
                {
                    // A missing CurrentUser key is recreated. A LocalMachine value found above is
                    // copied back into it, and CreateSubKey returns a writable key.
                    regCurrentUserKey = Registry.CurrentUser.CreateSubKey(currentUserregKeyName);
                    if (!(NullUtils.isNull(regKeyValueLocal) || regKeyValueLocal.Equals(NA) || regKeyValueLocal.Equals("")))
                    {
                        regCurrentUserKey.OpenSubKey(m_secondaryRegistryKeys, true);
                        regCurrentUserKey.SetValue(returnKeyEncrypted, regKeyValueLocal);
                    }
                }
            }
            catch (Exception e)
            {
                string exp = MESSAGES.getFormattedMessage("exception.to.get.user.registry.details", key);
                LOG.error("LicenseTracking.readBlock()", exp + "-" + e.Message);
            }

            // This is logged even when nothing was found, in which case the return value is null.
            LOG.debug("LicenseTracking.readBlock()", MESSAGES.getFormattedMessage("info.reading.registry.success", key));
            return returnValue;
        }

        /// <summary>
        /// Null input gives null. A CryptoException is logged and turned into null, so callers
        /// treat null as failure. Other exception types propagate.
        /// </summary>
        private string cryptoEncrypter(String value_Renamed)
        {
            String returnValue = null;
            try
            {
                if (value_Renamed != null)
                {
                    returnValue = AutopassCryptoHandler.getEncryptedString(AutopassCryptoHandler.CryptoType.XOR, value_Renamed);
                }
            }
            catch (CryptoException e)
            {
                string msg = MESSAGES.getMessage("exception.crypto.encryption");
                LOG.error("LicenseTracking.refreshAndGet()", msg, e);
            }
            return returnValue;
        }

        /// <summary>
        /// Null input gives null. A CryptoException is logged and turned into null, so readBlock
        /// then returns null for that key.
        /// </summary>
        private String cryptoDecrypter(String value_Renamed)
        {
            String returnValue = null;
            try
            {
                if (value_Renamed != null)
                {
                    returnValue = AutopassCryptoHandler.getDecryptedString(AutopassCryptoHandler.CryptoType.XOR, value_Renamed);
                }
            }
            catch (CryptoException e)
            {
                string msg = MESSAGES.getMessage("exception.crypto.decryption");
                LOG.error("LicenseTracking.cryptoDecrypter()", msg, e);
            }
            return returnValue;
        }
    }

}
