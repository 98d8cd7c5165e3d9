namespace QuabeVex.IDE.Util.SystemEnvironment
{
    /// <summary>
    /// Lists the files of a directory.
    /// </summary>
    public interface IFileLister
    {
        string[] GetFiles(string path);
    }
}
