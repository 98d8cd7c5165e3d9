/*
 * Presents a COBOL data item as a window on a shared byte array (Bytes, Index, Length) plus a
 * descriptor, and gives compiled code one place to read and write it. Numeric access decodes the
 * descriptor's type byte to pick a codec (Comp5, PackedDecimal, Display or CompX), and reads pass
 * through BigDecimal. Byte and string helpers copy with Buffer.BlockCopy and decode text with the
 * run unit's code page, or EncodingMF.Default when there is none. Pointer helpers turn (array,
 * index) pairs into linear addresses and back through the run unit's StandardMemoryMap, which must
 * exist before any non-null address is mapped. Pointer fields are 4 or 8 bytes wide, following the
 * current program's pointer size. Add, Clone and the address lookups all share the underlying
 * array, so a write through one Reference is seen through every other Reference on the same bytes.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// A COBOL data item as compiled code and the library routines see it: a byte array, the
    /// index of the item's first byte, its length and a descriptor.
    /// The descriptor's top byte is the item type (UDType): bit 0x80 marks a non-numeric item,
    /// 0x9F a pointer; for numeric items bit 0 is the sign, 0x0A/0x0B are COMP-5, 0x08/0x09
    /// COMP-3, 0x10 trailing-included, 0x11 leading-included, 0x12 unsigned, 0x18 trailing-separate
    /// and 0x19 leading-separate DISPLAY, and the other codes big-endian binary (COMP, COMP-X).
    /// Bits 16 to 21 hold the digit count less one and bits 8 to 13 the number of decimal places.
    /// </summary>
    [CLSCompliant(false)]
    public class Reference
    {
        /// <summary>Descriptor of a plain alphanumeric item.</summary>
        internal const int AlphanumericDesc = unchecked((int)0x98000000);
        /// <summary>
        /// Top byte 0x9F is the only type code that IsPointer accepts; it has bit 0x80 set, so it
        /// is not numeric either.
        /// </summary>
        internal const int PointerDesc = unchecked((int)0x9F000000);

        /// <summary>
        /// A null array marks a null item (OMITTED or a null pointer target); IsNull tests only
        /// this field.
        /// </summary>
        public byte[] Bytes;
        /// <summary>
        /// Position of the item's first byte in Bytes. Every offset argument in this class is added
        /// to it.
        /// </summary>
        public int Index;
        /// <summary>
        /// Byte count from Index. Only the numeric load and store, ToString, and the string readers
        /// and writers consult it; the binary-field and byte-copy helpers rely on the array's own
        /// bounds.
        /// </summary>
        public int Length;
        public int Desc;

        /// <summary>
        /// Leaves Bytes null and Desc zero, so the item reports IsNull and is neither numeric,
        /// alphanumeric nor a pointer.
        /// </summary>
        public Reference()
        {
        }

        /// <summary>
        /// A fresh zeroed array owned by this item alone, starting at index 0 with the alphanumeric
        /// descriptor.
        /// </summary>
        public Reference(int length)
            : this(new byte[length], 0, length)
        {
        }

        /// <summary>A new item of length bytes, each set to fill.</summary>
        public Reference(int length, byte fill)
            : this(length)
        {
            // Writes fill into the whole new array, because Index is 0 here.
            FillBytes(fill, length);
        }

        /// <summary>
        /// Covers the whole array; a null array gives Length 0 and a null item.
        /// </summary>
        public Reference(byte[] bytes)
            : this(bytes, 0, bytes == null ? 0 : bytes.Length)
        {
        }

        /// <summary>
        /// Runs from index to the end of the array; for example, a 10-byte array with index 4 gives
        /// Length 6.
        /// </summary>
        public Reference(byte[] bytes, int index)
            : this(bytes, index, bytes == null ? 0 : bytes.Length - index)
        {
        }

        public Reference(byte[] bytes, int index, int length)
            : this(bytes, index, length, AlphanumericDesc)
        {
        }

        /// <summary>
        /// Neither index nor length is checked against the array here; a bad pair only fails on the
        /// first access.
        /// </summary>
        public Reference(byte[] bytes, int index, int length, int desc)
        {
            Bytes = bytes;
            Index = index;
            Length = length;
            Desc = desc;
        }

        #region Item kind

        public bool IsNull
        {
            get { return Bytes == null; }
        }

        /// <summary>
        /// The mask matters because the shift is arithmetic: 0x98000000 shifted right by 24 gives
        /// 0xFFFFFF98, and masking leaves 0x98.
        /// </summary>
        public int UDType
        {
            get { return (Desc >> 24) & 0xFF; }
        }

        /// <summary>Scaling of a numeric item: minus the number of decimal places.</summary>
        public int UDAlign
        {
            // Bits 8 to 13 hold the decimal places; a descriptor with 0x0200 in those bits gives
            // -2.
            get { return -((Desc >> 8) & 0x3F); }
        }

        internal int Digits
        {
            // Bits 16 to 21 plus one, so a field of 0 means one digit and 0x00040000 means five
            // digits.
            get { return ((Desc >> 16) & 0x3F) + 1; }
        }

        public bool IsPointer
        {
            get { return !IsNull && UDType == 0x9F; }
        }

        public bool IsNumeric
        {
            // Any type code with bit 0x80 clear counts as numeric, so both 0x98 and 0x9F are
            // excluded.
            get { return !IsNull && (UDType & 0x80) == 0; }
        }

        public bool IsAlphanumeric
        {
            // A null item is neither numeric, alphanumeric nor a pointer.
            get { return !IsNull && (UDType & 0x80) != 0 && UDType != 0x9F; }
        }

        /// <summary>
        /// Offsets are relative to Index; only the array bounds are enforced, so an offset past
        /// Length still reads or writes bytes after the item.
        /// </summary>
        public byte this[int offset]
        {
            get { return Bytes[Index + offset]; }
            set { Bytes[Index + offset] = value; }
        }

        /// <summary>The part of this item that starts offset bytes further on.</summary>
        public Reference Add(int offset)
        {
            // Shares the array and descriptor; with Length 10, Add(3) gives Index + 3 and Length
            // 7.
            return new Reference(Bytes, Index + offset, Length - offset, Desc);
        }

        public Reference Clone()
        {
            // A shallow copy: the new Reference points at the same array, so writes through it
            // change this item too.
            return new Reference(Bytes, Index, Length, Desc);
        }

        public override string ToString()
        {
            // Always decodes with EncodingMF.Default, whatever the run unit's code page; a null
            // item gives an empty string.
            return IsNull ? string.Empty : EncodingMF.Default.GetString(Bytes, Index, Length);
        }

        #endregion

        #region Numeric value of the item by its descriptor

        private BigDecimal LoadValue()
        {
            // Clearing bit 0x80 turns the type code into the switch key below; bit 0 then tells
            // signed from unsigned.
            int t = UDType & 0x7F;
            int digits = Digits;
            int align = UDAlign;
            bool signed = (t & 1) != 0;
            switch (t)
            {
                case 0x0A:
                case 0x0B:
                    // COMP-5 spans the item's Length bytes; signed codes use a signed load so the
                    // top bit extends the sign.
                    return signed ? BigDecimal.LoadLong(Comp5.Load64bitS(Bytes, Index, Length), align)
                                  : BigDecimal.LoadULong(Comp5.Load64bitU(Bytes, Index, Length), align);
                case 0x08:
                case 0x09:
                    // Packed items are sized by digit count, not Length. The sign comes from the
                    // data's last nibble (D or B gives a negative value), so types 0x08 and 0x09
                    // read the same way.
                    return BigDecimal.LoadLong(PackedDecimal.Load64bit(Bytes, Index, digits), align);
                case 0x10:
                    return BigDecimal.LoadDisplayTI(Bytes, Index, Length, align);
                case 0x11:
                    return BigDecimal.LoadDisplayLI(Bytes, Index, Length, align);
                case 0x12:
                    return BigDecimal.LoadDisplayU(Bytes, Index, Length, align);
                case 0x18:
                    // Separate-sign items keep the sign in a byte of its own, so only Length - 1
                    // bytes carry digits.
                    return BigDecimal.LoadDisplayTS(Bytes, Index, Length - 1, align);
                case 0x19:
                    return BigDecimal.LoadDisplayLS(Bytes, Index, Length - 1, align);
                default:
                    // Every code not listed above is read as big-endian binary of Length bytes.
                    return signed ? BigDecimal.LoadLong(CompX.Load64bitS(Bytes, Index, Length), align)
                                  : BigDecimal.LoadULong(CompX.Load64bitU(Bytes, Index, Length), align);
            }
        }

        /// <summary>
        /// Chooses the codec by the same type codes as LoadValue and writes the given integer into
        /// the item's bytes.
        /// </summary>
        private void StoreValue(long value)
        {
            int t = UDType & 0x7F;
            switch (t)
            {
                case 0x0A:
                case 0x0B:
                    // Both COMP-5 codes use the signed store.
                    Comp5.Store64bitS(value, Bytes, Index, Length);
                    break;
                case 0x08:
                case 0x09:
                    // Stores truncate to Digits. A signed 3-digit item given 12345 gets 34 5C. An
                    // unsigned 3-digit item given -42 stores the magnitude with an F sign: 04 2F.
                    if ((t & 1) != 0) PackedDecimal.Store64bitS(value, Bytes, Index, Digits);
                    else PackedDecimal.Store64bitU(value, Bytes, Index, Digits);
                    break;
                case 0x10:
                    Display.Store64bitTI(value, Bytes, Index, Length);
                    break;
                case 0x11:
                    Display.Store64bitLI(value, Bytes, Index, Length);
                    break;
                case 0x12:
                    Display.Store64bitU(value, Bytes, Index, Length);
                    break;
                case 0x18:
                    // One byte is kept for the separate sign, as in LoadValue.
                    Display.Store64bitTS(value, Bytes, Index, Length - 1);
                    break;
                case 0x19:
                    Display.Store64bitLS(value, Bytes, Index, Length - 1);
                    break;
                default:
                    // The signed binary store is used for every remaining code, unsigned ones
                    // included.
                    CompX.Store64bitS(value, Bytes, Index, Length);
                    break;
            }
        }

        public int Int32
        {
            // Narrows the 64-bit reading to 32 bits.
            get { return (int)Int64; }
            set { StoreValue(value); }
        }

        public uint UInt32
        {
            get { return (uint)Int64; }
            set { StoreValue(value); }
        }

        public long Int64
        {
            // Each read decodes the bytes again through LoadValue, so it follows the current
            // descriptor and contents.
            get { return BigDecimal.GetLong(LoadValue(), 0); }
            set { StoreValue(value); }
        }

        public double ValueAsDouble
        {
            // Read-only; there is no double store into a numeric item.
            get { return BigDecimal.GetDouble(LoadValue()); }
        }

        #endregion

        #region Binary fields

        /// <summary>
        /// These accessors ignore Desc and Length and use fixed widths of 2, 4 or 8 bytes at Index
        /// plus offset. Comp5 reads follow the COMP-5 layout, and CompX reads follow the big-endian
        /// COMP-X layout.
        /// </summary>
        public ushort Get2Comp5() { return (ushort)Comp5.Load32bitU(Bytes, Index, 2); }
        public ushort Get2Comp5(int offset) { return (ushort)Comp5.Load32bitU(Bytes, Index + offset, 2); }
        public uint Get4Comp5() { return Comp5.Load32bitU(Bytes, Index, 4); }
        public uint Get4Comp5(int offset) { return Comp5.Load32bitU(Bytes, Index + offset, 4); }
        public ulong Get8Comp5() { return Comp5.Load64bitU(Bytes, Index, 8); }
        public ulong Get8Comp5(int offset) { return Comp5.Load64bitU(Bytes, Index + offset, 8); }
        public ushort Get2CompX() { return (ushort)CompX.Load32bitU(Bytes, Index, 2); }
        public ushort Get2CompX(int offset) { return (ushort)CompX.Load32bitU(Bytes, Index + offset, 2); }
        public uint Get4CompX() { return CompX.Load32bitU(Bytes, Index, 4); }
        public uint Get4CompX(int offset) { return CompX.Load32bitU(Bytes, Index + offset, 4); }
        public ulong Get8CompX() { return CompX.Load64bitU(Bytes, Index, 8); }
        public ulong Get8CompX(int offset) { return CompX.Load64bitU(Bytes, Index + offset, 8); }

        /// <summary>
        /// The ushort and short overloads write the same 2 bytes; only the store routine that is
        /// chosen differs.
        /// </summary>
        public void Put2Comp5(ushort value) { Comp5.Store32bitU(value, Bytes, Index, 2); }
        public void Put2Comp5(int offset, ushort value) { Comp5.Store32bitU(value, Bytes, Index + offset, 2); }
        public void Put2Comp5(short value) { Comp5.Store32bitS(value, Bytes, Index, 2); }
        public void Put2Comp5(int offset, short value) { Comp5.Store32bitS(value, Bytes, Index + offset, 2); }
        public void Put4Comp5(uint value) { Comp5.Store32bitU(value, Bytes, Index, 4); }
        public void Put4Comp5(int offset, uint value) { Comp5.Store32bitU(value, Bytes, Index + offset, 4); }
        public void Put4Comp5(int value) { Comp5.Store32bitS(value, Bytes, Index, 4); }
        public void Put4Comp5(int offset, int value) { Comp5.Store32bitS(value, Bytes, Index + offset, 4); }
        public void Put8Comp5(ulong value) { Comp5.Store64bitU(value, Bytes, Index, 8); }
        public void Put8Comp5(int offset, ulong value) { Comp5.Store64bitU(value, Bytes, Index + offset, 8); }
        public void Put8Comp5(long value) { Comp5.Store64bitS(value, Bytes, Index, 8); }
        public void Put8Comp5(int offset, long value) { Comp5.Store64bitS(value, Bytes, Index + offset, 8); }
        public void Put2CompX(ushort value) { CompX.Store32bitU(value, Bytes, Index, 2); }
        public void Put2CompX(int offset, ushort value) { CompX.Store32bitU(value, Bytes, Index + offset, 2); }
        public void Put4CompX(uint value) { CompX.Store32bitU(value, Bytes, Index, 4); }
        public void Put4CompX(int offset, uint value) { CompX.Store32bitU(value, Bytes, Index + offset, 4); }
        public void Put4CompX(int value) { CompX.Store32bitS(value, Bytes, Index, 4); }
        public void Put4CompX(int offset, int value) { CompX.Store32bitS(value, Bytes, Index + offset, 4); }
        public void Put8CompX(ulong value) { CompX.Store64bitU(value, Bytes, Index, 8); }
        public void Put8CompX(int offset, ulong value) { CompX.Store64bitU(value, Bytes, Index + offset, 8); }

        /// <summary>
        /// BitConverter uses the machine's byte order, and PutDouble and PutSingle write with that
        /// same order, so a value written and read on one machine round-trips.
        /// </summary>
        public double GetDouble() { return BitConverter.ToDouble(Bytes, Index); }
        public double GetDouble(int offset) { return BitConverter.ToDouble(Bytes, Index + offset); }
        public float GetSingle() { return BitConverter.ToSingle(Bytes, Index); }
        public float GetSingle(int offset) { return BitConverter.ToSingle(Bytes, Index + offset); }
        public void PutDouble(double value) { PutDouble(0, value); }
        /// <summary>
        /// Copies the 8 bytes that BitConverter gives for the value straight into the item.
        /// </summary>
        public void PutDouble(int offset, double value) { Buffer.BlockCopy(BitConverter.GetBytes(value), 0, Bytes, Index + offset, 8); }
        public void PutSingle(float value) { PutSingle(0, value); }
        public void PutSingle(int offset, float value) { Buffer.BlockCopy(BitConverter.GetBytes(value), 0, Bytes, Index + offset, 4); }

        #endregion

        #region Bytes and strings

        public byte[] GetBytes(int count)
        {
            return GetBytes(0, count);
        }

        public byte[] GetBytes(int offset, int count)
        {
            // Returns a new copy, so later changes to the item do not show in the result; count is
            // not limited to Length.
            byte[] result = new byte[count];
            Buffer.BlockCopy(Bytes, Index + offset, result, 0, count);
            return result;
        }

        /// <summary>Copies count bytes of this item to tgt[tgtIndex].</summary>
        public void GetBytes(int count, byte[] tgt, int tgtIndex)
        {
            GetBytes(0, count, tgt, tgtIndex);
        }

        public void GetBytes(int offset, int count, byte[] tgt, int tgtIndex)
        {
            Buffer.BlockCopy(Bytes, Index + offset, tgt, tgtIndex, count);
        }

        public void PutBytes(byte[] src)
        {
            // Copies all of src into the item, whatever the item's Length.
            PutBytes(0, src, 0, src.Length);
        }

        public void PutBytes(byte[] src, int count)
        {
            PutBytes(0, src, 0, count);
        }

        public void PutBytes(int offset, byte[] src, int count)
        {
            PutBytes(offset, src, 0, count);
        }

        public void PutBytes(int offset, byte[] src, int srcIndex, int count)
        {
            Buffer.BlockCopy(src, srcIndex, Bytes, Index + offset, count);
        }

        public void FillBytes(byte value, int count)
        {
            FillBytes(0, value, count);
        }

        public void FillBytes(int offset, byte value, int count)
        {
            // Writes nothing when count is zero or less; PutString relies on this when the text
            // fills the field exactly.
            for (int i = Index + offset, end = Index + offset + count; i < end; i++)
            {
                Bytes[i] = value;
            }
        }

        private static Encoding GetEncoding(RunUnit runUnit)
        {
            // A null run unit, or one without a code page, falls back to EncodingMF.Default.
            return (runUnit != null && runUnit.CurrentCodePage != null) ? runUnit.CurrentCodePage : EncodingMF.Default;
        }

        public string GetString(RunUnit runUnit)
        {
            // Decodes the whole item with the run unit's code page.
            return GetString(0, Length, runUnit);
        }

        public string GetString(int length)
        {
            return GetString(0, length, null);
        }

        public string GetString(int offset, int length)
        {
            return GetString(offset, length, null);
        }

        public string GetString(int length, RunUnit runUnit)
        {
            return GetString(0, length, runUnit);
        }

        public string GetString(int offset, int length, RunUnit runUnit)
        {
            // length counts bytes, not characters; the decoded string can be shorter under a
            // multi-byte code page.
            return GetEncoding(runUnit).GetString(Bytes, Index + offset, length);
        }

        /// <summary>The text up to the first null byte, or the whole item when it holds none.</summary>
        public string GetNullString(RunUnit runUnit)
        {
            return GetNullString(0, runUnit);
        }

        public string GetNullString(int offset, RunUnit runUnit)
        {
            // The scan stops at Index + Length, so an item with no zero byte is decoded in full;
            // for bytes "AB", 0, "CD" the result is "AB".
            int start = Index + offset;
            int end = Index + Length;
            int i = start;
            while (i < end && Bytes[i] != 0)
            {
                i++;
            }
            return GetEncoding(runUnit).GetString(Bytes, start, i - start);
        }

        /// <summary>The text without its trailing spaces.</summary>
        public string GetSpaceyString(RunUnit runUnit)
        {
            // Only space characters are trimmed after decoding; tabs and zero bytes stay.
            return GetString(runUnit).TrimEnd(' ');
        }

        /// <summary>The text up to the first null byte, without trailing spaces.</summary>
        public string GetNullOrSpaceyString(RunUnit runUnit)
        {
            return GetNullString(runUnit).TrimEnd(' ');
        }

        /// <summary>
        /// Writes the text (cut at the item's end) without padding; returns the offset just
        /// after the last byte written.
        /// </summary>
        public int PutString(string value, RunUnit runUnit)
        {
            return PutString(0, value, runUnit);
        }

        public int PutString(int offset, string value)
        {
            return PutString(offset, value, null);
        }

        public int PutString(int offset, string value, RunUnit runUnit)
        {
            // A null value is encoded as an empty string, so nothing is written and the call
            // returns offset unchanged.
            byte[] b = GetEncoding(runUnit).GetBytes(value ?? string.Empty);
            // Cut at the item's end. With Length 10 and offset 6, "HELLO" writes "HELL" and
            // returns 10. The bytes after the text are left as they were.
            int n = Math.Min(b.Length, Length - offset);
            Buffer.BlockCopy(b, 0, Bytes, Index + offset, n);
            return offset + n;
        }

        /// <summary>Stores the text in length bytes, space-padded or truncated.</summary>
        public void PutString(string value, int length, RunUnit runUnit)
        {
            PutString(0, value, length, runUnit);
        }

        public void PutString(int offset, string value, int length, RunUnit runUnit)
        {
            // Here length, not the item's Length, bounds the field; "AB" with length 5 gives "AB"
            // followed by three spaces.
            byte[] b = GetEncoding(runUnit).GetBytes(value ?? string.Empty);
            int n = Math.Min(b.Length, length);
            Buffer.BlockCopy(b, 0, Bytes, Index + offset, n);
            // Pads with the space byte; the count is zero when the text filled all length bytes.
            FillBytes(offset + n, (byte)' ', length - n);
        }

        #endregion

        #region Pointers

        private static RunUnit GetRunUnit(IObjectControl pgInstance)
        {
            return RunUnit.GetCurrentRunUnit(pgInstance);
        }

        private static RunUnit CheckRunUnit(RunUnit runUnit)
        {
            // A null argument means the run unit that RunUnit.GetCurrentRunUnit reports.
            return runUnit ?? RunUnit.GetCurrentRunUnit();
        }

        /// <summary>
        /// The run unit's memory map, which the run unit makes when its first program class is
        /// added; before that no address can be mapped (error 114).
        /// </summary>
        private static StandardMemoryMap Map(RunUnit runUnit)
        {
            // The map is checked on each call, so address work on a run unit without a map throws
            // error 114.
            if (runUnit.MemoryMap == null)
            {
                throw new COBOLRuntimeException(runUnit, 114, "no program has entered the run unit yet");
            }
            return runUnit.MemoryMap;
        }

        private static long AddressOf(RunUnit runUnit, byte[] bytes, int index)
        {
            // A null array maps to address 0 without touching the map, so null items never raise
            // error 114.
            if (bytes == null)
            {
                return 0;
            }
            return (long)Map(runUnit).GetLinearAddress64(bytes, index, Amode.None);
        }

        private static Reference AtAddress(RunUnit runUnit, long address)
        {
            // Address 0 gives a null item without touching the map.
            if (address == 0)
            {
                return getNull();
            }
            byte[] bytes;
            int index;
            Map(runUnit).GetDataAddress64((ulong)address, out bytes, out index);
            // An address the map cannot resolve also gives a null item rather than an error.
            if (bytes == null)
            {
                return getNull();
            }
            // The result runs to the end of the array and is typed alphanumeric; the target's own
            // length and descriptor are not recovered.
            return new Reference(bytes, index, bytes.Length - index, AlphanumericDesc);
        }

        private static long LoadPointer(RunUnit runUnit, byte[] bytes, int index)
        {
            // Width follows the current program's pointer size; a 4-byte pointer is read unsigned
            // and zero-extended to long.
            return runUnit.GetCurrentProgramPointerSize == 8
                ? (long)Comp5.Load64bitU(bytes, index, 8)
                : Comp5.Load32bitU(bytes, index, 4);
        }

        private static void StorePointer(RunUnit runUnit, long value, byte[] bytes, int index)
        {
            // In the 4-byte case the uint cast keeps only the low 32 bits of value.
            if (runUnit.GetCurrentProgramPointerSize == 8)
            {
                Comp5.Store64bit(value, bytes, index);
            }
            else
            {
                Comp5.Store32bitU((uint)value, bytes, index, 4);
            }
        }

        /// <summary>A Reference that points at nothing (OMITTED, NULL).</summary>
        public static Reference getNull()
        {
            // Each call makes a new object with a null array.
            return new Reference(null, 0, 0, AlphanumericDesc);
        }

        /// <summary>The item at a linear address (SET ADDRESS OF item TO pointer).</summary>
        public static Reference GetReference(long address, int offset, IObjectControl pgInstance)
        {
            // The offset is only added to a non-zero address, so a null pointer plus an offset
            // stays null: address 0 with offset 8 still gives a null item.
            return AtAddress(GetRunUnit(pgInstance), address == 0 ? 0 : address + offset);
        }

        public static Reference GetReference(ulong address, int offset, IObjectControl pgInstance)
        {
            return GetReference((long)address, offset, pgInstance);
        }

        public static Reference GetReference(IntPtr address, RunUnit runUnit)
        {
            return AtAddress(CheckRunUnit(runUnit), address.ToInt64());
        }

        public static Reference GetPointer(long address, RunUnit runUnit)
        {
            return AtAddress(CheckRunUnit(runUnit), address);
        }

        public static Reference GetPointer(IntPtr address, RunUnit runUnit)
        {
            return AtAddress(CheckRunUnit(runUnit), address.ToInt64());
        }

        /// <summary>The linear address of a byte (SET pointer TO ADDRESS OF item).</summary>
        public static long GetPointer64(byte[] bytes, int index, int offset, IObjectControl pgInstance)
        {
            return AddressOf(GetRunUnit(pgInstance), bytes, index + offset);
        }

        public static int GetPointer32(byte[] bytes, int index, int offset, IObjectControl pgInstance)
        {
            if (bytes == null)
            {
                return 0;
            }
            // A null array gives 0 before the map is consulted; otherwise the map's 32-bit address
            // is cast to int.
            return (int)Map(GetRunUnit(pgInstance)).GetLinearAddress32(bytes, index + offset, Amode.None);
        }

        public static long Value64(Reference item, int offset, IObjectControl pgInstance)
        {
            // A missing or null item gives 0.
            return item == null || item.IsNull ? 0 : AddressOf(GetRunUnit(pgInstance), item.Bytes, item.Index + offset);
        }

        /// <summary>Maps the pointer stored at ptrBytes[ptrIndex] back to its array; returns the index.</summary>
        public static int SetAddressToPointer(byte[] ptrBytes, int ptrIndex, ref byte[] addrBytes, IObjectControl pgInstance)
        {
            RunUnit runUnit = GetRunUnit(pgInstance);
            // The stored pointer is read at the current program's width; a zero or unmapped
            // pointer leaves addrBytes null and returns 0.
            Reference r = AtAddress(runUnit, LoadPointer(runUnit, ptrBytes, ptrIndex));
            addrBytes = r.Bytes;
            return r.Index;
        }

        /// <summary>Points a linkage item at the storage of a parameter.</summary>
        public static void SetAddressToPointer(Reference item, ref byte[] addrBytes, ref int addrIndex)
        {
            // A null argument clears both outputs. A null item's Bytes is null as well, so it also
            // yields a null array.
            if (item == null)
            {
                addrBytes = null;
                addrIndex = 0;
                return;
            }
            addrBytes = item.Bytes;
            addrIndex = item.Index;
        }

        public static void SetAddressToPointer32(uint address, ref byte[] addrBytes, ref int addrIndex, RunUnitThread ruThread)
        {
            // The thread's run unit is used when it has one; otherwise the current run unit is
            // used.
            RunUnit runUnit = ruThread != null && ruThread.runUnit != null ? ruThread.runUnit : RunUnit.GetCurrentRunUnit();
            if (address == 0)
            {
                addrBytes = null;
                addrIndex = 0;
                return;
            }
            // A non-zero address that the map cannot resolve is left for the map to report through
            // addrBytes.
            Map(runUnit).GetDataAddress32(address, out addrBytes, out addrIndex);
        }

        /// <summary>SET pointer UP BY amount (DOWN when down is not 0).</summary>
        public static void ChangePointer64Address(byte[] ptrBytes, int ptrIndex, long amount, int down, IObjectControl pgInstance)
        {
            // Plain arithmetic on the stored 8-byte value, with no map lookup and no pointer-size
            // check: 0x1000 moved up by 16 is 0x1010, and moved down by 16 is 0xFF0.
            long value = Comp5.Load64bitS(ptrBytes, ptrIndex, 8);
            Comp5.Store64bit(down == 0 ? value + amount : value - amount, ptrBytes, ptrIndex);
        }

        public static void ChangePointer32Address(byte[] ptrBytes, int ptrIndex, int amount, int down, IObjectControl pgInstance)
        {
            // The 32-bit form reads and writes 4 unsigned bytes and changes the value by the same
            // rule.
            uint value = Comp5.Load32bitU(ptrBytes, ptrIndex, 4);
            Comp5.Store32bitU(down == 0 ? value + (uint)amount : value - (uint)amount, ptrBytes, ptrIndex, 4);
        }

        /// <summary>IF ADDRESS OF a = ADDRESS OF b.</summary>
        public static bool CompareAddressToAddress(byte[] bytes1, int index1, byte[] bytes2, int index2)
        {
            // Equal only for the same array object at the same index; two null arrays are equal
            // whatever their indexes.
            return bytes1 == bytes2 && (bytes1 == null || index1 == index2);
        }

        /// <summary>IF pointer = ADDRESS OF item.</summary>
        public static bool ComparePointerToAddress(long pointer, byte[] bytes, int index, int offset, IObjectControl pgInstance)
        {
            if (bytes == null)
            {
                // A null item equals only the null pointer.
                return pointer == 0;
            }
            // Compares against the value from the map's LookUp for the byte at index + offset.
            return pointer == (long)Map(GetRunUnit(pgInstance)).LookUp(bytes, index + offset);
        }

        /// <summary>The address of this item.</summary>
        public long Value64(RunUnit runUnit)
        {
            // Address of this item's first byte; 0 for a null item without touching the map.
            return IsNull ? 0 : AddressOf(CheckRunUnit(runUnit), Bytes, Index);
        }

        public int Value32(RunUnit runUnit)
        {
            // A null item gives 0; otherwise the map's 32-bit address is cast to int.
            return IsNull ? 0 : (int)Map(CheckRunUnit(runUnit)).GetLinearAddress32(Bytes, Index, Amode.None);
        }

        /// <summary>The pointer value held in this item.</summary>
        public IntPtr GetPointerValue(RunUnit runUnit)
        {
            return GetPointerValue(0, runUnit);
        }

        public IntPtr GetPointerValue(int offset, RunUnit runUnit)
        {
            // Returns the raw stored value without checking whether it maps to any item.
            return new IntPtr(LoadPointer(CheckRunUnit(runUnit), Bytes, Index + offset));
        }

        /// <summary>The item that the pointer held in this item points at.</summary>
        public Reference GetPointer(RunUnit runUnit)
        {
            return GetPointer(0, runUnit);
        }

        public Reference GetPointer(int offset, RunUnit runUnit)
        {
            runUnit = CheckRunUnit(runUnit);
            // Dereferences the stored pointer; a zero or unmapped value gives a null item.
            return AtAddress(runUnit, LoadPointer(runUnit, Bytes, Index + offset));
        }

        /// <summary>Stores the address of target in this pointer item.</summary>
        public void PutPointer(Reference target, RunUnit runUnit)
        {
            PutPointer(0, target, runUnit);
        }

        public void PutPointer(int offset, Reference target, RunUnit runUnit)
        {
            runUnit = CheckRunUnit(runUnit);
            // A missing or null target stores 0, at the current program's pointer width.
            long address = target == null || target.IsNull ? 0 : AddressOf(runUnit, target.Bytes, target.Index);
            StorePointer(runUnit, address, Bytes, Index + offset);
        }

        /// <summary>A handle kept in a pointer-sized item.</summary>
        public int GetHandleAsPointer(RunUnit runUnit)
        {
            return GetHandleAsPointer(0, runUnit);
        }

        public int GetHandleAsPointer(int offset, RunUnit runUnit)
        {
            // Only the low 32 bits of an 8-byte field come back.
            return (int)LoadPointer(CheckRunUnit(runUnit), Bytes, Index + offset);
        }

        public void PutHandleAsPointer(int handle, RunUnit runUnit)
        {
            PutHandleAsPointer(0, handle, runUnit);
        }

        public void PutHandleAsPointer(int offset, int handle, RunUnit runUnit)
        {
            // The uint cast zero-extends, so in an 8-byte field a handle of -1 is stored as
            // 4294967295, not as eight 0xFF bytes.
            StorePointer(CheckRunUnit(runUnit), (uint)handle, Bytes, Index + offset);
        }

        /// <summary>Stores a handle in a pointer-sized item of the program that owns saveArea.</summary>
        internal void PutHandleAsPointer(int handle, SaveArea saveArea)
        {
            // Same layout as PutHandleAsPointer, but the width comes from saveArea.PointerSize
            // instead of the run unit.
            if (saveArea.PointerSize == 8)
            {
                Comp5.Store64bit((uint)handle, Bytes, Index);
            }
            else
            {
                Comp5.Store32bitU((uint)handle, Bytes, Index, 4);
            }
        }

        /// <summary>A native handle kept at offset, in a field of the process's pointer size.</summary>
        public int GetHandle(int offset)
        {
            // Width follows IntPtr.Size, the process's pointer size, not the program's; an 8-byte
            // field yields its low 32 bits.
            return IntPtr.Size == 8 ? (int)Comp5.Load64bitS(Bytes, Index + offset, 8) : Comp5.Load32bitS(Bytes, Index + offset, 4);
        }

        public void PutHandle(int offset, int handle)
        {
            // In the 8-byte case the int is sign-extended, so -1 becomes eight 0xFF bytes, unlike
            // the zero-extending PutHandleAsPointer.
            if (IntPtr.Size == 8)
            {
                Comp5.Store64bit(handle, Bytes, Index + offset);
            }
            else
            {
                Comp5.Store32bit(handle, Bytes, Index + offset);
            }
        }

        #endregion
    }
}
