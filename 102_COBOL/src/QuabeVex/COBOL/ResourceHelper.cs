using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using QuabeVex.COBOL.Compiler.Interop;

namespace QuabeVex.COBOL
{
    /// <summary>
    /// COM (hence the [ComVisible]) Class that allows resource files to be built (.RES)
    /// from a set of Add Version Entry (AVE), Add Ico File (AIF) and Generate Version Info
    /// (GVI) statements
    /// </summary>
    [Guid("55F819EC-D413-49de-A974-BD1062BB6820"),
    ProgId("QuabeVex.COBOL.ResourceHelper"),
    ComVisible(true)]
    public class ResourceHelper : IResourceHelper
    {
        #region Private Consts
        private const int RES_ICON = 1;
        private const int RT_ICON = 3;
        private const int RT_GROUP_ICON = 14;
        private const int RT_VERSION = 16;
        private const uint VS_FFI_SIGNATURE = 0xfeef04bd;
        private const int VFT_DLL = 2;
        private const int VFT_APP = 1;

        private const int VS_FFI_FILEFLAGSMASK = 0x0000003F;
        private const int VOS__WINDOWS32 = 0x00000004;

        private const int RESOURCEHEADER_SIZE = 32;
        private const int ICONRESDIR_SIZE = 14;
        private const int VS_FIXEDFILEINFO_SIZE = 52;
        private const int VS_VERSIONINFO_SIZE = 40;
        private const int VS_VARFILEINO_SIZE = 68;
        private const int VS_VAR_SIZE = 36;
        private const int VS_STRINGFILEINFO_SIZE = 36;
        #endregion

        #region Private Types
        private enum VS_VERSION_FILEFLAGS
        {
            VS_FF_DEBUG = 0x1,
            VS_FF_PRERELEASE = 0x2
        }
        #endregion

        #region Private Structs
        /// <summary>
        /// A Win32 Structure, see MSDN for more info.
        /// </summary>
        struct ICONDIRENTRY
        {
            public byte bWidth;               // Width, in pixels, of the image
            public byte bHeight;           // Height, in pixels, of the image
            public byte bColorCount;   // Number of colors in image (0 if >=8bpp)
            public byte bReserved;             // Reserved
            public ushort wPlanes;          // Color Planes
            public ushort wBitCount;		// Bits per pixel
            public uint dwBytesInRes;	// how many bytes in this resource?
            public uint dwImageOffset;	// where in the file is this image
        }

        /// <summary>
        /// A Win32 structure, see MSDN for more info.
        /// </summary>
        struct ICONRESDIR
        {
            public byte Width;           // Width, in pixels, of the image
            public byte Height;          // Height, in pixels, of the image
            public byte ColorCount;      // Number of colors in image (0 if >=8bpp)
            public byte reserved;        // Reserved
            public ushort Planes;        // Color Planes
            public ushort BitCount;      // Bits per pixel
            public uint BytesInRes;      // how many bytes in this resource?
            public ushort IconId;        // Icon ID
        }

        /// <summary>
        /// A Win32 structure, see MSDN for more info.
        /// </summary>
        struct RESOURCEHEADER
        {
            public uint DataSize;
            public uint HeaderSize;
            public ushort Magic1;
            public ushort Type;
            public ushort Magic2;
            public ushort Name;
            public uint DataVersion;
            public ushort MemoryFlags;
            public ushort LanguageId;
            public uint Version;
            public uint Characteristics;
        }

        /// <summary>
        /// A Win32 structure, see MSDN for more info.
        /// </summary>
        struct VS_FIXEDFILEINFO
        {
            public uint dwSignature;
            public uint dwStrucVersion;
            public uint dwFileVersionMS;
            public uint dwFileVersionLS;
            public uint dwProductVersionMS;
            public uint dwProductVersionLS;
            public uint dwFileFlagsMask;
            public uint dwFileFlags;
            public uint dwFileOS;
            public uint dwFileType;
            public uint dwFileSubtype;
            public uint dwFileDateMS;
            public uint dwFileDateLS;
        };

        /// <summary>
        /// A Win32 structure, see MSDN for more info.
        /// </summary>
        struct VS_VERSIONINFO
        {
            public ushort wLength;
            public ushort wValueLength;
            public ushort wType;
        }
        #endregion

        #region Private Variables
        private StreamWriter _outputBuffer;
        /// <summary>
        /// This is a scratch buffer shared by every read and write helper. Each call fills it and
        /// then consumes it, so no two helpers may use it at the same time.
        /// </summary>
        private byte[] _bytes;
        private string _iconFilename;
        private Dictionary<string, string> _versionEntries;
        private RESOURCEHEADER _magicResourceHeader;
        private RESOURCEHEADER _groupHeader;
        #endregion

        #region Constructor/Destructor and public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public ResourceHelper()
        {
            // It needs 4 bytes, enough for the largest field handled (a DWORD).
            _bytes = new byte[4];

            // Setup the required header
            _magicResourceHeader.DataSize = 0;
            // This is the empty resource entry (type 0, name 0, no data) that must open every
            // 32-bit .RES file. Initialize writes it first.
            _magicResourceHeader.HeaderSize = RESOURCEHEADER_SIZE;
            _magicResourceHeader.Magic1 = 0xFFFF;
            _magicResourceHeader.Type = 0x0;
            _magicResourceHeader.Magic2 = 0xFFFF;
            _magicResourceHeader.Name = 0x0;
            _magicResourceHeader.DataVersion = 0x0;
            _magicResourceHeader.MemoryFlags = 0x0;
            _magicResourceHeader.LanguageId = 0x0;
            _magicResourceHeader.Version = 0x0;
            _magicResourceHeader.Characteristics = 0x0;

            // Setup the group header template
            _groupHeader.DataSize = 0;
            _groupHeader.HeaderSize = RESOURCEHEADER_SIZE;
            _groupHeader.Magic1 = 0xFFFF;
            // Type 0xE is RT_GROUP_ICON. Name 0x7F00 is the numeric ID given to the icon group.
            _groupHeader.Type = 0xE;
            _groupHeader.Magic2 = 0xFFFF;
            _groupHeader.Name = 0x7F00;
            _groupHeader.DataVersion = 0x0;
            _groupHeader.MemoryFlags = 0x1030;
            _groupHeader.LanguageId = 0x0;
            _groupHeader.Version = 0x0;
            _groupHeader.Characteristics = 0x0;

            // Setup default versioning information.
            _versionEntries = new Dictionary<string, string>();
            _versionEntries["Assembly Version"] = "0.0.0.0";
            _versionEntries["FileVersion"] = "1.0.0.0";
            _versionEntries["ProductVersion"] = "1.0.0.0";
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~ResourceHelper()
        {
            // The finalizer calls Close, so the file is closed even when the COM caller never
            // calls it. Close has no guard against being called twice.
            Close();
            return;
        }

        /// <summary>
        /// Open the output .RES file and write the initial resource header
        /// </summary>
        public int Initialize(string resFilename)
        {
            // The StreamWriter is used only for its BaseStream. All bytes go directly to the
            // stream, and none are written as text.
            _outputBuffer = new StreamWriter(resFilename);
            if (_outputBuffer == null)
            {
                return -1;
            }

            // Write the SYMDEF Resource Header
            WriteRESOURCEHEADER(_magicResourceHeader, _outputBuffer.BaseStream);

            return 0;
        }

        /// <summary>
        /// Close and write the buffer to file
        /// </summary>
        public int Close()
        {
            if (_outputBuffer != null)
                _outputBuffer.Close();
            return 0;
        }

        /// <summary>
        /// Generate the resource data for the icon file 
        /// </summary>
        /// <param name="iconFilename">Name of the .ico file</param>
        /// <returns>int - non-zero on error</returns>
        public int GenerateIconResource(string iconFilename)
        {
            // Initialize has to be called first so that the output file and the leading empty
            // header exist.
            if (_outputBuffer == null)
            {
                return -2;
            }
            if (!File.Exists(iconFilename))
            {
                return -1;
            }

            _iconFilename = iconFilename;
            return WriteIconResource(_outputBuffer.BaseStream);
        }

        /// <summary>
        /// Add or replace a version entry
        /// </summary>
        /// <param name="name">Name of the version entry</param>
        /// <param name="value">Value of the version entry</param>
        /// <returns>int - non-zero on error</returns>
        public int AddVersionEntry(string name, string value)
        {
            // Names are case-sensitive keys. A repeated name replaces the earlier value, so each
            // key is written once.
            _versionEntries[name] = value;
            if (name == "FileVersion" && String.IsNullOrEmpty(_versionEntries["ProductVersion"]))
            {
                _versionEntries["ProductVersion"] = value;
            }
            return 0;
        }

        /// <summary>
        /// Write the application manifest file as the RT_MANIFEST resource (type 24, id 1)
        /// </summary>
        /// <param name="name">Name of the manifest file</param>
        /// <returns>int - non-zero on error</returns>
        public int UseApplicationManifestFile(string name)
        {
            if (_outputBuffer == null)
            {
                return -2;
            }
            if (!File.Exists(name))
            {
                return -1;
            }

            byte[] manifest = File.ReadAllBytes(name);
            RESOURCEHEADER header = _groupHeader;
            header.Type = 24;
            header.Name = 1;
            header.DataSize = (uint)manifest.Length;
            Stream ob = _outputBuffer.BaseStream;
            PadBytes(ob, (4 - ob.Position % 4) % 4);
            WriteRESOURCEHEADER(header, ob);
            ob.Write(manifest, 0, manifest.Length);
            return 0;
        }

        /// <summary>
        /// Write a basic VERSION RESOURCE to the output file
        /// </summary>
        /// <param name="appType">File type of the output</param>
        /// <returns>integer - non-zero on error</returns>
        public int GenerateVersionInfo(int appType)
        {
            // This requires Initialize to have been called first. Without an open output,
            // _outputBuffer is null.
            return WriteVersionInfo(appType, _outputBuffer.BaseStream);
        }
        #endregion

        #region private methods
        /// <summary> 
        /// Write a basic ICON (RESOURCE) to the output stream
        /// </summary>
        /// <param name="outputResBuffer">Output stream to write resouce information to</param>
        /// <returns>integer - non-zero on error</returns>
        private int WriteIconResource(Stream outputResBuffer)
        {
            // Our source (.ICO) element generating the resources
            short usTemp, usCount;
            int iTemp = 0;                 // How many bytes of data we wrote
            short nImageID = 1;            // This number can be arbitrary.
            ICONRESDIR[] icos;

            // Load the icon file
            FileStream icoFile = new FileStream(_iconFilename, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                // Read ICO file header
                usTemp = ReadWORD(icoFile);
                // An .ico file opens with a reserved word of 0, then a type word of 1, then the
                // image count. Anything else is rejected before any output is written.
                if (usTemp != 0)
                    return -1;   // Can't be correct

                usTemp = ReadWORD(icoFile);
                if (usTemp != RES_ICON)
                    return -1;   // Can't be correct

                usCount = ReadWORD(icoFile);
                // The count is read as a signed short, so a count of 0x8000 or higher comes out
                // negative. Such a count reaches the array allocation instead of being rejected
                // here.
                if (usCount == 0)
                    return -1;   // Can't be correct

                // Allocate some memory to hold icon data
                icos = new ICONRESDIR[usCount];

                // Calc   Length This Resource Type - should be equal
                // to the size of a ICONDIRENTRY, no padding so
                // calc manually. see RESOURCE REFERENCE 
                // http://msdn.microsoft.com/library/default.asp?
                // url=/library/en-us/intl/nls_constants.asp
                _groupHeader.DataSize = (uint)(usCount * 14 + 6);

                for (usTemp = 0; usTemp < usCount; usTemp++)
                {
                    // Read the image dir entries (they're in the
                    // main file) 
                    ICONDIRENTRY ico = new ICONDIRENTRY();
                    RESOURCEHEADER icoHeader = new RESOURCEHEADER();

                    icoHeader.DataSize = 0;
                    icoHeader.HeaderSize = RESOURCEHEADER_SIZE;
                    icoHeader.Magic1 = 0xFFFF;
                    icoHeader.Type = RT_ICON;
                    icoHeader.Magic2 = 0xFFFF;
                    icoHeader.DataVersion = 0;
                    icoHeader.MemoryFlags = 0x1010;
                    icoHeader.LanguageId = 0;
                    icoHeader.Version = 0x0;
                    icoHeader.Characteristics = 0x0;

                    // We use an Id - one only you don't need to change it
                    // multiple ICONS can share an ID if different language
                    // set ( see Language ID in the header )
                    icoHeader.Name = (ushort)nImageID;
                    nImageID++;

                    // Read in the least amount of data possible
                    ReadICONDIRENTRY(ref ico, icoFile);

                    // chuck it into a structure that is going to be more useful
                    icos[usTemp].Width = ico.bWidth;
                    icos[usTemp].Height = ico.bHeight;
                    icos[usTemp].ColorCount = ico.bColorCount;
                    icos[usTemp].reserved = ico.bReserved;
                    icos[usTemp].Planes = ico.wPlanes;
                    icos[usTemp].BitCount = ico.wBitCount;
                    icos[usTemp].BytesInRes = ico.dwBytesInRes;
                    icos[usTemp].IconId = icoHeader.Name;

                    icoHeader.DataSize = icos[usTemp].BytesInRes;
                    byte[] icoData = new byte[icoHeader.DataSize];

                    PadBytes(outputResBuffer, (4 - outputResBuffer.Position % 4) % 4);
                    iTemp += WriteRESOURCEHEADER(icoHeader, outputResBuffer);

                    long posCurrent = icoFile.Position;
                    // The image data is somewhere else in the file. The current position is saved
                    // first so that the next directory entry can be read from where this one
                    // ended.
                    icoFile.Seek(ico.dwImageOffset, SeekOrigin.Begin);

                    // A short read aborts. By then this image's resource header has already been
                    // written, and the output is left partial.
                    if (icoFile.Read(icoData, 0, (int)icoHeader.DataSize) != icoHeader.DataSize)
                        return -1;   // Error - can't read icon data

                    // Planes and bit count are taken again from the image's own bitmap header
                    // (bytes 12-15). They replace the values from the .ico directory, which may be
                    // 0. This assumes each image is at least 16 bytes long. A PNG image (0x89 'P'
                    // 'N' 'G') has no bitmap header and keeps the directory's values.
                    if (icoData[0] != 0x89 || icoData[1] != 'P' || icoData[2] != 'N' || icoData[3] != 'G')
                    {
                        icos[usTemp].Planes = (ushort)(icoData[12] + (icoData[13] << 8));
                        icos[usTemp].BitCount = (ushort)(icoData[14] + (icoData[15] << 8));
                    }

                    outputResBuffer.Write(icoData, 0, (int)icoHeader.DataSize);
                    iTemp += (int)icoHeader.DataSize;

                    icoFile.Seek(posCurrent, SeekOrigin.Begin);
                }

            }
            finally
            {
                icoFile.Close();
            }

            // Write the GROUP_HEADER
            PadBytes(outputResBuffer, (4 - outputResBuffer.Position % 4) % 4);
            iTemp += WriteRESOURCEHEADER(_groupHeader, outputResBuffer);

            // BTW LSB is for legacy/compatibility reasons and is
            // not being tested here!
            usTemp = 0;
            // Reserved
            iTemp += WriteWORD(usTemp, outputResBuffer);
            // Resource Type (1 for icons)
            usTemp = RES_ICON;
            iTemp += WriteWORD(usTemp, outputResBuffer);
            // How many images?
            iTemp += WriteWORD(usCount, outputResBuffer);

            // Write the resource directory - which maps
            // screen attributes to resourceID
            for (usTemp = 0; usTemp < usCount; usTemp++)
                iTemp += WriteICONRESDIR(icos[usTemp], outputResBuffer);

            return 0;
        }

        /// <summary>
        /// Read a ICONDIRENTRY Win32 structure from the buffer
        /// </summary>
        /// <param name="ico"></param>
        /// <param name="buffer"></param>
        private void ReadICONDIRENTRY(ref ICONDIRENTRY ico, Stream buffer)
        {
            ico.bWidth = (byte)buffer.ReadByte();
            ico.bHeight = (byte)buffer.ReadByte();
            ico.bColorCount = (byte)buffer.ReadByte();
            ico.bReserved = (byte)buffer.ReadByte();
            ico.wPlanes = (ushort)ReadWORD(buffer);
            ico.wBitCount = (ushort)ReadWORD(buffer);
            ico.dwBytesInRes = (uint)ReadDWORD(buffer);
            ico.dwImageOffset = (uint)ReadDWORD(buffer);
        }

        /// <summary>
        /// Write the ICON DIR entry to outputBuffer
        /// This is the stream element generating the resource data
        /// </summary>
        /// <param name="dir">icon resource to write</param>
        /// <param name="buffer">output stream</param>
        /// <returns>int - amount of bytes written</returns>
        private int WriteICONRESDIR(ICONRESDIR dir, Stream buffer)
        {
            int i = 0;

            i += WriteBYTE(dir.Width, buffer);
            i += WriteBYTE(dir.Height, buffer);
            i += WriteBYTE(dir.ColorCount, buffer);
            i += WriteBYTE(dir.reserved, buffer);
            i += WriteWORD((short)dir.Planes, buffer);
            i += WriteWORD((short)dir.BitCount, buffer);
            i += WriteDWORD(dir.BytesInRes, buffer);
            return i + WriteWORD((short)dir.IconId, buffer);
        }

        /// <summary>
        /// Write the RESOURCE HEADER out to 
        /// </summary>
        /// <param name="header"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private int WriteRESOURCEHEADER(RESOURCEHEADER header, Stream buffer)
        {
            // Write out RESOURCE HEADER
            int iTemp = 0;

            iTemp += WriteDWORD(header.DataSize, buffer);
            iTemp += WriteDWORD(header.HeaderSize, buffer);
            iTemp += WriteWORD((short)header.Magic1, buffer);
            iTemp += WriteWORD((short)header.Type, buffer);
            iTemp += WriteWORD((short)header.Magic2, buffer);
            iTemp += WriteWORD((short)header.Name, buffer);
            iTemp += WriteDWORD(header.DataVersion, buffer);
            iTemp += WriteWORD((short)header.MemoryFlags, buffer);
            iTemp += WriteWORD((short)header.LanguageId, buffer);
            iTemp += WriteDWORD(header.Version, buffer);
            return iTemp + WriteDWORD(header.Characteristics, buffer);
        }

        /// <summary>
        /// Write a byte to resource buffer
        /// </summary>
        /// <param name="b">Byte to write</param>
        /// <param name="buffer">output stream</param>
        /// <returns></returns>
        private int WriteBYTE(byte b, Stream buffer)
        {
            buffer.WriteByte(b);
            return 1;
        }

        #region READ_WORD/WRITE_WORD
        /// <summary>
        /// Read a WORD from buffer
        /// </summary>
        /// <param name="buffer">stream to read from</param>
        /// <returns>short</returns>
        private short ReadWORD(Stream buffer)
        {
            // This returns whatever is in the shared 2-byte buffer even when fewer bytes could be
            // read. At end of file, stale bytes from an earlier call are returned.
            buffer.Read(_bytes, 0, 2);
            // The value is assembled little-endian. Values of 0x8000 and above come out negative
            // as a short.
            return (short)(_bytes[0] + (_bytes[1] << 8));
        }

        /// <summary>
        /// Write a word to a stream
        /// </summary>
        /// <param name="word">Value to write</param>
        /// <param name="buffer">Stream to write to</param>
        /// <returns></returns>
        private short WriteWORD(short word, Stream buffer)
        {
            //Ensure byte order is correct (little endian)
            _bytes[0] = (byte)(word & 0x00FF);
            _bytes[1] = (byte)((word & 0xFF00) >> 8);

            buffer.Write(_bytes, 0, 2);
            return 2;
        }
        #endregion

        #region READ_DWORD/WRITE_DWORD
        /// <summary>
        /// Read a DWORD from buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns>Int</returns>
        private int ReadDWORD(Stream buffer)
        {
            buffer.Read(_bytes, 0, 4);
            return (int)(_bytes[0] + (_bytes[1] << 8) + (_bytes[2] << 16) + (_bytes[3] << 24));
        }

        /// <summary>
        /// Write a dword to a stream
        /// </summary>
        /// <param name="dword">Value to write</param>
        /// <param name="buffer">Stream to write to</param>
        /// <returns>Integer - amount of bytes written</returns>
        private int WriteDWORD(uint dword, Stream buffer)
        {
            _bytes[0] = (byte)(dword & 0x000000FF);
            _bytes[1] = (byte)((dword & 0x0000FF00) >> 8);
            _bytes[2] = (byte)((dword & 0x00FF0000) >> 16);
            _bytes[3] = (byte)((dword & 0xFF000000) >> 24);

            buffer.Write(_bytes, 0, 4);
            return 4;
        }
        #endregion

        private int WriteVersionInfo(int appType, Stream outputResBuffer)
        {
            // Start buffer at a DWORD boundry
            long bytes = (4 - outputResBuffer.Position % 4) % 4;
            PadBytes(outputResBuffer, bytes);

            // Structures for DLL/EXE/DRV Our buffer is the DRV, 
            // minus the __SYMDEF
            RESOURCEHEADER stVersionHeader;

            // Save to update why, write(eventually) is written   
            long nVersionPos = outputResBuffer.Position;

            // Constant size                                
            stVersionHeader.DataSize = VS_VERSIONINFO_SIZE + VS_FIXEDFILEINFO_SIZE +
                                       VS_VARFILEINO_SIZE;
            stVersionHeader.HeaderSize = RESOURCEHEADER_SIZE;
            stVersionHeader.Magic1 = 0xFFFF;
            stVersionHeader.Type = RT_VERSION;
            stVersionHeader.Magic2 = 0xFFFF;
            stVersionHeader.Name = 0x0001;
            stVersionHeader.DataVersion = 0x0;
            // Memory flags 0x30 are used for the version resource. Icon images use 0x1010 and the
            // group uses 0x1030.
            stVersionHeader.MemoryFlags = 0x30;
            stVersionHeader.LanguageId = 0x0;
            stVersionHeader.Version = 0x0;
            stVersionHeader.Characteristics = 0x0;

            // Write out the resource block header
            WriteRESOURCEHEADER(stVersionHeader, outputResBuffer);

            // Save to update late
            long nDataStartPos = outputResBuffer.Position;

            // Our version info itself
            VS_VERSIONINFO info;
            info.wLength = VS_VERSIONINFO_SIZE + VS_FIXEDFILEINFO_SIZE + VS_VARFILEINO_SIZE;
            info.wValueLength = VS_FIXEDFILEINFO_SIZE;
            info.wType = 0;

            WriteWORD((short)info.wLength, outputResBuffer);
            WriteWORD((short)info.wValueLength, outputResBuffer);
            WriteWORD((short)info.wType, outputResBuffer);
            WriteString("VS_VERSION_INFO", outputResBuffer);
            // This is padding after the 32-byte key, so that the fixed info starts on a 4-byte
            // boundary: 6 + 32 + 2 = 40.
            WriteWORD(0, outputResBuffer);

            // Our fixed file info
            VS_FIXEDFILEINFO versionInfo;
            versionInfo.dwSignature = VS_FFI_SIGNATURE;
            versionInfo.dwStrucVersion = 0x00010000;
            versionInfo.dwFileVersionMS = 0x00010000;
            versionInfo.dwFileVersionLS = 0;
            versionInfo.dwFileDateLS = 0;
            versionInfo.dwFileDateMS = 0;
            versionInfo.dwFileFlags = 0x0001;
            versionInfo.dwFileFlagsMask = VS_FFI_FILEFLAGSMASK;
            versionInfo.dwFileOS = VOS__WINDOWS32;
            versionInfo.dwFileSubtype = 0;
            versionInfo.dwFileVersionLS = 0;
            versionInfo.dwFileVersionMS = 0x00010000;
            // The caller passes the file type straight through, for example VFT_APP (1) or VFT_DLL
            // (2).
            versionInfo.dwFileType = (uint)appType;
            versionInfo.dwProductVersionLS = 0;
            versionInfo.dwProductVersionMS = 0x00010000;

            WriteVSFIXEDFILEINFO(versionInfo, outputResBuffer);
            WriteVarFileInfo(outputResBuffer);
            int datasize = WriteStringTableInfo(outputResBuffer);

            // Update data size in versioninfo, and version resource    
            outputResBuffer.Seek(nVersionPos, SeekOrigin.Begin);
            // Both length fields are patched with the same value: the VS_VERSIONINFO wLength that
            // opens the data block, and the low word of the resource header's DataSize. The first
            // seek goes to nVersionPos, where the header (and so DataSize) starts. The second goes
            // to nDataStartPos, where wLength starts. 160 is the fixed part: 40 + 52 + 68. The
            // high word of DataSize is never rewritten.
            WriteWORD((short)(160 + datasize), outputResBuffer);
            outputResBuffer.Seek(nDataStartPos, SeekOrigin.Begin);
            WriteWORD((short)(160 + datasize), outputResBuffer);

            // Every writer appends, so the stream has to end up at its end again after the two
            // back-patches. Otherwise the next resource would overwrite the version data.
            outputResBuffer.Seek(0, SeekOrigin.End);
            return 0;
        }

        /// <summary>
        /// Pad out Stream with NULL bytes until the end of 
        /// the stream lands on a dword boundry
        /// </summary>
        /// <param name="ob">Output Stream</param>
        /// <param name="padBytes">Bytes to pad</param>
        private void PadBytes(Stream ob, long padBytes)
        {
            for (int bTemp = 0; bTemp < padBytes; bTemp++)
                WriteBYTE(0, ob);
        }

        /// <summary>
        /// Write out STRING TABLE INFO
        /// </summary>
        /// <param name="ob">Stream to write to</param>
        /// <returns>Bytes written</returns>
        private int WriteStringTableInfo(Stream ob)
        {
            long nDataStartPos = ob.Position;

            // It's that well known size once again
            WriteWORD(VS_STRINGFILEINFO_SIZE, ob);
            WriteWORD(0, ob);
            WriteWORD(1, ob);
            WriteString("StringFileInfo", ob);

            // Second part of writing data size
            int datasize = WriteStringTableEntries(ob);

            // Update data size in StringFileInfo
            ob.Seek(nDataStartPos, SeekOrigin.Begin);
            // The placeholder length written above is replaced by the header size plus the size of
            // the nested StringTable. The sum is truncated to 16 bits.
            WriteWORD((short)(VS_STRINGFILEINFO_SIZE + datasize), ob);

            ob.Seek(0, SeekOrigin.End);

            return (VS_STRINGFILEINFO_SIZE + datasize);
        }
        /// <summary>
        /// Write out the String table of key/value pairs to the given stream
        /// one 'StringTable' data structures exist in a resource.
        /// </summary>
        /// <param name="ob">Stream to output pairs to</param>
        /// <returns></returns>
        private int WriteStringTableEntries(Stream ob)
        {
            long nDataStartPos = ob.Position;

            // Start to write string table
            WriteWORD(36 - 12, ob);
            WriteWORD(0, ob);
            WriteWORD(1, ob);
            // The language/code page key is written as a UTF-16 string with a trailing null.
            WriteString("040904B0", ob);

            int fileVersionStringSize = 0;
            // Entries are written in dictionary enumeration order. The three defaults from the
            // constructor are always present, so the table is never empty.
            foreach (var name in _versionEntries.Keys)
            {
                var version = _versionEntries[name];

                //Length
                //length of entire structure (2 bytes Len, 0 bytes ValLen, 2 bytes Type, length of key in bytes + 2 (for null char), 
                //    length of val in bytes + 2, padding bytes ((len + valLen) % 4))
                int valuePairLen = 6 + (name.Length + 1) * 2;
                int valueValLen = (version.Length + 1) * 2;
                int paddedAmt = (valuePairLen) + (valuePairLen) % 4 + (valueValLen) + (valueValLen) % 4;
                fileVersionStringSize += paddedAmt;

                WriteWORD((short)paddedAmt, ob);                    //Len      (2 bytes)
                // ValLen is counted in characters including the terminating null, not in bytes.
                WriteWORD((short)(version.Length + 1), ob);         //ValLen   (2 bytes)
                WriteWORD(1, ob);                                   //Type     (2 bytes)

                //Key - 4(6?) bytes size with last pad
                //length of key (bytes) is (File Version Length + 1) * 2)
                WriteString(name, ob);

                //Pad with nulls until we hit a multiple of 4 (32bit)
                var paddingAmount = (long)(valuePairLen % 4);
                PadBytes(ob, paddingAmount); 

                //Value - 4(?) bytes size with last pad
                //length of key (bytes) is (value + 1) * 2)
                WriteString(version, ob);

                //Pad with nulls until we hit a multiple of 4 (32bit)
                paddingAmount = (long)(valueValLen % 4);
                PadBytes(ob, paddingAmount);
            }

            // Update data size in StringTable 
            ob.Seek(nDataStartPos, SeekOrigin.Begin);
            WriteWORD((short)(24 + fileVersionStringSize), ob);

            ob.Seek(0, SeekOrigin.End);
            return (24 + fileVersionStringSize);
        }

        /// <summary>
        /// Write a VSFIXEDFILEINFO structure to a stream
        /// </summary>
        /// <param name="info">Struct</param>
        /// <param name="ob">Stream</param>
        private void WriteVSFIXEDFILEINFO(VS_FIXEDFILEINFO info, Stream ob)
        {
            WriteDWORD(info.dwSignature, ob);
            WriteDWORD(info.dwStrucVersion, ob);
            WriteDWORD(info.dwFileVersionMS, ob);
            WriteDWORD(info.dwFileVersionLS, ob);
            WriteDWORD(info.dwProductVersionMS, ob);
            WriteDWORD(info.dwProductVersionLS, ob);
            WriteDWORD(info.dwFileFlagsMask, ob);
            WriteDWORD(info.dwFileFlags, ob);
            WriteDWORD(info.dwFileOS, ob);
            WriteDWORD(info.dwFileType, ob);
            WriteDWORD(info.dwFileSubtype, ob);
            WriteDWORD(info.dwFileDateMS, ob);
            WriteDWORD(info.dwFileDateLS, ob);
        }

        /// <summary>
        /// Write out the VAR FILE INFO block
        /// </summary>
        /// <param name="ob">Stream</param>
        private void WriteVarFileInfo(Stream ob)
        {
            // The block is 68 bytes: 6 bytes of fields + 24 bytes of "VarFileInfo" with its null +
            // 2 bytes of padding + the 36-byte Var.
            WriteWORD(VS_VARFILEINO_SIZE, ob);
            WriteWORD(0, ob);
            WriteWORD(1, ob);
            WriteString("VarFileInfo", ob);
            WriteWORD(0, ob);

            // Var Information
            WriteVar(ob);
        }

        /// <summary>
        /// Default Var table (All values are default I think)
        /// </summary>
        /// <param name="ob">Stream</param>
        private void WriteVar(Stream ob)
        {
            //Does not appear to be a standard 
            //method but would call this part of
            //  VarFileInfo() - http://msdn.microsoft.com/library/
            //  default.asp?url=/library/en-us/plansdk/datalib_
            //  2zpe.asp So we construct it manually and push it
            //  on.
            WriteWORD(36, ob);
            WriteWORD(4, ob);
            WriteWORD(0, ob);
            WriteString("Translation", ob);
            WriteWORD(0, ob);
            // The 4-byte value is made of two words, 0x04b0 then 0.
            WriteWORD(0x04b0, ob);
            WriteWORD(0, ob);
        }

        /// <summary>
        /// Write a string (2 bytes per index)
        /// </summary>
        /// <param name="p"></param>
        /// <param name="ob"></param>
        private void WriteString(string p, Stream ob)
        {
            // UnicodeEncoding writes UTF-16 little-endian with no byte order mark, 2 bytes per
            // character. The terminator adds 2 more, so a string of n characters takes (n+1)*2
            // bytes.
            byte[] b = new UnicodeEncoding().GetBytes(p);
            for (int bTemp = 0; bTemp < b.GetLength(0); bTemp++)
            {
                WriteBYTE(b[bTemp], ob);
            }

            // Add in a trailing null character (2 bytes)
            WriteBYTE(0, ob);
            WriteBYTE(0, ob);
        }
        #endregion
    }
}
