using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// A record of a pending signal breakpoint that will be resolved
    /// </summary>
    public class SignalBreakpoint
    {
        /// <summary>
        /// The lock covers every read and write of the bound ids, since binding may be reported off
        /// the request thread.
        /// </summary>
        readonly List<DBID> _boundIds = new List<DBID>();
        readonly object _boundIdsLock = new object();

        public SignalBreakpoint(DBID pendingId, SignalHandlingBehavior behaviour)
        {
            PendingId = pendingId;
            Behaviour = behaviour;
        }

        public DBID PendingId
        {
            get; private set;
        }

        /// <summary>
        /// The IDs that will be resolved as the breakpoint is loaded
        /// </summary>
        public ReadOnlyCollection<DBID> BoundIds
        {
            get
            {
                lock (_boundIdsLock)
                { 
                   // The read-only view wraps a copy taken under the lock, so it is a snapshot and does
                   // not change after the lock is released.
                   return _boundIds.ToList().AsReadOnly();
                }
            }
        }

        public int BoundIdCount
        {
            get
            {
                lock (_boundIdsLock)
                {
                    return _boundIds.Count;
                }
            }
        }

        /// <summary>
        /// Add a new BoundId for this pending breakpoint
        /// </summary>
        /// <param name="id"></param>
        public void AddBoundId(DBID id)
        {
            lock (_boundIdsLock)
            {
                _boundIds.Add(id);
            }
        }

        /// <summary>
        /// Removes the given bound id from this breakpoint
        /// </summary>
        /// <param name="id"></param>
        /// <returns>True if found and removed; false if not found</returns>
        public bool RemoveBoundId(DBID id)
        {
            lock (_boundIdsLock)
            {
                return _boundIds.Remove(id);
            }
        }

        /// <summary>
        /// The signal handling behaviour of this breakpoint
        /// </summary>
        public SignalHandlingBehavior Behaviour
        {
            get;
            set;
        }
    }
}
