using System;

namespace QuabeVex.COBOL.Tracing {

    /// <summary>
    /// A structure defining a pointer item in a trace message.
    /// </summary>
    public struct TracePointer {
        /// <summary>
        /// Data buffer.
        /// </summary>
        public byte[] Bytes;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='ptr'>The pointer to trace</param>
        /// <param name='ptrSize'>The size of the pointer (4 or 8 bytes)</param>
        public TracePointer(IntPtr ptr, int ptrSize) {
            // The pointer is always written most significant byte first, whatever the host byte
            // order.
            ulong v = (ulong)ptr.ToInt64();
            // Any size other than 4 is treated as 8; with size 4 only the low 32 bits of the
            // address are kept.
            if (ptrSize == 4) {
                Bytes = new byte[4];
                Bytes[3] = (byte)v;
                Bytes[2] = (byte)(v >> 8);
                Bytes[1] = (byte)(v >> 16);
                Bytes[0] = (byte)(v >> 24);
            }
            else {
                Bytes = new byte[8];
                Bytes[7] = (byte)v;
                Bytes[6] = (byte)(v >> 8);
                Bytes[5] = (byte)(v >> 16);
                Bytes[4] = (byte)(v >> 24);
                Bytes[3] = (byte)(v >> 32);
                Bytes[2] = (byte)(v >> 40);
                Bytes[1] = (byte)(v >> 48);
                Bytes[0] = (byte)(v >> 56);
            }
        }
    }
}
