/*
 * Mirrors a native stack-frame record field for field; Pack = 1 removes padding, so the marshalled
 * offsets follow declaration order exactly, and any added, removed or reordered field shifts every
 * later one.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct FrameContext2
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
    public byte programType;
    public byte systemProgramType;
    public COMP2X filler;
    public PTR64 mainSourceName;
    public COMP4X sequenceNumber;
  };
}
