/*
 * Wraps one COMP4X bound; OpStructure embeds sixteen of these inline.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct SubscriptEntry
    {
        public COMP4X bound;
    }
}
