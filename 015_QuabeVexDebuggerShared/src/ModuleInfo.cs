/*
 * Mirrors two native module records with Pack = 1, so declaration order sets every marshalled
 * offset.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct ModuleInfo
  {
    public byte loaded;
    public byte isUserCode;
    public byte isSystem;
    public byte filler;
    public PTR64 name;
    public COMP4X size;
    public COMP4X date;
    public COMP4X time;
    public PTR64 searchInfo;
    public COMP4X searchSize;
    public DBID moduleId;
  }

  /// <summary>
  /// ModuleInfo3 repeats every ModuleInfo field in the same order and appends sourceName, so the
  /// shared prefix keeps identical offsets; unlike ModuleInfo, it has no ComVisible(false).
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ModuleInfo3
{
    public byte loaded;
    public byte isUserCode;
    public byte isSystem;
    public byte filler;
    public PTR64 name;
    public COMP4X size;
    public COMP4X date;
    public COMP4X time;
    public PTR64 searchInfo;
    public COMP4X searchSize;
    public DBID moduleId;
    public PTR64 sourceName;
}
}
