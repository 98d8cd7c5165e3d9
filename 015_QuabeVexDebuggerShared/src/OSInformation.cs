/*
 * Mirrors the native operating system and runtime description with Pack = 1, so sizes and offsets
 * follow declaration order without padding, and reordering any field changes what native code
 * reads.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct OSInformation
  {
    public COMP2X length;
    public byte osType;
    public COMP4X osVersion;
    public byte dbcsSupport;
    public byte charCoding;
    public COMP2X countryId;
    public COMP2X codePage;
    public byte processType;
    public COMP4X rtsCapabilities;
    public COMP2X product;
    public COMP2X productVersion;
    public COMP2X productRevision;
    public COMP2X productSP;
    public COMP2X fixPack;
  };
}
