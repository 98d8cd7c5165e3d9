/*
 * Reads and writes per-product usage records as encrypted, checksummed string pairs held by a
 * SecretKeyDataSource. readSecretKeyObject pulls the whole map, finds product keys from the entry
 * names through readProductKeys, then checks and decrypts one entry per field identifier and
 * passes the plain text to populateSecretKey. writeSecretKeyObject goes the other way through
 * retreiveFieldInfo, encrypting and signing each field and sending one batch to the data source.
 * The data source is a static field shared by every instance, and each constructor call replaces
 * it.
 */
using System;

//Framework Classes
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

//HP TSU Crypto Classes
using com.hp.autopassn.services.crypto;

//Framework configuration class
using com.hp.autopassn.core.secretkey;
using com.hp.autopassn.core.config;

using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.core;

//Framework Utilities
using com.hp.autopassn.common;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;

//Logger
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.secretkey
{
	public class SecretKeyAccessor
	{
		static private AutopassCryptoHandler m_objCryptoHandler = null;
        /// <summary>
        /// Static, so a new accessor swaps the data source for every existing instance,
        /// deleteSecretKeys included.
        /// </summary>
        public static SecretKeyDataSource seckeyDS = null;
		
		private static readonly Assembly PACKAGE = typeof(SecretKeyAccessor).Assembly;
		private static readonly string CLASS = typeof(SecretKeyAccessor).FullName;
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
		private readonly string NAMESPACE;
		private static Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// Group name used to look up the configuration whose secret key store can supply the day
        /// count instead of the stored entry.
        /// </summary>
        private string m_autopassGroup;

		public SecretKeyAccessor(SecretKeyDataSource argSecretKeyDataSource, string argAutopassGroup)
		{
            NAMESPACE = GetType().Namespace;
            SecretKeyAccessor.seckeyDS = argSecretKeyDataSource;

			m_autopassGroup = argAutopassGroup;
		}

        /// <summary>
        /// Returns one SecretKey per product key found. A product whose field is missing or
        /// malformed, fails the checksum or fails decryption is still returned, with
        /// BIsValidSecretKey false and only the fields decoded before the failure filled in.
        /// </summary>
        public Dictionary<string, SecretKey> readSecretKeyObject()
        {
            Dictionary<string, SecretKey> hmProductkeySecKeyObjs = new Dictionary<string, SecretKey>();
            Dictionary<string, string> hmSecretKeyValue;
            List<string> lsKeyStrings = new List<string>();

            String METHOD_NAME = "readSecretKeyObject";
            bool dayCountFound = false;

            hmSecretKeyValue = seckeyDS.readSecretKeys();
            lsKeyStrings = readProductKeys(hmSecretKeyValue);
            
            String fieldValue = null;
            String plainText = null;
            String encryptedValue = null;
            String checksum = null;
            String checkStr = null;
            // The loop index doubles as the field id: 0 to 4 match INST_FIELD through
            // TIMEELAPSED_FIELD and the order of m_FieldIdentifiers.
            int fieldCount = SecretKeyConstants.m_FieldIdentifiers.Count;
            int iTokenEndIdx = -1;

            ConfigurationBean configBean = ConfigurationManager.getConfiguration(m_autopassGroup);
            SecretKeyStore secKeyStore = null;

            // With no configuration there is no store, and the day count always comes from the
            // secret key entry.
            if (configBean != null)
            {
                secKeyStore = configBean.getSecretKeyStore();
            }
            
            foreach (string productKey in lsKeyStrings)
            {
                // A new object per product, so its defaults (current dates, day count -1) remain
                // for any field the loop does not reach.
                SecretKey secKeyObj = new SecretKey();
                LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.Reading.SecretKey.info.ProductKey", productKey));

                for (int idx = 0; idx < fieldCount; idx++)
                {
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("Field.Identifiers", SecretKeyConstants.m_FieldIdentifiers[idx]));

                    // TryGetValue sets fieldValue to null when the entry is absent, which the next
                    // check treats as a missing field.
                    if (hmSecretKeyValue.Count != 0)
                        hmSecretKeyValue.TryGetValue(productKey + SecretKeyConstants.m_FieldIdentifiers[idx], out fieldValue);

                    if (fieldValue == null)
                    {
                        LOG.debug(METHOD_NAME, MESSAGES.getMessage("info.Missing.value.key"));                        
                        secKeyObj.BIsValidSecretKey = false;
                        break;
                    }

                    iTokenEndIdx = -1;
                    // A stored value is laid out as encrypted text, the ":*:" delimiter, then the
                    // checksum with a two-character prefix.
                    iTokenEndIdx = fieldValue.IndexOf(SecretKeyConstants.CHKSUM_DELIM);

                    if (iTokenEndIdx == -1)
                    {
                        LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.Invalid.tokens", fieldValue));                        
                        secKeyObj.BIsValidSecretKey = false;
                        break;
                    }

                    encryptedValue = fieldValue.Substring(0, iTokenEndIdx);

                    //Move to the start of the Checksum field
                    iTokenEndIdx += SecretKeyConstants.CHKSUM_DELIM.Length;
                    // Skips the delimiter and the "0X" prefix that writeSecretKeyObject puts
                    // before the signature. For "abc:*:0X1F" the delimiter is found at 3, the
                    // index moves to 6, and Substring(8) gives "1F".
                    checksum = fieldValue.Substring(iTokenEndIdx + 2);

                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.Checksum.Value.Key", checksum));
                    string prodSignature = checksum;
                    if (string.IsNullOrEmpty(prodSignature))
                    {
                        LOG.error(METHOD_NAME, "Invalid Checksum in key " );
                        secKeyObj.BIsValidSecretKey = false;
                        break;
                    }

                    // The signature covers the entry name, the "," delimiter and the encrypted
                    // text, in the same way writeSecretKeyObject signs it. Changing either the
                    // name or the value therefore breaks the match.
                    checkStr = productKey + SecretKeyConstants.m_FieldIdentifiers[idx] + SecretKeyConstants.KEY_VAL_DELIM + encryptedValue;
                    String hexsignature = SignatureCalculator.signature(checkStr);
                    LOG.debug(METHOD_NAME, "Checksum Value Calculated: 0x%X" + hexsignature);

                    // The comparison is an exact, case-sensitive string match.
                    if (prodSignature != hexsignature)
                    {
                        LOG.debug(METHOD_NAME, MESSAGES.getMessage("info.Checksum.doesnt.Key.tampered.product"));                        
                        secKeyObj.BIsValidSecretKey = false;
                        break;
                    }

                    try
                    {
                        plainText = HPCrypto.decryptString(encryptedValue, HPCrypto.EncryptionMode.SECRET_KEY);
                        //SK711 Added to check if license store day count is greater than SK day count for day count field.
                        if (idx == 3 && secKeyStore != null)
                        {
                            if (!StringUtils.isNullOrWhitespace(plainText))
                            {
                                // int.Parse, here and in populateSecretKey, throws FormatException
                                // on non-numeric text. Neither catch clause below handles that
                                // exception, so it propagates to the caller.
                                int iDaycount = int.Parse(plainText);
                                //SK711 else migrate day count from secretkey
                                if (secKeyStore.comparewithStore(productKey, iDaycount))// use day count from license store
                                {
                                    dayCountFound = true;
                                    break;
                                }
                            }
                        }
                        populateSecretKey(idx, plainText, secKeyObj);
                    } // try
                    catch (CryptoException)
                    {
                        LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.Decryption.Failed.key", encryptedValue));                        
                        secKeyObj.BIsValidSecretKey = false;
                        break;
                    }
                    catch (SecretKeyNotValidException)
                    {
                        secKeyObj.BIsValidSecretKey = false;
                        break;
                    }
                }
                //SK711 Populate SecretKeyObject with corresponding DayCounts
                if (dayCountFound)
                {
                    // The store's object replaces everything decoded so far, including the
                    // validity flag. Resetting the flag makes the next product start without it.
                    secKeyObj = secKeyStore.getStoreSecKeyObject(productKey);
                    dayCountFound = false;
                }
                // Add throws on a duplicate key, but readProductKeys never returns the same
                // product key twice.
                hmProductkeySecKeyObjs.Add(productKey, secKeyObj);
            }
            return hmProductkeySecKeyObjs;
        }

        /// <summary>
        /// Turns entry names into distinct product keys. For each name, the first identifier (in
        /// list order) that occurs in it marks where the product key ends. For example, a name made
        /// of "P7" followed by the second identifier yields "P7", and "P7" is listed once however
        /// many of its fields exist.
        /// </summary>
        private List<String> readProductKeys(Dictionary<string, string> hmSecretKeyValue)
        {
            Dictionary<string, string>.KeyCollection collection = hmSecretKeyValue.Keys;
            IEnumerator<string> enumerator = collection.GetEnumerator();
            String entry = null;
            String configStr = null;
            int iTokenEndIdx = -1;
            List<string> productkeyList = new List<string>();
            bool bIsValidField = false;
            String METHOD_NAME = "readProductKeys";
            
            while(enumerator.MoveNext())
			{
				entry = enumerator.Current;

                LOG.debug(METHOD_NAME, "Key: " + entry);

                foreach (String keystr in productkeyList)
                {                    
                    if (entry.Contains(keystr))
                    {
                        break;
                    }
                }

                bIsValidField = false;

                for (int idx = 0; idx < SecretKeyConstants.m_FieldIdentifiers.Count; idx++)
                {                              
                    iTokenEndIdx = entry.IndexOf(SecretKeyConstants.m_FieldIdentifiers[idx]);
                    if (iTokenEndIdx != -1)
                    {
                        bIsValidField = true;
                        configStr = entry.Substring(0, iTokenEndIdx);

                        LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.ProductKey", configStr));

                        if(!productkeyList.Contains(configStr))
                            productkeyList.Add(configStr);
                        break;                        
                    }
                }
                // Names that contain no identifier are only logged and add no product.
                if (!bIsValidField)
                    LOG.debug(METHOD_NAME, "Invalid Secret Key", "The entry: "+entry+" has invalid key");

                
            }

            return productkeyList;
        }
        
		/// <summary>
		/// Writes only entries that are valid and whose day count is not below the count already
		/// stored, so the persisted day count cannot move backward through this method.
		/// </summary>
		public void writeSecretKeyObject(Dictionary<string, SecretKey> hmProductkeySecKeyObjs)
        {
            Dictionary<string, SecretKey>.KeyCollection collection = hmProductkeySecKeyObjs.Keys;
            IEnumerator<string> enumerator = collection.GetEnumerator();
            String configDatakey = null;
            String fieldValue = null;
            String encryptVal = null;
            String encryptKey = null;
            Dictionary<string, string> encryptKeyValue = new Dictionary<string, string>() ;

			String strString;
            String METHOD_NAME = "writeSecretKeyObject";
            Dictionary<string, SecretKey> hmSecretKeyMap = null;

            // The stored values are read first, and their day counts are the baseline for the
            // comparison below.
            hmSecretKeyMap = readSecretKeyObject();

            while (enumerator.MoveNext())
			{
                configDatakey = enumerator.Current;
                SecretKey entry = hmProductkeySecKeyObjs[configDatakey];

                if (!entry.BIsValidSecretKey)
                    continue;
                
                SecretKey oldProductKeyInfo = null;
                
                try
                {
                    // A product not yet stored throws KeyNotFoundException, which leaves
                    // oldProductKeyInfo null, so the entry is written without comparison. A stored
                    // record that failed validation still takes part, with its count at -1 if that
                    // field was never reached.
                    oldProductKeyInfo = hmSecretKeyMap[configDatakey];
                }
                catch (KeyNotFoundException)
                {

                }                

                //Update Field values to SecretKey

                if (oldProductKeyInfo != null)
                {
                    int newDayCount = entry.UsedDayCount;
                    int oldDayCount = oldProductKeyInfo.UsedDayCount;
                    // For example, a stored count of 12 and a new count of 10 skip the product;
                    // equal counts are written.
                    if(newDayCount < oldDayCount)
                        continue;                   
                }

                LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.Writing.Secret.Keys.for.Product", configDatakey));
                try
                {
                    for (int idx = 0; idx < SecretKeyConstants.m_FieldIdentifiers.Count; idx++)
                    {
                        encryptKey = configDatakey + SecretKeyConstants.m_FieldIdentifiers[idx];

                        LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("Field.Identifiers", SecretKeyConstants.m_FieldIdentifiers[idx]));

                        // Field ids map to properties the same way populateSecretKey maps them
                        // back.
                        fieldValue = retreiveFieldInfo(idx, entry);

                        encryptVal = HPCrypto.encryptString(fieldValue, HPCrypto.EncryptionMode.SECRET_KEY);

                        strString = encryptKey + SecretKeyConstants.KEY_VAL_DELIM + encryptVal;
                        String hexsignature = SignatureCalculator.signature(strString);

                        // The signature is a string, so the X format specifier has no effect. The
                        // value becomes the encrypted text, ":*:", "0X" and the signature, and
                        // "0X" is the two characters readSecretKeyObject skips.
                        strString = encryptVal + SecretKeyConstants.CHKSUM_DELIM + string.Format("0X{0:X}", hexsignature);

                        LOG.debug(METHOD_NAME, "-------- Checksum: " + string.Format("0x%X", hexsignature));
                        encryptKeyValue.Add(encryptKey, strString);
                    }                    
                }
                catch (Exception ex)
                {
                    // An exception on any field ends that product's loop. Fields already added
                    // stay in the batch, and the remaining products still go through.
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.Encryption.Failed.key", fieldValue), ex.Message);
                }
            }

            // Nothing is written when every product was skipped.
            if(encryptKeyValue.Count > 0)
                seckeyDS.writeSecretKeys(encryptKeyValue);
        }

        /// <summary>
        /// Converts one field of the record to the plain text that gets encrypted: dates through
        /// SecretKeyUtility.getDateString, counts through Convert.ToString. A field id outside 0 to
        /// 4 throws SecretKeyNotValidException, which the general catch in writeSecretKeyObject
        /// receives.
        /// </summary>
        private String retreiveFieldInfo(int iField, SecretKey objSecretKey)
        {
            DateTime dt;
            String fieldValue = null;
            const String METHOD_NAME = "retreiveFieldInfo";
            int usedDayCount = -1;

            switch (iField)
            {
                case SecretKeyConstants.INST_FIELD:
                    // Reading DateOfInstallation also truncates the object's stored install date
                    // to midnight.
                    dt = objSecretKey.DateOfInstallation;
                    fieldValue = SecretKeyUtility.getDateString(dt);
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.installDate.secretKey", fieldValue));
                    break;
                
                case SecretKeyConstants.FIRSTUSE_FIELD:
                    dt = objSecretKey.DateOfFirstUse;
                    fieldValue = SecretKeyUtility.getDateString(dt);                    
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.firstuseDate.secretKey", fieldValue));
                    break;

                case SecretKeyConstants.LASTUSE_FIELD:
                    
                    dt = objSecretKey.DateOfLastUse;
                    fieldValue = SecretKeyUtility.getDateString(dt);
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.lastuseDate.secretKey", fieldValue));
                    break;
                
                case SecretKeyConstants.USEDDAYCOUNT_FIELD:
                    
                    usedDayCount = objSecretKey.UsedDayCount;
                    fieldValue = Convert.ToString(usedDayCount);
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.usedDayCount.secretKey", usedDayCount));                   
                    break;

                case SecretKeyConstants.TIMEELAPSED_FIELD:
                                        
                    usedDayCount = objSecretKey.TimeElapsed;
                    fieldValue = Convert.ToString(usedDayCount);
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.elapsed.secretKey", usedDayCount));
                    break;

                default:
                    throw new SecretKeyNotValidException(MESSAGES.getFormattedMessage("info.Invalid.token.Secretkey.doesnt.contain.token", iField));
            }

            return fieldValue;
        }

        /// <summary>
        /// Inverse of retreiveFieldInfo: parses the decrypted text for one field id and sets the
        /// matching property.
        /// </summary>
        private static void populateSecretKey(int iFieldId, String strDecryptedValue, SecretKey objSecretKey)
        {
            DateTime dt;
            const String METHOD_NAME = "populateSecretKey";
            LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.SecretKeyDecrypted.value", strDecryptedValue));
            SecretKeyUtility objSecKeyUtil = new SecretKeyUtility();

            switch (iFieldId)    
            {
                case SecretKeyConstants.INST_FIELD:
                                        
                    dt = objSecKeyUtil.getTestDate(strDecryptedValue);
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.InstallDate.from.secretKey", dt));
                    objSecretKey.DateOfInstallation = dt;
                    break;
                case SecretKeyConstants.FIRSTUSE_FIELD:
                    
                    dt = objSecKeyUtil.getTestDate(strDecryptedValue);
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.FirstUseDate.from.secretKey", dt));
                    objSecretKey.DateOfFirstUse = dt;
                    break;

                case SecretKeyConstants.LASTUSE_FIELD:

                    // The other two dates go through the instance method getTestDate. This one
                    // uses the static getUTCDate, in line with the UTC last-use default in
                    // SecretKey.
                    dt = SecretKeyUtility.getUTCDate(strDecryptedValue);
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.lastUseDate.from.secretKey", dt));
                    objSecretKey.DateOfLastUse = dt;
                    break;
                
                case SecretKeyConstants.USEDDAYCOUNT_FIELD:
                    
                    // The value is parsed twice, once for the log. Bad text throws before the
                    // property is set.
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.UsedDayCount.from.secretKey", Int32.Parse(strDecryptedValue)));
                    objSecretKey.UsedDayCount = Int32.Parse(strDecryptedValue);                    
                    break;
                
                case SecretKeyConstants.TIMEELAPSED_FIELD:
                    
                    LOG.debug(METHOD_NAME, MESSAGES.getFormattedMessage("info.elapsedTime.from.secretKey", Int32.Parse(strDecryptedValue)));
                    objSecretKey.TimeElapsed = Int32.Parse(strDecryptedValue);                    
                    break;
                
                default:
                    LOG.debug(METHOD_NAME, "Invalid SecretKey field: " + iFieldId + ". Ignore this key");
                    // readSecretKeyObject catches this exception and marks the record invalid.
                    throw new SecretKeyNotValidException("Invalid SecretKey field");
            }
        }

        /// <summary>
        /// Acts on the static data source, which is whichever one the most recent constructor call
        /// set.
        /// </summary>
        public void deleteSecretKeys()
        {
            SecretKeyAccessor.seckeyDS.deleteSecretKeys();
        }
    }
}
