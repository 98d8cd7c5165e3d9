/*
 * Wraps string encryption and decryption in HPCrypto's PASSWORD mode, turning a CryptoException
 * into a logged error instead of a thrown one. A static constructor sets up the logger and message
 * source before either method runs. Both methods return null for null input; on a caught failure,
 * encryption returns null while decryption returns an empty string.
 */
using System;

using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;

namespace com.hp.autopassn.core.util
{
    using com.hp.autopassn.common.message;
   using com.hp.autopassn.exception.crypto;
   using com.hp.autopassn.services.crypto;
   using com.hp.autopassn.services.logger;

    /// <summary>
    /// Encryption and decryption methodss
    /// Ported To C#, Refer Java Doc for Functional Features
    /// </summary>
    class EncryptDecrypt
    {

        private static Logger LOG = null;

        private static MessageImpl MESSAGES = null;
        private static readonly string CLASS = typeof(EncryptDecrypt).FullName;

        static AutopassCryptoHandler keyCrypto = null;
     
        /// <summary>
        /// Runs once before the class is first used, so LOG and MESSAGES are set before any catch
        /// block reads them.
        /// </summary>
        static EncryptDecrypt()
        {
            keyCrypto = new AutopassCryptoHandler();
            MESSAGES = MessageFactory.getMessageSource();
            LOG = Logger.getLogger(CLASS);

        }

      

        public static String cryptoEncrypter(String value)
        {
            string encryptedValue = null;
            try
            {
                if (value!=null)
                {
                    // Only CryptoException is caught; any other exception from this call
                    // propagates to the caller.
                    encryptedValue = com.hp.autopassn.services.crypto.HPCrypto.encryptString(value, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.PASSWORD);
                }
                else
                {
                    return null;
                }
            }
            catch (CryptoException e)
            {
                string errMSG = MESSAGES.getMessage("exception.crypto.encryption");
                LOG.error("", "error.exception.occured.while.encrypting.string", e);
            }
           return encryptedValue;
        }


     
        public static String cryptoDecrypter(String value)
        {
            // Starts as empty, not null, so a caught CryptoException makes the method return an
            // empty string, which a caller cannot tell apart from a ciphertext that decrypts to
            // empty text.
            string decryptedValue = string.Empty;
            try
            {
                if (value != null)
                {
                    decryptedValue = com.hp.autopassn.services.crypto.HPCrypto.decryptString(value, com.hp.autopassn.services.crypto.HPCrypto.EncryptionMode.PASSWORD);
                    return decryptedValue;
                }
                else
                    return null;
            }
            catch (CryptoException e)
            {
                string errMSG = MESSAGES.getMessage("exception.crypto.decryption");
                LOG.error("", "error.exception.occured.while.decrypting.string", e);
            }
            return decryptedValue;
        }
    }
}
