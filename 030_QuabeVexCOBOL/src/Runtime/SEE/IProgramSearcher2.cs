/*
 * Extends IProgramSearcher with FindLoadedProgram, a second lookup by program name.
 */
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.SEE
{
    public interface IProgramSearcher2 : IProgramSearcher
    {
        MethodInfo FindLoadedProgram(string programName);
    }
}
