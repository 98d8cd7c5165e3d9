namespace QuabeVex.COBOL.Program
{
    using System.Runtime.CompilerServices;
    using System.Buffers;
    using System.Buffers.Binary;
    
    using System;

    // Helper class to handle COMP-X/COMP-5 byte array conversions
    [CLSCompliant(false)]
    public class CompX
    {
        private const MethodImplOptions AggressiveInlining = MethodImplOptions.AggressiveInlining;

        /// <summary>
        /// Swap endian
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static ushort CompXSwap(ushort value)
        {
            // On a big-endian machine the value already has big-endian layout and is returned as
            // is. Applying the swap twice gives back the original on either kind of machine.
            if (!BitConverter.IsLittleEndian)
            {
                return value;
            }

            // Example: 0x1234 becomes 0x3412.
            return BinaryPrimitives.ReverseEndianness(value);
        }
        
        /// <summary>
        /// Swap endian
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static uint CompXSwap(uint value)
        {
            if (!BitConverter.IsLittleEndian)
            {
                return value;
            }

            return BinaryPrimitives.ReverseEndianness(value);
        }
        
        /// <summary>
        /// Swap endian
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static ulong CompXSwap(ulong value)
        {
            if (!BitConverter.IsLittleEndian)
            {
                return value;
            }

            return BinaryPrimitives.ReverseEndianness(value);
        }

        /// <summary>
        /// Load a 32-bit unsigned int from the source buffer
        /// </summary>
        public static uint Load32bitU(byte[] src, int soff, int slen)
        {
            // Big-endian: the most significant byte comes first. slen 0 returns 0 without reading.
            // Past 4 bytes, only the last four read remain. Example: 01 02 03 gives 0x010203.
            uint b = 0;
            while (--slen >= 0)
            {
                b = (b << 8) + src[soff++];
            }

            return b;
        }

        /// <summary>
        /// Load a 32-bit signed int from the source buffer
        /// </summary>
        public static int Load32bitS(byte[] src, int soff, int slen)
        {
            // Seeds every bit with the sign of the first byte, so the bits above the field stay 1
            // for a negative field after the shifts. src[soff] is read even when slen is 0, and
            // the result is then 0 or -1. Example: FF FE gives -1, then -2.
            int b = src[soff] < 0x80 ? 0 : -1;
            while (--slen >= 0)
            {
                b = (b << 8) + src[soff++];
            }

            return b;
        }

        /// <summary>
        /// Load a 16-bit unsigned int from the source buffer
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static ushort Load16bit(byte[] src, int soff) => BinaryPrimitives.ReadUInt16BigEndian(src.AsSpan(soff, 2));

        /// <summary>
        /// Load a 32-bit unsigned int from the source buffer
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static uint Load32bit(byte[] src, int soff) => BinaryPrimitives.ReadUInt32BigEndian(src.AsSpan(soff, 4));

        /// <summary>
        /// Load a 64-bit unsigned int from the source buffer
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static ulong Load64bit(byte[] src, int soff) => BinaryPrimitives.ReadUInt64BigEndian(src.AsSpan(soff, 8));

        /// <summary>
        /// Load a 16-bit signed int from the source buffer
        /// </summary>
        public static short Load16bitS(byte[] src, int soff) => BinaryPrimitives.ReadInt16BigEndian(src.AsSpan(soff, 2));

        /// <summary>
        /// Load a 32-bit signed int from the source buffer
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static int Load32bitS(byte[] src, int soff) => BinaryPrimitives.ReadInt32BigEndian(src.AsSpan(soff, 4));

        /// <summary>
        /// Load a 64-bit signed int from the source buffer
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static long Load64bitS(byte[] src, int soff) => BinaryPrimitives.ReadInt64BigEndian(src.AsSpan(soff, 8));

        /// <summary>
        /// Load a 64-bit unsigned int from the source buffer
        /// </summary>
        public static ulong Load64bitU(byte[] src, int soff, int slen)
        {
            // Same as Load32bitU in 64 bits. Past 8 bytes, only the last eight read remain.
            ulong b = 0;
            while (--slen >= 0)
            {
                b = (b << 8) + src[soff++];
            }

            return b;
        }

        /// <summary>
        /// Load a 64-bit signed int from the source buffer
        /// </summary>
        public static long Load64bitS(byte[] src, int soff, int slen)
        {
            // Same sign seed as Load32bitS, widened to 64 bits.
            long b = src[soff] < 0x80 ? 0 : -1;
            while (--slen >= 0)
            {
                b = (b << 8) + src[soff++];
            }

            return b;
        }

        /// <summary>
        /// Store a 32-bit unsigned int to the target buffer
        /// </summary>
        public static void Store32bitU(uint val, byte[] tgt, int toff, int tlen)
        {
            // Starts past the end and writes backward, so the least significant byte lands last.
            // Example: 0x010203 with tlen 3 gives 01 02 03. Bytes of val that do not fit are
            // dropped.
            toff += tlen;
            while (--tlen >= 0)
            {
                tgt[--toff] = (byte)val;
                val >>= 8;
            }
        }

        /// <summary>
        /// Store a 32-bit signed int to the target buffer
        /// </summary>
        public static void Store32bitS(int val, byte[] tgt, int toff, int tlen)
        {
            // The shift is arithmetic, so a negative value fills the leading bytes with FF.
            // Example: -2 in 3 bytes gives FF FF FE.
            toff += tlen;
            while (--tlen >= 0)
            {
                tgt[--toff] = (byte)val;
                val >>= 8;
            }
        }

        /// <summary>
        /// Store a 16-bit int to the target buffer
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static void Store16bit(short val, byte[] tgt, int toff) => BinaryPrimitives.WriteInt16BigEndian(tgt.AsSpan(toff, 2), val);

        /// <summary>
        /// Store a 32-bit int to the target buffer
        /// </summary>
        public static void Store32bit(int val, byte[] tgt, int toff) => BinaryPrimitives.WriteInt32BigEndian(tgt.AsSpan(toff, 4), val);

        /// <summary>
        /// Store a 64-bit int to the target buffer
        /// </summary>
        public static void Store64bit(long val, byte[] tgt, int toff) => BinaryPrimitives.WriteInt64BigEndian(tgt.AsSpan(toff, 8), val);

        /// <summary>
        /// Store a 64-bit unsigned int to the target buffer
        /// </summary>
        public static void Store64bitU(ulong val, byte[] tgt, int toff, int tlen)
        {
            // Same backward write as Store32bitU. Past 8 bytes, the leading bytes are 00.
            toff += tlen;
            while (--tlen >= 0)
            {
                tgt[--toff] = (byte)val;
                val >>= 8;
            }
        }

        /// <summary>
        /// Store a 64-bit signed int to the target buffer
        /// </summary>
        public static void Store64bitS(long val, byte[] tgt, int toff, int tlen)
        {
            // Past 8 bytes, a negative value pads the leading bytes with FF.
            toff += tlen;
            while (--tlen >= 0)
            {
                tgt[--toff] = (byte)val;
                val >>= 8;
            }
        }
    }
}
