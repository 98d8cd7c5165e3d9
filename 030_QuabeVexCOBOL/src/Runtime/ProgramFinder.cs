using System;
using System.Reflection;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Finds the method that a CALL of a name runs by asking the program finders in order of
    /// their priority (ProgramFinderPriority), highest first, until one finds it.
    /// </summary>
    internal static class ProgramFinder
    {
        private static readonly BaseFinder[] finders = new BaseFinder[]
        {
            new LoadSpecificAssembly(),     // ProgramFinderPriority.LoadSpecificAssembly
            new GlobalAssembliesSearcher(), // ProgramFinderPriority.GlobalAssembliesSearcher
            new LoadAndSearchAssembly()     // ProgramFinderPriority.LoadAndSearchAssembly
        };

        /// <summary>
        /// The method, or null when no finder knows the name. A found method is kept in
        /// Global.methodInfoCache under the name as called, until a program is unloaded.
        /// </summary>
        internal static MethodInfo FindProgram(RunUnit runUnit, ProgramName progName)
        {
            MethodInfo method = Global.methodInfoCache[progName.OriginalName] as MethodInfo;
            if (method != null)
                return method;
            foreach (BaseFinder finder in finders)
            {
                method = finder.FindProgram(runUnit, progName);
                if (method != null)
                {
                    Global.methodInfoCache[progName.OriginalName] = method;
                    return method;
                }
            }
            return null;
        }
    }
}
