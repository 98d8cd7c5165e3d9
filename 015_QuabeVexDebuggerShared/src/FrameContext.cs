/*
 * Byte-packed struct describing one stack frame: frame id, pointers to file, program and paragraph
 * names, position, address, level and statement, plus an embedded expression context. Sequential
 * layout makes field order the memory order, so reordering fields changes the layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    // FrameContext
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct FrameContext
    {
        public DBID frameId;

        public PTR64 sourceFileName;
        public PTR64 programName;
        public PTR64 paraName;

        public COMP4X lineNumber;
        public COMP4X startCol;
        public COMP4X endCol;

        public PTR64 address;
        public COMP4X frameLevel;
        public COMP4X statementId;

        public CobolExpressionContext cobolExpressionContext;

        public byte programType;   // cobol
        public byte systemProgramType; // program|method|function
    }
}
