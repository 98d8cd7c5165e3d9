/*
 * Declares the main debugging surface of cobdebugengine64.dll, covering process start, stepping,
 * stopping and detaching, event details, stack frames, expression parsing and evaluation,
 * breakpoints, threads, raw memory and region match IDs. String arguments use default ANSI
 * marshalling, which copies each string into a temporary null-terminated buffer for the call, and
 * characters outside that code page can be altered in the conversion. Handles and DBIDs are mostly
 * passed by reference, so the engine can read and update the caller's variable. Each int result is
 * passed straight back to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.Native
{
    public static class cobdebugengine64_R3
    {
        /// <summary>
        /// rtsEnvBlock is a raw pointer, so the caller builds that block in unmanaged memory.
        /// processHandle is passed by address so the engine can write into the caller's Int64. The
        /// same delegate-lifetime rule applies here as for DEBUGINIT. cobdebugengine64_R4 binds the
        /// same export with byte[] arguments instead.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGSTART", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTART(string executableName, string parameters, string environmentVars, string workingDirectory, string debugOptions, IntPtr rtsEnvBlock, ref Int64 processHandle, EngineEventCallBack eventData, EngineEventTextCallBack getLine);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGCLOSEREMOTE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGCLOSEREMOTE(ref Int64 processHandle);
        /// <summary>
        /// The real process and thread ID queries share one shape: an event DBID in, and a COMP8X
        /// written back by reference.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETREALPROCESSID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETREALPROCESSID(ref DBID eventId, ref COMP8X realId);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETREALTHREADID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETREALTHREADID(ref DBID eventId, ref COMP8X realId);
        /// <summary>
        /// The error code is a single byte returned by reference. errorText is a caller-supplied
        /// buffer that the engine fills.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETRTSERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETRTSERRORINFO(ref DBID eventId, ref byte errorCode, IntPtr errorText);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETFUNCERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETFUNCERRORINFO(ref DBID eventId, ref COMP4X errorCode);
        [DllImport("cobdebugengine64.dll", EntryPoint = "CLEARSYNCEVENT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CLEARSYNCEVENT(ref DBID eventId);
        [DllImport("cobdebugengine64.dll", EntryPoint = "FREECONTEXTID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FREECONTEXTID(ref DBID eventId);
        /// <summary>
        /// Frame walking uses a frame-enumerator DBID written here from an event
        /// (THREADGETFRAMEENUM gives one from a thread instead), which GETFRAMECOUNT and
        /// GETNEXTFRAME then take.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETFRAMEENUM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETFRAMEENUM(ref DBID eventId, ref DBID frameEnum);
        /// <summary>
        /// The enumerator is the only argument, so the int return is the only value this call
        /// produces.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETFRAMECOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETFRAMECOUNT(ref DBID frameEnum);
        /// <summary>
        /// frameCount is by reference, so both sides can read and change it. frames is a by-value
        /// pointer to a buffer the caller owns, into which the engine writes.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETNEXTFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETNEXTFRAME(ref DBID frameEnum, ref COMP4X frameCount, IntPtr frames);
        /// <summary>
        /// stepKind and stepUnit are marshalled as single bytes, and the thread is named by a DBID
        /// rather than by the process handle alone.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGSTEP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTEP(ref Int64 processHandle, ref DBID threadId, byte stepKind, byte stepUnit);
        /// <summary>
        /// debugExitProcedure is passed as one byte by value.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGSTOP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSTOP(ref Int64 processHandle, byte debugExitProcedure);
        /// <summary>
        /// Execute, interrupt and continue each take only the process handle.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGEXECUTE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGEXECUTE(ref Int64 processHandle);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGINTERRUPT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGINTERRUPT(ref Int64 processHandle);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGCONTINUE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGCONTINUE(ref Int64 processHandle);
        /// <summary>
        /// parseFlags and radix go by value. expressionHandle is by reference so the engine can set
        /// it for the evaluation calls that follow. parseErrorText must point at a caller-allocated
        /// buffer.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "PARSEEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int PARSEEXPRESSION(UInt32 parseFlags, UInt32 radix, ref Int64 processHandle, ref CobolExpressionContext expressionContext, string parseString, ref DBID expressionHandle, IntPtr parseErrorText);
        /// <summary>
        /// The ref IntPtr outputs (formattedName, formattedData, typeDescription) let the engine
        /// return pointers it chooses. rawData is a by-value pointer, so raw bytes go only into the
        /// caller's buffer. The size parameters are by reference so both sides can read and update
        /// them.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVALUATEEXPRALLOCDATA", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVALUATEEXPRALLOCDATA(ref DBID expressionHandle, ref IntPtr formattedName, ref UInt32 rawDataSz, IntPtr rawData, ref UInt32 formattedDataSize, ref IntPtr formattedData, ref ExpressionTypeAttribs exprTypeAttribs, ref IntPtr typeDescription, ref SubscriptInfo subscriptInfo, ref UInt32 rawBufferSz);
        /// <summary>
        /// This has the same parameters as EVALUATEEXPRALLOCDATA plus a trailing
        /// ExpressionExtraDetail, which is also by reference.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVALUATEEXPRALLOCDATA2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVALUATEEXPRALLOCDATA2(ref DBID expressionHandle, ref IntPtr formattedName, ref UInt32 rawDataSz, IntPtr rawData, ref UInt32 formattedDataSize, ref IntPtr formattedData, ref ExpressionTypeAttribs exprTypeAttribs, ref IntPtr typeDescription, ref SubscriptInfo subscriptInfo, ref UInt32 rawBufferSz, ref ExpressionExtraDetail extraDetail);
        /// <summary>
        /// This takes a handle from a previous parse plus a by-value rawOffset, and returns only
        /// raw and formatted data without type attributes.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETMOREEXPRALLOCDATA2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETMOREEXPRALLOCDATA2(ref DBID expressionHandle, UInt32 rawOffset, ref UInt32 rawDataSz, IntPtr rawData, ref UInt32 formattedDataSize, ref IntPtr formattedData);
        /// <summary>
        /// pendingContext is by reference so the engine can fill in a DBID. The bind, delete,
        /// enable, pass-count, hit-count and condition calls below all take a breakpoint DBID.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "CREATEPENDINGBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CREATEPENDINGBP(ref Int64 processHandle, ref PendingBPContext pendingBPStruct, ref DBID pendingContext, string statement, string expressionName);
        [DllImport("cobdebugengine64.dll", EntryPoint = "BINDPENDINGBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int BINDPENDINGBP(ref Int64 processHandle, ref DBID pendingBPDBID);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DELETEPENDINGBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DELETEPENDINGBP(ref Int64 processHandle, ref DBID pendingBPDBID);
        /// <summary>
        /// Unlike BINDPENDINGBP and DELETEPENDINGBP, this call takes no process handle, only the
        /// breakpoint DBID and an int flag.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "ENABLEBP", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ENABLEBP(ref DBID pendingBPDBID, int flag);
        /// <summary>
        /// BPInfo is a by-value pointer, so the engine writes breakpoint details into memory the
        /// caller supplies. EVENTGETBPERRORINFO uses the same shape.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETBPINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPINFO(ref DBID eventInfo, IntPtr BPInfo);
        /// <summary>
        /// One call returns two DBIDs (pending and bound) and a reason byte, all by reference.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETBREAKUNBINDINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBREAKUNBINDINFO(ref DBID eventInfo, ref DBID pendingContext, ref DBID boundContext, ref byte unboundReason);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETBPERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETBPERRORINFO(ref DBID eventInfo, IntPtr BPInfo);
        /// <summary>
        /// style and count go by value. GETHITCOUNT reads the count back through a ref UInt32.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETPASSCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETPASSCOUNT(ref DBID pendingHandle, UInt32 style, UInt32 count);
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETHITCOUNT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETHITCOUNT(ref DBID pendingHandle, ref UInt32 count);
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETBPCONDITION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETBPCONDITION(ref Int64 processHandle, ref DBID bpID, UInt32 style, string bpStatement, IntPtr errorTextPtr);
        /// <summary>
        /// CHILDEXPRESSION and BROTHEREXPRESSION take only the handle, by reference, so the engine
        /// can change the caller's handle in place.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "CHILDEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CHILDEXPRESSION(ref DBID expressionHandle);
        [DllImport("cobdebugengine64.dll", EntryPoint = "BROTHEREXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int BROTHEREXPRESSION(ref DBID expressionHandle);
        /// <summary>
        /// The native side receives only a pointer to the array's first element, so updateDataSz
        /// must not exceed updateData.Length.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "UPDATEEXPRESSION", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int UPDATEEXPRESSION(ref DBID expressionHandle, int updateDataSz, byte[] updateData);
        /// <summary>
        /// This matches EVALUATEEXPRALLOCDATA2 without the SubscriptInfo parameter.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "NEXTTABLEEXPRALLOCDATA2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEXTTABLEEXPRALLOCDATA2(ref DBID expressionHandle, ref IntPtr formattedName, ref UInt32 rawDataSz, IntPtr rawData, ref UInt32 formattedDataSize, ref IntPtr formattedData, ref ExpressionTypeAttribs exprTypeAttribs, ref IntPtr typeDescription, ref UInt32 rawBufferSz, ref ExpressionExtraDetail extraDetail);
        /// <summary>
        /// This takes no process handle, only a wait value.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGTERMINATE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGTERMINATE(int maxWait);
        /// <summary>
        /// count is a signed int, and frame is a caller-owned output buffer.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "SEEKSTMTFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SEEKSTMTFRAME(ref DBID frameId, int count, IntPtr frame);
        /// <summary>
        /// The same-frame answer comes back in a ref UInt32, not through the int return.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "COMPARESAMEFRAME", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int COMPARESAMEFRAME(ref DBID frameId, string sourceFile, UInt32 line, UInt32 column, ref UInt32 isSame);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETFAILCODE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETFAILCODE(ref DBID eventId, ref COMP4X error, IntPtr failText);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETCCIERRORINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETCCIERRORINFO(ref DBID eventId, ref COMP4X error, IntPtr failText);
        /// <summary>
        /// FIRSTCODECONTEXT and NEXTCODECONTEXT have identical signatures. Each writes into the
        /// caller's frame buffer and updates expressionContext by reference.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "FIRSTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int FIRSTCODECONTEXT(ref Int64 processHandle, string sourceFile, ref CobolExpressionContext expressionContext, UInt32 line, UInt32 column, IntPtr frame);
        [DllImport("cobdebugengine64.dll", EntryPoint = "NEXTCODECONTEXT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int NEXTCODECONTEXT(ref Int64 processHandle, string sourceFile, ref CobolExpressionContext expressionContext, UInt32 line, UInt32 column, IntPtr frame);
        /// <summary>
        /// The answer is written to canSet, while SETNEXTSTMT takes only the target frame DBID.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "CANSETNEXTSTMT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CANSETNEXTSTMT(ref DBID frameId, ref DBID frameIdSet, ref COMP4X canSet);
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETNEXTSTMT", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETNEXTSTMT(ref DBID frameIdSet);
        /// <summary>
        /// symbolFlags is by reference, so the engine can both read and update it.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "SETSYMBOLPATH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SETSYMBOLPATH(ref Int64 processHandle, string symbolPath, string symbolCache, ref COMP4X symbolFlags);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETMODULEINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETMODULEINFO(ref DBID eventId, IntPtr moduleInfo);
        [DllImport("cobdebugengine64.dll", EntryPoint = "EVENTGETDEBUGSTRINGINFO", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETDEBUGSTRINGINFO(ref DBID eventId, IntPtr debugStringInfo);
        /// <summary>
        /// With out IntPtr, the engine sets the pointer and the caller's prior value is not passed
        /// in.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESLISTREGIONS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESLISTREGIONS(string repositoryPath, out IntPtr regionList);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGSERVICELISTREGIONS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGSERVICELISTREGIONS(int serviceClass, string repositoryPath, out IntPtr regionList);
        /// <summary>
        /// The match-ID calls all write into a caller-allocated pMatchId buffer and differ only in
        /// their string filters.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESGETCICSMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETCICSMATCHID(ref Int64 processHandle, string regionName, string userId, string termId, string transactionId, string program, IntPtr pMatchId);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESGETWSMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETWSMATCHID(ref Int64 processHandle, string regionName, string serviceName, string clientIP, IntPtr pMatchId);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESGETJCLMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETJCLMATCHID(ref Int64 processHandle, string regionName, string jobId, string jobNumber, string jobStep, string program, IntPtr pMatchId);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESGETIMSMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETIMSMATCHID(ref Int64 processHandle, string regionName, string userId, string termId, string transactionId, string psb, IntPtr pMatchId);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESGETANYMATCHID", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETANYMATCHID(ref Int64 processHandle, string regionName, IntPtr pMatchId);
        /// <summary>
        /// DEBUGESISDEBUGENABLED and DEBUGESGETBITSIZE take only an endpoint string, so the int
        /// return is their only result.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESISDEBUGENABLED", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESISDEBUGENABLED(string endPoint);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESGETBITSIZE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESGETBITSIZE(string endPoint);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGDETACH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGDETACH(ref Int64 processHandle);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGESDELETEMATCH", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGESDELETEMATCH(ref Int64 processHandle);
        [DllImport("cobdebugengine64.dll", EntryPoint = "THREADGETFRAMEENUM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADGETFRAMEENUM(ref Int64 processHandle, ref DBID threadId, ref DBID frameEnum);
        /// <summary>
        /// ThreadDetails is by reference, so the engine fills the caller's instance.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "THREADGETDETAILS", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADGETDETAILS(ref DBID threadId, ref ThreadDetails threadDetails);
        /// <summary>
        /// THREADFREEZE and THREADTHAW share one shape, taking only a thread DBID.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "THREADFREEZE", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADFREEZE(ref DBID threadId);
        [DllImport("cobdebugengine64.dll", EntryPoint = "THREADTHAW", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int THREADTHAW(ref DBID threadId);
        /// <summary>
        /// DEBUGREADMEM and DEBUGWRITEMEM have identical signatures, with every scalar passed by
        /// reference. The data buffer is a by-value pointer to memory the caller owns.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGREADMEM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGREADMEM(ref UInt32 linkFlags, ref Int64 linkProcessHandle, ref DBID linkThreadDBID, ref UInt64 linkRawDataAddress, ref UInt32 linkRawDataSize, IntPtr linkResultRawData);
        [DllImport("cobdebugengine64.dll", EntryPoint = "DEBUGWRITEMEM", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DEBUGWRITEMEM(ref UInt32 linkFlags, ref Int64 linkProcessHandle, ref DBID linkThreadDBID, ref UInt64 linkRawDataAddress, ref UInt32 linkRawDataSize, IntPtr linkResultRawData);
        /// <summary>
        /// processlistInfo is a caller-supplied buffer.
        /// </summary>
        [DllImport("cobdebugengine64.dll", EntryPoint = "GETPROCESSLIST", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GETPROCESSLIST(ref Int64 processHandle, IntPtr processlistInfo);

    }
}
