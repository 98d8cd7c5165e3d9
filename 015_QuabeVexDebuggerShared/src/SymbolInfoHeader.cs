/*
 * Holds two packed COMP2X fields, a message code and a symbol length, with no padding.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct SymbolInfoHeader
  {
    public COMP2X messageCode;
    public COMP2X symbolLength;
  }
}
