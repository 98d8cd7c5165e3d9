using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// A COBOL PIC X(2) COMP-X item as the engine exchanges it: 2 bytes, unsigned, big-endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct COMP2X
    {
        public byte byte1;
        public byte byte2;

        public static int Size()
        {
            return 2;
        }

        public ushort ToInt()
        {
            return (ushort)((byte1 << 8) | byte2);
        }

        public void SetInt(ushort value)
        {
            byte1 = (byte)(value >> 8);
            byte2 = (byte)value;
        }

        public override string ToString()
        {
            return ToInt().ToString();
        }
    }
}
