/*
 * Mirrors a packed native thread record: the OS thread id, a frame enumerator handle, and the
 * state and current-thread bytes.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct ThreadDetails
  {
    public long osThreadId;
    public DBID threadEnumFrame;
    public byte threadState;
    public byte threadCurrent;
  }
}
