/*
 * Extends the R4 interop with pending breakpoint creation and event queries for the detach flag
 * and destroy reason, each backed by a cobdebugengineR5 entry point. The wrappers report an access
 * violation and return 255. The public getters return the engine's byte only when
 * _debuggerInitialised is set and the call returns 0; otherwise they return 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.Native;

namespace QuabeVex.Debugger.Shared
{
    [ComVisible(false)]
    public class EngineInteropR5 : EngineInteropR4
    {
        /// <summary>
        /// The return value is the status code, and the flag itself comes back through realId.
        /// After a fault, 255 is returned, which GetDetachFlag treats like any other nonzero code.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected Byte EVENTGETDETACHFLAG(ref DBID eventId, ref Byte realId)
        {
            try
            {
                return cobdebugengineR5.EVENTGETDETACHFLAG(ref eventId, ref realId);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return 255;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected Byte EVENTGETDESTROYREASON(ref DBID eventId, ref Byte realId)
        {
            try
            {
                return cobdebugengineR5.EVENTGETDESTROYREASON(ref eventId, ref realId);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return 255;
            }
        }

        /// <summary>
        /// On a fault this wrapper returns 255 rather than -1. CreateProgramBreakpoint does not
        /// look at the return value.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int CREATEPENDINGBP(ref Int64 processHandle, ref PendingBPContext pendingBPStruct,
                                  ref DBID pendingContext, byte[] statement, byte[] expressionName)
        {
            try
            {
                return cobdebugengineR5.CREATEPENDINGBP(ref processHandle, ref pendingBPStruct, ref pendingContext, statement, expressionName);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return 255;
            }
        }

        static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR5));

        public EngineInteropR5(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake,IEngineExceptionHandling exceptionhandling, ICheckerSynchronizer checkerSync)
            : base(eventCallBack, textCallBack, handshake,exceptionhandling,checkerSync)
        {

        }

        /// <summary>
        /// The statement is converted to a zero-terminated byte array, and the expression name is a
        /// single space plus terminator. The result is whatever DBID the engine leaves in
        /// pendingContext, which starts as a default DBID.
        /// </summary>
        public override DBID CreateProgramBreakpoint(Int64 processHandle,
                                            PendingBPContext pendingBPstruct,
                                            String bpStatement)
        {
            return AcquireCheckerAndExecute<DBID>(delegate() 
            {
                g_logger.LogInfo("EngineInteropR5::CreateProgramBreakpoint()");
                DBID pendingContext = new DBID();

                byte[] bpstmt = ConvertToUTF8(bpStatement);
                byte[] exprname = ConvertToUTF8(" ");

                CREATEPENDINGBP(ref processHandle, ref pendingBPstruct,
                    ref pendingContext, bpstmt, exprname);
                return pendingContext;
            });
        }

        /// <summary>
        /// realid is returned only when the debugger is initialised and the engine returns 0. Every
        /// other path, including a fault, returns 0.
        /// </summary>
        public override Byte GetDetachFlag(DBID eventId)
        {
            g_logger.LogInfo("EngineInteropR5::GetDetachFlag()");
            if (_debuggerInitialised)
            {
                Byte realid = 0;
                int rc = EVENTGETDETACHFLAG(ref eventId, ref realid);
                if (rc == 0)
                {
                    return realid;
                }
            }
            return 0;
        }

        public override Byte GetDestroyReason(DBID eventId)
        {
            g_logger.LogInfo("EngineInteropR5::GetDestroyReason()");
            if (_debuggerInitialised)
            {
                Byte realid = 0;
                int rc = EVENTGETDESTROYREASON(ref eventId, ref realid);
                if (rc == 0)
                {
                    return realid;
                }
            }
            return 0;
        }
    }
}
