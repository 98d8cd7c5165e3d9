using System;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// COMP-3 (packed decimal) items: two digits a byte, the last nibble the sign (C positive,
    /// D negative, F unsigned). An item of n digits takes n / 2 + 1 bytes; with an even n the
    /// first nibble is a zero pad. The "6" methods are COMP-6: unsigned, no sign nibble,
    /// (n + 1) / 2 bytes. Stores truncate high-order digits to the picture size.
    /// </summary>
    [CLSCompliant(false)]
    public static class PackedDecimal
    {
        private const int SignPositive = 0x0C;
        private const int SignNegative = 0x0D;
        private const int SignUnsigned = 0x0F;

        private static long Load(byte[] src, int soff, int sdig)
        {
            int len = sdig / 2 + 1;
            long value = 0;
            // Nibbles before the sign: the pad nibble (if any) is zero, so it can be read too.
            for (int i = 0; i < len; i++)
            {
                byte b = src[soff + i];
                value = value * 10 + (b >> 4);
                if (i < len - 1)
                {
                    value = value * 10 + (b & 0x0F);
                }
            }
            int sign = src[soff + len - 1] & 0x0F;
            return (sign == SignNegative || sign == 0x0B) ? -value : value;
        }

        private static void Store(long value, byte[] tgt, int toff, int tdig, bool signed)
        {
            ulong v = value < 0 ? (ulong)(-value) : (ulong)value;
            Store(v, signed ? (value < 0 ? SignNegative : SignPositive) : SignUnsigned, tgt, toff, tdig);
        }

        private static void Store(ulong v, int sign, byte[] tgt, int toff, int tdig)
        {
            int len = tdig / 2 + 1;
            int nibbles = len * 2 - 1;
            ulong truncated = 0, scale = 1;
            for (int i = 0; i < tdig; i++)
            {
                truncated += (v % 10) * scale;
                v /= 10;
                scale *= 10;
            }
            if (truncated == 0 && sign == SignNegative)
            {
                sign = SignPositive;
            }
            int pos = toff + len - 1;
            tgt[pos] = (byte)(((int)(truncated % 10) << 4) | sign);
            truncated /= 10;
            for (int n = 2; n < nibbles; n += 2)
            {
                pos--;
                int low = (int)(truncated % 10);
                truncated /= 10;
                int high = (int)(truncated % 10);
                truncated /= 10;
                tgt[pos] = (byte)((high << 4) | low);
            }
            if ((tdig & 1) == 0)
            {
                // even digit count: the first nibble is the pad
                tgt[toff] &= 0x0F;
            }
        }

        public static int Load32bit(byte[] src, int soff, int sdig) { return (int)Load(src, soff, sdig); }
        public static long Load64bit(byte[] src, int soff, int sdig) { return Load(src, soff, sdig); }

        /// <summary>COMP-6: sdig digits, no sign nibble.</summary>
        public static long Load64bit6(byte[] src, int soff, int sdig)
        {
            long value = 0;
            int len = (sdig + 1) / 2;
            for (int i = 0; i < len; i++)
            {
                byte b = src[soff + i];
                value = value * 100 + (b >> 4) * 10 + (b & 0x0F);
            }
            return value;
        }

        public static void Store32bitS(int val, byte[] tgt, int toff, int tdig) { Store(val, tgt, toff, tdig, true); }
        public static void Store32bitU(uint val, byte[] tgt, int toff, int tdig) { Store(val, SignUnsigned, tgt, toff, tdig); }
        public static void Store32bitU(int val, byte[] tgt, int toff, int tdig) { Store(val, tgt, toff, tdig, false); }
        public static void Store64bitS(long val, byte[] tgt, int toff, int tdig) { Store(val, tgt, toff, tdig, true); }
        public static void Store64bitU(ulong val, byte[] tgt, int toff, int tdig) { Store(val, SignUnsigned, tgt, toff, tdig); }
        public static void Store64bitU(long val, byte[] tgt, int toff, int tdig) { Store(val, tgt, toff, tdig, false); }

        private static int Test(byte[] src, int soff, int sdig, Func<int, bool> signOk)
        {
            int len = sdig / 2 + 1;
            for (int i = 0; i < len; i++)
            {
                byte b = src[soff + i];
                if ((b >> 4) > 9) return 1;
                if (i < len - 1 && (b & 0x0F) > 9) return 1;
            }
            if ((sdig & 1) == 0 && (src[soff] >> 4) != 0) return 1;
            return signOk(src[soff + len - 1] & 0x0F) ? 0 : 1;
        }

        /// <summary>The Test methods return 0 when the item holds a valid packed number.</summary>
        public static int Test3S(byte[] src, int soff, int sdig) { return Test(src, soff, sdig, s => s == SignPositive || s == SignNegative || s == SignUnsigned); }
        public static int Test3U(byte[] src, int soff, int sdig) { return Test(src, soff, sdig, s => s == SignUnsigned || s == SignPositive); }
        /// <summary>X: any sign nibble A to F is accepted.</summary>
        public static int Test3SX(byte[] src, int soff, int sdig) { return Test(src, soff, sdig, s => s >= 0x0A); }
        public static int Test3UX(byte[] src, int soff, int sdig) { return Test(src, soff, sdig, s => s >= 0x0A); }
        /// <summary>Ncr: only C and D (signed) or F (unsigned).</summary>
        public static int Test3SNcr(byte[] src, int soff, int sdig) { return Test(src, soff, sdig, s => s == SignPositive || s == SignNegative); }
        public static int Test3UNcr(byte[] src, int soff, int sdig) { return Test(src, soff, sdig, s => s == SignUnsigned); }
    }
}
