using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PelriRa.Utilities
{
    public static class AesEncryptor
    {
        // Variables separadas que al usarlas de forma secuencial conforman la clave de cifrado.
        private static readonly string part1 = "KEY_PART_1";
        private static readonly string part2 = "KEY_PART_2";
        private static readonly string part3 = "KEY_PART_3";

        private static readonly byte[] Key;
        private static readonly byte[] IV;

        /// <summary>
        /// Key and IV are derived once per process from the same inputs, so every call to Decrypt
        /// uses identical values.
        /// </summary>
        static AesEncryptor()
        {
            // Combina las partes en el orden establecido: part1 + part2 + part3
            string combinedKeyString = part1 + part2 + part3;

            // Deriva una clave usando PBKDF2 con SHA1.
            // Se utiliza un salt fijo.
            // Nota: Usar un salt estático implica que la misma entrada siempre generará la misma clave.
            using (Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(combinedKeyString, Encoding.UTF8.GetBytes("SaltExtraSegura"), 10000))
            {
                // Se genera una clave de 32 bytes (AES-256) y otra de 16 bytes para el IV.
                Key = rfc.GetBytes(32);
                // The IV comes from the same PBKDF2 stream right after the 32 key bytes, so
                // reading them in a different order changes both values.
                IV = rfc.GetBytes(16);
            }
        }

        public static string Decrypt(string cipherText)
        {
            // Throws FormatException when the input is not valid Base64; nothing here catches it.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (AesManaged aes = new AesManaged())
            {
                // KeySize is set before Key is assigned, and the 32-byte Key matches the 256-bit
                // size.
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Key = Key;
                aes.IV = IV;

                using (MemoryStream ms = new MemoryStream(cipherBytes))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs))
                {
                    // The decrypted bytes are read as text by StreamReader, which detects the
                    // encoding from a byte-order mark when one is present.
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
