/*
 * Decrypts Base64 text with AES, using a key and IV that the static constructor derives once from
 * the three concatenated parts with Rfc2898DeriveBytes, a fixed salt and 10000 iterations.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LannoNex.Utilities
{
    public static class AesEncryptor
    {
        private static readonly string part1 = "KEY_PART1_PLACEHOLDER";
        private static readonly string part2 = "KEY_PART2_PLACEHOLDER";
        private static readonly string part3 = "KEY_PART3_PLACEHOLDER";

        private static readonly byte[] Key;
        private static readonly byte[] IV;

        /// <summary>
        /// Key takes the first 32 derived bytes and IV the next 16, because successive GetBytes
        /// calls continue one output stream. Changing any part, the salt or the iteration count
        /// changes both, so earlier ciphertext would no longer decrypt.
        /// </summary>
        static AesEncryptor()
        {
            string keyMaterial = part1 + part2 + part3;
            using (var derive = new Rfc2898DeriveBytes(keyMaterial, Encoding.UTF8.GetBytes("SaltExtraSegura"), 10000))
            {
                Key = derive.GetBytes(32);
                IV = derive.GetBytes(16);
            }
        }

        /// <summary>
        /// Invalid Base64 throws FormatException, and a wrong key or damaged data usually throws
        /// CryptographicException. AesManaged defaults to CBC with PKCS7 padding.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            byte[] buffer = System.Convert.FromBase64String(cipherText);
            using (var aesAlg = new AesManaged())
            {
                aesAlg.KeySize = 256;
                aesAlg.BlockSize = 128;
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                using (var memoryStream = new MemoryStream(buffer))
                using (var cryptoStream = new CryptoStream(memoryStream, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (var streamReader = new StreamReader(cryptoStream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }
    }
}
