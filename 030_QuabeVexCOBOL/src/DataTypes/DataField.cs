using System;
using System.Text;
using QuabeVex.COBOL.DataTypes.Util;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.DataTypes
{
    /// <summary>
    /// For internal use: a data item laid over a buffer (Bytes at Offset, FieldSize bytes) with
    /// the descriptor that tells how its bytes are read. Base of COBOLField and ExternalField.
    /// </summary>
    public abstract class DataField
    {
        /// <summary>Scaling of an integer item.</summary>
        public const int INTSCALING = 0;

        /// <summary>Digits that an unsigned binary item of n bytes holds in full (index n).</summary>
        public static readonly int[] uNinesize = { 0, 2, 4, 7, 9, 12, 14, 16, 19, 21, 24, 26, 28, 31, 33, 36, 38 };

        /// <summary>Digits that a signed binary item of n bytes holds in full (index n).</summary>
        public static readonly int[] sNinesize = { 0, 2, 4, 6, 9, 11, 14, 16, 18, 21, 23, 26, 28, 31, 33, 35, 38 };

        /// <summary>Bytes of a COMP-3 item with n digits (index n).</summary>
        public static readonly int[] c3bytes = BuildTable(d => d / 2 + 1);

        /// <summary>Bytes of a COMP-6 (unsigned packed, no sign nibble) item with n digits.</summary>
        public static readonly int[] c6bytes = BuildTable(d => (d + 1) / 2);

        /// <summary>Bytes of a signed binary (COMP) item with n digits.</summary>
        public static readonly int[] c4sbytes = BuildTable(d => BinaryBytes(sNinesize, d));

        /// <summary>Bytes of an unsigned binary (COMP) item with n digits.</summary>
        public static readonly int[] c4ubytes = BuildTable(d => BinaryBytes(uNinesize, d));

        internal FieldDesc Desc;

        /// <summary>The buffer that holds the item.</summary>
        public byte[] Bytes;

        /// <summary>Where the item starts in Bytes.</summary>
        public int Offset;

        /// <summary>Bytes the item takes (for external items, the size of the last conversion).</summary>
        public int FieldSize;

        private static int[] BuildTable(Func<int, int> size)
        {
            int[] table = new int[39];
            for (int d = 1; d < table.Length; d++)
            {
                table[d] = size(d);
            }
            return table;
        }

        private static int BinaryBytes(int[] ninesize, int digits)
        {
            int n = 1;
            while (n < ninesize.Length - 1 && ninesize[n] < digits)
            {
                n++;
            }
            return n;
        }

        public static byte[] GetUTF8Bytes(string value)
        {
            return Encoding.UTF8.GetBytes(value ?? string.Empty);
        }

        public static byte[] GetOEMBytes(string value)
        {
            return EncodingMF.OEM.GetBytes(value ?? string.Empty);
        }

        public static byte[] GetUTF16Bytes(string value)
        {
            return Encoding.Unicode.GetBytes(value ?? string.Empty);
        }
    }
}
