/*
 * Works out at run time whether the process is hosted in Azure cloud services or inside a Visual
 * Studio process, using only environment variables and reflection, so nothing here needs a
 * compile-time reference to either host. The static constructor fixes the ServiceRuntime version
 * string once. IsCloudServicesRunning then tries a fast environment-variable check, looks for the
 * ServiceRuntime assembly among loaded assemblies and their references, and, if role variables are
 * present, loads it by explicit version. Finally it reads RoleEnvironment.IsAvailable through
 * reflection. Any failure along that path yields false rather than an exception.
 */
using System;
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common
{
    class HostedGlobal
    {
        private const String AZURE_DEFAULT = "2.7";
        internal static readonly bool IsSQLServer = false;
        private static readonly String azureVersion;

        /// <summary>
        /// Runs once before first use of the class, so azureVersion is fixed for the life of the
        /// process and later changes to the environment variable are not seen.
        /// </summary>
        static HostedGlobal()
        {
            try
            {
                if (HostedGlobal.IsSQLServer)
                {
                    azureVersion = AZURE_DEFAULT;
                }
                else
                {
                    azureVersion = Environment.GetEnvironmentVariable("QuabeVex.AzureSDK.Version");
                }
            }
            catch (Exception)
            {

            }

            if (azureVersion == null)
            {
                azureVersion = AZURE_DEFAULT;
            }
        }
        /// <summary>
        /// Nothing is cached: every read repeats the environment checks and assembly scans, so
        /// callers that test often pay for reflection each time.
        /// </summary>
        internal static bool IsCloudServicesRunning
        {
            get
            {
                if (IsSQLServer)
                {
                    return false;
                }

                try
                {
                    String platform = Environment.GetEnvironmentVariable("MF_DOTNET_PLATFORM");
                    
                    // Case-insensitive match, so "azure" or "AZURE" returns true at once without
                    // touching any assembly.
                    if (platform != null && String.Compare(platform, "Azure", true) == 0)
                    {
                        return true;
                    }
                }
                catch (System.Security.SecurityException)
                {

                }

                try
                {
                    System.Reflection.Assembly azureRuntimeAssembly = null;

                    //try the already loaded
                    foreach (System.Reflection.Assembly assem in System.AppDomain.CurrentDomain.GetAssemblies()) {
                        // A prefix test on FullName, which begins with the simple name, so any
                        // version or culture of the assembly matches.
                        if (assem.FullName.StartsWith("Microsoft.WindowsAzure.ServiceRuntime"))
                        {
                            azureRuntimeAssembly = assem;
                            break;
                        }
                    }

                    if (azureRuntimeAssembly == null)
                    {
                        //try referenced assemblies of the already loaded
                        foreach (System.Reflection.Assembly assem in System.AppDomain.CurrentDomain.GetAssemblies())
                        {
                            foreach (AssemblyName assemName in assem.GetReferencedAssemblies())
                            {
                                // Exact simple-name match on a reference; a load failure is
                                // swallowed so the scan carries on with the remaining references.
                                if (assemName.Name.CompareTo("Microsoft.WindowsAzure.ServiceRuntime") == 0)
                                {
                                    try
                                    {
                                        azureRuntimeAssembly = Assembly.Load(assemName.FullName);
                                        break;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }

                    // A fresh load is only attempted when role environment variables say Azure is
                    // present, which avoids probing for the assembly on ordinary machines.
                    if (azureRuntimeAssembly == null && IsAzureEnvironmentPresent()) {
                        try {
                            //we need do choose a specific version, we cannot use partial version numbers
                            azureRuntimeAssembly = LoadServiceRuntime();
                            if (azureRuntimeAssembly == null) {
                                // Assembly.Load needs the full four-part version, culture and
                                // token here, hence the version built from azureVersion.
                                azureRuntimeAssembly = Assembly.Load("Microsoft.WindowsAzure.ServiceRuntime, Version=" + azureVersion + ".0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35");
                            }
                        } catch { }
                    }

                    if (azureRuntimeAssembly == null)
                    {
                        return false;
                    }

                    Type roleEnv = azureRuntimeAssembly.GetType("Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironment");
                    if (roleEnv == null)
                    {
                        return false;
                    }

                    System.Reflection.PropertyInfo propInfo = roleEnv.GetProperty("IsAvailable", System.Reflection.BindingFlags.Public |
                   System.Reflection.BindingFlags.Static |
                   System.Reflection.BindingFlags.GetProperty);

                    if (propInfo == null)
                    {
                        return false;
                    }

                    // IsAvailable is static, so the target argument is not used for the value; a
                    // null result is treated as not running.
                    Object roleAvailable = propInfo.GetValue(roleEnv, new object[0]);
                    if (roleAvailable == null)
                    {
                        return false;
                    }

                    return (bool)roleAvailable;
                }
                catch
                {
                    // Covers any reflection, load or cast failure in the steps above, so the
                    // property never throws.
                    return false;
                }
            }
        }

        private static System.Reflection.Assembly LoadServiceRuntime()
        {
            return null;
        }
        /// <summary>
        /// Returns true when AZURE_DRIVE_DEV_PATH names an existing directory. Otherwise RoleName,
        /// RdRoleRoot, RoleInstanceID and RoleDeploymentID must all be set and the instance ID must
        /// begin with the deployment ID; for example, deployment "abc" with instance "abc_IN_0"
        /// passes, while instance "xyz_IN_0" fails.
        /// </summary>
        private static bool IsAzureEnvironmentPresent()
        {
            try
            {
                if (HostedGlobal.IsSQLServer)
                {
                    return false;
                }

                String azureDriveDevPath = Environment.GetEnvironmentVariable("AZURE_DRIVE_DEV_PATH");
                if (azureDriveDevPath != null)
                {
                    if (System.IO.Directory.Exists(azureDriveDevPath))
                    {
                        return true;
                    }
                }
                if (Environment.GetEnvironmentVariable("RoleName") == null)
                {
                    return false;
                }
                if (Environment.GetEnvironmentVariable("RdRoleRoot") == null)
                {
                    return false;
                }

                String roleInstanceID = Environment.GetEnvironmentVariable("RoleInstanceID");

                if (roleInstanceID == null)
                {
                    return false;
                }

                String deploymentID = Environment.GetEnvironmentVariable("RoleDeploymentID");
                if (deploymentID == null)
                {
                    return false;
                }

                if (!roleInstanceID.StartsWith(deploymentID))
                {
                    return false;
                }

                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /*
         * isVisual Studio Running
         */
        internal static bool IsVisualStudioRunning
        {
            get
            {
                // A pointer size of 8 means a 64-bit process, which returns false without scanning
                // assemblies.
                if (IntPtr.Size == 8)
                {
                    //not possible on 64 bit
                    return false;
                }

                try
                {
                    Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                    foreach (Assembly item in loadedAssemblies)
                    {
                        // Substring match on the full assembly name; finding either the product's
                        // Visual Studio assembly or the Visual Studio shell assembly is enough.
                        if (item.GetName().FullName.Contains("QuabeVex.COBOL.VisualStudio"))
                        {
                            return true;
                        }
                        if (item.GetName().FullName.Contains("Microsoft.VisualStudio.Shell"))
                        {
                            return true;
                        }
                    }
                }
                catch(System.Security.SecurityException) {

                }

                return false;
            }
        }
    }
}
