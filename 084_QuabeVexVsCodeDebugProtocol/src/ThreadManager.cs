using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using QuabeVex.Debugger.Shared;
using QuabeVex.VsCodeDebugProtocol.Shared.Messages;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using System.Runtime.InteropServices;
using System.Text;
using static QuabeVex.COBOL.Logger.LoggerExtensions;

///
/// Source file for managing thread lifecyle and commands on threads dispatched from the Debug Adapter
///

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Tracks the debuggee's threads by protocol thread id and keeps the handles of evaluated
    /// expressions so they can be released when execution resumes or the debuggee stops again.
    /// </summary>
    public class ThreadManager
    {
        /// <summary>
        /// Pairs an evaluated expression with a SafeDBID built from its handle and the engine, so
        /// every cached expression carries its handle in that wrapper.
        /// </summary>
        private class SafeEvaluatedExpression : System.Tuple<QuabeVex.Debugger.Shared.EvaluatedExpression, SafeDBID>
        {
            public SafeEvaluatedExpression(QuabeVex.Debugger.Shared.EvaluatedExpression ee, IDebugEngine engine) : base(ee, SafeDBID.From(ee.Handle, engine)) { }
            public QuabeVex.Debugger.Shared.EvaluatedExpression Expression { get { return Item1; } }
        }


        public ThreadManager(DebugAdapter debugAdapter)
        {
            _debugAdapter = debugAdapter;
        }

        /// <summary>
        /// The logger initializer also assigns LogDebug through its out parameter, so LogDebug is
        /// only usable once this static field has been initialized.
        /// </summary>
        private static readonly QuabeVex.COBOL.Logger.ILogger g_logger = DebugAdapterLogger.GetLoggerAndDelegate(typeof(ThreadManager), out LogDebug);

        private static readonly DebugAdapterLogger.LogDebugDelegate LogDebug;


        // Connections to access Debug Adapter and services
        private readonly DebugAdapter _debugAdapter;

        private DebugProtocolClient Protocol => _debugAdapter.Protocol;

        // Properties for mapping threads to debugee
        private readonly ConcurrentDictionary<int, DebugThread> _threads = new ConcurrentDictionary<int, DebugThread>();
        /// <summary>
        /// Maps a variablesReference (a frame handle's Reference for locals scopes) to the
        /// expressions listed under it. It is emptied on every suspend, so references handed out
        /// before a stop stop resolving after it.
        /// </summary>
        private readonly ConcurrentDictionary<int, IList<Expression>> _variableReferences = new ConcurrentDictionary<int, IList<Expression>>();
        /// <summary>
        /// Every cached evaluated expression, keyed by handle. A handle can be present only once; a
        /// second TryAdd with the same handle fails and is logged.
        /// </summary>
        private readonly ConcurrentDictionary<DBID, SafeEvaluatedExpression> _expressions = new ConcurrentDictionary<DBID, SafeEvaluatedExpression>();
        /// <summary>
        /// Watch-context expressions. These are also held in _expressions, so removing one must
        /// remove it from both maps.
        /// </summary>
        private readonly ConcurrentDictionary<DBID, SafeEvaluatedExpression> _watchedExpressions = new ConcurrentDictionary<DBID, SafeEvaluatedExpression>();
        /// <summary>
        /// Set after any value change so the next evaluate request first drops the cached watch
        /// results and they get evaluated again.
        /// </summary>
        private bool _reevaluateWatchedItems;
        /// <summary>
        /// Only one hover result is kept. The previous one is released when the next hover arrives
        /// or when expressions are cleared.
        /// </summary>
        private EvaluatedExpression _lastHoverExpression;
        public DebugThread ActiveThread { get; private set; }
        private IDebugEngine DebugEngine => _debugAdapter.DebugEngine;

        /// <summary>
        /// Cleared by continue and step requests and set again by SuspendAllThreads. Evaluation,
        /// variable, scope and set requests return empty responses while it is false.
        /// </summary>
        private bool _isDebuggeeSuspended;
        private readonly StackFrameFormat _defaultStackFrameFormat = new StackFrameFormat
        {
            Line = true
        };

        // Functions for mangaging the Debuggees

        /// <summary>
        /// Add a thread
        /// </summary>
        /// <param name="threadId"></param>
        internal void AddThread(int threadId, DBID dbid)
        {
            // A duplicate threadId is logged and not added, and no Started event is sent for it.
            LogDebug($"AddThread - threadId:{threadId}, dbid:{dbid}");
            bool added = _threads.TryAdd(threadId, new DebugThread(dbid, threadId, DebugEngine));
            if (added)
            {
                Protocol.SendEvent(new ThreadEvent(ThreadEvent.ReasonValue.Started, threadId));
            }
            else
            {
                g_logger.LogError($"TM: ERROR: Unable to add thread - threadId:{threadId}, dbid:{dbid}");
            }
        }

        /// <summary>
        /// Retrieve a list of the currently running threads
        ///
        /// </summary>
        internal List<Thread> GetThreads()
        {
            // Built from a snapshot of the concurrent map, so threads added or removed during the
            // call may or may not appear.
            return _threads.Values.Select(dt => dt.AsProtocolObject()).ToList();
        }

        /// <summary>
        /// This function is called when a single thread is completely suspended
        /// e.g. due to a stop or breakpoint operation on that thread, and that
        /// thread's call stack is intact i.e. we aren't in a Terminated handler etc.
        /// We set state to mark all threads as suspended so we can detect illegal
        /// operations e.g. attempting step operations if a thread is already suspended.
        /// </summary>
        /// <param name="threadId"></param>
        public void SuspendAllThreads(DBID threadId, StoppedEvent.ReasonValue reason)
        {
            SuspendAllThreads(threadId, new StoppedEvent(reason));
        }
        /// <summary>
        /// The order matters here. Cached expressions are released before the Stopped event goes
        /// out, so the client's follow-up requests after the event never see handles from the
        /// previous stop.
        /// </summary>
        public void SuspendAllThreads(DBID threadId, StoppedEvent stoppedEvent)
        {
            _isDebuggeeSuspended = true;
            ClearVariableReferences();

            ActiveThread = GetThread(threadId);
            int id;
            // An unknown DBID still produces a Stopped event, but with threadId 0.
            if (ActiveThread == null)
            {
                g_logger.LogError($"ERROR: Thread:{threadId} is not in the list of known threads");

                id = 0;
            }
            else
            {
                id = ActiveThread.Id;
            }
            LogDebug($"{nameof(SuspendAllThreads)}[enter], threadId:{threadId}, osId:{id}, Reason:{stoppedEvent.Reason}");

            foreach (var t in _threads.Values)
            {
                LogDebug($"Suspend thread:{t.DbId}");
                t.ThreadSuspended();
            }
            // The event always reports all threads stopped, because every known thread is marked
            // suspended above.
            stoppedEvent.AllThreadsStopped = true;
            stoppedEvent.ThreadId = id;
            LogDebug($"{nameof(SuspendAllThreads)}[exit], threadId:{threadId}");
            _debugAdapter.Protocol.SendEvent(stoppedEvent);
        }

        /// <summary>
        /// Retrieve the thread with the given Id if it exists
        /// </summary>
        /// <param name="threadId"></param>
        /// <returns>The thread, null if not found</returns>
        internal DebugThread GetThread(int threadId)
        {
            if (_threads.TryGetValue(threadId, out DebugThread thread))
            {
                return thread;
            }

            return null;
        }

        /// <summary>
        /// Retrieve the thread with the given DBID if it exists
        /// </summary>
        /// <param name="dbid"></param>
        /// <returns>The thread, null if not found</returns>
        internal DebugThread GetThread(DBID dbid)
        {
            // This is a linear search over all threads, because the map is keyed by protocol id
            // and not by DBID.
            return _threads.Values.FirstOrDefault(dt => dt.DbId == dbid);
        }

        /// <summary>
        /// Remove a thread
        /// </summary>
        /// <param name="dbid"></param>
        internal void RemoveThread(DBID dbid)
        {
            DebugThread t = GetThread(dbid);
            if (t == null)
            {
                g_logger.LogError($"ERROR: Trying to remove thread {dbid} that was not previously added");
                return;
            }
            int threadId = t.Id;
            LogDebug($"{nameof(RemoveThread)} - threadId:{threadId}");
            // A thread whose protocol id is 0 stays in the map and gets no Exited event, but its
            // handle is still tidied below.
            if (threadId != 0)
            {
                if (!_threads.TryRemove(threadId, out DebugThread suspended))
                {
                    g_logger.LogError($"ERROR: Failed to remove thread - threadId:{threadId}");
                }
                else
                {
                    Protocol.SendEvent(new ThreadEvent(ThreadEvent.ReasonValue.Exited, threadId));
                }
            }
            _debugAdapter.DebugEngine.TidyHandle(dbid);
        }

        // Handlers for Debug Protocol Requests

        /// <summary>
        /// Retrieve the current call stack
        ///
        /// </summary>
        public StackTraceResponse HandleStackTraceRequest(StackTraceArguments arguments)
        {
            // A missing StartFrame or Levels is treated as 0, and Levels 0 means all remaining
            // frames.
            int startFrame = arguments.StartFrame ?? 0;
            int levels = arguments.Levels ?? 0;

            // Get the stack frames for this debuggee thread
            var frames = GetStackTrace(arguments.ThreadId, arguments.Format ?? _defaultStackFrameFormat);

            if (QuabeVex.COBOL.Logger.LoggerExtensions.IsLoggingDebug(g_logger))
            {
                LogDebug("CurrentFrameInfo:");
                string result = string.Join(Environment.NewLine, frames.Select(frame => $"{frame.Id}:{frame.Name},{frame.Line}"));
                LogDebug(result);
            }

            // If startFrame equals frames.Count, the request falls through with remaining 0 and
            // returns an empty range rather than failing.
            if (startFrame > frames.Count)
            {
                // If they've asked for frames past what we have, return with nothing
                return new StackTraceResponse();
            }

            if (startFrame == 0 && levels == 0)
            {
                return new StackTraceResponse(frames);
            }

            // Clamps the range to the frames that exist. For example, with 10 frames, startFrame 7
            // and levels 5, remaining is 3, so frames 7 to 9 are returned.
            int remaining = frames.Count - startFrame;
            if (levels == 0 || levels > remaining)
            {
                levels = remaining;
            }

            // Return the filtered range
            frames = frames.GetRange(startFrame, levels);

            return new StackTraceResponse(frames);
        }

        /// <summary>
        /// Return the call stack of the given thread, as DebugProtocol StackFrames
        /// </summary>
        /// <returns>A list of debugProtocol.StackFrames representing the frames of our thread</returns>
        internal List<StackFrame> GetStackTrace(int threadId, StackFrameFormat format)
        {
            if (format == null) throw new ArgumentNullException("format");

            var frames = new List<StackFrame>();
            DebugThread t = GetThread(threadId);
            if (t != null)
            {
                frames.AddRange(t.GetStackTrace(format));
            }
            return frames;
        }

        public NextResponse HandleNextRequest(NextArguments arguments)
        {
            DebugStep(arguments.ThreadId, StepKind.Over);
            return new NextResponse();
        }

        public StepInResponse HandleStepInRequest(StepInArguments arguments)
        {
            DebugStep(arguments.ThreadId, StepKind.Into);
            return new StepInResponse();
        }

        public StepOutResponse HandleStepOutRequest(StepOutArguments arguments)
        {
            DebugStep(arguments.ThreadId, StepKind.Out);
            return new StepOutResponse();
        }

        public ContinueResponse HandleContinueRequest(ContinueArguments arguments)
        {
            // Only the suspended flag changes here. The adapter does not resume the engine in this
            // method, yet it still reports that all threads continued.
            _isDebuggeeSuspended = false;
            return new ContinueResponse { AllThreadsContinued = true };
        }

        internal void StopDebugging()
        {
            if (!_debugAdapter.IsDebuggerStopped)
            {
                // Only a zero result marks the debugger stopped. Any other result leaves it
                // unmarked, so a later call tries again.
                int result = DebugEngine.StopDebugging();
                if (result == 0)
                {
                    _debugAdapter.IsDebuggerStopped = true;
                }
            }
        }

        internal void DetachDebugger()
        {
            if (!_debugAdapter.IsDebuggerStopped)
            {
                DebugEngine.Detach();
            }
        }

        private void DebugStep(int threadId, StepKind dbgStepKind)
        {
            DebugThread thread = GetThread(threadId);
            if (thread != null)
            {
                // Stepping resumes the debuggee, so the suspended flag is cleared before the step.
                // A thread id that is not known does nothing at all.
                _isDebuggeeSuspended = false;
                DebugEngine.Step(
                     DebugEngine.ProcessHandle,
                     thread.DbId,
                    dbgStepKind,
                    StepUnit.Line);
            }
        }

        /// <summary>
        /// Releases every expression reachable from the locals scopes, then clears the maps and
        /// also the watch and hover caches.
        /// </summary>
        private void ClearVariableReferences()
        {
            foreach (KeyValuePair<int, IList<Expression>> kvp in _variableReferences)
            {
                IList<Expression> expressions = kvp.Value;
                foreach (Expression expression in expressions)
                {
                    // A handle listed under a reference but absent from _expressions was never
                    // evaluated or was already removed, and that case is logged.
                    DBID dbid = expression.Handle;
                    if (_expressions.TryGetValue(dbid, out SafeEvaluatedExpression eet))
                    {
                        LogDebug($"TM: ClearVariableReferences - Tidy {dbid}");
                        RemoveExpression(eet.Expression);
                    }
                    else
                    {
                        g_logger.LogError($"TM: ERROR: ClearVariableReferences - {dbid} not found");
                    }
                }
                expressions.Clear();
            }
            _variableReferences.Clear();
            ClearExpressions();
        }

        /// <summary>
        /// Looks through every thread. When the frame is not found, isObsolete is false, unless a
        /// thread's TryGetFrame reported the id as obsolete.
        /// </summary>
        private DebugStackFrame FindStackFrame(int id, out bool isObsolete)
        {
            foreach (var dt in _threads.Values)
            {
                if (dt.TryGetFrame(id, out DebugStackFrame dsf, out isObsolete))
                {
                    return dsf;
                }
            }
            isObsolete = false;
            return null;
        }

        // This method is called in response to the processing of an EvaluateRequest, which is
        // is generated when a user has hovered over a variable or expression within their source;
        // the current stack frame's context is used to evaluate the passed expression.
        internal EvaluateResponse HandleEvaluateRequest(EvaluateArguments arguments)
        {
            // Watch results are dropped even if the request is rejected below because the debuggee
            // is running.
            if (_reevaluateWatchedItems)
            {
                ClearWatchedExpressions();
            }
            var response = new EvaluateResponse();

            if (!_isDebuggeeSuspended)
            {
                LogDebug("HandleEvaluateRequest called when debuggee is running");
                return response;
            }

            uint radix = GetRadixForEvaluation(arguments.Format);

            string expressionString = arguments.Expression ?? string.Empty;
            bool bSetValue = false;
            string valueToSet = null;
            // Defaults to Watch, so any request that is not Repl and not a hovered frame is cached
            // as a watched expression.
            EvaluateArguments.ContextValue? context = EvaluateArguments.ContextValue.Watch;
            if (arguments.Context.HasValue)
            {
                if (arguments.Context.Value == EvaluateArguments.ContextValue.Repl)
                {
                    context = arguments.Context.Value;
                    // Process name=value, which we evaluate, then set the value to the part after '='
                    var equalPosn = expressionString.IndexOf("=");
                    if (equalPosn != -1)
                    {
                        // equalPosn is always less than Length here, so Substring(equalPosn + 1)
                        // is at most empty and never throws.
                        valueToSet = equalPosn < expressionString.Length ? expressionString.Substring(equalPosn + 1).TrimStart() : string.Empty;
                        if (!string.IsNullOrEmpty(valueToSet))
                        {
                            bSetValue = true;
                        }
                        expressionString = expressionString.Substring(0, equalPosn).TrimEnd();
                    }
                }
            }

            // If a stack frame ID is provided, try to find it and use the frame's context for evaluation
            if (arguments.FrameId.HasValue)
            {
                DebugStackFrame frame = FindStackFrame(arguments.FrameId.Value, out bool wasObsolete);

                EvaluatedExpression exp;

                if (frame == null)
                {
                    LogMissingFrame(arguments.FrameId.Value, nameof(HandleEvaluateRequest), wasObsolete);

                    // Only evaluate without a frame for PL/I when the frame is not obsolete;
                    // otherwise create an empty expression.
                    if (wasObsolete || !_debugAdapter.IsPLI)
                    {
                        exp = EvaluatedExpression.Create(_debugAdapter.IsPLI, 0);
                    }
                    else
                    {
                        exp = DebugEngine.EvaluateExpression(DebugParseFlags.Language, radix, DebugEngine.ProcessHandle, default(CobolExpressionContext), expressionString);
                    }
                }
                else
                {
                    exp = frame.EvaluateExpression(expressionString, radix);

                    // If they've hovered (which we can tell because the context=='hover') we
                    // want to remember it and remove it later; remove the previous expression now
                    if (_debugAdapter.IsVSCode())
                    {
                        if (arguments.Context.HasValue)
                        {
                            if (arguments.Context.Value == EvaluateArguments.ContextValue.Hover)
                            {
                                context = arguments.Context.Value;
                                UpdateHoverExpression(exp);
                            }
                        }
                    }
                }

                // Set the value given after '=' and re-evaluate the expression
                if (bSetValue)
                {
                    // The expression is re-evaluated only when the set succeeds. The watch cache
                    // is flagged stale either way.
                    if (this.DebugEngine.SetVariable(exp.Handle, valueToSet, exp.IsString) == 0)
                    {
                        exp = DebugEngine.EvaluateExpression(exp.ToExpression());
                    }
                    _reevaluateWatchedItems = true;
                }
                // Remember the evaluated expression for later cleanup and append the result to the response object
                AddExpression(exp, context);
                response = exp.ToEvaluateResponse();
            }

            return response;
        }

        /// <summary>
        /// Parse and handle a VariablesRequest
        /// </summary>
        internal VariablesResponse HandleVariablesRequest(VariablesArguments arguments)
        {
            var response = new VariablesResponse();

            if (!_isDebuggeeSuspended)
            {
                LogDebug("HandleVariablesRequest called when debuggee is running");
                return response;
            }
            bool hexadecimal = arguments.Format?.Hex ?? false;
            int start = arguments.Start ?? 0;
            // Use the variableReferenceId to find the stack frame object in the 
            // local store and retrieve its variables
            if (_variableReferences.TryGetValue(arguments.VariablesReference, out IList<Expression> exprs))
            {
                LogDebug($"HandleVariablesRequest. Found values for frame {arguments.VariablesReference}");
                if (exprs != null)
                {
                    // Start and Count page the list. For example, start 5 and count 10 over 12
                    // expressions return items 5 to 11.
                    int count = arguments.Count ?? exprs.Count;
                    int end = Math.Min(start + count, exprs.Count);
                    for (int i = start; i < end; ++i)
                    {
                        var ex = exprs[i];
                        EvaluatedExpression ee;
                        if (!_expressions.TryGetValue(ex.Handle, out SafeEvaluatedExpression ee_))
                        {
                            ee = DebugEngine.EvaluateExpression(ex);
                            AddExpression(ee);
                        }
                        else
                        {
                            ee = ee_.Expression;
                        }
                        response.Variables.Add(ee.ToProtocolObject());
                    }
                }
            }
            else
            {
                LogDebug($"HandleVariablesRequest. Create values for frame {arguments.VariablesReference}");
                // local not there, maybe user has drilled down into a watch variable that is already cached, so create a new Expression with
                // the reference in it and call EvaluateExpression, GetChildren will find it
                var dbid = DBID.FromReference(arguments.VariablesReference);
                EvaluatedExpression parent = FindEvaluatedExpression(new Expression(dbid));
                IList<EvaluatedExpression> cachedVariables = DebugEngine.GetChildren(parent, hexadecimal);
                if (cachedVariables != null)
                {
                    AddExpressions(cachedVariables);
                    int count = arguments.Count ?? cachedVariables.Count;
                    int end = Math.Min(start + count, cachedVariables.Count);
                    for (int i = start; i < end; ++i)
                    {
                        var ex = cachedVariables[i];
                        response.Variables.Add(ex.ToProtocolObject());
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Parse and handle a ScopesRequest
        /// </summary>
        internal ScopesResponse HandleScopesRequest(ScopesArguments arguments)
        {
            var response = new ScopesResponse();
            if (!_isDebuggeeSuspended)
            {
                LogDebug("HandleScopesRequest called when debuggee is running");
                return response;
            }
            //Retrieve the local stack frame for the requested frame id.
            DebugStackFrame frame = FindStackFrame(arguments.FrameId, out bool wasObsolete);

            // A stale or unknown frame yields an empty scope list rather than an error.
            if (frame != null) // if we were unable to find a matching frame this is an error, we don't expect stale frames to have a scopes request
            {
                // Use its locals as the local scope values ("ArgumentValues" (e.g. "@arg1") are NOT included)
                IList<DBID> locals = frame.GetLocals(DebugEngine);  
                // Frames with no locals get no scope and no variablesReference.
                if (locals.Count > 0)
                {
                    int localHandle = frame.Handle.Reference;
                    List<Expression> list = new List<Expression>();
                    foreach (var local in locals)
                    {
                        LogDebug($"Add local. Frame:{localHandle} local:{local}");
                        list.Add(new Expression(local, frame.Context, FormatSpecifier.DefaultFormat, false));
                    }
                    // TryAdd keeps the first list if the client asks twice for the same frame
                    // during one stop.
                    _variableReferences.TryAdd(localHandle, list);
                    // Create a Scope object to hold the display name, variablesReference and includes the
                    // expensive property to tell the debugger that this might contain a lot of variables and might be slow to retrieve
                    var localScope = new Scope("Locals", localHandle, false)
                    {
                        NamedVariables = locals.Count,
                        PresentationHint = Scope.PresentationHintValue.Locals
                    };

                    // Append the scope to the list of scopes
                    response.Scopes.Add(localScope);
                }
            }
            else
            {
                LogMissingFrame(arguments.FrameId, nameof(HandleScopesRequest), wasObsolete);
            }

            return response;
        }

        /// <summary>
        /// Parse and handle a InlineVariables request
        /// </summary>
        internal QueryInlineVariablesResponse HandleInlineVariablesRequest(QueryInlineVariablesArguments arguments)
        {
            QueryInlineVariablesResponse response = new QueryInlineVariablesResponse();

            if (!_isDebuggeeSuspended)
            {
                LogDebug("HandleInlineVariablesRequest called when debuggee is running");
                return response;
            }
            DebugStackFrame frame = FindStackFrame(arguments.FrameId, out bool wasObsolete);
            if (frame != null)
            {
                var locals = frame.GetLocals(DebugEngine);
                if (locals != null && locals.Count > 0)
                {
                    List<string> dbgVariables = new List<string>();
                    foreach (var local in locals)
                    {
                        var eval = FindEvaluatedExpression(new Expression(local, frame.Context, FormatSpecifier.DefaultFormat, false));
                        // Only locals that evaluate without error are offered as inline values.
                        if (!eval.IsError)
                        {
                            dbgVariables.Add(eval.ExpressionName);
                        }
                    }
                    response.Variables = dbgVariables;
                }
            }
            else
            {
                LogMissingFrame(arguments.FrameId, nameof(HandleInlineVariablesRequest), wasObsolete);
            }

            return response;
        }

        /// <summary>
        /// Parse and handle a DataBreakpointInfoRequest
        /// </summary>
        internal DataBreakpointInfoResponse HandleDataBreakpointInfoRequest(DataBreakpointInfoArguments arguments)
        {
            var response = new DataBreakpointInfoResponse();
            if (!_isDebuggeeSuspended)
            {
                LogDebug("HandleDataBreakpointInfoRequest called when debuggee is running");
                return response;
            }
            
            // With a variablesReference, only expressions already evaluated under that scope are
            // searched, matching the name case-insensitively. The first match wins.
            if (arguments.VariablesReference != null)
            {
                // Find the expressions held for the variablesReference and look for the named one
                // among those already evaluated.
                if (_variableReferences.TryGetValue(arguments.VariablesReference.Value, out var refs))
                {
                    foreach (var expression in refs)
                    {
                        if (_expressions.TryGetValue(expression.Handle, out SafeEvaluatedExpression eet ))
                        {
                            var ee = eet.Expression;
                            if (ee.Name.Equals(arguments.Name, StringComparison.OrdinalIgnoreCase))
                            {
                                // The address is padded to 16 hex digits for a 64-bit debuggee and
                                // to 8 otherwise.
                                string hex = GetHexAddress(ee.Address, _debugAdapter.IsDebugee64Bit ? 16 : 8);
                                response.DataId = hex;
                                response.Description = hex;
                                response.AccessTypes?.Add(
                                    DataBreakpointAccessType.Write);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Only a name was sent, so evaluate the expression to get its address
                var ee = DebugEngine.EvaluateExpression(DebugParseFlags.Language, 10, DebugEngine.ProcessHandle, default(CobolExpressionContext), arguments.Name);
                if (ee.ErrorCode == 0)
                {
                    AddExpression(ee);
                    string hex = GetHexAddress(ee.Address, _debugAdapter.IsDebugee64Bit ? 16: 8);
                    response.DataId = hex;
                    response.Description = hex;
                    response.AccessTypes?.Add(DataBreakpointAccessType.Write);
                }
            }
            return response;
        }
        private string GetHexAddress(string address, int size)
        {
            // An address that does not parse as decimal becomes 0, which gives for example
            // "0x00000000" for 8 digits.
            if (!ulong.TryParse(address, out ulong intAddress))
            {
                intAddress = 0;
            }
            var hexAddress = "0x" + intAddress.ToString("X" + size.ToString());

            return hexAddress;
        }

        public string GetString(IntPtr ptr)
        {
            return DebugEngine.GetString(ptr, out _);
        }

        /// <summary>
        /// The debuggee is stopped on a breakpoint for the specified thread.
        /// Find our debugee/debugProtocol thread map and bar further activity
        /// </summary>
        /// <param name="threadId"></param>
        internal void NotifyBreakpointHit(DBID eventId, DBID threadId)
        {
            SuspendAllThreads(threadId, StoppedEvent.ReasonValue.Breakpoint);
        }

        /// <summary>
        /// Parse and handle a SetExpressionRequest
        /// </summary>
        internal SetExpressionResponse HandleSetExpressionRequest(SetExpressionArguments arguments)
        {
            if (!_isDebuggeeSuspended)
            {
                LogDebug("HandleSetExpressionRequest called when debuggee is running");
                return new SetExpressionResponse();
            }

            var response = new SetExpressionResponse();
            string expressionString = arguments.Expression ?? string.Empty;
            uint radix = GetRadixForEvaluation(arguments.Format);

            if (arguments.FrameId.HasValue)
            {
                DebugStackFrame frame = FindStackFrame(arguments.FrameId.Value, out bool wasObsolete);
                if (frame != null)
                {
                    var ee = frame.EvaluateExpression(expressionString, radix);
                    // A null handle means the expression did not resolve to anything settable, so
                    // an empty response is returned.
                    if (!ee.Handle.IsNull())
                    {
                        if (DebugEngine.SetVariable(ee.Handle, arguments.Value, ee.IsString) == 0)
                        {
                            // Get the value
                            ee = frame.EvaluateExpression(expressionString, radix);
                            return new SetExpressionResponse
                            {
                                Value = ee.Result,
                                Type = ee.VariableType,
                            };
                        }
                        // I was unable to set the value, so just return the now-populated value
                        return new SetExpressionResponse
                        {
                            Value = ee.Result
                        };
                    }
                }
                else
                {
                    LogMissingFrame(arguments.FrameId.Value, nameof(HandleSetExpressionRequest), wasObsolete);
                }
            }

            return new SetExpressionResponse();
        }

        /// <summary>
        /// Parse and handle a GotoRequest
        /// </summary>
        internal GotoResponse HandleGotoRequest(GotoArguments arguments)
        {
            // The target id is the handle Reference that HandleGotoTargetsRequest handed out.
            var targetId = DBID.FromReference(arguments.TargetId);
            // Works on the top frame of the active thread, so it needs a thread to have stopped
            // earlier. It does not check the suspended flag.
            var threadId = ActiveThread.GetCallStack()[0];
            int status = DebugEngine.SetNextStatement(threadId.Handle, targetId);
            if (status == 0)
            { 
                // On success, this waits for the adapter to refresh the stopped position before
                // replying.
                _debugAdapter.WaitForRefreshPosition();
            }
            else
            {
                g_logger.LogError($"{nameof(HandleGotoRequest)} returned {status}");
                throw new ProtocolException("Failed to Set Next Statement.");
            }

            return new GotoResponse();
        }

        /// <summary>
        /// Parse and handle a GotoTargetsRequest
        /// </summary>
        internal GotoTargetsResponse HandleGotoTargetsRequest(GotoTargetsArguments arguments)
        {
            var threadId = ActiveThread.GetCallStack()[0];

            // Retrieve all locs in the specified path and line, then extract CanSetNextStatement values validated
            // against our stopped frame to give us our 'targets'
            var list = DebugEngine.GetCodeContexts(arguments.Source.Path, threadId.Context, (uint)arguments.Line, (uint)(arguments.Column ?? 0));
            var currentDbid = threadId.Handle;
            var retList = new List<GotoTarget>(list.Count);
            foreach (var li in list)
            {
                // Only the locations the engine accepts as a next statement from the current top
                // frame are offered as goto targets.
                if (DebugEngine.CanSetNextStatement(currentDbid, li.Handle))
                {
                    retList.Add(new GotoTarget(li.Handle.Reference, li.ParagraphName, (int)li.Line));
                }
            }
            return new GotoTargetsResponse(retList);
        }

        /// <summary>
        /// Parse and handle a SetVariableRequest
        /// </summary>
        internal SetVariableResponse HandleSetVariableRequest(SetVariableArguments arguments)
        {
            var response = new SetVariableResponse();
            if (!_isDebuggeeSuspended)
            {
                LogDebug("HandleSetVariableRequest called when debuggee is running");
                return response;
            }

            bool hexadecimal = arguments.Format?.Hex ?? false;
            // Flagged before the lookup, so the watch results are dropped even if the name is not
            // found.
            _reevaluateWatchedItems = true;
            // Try and find the locals scope frame
            if (_variableReferences.TryGetValue(arguments.VariablesReference, out IList<Expression> expressions))
            {
                // Only the first variable whose name matches case-insensitively is set.
                foreach (Expression dbid in expressions)
                {
                    var ee = FindEvaluatedExpression(dbid);
                    if (arguments.Name.Equals(ee.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        return UpdateVariableValue(ee, arguments.Value, hexadecimal);
                    }
                }
            }
            else
            {
                // The only place we would expect to find this is in a set of children from a table or
                // structure or group.
                var dbid = DBID.FromReference(arguments.VariablesReference);
                EvaluatedExpression group = FindEvaluatedExpression(
                    new Expression(dbid));
                // ees is used without a null check, although the variables request does check the
                // same call's result for null.
                IList<EvaluatedExpression> ees = DebugEngine.GetChildren(group, hexadecimal);
                AddExpressions(ees);
                var ee = ees.FirstOrDefault(x => x.Name.Equals(arguments.Name, StringComparison.OrdinalIgnoreCase));
                if (ee != null)
                {
                    response = UpdateVariableValue(ee, arguments.Value, hexadecimal);
                }

                // IF this is not a table then just return the result we have
                if (_debugAdapter.IsPLI || !group.IsTable)
                {
                    return response;
                }

                // Otherwise this is a COBOL table; we need to recalculate the expanded size of all the rows, so remove all the child expressions
                // then get and add children to return to the IDE.
                foreach (var child in ees)
                {
                    RemoveExpression(child);
                }
                group.Children.Clear();
                ees = DebugEngine.GetChildren(group, hexadecimal);
                AddExpressions(ees);
                ee = ees.FirstOrDefault(x => x.Name.Equals(arguments.Name, StringComparison.OrdinalIgnoreCase));
                if (ee != null)
                {
                    response = new SetVariableResponse()
                    {
                        Value = ee.Result,
                        Type = ee.VariableType
                    };
                }

            }

            return response;
        }

        private SetVariableResponse UpdateVariableValue (EvaluatedExpression evaluatedExpression, string newValue, bool hexMode)
        {
            // Read-only variables are not changed, and the reply echoes their current value.
            if (!evaluatedExpression.IsReadOnly)
            {
                int result = DebugEngine.SetVariable(evaluatedExpression.Handle, newValue, evaluatedExpression.IsString);
                if (result == 0)
                {
                    // The set expression worked, so recreate the ExpressionEvaluation to make it's displayed format correct.
                    // Setting a variable changes its format.
                    var eeExp = new Expression(evaluatedExpression.Handle, evaluatedExpression.Context, FormatSpecifier.DefaultFormat, hexMode);
                    var ee_ = DebugEngine.EvaluateExpression(eeExp);

                    // Now reflect the newly-set value in the message back to the console
                    return new SetVariableResponse
                    {
                        Value = ee_.Result,
                        Type = ee_.VariableType
                    };
                }
            }
            // Return the original value
            return new SetVariableResponse
            {
                Value = evaluatedExpression.Result,
            };

        }

        /// <summary>
        /// Parse and handle a ReadMemoryRequest
        /// </summary>
        internal ReadMemoryResponse HandleReadMemoryRequest(ReadMemoryArguments arguments)
        {
            if (!ulong.TryParse(arguments.MemoryReference, out ulong address))
            {
                throw new ProtocolException(
                    $"Unable to parse ulong address location from  memory reference: {arguments.MemoryReference}");
            }

            // Count is taken as given, so the buffer size comes straight from the request.
            uint count = (uint)arguments.Count;
            if (arguments.Offset.HasValue)
            {
                if (arguments.Offset.Value != 0)
                {
                    address += (ulong)arguments.Offset.Value;
                }
            }

            byte[] buffer = new byte[count];
            var response = new ReadMemoryResponse { Address = address.ToString() };
            // ReadMemory is passed the requested size through bytesRead and returns the number of
            // bytes actually read.
            uint bytesRead = count;
            if (DebugEngine.ReadMemory(ActiveThread.DbId, address, ref bytesRead, buffer) == 0)
            {
                // A short read reports the missing tail as unreadable. For example, reading 16
                // bytes and getting 10 returns 10 bytes of data and 6 unreadable.
                if (bytesRead < count)
                {
                    response.Data = Convert.ToBase64String(buffer, 0, (int)bytesRead);
                    response.UnreadableBytes = (int)(count - bytesRead);
                }
                else
                {
                    response.Data = Convert.ToBase64String(buffer, 0, (int)count);
                    response.UnreadableBytes = 0;
                }
            }
            else
            {
                // Call to read memory failed. Try reading just one byte from the start (first page)
                uint bytesReadCheck = 1;
                if (DebugEngine.ReadMemory(ActiveThread.DbId, address, ref bytesReadCheck, buffer) != 0 || bytesReadCheck == 0)
                {
                    // Try reading just one byte from the end (second page when reading across page)
                    bytesRead = 1;
                    // This is the last byte of the range. For example, address 0x1000 and count 16
                    // probe 0x100F.
                    ulong addr = address + count - 1;
                    if (DebugEngine.ReadMemory(ActiveThread.DbId, addr, ref bytesReadCheck, buffer) != 0 || bytesReadCheck == 0)
                    {
                        response.UnreadableBytes = (int)count;
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Parse and handle a WriteMemoryRequest
        /// </summary>
        internal WriteMemoryResponse HandleWriteMemoryRequest(WriteMemoryArguments arguments)
        {
            if (!ulong.TryParse(arguments.MemoryReference, out ulong address))
            {
                throw new ProtocolException(
                    $"Unable to parse ulong address location from  memory reference: {arguments.MemoryReference}");
            }
            if (arguments.Offset.HasValue)
            {
                if (arguments.Offset.Value != 0)
                {
                    address += (ulong)arguments.Offset.Value;
                }
            }
            // The byte count comes from the decoded data and is updated by the engine to the
            // number of bytes actually written.
            byte[] buffer = Convert.FromBase64String(arguments.Data);
            uint count = (uint)buffer.Length;
            var hr = DebugEngine.WriteMemory(ActiveThread.DbId, address, ref count, buffer);
            if (hr != 0)
            {
                g_logger.LogError("ERROR: WriteMemory failed with status {0}", hr);
                throw new ProtocolException("Failed to write memory.");
            }
            var response = new WriteMemoryResponse();
            // Offset and BytesWritten are reported only when the client allowed a partial write.
            if (arguments.AllowPartial.HasValue)
            {
                if(arguments.AllowPartial.Value)
                {
                    response.Offset = arguments.Offset;
                    response.BytesWritten = (int)count;
                }
            }
            return response;
        }

        /// <summary>
        /// The radix is 16 only when Hex is explicitly true, and 10 otherwise.
        /// </summary>
        private uint GetRadixForEvaluation(ValueFormat format)
        {
            uint radix = 10;
            if (format != null)
            {
                if (format.Hex.HasValue)
                {
                    if (format.Hex.Value)
                    {
                        radix = 16;
                    }
                }
            }
            return radix;
        }

        /// <summary>
        /// Add evaluated expression to the safe list for later cleanup
        /// </summary>
        private void AddExpression(EvaluatedExpression ee, EvaluateArguments.ContextValue? context = null)
        {
            // A null handle is never cached, so only results the engine has a handle for are ever
            // released later.
            if (!ee.Handle.IsNull())
            {
                var see = new SafeEvaluatedExpression(ee, DebugEngine);
                // A watch expression goes into both maps under the same wrapper, so releasing it
                // through either path clears it from _expressions.
                if (context.HasValue && ( context.Value == EvaluateArguments.ContextValue.Watch))
                {
                    if (!_watchedExpressions.TryAdd(ee.Handle, see))
                    {
                        g_logger.LogError($"TM: ERROR: AddExpression failed for watched expression {ee.Handle} name {ee.Name}");
                    }
                    else
                    {
                        LogDebug($"Added watched expression {ee.Handle} for {ee.Name}");
                    }
                }
                if (!_expressions.TryAdd(ee.Handle, see))
                {
                    g_logger.LogError($"TM: ERROR: AddExpression failed for {ee.Handle} name {ee.Name}");
                }
                else
                {
                    LogDebug($"Added expression {ee.Handle} for {ee.Name}");
                }
            }
        }

        private void AddExpressions(IList<EvaluatedExpression> expressions)
        {
            foreach (var ee in expressions)
            {
                AddExpression(ee);
            }
        }


        /// <summary>
        /// Children are released depth-first before their parent, and the children list is emptied
        /// so a later removal of the parent does not visit them again.
        /// </summary>
        private void RemoveExpression(EvaluatedExpression ee)
        {
            // Make sure we remove all child expressions before the parent so that the expression evaluator doesn't complain
            // Start with the first level of children, then recurse back up through the passed in expression
            if (ee.Children != null)
            {
                foreach (var child in ee.Children)
                {
                    RemoveExpression(child);
                }
                ee.Children.Clear ();
            }

            DBID dbid = ee.Handle;
            // A failed removal, for example a handle already freed by an earlier clear, is only
            // logged, and FreeHandle is still called.
            if (!_expressions.TryRemove(dbid, out SafeEvaluatedExpression eet))
            {
                g_logger.LogError($"TM: ERROR: RemoveExpression - {dbid} not found for removal of {ee.Name}");
            }
            else
            {
                LogDebug($"TM: RemoveExpression: {dbid} removed for {ee.Name}");
            }
            FreeHandle(dbid, ee.Name);
        }

        private void UpdateHoverExpression(EvaluatedExpression ee)
        {
            // Remove last expression
            if (_lastHoverExpression != null)
            {
                RemoveExpression(_lastHoverExpression );
                _lastHoverExpression = null;
            }

            // An expression without a handle is not remembered, so the next hover has nothing to
            // release.
            if (!ee.Handle.IsNull())
            {
                _lastHoverExpression = ee;
            }
        }

        private EvaluatedExpression FindEvaluatedExpression(Expression e)
        {
            EvaluatedExpression ee;
            // Returns the cached result if there is one; otherwise it evaluates the expression and
            // caches the result.
            if (!_expressions.TryGetValue(e.Handle, out SafeEvaluatedExpression ee_))
            {
                ee = DebugEngine.EvaluateExpression(e);
                AddExpression(ee);
            }
            else
            {
                ee = ee_.Expression;
            }
            return ee;
        }
        private void ClearWatchedExpressions()
        {
            // Watched entries are removed from _expressions as they go, and then the watch map
            // itself is emptied.
            foreach ( var ee in _watchedExpressions.Values)
            {
                RemoveExpression(ee.Expression);
            }
            _watchedExpressions.Clear();
            _reevaluateWatchedItems = false;
        }
        /// <summary>
        /// Tidy up expressions
        /// </summary>
        private void ClearExpressions()
        {
            // Iterate through all our handles and tidy them up
            LogDebug($"ClearExpressions");
            // Watch and hover expressions are removed first, so the loop below frees only the
            // handles that are still cached.
            ClearWatchedExpressions();

            if (_lastHoverExpression != null)
            {
                RemoveExpression(_lastHoverExpression);
                _lastHoverExpression = null;
            }

            foreach (var kvp in _expressions)
            {
                DBID dbid = kvp.Key;
                LogDebug($"TM: ClearExpressions - Tidy {dbid}");
                if (dbid.IsNull())
                {
                    g_logger.LogError("TM: ERROR: Attempting to free null handle");
                }
                else
                {
                    SafeEvaluatedExpression eet = kvp.Value;
                    FreeHandle(dbid, eet.Expression.Name);
                }
            }
            _expressions.Clear();
        }

        private void FreeHandle(DBID dbid, string name)
        {
            LogDebug($"{nameof(FreeHandle)}({dbid}, {dbid.Reference}, {name})");
        }

        private void LogMissingFrame(int frameId, string method, bool isObsolete)
        {
            string log = isObsolete ? "Obsolete" : "Invalid";
            LogDebug($"WARNING: {log} frame {frameId} used in {method}");
        }
    }
}
