using System;
using System.IO;
using System.Reflection;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Base of the program finders: each finds the method a CALL of a program or entry name runs,
    /// or returns null so that the next finder may try. The helpers load an assembly by name and
    /// look for the name among the entry points of its callable classes.
    /// </summary>
    internal abstract class BaseFinder
    {
        internal abstract SearcherEvent getCtfSearcherType();

        internal abstract MethodInfo FindProgram(RunUnit runUnit, ProgramName progName);

        private static readonly string[] assemblyExtensions = new string[] { ".dll", ".exe" };

        /// <summary>
        /// Loads the assembly of the name and registers it for program searches; null when it
        /// cannot be found or loaded. A name with load options (after a comma) is a display name;
        /// any other name is a file, looked for as given, then with .dll and .exe, in the current
        /// directory and then the application's directory.
        /// </summary>
        internal LoadedAssembly LoadAssembly(RunUnit runUnit, string name, bool hasNameInfo)
        {
            Assembly assembly = null;
            try
            {
                if (hasNameInfo)
                {
                    assembly = Assembly.Load(name);
                }
                else
                {
                    string file = FindAssemblyFile(name);
                    if (file != null)
                        assembly = RuntimePlatform.LoadFrom(file);
                }
            }
            catch (FileNotFoundException) { }
            catch (FileLoadException) { }
            catch (BadImageFormatException) { }
            catch (ArgumentException) { }
            if (assembly == null)
                return null;
            return Global.RegisterAssembly(assembly);
        }

        private static string FindAssemblyFile(string name)
        {
            string[] directories = new string[] { string.Empty, AppDomain.CurrentDomain.BaseDirectory };
            foreach (string directory in directories)
            {
                string path = directory.Length == 0 ? name : Path.Combine(directory, name);
                if (Path.HasExtension(path) && File.Exists(path))
                    return Path.GetFullPath(path);
                foreach (string extension in assemblyExtensions)
                {
                    if (File.Exists(path + extension))
                        return Path.GetFullPath(path + extension);
                }
            }
            return null;
        }

        /// <summary>
        /// The entry point of the name in the assembly's callable classes (of the named class,
        /// when the name has one). A class's main entry carries the class name after an
        /// underscore, as in _PROGRAM of class PROGRAM.
        /// </summary>
        internal MethodInfo FindMethod(RunUnit runUnit, LoadedAssembly assembly, ProgramName progName)
        {
            foreach (LoadedAssembly.TypeInformation typeInfo in assembly.CallablePublicTypes)
            {
                Type type = typeInfo.Type;
                if (progName.NsName != null
                    && string.Compare(progName.NsName, type.FullName, true) != 0
                    && string.Compare(progName.NsName, type.Name, true) != 0)
                    continue;
                foreach (MethodInfo method in ReflectionUtils.GetMethods(type))
                {
                    if (!method.IsDefined(typeof(EntryPointAttribute), false) && !method.IsDefined(typeof(CallableAttribute), false))
                        continue;
                    if (Filename.IsEntryPointOf(method, progName.MethodName))
                        return method;
                }
            }
            return null;
        }

        /// <summary>Looks for the name in the assemblies that the assembly references.</summary>
        internal MethodInfo GetProgramFromAReferencedAssembly(RunUnit runUnit, Assembly assembly, ProgramName progName)
        {
            foreach (AssemblyName referenced in assembly.GetReferencedAssemblies())
            {
                Assembly loaded;
                try
                {
                    loaded = Assembly.Load(referenced);
                }
                catch (Exception)
                {
                    continue;
                }
                MethodInfo method = FindMethod(runUnit, Global.RegisterAssembly(loaded), progName);
                if (method != null)
                    return method;
            }
            return null;
        }
    }
}
