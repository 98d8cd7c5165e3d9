/*
 * Mirrors a native data-query record with Pack = 1 and two fixed-size inline buffers.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct OpStructure
  {
    public long dataAddress64;
    public COMP4X dataOffset;
    public COMP4X dataLength;
    public COMP4X dataRMOffset;
    public COMP4X dataRMLength;
    public COMP2X subscripts;
    public byte queryType;
    public byte refModFlag;
    public byte normalizedLength;
    public byte queryCharset;
    public COMP2X filler;
    /// <summary>
    /// ByValArray with SizeConst 16 embeds exactly 16 SubscriptEntry values; an array of any other
    /// length fails to marshal.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public SubscriptEntry[] subscriptEntry;
    /// <summary>
    /// ByValTStr keeps 49 characters including the terminating null, so at most 48 characters of
    /// normalizedData survive.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
    public string normalizedData;
  };
}
