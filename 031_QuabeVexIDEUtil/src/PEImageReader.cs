/*
 * Declares managed mirrors of the 32-bit PE header structures so that header bytes can be read
 * straight into typed fields. IMAGE_NT_HEADERS32 nests the file header and optional header after
 * the signature, and the optional header ends with the data directory table. The layout of each
 * struct has to match the on-disk format byte for byte; otherwise every later field reads from the
 * wrong offset.
 */
using System.Runtime.InteropServices;
namespace QuabeVex.IDE.Util
{
    #region C# Structures for PE Images.
    /// <summary>
    /// Structures used for reading PE headers.
    /// </summary>
    internal struct IMAGE_NT_HEADERS32
    {
        /// <summary>
        /// Marshalled as a fixed four-element array to match the four-byte PE signature that comes
        /// before the file header.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Signature;
        internal IMAGE_FILE_HEADER FileHeader;
        internal IMAGE_OPTIONAL_HEADER32 OptionalHeader;
    }

    /// <summary>
    /// Sequential layout with no padding gives 20 bytes (2+2+4+4+4+2+2), which is the size of the
    /// PE file header.
    /// </summary>
    internal struct IMAGE_FILE_HEADER
    {
        public ushort Machine;
        public ushort NumberOfSections;
        public uint TimeDateStamp;
        public uint PointerToSymbolTable;
        public uint NumberOfSymbols;
        public ushort SizeOfOptionalHeader;
        public ushort Characteristics;
    }
    /// <summary>
    /// Explicit offsets pin every field to its PE32 position, so the layout does not depend on
    /// marshalling alignment rules.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct IMAGE_OPTIONAL_HEADER32
    {
        [FieldOffset(0)]
        public MagicType Magic;
        [FieldOffset(2)]
        public byte MajorLinkerVersion;
        [FieldOffset(3)]
        public byte MinorLinkerVersion;
        [FieldOffset(4)]
        public uint SizeOfCode;
        [FieldOffset(8)]
        public uint SizeOfInitializedData;
        [FieldOffset(12)]
        public uint SizeOfUninitializedData;
        [FieldOffset(16)]
        public uint AddressOfEntryPoint;
        [FieldOffset(20)]
        public uint BaseOfCode;
        /// <summary>
        /// BaseOfData exists only in the PE32 form, which is why this struct applies only to 32-bit
        /// images.
        /// </summary>
        [FieldOffset(24)]
        public uint BaseOfData;
        /// <summary>
        /// ImageBase is 32 bits wide here, matching PE32 images.
        /// </summary>
        [FieldOffset(28)]
        public uint ImageBase;
        [FieldOffset(32)]
        public uint SectionAlignment;
        [FieldOffset(36)]
        public uint FileAlignment;
        [FieldOffset(40)]
        public ushort MajorOperatingSystemVersion;
        [FieldOffset(42)]
        public ushort MinorOperatingSystemVersion;
        [FieldOffset(44)]
        public ushort MajorImageVersion;
        [FieldOffset(46)]
        public ushort MinorImageVersion;
        [FieldOffset(48)]
        public ushort MajorSubsystemVersion;
        [FieldOffset(50)]
        public ushort MinorSubsystemVersion;
        [FieldOffset(52)]
        public uint Win32VersionValue;
        [FieldOffset(56)]
        public uint SizeOfImage;
        [FieldOffset(60)]
        public uint SizeOfHeaders;
        [FieldOffset(64)]
        public uint CheckSum;
        [FieldOffset(68)]
        public ushort Subsystem;
        [FieldOffset(70)]
        public ushort DllCharacteristics;
        [FieldOffset(72)]
        public uint SizeOfStackReserve;
        [FieldOffset(76)]
        public uint SizeOfStackCommit;
        [FieldOffset(80)]
        public uint SizeOfHeapReserve;
        [FieldOffset(84)]
        public uint SizeOfHeapCommit;
        [FieldOffset(88)]
        public uint LoaderFlags;
        /// <summary>
        /// Counts how many directories are valid; the struct still reserves all sixteen slots.
        /// </summary>
        [FieldOffset(92)]
        public uint NumberOfRvaAndSizes;

        /// <summary>
        /// The data directories start at offset 96 and take 8 bytes each, so a slot's index is
        /// (offset - 96) / 8.
        /// </summary>
        [FieldOffset(96)]
        public IMAGE_DATA_DIRECTORY ExportTable;
        [FieldOffset(104)]
        public IMAGE_DATA_DIRECTORY ImportTable;
        [FieldOffset(112)]
        public IMAGE_DATA_DIRECTORY ResourceTable;
        [FieldOffset(120)]
        public IMAGE_DATA_DIRECTORY ExceptionTable;
        [FieldOffset(128)]
        public IMAGE_DATA_DIRECTORY CertificateTable;
        [FieldOffset(136)]
        public IMAGE_DATA_DIRECTORY BaseRelocationTable;
        [FieldOffset(144)]
        public IMAGE_DATA_DIRECTORY Debug;
        [FieldOffset(152)]
        public IMAGE_DATA_DIRECTORY Architecture;
        [FieldOffset(160)]
        public IMAGE_DATA_DIRECTORY GlobalPtr;
        [FieldOffset(168)]
        public IMAGE_DATA_DIRECTORY TLSTable;
        [FieldOffset(176)]
        public IMAGE_DATA_DIRECTORY LoadConfigTable;
        [FieldOffset(184)]
        public IMAGE_DATA_DIRECTORY BoundImport;
        [FieldOffset(192)]
        public IMAGE_DATA_DIRECTORY IAT;
        [FieldOffset(200)]
        public IMAGE_DATA_DIRECTORY DelayImportDescriptor;
        /// <summary>
        /// Example: (208 - 96) / 8 gives index 14 for the runtime header directory.
        /// </summary>
        [FieldOffset(208)]
        public IMAGE_DATA_DIRECTORY CLRRuntimeHeader;
        /// <summary>
        /// The last slot covers bytes 216 to 223, so the optional header spans 224 bytes.
        /// </summary>
        [FieldOffset(216)]
        public IMAGE_DATA_DIRECTORY Reserved;
    }

    /// <summary>
    /// An 8-byte pair holding a relative virtual address and a size in bytes.
    /// </summary>
    internal struct IMAGE_DATA_DIRECTORY
    {
        public uint VirtualAddress;
        public uint Size;
    }
    #endregion
}
