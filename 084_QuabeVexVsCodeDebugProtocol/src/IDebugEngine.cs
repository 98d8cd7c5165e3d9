/*
 * Declares the set of operations the debug adapter calls on a native debug engine: connecting,
 * attaching and stopping, creating and binding breakpoints and watchpoints, stepping, reading
 * stack frames, parsing and evaluating expressions, and reading or writing memory. Engine objects
 * such as frames, expressions, events and breakpoints are passed as DBID handles rather than as
 * managed objects. Many members come in pairs. One returns an int status with out or pointer
 * parameters, and the other returns a ready-built object, as with the two GetModuleInfo and the
 * two GetBreakpointInfo members.
 */
using System;
using System.Collections.Generic;
using QuabeVex.Debugger.Shared;

namespace QuabeVex.VsCodeDebugProtocol
{
	public interface IDebugEngine
	{
		/// <summary>
		/// Has the same long type that the processHandle parameters of ParseExpression, Step,
		/// DebugStop and the breakpoint methods take.
		/// </summary>
		long ProcessHandle { get;  }

		int GetExpressionDetails(DBID expressionContext, out byte encoding, out byte subtype);
		/// <summary>
		/// The four GetString overloads take their text either from a native pointer or from a
		/// UTF-8 byte array. The overloads with a byteLength out parameter also report a byte
		/// length alongside the string.
		/// </summary>
		string GetString(IntPtr intPtr);
		string GetString(IntPtr intPtr, out int byteLength);
		string GetString(IntPtr intPtr, uint stringSize, out int byteLength);
		string GetString(byte[] utf8Bytes, uint stringSize, out int byteLength);
		void FreeContextId(DBID threadFrameEnumDbid);
		/// <summary>
		/// Besides the int status, this fills expressionHandle through ref and hands back error
		/// text through expressionError.
		/// </summary>
		int ParseExpression(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext context, string expression, ref DBID expressionHandle, out string expressionError);

		EvaluatedExpression EvaluateExpression(Expression expression);
		EvaluatedExpression EvaluateExpression(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext context, string expression);
		/// <summary>
		/// There are two ways to create a pending breakpoint. This one returns an int status and
		/// fills pendingDbid, while the CreateBreakpointOptions overload returns the DBID directly.
		/// </summary>
		int CreatePendingBreakpoint(long processHandle, PendingBPContext pendingBPStruct, ref DBID pendingDbid, string statement, string expressionName);
		DBID CreateProgramBreakpoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement);
		DBID CreateWatchPoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement, string bpExpressionName);
		int EnableBreakpoint(DBID pendingDbid, bool v);
		int BindPendingBreakpoint(long processHandle, DBID pendingDbid);
		int GetModuleInfo(DBID eventID, IntPtr moduleInfo);
		ModuleInfo3 GetModuleInfo(DBID eventId);
		int GetBreakPointInfo(DBID eventID, IntPtr BPInfo, out byte BPWPFlag, out string mainSourceFile, out uint seqNo);
		BreakpointInfo GetBreakpointInfo(DBID eventId);
		int ConnectEs(string endPoint, string serverName, long processHandle, EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack);
		void DeleteBreakpoint(long processHandle, DBID pendingId);
		int GetExpressionEnum(DBID frameId, out DBID enumId, out int count);
		IList<DBID> GetExpressions(DBID frameId);
		List<DebugStackFrame> GetStackTrace(DebugThread thread);
		void TidyHandle(DBID id);
		BindErrorContext GetBreakpointErrorContext(DBID eventId);
		IList<EvaluatedExpression> GetChildren(EvaluatedExpression expression, bool hexMode);
		int SetVariable(DBID expressionHandle, string value, bool isString);
		IList<FrameInfo> GetCodeContexts(string fileName, CobolExpressionContext context, uint line, uint column);
		int SetNextStatement(DBID currentFrame, DBID frameId);
		int GetRTSErrorInfo(DBID eventID, out byte errorCode, out string errorText);
		int GetStartFailedErrorInfo(DBID eventID, out string errorText);
		int GetFuncErrorInfo(DBID eventId, out string funcErrorText);
		int StopDebugging();
		void TerminateDebugger();
		int Step(long processHandle, DBID dbId, StepKind stepKind, StepUnit stepUnit);
		int DebugStop(long processHandle, int debugExitProcedure);
		int Interupt(long processHandle);
		int GetBreakpointUnbindInfo(DBID eventId, out DBID pendingContext, out DBID boundContext, out byte unboundReason);
		void OutputDebugString(DBID eventId);
		int SetSymbolPaths(string symbolPaths);
		int UpdateBreakpointCondition(DBID pendingId, string condition);
		void Attach(Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages.AttachArguments arguments);
		/// <summary>
		/// ReadMemory and WriteMemory both take size by ref, so the engine may update it during the
		/// call.
		/// </summary>
		int ReadMemory(DBID threadId, UInt64 address, ref uint size, byte[] returnedMem);
		int WriteMemory(DBID threadId, UInt64 address, ref uint size, byte[] sentMem);
		int UpdateBreakpointHitCondition(DBID pendingId, HitCondition condition);
		int UpdateWatchpointCondition(DBID pendingId, BreakpointPassCountStyle passCountStyle, string condition);
		int UpdateWatchpointHitCondition(DBID pendingId, HitCondition condition);
		int GetBreakHitCount(DBID pendingId, out uint count);
		bool CanSetNextStatement(DBID currentFrame, DBID newFrame);
		void ClearSyncEvent(DBID eventID);
		UserInformation GetUserInformation(DBID eventId);
		IWatchpointExpression GetWatchpointExpression(int id);
		DBID CreatePendingBreakpoint(CreateBreakpointOptions options);
		int Detach();
	}
}
