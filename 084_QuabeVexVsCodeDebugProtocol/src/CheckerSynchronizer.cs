using System;
using QuabeVex.Debugger.Shared;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// One lock for the engine's expression checker: parsing and breakpoint creation run one at a
    /// time.
    /// </summary>
    public class CheckerSynchronizer : ICheckerSynchronizer
    {
        private readonly object _checkerLock = new object();

        public T AcquireCheckerAndExecute<T>(Func<T> func)
        {
            lock (_checkerLock)
            {
                return func();
            }
        }
    }
}
