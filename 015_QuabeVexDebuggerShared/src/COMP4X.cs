/*
 * Keeps the value as four separate bytes in a packed sequential layout, so the struct's memory
 * matches the engine's big-endian order on any host; ToInt and SetInt convert, and ToIntPtr writes
 * the bytes straight to unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// A COBOL PIC X(4) COMP-X item as the engine exchanges it: 4 bytes, unsigned, big-endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComVisible(false)]
    public struct COMP4X
    {
        public byte byte1;
        public byte byte2;
        public byte byte3;
        public byte byte4;

        public static int Size()
        {
            return 4;
        }

        public uint ToInt()
        {
            // Bytes 00 00 01 02 give 256 + 2 = 258.
            return ((uint)byte1 << 24) | ((uint)byte2 << 16) | ((uint)byte3 << 8) | byte4;
        }

        public void SetInt(uint value)
        {
            byte1 = (byte)(value >> 24);
            byte2 = (byte)(value >> 16);
            byte3 = (byte)(value >> 8);
            byte4 = (byte)value;
        }

        /// <summary>
        /// The bytes go out in field order, so the target holds the big-endian form; it must have
        /// room for at least 4 bytes.
        /// </summary>
        public void ToIntPtr(IntPtr ptr)
        {
            Marshal.WriteByte(ptr, 0, byte1);
            Marshal.WriteByte(ptr, 1, byte2);
            Marshal.WriteByte(ptr, 2, byte3);
            Marshal.WriteByte(ptr, 3, byte4);
        }

        public override string ToString()
        {
            return ToInt().ToString();
        }
    }
}
