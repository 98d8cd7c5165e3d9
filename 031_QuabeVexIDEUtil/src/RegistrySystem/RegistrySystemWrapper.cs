/*
 * Reads one string value from a given registry hive and view, disposing both opened keys; a
 * missing subkey gives null.
 */
using Microsoft.Win32;

namespace QuabeVex.IDE.Util.RegistrySystem
{
    public class RegistrySystemWrapper : IRegistrySystemWrapper
    {
        public string GetKeyValue(RegistryHive registryHive, string keyRelativeToRootPath, string keyValueName,
            RegistryView registryView = RegistryView.Default)
        {
            string retSDKDir = null;

            using (var localKey = RegistryKey.OpenBaseKey(registryHive, registryView))
            {
                using (var key = localKey.OpenSubKey(keyRelativeToRootPath))
                {
                    if (key != null)
                    {
                        // A missing value, or one stored as a non-string type such as a DWORD,
                        // yields null through the as cast.
                        retSDKDir = key.GetValue(keyValueName) as string;
                    }
                }
            }

            return retSDKDir;
        }
    }
}
