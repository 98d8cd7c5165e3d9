/*
 * Wraps one COBOL dictionary record as a debugger data item. Each property reads or writes a field
 * of the single _dictionaryData record. Predicates such as IsStringType, IsGroup and IsExpandable
 * combine the record's class and subtype with the parse result and the expansion flags. Records
 * travel as raw bytes: ToByteArray marshals a record into exactly ByteCount bytes, the static
 * overload lays several records end to end, and CreateDictInfo reads record i back from offset i ×
 * ByteCount. GetRuntimeEncoding turns an encoding name into a RuntimeEncoding value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using QuabeVex.COBOL.Garbelio.Types;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
    public class DkmDictInfo : DkmDataItem
    {
        /// <summary>
        /// Every property below is backed by this one record. It is the only state ToByteArray
        /// writes out and the only state CreateDictInfo restores.
        /// </summary>
        internal DictionaryData _dictionaryData;

        public DictClassType DictClassType { get => _dictionaryData._dclassType; }
        public DictSubType DictSubType { get => _dictionaryData._subType; }
        public DictSectionType DictSectType { get => _dictionaryData._section; }
        public uint GARBELIO
        {
            get { return _dictionaryData._garbelio; }
            set { _dictionaryData._garbelio = value; }
        }
        public string ErrorMessage
        {
            get { return _dictionaryData._errorMessage; }
            set { _dictionaryData._errorMessage = value; }
        }
        public bool IsError
        {
            get { return _dictionaryData._isError; }
            set { _dictionaryData._isError = value; }
        }
        public bool IsPointerData
        {
            get { return _dictionaryData._isPointerData; }
            set { _dictionaryData._isPointerData = value; }
        }
        public bool IsExpansionBlocked
        {
            get { return _dictionaryData._isExpansionBlocked; }
            set { _dictionaryData._isExpansionBlocked = value; }
        }

        public int OccursIndex
        {
            get { return _dictionaryData._occursIndex; }
            set { _dictionaryData._occursIndex = value; }
        }
        public bool IsOccursElement
        {
            get { return _dictionaryData._isOccursElement; }
            set { _dictionaryData._isOccursElement = value; }
        }

        /// <summary>
        /// Only data-class items qualify, and only for the subtypes listed. Note that
        /// edited_numeric counts as a string here. Any other subtype, and every non-data class,
        /// gives false.
        /// </summary>
        public bool IsStringType
        {
            get
            {
                if ((_dictionaryData._dclassType == DictClassType.data))
                {
                    switch (_dictionaryData._subType)
                    {
                        case DictSubType.line_seq:
                        case DictSubType.alphanumeric:
                        case DictSubType.alphanumeric_just:
                        case DictSubType.alphabetic:
                        case DictSubType.alphabetic_just:
                        case DictSubType.edited_numeric:
                        case DictSubType.edited_alphabetic:
                        case DictSubType.edited_alphanumeric:
                        case DictSubType.edited_just_alphanumeric:
                        case DictSubType.dbcs:
                        case DictSubType.dbcs_edited:
                        case DictSubType.national:
                        case DictSubType.national_edited:
                        case DictSubType.utf8:
                        case DictSubType.utf8_byte_len:

                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A group needs all of these: expansion not blocked, IsExpandable true, child entries in
        /// the parse result, and a data-class group or group_bit subtype. A group subtype with no
        /// children is therefore not treated as a group.
        /// </summary>
        public bool IsGroup
        {
            get
            {
                if (IsExpansionBlocked || !IsExpandable)
                {
                    return false;
                }
                if (ParseResult.HasChild
                && (_dictionaryData._dclassType == DictClassType.data)
                && (_dictionaryData._subType == DictSubType.group || _dictionaryData._subType == DictSubType.group_bit)
                )
                {
                    return true;
                }
                return false;
            }
        }
        public bool IsPointer
        {
            get
            {
                if ((_dictionaryData._dclassType == DictClassType.data)
                && (_dictionaryData._subType == DictSubType.property_name))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True when the item has children, or when it is an occurs table rather than one of its
        /// elements. So a table can be opened into its elements, while an element opens only if it
        /// has children of its own. A blocked item is never expandable.
        /// </summary>
        public bool IsExpandable
        {
            get
            {
                if (!IsExpansionBlocked)
                {
                    if (ParseResult.HasChild || (ParseResult.HasOccurs && !IsOccursElement))
                    {
                        return true;
                    }
                }
                return false;
            }
            // Setting this property sets IsExpansionBlocked to the opposite value, so setting true
            // unblocks expansion and false blocks it.
            set { IsExpansionBlocked = !value; }
        }

        /// <summary>
        /// When no expression is stored, a default is built with one "1, " for each subscript
        /// except the last. With SubscriptCount 3 and nothing stored this yields "1, 1, ". With a
        /// count of 1 or less, the stored null or empty value comes back unchanged.
        /// </summary>
        public string SubscriptExpression
        {
            get
            {
                string subExp = _dictionaryData._subscriptExpression;
                if (string.IsNullOrEmpty(subExp))
                {
                    for (int i = 0; i < _dictionaryData._parseOperandResult.SubscriptCount - 1; i++)
                    {
                        subExp += "1, ";

                    }
                }
                return subExp;

            }
            set { _dictionaryData._subscriptExpression = value; }
        }

        /// <summary>
        /// Only the error flag is set; every other field keeps its default value.
        /// </summary>
        public DkmDictInfo(bool isError)
        {
            IsError = isError;
        }
        /// <summary>
        /// Stores only the descriptive fields. The parse result, picture, encoding, subscript
        /// expression and occurs-element data keep their defaults until they are assigned through
        /// properties.
        /// </summary>
        public DkmDictInfo(uint id, CompilerSettings settings, byte nines, uint size, byte align, byte sign, DictSectionType section, DictSubType subType, DictClassType dclassType, bool isOccurs, uint occursMax, bool showQualifiedNames)
        {
            _dictionaryData._id = id;
            _dictionaryData._nines = nines;
            _dictionaryData._size = size;
            _dictionaryData._align = align;
            _dictionaryData._sign = sign;
            _dictionaryData._settings = settings;
            _dictionaryData._subType = subType;
            _dictionaryData._dclassType = dclassType;
            _dictionaryData._section = section;
            _dictionaryData._isOccurs = isOccurs;
            _dictionaryData._occursmax = occursMax;
            _dictionaryData._showQualifiedNames = showQualifiedNames;
        }

        public ParseOperandResult ParseResult
        {
            get { return _dictionaryData._parseOperandResult; }
            set { _dictionaryData._parseOperandResult = value; }
        }
        public string Picture
        {
            get { return _dictionaryData._picture; }
            set { _dictionaryData._picture = value; }
        }
        internal DkmDictInfo(DictionaryData dictInfo)
        {
            this._dictionaryData = dictInfo;
        }
        public byte Align
        {
            get { return _dictionaryData._align; }
            set { _dictionaryData._align = value; }
        }
        /// <summary>
        /// For a whole occurs table, the element size is multiplied by the maximum count: 12 bytes
        /// with occursmax 5 gives 60. A single element, a non-occurs item, or an occursmax of 0
        /// reports the stored size as is. The setter stores the element size, not the total.
        /// </summary>
        public uint Size
        {
            get
            {
                if (_dictionaryData._isOccurs && !_dictionaryData._isOccursElement && _dictionaryData._occursmax > 0)
                {
                    return _dictionaryData._size * _dictionaryData._occursmax;
                }
                return _dictionaryData._size;
            }
            set { _dictionaryData._size = value; }
        }

        public byte Nines
        {
            get { return _dictionaryData._nines; }
            set { _dictionaryData._nines = value; }
        }
        /// <summary>
        /// The stored byte is cast to SignType without checking, so a value outside the listed
        /// members comes back as an unnamed enum value.
        /// </summary>
        public SignType Sign
        {
            get { return (SignType)_dictionaryData._sign; }
            set { _dictionaryData._sign = (byte)value; }
        }

        public enum SignType : int
        {
            I2T_unsigned = 0,                       /* unsigned value  */
            I2T_sign_trail_inc = 4,                 /* trailing       */
            I2T_sign_trail_sep = 5,                 /* trailing seperate */
            I2T_sign_lead_inc = 6,                  /* leading       */
            I2T_sign_lead_sep = 7,                  /* leading seperate */
        }
        public CompilerSettings Settings
        {
            get { return _dictionaryData._settings; }
            set { _dictionaryData._settings = value; }
        }
        public DictSectionType Section
        {
            get { return _dictionaryData._section; }
            set { _dictionaryData._section = value; }
        }
        public DictSubType SubType
        {
            get { return _dictionaryData._subType; }
            set { _dictionaryData._subType = value; }
        }
        public uint Id
        {
            get { return _dictionaryData._id; }
        }
        /// <summary>
        /// Read from the compiler settings, not from the record's Encoding field.
        /// </summary>
        public bool IsEbcdic
        {
            get { return Settings.IsEbcdic; }
        }

        public RuntimeEncoding Encoding
        {
            get { return _dictionaryData._encoding; }
            set { _dictionaryData._encoding = value; }
        }

        public bool ShowQualifiedNames
        {
            get { return _dictionaryData._showQualifiedNames; }
            set { _dictionaryData._showQualifiedNames = value; }
        }

        /// <summary>
        /// Output is arrDicts.Length × ByteCount bytes, with record i starting at i × ByteCount,
        /// which is the layout CreateDictInfo(bytes, idx) expects. An empty array yields an empty
        /// buffer.
        /// </summary>
        public static byte[] ToByteArray(DkmDictInfo[] arrDicts)
        {
            int byteCount = ByteCount;
            byte[] storageBytes = new byte[byteCount * arrDicts.Length];

            int dst = 0;

            for (int i = 0; i < arrDicts.Length; i++)
            {
                arrDicts[i].ToByteArray().CopyTo(storageBytes, dst);
                dst = dst + byteCount;
            }
            return storageBytes;
        }

        /// <summary>
        /// Marshalled size of one record; every byte conversion here uses it as the fixed record
        /// length.
        /// </summary>
        public static int ByteCount { get => Marshal.SizeOf<DictionaryData>(); }
        /// <summary>
        /// Marshals the record through a temporary unmanaged buffer of ByteCount bytes. Any
        /// exception during the copy yields null instead of a byte array.
        /// </summary>
        public byte[] ToByteArray()
        {
            try
            {
                int size = ByteCount;

                byte[] bt = new byte[size];
                // The unmanaged buffer is freshly allocated and holds nothing yet, so the
                // StructureToPtr call passes false and no earlier contents are released.
                IntPtr ptr = Marshal.AllocHGlobal(size);

                // Copy in the data
                Marshal.StructureToPtr(this._dictionaryData, ptr, false);
                Marshal.Copy(ptr, bt, 0, size);
                Marshal.FreeHGlobal(ptr);

                return bt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads record number idx from a buffer built by the static ToByteArray, copying ByteCount
        /// bytes that start at offset idx × ByteCount. For idx 2 the copy covers 2 × ByteCount up
        /// to 3 × ByteCount − 1. A null buffer, or one too short for that range, makes the copy
        /// throw, and null is returned.
        /// </summary>
        public static DkmDictInfo CreateDictInfo(byte[] bytes, int idx)
        {
            try
            {
                var byteCount = ByteCount;
                var ptr = Marshal.AllocCoTaskMem(byteCount);
                Marshal.Copy(bytes, idx * byteCount, ptr, byteCount);

                int size = Marshal.SizeOf<DictionaryData>();

                // The record is copied into managed memory here, which is why the unmanaged block
                // can be freed immediately afterwards.
                var dictData = Marshal.PtrToStructure<DictionaryData>(ptr);
                Marshal.FreeCoTaskMem(ptr);
                return new DkmDictInfo(dictData);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Copies one record from the start of the buffer, so it must hold at least one full
        /// record; a shorter buffer makes the copy fail and null is returned.
        /// </summary>
        public static DkmDictInfo CreateDictInfo(byte[] bytes)
        {
            try
            {
                var byteCount = ByteCount;
                var ptr = Marshal.AllocCoTaskMem(byteCount);
                Marshal.Copy(bytes, 0, ptr, byteCount);

                int size = Marshal.SizeOf<DictionaryData>();

                var dictData = Marshal.PtrToStructure<DictionaryData>(ptr);
                Marshal.FreeCoTaskMem(ptr);
                return new DkmDictInfo(dictData);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True only for an object_reference item that has occurs, at least one subscript, and a
        /// subscript item equal to -1. Every other subtype returns false at once.
        /// </summary>
        public bool IsMappedOccurs()
        {
            if (this.SubType == DictSubType.object_reference)
            {
                if (ParseResult.HasOccurs && ParseResult.SubscriptCount > 0)
                {
                    if (ParseResult.SubscriptItems.Contains(-1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matching ignores case, so "utf8" gives UTF8. Null, empty and any other name, such as
        /// "UTF-8", fall back to ASCII.
        /// </summary>
        public static RuntimeEncoding GetRuntimeEncoding(string runtimeEncoding)
        {
            if (string.IsNullOrEmpty(runtimeEncoding))
            {
                return RuntimeEncoding.ASCII;
            }

            switch (runtimeEncoding.ToUpper())
            {
                case "OEM":
                    return RuntimeEncoding.OEM;
                case "UTF8":
                    return RuntimeEncoding.UTF8;
                case "ANSI":
                    return RuntimeEncoding.ANSI;
                default:
                    return RuntimeEncoding.ASCII;
            }
        }
    }
}
