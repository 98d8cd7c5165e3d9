/*
 * Reads a non-public Size property from a protocol DataBreakpoint by reflection and returns it as
 * uint.
 */
using System.Reflection;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

namespace QuabeVex.VsCodeDebugProtocol
{
    public static class DataBreakpointExtensions
    {
        public static uint GetSize(this DataBreakpoint dataBreakpoint)
        {
            // Returns 0 when the property is absent or its value is not an int.
            PropertyInfo info = typeof(DataBreakpoint).GetProperty("Size", BindingFlags.NonPublic | BindingFlags.Instance);
            if (info != null)
            {
                var v = info.GetValue(dataBreakpoint);
                if (v is int)
                {
                    // The cast is unchecked, so -1 becomes 4294967295.
                    return (uint)(int)v;
                }
            }
            return 0;
        }
    }
}
