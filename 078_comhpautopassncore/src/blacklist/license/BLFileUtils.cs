/*
 * Static helpers for file checks and byte conversion. generateFileSignature sizes a buffer to the
 * file's length, reads the file through ReadInput, copies each chunk through ToByteArray into a
 * memory stream and hands that stream to SignatureCalculator. Any exception along the way yields
 * null instead of a signature, and ReadInput's -1 end marker is what stops the read loop.
 */
using com.hp.autopassn.services.logger;
using System.IO;

namespace com.hp.autopassn.core.blacklist.license
{
    public class BLFileUtils
    {
        public static bool isNull(object argObject)
        {
            return argObject == null;
        }

        /// <summary>
        /// A null FileInfo is reported as missing instead of throwing, so callers need not test it
        /// first.
        /// </summary>
        public static bool checkIfFileExists(FileInfo argFile)
        {
            if (isNull(argFile))
                return false;
            return (argFile != null && (argFile.Exists));
        }

        /// <summary>
        /// Null or empty paths return false before a FileInfo is built, since FileInfo rejects an
        /// empty path.
        /// </summary>
        public static bool checkIfFileExists(string argFilePath)
        {
            if (argFilePath == null || argFilePath.Equals(""))
            {
                return false;
            }
            return checkIfFileExists(new FileInfo(argFilePath));
        }

        public static string generateFileSignature(FileInfo file)
        {
            string signature = null;
            MemoryStream bos = new MemoryStream();
            // A missing file gives length 0, so the buffer is empty and the read loop is skipped;
            // opening the file then throws FileNotFoundException, which is caught and leaves
            // signature null.
            sbyte[] buffer = new sbyte[(int)FileLength(file)];
            try
            {
                FileStream fis = new FileStream(file.FullName, FileMode.Open, FileAccess.Read);
                BinaryWriter out1 = new BinaryWriter(bos);
                int numRead;
                if (buffer.Length > 0)
                {
                    // Each pass asks for a whole buffer; a short read writes only numRead bytes,
                    // and the loop ends when ReadInput reports -1 at end of stream.
                    while ((numRead = ReadInput(fis, buffer, 0, buffer.Length)) != -1)
                    {
                        out1.Write(BLFileUtils.ToByteArray(buffer), 0, numRead);
                    }
                }
                fis.Close();
                signature = com.hp.autopassn.common.util.SignatureCalculator.signature(bos);
            }
            catch (FileNotFoundException)
            {
            }
            catch (IOException)
            {
            }
            catch (System.Exception)
            {
            }
            return signature;
        }

        //The method copies the specified number of bytes from the input stream into an array of type byte.
        public static int ReadInput(Stream sourceStream, sbyte[] target, int start, int count)
        {
            // Returns 0 bytes if not enough space in target
            if (target.Length == 0)
                return 0;

            // receiver matches target in size so the same start offset is valid in both arrays.
            byte[] receiver = new byte[target.Length];
            int bytesRead = sourceStream.Read(receiver, start, count);

            // Returns -1 if EOF
            if (bytesRead == 0)
                return -1;

            for (int i = start; i < start + bytesRead; i++)
                target[i] = (sbyte)receiver[i];

            return bytesRead;
        }
        // read bytes from a TextReader
        public static int ReadInput(TextReader sourceTextReader, sbyte[] target, int start, int count)
        {
            // Returns 0 bytes if not enough space in target
            if (target.Length == 0)
                return 0;
            char[] charArray = new char[target.Length];
            int bytesRead = sourceTextReader.Read(charArray, start, count);

            // Returns -1 if EOF
            if (bytesRead == 0)
                return -1;

            // Each char is cast to sbyte, keeping only its low 8 bits, e.g. 'A' (65) stays 65
            // while char 200 becomes -56.
            for (int index = start; index < start + bytesRead; index++)
                target[index] = (sbyte)charArray[index];

            return bytesRead;
        }

        public static byte[] ToByteArray(sbyte[] sbyteArray)
        {
            byte[] byteArray = null;

            if (sbyteArray != null)
            {
                byteArray = new byte[sbyteArray.Length];
                // Unchecked casts map negative values to their unsigned form, e.g. -1 becomes 255.
                for (int index = 0; index < sbyteArray.Length; index++)
                    byteArray[index] = (byte)sbyteArray[index];
            }

            return byteArray;
        }

        public static byte[] ToByteArray(string sourceString)
        {
            return System.Text.UTF8Encoding.UTF8.GetBytes(sourceString);
        }

        public static byte[] ToByteArray(object[] tempObjectArray)
        {
            byte[] byteArray = null;

            if (tempObjectArray != null)
            {
                byteArray = new byte[tempObjectArray.Length];
                // Each element must be a boxed byte; unboxing any other type throws
                // InvalidCastException.
                for (int index = 0; index < tempObjectArray.Length; index++)
                    byteArray[index] = (byte)tempObjectArray[index];
            }

            return byteArray;
        }

        public static long FileLength(FileInfo file)
        {
            if (file.Exists)
                return file.Length;
            return 0;
        }

    }
}
