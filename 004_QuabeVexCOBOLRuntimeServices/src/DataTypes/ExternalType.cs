/*
 * Defines field wrappers that each pass a fixed type code to ExternalField and bind the field to a
 * byte buffer and an offset. Every class has the same four constructors, all funnelling into the
 * (bytes, offset, value) one. A field can therefore be left empty, own a fresh buffer built from a
 * string, or view an existing buffer and optionally overwrite it in place. The S-prefixed classes
 * store the value as text from DataField.GetUTF8Bytes, and NSTRING does the same but adds a
 * terminating zero byte. The B-prefixed classes parse the string with BigDecimal.Parse and store
 * it as a binary value of a fixed width of 1, 2, 4 or 8 bytes.
 */
using QuabeVex.COBOL.DataTypes;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
    /// <summary>
    /// Shared base for every class below; it adds no state, and each subclass passes a literal type
    /// code: 128 to 140 for the text-stored types, 64 for NSTRING, and 256 to 259 or 273 to 274 for
    /// the binary ones.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public abstract class ExternalType : ExternalField
    {
        /// <summary>
        /// Forwards etype unchanged, so the code a subclass passes is the only difference this
        /// level records.
        /// </summary>
        public ExternalType(int etype) : base(etype)
        {
        }
    }

    /// <summary>
    /// Text-stored field with type code 128; the three shorter constructors only supply defaults,
    /// and the four-argument one does all the work.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SSTRING : ExternalType
    {
        /// <summary>
        /// No buffer and no value, so Bytes stays null and FieldSize keeps whatever ExternalField
        /// gives it.
        /// </summary>
        public SSTRING()
          : this(null, 0, null)
        {
        }

        /// <summary>
        /// With no caller buffer, the encoded value itself becomes the field's storage at offset 0.
        /// </summary>
        public SSTRING(string value)
          : this(null, 0, value)
        {
        }

        /// <summary>
        /// Only records the buffer and offset: nothing is written to the buffer and FieldSize is
        /// not set.
        /// </summary>
        public SSTRING(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        /// <summary>
        /// Handles three cases: with value null, it only records the buffer and offset; with a
        /// value and no buffer, it keeps the encoded array; with both, it writes the encoded value
        /// into the caller's buffer.
        /// </summary>
        public SSTRING(byte[] bytes, int offset, string value)
          : base(128)
        {
            // Bytes and Offset are recorded first so that the null-value early return still leaves
            // the field pointing at the caller's storage.
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            // If the encoding yields 3 bytes, FieldSize becomes 3; FieldSize follows the value's
            // encoded length, with no padding to a declared width.
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            // Overwrites exactly FieldSize bytes starting at offset; Buffer.BlockCopy throws
            // ArgumentException if they do not fit, e.g. 3 bytes at offset 8 of a 10-byte buffer.
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            // Rebinds to the caller's buffer so that later reads and writes go to the shared
            // storage and not to the temporary encoded array.
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Built the same way as SSTRING but with type code 129; the string is kept as encoded text and
    /// is never parsed into a floating-point value here, so any string is accepted.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SFLOAT : ExternalType
    {
        public SFLOAT()
          : this(null, 0, null)
        {
        }

        public SFLOAT(string value)
          : this(null, 0, value)
        {
        }

        public SFLOAT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SFLOAT(byte[] bytes, int offset, string value)
          : base(129)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            // As in SSTRING, the caller's buffer is overwritten in place and then becomes the
            // field's storage.
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 130; the value stays text, with no numeric
    /// parsing or range check.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SDOUBLE : ExternalType
    {
        public SDOUBLE()
          : this(null, 0, null)
        {
        }

        public SDOUBLE(string value)
          : this(null, 0, value)
        {
        }

        public SDOUBLE(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SDOUBLE(byte[] bytes, int offset, string value)
          : base(130)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 131; no decimal parsing happens here, so a
    /// malformed number is stored unchanged.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SDECIMAL : ExternalType
    {
        public SDECIMAL()
          : this(null, 0, null)
        {
        }

        public SDECIMAL(string value)
          : this(null, 0, value)
        {
        }

        public SDECIMAL(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SDECIMAL(byte[] bytes, int offset, string value)
          : base(131)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 132; the value is stored as text, not as a
    /// binary integer.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SINTEGER : ExternalType
    {
        public SINTEGER()
          : this(null, 0, null)
        {
        }

        public SINTEGER(string value)
          : this(null, 0, value)
        {
        }

        public SINTEGER(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SINTEGER(byte[] bytes, int offset, string value)
          : base(132)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 133; FieldSize follows the string's encoded
    /// length, not any integer width.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SLONG : ExternalType
    {
        public SLONG()
          : this(null, 0, null)
        {
        }

        public SLONG(string value)
          : this(null, 0, value)
        {
        }

        public SLONG(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SLONG(byte[] bytes, int offset, string value)
          : base(133)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 134; the value stays text.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SINT : ExternalType
    {
        public SINT()
          : this(null, 0, null)
        {
        }

        public SINT(string value)
          : this(null, 0, value)
        {
        }

        public SINT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SINT(byte[] bytes, int offset, string value)
          : base(134)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 135; the value stays text.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SSHORT : ExternalType
    {
        public SSHORT()
          : this(null, 0, null)
        {
        }

        public SSHORT(string value)
          : this(null, 0, value)
        {
        }

        public SSHORT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SSHORT(byte[] bytes, int offset, string value)
          : base(135)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 136; a multi-character string is accepted and
    /// FieldSize grows to match it.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SBYTE : ExternalType
    {
        public SBYTE()
          : this(null, 0, null)
        {
        }

        public SBYTE(string value)
          : this(null, 0, value)
        {
        }

        public SBYTE(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SBYTE(byte[] bytes, int offset, string value)
          : base(136)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 137; no sign or range check is made on the text.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SULONG : ExternalType
    {
        public SULONG()
          : this(null, 0, null)
        {
        }

        public SULONG(string value)
          : this(null, 0, value)
        {
        }

        public SULONG(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SULONG(byte[] bytes, int offset, string value)
          : base(137)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 138; the value stays text.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SUINT : ExternalType
    {
        public SUINT()
          : this(null, 0, null)
        {
        }

        public SUINT(string value)
          : this(null, 0, value)
        {
        }

        public SUINT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SUINT(byte[] bytes, int offset, string value)
          : base(138)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 139; the value stays text.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SUSHORT : ExternalType
    {
        public SUSHORT()
          : this(null, 0, null)
        {
        }

        public SUSHORT(string value)
          : this(null, 0, value)
        {
        }

        public SUSHORT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SUSHORT(byte[] bytes, int offset, string value)
          : base(139)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Same construction as SSTRING with type code 140; the value stays text.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class SUBYTE : ExternalType
    {
        public SUBYTE()
          : this(null, 0, null)
        {
        }

        public SUBYTE(string value)
          : this(null, 0, value)
        {
        }

        public SUBYTE(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public SUBYTE(byte[] bytes, int offset, string value)
          : base(140)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.Bytes = DataField.GetUTF8Bytes(value);
            this.FieldSize = this.Bytes.Length;
            if (bytes == null)
                return;
            Buffer.BlockCopy(this.Bytes, 0, bytes, offset, this.FieldSize);
            this.Bytes = bytes;
        }
    }

    /// <summary>
    /// Type code 64; unlike SSTRING it appends a zero terminator and always writes through
    /// this.Bytes, whether that is the caller's buffer or a new array.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class NSTRING : ExternalType
    {
        public NSTRING()
          : this(null, 0, null)
        {
        }

        public NSTRING(string value)
          : this(null, 0, value)
        {
        }

        public NSTRING(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public NSTRING(byte[] bytes, int offset, string value)
          : base(64)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            byte[] utF8Bytes = DataField.GetUTF8Bytes(value);
            // Reserves one extra byte for the terminator: 3 encoded bytes give FieldSize 4, with
            // offset to offset+2 holding the text and offset+3 the zero.
            this.FieldSize = utF8Bytes.Length + 1;
            if (bytes == null)
                this.Bytes = new byte[this.FieldSize];
            // With a caller buffer the text is written in place, and the buffer is never replaced;
            // the copy or the terminator write throws if fewer than FieldSize bytes remain after
            // offset.
            Buffer.BlockCopy(utF8Bytes, 0, this.Bytes, offset, utF8Bytes.Length);
            this.Bytes[offset + utF8Bytes.Length] = 0;
        }
    }

    /// <summary>
    /// Binary field with type code 256 and a width of 1; the string is parsed as a number and
    /// stored by StoreCompXS instead of being kept as text.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class BBYTE : ExternalType
    {
        public BBYTE()
          : this(null, 0, null)
        {
        }

        public BBYTE(string value)
          : this(null, 0, value)
        {
        }

        public BBYTE(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public BBYTE(byte[] bytes, int offset, string value)
          : base(256)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            // The width is fixed whatever the value, and the store call receives that width along
            // with the DataField.sNinesize entry at the same index.
            this.FieldSize = 1;
            if (bytes == null)
                this.Bytes = new byte[this.FieldSize];
            // Writes at this.Offset, so with a caller buffer the value lands inside that buffer in
            // place, and Bytes still refers to it afterwards.
            QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.Parse(value), this.Bytes, this.Offset, 1, DataField.sNinesize[1], 0);
        }
    }

    /// <summary>
    /// Same as BBYTE but with type code 257 and a width of 2, so it passes sNinesize[2].
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class BSHORT : ExternalType
    {
        public BSHORT()
          : this(null, 0, null)
        {
        }

        public BSHORT(string value)
          : this(null, 0, value)
        {
        }

        public BSHORT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public BSHORT(byte[] bytes, int offset, string value)
          : base(257)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            // A caller buffer must hold 2 bytes from offset onward; only a missing buffer causes
            // an allocation.
            this.FieldSize = 2;
            if (bytes == null)
                this.Bytes = new byte[this.FieldSize];
            QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.Parse(value), this.Bytes, this.Offset, 2, DataField.sNinesize[2], 0);
        }
    }

    /// <summary>
    /// Same as BBYTE but with type code 258 and a width of 4, so it passes sNinesize[4].
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class BINT : ExternalType
    {
        public BINT()
          : this(null, 0, null)
        {
        }

        public BINT(string value)
          : this(null, 0, value)
        {
        }

        public BINT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public BINT(byte[] bytes, int offset, string value)
          : base(258)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.FieldSize = 4;
            if (bytes == null)
                this.Bytes = new byte[this.FieldSize];
            // The width argument and the table index must stay equal, here both 4; change them
            // together.
            QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.Parse(value), this.Bytes, this.Offset, 4, DataField.sNinesize[4], 0);
        }
    }

    /// <summary>
    /// Same as BBYTE but with type code 259 and a width of 8, so it passes sNinesize[8].
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class BLONG : ExternalType
    {
        public BLONG()
          : this(null, 0, null)
        {
        }

        public BLONG(string value)
          : this(null, 0, value)
        {
        }

        public BLONG(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public BLONG(byte[] bytes, int offset, string value)
          : base(259)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.FieldSize = 8;
            if (bytes == null)
                this.Bytes = new byte[this.FieldSize];
            QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.Parse(value), this.Bytes, this.Offset, 8, DataField.sNinesize[8], 0);
        }
    }

    /// <summary>
    /// Differs from BBYTE only in its type code, 273, and in calling StoreCompXU with
    /// DataField.uNinesize instead of StoreCompXS with sNinesize.
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class BUBYTE : ExternalType
    {
        public BUBYTE()
          : this(null, 0, null)
        {
        }

        public BUBYTE(string value)
          : this(null, 0, value)
        {
        }

        public BUBYTE(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public BUBYTE(byte[] bytes, int offset, string value)
          : base(273)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.FieldSize = 1;
            if (bytes == null)
                this.Bytes = new byte[this.FieldSize];
            QuabeVex.COBOL.Program.BigDecimal.StoreCompXU(QuabeVex.COBOL.Program.BigDecimal.Parse(value), this.Bytes, this.Offset, 1, DataField.uNinesize[1], 0);
        }
    }

    /// <summary>
    /// Differs from BSHORT only in its type code, 274, and in calling StoreCompXU with
    /// uNinesize[2].
    /// </summary>
    [DebuggerNonUserCode()]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class BUSHORT : ExternalType
    {
        public BUSHORT()
          : this(null, 0, null)
        {
        }

        public BUSHORT(string value)
          : this(null, 0, value)
        {
        }

        public BUSHORT(byte[] bytes, int offset)
          : this(bytes, offset, null)
        {
        }

        public BUSHORT(byte[] bytes, int offset, string value)
          : base(274)
        {
            this.Bytes = bytes;
            this.Offset = offset;
            if (value == null)
                return;
            this.FieldSize = 2;
            if (bytes == null)
                this.Bytes = new byte[this.FieldSize];
            QuabeVex.COBOL.Program.BigDecimal.StoreCompXU(QuabeVex.COBOL.Program.BigDecimal.Parse(value), this.Bytes, this.Offset, 2, DataField.uNinesize[2], 0);
        }
    }
}
