using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuataZa {
    // Symmetric encryption of exported connection strings: the text is encrypted with a key
    // derived from the pass phrase the caller hands in, and carried as Base64.
    public static class Crypto {
        private static readonly byte[] salt = Encoding.ASCII.GetBytes("QuataZa.Crypto");

        public static string Encrypt(string plainText, string key) {
            using (Aes aes = CreateAes(key))
            using (MemoryStream ms = new MemoryStream()) {
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write)) {
                    byte[] data = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string Decrypt(string cipherText, string key) {
            using (Aes aes = CreateAes(key))
            using (MemoryStream ms = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write)) {
                byte[] data = Convert.FromBase64String(cipherText);
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static Aes CreateAes(string key) {
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, salt, 1000);
            Aes aes = Aes.Create();
            aes.Key = pdb.GetBytes(32);
            aes.IV = pdb.GetBytes(16);
            return aes;
        }
    }
}
