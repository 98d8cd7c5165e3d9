/*
 * Returns the files directly inside path, not subfolders; throws if the folder is missing.
 */
using System.IO;

namespace QuabeVex.IDE.Util.SystemEnvironment
{
    public class FileLister : IFileLister
    {
        public string[] GetFiles(string path)
        {
            return Directory.GetFiles(path);
        }
    }
}
