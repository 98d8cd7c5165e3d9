/*
 * Wraps a caller-supplied action as an IDisposable: the first Dispose call runs the action, and
 * any later call throws ObjectDisposedException.
 */
using System;
using System.Threading;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Disposable helper
    /// </summary>
    public class Disposable : IDisposable
    {
        private readonly Action _disposeAction;
        private int _disposeCount;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="disposeAction">Dispose action</param>
        public Disposable(Action disposeAction)
        {
            Guard.ArgumentNotNull(disposeAction, "disposeAction");
            _disposeAction = disposeAction;
            _disposeCount = 0;
        }

        /// <summary>
        /// Dispose (executes action associated with this object)
        /// </summary>
        public void Dispose()
        {
            // Interlocked.Increment makes the first-call check atomic. If two threads dispose at
            // once, only one sees 1 and runs the action; the other sees 2 and throws.
            var disposalCount = Interlocked.Increment(ref _disposeCount);
            if (disposalCount == 1)
            {
                _disposeAction();
            }
            else
            {
                throw new ObjectDisposedException(typeof(Disposable).Name);
            }
        }
    }
}
