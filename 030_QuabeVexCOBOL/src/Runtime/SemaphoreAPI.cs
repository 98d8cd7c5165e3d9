using COBOLRuntime = QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Threading;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Provides methods to open, acquire, release and close Semaphore.
    /// Semaphores are synchronization objects to control access to a shared resource by limiting the amount of 
    /// concurrent access. 
    /// Semaphores behave like counters, when they are acquired they are decremented and when they are released 
    /// they are incremented.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class SemaphoreAPI: SyncErrors
    {
        /// <method name="CBL_SEMAPHORE_OPEN_INTRA">
        /// <description>
        /// Intra-process semaphores are just semaphores!
        /// Open a semaphore by name. If it doesn't exist, make it with the initial count value given.
        /// Implemented by providing an object of the System class Semaphore, and a handle for it.
        /// </description>
        /// <param name="InitialCount">
        /// The initial count value.
        /// </param>
        /// <param name="flags">
        /// SEMAPHORE_EXCL (0x0080)
        /// Open for exclusive access. If a semaphore with that name already exists, open returns CBL_ERR_RES instead of opening the semaphore.
        /// 
        /// SEMAPHORE_CREAT(0x0800)
        /// Create a semaphore. If a semaphore with the given name already exists, it is opened unless SEMAPHORE_EXCL is also passed.
        /// 
        /// These flags are mutually exclusive.If both SEMAPHORE_EXCL and SEMAPHORE_CREAT are not passed, SEMAPHORE_CREAT is assumed by default.
        /// </param>
        /// <returns name="hSema">
        /// Semaphore handle, to be passed to subsequent calls of the CBL_SEMAPHORE_%.
        /// </returns>
        /// <returns name="CBL_SEMAPHORE_OPEN_INTRA">
        /// 0 if successful.
        /// 1 if a semaphore with this name already exists and SEMAPHORE_EXCL is specified.
        /// 2 for all other failures.
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_SEMAPHORE_OPEN_INTRA(Program.Reference hsema, uint initialcount, uint flags)
        {
            COBOLRuntime.RunUnit runUnit = COBOLRuntime.RunUnit.GetCurrentRunUnit();
            COBOLRuntime.RuntimeTracing rtTracer = runUnit.RtsTrace;
            // Tracing happens only when API or Thread tracing is on and the trace level is Error
            // or lower. The same test is repeated in each entry point.
            bool trace = (rtTracer.Flags & (COBOLRuntime.RTSTraceFlags.API | COBOLRuntime.RTSTraceFlags.Thread)) != 0
                         && !(rtTracer.Level > (uint)CTFTraceLevel.Error);
            if (trace)
            {
                rtTracer.APIEntry(COBOLRuntime.APIEvents.CBL_SEMAPHORE_OPEN_INTRA, new object[] { initialcount, flags });
            }

            // Any nonzero flags value, including SEMAPHORE_EXCL or SEMAPHORE_CREAT, is rejected
            // here. The call then returns before any handle is allocated.
            if (flags != 0)
            {
                if (trace)
                {
                    rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_OPEN_INTRA,
                            new object[] { InvalidParameter, 0 });
                }
                return InvalidParameter;
            }

            // The trace output reports -1 when allocation fails before a handle exists.
            int handle = -1;
            int rc = 0;

            try
            {
                // No name is used, so every call creates a new semaphore with its own handle.
                COBOLRuntime.CobolSemaphore semaphore = new COBOLRuntime.CobolSemaphore(initialcount);
                handle = runUnit.X4Handles.AllocateHandle(semaphore);
                // The handle number is written back through the caller's pointer. Later calls
                // recover it with IntPtr.ToInt32.
                hsema.PutHandleAsPointer(handle, runUnit);
            }
            catch (Exception)
            {
                // A failure at any of the three steps is reported as SystemError. If the failure
                // happens after AllocateHandle, the handle is not freed here.
                rc = SystemError;
            }

            if (trace)
            {
                rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_OPEN_INTRA, new object[] { rc, handle });
            }
            return rc;
        }

        /// <method name="CBL_SEMAPHORE_ACQUIRE">
        /// <description>
        /// Acquire a semaphore, i.e. block until it can be acquired.
        /// </description>
        /// <param name="hsema">
        /// Semaphore handle.
        /// </param>
        /// <param name="nowaitflags">
        /// SEMAPHORE_NOWAIT (1)  Don't wait to acquire the semaphore. If the semaphore is not immediately available, return CBL_ERR_RES instead.
        /// </param>
        /// <returns name="CBL_SEMAPHORE_ACQUIRE">
        /// 0 if successful.
        /// 1 if couldn't be acquired. (Only happens if nowait flag set).
        /// 2 for other failures (e.g. bad semaphore handle).
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_SEMAPHORE_ACQUIRE(IntPtr hsema, uint nowaitflags)
        {
            COBOLRuntime.RunUnit runUnit = COBOLRuntime.RunUnit.GetCurrentRunUnit();
            COBOLRuntime.RuntimeTracing rtTracer = runUnit.RtsTrace;
            bool trace = (rtTracer.Flags & (COBOLRuntime.RTSTraceFlags.API | COBOLRuntime.RTSTraceFlags.Thread)) != 0
                         && !(rtTracer.Level > (uint)CTFTraceLevel.Error);
            int handle = hsema.ToInt32();
            if (trace)
            {
                rtTracer.APIEntry(COBOLRuntime.APIEvents.CBL_SEMAPHORE_ACQUIRE, new object[] { handle, nowaitflags });
            }

            Object handleObject;
            try
            {
                // GetObject throws COBOLRuntimeException for a handle that is unknown or already
                // freed. That case is reported as HandleClosed, which is kept separate from a
                // handle that holds some other kind of object.
                handleObject = runUnit.X4Handles.GetObject(handle);
            }
            catch (COBOLRuntimeException)
            {
                if (trace)
                {
                    rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_ACQUIRE, new object[] { HandleClosed });
                }
                return HandleClosed;
            }

            int rc;
            if (handleObject is COBOLRuntime.CobolSemaphore)
            {
                COBOLRuntime.CobolSemaphore sema = (COBOLRuntime.CobolSemaphore)handleObject;
                // Bit 0 of nowaitflags selects a non-blocking try. All other bits are ignored.
                int waitflag = ((nowaitflags & 1) != 0) ? 0 : 1;
                // In blocking mode this waits on the calling thread. NoResources is returned when
                // the acquire reports false.
                rc = sema.Acquire(waitflag != 0) ? 0 : NoResources;
            }
            else
            {
                rc = InvalidHandle;
            }

            if (trace)
            {
                rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_ACQUIRE, new object[] { rc });
            }
            return rc;
        }

        /// <method name="CBL_SEMAPHORE_RELEASE">
        /// <description>
        /// Increment semaphore counter.
        /// </description>
        /// <param name="hsema">
        /// Semaphore handle.
        /// </param>
        /// <returns name="CBL_SEMAPHORE_RELEASE">
        /// 0 if successful.
        /// 2 for other failures (e.g. bad semaphore handle).
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_SEMAPHORE_RELEASE(IntPtr hsema)
        {
            COBOLRuntime.RunUnit runUnit = COBOLRuntime.RunUnit.GetCurrentRunUnit();
            COBOLRuntime.RuntimeTracing rtTracer = runUnit.RtsTrace;
            bool trace = (rtTracer.Flags & (COBOLRuntime.RTSTraceFlags.API | COBOLRuntime.RTSTraceFlags.Thread)) != 0
                         && !(rtTracer.Level > (uint)CTFTraceLevel.Error);
            int handle = hsema.ToInt32();
            if (trace)
            {
                rtTracer.APIEntry(COBOLRuntime.APIEvents.CBL_SEMAPHORE_RELEASE, new object[] { handle });
            }

            Object handleObject;
            try
            {
                handleObject = runUnit.X4Handles.GetObject(handle);
            }
            catch (COBOLRuntimeException)
            {
                if (trace)
                {
                    rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_RELEASE, new object[] { HandleClosed });
                }
                return HandleClosed;
            }

            int rc;
            if (handleObject is COBOLRuntime.CobolSemaphore)
            {
                COBOLRuntime.CobolSemaphore sema = (COBOLRuntime.CobolSemaphore)handleObject;
                // The count is not checked here. The release always reports 0 once the handle
                // resolves to a semaphore.
                sema.Release();
                rc = 0;
            }
            else
            {
                rc = InvalidHandle;
            }

            if (trace)
            {
                rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_RELEASE, new object[] { rc });
            }
            return rc;
        }

        /// <method name="CBL_SEMAPHORE_CLOSE">
        /// <description>
        /// Close a semaphore. Also deletes the semaphore.
        /// </description>
        /// <param name="hsema">
        /// Semaphore handle.
        /// </param>
        /// <returns name="CBL_SEMAPHORE_CLOSE">
        /// 0 if successful.
        /// 2 for other failures (e.g. bad semaphore handle).
        /// </returns>
        /// </method>
        [Callable]
        public static int CBL_SEMAPHORE_CLOSE(IntPtr hsema)
        {
            COBOLRuntime.RunUnit runUnit = COBOLRuntime.RunUnit.GetCurrentRunUnit();
            COBOLRuntime.RuntimeTracing rtTracer = runUnit.RtsTrace;
            bool trace = (rtTracer.Flags & (COBOLRuntime.RTSTraceFlags.API | COBOLRuntime.RTSTraceFlags.Thread)) != 0
                         && !(rtTracer.Level > (uint)CTFTraceLevel.Error);
            int handle = hsema.ToInt32();
            if (trace)
            {
                rtTracer.APIEntry(COBOLRuntime.APIEvents.CBL_SEMAPHORE_CLOSE, new object[] { handle });
            }

            Object handleObject;
            try
            {
                handleObject = runUnit.X4Handles.GetObject(handle);
            }
            catch (COBOLRuntimeException)
            {
                if (trace)
                {
                    rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_CLOSE, new object[] { HandleClosed });
                }
                return HandleClosed;
            }

            int rc;
            if (handleObject is COBOLRuntime.CobolSemaphore)
            {
                // Freeing the handle is the only cleanup done here, so the semaphore object is no
                // longer reachable through this handle. Threads blocked in Acquire are not
                // signalled here.
                runUnit.X4Handles.FreeHandle(handle);
                rc = 0;
            }
            else
            {
                rc = InvalidHandle;
            }

            if (trace)
            {
                rtTracer.APIExit(COBOLRuntime.APIEvents.CBL_SEMAPHORE_CLOSE, new object[] { rc });
            }
            return rc;
        }
    }
}
