using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace ConnectAzure.Utilities
{
    /// <summary>
    /// Holds only a decrypt operation, whose key and IV are derived once from fixed inputs.
    /// </summary>
    public static class AesEncryptor
    {
        // Partes de la clave
        private static readonly string part1 = "KEY_PART_1_PLACEHOLDER";
        private static readonly string part2 = "KEY_PART_2_PLACEHOLDER";
        private static readonly string part3 = "KEY_PART_3_PLACEHOLDER";

        // Clave e IV generados en el constructor estático (una sola vez)
        private static readonly byte[] Key;
        private static readonly byte[] IV;

        /// <summary>
        /// The static constructor runs once, on first use of the class. Changing any part, the salt
        /// or the 10000 iterations changes both Key and IV, and text encrypted with the old values
        /// can no longer be decrypted.
        /// </summary>
        static AesEncryptor()
        {
            // Generar clave final concatenando partes (NO muestres esto en ningún log)
            string sensitivePassword = part1 + part2 + part3;

            // Salt fija
            byte[] saltBytes = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");

            // Derivar clave y IV con PBKDF2
            using (var rfc2898 = new Rfc2898DeriveBytes(sensitivePassword, saltBytes, 10000))
            {
                // Order matters: Key takes the first 32 derived bytes and IV the next 16, both
                // from the same PBKDF2 stream.
                Key = rfc2898.GetBytes(32); // 256 bits
                IV = rfc2898.GetBytes(16);  // 128 bits
            }
        }

        /// <summary>
        /// Input must be Base64, or a FormatException is thrown. Wrong key material or bad padding
        /// surfaces as a CryptographicException while reading. The plaintext is decoded as UTF-8,
        /// the StreamReader default.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (var aes = new AesManaged())
            {
                // KeySize is set before Key, so that the 32-byte key is accepted.
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Key = Key;
                aes.IV = IV;

                using (var ms = new MemoryStream(cipherBytes))
                using (var cryptoStream = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var sr = new StreamReader(cryptoStream))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
