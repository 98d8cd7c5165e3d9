using System;
using System.Threading;
using System.Runtime;
using System.Reflection;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Wraps a managed thread running a COBOL program, or adopts a thread that entered COBOL from
    /// outside; each instance holds a handle in its run unit's handle table.
    /// </summary>
    class CobolThread
       : ThreadingAPI
    {
        private ProcedurePointer program;
        private Thread managedThread;

        private object threadStartParameter;

        private int cobolThreadID;

        /* Flags */
        [Flags]
        internal enum State
        {
            /// <summary>
            /// These values are OR-ed together into ThreadStatus; zero means the thread is no
            /// longer alive.
            /// </summary>
            NotDetached = 0x01,
            Suspended   = 0x02,
            Unknown     = 0x04,
        }

        private bool   threadActive = true;
        private bool   throwExceptionIfThreadDirtyOnTermination = true;
        private bool   cachedIsBackground;

        private byte[]    iddata;
        private Reference ptr2Iddata;

        private RunUnitThread  threadCreatedOn;
        private RunUnitThread  thisRuThread;

        /* allows us to sync with the thread start */
        private AutoResetEvent syncStart = new AutoResetEvent(false);

        /// <summary>
        /// The named slot is looked up on each access, so it is resolved by name every time rather
        /// than through the currentThreadSlot field.
        /// </summary>
        const string tlsName = "mf.cobol.cobolthreadslot";

        internal static readonly LocalDataStoreSlot currentThreadSlot;

        private static CobolThread currentThread
        {
            get 
            {
                try
                {
                    // We use a named slot so we can safely clear it if we are unloaded
                    // and reloaded by the runtime otherwise we'll end up with garbage.
                    return (CobolThread)Thread.GetData(Thread.GetNamedDataSlot(tlsName));
                }
                catch (InvalidOperationException)
                {
                    // The named slot lookup can throw InvalidOperationException; in that case the
                    // caller is treated as having no COBOL thread.
                    return null;
                }
            }
            set
            {
                Thread.SetData(Thread.GetNamedDataSlot(tlsName),value);
            }
        }

        internal object threadAbortInfo;
        internal int    threadAbortInfoOffset;

        static CobolThread()
        {
            currentThreadSlot = Thread.AllocateNamedDataSlot(tlsName);
        }

        /// Constructor for creating a thread COBOL knows nothing about
        internal CobolThread(Thread nonCobolThread)
        {
            // Adopts a thread that was not started through StartThread; program stays null, which
            // is what marks it as the cross-over type.
            RunUnitThread curThread = RunUnit.GetCurrentRunUnitThread();

            // if we are entering cobol, we will not have a runUnit,
            // so create it here
            RunUnit r = null;
            this.managedThread = nonCobolThread;
            // With no current run-unit thread, the current run unit and its run-unit thread are
            // looked up here.
            if (curThread == null)
            {
                r = RunUnit.GetCurrentRunUnit();
                curThread = RunUnit.GetCurrentRunUnitThread(r);
            }
            else
            {
                this.managedThread = nonCobolThread;
                r = curThread.runUnit;
            }
            
            this.threadCreatedOn = curThread;
            this.cobolThreadID = r.X4Handles.AllocateHandle(this);

            r.knownThreads.Add(this);

            this.program = null;
        }        

        /// Constructor used by the system on the thread start
        internal CobolThread(RunUnit runUnit, ProcedurePointer program)
        {
            // A handle is allocated only when a program is given; with a null program
            // cobolThreadID stays 0 and ThreadCleanup does nothing.
            this.threadCreatedOn = RunUnit.GetCurrentRunUnitThread(runUnit);
            this.program = program;

            if (this.program != null) 
            {
                cobolThreadID = runUnit.X4Handles.AllocateHandle(this);
            }
        } 

        #region IDisposable Members

        public void Dispose()
        {
            ThreadCleanup(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        internal static bool COBOLCreatedThread
        {
            get 
            {
                // Reading the property does not create a CobolThread, unlike CurrentThread.
                if (currentThread == null)
                    return false;

                // If the cross-over type, then the program is null
                if (currentThread.program == null)
                    return false;

                return true;
            }
        }

        internal static bool CurrentThreadActive
        {
            get { return currentThread != null; }
        }

        internal static CobolThread CurrentThread
        {
            get
            { 
                // if not already allocated, we have a non-cobol thread calling
                // into cobol, so create the CobolThread here
                if (currentThread == null)
                    currentThread = new CobolThread(Thread.CurrentThread);

                return currentThread;
            }
        }

        internal RunUnitThread RunUnitThread
        {
            get { return thisRuThread; }
        }

        internal ParameterInfo[] ParametersToProgram
        {
            get { return this.program.Parameters; }
        }

        internal bool IsBackground
        {
            get 
            {
                return cachedIsBackground;
            }
            set
            {
                // The value is cached because StartOfThread's finally block reads IsBackground
                // after the program has run.
                this.managedThread.IsBackground = value;
                cachedIsBackground = value;
            }
        }

        internal bool Active
        {
            get { return this.threadActive; }
        }

        internal bool ThrowExceptionIfThreadDirtyOnTermination
        {
            get { return throwExceptionIfThreadDirtyOnTermination; }
            set { throwExceptionIfThreadDirtyOnTermination = value; }
        }

        internal object ThreadAbortInfo
        {
            get 
            {  
                // We create a new object so we don't modify
                // the original Reference (if that is what
                // the threadAbortInfo is).
                // This would mess it up because many
                // calls to this property will modify it
                // since Reference is not immutable.
                if (threadAbortInfo is byte[])
                {
                    // Each read wraps the byte[] in a new Reference so that callers moving the
                    // returned Reference cannot alter the stored offset.
                    return new Reference((byte[])threadAbortInfo, threadAbortInfoOffset);
                }
                
                return threadAbortInfo; 
            }
            set { threadAbortInfo = value; }
        }

        internal int ThreadAbortInfoOffset
        {
            get { return threadAbortInfoOffset; }
            set { threadAbortInfoOffset = value; }
        }

        internal int CobolThreadId
        {
            get { return cobolThreadID; }
        }

        internal RunUnit RunUnit
        {
            get { return threadCreatedOn.runUnit; }
        }

        internal static CobolThread[] ActiveThreads
        {
            get
            {
                // Calling this also adopts the calling thread if it was not yet known, so the
                // result includes it.
                return (CobolThread[])CurrentThread.threadCreatedOn.runUnit.knownThreads.ToArray(typeof(CobolThread));
            }
        }

        internal uint ThreadStatus
        {
            get
            {
                // A dead thread reports 0 even if it was created as a foreground thread.
                if (this.managedThread.IsAlive == false)
                    return 0;

                uint result = 0;

                if (!this.managedThread.IsBackground)
                    result |= (uint)CobolThread.State.NotDetached;

                if((this.managedThread.ThreadState & ThreadState.Suspended) == ThreadState.Suspended)
                    result |= (uint)CobolThread.State.Suspended;

                if(this.program==null)
                    result |= (uint)CobolThread.State.Unknown;

                return result;
            }
        }

        internal void Start()
        {
            this.managedThread.Start();

            // Bug fix 3852. Wait for the thread start so we know that the program actually
            // starts up to avoid race conditions and return require 2/4 bytes issues
            syncStart.WaitOne();
        }

        [Obsolete("CobolThread.Suspend has been deprecated due to the underlying V2.0 API, Thread.Suspend also being deprecated")]
        internal void Suspend()
        {
            this.managedThread.Suspend();
        }

        internal void Abort()
        {
            throw new PlatformNotSupportedException();
        }
        
        [Obsolete("CobolThread.Suspend has been deprecated due to the underlying V2.0 API, Thread.Resume also being deprecated")]
        internal void Resume()
        {
            this.managedThread.Resume();
        }

        internal object Join()
        {
            if (threadActive)
            {
                // Joining an inactive thread skips the wait but still runs cleanup, which does
                // nothing once cobolThreadID is 0.
                this.managedThread.Join();
            }

            ThreadCleanup(true);

            return ThreadAbortInfo;
        }

        internal object Join (int milliseconds)
        {
            // On timeout, no cleanup happens and null is returned, which looks the same as a
            // thread that returned null.
            if (!threadActive || managedThread.Join (milliseconds))
            {
                ThreadCleanup(true);
                return ThreadAbortInfo;
            }

            return null;
        }

        internal void StartOfThread()
        {
            try
            {
                // Bug 5199
                // save thread data slot
                currentThread = this;

                object result;

                // If we are the cross over thread, then we don't have a RunUnit,
                // so create it here on the last known runUnit. Having a runUnit is need
                // for file I/O etc
                RunUnit curRunUnit = this.threadCreatedOn.runUnit;

                this.thisRuThread = RunUnit.GetCurrentRunUnitThread(curRunUnit);
                
                curRunUnit.knownThreads.Add(this);

                cachedIsBackground = this.managedThread.IsBackground;

                // sync up with the calling thread
                syncStart.Set();

                if (threadStartParameter != null)
                {
                    // The parameter is passed only to programs that take exactly one parameter;
                    // otherwise it is dropped.
                    if (program.Parameters.Length == 1)
                    {
                        result = program.call(0, new object[] {threadStartParameter});
                    }
                    else
                    {
                        result = program.call(0);
                    }
                }
                else
                {
                    result = program.call(0);
                }

                CurrentThread.ThreadAbortInfo = result;
            }
            finally
            {
                // Background threads clean up themselves; foreground threads are cleaned up by
                // Join.
                if (this.IsBackground)
                {
                    ThreadCleanup(false);
                }

                threadActive = false;
            }
        }

        public Thread StartThread (object parameter)
        {
            // The thread is created but not started; Start must be called later and waits for
            // StartOfThread to signal.
            threadStartParameter = parameter;

            managedThread = new Thread(new ThreadStart(StartOfThread));

            managedThread.Name = program.FullName;

            return managedThread;
        }

        public Thread StartThread (object parameter, int StackSize)
        {
            threadStartParameter = parameter;

            managedThread = new Thread(new ThreadStart(StartOfThread), StackSize);

            managedThread.Name = program.FullName;

            return managedThread;
        }

        internal void AllocIDData(int size)
        {
            // Any previous block is replaced; callers holding the old Reference keep pointing at
            // the old array.
            iddata = new byte[size];
            ptr2Iddata = new Reference(iddata, 0);
        }

        internal Reference IDDataReference
        {
            get { return ptr2Iddata; }
        }

        internal void RemoveIDData()
        {
            iddata = null;
            ptr2Iddata = Reference.getNull();
        }


        // called if thread fails to call stop run or abort run
        internal void ThreadCleanup(bool deadThread)
        {
            // Cleanup if required. Doesn't matter how we got here
            if (cobolThreadID != 0)
            {
                // An exception found while clearing handles is rethrown only after the lock is
                // released and the state is reset.
                Exception rethrow = null;

                RunUnit runUnit = threadCreatedOn.runUnit;

                // Need to synchronize calls to ThreadCleanup
                // because there is a critical section here
                // (and possibly a subsequent call to RunUnit.ReleaseRunUnit)
                // and we don't want to do or freeze up in the middle
                // of that by inadvertently terminating the process
                // and destroying the RunUnit.
                // (for example, proc2/internal calling main1/external
                // currently would do this).
                // Since this object is per run-unit, it is what
                // we should use to lock this region.
                using (new SafeThreadLock(runUnit))
                {

                    // if the run unit has terminated, then there is nothing to clean up anyways
                    if (!runUnit.StopRunCompleted)
                    {
                        runUnit.knownThreads.Remove(this);
                        runUnit.X4Handles.FreeHandle(cobolThreadID);

                        rethrow = runUnit.X4Handles.ClearHandlesOnThreadExit(this, throwExceptionIfThreadDirtyOnTermination);

                        // now remove the iddata
                        RemoveIDData();

                        // remove all memory allocated or opened memory on the thread
                        if (this.thisRuThread != null)
                        {
                            runUnit.RemoveAllThreadMemory(thisRuThread);
                        }
                    }       
                }

                // mark this as clean
                // this ensures the sub handles don't throw exception 
                // because the initial thread when ObjectTable destructed
                // doesn't have this thread id set

                cobolThreadID      = 0;

                // The slot is cleared only when the thread making the call is the one being
                // cleaned up, so a joining thread keeps its own slot.
                if (currentThread == this)
                    currentThread = null;    

                if (rethrow != null)
                    throw rethrow;
            }

        }

        public static CobolThread GetCobolThread(RunUnit runUnit, uint threadId)
        {
            // An id of 0 means the calling thread, which is adopted if it is not yet known.
            if (threadId == 0)
                return CurrentThread;

            return (CobolThread)runUnit.X4Handles[(int)threadId];
        }

        public static implicit operator uint(CobolThread threadId)
        {
            return (uint)threadId.CobolThreadId;
        }

        public override string ToString()
        {
            return managedThread.ThreadState.ToString();
        }
    }
}
