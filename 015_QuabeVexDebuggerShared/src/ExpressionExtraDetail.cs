/*
 * Four bytes in a fixed 4-byte packed struct, running from detailByte4 at offset 0 down to
 * detailByte1 at offset 3.
 */
namespace QuabeVex.Debugger.Shared
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 4)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public struct ExpressionExtraDetail
    {
        public byte detailByte4;
        public byte detailByte3;
        public byte detailByte2;
        public byte detailByte1;
    }
}
