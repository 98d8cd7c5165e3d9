using System.Collections.Generic;
using QuabeVex.Debugger.Shared;


namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// A record of a breakpoint with a PL/I condition set against it
    /// </summary>
    public class PliConditionBreakpoint
    {
        /// <summary>
        /// The pending id stays fixed while BoundIds collects the ids bound for it, which start
        /// empty.
        /// </summary>
        public DBID PendingId
        {
            get; private set;
        }

        public List<DBID> BoundIds
        {
            get; private set;
        }

        public string Name
        {
            get; private set;
        }

        public PliConditionBreakpoint(DBID pendingId, string name)
        {
            PendingId = pendingId;
            Name = name;
            BoundIds = new List<DBID>();
        }
    }
}
