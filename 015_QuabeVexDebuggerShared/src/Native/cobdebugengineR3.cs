/*
 * Gives the rest of the assembly one set of entry points into a native debug engine that works in
 * both 32-bit and 64-bit processes. Each delegate type fixes one call signature, and each static
 * field holds one callable of that type. The static constructor fills every field from either
 * cobdebugengine64_R3 or cobdebugengine32_R3, depending on the width of the running process, so
 * the choice is made once and callers never name either width-specific class. Handles carry state
 * between calls: a process handle passed as a ref long, and DBID values produced by one call, are
 * passed back into later ones. Every delegate returns an int.
 */
using System;



namespace QuabeVex.Debugger.Shared.Native
{
    /// <summary>
    /// cobdebugengineR3
    /// </summary>
	public static class cobdebugengineR3
	{
		/// <summary>
		/// Takes a process handle and the DBID of a pending breakpoint, both by reference.
		/// _DELETEPENDINGBP has the same parameter list, while _ENABLEBP, _GETHITCOUNT and
		/// _SETPASSCOUNT take only a breakpoint DBID with no process handle.
		/// </summary>
		internal delegate int _BINDPENDINGBP(ref long processHandle, ref DBID pendingBPDBID);

		internal delegate int _BROTHEREXPRESSION(ref DBID expressionHandle);

		/// <summary>
		/// frameIdSet is the same argument that _SETNEXTSTMT takes on its own. canSet comes back
		/// through a COMP4X passed by reference, apart from the int return value.
		/// </summary>
		internal delegate int _CANSETNEXTSTMT(ref DBID frameId, ref DBID frameIdSet, ref COMP4X canSet);

		internal delegate int _CHILDEXPRESSION(ref DBID expressionHandle);

		internal delegate int _CLEARSYNCEVENT(ref DBID eventId);

		/// <summary>
		/// The source file, line and column go in by value, and the comparison result comes back
		/// through the uint isSame passed by reference, not as a bool.
		/// </summary>
		internal delegate int _COMPARESAMEFRAME(ref DBID frameId, string sourceFile, uint line, uint column, ref uint isSame);

		/// <summary>
		/// Takes a PendingBPContext structure and a DBID named pendingContext by reference, plus a
		/// statement and an expression name as strings. _EVENTGETBREAKUNBINDINFO reports a DBID
		/// under the same name.
		/// </summary>
		internal delegate int _CREATEPENDINGBP(ref long processHandle, ref PendingBPContext pendingBPStruct, ref DBID pendingContext, string statement, string expressionName);

		internal delegate int _DEBUGCLOSEREMOTE(ref long processHandle);

		internal delegate int _DEBUGCONTINUE(ref long processHandle);

		internal delegate int _DEBUGDETACH(ref long processHandle);

		internal delegate int _DEBUGESDELETEMATCH(ref long processHandle);

		/// <summary>
		/// pMatchId is a pointer passed by value, so the native side can only write through it and
		/// cannot replace it; the caller must have memory at that address before the call. The
		/// CICS, IMS, JCL and WS variants share this leading process handle and region name and
		/// this trailing pointer, and differ only in the strings between them.
		/// </summary>
		internal delegate int _DEBUGESGETANYMATCHID(ref long processHandle, string regionName, nint pMatchId);

		/// <summary>
		/// This delegate and _DEBUGESISDEBUGENABLED take only an endpoint string, with no handle or
		/// output parameter, so whatever they report arrives as the int return value.
		/// </summary>
		internal delegate int _DEBUGESGETBITSIZE(string endPoint);

		internal delegate int _DEBUGESGETCICSMATCHID(ref long processHandle, string regionName, string userId, string termId, string transactionId, string program, nint pMatchId);

		internal delegate int _DEBUGESGETIMSMATCHID(ref long processHandle, string regionName, string userId, string termId, string transactionId, string psb, nint pMatchId);

		internal delegate int _DEBUGESGETJCLMATCHID(ref long processHandle, string regionName, string jobId, string jobNumber, string jobStep, string program, nint pMatchId);

		internal delegate int _DEBUGESGETWSMATCHID(ref long processHandle, string regionName, string serviceName, string clientIP, nint pMatchId);

		internal delegate int _DEBUGESISDEBUGENABLED(string endPoint);

		/// <summary>
		/// regionList is an out nint, so the native side sets the pointer itself and the caller
		/// supplies no buffer. The address received points to native memory, which the garbage
		/// collector does not track.
		/// </summary>
		internal delegate int _DEBUGESLISTREGIONS(string repositoryPath, out nint regionList);

		internal delegate int _DEBUGEXECUTE(ref long processHandle);

		internal delegate int _DEBUGINTERRUPT(ref long processHandle);

		/// <summary>
		/// Memory read and write share this exact signature. The address is a ulong in processes of
		/// either width, while linkResultRawData is a pointer-sized nint passed by value, so the
		/// bytes move through the caller's buffer at that address and never through the pointer
		/// itself.
		/// </summary>
		internal delegate int _DEBUGREADMEM(ref uint linkFlags, ref long linkProcessHandle, ref DBID linkThreadDBID, ref ulong linkRawDataAddress, ref uint linkRawDataSize, nint linkResultRawData);

		/// <summary>
		/// Same shape as _DEBUGESLISTREGIONS, with an int service class in front and the list
		/// pointer again set by the native side through out.
		/// </summary>
		internal delegate int _DEBUGSERVICELISTREGIONS(int serviceClass, string repositoryPath, out nint regionList);

		/// <summary>
		/// The launch inputs come first, and the process handle is passed by reference so the
		/// native side can write it into the caller's variable, which later calls then pass back.
		/// The two callbacks are marshaled to native function pointers. A marshaled pointer does
		/// not keep its managed delegate alive, so the caller must hold references to both
		/// delegates for as long as the engine may call them.
		/// </summary>
		internal delegate int _DEBUGSTART(string executableName, string parameters, string environmentVars, string workingDirectory, string debugOptions, nint rtsEnvBlock, ref long processHandle, EngineEventCallBack eventData, EngineEventTextCallBack getLine);

		/// <summary>
		/// stepKind and stepUnit are single bytes passed by value, and the thread DBID goes
		/// alongside the process handle.
		/// </summary>
		internal delegate int _DEBUGSTEP(ref long processHandle, ref DBID threadId, byte stepKind, byte stepUnit);

		internal delegate int _DEBUGSTOP(ref long processHandle, byte debugExitProcedure);

		/// <summary>
		/// Unlike the stop, detach and close-remote calls, this takes no process handle at all,
		/// only an int wait limit.
		/// </summary>
		internal delegate int _DEBUGTERMINATE(int maxWait);

		internal delegate int _DEBUGWRITEMEM(ref uint linkFlags, ref long linkProcessHandle, ref DBID linkThreadDBID, ref ulong linkRawDataAddress, ref uint linkRawDataSize, nint linkResultRawData);

		internal delegate int _DELETEPENDINGBP(ref long processHandle, ref DBID pendingBPDBID);

		internal delegate int _ENABLEBP(ref DBID pendingBPDBID, int flag);

		/// <summary>
		/// Mixes two output styles. formattedName, formattedData and typeDescription are nint
		/// passed by reference, so the native side hands back its own pointers. rawData is a
		/// pointer passed by value, so raw bytes land only in a buffer the caller already owns,
		/// with its size passed by reference in rawDataSz.
		/// </summary>
		internal delegate int _EVALUATEEXPRALLOCDATA(ref DBID expressionHandle, ref nint formattedName, ref uint rawDataSz, nint rawData, ref uint formattedDataSize, ref nint formattedData, ref ExpressionTypeAttribs exprTypeAttribs, ref nint typeDescription, ref SubscriptInfo subscriptInfo, ref uint rawBufferSz);

		/// <summary>
		/// The same call as _EVALUATEEXPRALLOCDATA with one more parameter, an
		/// ExpressionExtraDetail passed by reference at the end. The constructor binds both
		/// versions.
		/// </summary>
		internal delegate int _EVALUATEEXPRALLOCDATA2(ref DBID expressionHandle, ref nint formattedName, ref uint rawDataSz, nint rawData, ref uint formattedDataSize, ref nint formattedData, ref ExpressionTypeAttribs exprTypeAttribs, ref nint typeDescription, ref SubscriptInfo subscriptInfo, ref uint rawBufferSz, ref ExpressionExtraDetail extraDetail);

		/// <summary>
		/// Shares its signature with _EVENTGETBPERRORINFO: an event DBID, and a by-value pointer
		/// through which the native side writes into caller memory.
		/// </summary>
		internal delegate int _EVENTGETBPERRORINFO(ref DBID eventInfo, nint BPInfo);

		internal delegate int _EVENTGETBPINFO(ref DBID eventInfo, nint BPInfo);

		/// <summary>
		/// Gives three results through by-reference parameters: the pending and bound context
		/// DBIDs, and a one-byte unbound reason.
		/// </summary>
		internal delegate int _EVENTGETBREAKUNBINDINFO(ref DBID eventInfo, ref DBID pendingContext, ref DBID boundContext, ref byte unboundReason);

		internal delegate int _EVENTGETCCIERRORINFO(ref DBID eventId, ref COMP4X error, nint failText);

		internal delegate int _EVENTGETDEBUGSTRINGINFO(ref DBID eventId, nint debugStringInfo);

		/// <summary>
		/// Same parameter list as _EVENTGETCCIERRORINFO: an event DBID, a COMP4X error code by
		/// reference, and a by-value text pointer into a caller buffer.
		/// </summary>
		internal delegate int _EVENTGETFAILCODE(ref DBID eventId, ref COMP4X error, nint failText);

		/// <summary>
		/// Frame walking chains calls. This delegate, or _THREADGETFRAMEENUM, takes a frameEnum
		/// DBID by reference, and that DBID is what _GETFRAMECOUNT and _GETNEXTFRAME then receive.
		/// </summary>
		internal delegate int _EVENTGETFRAMEENUM(ref DBID eventId, ref DBID frameEnum);

		internal delegate int _EVENTGETFUNCERRORINFO(ref DBID eventId, ref COMP4X errorCode);

		internal delegate int _EVENTGETMODULEINFO(ref DBID eventId, nint moduleInfo);

		/// <summary>
		/// The real process and thread ids use COMP8X, whereas the error codes and counts elsewhere
		/// use COMP4X.
		/// </summary>
		internal delegate int _EVENTGETREALPROCESSID(ref DBID eventId, ref COMP8X realId);

		internal delegate int _EVENTGETREALTHREADID(ref DBID eventId, ref COMP8X realId);

		internal delegate int _EVENTGETRTSERRORINFO(ref DBID eventId, ref byte errorCode, nint errorText);

		/// <summary>
		/// _NEXTCODECONTEXT has the identical parameter list, with line and column by value and the
		/// frame as a by-value pointer into caller memory.
		/// </summary>
		internal delegate int _FIRSTCODECONTEXT(ref long processHandle, string sourceFile, ref CobolExpressionContext expressionContext, uint line, uint column, nint frame);

		internal delegate int _FREECONTEXTID(ref DBID eventId);

		internal delegate int _GETFRAMECOUNT(ref DBID frameEnum);

		internal delegate int _GETHITCOUNT(ref DBID pendingHandle, ref uint count);

		/// <summary>
		/// Takes a raw offset in place of the name, type and subscript outputs of the evaluate
		/// calls, and reuses their raw and formatted output parameters for the same expression
		/// handle.
		/// </summary>
		internal delegate int _GETMOREEXPRALLOCDATA2(ref DBID expressionHandle, uint rawOffset, ref uint rawDataSz, nint rawData, ref uint formattedDataSize, ref nint formattedData);

		/// <summary>
		/// frameCount is passed by reference next to a by-value frames pointer, so the frame
		/// records go into a caller buffer.
		/// </summary>
		internal delegate int _GETNEXTFRAME(ref DBID frameEnum, ref COMP4X frameCount, nint frames);

		/// <summary>
		/// The process list is written through a pointer passed by value, so the caller supplies
		/// the memory.
		/// </summary>
		internal delegate int _GETPROCESSLIST(ref long processHandle, nint processlistInfo);

		internal delegate int _NEXTCODECONTEXT(ref long processHandle, string sourceFile, ref CobolExpressionContext expressionContext, uint line, uint column, nint frame);

		/// <summary>
		/// Matches _EVALUATEEXPRALLOCDATA2 except that it has no SubscriptInfo parameter.
		/// </summary>
		internal delegate int _NEXTTABLEEXPRALLOCDATA2(ref DBID expressionHandle, ref nint formattedName, ref uint rawDataSz, nint rawData, ref uint formattedDataSize, ref nint formattedData, ref ExpressionTypeAttribs exprTypeAttribs, ref nint typeDescription, ref uint rawBufferSz, ref ExpressionExtraDetail extraDetail);

		/// <summary>
		/// Turns a string into an expression DBID. Flags and radix go in by value, the process
		/// handle and CobolExpressionContext by reference, and parseErrorText is a by-value pointer
		/// to a caller buffer. That DBID is the handle taken by the evaluate, child, brother and
		/// update calls.
		/// </summary>
		internal delegate int _PARSEEXPRESSION(uint parseFlags, uint radix, ref long processHandle, ref CobolExpressionContext expressionContext, string parseString, ref DBID expressionHandle, nint parseErrorText);

		internal delegate int _SEEKSTMTFRAME(ref DBID frameId, int count, nint frame);

		/// <summary>
		/// The condition text goes in as a string, and any error text goes through errorTextPtr, a
		/// pointer passed by value into caller memory.
		/// </summary>
		internal delegate int _SETBPCONDITION(ref long processHandle, ref DBID bpID, uint style, string bpStatement, nint errorTextPtr);

		internal delegate int _SETNEXTSTMT(ref DBID frameIdSet);

		internal delegate int _SETPASSCOUNT(ref DBID pendingHandle, uint style, uint count);

		/// <summary>
		/// Symbol flags are passed by reference as a COMP4X after the path and cache strings.
		/// </summary>
		internal delegate int _SETSYMBOLPATH(ref long processHandle, string symbolPath, string symbolCache, ref COMP4X symbolFlags);

		internal delegate int _THREADFREEZE(ref DBID threadId);

		internal delegate int _THREADGETDETAILS(ref DBID threadId, ref ThreadDetails threadDetails);

		internal delegate int _THREADGETFRAMEENUM(ref long processHandle, ref DBID threadId, ref DBID frameEnum);

		internal delegate int _THREADTHAW(ref DBID threadId);

		/// <summary>
		/// The byte count travels separately from the array, so the caller must keep updateDataSz
		/// consistent with updateData.
		/// </summary>
		internal delegate int _UPDATEEXPRESSION(ref DBID expressionHandle, int updateDataSz, byte[] updateData);

		/// <summary>
		/// Each field starts null and is set by the static constructor, which the runtime runs
		/// before any field is first read. Adding an entry point takes a delegate type, a field and
		/// an assignment in both constructor branches. A field missing from one branch stays null
		/// in processes of that width and throws NullReferenceException when invoked.
		/// </summary>
		internal static cobdebugengineR3._DEBUGSTART DEBUGSTART;

		internal static cobdebugengineR3._DEBUGCLOSEREMOTE DEBUGCLOSEREMOTE;

		internal static cobdebugengineR3._EVENTGETREALPROCESSID EVENTGETREALPROCESSID;

		internal static cobdebugengineR3._EVENTGETREALTHREADID EVENTGETREALTHREADID;

		internal static cobdebugengineR3._EVENTGETRTSERRORINFO EVENTGETRTSERRORINFO;

		internal static cobdebugengineR3._EVENTGETFUNCERRORINFO EVENTGETFUNCERRORINFO;

		internal static cobdebugengineR3._CLEARSYNCEVENT CLEARSYNCEVENT;

		internal static cobdebugengineR3._FREECONTEXTID FREECONTEXTID;

		internal static cobdebugengineR3._EVENTGETFRAMEENUM EVENTGETFRAMEENUM;

		internal static cobdebugengineR3._GETFRAMECOUNT GETFRAMECOUNT;

		internal static cobdebugengineR3._GETNEXTFRAME GETNEXTFRAME;

		internal static cobdebugengineR3._DEBUGSTEP DEBUGSTEP;

		internal static cobdebugengineR3._DEBUGSTOP DEBUGSTOP;

		internal static cobdebugengineR3._DEBUGEXECUTE DEBUGEXECUTE;

		internal static cobdebugengineR3._DEBUGINTERRUPT DEBUGINTERRUPT;

		internal static cobdebugengineR3._DEBUGCONTINUE DEBUGCONTINUE;

		internal static cobdebugengineR3._PARSEEXPRESSION PARSEEXPRESSION;

		/// <summary>
		/// Both evaluate versions are bound, so callers choose between them by whether they need
		/// the ExpressionExtraDetail output.
		/// </summary>
		internal static cobdebugengineR3._EVALUATEEXPRALLOCDATA EVALUATEEXPRALLOCDATA;

		internal static cobdebugengineR3._EVALUATEEXPRALLOCDATA2 EVALUATEEXPRALLOCDATA2;

		internal static cobdebugengineR3._GETMOREEXPRALLOCDATA2 GETMOREEXPRALLOCDATA2;

		internal static cobdebugengineR3._CREATEPENDINGBP CREATEPENDINGBP;

		internal static cobdebugengineR3._BINDPENDINGBP BINDPENDINGBP;

		internal static cobdebugengineR3._DELETEPENDINGBP DELETEPENDINGBP;

		internal static cobdebugengineR3._ENABLEBP ENABLEBP;

		internal static cobdebugengineR3._EVENTGETBPINFO EVENTGETBPINFO;

		internal static cobdebugengineR3._EVENTGETBREAKUNBINDINFO EVENTGETBREAKUNBINDINFO;

		internal static cobdebugengineR3._EVENTGETBPERRORINFO EVENTGETBPERRORINFO;

		internal static cobdebugengineR3._SETPASSCOUNT SETPASSCOUNT;

		internal static cobdebugengineR3._GETHITCOUNT GETHITCOUNT;

		internal static cobdebugengineR3._SETBPCONDITION SETBPCONDITION;

		internal static cobdebugengineR3._CHILDEXPRESSION CHILDEXPRESSION;

		internal static cobdebugengineR3._BROTHEREXPRESSION BROTHEREXPRESSION;

		internal static cobdebugengineR3._UPDATEEXPRESSION UPDATEEXPRESSION;

		internal static cobdebugengineR3._NEXTTABLEEXPRALLOCDATA2 NEXTTABLEEXPRALLOCDATA2;

		/// <summary>
		/// Bound like the others even though its signature has no process handle.
		/// </summary>
		internal static cobdebugengineR3._DEBUGTERMINATE DEBUGTERMINATE;

		internal static cobdebugengineR3._SEEKSTMTFRAME SEEKSTMTFRAME;

		internal static cobdebugengineR3._COMPARESAMEFRAME COMPARESAMEFRAME;

		internal static cobdebugengineR3._EVENTGETFAILCODE EVENTGETFAILCODE;

		internal static cobdebugengineR3._EVENTGETCCIERRORINFO EVENTGETCCIERRORINFO;

		internal static cobdebugengineR3._FIRSTCODECONTEXT FIRSTCODECONTEXT;

		internal static cobdebugengineR3._NEXTCODECONTEXT NEXTCODECONTEXT;

		internal static cobdebugengineR3._CANSETNEXTSTMT CANSETNEXTSTMT;

		internal static cobdebugengineR3._SETNEXTSTMT SETNEXTSTMT;

		internal static cobdebugengineR3._SETSYMBOLPATH SETSYMBOLPATH;

		internal static cobdebugengineR3._EVENTGETMODULEINFO EVENTGETMODULEINFO;

		internal static cobdebugengineR3._EVENTGETDEBUGSTRINGINFO EVENTGETDEBUGSTRINGINFO;

		/// <summary>
		/// The region-listing and match-id fields are filled in the same order as the other fields
		/// in both branches.
		/// </summary>
		internal static cobdebugengineR3._DEBUGESLISTREGIONS DEBUGESLISTREGIONS;

		internal static cobdebugengineR3._DEBUGSERVICELISTREGIONS DEBUGSERVICELISTREGIONS;

		internal static cobdebugengineR3._DEBUGESGETCICSMATCHID DEBUGESGETCICSMATCHID;

		internal static cobdebugengineR3._DEBUGESGETWSMATCHID DEBUGESGETWSMATCHID;

		internal static cobdebugengineR3._DEBUGESGETJCLMATCHID DEBUGESGETJCLMATCHID;

		internal static cobdebugengineR3._DEBUGESGETIMSMATCHID DEBUGESGETIMSMATCHID;

		internal static cobdebugengineR3._DEBUGESGETANYMATCHID DEBUGESGETANYMATCHID;

		internal static cobdebugengineR3._DEBUGESISDEBUGENABLED DEBUGESISDEBUGENABLED;

		internal static cobdebugengineR3._DEBUGESGETBITSIZE DEBUGESGETBITSIZE;

		internal static cobdebugengineR3._DEBUGDETACH DEBUGDETACH;

		internal static cobdebugengineR3._DEBUGESDELETEMATCH DEBUGESDELETEMATCH;

		internal static cobdebugengineR3._THREADGETFRAMEENUM THREADGETFRAMEENUM;

		internal static cobdebugengineR3._THREADGETDETAILS THREADGETDETAILS;

		internal static cobdebugengineR3._THREADFREEZE THREADFREEZE;

		internal static cobdebugengineR3._THREADTHAW THREADTHAW;

		/// <summary>
		/// Memory read and write are bound to separate fields even though their delegate signatures
		/// are identical.
		/// </summary>
		internal static cobdebugengineR3._DEBUGREADMEM DEBUGREADMEM;

		internal static cobdebugengineR3._DEBUGWRITEMEM DEBUGWRITEMEM;

		internal static cobdebugengineR3._GETPROCESSLIST GETPROCESSLIST;

		/// <summary>
		/// Runs once per process, before the first use of any member of this class. If it throws,
		/// the runtime raises TypeInitializationException for that access and for every later
		/// access to the class.
		/// </summary>
		static cobdebugengineR3()
		{
			// Tests the width of the running process, not of the operating system, so a 32-bit
			// process on a 64-bit system takes the else branch.
			if (Environment.Is64BitProcess)
			{
				// Each line copies the same-named member of cobdebugengine64_R3. This branch and
				// the 32-bit one each assign all 64 fields in the same order, so they can be
				// checked side by side.
				DEBUGSTART = cobdebugengine64_R3.DEBUGSTART;
				DEBUGCLOSEREMOTE = cobdebugengine64_R3.DEBUGCLOSEREMOTE;
				EVENTGETREALPROCESSID = cobdebugengine64_R3.EVENTGETREALPROCESSID;
				EVENTGETREALTHREADID = cobdebugengine64_R3.EVENTGETREALTHREADID;
				EVENTGETRTSERRORINFO = cobdebugengine64_R3.EVENTGETRTSERRORINFO;
				EVENTGETFUNCERRORINFO = cobdebugengine64_R3.EVENTGETFUNCERRORINFO;
				CLEARSYNCEVENT = cobdebugengine64_R3.CLEARSYNCEVENT;
				FREECONTEXTID = cobdebugengine64_R3.FREECONTEXTID;
				EVENTGETFRAMEENUM = cobdebugengine64_R3.EVENTGETFRAMEENUM;
				GETFRAMECOUNT = cobdebugengine64_R3.GETFRAMECOUNT;
				GETNEXTFRAME = cobdebugengine64_R3.GETNEXTFRAME;
				DEBUGSTEP = cobdebugengine64_R3.DEBUGSTEP;
				DEBUGSTOP = cobdebugengine64_R3.DEBUGSTOP;
				DEBUGEXECUTE = cobdebugengine64_R3.DEBUGEXECUTE;
				DEBUGINTERRUPT = cobdebugengine64_R3.DEBUGINTERRUPT;
				DEBUGCONTINUE = cobdebugengine64_R3.DEBUGCONTINUE;
				PARSEEXPRESSION = cobdebugengine64_R3.PARSEEXPRESSION;
				EVALUATEEXPRALLOCDATA = cobdebugengine64_R3.EVALUATEEXPRALLOCDATA;
				EVALUATEEXPRALLOCDATA2 = cobdebugengine64_R3.EVALUATEEXPRALLOCDATA2;
				GETMOREEXPRALLOCDATA2 = cobdebugengine64_R3.GETMOREEXPRALLOCDATA2;
				CREATEPENDINGBP = cobdebugengine64_R3.CREATEPENDINGBP;
				BINDPENDINGBP = cobdebugengine64_R3.BINDPENDINGBP;
				DELETEPENDINGBP = cobdebugengine64_R3.DELETEPENDINGBP;
				ENABLEBP = cobdebugengine64_R3.ENABLEBP;
				EVENTGETBPINFO = cobdebugengine64_R3.EVENTGETBPINFO;
				EVENTGETBREAKUNBINDINFO = cobdebugengine64_R3.EVENTGETBREAKUNBINDINFO;
				EVENTGETBPERRORINFO = cobdebugengine64_R3.EVENTGETBPERRORINFO;
				SETPASSCOUNT = cobdebugengine64_R3.SETPASSCOUNT;
				GETHITCOUNT = cobdebugengine64_R3.GETHITCOUNT;
				SETBPCONDITION = cobdebugengine64_R3.SETBPCONDITION;
				CHILDEXPRESSION = cobdebugengine64_R3.CHILDEXPRESSION;
				BROTHEREXPRESSION = cobdebugengine64_R3.BROTHEREXPRESSION;
				UPDATEEXPRESSION = cobdebugengine64_R3.UPDATEEXPRESSION;
				NEXTTABLEEXPRALLOCDATA2 = cobdebugengine64_R3.NEXTTABLEEXPRALLOCDATA2;
				DEBUGTERMINATE = cobdebugengine64_R3.DEBUGTERMINATE;
				SEEKSTMTFRAME = cobdebugengine64_R3.SEEKSTMTFRAME;
				COMPARESAMEFRAME = cobdebugengine64_R3.COMPARESAMEFRAME;
				EVENTGETFAILCODE = cobdebugengine64_R3.EVENTGETFAILCODE;
				EVENTGETCCIERRORINFO = cobdebugengine64_R3.EVENTGETCCIERRORINFO;
				FIRSTCODECONTEXT = cobdebugengine64_R3.FIRSTCODECONTEXT;
				NEXTCODECONTEXT = cobdebugengine64_R3.NEXTCODECONTEXT;
				CANSETNEXTSTMT = cobdebugengine64_R3.CANSETNEXTSTMT;
				SETNEXTSTMT = cobdebugengine64_R3.SETNEXTSTMT;
				SETSYMBOLPATH = cobdebugengine64_R3.SETSYMBOLPATH;
				EVENTGETMODULEINFO = cobdebugengine64_R3.EVENTGETMODULEINFO;
				EVENTGETDEBUGSTRINGINFO = cobdebugengine64_R3.EVENTGETDEBUGSTRINGINFO;
				DEBUGESLISTREGIONS = cobdebugengine64_R3.DEBUGESLISTREGIONS;
				DEBUGSERVICELISTREGIONS = cobdebugengine64_R3.DEBUGSERVICELISTREGIONS;
				DEBUGESGETCICSMATCHID = cobdebugengine64_R3.DEBUGESGETCICSMATCHID;
				DEBUGESGETWSMATCHID = cobdebugengine64_R3.DEBUGESGETWSMATCHID;
				DEBUGESGETJCLMATCHID = cobdebugengine64_R3.DEBUGESGETJCLMATCHID;
				DEBUGESGETIMSMATCHID = cobdebugengine64_R3.DEBUGESGETIMSMATCHID;
				DEBUGESGETANYMATCHID = cobdebugengine64_R3.DEBUGESGETANYMATCHID;
				DEBUGESISDEBUGENABLED = cobdebugengine64_R3.DEBUGESISDEBUGENABLED;
				DEBUGESGETBITSIZE = cobdebugengine64_R3.DEBUGESGETBITSIZE;
				DEBUGDETACH = cobdebugengine64_R3.DEBUGDETACH;
				DEBUGESDELETEMATCH = cobdebugengine64_R3.DEBUGESDELETEMATCH;
				THREADGETFRAMEENUM = cobdebugengine64_R3.THREADGETFRAMEENUM;
				THREADGETDETAILS = cobdebugengine64_R3.THREADGETDETAILS;
				THREADFREEZE = cobdebugengine64_R3.THREADFREEZE;
				THREADTHAW = cobdebugengine64_R3.THREADTHAW;
				DEBUGREADMEM = cobdebugengine64_R3.DEBUGREADMEM;
				DEBUGWRITEMEM = cobdebugengine64_R3.DEBUGWRITEMEM;
				GETPROCESSLIST = cobdebugengine64_R3.GETPROCESSLIST;
			}
			else
			{
				// Mirrors the 64-bit branch line for line, binding the same-named members of
				// cobdebugengine32_R3. With this engine, every nint argument is 4 bytes wide, and
				// the long and ulong arguments stay 8 bytes.
				DEBUGSTART = cobdebugengine32_R3.DEBUGSTART;
				DEBUGCLOSEREMOTE = cobdebugengine32_R3.DEBUGCLOSEREMOTE;
				EVENTGETREALPROCESSID = cobdebugengine32_R3.EVENTGETREALPROCESSID;
				EVENTGETREALTHREADID = cobdebugengine32_R3.EVENTGETREALTHREADID;
				EVENTGETRTSERRORINFO = cobdebugengine32_R3.EVENTGETRTSERRORINFO;
				EVENTGETFUNCERRORINFO = cobdebugengine32_R3.EVENTGETFUNCERRORINFO;
				CLEARSYNCEVENT = cobdebugengine32_R3.CLEARSYNCEVENT;
				FREECONTEXTID = cobdebugengine32_R3.FREECONTEXTID;
				EVENTGETFRAMEENUM = cobdebugengine32_R3.EVENTGETFRAMEENUM;
				GETFRAMECOUNT = cobdebugengine32_R3.GETFRAMECOUNT;
				GETNEXTFRAME = cobdebugengine32_R3.GETNEXTFRAME;
				DEBUGSTEP = cobdebugengine32_R3.DEBUGSTEP;
				DEBUGSTOP = cobdebugengine32_R3.DEBUGSTOP;
				DEBUGEXECUTE = cobdebugengine32_R3.DEBUGEXECUTE;
				DEBUGINTERRUPT = cobdebugengine32_R3.DEBUGINTERRUPT;
				DEBUGCONTINUE = cobdebugengine32_R3.DEBUGCONTINUE;
				PARSEEXPRESSION = cobdebugengine32_R3.PARSEEXPRESSION;
				EVALUATEEXPRALLOCDATA = cobdebugengine32_R3.EVALUATEEXPRALLOCDATA;
				EVALUATEEXPRALLOCDATA2 = cobdebugengine32_R3.EVALUATEEXPRALLOCDATA2;
				GETMOREEXPRALLOCDATA2 = cobdebugengine32_R3.GETMOREEXPRALLOCDATA2;
				CREATEPENDINGBP = cobdebugengine32_R3.CREATEPENDINGBP;
				BINDPENDINGBP = cobdebugengine32_R3.BINDPENDINGBP;
				DELETEPENDINGBP = cobdebugengine32_R3.DELETEPENDINGBP;
				ENABLEBP = cobdebugengine32_R3.ENABLEBP;
				EVENTGETBPINFO = cobdebugengine32_R3.EVENTGETBPINFO;
				EVENTGETBREAKUNBINDINFO = cobdebugengine32_R3.EVENTGETBREAKUNBINDINFO;
				EVENTGETBPERRORINFO = cobdebugengine32_R3.EVENTGETBPERRORINFO;
				SETPASSCOUNT = cobdebugengine32_R3.SETPASSCOUNT;
				GETHITCOUNT = cobdebugengine32_R3.GETHITCOUNT;
				SETBPCONDITION = cobdebugengine32_R3.SETBPCONDITION;
				CHILDEXPRESSION = cobdebugengine32_R3.CHILDEXPRESSION;
				BROTHEREXPRESSION = cobdebugengine32_R3.BROTHEREXPRESSION;
				UPDATEEXPRESSION = cobdebugengine32_R3.UPDATEEXPRESSION;
				NEXTTABLEEXPRALLOCDATA2 = cobdebugengine32_R3.NEXTTABLEEXPRALLOCDATA2;
				DEBUGTERMINATE = cobdebugengine32_R3.DEBUGTERMINATE;
				SEEKSTMTFRAME = cobdebugengine32_R3.SEEKSTMTFRAME;
				COMPARESAMEFRAME = cobdebugengine32_R3.COMPARESAMEFRAME;
				EVENTGETFAILCODE = cobdebugengine32_R3.EVENTGETFAILCODE;
				EVENTGETCCIERRORINFO = cobdebugengine32_R3.EVENTGETCCIERRORINFO;
				FIRSTCODECONTEXT = cobdebugengine32_R3.FIRSTCODECONTEXT;
				NEXTCODECONTEXT = cobdebugengine32_R3.NEXTCODECONTEXT;
				CANSETNEXTSTMT = cobdebugengine32_R3.CANSETNEXTSTMT;
				SETNEXTSTMT = cobdebugengine32_R3.SETNEXTSTMT;
				SETSYMBOLPATH = cobdebugengine32_R3.SETSYMBOLPATH;
				EVENTGETMODULEINFO = cobdebugengine32_R3.EVENTGETMODULEINFO;
				EVENTGETDEBUGSTRINGINFO = cobdebugengine32_R3.EVENTGETDEBUGSTRINGINFO;
				DEBUGESLISTREGIONS = cobdebugengine32_R3.DEBUGESLISTREGIONS;
				DEBUGSERVICELISTREGIONS = cobdebugengine32_R3.DEBUGSERVICELISTREGIONS;
				DEBUGESGETCICSMATCHID = cobdebugengine32_R3.DEBUGESGETCICSMATCHID;
				DEBUGESGETWSMATCHID = cobdebugengine32_R3.DEBUGESGETWSMATCHID;
				DEBUGESGETJCLMATCHID = cobdebugengine32_R3.DEBUGESGETJCLMATCHID;
				DEBUGESGETIMSMATCHID = cobdebugengine32_R3.DEBUGESGETIMSMATCHID;
				DEBUGESGETANYMATCHID = cobdebugengine32_R3.DEBUGESGETANYMATCHID;
				DEBUGESISDEBUGENABLED = cobdebugengine32_R3.DEBUGESISDEBUGENABLED;
				DEBUGESGETBITSIZE = cobdebugengine32_R3.DEBUGESGETBITSIZE;
				DEBUGDETACH = cobdebugengine32_R3.DEBUGDETACH;
				DEBUGESDELETEMATCH = cobdebugengine32_R3.DEBUGESDELETEMATCH;
				THREADGETFRAMEENUM = cobdebugengine32_R3.THREADGETFRAMEENUM;
				THREADGETDETAILS = cobdebugengine32_R3.THREADGETDETAILS;
				THREADFREEZE = cobdebugengine32_R3.THREADFREEZE;
				THREADTHAW = cobdebugengine32_R3.THREADTHAW;
				DEBUGREADMEM = cobdebugengine32_R3.DEBUGREADMEM;
				DEBUGWRITEMEM = cobdebugengine32_R3.DEBUGWRITEMEM;
				// GETPROCESSLIST is the last assignment in both branches, matching its place as
				// the last field declared.
				GETPROCESSLIST = cobdebugengine32_R3.GETPROCESSLIST;
			}
		}
	}
}
