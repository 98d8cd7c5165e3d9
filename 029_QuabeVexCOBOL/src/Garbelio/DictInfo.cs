/*
 * Read-only view of one dictionary entry taken from a native dictionary block. It covers identity,
 * parent and class links, source position, storage size and address, OCCURS bounds and level
 * number. The pointer constructor fills the fields through SetInfo, while the parameterless
 * constructor leaves every field at its default.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Garbelio
{
    public partial class DictInfo
    {
        public unsafe DictInfo(_I2D_dict_block* pI2D, string name)
        {
            SetInfo(pI2D, name);
        }

        public DictInfo()
        {
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every field is a value type or an immutable
        /// string, so the copy shares no mutable state with the original.
        /// </summary>
        public DictInfo Copy()
        {
            return (DictInfo)(MemberwiseClone());
        }

        public string GetTypeAsText()
        {
            return String.Empty;
        }

        public string Name => _name;

        public uint Id => _id;

        public uint ParentId => _parentId;

        public DictClassType ClassType => _classType;

        public DictSubType SubType => _subType;

        public int SourceLine => _sourceLine;

        public int Column => _column;

        /// <summary>
        /// The stored count is a ushort, so Refs ranges from 0 to 65535.
        /// </summary>
        public int Refs => _refs;

        public DictSectionType Section => _section;

        public bool IsSpecialRegister
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => _isSpecialRegister;
        }

        public uint Homonym => _homonym;

        public uint NextId => _nextid;

        public uint FirstClassId => _firstclassid;

        public uint LastClassId => _lastclassid;

        public DictInfoFlags Flags => _flags;

        public bool Occurs
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => _occurs;
        }

        /// <summary>
        /// The uint bound is cast to int. In an unchecked context a value above int.MaxValue wraps,
        /// so 0xFFFFFFFF reads as -1; OccursMax behaves the same way.
        /// </summary>
        public int OccursMin => (int)_occursmin;

        public int OccursMax => (int)_occursmax;

        /// <summary>
        /// The stored level is an sbyte, so LevelNumber lies between -128 and 127.
        /// </summary>
        public int LevelNumber => _levelno;

        public uint Address => _address;

        public uint Size => _size;

        public uint TypeId => _typeId;

        public uint TypedefId => _typedefId;

        public byte Nines => _nines;

        public byte Align => _align;

        public byte Sign => _sign;

        #region "Protected and Private declarations"
        private uint _id;
        private string _name;
        private DictClassType _classType;
        private DictSubType _subType;
        private int _sourceLine;
        private int _column;
        private uint _nextid;
        private uint _address;
        private uint _size;
        private DictSectionType _section;
        private bool _isSpecialRegister;
        private DictInfoFlags _flags;
        private uint _firstclassid;
        private uint _lastclassid;
        private uint _homonym;
        private ushort _refs;
        private bool _occurs;
        private sbyte _levelno;
        private uint _typeId;
        private uint _typedefId;
        private byte _nines;
        private byte _align;
        private byte _sign;
        private uint _occursmax;
        private uint _occursmin;
        private uint _parentId;
        #endregion
    }
}
