using System.Runtime.InteropServices;
namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// The magic number at the start of the optional header: it tells a PE32 (32-bit) image from a
    /// PE32+ (64-bit) one.
    /// </summary>
    public enum MagicType : ushort
    {
        IMAGE_ROM_OPTIONAL_HDR_MAGIC = 0x107,
        IMAGE_NT_OPTIONAL_HDR32_MAGIC = 0x10b,
        IMAGE_NT_OPTIONAL_HDR64_MAGIC = 0x20b
    }

    /// <summary>
    /// The PE32+ optional header, as far as the import table. Its ImageBase and the stack and heap
    /// sizes are 64-bit, which moves the data directories to offset 112.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct IMAGE_OPTIONAL_HEADER64
    {
        [FieldOffset(0)]
        public MagicType Magic;
        [FieldOffset(112)]
        public IMAGE_DATA_DIRECTORY ExportTable;
        [FieldOffset(120)]
        public IMAGE_DATA_DIRECTORY ImportTable;
    }

    /// <summary>
    /// One 40-byte entry of the section table.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IMAGE_SECTION_HEADER
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Name;
        public uint VirtualSize;
        public uint VirtualAddress;
        public uint SizeOfRawData;
        public uint PointerToRawData;
        public uint PointerToRelocations;
        public uint PointerToLinenumbers;
        public ushort NumberOfRelocations;
        public ushort NumberOfLinenumbers;
        public uint Characteristics;
    }
}
