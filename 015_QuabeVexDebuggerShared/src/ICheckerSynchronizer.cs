/*
 * Runs a function under the checker and hands back its result of type T.
 */
using System;

namespace QuabeVex.Debugger.Shared
{
    public interface ICheckerSynchronizer
    {
        T AcquireCheckerAndExecute<T>(Func<T> func);
    }
}
