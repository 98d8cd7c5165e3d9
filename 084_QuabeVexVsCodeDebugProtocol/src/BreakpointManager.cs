/*
 * Keeps the adapter's records of source-line, signal, PLI condition, data, watchpoint and program
 * breakpoints in step with the debug engine. Each set request is a reconciliation: the stored
 * records of that kind are compared with the client's full list, matches are kept or updated, new
 * entries get an engine pending breakpoint that is enabled and, once the debugger is running,
 * bound, and leftover records are deleted from the engine. Engine events come back through
 * NotifyBreakpointBound, NotifyBreakpointBoundError and HandleBreakpointUnboundEvent. These look
 * up the record by pending id, record or drop bound ids, and send change or removal events to the
 * client. User information events store an exception-info response that the next exception-info
 * request returns once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using QuabeVex.VsCodeDebugProtocol.PLI;
using QuabeVex.VsCodeDebugProtocol.Shared.Messages;
using QuabeVex.VSCodeJIT.Shared;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;
using Newtonsoft.Json.Linq;
using static QuabeVex.VsCodeDebugProtocol.DataBreakpointExtensions;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// One manager serves one adapter; it holds a record per breakpoint in concurrent dictionaries,
    /// and every engine call goes through the adapter's current DebugEngine.
    /// </summary>
    public class BreakpointManager
    {
        /// <summary>
        /// Assigned through the out parameter of the g_logger initializer below, so the delegate
        /// and the logger come from the same GetLoggerAndDelegate call.
        /// </summary>
        private static readonly DebugAdapterLogger.LogDebugDelegate LogDebug;
        /// <summary>
        /// Supplies the engine, the protocol channel used for events, the started flag and the
        /// client kind.
        /// </summary>
        private readonly DebugAdapter _adapter;
        private static readonly ILogger g_logger = DebugAdapterLogger.GetLoggerAndDelegate(typeof(BreakpointManager), out LogDebug);

        /// <summary>
        /// Source-line breakpoints keyed by engine pending id. A breakpoint whose pending id came
        /// back null is never stored here, so the next set request does not match it and tries to
        /// create it again.
        /// </summary>
        ConcurrentDictionary<DBID, DebugBreakpoint> _breakpoints = new ConcurrentDictionary<DBID, DebugBreakpoint>();
        /// <summary>
        /// Watchpoints keyed by pending id, although the Watchpoint record itself stores only
        /// references made by DbidReferenceManager.GetReference.
        /// </summary>
        ConcurrentDictionary<DBID, Watchpoint> _watchpoints = new ConcurrentDictionary<DBID, Watchpoint>();
        /// <summary>
        /// Keyed by PLI condition name, not by pending id, so lookups by pending id must scan the
        /// values (see TryGetPliConditionBreakpoint).
        /// </summary>
        ConcurrentDictionary<string, PliConditionBreakpoint> _pliConditions = new ConcurrentDictionary<string, PliConditionBreakpoint>();
        /// <summary>
        /// Program breakpoints keyed by pending id; the record's Id holds the reference form of
        /// that same id.
        /// </summary>
        ConcurrentDictionary<DBID, ProgramBreakpoint> _programBreakpoints = new ConcurrentDictionary<DBID, ProgramBreakpoint>();
        /// <summary>
        /// Keyed by signal number. An entry is written even when the engine returned a null pending
        /// id.
        /// </summary>
        ConcurrentDictionary<int, SignalBreakpoint> _signalBreakpoints = new ConcurrentDictionary<int, SignalBreakpoint>();
        /// <summary>
        /// Data breakpoints keyed by pending id; client entries are matched to these by DataId
        /// together with size, through IsMatch.
        /// </summary>
        ConcurrentDictionary<DBID, ConfiguredDataBreakpoint> _dataBreakpoints = new ConcurrentDictionary<DBID, ConfiguredDataBreakpoint>();

        /// <summary>
        /// Set by ProcessUserInformationEvent and cleared by HandleExceptionInfoRequest, so each
        /// stored response is handed out at most once.
        /// </summary>
        public ExceptionInfoResponse PendingExceptionInfoResponse { get; private set; }

        /// <summary>
        /// Read through the adapter on each use, so calls always reach whatever engine the adapter
        /// holds at that moment.
        /// </summary>
        private IDebugEngine DebugEngine { get { return _adapter.DebugEngine;} }

        public BreakpointManager(DebugAdapter adapter)
        {
            _adapter = adapter;
        }

        public SetBreakpointsResponse HandleSetBreakpointsRequest(SetBreakpointsArguments arguments)
        {
            // The path comparison below reads source.Path, so this method expects a source to be
            // present.
            var source = arguments.Source;
            LogDebug($"Processing '{arguments.Breakpoints?.Count}' Breakpoints for '{source?.Name}' sent from client.");
            // current list
            var bps = _breakpoints.Values.Where(b => string.Equals(b.Breakpoint.Source.Path, source.Path, StringComparison.OrdinalIgnoreCase)).ToList();

            // used to derive which breakpoints have been removed.
            // Those are ones that are in the "_breakpoints" dictionary but not part
            // of the "arguments" passed in.
            var processedBreakpoints = bps.ToList();

            // Collects the response records in request order; reused records go in as well as
            // newly created ones.
            var newBreakpoints = new List<DebugBreakpoint>();
            // A match needs both the same line and the same column, so moving a breakpoint to
            // another column on the same line counts as a removal plus a new breakpoint.
            foreach (var sourceBreakpoint in arguments.Breakpoints)
            {
                //
                // Check to see if a new breakpoint matches an existing reakpoint
                //
                var existingBreakpoint = bps.FirstOrDefault(b => b.Breakpoint.Line == sourceBreakpoint.Line && b.Breakpoint.Column == sourceBreakpoint.Column);
                // The lookup runs over the unchanging bps snapshot, so a second request entry at
                // the same line and column finds the same record again.
                if (existingBreakpoint != null)
                {
                    // Remove returns false on that second hit, so a duplicate entry is not updated
                    // twice but is still added to the response, and the record is not scheduled
                    // for deletion.
                    if (processedBreakpoints.Remove(existingBreakpoint))
                    {
                        UpdateBreakpoint(existingBreakpoint, sourceBreakpoint);
                    }
                    newBreakpoints.Add(existingBreakpoint);
                    continue;
                }

                //
                // no exisiting breakpoint, so add a new one.
                //
                var path = arguments.Source.Path;
                // A relative source path is resolved against the process's current directory
                // before it goes to the engine as the breakpoint name.
                if (!Path.IsPathRooted(path))
                {
                    path = Path.Combine(Environment.CurrentDirectory, path);
                }

                // The client's hit-condition text becomes the pass count and pass style sent to
                // the engine.
                var hitCondition = HitCondition.Parse(sourceBreakpoint.HitCondition);

                // A missing column is sent as 0. The line number is cast to uint with no range
                // check.
                var options = new CreateBreakpointOptions
                {
                    Name = path,
                    Column = (uint)(sourceBreakpoint.Column ?? 0),
                    Line = (uint)sourceBreakpoint.Line,
                    LocationStyle = BreakpointLocationStyle.NameWithLine,
                    PassCount =  hitCondition.PassCount,
                    PassCountStyle = hitCondition.Style,
                    Statement = sourceBreakpoint.Condition
                };

                // The engine returns a null id when it cannot create the pending breakpoint. Only
                // a non-null id is stored and enabled.
                var pendingId = DebugEngine.CreatePendingBreakpoint(options);
                // The record is stored before enabling so that a bound event raised during
                // EnableAndBindPendingBreakpoint can already find it in _breakpoints.
                if (!pendingId.IsNull())
                {
                    DebugBreakpoint debugBreakpoint = CreateDebugBreakpoint(pendingId, source, sourceBreakpoint);
                    _breakpoints.TryAdd(pendingId, debugBreakpoint);
                    newBreakpoints.Add(debugBreakpoint);

                    EnableAndBindPendingBreakpoint(pendingId, true);
                }
                else
                {
                    // On failure a record with the null id is still built, so the client gets an
                    // unverified entry showing the pending message, but nothing is stored or
                    // enabled.
                    DebugBreakpoint debugBreakpoint = CreateDebugBreakpoint(pendingId, source, sourceBreakpoint);
                    newBreakpoints.Add(debugBreakpoint);
                }

            }

            //
            // Delete all breakpoints that are no longer requested.
            //
            LogDebug($"Removing '{processedBreakpoints.Count}' breakpoints for {source.Name} that are no longer in client list.");
            // What remains in processedBreakpoints are stored breakpoints for this file that the
            // request did not mention.
            foreach (var bp in processedBreakpoints)
            {
                var pendingId = bp.PendingId;
                // A failed TryRemove means another thread already took the record, for example an
                // unbound Deleted event, so the engine delete is skipped and only an error is
                // logged.
                if (_breakpoints.TryRemove(pendingId, out DebugBreakpoint debugBreakpoint))
                {
                    // release any bound ids stored in the breakpoint record
                    foreach(var boundId in debugBreakpoint.BoundIds)
                    {
                        // Bound handles are released before the pending breakpoint is deleted, and
                        // with it go the engine objects bound from it.
                        DebugEngine.TidyHandle(boundId);
                    }
                    DebugEngine.DeleteBreakpoint(DebugEngine.ProcessHandle, pendingId);
                }
                else
                {
                    g_logger.LogError($"Failed to remove breakpoint PendingId:{pendingId} from BreakpointManager list.");
                }
            }

            // The protocol breakpoints are the same objects held by the records, so later bound or
            // error events change and resend these instances.
            var breakpoints = newBreakpoints.Select(b=>b.Breakpoint).ToList();

            LogDebug($"Returning '{breakpoints.Count}' Breakpoints for '{source.Name}' {string.Join(",", breakpoints.Select(pb => pb.Id.ToString()))}");
            return new SetBreakpointsResponse(breakpoints);
        }

        /// <summary>
        /// Enables or disables a pending breakpoint, and binds it only while the debugger is
        /// running. Before the debugger starts, this call only enables. If enabling returns a
        /// non-zero code, the method logs it and returns without trying to bind.
        /// </summary>
        private void EnableAndBindPendingBreakpoint(DBID pendingDbid, bool enable)
        {
            var rc = DebugEngine.EnableBreakpoint(pendingDbid, enable);
            if (rc != 0)
            {
                g_logger.LogError($"EnableBreakpoint failed for PendingId:{pendingDbid} with return-code:{rc}.");
                return;
            }

            if (_adapter.IsDebuggerStarted)
            {
                // Binding is attempted even when enable is false, so a disabled pending breakpoint
                // is still bound to the running process.
                rc = DebugEngine.BindPendingBreakpoint(DebugEngine.ProcessHandle, pendingDbid);
                if (rc != 0)
                {
                    g_logger.LogError($"EnableBreakpoint failed to bind for PendingId:{pendingDbid} with return-code:{rc}.");
                }
            }
        }

        /// <summary>
        /// Reconciles signal breakpoints keyed by signal number. For example, stored signals {2,
        /// 11} with a request for {11, 15} keep 11 (and change its enable state if its behaviour
        /// changed), create 15, and delete 2. The response carries no breakpoint data.
        /// </summary>
        public SetSignalBreakpointsResponse HandleSetSignalBreakpoints(SetSignalBreakpointsArguments arguments)
        {
            //
            // Get the current list of signals that have breakpoints set,
            // when the request arrives we will derive which ones need to be added / deleted
            var signalBreakpointIds = _signalBreakpoints.Keys.ToList();

            //
            // Process the new list of signals - add a new debug
            // breakpoint for any new signals
            var updatedList = new List<int>();
            // updatedList records every requested id, including ones that already exist, so that
            // the Except below leaves only the stale ones.
            foreach (var signalBp in arguments.SignalBreakpoints)
            {
                updatedList.Add(signalBp.Id);

                if (_signalBreakpoints.TryGetValue(signalBp.Id, out SignalBreakpoint signalBreakpoint))
                {
                    // The stored Behaviour is updated, so later requests compare against the
                    // latest behaviour.
                    if (signalBp.Behaviour != signalBreakpoint.Behaviour)
                    {
                        // Only the Catch behaviour enables the engine breakpoint; any other
                        // behaviour disables it but keeps the record and its pending id.
                        var enable = signalBp.Behaviour == SignalHandlingBehavior.Catch;
                        EnableAndBindPendingBreakpoint(signalBreakpoint.PendingId, enable);
                        signalBreakpoint.Behaviour = signalBp.Behaviour;
                    }
                    continue;
                }

                //
                // New breakpoint
                //
                var options = new CreateBreakpointOptions
                {
                    Line = (uint)signalBp.Id, // existing implementation passes the signal number as the line param
                    PassCountStyle = BreakpointPassCountStyle.Signal
                };

                // The signal number goes in the Line field with the Signal pass style, and no name
                // or location style is set.
                var pendingId = DebugEngine.CreatePendingBreakpoint(options);
                if (!pendingId.IsNull())
                {
                    var enable = signalBp.Behaviour == SignalHandlingBehavior.Catch;
                    EnableAndBindPendingBreakpoint(pendingId, enable);
                }

                // The indexer overwrites any entry for the id, and the record is kept even with a
                // null pending id, so the signal counts as present on the next request.
                _signalBreakpoints[signalBp.Id] = new SignalBreakpoint(pendingId, signalBp.Behaviour);
            }

            //
            // Remove - any breakpoints that exist in the local cache
            // but have not been passed into the args.
            //
            var removeList = signalBreakpointIds.Except(updatedList);

            // Removal releases every bound handle of the signal breakpoint before deleting its
            // pending breakpoint from the engine.
            foreach (var id in removeList)
            {
                if (_signalBreakpoints.TryRemove(id, out var debugBreakpoint))
                {
                    foreach (DBID boundDbid in debugBreakpoint.BoundIds)
                    {
                        DebugEngine.TidyHandle(boundDbid);
                    }
                    DebugEngine.DeleteBreakpoint(DebugEngine.ProcessHandle, debugBreakpoint.PendingId);
                }
            }

            return new SetSignalBreakpointsResponse();
        }

        /// <summary>
        /// Only the "PLI Conditions" category is acted on; other categories are logged and skipped.
        /// Within that category, the exception list is the complete set of condition names: names
        /// already stored are kept, new names get a StopOnException pending breakpoint, and stored
        /// names missing from the list are deleted.
        /// </summary>
        internal void HandleSetExceptionBreakpoints(IEnumerable<ExceptionBreakpointCategory> categories)
        {
            foreach(var cat in categories)
            {
                if (cat.Id != "PLI Conditions")
                {
                    g_logger.LogInfo($"Unsupported Exception Breakpoint category '{cat.Id}' received.");
                    continue;
                }

                // The snapshot of stored names is taken per category, and matched names are struck
                // off it, so whatever is left at the end is what needs deleting.
                var currentConditionBreakpoints = _pliConditions.Keys.ToList();
                foreach(var exception in cat.Exceptions)
                {
                    if (currentConditionBreakpoints.Contains(exception))
                    {
                        currentConditionBreakpoints.Remove(exception);
                        continue;
                    }

                    var options = new CreateBreakpointOptions
                    {
                        Name = exception,
                        PassCountStyle = BreakpointPassCountStyle.StopOnException
                    };

                    // The condition name is passed as the breakpoint name; a null pending id
                    // leaves no record, so the name is tried again on the next request.
                    var pendingId = DebugEngine.CreatePendingBreakpoint(options);
                    if (!pendingId.IsNull())
                    {
                        var condition = new PliConditionBreakpoint(pendingId, exception);
                        // Stored before enabling, so a bound event raised during the enable can be
                        // matched by TryGetPliConditionBreakpoint.
                        _pliConditions.TryAdd(exception, condition);
                        EnableAndBindPendingBreakpoint(pendingId, true);
                    }
                }

                var removeList = currentConditionBreakpoints;
                foreach (var condition in removeList)
                {
                    // Bound handles are tidied before the pending breakpoint is deleted, as for
                    // the other breakpoint kinds.
                    if (_pliConditions.TryRemove(condition, out var debugBreakpoint))
                    {
                        foreach (DBID boundDbid in debugBreakpoint.BoundIds)
                        {
                            DebugEngine.TidyHandle(boundDbid);
                        }
                        DebugEngine.DeleteBreakpoint(DebugEngine.ProcessHandle, debugBreakpoint.PendingId);
                    }
                }
            }

        }

        /// <summary>
        /// Update an existing breakpoint with paramaters provided in the
        /// set breakpoint request
        /// </summary>
        /// <param name="existingBreakpoint">breakpoint as per last set event</param>
        /// <param name="modifiedBreakpoint">modified breakpoint from protocol</param>
        private void UpdateBreakpoint(DebugBreakpoint existingBreakpoint, SourceBreakpoint modifiedBreakpoint)
        {
            
            // The matched record is changed in place; UpdateBreakpoint touches no map or response
            // list.
            LogDebug($"Updating Breakpoint:{existingBreakpoint.PendingId}");

            // rebind tracks whether any engine-side setting changed, so the pending breakpoint is
            // re-enabled once at the end rather than after each change.
            var rebind = false;
            if (existingBreakpoint.Condition != modifiedBreakpoint.Condition)
            {
                existingBreakpoint.Condition = modifiedBreakpoint.Condition;

                // The new condition goes to the pending breakpoint and to every bound id, so
                // instances that are already bound evaluate it too, not only future bindings.
                DebugEngine.UpdateBreakpointCondition(existingBreakpoint.PendingId, modifiedBreakpoint.Condition);
                rebind = true;

                foreach (var id in existingBreakpoint.BoundIds)
                {
                    DebugEngine.UpdateBreakpointCondition(id, modifiedBreakpoint.Condition);
                }
            }

            if (existingBreakpoint.HitCondition != modifiedBreakpoint.HitCondition)
            {
                existingBreakpoint.HitCondition = modifiedBreakpoint.HitCondition;

                // Parsed the same way as at creation, so the pass count and style sent to the
                // engine match what HandleSetBreakpointsRequest would have sent for a new
                // breakpoint.
                var hitCondition = HitCondition.Parse(modifiedBreakpoint.HitCondition);
                DebugEngine.UpdateBreakpointHitCondition(existingBreakpoint.PendingId, hitCondition);
                rebind = true;
                foreach (var id in existingBreakpoint.BoundIds)
                {
                    DebugEngine.UpdateBreakpointHitCondition(id, hitCondition);
                }
            }

            // The log message is only kept on the record and not sent to the engine; IsLogpoint
            // reads it when the breakpoint is hit, so the change takes effect at once.
            existingBreakpoint.LogMessage = modifiedBreakpoint.LogMessage;


            if(rebind)
            {
                // Only the pending id is re-enabled here; bound ids got their new settings through
                // the update calls above.
                var rc = DebugEngine.EnableBreakpoint(existingBreakpoint.PendingId, true);
                if (rc != 0)
                {
                    g_logger.LogError($"UpdateBreakpoint failed when re-enabling PendingId:{existingBreakpoint.PendingId} with return-code:{rc}.");
                }                
            }
        }

        /// <summary>
        /// Copies the changed settings of a client watchpoint onto the stored record. The engine
        /// then gets the new hit condition and condition, and the new enable state, for the pending
        /// id and, when bound, for the bound id. The stored record keeps its ids; the modified
        /// record supplies only settings.
        /// </summary>
        private void UpdateWatchpoint(Watchpoint existingWatchpoint, Watchpoint modifiedWatchpoint)
        {

            LogDebug($"Updating Watchpoint {existingWatchpoint.PendingId}");

            var rebind = false;
            if (existingWatchpoint.Condition != modifiedWatchpoint.Condition)
            {
                existingWatchpoint.Condition = modifiedWatchpoint.Condition;
                rebind = true;
            }
            // Pass count and pass style are compared together, so a change to either one resends
            // both.
            if (existingWatchpoint.PassCount != modifiedWatchpoint.PassCount || existingWatchpoint.PassStyle != modifiedWatchpoint.PassStyle)
            {
                existingWatchpoint.PassCount = modifiedWatchpoint.PassCount;
                existingWatchpoint.PassStyle = modifiedWatchpoint.PassStyle;
                rebind = true;
            }
            if (existingWatchpoint.IsConditionEnabled != modifiedWatchpoint.IsConditionEnabled)
            {
                existingWatchpoint.IsConditionEnabled = modifiedWatchpoint.IsConditionEnabled;
                rebind = true;
            }
            if (rebind)
            {
                // The record stores ids as references, so they are turned back into DBIDs before
                // each engine call.
                var pendingId = DbidReferenceManager.FromReference(existingWatchpoint.PendingId);
                
                HitCondition hitCondition;
                string condition;

                // When conditions are switched off, the engine gets a zero pass count with the
                // ClearAll style and an empty condition, so it drops any earlier condition rather
                // than keeping the old one.
                if (existingWatchpoint.IsConditionEnabled)
                {
                    hitCondition = new HitCondition(existingWatchpoint.PassCount, existingWatchpoint.PassStyle);
                    condition = existingWatchpoint.Condition ?? string.Empty;
                }
                else
                {
                    hitCondition = new HitCondition(0, BreakpointPassCountStyle.ClearAll);
                    condition = string.Empty;
                }
                DebugEngine.UpdateWatchpointHitCondition(pendingId, hitCondition);
                DebugEngine.UpdateWatchpointCondition(pendingId, hitCondition.Style, condition);

                // Only a bound watchpoint has a usable BoundId; without this check the conditions
                // would go only to the pending id.
                if (existingWatchpoint.Bound)
                {
                    var id = DbidReferenceManager.FromReference(existingWatchpoint.BoundId);
                    DebugEngine.UpdateWatchpointHitCondition(id, hitCondition);
                    DebugEngine.UpdateWatchpointCondition(id, hitCondition.Style, condition);
                }
            }

            // rebind may already be true from a condition change, so the enable block below also
            // runs when only conditions changed, and re-applies the current enable state.
            if (existingWatchpoint.IsEnabled != modifiedWatchpoint.IsEnabled)
            {
                existingWatchpoint.Enabled = modifiedWatchpoint.Enabled;
                rebind = true;
            }

            if (rebind)
            {
                bool enable = existingWatchpoint.IsEnabled;

                var pendingId = DbidReferenceManager.FromReference(existingWatchpoint.PendingId);
                // The enable state is applied to the pending id first, then to the bound id, and
                // each step's failure is logged separately.
                var rc = DebugEngine.EnableBreakpoint(pendingId, enable);

                if (rc != 0)
                {
                    g_logger.LogError($"UpdateBreakpoint failed when re-enabling PendingId:{pendingId} with return-code:{rc}.");
                }

                if (existingWatchpoint.Bound)
                {
                    var id = DbidReferenceManager.FromReference(existingWatchpoint.BoundId);
                    rc = DebugEngine.EnableBreakpoint(id, enable);

                    if (rc != 0)
                    {
                        g_logger.LogError($"UpdateWatchpoint failed when re-enabling BoundId:{id} with return-code:{rc}.");
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles data breakpoints in two passes. The first pass strikes every requested DataId
        /// and size pair off a snapshot of the stored records, and then deletes whatever remains.
        /// The second pass builds the response in request order, reusing surviving records and
        /// creating pending breakpoints for the rest. Nothing on a kept data breakpoint is updated.
        /// </summary>
        public SetDataBreakpointsResponse HandleSetDataBreakpointRequest(SetDataBreakpointsArguments arguments)
        {
            var currentBreakpoints = _dataBreakpoints.Values.ToList();
            LogDebug($"Processing '{arguments.Breakpoints?.Count}' Data Breakpoints sent from client.");

            foreach (var dataBreakpoint in arguments.Breakpoints)
            {
                var addressSize = dataBreakpoint.GetSize();
                // IsMatch needs both the DataId and the size to be equal, so the same DataId
                // requested with another size counts as a different breakpoint.
                var existingBreakpoint = currentBreakpoints.FirstOrDefault(IsMatch(dataBreakpoint.DataId, addressSize));
                if (existingBreakpoint != null)
                {
                    currentBreakpoints.Remove(existingBreakpoint);
                    continue;
                }
            }

            LogDebug($"Removing '{currentBreakpoints.Count}' data breakpoints that are no longer in client list.");
            // These are stored data breakpoints whose DataId and size pair was absent from the
            // request.
            foreach (var breakpoint in currentBreakpoints)
            {
                var pendingId = breakpoint.PendingId;
                if (_dataBreakpoints.TryRemove(pendingId, out var debugBreakpoint))
                {
                    foreach (DBID id in debugBreakpoint.BoundIds)
                    {
                        DebugEngine.TidyHandle(id);
                    }
                    DebugEngine.DeleteBreakpoint(DebugEngine.ProcessHandle, pendingId);
                }
                else
                {
                    g_logger.LogError($"Failed to remove breakpoint PendingId:{pendingId} from BreakpointManager list.");
                }
            }


            //The protocol requires that the response return all current breakpoints.
            //Since this adapter auto-binds, all returned breakpoints are treated as created
            var breakpoints = new List<Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages.Breakpoint>();
            // This snapshot is taken after the deletions and before any creation, so it holds
            // exactly the kept records.
            var newBreakpoints = _dataBreakpoints.Values.ToList();
            foreach (var dataBreakpoint in arguments.Breakpoints)
            {
                var addressSize = dataBreakpoint.GetSize();

                var bp = newBreakpoints.FirstOrDefault(IsMatch(dataBreakpoint.DataId, addressSize));
                if (bp != null)
                {
                    breakpoints.Add(bp.AsProtocolObject());
                    continue;
                }

                // The size is passed in the Column field of the options, with the DataBreakpoint
                // pass style and the DataId as the name.
                var options = new CreateBreakpointOptions
                {
                    Name = dataBreakpoint.DataId,
                    PassCountStyle = BreakpointPassCountStyle.DataBreakpoint,
                    Column = addressSize,
                };

                ConfiguredDataBreakpoint debugBreakpoint = null;
                var pendingId = DebugEngine.CreatePendingBreakpoint(options);
                if (!pendingId.IsNull())
                {
                    debugBreakpoint = new ConfiguredDataBreakpoint(pendingId)
                    {
                        DataId = dataBreakpoint.DataId,
                        Message = Properties.Resources.PendingDataBreakpoint,
                        Size = addressSize
                    };
                    // Stored before enabling so that a bound event raised during the enable finds
                    // it in _dataBreakpoints.
                    _dataBreakpoints.TryAdd(pendingId, debugBreakpoint);

                    EnableAndBindPendingBreakpoint(pendingId, true);
                }
                else
                {
                    // On failure the response still gets an entry built from a default id, which
                    // is not stored and so is not matched on the next request.
                    debugBreakpoint = new ConfiguredDataBreakpoint(default(DBID));
                    g_logger.LogError("CreateProgramBreakpoint failed for " + dataBreakpoint.DataId + ".");
                }
                breakpoints.Add(debugBreakpoint.AsProtocolObject());
            }

            LogDebug($"Returning '{breakpoints.Count}' DataBreakpoints. {string.Join(",", breakpoints.Select(pb => pb.Id.ToString()))}");
            return new SetDataBreakpointsResponse(breakpoints);
        }

        /// <summary>
        /// Returns a predicate rather than a bool, so the same check can be handed straight to
        /// FirstOrDefault in both passes of HandleSetDataBreakpointRequest.
        /// </summary>
        private static Func<ConfiguredDataBreakpoint, bool> IsMatch(string dataId, uint addressSize)
        {
            return b => b.DataId == dataId && b.Size == addressSize;
        }

        /// <summary>
        /// Only the enable state of a program breakpoint is applied on update; other differences
        /// between the two records are ignored.
        /// </summary>
        private void UpdateProgramBreakpoint(ProgramBreakpoint existingPbp, ProgramBreakpoint modifiedPbp)
        {

            LogDebug($"Updating ProgramBreakpoint {existingPbp.Id}");

            if (existingPbp.IsEnabled != modifiedPbp.IsEnabled)
            {
                bool enable = modifiedPbp.IsEnabled;
                existingPbp.Enabled = modifiedPbp.Enabled;
                // Id holds the reference form of the pending id, assigned in
                // HandleSetProgramBreakpoints.
                var pendingId = DbidReferenceManager.FromReference(existingPbp.Id);

                var rc = DebugEngine.EnableBreakpoint(pendingId, enable);
                if (rc != 0)
                {
                    g_logger.LogError($"UpdateProgramBreakpoint failed when changing PendingId:{pendingId} with return-code:{rc}.");
                }

                // The bound instance is switched as well, so disabling takes effect on a
                // breakpoint that is already bound, not only on future bindings.
                if (existingPbp.Bound)
                {
                    var id = DbidReferenceManager.FromReference(existingPbp.BoundId);

                    rc = DebugEngine.EnableBreakpoint(id, enable);
                    if (rc != 0)
                    {
                        g_logger.LogError($"UpdateProgramBreakpoint failed when re-enabling BoundId:{id} with return-code:{rc}.");
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles watchpoints matched by WatchPointID. With no source in the request, every
        /// stored watchpoint is a candidate for deletion. With a source, only the watchpoints whose
        /// SourceFile equals the source path, ignoring case, are candidates. The response lists the
        /// kept and new records in request order.
        /// </summary>
        public SetWatchpointsResponse HandleSetWatchpoints(SetWatchpointsArguments args)
        {
            var source = args.Source;

            // Starts as the candidates for deletion; matched entries are removed from it as the
            // request is walked.
            List<Watchpoint> watchpoints;
            if (source == null)
            {
                LogDebug($"Processing '{args.Watchpoints.Count}' Watchpoints sent from client.");
                watchpoints = _watchpoints.Values.ToList();
            }
            else
            {
                LogDebug($"Processing '{args.Watchpoints.Count}' Watchpoints sent from client for source:'{source.Name}'.");
                watchpoints = _watchpoints.Values.Where(w => string.Equals(w.SourceFile, source.Path, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            var newWatchpoints = new List<Watchpoint>();

            foreach (var watchpoint in args.Watchpoints)
            {
                // Only trailing spaces are trimmed from the expression before it is sent to the
                // engine.
                var source_expr = watchpoint.Expression.TrimEnd(' ');

                // GetFullPath resolves a relative path against the current directory, so the
                // engine always gets a full path as the watchpoint name.
                var sourcePath = Path.GetFullPath(watchpoint.SourceFile);

                // The match uses only WatchPointID. Expression, file and settings changes on a
                // matched id are not recreated; only the settings UpdateWatchpoint handles are
                // applied.
                var existingWatchpoint = watchpoints.FirstOrDefault(w => w.WatchPointID == watchpoint.WatchPointID);
                if (existingWatchpoint != null)
                {
                    if (watchpoints.Remove(existingWatchpoint))
                    {
                        UpdateWatchpoint(existingWatchpoint, watchpoint);
                    }
                    newWatchpoints.Add(existingWatchpoint);
                    continue;
                }

                var options = new CreateBreakpointOptions
                {
                    Name = sourcePath,
                    Expression = source_expr,
                };

                // The condition and pass settings are sent at creation only when the client
                // enabled conditions on the watchpoint.
                if (watchpoint.IsConditionEnabled)
                {
                    options.Statement = watchpoint.Condition;
                    options.PassCount = watchpoint.PassCount;
                    options.PassCountStyle = watchpoint.PassStyle;
                }

                // The location style follows the adapter's language mode, PL/I or COBOL.
                if (_adapter.IsPLI)
                {
                    options.LocationStyle = BreakpointLocationStyle.PL1Watchpoint;
                }
                else
                {
                    options.LocationStyle = BreakpointLocationStyle.COBOLWatchpoint;
                }

                var pendingDBId = DebugEngine.CreatePendingBreakpoint(options);
                if(!pendingDBId.IsNull())
                {
                    watchpoint.Message = Properties.Resources.PendingWatchpoint;
                    // The client's own watchpoint object becomes the stored record, with its
                    // pending id kept in reference form and marked unbound until a bound event
                    // arrives.
                    watchpoint.PendingId = DbidReferenceManager.GetReference(pendingDBId);
                    watchpoint.Bound = false;
                    _watchpoints.TryAdd(pendingDBId, watchpoint);

                    // A watchpoint the client sent as disabled is still created and stored, but
                    // enabled with false.
                    EnableAndBindPendingBreakpoint(pendingDBId, watchpoint.IsEnabled);
                }
                else
                {
                    g_logger.LogError("Creating watchpoint failed for " + source_expr + ".");
                }
                newWatchpoints.Add(watchpoint);
            }

            LogDebug($"Removing '{watchpoints.Count}' Watchpoints that are no longer in client list.");
            // What is left of the candidates are watchpoints the client no longer lists.
            foreach (var watchpoint in watchpoints)
            {
                var pendingDBId = DbidReferenceManager.FromReference(watchpoint.PendingId);

                if (_watchpoints.TryRemove(pendingDBId, out var removedWatchpoint))
                {
                    // A BoundId of 0 means no bound handle is recorded; NotifyBreakpointBoundError
                    // also resets it to 0.
                    if(removedWatchpoint.BoundId != 0)
                    { 
                        var boundDBID = DbidReferenceManager.FromReference(watchpoint.BoundId);
                        DebugEngine.TidyHandle(boundDBID);
                    }
                    DebugEngine.DeleteBreakpoint(DebugEngine.ProcessHandle, pendingDBId);
                }
                else
                {
                    g_logger.LogError($"Failed to remove watchpoint PendingId:{pendingDBId} from BreakpointManager list.");
                }
            }

            var response = new SetWatchpointsResponse
            {
                Watchpoints = newWatchpoints.ToList()
            };

            LogDebug($"Returning '{response.Watchpoints.Count}' Watchpoints {string.Join(",", response.Watchpoints.Select(pb => pb.PendingId.ToString()))}");
            return response;
        }

        /// <summary>
        /// Returns the response stored by the last user information event and clears it, so a
        /// second request without a new event gets the "Unknown" description.
        /// </summary>
        internal ExceptionInfoResponse HandleExceptionInfoRequest(ExceptionInfoArguments arguments)
        {
            ExceptionInfoResponse response = PendingExceptionInfoResponse;
            if (response != null)
            {
                PendingExceptionInfoResponse = null;
                return response;
            }
            // Return an unhandled breakpoint response.
            return new ExceptionInfoResponse
            {
                Description = "Unknown"
            };
        }

        /// <summary>
        /// Queries the engine for each id in request order, with no check against the stored
        /// watchpoints, so the result has exactly one value per requested id.
        /// </summary>
        public QueryWatchpointsResponse HandleQueryWatchpoints(QueryWatchpointsArguments args)
        {
            var values = new List<QueryWatchpointsResponseValue>();
            foreach(var id in args.Ids)
            {
                var expression = DebugEngine.GetWatchpointExpression(id);
                values.Add(new QueryWatchpointsResponseValue(id, expression));
            }

            return new QueryWatchpointsResponse
            {
                Values = values
            };
        }

        /// <summary>
        /// Reconciles program breakpoints matched by BreakpointID. Matched records are kept, and
        /// their enable state is updated. New entries are created by program name, and stored
        /// records the client no longer lists are deleted. The response lists kept and new records
        /// in request order.
        /// </summary>
        public SetProgramBreakpointsResponse HandleSetProgramBreakpoints(SetProgramBreakpointsArguments args)
        {

            var newProgramBreakpoints = new List<ProgramBreakpoint>();
            var currentProgramBreakpoints = _programBreakpoints.Values.ToList();
            LogDebug($"Processing '{args.ProgramBreakpoints.Count}' ProgramBPs sent from client.");

            foreach (var programBp in args.ProgramBreakpoints)
            {
                // The source file with trailing spaces trimmed is used as the program name, with
                // the ProgramName location style.
                var source_path = programBp.SourceFile.TrimEnd(' ');

                var existingPbp = currentProgramBreakpoints.FirstOrDefault(w => w.BreakpointID == programBp.BreakpointID);
                if (existingPbp != null)
                {
                    if (currentProgramBreakpoints.Remove(existingPbp))
                    {
                        UpdateProgramBreakpoint(existingPbp, programBp);
                    }
                    newProgramBreakpoints.Add(existingPbp);
                    continue;
                }

                var options = new CreateBreakpointOptions
                {
                    Name = source_path,
                    LocationStyle = BreakpointLocationStyle.ProgramName
                };

                var pendingId = DebugEngine.CreatePendingBreakpoint(options);
                if (!pendingId.IsNull())
                {
                    programBp.Message = Properties.Resources.PendingProgramBreakpoint;
                    // Id is set to the reference form of the pending id; removal and updates turn
                    // it back with FromReference.
                    programBp.Id = DbidReferenceManager.GetReference(pendingId);
                    _programBreakpoints.TryAdd(pendingId, programBp);
                    // The breakpoint is created even when the client marked it disabled, and then
                    // enabled with false.
                    EnableAndBindPendingBreakpoint(pendingId, programBp.IsEnabled);
                }
                else
                {
                    g_logger.LogError("CreateProgramBreakpoint failed for " + source_path + ".");
                }
                newProgramBreakpoints.Add(programBp);
            }

            LogDebug($"Removing '{currentProgramBreakpoints.Count}' ProgramBPs that are no longer in client list.");
            // What remains are program breakpoints that were stored before this request and had no
            // matching BreakpointID in it.
            foreach (var programBp in currentProgramBreakpoints)
            {
                var pendingId = DbidReferenceManager.FromReference(programBp.Id);
                LogDebug($"Removing ProgramBP '{pendingId}'");

                if (_programBreakpoints.TryRemove(pendingId, out var existingPbp))
                {
                    // A BoundId of 0 means nothing is bound, so there is no bound handle to
                    // release.
                    if (existingPbp.BoundId != 0)
                    {
                        var boundId = DbidReferenceManager.FromReference(programBp.BoundId);
                        DebugEngine.TidyHandle(boundId);
                    }
                    DebugEngine.DeleteBreakpoint(DebugEngine.ProcessHandle, pendingId);
                }
                else
                {
                    g_logger.LogError($"Failed to remove program breakpoint PendingId:{pendingId} from BreakpointManager list.");
                }
            }

            var response = new SetProgramBreakpointsResponse
            {
                ProgramBreakpoints = newProgramBreakpoints.ToList()
            };

            LogDebug($"Returning '{response.ProgramBreakpoints.Count}' ProgramBreakpoints {string.Join(",", response.ProgramBreakpoints.Select(pb => pb.Id.ToString()))}");
            return response;
        }

        /// <summary>
        /// Builds an unverified record showing the pending message. The nested initializer sets
        /// properties on the protocol breakpoint that DebugBreakpoint already holds rather than
        /// creating a new one, so that object must exist by the time the initializer runs.
        /// </summary>
        private static DebugBreakpoint CreateDebugBreakpoint(DBID id, Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages.Source source, SourceBreakpoint sourceBreakpoint)
        {
            return new DebugBreakpoint
            {
                Condition = sourceBreakpoint.Condition,
                HitCondition = sourceBreakpoint.HitCondition,
                LogMessage = sourceBreakpoint.LogMessage,
                PendingId = id,
                Breakpoint =
                {
                    Column = sourceBreakpoint.Column,
                    Line = sourceBreakpoint.Line,
                    Verified = false,
                    Source = source,
                    Message = Properties.Resources.PendingBreakpoint
                }
            };
        }
        /// <summary>
        /// Finds which record the bound pending id belongs to, checking source, data, watchpoint,
        /// program, PLI condition and signal breakpoints in that order. The first match records the
        /// bound id; the source, data, watchpoint and program kinds also clear the pending message
        /// and send a change event to the client. A pending id found nowhere is logged as an error.
        /// </summary>
        internal void NotifyBreakpointBound(DBID eventId)
        {
            // The event id is resolved through the engine to its pending and bound ids; records
            // are keyed by the pending id.
            var bpInfo = DebugEngine.GetBreakpointInfo(eventId);
            LogDebug($"NotifyBreakpointBound - PendingId:{bpInfo.PendingId}, BoundId:{bpInfo.BoundId}");


            if (_breakpoints.TryGetValue(bpInfo.PendingId, out DebugBreakpoint debugBreakpoint))
            {
                debugBreakpoint.Breakpoint.Verified = true;
                // A source breakpoint can collect several bound ids, one per binding the engine
                // reports, and each is released when the breakpoint is deleted.
                debugBreakpoint.AddBoundId(bpInfo.BoundId);
                debugBreakpoint.Breakpoint.Message = null;

                _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Changed, debugBreakpoint.Breakpoint));

                return;
            }
            if (_dataBreakpoints.TryGetValue(bpInfo.PendingId, out ConfiguredDataBreakpoint boundBp))
            {
                boundBp.Verified = true;
                boundBp.AddBoundId(bpInfo.BoundId);
                boundBp.Message = null;
                _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Changed, boundBp.AsProtocolObject()));
                return;
            }

            if (_watchpoints.TryGetValue(bpInfo.PendingId, out Watchpoint watchpoint))
            {
                watchpoint.Bound = true;
                // A watchpoint keeps a single bound id in reference form, so a later binding
                // replaces the earlier one.
                watchpoint.BoundId = DbidReferenceManager.GetReference(bpInfo.BoundId);
                watchpoint.Message = null;
                _adapter.Protocol.SendEvent(new WatchpointEvent(WatchpointEvent.ReasonValue.Changed, watchpoint));
                return;
            }

            if (_programBreakpoints.TryGetValue(bpInfo.PendingId, out ProgramBreakpoint programBreakpoint))
            {
                programBreakpoint.Bound = true;
                programBreakpoint.BoundId = DbidReferenceManager.GetReference(bpInfo.BoundId);
                programBreakpoint.Message = null;
                _adapter.Protocol.SendEvent(new ProgramBreakpointEvent(ProgramBreakpointEvent.ReasonValue.Changed, programBreakpoint));
                return;
            }

            // PLI condition and signal bindings are tracked for cleanup only; the client gets no
            // event for them.
            if(TryGetPliConditionBreakpoint(bpInfo.PendingId, out var pliCondition))
            {
                pliCondition.BoundIds.Add(bpInfo.BoundId);
                return;
            }

            if(TryGetSignalBreakpoint(bpInfo.PendingId, out var signalBreakpoint))
            {
                signalBreakpoint.AddBoundId(bpInfo.BoundId);
                return;
            }

            g_logger.LogError($"PendingId: {bpInfo.PendingId} not found.");
        }

        /// <summary>
        /// Linear search, because _pliConditions is keyed by condition name rather than by pending
        /// id.
        /// </summary>
        public bool TryGetPliConditionBreakpoint(DBID pendingId, out PliConditionBreakpoint breakpoint)
        {
            breakpoint = _pliConditions.Values.FirstOrDefault(p => p.PendingId == pendingId);
            return breakpoint != null;
        }

        /// <summary>
        /// Linear search, because _signalBreakpoints is keyed by signal number rather than by
        /// pending id.
        /// </summary>
        public bool TryGetSignalBreakpoint(DBID pendingId, out SignalBreakpoint breakpoint)
        {
            breakpoint = _signalBreakpoints.Values.FirstOrDefault(p => p.PendingId == pendingId);
            return breakpoint != null;
        }

        /// <summary>
        /// Marks the record for the failed pending id as unbound, sets its message from the
        /// engine's error code, and tells the client. The kinds are checked in the order source,
        /// watchpoint, program, data, then PLI condition; a PLI condition failure is only logged.
        /// An id matching none of these ends in an error log.
        /// </summary>
        internal void NotifyBreakpointBoundError(DBID eventId)
        {
            var errorContext = DebugEngine.GetBreakpointErrorContext(eventId);
            LogDebug($"{nameof(NotifyBreakpointBoundError)}(PendingId:{errorContext.PendingDBID})");

            if (_breakpoints.TryGetValue(errorContext.PendingDBID, out DebugBreakpoint breakpoint))
            {
                breakpoint.Breakpoint.Verified = false;
                // The engine error code is turned into text by DebugUtil.GetErrorMessage, and that
                // text is what the client sees on the breakpoint.
                breakpoint.Breakpoint.Message = DebugUtil.GetErrorMessage((int)errorContext.errorCode.ToInt());

                LogDebug($"PendingId: {breakpoint.PendingId} failed to bind: {breakpoint.Breakpoint.Message}");

                _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Changed, breakpoint.Breakpoint));
                return;
            }

            if (_watchpoints.TryGetValue(errorContext.PendingDBID, out Watchpoint watchpoint))
            {
                watchpoint.Bound = false;
                watchpoint.Message = DebugUtil.GetErrorMessage((int)errorContext.errorCode.ToInt());
                // Resetting BoundId to 0 makes later removal skip releasing a bound handle for
                // this watchpoint.
                watchpoint.BoundId = 0;

                LogDebug($"PendingId: {watchpoint.PendingId} failed to bind: {watchpoint.Message}");

                _adapter.Protocol.SendEvent(new WatchpointEvent(WatchpointEvent.ReasonValue.Changed, watchpoint));
                return;
            }
            if (_programBreakpoints.TryGetValue(errorContext.PendingDBID, out ProgramBreakpoint programBreakpoint))
            {
                programBreakpoint.Bound = false;
                programBreakpoint.Message = DebugUtil.GetErrorMessage((int)errorContext.errorCode.ToInt());
                programBreakpoint.BoundId = 0;

                LogDebug($"PendingId: {programBreakpoint.Id} failed to bind: {programBreakpoint.Message}");

                _adapter.Protocol.SendEvent(new ProgramBreakpointEvent(ProgramBreakpointEvent.ReasonValue.Changed, programBreakpoint));
                return;
            }

            if (_dataBreakpoints.TryGetValue(errorContext.PendingDBID, out var dataBreakpoint))
            {
                dataBreakpoint.Verified = false;
                dataBreakpoint.Message = DebugUtil.GetErrorMessage((int)errorContext.errorCode.ToInt());
                LogDebug($"PendingId: {dataBreakpoint.PendingId} failed to bind: {dataBreakpoint.Message}");
                _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Changed, dataBreakpoint.AsProtocolObject()));
                return;
            }

            if(TryGetPliConditionBreakpoint(errorContext.PendingDBID, out var pliCondition))
            {
                LogDebug($"PendingId: {pliCondition.PendingId} failed to bind PliConditionBreakpoing {pliCondition.Name}");
                return;
            }


            g_logger.LogError($"PendingId: {errorContext.PendingDBID} not found.");
        }

        internal void HandleBreakpointUnboundEvent(DBID eventId)
        {
            // Only a zero return code is handled; on any other code the event is dropped without a
            // log.
            var rc = DebugEngine.GetBreakpointUnbindInfo(eventId,
                                                                                     out DBID bindingContextDBID,
                                                                                     out DBID boundDBID,
                                                                                     out byte reason);

            if (rc == 0)
            {
                // Each kind below handles Deleted and SymbolInformationUnloaded; for any other
                // reason no case runs, but the bound handle is still tidied after the switch.
                if (_breakpoints.ContainsKey(bindingContextDBID))
                {
                    switch ((BreakpointUnboundReason)reason)
                    {
                        case BreakpointUnboundReason.Deleted:
                        {
                            if (_breakpoints.ContainsKey(bindingContextDBID))
                            {
                                // The record is removed before its bound id is dropped, so the
                                // client gets a Removed event even when the bound id was not on
                                // the record.
                                if (_breakpoints.TryRemove(bindingContextDBID, out DebugBreakpoint breakpoint))
                                {
                                    _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Removed, breakpoint.Breakpoint));

                                    if(!breakpoint.RemoveBoundId(boundDBID))
                                    {
                                        g_logger.LogError($"BoundId:{boundDBID} not found.");
                                    }

                                    //if there are no bound breakpoints left tidy the cached bindingContext structure
                                    if (breakpoint.BoundIdCount == 0)
                                    {
                                        _adapter.DebugEngine.TidyHandle(bindingContextDBID);
                                    }
                                }
                                else
                                {
                                    g_logger.LogError($"Failed to remove PendingId:{bindingContextDBID} from breakpoints.");
                                }
                            }
                            else
                            {
                                g_logger.LogInfo($"PendingId:{bindingContextDBID} not found.");
                            }
                            break;
                        }
                        case BreakpointUnboundReason.SymbolInformationUnloaded: // symbol data unloaded
                        {

                            // Unloading keeps the record and its pending breakpoint, and only
                            // drops this bound id and marks the breakpoint unverified.
                            if (_breakpoints.TryGetValue(bindingContextDBID, out var breakpoint))
                            {
                                if (!breakpoint.RemoveBoundId(boundDBID))   
                                    g_logger.LogDebug($"BoundId:{boundDBID} not found.");
                                breakpoint.Breakpoint.Verified = false;
                                breakpoint.Breakpoint.Message = Properties.Resources.ModuleUnloaded;
                                _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Changed, breakpoint.Breakpoint));
                            }
                            else
                            {
                                g_logger.LogError($"Unloaded event received for unknown breakpoint with PendingId:{bindingContextDBID}");
                            }
                            break;
                        }
                    }

                    // The bound handle named in the event is released for every reason, after the
                    // record has been updated.
                    _adapter.DebugEngine.TidyHandle(boundDBID);
                    return;
                }

                if (_watchpoints.ContainsKey(bindingContextDBID))
                {
                    switch ((BreakpointUnboundReason)reason)
                    {
                        case BreakpointUnboundReason.Deleted:
                        {
                            if (_watchpoints.TryRemove(bindingContextDBID, out var watchpoint))
                            {
                                // Unlike source breakpoints, a deleted watchpoint releases its
                                // binding context at once, with no bound-id count check.
                                _adapter.DebugEngine.TidyHandle(bindingContextDBID);
                                _adapter.Protocol.SendEvent(new WatchpointEvent(WatchpointEvent.ReasonValue.Removed, watchpoint));
                            }
                            else
                            {
                                g_logger.LogError($"PendingId:{bindingContextDBID} failed to delete watchpoint.");
                            }
                            break;
                        }
                        case BreakpointUnboundReason.SymbolInformationUnloaded: // symbol data unloaded
                        {
                            if (_watchpoints.TryGetValue(bindingContextDBID, out var watchpoint))
                            {
                                // Only the Bound flag is cleared; BoundId keeps its old value.
                                watchpoint.Bound = false;
                                _adapter.Protocol.SendEvent(new WatchpointEvent(WatchpointEvent.ReasonValue.Changed, watchpoint));
                            }
                            else
                            {
                                g_logger.LogError($"PendingId:{bindingContextDBID} not found");
                            }
                            break;
                        }
                    }

                    _adapter.DebugEngine.TidyHandle(boundDBID);
                    return;
                }

                if (_programBreakpoints.ContainsKey(bindingContextDBID))
                {
                    switch ((BreakpointUnboundReason)reason)
                    {
                        case BreakpointUnboundReason.Deleted:
                        {
                            if (_programBreakpoints.TryRemove(bindingContextDBID, out var programBreakpoint))
                            {
                                _adapter.DebugEngine.TidyHandle(bindingContextDBID);
                                _adapter.Protocol.SendEvent(new ProgramBreakpointEvent(ProgramBreakpointEvent.ReasonValue.Removed, programBreakpoint));
                            }
                            else
                            {
                                g_logger.LogError($"PendingId:{bindingContextDBID} failed to delete program breakpoint.");
                            }

                            break;
                        }
                        case BreakpointUnboundReason.SymbolInformationUnloaded: // symbol data unloaded
                        {
                            if (_programBreakpoints.TryGetValue(bindingContextDBID, out var programBreakpoint))
                            {
                                programBreakpoint.Bound = false;
                                _adapter.Protocol.SendEvent(new ProgramBreakpointEvent(ProgramBreakpointEvent.ReasonValue.Changed, programBreakpoint));
                            }
                            else
                            {
                                g_logger.LogError($"PendingId:{bindingContextDBID} not found");
                            }
                            break;
                        }
                    }
                    // Released for every reason, as for the other kinds.
                    _adapter.DebugEngine.TidyHandle(boundDBID);
                    return;
                }

                if (_dataBreakpoints.ContainsKey(bindingContextDBID))
                {
                    switch ((BreakpointUnboundReason)reason)
                    {
                        case BreakpointUnboundReason.Deleted:
                            {
                                // A deleted data breakpoint is removed and its binding context
                                // released straight away, and the client gets a Removed event.
                                if (_dataBreakpoints.TryRemove(bindingContextDBID, out var dataBreakpoint))
                                {
                                    _adapter.DebugEngine.TidyHandle(bindingContextDBID);
                                    _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Removed, dataBreakpoint.AsProtocolObject()));
                                }
                                else
                                {
                                    g_logger.LogError($"PendingId:{bindingContextDBID} failed to delete program breakpoint.");
                                }

                                break;
                            }
                        case BreakpointUnboundReason.SymbolInformationUnloaded: // symbol data unloaded
                            {
                                if (_dataBreakpoints.TryGetValue(bindingContextDBID, out var dataBreakpoint))
                                {
                                    dataBreakpoint.Verified = false;
                                    _adapter.Protocol.SendEvent(new BreakpointEvent(BreakpointEvent.ReasonValue.Changed, dataBreakpoint.AsProtocolObject()));
                                }
                                else
                                {
                                    g_logger.LogError($"PendingId:{bindingContextDBID} not found");
                                }
                                break;
                            }
                    }
                    _adapter.DebugEngine.TidyHandle(boundDBID);
                    return;
                }

                if (TryGetPliConditionBreakpoint(bindingContextDBID, out var pliCondition))
                {
                    g_logger.LogError($"PendingId:{bindingContextDBID} for PliConditionBreakpoint {pliCondition.Name} unbound");
                    // Only the bound id is dropped; the condition record and its pending
                    // breakpoint stay, so the condition can bind again.
                    pliCondition.BoundIds.Remove(boundDBID);
                    return;
                }

                if (TryGetSignalBreakpoint(bindingContextDBID, out var signalBreakpoint))
                {
                    g_logger.LogInfo($"PendingId:{bindingContextDBID} for SignalBreakpoint {boundDBID} unbound");
                    signalBreakpoint.RemoveBoundId(boundDBID);
                    return;
                }

                // Reached when no collection holds the pending id, as when a set request has
                // already removed the record before the unbound event arrives.
                g_logger.LogWarn($"PendingId:{bindingContextDBID} not found. This will occur if the breakpoint has already been deleted from HandleSetBreakpoints");
            }
        }

        /// <summary>
        /// Checks the code of an engine user information event. For the three codes handled here,
        /// it stores an exception-info response built from the first substitution string. The next
        /// exception-info request hands that response out. Any other code is only logged.
        /// </summary>
        public void ProcessUserInformationEvent(DBID eventId)
        {
            var userinfo = _adapter.DebugEngine.GetUserInformation(eventId);
            LogDebug($"UserInfoEvent {userinfo.Code}: '{userinfo.SubstitutionString}', '{userinfo.SubstitutionString2}'");

            // special handling for the information events we need to process for they
            // can not be handled by a standard breakpoint event
            if (userinfo.Code == 6665) // PLI condition raised
            {
                var substitution = userinfo.SubstitutionString;

                // The stored response replaces any earlier one that was never requested, so only
                // the most recent of these events is reported.
                PendingExceptionInfoResponse = new ExceptionInfoResponse()
                {
                    ExceptionId = PliConditionNames.GetExceptionId(substitution),
                    Description = string.Format(Properties.Resources.PLIConditionRaised, substitution),
                    BreakMode = ExceptionBreakMode.Always
                };
            }
            else if (userinfo.Code == 6415) // PLI SIGNAL event
            {
                var substitution = userinfo.SubstitutionString;

                PendingExceptionInfoResponse = new ExceptionInfoResponse()
                {
                    ExceptionId = "PLISignal",
                    Description = string.Format(Properties.Resources.SignalCaught, substitution),
                    BreakMode = ExceptionBreakMode.Always
                };
            }
            else if (userinfo.Code == 6381) // Attempt to STEP a routine that isn't PLI
            {
                var substitution = userinfo.SubstitutionString;

                PendingExceptionInfoResponse = new ExceptionInfoResponse()
                {
                    ExceptionId = "PLIUnableToStep",
                    Description = string.Format(Properties.Resources.CannotStepNonDebugRoutine, substitution),
                    BreakMode = ExceptionBreakMode.Always
                };
            }

        }
        /// <summary>
        /// True only for pending ids stored as watchpoints; a bound id will not match.
        /// </summary>
        internal bool IsWatchpoint(BreakpointInfo bpInfo)
        {
            return _watchpoints.ContainsKey(bpInfo.PendingId);
        }

        /// <summary>
        /// True only for pending ids stored as program breakpoints.
        /// </summary>
        internal bool IsprogramBreakpoint(BreakpointInfo bpInfo)
        {
            return _programBreakpoints.ContainsKey(bpInfo.PendingId); ;
        }

        /// <summary>
        /// Updates the hit count of a watchpoint and sends the client a change event, whether or
        /// not a new count was obtained. A pending id that is not a stored watchpoint is ignored.
        /// </summary>
        internal void NotifyWatchpointHit(DBID pendingId)
        {
            if (_watchpoints.TryGetValue(pendingId, out Watchpoint watchpoint))
            {
                // Clients other than VS Code get a count kept by the adapter. VS Code gets the
                // engine's count for the bound instance.
                if (!_adapter.IsVSCode())
                {
                    watchpoint.CurrentHitCount += 1;
                }
                else
                {
                    var boundId = DbidReferenceManager.FromReference(watchpoint.BoundId);
                    var rc = DebugEngine.GetBreakHitCount(boundId, out var uHitCount);
                    // If the engine query fails, the previous count is kept and the event still
                    // goes out.
                    if (rc == 0)
                    {
                        watchpoint.CurrentHitCount = (int)uHitCount;
                    }
                }
                _adapter.Protocol.SendEvent(new WatchpointEvent(WatchpointEvent.ReasonValue.Changed, watchpoint));
            }
        }

        internal void NotifyProgramBreakpointHit(DBID pendingId)
        {
            // The event carries the stored record unchanged; hits are not counted for program
            // breakpoints.
            if (_programBreakpoints.TryGetValue(pendingId, out ProgramBreakpoint programBreakPoint))
            {
                _adapter.Protocol.SendEvent(new ProgramBreakpointEvent(ProgramBreakpointEvent.ReasonValue.Changed, programBreakPoint));
            }
        }

        /// <summary>
        /// Writes the log message to the adapter's output and returns true when the stopped
        /// breakpoint is a source breakpoint with a log message. An empty message still counts. It
        /// returns false for every other breakpoint, so callers must not call this twice for one
        /// hit or the message is written twice.
        /// </summary>
        internal bool IsLogpoint(BreakpointInfo bpInfo)
        {
           if (_breakpoints.TryGetValue(bpInfo.PendingId, out DebugBreakpoint breakpoint))
           {
                var logMessage = breakpoint.LogMessage;
                if (logMessage != null)
                {
                    _adapter.OutputMessage(logMessage, true);
                    return true;
                }
           }
            return false;
        }
    }
}
