/*
 * Sets up tracing and buffer state for a set of callable entry points that share one
 * working-storage byte block. Each entry enters the runtime, resets its per-call local data, binds
 * any caller area, runs one paragraph and returns the four-byte big-endian status kept at offset
 * 15464. The TLOGINIT path does first-time setup once, guarded by the byte at 18016: it allocates
 * 4096-byte buffers through CBL_ALLOC_MEM and records the upper-cased current directory. It then
 * acquires a tracer handle and level once, guarded by the word at 15480. Pointers, counters and
 * the status written by one paragraph are read by the paragraphs and calls that follow.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Acquires a tracer and records its level, once per working storage. The word at 15480
        /// doubles as the done flag: both the failure path and the success path leave it at 288, so
        /// every later call returns at the first check.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_1 (ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 15480, 4) != 0)
            {
                return;
            }
             
            // Copies the 12-byte literal name into the 16-byte field at 16120 passed to
            // CBL_CTF_TRACER_GET. The handle comes back in the four bytes at 15488, which the
            // level query then reads.
            System.Buffer.BlockCopy(_MF_LITBLOCK, 2545, ws, 16120, 12);
            oa = (uint)ConsolidatedTracingFacility.CBL_CTF_TRACER_GET(1073741824u, new Reference(ws, 16120, 16, -1744830464), new Reference(ws, 15488, 4, 185122819));
            // A nonzero result means no tracer was obtained: the mask at 15496 takes the literal
            // at offset 0. 15480 is still set, so the acquisition is not retried.
            if (oa != 0)
            {
                Comp5.Store32bit((int)288, ws, 15480);
                Alphanumeric.CopyBlock(ws, 15496, _MF_LITBLOCK, 0, 4);
                _MF_PERFORM_496014_88 (ref _MF_LCDATA);
                return;
            }

            oa = (uint)ConsolidatedTracingFacility.CBL_CTF_TRACER_LEVEL_GET(0u, new Reference(ws, 15488, 4, 185122819), new Reference(ws, 15492, 4, 185122819));
            // A level of all ones gets the same literal as a failed acquisition instead of a
            // computed mask.
            if (Comp5.Load32bitU(ws, 15492, 4) == uint.MaxValue)
            {
                Alphanumeric.CopyBlock(ws, 15496, _MF_LITBLOCK, 0, 4);
            }
            else
            {
                // Worked trace: 16160 is set to 1 and then reduced to 0, so the doubling loop runs
                // zero times and 15496 ends as 1, which is 1 doubled zero times.
                Comp5.Store32bit((int)1, ws, 16160);
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 16160, 4) - 1, ws, 16160);
                Comp5.Store32bit((int)1, ws, 15496);
                {
                    uint count;
                    for (count = 0; count < Comp5.Load32bitU(ws, 16160, 4); count++)
                    {
                        Comp5.Store32bit((int)Comp5.Load32bitU(ws, 15496, 4) * 2, ws, 15496);
                    }

                }

                Alphanumeric.CopyBlock(ws, 16136, _MF_LITBLOCK, 0, 4);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 2557, ws, 16344, 4);
                _MF_PERFORM_496014_89 (ref _MF_LCDATA);

                Comp5.Store32bit((int)1, ws, 16136);
                {
                    // Passes each of the ten 8-byte entries from 15768 to 15847 through 16344 to
                    // the same paragraph that first received the 4-byte literal. 16136 holds the
                    // 1-based index, so entry 3 starts at 15768 + 2 * 8 = 15784.
                    for (; Comp5.Load32bitU(ws, 16136, 4) <= 10; Comp5.Store32bit((int)Comp5.Load32bitU(ws, 16136, 4) + 1, ws, 16136))
                    {
                        System.Buffer.BlockCopy(ws, 15768 + ((int)Comp5.Load32bitU(ws, 16136, 4) - 1) * 8, ws, 16344, 8);
                        _MF_PERFORM_496014_89 (ref _MF_LCDATA);
                    }

                }
            }

            Comp5.Store32bit((int)288, ws, 15480);
            _MF_PERFORM_496014_88 (ref _MF_LCDATA);
        }

        /// <summary>
        /// Body of TLOGINIT. Runs first-time setup while byte 18016 is 1, which paragraph 0 clears,
        /// and tracer setup while 15480 is 0. It then resets the 1158-byte area whose address
        /// paragraph 0 stored at 22208 and performs paragraph 2. It returns true on every path.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_131 (ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws;
            ws = _MF_WSBLOCK;
            if (((byte)(ws[18016])) == 1)
            {
                _MF_PERFORM_496014_0 (ref _MF_LCDATA);
            }

            if (Comp5.Load32bitU(ws, 15480, 4) == 0)
            {
                _MF_PERFORM_496014_1 (ref _MF_LCDATA);
            }

            Reference reference;
            reference = Reference.GetReference((long)Comp5.Load64bitU(ws, 22208, 8), 0, this);
            _MF_LCDATA.aoc = reference.Bytes;
            _MF_LCDATA.aod = reference.Index;
            Alphanumeric.InitBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod, (byte)0, 1158);
            Alphanumeric.CopyBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_496014_2 (ref _MF_LCDATA);

            // The 216-byte block at 20800 is rebuilt only when the status still matches the
            // literal at offset 0. Its 2-byte code at 21016 is picked from one of two literals by
            // the flag at 18020, which paragraph 0 sets to 0.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Alphanumeric.InitBlock(ws, 20800, (byte)0, 216);
                ws[20804] = 1;
                if (wy ())
                {
                    ws[20830] = 1;
                }

                if (((byte)(ws[18020])) == 1)
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 465, ws, 21016, 2);
                }
                else
                {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 463, ws, 21016, 2);
                }

                _MF_PERFORM_496014_3 (ref _MF_LCDATA);
            }

            // Countdown at 17900: a value above 1 is decremented once per call, and paragraph 4
            // runs only on a call that finds it at 1. For example, starting at 3, the first two
            // calls leave 2 and then 1, and the third performs paragraph 4 without decrementing. A
            // value of 0 skips the whole step.
            if (Comp5.Load32bitU(ws, 17900, 4) != 0)
            {
                if (Comp5.Load32bitU(ws, 17900, 4) == 1)
                {
                    _MF_PERFORM_496014_4 (ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(ws, 17900, 4) - 1, ws, 17900);
                }

            }

            // The count at 15540 is compared unsigned. On a non-matching status, paragraph 5 runs
            // for counts 0 to 3. A count of exactly 0 also runs paragraph 6, whatever the status.
            // Both set 17652 to 1 first.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0)
            {
                if (3 >= Comp5.Load32bitU(ws, 15540, 4))
                {
                    Comp5.Store32bit((int)1, ws, 17652);
                    _MF_PERFORM_496014_5 (ref _MF_LCDATA);
                }

            }

            if (0 >= Comp5.Load32bitU(ws, 15540, 4))
            {
                Comp5.Store32bit((int)1, ws, 17652);
                _MF_PERFORM_496014_6 (ref _MF_LCDATA);
            }

            return true;
        }

        /// <summary>
        /// Allocates od bytes and maps the block into aom/aon. When od is 4096 or oz is 2, it maps
        /// a second block of the same size into aoo/aop. The size then drops by 11 (minus 37, plus
        /// 26), so 4096 becomes 4085, and a later run with od at 4085 and oz not 2 allocates once.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_50 (ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws;
            ws = _MF_WSBLOCK;
            // oe is the size that paragraph 11 passes to the allocator.
            oe = od;
            _MF_PERFORM_496014_11 (ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 18120, 8), ws, 18152);
                Reference reference;
                reference = Reference.GetReference((long)Comp5.Load64bitU(ws, 18120, 8), 0, this);
                _MF_LCDATA.aom = reference.Bytes;
                _MF_LCDATA.aon = reference.Index;
                // Both operands of the non-short-circuit | are evaluated. The second allocation
                // reuses the size in oe, and its pointer overwrites 18120 before being copied to
                // 18160.
                if ((uint)4096 == od | 2 == (int)oz)
                {
                    _MF_PERFORM_496014_11 (ref _MF_LCDATA);
                    Comp5.Store64bit((long)Comp5.Load64bitU(ws, 18120, 8), ws, 18160);
                    Reference secondReference;
                    secondReference = Reference.GetReference((long)Comp5.Load64bitU(ws, 18120, 8), 0, this);
                    _MF_LCDATA.aoo = secondReference.Bytes;
                    _MF_LCDATA.aop = secondReference.Index;
                    od -= (uint)37;
                    od += (uint)26;
                }

            }

        }

        /// <summary>
        /// Allocates oe bytes with flags of set to 0, writing the new pointer into the 8-byte field
        /// at 18120.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_11 (ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws;
            ws = _MF_WSBLOCK;
            of = 0;
            int i;
            i = MemoryAPI.CBL_ALLOC_MEM(new Reference(ws, 18120, 8, -1627389952), oe, of);
            // Stores the allocator's result big-endian into the status at 15464, most significant
            // byte first, which is the layout GetReturnCode reads back. Any value that differs
            // from the literal at offset 0 is then replaced by the literal at offset 2707, so
            // callers see one fixed status whatever the allocator returned.
            ws[15467] = (byte)(((sbyte)((int)(i) & 255)));
            ws[15466] = (byte)(((sbyte)((int)(i >> 8) & 255)));
            ws[15465] = (byte)(((sbyte)((int)(i >> 16) & 255)));
            ws[15464] = (byte)(((sbyte)((int)(i >> 24) & 255)));
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0)
            {
                Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 2707, 4);
            }

        }

        /// <summary>
        /// Allocates, zeroes and sizes the oc-byte table, then runs paragraph 50 with od set to
        /// 4096. With oc at 4096, as paragraph 0 sets it, this maps three 4096-byte blocks when
        /// every allocation succeeds, with pointers saved at 18168, 18152 and 18160.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_51 (ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws;
            ws = _MF_WSBLOCK;
            oe = oc;
            _MF_PERFORM_496014_11 (ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0)
            {
                Reference reference;
                reference = Reference.GetReference((long)Comp5.Load64bitU(ws, 18120, 8), 0, this);
                _MF_LCDATA.aoq = reference.Bytes;
                _MF_LCDATA.aor = reference.Index;
                {
                    byte[] block = _MF_LCDATA.aoq;
                    int offset = (int)_MF_LCDATA.aor;
                    int length = (int)oc;
                    Alphanumeric.InitBlock(block, offset, (byte)0, length);
                }

                Comp5.Store32bit((int)oc, ws, 17788);
                // The entry count is the byte size divided by 24, truncated: 4096 / 24 = 170,
                // leaving 16 bytes past the last entry.
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17788, 4) / 24), ws, 17788);
                Comp5.Store64bit((long)Comp5.Load64bitU(ws, 18120, 8), ws, 18168);
                Alphanumeric.CopyBlock(ws, 17784, _MF_LITBLOCK, 0, 4);
                od = (uint)4096;
                _MF_PERFORM_496014_50 (ref _MF_LCDATA);
            }
            // These two working-storage addresses are recorded whether or not the allocation
            // succeeded.
            Comp5.Store64bit(Reference.GetPointer64(ws, 16880, 0, this), ws, 18192);
            Comp5.Store64bit(Reference.GetPointer64(ws, 17232, 0, this), ws, 18184);

        }

        /// <summary>
        /// First-time setup. It resets flags, points 22208 at the 1158-byte area at working storage
        /// 21040 and zeroes that area, then allocates the buffers. Last, it builds the current
        /// directory with a trailing literal byte, plus an upper-case copy.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_0 (ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws;
            ws = _MF_WSBLOCK;
            ws[18020] = 0;
            Alphanumeric.CopyBlock(ws, 17776, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit(Reference.GetPointer64(ws, 21040, 0, this), ws, 22208);
            Reference reference;
            reference = Reference.GetReference((long)Comp5.Load64bitU(ws, 22208, 8), 0, this);
            _MF_LCDATA.aoc = reference.Bytes;
            _MF_LCDATA.aod = reference.Index;
            Alphanumeric.InitBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod, (byte)0, 1158);
            oc = (uint)4096;
            _MF_PERFORM_496014_51 (ref _MF_LCDATA);
            // Clearing 18016 stops paragraph 131 from repeating this setup on later TLOGINIT
            // calls.
            ws[18016] = 0;
            {
                int n;
                // The directory call's result overwrites the status left by the allocations, in
                // the same big-endian layout.
                n = DirectoryAPI.CBL_GET_CURRENT_DIR(0u, 260u, new Reference(ws, 27352, 260, -1744830464));
                ws[15467] = (byte)(((sbyte)((int)(n) & 255)));
                ws[15466] = (byte)(((sbyte)((int)(n >> 8) & 255)));
                ws[15465] = (byte)(((sbyte)((int)(n >> 16) & 255)));
                ws[15464] = (byte)(((sbyte)((int)(n >> 24) & 255)));
            }

            Comp5.Store32bit((int)260, ws, 27872);
            {
                // Scans back from length 260 over trailing spaces and NULs. For a 10-character
                // path the loop stops at 10, the length becomes 11, and the one-byte literal goes
                // at 27362. Then 11 bytes of the copy at 27612 are upper-cased, and the rest of
                // that 260-byte copy is left as copied.
                for (; ws[27352 + ((int)Comp5.Load32bitU(ws, 27872, 4) - 1)] == 32 || ws[27352 + ((int)Comp5.Load32bitU(ws, 27872, 4) - 1)] == 0; Comp5.Store32bit((int)Comp5.Load32bitU(ws, 27872, 4) + -1, ws, 27872))
                {
                }

            }

            Comp5.Store32bit((int)Comp5.Load32bitU(ws, 27872, 4) + 1, ws, 27872);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 2349, ws, 27352 + ((int)Comp5.Load32bitU(ws, 27872, 4) - 1), 1);
            System.Buffer.BlockCopy(ws, 27352, ws, 27612, 260);
            CharAPI.CBL_TOUPPER(new Reference(ws, 27612, 260, -1744830464), Comp5.Load32bitU(ws, 27872, 4));
        }

        /// <summary>
        /// Body of wu. It reruns first-time setup on every call, then zeroes 12 bytes at offset 48
        /// of the 1158-byte area that paragraph 0 maps at working storage 21040.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_496014_132 (ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] ws;
            ws = _MF_WSBLOCK;
            _MF_PERFORM_496014_0 (ref _MF_LCDATA);
            Alphanumeric.InitBlock(_MF_LCDATA.aoc, (int)((int)(((uint)((_MF_LCDATA.aod + 48)))) + ((int)0)), (byte)0, 12);
            return true;
        }

        /// <summary>
        /// Runs after the data-initialisation call on each entry, so every array and index pair
        /// listed here starts as null and 0. Only the caller areas assigned afterwards are live.
        /// anc is not cleared here; the B variants set it from the caller.
        /// </summary>
        private static void ClearLocalData (ref _MF_LCTYPE_2 data)
        {
            data.amy = null; data.amz = 0;
            data.ana = null; data.anb = 0;
            data.ane = null; data.anf = 0;
            data.ang = null; data.anh = 0;
            data.ani = null; data.anj = 0;
            data.anl = null; data.anm = 0;
            data.ann = null; data.ano = 0;
            data.anq = null; data.anr = 0;
            data.anw = null; data.anx = 0;
            data.any = null; data.anz = 0;
            data.aoa = null; data.aob = 0;
            data.aoc = null; data.aod = 0;
            data.aoe = null; data.aof = 0;
            data.aog = null; data.aoh = 0;
            data.aoi = null; data.aoj = 0;
            data.aok = null; data.aol = 0;
            data.aom = null; data.aon = 0;
            data.aoo = null; data.aop = 0;
            data.aoq = null; data.aor = 0;
            data.aos = null; data.aot = 0;
            data.aou = null; data.aov = 0;
            data.aox = null; data.aoy = 0;
            data.aoz = null; data.apa = 0;
            data.apb = null; data.apc = 0;
        }

        /// <summary>
        /// Rebuilds the status from its four big-endian bytes, sign-extending only the first. Since
        /// + binds tighter than &lt;&lt;, bytes FF FF FF FE give -2.
        /// </summary>
        private int GetReturnCode ()
        {
            byte[] ws = _MF_WSBLOCK;
            return ((((sbyte)ws[15464] << 8) + ws[15465] << 8) + ws[15466] << 8) + ws[15467];
        }

        /// <summary>
        /// Private callable that runs paragraph 132 after the same entry and reset steps as the
        /// public entries.
        /// </summary>
        [CallableAttribute]
        private int wu ()
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // ProgramExit in the finally block pairs with this call even when a paragraph
                // throws; in that case no status is returned. Otherwise the status is read after
                // exit from the shared working storage.
                thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0007918E(ref _MF_LCDATA);
                ClearLocalData(ref _MF_LCDATA);
                _MF_PERFORM_496014_132 (ref _MF_LCDATA);
            }
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return GetReturnCode();
        }

        [CallableAttribute]
        public int TLOGINIT ()
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0007918E(ref _MF_LCDATA);
                ClearLocalData(ref _MF_LCDATA);
                _MF_PERFORM_496014_131 (ref _MF_LCDATA);
            }
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return GetReturnCode();
        }

        /// <summary>
        /// Binds the caller's area by its byte array and index, so paragraph 130 reads and writes
        /// the caller's own array.
        /// </summary>
        [CallableAttribute]
        public int TLOGREOPEN (Reference area)
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0007918E(ref _MF_LCDATA);
                ClearLocalData(ref _MF_LCDATA);
                _MF_LCDATA.aog = area.Bytes;
                _MF_LCDATA.aoh = area.Index;
                _MF_PERFORM_496014_130 (ref _MF_LCDATA);
            }
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return GetReturnCode();
        }

        /// <summary>
        /// Passes value in through the local field anc and copies it back after exit, which gives
        /// the caller by-reference results. The copy-back is skipped if the paragraph throws.
        /// </summary>
        [CallableAttribute]
        public int TLOGINITB (ref uint value)
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0007918E(ref _MF_LCDATA);
                ClearLocalData(ref _MF_LCDATA);
                _MF_LCDATA.anc = value;
                _MF_PERFORM_496014_129 (ref _MF_LCDATA);
            }
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            value = _MF_LCDATA.anc;
            return GetReturnCode();
        }

        /// <summary>
        /// Binds the area into the ana/anb pair, the same slot that TLOGTERMB and TLOGTERMALL use,
        /// then runs paragraph 128.
        /// </summary>
        [CallableAttribute]
        public int TLOGTERM (Reference area)
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0007918E(ref _MF_LCDATA);
                ClearLocalData(ref _MF_LCDATA);
                _MF_LCDATA.ana = area.Bytes;
                _MF_LCDATA.anb = area.Index;
                _MF_PERFORM_496014_128 (ref _MF_LCDATA);
            }
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return GetReturnCode();
        }

        /// <summary>
        /// Combines TLOGTERM's area binding with TLOGINITB's in-and-out value through anc, running
        /// paragraph 127.
        /// </summary>
        [CallableAttribute]
        public int TLOGTERMB (Reference area, ref uint value)
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0007918E(ref _MF_LCDATA);
                ClearLocalData(ref _MF_LCDATA);
                _MF_LCDATA.ana = area.Bytes;
                _MF_LCDATA.anb = area.Index;
                _MF_LCDATA.anc = value;
                _MF_PERFORM_496014_127 (ref _MF_LCDATA);
            }
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            value = _MF_LCDATA.anc;
            return GetReturnCode();
        }

        /// <summary>
        /// Same area binding as TLOGTERM, but runs paragraph 126.
        /// </summary>
        [CallableAttribute]
        public int TLOGTERMALL (Reference area)
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread thread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0007918E(ref _MF_LCDATA);
                ClearLocalData(ref _MF_LCDATA);
                _MF_LCDATA.ana = area.Bytes;
                _MF_LCDATA.anb = area.Index;
                _MF_PERFORM_496014_126 (ref _MF_LCDATA);
            }
            finally 
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return GetReturnCode();
        }
    }
}
