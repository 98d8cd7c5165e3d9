/*
 * Keeps per-program lists of cancel procedures and runs them with a reason code. CancelProc wraps
 * either a user procedure pointer, with its flags and user data, or an internal method invoked on
 * the program instance. User entries go into CancelProcList at a caller-chosen priority; internal
 * ones go into SystemCancelProcList at priority 255. Cancel resolves a program name through the
 * entry-point mapper, finds the loaded program and asks the run unit to remove it, refusing with
 * runtime error 177 while the program is active. Changes to the lists, and running the whole user
 * list, take a lock on the SaveArea.
 */
using System;
using System.Reflection;

using Ptr = QuabeVex.COBOL.Program.ProcedurePointer;
using Ref = QuabeVex.COBOL.Program.Reference;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal class ProgramCancel
    {
        /// <summary>
        /// One registered cancel procedure of either kind, run through Action and located in the
        /// lists by CompareTo.
        /// </summary>
        private class CancelProc: IPrioritizable, IComparable
        {
            private Ptr    cancelProcedure = null;
            private MethodInfo cancelMethod = null;
            private Ref    dataPointer = null;
            private uint   dataLen = 0;
            private byte[]  dataBlock = null;
            private bool   isInternal = false;
            private uint cflags = 0;

            public CancelProc(Ptr procedure, Ref userData, uint userDataLen, uint flags)
            {
                cancelProcedure = procedure;
                cflags = flags;
                dataLen = userDataLen;
                // With a zero length, userData is kept as a reference and passed on at cancel
                // time. With a nonzero length, the first dataLen bytes are copied now; for
                // example, userDataLen 8 copies userData[0] to userData[7].
                if (dataLen == 0)
                {
                    dataPointer = userData;
                }
                else
                {
                    dataBlock = new byte[dataLen];
                    for (int i = 0; i < dataLen; i++)
                    {
                        dataBlock[i] = userData[i];
                    }
                }
            }
            /// <summary>
            /// Internal entries leave cancelProcedure null, which CompareTo uses to tell the two
            /// kinds apart.
            /// </summary>
            public CancelProc(MethodInfo mi)
            {
                isInternal = true;
                cancelMethod = mi;
            }

            public string GetCancelProcName()
            {
                // Precondition: a user entry, because internal entries have no procedure pointer.
                return cancelProcedure.CobolName;
            }

            public int Action(object actionData)
            {
                // actionData must be a CancelData, or the cast throws.
                CancelData data = (CancelData)actionData;

                if (isInternal)
                {
                    // The internal method runs on the program's instance with no arguments.
                    cancelMethod.Invoke(data.saveArea.Instance, null);
                }
                else
                {
                    // Builds a pointer-sized argument holding the program's handle for this
                    // SaveArea.
                    Ref argProgram = new Ref(data.saveArea.PointerSize);
                    argProgram.PutHandleAsPointer(data.runUnit.GetProgramId(data.saveArea.classInfo.programClass), data.saveArea);

                    if (dataLen == 0)
                    {
                        // The user procedure receives four arguments in this order: reason as
                        // uint, the flags given at registration, the program handle, and the user
                        // data.
                        cancelProcedure.call(0, new object[] { (uint)data.reason, cflags, argProgram, dataPointer });
                    }
                    else
                    {
                        Ref argBlock = new Ref(dataBlock, 0);
                        cancelProcedure.call(0, new object[] { (uint)data.reason, cflags, argProgram, argBlock });
                    }
                }
                return 0;
            }
            /// <summary>
            /// User procedures compare by procedure pointer. Internal ones compare the fixed name
            /// of the method with the other entry's procedure or method name, which lets Remove find an entry
            /// built from the same method.
            /// </summary>
            public int CompareTo(Object obj)
            {
                if (cancelProcedure != null)
                {
                    return cancelProcedure.CompareTo(((CancelProc)obj).cancelProcedure);
                }
                if (((CancelProc)obj).cancelProcedure == null)
                {
                    return Filename.GetFixedName(cancelMethod).CompareTo(
                        Filename.GetFixedName(((CancelProc)obj).cancelMethod));
                }
                return Filename.GetFixedName(cancelMethod).CompareTo(
                    Filename.GetFixedName(((CancelProc)obj).GetCancelProcName()));
            }
        }

        /// <summary>
        /// Bundles what Action needs: the program's SaveArea, the reason code and the run unit.
        /// </summary>
        private class CancelData
        {
            public readonly SaveArea saveArea;
            public readonly int reason;
            public readonly RunUnit runUnit;

            public CancelData(RunUnit runUnit, SaveArea sv, int reason)
            {
                this.saveArea = sv;
                this.reason = reason;
                this.runUnit = runUnit;
            }
        }

        /// <summary>
        /// The returned entry is the handle the caller passes back to ChangeCancelProc,
        /// ActionCancelProc or RemoveCancelProc.
        /// </summary>
        internal static IPrioritizable AddUserCancelProc(SaveArea saveArea, Ptr procedure, uint priority, Ref userData, uint userDataLen, uint flags)
        {
            IPrioritizable cancelProc = new CancelProc(procedure, userData, userDataLen, flags);
            using (new SafeThreadLock(saveArea))
            {
                saveArea.CancelProcList.Add(cancelProc, priority);
            }
            return cancelProc;
        }

        internal static void AddSystemCancelProc(SaveArea saveArea, MethodInfo procedure)
        {
            // A null method is ignored and nothing is registered.
            if (procedure == null)
            {
                return;
            }
            IPrioritizable cancelProc = new CancelProc(procedure);
            using (new SafeThreadLock(saveArea))
            {
                saveArea.SystemCancelProcList.Add(cancelProc, 255);
            }
        }

        internal static void ChangeCancelProc(SaveArea saveArea, IPrioritizable cancelProc, uint priority)
        {
            using (new SafeThreadLock(saveArea))
            {
                // Changes priority by removing and re-adding the same entry, with both steps under
                // one lock so a locked run of the list never sees it missing.
                saveArea.CancelProcList.Remove(cancelProc);
                saveArea.CancelProcList.Add(cancelProc, priority);
            }
        }

        internal static void RemoveCancelProc(SaveArea saveArea,IPrioritizable cancelProc)
        {
            using (new SafeThreadLock(saveArea))
            {
                saveArea.CancelProcList.Remove(cancelProc);
            }
        }

        internal static void ActionCancelProc(RunUnit runUnit, SaveArea saveArea, IPrioritizable cancelProc)
        {
            // Runs the single entry at once, outside the list and without the lock, with reason
            // code 64.
            cancelProc.Action(new CancelData(runUnit, saveArea, 64));
        }


        internal static void Cancel(RunUnit runUnit, String programName, int reason)
        {
            // A mapped entry point is replaced by its original program name before the lookup.
            ProgramName n = EntryPointMapper.FindMappedProgram(runUnit, programName);

            if (n != null)
            {
                programName = n.OriginalName;
            }

            SaveArea sv = runUnit.GetLoadedProgram(programName);

            if (sv != null)
            {
                // A program marked no-cancel stays loaded when reason is 2; any other reason still
                // cancels it.
                if (sv.classInfo.attrs.IsNoCancel && reason == 2)
                {
                    return;
                }
                Cancel(runUnit, sv, reason);
            }
            else if (RuntimePlatformTuneables.Native_Cancel)
            {
                // A name that is not a loaded program goes to the native cancel only when the
                // platform tunable enables it; otherwise the call does nothing.
                RuntimePlatform.NativeCancel(runUnit.PlatformData, programName);
            }
        }

        internal static void Cancel(RunUnit runUnit, SaveArea sv, int reason)
        {
            // A null SaveArea does nothing.
            if (sv != null)
            {
                // A program still active in the run unit cannot be cancelled; error 177 is thrown
                // and the program stays loaded.
                if (runUnit.IsCobolProgramActive(sv.classInfo.programClass))
                {
                    throw new COBOLRuntimeException(runUnit, 177);
                }
                runUnit.RemoveProgram(sv, reason);
            }
        }

        internal static void InvokeAllCancelProcsAndCleanup(RunUnit runUnit, SaveArea saveArea, int reason)
        {
            RuntimeTracing trc = runUnit.RtsTrace;

            // Tracing needs program or system-program tracing enabled and a level at or below
            // Info. The flag is computed once, so the entry and exit events are written as a pair.
            bool tracingOn = (trc.Flags & (RTSTraceFlags.Programs | RTSTraceFlags.SystemPrograms)) != 0
                && (trc.Level <= RTSTraceLevels.Info);
            if (tracingOn)
            {
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionEntered, 1, CTFTraceLevel.Info);
            }

            using (new SafeThreadLock(saveArea))
            {
                // Only the user list is run here, with this reason, and PartialClear is then
                // applied with 255, the same priority given to system entries.
                saveArea.CancelProcList.Action(new CancelData(runUnit, saveArea, reason), false);
                saveArea.CancelProcList.PartialClear(255);
            }

            if (tracingOn)
            {
                runUnit.RtsTrace.WriteEvent(RTSTraceEvents.SectionExited, 1, CTFTraceLevel.Info);
            }
        }

        internal static void PurgeCancelProc(SaveArea saveArea, MethodInfo obj)
        {
            using (new SafeThreadLock(saveArea))
            {
                // Removal uses a fresh internal entry for obj, matched through CompareTo on fixed
                // names rather than by reference; an empty list is skipped, and
                // SystemCancelProcList is not touched.
                if (saveArea.CancelProcList.Count > 0)
                {
                    saveArea.CancelProcList.Remove(new CancelProc(obj));
                }
            }
        }
    }
}
