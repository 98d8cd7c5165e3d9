using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// String parameters in this class are marshalled with the platform default ANSI conversion.
    /// Names the current code page cannot represent are lost in that conversion, and the byte-array
    /// overloads in cobdebugengine32_R4 avoid it.
    /// </summary>
    public static class cobdebugengine32_R3
    {
        /// <summary>
        /// Start the debugging session and load process executable.
        /// </summary>
        /// <param name="executableName">Name of executable to start</param>
        /// <param name="parameters">Parameters to pass to new process</param>
        /// <param name="environmentVars">Environment variables used to set up the process</param>
        /// <param name="workingDirectory">Initial working directory</param>
        /// <param name="debugOptions">Debug options to use see DEBUG_OPTIONS.TXT for more details. This value will override any cobrtopts settings but not individual COBRTOPTS setting supplied in the environment variables parameters</param>
        /// <param name="processHandle">Return value for the new process token</param>
        /// <param name="rtsEnvBlock">Unused - should be IntPtr.Zero</param>
        /// <param name="eventData">Callback – See EngineEventCallBack details</param>
        /// <param name="getLine">Callback – See EngineEventTextCallBack details</param>
        /// <returns>TRUE if application was loaded successfully otherwise FALSE</returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGSTART", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTART(string executableName,
            string parameters,
            string environmentVars,
            string workingDirectory,
            string debugOptions,
            IntPtr rtsEnvBlock, ref Int64 processHandle, EngineEventCallBack eventData, EngineEventTextCallBack getLine);

        /// <summary>
        /// Detach and shutdown a remote debugging session
        /// </summary>
        /// <param name="processHandle"></param>
        /// <returns></returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGCLOSEREMOTE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGCLOSEREMOTE(ref Int64 processHandle);

        /// <summary>
        /// Get the RT Systems 64 bit process handle for the event
        /// </summary>
        /// <param name="eventId">unique identitity of this event</param>
        /// <param name="realId">64 bit integer supplied by RT Systems</param>
        /// <returns>0 for success, anything else means error</returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETREALPROCESSID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETREALPROCESSID(ref DBID eventId, ref COMP8X realId);

        /// <summary>
        /// Get the RT Systems 64 bit thread handle for the event
        /// </summary>
        /// <param name="eventId">unique identitity of this event</param>
        /// <param name="realId">64 bit integer supplied by RT Systems</param>
        /// <returns>0 for success, anything else means error</returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETREALTHREADID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETREALTHREADID(ref DBID eventId, ref COMP8X realId);

        /// <summary>
        /// Get run time systems error information.
        /// </summary>
        /// <param name="eventId">unique identity of this event</param>
        /// <param name="errorCode">error code</param>
        /// <param name="errorText">error type name</param>
        /// <returns> 
        /// < 0 - event id not found
        ///   0 - ok
        ///  > 0 - event id not ENGINE_EVENT_RTS_ERROR (so not an RTS_EVENT)
        /// </returns>
        /// <remarks>This routine should only be called when handling an RTS_EVENT and you don't wish to use the structure addresses.</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETRTSERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETRTSERRORINFO(ref DBID eventId, ref byte errorCode, IntPtr errorText);

        /// <summary>
        /// Get run time systems function error information.
        /// </summary>
        /// <param name="eventId">unique identity of this event</param>
        /// <param name="errorCode">function error code</param>
        /// <returns>
        /// < 0 - event id not found
        ///   0 - ok
        ///  > 0 - event id not ENGINE_EVENT_FUNCERR/RTS_EVENT_FUNC_WARN/RTS_EVENT_FUNC_ERROR/RTS_EVENT_FUNC_SEVERE (so not an RTS_EVENT)
        ///</returns>
        /// <remarks>This routine should only be called when handling an RTS_EVENT and you don't wish to use the structure addresses.</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETFUNCERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETFUNCERRORINFO(ref DBID eventId, ref COMP4X errorCode);

        /// <summary>
        /// Clears a synchronous event
        /// </summary>
        /// <param name="eventId">unique identity for this event</param>
        /// <returns>
        /// < 0 - event id not found
        ///   0 - ok
        /// </returns>
        /// <remarks>Clears a synchronous event.  Synchronous events wait until the event returns from the client event handler.  Threads remain deadlocked until a clear event call is issued.  Only after this call will execution continue.</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "CLEARSYNCEVENT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CLEARSYNCEVENT(ref DBID eventId);

        /// <summary>
        /// Release a previous allocated eventId and all child items
        /// </summary>
        /// <param name="eventId">unique identity for this event</param>
        /// <returns>
        /// < 0 - event id not found
        ///   0 - ok
        /// </returns>
        /// <remarks>Releases context and events</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "FREECONTEXTID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FREECONTEXTID(ref DBID eventId);
        /// <summary>
        /// Gets the first (initial) frameId from a debugger event
        /// </summary>
        /// <param name="eventId">unique identity for this event</param>
        /// <param name="frameEnum">enumerator to supply to calls to one of the COUNT or FETCH routines.</param>
        /// <returns>
        /// 0* - no error found, frame id may be invalid when an error has occurred
        /// < 0 - event id does not refer to a valid event
        /// > 0 - error occurred
        ///</returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETFRAMEENUM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETFRAMEENUM(ref DBID eventId, ref DBID frameEnum);

        /// <summary>
        /// Gets the number of frames available from a frame enumerator. The frame enumerator must first be obtained with EventGetFrameEnum or ThreadGetFrameEnum.
        /// </summary>
        /// <param name="frameEnum">The frame enumerator</param>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETFRAMECOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETFRAMECOUNT(ref DBID frameEnum);

        /// <summary>
        /// Gets the frames that follow (or preceed) a given initial frame.  The frame enumeratormust first be obtained with EventGetFrameEnum or ThreadGetFrameEnum.
        /// </summary>
        /// <param name="frameEnum">The frame enumerator</param>
        /// <param name="frameCount">Maximum number of frames to return, set before the call. Also returns the number of frames that have just been returned.</param>
        /// <param name="frames">Returns the required frames.</param>
        /// <returns>
        /// 0 – No error. frames will contain -count entries. If there are more entries than count the frameId returned will be valid to continue with another call to ENGINE_GetNextFrame().
        /// < 0 – Invalid event id
        /// > 0 – An error has occurred
        /// </returns>
        /// <remarks>This call will return a maximum of count records.  At the end of the available
        /// set count is set to the number of records returned.  This may mean that the count value
        /// comes back as zero on the final set.</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETNEXTFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETNEXTFRAME(ref DBID frameEnum, ref COMP4X frameCount, IntPtr frames);

        /// <summary>
        /// Step the application under test.
        /// </summary>
        /// <param name="processHandle">in - process Id usually returned from either DebugStart or EventGetRealProcessId</param>
        /// <param name="threadId">in - unique identity of threadId usually returned from either EventGetRealThreadId or ThreadGetListDetails</param>
        /// <param name="stepKind">Specifies step into, step over or step out</param>
        /// <param name="stepUnit">Specifies steps by line or by apparent machine code instruction </param>
        /// <returns>
        /// TRUE – No error.
        /// FALSE – Something went wrong.
        /// </returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGSTEP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTEP(ref Int64 processHandle, ref DBID threadId, byte stepKind, byte stepUnit);

        /// <summary>
        /// Stop debugging the remote application
        /// </summary>
        /// <param name="processHandle"> in - process Id usually returned from either DebugStart or EventGetRealProcessId</param>
        /// <param name="debugExitProcedure">Determines what action to take asynchronously once a running process is stopped. 0 equals the default - that is,  The application under test is killed if running, with a restart point taken if enabled. Any other value disables this default behaviour.</param>
        /// <returns>
        /// TRUE – No error.
        /// FALSE – Something went wrong.
        /// </returns>
        /// <remarks>
        /// debugExitProcedure is usually zero i.e. no change in standard behaviour. The data type and use of this value may be changed in the future.
        /// </remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGSTOP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTOP(ref Int64 processHandle, byte debugExitProcedure);

        /// <summary>
        /// Set the application running after a step, breakpoint, program start and so on.
        /// </summary>
        /// <param name="processHandle">in - process Id usually returned from either DebugStart or EventGetRealProcessId</param>
        /// <returns>
        /// TRUE – No error.
        /// FALSE – Something went wrong.
        /// </returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGEXECUTE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGEXECUTE(ref Int64 processHandle);

        /// <summary>
        /// Interrupt the execution of the application.
        /// </summary>
        /// <param name="processHandle">in - process Id usually returned from either DebugStart or EventGetRealProcessId</param>
        /// <returns>
        /// TRUE – No error.
        /// FALSE – Something went wrong.
        /// </returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGINTERRUPT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGINTERRUPT(ref Int64 processHandle);

        /// <summary>
        ///  Continue with an existing frame context
        /// </summary>
        /// <param name="processHandle">in - process Id usually returned from either DebugStart or EventGetRealProcessId</param>
        /// <returns>
        /// TRUE – No error.
        /// FALSE – Something went wrong.
        /// </returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGCONTINUE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGCONTINUE(ref Int64 processHandle);


        /// <summary>
        /// Create an expression enumerator from an expression string. Enables examination of the remote applications memory.
        /// </summary>
        /// <param name="parseFlags">ENGINE_COB_PARSE_* values</param>
        /// <param name="radix"></param>
        /// <param name="processHandle">in - process Id usually returned from either DebugStart or EventGetRealProcessId</param>
        /// <param name="expressionContext">in - context in which the expression is parsed</param>
        /// <param name="parseString">in - String to parse</param>
        /// <param name="expressionHandle">out - handle for a parsed expression that can be used to extract more information and values </param>
        /// <param name="parseErrorText">out - error message</param>
        /// <returns>
        /// 0 - No error.
        /// 1* - No Expression found
        /// 2* - Expression found
        /// 3* - Only symbols found
        /// 4* - cannot parse cobol
        /// -1 - Invalid arguments
        /// -2 - Event does not refer to live process
        /// </returns>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "PARSEEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSION(
            UInt32 parseFlags,
            UInt32 radix,
            ref Int64 processHandle,
            ref CobolExpressionContext expressionContext,
            string parseString,
            ref DBID expressionHandle,
            IntPtr parseErrorText);


        /// <summary>
        /// Evaluates a parsed expression. The engine allocates the name, formatted data and type
        /// description and returns their addresses through the ref IntPtr arguments. Raw data is
        /// copied into a buffer the caller supplies, and rawDataSz gives its size in and the filled
        /// length out.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVALUATEEXPRALLOCDATA", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVALUATEEXPRALLOCDATA(
            ref DBID expressionHandle,
            ref IntPtr formattedName,
            ref UInt32 rawDataSz,
            IntPtr rawData,
            ref UInt32 formattedDataSize,
            ref IntPtr formattedData,
            ref ExpressionTypeAttribs exprTypeAttribs,
            ref IntPtr typeDescription,
            ref SubscriptInfo subscriptInfo,
            ref UInt32 rawBufferSz
        );

        /// <summary>
        /// Same as EVALUATEEXPRALLOCDATA, with one more ref structure that receives extra detail.
        /// The argument order must match the engine's exactly, because Cdecl has no checks on
        /// arguments.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVALUATEEXPRALLOCDATA2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVALUATEEXPRALLOCDATA2(
            ref DBID expressionHandle,
            ref IntPtr formattedName,
            ref UInt32 rawDataSz,
            IntPtr rawData,
            ref UInt32 formattedDataSize,
            ref IntPtr formattedData,
            ref ExpressionTypeAttribs exprTypeAttribs,
            ref IntPtr typeDescription,
            ref SubscriptInfo subscriptInfo,
            ref UInt32 rawBufferSz,
            ref ExpressionExtraDetail extraDetail
        );

        /// <summary>
        /// Reads the next part of a value that did not fit in the first evaluation. rawOffset
        /// counts from the start of the raw data, so a 100-byte first read is followed by a call
        /// with rawOffset 100.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETMOREEXPRALLOCDATA2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETMOREEXPRALLOCDATA2(
            ref DBID expressionHandle // handle of target expression, like returned by PARSEEXPRESSION
            , UInt32 rawOffset // zero based, offset from start of raw data
            , ref UInt32 rawDataSz // pointer to [in out] raw data length
            , IntPtr rawData // pointer to storage to copy data to
            , ref UInt32 formattedDataSize // pointer to [in out]  formatted data length
            , ref IntPtr formattedData // pointer to storage to be address of results

        );


        /// <summary>
        /// Creates a breakpoint that need not be resolved yet and returns its handle in
        /// pendingContext. The handle is then used by BINDPENDINGBP, ENABLEBP, the pass count calls
        /// and DELETEPENDINGBP.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "CREATEPENDINGBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CREATEPENDINGBP(
            ref Int64 processHandle,
            ref PendingBPContext pendingBPStruct,
            ref DBID pendingContext,
            string statement,
            string expressionName
        );

        /// <summary>
        /// Tries to resolve a pending breakpoint against the code now loaded in the process.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "BINDPENDINGBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int BINDPENDINGBP(ref Int64 processHandle, ref DBID pendingBPDBID);

        /// <summary>
        /// Removes a pending breakpoint. The handle should not be passed to other calls after this.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DELETEPENDINGBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DELETEPENDINGBP(ref Int64 processHandle, ref DBID pendingBPDBID);

        /// <summary>
        /// Only 1 and 0 have a stated meaning for flag.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "ENABLEBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ENABLEBP(ref DBID pendingBPDBID, int flag); // flag = 1 for enable, 0 for disable

        /// <summary>
        /// BPInfo must point to memory the caller owns, large enough for the structure the engine
        /// fills.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETBPINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPINFO(ref DBID eventInfo, IntPtr BPInfo);

        /// <summary>
        /// Reports which pending and bound breakpoint an unbind event refers to, and the reason
        /// code.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETBREAKUNBINDINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBREAKUNBINDINFO(
            ref DBID eventInfo,
            ref DBID pendingContext,
            ref DBID boundContext,
            ref byte unboundReason);

        /// <summary>
        /// BPInfo must point to a block the caller owns, which the engine fills for a breakpoint
        /// error event.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETBPERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPERRORINFO(ref DBID eventInfo, IntPtr BPInfo);

        /// <summary>
        /// Sets passCount for pending BPHandle. Deprecated
        /// </summary>
        /// <param name="pendingHandle">Pending BPHandle</param>
        /// <param name="count">number to compare against</param>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETPASSCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETPASSCOUNT(ref DBID pendingHandle, UInt32 style, UInt32 count);

        /// <summary>
        /// Gets hitCount for pending BPHandle. Deprecated
        /// </summary>
        /// <param name="pendingHandle">Pending BPHandle</param>
        /// <param name="count">reference to returned value</param>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETHITCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETHITCOUNT(ref DBID pendingHandle, ref UInt32 count);

        /// <summary>
        /// Sets condition for an existing breakpoint
        /// </summary>
        /// <param name="processHandle">Handle to the process</param>
        /// <param name="bpID">Handle to the breakpoint</param>
        /// <param name="style">Determines how the supplied statement is used - see value list in header defined as ENGINE_BP_CONDITION_STYLE_...</param>
        /// <param name="bpStatement">Expression Statement</param>
        /// <param name="errorTextPtr">Address of string block used to return any parse errors  – block in this case is fixed length of 256 bytes</param>
        /// <returns></returns>
        /// <remarks>To clear condition, set bpStatement to empty string</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETBPCONDITION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETBPCONDITION(ref Int64 processHandle, ref DBID bpID, UInt32 style,
            string bpStatement, IntPtr errorTextPtr);

        /// <summary>
        /// Moves the expression handle in place to its first child. The ref argument is
        /// overwritten, so keep a copy if the parent is still needed.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "CHILDEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CHILDEXPRESSION(ref DBID expressionHandle);

        /// <summary>
        /// Moves the expression handle in place to its next sibling, overwriting the handle as
        /// CHILDEXPRESSION does.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "BROTHEREXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int BROTHEREXPRESSION(ref DBID expressionHandle);

        /// <summary>
        /// Writes updateDataSz bytes from updateData into the item the expression refers to. The
        /// size must not exceed the array length, because the engine only sees the pointer and the
        /// count.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "UPDATEEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int UPDATEEXPRESSION(ref DBID expressionHandle, Int32 updateDataSz, byte[] updateData);


        /// <summary>
        /// Table counterpart of EVALUATEEXPRALLOCDATA2, used to step to the next occurrence. It has
        /// no SubscriptInfo argument, so its argument list differs from the other evaluate calls.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "NEXTTABLEEXPRALLOCDATA2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEXTTABLEEXPRALLOCDATA2(
            ref DBID expressionHandle,
            ref IntPtr formattedName,
            ref UInt32 rawDataSz,
            IntPtr rawData,
            ref UInt32 formattedDataSize,
            ref IntPtr formattedData,
            ref ExpressionTypeAttribs exprTypeAttribs,
            ref IntPtr typeDescription,
            ref UInt32 rawBufferSz,
            ref ExpressionExtraDetail extraDetail
        );


        /// <summary>
        /// maxWait limits how long the engine waits while shutting down.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGTERMINATE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGTERMINATE(int maxWait);

        /// <summary>
        /// Moves count statement frames from frameId and writes the result to frame, memory the
        /// caller supplies.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SEEKSTMTFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SEEKSTMTFRAME(ref DBID frameId, int count, IntPtr frame);

        /// <summary>
        /// isSame receives the result of comparing the frame with the given source position.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "COMPARESAMEFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int COMPARESAMEFRAME(
            ref DBID frameId, string sourceFile, UInt32 line, UInt32 column, ref UInt32 isSame);

        /// <summary>
        /// failText must point to a buffer the caller owns, which receives the failure text.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETFAILCODE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETFAILCODE(ref DBID eventId, ref COMP4X error, IntPtr failText);

        /// <summary>
        /// failText must point to a buffer the caller owns. It follows the same pattern as
        /// EVENTGETFAILCODE.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETCCIERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETCCIERRORINFO(ref DBID eventId, ref COMP4X error, IntPtr failText);



        /// <summary>
        /// FIRSTCODECONTEXT and NEXTCODECONTEXT work as a pair. The first call returns the first
        /// code context for a source position, and later calls with the same arguments return the
        /// rest.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "FIRSTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FIRSTCODECONTEXT(ref Int64 processHandle, string sourceFile, ref CobolExpressionContext expressionContext,
            UInt32 line, UInt32 column, IntPtr frame);

        /// <summary>
        /// Call only after FIRSTCODECONTEXT with the same file, line and column.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "NEXTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEXTCODECONTEXT(ref Int64 processHandle, string sourceFile, ref CobolExpressionContext expressionContext,
            UInt32 line, UInt32 column, IntPtr frame);

        /// <summary>
        /// Check this before SETNEXTSTMT. canSet reports whether execution can move from frameId to
        /// frameIdSet.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "CANSETNEXTSTMT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CANSETNEXTSTMT(ref DBID frameId, ref DBID frameIdSet, ref COMP4X canSet);

        /// <summary>
        /// Moves the execution point to the frame that CANSETNEXTSTMT accepted.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETNEXTSTMT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETNEXTSTMT(ref DBID frameIdSet);

        /// <summary>
        /// symbolFlags is passed by reference, so the engine may write it back.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "SETSYMBOLPATH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETSYMBOLPATH(ref Int64 processHandle, 
            string symbolPath,
            string symbolCache,
            ref COMP4X symbolFlags);

        /// <summary>
        /// moduleInfo must point to a block the caller allocates.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETMODULEINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETMODULEINFO(ref DBID eventId, IntPtr moduleInfo);


        /// <summary>
        /// debugStringInfo must point to a block the caller allocates.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "EVENTGETDEBUGSTRINGINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETDEBUGSTRINGINFO(ref DBID eventId, IntPtr debugStringInfo);

        /// <summary>
        /// The engine returns a pointer it allocates in regionList. Nothing in this class frees it.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESLISTREGIONS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESLISTREGIONS(
            string repositoryPath,
            out  IntPtr regionList);


        /// <summary>
        /// Same as DEBUGESLISTREGIONS, filtered by serviceClass.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGSERVICELISTREGIONS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSERVICELISTREGIONS(
            int serviceClass,
            string repositoryPath,
            out IntPtr regionList);


        /// <summary>
        /// Each GET...MATCHID call registers a selection of work in a server region and writes an
        /// id to pMatchId, a buffer the caller supplies. DEBUGESDELETEMATCH removes the match for
        /// the process.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESGETCICSMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETCICSMATCHID(ref Int64 processHandle,
            string regionName,
            string userId,
            string termId,
            string transactionId,
            string program,
            IntPtr pMatchId);

        /// <summary>
        /// Web service variant. The match is selected by service name and client IP.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESGETWSMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETWSMATCHID(ref Int64 processHandle,
            string regionName,
            string serviceName,
            string clientIP,
            IntPtr pMatchId);

        /// <summary>
        /// JCL variant. The match is selected by job id, number, step and program.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESGETJCLMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETJCLMATCHID(ref Int64 processHandle,
            string regionName,
            string jobId,
            string jobNumber,
            string jobStep,
            string program,
            IntPtr pMatchId);

        /// <summary>
        /// IMS variant. It matches psb where the CICS variant matches program.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESGETIMSMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETIMSMATCHID(ref Int64 processHandle,
            string regionName,
            string userId,
            string termId,
            string transactionId,
            string psb,
            IntPtr pMatchId);

        /// <summary>
        /// Matches any work in the named region.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESGETANYMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETANYMATCHID(ref Int64 processHandle,
            string regionName,
            IntPtr pMatchId);


        /// <summary>
        /// Takes the endpoint as a string and needs no process handle, so it can be called before a
        /// session exists.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESISDEBUGENABLED", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESISDEBUGENABLED(string endPoint);

        /// <summary>
        /// Returns the bit size the endpoint reports. The caller can use it to choose between
        /// 32-bit and 64-bit handling.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESGETBITSIZE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETBITSIZE(string endPoint);

        

        /// <summary>
        /// Leaves the process running and ends the debug connection to it, unlike DEBUGSTOP.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGDETACH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGDETACH(ref Int64 processHandle);

        /// <summary>
        /// Removes the match that an earlier GET...MATCHID call registered for this process.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGESDELETEMATCH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESDELETEMATCH(ref Int64 processHandle);


        /// <summary>
        /// Same role as EVENTGETFRAMEENUM, for a thread chosen by the caller.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "THREADGETFRAMEENUM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADGETFRAMEENUM(ref Int64 processHandle, ref DBID threadId, ref DBID frameEnum);

        /// <summary>
        /// Fills a ThreadDetails structure the caller supplies.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "THREADGETDETAILS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADGETDETAILS(ref DBID threadId, ref ThreadDetails threadDetails);

        /// <summary>
        /// THREADFREEZE and THREADTHAW should be used in pairs, so a thread is not left suspended.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "THREADFREEZE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADFREEZE(ref DBID threadId);

        [DllImport(@"cobdebugengine.dll", EntryPoint = "THREADTHAW", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADTHAW(ref DBID threadId);

        /// <summary>
        /// Every argument is passed by reference. On return, linkRawDataSize may hold the number of
        /// bytes actually read, and linkResultRawData must hold at least the requested size.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGREADMEM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGREADMEM(ref UInt32 linkFlags, ref Int64 linkProcessHandle, ref DBID linkThreadDBID,
            ref UInt64 linkRawDataAddress, ref UInt32 linkRawDataSize, IntPtr linkResultRawData);

        /// <summary>
        /// Same argument layout as DEBUGREADMEM. The buffer supplies the bytes to write.
        /// </summary>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "DEBUGWRITEMEM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGWRITEMEM(ref UInt32 linkFlags, ref Int64 linkProcessHandle, ref DBID linkThreadDBID,
            ref UInt64 linkRawDataAddress, ref UInt32 linkRawDataSize, IntPtr linkResultRawData);

        /// <summary>
        /// Get the list of processes attached to the current debug context.
        /// </summary>
        /// <param name="processHandle">Reference to process handle</param>
        /// <param name="processlistInfo">Preassigned memory for the processlist structure describing the attached processes</param>
        /// <returns></returns>
        /// <remarks>This call will fill out the process list which is an array of size DebugProcessListInfo::NumberOfActiveProcesses.
        /// Note that BD cannot have more than one attached process at any one time</remarks>
        [DllImport(@"cobdebugengine.dll", EntryPoint = "GETPROCESSLIST", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETPROCESSLIST(
            ref Int64 processHandle,
            IntPtr processlistInfo
        );
    }
}
