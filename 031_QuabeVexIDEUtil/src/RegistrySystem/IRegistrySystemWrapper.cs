using Microsoft.Win32;

namespace QuabeVex.IDE.Util.RegistrySystem
{
    /// <summary>
    /// Reads values from the registry.
    /// </summary>
    public interface IRegistrySystemWrapper
    {
        string GetKeyValue(RegistryHive registryHive, string keyRelativeToRootPath, string keyValueName,
            RegistryView registryView = RegistryView.Default);
    }
}
