using System.Collections.Generic;
using System.Collections.ObjectModel;
using QuabeVex.Debugger.Shared;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// A data breakpoint as the client configured it. PendingId is the stable id reported back, and
    /// each bound id is one debugger-side binding.
    /// </summary>
    public class ConfiguredDataBreakpoint
    {
        /// <summary>
        /// Guarded by _boundIdsLock, since bindings can be added and removed from several threads.
        /// </summary>
        readonly List<DBID> _boundIds = new List<DBID>();
        readonly object _boundIdsLock = new object();

        public string DataId { get; set; }

        public DBID PendingId { get; }

        public bool Verified { get; set; }

        public string Message { get; set; }

        public uint Size { get; set; }

        public ConfiguredDataBreakpoint(DBID pendingId)
        {
            PendingId = pendingId;
        }

        public ReadOnlyCollection<DBID> BoundIds
        {
            get
            {
                lock (_boundIdsLock)
                {
                    // This is a read-only snapshot, so later changes do not show through
                    // it.
                    return new List<DBID>(_boundIds).AsReadOnly();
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

        public void AddBoundId(DBID id)
        {
            lock (_boundIdsLock)
            {
                _boundIds.Add(id);
            }
        }

        public bool RemoveBoundId(DBID id)
        {
            lock (_boundIdsLock)
            {
                return _boundIds.Remove(id);
            }
        }

        public Breakpoint AsProtocolObject()
        {
            var body = new Breakpoint()
            {
                // Don't clear the ID here, otherwise the VSCode client won't send back
                // calls to setDataBreakpoints in certain situations, e.g. if the user
                // disables then re-enables a RD breakpoint.
                // See https://github.com/microsoft/vscode/issues/103067 for more details.
                Id = PendingId.Reference,
                Message = Message,
                Verified = _boundIds.Count > 0
            };
            return body;
        }
    }
}
