using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Process-wide state of the runtime: the default run unit, the run units that are active,
    /// the class information of every program class, the assemblies searched for programs,
    /// shared memory blocks and entry-point maps.
    /// </summary>
    internal static class Global
    {
        internal static readonly EnvironmentInfo envInfo = new EnvironmentInfo();
        internal static readonly ArrayList ActiveRunUnits = ArrayList.Synchronized(new ArrayList());
        internal static readonly ArrayList SharedMemory = ArrayList.Synchronized(new ArrayList());
        internal static readonly Hashtable EntryPointMaps = Hashtable.Synchronized(new Hashtable());
        internal static readonly Hashtable methodInfoCache = Hashtable.Synchronized(new Hashtable());

        private static readonly object sync = new object();
        private static readonly Dictionary<Type, ClassInfo> classInfos = new Dictionary<Type, ClassInfo>();
        private static readonly Dictionary<Assembly, LoadedAssembly> loadedAssemblies = new Dictionary<Assembly, LoadedAssembly>();
        private static readonly List<Assembly> assemblyOrder = new List<Assembly>();
        private static readonly HashSet<Assembly> notCobol = new HashSet<Assembly>();
        private static ClassInfo lastClassInfo;
        private static RunUnit defaultRunUnit;

        /// <summary>True when the process has a console window (not a windows program).</summary>
        internal static bool IsConsoleApplication
        {
            get
            {
                try
                {
                    return Console.OpenStandardOutput() != System.IO.Stream.Null;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>The run unit of code that runs outside any session; made on first use.</summary>
        internal static RunUnit GetDefaultRunUnit()
        {
            lock (sync)
            {
                if (defaultRunUnit == null)
                    defaultRunUnit = new RunUnit();
                return defaultRunUnit;
            }
        }

        /// <summary>
        /// The class information of a program class, or null when the class was never added. With
        /// no class, the class added last: the static program that is starting up.
        /// </summary>
        internal static ClassInfo GetClassInfo(Type programClass)
        {
            lock (sync)
            {
                if (programClass == null)
                    return lastClassInfo;
                ClassInfo ci;
                classInfos.TryGetValue(programClass, out ci);
                return ci;
            }
        }

        internal static ClassInfo AddProgramClass(Type programClass)
        {
            lock (sync)
            {
                ClassInfo ci;
                if (!classInfos.TryGetValue(programClass, out ci))
                {
                    ci = new ClassInfo(programClass);
                    classInfos.Add(programClass, ci);
                }
                lastClassInfo = ci;
                return ci;
            }
        }

        internal static void RemoveProgramClass(Type programClass)
        {
            lock (sync)
            {
                ClassInfo ci;
                if (classInfos.TryGetValue(programClass, out ci))
                {
                    classInfos.Remove(programClass);
                    if (lastClassInfo == ci)
                        lastClassInfo = null;
                }
            }
        }

        internal static LoadedAssembly RegisterAssembly(Assembly assembly)
        {
            return RegisterAssembly(assembly, false);
        }

        /// <summary>Adds the assembly to those searched for programs (once).</summary>
        internal static LoadedAssembly RegisterAssembly(Assembly assembly, bool canUnregister)
        {
            lock (sync)
            {
                LoadedAssembly la;
                if (!loadedAssemblies.TryGetValue(assembly, out la))
                {
                    la = new LoadedAssembly(assembly, canUnregister);
                    loadedAssemblies.Add(assembly, la);
                    assemblyOrder.Add(assembly);
                }
                return la;
            }
        }

        /// <summary>Removes an assembly that was registered as one that may be unregistered.</summary>
        internal static void DeregisterAssembly(Assembly assembly)
        {
            lock (sync)
            {
                LoadedAssembly la;
                if (loadedAssemblies.TryGetValue(assembly, out la) && la.CanUnregister)
                {
                    loadedAssemblies.Remove(assembly);
                    assemblyOrder.Remove(assembly);
                }
            }
        }

        /// <summary>
        /// The assemblies searched for programs: the runtime itself and every assembly loaded in
        /// the process that references it, in the order they were first seen.
        /// </summary>
        internal static LoadedAssembly[] GetLoadedAssemblies()
        {
            Assembly runtime = typeof(Global).Assembly;
            string runtimeName = runtime.GetName().Name;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                lock (sync)
                {
                    if (loadedAssemblies.ContainsKey(assembly) || notCobol.Contains(assembly))
                        continue;
                }
                if (assembly.IsDynamic)
                    continue;
                bool cobol = assembly == runtime;
                if (!cobol)
                {
                    foreach (AssemblyName referenced in assembly.GetReferencedAssemblies())
                    {
                        if (referenced.Name == runtimeName)
                        {
                            cobol = true;
                            break;
                        }
                    }
                }
                if (cobol)
                    RegisterAssembly(assembly, false);
                else
                    lock (sync) notCobol.Add(assembly);
            }
            lock (sync)
            {
                LoadedAssembly[] result = new LoadedAssembly[assemblyOrder.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = loadedAssemblies[assemblyOrder[i]];
                return result;
            }
        }
    }
}
