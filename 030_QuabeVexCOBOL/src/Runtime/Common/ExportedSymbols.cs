using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// The entry points that a native library exports to programs. The library is loaded the
    /// first time a program's module imports (DllImport) one of those entry points.
    /// </summary>
    internal class ExportedSymbols
    {
        private readonly string library;
        private readonly HashSet<string> names;
        private IntPtr module;

        internal ExportedSymbols(string library, string[] names, bool caseSensitive)
        {
            this.library = library;
            this.names = new HashSet<string>(names, caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
        }

        internal bool ModuleLoaded
        {
            get { return module != IntPtr.Zero; }
        }

        internal IntPtr Module
        {
            get { return module; }
        }

        /// <summary>Loads the library when one of the methods imports one of its entry points.</summary>
        internal void Check(MethodInfo[] methods)
        {
            foreach (MethodInfo method in methods)
            {
                DllImportAttribute import = Attribute.GetCustomAttribute(method, typeof(DllImportAttribute)) as DllImportAttribute;
                if (import == null || !names.Contains(import.EntryPoint ?? method.Name))
                    continue;
                try
                {
                    module = RuntimePlatform.LoadNativeLibrary(library);
                }
                catch (Exception)
                {
                    // the library is not on this machine: the imports fail when they are called
                }
                return;
            }
        }
    }
}
