/*
 * Wraps four native calls of version 8 engines and exposes them through overrides of the base
 * interop class. Each protected wrapper calls the native entry point directly; an access violation
 * from it is reported through ReportException and turned into -1. The public overrides marshal
 * strings to UTF-8, allocate unmanaged buffers for the text the engine writes back, then decode
 * and free them. ParseExpressionInContext2 runs its work through AcquireCheckerAndExecute, while
 * the other overrides call their wrapper directly.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.Native;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Version 8 engines: parsing in context with the source file name, breakpoint info with the
    /// main source file and sequence number, linkage item assignment and module info with the
    /// source name.
    /// </summary>
    [ComVisible(false)]
    public class EngineInteropR8 : EngineInteropR7
    {
        static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR8));

        /// <summary>
        /// On .NET Framework, a catch block only receives a corrupted-state exception such as
        /// AccessViolationException when the method carries this attribute; without it the
        /// violation would pass this catch.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int PARSEEXPRESSIONINCONTEXT2(uint parseFlags, uint radix, ref long processHandle, ref CobolExpressionContext expressionContext,
            byte[] parseString, ref DBID expressionHandle, IntPtr parseErrorText, uint line, uint column, byte[] filename)
        {
            try
            {
                return cobdebugengineR8.PARSEEXPRESSIONINCONTEXT2(parseFlags, radix, ref processHandle, ref expressionContext, parseString,
                    ref expressionHandle, parseErrorText, line, column, filename);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                // -1 stands for the failed call in the status the caller gets back.
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETBPINFO2(ref DBID eventInfo, IntPtr BPInfo, ref byte BPWPIFlag, IntPtr programName, IntPtr seqNo)
        {
            try
            {
                return cobdebugengineR8.EVENTGETBPINFO2(ref eventInfo, BPInfo, ref BPWPIFlag, programName, seqNo);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int ASSIGNLINKAGEITEM(ref DBID expression)
        {
            try
            {
                return cobdebugengineR8.ASSIGNLINKAGEITEM(ref expression);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETMODULEINFO3(ref DBID eventId, IntPtr moduleInfo)
        {
            try
            {
                return cobdebugengineR8.EVENTGETMODULEINFO3(ref eventId, moduleInfo);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        public EngineInteropR8(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake, IEngineExceptionHandling exceptionhandling, ICheckerSynchronizer checkerSync)
            : base(eventCallBack, textCallBack, handshake, exceptionhandling, checkerSync)
        {
        }

        /// <summary>
        /// The source name goes to the engine with the line and column, so a copybook line
        /// resolves in the file it stands in.
        /// </summary>
        public override int ParseExpressionInContext2(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext expressionContext,
            string parseString, ref DBID expressionHandle, out string expressionError, uint line, string sourcename)
        {
            // An anonymous method cannot use ref or out parameters, so the values are copied to
            // locals here and written back after the delegate returns.
            string localExpressionError = string.Empty;
            DBID localExpressionHandle = expressionHandle;
            int retCode = AcquireCheckerAndExecute(delegate ()
            {
                g_logger.LogInfo("EngineInteropR8::ParseExpressionInContext2()");
                byte[] utf8bytes = ConvertToUTF8(parseString);
                byte[] filename = ConvertToUTF8(sourcename);
                // The engine writes the parse error text into this 265-byte buffer; it is read
                // with GetString and freed before the delegate returns. The column is passed as 1,
                // so only the line and the source name place the expression.
                IntPtr parseErrorText = Marshal.AllocHGlobal(265);
                int retInteropCode = PARSEEXPRESSIONINCONTEXT2((uint)parseFlags, radix, ref processHandle, ref expressionContext, utf8bytes,
                    ref localExpressionHandle, parseErrorText, line, 1, filename);
                int byteLength;
                localExpressionError = GetString(parseErrorText, out byteLength);
                Marshal.FreeHGlobal(parseErrorText);
                return retInteropCode;
            });
            expressionError = localExpressionError;
            expressionHandle = localExpressionHandle;
            return retCode;
        }

        public override int getBreakPointInfo(DBID eventID, IntPtr BPInfo, out byte BPWPFlag, out string mainSourceFile, out uint seqNo)
        {
            g_logger.LogInfo("EngineInteropR8::GetBreakPointInfo");

            byte lBPWPFlag = 0;
            IntPtr programName = Marshal.AllocHGlobal(265);
            // The sequence number comes back as a 4-byte COMP-X item, so the buffer is
            // COMP4X.Size() bytes and is read as that struct.
            IntPtr seqNoX = Marshal.AllocHGlobal(COMP4X.Size());
            // Zeroing the first byte leaves an empty NUL-terminated string in the buffer before
            // the engine writes to it.
            Marshal.WriteByte(programName, 0);
            try
            {
                int lRetCode = EVENTGETBPINFO2(ref eventID, BPInfo, ref lBPWPFlag, programName, seqNoX);
                BPWPFlag = lBPWPFlag;
                int len;
                mainSourceFile = GetString(programName, out len);
                // The big-endian bytes become a uint, e.g. 00 00 00 0A gives 10.
                seqNo = ((COMP4X)Marshal.PtrToStructure(seqNoX, typeof(COMP4X))).ToInt();
                return lRetCode;
            }
            finally
            {
                // Both buffers are freed on every path, including an exception from reading them.
                Marshal.FreeHGlobal(programName);
                Marshal.FreeHGlobal(seqNoX);
            }
        }

        public override bool CanAssignLinkage
        {
            get { return true; }
        }

        /// <summary>
        /// Asks the engine to give a linkage item storage, when the IDE settings allow it.
        /// </summary>
        public override int AssignLinkageItem(string name, DBID expression, Func<bool> checkIdeSettings)
        {
            g_logger.LogInfo("EngineInteropR8::AssignLinkageItem({0})", name);
            // A null checkIdeSettings means no check; when the check returns false, 1 is returned
            // without calling the engine.
            if (checkIdeSettings != null && !checkIdeSettings())
            {
                return 1;
            }
            return ASSIGNLINKAGEITEM(ref expression);
        }

        public override int GetModuleInfo3(DBID eventID, IntPtr moduleInfo)
        {
            g_logger.LogInfo("EngineInteropR8::GetModuleInfo3()");
            return EVENTGETMODULEINFO3(ref eventID, moduleInfo);
        }
    }
}
