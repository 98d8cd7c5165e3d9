using System;
using System.Text;
using System.Security.Cryptography;


namespace com.hp.autopassn.common
{
  
   public class CheckSum
   {
        /// <summary>
        /// This methodd returns the Md5 Hash or ETag for the given input
        /// </summary>
        /// <param name="input">string input for which Md5 needs to calculated</param>
        /// <returns>Md5 Hash as string</returns>
        public static string GetMd5Hash(string input)
        {

            // Hashes the UTF-8 bytes of the input, so a null input throws from GetBytes. The
            // result is always 32 characters: 16 hash bytes, two hex digits each.
            MD5 md5Hash = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits, so byte 0x0A becomes "0a" and the
                // length stays fixed.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
   }
}
