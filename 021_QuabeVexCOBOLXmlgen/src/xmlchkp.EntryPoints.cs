/*
 * Exposes callable entry points that each open a run-unit scope, request local and thread storage
 * blocks for a fresh _MF_LCTYPE_1, run the working-storage setup, and copy the caller's Reference
 * buffers into array, index and length triples of that struct. Each entry point then passes the
 * struct by reference to one routine (_MF_PERFORM_169692_46 to _51). It closes the scope in a
 * finally block, copies br and bs back to TMP_LEN and STATUS_CD where it has them, and returns ce.
 * Working storage is one 1544-byte array per instance, shared by all calls and filled only on the
 * first initialization after construction or _MF_CANCEL, under a lock on the instance. Code pages
 * travel as four big-endian bytes in bt and are decoded into cd by the routine that needs them.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.Xmlgen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Control = QuabeVex.COBOL.Program.Control;
    using IObjectControl = QuabeVex.COBOL.Program.IObjectControl;
    using Threading = QuabeVex.COBOL.Program.Threading;
    using StringAPI = QuabeVex.COBOL.Runtime.StringAPI;
    using Alphanumeric = QuabeVex.COBOL.Program.Alphanumeric;
    using Reference = QuabeVex.COBOL.Program.Reference;
    using Callable = QuabeVex.COBOL.Info.CallableAttribute;
    using RunUnitThread = QuabeVex.COBOL.Program.RunUnitThread;
    using National = QuabeVex.COBOL.Program.National;
    using Comp5 = QuabeVex.COBOL.Program.Comp5;

    public partial class xmlchkp
        : IObjectControl
    {
        /// <summary>
        /// Runs the national path for MFCHK_JSONGENERATE_NATP. It decodes the code page and runs
        /// two setup routines. It then takes exactly one branch, chosen by flag bytes 3039, 3041,
        /// 3040 and 3043/3044 in that order, or failing those by whether az or bc is non-null. In
        /// each branch _MF_PERFORM_169692_2 acts as a gate: a true result returns at once and skips
        /// the closing _MF_PERFORM_169692_20. Every exit returns true, and the caller ignores the
        /// result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_169692_49(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Rebuilds the signed code page from the four big-endian bytes the entry point wrote
            // into bt. The sbyte cast sign-extends the top byte so negatives survive. Example: 258
            // was stored as 00 00 01 02 and reads back as 258. -1 is stored as FF FF FF FF and
            // reads back as 0xFFFFFFFF in cd.
            _MF_LCDATA.cd = (uint)(((((sbyte)_MF_LCDATA.bt[_MF_LCDATA.bu + 0] << 8) + _MF_LCDATA.bt[_MF_LCDATA.bu + 1] << 8) + _MF_LCDATA.bt[_MF_LCDATA.bu + 2] << 8) + _MF_LCDATA.bt[_MF_LCDATA.bu + 3]);
            // These two routines run before any branch, so they see cd already set and bz not yet
            // set.
            _MF_PERFORM_169692_0(ref _MF_LCDATA);
            _MF_PERFORM_169692_1(ref _MF_LCDATA);
            // Integer halving of the NATTGT byte length: a 20-byte target gives 10, and an odd 21
            // also gives 10.
            _MF_LCDATA.bz = (uint)_MF_LCDATA._MF_LNKL_NATTGT / 2;
            // When thread-storage byte 8 is nonzero, the 32-bit counter at offset 0 plus one is
            // stored as 16 bits at offset 16. The short cast truncates, so a counter of 65535
            // stores 0.
            if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
            {
                Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 16);
            }
            if (_MF_LCDATA._MF_LCBLOCK[3039] != 0)
            {
                if (_MF_PERFORM_169692_2(ref _MF_LCDATA))
                    return true;
                // Copies two bytes from literal-block offset 275 into NATTGT at twice the thread
                // counter. (counter + 1) - 1 reduces to the counter itself, so a counter of 3
                // writes at NATTGT index + 6, and the next line raises the counter to 4.
                National.MoveNatToNat(_MF_LITBLOCK, 275, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1) * 2), 2, 2, true);
                // The counter advances only after the write. Swapping the two lines would write
                // one slot further on and skip a slot.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else if (_MF_LCDATA._MF_LCBLOCK[3041] != 0)
            {
                if (_MF_PERFORM_169692_2(ref _MF_LCDATA))
                    return true;
                _MF_PERFORM_169692_3(ref _MF_LCDATA);
            }
            else if (_MF_LCDATA._MF_LCBLOCK[3040] != 0)
            {
                if (_MF_PERFORM_169692_2(ref _MF_LCDATA))
                    return true;
                _MF_PERFORM_169692_4(ref _MF_LCDATA);
            }
            else if (_MF_LCDATA._MF_LCBLOCK[3043] != 0 || _MF_LCDATA._MF_LCBLOCK[3044] != 0)
            {
                // Flags 3043 and 3044 share one branch; either one set is enough.
                if (_MF_PERFORM_169692_2(ref _MF_LCDATA))
                    return true;
                _MF_PERFORM_169692_5(ref _MF_LCDATA);
            }
            else if (_MF_LCDATA.az != null)
            {
                // az holds IN_BUFF here, so bv and bw both start at the full IN_BUFF byte length.
                // The bc branch below halves its length instead.
                _MF_LCDATA.bv = (uint)_MF_LCDATA.bb;
                _MF_LCDATA.bw = (uint)_MF_LCDATA.bb;
                // _6, the optional _7 or _8, and _9 all run before the gate, so they take effect
                // even when the gate then returns early. _7 runs when flag 3024 is zero and _8
                // when it is set; neither runs when flag 3022 is zero.
                _MF_PERFORM_169692_6(ref _MF_LCDATA);
                if (_MF_LCDATA._MF_LCBLOCK[3022] != 0)
                {
                    if (_MF_LCDATA._MF_LCBLOCK[3024] == 0)
                    {
                        _MF_PERFORM_169692_7(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_169692_8(ref _MF_LCDATA);
                    }
                }
                _MF_PERFORM_169692_9(ref _MF_LCDATA);
                if (_MF_PERFORM_169692_2(ref _MF_LCDATA))
                    return true;
                // This branch and the bc branch share _10 and _12 around their own middle step:
                // _11 here, _16 there.
                _MF_PERFORM_169692_10(ref _MF_LCDATA);
                _MF_PERFORM_169692_11(ref _MF_LCDATA);
                _MF_PERFORM_169692_12(ref _MF_LCDATA);
            }
            else if (_MF_LCDATA.bc != null)
            {
                // bv and bw start at half the OUT_BUFF byte length, so a 40-byte buffer gives 20.
                _MF_LCDATA.bv = (uint)_MF_LCDATA.be / 2;
                _MF_LCDATA.bw = _MF_LCDATA.bv;
                _MF_PERFORM_169692_13(ref _MF_LCDATA);
                // Unlike the az branch, nothing runs in place of _14 when flag 3024 is set.
                if (_MF_LCDATA._MF_LCBLOCK[3022] != 0 && _MF_LCDATA._MF_LCBLOCK[3024] == 0)
                {
                    _MF_PERFORM_169692_14(ref _MF_LCDATA);
                }
                _MF_PERFORM_169692_15(ref _MF_LCDATA);
                if (_MF_PERFORM_169692_2(ref _MF_LCDATA))
                    return true;
                _MF_PERFORM_169692_10(ref _MF_LCDATA);
                _MF_PERFORM_169692_16(ref _MF_LCDATA);
                _MF_PERFORM_169692_12(ref _MF_LCDATA);
            }
            else
            {
                // With neither buffer present, bv and bw are zeroed and the gate runs before any
                // other routine of this branch.
                _MF_LCDATA.bv = 0;
                _MF_LCDATA.bw = 0;
                if (_MF_PERFORM_169692_2(ref _MF_LCDATA))
                    return true;
                if (_MF_LCDATA._MF_LCBLOCK[3038] != 0)
                {
                    _MF_PERFORM_169692_17(ref _MF_LCDATA);
                }
                else if (_MF_LCDATA._MF_LCBLOCK[3029] != 0)
                {
                    // Saves the thread counter at offset 0 into TE_0002A66B before _18 runs, so
                    // the value from before that routine stays available.
                    _MF_LCDATA.TE_0002A66B = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
                    _MF_PERFORM_169692_18(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_169692_19(ref _MF_LCDATA);
                }
            }
            // Reached by every branch whose gate returned false.
            _MF_PERFORM_169692_20(ref _MF_LCDATA);
            return true;
        }

        /// <summary>
        /// Runs the path for MFCHK_JSONGENERATEP. It converts the bc buffer into TGT with
        /// StringAPI.CBL_STRING_CONVERT, passing the TGT length through a four-byte big-endian slot
        /// at local offset 3000 and reading that slot back into br afterwards. A nonzero call
        /// result sets bs to 1; a zero result leaves bs as the caller passed it. ce is never
        /// changed here, so the entry point returns 0 and reports failure only through STATUS_CD.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_169692_50(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] __MF_WSBLOCK = _MF_WSBLOCK;
            // cc first carries twice the caller's TMP_LEN into the call, so TMP_LEN 10 passes 20.
            // The call's result then replaces it.
            _MF_LCDATA.cc = (uint)(_MF_LCDATA.br * 2);
            int _MF_TMP_30_4 = _MF_LCDATA._MF_LNKL_TGT;
            int _MF_TMP_30_5 = _MF_TMP_30_4;
            // Stores the TGT length big-endian, with the lowest byte at 3003: a length of 300
            // (0x12C) becomes 00 00 01 2C at 3000..3003.
            _MF_LCDATA._MF_LCBLOCK[3003] = (byte)_MF_TMP_30_5;
            _MF_LCDATA._MF_LCBLOCK[3002] = (byte)(_MF_TMP_30_5 = _MF_TMP_30_5 >> 8);
            _MF_LCDATA._MF_LCBLOCK[3001] = (byte)(_MF_TMP_30_5 = _MF_TMP_30_5 >> 8);
            _MF_LCDATA._MF_LCBLOCK[3000] = (byte)(_MF_TMP_30_5 >> 8);
            // The fifth argument points at those same four bytes. The last argument points at
            // working-storage bytes 1536..1539, which the first-time setup zeroes.
            _MF_LCDATA.cc = (uint)StringAPI.CBL_STRING_CONVERT(new Reference(_MF_LCDATA.bc, _MF_LCDATA.bd, _MF_LCDATA.be, -402653184), _MF_LCDATA.cc, 2u, new Reference(_MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT, _MF_LCDATA._MF_LNKL_TGT, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 3000, 4, 168345603), 0u, 0u, new Reference(__MF_WSBLOCK, 1536, 4, 168345603));
            // br takes whatever the four bytes hold after the call: either a value the call wrote
            // there or, if it wrote none, the TGT length stored above. No sbyte cast is needed
            // because the first byte, shifted 24 bits as an int, already lands in the sign bit.
            _MF_LCDATA.br = ((((_MF_LCDATA._MF_LCBLOCK[3000]) << 8) + _MF_LCDATA._MF_LCBLOCK[3001] << 8) + _MF_LCDATA._MF_LCBLOCK[3002] << 8) + _MF_LCDATA._MF_LCBLOCK[3003];
            if (_MF_LCDATA.cc != 0)
            {
                _MF_LCDATA.bs = 1;
            }
            return true;
        }
        /// <summary>
        /// Does nothing and returns true.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_169692_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return true;
        }

        /// <summary>
        /// Binds no buffers and runs the empty _51, so it only opens and closes the run-unit scope.
        /// It returns ce as initialization left it, which is 0.
        /// </summary>
        [Callable]
        public int av()
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_PROGTHREAD = default(RunUnitThread);
            try
            {
                // ProgramEnter runs inside try so that the finally block closes the scope whenever
                // a later step throws.
                _MF_PROGTHREAD = Control.ProgramEnter(this);
                // The flag bytes at 3022..3044 and the counter at thread offset 0 that the
                // routines test live in these two blocks.
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PROGTHREAD, 3192);
                _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_PROGTHREAD, 6032, 32);
                // Sets ce to 0 on every call and fills the shared working storage only on the
                // first call.
                _MF_INITDAT_000296DC(ref _MF_LCDATA);
                _MF_LCDATA.aw = null;
                _MF_LCDATA.ax = 0;
                _MF_LCDATA.az = null;
                _MF_LCDATA.ba = 0;
                _MF_LCDATA.bc = null;
                _MF_LCDATA.bd = 0;
                _MF_LCDATA.bf = null;
                _MF_LCDATA.bg = 0;
                _MF_LCDATA.bi = null;
                _MF_LCDATA.bj = 0;
                _MF_LCDATA.bl = null;
                _MF_LCDATA.bm = 0;
                _MF_LCDATA.bo = null;
                _MF_LCDATA.bp = 0;
                _MF_LCDATA._MF_LINK_TGT = null;
                _MF_LCDATA._MF_LNKO_TGT = 0;
                _MF_LCDATA._MF_LINK_NATTGT = null;
                _MF_LCDATA._MF_LNKO_NATTGT = 0;
                _MF_LCDATA.bt = null;
                _MF_LCDATA.bu = 0;
                if (_MF_PERFORM_169692_51(ref _MF_LCDATA))
                { }
            }
            finally
            {
                Control.ProgramExit(_MF_PROGTHREAD);
            }
            // Read after the finally block, so ce holds the routine's final value.
            return _MF_LCDATA.ce;
        }
        /// <summary>
        /// Binds TEMP_BUFF to the bc triple and TGT to the TGT triple, leaves the other buffers
        /// null, and runs _50. No code page is passed, so bt stays null.
        /// </summary>
        [Callable]
        public int MFCHK_JSONGENERATEP(Reference TEMP_BUFF, Reference TGT, ref int TMP_LEN, ref int STATUS_CD)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_PROGTHREAD = default(RunUnitThread);
            try
            {
                _MF_PROGTHREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PROGTHREAD, 3192);
                _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_PROGTHREAD, 6032, 32);
                _MF_INITDAT_000296DC(ref _MF_LCDATA);
                _MF_LCDATA.aw = null;
                _MF_LCDATA.ax = 0;
                _MF_LCDATA.az = null;
                _MF_LCDATA.ba = 0;
                // Each Reference is copied into an array, start index and length, and the routine
                // works on those copies rather than on the Reference.
                Reference _MF_TMP_32 = TEMP_BUFF;
                _MF_LCDATA.bc = _MF_TMP_32.Bytes;
                _MF_LCDATA.bd = _MF_TMP_32.Index;
                _MF_LCDATA.be = _MF_TMP_32.Length;
                _MF_LCDATA.bf = null;
                _MF_LCDATA.bg = 0;
                _MF_LCDATA.bi = null;
                _MF_LCDATA.bj = 0;
                _MF_LCDATA.bl = null;
                _MF_LCDATA.bm = 0;
                _MF_LCDATA.bo = null;
                _MF_LCDATA.bp = 0;
                _MF_TMP_32 = TGT;
                _MF_LCDATA._MF_LINK_TGT = _MF_TMP_32.Bytes;
                _MF_LCDATA._MF_LNKO_TGT = _MF_TMP_32.Index;
                _MF_LCDATA._MF_LNKL_TGT = _MF_TMP_32.Length;
                _MF_LCDATA._MF_LINK_NATTGT = null;
                _MF_LCDATA._MF_LNKO_NATTGT = 0;
                _MF_LCDATA.bt = null;
                _MF_LCDATA.bu = 0;
                _MF_LCDATA.br = TMP_LEN;
                _MF_LCDATA.bs = STATUS_CD;
                if (_MF_PERFORM_169692_50(ref _MF_LCDATA))
                { }
            }
            finally
            {
                Control.ProgramExit(_MF_PROGTHREAD);
            }
            // These copy-backs run only if no exception escaped; after a throw the caller's
            // TMP_LEN and STATUS_CD keep their old values.
            TMP_LEN = _MF_LCDATA.br;
            STATUS_CD = _MF_LCDATA.bs;
            return _MF_LCDATA.ce;
        }
        /// <summary>
        /// Binds TEMP_BUFF to aw, IN_BUFF to az, OUT_BUFF to bc and NATTGT to the national target
        /// triple, then runs _49. When no flag byte picks a branch, whichever of IN_BUFF or
        /// OUT_BUFF is non-null decides it. The aw and az slots are the reverse of
        /// MFCHK_XMLGENERATE_NATP.
        /// </summary>
        [Callable]
        public int MFCHK_JSONGENERATE_NATP(Reference TEMP_BUFF, Reference IN_BUFF, Reference OUT_BUFF, Reference NATTGT, ref int TMP_LEN, int CODE_PAGE, ref int STATUS_CD)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_PROGTHREAD = default(RunUnitThread);
            try
            {
                _MF_PROGTHREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PROGTHREAD, 3192);
                _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_PROGTHREAD, 6032, 32);
                _MF_INITDAT_000296DC(ref _MF_LCDATA);
                Reference _MF_TMP_33 = TEMP_BUFF;
                _MF_LCDATA.aw = _MF_TMP_33.Bytes;
                _MF_LCDATA.ax = _MF_TMP_33.Index;
                _MF_LCDATA.ay = _MF_TMP_33.Length;
                _MF_TMP_33 = IN_BUFF;
                _MF_LCDATA.az = _MF_TMP_33.Bytes;
                _MF_LCDATA.ba = _MF_TMP_33.Index;
                _MF_LCDATA.bb = _MF_TMP_33.Length;
                _MF_TMP_33 = OUT_BUFF;
                _MF_LCDATA.bc = _MF_TMP_33.Bytes;
                _MF_LCDATA.bd = _MF_TMP_33.Index;
                _MF_LCDATA.be = _MF_TMP_33.Length;
                _MF_LCDATA.bf = null;
                _MF_LCDATA.bg = 0;
                _MF_LCDATA.bi = null;
                _MF_LCDATA.bj = 0;
                _MF_LCDATA.bl = null;
                _MF_LCDATA.bm = 0;
                _MF_LCDATA.bo = null;
                _MF_LCDATA.bp = 0;
                _MF_LCDATA._MF_LINK_TGT = null;
                _MF_LCDATA._MF_LNKO_TGT = 0;
                _MF_TMP_33 = NATTGT;
                _MF_LCDATA._MF_LINK_NATTGT = _MF_TMP_33.Bytes;
                _MF_LCDATA._MF_LNKO_NATTGT = _MF_TMP_33.Index;
                _MF_LCDATA._MF_LNKL_NATTGT = _MF_TMP_33.Length;
                // The code page is written big-endian into a new four-byte array so _49 can read
                // it back as one signed value: 0x01020304 becomes 01 02 03 04.
                byte[] _MF_TMP_34 = new byte[4];
                _MF_LCDATA.bt = _MF_TMP_34;
                _MF_LCDATA.bu = 0;
                int _MF_TMP_35 = CODE_PAGE;
                int _MF_TMP_36 = _MF_TMP_35;
                _MF_TMP_34[_MF_LCDATA.bu + 3] = (byte)_MF_TMP_36;
                _MF_TMP_34[_MF_LCDATA.bu + 2] = (byte)(_MF_TMP_36 = _MF_TMP_36 >> 8);
                _MF_TMP_34[_MF_LCDATA.bu + 1] = (byte)(_MF_TMP_36 = _MF_TMP_36 >> 8);
                _MF_TMP_34[_MF_LCDATA.bu + 0] = (byte)(_MF_TMP_36 >> 8);
                _MF_LCDATA.br = TMP_LEN;
                _MF_LCDATA.bs = STATUS_CD;
                if (_MF_PERFORM_169692_49(ref _MF_LCDATA))
                { }
            }
            finally
            {
                Control.ProgramExit(_MF_PROGTHREAD);
            }
            TMP_LEN = _MF_LCDATA.br;
            STATUS_CD = _MF_LCDATA.bs;
            return _MF_LCDATA.ce;
        }
        /// <summary>
        /// Binds its four buffers to the bf, bi, bl and bo triples, clears every other buffer and
        /// runs _48. It has no length, code page or status parameters, so only ce reaches the
        /// caller.
        /// </summary>
        [Callable]
        public int MFCHK_XMLRESETP(Reference IN_BUFF, Reference OUT_BUFF, Reference TEMP_BUFF_A, Reference TEMP_BUFF)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_PROGTHREAD = default(RunUnitThread);
            try
            {
                _MF_PROGTHREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PROGTHREAD, 3192);
                _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_PROGTHREAD, 6032, 32);
                _MF_INITDAT_000296DC(ref _MF_LCDATA);
                _MF_LCDATA.aw = null;
                _MF_LCDATA.ax = 0;
                _MF_LCDATA.az = null;
                _MF_LCDATA.ba = 0;
                _MF_LCDATA.bc = null;
                _MF_LCDATA.bd = 0;
                Reference _MF_TMP_37 = IN_BUFF;
                _MF_LCDATA.bf = _MF_TMP_37.Bytes;
                _MF_LCDATA.bg = _MF_TMP_37.Index;
                _MF_LCDATA.bh = _MF_TMP_37.Length;
                _MF_TMP_37 = OUT_BUFF;
                _MF_LCDATA.bi = _MF_TMP_37.Bytes;
                _MF_LCDATA.bj = _MF_TMP_37.Index;
                _MF_LCDATA.bk = _MF_TMP_37.Length;
                _MF_TMP_37 = TEMP_BUFF_A;
                _MF_LCDATA.bl = _MF_TMP_37.Bytes;
                _MF_LCDATA.bm = _MF_TMP_37.Index;
                _MF_LCDATA.bn = _MF_TMP_37.Length;
                _MF_TMP_37 = TEMP_BUFF;
                _MF_LCDATA.bo = _MF_TMP_37.Bytes;
                _MF_LCDATA.bp = _MF_TMP_37.Index;
                _MF_LCDATA.bq = _MF_TMP_37.Length;
                _MF_LCDATA._MF_LINK_TGT = null;
                _MF_LCDATA._MF_LNKO_TGT = 0;
                _MF_LCDATA._MF_LINK_NATTGT = null;
                _MF_LCDATA._MF_LNKO_NATTGT = 0;
                _MF_LCDATA.bt = null;
                _MF_LCDATA.bu = 0;
                if (_MF_PERFORM_169692_48(ref _MF_LCDATA))
                { }
            }
            finally
            {
                Control.ProgramExit(_MF_PROGTHREAD);
            }
            return _MF_LCDATA.ce;
        }

        /// <summary>
        /// Binds IN_BUFF to aw, TEMP_BUFF to az and TGT to the TGT triple, encodes CODE_PAGE into
        /// bt as the national entry points do, and runs _47. bc and the national target stay null.
        /// </summary>
        [Callable]
        public int MFCHK_XMLGENERATEP(Reference IN_BUFF, Reference TEMP_BUFF, Reference TGT, ref int TMP_LEN, int CODE_PAGE, ref int STATUS_CD)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_PROGTHREAD = default(RunUnitThread);
            try
            {
                _MF_PROGTHREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PROGTHREAD, 3192);
                _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_PROGTHREAD, 6032, 32);
                _MF_INITDAT_000296DC(ref _MF_LCDATA);
                Reference _MF_TMP_38 = IN_BUFF;
                _MF_LCDATA.aw = _MF_TMP_38.Bytes;
                _MF_LCDATA.ax = _MF_TMP_38.Index;
                _MF_LCDATA.ay = _MF_TMP_38.Length;
                _MF_TMP_38 = TEMP_BUFF;
                _MF_LCDATA.az = _MF_TMP_38.Bytes;
                _MF_LCDATA.ba = _MF_TMP_38.Index;
                _MF_LCDATA.bb = _MF_TMP_38.Length;
                _MF_LCDATA.bc = null;
                _MF_LCDATA.bd = 0;
                _MF_LCDATA.bf = null;
                _MF_LCDATA.bg = 0;
                _MF_LCDATA.bi = null;
                _MF_LCDATA.bj = 0;
                _MF_LCDATA.bl = null;
                _MF_LCDATA.bm = 0;
                _MF_LCDATA.bo = null;
                _MF_LCDATA.bp = 0;
                _MF_TMP_38 = TGT;
                _MF_LCDATA._MF_LINK_TGT = _MF_TMP_38.Bytes;
                _MF_LCDATA._MF_LNKO_TGT = _MF_TMP_38.Index;
                _MF_LCDATA._MF_LNKL_TGT = _MF_TMP_38.Length;
                _MF_LCDATA._MF_LINK_NATTGT = null;
                _MF_LCDATA._MF_LNKO_NATTGT = 0;
                byte[] _MF_TMP_39 = new byte[4];
                _MF_LCDATA.bt = _MF_TMP_39;
                _MF_LCDATA.bu = 0;
                int _MF_TMP_40 = CODE_PAGE;
                int _MF_TMP_41 = _MF_TMP_40;
                _MF_TMP_39[_MF_LCDATA.bu + 3] = (byte)_MF_TMP_41;
                _MF_TMP_39[_MF_LCDATA.bu + 2] = (byte)(_MF_TMP_41 = _MF_TMP_41 >> 8);
                _MF_TMP_39[_MF_LCDATA.bu + 1] = (byte)(_MF_TMP_41 = _MF_TMP_41 >> 8);
                _MF_TMP_39[_MF_LCDATA.bu + 0] = (byte)(_MF_TMP_41 >> 8);
                _MF_LCDATA.br = TMP_LEN;
                _MF_LCDATA.bs = STATUS_CD;
                if (_MF_PERFORM_169692_47(ref _MF_LCDATA))
                { }
            }
            finally
            {
                Control.ProgramExit(_MF_PROGTHREAD);
            }
            TMP_LEN = _MF_LCDATA.br;
            STATUS_CD = _MF_LCDATA.bs;
            return _MF_LCDATA.ce;
        }
        /// <summary>
        /// Same bindings as MFCHK_XMLGENERATEP plus OUT_BUFF in bc and NATTGT in the national
        /// target triple, with the plain TGT left null. It runs _46.
        /// </summary>
        [Callable]
        public int MFCHK_XMLGENERATE_NATP(Reference IN_BUFF, Reference TEMP_BUFF, Reference OUT_BUFF, Reference NATTGT, ref int TMP_LEN, int CODE_PAGE, ref int STATUS_CD)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_PROGTHREAD = default(RunUnitThread);
            try
            {
                _MF_PROGTHREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_PROGTHREAD, 3192);
                _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_PROGTHREAD, 6032, 32);
                _MF_INITDAT_000296DC(ref _MF_LCDATA);
                Reference _MF_TMP_42 = IN_BUFF;
                _MF_LCDATA.aw = _MF_TMP_42.Bytes;
                _MF_LCDATA.ax = _MF_TMP_42.Index;
                _MF_LCDATA.ay = _MF_TMP_42.Length;
                _MF_TMP_42 = TEMP_BUFF;
                _MF_LCDATA.az = _MF_TMP_42.Bytes;
                _MF_LCDATA.ba = _MF_TMP_42.Index;
                _MF_LCDATA.bb = _MF_TMP_42.Length;
                _MF_TMP_42 = OUT_BUFF;
                _MF_LCDATA.bc = _MF_TMP_42.Bytes;
                _MF_LCDATA.bd = _MF_TMP_42.Index;
                _MF_LCDATA.be = _MF_TMP_42.Length;
                _MF_LCDATA.bf = null;
                _MF_LCDATA.bg = 0;
                _MF_LCDATA.bi = null;
                _MF_LCDATA.bj = 0;
                _MF_LCDATA.bl = null;
                _MF_LCDATA.bm = 0;
                _MF_LCDATA.bo = null;
                _MF_LCDATA.bp = 0;
                _MF_LCDATA._MF_LINK_TGT = null;
                _MF_LCDATA._MF_LNKO_TGT = 0;
                _MF_TMP_42 = NATTGT;
                _MF_LCDATA._MF_LINK_NATTGT = _MF_TMP_42.Bytes;
                _MF_LCDATA._MF_LNKO_NATTGT = _MF_TMP_42.Index;
                _MF_LCDATA._MF_LNKL_NATTGT = _MF_TMP_42.Length;
                byte[] _MF_TMP_43 = new byte[4];
                _MF_LCDATA.bt = _MF_TMP_43;
                _MF_LCDATA.bu = 0;
                int _MF_TMP_44 = CODE_PAGE;
                int _MF_TMP_45 = _MF_TMP_44;
                _MF_TMP_43[_MF_LCDATA.bu + 3] = (byte)_MF_TMP_45;
                _MF_TMP_43[_MF_LCDATA.bu + 2] = (byte)(_MF_TMP_45 = _MF_TMP_45 >> 8);
                _MF_TMP_43[_MF_LCDATA.bu + 1] = (byte)(_MF_TMP_45 = _MF_TMP_45 >> 8);
                _MF_TMP_43[_MF_LCDATA.bu + 0] = (byte)(_MF_TMP_45 >> 8);
                _MF_LCDATA.br = TMP_LEN;
                _MF_LCDATA.bs = STATUS_CD;
                if (_MF_PERFORM_169692_46(ref _MF_LCDATA))
                { }
            }
            finally
            {
                Control.ProgramExit(_MF_PROGTHREAD);
            }
            TMP_LEN = _MF_LCDATA.br;
            STATUS_CD = _MF_LCDATA.bs;
            return _MF_LCDATA.ce;
        }
        /// <summary>
        /// Tests and sets the first-time flag inside the instance lock, so two concurrent first
        /// calls fill the 1544-byte working storage only once. ce is reset to 0 on every call,
        /// outside the lock.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_000296DC(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] __MF_WSBLOCK = _MF_WSBLOCK;
            bool _MF_LOCK_TAKEN = false;
            Threading.MonitorEnter(this, ref _MF_LOCK_TAKEN);
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                // Fills all 1544 bytes with the value 32 first, so bytes 1540..1543, which no copy
                // touches, keep that value.
                Alphanumeric.InitBlock(__MF_WSBLOCK, 0, 32, 1544);
                byte[] _MF_TMP_47;
                // Literal bytes 351..862 go to working storage 0..511, and literal bytes 863..1886
                // go to 512..1535. The second copy starts where the first ends, so together they
                // move one 1536-byte run.
                Alphanumeric.CopyBlock(__MF_WSBLOCK, 0, _MF_TMP_47 = _MF_LITBLOCK, 351, 512);
                Alphanumeric.CopyBlock(__MF_WSBLOCK, 512, _MF_TMP_47, 863, 1024);
                // Zeroes bytes 1536..1539, the four-byte area that _50 passes as the last argument
                // of CBL_STRING_CONVERT.
                Alphanumeric.InitBlock(__MF_WSBLOCK, 1536, 0, 4);
            }
            Threading.MonitorExit(this);
            _MF_LCDATA.ce = 0;
        }

        // Module restart cleanup.
        public void _MF_CANCEL()
        {
            // Clearing the flag makes the next entry refill the whole working storage, overwriting
            // anything written there since.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Starts with the flag clear and a zero-filled 1544-byte array, so the first entry-point
        /// call fills it.
        /// </summary>
        public xmlchkp()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[1544];
        }

        /// <summary>
        /// Holds all per-call state and is passed by reference through every routine, so each
        /// routine sees the others' changes. Buffers are kept as array, start index and byte length
        /// triples. An entry point nulls the array and zeroes the index of each triple it leaves
        /// unused, and the default struct already zeroes the lengths.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {

            /// <summary>
            /// TEMP_BUFF in MFCHK_JSONGENERATE_NATP; IN_BUFF in both XML generate entry points.
            /// </summary>
            public byte[] aw;
            public int ax;
            public int ay;

            /// <summary>
            /// IN_BUFF in MFCHK_JSONGENERATE_NATP; TEMP_BUFF in both XML generate entry points. _49
            /// tests this array for null and uses bb as the starting bv and bw.
            /// </summary>
            public byte[] az;
            public int ba;
            public int bb;

            /// <summary>
            /// TEMP_BUFF in MFCHK_JSONGENERATEP, where it is the source of the conversion; OUT_BUFF
            /// in the national entry points.
            /// </summary>
            public byte[] bc;
            public int bd;
            public int be;

            /// <summary>
            /// bf through bq are set only by MFCHK_XMLRESETP, from IN_BUFF, OUT_BUFF, TEMP_BUFF_A
            /// and TEMP_BUFF in that order.
            /// </summary>
            public byte[] bf;
            public int bg;
            public int bh;

            public byte[] bi;
            public int bj;
            public int bk;

            public byte[] bl;
            public int bm;
            public int bn;

            public byte[] bo;
            public int bp;
            public int bq;

            /// <summary>
            /// TGT for MFCHK_JSONGENERATEP and MFCHK_XMLGENERATEP. _50 uses its length both as the
            /// conversion target size and as the first value of the length slot.
            /// </summary>
            public byte[] _MF_LINK_TGT;
            public int _MF_LNKO_TGT;
            public int _MF_LNKL_TGT;

            /// <summary>
            /// NATTGT for the national entry points. _49 halves its length into bz and writes
            /// two-byte units into it at counter-based offsets.
            /// </summary>
            public byte[] _MF_LINK_NATTGT;
            public int _MF_LNKO_NATTGT;
            public int _MF_LNKL_NATTGT;

            /// <summary>
            /// Copy of TMP_LEN, written back to the caller after the routine.
            /// </summary>
            public int br;

            /// <summary>
            /// Copy of STATUS_CD; _50 sets it to 1 when the conversion returns nonzero.
            /// </summary>
            public int bs;

            /// <summary>
            /// Four-byte big-endian code page and its start index; null when the entry point takes
            /// no code page.
            /// </summary>
            public byte[] bt;
            public int bu;

            public uint bv;

            public uint bw;

            public uint bx;

            /// <summary>
            /// Half the NATTGT byte length, set by _49.
            /// </summary>
            public uint bz;

            /// <summary>
            /// Thread-counter value saved by _49 just before _18.
            /// </summary>
            public uint TE_0002A66B;

            public uint TS_0002A6CC;

            public uint C1_0002A72D;

            public ushort ca;

            public uint cb;

            public uint TEMP_0002A926;

            public uint RARY_0002A989;

            /// <summary>
            /// Result of CBL_STRING_CONVERT in _50, first loaded with twice br.
            /// </summary>
            public uint cc;

            /// <summary>
            /// Code page decoded from bt by _49.
            /// </summary>
            public uint cd;

            /// <summary>
            /// Value each entry point returns; initialization sets it to 0.
            /// </summary>
            public int ce;
            /// <summary>
            /// Local and thread storage blocks from the run unit, 3192 and 6032 bytes long; the
            /// routines reach flags and counters in them by fixed offset.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            public byte[] _MF_TLBLOCK;
        }
    }

}
