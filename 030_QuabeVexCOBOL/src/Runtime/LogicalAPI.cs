/*
 * Applies bitwise operations byte by byte to COBOL data areas. Each method walks length bytes from
 * offset 0 and writes the result back into tgt in place; src is only read. Every method returns 0,
 * and a length of 0 leaves tgt unchanged.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant(false)]
    [Callable]
    public class LogicalAPI
    {
        [Callable]
        public static Int32 CBL_NOT(Reference tgt, UInt32 length)
        {
            for (int i = 0; i < length; ++i)
            {
                // The ~ operator works on an int, so the cast keeps only the low 8 bits: 0x0F
                // becomes 0xF0.
                tgt[i] = (byte)~tgt[i];
            }

            return 0;
        }

        [Callable]
        public static Int32 CBL_AND(Reference src, Reference tgt, UInt32 length)
        {
            for (int i = 0; i < length; ++i)
            {
                tgt[i] = (byte)(src[i] & tgt[i]);
            }

            return 0;
        }

        [Callable]
        public static Int32 CBL_OR(Reference src, Reference tgt, UInt32 length)
        {
            for (int i = 0; i < length; ++i)
            {
                tgt[i] = (byte)(src[i] | tgt[i]);
            }

            return 0;
        }

        [Callable]
        public static Int32 CBL_EQ(Reference src, Reference tgt, UInt32 length)
        {
            for (int i = 0; i < length; ++i)
            {
                // Bits where src and tgt agree become 1; for example, src 0x0F and tgt 0x05 give
                // an XOR of 0x0A, then 0xF5.
                tgt[i] = (byte)~(src[i] ^ tgt[i]);
            }

            return 0;
        }

        [Callable]
        public static Int32 CBL_XOR(Reference src, Reference tgt, UInt32 length)
        {
            for (int i = 0; i < length; ++i)
            {
                tgt[i] = (byte)(src[i] ^ tgt[i]);
            }

            return 0;
        }

        [Callable]
        public static Int32 CBL_IMP(Reference src, Reference tgt, UInt32 length)
        {
            for (int i = 0; i < length; ++i)
            {
                // A result bit is 0 only where src has 1 and tgt has 0; for example, src 0x0F and
                // tgt 0x05 give 0xF0 | 0x05 = 0xF5.
                tgt[i] = (byte)(~src[i] | tgt[i]);
            }

            return 0;
        }
    }
}
