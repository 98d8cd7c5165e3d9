/*
 * Empty reply body for the set-signal-breakpoints request, adding no fields.
 */
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol.Shared.Messages
{
    public class SetSignalBreakpointsResponse : ResponseBody
    {
    }
}
