using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Intra-process monitors (reader/writer locks): a monitor is a CobolMonitor held under a run-unit handle.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class MonitorAPI : SyncErrors
    {
        /// <summary>
        /// Opens a new intra-process monitor and writes its handle through the caller's pointer.
        /// Returns 0, or SystemError when it cannot be made.
        /// </summary>
        [Callable]
        public static int CBL_MONITOR_OPEN_INTRA(Reference handleRef, uint flags)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtTracer = runUnit.RtsTrace;
            bool trace = (rtTracer.Flags & (RTSTraceFlags.API | RTSTraceFlags.Thread)) != 0
                         && !(rtTracer.Level > (uint)CTFTraceLevel.Error);
            if (trace)
            {
                rtTracer.APIEntry(APIEvents.CBL_MONITOR_OPEN_INTRA, new object[] { flags });
            }

            int handle = -1;
            int rc = NoError;
            try
            {
                handle = runUnit.X4Handles.AllocateHandle(new CobolMonitor());
                handleRef.PutHandleAsPointer(handle, runUnit);
            }
            catch (Exception)
            {
                rc = SystemError;
            }

            if (trace)
            {
                rtTracer.APIExit(APIEvents.CBL_MONITOR_OPEN_INTRA, new object[] { rc, handle });
            }
            return rc;
        }
    }
}
