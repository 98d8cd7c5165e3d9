using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace NGenDoc.Utilities
{
    public static class AesEncryptor
    {
        // Partes de la contraseña
        private static readonly string part1 = "PASSWORD_PART_1";
        private static readonly string part2 = "PASSWORD_PART_2";
        private static readonly string part3 = "PASSWORD_PART_3";

        // Clave y vector de inicialización derivados de la contraseña completa y salt
        private static readonly byte[] Key;
        private static readonly byte[] IV;

        static AesEncryptor()
        {
            string preKey = part1 + part2 + part3;
            // Key and IV both come from one PBKDF2 stream with 10000 iterations. Changing the
            // parts, their order, the salt or the count changes both values, and text encrypted
            // with the old values no longer decrypts.
            using (var keyDerivation = new Rfc2898DeriveBytes(preKey, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"), 10000))
            {
                Key = keyDerivation.GetBytes(32); // 256 bits
                // The IV is the 16 bytes right after the key in the same stream, so swapping these
                // two calls changes both values.
                IV = keyDerivation.GetBytes(16);  // 128 bits
            }
        }

        public static string Decrypt(string cipherText)
        {
            // The input must be Base64, or this throws FormatException. A wrong key or bad padding
            // throws later, on the read.
            byte[] fullCipher = Convert.FromBase64String(cipherText);

            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.KeySize = 256;
                aesAlg.BlockSize = 128;
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                using (MemoryStream msDecrypt = new MemoryStream(fullCipher))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                {
                    return srDecrypt.ReadToEnd();
                }
            }
        }
    }
}
