using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QualeTra.Utilities
{
    /// <summary>
    /// AES adaptado para .NET Framework
    /// </summary>
    public static class AesEncryptor
    {
        // Divide la cadena en partes para ofuscar:
        private static readonly string part1 = "PASSWORD_PART1_PLACEHOLDER";
        private static readonly string part2 = "PASSWORD_PART2_PLACEHOLDER";
        private static readonly string part3 = "PASSWORD_PART3_PLACEHOLDER";

        // La llave se reconstruye en la propiedad o en el constructor estático:
        private static readonly byte[] Key;
        private static readonly byte[] IV;

        static AesEncryptor()
        {
            // Construimos en memoria
            string reconstructed = part1 + part2 + part3;

            // Obtenemos los 32 bytes de la clave mediante PBKDF2
            using (var pbkdf2 = new Rfc2898DeriveBytes(reconstructed, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"), 10000))
            {
                Key = pbkdf2.GetBytes(32);

                // IV también de 16 bytes (generado a partir del mismo password/salt)
                IV = pbkdf2.GetBytes(16);
            }
        }

        /// <summary>
        /// Desencripta la cadena Base64 en texto plano usando AES-256-CBC.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            byte[] buffer = Convert.FromBase64String(cipherText);

            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.KeySize = 256; // AES-256
                aesAlg.BlockSize = 128;

                aesAlg.Key = Key;
                aesAlg.IV = IV;

                using (var ms = new MemoryStream(buffer))
                using (var cs = new CryptoStream(ms, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
