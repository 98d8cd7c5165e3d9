/*
 * Mirrors the native pending-breakpoint record; Size = 44 makes the marshalled struct at least 44
 * bytes, and Pack = 1 keeps the fields in declaration order without padding.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 44)]
  [ComVisible(false)]
  public struct PendingBPContext
  {
    public PTR64 progName;
    public COMP4X rowNum;
    public COMP4X colNum;
    public byte enabledFlag;
    public byte locationStyle;
    public byte filler1;
    public byte filler2;
    public COMP4X passCountStyle;
    public COMP4X passCount;
    public DBID threadIdFilter;
    public DBID processIdFilter;

  }
}
