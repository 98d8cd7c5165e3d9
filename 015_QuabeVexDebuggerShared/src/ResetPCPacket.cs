/*
 * Mirrors a packed native record holding program and instance ids, a pc value, a segment and a
 * perform level.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct ResetPCPacket
  {
    public DBID progId;
    public DBID instanceId;
    public COMP4X pc;
    public byte segment;
    public COMP2X performLevel;
  };
}
