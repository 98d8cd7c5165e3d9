using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace InstaladorSetup.Utilities
{
    /// <summary>
    /// Key and IV are derived once per process in the static constructor and are the same on every
    /// call, so equal plaintexts decrypt from equal ciphertexts.
    /// </summary>
    public static class AesEncryptor
    {
        // Cadena ofuscada: fragmenta la clave
        private static readonly string part1;
        private static readonly string part2;
        private static readonly string part3;

        // Key e IV generados en tiempo de ejecución
        private static readonly byte[] Key;
        private static readonly byte[] IV;

        static AesEncryptor()
        {
            // Clave dividida para ofuscación
            part1 = "PASSPHRASE_PART1_PLACEHOLDER";
            part2 = "PASSPHRASE_PART2_PLACEHOLDER";
            part3 = "PASSPHRASE_PART3_PLACEHOLDER";

            // Concatenación en tiempo de ejecución
            string passphrase = part1 + part2 + part3;

            // Derivación de Key e IV con PBKDF2 y un salt fijo
            using (var deriveBytes = new Rfc2898DeriveBytes(
                       passphrase,
                       Encoding.UTF8.GetBytes("SaltExtraSegura"),
                       10_000))
            {
                // Order of GetBytes calls matters: Key takes the first 32 derived bytes and IV the
                // next 16; swapping them changes both values.
                Key = deriveBytes.GetBytes(32); // 256 bits
                IV = deriveBytes.GetBytes(16); // 128 bits
            }
        }

        /// <summary>
        /// Desencripta la cadena Base64 recibida del servidor.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            // Convertir cipherText (Base64) a bytes
            byte[] buffer = Convert.FromBase64String(cipherText);

            using (AesManaged aes = new AesManaged())
            {
                // KeySize is set before Key; the 32-byte Key matches 256 bits and the 16-byte IV
                // matches the 128-bit block.
                aes.KeySize = 256;         // AES 256 bits
                aes.BlockSize = 128;        // Bloque de 128 bits
                aes.Key = Key;         // Clave derivada
                aes.IV = IV;          // IV derivado

                using (var ms = new MemoryStream(buffer))
                using (var cryptoStream = new CryptoStream(
                           ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cryptoStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
