/*
 * Extends the R5 interop with breakpoint and watchpoint information for an event, setting a
 * breakpoint hit count, and the second form of the detach and destroy queries from
 * cobdebugengineR7. GetDetachFlag and GetDestroyReason are overridden to use those entry points,
 * and supportsNewFlagInfo reports true. Int32 wrappers return -1 after a fault, and Byte wrappers
 * return 255.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.Native;

namespace QuabeVex.Debugger.Shared
{
    [ComVisible(false)]
    public class EngineInteropR7 : EngineInteropR5
    {
   
        /// <summary>
        /// BPInfo is a caller-supplied buffer the engine fills, and BPWPIFlag comes back by
        /// reference. A fault returns -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected Int32 EVENTGETBPINFO(ref DBID eventInfo, IntPtr BPInfo, ref Byte BPWPIFlag)
        {
            try
            {
                return cobdebugengineR7.EVENTGETBPINFO(ref eventInfo, BPInfo, ref BPWPIFlag);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected Int32 EVENTGETWPINFO(ref DBID eventInfo, IntPtr WPInfo)
        {
            try
            {
                return cobdebugengineR7.EVENTGETWPINFO(ref eventInfo, WPInfo);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// Used by the GetDetachFlag override in place of the R5 entry point. The flag comes back
        /// through realId, and a fault returns 255.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected Byte EVENTGETDETACHFLAG2(ref DBID eventId, ref Byte realId)
        {
            try
            {
                return cobdebugengineR7.EVENTGETDETACHFLAG2(ref eventId, ref realId);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return 255;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected Byte EVENTGETDESTROYREASON2(ref DBID eventId, ref Byte realId)
        {
            try
            {
                return cobdebugengineR7.EVENTGETDESTROYREASON2(ref eventId, ref realId);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return 255;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected Int32 SETHITCOUNT(ref DBID pendingHandle, ref UInt32 count)
        {
            try
            {
                return cobdebugengineR7.SETHITCOUNT(ref pendingHandle, ref count);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;  
            }
        }

        static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR7));

        public EngineInteropR7(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake,IEngineExceptionHandling exceptionhandling,ICheckerSynchronizer checkerSync)
            : base(eventCallBack, textCallBack, handshake,exceptionhandling,checkerSync)
        {

        }

        /// <summary>
        /// count goes to the engine by reference. The engine's code is returned, or -1 after a
        /// fault.
        /// </summary>
        public override Int32 setBreakHitCount(DBID pendingHandle, uint count)
        {
            g_logger.LogInfo("EngineInteropR7::setBreakHitCount()");
            return SETHITCOUNT(ref pendingHandle, ref count);
        }


        /// <summary>
        /// Only the flag, the return code and the contents of BPInfo come from the engine. At this
        /// level mainSourceFile is always empty and seqNo is always UInt32.MaxValue.
        /// </summary>
        public override Int32 getBreakPointInfo(DBID eventID, IntPtr BPInfo, out Byte BPWPFlag, out String mainSourceFile, out uint seqNo)
        {
            g_logger.LogInfo("EngineInteropR7::GetBreakPointInfo");

            Byte lBPWPFlag = 0;
            Int32 lRetCode = EVENTGETBPINFO(ref eventID, BPInfo, ref lBPWPFlag);
            BPWPFlag = lBPWPFlag;
            mainSourceFile = String.Empty;
            seqNo = UInt32.MaxValue;

            return lRetCode;
        }

        public override Int32 getWatchPointInfo(DBID eventID, IntPtr WPInfo)
        {
            g_logger.LogInfo("EngineInteropR7::GetWatchPointInfo");
            return  EVENTGETWPINFO(ref eventID, WPInfo);
        }

        /// <summary>
        /// Always true at this level, since the R7 detach and destroy entry points are available.
        /// </summary>
        public override bool supportsNewFlagInfo()
        {
            return true;
        }

        /// <summary>
        /// Same gating as the R5 version, using EVENTGETDETACHFLAG2. It returns 0 unless the
        /// debugger is initialised and the call returns 0.
        /// </summary>
        public override Byte GetDetachFlag(DBID eventId)
        {
            g_logger.LogInfo("EngineInteropR7::GetDetachFlag()");
            if (_debuggerInitialised)
            {
                Byte realid = 0;
                int rc = EVENTGETDETACHFLAG2(ref eventId, ref realid);
                if (rc == 0)
                {
                    return realid;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same gating as GetDetachFlag, using EVENTGETDESTROYREASON2.
        /// </summary>
        public override Byte GetDestroyReason(DBID eventId)
        {
            g_logger.LogInfo("EngineInteropR7::GetDestroyReason()");
            if (_debuggerInitialised)
            {
                Byte realid = 0;
                int rc = EVENTGETDESTROYREASON2(ref eventId, ref realid);
                if (rc == 0)
                {
                    return realid;
                }
            }
            return 0;
        }
        /// <summary>
        /// Calls the native entry directly and does not consult _debuggerInitialised. When the call
        /// returns 0, the raw byte is cast to ProcessDestroyFlag. Any other code is logged and
        /// mapped to ProcessDestroyFlag.Terminated.
        /// </summary>
        public override ProcessDestroyFlag GetProcessDestroyReason(DBID eventId)
        {
            g_logger.LogDebug("GetProcessDestroyReason");
            Byte realid = 0;
            int rc = cobdebugengineR7.EVENTGETDESTROYREASON2(ref eventId, ref realid);
            if (rc == 0)
            {
                return (ProcessDestroyFlag)realid;
            }
            g_logger.LogError("Failed to get Process Destroy Flag...");
            return ProcessDestroyFlag.Terminated;
        }
    }
}
