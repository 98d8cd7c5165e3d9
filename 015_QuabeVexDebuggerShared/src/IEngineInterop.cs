/*
 * Declares the managed face of the native debug engine. A long processHandle names a process, and
 * DBID handles name engine objects such as events, frames, expressions and breakpoints. Most calls
 * return an int status and deliver results through ref or out parameters. Work proceeds along
 * handle chains, where one call yields a DBID that the next consumes: an event id gives a frame
 * enumerator, and a parsed expression gives the handle that EvaluateExpression and the child and
 * brother walks take. Where an IntPtr is passed by value, the engine can only write into memory
 * the caller has already allocated.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The engine interop interface.
    /// We do not need to expose all these, just the key ones that will be used regularly.
    /// </summary>
    public interface IEngineInterop
    {
        Handshake getHandshake();

        /// <summary>
        /// processList is passed by value, so the caller must supply the buffer that the engine
        /// fills.
        /// </summary>
        int getProcessList(long processHandle, IntPtr processList);
        /// <summary>
        /// size is ref: it carries the requested byte count in and may come back changed, so read
        /// it after the call rather than relying on the array length.
        /// </summary>
        int DebugReadMem(uint flags, long processHandle, DBID threadID, UInt64 address, ref uint size, byte[] returnedMem);
        int DebugWriteMem(UInt32 flags, long processHandle, DBID threadID, UInt64 address, ref uint size, byte[] sentMem);
        int EngineStart(string executableName, string parameters, string environmentVars, string workingDirectory, string debugOptions, byte[] rtsEnvironmentBlock, long processHandle);
        void CloseDaemon(bool waitForExit);
        int CloseRemote(long processHandle);
        long GetRealProcessId(DBID eventId);
        int Continue(long processHandle);
        void ClearSyncEvent(DBID eventId);
        void TidyHandle(DBID eventId);
        int GetRtsErrorEventInfo(DBID eventId, ref byte errorCode, ref string errorText);
        int GetFuncErrorInfo(DBID eventId, ref COMP4X errorCode);
        /// <summary>
        /// GetFrameEnum, GetFrameCount and GetFrames form one sequence: the enumerator written
        /// through frameEnum is what the other two take, and the count from GetFrameCount is the
        /// frameCount that GetFrames expects.
        /// </summary>
        int GetFrameEnum(DBID eventId, ref DBID frameEnum);
        int GetFrameCount(DBID frameEnum);
        int GetFrames(DBID frameEnum, int frameCount, IntPtr frames);
        int Step(long processHandle, DBID threadId, StepKind stepKind, StepUnit stepUnit);
        int StopDebugging(long processHandle, byte debugExitProcedure);
        int Execute(long processHandle);
        int Interrupt(long processHandle);

        /// <summary>
        /// The three parse variants share their leading parameters; ParseExpressionInContext adds a
        /// line, and ParseExpressionInContext2 adds a line and a file name. Each writes the new
        /// handle through ref expressionHandle and any parse message through out expressionError.
        /// </summary>
        int ParseExpression(DebugParseFlags parseFlags, uint radix, long processHandle,
            CobolExpressionContext expressionContext, string parseString, ref DBID expressionHandle,
            out string expressionError);
        int ParseExpressionInContext(DebugParseFlags parseFlags, uint radix, long processHandle,
            CobolExpressionContext expressionContext, string parseString, ref DBID expressionHandle,
            out string expressionError, uint line);
        /// <summary>
        /// Most outputs are ref, so callers must assign them before the call; formattedData alone
        /// is out and needs no initial value.
        /// </summary>
        int EvaluateExpression(DBID expressionHandle, ref IntPtr formattedName, ref uint rawDataSize,
            ref byte[] rawData, ref uint totalFormattedDataSize, out byte[] formattedData, ref ExpressionTypeAttribs exprTypeAttribs,
            ref IntPtr typeDescription, ref SubscriptInfo subscriptInfo, ref ExpressionExtraDetail extraDetail);

        /// <summary>
        /// The first overload returns the DBID directly; the second returns a status, writes the
        /// handle through ref pendingDbid and also takes an expression name.
        /// </summary>
        DBID CreatePendingBreakPoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement);
        int CreatePendingBreakPoint(long processHandle, PendingBPContext pendingBPStruct, ref DBID pendingDbid, string statement, string expressionName);
        DBID CreateWatchPoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement, string bpExpressionName);
        DBID CreateProgramBreakpoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement);
        /// <summary>
        /// Bind, delete and enable take the DBID produced by the create calls; fEnable is an int,
        /// not a bool.
        /// </summary>
        int BindPendingBreakPoint(long processHandle, DBID pendingHandle);
        int DeletePendingBreakPoint(long processHandle, DBID pendingHandle);
        int EnableBreakPoint(long processHandle, DBID pendingHandle, int fEnable);

        /// <summary>
        /// Breakpoint setters put the style after the count or condition, while
        /// setWatchpointPassCount and setWatchpointCondition take the style first.
        /// </summary>
        int setBreakPassCount(long processHandle, DBID pendingHandle, UInt32 passCount,
            BreakpointPassCountStyle passStyle);

        int getBreakHitCount(long processHandle, DBID pendingHandle, out UInt32 count);
        int getBreakHitCountAndEnablement (long processHandle, DBID pendingHandle, out UInt32 style, out UInt32 count, out UInt32 passCount, out UInt32 flag);
        int setBreakHitCount(DBID pendingHandle, UInt32 count);
        int getBreakPointInfo(DBID eventID, System.IntPtr BPInfo, out byte BPWPFlag, out string mainSourceFile, out UInt32 seqNo);
        int getWatchPointInfo(DBID eventID, System.IntPtr WPInfo);
        int getBreakPointErrorInfo(DBID eventID, System.IntPtr BPErrorInfo);
        int getBreakPointUnboundInfo(DBID eventID, out DBID pendingContext, out DBID boundContext, out byte unboundReason);
        int setBreakCondition(long processHandle, DBID bpID, string condition, BreakpointPassCountStyle style);

        /// <summary>
        /// ChildExpression and BrotherExpression each return one DBID, so the members of an
        /// expression are walked one handle at a time.
        /// </summary>
        DBID ChildExpression(DBID expressionHandle);
        DBID BrotherExpression(DBID expressionHandle);
        int UpdateExpressionValue(DBID expressionHandle, string updateData, bool isaString);
        /// <summary>
        /// expressionHandle is ref, so the call can replace the caller's handle as it moves through
        /// table elements.
        /// </summary>
        int NextTableExpression(ref DBID expressionHandle, ref IntPtr formattedName, ref UInt32 rawDataSize,
            ref byte[] rawData, ref uint totalFormattedDataSize, out byte[] formattedData,
            ref ExpressionTypeAttribs exprTypeAttribs,
            ref IntPtr typeDescription, ref ExpressionExtraDetail extraDetail);

        void TerminateDebugger();
        int SeekStatement(DBID frameId, int count, IntPtr previousFrame);
        bool CompareFrame(DBID frameId, string sourceFile, UInt32 line, UInt32 column);
        int GetFirstCodeContext(long processHandle, string sourceFile,
            CobolExpressionContext expressionContext, uint line, uint column, IntPtr frame);
        int GetNextCodeContext(long processHandle, string sourceFile,
            CobolExpressionContext expressionContext, uint line, uint column, IntPtr frame);
        int CanSetNextStatement(DBID frameIdCurrent, DBID frameIdSet, ref byte canSet);
        int SetNextStatement(DBID frameIdSet);
        int GetStartFailedErrorCode(DBID eventId, ref string failText);
        int GetCommsErrorCode(DBID eventId, ref string failText);
        int SetSymbolPath(long processHandle, string symbolPaths);
        int GetModuleInfo(DBID eventID, IntPtr moduleInfo);
        long GetRealThreadId(DBID eventId);
        int getOutputDebugStringInfo(DBID eventID, IntPtr outputDebugStringInfo);
        int Detach(long processHandle);

        /// <summary>
        /// GetDetachFlag and GetDestroyReason return raw bytes. GetProcessDestroyReason returns the
        /// typed ProcessDestroyFlag, where 0 is Terminated, 1 is ReturnToWaitForAttach and 255 is
        /// Unknown.
        /// </summary>
        byte GetDetachFlag(DBID eventId);
        byte GetDestroyReason(DBID eventId);

        /// <summary>
        /// Each match-id getter takes the region name first and processHandle last, returns the id
        /// through ref string matchId, and returns its status as the int.
        /// </summary>
        int getCICSMatchId (string regionName, string userId, string termId, string transactionId,
            string program, ref string matchId, long processHandle);
        int getJCLMatchId(string regionName, string jobId, string jobNumber, string jobStep, string program,
            ref string matchId, long processHandle);
        int getIMSMatchId(string regionName, string userId, string termId, string transactionId, string psb,
            ref string matchId, long processHandle);
        int getWSMatchId(string regionName, string serviceName, string clientIP, ref string matchId,
            long processHandle);
        int getAnyMatchId(string regionName, ref string matchId, long processHandle);

        int isESDebugEnabled(string endPoint);
        int getESDebugBitSize(string endPoint);
        int getESRegions(string repositoryPath, ESServiceClasses serviceClass, out string regionList);
        int DeleteMatchDetails(long processHandle);
        int GetThreadFrameEnum(long processHandle, DBID threadId, ref DBID frameEnum);
        int GetThreadDetails(DBID threadId, ref ThreadDetails threadDetails);
        int FreezeThread(DBID threadId);
        int ThawThread(DBID threadId);
        bool supportsNewFlagInfo();

        /// <summary>
        /// The three string readers take a native pointer, a pointer with a size, or a UTF-8 byte
        /// array with a size; only the first has no size, and each reports a byte length through
        /// out byteLength.
        /// </summary>
        string GetString(System.IntPtr intPtr, out int byteLength);
        string GetString(IntPtr intPtr, uint StringSize, out int byteLength);
        string GetString(byte[] utf8Bytes, UInt32 stringSize, out int byteLength);

        int ParseExpressionInContext2(DebugParseFlags parseFlags, uint radix, long processHandle,
                 CobolExpressionContext expressionContext, string parseString, ref DBID expressionHandle,
                 out string expressionError, uint line, string filename);

        bool CanAssignLinkage { get; }

        int AssignLinkageItem(string name, DBID expression, Func<bool> checkIdeSettings);

        bool FoundHandle(DBID eventID);

        void AddHandle(DBID eventId);

        /// <summary>
        /// Expression enumeration follows the frame pattern: GetExpressionEnum writes enumID and a
        /// count, and GetExpressions returns the handles as an out DBID array.
        /// </summary>
        int GetExpressionEnum(DBID frameID, ref DBID enumID, out int cookie, out int count);
        int GetExpressionCount(DBID enumID, out int count);
        int GetExpressions(DBID enumID, int count, out DBID[] expressions);

        string[] GetCicsChannels(long processHandle);

        QuabeVex.Debugger.Shared.CICS.ICicsContainer[] GetCicsContainers(long processID, string channelName,
            bool is64Bit);


        int setWatchpointPassCount(long processHandle, DBID bpID, BreakpointPassCountStyle style, uint passCount);
        int setWatchpointCondition(long processHandle, DBID bpID, BreakpointPassCountStyle style, string condition);

        int getExpressionDetails(DBID expressionContext, out byte encoding, out byte subtype);

        IWatchpointExpression GetWatchpointExpression(int id);
        FrameInfo GetFrameInfo(IntPtr ptr);
        UserInformation GetUserInformation(DBID eventId);
        int EnableBreakPoint(DBID pendingHandle, int fEnable);
        ProcessDestroyFlag GetProcessDestroyReason(DBID eventId);
        int GetModuleInfo3(DBID eventID, IntPtr moduleInfo);
        /// <summary>
        /// This overload takes raw bytes in place of a string and the isaString flag.
        /// </summary>
        int UpdateExpressionValue(DBID expressionHandle, byte[] updateBytes);

        /// <summary>
        /// GetStackFrames and GetCodeContexts return lists rather than filling IntPtr buffers;
        /// GetCodeContexts takes the same inputs as GetFirstCodeContext and GetNextCodeContext,
        /// minus the frame buffer.
        /// </summary>
        IList<FrameInfo> GetStackFrames(DBID threadId);

        IList<FrameInfo> GetCodeContexts(long processHandle, string fileName,
            CobolExpressionContext context, uint line, uint column);
    }
}
