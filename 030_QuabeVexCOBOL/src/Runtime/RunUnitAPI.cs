using System;
using System.Reflection;
using System.Threading;

using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant(false)]
    [Callable]
    public class RunUnitAPI
    {
        const int procAddress = 0;

        private class ExitProc : IPrioritizable, IComparable
        {
            ProcedurePointer ptr;
            MethodInfo method;

            public ExitProc(ProcedurePointer exitProc)
            {
                ptr = exitProc;
            }

            public ExitProc(MethodInfo exitProc)
            {
                method = exitProc;
            }

            /// <summary>
            /// The exit code of a handler is ignored. A stop run raised inside a handler that is
            /// already running during stop run is swallowed, whether it arrives directly or wrapped
            /// by reflection. This lets the remaining handlers still run. Any other exception
            /// propagates.
            /// </summary>
            public int Action(Object actionData)
            {
                try
                {
                    ptr.call(0);
                }
                catch (COBOLStopRunInStopRunException)
                {
                }
                catch (TargetInvocationException invokeException)
                {
                    if (invokeException.InnerException == null ||
                         !(invokeException.InnerException is COBOLStopRunInStopRunException))
                        throw;
                }
                return 0;
            }

            /// <summary>
            /// Entries built from a procedure pointer compare by pointer. Entries built from a
            /// MethodInfo compare the upper-cased fixed name against the other entry's pointer
            /// name. This is how removal by method finds pointer-built entries.
            /// </summary>
            public int CompareTo(Object p)
            {
                if (ptr != null)
                    return ptr.CompareTo(((ExitProc)p).ptr);

                return Filename.GetFixedName(method).ToUpper().CompareTo(
                    Filename.GetFixedName(((ExitProc)p).ptr.CobolName));
            }

        }

        /// <summary>
        /// Installs or Removes a Custom Exit Procedure for you from the Runtme System. 
        /// </summary>
        /// <param name="installFlag"></param>
        /// <param name="installParams"></param>
        /// <returns></returns>
#pragma warning disable 3002 // return type not CLS-compliant   
        [Callable]
        public static int CBL_EXIT_PROC(ref byte installFlag, QuabeVex.COBOL.Program.Reference installParams)
        {
            
            // Each entry point looks up the run unit of the calling thread, so handlers and flags
            // are kept per run unit and not process-wide.
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            int result = 0;
            int ret = (int)RTSErrors.EC_NOERROR;

            // priority is defaulted to 64
            uint priority = 64;

            // The parameter block begins with the procedure handle at offset 0. The priority byte
            // follows it, so its offset depends on the pointer size.
            int cb_func = installParams.GetHandleAsPointer(procAddress, ru);

            // The priority sits right after the pointer slot. A 32-bit program reads it at byte 4
            // and a 64-bit program at byte 8.
            int paramSize = 4;
            if (ru.GetCurrentProgramPointerSize == 8)
                paramSize = 8;

            // A flag of 0 never reads the block, so it keeps the default priority of 64. Any other
            // flag takes a single byte, so the priority is always in the range 0 to 255.
            if(installFlag != 0)
                priority = installParams[paramSize];

            // Trace call only if trace flag is enabled.
            RuntimeTracing rtsTrace = ru.RtsTrace;
            // Tracing is on only when the API flag is set and the level is Info or lower. Every
            // entry point in this class repeats this same test.
            bool ifTrace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && !(rtsTrace.Level > (int)CTFTraceLevel.Info) ;
            if (ifTrace)
                rtsTrace.APIEntry(APIEvents.CBL_EXIT_PROC, installFlag, cb_func, priority);




            object po = null;
            // An unknown handle, or a handle to an object that is not a procedure pointer, returns
            // an error code instead of throwing. No list is touched in that case.
            if (!ru.X4Handles.TryGetObject(cb_func, out po))
            {
                ret = (int)RTSErrors.EC_INVALID_HANDLE;
            }
            else
            {
                ProcedurePointer pp = po as ProcedurePointer;
                if (pp == null)
                {
                    ret = (int)RTSErrors.EC_INVALID_HANDLE;
                }
                else
                {
                    ExitProc myExitProc = new ExitProc(pp); 

                    // The priority picks the list. This means a handler installed at a user
                    // priority cannot be found through a system priority, and the reverse.
                    PrioritizedList list = getList(priority, ru);

                    switch (installFlag)
                    {
                        // Both install flags behave the same here.
                        case (byte)CBLProcExitFlag.INSTALL_USER_IF_NOT_PRESENT:
                        case (byte)CBLProcExitFlag.INSTALL_USER:
                            // Priority is not taken into account all exit procs are invoked in
                            // exit proc priority order.
                            result = list.Exists(myExitProc);
                            // If the handler is already present at the same priority, nothing
                            // changes, so a duplicate install is a no-op. At a different priority
                            // the old entry is removed and added again with the new one.
                            if (result >= 0)
                            {
                                if (list[result] != priority)
                                    list.Remove(result);
                                else
                                    break;
                            }
                            list.Add(myExitProc, priority);
                            break;

                        case (byte)CBLProcExitFlag.DELETE_USER:
                            result = list.Exists(myExitProc);
                            if (result >= 0)
                                list.Remove(result);
                            else
                                ret = (int)RTSErrors.EC_HANDLER_NOT_FOUND;
                            break;

                        // This writes the stored priority back into the same byte the install read
                        // it from. It is truncated to a byte.
                        case (byte)CBLProcExitFlag.RECEIVE_USER:
                            result = list.Exists(myExitProc);
                            if (result >= 0)
                                installParams[paramSize] = (byte)list[result];
                            else
                                ret = (int)RTSErrors.EC_HANDLER_NOT_FOUND;
                            break;

                        default:
                            break;
                    }
                }
            }

            if (ifTrace)
                rtsTrace.APIExit(APIEvents.CBL_EXIT_PROC, ret, priority);


            return ret;
        }

        /// <summary>
        /// Priorities up to and including TYPE_USER go to the user list. Anything higher goes to
        /// the system list.
        /// </summary>
        private static PrioritizedList getList(uint priority, RunUnit runUnit)
        {
            if (priority <= (uint)TypesCBLExitFlag.TYPE_USER)
                return runUnit.UserExitList;
            else
                return runUnit.systemExitList;
        }

        /// <summary>
        /// Used from inside the runtime. It adds the entry with no check for duplicates.
        /// </summary>
        internal static void RegisterExitProc(MethodInfo mi, uint priority, RunUnit runUnit, Object instance)
        {
            ExitProc myExitProc = new ExitProc(new ProcedurePointer(runUnit, mi, instance));

            PrioritizedList list = getList(priority, runUnit);

            list.Add(myExitProc, priority);
        }

        /// <summary>
        /// Installs or Removes a Custom Exit Procedure for you from the Runtme System. 
        /// </summary>
        /// <param name="installFlag"></param>
        /// <param name="installParams"></param>
        /// <returns></returns>
        /// 
        /// <remarks>
        /// Old name for this routine.
        /// </remarks>    
        [Callable]
        public static int PC_EXIT_PROC(ref byte installFlag, QuabeVex.COBOL.Program.Reference installParams)
        {
            return CBL_EXIT_PROC(ref installFlag, installParams);
        }

        /// <summary>
        /// User handlers run first and the list is then cleared, so each handler runs at most once
        /// for each call here. The clear happens only if Action returns normally.
        /// </summary>
        internal static void InvokeAllUserExitProcs(RunUnit runUnit)
        {
            RuntimeTracing rtsTrace = runUnit.RtsTrace;
            bool ifTrace = (rtsTrace.Flags & (RTSTraceFlags.Programs | RTSTraceFlags.SystemPrograms)) != 0
                && !(rtsTrace.Level > (int)CTFTraceLevel.Info) ;

            if (ifTrace)
            {
                // The traced range 0..TYPE_USER matches the priorities that getList sends to the
                // user list.
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionEntered, 0,
                                            CTFTraceLevel.Info,
                                            0, 0, (int)TypesCBLExitFlag.TYPE_USER);
            }

            runUnit.UserExitList.Action();
            runUnit.UserExitList.Clear();

            if (ifTrace)
            {
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionExited, 0,
                                            CTFTraceLevel.Info);
            }
        }

        internal static void InvokeAllSystemExitProcs(RunUnit runUnit)
        {
            RuntimeTracing rtsTrace = runUnit.RtsTrace;
            bool ifTrace = (rtsTrace.Flags & (RTSTraceFlags.Programs | RTSTraceFlags.SystemPrograms)) != 0
                && !(rtsTrace.Level > (int)CTFTraceLevel.Info);

            if (ifTrace)
            {
                // The traced range TYPE_USER+1..255 is the system side of the split made in
                // getList.
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionEntered, 0,
                                            CTFTraceLevel.Info,
                                            0, (int)TypesCBLExitFlag.TYPE_USER + 1, 255);
            }

            runUnit.systemExitList.Action();
            runUnit.systemExitList.Clear();

            if (ifTrace)
            {
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionExited, 0,
                                            CTFTraceLevel.Info);
            }
        }

        /// <summary>
        /// Removal goes by the method name. The Count checks skip building a lookup entry when a
        /// list is empty.
        /// </summary>
        internal static void PurgeExitProc(RunUnit runUnit, MethodInfo mi)
        {
            if( runUnit.UserExitList.Count != 0 )
                runUnit.UserExitList.Remove(new ExitProc(mi));

            if (runUnit.systemExitList.Count != 0)
                runUnit.systemExitList.Remove(new ExitProc(mi));
        }

        /// <summary>
        /// Returns the exit code, error code and exit flags of the current run unit.
        /// </summary>
        /// <param name="exitInfo">parameter block whose first four bytes hold its size (16)</param>
        /// <returns>0 success, 1009 if the parameter block size is wrong</returns>
        [Callable]
        public static int CBL_GET_EXIT_INFO(Reference exitInfo)
        {
            int returnCode = (int)RTSErrors.EC_NOERROR;
            uint exitCode = 0;
            uint errorCode = 0;
            uint exitFlags = 0;
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            // Trace call only if trace flag is enabled.
            RuntimeTracing rtsTrace = ru.RtsTrace;
            bool ifTrace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && !(rtsTrace.Level > (int)CTFTraceLevel.Info);
            if (ifTrace)
                rtsTrace.APIEntry(APIEvents.CBL_GET_EXIT_INFO);

            // The block layout is: bytes 0-3 hold the size, which must be 16; 4-7 the exit code;
            // 8-11 the error code; 12-15 the flags. Any other size returns 1009 and leaves the
            // block untouched.
            if (exitInfo.Get4Comp5(0) != 16)
            {
                returnCode = 1009;
            }
            else
            {
                exitCode = (uint)ru.ExitCode;
                // The error code is reported only when the exit code is nonzero. Otherwise 0 is
                // returned.
                errorCode = (uint)(exitCode != 0 ? ru.ErrorCode : 0);
                // Bit 0 of the flags is forced on while a debugger is attached, on top of the run
                // unit flags.
                exitFlags = (uint)(ru.RUFlags | (DebuggerAPI.CBL_DBG_ISDEBUGGED() == 0 ? 0 : 1));
                exitInfo.Put4Comp5(4, exitCode);
                exitInfo.Put4Comp5(8, errorCode);
                exitInfo.Put4Comp5(12, exitFlags);
            }

            if (ifTrace)
                rtsTrace.APIExit(APIEvents.CBL_GET_EXIT_INFO, returnCode, exitCode, errorCode, exitFlags);

            return returnCode;
        }


        /// <summary>
        /// Install Error Handler Procedure
        /// </summary>
        /// <param name="installFlag">
        /// 0 to Install
        /// 1 to delete
        /// </param>
        /// <param name="routine">program address</param>
        /// <returns>0 success
        ///     EC_HANDLER_NOT_FOUND    handler to delete is not installed
        ///     -1                      unknown install flag</returns>
        [Callable]
        public static int CBL_ERROR_PROC(ref byte installFlag, Reference routine)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            int errorFunction = routine.GetHandleAsPointer(ru);
            int returnCode = 0;

            // Trace call only if trace flag is enabled.
            RuntimeTracing rtsTrace = ru.RtsTrace;
            bool ifTrace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && !(rtsTrace.Level > (int)CTFTraceLevel.Info);
            if (ifTrace)
                rtsTrace.APIEntry(APIEvents.CBL_ERROR_PROC, installFlag, errorFunction);


            // The handle is looked up through the indexer and cast directly. Unlike CBL_EXIT_PROC,
            // there is no error-code path for a bad handle here.
            ErrorProc h = new ErrorProc((ProcedurePointer)(ru.X4Handles[errorFunction]));
            int position;
            PrioritizedList handlerList = ru.ErrorList;
            switch (installFlag)
            {
                // Install always adds at priority 64 without checking for an existing entry.
                // Installing the same routine twice gives two entries.
                case (byte)CBLProcExitFlag.INSTALL_USER:
                    handlerList.Add(h, 64);
                    break;

                case (byte)CBLProcExitFlag.DELETE_USER:
                    position = handlerList.Exists(h);
                    if (position >= 0)
                    {
                        handlerList.Remove(position);
                    }
                    else
                    {
                        returnCode = (int)RTSErrors.EC_HANDLER_NOT_FOUND;
                    }
                    break;

                // Only install and delete are accepted. Any other flag returns -1 and leaves the
                // list unchanged.
                default:
                    returnCode = -1;
                    break;


            }

            if (ifTrace)
                rtsTrace.APIExit(APIEvents.CBL_ERROR_PROC, returnCode);


            return (returnCode);
        }

        private class ErrorProc : IPrioritizable, IComparable
        {
            ProcedurePointer ptr;
            MethodInfo method;

            public ErrorProc(ProcedurePointer errorProc)
            {
                ptr = errorProc;
            }

            public ErrorProc(MethodInfo errorProc)
            {
                method = errorProc;
            }


            public int CompareTo(Object p)
            {
                if (ptr != null)
                    return ptr.CompareTo(((ErrorProc)p).ptr);

                return Filename.GetFixedName(method).ToUpper().CompareTo(
                    Filename.GetFixedName(((ErrorProc)p).ptr.CobolName));
            }

            /// <summary>
            /// The handler receives a fixed 325-byte OEM buffer. A longer message is cut at 325
            /// bytes with no terminator. A shorter one gets a 0 byte after the text and is
            /// space-padded. For example, a 10-byte message fills bytes 0-9, byte 10 is 0, and
            /// bytes 11-324 are spaces.
            /// </summary>
            public int Action(Object actionData)
            {
                byte[] buffer = CodePage.OEM.GetBytes(((string)actionData));
                byte[] errmsgOEM = new byte[325];
                int length = buffer.Length;

                for (int i = 0; i < length && i < 325; i++)
                    errmsgOEM[i] = buffer[i];

                if (length < 325)
                {
                    errmsgOEM[length] = 0;
                    ++length;
                    for (int i = length; i < 325; ++i)
                        errmsgOEM[i] = (byte)' ';
                }

                // A handler result of 0 is reported as 1 to the list. Any other result is reported
                // as 0.
                if (Convert.ToInt32(ptr.call(0, new object[] { new Reference(errmsgOEM, 0) })) == 0)
                    return 1;

                return 0;
            }

        }

        /// <summary>
        /// The message text is passed to every handler as actionData. The list is cleared
        /// afterwards, so handlers run once for each error processed here.
        /// </summary>
        internal static void InvokeAllErrorProcs(RunUnit runUnit, string errorText)
        {
            RuntimeTracing rtsTrace = runUnit.RtsTrace;
            bool ifTrace = (rtsTrace.Flags & (RTSTraceFlags.Programs | RTSTraceFlags.SystemPrograms)) != 0
                && !(rtsTrace.Level > (int)CTFTraceLevel.Info) ;

            if (ifTrace)
            {
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionEntered, 2,
                                            CTFTraceLevel.Info,
                                            errorText);
            }

            runUnit.ErrorList.Action( errorText);
            runUnit.ErrorList.Clear();

            if (ifTrace)
            {
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionExited, 2,
                                            CTFTraceLevel.Info);
            }
        }

        internal static void PurgeErrorProc(RunUnit runUnit, MethodInfo mi)
        {
            if (runUnit.ErrorList.Count != 0)
                runUnit.ErrorList.Remove(new ErrorProc(mi));

        }

        /// <summary>
        /// Abnormal termination of run unit
        /// </summary>
        /// <param name="returnCode">returnCode</param>
        /// <returns></returns>
        [Callable]
        public static int CBL_ABORT_RUN_UNIT(uint returnCode)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = ru.RtsTrace;
            // Only the API entry is traced. No exit event is written.
            if ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && !(rtsTrace.Level > (int)CTFTraceLevel.Info))
                rtsTrace.APIEntry(APIEvents.CBL_ABORT_RUN_UNIT, returnCode);

            // no 'rts' trace events in CBL_ABORT_RUN_UNIT per SOP
            Control.StopRun((int)returnCode, RunUnit.GetCurrentRunUnit());
            // This is reached only if StopRun returns.
            return (0);
        }

        /// <summary>
        /// This routine deletes COBOL data structures associated with all terminated dynamically called programs in VALUE clauses, RENAMES, paragraph names, section names, and select statement file names. (CBL_CULL_RUN_UNITS)
        /// *WARNING* This function is disabled.
        /// </summary>
        /// <returns></returns>
        [Callable]
        public static int CBL_CULL_RUN_UNITS()
        {
            // No work is done here. It only traces and returns success.
            int returnCode = (int)RTSErrors.EC_NOERROR;

            // Trace call only if trace flag is enabled.
            RuntimeTracing rtsTrace = RunUnit.GetCurrentRunUnit().RtsTrace;
            bool ifTrace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && !(rtsTrace.Level > (int)CTFTraceLevel.Info);
            if (ifTrace)
                rtsTrace.APIEntry(APIEvents.CBL_CULL_RUN_UNITS);

            if (ifTrace)
                rtsTrace.APIExit(APIEvents.CBL_CULL_RUN_UNITS, returnCode);

            return returnCode;
        }

        /// <summary>
        /// This API is used to temporarily yield the cpu for the current run unit.
        /// </summary>
        /// <returns></returns>
        [Callable]
        public static int CBL_YIELD_RUN_UNIT()
        {
            int returnCode = (int)RTSErrors.EC_NOERROR;

            // Trace call only if trace flag is enabled.
            RuntimeTracing rtsTrace = RunUnit.GetCurrentRunUnit().RtsTrace;
            bool ifTrace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && !(rtsTrace.Level > (int)CTFTraceLevel.Info);
            if (ifTrace)
                rtsTrace.APIEntry(QuabeVex.COBOL.Runtime.Common.APIEvents.CBL_YIELD_RUN_UNIT);

            // Sleep(0) gives up the rest of the time slice to any ready thread and returns at once
            // if there is none.
            Thread.Sleep(0);


            if (ifTrace)
                rtsTrace.APIExit(QuabeVex.COBOL.Runtime.Common.APIEvents.CBL_YIELD_RUN_UNIT, returnCode);

            return returnCode;
        }

        [Callable]
        public static int PC_WIN_YIELD()
        {
            return CBL_YIELD_RUN_UNIT();
        }

        [Callable]
        public static int _COYIELD()
        {
            return CBL_YIELD_RUN_UNIT();
        }

        /// <summary>
        /// Unlike the other yield entry points, this one is not traced. It sleeps at least 1 ms,
        /// which also yields to lower-priority threads.
        /// </summary>
        [Callable]
        public static int cob_COYIELD()
        {
            // don't bother, just let the thread yield...
            Thread.Sleep(1);
            return 0;
        }

        /// <summary>
        /// This API must be called before we issue our first call.
        /// 
        /// This API adjusts the RunUnit's Link Level so that any calls subsequently will allow us to figure out if we call CANCEL on them or not.
        /// </summary>
        /// <returns></returns>
        [Callable]
        public static int CBL_START_LINK_LEVEL()
        {
            RunUnit.GetCurrentRunUnit().StartLinkLevel();

            return 0;
        }

        /// <summary>
        /// This API must be called on the way back from our first call.
        /// 
        /// This API adjusts the RunUnit's Link Level so that any calls will allow us to figure out if we CANCEL on them or not.
        /// </summary>
        /// <returns></returns>
        [Callable]
        public static int CBL_END_LINK_LEVEL()
        {
            RunUnit.GetCurrentRunUnit().EndLinkLevel();

            return 0;
        }

        /// <summary>
        /// Public facing API to return the current LinkLevel of the current RunUnit.
        /// </summary>
        /// <returns></returns>
        [Callable]
        public static int CBL_GET_LINK_LEVEL()
        {
            return RunUnit.GetCurrentRunUnit().LinkLevel;
        }

        /// <summary>
        /// CBL_THREAD_SETC
        /// 
        /// Turn on (set) these conditions.
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_THREAD_SETC(uint flags)
        {
            // The flags are a bit mask kept per run unit. Setting a bit that is already set, or
            // clearing one that is already clear, has no effect.
            RunUnit.GetCurrentRunUnit().conditionFlags |= flags;

            return (int)RTSErrors.EC_NOERROR;
        }

        /// <summary>
        /// CBL_THREAD_CLEARC
        /// 
        /// Turn off (clear) these conditions.
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_THREAD_CLEARC(uint flags)
        {
            RunUnit.GetCurrentRunUnit().conditionFlags &= ~flags;

            return (int)RTSErrors.EC_NOERROR;
        }

        /// <summary>
        /// CBL_THREAD_TESTC
        /// 
        /// Test to see if specified conditions are set.
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_THREAD_TESTC(uint flags, Reference status)
        {
            // The status is 1 when any of the requested bits is set, not only when all of them
            // are. A flags value of 0 always gives 0.
            uint condition = ((flags & RunUnit.GetCurrentRunUnit().conditionFlags) == 0) ? 0U : 1U;

            status.Put4Comp5(condition);

            return (int)RTSErrors.EC_NOERROR;
        }

        /// <summary>
        /// CBL_THREAD_TESTC
        /// 
        /// Test to see if specified conditions are set.
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_THREAD_TESTC(uint flags, ref uint status)
        {
            // This follows the same any-bit rule as the Reference overload, but writes straight
            // into the caller's variable.
            status = ((flags & RunUnit.GetCurrentRunUnit().conditionFlags) == 0) ? 0u : 1u;

            return (int)RTSErrors.EC_NOERROR;
        }

#pragma warning restore 3002

        /// <summary>
        /// This function is used by Mainframe to signal a runtime error from within user code, which will then generate a CobolRuntimeException to kick off runtime error processing.
        /// </summary>
        /// <param name="errno"></param>
        /// <param name="errname"></param>
        /// <param name="additional"></param>
        /// <returns></returns>
        [Callable]
        public static int mF_RTSERR(Int32 errno, Reference errname, Reference additional)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();

            // This method always throws, so its return value is never produced. A null additional
            // reference raises the error without extra text.
            if (additional.IsNull)
                throw new COBOLRuntimeException(runUnit, errno);
            else
                throw new COBOLRuntimeException(runUnit, errno, additional.GetNullString(runUnit));
        }
        /// <summary>
        /// This function is used by Mainframe to signal a runtime error with an inner Exception from within user code, which will then generate a CobolRuntimeException to kick off runtime error processing.
        /// </summary>
        /// <param name="errno"></param>
        /// <param name="errname"></param>
        /// <param name="additional"></param>
        /// <param name="innerException"></param>
        /// <returns></returns>
        [Callable]
        public static int mF_RTSERR_INNER(Int32 errno, Reference errname, Reference additional, Exception innerException)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();

            // Like mF_RTSERR, this always throws. The inner exception is kept in both branches.
            if (additional.IsNull)
                throw new COBOLRuntimeException(runUnit, errno, innerException);
            else
                throw new COBOLRuntimeException(runUnit, errno, innerException, additional.GetNullString(runUnit));
        }

        /// <summary>
        /// This function is used to signal a runtime error from within user code, which will then generate a CobolRuntimeException to kick off runtime error processing.
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_RUNTIME_ERROR(UInt32 flags, Reference message)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();

            // Trace call only if trace flag is enabled.
            RuntimeTracing rtsTrace = runUnit.RtsTrace;
            bool ifTrace = (rtsTrace.Flags & RTSTraceFlags.API) != 0 && !(rtsTrace.Level > (int)CTFTraceLevel.Info);

            // A null reference is traced as a null message and raises error 150 without text.
            string messageString = message.IsNull ? null : message.GetNullString(runUnit);

            if (ifTrace)
                rtsTrace.APIEntry(APIEvents.CBL_RUNTIME_ERROR, flags, messageString);

            // The error number is always 150. The flags are only passed to the trace.
            if (messageString != null)
                throw new COBOLRuntimeException(runUnit, 150, messageString);
            else
                throw new COBOLRuntimeException(runUnit, 150);
        }
        
  #pragma warning restore 1591      
    }
}
