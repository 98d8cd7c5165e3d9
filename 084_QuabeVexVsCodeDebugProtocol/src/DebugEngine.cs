/*
 * Wraps a native debug engine for a debug adapter: the constructor gets a handshake from the
 * factory and builds the IEngineInterop from it, then Start or Attach reads the launch or attach
 * request's configuration and starts the engine. Most later calls pass the process handle held in
 * _processHandle, which ConnectEs fills by reference for an ES connection. Event, breakpoint,
 * stack and expression queries go to the interop; where the engine writes a native struct, the
 * method allocates unmanaged memory, writes a blank struct into it, reads the filled struct back
 * and frees the memory in a finally block. Paths reported by the engine go through the request's
 * path mappings before they reach the adapter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json.Linq;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using QuabeVex.Debugger.Shared.Adapter;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// The adapter's engine: it initialises the native engine through the factory, starts or
    /// attaches to the debuggee and turns the adapter's requests into IEngineInterop calls.
    /// </summary>
    public class DebugEngine : IDebugEngine
    {
        private static readonly DebugAdapterLogger.LogDebugDelegate LogDebug;
        /// <summary>
        /// LogDebug has no initialiser of its own; this static initialiser assigns it through the
        /// out parameter, so it is set before any constructor runs.
        /// </summary>
        private static readonly ILogger g_logger = DebugAdapterLogger.GetLoggerAndDelegate(typeof(DebugEngine), out LogDebug);

        private const uint RADIX = 10;
        private readonly DebugAdapter _adapter;
        private readonly IEngineInterop _interop;
        /// <summary>
        /// Passed to nearly every interop call; ConnectEs fills it through its ref parameter.
        /// </summary>
        private long _processHandle;
        /// <summary>
        /// Held open from a JIT attach until CloseJitDebug disposes it.
        /// </summary>
        private Mutex _jitMutex;
        /// <summary>
        /// Remote-to-local path prefixes, checked in list order by GetLocalFilePath; empty unless a
        /// launch request gives "pathMappings".
        /// </summary>
        private List<KeyValuePair<string, string>> _pathMappings = new List<KeyValuePair<string, string>>();

        public DebugEngine(DebugAdapter adapter, IEngineInteropFactory factory)
        {
            _adapter = adapter;
            Handshake handshake = new Handshake();
            ExtraConfig extraConfig = new ExtraConfig();
            // InitDebugger fills the handshake and extra configuration by reference; it must run
            // before CreateEngineInterop, which is built from the filled handshake.
            factory.InitDebugger(ref handshake, ref extraConfig);
            Handshake = handshake;
            _interop = factory.CreateEngineInterop(handshake);
            LogDebug($"Engine handshake {handshake.versionMajor}.{handshake.versionMinor}");
        }

        public Handshake Handshake { get; }
        public long ProcessHandle => _processHandle;
        public bool StopOnEntry { get; private set; }
        public bool IsES { get; private set; }
        public bool IsWaitForAttach { get; private set; }
        public string Program { get; private set; }
        public long ProcessId { get; private set; }
        internal CobDebugRemote RemoteDaemon { get; private set; }

        #region Start, attach and run control

        /// <summary>
        /// Starts the program named by the launch request's "program" with its "args", "cwd" and
        /// "env", stopping at entry when "stopOnEntry" is true.
        /// </summary>
        public void Start(LaunchArguments arguments)
        {
            var config = arguments.ConfigurationProperties;
            Program = GetString(config, KnownLaunchRequestOptions.Executable);
            StopOnEntry = GetBool(config, KnownLaunchRequestOptions.StopOnEntry);
            string workingDirectory = GetString(config, KnownLaunchRequestOptions.WorkingDirectory) ?? Environment.CurrentDirectory;
            string parameters = string.Empty;
            if (config.TryGetValue(KnownLaunchRequestOptions.Arguments, out JToken args))
            {
                // An array of arguments is joined with single spaces, so ["a", "b c"] becomes "a b
                // c"; any other token is taken as one string.
                parameters = args.Type == JTokenType.Array ? string.Join(" ", args.Select(a => (string)a)) : (string)args;
            }
            StringBuilder environment = new StringBuilder();
            if (config.TryGetValue(KnownLaunchRequestOptions.EnvironmentVariables, out JToken env) && env is JObject envObject)
            {
                foreach (var property in envObject.Properties())
                {
                    // Each variable is written as name=value followed by a NUL, so
                    // {"A":"1","B":"2"} gives "A=1\0B=2\0".
                    environment.Append(property.Name).Append('=').Append((string)property.Value).Append('\0');
                }
            }
            if (config.TryGetValue(KnownLaunchRequestOptions.PathMappings, out JToken mappings) && mappings is JObject mappingObject)
            {
                // Replaces any earlier mappings; each property name is a remote prefix and its
                // value the local prefix.
                _pathMappings = mappingObject.Properties().Select(p => new KeyValuePair<string, string>(p.Name, (string)p.Value)).ToList();
            }
            string symbolPaths = GetString(config, KnownLaunchRequestOptions.SymbolSearchPaths);

            // Attach uses the same call with an empty program and a "pid=" option instead.
            int status = _interop.EngineStart(Program, parameters, environment.ToString(), workingDirectory, string.Empty, null, _processHandle);
            LogDebug($"EngineStart({Program}) returned {status}");
            if (status != 0)
            {
                // On failure the adapter is told to terminate with the engine's message, and the
                // symbol paths are not set.
                _adapter.Terminate(string.Format(Properties.Resources.StartFailed, DebugUtil.GetErrorMessage(status)));
                return;
            }
            // Symbol paths are only set after a successful start, and only when the request gives
            // a non-empty value.
            if (!string.IsNullOrEmpty(symbolPaths))
            {
                SetSymbolPaths(symbolPaths);
            }
        }

        /// <summary>
        /// Attaches to the process named by "processId". A JIT attach ("jit": true) also creates
        /// the named mutex that the JIT helper (038) waits for.
        /// </summary>
        public void Attach(AttachArguments arguments)
        {
            var config = arguments.ConfigurationProperties;
            // A missing "processId" gives 0, which leaves the debug options empty below.
            ProcessId = (long?)GetToken(config, KnownLaunchRequestOptions.ProcessId) ?? 0;
            // Without a process name the id is used, so process 1234 is shown as "1234".
            Program = GetString(config, KnownLaunchRequestOptions.ProcessName) ?? ProcessId.ToString();
            // Only the key's presence counts; its value is not read.
            IsWaitForAttach = config.ContainsKey(KnownLaunchRequestOptions.WaitForAttachment);
            // For process 1234 the engine receives "pid=1234".
            string debugOptions = ProcessId != 0 ? "pid=" + ProcessId : string.Empty;

            int status = _interop.EngineStart(string.Empty, string.Empty, string.Empty, Environment.CurrentDirectory, debugOptions, null, _processHandle);
            if (status != 0)
            {
                _adapter.Terminate(string.Format(Properties.Resources.StartFailed, DebugUtil.GetErrorMessage(status)));
                return;
            }
            if (GetBool(config, KnownLaunchRequestOptions.Jit))
            {
                // The mutex name is Constants.USER_ATTACHED_BASE formatted with the process id; it
                // is created without taking ownership.
                _jitMutex = new Mutex(false, string.Format(Constants.USER_ATTACHED_BASE, ProcessId));
            }
        }

        public int ConnectEs(string endPoint, string serverName, long processHandle, EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack)
        {
            IsES = true;
            // The property cannot be passed by reference, so a local copy is handed to the native
            // connect call.
            Handshake handshake = Handshake;
            // The native call writes the process handle straight into _processHandle, which later
            // calls use.
            return Debugger.Shared.Native.cobdebugengine64.DEBUGESCONNECT(endPoint, serverName, ref _processHandle, ref handshake, eventCallBack, textCallBack);
        }

        public void CloseJitDebug()
        {
            if (_jitMutex != null)
            {
                // Disposing releases the named mutex; the field is cleared so a second call does
                // nothing.
                _jitMutex.Dispose();
                _jitMutex = null;
            }
        }

        public int Continue()
        {
            return _interop.Continue(_processHandle);
        }

        public int Execute()
        {
            return _interop.Execute(_processHandle);
        }

        public int Step(long processHandle, DBID dbId, StepKind stepKind, StepUnit stepUnit)
        {
            return _interop.Step(processHandle, dbId, stepKind, stepUnit);
        }

        public int DebugStop(long processHandle, int debugExitProcedure)
        {
            // The exit procedure is narrowed to a byte; StopDebugging below always passes 1.
            return _interop.StopDebugging(processHandle, (byte)debugExitProcedure);
        }

        public int StopDebugging()
        {
            return _interop.StopDebugging(_processHandle, 1);
        }

        public int Interupt(long processHandle)
        {
            return _interop.Interrupt(processHandle);
        }

        public int Detach()
        {
            return _interop.Detach(_processHandle);
        }

        public void TerminateDebugger()
        {
            // The JIT mutex is released before the engine itself is shut down.
            CloseJitDebug();
            _interop.TerminateDebugger();
        }

        #endregion

        #region Events

        public void ClearSyncEvent(DBID eventID)
        {
            _interop.ClearSyncEvent(eventID);
        }

        public void TidyHandle(DBID id)
        {
            _interop.TidyHandle(id);
        }

        public void FreeContextId(DBID threadFrameEnumDbid)
        {
            // Frees the context handle the same way TidyHandle does.
            _interop.TidyHandle(threadFrameEnumDbid);
        }

        public long GetRealProcessId(DBID eventId)
        {
            long processId = _interop.GetRealProcessId(eventId);
            // A zero from the engine keeps the id already held, such as the one from an attach
            // request.
            if (processId != 0)
            {
                ProcessId = processId;
            }
            return processId;
        }

        public int GetRealThreadId(DBID eventId)
        {
            return (int)_interop.GetRealThreadId(eventId);
        }

        public ProcessDestroyFlag GetProcessDestroyReason(DBID eventId)
        {
            return _interop.GetProcessDestroyReason(eventId);
        }

        public int GetRTSErrorInfo(DBID eventID, out byte errorCode, out string errorText)
        {
            errorCode = 0;
            errorText = string.Empty;
            // The out values start as 0 and an empty string, so they are defined even when the
            // engine writes nothing.
            return _interop.GetRtsErrorEventInfo(eventID, ref errorCode, ref errorText);
        }

        public int GetStartFailedErrorInfo(DBID eventID, out string errorText)
        {
            errorText = string.Empty;
            return _interop.GetStartFailedErrorCode(eventID, ref errorText);
        }

        public int GetFuncErrorInfo(DBID eventId, out string funcErrorText)
        {
            COMP4X errorCode = new COMP4X();
            int status = _interop.GetFuncErrorInfo(eventId, ref errorCode);
            // The code is turned into message text whatever status the call returned.
            funcErrorText = DebugUtil.GetErrorMessage((int)errorCode.ToInt());
            return status;
        }

        public UserInformation GetUserInformation(DBID eventId)
        {
            // When the engine has no information, a record of zeros and empty strings is returned
            // instead of null.
            return _interop.GetUserInformation(eventId) ?? new UserInformation(0, 0, string.Empty, string.Empty);
        }

        public void OutputDebugString(DBID eventId)
        {
            // Unmanaged buffer the size of one OutputDebugStringContext for the engine to fill.
            IntPtr context = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(OutputDebugStringContext)));
            try
            {
                // The message is only sent to the adapter when the engine reports success; the
                // buffer is freed either way.
                if (_interop.getOutputDebugStringInfo(eventId, context) == 0)
                {
                    var info = (OutputDebugStringContext)Marshal.PtrToStructure(context, typeof(OutputDebugStringContext));
                    // The string is read with the length the engine gives, not up to a terminator.
                    _adapter.OutputMessage(GetString(info.debugString, info.length.ToInt(), out int _), false);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(context);
            }
        }

        public void NotifyRemoteConnected(DBID eventId)
        {
            LogDebug($"Remote connected {eventId}");
        }

        public void NotifyRemoteConnectionFailed(DBID eventId)
        {
            // Any remote daemon is stopped before the adapter is told to terminate with the event
            // id in the message.
            RemoteDaemon?.Stop();
            _adapter.Terminate(string.Format(Properties.Resources.StartFailed, eventId));
        }

        #endregion

        #region Modules and breakpoints

        public int GetModuleInfo(DBID eventID, IntPtr moduleInfo)
        {
            return _interop.GetModuleInfo3(eventID, moduleInfo);
        }

        public ModuleInfo3 GetModuleInfo(DBID eventId)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ModuleInfo3)));
            try
            {
                // A blank struct is written first so the engine starts from initialised memory.
                Marshal.StructureToPtr(new ModuleInfo3(), ptr, false);
                // When the ModuleInfo3 query fails, the older GetModuleInfo call fills the same
                // buffer, and the struct is read back in both cases.
                if (GetModuleInfo(eventId, ptr) != 0)
                {
                    _interop.GetModuleInfo(eventId, ptr);
                }
                return (ModuleInfo3)Marshal.PtrToStructure(ptr, typeof(ModuleInfo3));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        public int SetSymbolPaths(string symbolPaths)
        {
            return _interop.SetSymbolPath(_processHandle, symbolPaths);
        }

        public int GetBreakPointInfo(DBID eventID, IntPtr BPInfo, out byte BPWPFlag, out string mainSourceFile, out uint seqNo)
        {
            return _interop.getBreakPointInfo(eventID, BPInfo, out BPWPFlag, out mainSourceFile, out seqNo);
        }

        public BreakpointInfo GetBreakpointInfo(DBID eventId)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BoundContext)));
            try
            {
                // The blank BoundContext gives the engine initialised memory to fill with the
                // bound breakpoint's details.
                Marshal.StructureToPtr(new BoundContext(), ptr, false);
                GetBreakPointInfo(eventId, ptr, out byte flag, out string mainSourceFile, out uint seqNo);
                var context = (BoundContext)Marshal.PtrToStructure(ptr, typeof(BoundContext));
                return new BreakpointInfo
                {
                    PendingId = context.parentPendingDBID,
                    BoundId = context.boundID,
                    Line = context.lineNumber.ToInt(),
                    FilePath = GetString(context.sourceFileName.ToPtr(), out int _),
                    BreakpointFlag = flag
                };
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        public BindErrorContext GetBreakpointErrorContext(DBID eventId)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BindErrorContext)));
            try
            {
                Marshal.StructureToPtr(new BindErrorContext(), ptr, false);
                _interop.getBreakPointErrorInfo(eventId, ptr);
                return (BindErrorContext)Marshal.PtrToStructure(ptr, typeof(BindErrorContext));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        public int GetBreakpointUnbindInfo(DBID eventId, out DBID pendingContext, out DBID boundContext, out byte unboundReason)
        {
            return _interop.getBreakPointUnboundInfo(eventId, out pendingContext, out boundContext, out unboundReason);
        }

        public int CreatePendingBreakpoint(long processHandle, PendingBPContext pendingBPStruct, ref DBID pendingDbid, string statement, string expressionName)
        {
            return _interop.CreatePendingBreakPoint(processHandle, pendingBPStruct, ref pendingDbid, statement, expressionName);
        }

        /// <summary>
        /// A source breakpoint gives the file as Name and the line in Line; a data breakpoint gives
        /// the data item as Expression.
        /// </summary>
        public DBID CreatePendingBreakpoint(CreateBreakpointOptions options)
        {
            // The name is marshalled as an ANSI string and freed in the finally block, so the
            // pointer stored in the context is valid only while the engine call runs.
            IntPtr progName = Marshal.StringToHGlobalAnsi(options.Name ?? string.Empty);
            try
            {
                PendingBPContext context = new PendingBPContext();
                context.progName.ptr = (ulong)progName.ToInt64();
                context.rowNum.SetInt(options.Line);
                context.colNum.SetInt(options.Column);
                // Breakpoints are always created enabled; EnableBreakpoint changes that later.
                context.enabledFlag = 1;
                context.locationStyle = (byte)options.LocationStyle;
                context.passCountStyle.SetInt((uint)options.PassCountStyle);
                context.passCount.SetInt(options.PassCount);
                context.threadIdFilter = options.ThreadIdFilter;
                context.processIdFilter = options.ProcessIdFilter;
                DBID pendingId = new DBID();
                // The engine writes the new pending id through the reference; the status it
                // returns is not passed back.
                CreatePendingBreakpoint(_processHandle, context, ref pendingId, options.Statement, options.Expression);
                return pendingId;
            }
            finally
            {
                Marshal.FreeHGlobal(progName);
            }
        }

        public DBID CreateProgramBreakpoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement)
        {
            return _interop.CreateProgramBreakpoint(processHandle, pendingBPstruct, bpStatement);
        }

        public DBID CreateWatchPoint(long processHandle, PendingBPContext pendingBPstruct, string bpStatement, string bpExpressionName)
        {
            return _interop.CreateWatchPoint(processHandle, pendingBPstruct, bpStatement, bpExpressionName);
        }

        public int BindPendingBreakpoint(long processHandle, DBID pendingDbid)
        {
            return _interop.BindPendingBreakPoint(processHandle, pendingDbid);
        }

        public int EnableBreakpoint(DBID pendingDbid, bool v)
        {
            // The flag goes to the engine as 1 for enabled and 0 for disabled.
            return _interop.EnableBreakPoint(_processHandle, pendingDbid, v ? 1 : 0);
        }

        public void DeleteBreakpoint(long processHandle, DBID pendingId)
        {
            _interop.DeletePendingBreakPoint(processHandle, pendingId);
        }

        public int UpdateBreakpointCondition(DBID pendingId, string condition)
        {
            // A null condition is sent as an empty string, always with the condition pass-count
            // style.
            return _interop.setBreakCondition(_processHandle, pendingId, condition ?? string.Empty, BreakpointPassCountStyle.BpStyleCondition);
        }

        public int UpdateBreakpointHitCondition(DBID pendingId, HitCondition condition)
        {
            // The pass count comes before the style here, while the watchpoint call below takes
            // the style first, each following its interop method.
            return _interop.setBreakPassCount(_processHandle, pendingId, condition.PassCount, condition.Style);
        }

        public int UpdateWatchpointCondition(DBID pendingId, BreakpointPassCountStyle passCountStyle, string condition)
        {
            return _interop.setWatchpointCondition(_processHandle, pendingId, passCountStyle, condition);
        }

        public int UpdateWatchpointHitCondition(DBID pendingId, HitCondition condition)
        {
            return _interop.setWatchpointPassCount(_processHandle, pendingId, condition.Style, condition.PassCount);
        }

        public int GetBreakHitCount(DBID pendingId, out uint count)
        {
            return _interop.getBreakHitCount(_processHandle, pendingId, out count);
        }

        public IWatchpointExpression GetWatchpointExpression(int id)
        {
            return _interop.GetWatchpointExpression(id);
        }

        #endregion

        #region Stack, expressions and memory

        public List<DebugStackFrame> GetStackTrace(DebugThread thread)
        {
            var frames = new List<DebugStackFrame>();
            foreach (FrameInfo fi in _interop.GetStackFrames(thread.DbId))
            {
                // The engine's path is mapped to a local one before it is shown.
                string path = GetLocalFilePath(fi.FilePath);
                frames.Add(new DebugStackFrame(fi, thread)
                {
                    ProgramName = fi.ProgramName,
                    MethodName = fi.ParagraphName,
                    Line = (int)fi.Line,
                    Column = (int)fi.StartColumn,
                    EndColumn = (int)fi.EndColumn,
                    Source = string.IsNullOrEmpty(path) ? null : new Source { Path = path, Name = Path.GetFileName(path) }
                });
            }
            return frames;
        }

        public IList<FrameInfo> GetCodeContexts(string fileName, CobolExpressionContext context, uint line, uint column)
        {
            return _interop.GetCodeContexts(_processHandle, fileName, context, line, column);
        }

        public bool CanSetNextStatement(DBID currentFrame, DBID newFrame)
        {
            byte canSet = 0;
            // True only when the call succeeds and the engine sets the flag to nonzero.
            return _interop.CanSetNextStatement(currentFrame, newFrame, ref canSet) == 0 && canSet != 0;
        }

        public int SetNextStatement(DBID currentFrame, DBID frameId)
        {
            // Only the target frame goes to the engine; the current frame is not passed on.
            return _interop.SetNextStatement(frameId);
        }

        public int GetExpressionEnum(DBID frameId, out DBID enumId, out int count)
        {
            enumId = new DBID();
            // The engine's second count is discarded; only the enumeration handle and the item
            // count are returned.
            return _interop.GetExpressionEnum(frameId, ref enumId, out int _, out count);
        }

        /// <summary>
        /// The data items in scope of a frame (its locals).
        /// </summary>
        public IList<DBID> GetExpressions(DBID frameId)
        {
            // A failed enumeration or one with no items gives an empty list without reading
            // expressions.
            if (GetExpressionEnum(frameId, out DBID enumId, out int count) != 0 || count == 0)
            {
                return new List<DBID>();
            }
            _interop.GetExpressions(enumId, count, out DBID[] expressions);
            if (!enumId.IsNull())
            {
                // The enumeration handle is released once its items have been read.
                _interop.TidyHandle(enumId);
            }
            // Null handles in the engine's array are dropped, so the list can be shorter than the
            // count.
            return expressions.Where(e => !e.IsNull()).ToList();
        }

        public int GetExpressionDetails(DBID expressionContext, out byte encoding, out byte subtype)
        {
            return _interop.getExpressionDetails(expressionContext, out encoding, out subtype);
        }

        public int ParseExpression(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext context, string expression, ref DBID expressionHandle, out string expressionError)
        {
            return _interop.ParseExpression(parseFlags, radix, processHandle, context, expression, ref expressionHandle, out expressionError);
        }

        public EvaluatedExpression EvaluateExpression(DebugParseFlags parseFlags, uint radix, long processHandle, CobolExpressionContext context, string expression)
        {
            DBID handle = new DBID();
            int status = ParseExpression(parseFlags, radix, processHandle, context, expression, ref handle, out string error);
            // Parsing counts as failed when the status is nonzero or the handle stays null even
            // with status 0.
            if (status != 0 || handle.IsNull())
            {
                // A null handle with status 0 is recorded as status -1, so the result still shows
                // as an error.
                var failed = EvaluatedExpression.Create(_adapter.IsPLI, status != 0 ? status : -1);
                failed.Name = failed.ExpressionName = expression;
                // The parser's own error text is preferred; without it the message for the status
                // code is used.
                failed.Result = string.IsNullOrEmpty(error) ? DebugUtil.GetErrorMessage(status) : error;
                return failed;
            }
            // A radix of 16 makes the expression display its raw bytes as hex.
            return EvaluateExpression(new Expression(handle, context, FormatSpecifier.None, radix == 16));
        }

        /// <summary>
        /// Reads the expression's name, formatted value, type and family flags from the engine.
        /// </summary>
        public EvaluatedExpression EvaluateExpression(Expression expression)
        {
            IntPtr formattedName = IntPtr.Zero;
            IntPtr typeDescription = IntPtr.Zero;
            uint rawDataSize = 0;
            uint formattedDataSize = 0;
            // The engine may reallocate or resize this buffer, as it is passed by reference with
            // its size.
            byte[] rawData = new byte[8192];
            ExpressionTypeAttribs attribs = new ExpressionTypeAttribs();
            SubscriptInfo subscriptInfo = new SubscriptInfo();
            ExpressionExtraDetail extraDetail = new ExpressionExtraDetail();

            int status = _interop.EvaluateExpression(expression.Handle, ref formattedName, ref rawDataSize, ref rawData, ref formattedDataSize,
                out byte[] formattedData, ref attribs, ref typeDescription, ref subscriptInfo, ref extraDetail);

            EvaluatedExpression ee = EvaluatedExpression.Create(_adapter.IsPLI, status);
            ee.Handle = expression.Handle;
            ee.Context = expression.Context;
            ee.Format = expression.Format;
            ee.Hex = expression.Hex;
            ee.TypeAttribs = attribs;
            ee.Name = ee.ExpressionName = GetString(formattedName, out int _);
            ee.VariableType = GetString(typeDescription, out int _);
            // Only the STRING78 type is treated as a string, and anything that is not DATA cannot
            // be changed.
            ee.IsString = attribs.expressionType == (byte)ExpressionType.STRING78;
            ee.IsReadOnly = attribs.expressionType != (byte)ExpressionType.DATA;
            if (formattedData != null)
            {
                ee.Result = GetString(formattedData, formattedDataSize, out int _);
            }
            if (expression.Hex && rawData != null && rawDataSize > 0)
            {
                // In hex mode the raw bytes replace the formatted value; bytes 0x12 and 0xAB give
                // "12AB". The length is capped at the buffer size.
                ee.Result = BitConverter.ToString(rawData, 0, (int)Math.Min(rawDataSize, (uint)rawData.Length)).Replace("-", string.Empty);
            }
            return ee;
        }

        /// <summary>
        /// The children of a group, from its first child through its brothers.
        /// </summary>
        public IList<EvaluatedExpression> GetChildren(EvaluatedExpression expression, bool hexMode)
        {
            var children = new List<EvaluatedExpression>();
            // A null expression or one that is not a group gives an empty list and leaves Children
            // untouched.
            if (expression == null || !expression.IsGroup)
            {
                return children;
            }
            DBID child = _interop.ChildExpression(expression.Handle);
            // Walks the sibling chain from the first child until the engine returns a null handle.
            while (!child.IsNull())
            {
                // In hex mode each child is formatted as hex; otherwise it inherits the parent's
                // format.
                children.Add(EvaluateExpression(new Expression(child, expression.Context, hexMode ? FormatSpecifier.Hex : expression.Format, hexMode)));
                DBID brother = _interop.BrotherExpression(child);
                child = brother;
            }
            // The children are cached on the parent as well as returned.
            expression.Children = children;
            return children;
        }

        public int SetVariable(DBID expressionHandle, string value, bool isString)
        {
            return _interop.UpdateExpressionValue(expressionHandle, value, isString);
        }

        public int ReadMemory(DBID threadId, ulong address, ref uint size, byte[] returnedMem)
        {
            // Both memory calls pass 0 as the first argument and use the held process handle.
            return _interop.DebugReadMem(0, _processHandle, threadId, address, ref size, returnedMem);
        }

        public int WriteMemory(DBID threadId, ulong address, ref uint size, byte[] sentMem)
        {
            return _interop.DebugWriteMem(0, _processHandle, threadId, address, ref size, sentMem);
        }

        #endregion

        #region Strings and paths

        public string GetString(IntPtr intPtr)
        {
            return GetString(intPtr, out int _);
        }

        public string GetString(IntPtr intPtr, out int byteLength)
        {
            // A zero pointer gives an empty string and length 0 without calling the engine.
            if (intPtr == IntPtr.Zero)
            {
                byteLength = 0;
                return string.Empty;
            }
            return _interop.GetString(intPtr, out byteLength);
        }

        public string GetString(IntPtr intPtr, uint stringSize, out int byteLength)
        {
            return _interop.GetString(intPtr, stringSize, out byteLength);
        }

        public string GetString(byte[] utf8Bytes, uint stringSize, out int byteLength)
        {
            return _interop.GetString(utf8Bytes, stringSize, out byteLength);
        }

        /// <summary>
        /// Maps a path that the engine reports to the local path, by the launch request's
        /// "pathMappings" (remote prefix to local prefix).
        /// </summary>
        public string GetLocalFilePath(string filePath)
        {
            // Null or empty paths come back unchanged.
            if (string.IsNullOrEmpty(filePath))
            {
                return filePath;
            }
            foreach (var mapping in _pathMappings)
            {
                // The first mapping whose key prefixes the path wins, compared without case; later
                // mappings are not checked.
                if (filePath.StartsWith(mapping.Key, StringComparison.OrdinalIgnoreCase))
                {
                    // With "/remote/src" mapped to "C:\src", "/remote/src/a.cbl" becomes
                    // "C:\src/a.cbl"; separators after the prefix are kept as they are.
                    return mapping.Value + filePath.Substring(mapping.Key.Length);
                }
            }
            return filePath;
        }

        private static JToken GetToken(Dictionary<string, JToken> config, string name)
        {
            // A null configuration or a missing key gives null rather than an exception.
            return config != null && config.TryGetValue(name, out JToken token) ? token : null;
        }

        private static string GetString(Dictionary<string, JToken> config, string name)
        {
            // A missing option converts to null, which Start and Attach replace with their
            // defaults.
            return (string)GetToken(config, name);
        }

        private static bool GetBool(Dictionary<string, JToken> config, string name)
        {
            // A missing or null option counts as false.
            return (bool?)GetToken(config, name) ?? false;
        }

        #endregion
    }
}
