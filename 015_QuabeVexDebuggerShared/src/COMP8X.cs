/*
 * Stores the value in one ulong whose bytes are kept in reversed order, so that on a little-endian
 * host its memory holds the big-endian form the engine exchanges.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// A COBOL PIC X(8) COMP-X item as the engine exchanges it: 8 bytes, unsigned, big-endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct COMP8X
    {
        private ulong _bigEndian;

        public static int Size()
        {
            return 8;
        }

        public ulong ToUInt64()
        {
            // Each pass moves the lowest byte of v into r from the top down, reversing the order:
            // a stored 0x0100000000000000 gives 1, and SetInt64(1) stores that same pattern.
            ulong v = _bigEndian, r = 0;
            for (int i = 0; i < 8; i++, v >>= 8)
                r = (r << 8) | (v & 0xFF);
            return r;
        }

        public long ToInt64()
        {
            return (long)ToUInt64();
        }

        public void SetInt64(ulong value)
        {
            ulong r = 0;
            for (int i = 0; i < 8; i++, value >>= 8)
                r = (r << 8) | (value & 0xFF);
            _bigEndian = r;
        }

        public override string ToString()
        {
            return ToUInt64().ToString();
        }
    }
}
