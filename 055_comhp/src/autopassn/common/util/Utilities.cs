/*
 * Static helpers load key=value files into NameValueCollections through the Properties parser.
 * They look values up in those collections, in Properties objects and in plain dictionaries, and
 * convert lookups to numbers with a fallback default. Numeric lookups go through StringUtils,
 * where -1 marks a missing or unparsable value. Encryption and decryption are handed by reflection
 * to a crypto type loaded by name from a separate assembly. Any failure there is rethrown as an
 * AutopassNException carrying text from the shared message source.
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Configuration;
using com.hp.autopassn.exception;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using System.Collections.Specialized;

namespace com.hp.autopassn.common.util
{
    public class Utilities
    {
        /// <summary>
        /// Shared message source that supplies the error text thrown by the crypto helpers.
        /// </summary>
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>
        /// Joined with cryptoDllName by a comma into an assembly-qualified name and resolved at run
        /// time, so the crypto assembly has to be loadable when a crypto helper is called.
        /// </summary>
        private const String hpCryptoClassName = "com.hp.autopassn.services.crypto.HPCrypto";
        private const String cryptoDllName = "AutopassNCrypto";
        /// <summary>
        /// Public mode constant for callers; inside the crypto helpers, the encryptionMode
        /// parameter hides this field and its value is passed instead.
        /// </summary>
        public const String encryptionMode = "SECRETKEY";

        /// <summary>
        /// Returns the file's key=value lines, read by the rules of Properties, or null when the file
        /// cannot be opened. The opened stream is closed before returning.
        /// </summary>
        public static NameValueCollection getProperties(FileInfo argFile)
        {
            // NameValueCollection compares keys case-insensitively by default, so keys that differ
            // only in case collapse and only one of their values is kept.
            NameValueCollection properties = new NameValueCollection();
            try
            {
                // The FileStream is opened read-only with a share mode that still lets Properties
                // reopen the same path for reading. An open failure lands in the catches below.
                using (FileStream s = new FileStream(argFile.FullName, FileMode.Open, FileAccess.Read))
                {
                    foreach (KeyValuePair<string, string> entry in new Properties(argFile.FullName).properties) properties[entry.Key] = entry.Value;
                }
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException derives from IOException, so both catches give the same
                // null; other failures, such as denied access, propagate.
                properties = null;
            }
            catch (System.IO.IOException)
            {
                properties = null;
            }
            return properties;
        }

        public static NameValueCollection getProperties(String argPropertiesFilePath)
        {
            NameValueCollection properties = null;
            // Null when FileUtils.checkIfFileExists rejects the path; otherwise the result of the
            // FileInfo overload, which can itself be null.
            if (FileUtils.checkIfFileExists(argPropertiesFilePath)) properties = Utilities.getProperties(new FileInfo(argPropertiesFilePath));
            return properties;
        }

        /// <summary>
        /// Function getProperty - to retreive the particular key string 
        /// </summary>
        /// <param name="argProperties"></param>
        /// <param name="argKey"></param>
        /// <returns></returns>
        public static String getProperty(NameValueCollection argProperties, String argKey)
        {
            string value = null;
            if (!NullUtils.isNull(argProperties))
            {
                // The indexer returns null for an absent key.
                value = argProperties[argKey];
            }
            return value;
        }

        public static void putProperty(Dictionary<string, object> argMap, String argKey, object argObject)
        {
            if (!NullUtils.isNull(argMap))
            {
                // Dictionary.Add throws ArgumentException on an existing key, unlike an indexer
                // assignment; nothing happens when NullUtils reports the map null.
                argMap.Add(argKey, argObject);
            }
        }
        public static Object getProperty(Dictionary<string, object> argMap, String argKey)
        {
            Object value = null;
            if (!NullUtils.isNull(argMap))
            {
                // TryGetValue leaves value null for an absent key.
                argMap.TryGetValue(argKey, out value);
            }
            return value;
        }

        public static String getProperty(String argPropertyFilePath, String argKey)
        {
            String retValue = null;
            // The file is read and parsed again on every call, and a missing file or a missing key
            // both give null.
            NameValueCollection properties = Utilities.getProperties(argPropertyFilePath);
            if (!NullUtils.isNull(properties))
            {
                retValue = properties.Get(argKey);
            }
            return retValue;
        }

        /// <summary>
        /// getPropertyAsInt - Description : This method returns the integer value for the parameter passed
        /// </summary>
        /// <param name="argProperties"></param>
        /// <param name="argPropertyName"></param>
        /// <param name="argDefaultValue"></param>
        /// <returns></returns>
        public static int getPropertyAsInt(Properties argProperties, String argPropertyName, int argDefaultValue)
        {
            String strInterval = argProperties.getProperty(argPropertyName);
            int nInterval = StringUtils.getIntegerValue(strInterval);
            // -1 is the StringUtils failure value, so a missing key, bad text and a stored -1 all
            // return argDefaultValue; for example "abc" with default 30 gives 30.
            if (nInterval == -1)
            {
                nInterval = argDefaultValue;
            }
            return nInterval;
        }

        /// <summary>
        /// getPropertyAsLong - Description : This method returns the long value for the parameter passed
        /// </summary>
        /// <param name="argProperties"></param>
        /// <param name="argPropertyName"></param>
        /// <param name="argDefaultValue"></param>
        /// <returns></returns>
        public static long getPropertyAsLong(Properties argProperties, String argPropertyName, long argDefaultValue)
        {
            String strInterval = argProperties.getProperty(argPropertyName);
            long lInterval = StringUtils.getLongValue(strInterval);
            // Same fallback as getPropertyAsInt: an absent key gives null, getLongValue turns that
            // into -1, and the default is returned.
            if (lInterval == -1)
            {
                lInterval = argDefaultValue;
            }
            return lInterval;
        }

        public static String getProperty(Properties argProperties, String argKey, String argDefaultValue)
        {
            String getValue = argDefaultValue;
            if (!NullUtils.isNull(argProperties))
            {
                // Only null falls back to the default; an empty stored value is returned as an
                // empty string.
                if (argProperties.getProperty(argKey) != null)
                {
                    return argProperties.getProperty(argKey).ToString();
                }
            }

            return getValue;
        }

        public static String getEncryptedString(String message, String encryptionMode)
        {
            String encryptedString = null;
            try
            {
                // Type.GetType returns null when the type or assembly is not found. The GetMethod
                // call that follows then throws, and the catch turns that into error 8061.
                System.Type cryptoClass = Type.GetType(hpCryptoClassName + "," + cryptoDllName);
                // Binds only a public static method taking exactly two strings.
                MethodInfo encryptString = cryptoClass.GetMethod("encryptString", BindingFlags.Public | BindingFlags.Static, Type.DefaultBinder, new Type[] { typeof(System.String), typeof(System.String) }, null);
                encryptedString = (String)encryptString.Invoke(null, new object[] { message, encryptionMode });
            }
            catch (Exception e1)
            {
                String errMsg = MESSAGES.getMessage("exception.crypto.encryption");
                // Every failure, whether in loading, binding or inside the invoked method, becomes
                // AutopassNException 8061 with the caught exception's message as detail.
                throw new AutopassNException(8061, errMsg, e1.Message);
            }
            return encryptedString;
        }

        public static String getDecryptedString(String message, String encryptionMode)
        {
            String decryptedString = null;
            try
            {
                // Mirrors getEncryptedString, looking up decryptString the same way and reporting
                // failures as error 8075.
                System.Type cryptoClass = Type.GetType(hpCryptoClassName + "," + cryptoDllName);
                MethodInfo decryptString = cryptoClass.GetMethod("decryptString", BindingFlags.Public | BindingFlags.Static, Type.DefaultBinder, new System.Type[] { typeof(System.String), typeof(System.String) }, null);
                decryptedString = (String)decryptString.Invoke(null, new object[] { message, encryptionMode });
            }
            catch (Exception e1)
            {
                String errMsg = MESSAGES.getMessage("exception.crypto.decryption");
                throw new AutopassNException(8075, errMsg, e1.Message);
            }
            return decryptedString;
        }
    }

}
