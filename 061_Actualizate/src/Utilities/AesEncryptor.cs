/*
 * Decrypts Base64 strings with AES-256 in CBC mode. The key and IV are derived once, in the static
 * constructor, from a passphrase and a salt through PBKDF2 with 10000 iterations.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace Actualizate.Utilities
{
    public static class AesEncryptor
    {
        // Partes clave ofuscada
        private static readonly string part1 = "KEY_PART1_PLACEHOLDER";
        private static readonly string part2 = "KEY_PART2_PLACEHOLDER";
        private static readonly string part3 = "KEY_PART3_PLACEHOLDER";

        private static readonly byte[] Key, IV;

        static AesEncryptor()
        {
            string rawKey = part1 + part2 + part3;
            // Key and IV are consecutive outputs of the same derivation: the first 32 bytes become
            // the key and the next 16 the IV, so swapping the two calls would change both.
            using (var sha = new Rfc2898DeriveBytes(rawKey, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"), 10000))
            {
                Key = sha.GetBytes(32);            // AES-256 usa 32 bytes
                IV = sha.GetBytes(16);            // IV de 16 bytes
            }
        }

        /// <summary>Desencripta un texto en Base64 con AES-256-CBC.</summary>
        public static string Decrypt(string cipherText)
        {
            // Invalid Base64 throws FormatException, and a wrong key or damaged data usually
            // throws CryptographicException on padding; neither is caught here.
            byte[] buf = Convert.FromBase64String(cipherText);
            using (var aes = new AesManaged
            {
                KeySize = 256,
                BlockSize = 128,
                Key = Key,
                IV = IV
            })
            using (var ms = new MemoryStream(buf))
            using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (var sr = new StreamReader(cs))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
