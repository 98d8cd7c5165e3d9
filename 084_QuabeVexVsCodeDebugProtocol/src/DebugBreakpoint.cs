/*
 * Pairs a protocol Breakpoint with its condition, hit condition and log message, and keeps a list
 * of bound ids behind a private lock so that adds, removes and reads from different threads do not
 * interleave. The pending id is not stored here but in Breakpoint.Id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using QuabeVex.Debugger.Shared;
using QuabeVex.VsCodeDebugProtocol.Shared;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol
{
    public class DebugBreakpoint
    {
        private List<DBID> _boundIds;
        private object _boundIdsLock;

        public DBID PendingId
        {
            // If Breakpoint.Id is unset, GetValueOrDefault yields 0, so the result is
            // DBID.FromReference(0).
            get { return DBID.FromReference(Breakpoint.Id.GetValueOrDefault()); }
            set { Breakpoint.Id = value.Reference; }
        }

        public ReadOnlyCollection<DBID> BoundIds
        {
            // The wrapper reads a copy taken under the lock, so later adds and removes
            // do not show through it.
            get { lock (_boundIdsLock) return new List<DBID>(_boundIds).AsReadOnly(); }
        }

        public int BoundIdCount
        {
            get { lock (_boundIdsLock) return _boundIds.Count; }
        }

        public DebugBreakpoint()
        {
            Breakpoint = new Breakpoint();
            _boundIds = new List<DBID>();
            _boundIdsLock = new object();
        }

        public Breakpoint Breakpoint { get; }
        public string Condition { get; internal set; }
        public string HitCondition { get; internal set; }
        public string LogMessage { get; internal set; }

        /// <summary>
        /// The same id can be added twice; nothing checks for duplicates.
        /// </summary>
        public void AddBoundId(DBID id)
        {
            lock (_boundIdsLock)
                _boundIds.Add(id);
        }

        /// <summary>
        /// Removes only the first matching entry and returns false when the id is absent.
        /// </summary>
        public bool RemoveBoundId(DBID id)
        {
            lock (_boundIdsLock)
                return _boundIds.Remove(id);
        }
    }
}
