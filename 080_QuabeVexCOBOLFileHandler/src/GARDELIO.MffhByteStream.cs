using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    // MFFH engine (802794_*): the byte-stream layer under the record logic. The file handles at
    // 35456/35460 and the ones kept at 64816 (current) and 64820 (data file) are COMP-X, as the
    // byte-stream calls write them. The position (35312/35320) and count (35392/35396) fields are
    // COMP-5, so they are handed to the calls through COMP-X copies.
    public partial class GARDELIO : IObjectControl
    {
        private static Reference _MF_MFFH_COMPX(ulong value, int length)
        {
            byte[] compx = new byte[length];
            for (int i = length - 1; i >= 0; i--)
            {
                compx[i] = (byte)value;
                value >>= 8;
            }
            return new Reference(compx, 0, length, -1744830464);
        }

        // Opens the file named at 38252 with access 35753, deny 35755 and device 35756. The
        // handle goes to 35460 and the return code to 15464.
        [SpecialName]
        private void _MF_PERFORM_802794_872(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Bit 8 of 35753 is the engine's own mark (set by 762 for 194); the call takes the
            // access bits only.
            byte access = (byte)(ws[35753] & 3);
            int rc = ByteStreamAPI.CBL_OPEN_FILE(new Reference(ws, 38252, 260, -1744830464), ref access, ref ws[35755], ref ws[35756], new Reference(ws, 35460, 4, 168345603));
            StoreBigEndian32((uint)rc, ws, 15464);
        }

        // Turns the return code of the open into the status: a missing file gives the literal at
        // 708 (which 43 answers by creating it), any other failure the literal at 2977.
        [SpecialName]
        private void _MF_PERFORM_802794_873(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                return;
            }
            _MF_PERFORM_802794_879(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 708, 2);
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2977, 2);
            }
        }

        // After a good open the new handle becomes the data file's (64820) and the current one
        // (64816); a data file handle it replaces (243 opens the file 49 has open) is let go.
        [SpecialName]
        private void _MF_PERFORM_802794_878(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[35296] == 48)
            {
                if (Alphanumeric.CompareAlphaToAlpha(ws, 64820, ws, 35460, 4) != 0)
                {
                    Buffer.BlockCopy(ws, 64820, ws, 35456, 4);
                    _MF_PERFORM_802794_869(ref _MF_LCDATA);
                }
                Buffer.BlockCopy(ws, 35460, ws, 64820, 4);
                Buffer.BlockCopy(ws, 35460, ws, 64816, 4);
            }
        }

        // Creates the file named at 38252 (access 35754, deny 35755, device 35756) into 35460.
        [SpecialName]
        private void _MF_PERFORM_802794_390(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[35754] == 0)
            {
                ws[35754] = 3;
            }
            int rc = ByteStreamAPI.CBL_CREATE_FILE(new Reference(ws, 38252, 260, -1744830464), ref ws[35754], ref ws[35755], ref ws[35756], new Reference(ws, 35460, 4, 168345603));
            StoreBigEndian32((uint)rc, ws, 15464);
            if (rc == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
                Buffer.BlockCopy(ws, 35460, ws, 64820, 4);
                Buffer.BlockCopy(ws, 35460, ws, 64816, 4);
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2977, 2);
            }
        }

        // Closes the handle at 35460 (875) and forgets it (877).
        [SpecialName]
        private void _MF_PERFORM_802794_388(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_875(ref _MF_LCDATA);
            _MF_PERFORM_802794_877(ref _MF_LCDATA);
        }

        // Closes the handle at 35456 (868 closes the data file, then the current one when it is
        // another file). A handle of zero is no open file.
        [SpecialName]
        private void _MF_PERFORM_802794_869(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(ws, 35456, _MF_LITBLOCK, 0, 4) != 0)
            {
                int rc = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, 35456, 4, 168345603));
                StoreBigEndian32((uint)rc, ws, 15464);
            }
        }

        // Writes 35392 bytes of the file buffer at position 35312 through the handle at 35460.
        [SpecialName]
        private void _MF_PERFORM_802794_387(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte flags = 0;
            int rc = ByteStreamAPI.CBL_WRITE_FILE(new Reference(ws, 35460, 4, 168345603), _MF_MFFH_COMPX(Comp5.Load64bitU(ws, 35312, 8), 8), _MF_MFFH_COMPX(Comp5.Load32bitU(ws, 35392, 4), 4), ref flags, new Reference(_MF_LCDATA._MF_LINK_FILEBUFFER, _MF_LCDATA._MF_LNKO_FILEBUFFER));
            StoreBigEndian32((uint)rc, ws, 15464);
            if (rc == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2903, 2);
            }
        }

        // Reads 35392 bytes at position 35312 through the handle at 35460 into the file buffer.
        // A read at or past the end of the file gives the literal at 1087, which 616 checks.
        [SpecialName]
        private void _MF_PERFORM_802794_630(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte flags = 0;
            int rc = ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 35460, 4, 168345603), _MF_MFFH_COMPX(Comp5.Load64bitU(ws, 35312, 8), 8), _MF_MFFH_COMPX(Comp5.Load32bitU(ws, 35392, 4), 4), ref flags, new Reference(_MF_LCDATA._MF_LINK_FILEBUFFER, _MF_LCDATA._MF_LNKO_FILEBUFFER));
            StoreBigEndian32((uint)rc, ws, 15464);
            if (rc == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1087, 2);
            }
        }

        // The 65074 form of the read (616): position and count are taken from 35320/35396, the
        // handle from the data file (64820), as 331 and 855 only point the buffer. With the
        // index in the data file that is the current file too; a separate index file (64816,
        // 218) is read by 616 itself.
        [SpecialName]
        private void _MF_PERFORM_802794_631(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64820, ws, 35460, 4);
            Buffer.BlockCopy(ws, 35320, ws, 35312, 8);
            Buffer.BlockCopy(ws, 35396, ws, 35392, 4);
            _MF_PERFORM_802794_630(ref _MF_LCDATA);
        }

        // The 65074 form of the write (613), to the data file (64820), as 361 and 834 only
        // point the buffer; a separate index file (64816) is written by 613 itself.
        [SpecialName]
        private void _MF_PERFORM_802794_629(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64820, ws, 35460, 4);
            Buffer.BlockCopy(ws, 35320, ws, 35312, 8);
            Buffer.BlockCopy(ws, 35396, ws, 35392, 4);
            _MF_PERFORM_802794_387(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 35312, 8) + Comp5.Load32bitU(ws, 35392, 4), ws, 35312);
            if (ws[35296] == 48 && Comp5.Load64bitU(ws, 35312, 8) > Comp5.Load64bitU(ws, 64696, 8))
            {
                Buffer.BlockCopy(ws, 35312, ws, 64696, 8);
            }
        }

        // Reads 35396 bytes at 35320 of the current file into the record area (art).
        [SpecialName]
        private void _MF_PERFORM_802794_331(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.art;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.aru;
            _MF_PERFORM_802794_631(ref _MF_LCDATA);
        }

        // Writes 35396 bytes of the record area (art) at 35320 of the current file.
        [SpecialName]
        private void _MF_PERFORM_802794_361(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.art;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.aru;
            _MF_PERFORM_802794_629(ref _MF_LCDATA);
        }

        // Writes the file buffer the caller pointed at (apj) at 35320 of the current file.
        [SpecialName]
        private void _MF_PERFORM_802794_814(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_613(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_802794_781(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_613(ref _MF_LCDATA);
        }

        // 91 asks for a write of zero bytes at the new end of the data (35320, saved in 64680) in
        // the data file (64820; not a separate index file, 64816); the end marks follow it.
        [SpecialName]
        private void _MF_PERFORM_802794_881(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64820, ws, 35460, 4);
            _MF_PERFORM_802794_613(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                Buffer.BlockCopy(ws, 64680, ws, 64696, 8);
            }
        }

        // Puts the size of the file at 35460 into 35312 (a read with flag 128 returns it).
        [SpecialName]
        private void _MF_PERFORM_802794_181(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte flags = 128;
            Reference size = _MF_MFFH_COMPX(0, 8);
            int rc = ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 35460, 4, 168345603), size, _MF_MFFH_COMPX(0, 4), ref flags, new Reference(ws, 35312, 8, -1744830464));
            StoreBigEndian32((uint)rc, ws, 15464);
            Comp5.Store64bit(rc == 0 ? (long)size.Get8CompX() : 0L, ws, 35312);
        }

        // Releases the memory whose address is at 35432 (36 obtains it).
        [SpecialName]
        private void _MF_PERFORM_802794_174(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load64bitU(ws, 35432, 8) != 0)
            {
                int rc = MemoryAPI.CBL_FREE_MEM((IntPtr)(long)Comp5.Load64bitU(ws, 35432, 8));
                StoreBigEndian32((uint)rc, ws, 15464);
            }
            Comp5.Store64bit(0, ws, 35432);
        }
    }
}
