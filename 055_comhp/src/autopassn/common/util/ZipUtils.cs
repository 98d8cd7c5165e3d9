/*
 * Compresses and decompresses whole byte arrays in memory with GZip, and gUnzip drains the
 * decompressing stream through FileUtils.CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace com.hp.autopassn.common.util
{
    public class ZipUtils {

        /// <summary>
        /// Upper bound on the chunk size gUnzip uses when copying the decompressed bytes into its
        /// result.
        /// </summary>
        private static long BUFFER_LENGTH = 1024;

        public static byte[] gZip(byte[] content)
        {
            return Compress(content, CompressionMode.Compress);     
        }

        /// <summary>
        /// Decompresses everything into one memory stream, then copies it to a second one in chunks
        /// of at most BUFFER_LENGTH bytes. Empty output gives a zero-length buffer, so the first
        /// Read returns 0 and an empty array comes back.
        /// </summary>
        public static byte[] gUnzip(byte[] content)
        {
             Stream zipInputStream = new GZipStream(new MemoryStream(content), CompressionMode.Decompress);  
             Stream unzipOutputStream = new MemoryStream();            
             MemoryStream outStream = new MemoryStream();
           
             byte[] buf = null;
            
            FileUtils.CopyTo(zipInputStream,unzipOutputStream);

            unzipOutputStream.Position = 0;
 
            long count = unzipOutputStream.Length;

            if (count < BUFFER_LENGTH)
            {
                buf = new byte[count];
            }
            else
            {
                buf = new byte[BUFFER_LENGTH];
            }

            unzipOutputStream.Position = 0;

            int outPut = unzipOutputStream.Read(buf, 0, buf.Length);

            while (outPut != 0)
            {

                outStream.Write(buf, 0, outPut);
                outPut = unzipOutputStream.Read(buf, 0, buf.Length);          
            }

            return outStream.ToArray();
        }

        private static byte[] Compress(byte[] data , CompressionMode mode)
        {
         
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (GZipStream gzs = new GZipStream(ms, mode))
                        {
                            gzs.Write(data, 0, data.Length);
                            // Closing the gzip stream writes its final block and footer before
                            // ms.ToArray is read, and MemoryStream.ToArray still works on a closed
                            // stream.
                            gzs.Close();
                            return ms.ToArray();
                        }
                 }  
        }
    }

}
