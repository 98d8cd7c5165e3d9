/*
 * Declares a lookup that turns a program name into reflection method metadata.
 */
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common
{
    interface IGetLoadedProgram
    {
       MethodInfo GetLoadedProgram(string program);
    }
}
