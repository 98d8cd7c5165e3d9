namespace QuabeVex.COBOL.Runtime {
    using QuabeVex.COBOL.Runtime.Common;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;

    /// <summary>
    /// Mutex that keeps track of its owning thread and its current status
    /// </summary>
    internal class CobolMutex : IThreadCleanable {
        // Mutex
        private Mutex mutex;
        /// <summary>
        /// Holds the CobolThreadId of the holder, or 0 when no thread owns the mutex.
        /// </summary>
        private int ownerThreadId;
        /// <summary>
        /// Passed to any runtime exception raised during thread cleanup.
        /// </summary>
        private readonly RunUnit runUnit;
        /// <summary>
        /// Indexes statusMessage in ToString, so the enum order and the array order must match.
        /// </summary>
        private mutexStatus status;
        /// <summary>
        /// One entry per mutexStatus value, in declaration order.
        /// </summary>
        private static readonly string[] statusMessage = { "Open", "On", "Off", "Closed" };

        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="initallyOwned">
        /// true to give the calling thread initial ownership of the mutex; otherwise, false
        /// </param>
        /// <param name="runUnit">Owning run unit</param>
        internal CobolMutex(bool initallyOwned, RunUnit runUnit) {

            // The wrapped mutex is unnamed, so it is local to this process.
            mutex = new Mutex(initallyOwned);
            this.runUnit = runUnit;
            // Ownership tracking must agree with the initial owner the Mutex was created with.
            if(initallyOwned) {
                ownerThreadId = CobolThread.CurrentThread.CobolThreadId;
                status = mutexStatus.On;
            } else {
                ownerThreadId = 0;
                status = mutexStatus.Open;
            }
        }

        /// <summary>
        /// Blocks the current thread until the current System.Threading.WaitHandle receives a signal,
        /// using a 32-bit signed integer to specify the time interval in milliseconds 
        /// and specifying whether to exit the synchronization domain before the wait.
        /// </summary>
        /// <param name="milliSecondsTimeout">
        /// Time to wait in milliseconds
        /// </param>
        /// <param name="exitContext">
        /// true to exit the synchronization domain for the context before the wait (if in a synchronized context), and 
        /// reacquire it; otherwise, false.
        /// </param>
        /// <returns>
        /// true if the current instance receives a signal; otherwise, false.
        /// </returns>
        internal bool WaitOne(int milliSecondsTimeout, [SuppressMessage("Microsoft.Reliability", "CA2013:DoNotUseRecursiveStackrelyOnStackAnalysis", Justification = "Not recursive.")] bool exitContext) {
            if(mutex.WaitOne(milliSecondsTimeout, exitContext)) {
                // Ownership is recorded only after the wait succeeds; on timeout the state is left
                // unchanged.
                ownerThreadId = CobolThread.CurrentThread.CobolThreadId;
                status = mutexStatus.On;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blocks the current thread until the current System.Threading.WaitHandle receives a signal.
        /// </summary>
        internal void WaitOne() {
            // Waits with no timeout, so the call returns only once the mutex is acquired.
            if(mutex.WaitOne()) {
                ownerThreadId = CobolThread.CurrentThread.CobolThreadId;
                status = mutexStatus.On;
            }
        }

        /// <summary>
        /// Releases the System.Threading.Mutex once.
        /// </summary>
        internal void ReleaseMutex() {
            // The status fields are cleared only after the release succeeds, so a failing
            // ReleaseMutex leaves them as they were.
            mutex.ReleaseMutex();
            ownerThreadId = 0;
            status = mutexStatus.Off;
        }

        /// <summary>
        /// Closes this mutex
        /// </summary>
        internal void Close() {
            // After Close the status is Closed; any later wait or release goes to a closed Mutex.
            mutex.Close();
            ownerThreadId = 0;
            status = mutexStatus.Closed;
        }

        /// <summary>
        /// Implements status of the mutex
        /// </summary>
        private enum mutexStatus {
            /// <summary>
            /// Open means created and never acquired; Off means released after being held.
            /// </summary>
            Open, 
            On, 
            Off, 
            Closed
        };

        #region IThreadCleanable Members

        /// <summary>
        /// If a thread fails to release a mutex it should be released when the thread terminates.
        /// </summary>
        /// <param name="thread">Thread that is terminating</param>
        /// <param name="handle">Handle (1..n)</param>
        /// <param name="error">True if we are terminating via a stop run with an error value</param>
        /// <param name="exceptionToRaise">Any exceptions found will be passed back
        /// here, and will be raised later - other thread terminations may
        /// need to take place before.
        /// </param>
        public void ThreadCleanup(CobolThread thread, int handle, bool error, [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Not used now, but will be later.")] ref Exception exceptionToRaise) {
            // Only a mutex that is held and owned by the ending thread is affected; all other
            // states are left alone.
            if(status == mutexStatus.On) {
                if(thread.CobolThreadId == ownerThreadId) {
                    // Release this mutex, owned by the terminating thread.
                    if(error) {
                        // If we are going due to an error, we need to propagate the error back
                        // using cancel.  We only need to see 1 error, and that exception will
                        // be used to indicate an error in all the outstanding threads.
                        if(exceptionToRaise == null) {
                            // Exit code 20 carries the handle number so the leftover mutex can be
                            // identified.
                            exceptionToRaise = new COBOLRuntimeException(runUnit, 20, "outstanding mutex (handle=" + handle + ")");
                        } else {
                            // Chains the earlier exception so that every outstanding mutex shows
                            // up in one report.
                            exceptionToRaise = new COBOLRuntimeException(runUnit, 20, exceptionToRaise, "outstanding mutex (handle=" + handle + ")");
                        }
                    } else {
                        // On a normal end the mutex is released; on an error end it stays held and
                        // only the ownership record is cleared.
                        this.ReleaseMutex();
                        status = mutexStatus.Off;
                    }
                    // Clears ownership in both branches, so a later cleanup by the same thread id
                    // does nothing.
                    ownerThreadId = 0;
                }
                // else must be owned by a different thread. Leave it there - that thread will have
                // to cope this in the future
            }
        }

        #endregion

        /// <summary>
        /// Converts to a string
        /// </summary>
        /// <returns>Status in text form</returns>
        public override string ToString() {
            // Throws if status ever holds a value outside the four enum entries.
            return statusMessage[(int)status];
        }
    }
}
