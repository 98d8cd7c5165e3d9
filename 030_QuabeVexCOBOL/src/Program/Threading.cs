using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// 
    /// This class is the runtime class that provides the API access while
    /// running a Cobol program. 
    /// </summary>
    [CLSCompliant(false)]
    public class Threading
    {
        #region CBL_THREAD_CREATE_P methods

        /// <summary>
        /// Thread creation delegate does not provide arguments so just signature
        /// </summary>
        /// <param name="EntryName"></param>
        /// <param name="EntryNameOffset">Offset in bytes from the start of the bytes array</param>
        /// <param name="EntryNameLength"></param>
        /// <param name="ThreadParam"></param>
        /// <param name="ThreadParamOffset">Offset in bytes from the start of the bytes array</param>
        /// <param name="ParamSize"></param>
        /// <param name="Flags"></param>
        /// <param name="Priority"></param>
        /// <param name="StackSize"></param>
        /// <param name="ThreadId">The Thread identified. Comp-X 4 bytes</param>
        /// <param name="ThreadIdOffset">Offset in bytes from the start of the bytes array</param>
        /// <returns></returns>
        public static Int32 CreateThread(Byte[] EntryName, int EntryNameOffset, int EntryNameLength,
            Byte[] ThreadParam, int ThreadParamOffset, UInt32 ParamSize, UInt32 Flags, Int32 Priority, UInt32 StackSize,
            Byte[] ThreadId, int ThreadIdOffset)
        {
            Reference nameRef = new Reference(EntryName, EntryNameOffset); 
            byte[] name = nameRef.GetBytes(EntryNameLength);
            // One extra space is appended after the name, so the name ends in a space delimiter.
            byte[] programName = new Byte[1 + EntryNameLength];
            name.CopyTo(programName, 0);
            programName[EntryNameLength] = (byte)' ';
            return ThreadingAPI.CBL_THREAD_CREATE(new Reference(programName, 0), 
                new Reference(ThreadParam, ThreadParamOffset), ParamSize, Flags, Priority, StackSize, new Reference(ThreadId, ThreadIdOffset));
        }

        /// <summary>
        /// The handle comes from a procedure pointer obtained earlier.
        /// </summary>
        public static Int32 CreateThread(Int32 procPointer,
            Byte[] ThreadParam, int ThreadParamOffset, UInt32 ParamSize, UInt32 Flags, Int32 Priority, UInt32 StackSize,
            Byte[] ThreadId, int ThreadIdOffset)
        {
            return ThreadingAPI.CBL_THREAD_CREATE_P(procPointer,
                new Reference(ThreadParam, ThreadParamOffset), ParamSize, Flags, Priority, StackSize, new Reference(ThreadId, ThreadIdOffset));
        }

        public static Int32 CreateThread(Int64 procPointer,
            Byte[] ThreadParam, int ThreadParamOffset, UInt32 ParamSize, UInt32 Flags, Int32 Priority, UInt32 StackSize,
            Byte[] ThreadId, int ThreadIdOffset)
        {
            return ThreadingAPI.CBL_THREAD_CREATE_P(procPointer,
                new Reference(ThreadParam, ThreadParamOffset), ParamSize, Flags, Priority, StackSize, new Reference(ThreadId, ThreadIdOffset));
        }

        #endregion CBL_THREAD_CREATE_P methods

        #region CBL_OPEN_FILE methods

        /// <summary>
        /// Each open call wraps the caller's buffer at the given offset, so the API writes the new
        /// handle directly into program storage.
        /// </summary>
        public static Int32 OpenEvent(Byte[] hevent, int heventOffset,
            UInt32 flags)
        {
            return EventAPI.CBL_EVENT_OPEN_INTRA( new Reference(hevent, heventOffset), flags);
        }

        public static Int32 OpenMonitor(Byte[] hmon, int hmonOffset,
            UInt32 flags)
        {
            return MonitorAPI.CBL_MONITOR_OPEN_INTRA( new Reference(hmon, hmonOffset), flags);
        }

        public static Int32 OpenMutex(Byte[] hmutex, int hmutexOffset,
            UInt32 flags)
        {
            // hmutex is 4 byte comp-x item, which in .NET is an int, an Int32
            return MutexAPI.CBL_MUTEX_OPEN_INTRA(new Reference(hmutex, hmutexOffset), flags);
        }

        public static Int32 OpenSemaphore(Byte[] hsema, int hsemaOffset,
            UInt32 initialcount, UInt32 flags)
        {
            return SemaphoreAPI.CBL_SEMAPHORE_OPEN_INTRA(new Reference(hsema, hsemaOffset), initialcount, flags);
        }

        #endregion CBL_OPEN_FILE methods

        /// <summary>
        /// This API call wates for a thread to complete and returns the result. 
        /// </summary>
        /// <param name="threadId">Reference to the thread id - 4 bytes</param>
        /// <param name="threadReturn">Return code from the exiting thread - 4 bytes</param>
        /// <returns></returns>
        public static Int32 WaitThread(IntPtr ptr4threadId,
            Byte[] ThreadReturn, int ThreadReturnOffset)
        {
            return ThreadingAPI.CBL_THREAD_WAIT(ptr4threadId, new Reference(ThreadReturn, ThreadReturnOffset));
        }

        /// <summary>
        /// This API call wates for a thread to complete and returns the result. Use the TheadID that was used to invoke
        /// the thread.
        /// </summary>
        /// <param name="threadId"></param>
        /// <param name="ThreadReturn"></param>
        /// <param name="ThreadReturnOffset"></param>
        /// <returns></returns>
        public static Int32 WaitThread(Byte[] ThreadId, int ThreadIdOffset,
            Byte[] ThreadReturn, int ThreadReturnOffset)
        {
            Reference ptr = new Reference(ThreadId, ThreadIdOffset); 
            // The thread id bytes are turned into a runtime handle pointer before waiting, so this
            // overload takes the same id the create call wrote.
            return ThreadingAPI.CBL_THREAD_WAIT((IntPtr)ptr.GetHandleAsPointer(QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit()), new Reference(ThreadReturn, ThreadReturnOffset));
        }

        /// <summary>
        /// Throw an exception with the standard runtime error message string for that code and 
        /// that string with the supplied message appended.
        /// </summary>
        /// <param name="errorcode"></param>
        /// <param name="message"></param>
        public static void ThrowError(Int32 errorcode, String message)
        {
            ErrorAPIReport.CblErrorAPIReport(errorcode, message);
        }

        /// <summary>
        /// Provide access to the System.Threading.Monitor class 
        /// </summary>
        /// <param name="monitorObject"></param>
        public static void MonitorEnter(Object monitorObject)
        {
            RuntimePlatform.MonitorEnter(monitorObject);
        }
        /// <summary>
        /// Provide access to the System.Threading.Monitor class 
        /// </summary>
        /// <param name="monitorObject"></param>
        /// <param name="monitorTaken"></param>
        public static void MonitorEnter(Object monitorObject, ref bool monitorTaken)
        {
            // monitorTaken tells the caller whether to exit, even if entering throws.
            RuntimePlatform.MonitorEnter(monitorObject, ref monitorTaken);
        }
        public static void MonitorExit(Object monitorObject)
        {
            RuntimePlatform.MonitorExit(monitorObject);
        }
    }
}
