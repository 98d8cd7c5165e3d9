/*
 * Static string and file helpers: reading the last line of a text file, MD5 hex digests, and
 * Base64 conversion of UTF-8 text.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace SelnoNix.Processes
{
    public class General
    {
        /// <summary>
        /// Takes a file path and reads every line but keeps only the last. It returns an empty
        /// string when the file is missing or empty.
        /// </summary>
        public static string GetSetTestIdContent(string documentData)
        {
            string sSetTestIdContent = "";
            if (File.Exists(documentData))
            {
                StreamReader bIdReader = new StreamReader(documentData);
                while (!bIdReader.EndOfStream)
                    sSetTestIdContent = bIdReader.ReadLine();
                bIdReader.Close();
            }
            return sSetTestIdContent;
        }
        public class EncryptStr
        {
            /// <summary>
            /// Encodes the input as ASCII, so non-ASCII characters become '?' before hashing. Each
            /// of the 16 MD5 bytes is then written as two lowercase hex digits, giving 32
            /// characters.
            /// </summary>
            public static string GetMD5(string valor)
            {
                MD5 md5 = MD5.Create();
                ASCIIEncoding encoding = new ASCIIEncoding();
                Byte[] stream = null;
                StringBuilder sb = new StringBuilder();
                stream = md5.ComputeHash(encoding.GetBytes(valor));
                for (int i = 0; i < stream.Length; i++) sb.AppendFormat("{0:x2}", stream[i]);
                return sb.ToString();
            }
            /// <summary>
            /// Throws FormatException on invalid Base64 input; the decoded bytes are read as UTF-8,
            /// the reverse of EncodeStrToBase64.
            /// </summary>
            public static string DecodeBase64ToString(string valor)
            {
                byte[] encode = System.Convert.FromBase64String(valor);
                return Encoding.UTF8.GetString(encode);
            }

            public static string EncodeStrToBase64(string valor)
            {
                byte[] encode = Encoding.UTF8.GetBytes(valor);
                return Convert.ToBase64String(encode);
            }
        }
    }
}
