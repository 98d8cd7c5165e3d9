using System.Reflection;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Specify the recommended priorities for registered ProgramFinderS
    /// </summary>
    public enum ProgramFinderPriority
    {
        /// <summary>
        /// Recommended value to use if you want to set the lowest priority
        /// </summary>
        Min = 0,
        /// <summary>
        /// Used by the default program loader, it will attempt to locate and load a .NET Assembly with the
        /// same name as the program
        /// </summary>
        LoadAndSearchAssembly = 1000,
        /// <summary>
        /// Internal
        /// </summary>
        GlobalAssembliesSearcher = 1100,
        /// <summary>
        /// Used by the default program loader, it will attempt to load an Assembly from a location specified
        /// in the configuration
        /// </summary>
        LoadSpecificAssembly = 1150,
        /// <summary>
        /// Intenal, do not use
        /// </summary>
        GlobalProgramFinder = 2147482647,
        /// <summary>
        /// Recommended value to use if you want to set the highest priority
        /// </summary>
        Max = 2147483647
    }
}
