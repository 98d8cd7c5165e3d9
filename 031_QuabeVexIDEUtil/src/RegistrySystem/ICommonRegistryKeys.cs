namespace QuabeVex.IDE.Util.RegistrySystem
{
    /// <summary>
    /// The registry locations of the Windows SDK and the Visual Studio build tools.
    /// </summary>
    public interface ICommonRegistryKeys
    {
        string GetCurrentWindowsSdkDirectory();
        string GetMicrosoftSDKDirectory(bool is32Bit);
        string GetMicrosoftBuildToolsDirectory(bool is32Bit);
    }
}
