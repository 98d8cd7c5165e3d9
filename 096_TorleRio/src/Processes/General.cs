/*
 * Returns the last line of a text file, or an empty string when the file is missing or empty;
 * earlier lines are read and discarded.
 */
using System.IO;

namespace TorleRio.Processes
{
    public class General
    {
        public static string GetSetTestIdContent(string documentData)
        {
            string setTestId = "";
            if (File.Exists(documentData))
            {
                StreamReader stream = new StreamReader(documentData);
                while (!stream.EndOfStream)
                    setTestId = stream.ReadLine();
                stream.Close();
            }
            return setTestId;
        }
    }
}
