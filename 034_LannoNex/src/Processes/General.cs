/*
 * String helpers for service requests: a lowercase hex MD5 digest and a UTF-8 Base64 encoding.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LannoNex.Processes.General
{
    public class EncryptStr
    {
        /// <summary>
        /// Returns 32 lowercase hex digits of the MD5 hash of the ASCII bytes of valor.
        /// </summary>
        public static string GetMD5(string valor)
        {
            MD5 md5 = MD5.Create();
            ASCIIEncoding encoding = new ASCIIEncoding();
            Byte[] stream = null;
            StringBuilder sb = new StringBuilder();
            // ASCIIEncoding turns each non-ASCII character into '?', so such text hashes as if it
            // held '?' in those places.
            stream = md5.ComputeHash(encoding.GetBytes(valor));
            for (int i = 0; i < stream.Length; i++) sb.AppendFormat("{0:x2}", stream[i]);
            return sb.ToString();
        }

        public static string EncodeStrToBase64(string valor)
        {
            // UTF-8 keeps non-ASCII characters intact. For example, ab gives YWI=.
            byte[] encode = Encoding.UTF8.GetBytes(valor);
            string code = Convert.ToBase64String(encode);
            return code;
        }
    }
}
