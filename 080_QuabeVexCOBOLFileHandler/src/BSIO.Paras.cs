using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The striped byte-stream paragraphs that the entry points perform and no file held. The
    /// layout they share, read from the paragraphs that use it:
    /// 288..291 the caller's 4-byte handle: the kind (0 plain file, 1 striped file, 2 file held in
    /// a memory file) and the 1-based slot in the 256-slot table whose address is at 136. A slot
    /// holds the plain file's handle, or the address of the file's record. 292 the byte-stream
    /// handle in use, 224 offset, 268 length, 248 buffer address, 11936 the status.
    /// Striped record (kept at 5776 while in use, cached by the address at 160): 5776 stripe
    /// size, 5784 name, 6044 base name of the parts, 6304 record length, 6308 the 0/1 option,
    /// 6312 parts open, 6316 most parts, 6320 digits of a part number, 6324 the open modes,
    /// 6328 one 12-byte entry a part (8-byte size, 4-byte handle). Part 0 is the named file
    /// itself; every later part begins with a 256-byte header (78).
    /// Memory record (15 bytes at 1640, cached by the address at 168): 1640 size, 1648 handle of
    /// the file on disk, 1652 memory-file handle, 1654 changed flag.
    /// </summary>
    public partial class BSIO
    {
        /// <summary>Open trace record: the status, the name and the handle given back.</summary>
        [SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store32bit(3, ws, 11200);
            Comp5.Store32bit(7, ws, 11780);
            Comp5.Store64bit(Reference.GetPointer64(ws, 11936, 0, this), ws, 11840);
            Comp5.Store32bit(4, ws, 11724);
            Comp5.Store32bit(1, ws, 11780 + 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bt, _MF_LCDATA.bu, 0, this), ws, 11840 + 8);
            Comp5.Store32bit(255, ws, 11724 + 4);
            Comp5.Store32bit(4, ws, 11780 + 8);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ce, _MF_LCDATA.cf, 0, this), ws, 11840 + 16);
            Comp5.Store32bit(4, ws, 11724 + 8);
            _MF_PERFORM_346_119(ref _MF_LCDATA);
        }

        /// <summary>
        /// Opens (304 = 0) or creates (304 = 1) a striped file: the parts that exist are opened in
        /// turn (a create makes part 0 only), the record is built at 5776 and copied to memory of
        /// its own, and its address goes into a free slot. Kind 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_38(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (!_MF_STRIPE_SLOT(ref _MF_LCDATA))
            {
                return;
            }
            Buffer.BlockCopy(ws, 312, ws, 5784, 260);
            Buffer.BlockCopy(ws, 312, ws, 6044, 260);
            Alphanumeric.CopyBlock(ws, 6312, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(ws, 1620, ws, 6324, 3);
            int parts = (int)Comp5.Load32bitU(ws, 6316, 4);
            Comp5.Store32bit(552 + parts * 12, ws, 6304);
            for (int part = 0; part < parts; part++)
            {
                Buffer.BlockCopy(ws, 5776, ws, 6328 + part * 12, 8);
                Alphanumeric.CopyBlock(ws, 6336 + part * 12, _MF_LITBLOCK, 0, 4);
            }
            while (true)
            {
                _MF_PERFORM_346_43(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
                {
                    // Running out of parts after the first ends the open well.
                    if (Comp5.Load32bitU(ws, 6312, 4) != 0 && Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 20, 4) == 0)
                    {
                        Alphanumeric.CopyBlock(ws, 11936, _MF_LITBLOCK, 0, 4);
                    }
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 6312, 4) + 1, ws, 6312);
                if (ws[304] == 1 || Comp5.Load32bitU(ws, 6312, 4) == (uint)parts)
                {
                    break;
                }
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0)
            {
                Buffer.BlockCopy(ws, 6304, ws, 176, 4);
                _MF_PERFORM_346_41(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
            {
                // The parts already open are closed again; the first failure stays the status.
                bp = (uint)((((ws[11936] << 8) + ws[11937] << 8) + ws[11938] << 8) + ws[11939]);
                for (int part = 0; part < (int)Comp5.Load32bitU(ws, 6312, 4); part++)
                {
                    Buffer.BlockCopy(ws, 6336 + part * 12, ws, 292, 4);
                    _MF_PERFORM_346_58(ref _MF_LCDATA);
                }
                ws[11936] = (byte)(bp >> 24);
                ws[11937] = (byte)(bp >> 16);
                ws[11938] = (byte)(bp >> 8);
                ws[11939] = (byte)bp;
                return;
            }
            Reference record = Reference.GetReference((long)Comp5.Load64bitU(ws, 152, 8), 0, this);
            Buffer.BlockCopy(ws, 5776, record.Bytes, record.Index, (int)Comp5.Load32bitU(ws, 6304, 4));
            Buffer.BlockCopy(ws, 152, ws, 160, 8);
            Buffer.BlockCopy(ws, 152, _MF_LCDATA.ct, _MF_LCDATA.cu + (((ws[290] << 8) + ws[291]) - 1) * 8, 8);
            ws[288] = 0;
            ws[289] = 1;
        }

        /// <summary>
        /// Opens or creates a file that is not striped. Kind 0 keeps the handle in the slot; when
        /// the caller's flag (306) is set the file is held in a memory file instead (kind 2): its
        /// bytes are read into the memory file, and 90 writes them back when it is closed.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_39(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (!_MF_STRIPE_SLOT(ref _MF_LCDATA))
            {
                return;
            }
            _MF_STRIPE_OPEN();
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
            {
                return;
            }
            int slot = _MF_LCDATA.cu + (((ws[290] << 8) + ws[291]) - 1) * 8;
            if (ws[306] == 0)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA.ct, slot, _MF_LITBLOCK, 8, 8);
                Buffer.BlockCopy(ws, 292, _MF_LCDATA.ct, slot, 4);
                return;
            }
            Comp5.Store32bit(15, ws, 176);
            _MF_PERFORM_346_41(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
            {
                _MF_PERFORM_346_58(ref _MF_LCDATA);
                Alphanumeric.CopyBlock(ws, 11936, _MF_LITBLOCK, 28, 4);
                return;
            }
            // The memory record in use is written back before 1640 takes this file's.
            _MF_PERFORM_346_88(ref _MF_LCDATA);
            Buffer.BlockCopy(ws, 292, ws, 1648, 4);
            ushort vfile = 0;
            int status = HeapAPI.CBL_OPEN_VFILE(ref vfile, new Reference(ws, 1656, 4, -1744830464));
            Comp5.Store16bit((short)vfile, ws, 1652);
            ws[1654] = 0;
            ws[1655] = 0;
            Alphanumeric.CopyBlock(ws, 1640, _MF_LITBLOCK, 8, 8);
            _MF_STRIPE_STATUS(status);
            if (status == 0 && ws[304] != 1)
            {
                _MF_PERFORM_346_61(ref _MF_LCDATA);
                Buffer.BlockCopy(ws, 224, ws, 1640, 8);
                Comp5.Store64bit(Reference.GetPointer64(ws, 1680, 0, this), ws, 248);
                Alphanumeric.CopyBlock(ws, 224, _MF_LITBLOCK, 8, 8);
                while (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0 && Comp5.Load64bitU(ws, 224, 8) < Comp5.Load64bitU(ws, 1640, 8))
                {
                    Comp5.Store32bit((int)Math.Min(4096UL, Comp5.Load64bitU(ws, 1640, 8) - Comp5.Load64bitU(ws, 224, 8)), ws, 268);
                    _MF_PERFORM_346_63(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0)
                    {
                        _MF_PERFORM_346_70(ref _MF_LCDATA);
                    }
                    Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 224, 8) + Comp5.Load32bitU(ws, 268, 4)), ws, 224);
                }
                // What was just read in equals the file, so nothing is to be written back yet.
                ws[1654] = 0;
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
            {
                bp = (uint)((((ws[11936] << 8) + ws[11937] << 8) + ws[11938] << 8) + ws[11939]);
                HeapAPI.CBL_CLOSE_VFILE((ushort)Comp5.Load32bitU(ws, 1652, 2));
                _MF_PERFORM_346_58(ref _MF_LCDATA);
                _MF_PERFORM_346_59(ref _MF_LCDATA);
                ws[11936] = (byte)(bp >> 24);
                ws[11937] = (byte)(bp >> 16);
                ws[11938] = (byte)(bp >> 8);
                ws[11939] = (byte)bp;
                return;
            }
            Reference record = Reference.GetReference((long)Comp5.Load64bitU(ws, 152, 8), 0, this);
            Buffer.BlockCopy(ws, 1640, record.Bytes, record.Index, 15);
            Buffer.BlockCopy(ws, 152, ws, 168, 8);
            Buffer.BlockCopy(ws, 152, _MF_LCDATA.ct, slot, 8);
            ws[288] = 0;
            ws[289] = 2;
        }

        /// <summary>
        /// Striped delete, copy and rename: the base name of the parts is the name at 312, which
        /// must exist.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_40(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 312, ws, 6044, 260);
            _MF_STRIPE_STATUS(FileAPI.CBL_CHECK_FILE_EXIST(new Reference(ws, 312, 260, -1744830464), new Reference(ws, 1680, 16, -1744830464)));
        }

        /// <summary>
        /// Opens (304 = 0) or creates (304 = 1) part 6312 of the striped file in use, into 292 and
        /// into the part's entry.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_43(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // 82 names part 200; the walks of 65 and 69 keep their own count there.
            uint counter = Comp5.Load32bitU(ws, 200, 4);
            Buffer.BlockCopy(ws, 6312, ws, 200, 4);
            Buffer.BlockCopy(ws, 5784, ws, 6044, 260);
            _MF_PERFORM_346_82(ref _MF_LCDATA);
            Comp5.Store32bit((int)counter, ws, 200);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
            {
                return;
            }
            _MF_STRIPE_OPEN();
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0)
            {
                Buffer.BlockCopy(ws, 292, ws, 6336 + (int)Comp5.Load32bitU(ws, 6312, 4) * 12, 4);
            }
        }

        /// <summary>
        /// Deletes every part of a striped file, from part 200 on. A part that is missing after
        /// the first ends the delete well.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            while (true)
            {
                _MF_PERFORM_346_46(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
                {
                    if (Comp5.Load32bitU(ws, 200, 4) != 0)
                    {
                        Alphanumeric.CopyBlock(ws, 11936, _MF_LITBLOCK, 0, 4);
                    }
                    break;
                }
                _MF_PERFORM_346_51(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) != 0)
                {
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 200, 4) + 1, ws, 200);
            }
        }

        /// <summary>Names part 200 of the base name at 6044 in 312 and checks that it exists.</summary>
        [SpecialName]
        private void _MF_PERFORM_346_46(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_346_82(ref _MF_LCDATA);
            _MF_STRIPE_STATUS(FileAPI.CBL_CHECK_FILE_EXIST(new Reference(ws, 312, 260, -1744830464), new Reference(ws, 1680, 16, -1744830464)));
        }

        /// <summary>The target of a striped copy or rename (at 312) is the base name of its parts.</summary>
        [SpecialName]
        private void _MF_PERFORM_346_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 312, ws, 6044, 260);
        }

        /// <summary>Deletes the file named at 312.</summary>
        [SpecialName]
        private void _MF_PERFORM_346_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_STRIPE_STATUS(FileAPI.CBL_DELETE_FILE(new Reference(ws, 312, 260, -1744830464)));
        }

        /// <summary>Frees the memory whose address is at 152 (the one 41 allocated).</summary>
        [SpecialName]
        private void _MF_PERFORM_346_59(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_STRIPE_STATUS(MemoryAPI.CBL_FREE_MEM(new Reference(ws, 152, 8, -1627389952)));
        }

        /// <summary>The length of the file whose handle is at 292 goes into 224.</summary>
        [SpecialName]
        private void _MF_PERFORM_346_61(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // Flag 128 makes the read give the file's length in the offset field.
            ws[302] = 128;
            Alphanumeric.CopyBlock(ws, 280, _MF_LITBLOCK, 0, 4);
            int status = ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 292, 4, 168345603), new Reference(ws, 240, 8, 169000967), new Reference(ws, 280, 4, 168345603), ref ws[302], new Reference(ws, 1680, 4096, -1744830464));
            _MF_STRIPE_STATUS(status);
            ulong length = 0;
            for (int i = 240; i < 248; i++)
            {
                length = (length << 8) + ws[i];
            }
            Comp5.Store64bit((long)length, ws, 224);
        }

        /// <summary>Reads length 268 at offset 224 of the file at 292 into the buffer at 248.</summary>
        [SpecialName]
        private void _MF_PERFORM_346_63(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_STRIPE_STATUS(ByteStreamAPI.CBL_FILE_READ(unchecked(((((((uint)ws[292] << 8) + ws[293]) << 8) + ws[294]) << 8) + ws[295]), Comp5.Load64bitU(ws, 224, 8), Comp5.Load32bitU(ws, 268, 4), Reference.GetReference((long)Comp5.Load64bitU(ws, 248, 8), 0, this)));
        }

        /// <summary>
        /// Writes length 268 from the buffer at 248 at offset 224 of the memory file, which is then
        /// marked changed and grows to cover the write.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_70(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store64bitS((long)Comp5.Load64bitU(ws, 224, 8), ws, 1624, 4);
            Buffer.BlockCopy(ws, 268, ws, 1628, 4);
            _MF_STRIPE_STATUS(HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(ws, 1652, 2), Comp5.Load32bitU(ws, 1624, 4), Comp5.Load32bitU(ws, 1628, 4), Reference.GetReference((long)Comp5.Load64bitU(ws, 248, 8), 0, this)));
            if (Alphanumeric.CompareAlphaToAlpha(ws, 11936, _MF_LITBLOCK, 0, 4) == 0)
            {
                ws[1654] = 1;
                ulong end = Comp5.Load64bitU(ws, 224, 8) + Comp5.Load32bitU(ws, 268, 4);
                if (end > Comp5.Load64bitU(ws, 1640, 8))
                {
                    Comp5.Store64bit((long)end, ws, 1640);
                }
            }
        }

        /// <summary>
        /// The striped record at 5776 goes back to the memory it was loaded from (address at 160)
        /// before 5776 is given to another file.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_80(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load64bitU(ws, 160, 8) != 0)
            {
                Reference record = Reference.GetReference((long)Comp5.Load64bitU(ws, 160, 8), 0, this);
                Buffer.BlockCopy(ws, 5776, record.Bytes, record.Index, (int)Comp5.Load32bitU(ws, 6304, 4));
            }
        }

        /// <summary>
        /// Names part 200 of the base name at 6044 in 312: part 0 is the base name itself, part n
        /// adds "." and n in as many digits as 6320 holds (base "DATA.DAT", 2 digits, part 3:
        /// "DATA.DAT.03").
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_82(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 6044, ws, 312, 260);
            uint part = Comp5.Load32bitU(ws, 200, 4);
            if (part != 0)
            {
                int length = 0;
                while (length < 260 && ws[312 + length] != 32 && ws[312 + length] != 0)
                {
                    length++;
                }
                int digits = (int)Comp5.Load32bitU(ws, 6320, 4);
                if (length + 1 + digits > 260)
                {
                    Alphanumeric.CopyBlock(ws, 11936, _MF_LITBLOCK, 44, 4);
                    return;
                }
                ws[312 + length] = (byte)'.';
                Display.Store32bitUU(part, ws, 312 + length + 1, digits);
            }
        }

        /// <summary>
        /// The configuration section of a file is its name without the directory when the option
        /// that 346_98 reads (133) is on.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_83(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int start = 0;
            for (int i = 0; i < 260; i++)
            {
                if (ws[312 + i] == (byte)'/' || ws[312 + i] == (byte)'\\' || ws[312 + i] == (byte)':')
                {
                    start = i + 1;
                }
            }
            Alphanumeric.MoveAlphaToAlpha(ws, 312 + start, ws, 2200, 260 - start, 260);
        }

        /// <summary>
        /// The memory record at 1640 goes back to the memory it was loaded from (address at 168)
        /// before 1640 is given to another file.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_88(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load64bitU(ws, 168, 8) != 0)
            {
                Reference record = Reference.GetReference((long)Comp5.Load64bitU(ws, 168, 8), 0, this);
                Buffer.BlockCopy(ws, 1640, record.Bytes, record.Index, 15);
            }
        }

        /// <summary>
        /// One request to the configuration reader: the 35-byte block at 9944 (code at 9946,
        /// lengths at 9968, 9970 and 9972, the reader's status at 9974), the section at 2200, the
        /// keyword or file name at 9984 and the value at 10240, the layout GARDELIO's 3448 block
        /// has.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_103(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_CIPTR_1 == null)
            {
                _MF_CIPTR_1 = Control.Load(typeof(mfini).TypeHandle, this);
            }
            ((mfini)_MF_CIPTR_1).dc(new Reference(ws, 9944, 35, -1744830464), new Reference(ws, 2200, 260, -1744830464), new Reference(ws, 9984, 256, -1744830464), new Reference(ws, 10240, 256, -1744830464));
        }

        /// <summary>
        /// Writes the trace record that the caller set up: 11208 the event, 11200 the count of
        /// entries, and their lengths, types and addresses from 11724, 11780 and 11840. Entry 0
        /// and the 44-byte header at 11672 follow GARDELIO's 346_76.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_119(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.InitBlock(ws, 11672, 0, 44);
            Comp5.Store64bit(Reference.GetPointer64(ws, 11720, 0, this), ws, 11692);
            Comp5.Store64bit(Reference.GetPointer64(ws, 11776, 0, this), ws, 11700);
            Comp5.Store64bit(Reference.GetPointer64(ws, 11832, 0, this), ws, 11708);
            Alphanumeric.CopyBlock(ws, 11676, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(ws, 11208, ws, 11680, 4);
            Comp5.Store32bit(1, ws, 11684);
            Comp5.Store32bit((int)Comp5.Load32bitU(ws, 11200, 4) + 1, ws, 11688);
            Comp5.Store32bit(1, ws, 11720);
            Comp5.Store32bit(1, ws, 11776);
            Comp5.Store64bit(Reference.GetPointer64(ws, 0, 0, this), ws, 11832);
            br = (uint)ConsolidatedTracingFacility.CBL_CTF_TRACE(0u, new Reference(ws, 10544, 4, 185122819), new Reference(ws, 11672, 44, -1744830464));
        }

        /// <summary>Body of STRIPE_CREATE_FILE: the open of 144 with 304 = 1, traced as event 101.</summary>
        [SpecialName]
        private bool _MF_PERFORM_346_143(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 10536, 4) == 0U)
            {
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bt, _MF_LCDATA.bu, ws, 312, 255, 260);
            ws[1620] = _MF_LCDATA.bv[_MF_LCDATA.bw];
            ws[1621] = _MF_LCDATA.bx[_MF_LCDATA.bz];
            ws[1622] = _MF_LCDATA.ca[_MF_LCDATA.cb];
            ws[306] = _MF_LCDATA.cc[_MF_LCDATA.cd];
            ws[304] = 1;
            _MF_PERFORM_346_2(ref _MF_LCDATA);
            Buffer.BlockCopy(ws, 288, _MF_LCDATA.ce, _MF_LCDATA.cf, 4);
            _MF_LCDATA.ca[_MF_LCDATA.cb] = ws[1622];
            if (1 >= Comp5.Load32bitU(ws, 10592, 4))
            {
                Comp5.Store32bit(101, ws, 11208);
                _MF_PERFORM_346_3(ref _MF_LCDATA);
            }
            return true;
        }

        /// <summary>
        /// Finds the first free slot (its first 4 bytes zero, as a close leaves it) in the table
        /// at 136 and puts its number at 290..291. With no free slot the status is the literal
        /// at 28.
        /// </summary>
        private bool _MF_STRIPE_SLOT(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Reference table = Reference.GetReference((long)Comp5.Load64bitU(ws, 136, 8), 0, this);
            _MF_LCDATA.ct = table.Bytes;
            _MF_LCDATA.cu = table.Index;
            for (int slot = 1; slot <= 256; slot++)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ct, _MF_LCDATA.cu + (slot - 1) * 8, _MF_LITBLOCK, 0, 4) == 0)
                {
                    ws[290] = (byte)(slot >> 8);
                    ws[291] = (byte)slot;
                    return true;
                }
            }
            Alphanumeric.CopyBlock(ws, 11936, _MF_LITBLOCK, 28, 4);
            return false;
        }

        /// <summary>
        /// Opens (304 = 0) or creates (304 = 1) the file named at 312 with the access, deny and
        /// device bytes at 1620..1622, into 292.
        /// </summary>
        private void _MF_STRIPE_OPEN()
        {
            byte[] ws = _MF_WSBLOCK;
            Reference name = new Reference(ws, 312, 260, -1744830464);
            Reference handle = new Reference(ws, 292, 4, 168345603);
            _MF_STRIPE_STATUS(ws[304] == 1
                ? ByteStreamAPI.CBL_CREATE_FILE(name, ref ws[1620], ref ws[1621], ref ws[1622], handle)
                : ByteStreamAPI.CBL_OPEN_FILE(name, ref ws[1620], ref ws[1621], ref ws[1622], handle));
        }

        /// <summary>A call's result goes big-endian into the status at 11936.</summary>
        private void _MF_STRIPE_STATUS(int status)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[11936] = (byte)(status >> 24);
            ws[11937] = (byte)(status >> 16);
            ws[11938] = (byte)(status >> 8);
            ws[11939] = (byte)status;
        }
    }
}
