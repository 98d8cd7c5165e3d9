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

        /// <summary>The method, or null when no finder knows the name.</summary>
        internal static MethodInfo FindProgram(RunUnit runUnit, ProgramName progName)
        {
            foreach (BaseFinder finder in finders)
            {
                MethodInfo method = finder.FindProgram(runUnit, progName);
                if (method != null)
                    return method;
            }
            return null;
        }
    }
}
