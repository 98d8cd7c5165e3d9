/*
 * Packs, byte by byte in declared order, where a breakpoint was bound: ids, line and column range,
 * native pointers for file, address and data name, and two style bytes.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct BoundContext
    {
        public DBID parentPendingDBID;
        public COMP4X lineNumber;
        public COMP4X startCol;
        public COMP4X endCol;
        public DBID boundID;
        public PTR64 sourceFileName;
        public PTR64 address;
        public PTR64 dataName;
        public byte locationStyle; // see BreakpointLocationStyle enum
        public byte boundType;     // see BreakpointType enum
    }
}
