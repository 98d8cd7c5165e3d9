using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Field order and sizes mirror the on-disk DOS header. With the default ANSI char set each
    /// Char in e_magic marshals as one byte, which gives 64 bytes with e_lfanew at offset 60.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IMAGE_DOS_HEADER
    {
        // Magic number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Char[] e_magic;

        // Bytes on last page of file
        public UInt16 e_cblp;

        // Pages in file
        public UInt16 e_cp;

        // Relocations
        public UInt16 e_crlc;

        // Size of header in paragraphs
        public UInt16 e_cparhdr;

        // Minimum extra paragraphs needed
        public UInt16 e_minalloc;

        // Maximum extra paragraphs needed
        public UInt16 e_maxalloc;

        // Initial (relative) SS value
        public UInt16 e_ss;

        // Initial SP value
        public UInt16 e_sp;

        // Checksum
        public UInt16 e_csum;

        // Initial IP value
        public UInt16 e_ip;

        // Initial (relative) CS value
        public UInt16 e_cs;

        // File address of relocation table
        public UInt16 e_lfarlc;

        // Overlay number
        public UInt16 e_ovno;

        // Reserved UInt16s
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt16[] e_res1;

        // OEM identifier (for e_oeminfo)
        public UInt16 e_oemid;

        // OEM information; e_oemid specific
        public UInt16 e_oeminfo;

        // Reserved UInt16s
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public UInt16[] e_res2;

        // File address of new exe header
        public Int32 e_lfanew;

        /// <summary>
        /// Only the two-byte "MZ" signature is checked; no other header field is validated.
        /// </summary>
        public bool IsValidImage
        {
            get
            {
                return e_magic[0] == 'M' && e_magic[1] == 'Z';
            }
        }
    }

    /// <summary>
    /// One 20-byte entry of the import directory. The directory ends with an entry whose fields are
    /// all zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IMAGE_IMPORT_DESCRIPTOR
    {
        public UInt32 OriginalFirstThunk;           // RVA to original unbound IAT
        public UInt32 TimeDateStamp;                // 0 if not bound,
                                                     // -1 if bound, and real date\time stamp
                                                     //     in IMAGE_DIRECTORY_ENTRY_BOUND_IMPORT (new BIND)
                                                     // O.W. date/time stamp of DLL bound to (Old BIND)

        public UInt32 ForwarderChain;               // -1 if no forwarders
        /// <summary>
        /// RVA of the imported DLL's NUL-terminated ASCII name.
        /// </summary>
        public UInt32 Name;
        public UInt32 FirstThunk;                   // RVA to IAT (if bound this IAT has actual addresses)

        /// <summary>
        /// True for the all-zero entry that terminates the import directory.
        /// </summary>
        public bool IsNull
        {
            get
            {
                return OriginalFirstThunk == 0 && TimeDateStamp == 0 && ForwarderChain == 0 && Name == 0 && FirstThunk == 0;
            }
        }

    }

    /// <summary>
    /// Reads the COFF (Common Object File Format) headers from a PE (Portable Executable) file. 
    /// This class was created to help COBOL extensibility scanning for a CX side dependency so 
    /// does not have complete coverage for all COFF headers.
    /// Based on the COFF spec at https://sourceware.org/binutils/docs/as/Object-Format.html#Object-Format
    /// </summary>
    public class COFFReader
    {
        private const uint IMAGE_NT_SIGNATURE = 0x00004550;   // PE00

        /// <summary>
        /// For near zero chance where error messages may be generated when using this reader.
        /// These messages are those that are detected during the reading process and are indicative of
        /// malformed COFF file and should not be displayed directly to the user.
        /// </summary>
        public event EventHandler<string> LogMessage;

        #region Helper Methods

        /// <summary>
        /// Converts an RVA to a file offset using the section that contains it. The section table
        /// starts after the 4-byte signature, the 20-byte file header and the optional header,
        /// hence hdrOffset + 24 + SizeOfOptionalHeader. Example: VirtualAddress 0x2000,
        /// PointerToRawData 0x400 and rva 0x2050 give 0x450.
        /// </summary>
        private long GetOffsetFromRVA(Stream fs, uint rva, ref IMAGE_NT_HEADERS32 NTHeader, int hdrOffset)
        {
            // Seek to the start of the section header table
            fs.Seek(hdrOffset + 24 + NTHeader.FileHeader.SizeOfOptionalHeader, SeekOrigin.Begin);

            IMAGE_SECTION_HEADER section = ReadStructure<IMAGE_SECTION_HEADER>(fs);

            // find first section which the rva lies in
            bool found = false;
            for (UInt32 c = 0; c < NTHeader.FileHeader.NumberOfSections; ++c)
            {
                // A virtual size of zero falls back to the raw data size, so such sections can
                // still match.
                uint virtualSize = section.VirtualSize;
                if (virtualSize == 0)
                {
                    virtualSize = section.SizeOfRawData;    // in some cases, a virtual size of zero causes
                }

                // the section size to be zero, so the section size is set to the raw data size instead
                if (rva >= section.VirtualAddress && rva < section.VirtualAddress + virtualSize)
                {
                    // found first section where the rva lies in - this is the section of interest
                    found = true;
                    break;
                }

                section = ReadStructure<IMAGE_SECTION_HEADER>(fs);
            }

            if (!found)
            {
                return -1;
            }

            int Delta = (int)(section.VirtualAddress - section.PointerToRawData);
            return (rva - Delta);
        }

        #endregion

        /// <summary>
        /// Reads one T from the current position. sizeToRead of 0, or larger than T, means the
        /// whole struct. Bytes beyond sizeToRead stay zero in the buffer, so the trailing fields
        /// come out as zero.
        /// </summary>
        private T ReadStructure<T>(Stream stream, int sizeToRead = 0)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] Buffer = new byte[size];

            if (sizeToRead == 0 || sizeToRead > size)
            {
                sizeToRead = size;
            }

            GCHandle handle = new GCHandle();

            try
            {
                int n = stream.Read(Buffer, 0, sizeToRead);

                // A short read is only reported; the struct is still built from the partly filled
                // buffer.
                if (n != sizeToRead && LogMessage != null)
                {
                    LogMessage.Invoke(this, "COFFReader: Read failed to get the requested number of bytes");
                }

                // Pinned so the buffer's address stays fixed while PtrToStructure copies from it.
                // The finally block frees the handle even if marshalling throws.
                handle = GCHandle.Alloc(Buffer, GCHandleType.Pinned);

                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                if (handle.IsAllocated == true)
                {
                    handle.Free();
                }
            }
        }

        /// <summary>
        /// Determine if EXE or DLL checks for an import of a particular dll name
        /// </summary>
        /// <param name="filename"> The EXE or DLL to analyse</param>
        /// <param name="dllname">the imported DLL name that is being checked for</param>
        /// <returns></returns>
        public bool CheckImports(string filename, string dllname)
        {
            // Returns false for anything that is not an MZ image with a PE signature and a
            // non-empty optional header. The DLL name comparison ignores case.
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {

                IMAGE_DOS_HEADER dosHeader = ReadStructure<IMAGE_DOS_HEADER>(fs);

                if (dosHeader.IsValidImage)
                {
                    // e_lfanew is the file offset of the PE signature.
                    fs.Seek(dosHeader.e_lfanew, SeekOrigin.Begin);

                    byte[] Buffer = new byte[4];
                    fs.Read(Buffer, 0, 4);

                    uint PeSignature = BitConverter.ToUInt32(Buffer, 0);
                    if (PeSignature == IMAGE_NT_SIGNATURE)
                    {
                        // Save this point in the stream as the start of the IMAGE_FILE_HEADER
                        long currentPos = fs.Seek(0, SeekOrigin.Current);
                        if (currentPos == 0)
                        {
                            return false;
                        }

                        // Seek back to the signature because IMAGE_NT_HEADERS32 begins with it.
                        // This copy is only used to locate the section table.
                        fs.Seek(dosHeader.e_lfanew, SeekOrigin.Begin);
                        IMAGE_NT_HEADERS32 NTHeader = ReadStructure<IMAGE_NT_HEADERS32>(fs);

                        // Return to just past the signature to read the file header on its own.
                        fs.Seek(currentPos, SeekOrigin.Begin);
                        IMAGE_FILE_HEADER fileHeader = ReadStructure<IMAGE_FILE_HEADER>(fs);

                        if (fileHeader.SizeOfOptionalHeader != 0)
                        {
                            UInt32 importTableVirtualAddress = 0;
                            long start_of_optional_hdr = fs.Seek(0, SeekOrigin.Current);

                            // The read is capped at SizeOfOptionalHeader so it does not run into
                            // the section table.
                            IMAGE_OPTIONAL_HEADER32 opt32header = ReadStructure<IMAGE_OPTIONAL_HEADER32>(fs, fileHeader.SizeOfOptionalHeader);
                            // Any magic other than the 32-bit value is treated as a 64-bit
                            // optional header, which is re-read from the same start.
                            if (opt32header.Magic == MagicType.IMAGE_NT_OPTIONAL_HDR32_MAGIC)
                            {
                                importTableVirtualAddress = opt32header.ImportTable.VirtualAddress;
                            }
                            else
                            {
                                // repeat reading this structure where the actual structure is a 64 bit header
                                fs.Seek(start_of_optional_hdr, SeekOrigin.Begin);
                                IMAGE_OPTIONAL_HEADER64 opt64header = ReadStructure<IMAGE_OPTIONAL_HEADER64>(fs, fileHeader.SizeOfOptionalHeader);
                                importTableVirtualAddress = opt64header.ImportTable.VirtualAddress;
                            }

                            // Despite its name, this holds the file offset of the first import
                            // descriptor.
                            long startOfSectionHeaderTable = GetOffsetFromRVA(fs, importTableVirtualAddress, ref NTHeader, dosHeader.e_lfanew);
                            if (startOfSectionHeaderTable < 0)
                            {
                                return false;
                            }

                            fs.Seek(startOfSectionHeaderTable, SeekOrigin.Begin);
                            IMAGE_IMPORT_DESCRIPTOR importTable = ReadStructure<IMAGE_IMPORT_DESCRIPTOR>(fs);
                            Buffer = new Byte[64];
                            while (!importTable.IsNull)
                            {
                                // Save this current position as we will need to return to continue reading the imports
                                currentPos = fs.Seek(0, SeekOrigin.Current);

                                // GetOffsetFromRVA moves the stream, so the position after the
                                // current descriptor is saved first and restored at the end of
                                // each pass.
                                startOfSectionHeaderTable = GetOffsetFromRVA(fs, importTable.Name, ref NTHeader, dosHeader.e_lfanew);
                                if (startOfSectionHeaderTable < 0)
                                {
                                    return false;
                                }
                                fs.Seek(startOfSectionHeaderTable, SeekOrigin.Begin);

                                // The name is read one byte at a time up to its NUL. x ends one
                                // past the terminator, so x - 1 leaves it out.
                                int x = 0;
                                do
                                {
                                    fs.Read(Buffer, x, 1);
                                } while (Buffer[x++] != 0);

                                string resultString = Encoding.ASCII.GetString(Buffer, 0, x - 1);
                                if (resultString.Equals(dllname, StringComparison.OrdinalIgnoreCase))
                                {
                                    return true;
                                }

                                fs.Seek(currentPos, SeekOrigin.Begin);
                                importTable = ReadStructure<IMAGE_IMPORT_DESCRIPTOR>(fs);
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
