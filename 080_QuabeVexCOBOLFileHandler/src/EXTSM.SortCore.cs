using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// EXTSM's sort core: the first-call setup (INITDAT, the constructor and the literal pool),
    /// the step every request runs first (3), the initiate (17), the release of a record (50),
    /// the end of the input (79), the start of the output (23), the end (15/91) and the wrong
    /// request exit (16). The layout they share is the one the existing paragraphs read:
    /// the sort FCD (acm) as 346_89 reads any FCD (+4 version, +8/+54 recording mode, +96/+45
    /// longest and +92/+57 shortest record, +160/+63 record area), the AVL tree of 346_61 in the
    /// block at 5344 (root at +344, the path stack at +24, nodes from +348, next free at 5340,
    /// limit at 5336, set by 346_41), and the runs that 346_57 writes when the tree is full.
    /// </summary>
    public partial class EXTSM
    {
        static EXTSM()
        {
            _MF_NESTED_1 = new NestedProgram(null, 1);
            _MF_NESTED_2 = new NestedProgram(null, 2);
            _MF_LITBLOCK = _MF_LITERALS();
        }

        public EXTSM()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_FIRST_TIME_2 = 0;
            // 284937 bytes: the highest working-storage byte used is 284936 (the packer's byte).
            _MF_WSBLOCK = new byte[284937];
            // 13959: a COMP-5 number is held low byte first here (as 030's Comp5 keeps it), so
            // 346_128 turns a COMP-5 key part round before it is compared.
            _MF_WSBLOCK[13959] = 1;
            // aat arms the one-time probe of 346_1.
            aat = true;
            // zj: one length per USING/GIVING file (13488 runs up to 5272 + 5273, 255 each); aan:
            // one slot per merge stream (83: up to 16 per run); aap/aaq: one start and length per
            // non-key segment of the record (5480, at most one per key component).
            zj = new uint[510];
            aan = new uint[4096];
            aap = new uint[1024];
            aaq = new uint[1024];
        }

        /// <summary>
        /// Per-call local block: every field of it is set before it is read (the trace
        /// descriptors at 24..664, the pointer at 1050, the CTF record at 1288), so it starts as
        /// zeros on every entry.
        /// </summary>
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)0, 1336);
        }

        /// <summary>
        /// Runs before every request's handler: the request's sort is named at 1040 by the
        /// address of the FCD it comes with (each handler compares it with 5264, the sort that
        /// 346_17 started), the status starts at "00", and the sort's record area and the blocks
        /// it keeps in memory are addressed again (the per-call locals start null on every entry).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Comp5.Store32bit((int)Reference.GetPointer64(_MF_LCDATA.acm, _MF_LCDATA.acn, 0, this), ws, 1040);
            Alphanumeric.CopyBlock(ws, 13476, _MF_LITBLOCK, 6, 2);
            Reference block;
            if (Comp5.Load64bitU(ws, 5200, 8) != 0)
            {
                block = Reference.GetReference((long)Comp5.Load64bitU(ws, 5200, 8), 0, this);
                _MF_LCDATA.adc = block.Bytes;
                _MF_LCDATA.ade = block.Index;
            }
            if (Comp5.Load64bitU(ws, 5344, 8) != 0)
            {
                block = Reference.GetReference((long)Comp5.Load64bitU(ws, 5344, 8), 0, this);
                _MF_LCDATA.acy = block.Bytes;
                _MF_LCDATA.acz = block.Index;
            }
            if (Comp5.Load64bitU(ws, 5352, 8) != 0)
            {
                block = Reference.GetReference((long)Comp5.Load64bitU(ws, 5352, 8), 0, this);
                _MF_LCDATA.ada = block.Bytes;
                _MF_LCDATA.adb = block.Index;
            }
            if (Comp5.Load64bitU(ws, 13448, 8) != 0)
            {
                block = Reference.GetReference((long)Comp5.Load64bitU(ws, 13448, 8), 0, this);
                _MF_LCDATA.aeh = block.Bytes;
                _MF_LCDATA.aei = block.Index;
            }
            if (zs > 1 && Comp5.Load64bitU(ws, 5280, 8) != 0)
            {
                block = Reference.GetReference((long)Comp5.Load64bitU(ws, 5280, 8), 0, this);
                _MF_LCDATA.aet = block.Bytes;
                _MF_LCDATA.aeu = block.Index;
            }
        }

        /// <summary>
        /// A request that does not fit the state of the sort (a release outside the input
        /// phase, a return outside the output phase, an initiate while a sort runs, or another
        /// sort's FCD): status literal 66 ("48", out of sequence) and the error exit, which ends
        /// the call. The record-size check of 346_83 ends the same way.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 66, 2);
            return _MF_PERFORM_346_14(ref _MF_LCDATA);
        }

        /// <summary>
        /// Initiate (SORT 1050 = 0, MERGE 1, copy 2): takes the sort FCD's fields into working
        /// storage where the paragraphs read them, names this sort (5264 = 1040), starts the
        /// input phase (1046 = 1) and reads the tuning settings (346_32). The JCL sort's control
        /// area is taken only when its address (5232) is given; a COBOL sort passes none.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] fcd = _MF_LCDATA.acm;
            int at = _MF_LCDATA.acn;
            Buffer.BlockCopy(ws, 1040, ws, 5264, 4);
            ws[5274] = fcd[at + 4];
            ws[5272] = fcd[at + 64];
            ws[5273] = fcd[at + 65];
            ws[5276] = 0;
            if (ws[5274] == 1)
            {
                ws[5275] = fcd[at + 8];
                Comp5.Store32bit((int)ReadBigEndian(fcd, at + 96, 4), ws, 5248);
                Comp5.Store32bit((int)ReadBigEndian(fcd, at + 92, 4), ws, 13464);
                Comp5.Store64bit((long)Comp5.Load64bitU(fcd, at + 160, 8), ws, 5200);
                Comp5.Store64bit((long)Comp5.Load64bitU(fcd, at + 184, 8), ws, 5208);
                Comp5.Store64bit((long)Comp5.Load64bitU(fcd, at + 192, 8), ws, 5224);
                Comp5.Store64bit((long)Comp5.Load64bitU(fcd, at + 200, 8), ws, 5216);
            }
            else
            {
                ws[5275] = fcd[at + 54];
                Comp5.Store32bit((int)ReadBigEndian(fcd, at + 45, 2), ws, 5248);
                Comp5.Store32bit((int)ReadBigEndian(fcd, at + 57, 2), ws, 13464);
                Comp5.Store64bit((long)Comp5.Load64bitU(fcd, at + 63, 8), ws, 5200);
            }
            if (ws[5275] > 1)
            {
                ws[5275] = 1;
            }
            Buffer.BlockCopy(ws, 5248, ws, 5260, 4);
            Alphanumeric.CopyBlock(ws, 5256, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit(0, ws, 5232);
            Alphanumeric.CopyBlock(ws, 13384, _MF_LITBLOCK, 72, 8);
            Alphanumeric.CopyBlock(ws, 5428, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 5444, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 13478, _MF_LITBLOCK, 4, 2);
            ws[13820] = 0;
            ws[631] = 0;
            ws[630] = 0;
            Comp5.Store64bit(0, ws, 13416);
            Comp5.Store64bit(0, ws, 5324);
            _MF_PERFORM_346_25(ref _MF_LCDATA);
            _MF_PERFORM_346_32(ref _MF_LCDATA);
            ws[1046] = 1;
            if (Comp5.Load64bitU(ws, 5232, 8) != 0 && _MF_PERFORM_346_31(ref _MF_LCDATA))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Releases the record at adc (length at 13800) into the tree: its key is built at 65893
        /// (346_63), a variable record keeps its length after the key (the place 346_110 reads it
        /// back), the node header (13 bytes at 65880) starts clear, and 346_61 hangs the node that
        /// 346_60 lays down at the next free byte (13928 = 5340); 346_61 starts from the root, so
        /// the first node of a tree is laid down by 346_60 and becomes the root (+344) here. When
        /// the tree has no room for
        /// another node (5340 past the limit at 5336), it is written out as a run first (346_57),
        /// which also starts a new tree.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_50(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 5340, 4) > Comp5.Load32bitU(ws, 5336, 4) && _MF_PERFORM_346_57(ref _MF_LCDATA))
            {
                return true;
            }
            Alphanumeric.InitBlock(ws, 65880, (byte)0, 13);
            if (_MF_PERFORM_346_63(ref _MF_LCDATA))
            {
                return true;
            }
            if (ws[1053] != 0)
            {
                Buffer.BlockCopy(ws, 13800, ws, 65893 + (int)Comp5.Load32bitU(ws, 5368, 4), 4);
            }
            if (ws[5432] == 0)
            {
                // Layout 0 keeps the record apart from its key: it goes to the data area at 135528
                // (65536 bytes; when full, written to the work file by 346_78, as 346_20 writes what
                // is left), and the node's 8 bytes at 5416 hold its offset, where 346_71 reads it.
                if (Comp5.Load32bitU(ws, 13816, 4) + Comp5.Load32bitU(ws, 13800, 4) > 65536)
                {
                    CompX.Store32bitU(Comp5.Load32bitU(ws, 13816, 4), ws, 1008, 4);
                    Comp5.Store64bit(Reference.GetPointer64(ws, 135528, 0, this), ws, 640);
                    if (_MF_PERFORM_346_78(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    Alphanumeric.CopyBlock(ws, 13816, _MF_LITBLOCK, 0, 4);
                }
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 13528, 8) + Comp5.Load32bitU(ws, 13816, 4), ws, 65880 + (int)Comp5.Load32bitU(ws, 5416, 4));
                Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, ws, 135528 + (int)Comp5.Load32bitU(ws, 13816, 4), (int)Comp5.Load32bitU(ws, 13800, 4));
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 13816, 4) + Comp5.Load32bitU(ws, 13800, 4)), ws, 13816);
            }
            Buffer.BlockCopy(ws, 5340, ws, 13928, 4);
            if (Comp5.Load32bitU(_MF_LCDATA.acy, _MF_LCDATA.acz + 344, 4) == 0)
            {
                _MF_PERFORM_346_60(ref _MF_LCDATA);
                Buffer.BlockCopy(ws, 13928, _MF_LCDATA.acy, _MF_LCDATA.acz + 344, 4);
            }
            else if (_MF_PERFORM_346_61(ref _MF_LCDATA))
            {
                return true;
            }
            Comp5.Store64bit((long)Comp5.Load64bitU(ws, 13992, 8) + 1L, ws, 13992);
            return false;
        }

        /// <summary>
        /// The JCL sort's record step of 346_249 for a sort with no OUTFIL catalogue: the record
        /// goes straight into the tree.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_53(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return _MF_PERFORM_346_50(ref _MF_LCDATA);
        }

        /// <summary>
        /// End of the input of sort entry zq: with every record still in the tree (one tree,
        /// 5428 = 1) the in-order walk is primed (346_81) and RETURN reads the tree (346_68);
        /// otherwise the tree is written as the last run and the runs are merged (346_83 over
        /// the 5444 runs of 346_108/109).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_79(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 5428, 4) <= 1)
            {
                return _MF_PERFORM_346_81(ref _MF_LCDATA);
            }
            if (_MF_PERFORM_346_57(ref _MF_LCDATA))
            {
                return true;
            }
            aac = 1;
            zx = 0;
            Buffer.BlockCopy(ws, 5444, ws, 5488, 4);
            return _MF_PERFORM_346_83(ref _MF_LCDATA);
        }

        /// <summary>
        /// Before 346_51 turns to another sort entry, the current entry's memory and run files
        /// are given back (346_91); 346_45 then keeps its cleared state.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_80(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_91(ref _MF_LCDATA);
        }

        /// <summary>
        /// Start of the output phase (1046 = 2, the return count at 13384 from zero). With
        /// GIVING files (5273) every record is returned and written to them here: 346_187, or
        /// 346_185 for the JCL sort's OUTFIL catalogue (267052).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[1046] = 2;
            Alphanumeric.CopyBlock(ws, 13384, _MF_LITBLOCK, 72, 8);
            if (ws[5273] != 0)
            {
                Reference record = Reference.GetReference((long)Comp5.Load64bitU(ws, 5200, 8), 0, this);
                _MF_LCDATA.adc = record.Bytes;
                _MF_LCDATA.ade = record.Index;
                Reference tree = Reference.GetReference((long)Comp5.Load64bitU(ws, 5344, 8), 0, this);
                _MF_LCDATA.acy = tree.Bytes;
                _MF_LCDATA.acz = tree.Index;
                Comp5.Store32bit(ws[5272], ws, 13488);
                if (Comp5.Load64bitU(ws, 267052, 8) != 0)
                {
                    return _MF_PERFORM_346_185(ref _MF_LCDATA);
                }
                if (_MF_PERFORM_346_187(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_346_165(ref _MF_LCDATA);
            }
            return false;
        }

        /// <summary>
        /// Terminate: the sort's work buffer (13416), the entries' trees, merge blocks and run
        /// files (346_90 or 346_91, as 346_13 does for an abandoned sort) are given back, and the
        /// sort is idle again (1046 = 0). False: the caller sets "00".
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_13(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 5264, _MF_LITBLOCK, 0, 4);
            return false;
        }

        /// <summary>
        /// Gives back what one sort entry holds: the tree (5344), the merge block (5352), the
        /// compression buffer (13968), the chunk table (5324, 346_113), its run files (closed
        /// and deleted, names in the 276-byte run table at 5492) and its work file (13536/13540).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_91(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            foreach (int slot in new int[] { 5344, 5352, 13968 })
            {
                if (Comp5.Load64bitU(ws, slot, 8) != 0)
                {
                    Comp5.Store64bit((long)Comp5.Load64bitU(ws, slot, 8), ws, 640);
                    _MF_PERFORM_346_30(ref _MF_LCDATA);
                    Comp5.Store64bit(0, ws, slot);
                }
            }
            if (Comp5.Load64bitU(ws, 5324, 8) != 0)
            {
                _MF_PERFORM_346_113(ref _MF_LCDATA);
                Comp5.Store64bit(0, ws, 5324);
            }
            for (int run = 1; run <= (int)Comp5.Load32bitU(ws, 5444, 4) && run <= 16; run++)
            {
                int entry = 5492 + (run - 1) * 276;
                if (Comp5.Load32bitU(ws, entry + 268, 4) != 0)
                {
                    ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, entry + 268, 4, 168345603));
                    FileAPI.CBL_DELETE_FILE(new Reference(ws, entry, 260, -1744830464));
                    Alphanumeric.InitBlock(ws, entry, (byte)0, 276);
                }
            }
            if (ws[13820] != 0)
            {
                ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, 13536, 4, 168345603));
                FileAPI.CBL_DELETE_FILE(new Reference(ws, 13540, 260, -1744830464));
            }
            Alphanumeric.CopyBlock(ws, 5444, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 5428, _MF_LITBLOCK, 0, 4);
            ws[13820] = 0;
        }

        /// <summary>
        /// Closes USING/GIVING file 13488 (acw) unless 5484 says it stays open: through EXTFH
        /// (close opcode, literal 34) when EXTFH opened it (open mode below 8), through the
        /// byte stream (346_171) when the fast path of 346_201 did; a closed file (128) is left.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_86(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte mode = _MF_LCDATA.acw[_MF_LCDATA.acx + 7];
            if (mode < 8)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 34, ws, 1044, 2);
                return _MF_PERFORM_346_202(ref _MF_LCDATA);
            }
            if (mode < 128)
            {
                return _MF_PERFORM_346_171(ref _MF_LCDATA);
            }
            return false;
        }

        /// <summary>
        /// Opens GIVING file 13488 (acw) for output through EXTFH: the open opcode is kept at 1088
        /// (346_160's rule), OPEN OUTPUT (literal 58) or, for a file the caller opened EXTEND
        /// before (the output flag 5276 &amp; 64), OPEN EXTEND (literal 48). The FCD's status is
        /// the status.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_188(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if ((ws[5276] & 64) != 0)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 48, ws, 1088, 2);
            }
            else
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 58, ws, 1088, 2);
            }
            Buffer.BlockCopy(ws, 1088, ws, 1044, 2);
            if (_MF_PERFORM_346_202(ref _MF_LCDATA))
            {
                return true;
            }
            _MF_PERFORM_346_89(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// After a record has gone to the GIVING files: it is counted, with statistics on (14169),
        /// in the output count at 284424 that RETURN keeps when there are no GIVING files (346_5).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_192(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[14169] == 1 && Alphanumeric.CompareAlphaToAlpha(ws, 13476, _MF_LITBLOCK, 6, 2) == 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 284424, 8) + 1L, ws, 284424);
            }
        }

        /// <summary>
        /// End of the GIVING output: the status "10" that ended the return loop becomes "00"
        /// (the files are closed next by 346_88).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_193(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_165(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// The JCL sort's OUTFIL record steps (346_185): the record goes to the OUTFIL files
        /// through the catalogue walk of 346_251.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_190(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return _MF_PERFORM_346_251(ref _MF_LCDATA);
        }

        [SpecialName]
        private bool _MF_PERFORM_346_196(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return _MF_PERFORM_346_251(ref _MF_LCDATA);
        }

        /// <summary>
        /// The byte-stream fast path of a USING/GIVING file (346_201 chose it: 719 = 0): 172 opens
        /// the file by its FCD name (+168, length +54) for reading (1088 = literal 290) or writing,
        /// 171 closes it, 222 writes and 223 reads one block of the length at 1012 at the offset
        /// at 13824. The handle is the state's slot at 13848; 13840 takes the file's size.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_172(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] fcd = _MF_LCDATA.acw;
            int at = _MF_LCDATA.acx;
            int length = fcd[at + 4] == 1 ? (int)ReadBigEndian(fcd, at + 54, 2) : (int)ReadBigEndian(fcd, at + 11, 2);
            Reference name = Reference.GetReference((long)Comp5.Load64bitU(fcd, at + 168, 8), 0, this);
            byte[] file = new byte[length + 1];
            Buffer.BlockCopy(name.Bytes, name.Index, file, 0, length);
            byte access = Alphanumeric.CompareAlphaToAlpha(ws, 1088, _MF_LITBLOCK, 290, 2) == 0 ? (byte)1 : (byte)2;
            byte deny = 0;
            byte device = 0;
            int result = Alphanumeric.CompareAlphaToAlpha(ws, 1088, _MF_LITBLOCK, 290, 2) == 0
                ? ByteStreamAPI.CBL_OPEN_FILE(new Reference(file, 0, length + 1), ref access, ref deny, ref device, new Reference(ws, 13848, 4, 168345603))
                : ByteStreamAPI.CBL_CREATE_FILE(new Reference(file, 0, length + 1), ref access, ref deny, ref device, new Reference(ws, 13848, 4, 168345603));
            StoreBigEndian(ws, 284920, result, 4);
            _MF_PERFORM_346_224(ref _MF_LCDATA);
            if (ws[13476] == 48)
            {
                fcd[at + 7] = (byte)(8 + access - 1);
                Alphanumeric.InitBlock(ws, 13824, (byte)0, 24);
                if (access == 1)
                {
                    byte flags = 128;
                    Comp5.Store64bit(0, ws, 992);
                    ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 13848, 4, 168345603), new Reference(ws, 992, 8, 169000967), new Reference(ws, 1012, 4, 168345603), ref flags, new Reference(ws, 992, 8));
                    Buffer.BlockCopy(ws, 992, ws, 13840, 8);
                }
            }
            return false;
        }

        [SpecialName]
        private bool _MF_PERFORM_346_171(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 7] == 9 && Comp5.Load32bitU(ws, 13864, 4) != 0)
            {
                Buffer.BlockCopy(ws, 13864, ws, 1012, 4);
                if (_MF_PERFORM_346_222(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            int result = ByteStreamAPI.CBL_CLOSE_FILE(new Reference(ws, 13848, 4, 168345603));
            StoreBigEndian(ws, 284920, result, 4);
            _MF_LCDATA.acw[_MF_LCDATA.acx + 7] = 128;
            _MF_PERFORM_346_224(ref _MF_LCDATA);
            return false;
        }

        [SpecialName]
        private bool _MF_PERFORM_346_222(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            StoreBigEndian(ws, 984, (long)Comp5.Load64bitU(ws, 13824, 8), 8);
            StoreBigEndian(ws, 1008, Comp5.Load32bitU(ws, 1012, 4), 4);
            Reference buffer = Reference.GetReference((long)Comp5.Load64bitU(ws, 13856, 8), 0, this);
            int result = ByteStreamAPI.CBL_WRITE_FILE(new Reference(ws, 13848, 4, 168345603), new Reference(ws, 984, 8, 169000967), new Reference(ws, 1008, 4, 168345603), ref ws[265144], buffer);
            StoreBigEndian(ws, 284920, result, 4);
            Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 13824, 8) + Comp5.Load32bitU(ws, 1012, 4)), ws, 13824);
            Alphanumeric.CopyBlock(ws, 13864, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_346_224(ref _MF_LCDATA);
            return false;
        }

        [SpecialName]
        private void _MF_PERFORM_346_223(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            StoreBigEndian(ws, 984, (long)Comp5.Load64bitU(ws, 13824, 8), 8);
            StoreBigEndian(ws, 1008, Comp5.Load32bitU(ws, 1012, 4), 4);
            ws[265144] = 0;
            Reference buffer = Reference.GetReference((long)Comp5.Load64bitU(ws, 13856, 8), 0, this);
            int result = ByteStreamAPI.CBL_READ_FILE(new Reference(ws, 13848, 4, 168345603), new Reference(ws, 984, 8, 169000967), new Reference(ws, 1008, 4, 168345603), ref ws[265144], buffer);
            StoreBigEndian(ws, 284920, result, 4);
            Comp5.Store64bit((long)(Comp5.Load64bitU(ws, 13824, 8) + Comp5.Load32bitU(ws, 1012, 4)), ws, 13824);
            Alphanumeric.CopyBlock(ws, 13864, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_346_224(ref _MF_LCDATA);
        }

        /// <summary>
        /// A USING file that the fast path could not open: the byte-stream status (284920) is the
        /// file's status, the file stays closed, and the error exit ends the call.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_204(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.acw[_MF_LCDATA.acx + 7] = 128;
            Buffer.BlockCopy(_MF_WSBLOCK, 13476, _MF_LCDATA.acw, _MF_LCDATA.acx, 2);
            return _MF_PERFORM_346_14(ref _MF_LCDATA);
        }

        /// <summary>
        /// The record read from USING file 13488 by the JCL sort's INCLUDE/OMIT path: copies the
        /// record from the file's area (1064) into the record area and takes its length.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_73(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Reference source = Reference.GetReference((long)Comp5.Load64bitU(ws, 1064, 8), 0, this);
            int length = (int)Comp5.Load32bitU(ws, 13800, 4);
            Buffer.BlockCopy(source.Bytes, source.Index, _MF_LCDATA.adc, _MF_LCDATA.ade, length);
            zj[(int)Comp5.Load32bitU(ws, 13488, 4) - 1] = (uint)length;
            return false;
        }

        /// <summary>
        /// Key fields the JCL sort compares in EBCDIC (267121 = 1, type 0): the field at the
        /// address 5192, of the length at 5268, is turned into EBCDIC when the key is built (628
        /// = 1) and back when the record is rebuilt from it (628 = 0).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_124(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Reference field = Reference.GetReference((long)Comp5.Load64bitU(ws, 5192, 8), 0, this);
            int length = (int)Comp5.Load32bitU(ws, 5268, 4);
            if (ws[628] == 1)
            {
                CharAPI.CBL_ASC_2_EBC(field, field, length);
            }
            else
            {
                CharAPI.CBL_EBC_2_ASC(field, field, length);
            }
        }

        /// <summary>
        /// Sign forms of a packed field (346_63 code 0x21, the sign nibble at 1062): abo is a
        /// positive sign (A, C, E, F), abp a negative one (B, D).
        /// </summary>
        private bool abo()
        {
            byte sign = _MF_WSBLOCK[1062];
            return sign == 0xA0 || sign == 0xC0 || sign == 0xE0 || sign == 0xF0;
        }

        private bool abp()
        {
            byte sign = _MF_WSBLOCK[1062];
            return sign == 0xB0 || sign == 0xD0;
        }

        /// <summary>
        /// acg: the tuning setting of 346_32 (literal 154) that asks for records kept apart from
        /// the keys (value 2, 13958), which 346_35 turns into layout 0.
        /// </summary>
        private bool acg()
        {
            return _MF_WSBLOCK[13958] == 1;
        }

        /// <summary>
        /// The JCL sort's option tests. Each reads the byte of the copied control area (267024,
        /// 346_31) or of the current OUTFIL entry (265920) that the code it gates works on:
        /// acb/acc the INCLUDE/OMIT and INREC procedures (267122/626), acd/ace the SUM and
        /// duplicate options (267123), abq the empty-record option of OUTFIL (266203), ach/aci the
        /// SAVE/FILES kinds of the entry (266192), abt..abz the OUTFIL record kinds (266193 bits).
        /// </summary>
        private bool acb() { return _MF_WSBLOCK[267122] != 0; }
        private bool acc() { return _MF_WSBLOCK[626] == 1; }
        private bool acd() { return _MF_WSBLOCK[267123] == 1; }
        private bool ace() { return _MF_WSBLOCK[267123] == 2; }
        private bool abq() { return _MF_WSBLOCK[266203] == 1; }
        private bool ach() { return _MF_WSBLOCK[266192] == 1; }
        private bool aci() { return _MF_WSBLOCK[266192] == 2; }
        private bool abt() { return (_MF_WSBLOCK[266193] & 4) != 0; }
        private bool abu() { return (_MF_WSBLOCK[266193] & 8) != 0; }
        private bool abv() { return (_MF_WSBLOCK[266193] & 16) != 0; }
        private bool abw() { return (_MF_WSBLOCK[266193] & 32) != 0; }
        private bool abx() { return (_MF_WSBLOCK[266193] & 64) != 0; }
        private bool aby() { return (_MF_WSBLOCK[266193] & 128) != 0; }
        private bool abz() { return (_MF_WSBLOCK[266193] & 3) == 0; }
    }
}
