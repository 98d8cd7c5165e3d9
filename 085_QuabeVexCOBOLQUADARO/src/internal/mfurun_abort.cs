/*
 * Keeps a 137352-byte working-storage array addressed by fixed offsets, with two 216-byte control
 * blocks inside it that are passed to a GARDELIO handler's EXTFH method. On its first call,
 * _MF_INITDAT_00133FFA space-fills the array, sets up both blocks and zeroes the counters. On
 * every call it binds two named external data areas into the _MF_LCTYPE_1 value, and the other
 * paragraphs read those areas only through that value, passed by ref. The paragraphs assemble
 * alphanumeric fields at 131240 and 130168 from literals and working fields, then hand them on
 * through _MF_PERFORM_1261562_6, _8 and _10, depending on flag bytes. _MF_PERFORM_1261562_1 and _5
 * wait in sleeps of 100, polling a file-existence check until a flag byte is set or the count
 * derived from aky runs out.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    using QuabeVex.COBOL;
    using QuabeVex.COBOL.FileHandler;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.RuntimeServices;

    [Info.CallableAttribute()]
    [Info.Settings(0xC003, 0x1C04, 0x00)]
    [Info.Charset("ASCII")]
    public partial class mfurun_abort : QuabeVex.COBOL.Program.IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            // Divides aky by 1000 with BigDecimal, which keeps the fraction, and stores the result
            // edited into the 21 bytes at 131216, using literal ranges 133 (4 bytes) and 137 (20
            // bytes) as editing arguments; for example, aky 2550 gives 2.55.
            BigDecimal.StoreEdited((BigDecimal.Divide(BigDecimal.LoadInt(aky), BigDecimal.LoadUInt(1000))), _MF_ADDR, 131216, 21, _MF_LITBLOCK, 133, 4, _MF_LITBLOCK, 137, 20, -2);
            {
                // Assembles one contiguous field at 131240: 15 literal bytes end at 131255, the 21
                // edited bytes follow and end at 131276, and a single byte 115 is written there.
                Alphanumeric.CopyBlock(_MF_ADDR, 131240, _MF_LITBLOCK, 140, 15);
                Alphanumeric.CopyBlock(_MF_ADDR, 131255, _MF_ADDR, 131216, 21);
                _MF_ADDR[131276] = 115;
            }

            // _6 receives the assembled field before the wait starts.
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            // Sets the pass count for _5; for example, aky 2550 gives 25 passes of sleep 100, a
            // total sleep argument of 2500, so the remainder below 100 is dropped.
            alb = aky / 100;
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
        }

        /// <summary>
        /// Byte count of the field at 129144 that _2 copies, capped by the 265-byte buffer.
        /// </summary>
        private int aks;
        private ulong akt;
        private uint aku;
        private uint flags_00149B68;
        /// <summary>
        /// Non-zero makes _3 and _4 repeat their step with selector 70 after selector 75.
        /// </summary>
        private int akv;
        private int akw;
        private int akx;
        /// <summary>
        /// Wait value read by _1: divided by 1000 for the edited field and by 100 for the loop
        /// count.
        /// </summary>
        private int aky;
        private int akz;
        private int ala;
        /// <summary>
        /// Remaining passes of _5's polling loop; it drops by one per pass, and the loop ends only
        /// on exactly zero.
        /// </summary>
        private int alb;
        /// <summary>
        /// Last return code from the runtime calls (sleeps and the file-existence check); only _11
        /// tests it.
        /// </summary>
        internal long alc;

        /// <summary>
        /// Builds up to 265 bytes at 136648 from the field at 129144 and the field at 128120, then
        /// calls ale with 1 and then 128 on the block at 137136, then sleeps 500.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            int _MF_SSLCOFFSET = 0;
            int _MF_LCLENMINUSOFF;
            // With alk true, the layout is literal 131, aks bytes of the first field, literal 132,
            // the second field up to its first space, then literal 131; for example, aks 10 and a
            // 7-byte word give offsets 1, 11, 12 and 19, with the closing byte at 19.
            if (alk())
            {
                Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_LITBLOCK, 131, 1);
                _MF_SSLCOFFSET = _MF_SSLCOFFSET + 1;
                // Each copy is capped at 265 minus the current offset, so writing never passes
                // 136648+265 = 136913 and the control block at 136920 stays untouched.
                _MF_LCLENMINUSOFF = System.Math.Min(aks, 265 - _MF_SSLCOFFSET);
                Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_ADDR, 129144, _MF_LCLENMINUSOFF);
                _MF_SSLCOFFSET = _MF_SSLCOFFSET + _MF_LCLENMINUSOFF;
                if (265 > _MF_SSLCOFFSET)
                {
                    Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_LITBLOCK, 132, 1);
                    _MF_SSLCOFFSET = _MF_SSLCOFFSET + 1;
                    int _MF_SPACEPOS = 0;
                    // Scans for the first space (byte 32) and stops after 1024 bytes; a field with
                    // no space copies as much as the remaining room allows.
                    while (1024 > _MF_SPACEPOS && 32 != _MF_ADDR[128120 + _MF_SPACEPOS])
                    {
                        _MF_SPACEPOS = _MF_SPACEPOS + 1;
                    }

                    _MF_LCLENMINUSOFF = System.Math.Min(_MF_SPACEPOS, 265 - _MF_SSLCOFFSET);
                    Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_ADDR, 128120, _MF_LCLENMINUSOFF);
                    _MF_SSLCOFFSET = _MF_SSLCOFFSET + _MF_LCLENMINUSOFF;
                    if (265 > _MF_SSLCOFFSET)
                    {
                        Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_LITBLOCK, 131, 1);
                    }
                }
            }
            else
            {
                // Without alk there are no enclosing literals, and the second field is copied
                // untrimmed to fill whatever room is left after the first field and literal 132.
                _MF_LCLENMINUSOFF = System.Math.Min(aks, 265);
                Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_ADDR, 129144, _MF_LCLENMINUSOFF);
                _MF_SSLCOFFSET = _MF_SSLCOFFSET + _MF_LCLENMINUSOFF;
                if (265 > _MF_SSLCOFFSET)
                {
                    Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_LITBLOCK, 132, 1);
                    _MF_SSLCOFFSET = _MF_SSLCOFFSET + 1;
                    Alphanumeric.CopyBlock(_MF_ADDR, 136648 + _MF_SSLCOFFSET, _MF_ADDR, 128120, 265 - _MF_SSLCOFFSET);
                }
            }

            // Clears byte 28 of the 137136 block and stores the same two pointers that first-time
            // initialization put there, just before the two handler calls.
            _MF_ADDR[137136 + 28] = 0;
            Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 136648, 0, this), _MF_ADDR, 137136 + 168);
            Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 63496, 0, this), _MF_ADDR, 137136 + 160);
            // Each ale call puts its argument in byte 69 of the block, calls EXTFH and copies the
            // block's status to 126992; here the order is 1 and then 128.
            ale(1, ref _MF_LCDATA);
            ale(128, ref _MF_LCDATA);
            alc = ThreadingAPI.CBL_THREAD_SLEEP(500);
        }

        /// <summary>
        /// Places 25 literal bytes at 131240 and hands them to _6, then runs _7 with 75 in the
        /// selector byte at 131208 and, when akv is non-zero, runs it again with 70.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 41, _MF_ADDR, 131240, 25, 4096);

            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            _MF_ADDR[131208] = 75;
            _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            // all() is true for 75, so only the pass with 70 gets the 3-byte suffix in _7.
            if (0 != akv)
            {
                _MF_ADDR[131208] = 70;
                _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Working storage, allocated by the constructor; every offset in this class indexes it,
        /// and _MF_ADDR in each paragraph is a local alias of the same array.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Works like _3 but drives _9 instead of _7, then places the 26-byte literal and calls _6
        /// again. Finally it stores 121 at 128024, the byte alj tests, so a later _5 loop returns
        /// after its first check.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 86, _MF_ADDR, 131240, 26, 4096);

            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            _MF_ADDR[131208] = 75;
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            if (0 != akv)
            {
                _MF_ADDR[131208] = 70;
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }

            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 86, _MF_ADDR, 131240, 26, 4096);

            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            _MF_ADDR[128024] = 121;
        }

        /// <summary>
        /// Tests byte 1534 past the given base for any of five values (121, 89, 100, 68, 99);
        /// taking an array and a base lets it read an external area such as _MF_LCTYPE_1.aln.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool alg(System.Byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool ret = (_MF_ADDR[_MF_ADDO + 1534] == 121);
            if (!ret) ret = (_MF_ADDR[_MF_ADDO + 1534] == 89);
            if (!ret) ret = (_MF_ADDR[_MF_ADDO + 1534] == 100);
            if (!ret) ret = (_MF_ADDR[_MF_ADDO + 1534] == 68);
            if (!ret) ret = (_MF_ADDR[_MF_ADDO + 1534] == 99);
            return ret;
        }

        /// <summary>
        /// Same kind of test on byte 1543, accepting 121 or 89; _6 applies it to the first external
        /// area.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool alh(System.Byte[] _MF_ADDR, int _MF_ADDO)
        {
            bool ret = (_MF_ADDR[_MF_ADDO + 1543] == 121);
            if (!ret) ret = (_MF_ADDR[_MF_ADDO + 1543] == 89);
            return ret;
        }

        /// <summary>
        /// Each pass runs the file check in _11 and returns at once if alj then sees 121 at 128024;
        /// otherwise it sleeps 100 and decrements alb.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            while (true)
            {
                // With alb 0 on entry, no check runs and control goes straight to the 41-byte
                // literal below.
                if (alb == 0)
                    break;

                _MF_PERFORM_1261562_11(ref _MF_LCDATA);
                if (alj())
                {
                    // An early return skips the 41-byte literal, so that literal reaches _6 only
                    // when the count runs out.
                    return;
                }

                {
                    alc = ThreadingAPI.CBL_THREAD_SLEEP(100);
                }

                {
                    alb = alb - 1;
                }

            }

            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 0, _MF_ADDR, 131240, 41, 4096);
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
        }

        /// <summary>
        /// Calls _10 only when alh accepts byte 1543 of the first external area; this relies on
        /// _MF_LCDATA.aln having been set by _MF_INITDAT_00133FFA.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            if (alh(_MF_LCDATA.aln, _MF_LCDATA.alo))
            {

                _MF_PERFORM_1261562_10(ref _MF_LCDATA);

            }

        }

        /// <summary>
        /// Builds at 130168 a 17-byte literal, then the 40-byte field at 128080 up to its first
        /// space, then a 3-byte literal when the selector is not 75, and then calls _8.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            // When all 40 bytes at 128080 equal the single literal byte at 130, nothing is built
            // and _8 is not called.
            bool ifResult10 = (0 == Alphanumeric.CompareAlphaToAllAlpha((_MF_ADDR), 128080, (_MF_LITBLOCK), 130, 40, 1));
            if (ifResult10)
            {
                return;
            }

            Alphanumeric.InitBlock(_MF_ADDR, 130168, (byte)32, 1024);
            // The selector is read before building and decides only whether the suffix is added.
            bool _MF_KEEPSTATUS = all();
            int _MF_SSLCOFFSET = 0;
            Alphanumeric.CopyBlock(_MF_ADDR, 130168 + _MF_SSLCOFFSET, _MF_LITBLOCK, 66, 17);
            _MF_SSLCOFFSET = _MF_SSLCOFFSET + 17;
            int _MF_LCLENMINUSOFF = 0;
            // For example, a field starting with a 6-byte word and then a space gives length 6, so
            // the suffix starts at 130168+23.
            while (40 > _MF_LCLENMINUSOFF && 32 != _MF_ADDR[128080 + _MF_LCLENMINUSOFF])
            {
                _MF_LCLENMINUSOFF = _MF_LCLENMINUSOFF + 1;
            }

            Alphanumeric.CopyBlock(_MF_ADDR, 130168 + _MF_SSLCOFFSET, _MF_ADDR, 128080, _MF_LCLENMINUSOFF);
            _MF_SSLCOFFSET = _MF_SSLCOFFSET + _MF_LCLENMINUSOFF;
            if (!_MF_KEEPSTATUS)
            {
                Alphanumeric.CopyBlock(_MF_ADDR, 130168 + _MF_SSLCOFFSET, _MF_LITBLOCK, 83, 3);
            }

            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// Same layout as _7 but taken from the field at 128040 and without the all-equal exit;
        /// before building, it clears 130168 and places the 25-byte literal at 131240 for _6.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            Alphanumeric.InitBlock(_MF_ADDR, 130168, (byte)32, 1024);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 41, _MF_ADDR, 131240, 25, 4096);
            _MF_PERFORM_1261562_6(ref _MF_LCDATA);
            {
                bool _MF_KEEPSTATUS = all();
                int _MF_SSLCOFFSET = 0;
                Alphanumeric.CopyBlock(_MF_ADDR, 130168 + _MF_SSLCOFFSET, _MF_LITBLOCK, 66, 17);
                _MF_SSLCOFFSET = _MF_SSLCOFFSET + 17;
                int _MF_LCLENMINUSOFF = 0;
                while (40 > _MF_LCLENMINUSOFF && 32 != _MF_ADDR[128040 + _MF_LCLENMINUSOFF])
                {
                    _MF_LCLENMINUSOFF = _MF_LCLENMINUSOFF + 1;
                }

                Alphanumeric.CopyBlock(_MF_ADDR, 130168 + _MF_SSLCOFFSET, _MF_ADDR, 128040, _MF_LCLENMINUSOFF);
                _MF_SSLCOFFSET = _MF_SSLCOFFSET + _MF_LCLENMINUSOFF;
                if (!_MF_KEEPSTATUS)
                {
                    Alphanumeric.CopyBlock(_MF_ADDR, 130168 + _MF_SSLCOFFSET, _MF_LITBLOCK, 83, 3);
                }
            }

            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
        }

        /// <summary>
        /// True when byte 128024 is 121; _11 sets it on a non-zero file-check result, and _4 sets
        /// it directly.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool alj()
        {
            return (0x79 == (_MF_WSBLOCK[128024] & 0xFF));
        }

        /// <summary>
        /// True when byte 128032 is 121; it selects the layout in _2 that adds literals 131 at both
        /// ends.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool alk()
        {
            return (0x79 == (_MF_WSBLOCK[128032] & 0xFF));
        }

        /// <summary>
        /// True when the selector at 131208 is 75, the value _3 and _4 set for their first pass.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool all()
        {
            return (75 == (_MF_WSBLOCK[131208] & 0xFF));
        }

        /// <summary>
        /// True when the selector is 70, the value used for the second pass.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool alm()
        {
            return (70 == (_MF_WSBLOCK[131208] & 0xFF));
        }

        /// <summary>
        /// Copies a file name from the first external area into 135352 and passes it to
        /// CBL_CHECK_FILE_EXIST, with the 16 bytes at 135336 as the detail area.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            {
                Alphanumeric.InitBlock(_MF_ADDR, 135352, (byte)32, 1024);
                // The name length is a 4-byte unsigned value at offset 8436, and the name starts
                // at 8181; the target is space-filled first, so a shorter name leaves trailing
                // spaces.
                int _MF_NAMELENGTH = (int)Comp5.Load32bitU(_MF_LCDATA.aln, _MF_LCDATA.alo + 8436, 4);
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.aln, _MF_LCDATA.alo + 8181, _MF_ADDR, 135352, _MF_NAMELENGTH, 1024);
            }

            // The 16-byte detail area is zeroed before each call.
            Alphanumeric.InitBlock(_MF_ADDR, 135336, (byte)0, 16);
            alc = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_ADDR, 135352, 1024, -1744830464), new Reference(_MF_ADDR, 135336, 16, -1744830464));
            // Any non-zero return code sets the flag at 128024; nothing shown here clears it after
            // initialization.
            if (0 != alc)
            {
                _MF_ADDR[128024] = 121;
            }
        }

        /// <summary>
        /// Only on the first call (flag 0) does it space-fill all working storage and copy the same
        /// 216-byte template into both blocks. The block at 136920 is then pointed at 136376 and 0,
        /// and the block at 137136 at 136648 and 63496.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Byte[] _MF_ADDR = _MF_WSBLOCK;
            byte[] addrRec;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)0x20, 137352);
                Alphanumeric.CopyBlock(_MF_ADDR, 136920, (addrRec = _MF_LITBLOCK), 222, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 136376, 0, this), _MF_ADDR, 136920 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 0, 0, this), _MF_ADDR, 136920 + 160);
                Alphanumeric.CopyBlock(_MF_ADDR, 137136, addrRec, 222, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 136648, 0, this), _MF_ADDR, 137136 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 63496, 0, this), _MF_ADDR, 137136 + 160);
                aks = 0;
                akt = (ulong)(0);
                aku = (uint)0;
                flags_00149B68 = (uint)0;
                akv = 0;
                akw = 0;
                // The counters restart at zero, akx at 1, and 10 literal bytes go to 131192.
                Alphanumeric.CopyBlock(_MF_ADDR, 131192, addrRec, 438, 10);
                akx = 1;
                aky = 0;
                akz = 0;
                ala = 0;
                alb = 0;
                alc = 0;
            }

            {
                {
                    // Runs on every call, not only the first: both external areas are looked up by
                    // name, and their array and index are stored in _MF_LCDATA for _6 and _11.
                    Reference temp_Ref1 = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
                    _MF_LCDATA.aln = temp_Ref1.Bytes;
                    _MF_LCDATA.alo = temp_Ref1.Index;
                    temp_Ref1 = ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
                    _MF_LCDATA.alp = temp_Ref1.Bytes;
                    _MF_LCDATA.alq = temp_Ref1.Index;
                }

            }

        }

        /// <summary>
        /// Does nothing until first-time initialization has run; then, for each block whose byte 7
        /// is below 128, it calls EXTFH with 0xFA and 128.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (0 != _MF_FIRST_TIME_1)
            {
                bool ifResult39 = (128 > (_MF_WSBLOCK[136920 + 7] & 0xFF));
                if (ifResult39)
                {
                    // These cached references are separate from the ones ald and ale use.
                    QuabeVex.COBOL.Program.IObjectControl objRef = _MF_CIPTR_8;
                    if (objRef == null)
                    {
                        _MF_CIPTR_8 = (QuabeVex.COBOL.Program.IObjectControl)Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                        objRef = _MF_CIPTR_8;
                    }

                    QuabeVex.COBOL.FileHandler.GARDELIO fileHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(object)objRef;
                    _MF_WSBLOCK[136920 + 68] = 0xFA;
                    _MF_WSBLOCK[136920 + 69] = 128;
                    fileHandler.EXTFH(new Reference(_MF_WSBLOCK, 136920 + 68, 2), new Reference(_MF_WSBLOCK, 136920, 216));
                }

                bool ifResult40 = (128 > (_MF_WSBLOCK[137136 + 7] & 0xFF));
                if (ifResult40)
                {
                    QuabeVex.COBOL.Program.IObjectControl objRef = _MF_CIPTR_9;
                    if (objRef == null)
                    {
                        _MF_CIPTR_9 = (QuabeVex.COBOL.Program.IObjectControl)Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                        objRef = _MF_CIPTR_9;
                    }

                    QuabeVex.COBOL.FileHandler.GARDELIO fileHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(object)objRef;
                    _MF_WSBLOCK[137136 + 68] = 0xFA;
                    _MF_WSBLOCK[137136 + 69] = 128;
                    fileHandler.EXTFH(new Reference(_MF_WSBLOCK, 137136 + 68, 2), new Reference(_MF_WSBLOCK, 137136, 216));
                }

                // Clearing the flag makes the next _MF_INITDAT call redo the full first-time
                // setup.
                _MF_FIRST_TIME_1 = 0;
            }

        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        /// <summary>
        /// Stays 0 until first-time initialization, which sets it to 1; _MF_CANCEL sets it back to
        /// 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// Handler references loaded through Control.Load on first use and reused afterwards: _1 by
        /// ald, _2 by ale, _8 and _9 by _MF_CANCEL.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;

        /// <summary>
        /// Allocates the same 137352 bytes that first-time initialization fills; the contents are
        /// set only by _MF_INITDAT_00133FFA.
        /// </summary>
        public mfurun_abort()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[137352];
        }

        /// <summary>
        /// Calls EXTFH on the block at 136920 with 0xFA and the argument in bytes 68 and 69, then
        /// copies that block's status to 126984, where ali reads it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void ald(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            QuabeVex.COBOL.Program.IObjectControl objRef = _MF_CIPTR_1;
            if (objRef == null)
            {
                _MF_CIPTR_1 = (QuabeVex.COBOL.Program.IObjectControl)Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                objRef = _MF_CIPTR_1;
            }

            QuabeVex.COBOL.FileHandler.GARDELIO fileHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(object)objRef;
            _MF_WSBLOCK[136920 + 68] = 0xFA;
            // Only the low 8 bits of the argument are kept, so 256 would store 0.
            _MF_WSBLOCK[136920 + 69] = unchecked((byte)_MF_FHPARAM);
            fileHandler.EXTFH(new Reference(_MF_WSBLOCK, 136920 + 68, 2), new Reference(_MF_WSBLOCK, 136920, 216));

            Helper.MoveStatus(_MF_WSBLOCK, 136920, _MF_WSBLOCK, 126984);
        }

        /// <summary>
        /// Same as ald, but for the block at 137136, with its own cached handler and its status
        /// stored at 126992.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void ale(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            QuabeVex.COBOL.Program.IObjectControl objRef = _MF_CIPTR_2;
            if (objRef == null)
            {
                _MF_CIPTR_2 = (QuabeVex.COBOL.Program.IObjectControl)Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                objRef = _MF_CIPTR_2;
            }

            QuabeVex.COBOL.FileHandler.GARDELIO fileHandler = (QuabeVex.COBOL.FileHandler.GARDELIO)(object)objRef;
            _MF_WSBLOCK[137136 + 68] = 0xFA;
            _MF_WSBLOCK[137136 + 69] = unchecked((byte)_MF_FHPARAM);
            fileHandler.EXTFH(new Reference(_MF_WSBLOCK, 137136 + 68, 2), new Reference(_MF_WSBLOCK, 137136, 216));

            Helper.MoveStatus(_MF_WSBLOCK, 137136, _MF_WSBLOCK, 126992);
        }

        /// <summary>
        /// True when the two status bytes that ald left at 126984 equal the literal at 220.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private bool ali()
        {
            return (Alphanumeric.CompareAlphaToAlpha((_MF_WSBLOCK), 126984, (_MF_LITBLOCK), 220, 2) == 0);
        }

        /// <summary>
        /// Carries each external area as an array plus a start index; it is passed by ref, so the
        /// values set in _MF_INITDAT_00133FFA reach every paragraph.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] aln;
            public int alo;
            public byte[] alp;
            public int alq;
            public long _MF_RETTEMP;
        }
    }
}
