namespace QuabeVex.IDE.Util.SystemEnvironment
{
    /// <summary>
    /// Access to the process environment and to the product's folders.
    /// </summary>
    public interface IEnvironmentWrapper
    {
        bool Is64BitOS();
        string GetProductBinDirectoryBasedOnOsPlatformType();
        string ExpandEnvironmentVariables(string str);
        string GetEnvironmentVariable(string variableName);
        string GetProduct32BitBinDirectory();
        string GetProduct64BitBinDirectory();
        string GetProductInstallDirectory();
    }
}
