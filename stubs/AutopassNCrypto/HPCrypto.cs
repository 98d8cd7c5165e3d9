// Stand-in for the absent AutopassNCrypto library (com.hp.autopassn.services.crypto), which is not in the
// repository and no registry serves. The library's ciphers work with key material built into it that the
// project does not have: every keyed mode refuses with a CryptoException, so no encrypted licence, product
// definition, registry store or daemon buffer can be read or written through it. Only NONE (no cipher) and
// BASE64 (plain encoding) do their work. Members are the ones the callers use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.crypto;

namespace com.hp.autopassn.services.crypto
{
    public static partial class HPCrypto
    {
        public enum EncryptionMode
        {
            NONE, BASE64, Base, DEFAULT, B, DES, SAFE, PASSWORD, SECRET_KEY, LICENSE_DB, ENCRYPT_DEFAULT_HEX, RC4_WITH_IV, XOR_TYPE2, ProductDefinition
        }

        public enum DefaultKeyID
        {
            [Description("DEFAULT_KEY")] DEFAULT_KEY,
            [Description("REPLACEMENT_KEY")] REPLACEMENT_KEY
        }

        private static readonly List<string> secretKeys = new List<string>();
        private static readonly Dictionary<string, byte[]> publicKeys = new Dictionary<string, byte[]>();

        /// <summary>The description of a key id, the common name its certificate is cached under.</summary>
        public static string GetDescription(this DefaultKeyID id)
        {
            var field = typeof(DefaultKeyID).GetField(id.ToString());
            var attrs = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attrs.Length > 0 ? attrs[0].Description : id.ToString();
        }

        public static string encryptString(string value, EncryptionMode mode)
        {
            switch (mode)
            {
                case EncryptionMode.NONE: return value;
                case EncryptionMode.BASE64:
                case EncryptionMode.Base: return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                default: throw Refused(ExceptionConstants.CRPTO_ENCRYPTION_ERROR, mode);
            }
        }

        public static string decryptString(string value, EncryptionMode mode)
        {
            switch (mode)
            {
                case EncryptionMode.NONE: return value;
                case EncryptionMode.BASE64:
                case EncryptionMode.Base:
                    try { return Encoding.UTF8.GetString(Convert.FromBase64String(value)); }
                    catch (FormatException e) { throw new CryptoException(ExceptionConstants.CRPTO_DECRYPTION_ERROR, e.Message); }
                default: throw Refused(ExceptionConstants.CRPTO_DECRYPTION_ERROR, mode);
            }
        }

        /// <summary>Form that AutopassNCommon's Utilities finds by reflection: the mode is given by name.</summary>
        public static string encryptString(string value, string mode)
        {
            return encryptString(value, ParseMode(mode));
        }

        public static string decryptString(string value, string mode)
        {
            return decryptString(value, ParseMode(mode));
        }

        /// <summary>Registers a caller's symmetric key. Keys are kept, but no keyed mode is available here.</summary>
        public static void addSecretkey(string key)
        {
            if (!string.IsNullOrEmpty(key))
                lock (secretKeys) secretKeys.Add(key);
        }

        /// <summary>Registers a caller's public certificate under its common name and returns that name.</summary>
        public static string addPublicKey(Stream certificate, string commonName)
        {
            if (certificate == null)
                return commonName;
            using (var ms = new MemoryStream())
            {
                certificate.CopyTo(ms);
                if (certificate.CanSeek) certificate.Position = 0;
                lock (publicKeys) publicKeys[commonName ?? ""] = ms.ToArray();
            }
            return commonName;
        }

        /// <summary>The certificate registered under <c>commonName</c>, or null.</summary>
        internal static byte[] getPublicKey(string commonName)
        {
            byte[] certificate;
            lock (publicKeys) return publicKeys.TryGetValue(commonName ?? "", out certificate) ? certificate : null;
        }

        public static void cleanUP()
        {
            lock (secretKeys) secretKeys.Clear();
            lock (publicKeys) publicKeys.Clear();
        }

        private static EncryptionMode ParseMode(string mode)
        {
            EncryptionMode m;
            if (!Enum.TryParse(mode, true, out m))
                throw new CryptoException(ExceptionConstants.CRPTO_ENCRYPTION_ERROR, "Unknown encryption mode " + mode);
            return m;
        }

        private static CryptoException Refused(int code, EncryptionMode mode)
        {
            return new CryptoException(code, "The " + mode + " cipher of the AutoPass crypto library is not available");
        }
    }

    /// <summary>
    /// The public keys of the certificates that licences are verified with, by common name. Only
    /// certificates a caller registered (HPCrypto.addPublicKey) are known; the library's built-in
    /// certificates (DEFAULT_KEY, REPLACEMENT_KEY) are not available, so those names give null.
    /// </summary>
    public static class PublicKeyCacheManager
    {
        public static System.Security.Cryptography.X509Certificates.PublicKey getPublicKeyWithCN(string commonName)
        {
            byte[] certificate = HPCrypto.getPublicKey(commonName);
            return certificate == null ? null : new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate).PublicKey;
        }
    }

    /// <summary>Handle on the crypto library that the registry stores and filters hold; it holds no key.</summary>
    public class AutopassCryptoHandler
    {
        /// <summary>The ciphers a caller can ask the handler for; every one of them is keyed.</summary>
        public enum CryptoType
        {
            XOR, SECRET, AES256, MAXIMUM_MULTIFACTOR_CRYPTOTYPE
        }

        public static string getEncryptedString(CryptoType type, string value)
        {
            throw new CryptoException(ExceptionConstants.CRPTO_ENCRYPTION_ERROR, "The " + type + " cipher of the AutoPass crypto library is not available");
        }

        public static string getDecryptedString(CryptoType type, string value)
        {
            throw new CryptoException(ExceptionConstants.CRPTO_DECRYPTION_ERROR, "The " + type + " cipher of the AutoPass crypto library is not available");
        }
    }
}
