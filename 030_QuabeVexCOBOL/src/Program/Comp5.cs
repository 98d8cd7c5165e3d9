namespace QuabeVex.COBOL.Program
{
    using System;
    using System.Runtime.CompilerServices;

    // Helper class to handle COMP-5 byte array conversions
    [CLSCompliant(false)]
    public class Comp5
    {
        /// <summary>
        /// Load a 32-bit unsigned int from the source buffer
        /// </summary>
        public static uint Load32bitU(byte[] src, int soff, int slen)
        {
            // On a big-endian machine the native order is the layout CompX reads, so the work is
            // handed over unchanged.
            if (!BitConverter.IsLittleEndian)
            {
                // Comp5 is not big-endian, so use same routine as USAGE BINARY
                return CompX.Load32bitU(src, soff, slen);
            }

            // The field is little-endian, so reading starts at its last byte, the most significant
            // one, and walks back toward soff. slen must be at least 1, because the first byte is
            // read before the loop test. Example: bytes 34 12 give 0x12, then 0x1234.
            soff += slen;
            uint b = src[--soff];
            while (--slen > 0)
            {
                // After the shift the low 8 bits are zero, so adding the byte just fills them.
                // With slen above 4 the high-order bytes are shifted out and only the four
                // lowest-order bytes remain.
                b = (b << 8) + src[--soff];
            }

            return b;
        }

        /// <summary>
        /// Load a 32-bit signed int from the source buffer
        /// </summary>
        public static int Load32bitS(byte[] src, int soff, int slen)
        {
            if (!BitConverter.IsLittleEndian)
            {
                // Comp5 is not big-endian, so use same routine as USAGE BINARY
                return CompX.Load32bitS(src, soff, slen);
            }

            soff += slen;
            // The sbyte cast sign-extends the most significant byte, so a negative field stays
            // negative once the other bytes are appended. Example: FE FF gives -1, then (-1 << 8)
            // + 0xFE = -2.
            int b = (sbyte)src[--soff];
            while (--slen > 0)
            {
                b = (b << 8) + src[--soff];
            }

            return b;
        }

        /// <summary>
        /// Load a 16-bit unsigned int from the source buffer
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ushort Load16bit(byte[] src, int soff) => BitConverter.IsLittleEndian
            ? System.Buffers.Binary.BinaryPrimitives.ReadUInt16LittleEndian(src.AsSpan(soff, 2))
            : System.Buffers.Binary.BinaryPrimitives.ReadUInt16BigEndian(src.AsSpan(soff, 2));

        /// <summary>
        /// Load a 32-bit unsigned int from the source buffer
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static uint Load32bit(byte[] src, int soff) => BitConverter.IsLittleEndian
            ? System.Buffers.Binary.BinaryPrimitives.ReadUInt32LittleEndian(src.AsSpan(soff, 4))
            : System.Buffers.Binary.BinaryPrimitives.ReadUInt32BigEndian(src.AsSpan(soff, 4));

        /// <summary>
        /// Load a 64-bit unsigned int from the source buffer
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ulong Load64bit(byte[] src, int soff) => BitConverter.IsLittleEndian
            ? System.Buffers.Binary.BinaryPrimitives.ReadUInt64LittleEndian(src.AsSpan(soff, 8))
            : System.Buffers.Binary.BinaryPrimitives.ReadUInt64BigEndian(src.AsSpan(soff, 8));

        /// <summary>
        /// Load a 16-bit signed int from the source buffer
        /// </summary>
        public static short Load16bitS(byte[] src, int soff) => BitConverter.IsLittleEndian
            ? System.Buffers.Binary.BinaryPrimitives.ReadInt16LittleEndian(src.AsSpan(soff, 2))
            : System.Buffers.Binary.BinaryPrimitives.ReadInt16BigEndian(src.AsSpan(soff, 2));

        /// <summary>
        /// Load a 32-bit signed int from the source buffer
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int Load32bitS(byte[] src, int soff) => BitConverter.IsLittleEndian
            ? System.Buffers.Binary.BinaryPrimitives.ReadInt32LittleEndian(src.AsSpan(soff, 4))
            : System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(src.AsSpan(soff, 4));

        /// <summary>
        /// Load a 32-bit signed int from the source buffer
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int Load32bit4(byte[] src, int soff) => BitConverter.IsLittleEndian
            ? System.Buffers.Binary.BinaryPrimitives.ReadInt32LittleEndian(src.AsSpan(soff, 4))
            : System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(src.AsSpan(soff, 4));

        /// <summary>
        /// Load a 64-bit signed int from the source buffer
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static long Load64bitS(byte[] src, int soff) => BitConverter.IsLittleEndian
            ? System.Buffers.Binary.BinaryPrimitives.ReadInt64LittleEndian(src.AsSpan(soff, 8))
            : System.Buffers.Binary.BinaryPrimitives.ReadInt64BigEndian(src.AsSpan(soff, 8));

        /// <summary>
        /// Load a 64-bit unsigned int from the source buffer
        /// </summary>
        public static ulong Load64bitU(byte[] src, int soff, int slen)
        {
            if (!BitConverter.IsLittleEndian)
            {
                // Comp5 is not big-endian, so use same routine as USAGE BINARY
                return CompX.Load64bitU(src, soff, slen);
            }

            // Same backward little-endian walk as Load32bitU: slen must be at least 1, and past 8
            // bytes only the eight lowest-order bytes remain.
            soff += slen;
            ulong b = src[--soff];
            while (--slen > 0)
            {
                b = (b << 8) + src[--soff];
            }

            return b;
        }

        /// <summary>
        /// Load a 64-bit signed int from the source buffer
        /// </summary>
        public static long Load64bitS(byte[] src, int soff, int slen)
        {
            if (!BitConverter.IsLittleEndian)
            {
                // Comp5 is not big-endian, so use same routine as USAGE BINARY
                return CompX.Load64bitS(src, soff, slen);
            }

            soff += slen;
            // Sign-extends the top byte into all 64 bits, so FE FF still yields -2.
            long b = (sbyte)src[--soff];
            while (--slen > 0)
            {
                b = (b << 8) + src[--soff];
            }

            return b;
        }

        /// <summary>
        /// Store a 32-bit unsigned int to the target buffer
        /// </summary>
        public static void Store32bitU(uint val, byte[] tgt, int toff, int tlen)
        {
            if (BitConverter.IsLittleEndian)
            {
                // Writes the least significant byte first, tlen bytes in all, and tlen 0 writes
                // nothing. Bytes of val that do not fit in tlen are dropped without notice. Past 4
                // bytes the shifts leave zero, so the extra bytes are written as 00.
                while (--tlen >= 0)
                {
                    tgt[toff++] = (byte)val;
                    val >>= 8;
                }
            }
            else
            {
                // Native order here matches the CompX layout, with the most significant byte
                // written first.
                CompX.Store32bitU(val, tgt, toff, tlen);
            }
        }

        /// <summary>
        /// Store a 32-bit signed int to the target buffer
        /// </summary>
        public static void Store32bitS(int val, byte[] tgt, int toff, int tlen)
        {
            if (BitConverter.IsLittleEndian)
            {
                // The shift is arithmetic, so a negative value fills the high bytes with FF.
                // Example: -2 in 3 bytes is stored FE FF FF.
                while (--tlen >= 0)
                {
                    tgt[toff++] = (byte)val;
                    val >>= 8;
                }
            }
            else
            {
                CompX.Store32bitS(val, tgt, toff, tlen);
            }
        }

        /// <summary>
        /// Store a 16-bit int to the target buffer
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void Store16bit(short val, byte[] tgt, int toff)
        {
            // Fixed 2-byte field in native order. AsSpan throws ArgumentOutOfRangeException if the
            // two bytes do not fit after toff.
            if (BitConverter.IsLittleEndian)
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt16LittleEndian(tgt.AsSpan(toff, 2), val);
            }
            else
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt16BigEndian(tgt.AsSpan(toff, 2), val);
            }
        }

        /// <summary>
        /// Store the low 16 bits of an int (the compiler passes a MOVE's int result unnarrowed).
        /// </summary>
        public static void Store16bit(int val, byte[] tgt, int toff)
        {
            Store16bit(unchecked((short)val), tgt, toff);
        }

        /// <summary>
        /// Store a 32-bit int to the target buffer
        /// </summary>
        public static void Store32bit(int val, byte[] tgt, int toff)
        {
            if (BitConverter.IsLittleEndian)
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(tgt.AsSpan(toff, 4), val);
            }
            else
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(tgt.AsSpan(toff, 4), val);
            }
        }

        /// <summary>
        /// Writes the same four native-order bytes as Store32bit.
        /// </summary>
        public static void Store32bit4(int val, byte[] tgt, int toff)
        {
            if (BitConverter.IsLittleEndian)
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt32LittleEndian(tgt.AsSpan(toff, 4), val);
            }
            else
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(tgt.AsSpan(toff, 4), val);
            }
        }

        /// <summary>
        /// Store a 64-bit unsigned value (the same 8 bytes as its long pattern).
        /// </summary>
        public static void Store64bit(ulong val, byte[] tgt, int toff)
        {
            Store64bit(unchecked((long)val), tgt, toff);
        }

        /// <summary>
        /// Store a 64-bit int to the target buffer
        /// </summary>
        public static void Store64bit(long val, byte[] tgt, int toff)
        {
            if (BitConverter.IsLittleEndian)
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt64LittleEndian(tgt.AsSpan(toff, 8), val);
            }
            else
            {
                System.Buffers.Binary.BinaryPrimitives.WriteInt64BigEndian(tgt.AsSpan(toff, 8), val);
            }
        }

        /// <summary>
        /// Store a 64-bit unsigned int to the target buffer
        /// </summary>
        public static void Store64bitU(ulong val, byte[] tgt, int toff, int tlen)
        {
            if (BitConverter.IsLittleEndian)
            {
                // Same low-byte-first loop as Store32bitU. Bytes of val past tlen are dropped, and
                // past 8 bytes zeros are written.
                while (--tlen >= 0)
                {
                    tgt[toff++] = (byte)val;
                    val >>= 8;
                }
            }
            else
            {
                CompX.Store64bitU(val, tgt, toff, tlen);
            }
        }

        /// <summary>
        /// Store a 64-bit signed int to the target buffer
        /// </summary>
        public static void Store64bitS(long val, byte[] tgt, int toff, int tlen)
        {
            if (BitConverter.IsLittleEndian)
            {
                // Arithmetic shift again, so a negative value written past 8 bytes is padded with
                // FF.
                while (--tlen >= 0)
                {
                    tgt[toff++] = (byte)val;
                    val >>= 8;
                }
            }
            else
            {
                CompX.Store64bitS(val, tgt, toff, tlen);
            }
        }
    }
}
