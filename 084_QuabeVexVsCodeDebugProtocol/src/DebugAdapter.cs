/*
 * Connects a debug-protocol client such as VS Code or Visual Studio to a native debug engine.
 * Client requests are answered here or passed on to the ThreadManager, BreakpointManager and
 * ModuleManager, and engine notifications arrive through ProcessEvent and become protocol events.
 * The initialize request has to come first, because it stores the client capabilities and creates
 * the engine and managers that nearly every later handler uses. Wait handles tie the engine
 * callback thread to the request handlers: engine initialization blocks until configurationDone
 * arrives, disconnect waits for the process-destroyed event, and WaitForRefreshPosition waits for
 * a position refresh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using QuabeVex.VsCodeDebugProtocol.PLI;
using QuabeVex.VsCodeDebugProtocol.Shared.Messages;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Every protocol handler and engine callback for one debug session goes through this instance,
    /// and ClientID plus IsPLI select the client-specific and language-specific paths.
    /// </summary>
    public class DebugAdapter : DebugAdapterBase
    {
        /// <summary>
        /// This field has no initializer of its own. It is filled through the out parameter of the
        /// call that initializes g_logger, and readonly allows that because the assignment happens
        /// during static initialization.
        /// </summary>
        private static readonly DebugAdapterLogger.LogDebugDelegate LogDebug;
        private static readonly ILogger g_logger = DebugAdapterLogger.GetLoggerAndDelegate(typeof(DebugAdapter), out LogDebug);

        private DebugEngine _debugEngine;
        /// <summary>
        /// Caches each source file's lines under its local path, compared without regard to case,
        /// so that a file is read from disk once and then reused by GetCOBOLString. This class
        /// removes no entries.
        /// </summary>
        private Dictionary<string, string[]> _files = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        protected ThreadManager _threadManager;
        protected BreakpointManager _breakpointManager;
        protected ModuleManager _moduleManager;
        private IEngineInteropFactory _engineInteropFactory;
        /// <summary>
        /// Set to true when the engine reports that the process was destroyed. Nothing in this
        /// class sets it back to false.
        /// </summary>
        internal bool IsDebuggerStopped;
        internal EngineEventCallBack EngineEventCallBack { get; private set; }
        internal EngineEventTextCallBack EngineEventTextCallBack { get; private set; }
        public bool IsPLI { get; private set; }
        public InitializeArguments Capabilities { get; private set; }
        /// <summary>
        /// A manual-reset event that configurationDone sets and this class never resets. Once it is
        /// set, every later EVT_INITIALIZE passes without blocking and IsDebuggerStarted stays
        /// true.
        /// </summary>
        private ManualResetEvent _waitForConfigurationDone = new ManualResetEvent(false);
        /// <summary>
        /// Reset by launch and attach, set by EVT_DESTROY_PROCESS, and waited on by disconnect when
        /// the client is VS Code, so that disconnect can wait for the current session's process to
        /// end.
        /// </summary>
        private ManualResetEvent _waitForDebugCompleted = new ManualResetEvent(false);
        /// <summary>
        /// An auto-reset event. Each Set releases one WaitForRefreshPosition caller and the event
        /// then closes again. A Set that arrives before anyone waits is kept until the next wait.
        /// </summary>
        private AutoResetEvent _waitForRefreshPosition = new AutoResetEvent(false);
        /// <summary>
        /// True only while HandleGotoRequest runs. A refresh-position event that arrives in that
        /// window is reported to the client with the Goto reason instead of Step.
        /// </summary>
        private bool _processingGoToStatement;
        internal bool IsDebugee64Bit;
        /// <summary>
        /// Marks that the first stop of a run has been handled. The first step-complete sets it,
        /// and so does a break that comes earlier; process-destroy-proceed clears it so the next
        /// run applies the first-stop rules again.
        /// </summary>
        private bool _initialEntryHit;
        /// <summary>
        /// Makes sure InitializedEvent is sent at most once per adapter, even if the engine reports
        /// initialization again. It is never cleared.
        /// </summary>
        private bool _debuggerInitialized = false;
        /// <summary>
        /// Set by attach and never cleared. It makes the first step-complete be handled as an
        /// ordinary step, and it makes disconnect detach instead of stopping the debuggee.
        /// </summary>
        private bool _isAttachToProcess;

        internal bool IsDebuggerStarted
        {
            get
            {
                // A zero timeout only tests the event without blocking, so this is true exactly
                // when configurationDone has already been received.
                return _waitForConfigurationDone.WaitOne(0);
            }
        }
        /// <summary>
        /// Used by GetCOBOLString to encode source lines into the byte buffer that the engine
        /// supplies.
        /// </summary>
        private readonly Encoding _utf8 = Encoding.UTF8;

        public DebugAdapter(Stream stdIn, Stream stdOut, IEngineInteropFactory engineInteropFactory = null)
        {
            // Default callbacks. GetFileString checks IsPLI each time it is called, because the
            // language is unknown until the initialize request arrives.
            EngineEventCallBack = ProcessEvent;
            EngineEventTextCallBack = GetFileString;
            // An injected factory is kept as is. When none is given, HandleInitializeRequest
            // builds one after it knows the language.
            if (engineInteropFactory != null)
            {
                this._engineInteropFactory = engineInteropFactory;
            }
            // The wildcard lets the request registered for "*" below answer every unknown request.
            InitializeProtocolClient(stdIn, stdOut, Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Protocol.DebugProtocolOptions.AllowWildcardRegistrations);

            // Extension requests for watchpoints, inline variables and program and signal
            // breakpoints. Each handler catches every exception and turns it into a protocol error
            // response.
            Protocol.RegisterRequestType<QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetWatchpointsRequest, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetWatchpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetWatchpointsResponse>(HandleSetWatchPoints);
            Protocol.RegisterRequestType<QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryWatchpointsRequest, QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryWatchpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryWatchpointsResponse>(HandleQueryWatchPoints);
            Protocol.RegisterRequestType<QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryInlineVariablesRequest, QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryInlineVariablesArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryInlineVariablesResponse>(HandleQueryInlineVariables);
            Protocol.RegisterRequestType<QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetProgramBreakpointsRequest, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetProgramBreakpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetProgramBreakpointsResponse>(HandleSetProgramBreakpoints);
            Protocol.RegisterRequestType<QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetSignalBreakpointsRequest, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetSignalBreakpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetSignalBreakpointsResponse>(HandleSetSignalBreakpoints);
            // Any command without a handler gets an error that names it. For example, a command
            // "foo" is answered with the error "Unknown request 'foo'".
            Protocol.RegisterRequestType<UnknownRequest, JObject>(requestResponder => requestResponder.SetError(new ProtocolException($"Unknown request '{requestResponder.Command}'")));
        }

        /// <summary>Any request that has no handler of its own.</summary>
        private sealed class UnknownRequest : DebugRequest<JObject>
        {
            public UnknownRequest() : base("*") { }
        }

        /// <summary>
        /// Each extension handler follows the same pattern: log on entry, pass the arguments to a
        /// manager, and on any exception log it and send a ProtocolException. The exit log is
        /// written on success and on failure. If initialize has not run, the manager field is null,
        /// and the resulting exception is reported the same way.
        /// </summary>
        private void HandleSetWatchPoints(IRequestResponder<QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetWatchpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetWatchpointsResponse> requestResponder)
        {
            LogDebug(nameof(HandleSetWatchPoints) + "[enter]");
            try
            {
                var response = this._breakpointManager.HandleSetWatchpoints(requestResponder.Arguments);
                requestResponder.SetResponse(response);
            }
            catch (Exception e)
            {
                g_logger.LogError(e);
                requestResponder.SetError(new ProtocolException("Failed to set watchpoints", e));
            }
            LogDebug(nameof(HandleSetWatchPoints) + "[exit]");
        }

        /// <summary>
        /// Same pattern as the other extension handlers, for querying watchpoints through the
        /// breakpoint manager.
        /// </summary>
        private void HandleQueryWatchPoints(IRequestResponder<QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryWatchpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryWatchpointsResponse> requestResponder)
        {
            LogDebug(nameof(HandleQueryWatchPoints) + "[enter]");
            try
            {
                var response = this._breakpointManager.HandleQueryWatchpoints(requestResponder.Arguments);
                requestResponder.SetResponse(response);
            }
            catch (Exception e)
            {
                g_logger.LogError(e);
                requestResponder.SetError(new ProtocolException("Failed to query watchpoints", e));
            }
            LogDebug(nameof(HandleQueryWatchPoints) + "[exit]");
        }

        /// <summary>
        /// Inline-variable values depend on the current stop position, so this request goes to the
        /// thread manager instead of the breakpoint manager.
        /// </summary>
        private void HandleQueryInlineVariables(IRequestResponder<QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryInlineVariablesArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryInlineVariablesResponse> requestResponder)
        {
            LogDebug(nameof(HandleQueryInlineVariables) + "[enter]");
            try
            {
                var response = this._threadManager.HandleInlineVariablesRequest(requestResponder.Arguments);
                requestResponder.SetResponse(response);
            }
            catch (Exception e)
            {
                g_logger.LogError(e);
                requestResponder.SetError(new ProtocolException("Failed to get inline variables", e));
            }
            LogDebug(nameof(HandleQueryInlineVariables) + "[exit]");
        }

        /// <summary>
        /// Same pattern as the other extension handlers, for breakpoints placed on programs instead
        /// of source lines.
        /// </summary>
        private void HandleSetProgramBreakpoints(IRequestResponder<QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetProgramBreakpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetProgramBreakpointsResponse> requestResponder)
        {
            LogDebug(nameof(HandleSetProgramBreakpoints) + "[enter]");
            try
            {
                var response = this._breakpointManager.HandleSetProgramBreakpoints(requestResponder.Arguments);
                requestResponder.SetResponse(response);
            }
            catch (Exception e)
            {
                g_logger.LogError(e);
                requestResponder.SetError(new ProtocolException("Failed to set program breakpoints", e));
            }
            LogDebug(nameof(HandleSetProgramBreakpoints) + "[exit]");
        }

        /// <summary>
        /// Same pattern again, for signal breakpoints sent directly by the client. The VS Code
        /// exception-filter path builds the same kind of arguments itself.
        /// </summary>
        private void HandleSetSignalBreakpoints(IRequestResponder<QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetSignalBreakpointsArguments, QuabeVex.VsCodeDebugProtocol.Shared.Messages.SetSignalBreakpointsResponse> requestResponder)
        {
            LogDebug(nameof(HandleSetSignalBreakpoints) + "[enter]");
            try
            {
                var response = this._breakpointManager.HandleSetSignalBreakpoints(requestResponder.Arguments);
                requestResponder.SetResponse(response);
            }
            catch (Exception e)
            {
                g_logger.LogError(e);
                requestResponder.SetError(new ProtocolException("Failed to set signal breakpoints", e));
            }
            LogDebug(nameof(HandleSetSignalBreakpoints) + "[exit]");
        }

        /// <summary>
        /// Exposes the engine only through its interface. ProcessEvent uses both this property and
        /// the concrete field.
        /// </summary>
        public IDebugEngine DebugEngine
        {
            get { return this._debugEngine; }
        }

        /// <summary>
        /// Unlike the extension handlers, this method has no try/catch, so an exception from the
        /// manager leaves the method.
        /// </summary>
        protected override SetBreakpointsResponse HandleSetBreakpointsRequest(SetBreakpointsArguments arguments)
        {
            LogDebug(nameof(HandleSetBreakpointsRequest) + "[enter]");
            var response = this._breakpointManager.HandleSetBreakpointsRequest(arguments);
            LogDebug(nameof(HandleSetBreakpointsRequest) + "[exit]");
            return response;
        }

        /// <summary>
        /// Returns an empty response and passes the function breakpoints to no engine or manager.
        /// </summary>
        protected override SetFunctionBreakpointsResponse HandleSetFunctionBreakpointsRequest(SetFunctionBreakpointsArguments arguments)
        {
            LogDebug(nameof(HandleSetFunctionBreakpointsRequest) + "[enter]");
            var response = new SetFunctionBreakpointsResponse();
            LogDebug(nameof(HandleSetFunctionBreakpointsRequest) + "[exit]");
            return response;
        }

        /// <summary>
        /// The client id decides which argument shape is read: VS Code uses filter options and
        /// Visual Studio uses exception options. The response is empty either way.
        /// </summary>
        protected override SetExceptionBreakpointsResponse HandleSetExceptionBreakpointsRequest(SetExceptionBreakpointsArguments arguments)
        {
            LogDebug(nameof(HandleSetExceptionBreakpointsRequest) + "[enter]");

            if (IsVSCode())
            {
                HandleSetExceptionBreakpointsRequestVSCode(arguments);
            }
            else
            {
                HandleSetExceptionBreakpointsRequestVS(arguments);
            }

            LogDebug(nameof(HandleSetExceptionBreakpointsRequest) + "[exit]");
            return new SetExceptionBreakpointsResponse();
        }

        /// <summary>
        /// Builds one category per distinct first path name. If BreakMode is Always and the path
        /// has a second segment, every name in that segment is added to the category as an
        /// exception. If the path has only one segment, the category's BreakMode is set. For
        /// example, the path [{Names:["C"]},{Names:["X","Y"]}] with Always gives category C with
        /// exceptions X and Y.
        /// </summary>
        private void HandleSetExceptionBreakpointsRequestVS(SetExceptionBreakpointsArguments arguments)
        {
            var categories = new Dictionary<string, ExceptionBreakpointCategory>();

            if (arguments.ExceptionOptions != null)
            {
                foreach (var exceptionOption in arguments.ExceptionOptions)
                {
                    // The null-conditional chain gives null when the path, its first segment or
                    // its names are missing, and such options are skipped.
                    var name = exceptionOption.Path?.FirstOrDefault()?.Names?.FirstOrDefault();
                    if (!string.IsNullOrEmpty(name))
                    {
                        ExceptionBreakpointCategory category;
                        // Options that share a first name are merged into one category, so their
                        // second-segment names add up.
                        if (!categories.TryGetValue(name, out category))
                        {
                            category = new ExceptionBreakpointCategory(name);
                            categories.Add(name, category);
                        }

                        if (exceptionOption.BreakMode == ExceptionBreakMode.Always)
                        {
                            // Path is known to be non-null here, because a name was found in its
                            // first segment. A path with only one segment yields null at this
                            // point.
                            var firstOrDefault = exceptionOption.Path.Skip(1).FirstOrDefault();
                            if (firstOrDefault != null)
                            {
                                foreach (var exception in firstOrDefault.Names)
                                {
                                    category.AddException(exception);
                                }
                            }
                            else
                            {
                                category.BreakMode = exceptionOption.BreakMode;
                            }
                        }
                    }
                }
            }

            // Categories whose options were not Always are still passed on, with no exceptions
            // added and their BreakMode left unchanged.
            this._breakpointManager.HandleSetExceptionBreakpoints(categories.Values);
        }

        /// <summary>
        /// Reads the VS Code filter options whose ids match the filters declared in
        /// HandleInitializeRequest. Each filter's Condition text is a comma-separated list of
        /// names.
        /// </summary>
        private void HandleSetExceptionBreakpointsRequestVSCode(SetExceptionBreakpointsArguments arguments)
        {
            // Every enabled PL/I condition goes into this single category, and it is passed on
            // even when it is empty.
            var plCategory = new ExceptionBreakpointCategory("PLI Conditions");
            var plSignalBreakpoints = new List<Shared.Messages.SignalBreakpoint>();
            if (arguments.FilterOptions != null)
            {
                foreach (var filterOption in arguments.FilterOptions)
                {
                    string[] pliConditions;
                    SignalHandlingBehavior ignoreSignalBehavior;
                    switch (filterOption.FilterId)
                    {
                        case "conditions":
                            // Inside the switch, continue moves to the next filter option of the
                            // foreach loop, so an empty condition adds nothing.
                            if (string.IsNullOrWhiteSpace(filterOption.Condition)) { continue; }
                            // Each entry is trimmed and upper-cased, and it is kept only if
                            // PliConditionNames.IsKnown accepts it. For example, " a, b " gives
                            // "A" and "B". Unknown names are dropped without any message.
                            pliConditions = filterOption.Condition.Split(',');
                            for (var i = 0; i < pliConditions.Length; i++)
                            {
                                var pliCondition = pliConditions[i].Trim().ToUpperInvariant();
                                if (PliConditionNames.IsKnown(pliCondition))
                                {
                                    plCategory.AddException(pliCondition);
                                }
                            }
                            break;

                        case "ignored":
                        case "caught":
                            if (string.IsNullOrWhiteSpace(filterOption.Condition)) { continue; }
                            // The filter id picks the behaviour: "ignored" maps to Ignore and
                            // "caught" maps to Break.
                            ignoreSignalBehavior = filterOption.FilterId == "ignored"
                                                           ? SignalHandlingBehavior.Ignore
                                                           : SignalHandlingBehavior.Break;
                            pliConditions = filterOption.Condition.Split(',');
                            for (var i = 0; i < pliConditions.Length; i++)
                            {
                                var pliSignalName = pliConditions[i].Trim().ToUpperInvariant();
                                int signalId;
                                if (PliSignalNames.IsKnownSignal(pliSignalName, out signalId))
                                {
                                    // A signal is stored once per id, and a later option replaces
                                    // its behaviour. If S is listed under "ignored" and then under
                                    // "caught", the single entry ends with Break, so the order of
                                    // the filter options decides the result.
                                    var signalBreakpoint = plSignalBreakpoints.Find(x => x.Id == signalId);
                                    if (signalBreakpoint != null)
                                    {
                                        signalBreakpoint.Behaviour = ignoreSignalBehavior;
                                    }
                                    else
                                    {
                                        var bp = new Shared.Messages.SignalBreakpoint() { Id = signalId, Behaviour = ignoreSignalBehavior };
                                        plSignalBreakpoints.Add(bp);
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            // Both the condition category and the signal list are sent on every request, even when
            // the client sent no filter options.
            this._breakpointManager.HandleSetExceptionBreakpoints(new[] { plCategory });
            this._breakpointManager.HandleSetSignalBreakpoints(new SetSignalBreakpointsArguments() { SignalBreakpoints = plSignalBreakpoints });
        }

        /// <summary>
        /// If the product check fails, CanDebug(true) has already ended the session with an error,
        /// yet an AttachResponse is still returned.
        /// </summary>
        protected override AttachResponse HandleAttachRequest(AttachArguments arguments)
        {
            LogDebug(nameof(HandleAttachRequest) + "[enter]");
            if (this.CanDebug(true))
            {
                // Set before attaching so that a later disconnect detaches unless the client asks
                // for the debuggee to be terminated.
                this._isAttachToProcess = true;
                // Reset before the engine starts, so that disconnect waits for this session's
                // destroy event and not for a signal left over from an earlier one.
                this._waitForDebugCompleted.Reset();
                this._debugEngine.Attach(arguments);
            }

            LogDebug(nameof(HandleAttachRequest) + "[exit]");
            return new AttachResponse();
        }

        /// <summary>
        /// Depends only on AdapterFactory.IsProductInstalled. When showErrorMessage is true and the
        /// product is missing, it writes the message to stderr and sends TerminatedEvent. Both
        /// operands of &amp; are bools, so the result matches &amp;&amp; apart from evaluating
        /// both.
        /// </summary>
        private bool CanDebug(bool showErrorMessage = false)
        {
            var canDebug = AdapterFactory.IsProductInstalled;
            if (!canDebug & showErrorMessage)
            {
                this.Terminate(Properties.Resources.NoProductInstalled);
            }
            return canDebug;
        }

        /// <summary>
        /// Must be the first request. If the product is missing, it returns an empty capability set
        /// and creates no engine or managers, and every handler that uses them will then fail.
        /// </summary>
        protected override InitializeResponse HandleInitializeRequest(InitializeArguments arguments)
        {
            LogDebug(nameof(HandleInitializeRequest) + "[enter]");

            // Stored before the product check so that IsVSCode and IsVisualStudio work even when
            // debugging is unavailable.
            this.Capabilities = arguments;

            if (!CanDebug())
            {
                LogDebug("cant debug so returning empty response");
                return new InitializeResponse();
            }

            // A missing adapter id becomes empty, which selects COBOL handling because only "PLI"
            // (any case) sets IsPLI.
            var adapterId = arguments.AdapterID ?? String.Empty;

            this.IsPLI = adapterId.Equals("PLI", StringComparison.OrdinalIgnoreCase);

            if (IsPLI && IsVSCode())
            {
                // Loads the named program only for PL/I under VS Code.
                AdapterFactory.LoadProgram("gardeLio");
            }

            // When the factory is built here, the text callback is bound directly to the
            // language-specific method, now that IsPLI is known. An injected factory keeps the
            // dispatching GetFileString callback set in the constructor.
            if (this._engineInteropFactory == null)
            {
                this.EngineEventTextCallBack = this.IsPLI ? new EngineEventTextCallBack(GetPLIString) : new EngineEventTextCallBack(GetCOBOLString);
                this._engineInteropFactory = new EngineInteropFactory(EngineEventCallBack, EngineEventTextCallBack, new ExceptionHandling(this), new CheckerSynchronizer());
            }
            // The engine is created before the response because several capabilities depend on its
            // handshake version. The managers receive this adapter.
            this._debugEngine = new DebugEngine(this, _engineInteropFactory);
            this._threadManager = new ThreadManager(this);
            this._breakpointManager = new BreakpointManager(this);
            this._moduleManager = new ModuleManager(this);

            // Data breakpoints require PL/I and handshake major version 18 or higher. & reads the
            // handshake even for COBOL, but the result is still false. Exception options and
            // exception info are offered only for PL/I.
            var response = new InitializeResponse()
            {
                SupportsConfigurationDoneRequest = true,
                SupportsModulesRequest = true,
                SupportsSetExpression = true,
                SupportsSetVariable = true,
                SupportsGotoTargetsRequest = true,
                SupportsConditionalBreakpoints = true,
                SupportsHitConditionalBreakpoints = true,
                SupportsDataBreakpoints = this.IsPLI & this._debugEngine.Handshake.versionMajor >= 18,
                SupportsReadMemoryRequest = true,
                SupportsWriteMemoryRequest = true,
                SupportsTerminateRequest = true,
                SupportsEvaluateForHovers = true,
                SupportsValueFormattingOptions = true,
                SupportsLogPoints = true,
                SupportsExceptionOptions = IsPLI,
                SupportsExceptionInfoRequest = IsPLI,
                SupportTerminateDebuggee = true,
                AdditionalModuleColumns = new List<ColumnDescriptor>(new[]{new ColumnDescriptor("Name", "Name")}),
                AdditionalProperties = new Dictionary<string, JToken>()
            };

            // Extension capabilities go into AdditionalProperties. Watchpoint querying is
            // announced only from handshake major version 16.
            response.AdditionalProperties.Add("supportsQuabeVexWatchpoints", true);
            if (this._debugEngine.Handshake.versionMajor >= 16)
            {
                response.AdditionalProperties.Add("supportsQuabeVexWatchpointsQuery", true);
            }
            response.AdditionalProperties.Add("supportsQuabeVexInlineVariables", true);
            response.AdditionalProperties.Add("supportsQuabeVexProgramBreakpoints", true);
            response.AdditionalProperties.Add("supportsQuabeVexSignalBreakpoints", true);

            // The three filters are declared only for PL/I under VS Code with handshake major
            // version 18 or higher. Their ids "conditions", "ignored" and "caught" must match the
            // switch in HandleSetExceptionBreakpointsRequestVSCode.
            if (IsPLI && IsVSCode() && this._debugEngine.Handshake.versionMajor >= 18)
            {
                var exceptionFilters = new List<ExceptionBreakpointsFilter>();

                exceptionFilters.Add(new ExceptionBreakpointsFilter("conditions",  Properties.Resources.PLIConditionsLabel)
                                             {
                                                 SupportsCondition = true,
                                                 Default = false,
                                                 Description = Properties.Resources.PLIConditionsDescription,
                                                 ConditionDescription = Properties.Resources.PLIConditionsCondition
                                             });

                exceptionFilters.Add(new ExceptionBreakpointsFilter("ignored", Properties.Resources.IgnoredSignalsLabel)
                                             {
                                                 SupportsCondition = true,
                                                 Default = false,
                                                 Description = Properties.Resources.IgnoredSignalsDescription,
                                                 ConditionDescription = Properties.Resources.SignalsCondition
                                             });

                exceptionFilters.Add(new ExceptionBreakpointsFilter("caught", Properties.Resources.CaughtSignalsLabel)
                                             {
                                                 SupportsCondition = true,
                                                 Default = false,
                                                 Description = Properties.Resources.CaughtSignalsDescription,
                                                 ConditionDescription = Properties.Resources.SignalsCondition
                                             });

                response.ExceptionBreakpointFilters.AddRange(exceptionFilters);
                response.SupportsExceptionFilterOptions = true;
                response.SupportsExceptionConditions = true;
            }

            return response;
        }

        /// <summary>
        /// The expression and frame id are logged on entry and exit, and evaluation goes to the
        /// thread manager.
        /// </summary>
        protected override EvaluateResponse HandleEvaluateRequest(EvaluateArguments arguments)
        {
            string message = $" Expression:{arguments.Expression} Frame:{arguments.FrameId}";
            LogDebug(nameof(HandleEvaluateRequest) + "[enter], " + message);
            var response = this._threadManager.HandleEvaluateRequest(arguments);
            LogDebug(nameof(HandleEvaluateRequest) + "[exit], " + message);
            return response;
        }

        protected override SetDataBreakpointsResponse HandleSetDataBreakpointsRequest(SetDataBreakpointsArguments arguments)
        {
            LogDebug(nameof(HandleSetDataBreakpointsRequest) + "[enter]");
            var response = this._breakpointManager.HandleSetDataBreakpointRequest(arguments);
            LogDebug(nameof(HandleSetDataBreakpointsRequest) + "[exit]");
            return response;
        }

        protected override DataBreakpointInfoResponse HandleDataBreakpointInfoRequest(DataBreakpointInfoArguments arguments)
        {
            LogDebug(nameof(HandleDataBreakpointInfoRequest) + "[enter]");
            var response = this._threadManager.HandleDataBreakpointInfoRequest(arguments);
            LogDebug(nameof(HandleDataBreakpointInfoRequest) + "[exit]");
            return response;
        }

        /// <summary>
        /// Like attach, but the attach flag stays false, so disconnect always stops the launched
        /// process.
        /// </summary>
        protected override LaunchResponse HandleLaunchRequest(LaunchArguments arguments)
        {
            LogDebug(nameof(HandleLaunchRequest) + "[enter]");
            if (this.CanDebug(true))
            {
                this._waitForDebugCompleted.Reset();
                // After Start, the engine reports progress through ProcessEvent, beginning with
                // the initialization event that waits for configurationDone.
                this._debugEngine.Start(arguments);
            }
            LogDebug(nameof(HandleLaunchRequest) + "[exit]");
            return new LaunchResponse();
        }

        protected override ThreadsResponse HandleThreadsRequest(ThreadsArguments arguments)
        {
            LogDebug(nameof(HandleThreadsRequest) + "[enter]");
            var response = new ThreadsResponse();
            response.Threads = _threadManager.GetThreads();
            LogDebug(nameof(HandleThreadsRequest) + "[exit]");
            return response;
        }

        /// <summary>
        /// Releases the engine thread blocked in EVT_INITIALIZE. The event is manual-reset, so it
        /// stays signaled for the rest of the session.
        /// </summary>
        protected override ConfigurationDoneResponse HandleConfigurationDoneRequest(ConfigurationDoneArguments arguments)
        {
            LogDebug(nameof(HandleConfigurationDoneRequest) + "[enter]");
            this._waitForConfigurationDone.Set();
            LogDebug(nameof(HandleConfigurationDoneRequest) + "[exit]");
            return new ConfigurationDoneResponse();
        }

        protected override PauseResponse HandlePauseRequest(PauseArguments arguments)
        {
            string message = $"ThreadId:{arguments.ThreadId}";
            LogDebug(nameof(HandlePauseRequest) + "[enter], " + message);
            // The static Interupt call acts on the whole process handle. The requested thread id
            // is only logged.
            DebugEngine.Interupt(_debugEngine.ProcessHandle);
            LogDebug(nameof(HandlePauseRequest) + "[exit], " + message);
            return new PauseResponse();
        }

        protected override ContinueResponse HandleContinueRequest(ContinueArguments arguments)
        {
            string message = $"ThreadId:{arguments.ThreadId}";
            LogDebug(nameof(HandleContinueRequest) + "[enter], " + message);
            // The thread manager builds the response before the engine resumes, so that response
            // describes the state just before execution continues.
            ContinueResponse response = _threadManager.HandleContinueRequest(arguments);
            _debugEngine.Execute();
            LogDebug(nameof(HandleContinueRequest) + "[exit], " + message);
            return response;
        }

        protected override ModulesResponse HandleModulesRequest(ModulesArguments arguments)
        {
            return _moduleManager.HandleModulesRequest(arguments);
        }

        /// <summary>
        /// Stepping is handled entirely by the thread manager. The stop event that follows comes
        /// back as EVT_STEP_COMPLETE.
        /// </summary>
        protected override StepInResponse HandleStepInRequest(StepInArguments arguments)
        {
            string message = $"ThreadId:{arguments.ThreadId}";
            LogDebug(nameof(HandleStepInRequest) + "[enter], " + message);
            StepInResponse response = _threadManager.HandleStepInRequest(arguments);
            LogDebug(nameof(HandleStepInRequest) + "[exit], " + message);
            return response;
        }

        protected override StepOutResponse HandleStepOutRequest(StepOutArguments arguments)
        {
            string message = $"ThreadId:{arguments.ThreadId}";
            LogDebug(nameof(HandleStepOutRequest) + "[enter], " + message);
            StepOutResponse response = _threadManager.HandleStepOutRequest(arguments);
            LogDebug(nameof(HandleStepOutRequest) + "[exit], " + message);
            return response;
        }

        protected override NextResponse HandleNextRequest(NextArguments arguments)
        {
            string message = $"ThreadId:{arguments.ThreadId}";
            LogDebug(nameof(HandleNextRequest) + "[enter], " + message);
            NextResponse response = _threadManager.HandleNextRequest(arguments);
            LogDebug(nameof(HandleNextRequest) + "[exit], " + message);
            return response;
        }

        /// <summary>
        /// Returns an empty response without calling the engine or the managers.
        /// </summary>
        protected override RestartResponse HandleRestartRequest(RestartArguments arguments)
        {
            LogDebug(nameof(HandleRestartRequest));
            return new RestartResponse();
        }

        /// <summary>
        /// Stops debugging only when the product is installed, because otherwise initialize created
        /// no thread manager.
        /// </summary>
        protected override TerminateResponse HandleTerminateRequest(TerminateArguments arguments)
        {
            LogDebug(nameof(HandleTerminateRequest));
            if (this.CanDebug())
            {
                this._threadManager.StopDebugging();
            }
            return new TerminateResponse();
        }

        protected override DisconnectResponse HandleDisconnectRequest(DisconnectArguments arguments)
        {
            LogDebug(nameof(HandleDisconnectRequest) + "[enter]");
            if (this.CanDebug())
            {
                // A missing TerminateDebuggee counts as false.
                var terminateDebuggee = arguments.TerminateDebuggee.HasValue && arguments.TerminateDebuggee.Value;
                // Detaches only from an attached process when termination was not requested. A
                // launched process is always stopped.
                if (this._isAttachToProcess && !terminateDebuggee)
                {
                    this._threadManager.DetachDebugger();
                }
                else
                {
                    this._threadManager.StopDebugging();
                }
                // The VS Code client waits here until the process-destroyed event signals completion,
                // for at most ten seconds, so a stop or detach that never finishes cannot hang this request.
                if (IsVSCode())
                {
                    this._waitForDebugCompleted.WaitOne(TimeSpan.FromSeconds(10));
                }
            }
            LogDebug(nameof(HandleDisconnectRequest) + "[after detach/stop]");

            // Sent after the stop or detach, and also when CanDebug fails. Thread id 0 together
            // with AllThreadsContinued marks every thread as running.
            Protocol.SendEvent(new ContinuedEvent(0) { AllThreadsContinued = true });

            LogDebug(nameof(HandleDisconnectRequest) + "[exit]");
            return new DisconnectResponse();
        }

        protected override StackTraceResponse HandleStackTraceRequest(StackTraceArguments arguments)
        {
            LogDebug(nameof(HandleStackTraceRequest) + "[enter]");
            var response = this._threadManager.HandleStackTraceRequest(arguments);
            LogDebug(nameof(HandleStackTraceRequest) + "[exit]");
            return response;
        }

        protected override VariablesResponse HandleVariablesRequest(VariablesArguments arguments)
        {
            string message = $"VariablesReference:{arguments.VariablesReference}";
            LogDebug(nameof(HandleVariablesRequest) + "[enter], " + message);
            VariablesResponse response = _threadManager.HandleVariablesRequest(arguments);
            LogDebug(nameof(HandleVariablesRequest) + "[exit], " + message);
            return response;
        }

        protected override SetExpressionResponse HandleSetExpressionRequest(SetExpressionArguments arguments)
        {
            string message = "Expression:" + arguments.Expression + " Value:" + arguments.Value;
            LogDebug(nameof(HandleSetExpressionRequest) + "[enter], " + message);
            SetExpressionResponse response = _threadManager.HandleSetExpressionRequest(arguments);
            LogDebug(nameof(HandleSetExpressionRequest) + "[exit], " + message);
            return response;
        }

        protected override SetVariableResponse HandleSetVariableRequest(SetVariableArguments arguments)
        {
            string message = $"Reference:{arguments.VariablesReference} Name:{arguments.Name} Value:{arguments.Value}";
            LogDebug(nameof(HandleSetVariableRequest) + "[enter], " + message);
            SetVariableResponse response = _threadManager.HandleSetVariableRequest(arguments);
            LogDebug(nameof(HandleSetVariableRequest) + "[exit], " + message);
            return response;
        }

        protected override ScopesResponse HandleScopesRequest(ScopesArguments arguments)
        {
            string message = $"FrameId:{arguments.FrameId}";
            LogDebug(nameof(HandleScopesRequest) + "[enter], " + message);
            ScopesResponse response = _threadManager.HandleScopesRequest(arguments);
            LogDebug(nameof(HandleScopesRequest) + "[exit], " + message);
            return response;
        }

        protected override GotoTargetsResponse HandleGotoTargetsRequest(GotoTargetsArguments arguments)
        {
            string message = $"Line:{arguments.Line}";
            LogDebug(nameof(HandleGotoTargetsRequest) + "[enter], " + message);
            GotoTargetsResponse response = _threadManager.HandleGotoTargetsRequest(arguments);
            LogDebug(nameof(HandleGotoTargetsRequest) + "[exit], " + message);
            return response;
        }

        /// <summary>
        /// The finally block clears the flag even if the thread manager throws, so a later refresh
        /// event is not reported with the Goto reason by mistake.
        /// </summary>
        protected override GotoResponse HandleGotoRequest(GotoArguments arguments)
        {
            try
            {
                this._processingGoToStatement = true;
                return this._threadManager.HandleGotoRequest(arguments);
            }
            finally
            {
                this._processingGoToStatement = false;
            }
        }

        protected override ExceptionInfoResponse HandleExceptionInfoRequest(ExceptionInfoArguments arguments)
        {
            string message = $"ThreadId:{arguments.ThreadId}";
            LogDebug(nameof(HandleExceptionInfoRequest) + "[enter], " + message);
            var response = this._breakpointManager.HandleExceptionInfoRequest(arguments);
            LogDebug(nameof(HandleExceptionInfoRequest) + "[exit], " + message);
            return response;
        }

        /// <summary>
        /// Logs the exception before the base class handles it.
        /// </summary>
        protected override void HandleProtocolError(Exception ex)
        {
            g_logger.LogError(ex);
            base.HandleProtocolError(ex);
        }

        protected override ReadMemoryResponse HandleReadMemoryRequest(ReadMemoryArguments arguments)
        {
            string message = "Reference:" + arguments.MemoryReference;
            LogDebug(nameof(HandleReadMemoryRequest) + "[enter], " + message);
            ReadMemoryResponse response = _threadManager.HandleReadMemoryRequest(arguments);
            LogDebug(nameof(HandleReadMemoryRequest) + "[exit], " + message);
            return response;
        }

        protected override WriteMemoryResponse HandleWriteMemoryRequest(WriteMemoryArguments arguments)
        {
            return _threadManager.HandleWriteMemoryRequest(arguments);
        }

        /// <summary>
        /// Returns an empty response. Source text is read from disk by GetCOBOLString instead.
        /// </summary>
        protected override SourceResponse HandleSourceRequest(SourceArguments arguments)
        {
            return new SourceResponse();
        }

        /// <summary>
        /// Blocks with no timeout until EVT_REFRESH_POSITION signals. A signal that came first lets
        /// the wait return at once, and each signal releases one waiter.
        /// </summary>
        public void WaitForRefreshPosition()
        {
            this._waitForRefreshPosition.WaitOne();
        }

        /// <summary>
        /// Runs on the engine's callback thread and maps each engine notification to protocol
        /// events or manager calls. Every case ends at the final TidyHandle call, which also runs
        /// for event types with no case, unless a case throws.
        /// </summary>
        internal void ProcessEvent(byte ntfType, byte ntfStyle, ref DBID eventId, ref long processHandle, ref DBID threadId)
        {

            // The raw byte is cast to the enum. A value with no matching case does nothing but is
            // still tidied.
            EVTTYPE eventType = (EVTTYPE)ntfType;
            LogDebug($"{nameof(ProcessEvent)}({eventType})[enter]");
            switch (eventType)
            {
                case EVTTYPE.EVT_INITIALIZE:
                    // Sends InitializedEvent on the first engine initialization only. Under the
                    // protocol, that event invites the client to send its breakpoints and then
                    // configurationDone.
                    if (!this._debuggerInitialized)
                    {
                        this._debuggerInitialized = true;
                        Protocol.SendEvent(new InitializedEvent());
                    }
                    // The process id is fetched first. The wait below then holds the engine thread
                    // with no timeout, so breakpoints are in place before the debuggee goes on.
                    this._debugEngine.GetRealProcessId(eventId);
                    // defer processing to wait for configuration done
                    this._waitForConfigurationDone.WaitOne();
                    break;
                case EVTTYPE.EVT_CREATE_PROCESS_PROCEED:
                    // Maps the engine's thread id to the real id so the thread manager can match
                    // it to this thread.
                    var realThreadId = this._debugEngine.GetRealThreadId(eventId);
                    this._threadManager.AddThread(realThreadId, threadId);
                    break;
                case EVTTYPE.EVT_STEP_COMPLETE:
                    // The first step-complete of a launched run picks how to start. Visual Studio
                    // stops with Step for ES or wait-for-attach and with Entry otherwise. Other
                    // clients resume at once unless ES or stop-on-entry is set, in which case they
                    // stop with Entry.
                    if (!this._initialEntryHit && !this._isAttachToProcess)
                    {
                        LogDebug("Entering first time only StepComplete processing");
                        this._initialEntryHit = true;
                        if (this.IsVisualStudio())
                        {
                            if (this._debugEngine.IsES || this._debugEngine.IsWaitForAttach)
                            {
                                LogDebug($"[IsEs={_debugEngine.IsES} or IsWaitForAttach={_debugEngine.IsWaitForAttach}] ES Debugging always treats the first entry as a step.");
                                this._threadManager.SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Step);
                            }
                            else
                            {
                                this._threadManager.SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Entry);
                            }
                        }
                        else if (!this._debugEngine.IsES && !this._debugEngine.StopOnEntry)
                        {
                            // No stop event is sent on this path, and execution continues straight
                            // away.
                            LogDebug("Initial Step Complete, debuggee will resume when HandleConfigurationDone has been called.");
                            this._debugEngine.Execute();
                        }
                        else
                        {
                            // stop on entry
                            this._threadManager.SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Entry);
                        }
                    }
                    else
                    {
                        // Later step-completes, and every step-complete of an attached process, go
                        // through the private helper so that a pending exception or goto can
                        // replace the Step reason.
                        SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Step, false);
                    }
                    break;
                case EVTTYPE.EVT_LOAD_COMPLETE:
                    // The message is shown only to VS Code clients. The engine then continues past
                    // the load.
                    OutputMessage(String.Format(Properties.Resources.Loaded, this._debugEngine.Program, this._debugEngine.ProcessId), true);
                    this._debugEngine.Continue();
                    break;
                case EVTTYPE.EVT_DESTROY_PROCESS:
                    // The engine is torn down and the client is told the session ended before the
                    // disconnect wait is released, so disconnect returns only after
                    // TerminatedEvent has been sent.
                    this._debugEngine.TerminateDebugger();
                    IsDebuggerStopped = true;
                    Protocol.SendEvent(new TerminatedEvent());
                    this._waitForDebugCompleted.Set();
                    break;
                case EVTTYPE.EVT_LOAD_DLL:
                    // The engine describes the loaded module, and the module manager keeps it for
                    // the modules request.
                    var addedModule = this.DebugEngine.GetModuleInfo(eventId);
                    this._moduleManager.AddModule(addedModule);
                    break;
                case EVTTYPE.EVT_CREATE_THREAD:
                    this._threadManager.RemoveThread(threadId);
                    break;
                case EVTTYPE.EVT_DESTROY_PROCESS_PROCEED:
                    // For a normal exit or a free-run stop, the sync event is cleared only when
                    // ntfStyle is 0, and a matching message is written. Any other reason skips
                    // both, but every reason resets the first-entry flag and closes JIT debugging.
                    ProcessDestroyFlag processDestroyReason = this._debugEngine.GetProcessDestroyReason(eventId);
                    if (processDestroyReason == ProcessDestroyFlag.NormalTermination)
                    {
                        if (ntfStyle == 0)
                        {
                            this._debugEngine.ClearSyncEvent(eventId);
                        }
                        OutputMessage(String.Format(Properties.Resources.ProcessExit, this._debugEngine.Program), true);
                    }
                    else if (processDestroyReason == ProcessDestroyFlag.FreeRunStop)
                    {
                        if (ntfStyle == 0)
                        {
                            this._debugEngine.ClearSyncEvent(eventId);
                        }
                        OutputMessage(Properties.Resources.ReturnToWaitMessage, true);
                    }
                    this._initialEntryHit = false;
                    this._debugEngine.CloseJitDebug();
                    break;
                case EVTTYPE.EVT_BP_BOUND:
                    this._breakpointManager.NotifyBreakpointBound(eventId);
                    break;
                case EVTTYPE.EVT_BP_BOUND_ERROR:
                    this._breakpointManager.NotifyBreakpointBoundError(eventId);
                    break;
                case EVTTYPE.EVT_BREAK:
                    // A break before the first step-complete, without stop-on-entry, marks the
                    // entry as handled, so the next step-complete is treated as an ordinary step.
                    if (!this._initialEntryHit && !this._debugEngine.StopOnEntry)
                    {
                        this._initialEntryHit = true;
                        LogDebug("Breakpoint hit before initial EVT_STEP_COMPLETE so allow subsequent step to work");
                    }
                    QuabeVex.Debugger.Shared.BreakpointInfo breakpointInfo = this.DebugEngine.GetBreakpointInfo(eventId);
                    LogDebug($"Breakpoint Hit - PendingId:{breakpointInfo.PendingId}, BoundId:{breakpointInfo.BoundId}");
                    // Logpoints resume the engine without notifying the thread manager or stopping
                    // the client.
                    if (this._breakpointManager.IsLogpoint(breakpointInfo))
                    {
                        this._debugEngine.Continue();
                    }
                    else
                    {
                        // The thread manager is notified first. Watchpoints are checked before
                        // program breakpoints, so a breakpoint that matches both is reported only
                        // as a watchpoint.
                        this._threadManager.NotifyBreakpointHit(eventId, threadId);
                        if (this._breakpointManager.IsWatchpoint(breakpointInfo))
                        {
                            this._breakpointManager.NotifyWatchpointHit(breakpointInfo.PendingId);
                        }
                        else if (this._breakpointManager.IsprogramBreakpoint(breakpointInfo))
                        {
                            this._breakpointManager.NotifyProgramBreakpointHit(breakpointInfo.PendingId);
                        }
                    }
                    break;
                case EVTTYPE.EVT_USER_BREAK:
                    if (!this._initialEntryHit && !this._debugEngine.StopOnEntry)
                    {
                        this._initialEntryHit = true;
                        LogDebug("Breakpoint hit before initial EVT_STEP_COMPLETE so allow subsequent step to work");
                    }
                    // Goes through the private helper with the Breakpoint reason, so a pending
                    // exception or goto takes priority.
                    this.SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Breakpoint);
                    break;
                case EVTTYPE.EVT_NOTIFY_RTS_ERROR:
                {
                    // ignore the error level
                    byte errorLevel;
                    string rtsMessage;
                    // The RTS message becomes the stop text and goes straight to the thread
                    // manager, skipping the pending-exception check in the private helper.
                    this.DebugEngine.GetRTSErrorInfo(eventId, out errorLevel, out rtsMessage);
                    var stoppedEvent = new StoppedEvent(StoppedEvent.ReasonValue.Exception) { Text = rtsMessage };
                    this._threadManager.SuspendAllThreads(threadId, stoppedEvent);
                    break;
                }
                case EVTTYPE.EVT_NOTIFY_FUNC_ERROR:
                {
                    string funcMessage;
                    // Same as the RTS case: the function error message becomes the text of an
                    // Exception stop.
                    this.DebugEngine.GetFuncErrorInfo(eventId, out funcMessage);
                    var stoppedEvent = new StoppedEvent(StoppedEvent.ReasonValue.Exception) { Text = funcMessage };
                    this._threadManager.SuspendAllThreads(threadId, stoppedEvent);
                    break;
                }
                case EVTTYPE.EVT_NOTIFY_DEBUGGEE_START_FAILED:
                {
                    string errorMessage;
                    // The interface property is cast to the concrete engine to reach RemoteDaemon.
                    // The daemon is stopped before the failure text is read and the session is
                    // ended with that text.
                    DebugEngine engine = this.DebugEngine as DebugEngine;
                    if (engine.RemoteDaemon != null)
                    {
                        engine.RemoteDaemon.Stop();
                    }
                    this.DebugEngine.GetStartFailedErrorInfo(eventId, out errorMessage);
                    this.Terminate(String.Format(Properties.Resources.StartFailed, errorMessage));
                    break;
                }
                case EVTTYPE.EVT_REFRESH_POSITION:
                {
                    // The goto flag decides between Goto and Step. The threads are suspended
                    // before the refresh wait is released, so whoever waits sees the stopped
                    // state.
                    this.SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Step, _processingGoToStatement);
                    this._waitForRefreshPosition.Set();
                    break;
                }
                case EVTTYPE.EVT_UNLOAD_DLL:
                    var removedModule = this.DebugEngine.GetModuleInfo(eventId);
                    // The module manager finds the module to remove from the engine's description
                    // of the unloaded DLL.
                    this._moduleManager.RemoveModule(removedModule);
                    break;
                case EVTTYPE.EVT_DEBUG_OUTPUT:
                    this._debugEngine.OutputDebugString(eventId);
                    break;
                case EVTTYPE.EVT_REMOTE_CONNECTED:
                    this._debugEngine.NotifyRemoteConnected(eventId);
                    break;
                case EVTTYPE.EVT_REMOTE_DISCONNECTED:
                    this._debugEngine.NotifyRemoteConnectionFailed(eventId);
                    break;
                case EVTTYPE.EVT_USER_BP_HIT:
                    // Unlike EVT_USER_BREAK, this stop goes straight to the thread manager, so a
                    // pending exception does not change its reason.
                    this._threadManager.SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Breakpoint);
                    break;
                case EVTTYPE.EVT_BP_UNBOUND:
                    // Bound, bound-error and unbound notifications all go to the breakpoint
                    // manager, keyed by the event id.
                    this._breakpointManager.HandleBreakpointUnboundEvent(eventId);
                    break;
                case EVTTYPE.EVT_CONTINUE_RUNUNIT_RELEASE:
                    this._debugEngine.Continue();
                    break;
                case EVTTYPE.EVT_CLEAR_SYNC_SINGLE:
                    // Same rule as the destroy-proceed case: the sync event is cleared only when
                    // ntfStyle is 0, but JIT debugging is always closed.
                    if (ntfStyle == 0)
                    {
                        this._debugEngine.ClearSyncEvent(eventId);
                    }
                    this._debugEngine.CloseJitDebug();
                    break;
                case EVTTYPE.EVT_EXEC_PROG:
                    // The event id is passed to the breakpoint manager to process.
                    this._breakpointManager.ProcessUserInformationEvent(eventId);
                    break;
                // Needs no action of its own, but the event is still tidied below.
                case EVTTYPE.EVT_CLEAR_SYNC_ALL:
                    break;
            }

            // Runs after every handled or unknown event, including EVT_INITIALIZE once its wait
            // ends.
            this._debugEngine.TidyHandle(eventId);
            LogDebug($"{nameof(ProcessEvent)}({eventType})[exit]");
        }

        /// <summary>
        /// Picks the stop reason in priority order: a pending exception-info response, then an
        /// active goto, then the given reason. The exception description is used as stop text only
        /// for VS Code.
        /// </summary>
        private void SuspendAllThreads(DBID threadId, StoppedEvent.ReasonValue reason, bool processingGoToStatement = false)
        {
            if (this._breakpointManager.PendingExceptionInfoResponse != null)
            {
                var stoppedEvent = new StoppedEvent(StoppedEvent.ReasonValue.Exception);
                if (IsVSCode())
                {
                    stoppedEvent.Text = this._breakpointManager.PendingExceptionInfoResponse.Description;
                }
                this._threadManager.SuspendAllThreads(threadId, stoppedEvent);
            }
            else if (processingGoToStatement)
            {
                this._threadManager.SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Goto);
            }
            else
            {
                this._threadManager.SuspendAllThreads(threadId, reason);
            }
        }

        /// <summary>
        /// Ends the client session with an error message. It stops neither the engine nor the
        /// debuggee.
        /// </summary>
        internal void Terminate(string msg)
        {
            this.OutputError(msg);
            Protocol.SendEvent(new TerminatedEvent());
        }

        internal void OutputError(string msg)
        {
            LogDebug("OutputError(" + msg + ")");
            // The newline is added here, so callers pass the message without one.
            Protocol.SendEvent(new OutputEvent() { Output = msg + Environment.NewLine, Category = OutputEvent.CategoryValue.Stderr });
        }

        /// <summary>
        /// When vsCodeOnly is true, other clients get nothing. Every call in this class passes
        /// true.
        /// </summary>
        internal void OutputMessage(string msg, bool vsCodeOnly = true)
        {
            LogDebug("OutputMessage(" + msg + ")");
            if (vsCodeOnly && !this.IsVSCode())
            {
                return;
            }
            Protocol.SendEvent(new OutputEvent() { Output = msg + Environment.NewLine, Category = OutputEvent.CategoryValue.Stdout });
        }

        /// <summary>
        /// The default text callback, which chooses between the PL/I and COBOL readers by IsPLI
        /// when it is called.
        /// </summary>
        int GetFileString(string sourceFile, int lineOffset, IntPtr sourceLine, ref long processHandle, ref COMP4X cookie)
        {
            if (this.IsPLI)
            {
                return this.GetPLIString(sourceFile, lineOffset, sourceLine, ref processHandle, ref cookie);
            }

            return this.GetCOBOLString(sourceFile, lineOffset, sourceLine, ref processHandle, ref cookie);
        }

        /// <summary>
        /// Copies one source line into the engine's buffer. It returns 0 on success, and 1 for a
        /// non-positive offset, an unreadable file or an offset past the end. lineOffset is
        /// 1-based, so offset 3 gives lines[2].
        /// </summary>
        int GetCOBOLString(string sourceFile, int lineOffset, IntPtr sourceLine, ref long processHandle, ref COMP4X cookie)
        {
            LogDebug(nameof(GetCOBOLString) + ": " + sourceFile + ", " + lineOffset);
            // Rejected before path mapping and file access.
            if (lineOffset <= 0)
            {
                return 1;
            }

            // The mapped local path is used both for reading and as the cache key.
            sourceFile = this._debugEngine.GetLocalFilePath(sourceFile);

            string[] lines;
            // A file that fails to read is not cached, so the next request for it tries again.
            if (!this._files.TryGetValue(sourceFile, out lines))
            {
                try
                {
                    lines = File.ReadAllLines(sourceFile);
                    this._files.Add(sourceFile, lines);
                }
                catch (Exception e)
                {
                    g_logger.LogError(e, "Failed to read the file " + sourceFile);
                    return 1;
                }
            }

            // Converts the 1-based line number to the 0-based array index.
            lineOffset--;

            if (lineOffset < lines.Length)
            {
                string data = lines[lineOffset];
                byte[] bytes = this._utf8.GetBytes(data);
                // At most LengthLimit bytes are copied and a zero byte follows them, so the buffer
                // needs LengthLimit + 1 bytes. A 300-byte line copies 255 bytes with the zero at
                // index 255, and a 10-byte line puts the zero at index 10.
                int length = Math.Min(bytes.Length, LengthLimit);
                Marshal.Copy(bytes, 0, sourceLine, length);
                Marshal.WriteByte(sourceLine, length, 0);
            }
            else
            {
                // probably a stop without a source file that exists
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Only logs the request and reports success, without writing to the buffer.
        /// </summary>
        int GetPLIString(string sourceFile, int lineOffset, IntPtr sourceLine, ref long processHandle, ref COMP4X cookie)
        {
            LogDebug(nameof(GetPLIString) + ": " + sourceFile + ", " + lineOffset);
            return 0;
        }

        /// <summary>
        /// The maximum number of encoded bytes copied for one source line. The terminating zero
        /// comes after them.
        /// </summary>
        const int LengthLimit = 255;

        /// <summary>
        /// The check is exact and case-sensitive on the client id. Capabilities is null until
        /// initialize runs, so this must not be called earlier.
        /// </summary>
        public bool IsVisualStudio()
        {
            return this.Capabilities.ClientID == "visualstudio";
        }

        /// <summary>
        /// Same exact comparison as IsVisualStudio, with the same need for initialize to have run
        /// first.
        /// </summary>
        public bool IsVSCode()
        {
            return this.Capabilities.ClientID == "vscode";
        }
    }
}
