/*
 * Reads the text file at the given path line by line and returns only its last line, or an empty
 * string when the file is missing or empty.
 */
using System.IO;

namespace Actualizate.Processes
{
    public class General
    {
        public static string GetSetTestIdContent(string documentData)
        {
            string result = "";
            if (File.Exists(documentData))
            {
                StreamReader sr3 = new StreamReader(documentData);
                while (!sr3.EndOfStream) { result = sr3.ReadLine(); }
                sr3.Close();
            }
            return result;
        }
    }
}
