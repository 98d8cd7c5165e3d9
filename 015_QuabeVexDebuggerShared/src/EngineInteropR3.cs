/*
 * Wraps the native COBOL debug engine behind IEngineInterop. Public methods log the call, marshal
 * arguments into unmanaged buffers or COMP4X/COMP8X holders, and call protected wrappers that
 * forward to Native.cobdebugengineR3; those wrappers turn an AccessViolationException into a
 * report plus a -1 status. Data the engine returns through pointers is copied into managed
 * strings, byte arrays and FrameInfo objects before the local buffers are freed. Context ids are
 * kept in a locked list shared by TidyHandle, AddHandle, FoundHandle and TerminateDebugger with
 * DbidReferenceManager. EngineStart and TerminateDebugger bracket a session by flipping
 * EngineInteropState.IsDebugEngineStopped and _debuggerInitialised.
 */
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.CICS;
using QuabeVex.Debugger.Shared.Native;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using static QuabeVex.Debugger.Shared.DbidReferenceManager;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Hidden from COM. One instance is built per connection from the engine callbacks and the
    /// handshake. The handshake's version fields then decide which native evaluate routine and
    /// which region-listing routine run, and whether frame records carry a main source name and
    /// sequence number.
    /// </summary>
    [ComVisible(false)]
    public class EngineInteropR3 : IEngineInterop
    {
        #region Static Fields
        /// <summary>
        /// Shared by all instances. Most public calls write an Info entry on entry, so the order of
        /// engine calls made during a session can be followed in the log.
        /// </summary>
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR3));
        #endregion Static Fields

        /// <summary>
        /// Size in bytes of the unmanaged raw-data buffer given to the evaluate calls, and the
        /// largest chunk StoreAllData copies per engine call. A 20000-byte item therefore arrives
        /// as chunks of 8192, 8192 and 3616 bytes.
        /// </summary>
        private const uint RAW_BUFFER_SZ = 8192u;

        #region Protected Properties

        /// <summary>
        /// Receives each AccessViolationException caught around a native call. It is supplied once
        /// by the constructor and used by every protected wrapper's catch block, as well as by
        /// EvaluateExpression and NextTableExpression.
        /// </summary>
        protected IEngineExceptionHandling EngineExceptionHandling { get; }

        #endregion Protected Properties

        #region Public Constructors

        /// <summary>
        /// Stores the two callbacks later handed to DEBUGSTART, plus the handshake, the exception
        /// sink and the synchronizer. _debuggerInitialised starts true here, so handle frees, sync
        /// clears and breakpoint deletes reach the engine from construction until TerminateDebugger
        /// clears the flag.
        /// </summary>
        public EngineInteropR3(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake,
            IEngineExceptionHandling exceptionhandling, ICheckerSynchronizer checkerSync)
        {
            _eventCallBack = eventCallBack;
            _textCallBack = textCallBack;
            _handShake = handshake;
            EngineExceptionHandling = exceptionhandling;
            _checkerSynchronizer = checkerSync;

            _debuggerInitialised = true;
            _utf8 = new UTF8Encoding();
            // Starts empty. It is filled only through AddHandle and drained by TidyHandle, which
            // removes one id, and by TerminateDebugger, which frees and clears them all.
            _dbidList = new List<DBID>();

        }
        #endregion Public Constructors

        #region Private Fields
        /// <summary>
        /// Serialises the work passed to AcquireCheckerAndExecute. Parsing, breakpoint and
        /// watchpoint creation, condition setting, child and brother navigation, and code-context
        /// lookups all run through it.
        /// </summary>
        private ICheckerSynchronizer _checkerSynchronizer;

        /// <summary>
        /// Given to the engine by DEBUGSTART together with _textCallBack. Holding it in a field
        /// keeps the delegate reachable for as long as this object lives.
        /// </summary>
        protected EngineEventCallBack _eventCallBack;

        protected EngineEventTextCallBack _textCallBack;

        /// <summary>
        /// Holds the negotiated versionMajor and versionMinor. EvaluateExpression, GetFrameInfo and
        /// getESRegions test these values to pick a code path.
        /// </summary>
        protected Handshake _handShake;

        /// <summary>
        /// True from construction until TerminateDebugger. ClearSyncEvent, TidyHandle and
        /// DeletePendingBreakPoint check it before calling the engine.
        /// </summary>
        protected bool _debuggerInitialised;
        /// <summary>
        /// Used by the fixed-size and byte-array GetString overloads to decode engine text as
        /// UTF-8. The pointer-only overload reads ANSI instead.
        /// </summary>
        protected UTF8Encoding _utf8;
        /// <summary>
        /// Context ids registered through AddHandle. Access is guarded by _dbidsLock, and
        /// TerminateDebugger frees every entry before clearing the list.
        /// </summary>
        private List<DBID> _dbidList;
        #endregion Private Fields

        #region IEngineInterop methods used by Debugger.Engine

        /// <summary>
        /// Runs func under the checker synchronizer and returns its result unchanged. The lambdas
        /// passed here cannot capture ref or out parameters, which is why callers such as
        /// ParseExpression copy those into locals first and copy them back afterwards.
        /// </summary>
        public T AcquireCheckerAndExecute<T>(Func<T> func)
        {
            return _checkerSynchronizer.AcquireCheckerAndExecute(func);
        }
        /// <summary>
        ///  Expose the connection handshake instance
        /// </summary>
        /// <returns>The connection's handshake instance</returns>
        public Handshake getHandshake()
        {
            return _handShake;
        }

        /// <summary>
        /// Export process data counter.
        /// </summary>
        /// <param name="processHandle">Handle of the current process</param>
        /// <param name="processList">Output list of processes and their data counters.</param>
        /// <returns>Standard engine error codes.</returns>
        public int getProcessList(long processHandle, IntPtr processList)
        {
            g_logger.LogInfo("EngineInteropR3::GetProcessList()");
            // processHandle is a by-value copy that the native entry takes by ref. processList
            // must point to memory the caller has already allocated for the engine to write into.
            return GETPROCESSLIST(ref processHandle, processList);
        }


        public int DebugReadMem(uint flags, long processHandle, DBID threadID, ulong address, ref uint size, byte[] returnedMem)
        {
            // Allocates a scratch buffer of the requested size, cast to int. The caller's
            // returnedMem must hold at least that many bytes, or the later copy throws.
            IntPtr localReturnedMem = Marshal.AllocHGlobal((int)size);
            // size is passed by ref. Its value after the call decides both whether the call counts
            // as a success and how many bytes are copied out.
            int status = DEBUGREADMEM(ref flags, ref processHandle, ref threadID, ref address, ref size, localReturnedMem);

            // Any nonzero size coming back counts as success and replaces the native status. A
            // zero size leaves the status as returned and copies nothing. Example: request 64
            // bytes, and the engine returns size 16 with status 5; the method returns 0 and fills
            // returnedMem[0..15].
            if (size != 0)
            {
                status = 0;
                Marshal.Copy(localReturnedMem, returnedMem, 0, (int)size);
            }

            Marshal.FreeHGlobal(localReturnedMem);
            return status;
        }

        public int DebugWriteMem(uint flags, long processHandle, DBID threadID, ulong address, ref uint size, byte[] sentMem)
        {
            // sentMem is staged in unmanaged memory first. It must hold at least size bytes, or
            // Marshal.Copy throws before the engine is called.
            IntPtr localSentMem = Marshal.AllocHGlobal((int)size);
            Marshal.Copy(sentMem, 0, localSentMem, (int)size);
            int status = DEBUGWRITEMEM(ref flags, ref processHandle, ref threadID, ref address, ref size, localSentMem);

            // As in DebugReadMem, a nonzero size after the call replaces the native status with 0.
            // Only a zero size lets the engine's status through.
            if (size != 0)
            {
                status = 0;
            }

            Marshal.FreeHGlobal(localSentMem);
            return status;
        }

        public virtual int EngineStart(string executableName, string parameters, string environmentVars, string workingDirectory, string debugOptions, byte[] rtsEnvironmentBlock, long processHandle)
        {
            g_logger.LogInfo("EngineInteropR3::EngineStart({0})", executableName + " " + parameters);

            // The environment variables, working directory and options go to the log only at Debug
            // level, while the executable and parameters are logged at Info.
            g_logger.LogDebug("environmentVars: " + environmentVars);
            g_logger.LogDebug("workingDirectory: " + workingDirectory);
            g_logger.LogDebug("debugOptions: " + debugOptions);

            IntPtr localRtsEnvBlock;

            if (rtsEnvironmentBlock != null)
            {
                // Layout is a COMP4X length prefix followed by the raw bytes. For a 100-byte
                // block, the buffer is 100 + COMP4X.Size() bytes, the prefix holds 100, and the
                // data begins at offset COMP4X.Size().
                localRtsEnvBlock = Marshal.AllocHGlobal(rtsEnvironmentBlock.Length + COMP4X.Size());
                COMP4X localKeyValue = new COMP4X();
                localKeyValue.SetInt((uint)(rtsEnvironmentBlock.Length));
                localKeyValue.ToIntPtr(localRtsEnvBlock);
                Marshal.Copy(rtsEnvironmentBlock, 0, new IntPtr(localRtsEnvBlock.ToInt64() + COMP4X.Size()), rtsEnvironmentBlock.Length);
            }
            else
            {
                // With no block, a zero pointer is passed and nothing is allocated. That is why
                // the free below is guarded by the same null test.
                localRtsEnvBlock = new IntPtr(0);
            }

            // The callbacks stored by the constructor are passed here, not per call. A status of 0
            // also makes the wrapper set EngineInteropState.IsDebugEngineStopped to false.
            int status = DEBUGSTART(executableName, parameters, environmentVars, workingDirectory, debugOptions, localRtsEnvBlock, ref processHandle, _eventCallBack, _textCallBack);

            if (rtsEnvironmentBlock != null)
            {
                // Freed as soon as DEBUGSTART returns, so the length-prefixed block is valid only
                // for the duration of that call.
                Marshal.FreeHGlobal(localRtsEnvBlock);
            }
            return status;
        }

        /// <summary>
        /// Returns immediately and is not virtual. CloseRemote's result therefore comes only from
        /// the native close.
        /// </summary>
        public void CloseDaemon(bool waitForExit)
        {
            return;
        }

        /// <summary>
        /// Close Remote Debugging
        /// </summary>
        public int CloseRemote(long processHandle)
        {
            g_logger.LogInfo("EngineInteropR3::CloseRemote()");

            // Returns the status of the native close. The CloseDaemon call that follows cannot
            // change it.
            int ret = DEBUGCLOSEREMOTE(ref processHandle);
            CloseDaemon(true);
            return ret;
        }

        /// <summary>
        /// Get the process id that maps to the eventId.
        /// </summary>
        /// <param name="eventId">The eventId.</param>
        /// <returns>The process id or zero if the mapping fails.</returns>
        public Int64 GetRealProcessId(DBID eventId)
        {
            g_logger.LogInfo("EngineInteropR3::GetRealProcessID()");

            COMP8X rawData = new COMP8X();
            // The engine writes the id into a COMP8X holder, which is read back as a 64-bit
            // integer. Any nonzero status, including -1 from a caught access violation, yields 0.
            int status = EVENTGETREALPROCESSID(ref eventId, ref rawData);
            if (status == 0)
            {
                return rawData.ToInt64();
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 without asking the engine, and is virtual so a subclass can supply real
        /// values. The next two methods do the same with their own defaults: 0 and
        /// ProcessDestroyFlag.Unknown.
        /// </summary>
        public virtual byte GetDetachFlag(DBID eventId)
        {
            return 0;
        }

        public virtual byte GetDestroyReason(DBID eventId)
        {
            return 0;
        }

        public virtual ProcessDestroyFlag GetProcessDestroyReason(DBID eventId)
        {
            return ProcessDestroyFlag.Unknown;
        }

        /// <summary>
        /// Continue after handling an event.
        /// </summary>
        /// <param name="processHandle">Process to be continued.</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int Continue(long processHandle)
        {
            g_logger.LogInfo("EngineInteropR3::DebugContinue()");
            return DEBUGCONTINUE(ref processHandle);
        }

        /// <summary>
        /// Release the event handle acquired before Continue().
        /// </summary>
        /// <param name="eventId">Handle of Event to be released.</param>
        public void ClearSyncEvent(DBID eventId)
        {
            g_logger.LogInfo("EngineInteropR3::ClearSyncEvent()");

            int status = 0;
            // After TerminateDebugger, nothing is sent to the engine. A null id is skipped with
            // status left at 0, so only a real failure from CLEARSYNCEVENT is logged, and only at
            // Info level.
            if (_debuggerInitialised)
            {
                if (!eventId.IsNull())
                {
                    status = CLEARSYNCEVENT(ref eventId);
                }

                if (status != 0)
                {
                    g_logger.LogInfo("Wrong object passed to clear sync event");
                }
            }
        }

        /// <summary>
        /// Guards _dbidList together with the matching DbidReferenceManager calls, so list changes
        /// in TidyHandle, AddHandle, FoundHandle and TerminateDebugger never interleave.
        /// </summary>
        private object _dbidsLock = new object();

        /// <summary>
        /// Forgets an id locally and then frees it in the engine. The list and reference-manager
        /// removal happens under the lock, while the engine free happens afterwards, outside it.
        /// </summary>
        public void TidyHandle(DBID eventId)
        {
            g_logger.LogInfo($"{nameof(TidyHandle)}({eventId})");

            lock (_dbidsLock)
            {
                if (!eventId.IsNull())
                {
                    // List.Remove drops only the first matching entry. An id added twice by
                    // AddHandle stays listed once after one TidyHandle call.
                    _dbidList.Remove(eventId);
                    DbidReferenceManager.DeleteReference(eventId);
                }
                else
                {
                    g_logger.LogInfo("Tidyhandle on null handle");
                }
            }     

            // The engine free is attempted whenever the debugger is still initialised, including
            // for a null id that the block above only logged. After termination the id is just
            // logged, because TerminateDebugger has already freed the tracked ids.
            if (_debuggerInitialised)
            {
                int status = FREECONTEXTID(ref eventId);
                if (status != 0)
                {
                    g_logger.LogError("Attempting to free {0} returned {1}", eventId.ToString(), status);
                }
            }
            else
            {
                g_logger.LogInfo("Attempting to free {0} after debugger termination", eventId.ToString());
            }
        }
        #endregion IEngineInterop methods used by Debugger.Engine

        #region IEngineInterop methods used by Shared.Interop
        /// <summary>
        /// Get error info from an event.
        /// </summary>
        /// <param name="eventId">Event Handle</param>
        /// <param name="errorCode">Out: Error number</param>
        /// <param name="errorText">Out: Error text</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int GetRtsErrorEventInfo(DBID eventId, ref byte errorCode, ref string errorText)
        {
            g_logger.LogInfo("EngineInteropR3::GetEventInfo()");
            // Fixed 265-byte buffer for the engine to write error text into. The same size is used
            // for the parse, condition and failure-text buffers elsewhere in this class.
            IntPtr errTextPtr = Marshal.AllocHGlobal(265);

            int retVal = EVENTGETRTSERRORINFO(ref eventId, ref errorCode, errTextPtr);

            int discard;
            // Decodes the full 265 bytes as UTF-8 through GetString, rather than stopping at a
            // terminator as the ANSI reads elsewhere do. The character count it returns is
            // discarded.
            errorText = GetString(errTextPtr, 265u, out discard);
            Marshal.FreeHGlobal(errTextPtr);
            return retVal;
        }

        /// <summary>
        ///  Get the error code from the event handler supplied.
        /// </summary>
        /// <param name="eventId">Event Handle</param>
        /// <param name="errorCode">Out: Error number</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int GetFuncErrorInfo(DBID eventId, ref COMP4X errorCode)
        {
            g_logger.LogInfo("EngineInteropR3::GetFuncErrorInfo()");
            return EVENTGETFUNCERRORINFO(ref eventId, ref errorCode);
        }

        /// <summary>
        /// Called to get the event ID of the frame enumeration associated with the event being processed
        /// </summary>
        /// <param name="eventId">Handle of current event</param>
        /// <param name="frameEnum">Out: Frame Enum Event Handle</param>
        public int GetFrameEnum(DBID eventId, ref DBID frameEnum)
        {
            g_logger.LogInfo("EngineInteropR3::GetFrameEnum()");
            return EVENTGETFRAMEENUM(ref eventId, ref frameEnum);
        }

        /// <summary>
        /// Get the number of frames within a frame enumeration
        /// </summary>
        /// <param name="frameEnum">Frame Enum Event Handle</param>
        /// <returns>The frame count</returns>
        public int GetFrameCount(DBID frameEnum)
        {
            g_logger.LogInfo("EngineInteropR3::GetFrameCount()");
            // Returns the native value directly. A -1 from a caught access violation therefore
            // reaches the caller as a count, and GetStackFrames uses this value to size its frame
            // buffer.
            return GETFRAMECOUNT(ref frameEnum);
        }

        /// <summary>
        /// Assign frame enumeration to a list of frames.
        /// </summary>
        /// <param name="frameEnum">Frame Enum Event Handle</param>
        /// <param name="frameCount">Number of frames to be assigned</param>
        /// <param name="frames">Pointer to array of FrameContexts. Memory must be pre-allocated by caller.</param>
        /// <returns>The number of frames assigned.</returns>
        public int GetFrames(DBID frameEnum, int frameCount, IntPtr frames)
        {
            g_logger.LogInfo("EngineInteropR3::GetFrames()");
            // The COMP4X carries the requested count in and is read back as the result. The native
            // status is not returned, so callers judge only by this count. Example: ask for 5
            // frames, and if the engine sets the holder to 3, the method returns 3.
            COMP4X rawInt = new COMP4X();
            rawInt.SetInt((uint)frameCount);

            GETNEXTFRAME(ref frameEnum, ref rawInt, frames);

            return (int)rawInt.ToInt();
        }

        /// <summary>
        /// Carry out the specified step type.
        /// </summary>
        /// <param name="processHandle">Handle of the current process</param>
        /// <param name="threadId">Handle of the current thread</param>
        /// <param name="stepKind">Type of step control</param>
        /// <param name="stepUnit">Type of step unit</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int Step(long processHandle, DBID threadId, StepKind stepKind, StepUnit stepUnit)
        {
            g_logger.LogInfo("EngineInteropR3::Step()");
            // StepKind and StepUnit are cast to byte, the width the native entry takes for both
            // values.
            return DEBUGSTEP(ref processHandle, ref threadId, (byte)stepKind, (byte)stepUnit);
        }

        /// <summary>
        /// Force the RTS to take exit actions.
        /// </summary>
        /// <param name="processHandle">Handle of the current process</param>
        /// <param name="debugExitProcedure">0: STOP flag not specified, 1: STOP flag specified</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int StopDebugging(long processHandle, byte debugExitProcedure)
        {
            g_logger.LogInfo("EngineInteropR3::StopDebugging()");
            return DEBUGSTOP(ref processHandle, debugExitProcedure);
        }

        /// <summary>
        /// Restart execution.
        /// </summary>
        /// <param name="processHandle">Handle of the current process</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int Execute(long processHandle)
        {
            g_logger.LogInfo("EngineInteropR3::Execute()");
            return DEBUGEXECUTE(ref processHandle);
        }

        /// <summary>
        /// Make a request that the process being debugged trigger an exception caused by
        /// an interrupt (CTRL-C request) so that the Browser may gain control.
        /// </summary>
        /// <param name="processHandle">Handle of the current process</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int Interrupt(long processHandle)
        {
            g_logger.LogInfo("EngineInteropR3::Interrupt()");
            return DEBUGINTERRUPT(ref processHandle);
        }

        /// <summary>
        /// Get an expression handle for the variable name specified.
        /// </summary>
        /// <param name="parseFlags">DbgParseFlags</param>
        /// <param name="radix">Radix of base required. Set to 10 for normal decimal.</param>
        /// <param name="processHandle">Current process</param>
        /// <param name="expressionContext">Out: Cobol expression context</param>
        /// <param name="parseString">Expression to be evaluated. This must be the variable name.</param>
        /// <param name="expressionHandle">Out: Expression Handle</param>
        /// <param name="expressionError">Out: Any error text prefixed by expression</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public virtual int ParseExpression(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext expressionContext, string parseString, ref DBID expressionHandle, out string expressionError)
        {
            string localExpressionError = string.Empty;
            CobolExpressionContext localExpressionContext = expressionContext;
            long localProcessHandle = processHandle;
            DBID localExpressionHandle = expressionHandle;

            // The ref handle and the out error text cannot be used inside the lambda. They travel
            // through locals instead and are copied back once the checker has released.
            int status = AcquireCheckerAndExecute(() =>
             {
                 g_logger.LogInfo("EngineInteropR3::ParseExpression()");
                 // Error-text buffer for the parser. It is read as ANSI text up to its first zero
                 // byte and freed inside the lambda, before the lambda's result is returned.
                 IntPtr parseErrorTextPtr = Marshal.AllocHGlobal(265);
                 int ret = PARSEEXPRESSION((uint)parseFlags, radix, ref localProcessHandle, ref localExpressionContext, parseString, ref localExpressionHandle, parseErrorTextPtr);
                 localExpressionError = Marshal.PtrToStringAnsi(parseErrorTextPtr);
                 Marshal.FreeHGlobal(parseErrorTextPtr);
                 return ret;
             });

            expressionError = localExpressionError;
            processHandle = localProcessHandle;
            expressionContext = localExpressionContext;
            expressionHandle = localExpressionHandle;

            return status;
        }

        /// <summary>
        /// Uses the same native parse call as ParseExpression, run under the checker. The by-value
        /// processHandle and expressionContext are captured directly, while the ref handle and out
        /// error go through locals.
        /// </summary>
        public virtual int ParseExpressionInContext(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext expressionContext, string parseString, ref DBID expressionHandle, out string expressionError, uint line)
        {
            string localExpressionError = string.Empty;
            DBID localExpressionHandle = expressionHandle;

            int status = AcquireCheckerAndExecute(() =>
            {
                g_logger.LogInfo("EngineInteropR3::ParseExpression()");
                IntPtr parseErrorTextPtr = Marshal.AllocHGlobal(265);
                int ret = PARSEEXPRESSION((uint)parseFlags, radix, ref processHandle, ref expressionContext, parseString, ref localExpressionHandle, parseErrorTextPtr);
                localExpressionError = Marshal.PtrToStringAnsi(parseErrorTextPtr);
                Marshal.FreeHGlobal(parseErrorTextPtr);
                return ret;
            });

            expressionError = localExpressionError;
            expressionHandle = localExpressionHandle;

            return status;
        }

        /// <summary>
        /// Collects an evaluated item whose first chunk is already in ipRawData and
        /// ipFormattedData, then pulls the rest from the engine in RAW_BUFFER_SZ pieces. rawData
        /// ends up exactly rawDataSize bytes long. formattedData is a growable buffer whose used
        /// length is totalFormattedDataSize, so it can be longer than the text. Returns 0, 157 on a
        /// short chunk, or the first failing engine status.
        /// </summary>
        private int StoreAllData(DBID expressionHandle, ref IntPtr formattedName, ref IntPtr ipRawData, ref IntPtr ipFormattedData,
            ref uint formattedDataSize, ref uint rawDataSize, out byte[] rawData, ref uint totalFormattedDataSize, out byte[] formattedData)
        {
            g_logger.LogInfo("EngineInteropR3::StoreAllData(formattedDataSize={0}, rawDataSize={1}, totalFormattedDataSize={2})",
                formattedDataSize, rawDataSize, totalFormattedDataSize);
            rawData = new byte[rawDataSize];
            uint offset;
            offset = 0;
            uint formattedOffset = 0;
            uint copyCount;

            // Only the first min(rawDataSize, 8192) bytes can be in the initial buffer, because
            // the evaluate call was given a buffer of RAW_BUFFER_SZ bytes.
            if (rawDataSize > RAW_BUFFER_SZ)
            {
                copyCount = RAW_BUFFER_SZ;
            }
            else
            {
                copyCount = rawDataSize;
            }

            Marshal.Copy(ipRawData, rawData, (int)offset, (int)copyCount);

            int maxFormattedDataSz = 0;

            formattedData = null;

            if (formattedDataSize > 0)
            {
                // Initial capacity is twice the raw size, so a 100-byte item gets 200 bytes.
                // totalFormattedDataSize is added to rather than reset, so it must come in at 0;
                // both callers set it to 0 first.
                maxFormattedDataSz = (int)rawDataSize * 2;
                formattedData = new byte[maxFormattedDataSz];
                totalFormattedDataSize = totalFormattedDataSize + formattedDataSize;
                // When the running total exceeds capacity, the buffer grows to the needed total
                // plus 16 KB and the existing bytes are copied across. Example: raw 100 bytes with
                // 300 formatted bytes exceeds capacity 200, so a 300 + 16384 = 16684-byte buffer
                // replaces it.
                if (totalFormattedDataSize > maxFormattedDataSz)
                {
                    byte[] tmpbuffer = new byte[totalFormattedDataSize + 16 * 1024];
                    Buffer.BlockCopy(formattedData, 0, tmpbuffer, 0, maxFormattedDataSz);
                    maxFormattedDataSz = (int)totalFormattedDataSize + (16 * 1024);
                    formattedData = tmpbuffer;
                }
                Marshal.Copy(ipFormattedData, formattedData, (int)formattedOffset, (int)formattedDataSize);
                formattedOffset += formattedDataSize;
            }

            offset += copyCount;
            int returncode = 0;

            // The loop continues while raw bytes remain and the last call succeeded. Example with
            // rawDataSize 20000: the first pass copied 8192 bytes, then calls at offsets 8192 and
            // 16384 request 8192 and 3616 bytes, and the loop ends at 20000.
            while (offset < rawDataSize && returncode == 0)
            {
                copyCount = rawDataSize - offset;
                if (copyCount > RAW_BUFFER_SZ)
                {
                    copyCount = RAW_BUFFER_SZ;
                }

                // Remembered so a short reply can be detected, because the call below overwrites
                // copyCount with the size the engine reports back.
                uint previousCopyCount = copyCount;
                // ipRawData is reused as the landing buffer for every chunk. Each chunk is copied
                // into rawData at its offset before the next call overwrites the buffer.
                returncode = GETMOREEXPRALLOCDATA2(ref expressionHandle, offset, ref copyCount, ipRawData, ref formattedDataSize, ref ipFormattedData);
                if (returncode == 0)
                {
                    Marshal.Copy(ipRawData, rawData, (int)offset, (int)copyCount);
                    offset += copyCount;
                    totalFormattedDataSize = totalFormattedDataSize + formattedDataSize;
                    if (totalFormattedDataSize > maxFormattedDataSz)
                    {
                        byte[] tmpbuffer = new byte[totalFormattedDataSize + 16 * 1024];
                        Buffer.BlockCopy(formattedData, 0, tmpbuffer, 0, maxFormattedDataSz);
                        maxFormattedDataSz = (int)totalFormattedDataSize + (16 * 1024);
                        formattedData = tmpbuffer;
                    }
                    Marshal.Copy(ipFormattedData, formattedData, (int)formattedOffset, (int)formattedDataSize);
                    formattedOffset += formattedDataSize;
                    // Cleared so each following GETMOREEXPRALLOCDATA2 call starts from a zero
                    // formatted-data pointer. The engine supplies the pointer for the next piece
                    // through the ref argument.
                    ipFormattedData = new IntPtr(0);

                    // A reply shorter than requested stops the loop with status 157, which the
                    // caller then returns. Example: requesting 3616 bytes and receiving 3616 keeps
                    // 0, while receiving 3000 yields 157.
                    if (copyCount < previousCopyCount)
                    {
                        returncode = 157;
                    }
                }
            }

            g_logger.LogInfo("EngineInteropR3::StoreAllData() returns {0}. formattedDataSize={1}, rawDataSize={2}, totalFormattedDataSize={3}",
                returncode, formattedDataSize, rawDataSize, totalFormattedDataSize);
            return returncode;
        }

        /// <summary>
        /// Given an expression handle, obtain the format and raw data associated
        /// with the variable the expression represents.
        /// </summary>
        /// <param name="expressionHandle">Expression handle</param>
        /// <param name="formattedName">Out: Formatted name of variable</param>
        /// <param name="rawDataSize">Out: Raw data size</param>
        /// <param name="rawData">OUt: Raw data</param>
        /// <param name="totalFormattedDataSize">Out: Formatted data size</param>
        /// <param name="formattedData">Out: Formatted data</param>
        /// <param name="exprTypeAttribs">Out: Expression type attributes packed structure</param>
        /// <param name="typeDescription">Out: Type description</param>
        /// <param name="subscriptInfo">Out: Subscript information</param>
        /// <param name="extraDetail">Out: Extra detail for node</param>
        [HandleProcessCorruptedStateExceptions]
        public int EvaluateExpression(DBID expressionHandle, ref IntPtr formattedName, ref uint rawDataSize, ref byte[] rawData,
            ref uint totalFormattedDataSize, out byte[] formattedData, ref ExpressionTypeAttribs exprTypeAttribs,
            ref IntPtr typeDescription, ref SubscriptInfo subscriptInfo, ref ExpressionExtraDetail extraDetail)
        {
            // Evaluates an expression handle into raw bytes, formatted text and type details.
            // Handshake major version 2 or higher uses the chunked ALLOCDATA2 call plus
            // StoreAllData; older engines get one fixed-size copy. The raw buffer is allocated
            // here and freed at the end, while the formatted-data pointer comes from the engine.
            int retVal = 0;

            uint rawBufferSz = RAW_BUFFER_SZ;
            uint formattedDataSize = 0;
            totalFormattedDataSize = 0;
            formattedData = null;
            IntPtr ipRawData = Marshal.AllocHGlobal((int)RAW_BUFFER_SZ);
            IntPtr ipFormattedData = new IntPtr(0);

            if (_handShake.versionMajor >= 2)
            {
                g_logger.LogInfo("EngineInterop::EvaluateExpressionAllocData2()");
                retVal = EVALUATEEXPRALLOCDATA2(ref expressionHandle, ref formattedName, ref rawDataSize, ipRawData,
                ref formattedDataSize, ref ipFormattedData, ref exprTypeAttribs, ref typeDescription, ref subscriptInfo, ref rawBufferSz, ref extraDetail);
                // 163 is accepted alongside 0 as a status after which data is collected. A nonzero
                // code from StoreAllData replaces it; otherwise 163 itself is returned to the
                // caller.
                if (retVal == 0 || retVal == 163)
                {
                    try
                    {
                        int returncode = StoreAllData(expressionHandle, ref formattedName, ref ipRawData, ref ipFormattedData, ref formattedDataSize, ref rawDataSize, out rawData, ref totalFormattedDataSize, out formattedData);
                        if (returncode != 0)
                        {
                            retVal = returncode;
                        }
                    }
                    catch (System.AccessViolationException ave)
                    {
                        // A caught access violation is reported, but retVal keeps the evaluate
                        // status. Any other exception forces -1.
                        EngineExceptionHandling.ReportException(ave);
                    }
                    catch (System.Exception e)
                    {
                        g_logger.LogError(e, "Exception in EngineInteropR3::StoreAllData()");
                        retVal = -1;
                    }
                }
                g_logger.LogInfo("EngineInterop::EvaluateExpressionAllocData2() returned {0}", retVal);
            }
            else
            {
                g_logger.LogInfo("EngineInterop::EvaluateExpressionAllocData()");
                retVal = EVALUATEEXPRALLOCDATA(ref expressionHandle, ref formattedName, ref rawDataSize, ipRawData,
                    ref formattedDataSize, ref ipFormattedData, ref exprTypeAttribs, ref typeDescription, ref subscriptInfo, ref rawBufferSz);
                if (retVal == 0)
                {
                    try
                    {
                        // This path copies a full RAW_BUFFER_SZ bytes into the caller's existing
                        // rawData, so that array must hold at least 8192 bytes. A shorter or null
                        // array throws, and the catch returns -1.
                        Marshal.Copy(ipRawData, rawData, 0, (int)RAW_BUFFER_SZ);
                        // Formatted text is copied here into an exact-size array, so
                        // totalFormattedDataSize equals its length, unlike the growable buffer
                        // built by StoreAllData.
                        totalFormattedDataSize = formattedDataSize;
                        if (formattedDataSize > 0)
                        {
                            formattedData = new byte[formattedDataSize];
                            Marshal.Copy(ipFormattedData, formattedData, 0, (int)formattedDataSize);
                        }
                    }
                    catch (Exception e)
                    {
                        g_logger.LogError(e, "Exception in EngineInteropR3::EvaluateExpression()");
                        retVal = -1;
                    }
                }
                g_logger.LogInfo("EngineInterop::EvaluateExpressionAllocData() returned {0}", retVal);
            }

            Marshal.FreeHGlobal(ipRawData);
            return retVal;
        }

        /// <summary>
        /// Create a pending breakpoint
        /// </summary>
        /// <param name="processHandle">Handle of current process</param>
        /// <param name="pendingBPstruct">Initialized pending breakpoint struct</param>
        /// <param name="bpStatement">Breakpoint statement</param>
        /// <returns>Breakpoint handle on success or NULL on failure.</returns>
        public DBID CreatePendingBreakPoint(long processHandle, PendingBPContext pendingBPstruct,
                string bpStatement)
        {
            // Runs under the checker with an empty breakpoint expression. The native status is not
            // consulted, so a failed create shows up only as a returned DBID that is still null.
            return this.AcquireCheckerAndExecute<DBID>(() =>
            {
                g_logger.LogInfo("{0} - Row:{1},Col{2}", nameof(CreatePendingBreakPoint), pendingBPstruct.rowNum.ToInt(), pendingBPstruct.colNum.ToInt());
                DBID pendingContext = new DBID();
                string bpExpression = "";
                CREATEPENDINGBP(ref processHandle, ref pendingBPstruct, ref pendingContext, bpStatement, bpExpression);
                g_logger.LogInfo("{0} - PendingId:{1}", nameof(CreatePendingBreakPoint), pendingContext);
                return pendingContext;
            });
        }

        public int CreatePendingBreakPoint(long processHandle, PendingBPContext pendingBPstruct, ref DBID pendingContext,
            string bpStatement, string bpExpression)
        {
            // Performs the same creation as the overload above, but with a caller-supplied
            // expression. Success is judged only by whether the DBID written to pendingContext is
            // null, giving -1 or 0.
            pendingContext = AcquireCheckerAndExecute<DBID>(() =>
                {
                    g_logger.LogInfo("{0} - Row:{1},Col:{2},bpStatement:{3},bpExpression:{4}",
                    nameof(CreatePendingBreakPoint), pendingBPstruct.rowNum.ToInt(), pendingBPstruct.colNum.ToInt(), bpStatement, bpExpression);
                    DBID dbid = new DBID();
                    CREATEPENDINGBP(ref processHandle, ref pendingBPstruct, ref dbid, bpStatement, bpExpression);
                    g_logger.LogInfo("{0} - PendingId:{1}", nameof(CreatePendingBreakPoint), dbid);
                    return dbid;
                });

            if (pendingContext.IsNull())
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Passes the expression name through CREATEPENDINGBP, the same entry the breakpoint
        /// methods use. As with CreatePendingBreakPoint, the DBID is the only result, and a null
        /// one signals failure.
        /// </summary>
        public virtual DBID CreateWatchPoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement, string bpExpressionName)
        {
            return AcquireCheckerAndExecute<DBID>(() =>
                {
                    DBID pendingContext = new DBID();
                    g_logger.LogInfo("CreateWatchPoint - bpStatement:" + bpStatement + ",bpExpression:" + bpExpressionName);
                    CREATEPENDINGBP(ref processHandle, ref pendingBPstruct, ref pendingContext, bpStatement, bpExpressionName);
                    g_logger.LogInfo("{0} - PendingId:{1}", nameof(CreatePendingBreakPoint), pendingContext);
                    return pendingContext;
                });
        }

        /// <summary>
        /// Returns a default DBID without calling the engine, and is virtual so a subclass can
        /// supply program breakpoints.
        /// </summary>
        public virtual DBID CreateProgramBreakpoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement)
        {
            return new DBID();
        }
        /// <summary>
        /// Bind a pending breakpoint.
        /// </summary>
        /// <param name="processHandle">Handle of current process</param>
        /// <param name="pendingHandle">DBID of pending breakpoint</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int BindPendingBreakPoint(long processHandle, DBID pendingHandle)
        {
            g_logger.LogInfo("{0} - PendingId: {1}", nameof(BindPendingBreakPoint), pendingHandle);
            return BINDPENDINGBP(ref processHandle, ref pendingHandle);
        }

        /// <summary>
        /// Delete a pending breakpoint
        /// </summary>
        /// <param name="processHandle">Handle of current process</param>
        /// <param name="pendingHandle">DBID of pending breakpoint</param>
        /// <returns>0 on success. Non-zero on failure.</returns>
        public int DeletePendingBreakPoint(long processHandle, DBID pendingHandle)
        {
            g_logger.LogInfo("{0} - PendingId: {1}", nameof(DeletePendingBreakPoint), pendingHandle);
            // After TerminateDebugger the engine is not called, and 2 is returned instead.
            if (_debuggerInitialised)
            {
                return DELETEPENDINGBP(ref processHandle, ref pendingHandle);
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// Enable/Disable a pending breakpoint.
        /// </summary>
        /// <param name="pendingHandle">DBID of the breakpoint</param>
        /// <param name="fEnable">0 to disable. Non-zero to enable</param>
        public int EnableBreakPoint(DBID pendingHandle, int fEnable)
        {
            g_logger.LogInfo("{0} - PendingId: {1}, Enable {2}", nameof(EnableBreakPoint), pendingHandle, fEnable);
            return ENABLEBP(ref pendingHandle, fEnable);
        }


        /// <summary>
        ///  Enable/Disable a pending breakpoint.
        /// </summary>
        /// <param name="pendingHandle">DBID of the breakpoint</param>
        /// <param name="fEnable">0 to disable. Non-zero to enable</param>
        public int EnableBreakPoint(long processHandle, DBID pendingHandle, int fEnable)
        {
            g_logger.LogInfo("{0} - PendingId: {1}, Enable: {2}", nameof(EnableBreakPoint), pendingHandle, fEnable);
            return ENABLEBP(ref pendingHandle, fEnable);
        }

        /// <summary>
        ///  Set breakpoint pass counting parameters.
        /// </summary>
        /// <param name="pendingHandle">Pending breakpoint handle</param>
        /// <param name="passCount">Pass count for breakpoint</param>
        /// <param name="passStyle">Style of pass count</param>
        /// <returns>Debug engine status</returns>
        public int setBreakPassCount(long processHandle, DBID pendingHandle, uint passCount, BreakpointPassCountStyle passStyle)
        {
            g_logger.LogInfo("{0} - PendingId: {1}, PassCount: {2}, PassCountStyle: {3}", nameof(setBreakPassCount), pendingHandle, passCount, passStyle);
            // The engine takes the style before the count, the reverse of this method's parameter
            // order. The enum is passed as its uint value.
            return SETPASSCOUNT(ref pendingHandle, (uint)passStyle, passCount);
        }

        /// <summary>
        /// Retrieve the current breakpoint hit count
        /// </summary>
        /// <param name="processHandle">Process handle</param>
        /// <param name="pendingHandle">Pending breakpoint handle</param>
        /// <param name="count">Out: Current breakpoint hit count</param>
        /// <returns>Debug engine status</returns>
        public int getBreakHitCount(long processHandle, DBID pendingHandle, out uint count)
        {
            // An out parameter cannot be passed by ref before it is assigned. The engine therefore
            // writes into a local that starts at 0 and is copied to count afterwards.
            uint localCount = 0;
            g_logger.LogInfo("EngineInteropR3::getBreakHitCount()");
            int retVal = GETHITCOUNT(ref pendingHandle, ref localCount);
            count = localCount;
            return retVal;
        }
        /// <summary>
        ///   Retrieve breakpoint hit count.
        /// </summary>
        /// <param name="processHandle">Process handle</param>
        /// <param name="pendingHandle">Breakpoint handle</param>
        /// <param name="style">Breakpoint style</param>
        /// <param name="count">Break hit count</param>
        /// <param name="passCount">Break pass count</param>
        /// <param name="flag">Breakpoint enablement</param>
        public virtual int getBreakHitCountAndEnablement(long processHandle, DBID pendingHandle, out uint style, out uint count, out uint passCount, out uint flag)
        {
            g_logger.LogInfo("EngineInteropR3::getBreakHitCountAndEnablement()");
            // Reports all four values as 0 with success, without calling the engine.
            style = count = passCount = flag = 0;
            return 0;
        }

        /// <summary>
        /// Set the current breakpoint hit count.
        /// </summary>
        /// <param name="pendingHandle">Pending breakpoint handle</param>
        /// <param name="count">Current breakpoint hit count</param>
        /// <returns>Debug engine status</returns>
        public virtual int setBreakHitCount(DBID pendingHandle, uint count)
        {
            g_logger.LogInfo("EngineInteropR3::setBreakHitCount()");
            // Returns success without passing the count to the engine.
            return 0;
        }

        /// <summary>
        /// Get breakpoint information about the event object.
        /// </summary>
        /// <param name="eventID">Event Handle</param>
        /// <param name="BPInfo">Pointer to breakpoint fixed structure</param>
        /// <param name="BPWPFlag">Breakpoint flag</param>
        /// <param name="mainSourceFile">Line sequential main source file name</param>        
        /// <param name="seqNo">Line sequential seq no for source breakpoints</param>
        /// <returns>Debug engine status</returns>
        public virtual int getBreakPointInfo(DBID eventID, IntPtr BPInfo, out byte BPWPFlag, out string mainSourceFile, out uint seqNo)
        {
            g_logger.LogInfo("EngineInteropR3::GetBreakPointInfo");
            int retValue = EVENTGETBPINFO(ref eventID, BPInfo);
            // These three out values are fixed whatever the engine returns: a plain breakpoint
            // flag, an empty main file and uint.MaxValue as the sequence number.
            BPWPFlag = (byte)BreakpointFlags.Breakpoint;
            mainSourceFile = string.Empty;
            seqNo = uint.MaxValue;
            return retValue;
        }

        public virtual int getWatchPointInfo(DBID eventID, IntPtr WPInfo)
        {
            // Returns 0 without writing anything into WPInfo.
            return 0;
        }
        /// <summary>
        /// Get breakpoint error information about the event object.
        /// </summary>
        /// <param name="eventID">Event Handle</param>
        /// <param name="BPErrorInfo">Pointer to breakpoint error fixed structure</param>
        /// <returns>Debug engine status</returns>
        public int getBreakPointErrorInfo(DBID eventID, IntPtr BPErrorInfo)
        {
            g_logger.LogInfo("EngineInteropR3::GetBreakPointErrorInfo");
            return EVENTGETBPERRORINFO(ref eventID, BPErrorInfo);
        }

        public int getBreakPointUnboundInfo(DBID eventID, out DBID pendingContext, out DBID boundContext, out byte unboundReason)
        {
            g_logger.LogInfo($"{nameof(getBreakPointUnboundInfo)}");
            // C# requires out parameters to be assigned before they can be passed by ref, hence
            // these defaults. Whatever the engine writes replaces them.
            pendingContext = new DBID();
            boundContext = new DBID();
            unboundReason = 0;

            int result = EVENTGETBREAKUNBINDINFO(ref eventID, ref pendingContext, ref boundContext, ref unboundReason);
            g_logger.LogDebug($"BreakpointUnbound, PendingId: {pendingContext}, BoundId {boundContext}");
            return result;
        }

        public virtual int setBreakCondition(long processHandle, DBID bpID, string condition, BreakpointPassCountStyle style)
        {
            return AcquireCheckerAndExecute<int>(() =>
             {
                 g_logger.LogInfo("EngineInteropR3::setBreakCondition()");
                 string sBreakCondition = "";
                 IntPtr localBreakpointError;
                 // The style decides the condition text. The condition style sends the given text,
                 // or empty text if it is null. The always style sends empty text. Any other style
                 // also sends empty text, unless it equals uint.MaxValue, which returns -1 without
                 // calling the engine.
                 switch (style)
                 {
                     case BreakpointPassCountStyle.BpStyleCondition:
                         if (condition != null)
                             sBreakCondition = condition;
                         break;
                     case BreakpointPassCountStyle.BpStyleAlways:
                         break;
                     default:
                         {
                             if (style == (BreakpointPassCountStyle)uint.MaxValue)
                             {
                                 return -1;
                             }
                             break;
                         }
                 }

                 // Buffer for the engine's condition error text. It is read and freed inside the
                 // lambda; only the native status leaves the method.
                 localBreakpointError = Marshal.AllocHGlobal(265);
                 int results = SETBPCONDITION(ref processHandle, ref bpID, (uint)style, sBreakCondition, localBreakpointError);
                 string breakpointError = Marshal.PtrToStringAnsi(localBreakpointError);
                 Marshal.FreeHGlobal(localBreakpointError);

                 return results;
             });
        }

        /// <summary>
        /// Get an expression handle for the sub-expression based on current handle, child expression.
        /// </summary>
        /// <param name="expressionHandle">The current expression handle</param>
        /// <returns>Expression handle of the expression, IsNull() = false</returns>
        /// <returns>IsNull() = true</returns>
        public DBID ChildExpression(DBID expressionHandle)
        {
            // The engine updates the captured copy of the handle in place, and that copy is
            // returned. Its status is ignored, so the returned handle's IsNull state is the only
            // signal.
            return AcquireCheckerAndExecute(() =>
            {
                g_logger.LogInfo("EngineInteropR3::ChildExpression()");
                CHILDEXPRESSION(ref expressionHandle);

                return expressionHandle;
            });
        }

        /// <summary>
        /// Get an expression handle for the sub-expression based on current handle, brother expression.
        /// </summary>
        /// <param name="expressionHandle">The current expression handle</param>
        /// <returns>Expression handle of the expression, IsNull() = false</returns>
        /// <returns>IsNull() = true</returns>
        public DBID BrotherExpression(DBID expressionHandle)
        {
            // Same pattern as ChildExpression, using BROTHEREXPRESSION: the captured handle is
            // updated by reference and returned, and the status is dropped.
            return AcquireCheckerAndExecute(() =>
            {
                g_logger.LogInfo("EngineInteropR3::BrotherExpression()");
                BROTHEREXPRESSION(ref expressionHandle);
                return expressionHandle;
            });
        }

        /// <summary>
        /// Update the value of the variable represented by the expression.
        /// </summary>
        /// <param name="expressionHandle">Expression handle</param>
        /// <param name="updateData">The new value</param>
        /// <param name="isaString"> Is the value a DBCS display item</param>
        /// <returns>0 if successfull, Non-zero if failure</returns>
        public int UpdateExpressionValue(DBID expressionHandle, string updateData, bool isaString)
        {
            g_logger.LogInfo("UpdateExpressionValue({0}, newValue:{1}, isaString:{2})", expressionHandle, updateData, isaString);

            bool fSuccess;
            // DebugUtil.ConvertFromString turns the text into bytes. The byte overload then sends
            // them to the engine with their length.
            byte[] updateBytes = DebugUtil.ConvertFromString(updateData, isaString, false, out fSuccess);

            return UpdateExpressionValue(expressionHandle, updateBytes);

        }

        public int UpdateExpressionValue(DBID expressionHandle, byte[] updateBytes)
        {
            g_logger.LogInfo("UpdateExpressionValue({0})", expressionHandle);
            // updateBytes must not be null, since its Length is read before the engine is called.
            return UPDATEEXPRESSION(ref expressionHandle, updateBytes.Length, updateBytes);
        }

        /// <summary>
        /// Works like the ALLOCDATA2 path of EvaluateExpression, but always calls
        /// NEXTTABLEEXPRALLOCDATA2 and takes the handle by ref so whatever the engine writes back
        /// reaches the caller. rawData is set to null first, so a failed call returns no data. Only
        /// access violations are caught around StoreAllData; other exceptions reach the caller.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public int NextTableExpression(ref DBID expressionHandle, ref IntPtr formattedName, ref uint rawDataSize, ref byte[] rawData,
            ref uint totalFormattedDataSize, out byte[] formattedData, ref ExpressionTypeAttribs exprTypeAttribs,
            ref IntPtr typeDescription, ref ExpressionExtraDetail extraDetail)
        {
            int retVal = 0;
            uint formattedDataSize = 0;
            uint rawBufferSz = RAW_BUFFER_SZ;
            totalFormattedDataSize = 0;
            IntPtr ipRawData = Marshal.AllocHGlobal((int)RAW_BUFFER_SZ);
            IntPtr ipFormattedData = new IntPtr(0);

            formattedData = null;
            rawData = null;
            g_logger.LogInfo("EngineInteropR4::NextTableExprAllocData2()");
            retVal = NEXTTABLEEXPRALLOCDATA2(ref expressionHandle, ref formattedName, ref rawDataSize, ipRawData,
            ref formattedDataSize, ref ipFormattedData, ref exprTypeAttribs, ref typeDescription, ref rawBufferSz, ref extraDetail);
            // As in EvaluateExpression, 163 also leads to data collection and is returned unless
            // StoreAllData reports a failure.
            if (retVal == 0 || retVal == 163)
            {
                try
                {
                    int returncode = StoreAllData(expressionHandle, ref formattedName, ref ipRawData, ref ipFormattedData, ref formattedDataSize, ref rawDataSize, out rawData, ref totalFormattedDataSize, out formattedData);
                    if (returncode != 0)
                    {
                        retVal = returncode;
                    }
                }
                catch (System.AccessViolationException ave)
                {
                    EngineExceptionHandling.ReportException(ave);
                }
            }

            Marshal.FreeHGlobal(ipRawData);
            return retVal;
        }

        /// <summary>
        /// Release any resources acquired by the debugger.
        /// </summary>
        public void TerminateDebugger()
        {
            // Every tracked id is freed, and the list and DbidReferenceManager are emptied, under
            // one lock so TidyHandle and AddHandle cannot interleave. A failed free is logged and
            // does not stop the loop.
            lock (_dbidsLock)
            {
                foreach (DBID dbid in _dbidList)
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so
                    // each id is copied to a local.
                    DBID local = dbid;
                    int status = FREECONTEXTID(ref local);
                    if (status != 0)
                    {
                        g_logger.LogError("Attempting to free {0} returned {1}", dbid.ToString(), status);
                    }
                }
                _dbidList.Clear();

                DbidReferenceManager.Clear();
            }

            const int noWaitLimit = 2;  // 0=no wait, 1=Wait for confirmation, 2=wait for daemon(incl confirmation).
            g_logger.LogInfo("EngineInteropR3::TerminateDebugger()");
            // The wrapper marks the engine stopped whenever this call returns without an access
            // violation, whatever status it returns.
            int status2 = DEBUGTERMINATE(noWaitLimit);
            // Cleared after the engine call. From then on, ClearSyncEvent does nothing, TidyHandle
            // only logs, and DeletePendingBreakPoint returns 2.
            _debuggerInitialised = false;
            g_logger.LogInfo("EngineInteropR3::TerminateDebugger() returned status {0}", status2);
        }

        /// <summary>
        /// Get line number information from current code frame and change the frame  one source/cobol statement up or down
        /// </summary>
        /// <param name="frameId">Frame event id</param>
        /// <param name="count">Number of frames forward (+ve) or backwards(-ve)</param>
        /// <param name="previousFrame">Pointer to FrameInfo which will receive frame information</param>
        /// <returns>Debug engine status</returns>
        public int SeekStatement(DBID frameId, int count, IntPtr previousFrame)
        {
            g_logger.LogInfo("EngineInteropR3::SeekStatement()");
            return SEEKSTMTFRAME(ref frameId, count, previousFrame);
        }

        public virtual bool CompareFrame(DBID frameId, string sourceFile, uint line, uint column)
        {
            g_logger.LogInfo("EngineInteropR3::CompareFrame()");
            // isSame starts at 0 and the call's status is ignored, so any failure reads as a
            // different frame. Any nonzero value counts as the same frame.
            uint isSame = 0;
            COMPARESAMEFRAME(ref frameId, sourceFile, line, column, ref isSame);

            if (isSame == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Get a function context containing a pointer to the COBOL program, file at the given line and column.
        /// </summary>
        /// <param name="processHandle">Handle of the current process</param>
        /// <param name="sourceFile">Name of source file</param>
        /// <param name="expressionContext">Pointer to match cookie (optional)</param>
        /// <param name="line">Line number to seek (1 based line numbering)</param>
        /// <param name="column">Column number to seek (Set to 0 if not required) (0 based column numbering)</param>
        /// <param name="frame">Function context pointer</param>
        public virtual int GetFirstCodeContext(long processHandle, string sourceFile, CobolExpressionContext expressionContext, uint line, uint column, IntPtr frame)
        {
            // Starts a code-context search under the checker. GetNextCodeContext continues it with
            // the same arguments, and GetCodeContexts drives both.
            return AcquireCheckerAndExecute(() =>
                        {
                            g_logger.LogInfo("EngineInteropR3::GetFirstCodeContext()");
                            return FIRSTCODECONTEXT(ref processHandle, sourceFile, ref expressionContext, line, column, frame);
                        });
        }

        /// <summary>
        /// Get the next function context for the COBOL program, file at the given line and column.
        /// </summary>
        /// <param name="processHandle">Handle of the current process</param>
        /// <param name="sourceFile">Name of source file</param>
        /// <param name="expressionContext">Pointer to match cookie (optional)</param>
        /// <param name="line">1 based line number to seek (1 based line number)</param>
        /// <param name="column">0 based column number to seek (0 if not required)</param>
        /// <param name="frame">Function context pointer</param>
        public virtual int GetNextCodeContext(long processHandle, string sourceFile, CobolExpressionContext expressionContext, uint line, uint column, IntPtr frame)
        {
            return AcquireCheckerAndExecute(() =>
            {
                g_logger.LogInfo("EngineInteropR3::GetNextCodeContext()");
                return NEXTCODECONTEXT(ref processHandle, sourceFile, ref expressionContext, line, column, frame);
            });
        }

        /// <summary>
        /// Collects every code context matching the file, line and column. One FrameContext2-sized
        /// buffer is reused: each first or next call overwrites it, and GetFrameInfo copies its
        /// contents out before the next call. The loop ends at the first nonzero status, so a
        /// failed first call gives an empty list.
        /// </summary>
        public virtual IList<FrameInfo> GetCodeContexts(long processHandle, string fileName, CobolExpressionContext context,
            uint line, uint column)
        {
            List<FrameInfo> retVal = new List<FrameInfo>();
            IntPtr localFrameinfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(FrameContext2)));

            try
            {
                int status = GetFirstCodeContext(processHandle, fileName, context, line, column, localFrameinfo);

                while (status == 0)
                {
                    FrameInfo fi = GetFrameInfo(localFrameinfo);
                    retVal.Add(fi);
                    status = GetNextCodeContext(processHandle, fileName, context, line, column, localFrameinfo);
                }
            }
            finally
            {
                // Runs even when a frame read or lookup throws, so the reused buffer is released
                // on every exit.
                if (localFrameinfo != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(localFrameinfo);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Converts one unmanaged FrameContext2 into a FrameInfo. The struct is copied out, its
        /// string pointers are read as ANSI text, and its COMP numeric fields are converted to
        /// integers.
        /// </summary>
        public FrameInfo GetFrameInfo(IntPtr ptr)
        {
            FrameContext2 fi = (FrameContext2)Marshal.PtrToStructure(ptr, typeof(FrameContext2));

            int localLen;
            string programName = GetString(fi.programName.ToPtr(), out localLen);
            string fileName = GetString(fi.sourceFileName.ToPtr(), out localLen);
            string mainFileName = string.Empty;
            uint sequenceNumber = 0;

            // Removes double quotes at either end only, so a name stored as "prog.cbl" with quotes
            // becomes prog.cbl, while inner quotes stay.
            fileName = fileName.Trim('"');
            // The main source name and sequence number are read only from handshake major version
            // 12 upward. Earlier engines leave them as an empty string and 0.
            if (getHandshake().versionMajor >= 12)
            {
                mainFileName = GetString(fi.mainSourceName.ToPtr(), out localLen);
                sequenceNumber = fi.sequenceNumber.ToInt();
            }
            string paragraphName = GetString(fi.paraName.ToPtr(), out localLen);
            string address = GetString(fi.address.ToPtr(), out localLen);
            // The prefix is added here, so an address text of 1F40 becomes 0x1F40. A null address
            // text becomes just 0x.
            address = "0x" + address;

            // IsSystemProgram is true for any nonzero systemProgramType. Handle and
            // ExpressionContext are taken from the struct unchanged.
            FrameInfo curFrame = new FrameInfo
            {
                ProgramName = programName,
                FilePath = fileName,
                MainFilePath = mainFileName,
                ParagraphName = paragraphName,
                Address = address,
                EndColumn = fi.endCol.ToInt(),
                Handle = fi.frameId,
                ExpressionContext = fi.cobolExpressionContext,
                Line = fi.lineNumber.ToInt(),
                SequenceNumber = sequenceNumber,
                StartColumn = fi.startCol.ToInt(),
                IsSystemProgram = fi.systemProgramType != 0,
            };

            return curFrame;
        }

        /// <summary>
        /// Builds a thread's call stack. The thread details supply a frame enumeration id, its
        /// count sizes one contiguous buffer, GetFrames fills that buffer, and each FrameContext2
        /// is converted in order. A failed detail lookup or zero returned frames gives an empty
        /// list. The finally block frees the buffer and tidies the enumeration id on every exit
        /// path.
        /// </summary>
        public IList<FrameInfo> GetStackFrames(DBID threadId)
        {
            List<FrameInfo> retVal = new List<FrameInfo>();
            IntPtr framePtr = IntPtr.Zero;
            ThreadDetails threadDetails = new ThreadDetails();
            try
            {
                int returncode;
                returncode = (GetThreadDetails(threadId, ref threadDetails));

                if (returncode != 0)
                {
                    return retVal;
                }

                int count = GetFrameCount(threadDetails.threadEnumFrame);

                int sizeOfFname = Marshal.SizeOf(typeof(FrameContext2));
                // One allocation holds all frames. With count 3 and struct size S, the frames sit
                // at offsets 0, S and 2S.
                IntPtr localFrameInfo = Marshal.AllocHGlobal(sizeOfFname * count);
                framePtr = localFrameInfo;
                // The engine may report a different number than GetFrameCount gave. The loop uses
                // this returned number.
                count = GetFrames(threadDetails.threadEnumFrame, count, framePtr);

                if (count == 0)
                {
                    return retVal;
                }

                // Runs count times from 1, advancing the pointer by one struct size after each
                // frame so the next record is read.
                for (int i = 1; i <= count; i++)
                {
                    var fi = GetFrameInfo(localFrameInfo);
                    retVal.Add(fi);

                    //move framnames forward
                    localFrameInfo = new IntPtr(localFrameInfo.ToInt64() + sizeOfFname);
                }

                return retVal;
            }
            finally
            {
                if (framePtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(framePtr);
                }
                // The enumeration id is released through TidyHandle, which also drops it from the
                // tracked list if it was added there.
                if (!threadDetails.threadEnumFrame.IsNull())
                {
                    TidyHandle(threadDetails.threadEnumFrame);
                }

            }
        }

        /// <summary>
        ///  Can we set next execution location to the specified statement/line number. Use same radix as debug later attach.
        /// </summary>
        /// <param name="frameIdCurrent">Current code frame (event) id</param>
        /// <param name="frameIdSet">Desired code frame id</param>
        /// <param name="canSet">1 if true. 0 if false</param>
        /// <returns>Debug engine status</returns>
        public int CanSetNextStatement(DBID frameIdCurrent, DBID frameIdSet, ref byte canSet)
        {
            g_logger.LogInfo("EngineInteropR3::CanSetNextStatement()");
            COMP4X tmp = new COMP4X();
            // The engine writes into a COMP4X whose value is narrowed to a byte for canSet.
            int returnValue = CANSETNEXTSTMT(ref frameIdCurrent, ref frameIdSet, ref tmp);
            canSet = (byte)tmp.ToInt();
            return returnValue;
        }

        /// <summary>
        ///  Set the next execution position to the specified statement/line number. Use same radix as debug later attach.
        /// </summary>
        /// <param name="frameIdSet">Desired code frame id</param>
        /// <returns>Debug engine status</returns>
        public int SetNextStatement(DBID frameIdSet)
        {
            g_logger.LogInfo("EngineInteropR3::SetNextStatement()");
            return SETNEXTSTMT(ref frameIdSet);
        }

        /// <summary>
        /// Get the cause of the failed process start.
        /// </summary>
        /// <param name="eventId">Handle of process create event</param>
        /// <param name="failText">Out: Fail text</param>
        /// <returns>Fail code, 0 if not available</returns>
        public int GetStartFailedErrorCode(DBID eventId, ref string failText)
        {
            g_logger.LogInfo("EngineInteropR3::GetStartFailedErrorCode()");

            COMP4X failData = new COMP4X();
            IntPtr localErrTextPtr = Marshal.AllocHGlobal(265);

            int r;
            // failText is assigned only when the engine call succeeds. Otherwise it keeps the
            // caller's value, and the method returns 0, the same value that stands for no code.
            if (EVENTGETFAILCODE(ref eventId, ref failData, localErrTextPtr) == 0)
            {
                failText = Marshal.PtrToStringAnsi(localErrTextPtr);
                r = (int)(failData.ToInt());
            }
            else
            {
                r = 0;
            }

            Marshal.FreeHGlobal(localErrTextPtr);
            return r;
        }

        /// <summary>
        /// Get the communications error reported by the event.
        /// </summary>
        /// <param name="eventId">Event Handle</param>
        /// <param name="failText">Out: Fail text</param>
        /// <returns>Fail code, 0 if not available</returns>
        public int GetCommsErrorCode(DBID eventId, ref string failText)
        {
            g_logger.LogInfo("EngineInteropR3::GetCommsErrorCode()");

            COMP4X failData = new COMP4X();
            IntPtr localErrTextPtr = Marshal.AllocHGlobal(265);

            int r;
            // Same pattern as GetStartFailedErrorCode using EVENTGETCCIERRORINFO: text and code
            // are read only on status 0, and 0 is returned otherwise.
            if (EVENTGETCCIERRORINFO(ref eventId, ref failData, localErrTextPtr) == 0)
            {
                failText = Marshal.PtrToStringAnsi(localErrTextPtr);
                r = (int)(failData.ToInt());
            }
            else
            {
                r = 0;
            }

            Marshal.FreeHGlobal(localErrTextPtr);
            return r;
        }

        public virtual int SetSymbolPath(long processHandle, string symbolPaths)
        {
            g_logger.LogInfo("EngineInteropR3::SetSymbolPath()");
            // The symbol cache is sent empty and the flags holder default-initialised, so only the
            // path varies between calls.
            string symbolCache = "";

            COMP4X symbolFlags = new COMP4X();
            return SETSYMBOLPATH(ref processHandle, symbolPaths, symbolCache, ref symbolFlags);
        }

        /// <summary>
        ///  Get module load event information
        /// </summary>
        /// <param name="eventID">Event Handle</param>
        /// <param name="moduleInfo">Pointer to ModuleInfo structure</param>
        /// <returns>Debug engine status</returns>
        public int GetModuleInfo(DBID eventID, IntPtr moduleInfo)
        {
            g_logger.LogInfo("EngineInteropR3::GetModuleInfo()");
            return EVENTGETMODULEINFO(ref eventID, moduleInfo);
        }

        public virtual int GetModuleInfo3(DBID eventID, IntPtr moduleInfo)
        {
            g_logger.LogInfo("EngineInteropR3::GetModuleInfo3()");
            // Returns -1 without calling the engine, and is virtual so a subclass can provide
            // module details.
            return -1;
        }


        /// <summary>
        /// Get the id of the thread that maps to the eventId.
        /// </summary>
        /// <param name="eventId">The eventId.</param>
        /// <returns>The thread id.</returns>
        public Int64 GetRealThreadId(DBID eventId)
        {
            // Same pattern as GetRealProcessId, without logging: the COMP8X value is returned on
            // status 0, and 0 on any other status.
            COMP8X rawData = new COMP8X();
            int status = EVENTGETREALTHREADID(ref eventId, ref rawData);
            if (status == 0)
            {
                return rawData.ToInt64();
            }
            return 0;
        }

        /// <summary>
        /// Get debug string information about the event object.
        /// </summary>
        /// <param name="eventID">Event Handle</param>
        /// <param name="outputDebugStringInfo">Pointer to output debug string event fixed structure</param>
        /// <returns>Debug engine status</returns>
        public int getOutputDebugStringInfo(DBID eventID, IntPtr outputDebugStringInfo)
        {
            g_logger.LogInfo("EngineInteropR3::GetOutputDebugStringinfo()");
            return EVENTGETDEBUGSTRINGINFO(ref eventID, outputDebugStringInfo);
        }

        public virtual int getESRegions(string repositoryPath, ESServiceClasses serviceClass, out string regionList)
        {
            g_logger.LogInfo("EngineInteropR3::DebugESListRegions()");
            IntPtr pUnmanagedRegions;
            pUnmanagedRegions = new IntPtr();

            int status = 0;
            // && binds tighter than ||, so the service-class call is used for 2.1 and later within
            // major 2 and for any major above 2. Example: 2.0 or 1.x uses the older call, while
            // 2.1 and 3.0 use the new one.
            if (_handShake.versionMajor == 2
                && _handShake.versionMinor >= 1
                || _handShake.versionMajor > 2)
            {
                status = DEBUGSERVICELISTREGIONS((int)serviceClass, repositoryPath, out pUnmanagedRegions);
            }
            else
            {
                // Exceptions from the older call are swallowed. The pointer then keeps its initial
                // zero value, and regionList becomes null.
                try
                {
                    status = DEBUGESLISTREGIONS(repositoryPath, out pUnmanagedRegions);
                }
                catch (Exception)
                {
                    // just let it return whats in the string
                }
            }

            // PtrToStringAnsi returns null for a zero pointer, so regionList can be null after a
            // failure.
            regionList = Marshal.PtrToStringAnsi(pUnmanagedRegions);

            return status;
        }


        public int getCICSMatchId(string regionName, string userId, string termId, string transactionId, string program, ref string matchId,
            Int64 processHandle)
        {
            // A 40-byte buffer for the engine to write the match id into. It is read back as ANSI
            // text up to its terminator and then freed. The four methods that follow repeat this
            // pattern with other match criteria.
            IntPtr pInt = Marshal.AllocHGlobal(40);
            int retVal = DEBUGESGETCICSMATCHID(ref processHandle, regionName, userId, termId, transactionId, program, pInt);
            matchId = Marshal.PtrToStringAnsi(pInt);
            Marshal.FreeHGlobal(pInt);
            return retVal;
        }

        public int getJCLMatchId(string regionName, string jobId, string jobNumber, string jobStep, string program, ref string matchId,
            Int64 processHandle)
        {
            IntPtr pInt = Marshal.AllocHGlobal(40);
            int retVal = DEBUGESGETJCLMATCHID(ref processHandle, regionName, jobId, jobNumber, jobStep, program, pInt);
            matchId = Marshal.PtrToStringAnsi(pInt);
            Marshal.FreeHGlobal(pInt);
            return retVal;
        }

        public int getIMSMatchId(string regionName, string userId, string termId, string transactionId, string psb, ref string matchId,
            Int64 processHandle)
        {
            IntPtr pInt = Marshal.AllocHGlobal(40);
            int retVal = DEBUGESGETIMSMATCHID(ref processHandle, regionName, userId, termId, transactionId, psb, pInt);
            matchId = Marshal.PtrToStringAnsi(pInt);
            Marshal.FreeHGlobal(pInt);
            return retVal;
        }

        public int getWSMatchId(string regionName, string serviceName, string clientIP, ref string matchId,
            Int64 processHandle)
        {
            IntPtr pInt = Marshal.AllocHGlobal(40);
            int retVal = DEBUGESGETWSMATCHID(ref processHandle, regionName, serviceName, clientIP, pInt);
            matchId = Marshal.PtrToStringAnsi(pInt);
            Marshal.FreeHGlobal(pInt);
            return retVal;
        }

        public int getAnyMatchId(string regionName, ref string matchId,
            Int64 processHandle)
        {
            IntPtr pInt = Marshal.AllocHGlobal(40);
            int retVal = DEBUGESGETANYMATCHID(ref processHandle, regionName, pInt);
            matchId = Marshal.PtrToStringAnsi(pInt);
            Marshal.FreeHGlobal(pInt);
            return retVal;
        }

        public int isESDebugEnabled(string endPoint)
        {
            g_logger.LogInfo("EngineInteropR3::isESDebugEnabled({0})", endPoint);
            return DEBUGESISDEBUGENABLED(endPoint);
        }

        public int getESDebugBitSize(string endPoint)
        {
            g_logger.LogInfo("EngineInteropR3::getESDebugBitSize({0})", endPoint);
            return DEBUGESGETBITSIZE(endPoint);
        }

        public int Detach(long processHandle)
        {
            g_logger.LogInfo("EngineInteropR3::Detach()");
            return DEBUGDETACH(ref processHandle);
        }

        public int DeleteMatchDetails(long processHandle)
        {
            g_logger.LogInfo("EngineInteropR3::DeleteMatchDetails()");
            return DEBUGESDELETEMATCH(ref processHandle);
        }

        public int GetThreadFrameEnum(long processHandle, DBID threadId, ref DBID frameEnum)
        {
            g_logger.LogInfo("EngineInteropR3::GetThreadEnum()");
            return THREADGETFRAMEENUM(ref processHandle, ref threadId, ref frameEnum);
        }

        /// <summary>
        /// Get additional information about a thread.
        /// 
        /// The information includes a handle to the thread frame enumeration 
        /// which is used to obtain function contexts for all code frames
        /// associated with the thread.
        /// </summary>
        /// <param name="threadId">Event Id of the thread</param>
        /// <param name="threadDetails">Pointer to ThreadDetails structure</param>
        /// <returns>Debug engine status</returns>
        public int GetThreadDetails(DBID threadId, ref ThreadDetails threadDetails)
        {
            g_logger.LogInfo("EngineInteropR3::GetThreadDetails()");
            // threadDetails is passed by ref for the engine to fill. GetStackFrames reads its
            // threadEnumFrame and tidies that id afterwards.
            return THREADGETDETAILS(ref threadId, ref threadDetails);
        }

        /// <summary>
        /// Freeze the thread so that the debugger is allowed to single step without other threads being allowed to run.
        /// </summary>
        /// <param name="threadId">Event Id of current thread that needs freezing / thawing</param>
        /// <returns>Debug engine status</returns>
        public int FreezeThread(DBID threadId)
        {
            g_logger.LogInfo("EngineInteropR3::FreezeThread()");
            return THREADFREEZE(ref threadId);
        }

        /// <summary>
        ///  Thaw the thread to allow it to run again.
        /// </summary>
        /// <param name="threadId">Event Id of the thread</param>
        /// <returns>Debug engine status</returns>
        public int ThawThread(DBID threadId)
        {
            g_logger.LogInfo("EngineInteropR3::ThawThread()");
            return THREADTHAW(ref threadId);
        }

        /// <summary>
        /// Gets a string based on the input string encoding.
        /// </summary>
        /// <param name="intPtr">Pointer to string</param>
        /// <param name="byteLength">Out parameter containing string length in bytes</param>
        /// <returns>Decoded string</returns>
        public virtual string GetString(IntPtr intPtr, out int byteLength)
        {
            // PtrToStringAnsi reads up to the first zero byte and returns null for a zero pointer.
            // That null is passed back with a length of 0.
            string retVal = Marshal.PtrToStringAnsi(intPtr);
            if (retVal == null)
                byteLength = 0;
            else
                byteLength = retVal.Length; // NB This returns the string character length, NOT byte length!
            return retVal;
        }

        public virtual string GetString(IntPtr intPtr, uint stringSize, out int byteLength)
        {
            byteLength = 0;
            string retVal;
            // A zero pointer yields an empty string. Otherwise exactly stringSize bytes are copied
            // and decoded as UTF-8, including any bytes after an embedded terminator.
            if (intPtr == IntPtr.Zero)
            {
                retVal = "";
            }
            else
            {
                byte[] tempString = new byte[stringSize];
                Marshal.Copy(intPtr, tempString, 0, (int)stringSize);
                retVal = _utf8.GetString(tempString);
            }
            byteLength = retVal.Length; // NB This returns the string character length, NOT byte length!
            return retVal;
        }

        /// <summary>
        /// Gets a string from UTF-8 encoded byte array
        /// </summary>
        /// <param name="utf8Bytes">UTF-8 encoded bytes</param>
        /// <param name="stringSize">Size of the string</param>
        /// <param name="byteLength">Out: string character length</param>
        /// <returns>Decoded string</returns>
        public virtual string GetString(byte[] utf8Bytes, uint stringSize, out int byteLength)
        {
            byteLength = 0;
            string retVal;
            // A null array yields an empty string. Otherwise the whole array is decoded as UTF-8.
            if (utf8Bytes == null)
            {
                retVal = "";
            }
            else
            {
                retVal = _utf8.GetString(utf8Bytes);
            }
            byteLength = retVal.Length; // NB This returns the string character length, NOT byte length!
            return retVal;
        }

        public virtual bool supportsNewFlagInfo()
        {
            // Returns false, and is virtual so a subclass can report support for the newer flag
            // information.
            return false;
        }

        #endregion IEngineInterop methods used by Shared.Interop


        #region Private Methods to Call ModuleName::Methods in RTS

        /// <summary>
        /// Template for every protected wrapper below: call the native routine, and if it throws
        /// AccessViolationException, pass it to EngineExceptionHandling and return -1. The
        /// attribute lets the .NET Framework deliver that corrupted-state exception to the catch
        /// block. This wrapper also marks the engine as running on status 0.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGSTART(string executableName, string parameters, string environmentVars, string workingDirectory, string debugOptions,
            IntPtr rtsEnvBlock, ref long processHandle, EngineEventCallBack eventData, EngineEventTextCallBack getLine)
        {
            try
            {

                int retVal = Native.cobdebugengineR3.DEBUGSTART(executableName, parameters, environmentVars, workingDirectory, debugOptions, rtsEnvBlock,
                    ref processHandle, eventData, getLine);

                if (retVal == 0)
                {
                    // Paired with DEBUGTERMINATE, which sets the flag back to true.
                    EngineInteropState.IsDebugEngineStopped = false;
                }

                return retVal;
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// CloseRemote returns this status unchanged, including -1 after a caught access violation.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGCLOSEREMOTE(ref long processHandle)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGCLOSEREMOTE(ref processHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// A -1 from here makes GetRealProcessId return 0.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVENTGETREALPROCESSID(ref DBID eventId, ref COMP8X realId)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETREALPROCESSID(ref eventId, ref realId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVENTGETREALTHREADID(ref DBID eventId, ref COMP8X realId)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETREALTHREADID(ref eventId, ref realId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// A -1 from here is returned by GetRtsErrorEventInfo, which still decodes whatever the
        /// error buffer holds.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVENTGETRTSERRORINFO(ref DBID eventId, ref byte errorCode, IntPtr errorText)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETRTSERRORINFO(ref eventId, ref errorCode, errorText);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVENTGETFUNCERRORINFO(ref DBID eventId, ref COMP4X errorCode)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETFUNCERRORINFO(ref eventId, ref errorCode);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// ClearSyncEvent logs any nonzero result from here, including -1.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int CLEARSYNCEVENT(ref DBID eventId)
        {
            try
            {
                return Native.cobdebugengineR3.CLEARSYNCEVENT(ref eventId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Called by TidyHandle for one id and by TerminateDebugger once per tracked id. Both log a
        /// nonzero result.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int FREECONTEXTID(ref DBID eventId)
        {
            try
            {
                return Native.cobdebugengineR3.FREECONTEXTID(ref eventId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETFRAMEENUM(ref DBID eventId, ref DBID frameEnum)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETFRAMEENUM(ref eventId, ref frameEnum);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// A -1 here becomes the frame count seen by GetFrameCount's callers.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int GETFRAMECOUNT(ref DBID frameEnum)
        {
            try
            {
                return Native.cobdebugengineR3.GETFRAMECOUNT(ref frameEnum);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// GetFrames ignores this status and reads only the COMP4X count afterwards.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int GETNEXTFRAME(ref DBID frameEnum, ref COMP4X frameCount, IntPtr frames)
        {
            try
            {
                return Native.cobdebugengineR3.GETNEXTFRAME(ref frameEnum, ref frameCount, frames);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }


        /// <summary>
        /// The step kind and unit arrive already narrowed to bytes by Step.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGSTEP(ref long processHandle, ref DBID threadId, byte stepKind, byte stepUnit)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGSTEP(ref processHandle, ref threadId, stepKind, stepUnit);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// The debugExitProcedure byte is passed through unchanged from StopDebugging.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGSTOP(ref long processHandle, byte debugExitProcedure)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGSTOP(ref processHandle, debugExitProcedure);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGEXECUTE(ref long processHandle)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGEXECUTE(ref processHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGINTERRUPT(ref long processHandle)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGINTERRUPT(ref processHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGCONTINUE(ref long processHandle)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGCONTINUE(ref processHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Called inside the checker lambdas of ParseExpression and ParseExpressionInContext, which
        /// read the error buffer whatever this returns.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int PARSEEXPRESSION(uint parseFlags, uint radix, ref long processHandle, ref CobolExpressionContext expressionContext,
            string parseString, ref DBID expressionHandle, IntPtr parseErrorText)
        {
            try
            {
                return Native.cobdebugengineR3.PARSEEXPRESSION(parseFlags, radix, ref  processHandle, ref expressionContext,
                    parseString, ref expressionHandle, parseErrorText);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }


        /// <summary>
        /// Used only when the handshake major version is below 2. It has no extra-detail argument.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVALUATEEXPRALLOCDATA(ref DBID expressionHandle, ref IntPtr formattedName,
        ref uint rawDataSz, IntPtr rawData, ref uint formattedDataSize, ref IntPtr formattedData,
        ref ExpressionTypeAttribs exprTypeAttribs, ref IntPtr typeDescription, ref SubscriptInfo subscriptInfo, ref uint rawBufferSz)
        {
            try
            {
                return Native.cobdebugengineR3.EVALUATEEXPRALLOCDATA(ref expressionHandle, ref formattedName,
        ref rawDataSz, rawData, ref formattedDataSize, ref formattedData,
        ref exprTypeAttribs, ref typeDescription, ref subscriptInfo, ref rawBufferSz);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Used from handshake major version 2 upward, followed by StoreAllData. It adds the
        /// extra-detail argument to the older call's parameters.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVALUATEEXPRALLOCDATA2(ref DBID expressionHandle, ref IntPtr formattedName,
                ref uint rawDataSz, IntPtr rawData, ref uint formattedDataSize, ref IntPtr formattedData,
                ref ExpressionTypeAttribs exprTypeAttribs, ref IntPtr typeDescription, ref SubscriptInfo subscriptInfo,
                ref uint rawBufferSz, ref ExpressionExtraDetail extraDetail)
        {
            try
            {
                return Native.cobdebugengineR3.EVALUATEEXPRALLOCDATA2(ref expressionHandle, ref formattedName,
                        ref rawDataSz, rawData, ref formattedDataSize, ref formattedData,
                        ref exprTypeAttribs, ref typeDescription, ref subscriptInfo,
                        ref rawBufferSz, ref extraDetail);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Fetches a later chunk starting at rawOffset. StoreAllData treats any nonzero return,
        /// including -1, as the end of its loop.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int GETMOREEXPRALLOCDATA2(ref DBID expressionHandle, uint rawOffset, ref uint rawDataSz, IntPtr rawData,
        ref uint formattedDataSize, ref IntPtr formattedData)
        {
            try
            {
                return Native.cobdebugengineR3.GETMOREEXPRALLOCDATA2(ref expressionHandle, rawOffset, ref rawDataSz, rawData,
                        ref formattedDataSize, ref formattedData);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }


        /// <summary>
        /// Shared by both CreatePendingBreakPoint overloads and CreateWatchPoint. All three ignore
        /// this status and inspect the DBID instead.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int CREATEPENDINGBP(ref long processHandle, ref PendingBPContext pendingBPStruct,
            ref DBID pendingContext, string statement, string expressionName)
        {
            try
            {
                return Native.cobdebugengineR3.CREATEPENDINGBP(ref processHandle, ref pendingBPStruct,
                ref pendingContext, statement, expressionName);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int BINDPENDINGBP(ref long processHandle, ref DBID pendingBPDBID)
        {
            try
            {
                return Native.cobdebugengineR3.BINDPENDINGBP(ref processHandle, ref pendingBPDBID);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Reached only while _debuggerInitialised is true; after termination
        /// DeletePendingBreakPoint returns 2 without calling this.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DELETEPENDINGBP(ref long processHandle, ref DBID pendingBPDBID)
        {
            try
            {
                return Native.cobdebugengineR3.DELETEPENDINGBP(ref processHandle, ref pendingBPDBID);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Both EnableBreakPoint overloads end here with the same arguments.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int ENABLEBP(ref DBID pendingBPDBID, int flag)
        {
            try
            {
                return Native.cobdebugengineR3.ENABLEBP(ref pendingBPDBID, flag);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVENTGETBPINFO(ref DBID eventInfo, IntPtr BPInfo)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETBPINFO(ref eventInfo, BPInfo);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Fills both ids and the reason by ref, over the defaults set in getBreakPointUnboundInfo.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETBREAKUNBINDINFO(ref DBID eventInfo, ref DBID pendingContext, ref DBID boundContext, ref byte unboundReason)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETBREAKUNBINDINFO(ref eventInfo, ref pendingContext, ref boundContext, ref unboundReason);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVENTGETBPERRORINFO(ref DBID eventInfo, IntPtr BPInfo)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETBPERRORINFO(ref eventInfo, BPInfo);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Receives the style before the count, as reordered by setBreakPassCount.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int SETPASSCOUNT(ref DBID pendingHandle, uint style, uint count)
        {
            try
            {
                return Native.cobdebugengineR3.SETPASSCOUNT(ref pendingHandle, style, count);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Writes into the local of getBreakHitCount, which starts at 0.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int GETHITCOUNT(ref DBID pendingHandle, ref uint count)
        {
            try
            {
                return Native.cobdebugengineR3.GETHITCOUNT(ref pendingHandle, ref count);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// setBreakCondition passes a 265-byte error buffer for the engine to fill.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int SETBPCONDITION(ref long processHandle, ref DBID bpID, uint style, string bpStatement, IntPtr errorTextPtr)
        {
            try
            {
                return Native.cobdebugengineR3.SETBPCONDITION(ref processHandle, ref bpID, style, bpStatement, errorTextPtr);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// ChildExpression ignores this status and returns the handle as left by the call.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int CHILDEXPRESSION(ref DBID expressionHandle)
        {
            try
            {
                return Native.cobdebugengineR3.CHILDEXPRESSION(ref expressionHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int BROTHEREXPRESSION(ref DBID expressionHandle)
        {
            try
            {
                return Native.cobdebugengineR3.BROTHEREXPRESSION(ref expressionHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// updateDataSz is the byte count taken from updateBytes.Length by UpdateExpressionValue.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int UPDATEEXPRESSION(ref DBID expressionHandle, int updateDataSz, byte[] updateData)
        {
            try
            {
                return Native.cobdebugengineR3.UPDATEEXPRESSION(ref expressionHandle, updateDataSz, updateData);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Called only by NextTableExpression, which then gathers the remaining chunks through
        /// StoreAllData.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int NEXTTABLEEXPRALLOCDATA2(ref DBID expressionHandle, ref IntPtr formattedName,
        ref uint rawDataSz, IntPtr rawData, ref uint formattedDataSize, ref IntPtr formattedData,
        ref ExpressionTypeAttribs exprTypeAttribs, ref IntPtr typeDescription, ref uint rawBufferSz,
        ref ExpressionExtraDetail extraDetail)
        {
            try
            {
                return Native.cobdebugengineR3.NEXTTABLEEXPRALLOCDATA2(ref expressionHandle, ref formattedName,
                        ref rawDataSz, rawData, ref formattedDataSize, ref formattedData,
                         ref exprTypeAttribs, ref typeDescription, ref rawBufferSz,
                         ref extraDetail);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Sets IsDebugEngineStopped after any return without an exception, whatever the status. An
        /// access violation leaves the flag unchanged.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGTERMINATE(int maxWait)
        {
            try
            {
                int retVal = Native.cobdebugengineR3.DEBUGTERMINATE(maxWait);
                EngineInteropState.IsDebugEngineStopped = true;
                return retVal;
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int SEEKSTMTFRAME(ref DBID frameId, int count, IntPtr frame)
        {
            try
            {
                return Native.cobdebugengineR3.SEEKSTMTFRAME(ref frameId, count, frame);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// A -1 leaves isSame at its initial 0, so CompareFrame reports a different frame.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int COMPARESAMEFRAME(ref DBID frameId, string sourceFile, uint line, uint column, ref uint isSame)
        {
            try
            {
                return Native.cobdebugengineR3.COMPARESAMEFRAME(ref frameId, sourceFile, line, column, ref isSame);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// GetStartFailedErrorCode reads the code and text only when this returns 0.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETFAILCODE(ref DBID eventId, ref COMP4X error, IntPtr failText)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETFAILCODE(ref eventId, ref error, failText);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETCCIERRORINFO(ref DBID eventId, ref COMP4X error, IntPtr failText)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETCCIERRORINFO(ref eventId, ref error, failText);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Used by GetFirstCodeContext and, through it, by GetCodeContexts.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int FIRSTCODECONTEXT(ref long processHandle, string sourceFile,
            ref CobolExpressionContext expressionContext, uint line, uint column, IntPtr frame)
        {
            try
            {
                return Native.cobdebugengineR3.FIRSTCODECONTEXT(ref processHandle, sourceFile,
                    ref expressionContext, line, column, frame);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// GetCodeContexts keeps calling this until it returns nonzero, so a -1 also ends its loop.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int NEXTCODECONTEXT(ref long processHandle, string sourceFile, ref CobolExpressionContext expressionContext,
            uint line, uint column, IntPtr frame)
        {
            try
            {
                return Native.cobdebugengineR3.NEXTCODECONTEXT(ref processHandle, sourceFile, ref expressionContext, line, column, frame);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Writes a COMP4X that CanSetNextStatement narrows to a byte.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int CANSETNEXTSTMT(ref DBID frameId, ref DBID frameIdSet, ref COMP4X canSet)
        {
            try
            {
                return Native.cobdebugengineR3.CANSETNEXTSTMT(ref frameId, ref frameIdSet, ref canSet);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int SETNEXTSTMT(ref DBID frameIdSet)
        {
            try
            {
                return Native.cobdebugengineR3.SETNEXTSTMT(ref frameIdSet);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// symbolCache always arrives empty from SetSymbolPath.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int SETSYMBOLPATH(ref long processHandle, string symbolPath, string symbolCache, ref COMP4X symbolFlags)
        {
            try
            {
                return Native.cobdebugengineR3.SETSYMBOLPATH(ref processHandle, symbolPath, symbolCache, ref symbolFlags);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETMODULEINFO(ref DBID eventId, IntPtr moduleInfo)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETMODULEINFO(ref eventId, moduleInfo);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int EVENTGETDEBUGSTRINGINFO(ref DBID eventId, IntPtr debugStringInfo)
        {
            try
            {
                return Native.cobdebugengineR3.EVENTGETDEBUGSTRINGINFO(ref eventId, debugStringInfo);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// An out parameter must be assigned on every path, so the catch sets it to zero, and
        /// getESRegions then gets a null region list.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGESLISTREGIONS(string repositoryPath, out IntPtr regionList)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESLISTREGIONS(repositoryPath, out regionList);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                regionList = System.IntPtr.Zero;
                return -1;
            }
        }

        /// <summary>
        /// Same zero-pointer fallback as DEBUGESLISTREGIONS, for the service-class call used by
        /// newer handshakes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGSERVICELISTREGIONS(int serviceClass, string repositoryPath, out IntPtr regionList)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGSERVICELISTREGIONS(serviceClass, repositoryPath, out regionList);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                regionList = System.IntPtr.Zero;
                return -1;
            }
        }

        /// <summary>
        /// pMatchId is the 40-byte buffer allocated by getCICSMatchId. The JCL, IMS, web service
        /// and any-match wrappers that follow take theirs the same way.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGESGETCICSMATCHID(ref long processHandle, string regionName, string userId, string termId, string transactionId, string program,
            IntPtr pMatchId)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESGETCICSMATCHID(ref processHandle, regionName, userId, termId, transactionId, program, pMatchId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGESGETWSMATCHID(ref long processHandle, string regionName, string serviceName, string clientIP,
            IntPtr pMatchId)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESGETWSMATCHID(ref processHandle, regionName, serviceName, clientIP, pMatchId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGESGETJCLMATCHID(ref long processHandle, string regionName, string jobId, string jobNumber, string jobStep, string program,
            IntPtr pMatchId)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESGETJCLMATCHID(ref processHandle, regionName, jobId, jobNumber, jobStep, program, pMatchId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGESGETIMSMATCHID(ref long processHandle, string regionName, string userId, string termId, string transactionId, string psb,
            IntPtr pMatchId)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESGETIMSMATCHID(ref processHandle, regionName, userId, termId, transactionId, psb, pMatchId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGESGETANYMATCHID(ref long processHandle, string regionName,
            IntPtr pMatchId)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESGETANYMATCHID(ref processHandle, regionName, pMatchId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Returns the engine's answer unchanged, or -1 after a caught access violation.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGESISDEBUGENABLED(
                string endPoint)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESISDEBUGENABLED(endPoint);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGESGETBITSIZE(
                string endPoint)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESGETBITSIZE(endPoint);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGDETACH(ref long processHandle)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGDETACH(ref processHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGESDELETEMATCH(ref long processHandle)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGESDELETEMATCH(ref processHandle);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int THREADGETFRAMEENUM(ref long processHandle, ref DBID threadId, ref DBID frameEnum)
        {
            try
            {
                return Native.cobdebugengineR3.THREADGETFRAMEENUM(ref processHandle, ref threadId, ref frameEnum);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// GetStackFrames depends on this filling threadEnumFrame. Any nonzero result, including
        /// -1, makes it return an empty list.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int THREADGETDETAILS(ref DBID threadId, ref ThreadDetails threadDetails)
        {
            try
            {
                return Native.cobdebugengineR3.THREADGETDETAILS(ref threadId, ref threadDetails);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int THREADFREEZE(ref DBID threadId)
        {
            try
            {
                return Native.cobdebugengineR3.THREADFREEZE(ref threadId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int THREADTHAW(ref DBID threadId)
        {
            try
            {
                return Native.cobdebugengineR3.THREADTHAW(ref threadId);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// linkRawDataSize is in-out. DebugReadMem decides success from its value after this call
        /// rather than from the returned status.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGREADMEM(ref uint linkFlags, ref long linkProcessHandle, ref DBID linkThreadDBID, ref ulong linkRawDataAddress, ref uint linkRawDataSize, IntPtr linkResultRawData)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGREADMEM(ref linkFlags, ref linkProcessHandle, ref linkThreadDBID, ref linkRawDataAddress, ref linkRawDataSize, linkResultRawData);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Same size-based success rule as the read wrapper, applied by DebugWriteMem.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int DEBUGWRITEMEM(ref uint linkFlags, ref long linkProcessHandle, ref DBID linkThreadDBID, ref ulong linkRawDataAddress, ref uint linkRawDataSize, IntPtr linkResultRawData)
        {
            try
            {
                return Native.cobdebugengineR3.DEBUGWRITEMEM(ref linkFlags, ref linkProcessHandle, ref linkThreadDBID, ref linkRawDataAddress, ref linkRawDataSize, linkResultRawData);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// processHandle arrives as a copy made from getProcessList's by-value parameter.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected int GETPROCESSLIST(ref long processHandle, IntPtr processlistInfo)
        {
            try
            {
                return Native.cobdebugengineR3.GETPROCESSLIST(ref processHandle, processlistInfo);
            }
            catch (AccessViolationException ave)
            {
                EngineExceptionHandling.ReportException(ave);
                return -1;
            }
        }

        /// <summary>
        /// Returns false for a null id without searching. Otherwise it does a linear Contains under
        /// the lock.
        /// </summary>
        public bool FoundHandle(DBID eventId)
        {
            lock (_dbidsLock)
            {
                if (eventId.IsNull())
                    return false;

                return _dbidList.Contains(eventId);
            }
        }

        /// <summary>
        /// Null ids are logged and not stored, while duplicates are stored again. TidyHandle
        /// removes one entry per call.
        /// </summary>
        public void AddHandle(DBID eventId)
        {
            g_logger.LogInfo("EngineInteropR3::AddHandle()");
            lock (_dbidsLock)
            {
                if (!eventId.IsNull())
                {
                    _dbidList.Add(eventId);
                }
                else
                {
                    g_logger.LogInfo("Attempting to add null handle");
                }
            }
        }
        #endregion Private Methods to Call ModuleName::Methods in RTS


        /// <summary>
        /// Returns a fixed nonzero status and empty error text without calling the engine, and is
        /// virtual so a subclass can parse with a file name.
        /// </summary>
        public virtual int ParseExpressionInContext2(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext expressionContext,
            string parseString, ref DBID expressionHandle, out string expressionError, uint line, string filename)
        {
            expressionError = "";
            return 0x02000000;
        }


        /// <summary>
        /// Returns null rather than an empty array, so callers must test for null. The container
        /// method below does the same.
        /// </summary>
        public virtual string[] GetCicsChannels(long processHandle)
        {
            return null;
        }

        public virtual ICicsContainer[] GetCicsContainers(long processHandle, string channelName, bool is64bit)
        {
            return null;
        }

        /// <summary>
        /// Always false here, and AssignLinkageItem returns 1 without calling the engine.
        /// </summary>
        public virtual bool CanAssignLinkage
        {
            get { return false; }
        }
        public virtual int AssignLinkageItem(string name, DBID expression, Func<bool> checkIdeSettings)
        {
            return 1;
        }

        /// <summary>
        /// Both watchpoint setters report EngineConstants.ERROR_SUCCESS without calling the engine.
        /// </summary>
        public virtual int setWatchpointPassCount(long processHandle, DBID bpID, BreakpointPassCountStyle style, uint passCount)
        {
            return (int)EngineConstants.ERROR_SUCCESS;
        }

        public virtual int setWatchpointCondition(long processHandle, DBID bpID, BreakpointPassCountStyle style, string condition)
        {
            return (int)EngineConstants.ERROR_SUCCESS;
        }

        /// <summary>
        /// Reports encoding and subtype as 0 with status 0.
        /// </summary>
        public virtual int getExpressionDetails(DBID expressionContext, out byte encoding, out byte subtype)
        {
            encoding = 0;
            subtype = 0;
            return 0;
        }


        /// <summary>
        /// Enumeration defaults: no ids are produced, and the cookie and counts are 0.
        /// </summary>
        public virtual int GetExpressionEnum(DBID frameID, ref DBID enumID, out int cookie, out int count)
        {
            cookie = 0;
            count = 0;
            return 0;
        }

        public virtual int GetExpressionCount(DBID enumID, out int count)
        {
            count = 0;
            return 0;
        }

        /// <summary>
        /// Returns an array of count default DBIDs. A negative count throws OverflowException from
        /// the array creation.
        /// </summary>
        public virtual int GetExpressions(DBID enumID, int count, out DBID[] expressions)
        {
            expressions = new DBID[count];
            return 0;
        }

        /// <summary>
        /// Returns null, and is virtual so a subclass can supply user details.
        /// </summary>
        public virtual UserInformation GetUserInformation(DBID eventId)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every id.
        /// </summary>
        public virtual IWatchpointExpression GetWatchpointExpression(int id)
        {
            return null;
        }
    }
}
