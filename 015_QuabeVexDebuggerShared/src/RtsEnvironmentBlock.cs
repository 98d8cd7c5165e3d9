using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// For someone mixing managed and native: LayoutKind.Sequential, CharSet = CharSet.Ansi. In native route, this is the following: unsigned long Size; char rtsBlock [MF_RTS_ENVIRONMENT_BLOCK_SIZE];
    /// Structure paramater, which must be marshalled correctly across the interop boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
  [ComVisible(false)]
  public struct RtsEnvironmentBlock
  {
    /// <summary>
    /// Byte count of the block. The text after it is fixed at 120 characters.
    /// </summary>
    public COMP4X Size;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 120)]
    public string rtsBlock;
  };
}
