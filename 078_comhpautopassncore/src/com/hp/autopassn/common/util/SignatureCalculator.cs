using System;
using System.Security.Cryptography;
using System.Text;

namespace com.hp.autopassn.common.util
{
    /// <summary>
    /// Signature of a text: the lowercase hex SHA-1 digest of its UTF-8 bytes (the form of the
    /// tracking stores' key names).
    /// </summary>
    public static class SignatureCalculator
    {
        public static string signature(string argText)
        {
            return signature(Encoding.UTF8.GetBytes(argText ?? ""));
        }

        /// <summary>Signature of the bytes written to <c>argStream</c>.</summary>
        public static string signature(System.IO.MemoryStream argStream)
        {
            return signature(argStream.ToArray());
        }

        private static string signature(byte[] argBytes)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                byte[] digest = sha1.ComputeHash(argBytes);
                StringBuilder hex = new StringBuilder(digest.Length * 2);
                foreach (byte b in digest)
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
