using System.Reflection;

namespace QuabeVex.COBOL.Runtime.SEE
{
    /// <summary>
    /// Specifies a common interface for SEE external program searchers. 
    /// </summary>
    public interface IProgramSearcher
    {
        /// <summary>
        /// Searches for an entry main method with the specified name in the current process.
        /// </summary>
        /// <param name="programName">Name to search for.</param>
        MethodInfo FindProgram(string programName);
    }
}
