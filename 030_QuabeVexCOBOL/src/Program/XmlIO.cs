/*
 * Check scans the given assembly names and, at the first whose Name compares equal to the fixed
 * assembly name, sets ModuleLoaded and loads the fixed unmanaged module, then stops. With no
 * match, nothing changes.
 */
namespace QuabeVex.COBOL.Program
{
    using System;
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Runtime.Common;
    using System.Reflection;

    class XmlIO
    {
        private const string moduleName = "mfidmap.dll";
        private const string assemblyName = "QuabeVex.COBOL.XmlIO";

        internal static bool ModuleLoaded = false;

        internal static void Check(AssemblyName[] names)
        {
            foreach (AssemblyName n in names)
            {
                if (n.Name.CompareTo(assemblyName) == 0)
                {
                    ModuleLoaded = true;
                    UnmanagedModule.Load(moduleName);
                    break;
                }
            }
        }
    }
}
