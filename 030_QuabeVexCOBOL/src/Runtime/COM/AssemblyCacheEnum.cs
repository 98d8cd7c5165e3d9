using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QuabeVex.COBOL.Runtime.COM
{
    /// <summary>
    /// The reference an application holds on an assembly in the global assembly cache (fusion
    /// FUSION_INSTALL_REFERENCE).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class InstallReference
    {
        internal int cbSize = Marshal.SizeOf(typeof(InstallReference));
        internal int flags;
        internal Guid guidScheme;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string identifier;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string description;
    }

    /// <summary>
    /// Enumerates the global assembly cache entries of an assembly name through fusion; where
    /// there is no global assembly cache (fusion.dll absent) the enumeration is empty.
    /// </summary>
    internal class AssemblyCacheEnum
    {
        private readonly IAssemblyEnum assemblyEnum;
        private bool done;

        internal AssemblyCacheEnum(string assemblyName)
        {
            try
            {
                IAssemblyName fusionName = null;
                if (assemblyName != null)
                {
                    if (NativeMethods.CreateAssemblyNameObject(out fusionName, assemblyName, CreateAssemblyNameObjectFlags.CANOF_PARSE_DISPLAY_NAME, IntPtr.Zero) < 0)
                        fusionName = null;
                }
                if (NativeMethods.CreateAssemblyEnum(out assemblyEnum, IntPtr.Zero, fusionName, AssemblyCacheFlags.GAC, IntPtr.Zero) < 0)
                    assemblyEnum = null;
            }
            catch (DllNotFoundException)
            {
                assemblyEnum = null;
            }
            catch (EntryPointNotFoundException)
            {
                assemblyEnum = null;
            }
        }

        /// <summary>The display name of the next cache entry, or null at the end.</summary>
        internal string GetNextAssembly()
        {
            if (done || assemblyEnum == null)
                return null;
            IAssemblyName fusionName;
            if (assemblyEnum.GetNextAssembly(IntPtr.Zero, out fusionName, 0) != 0 || fusionName == null)
            {
                done = true;
                return null;
            }
            int length = 0;
            fusionName.GetDisplayName(null, ref length, (int)AssemblyNameDisplayFlags.ALL);
            if (length <= 0)
                return null;
            StringBuilder displayName = new StringBuilder(length);
            fusionName.GetDisplayName(displayName, ref length, (int)AssemblyNameDisplayFlags.ALL);
            return displayName.ToString();
        }
    }
}
