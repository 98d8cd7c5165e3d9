/*
 * Points into a byte buffer at a start index and reads or writes that buffer for trace output.
 * Constructors either wrap an existing array, optionally rebasing another reference's array, index
 * and encoding, or create a new array from an int, a long or an encoded string. The integer forms
 * store bytes in the machine's native order, the same order Get4Comp5 and Get8Comp5 read back. All
 * access is relative to Index, and GetString decodes with the stored encoding.
 */
using System.Text;

namespace QuabeVex.COBOL.Tracing {

    /// <summary>
    /// A structure defining a data item in a trace message.
    /// </summary>
    public struct TraceReference {
        /// <summary>
        /// Start of data in the data buffer.
        /// </summary>
        public int Index;
        /// <summary>
        /// Data buffer.
        /// </summary>
        public byte[] Bytes;
        /// <summary>
        /// Read only by GetString. Constructors without an encoding argument use
        /// EncodingMF.Default, and the rebasing constructor inherits the source reference's
        /// encoding.
        /// </summary>
        private Encoding encoding;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='data'>Data buffer</param>
        /// <param name='offset'>Start offset</param>
        public TraceReference(byte[] data, int offset) {
            // The array is shared, not copied, so writes through the indexer are seen by every
            // holder of the same array.
            Bytes = data;
            Index = offset;
            encoding = QuabeVex.COBOL.Runtime.Common.EncodingMF.Default;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='item'>Data </param>
        /// <param name='offset'>Start offset</param>
        public TraceReference(TraceReference item, int offset) {
            Bytes = item.Bytes;
            // Offsets add up: a reference at Index 4 rebased by 6 starts at 10 in the same array.
            Index = item.Index + offset;
            encoding = item.encoding;
        }

        /// <summary>
        /// Constructor.
        /// Constructs a 4-byte integer value.
        /// </summary>
        /// <param name='val'>value</param>
        public TraceReference(int val) {
            Bytes = new byte[4];
            Index = 0;
            encoding = QuabeVex.COBOL.Runtime.Common.EncodingMF.Default;

            // Native byte order: on a little-endian machine 0x01020304 is stored as 04 03 02 01,
            // and Get4Comp5(0) on this reference returns 0x01020304 again.
            if (System.BitConverter.IsLittleEndian) {
                Bytes[0] = (byte)(val);
                Bytes[1] = (byte)(val >> 8);
                Bytes[2] = (byte)(val >> 16);
                Bytes[3] = (byte)(val >> 24);
            }
            else {
                Bytes[3] = (byte)(val);
                Bytes[2] = (byte)(val >> 8);
                Bytes[1] = (byte)(val >> 16);
                Bytes[0] = (byte)(val >> 24);
            }
        }

        /// <summary>
        /// Constructor.
        /// Constructs a 8-byte integer value.
        /// </summary>
        /// <param name='val'>value</param>
        public TraceReference(long val) {
            Bytes = new byte[8];
            Index = 0;
            encoding = QuabeVex.COBOL.Runtime.Common.EncodingMF.Default;

            // The long is split into 32-bit halves: the low half comes from the truncating cast
            // and the high half from val >> 32. For -1 both halves are 0xFFFFFFFF, so all eight
            // bytes become 0xFF.
            uint uval = (uint)val;

            if (System.BitConverter.IsLittleEndian) {
                Bytes[0] = (byte)(uval);
                Bytes[1] = (byte)(uval >> 8);
                Bytes[2] = (byte)(uval >> 16);
                Bytes[3] = (byte)(uval >> 24);

                uval = (uint)(val >> 32);
                Bytes[4] = (byte)(uval);
                Bytes[5] = (byte)(uval >> 8);
                Bytes[6] = (byte)(uval >> 16);
                Bytes[7] = (byte)(uval >> 24);
            }
            else {
                Bytes[7] = (byte)(uval);
                Bytes[6] = (byte)(uval >> 8);
                Bytes[5] = (byte)(uval >> 16);
                Bytes[4] = (byte)(uval >> 24);

                uval = (uint)(val >> 32);
                Bytes[3] = (byte)(uval);
                Bytes[2] = (byte)(uval >> 8);
                Bytes[1] = (byte)(uval >> 16);
                Bytes[0] = (byte)(uval >> 24);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='data'>Data buffer</param>
        /// <param name='offset'>Start offset</param>
        /// <param name='enc'>Encoding</param>
        public TraceReference(byte[] data, int offset, Encoding enc) {
            Bytes = data;
            Index = offset;
            encoding = enc;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name='s'>String</param>
        /// <param name='enc'>Encoding</param>
        public TraceReference(string s, Encoding enc) {
            // Bytes holds exactly the encoded string, with no terminator added.
            Bytes = enc.GetBytes(s);
            Index = 0;
            encoding = enc;
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public byte this[int offset] {
            get {
                // The offset is relative to Index; a position outside the array throws
                // IndexOutOfRangeException.
                return Bytes[Index + offset];
            }
            set {
                Bytes[Index + offset] = value;
            }
        }

        /// <summary>
        /// Get string representing value
        /// </summary>
        /// <param name='limit'>char limit</param>
        public string GetString(int limit) {
            // Clamps limit to the bytes left after Index: with 10 bytes, Index 4 and limit 20, 6
            // bytes are decoded.
            if (Index + limit > Bytes.Length) {
                limit = Bytes.Length - Index;
            }
            string s;
            try {
                // If Index is past the end, the clamped limit is negative, and the
                // ArgumentOutOfRangeException this throws is caught below, returning an empty
                // string.
                s = encoding.GetString(Bytes, Index, limit);
                // Text stops at the first NUL, so bytes that decode to "AB\0CD" give "AB".
                int index = s.IndexOf('\0');
                if (index != -1) {
                    s = s.Substring(0, index);
                }
            }
            catch (System.ArgumentOutOfRangeException) {
                s = "";
            }
            return s;
        }

        /// <summary>
        /// Object Equality.
        /// </summary>
        /// <returns>Boolean</returns>
        /// <param name='val'>Reference to compare</param>
        public bool Equals(TraceReference val) {
            // Compares the array by reference plus the start index and ignores the encoding, so
            // two separate arrays with equal contents are unequal.
            return (Bytes == val.Bytes && Index == val.Index);
        }

        /// <summary>
        /// Get COMP-5 value.
        /// </summary>
        /// <param name='offset'>Offset into data buffer</param>
        /// <returns>value</returns>
        [System.CLSCompliant(false)]
        public uint Get4Comp5(int offset) {
            uint result;
            int idx = Index + offset;
            // Shifts in the most significant byte first: on little-endian that byte is at idx + 3,
            // on big-endian at idx.
            if (System.BitConverter.IsLittleEndian) {
             result = Bytes[idx + 3];
             result = (result << 8) + Bytes[idx + 2];
             result = (result << 8) + Bytes[idx + 1];
             result = (result << 8) + Bytes[idx]; }
            else {
              result = Bytes[idx];
              result = (result << 8) + Bytes[idx + 1];
              result = (result << 8) + Bytes[idx + 2];
              result = (result << 8) + Bytes[idx + 3]; }
            return result;
        }

        /// <summary>
        /// Get COMP-5 value.
        /// </summary>
        /// <param name='offset'>Offset into data buffer</param>
        /// <returns>value</returns>
        [System.CLSCompliant(false)]
        public ulong Get8Comp5(int offset) {
            ulong result;
            uint work;
            int idx = Index + offset;
            // Builds the high 32 bits first in work, shifts them up by 32, then adds the low 32
            // bits. On little-endian, bytes 04 00 00 00 00 00 00 00 give 4.
            if (System.BitConverter.IsLittleEndian) {
             work = Bytes[idx + 7];
             work = (work << 8) + Bytes[idx + 6];
             work = (work << 8) + Bytes[idx + 5];
             work = (work << 8) + Bytes[idx + 4];
             result = ((ulong)work) << 32;
             work = Bytes[idx + 3];
             work = (work << 8) + Bytes[idx + 2];
             work = (work << 8) + Bytes[idx + 1];
             work = (work << 8) + Bytes[idx];
             result += work; }
            else {
             work = Bytes[idx];
             work = (work << 8) + Bytes[idx + 1];
             work = (work << 8) + Bytes[idx + 2];
             work = (work << 8) + Bytes[idx + 3];
             result = ((ulong)work) << 32;
             work = Bytes[idx + 4];
             work = (work << 8) + Bytes[idx + 5];
             work = (work << 8) + Bytes[idx + 6];
             work = (work << 8) + Bytes[idx + 7];
             result += work; }
            return result;
        }
    }
}
