using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The values start at 1, so 0 is no defined reason.
    /// </summary>
    public enum BreakpointUnboundReason : byte
    {
        Deleted = 1,
        Unloaded = 2,
        // Names under which the debug adapter (084) reads these values.
        SymbolInformationUnloaded = Unloaded,
    }
}
