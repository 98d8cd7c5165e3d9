/*
 * Adds watchpoint pass counts, watchpoint conditions and expression detail queries through
 * EngineInteropR15, and watchpoint expression evaluation through EngineInteropR16. Each R15
 * protected wrapper forwards to cobdebugengineR15, reports any access violation it catches, and
 * returns -1 in that case. The public overrides convert the caller's arguments, allocate the
 * buffers the engine writes into, and free those buffers before returning. EngineInteropR16 builds
 * on this by evaluating a watchpoint's expression through the inherited EvaluateExpression and
 * wrapping the outcome in a small value object.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.Native;


namespace QuabeVex.Debugger.Shared
{
    [ComVisible(false)]
    public class EngineInteropR15 : EngineInteropR14
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR15));

        public EngineInteropR15(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake, IEngineExceptionHandling exceptionhandling , ICheckerSynchronizer checkerSync)
            : base(eventCallBack, textCallBack, handshake,exceptionhandling, checkerSync)
        {
            
        }

        /// <summary>
        /// Uses the same pattern as the R14 wrappers: an access violation is reported and turned
        /// into -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int SETWPPASSCOUNT(ref DBID pendingHandle, uint style, uint count)
        {
            try
            {
                return cobdebugengineR15.SETWPPASSCOUNT(ref pendingHandle, style, count);
            }
            catch (AccessViolationException AVE)
            {
                EngineExceptionHandling.ReportException(AVE);
            }
            
            return -1;
        }

        [HandleProcessCorruptedStateExceptions]
        protected int SETWPCONDITION(ref Int64 processHandle, ref DBID bpID, uint style, string bpStatement, IntPtr errorTextPtr)
        {
            try
            {
                return cobdebugengineR15.SETWPCONDITION(ref processHandle, ref bpID, style, bpStatement, errorTextPtr);
            }
            catch (AccessViolationException AVE)
            {
                EngineExceptionHandling.ReportException(AVE);
            }
            
            return -1;
        }

        protected int GETEXPRESSIONDETAIL3(ref DBID expressionContext, IntPtr sourceFile, ref uint lineOffset, ref uint lineColumn,
            ref UInt64 address, ref byte encoding,
            ref byte subtype, ref COMP8X extraDetail)
        {
            try
            {
                return cobdebugengineR15.GETEXPRESSIONDETAIL3(ref expressionContext, sourceFile, ref lineOffset,
                    ref lineColumn,
                    ref address, ref encoding, ref subtype, ref extraDetail);
            }
            catch (AccessViolationException AVE)
            {
                EngineExceptionHandling.ReportException(AVE);
            }

            return -1;
        }

        public override int setWatchpointPassCount(Int64 processHandle, DBID bpID, BreakpointPassCountStyle style,
            uint passCount)
        {
            g_logger.LogInfo("EngineInteropR15::setWatchpointBreakPassCount()");
            // Only the watchpoint id, the style (cast from the enum to its numeric value) and the
            // count are passed to the engine.
            return SETWPPASSCOUNT(ref bpID, (uint)style, passCount);
        }

        public override int setWatchpointCondition(Int64 processHandle, DBID bpID, BreakpointPassCountStyle style,
            String condition)
        {
            g_logger.LogInfo("EngineInteropR15::setWatchpointCondition()");
            // The native call runs inside the base class's AcquireCheckerAndExecute, and the
            // lambda's result becomes this method's result.
            return AcquireCheckerAndExecute(() =>
            {
                // The engine writes its error text into this unmanaged buffer. It is read as an
                // ANSI string and freed before the result is returned.
                IntPtr pErrorText = Marshal.AllocHGlobal(265);
                int res = SETWPCONDITION(ref processHandle, ref bpID, (uint)style, condition, pErrorText);

                string errorText = Marshal.PtrToStringAnsi(pErrorText);
                Marshal.FreeHGlobal(pErrorText);
                return res;
            });
        }

        /// <summary>
        /// Returns the engine's result code; of everything the engine reports, only the encoding
        /// and subtype reach the caller.
        /// </summary>
        public override int getExpressionDetails(DBID expressionContext, out byte encoding, out byte subtype)
        {
            DBID exprContext = expressionContext;
            // Scratch buffer that the engine fills with the source file name; it is freed straight
            // after the call.
            IntPtr sourceFile = Marshal.AllocHGlobal(1280);
            UInt32 lineOffset = 0, lineColumn = 0;
            UInt64 address = 0;
            COMP8X extraDetail = new COMP8X();
            // Setting these first means the out parameters hold 0 even when the wrapper returns
            // -1.
            encoding = subtype = 0;
            int res = GETEXPRESSIONDETAIL3(ref exprContext, sourceFile, ref lineOffset, ref lineColumn, ref address,
                ref encoding, ref subtype, ref extraDetail);

            Marshal.FreeHGlobal(sourceFile);

            return res;
        }
    }

    public class EngineInteropR16 : EngineInteropR15
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR16));

        public EngineInteropR16(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake,
            IEngineExceptionHandling exceptionhandling, ICheckerSynchronizer checkerSync)
            : base(eventCallBack, textCallBack, handshake, exceptionhandling, checkerSync)
        {
        }

        /// <summary>
        /// Private result type; IsValid is what tells a caller whether Value and Type were filled.
        /// </summary>
        class WatchpointValue : IWatchpointExpression
        {
            public string Value { get; set; }
            public string Type { get; set; }
            public bool IsValid { get; set; }

            public WatchpointValue()
            {
            }
        }

        public override IWatchpointExpression GetWatchpointExpression(int id)
        {
            // Callers identify a watchpoint by an integer reference, which DbidReferenceManager
            // maps back to the engine DBID.
            DBID idToUse = DbidReferenceManager.FromReference(id);
            WatchpointValue retValue = new WatchpointValue();
            UInt32 isReal = 0;
            UInt32 valueLength = 0;
            SubscriptInfo subscriptInfo = new SubscriptInfo();
            IntPtr pTypeContext = new IntPtr(0);
            // A one-byte array is passed by reference so that the evaluation can replace it.
            Byte[] isFewInMemory = { 0x00 };
            Byte[] valuePtr;
            IntPtr pValueTypeName = new IntPtr(0);

            ExpressionTypeAttribs expressionTypeAttribs = new ExpressionTypeAttribs();
            ExpressionExtraDetail exprExtraDetails = new ExpressionExtraDetail();


            int res = EvaluateExpression(idToUse, ref pTypeContext, ref isReal, ref isFewInMemory, ref valueLength,
                out valuePtr, ref expressionTypeAttribs, ref pValueTypeName, ref subscriptInfo, ref exprExtraDetails);

            if (res == 0)
            {
                int len;
                // The value is decoded using the length reported by the evaluation, and the type
                // name comes from an ANSI string pointer set by the engine.
                retValue.Value = GetString(valuePtr, valueLength, out len);
                retValue.Type = Marshal.PtrToStringAnsi(pValueTypeName);
                retValue.IsValid = true;
            }
            else
            {
                // Any non-zero evaluation result leaves Value and Type null.
                retValue.IsValid = false;
            }

            return retValue;
        }
    }
    
}
