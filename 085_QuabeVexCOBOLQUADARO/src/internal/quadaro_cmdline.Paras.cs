using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The paragraphs of quadaro_cmdline that no file held, and its literal pool. The option names
    /// are written nowhere in the repo: each one below is chosen to fit the field that it fills
    /// (-junit, -markdown, -timings, -report, -silkcent, -results, -outdir:DIR, -timeout:N[s|ms], -tcp:HOST:PORT, -pipe:NAME, -jsonlog:FILE, -trx; the README's QUADARO line shows them).
    /// </summary>
    public partial class quadaro_cmdline
    {
        // Pool offsets of the option names (lower case; _24 compares the lower-cased argument).
        private const int OptJunit = 547, OptMarkdown = 553, OptOutdir = 562, OptTimeout = 570, OptResults = 579, OptTimings = 588, OptTcp = 597, OptReport = 603, OptSilkcent = 611, OptPipe = 621, OptJsonLog = 628, OptTrx = 637;

        static quadaro_cmdline()
        {
            // The first commit's 33-byte pool does not fit its readers (byte 4 must be the blank
            // that every all-blank test compares with, bytes 0-3 the zero length moved into
            // 5864/5868 and MFU-DD+383), so the pool is laid out here at the size they address.
            byte[] pool = new byte[3406];
            Alphanumeric.InitBlock(pool, 4, 32, pool.Length - 4);
            Put(pool, 76, ".mfu");
            Put(pool, 108, "   ");
            // Lengths (COMP-X, big-endian) that CODESET is given for each field it converts.
            PutLength(pool, 136, 128); PutLength(pool, 140, 1); PutLength(pool, 144, 255);
            PutLength(pool, 148, 7); PutLength(pool, 152, 80); PutLength(pool, 229, 31);
            // Test kinds at 8568 (the codes of the .mfu reader): JCL, JCL test, data-driven.
            Put(pool, 156, "J"); Put(pool, 157, "MFUT"); Put(pool, 161, "JC"); Put(pool, 163, "DD");
            Put(pool, 165, "JCD"); Put(pool, 168, "JD");
            Put(pool, 170, "3000"); Put(pool, 174, " : "); Put(pool, 177, ".  "); Put(pool, 180, "5000");
            Put(pool, 184, " (the largest is 999999999)");
            // Per-test file names: test name + these suffixes; 273 turns MFUT- into MFUS- (setup).
            Put(pool, 233, ".stdout.txt"); Put(pool, 245, ".stderr.txt"); Put(pool, 257, ".trace.txt");
            Put(pool, 273, "S");
            Put(pool, 367, ".mfurun"); Put(pool, 374, ".events"); Put(pool, 438, ".report.txt");
            Put(pool, 449, "A results directory needs a test program that is named relative to it:");
            Put(pool, 519, ".,$"); Put(pool, 522, "ms"); Put(pool, 524, "s"); Put(pool, 525, ".dll");
            Put(pool, 546, ":");
            Put(pool, OptJunit, "-junit"); Put(pool, OptMarkdown, "-markdown");
            Put(pool, OptOutdir, "-outdir:"); Put(pool, OptTimeout, "-timeout:"); Put(pool, OptResults, "-results");
            Put(pool, OptTimings, "-timings"); Put(pool, OptTcp, "-tcp:"); Put(pool, OptReport, "-report"); Put(pool, OptSilkcent, "-silkcent"); Put(pool, OptPipe, "-pipe:"); Put(pool, OptJsonLog, "-jsonlog:");
            Put(pool, OptTrx, "-trx");
            Put(pool, 3062, ".list"); Put(pool, 3067, ".gnt"); Put(pool, 3071, ".int"); Put(pool, 3075, ".jcl");
            Put(pool, 3079, ".idy"); Put(pool, 3083, ".settings"); Put(pool, 3092, "type:"); Put(pool, 3097, "mfu:");
            Put(pool, 3101, "@");
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_cmdline).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        private static void PutLength(byte[] pool, int offset, int length)
        {
            pool[offset] = 0; pool[offset + 1] = 0; pool[offset + 2] = (byte)(length >> 8); pool[offset + 3] = (byte)length;
        }

        /// <summary>Reports a bad argument: the message at results+372 (or "Unrecognised option:"), then the argument.</summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, _MF_LITBLOCK, 4, 80, 1) == 0)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, _MF_LCDATA.bps, _MF_LCDATA.bpt + 2560,
                    FindDelimiter(_MF_LCDATA.bps, _MF_LCDATA.bpt + 2560));
            }
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
            ConsoleIO.WriteLine(_MF_WSBLOCK, 0, mo, this);
        }

        /// <summary>Reports the message prepared at results+372 (a fixture or test-case setting that is refused).</summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ConsoleIO.Write(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, SpaceTrimmedLength(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, 80), this);
            ConsoleIO.Write(" ");
        }

        private static int SpaceTrimmedLength(byte[] source, int offset, int length)
        {
            while (length > 0 && source[offset + length - 1] == 32)
            {
                length--;
            }
            return length;
        }

        /// <summary>
        /// Runs after the file names are derived from the fixture (_27, before _28 and _29): it splits
        /// the comma/blank list at 4716 into its items (_8).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 4716, _MF_LITBLOCK, 4, 255, 1) != 0)
            {
                _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Runs after a fixture name was stored at 5609: its length without the extension (_30)
        /// is kept in bql for the name derivations that follow.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 5864, 4) != 0u)
            {
                _MF_PERFORM_1261562_30(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// One step of _8 at a blank: a non-blank run before it (bqp bytes from bqo) is one item; it
        /// is moved into the work area at 8216 and counted in bqq. False lets the scan go on.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.bqp != 0u)
            {
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8216, 32, 255);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 8216, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 4716 + (int)_MF_LCDATA.bqo - 1, (int)_MF_LCDATA.bqp);
                _MF_LCDATA.bqq = _MF_LCDATA.bqq + 1u;
            }
            _MF_LCDATA.bqo = _MF_LCDATA.bqn + 1u;
            _MF_LCDATA.bqp = 0u;
            return false;
        }

        // Set by the -tcp:, -pipe: and -jsonlog: options; _20 registers those event streams once. _7 registers the console handler once.
        private bool tcpEventsAsked, pipeEventsAsked, jsonEventsAsked, consoleEventsAdded;

        /// <summary>
        /// The two event-handler steps of quadaro_initevhandlers. _7 registers the console handler
        /// (quadaro_ev_console's bwk); _20 registers the TCP event stream
        /// (quadaro_ev_tcp's cag) when -tcp: named it, the named-pipe stream (quadaro_ev_dnpipe's bzq) when -pipe: did, and the JSON log (quadaro_ev_logjson's bxk) when -jsonlog: did. A handler is a procedure pointer in the first free
        /// one of the 16 slots at MFU-GLOBALS+2307, where quadaro_event (QUADARO_API_EVENTS) calls it.
        /// False means no error.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            mw = 0;
            if (!consoleEventsAdded)
            {
                if (!AddEventHandler(ref _MF_LCDATA, "bwk"))
                {
                    mw = 1;
                    return true;
                }
                consoleEventsAdded = true;
            }
            return false;
        }

        [SpecialName]
        private bool _MF_PERFORM_1261562_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if ((tcpEventsAsked && !AddEventHandler(ref _MF_LCDATA, "cag")) || (pipeEventsAsked && !AddEventHandler(ref _MF_LCDATA, "bzq"))
                || (jsonEventsAsked && !AddEventHandler(ref _MF_LCDATA, "bxk")))
            {
                mw = 1;
                return true;
            }
            tcpEventsAsked = pipeEventsAsked = jsonEventsAsked = false;
            return false;
        }

        /// <summary>Puts the entry's procedure pointer into the first free handler slot; false when all 16 are taken.</summary>
        private bool AddEventHandler(ref _MF_LCTYPE_1 _MF_LCDATA, string entry)
        {
            for (int slot = 0; slot < 16; slot++)
            {
                if (Comp5.Load64bitU(_MF_LCDATA.bpw, _MF_LCDATA.bpx + 2307 + slot * 8, 8) == 0uL)
                {
                    Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle(entry, this), _MF_LCDATA.bpw, _MF_LCDATA.bpx + 2307 + slot * 8);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// quadaro_init_metadata: after the test's metadata program ran, the MFU-MD values go back
        /// into the test's entry (_18, which checks them). The counterpart of _41.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_40(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.brb = _MF_LCDATA.bqf;
            _MF_WSBLOCK[6344] = tx(_MF_LCDATA.bqj, _MF_LCDATA.bqk) ? (byte)121 : (byte)110;
            _MF_LCDATA._MF_RETTEMP = _MF_PERFORM_1261562_18(ref _MF_LCDATA) ? 1L : 0L;
            return true;
        }

        /// <summary>quadaro_processcmd: the blank-separated words of the command text, one argument each.</summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_44(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int position = 0;
            while (position < _MF_LCDATA.bqa)
            {
                while (position < _MF_LCDATA.bqa && _MF_LCDATA.bpy[_MF_LCDATA.bpz + position] == 32)
                {
                    position++;
                }
                int start = position;
                while (position < _MF_LCDATA.bqa && _MF_LCDATA.bpy[_MF_LCDATA.bpz + position] != 32)
                {
                    position++;
                }
                if (position > start && ProcessArgument(ref _MF_LCDATA, _MF_LCDATA.bpy, _MF_LCDATA.bpz + start, position - start))
                {
                    _MF_LCDATA._MF_RETTEMP = 1;
                    return true;
                }
            }
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }

        /// <summary>mx: the argument table of quadaro_main (bqd slots of bqe bytes), one argument each.</summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            for (int slot = 0; slot < _MF_LCDATA.bqd; slot++)
            {
                if (ProcessArgument(ref _MF_LCDATA, _MF_LCDATA.bqb, _MF_LCDATA.bqc + slot * _MF_LCDATA.bqe, Math.Min(_MF_LCDATA.bqe, 255)))
                {
                    _MF_LCDATA._MF_RETTEMP = 1;
                    return true;
                }
            }
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }

        /// <summary>
        /// The loop body of _5 for an argument that comes from a table or a command text instead
        /// of the process command line. True: the argument was refused and reported.
        /// </summary>
        private bool ProcessArgument(ref _MF_LCTYPE_1 _MF_LCDATA, byte[] source, int offset, int length)
        {
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 255);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 0, source, offset, length);
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 0, _MF_LITBLOCK, 4, 255, 1) == 0)
            {
                return false;
            }
            for (mo = 255; _MF_WSBLOCK[mo - 1] == 32; --mo)
            {
            }
            _MF_PERFORM_1261562_11(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_WSBLOCK, 256, 255);
            mw = QuabeVex.COBOL.Runtime.CharAPI.CBL_TOLOWER(new Reference(_MF_WSBLOCK, 256, 255, -1744830464), 255u);
            _MF_WSBLOCK[1288] = 110;
            if (_MF_PERFORM_1261562_24(ref _MF_LCDATA) || _MF_PERFORM_1261562_25(ref _MF_LCDATA))
            {
                return true;
            }
            if (!sz())
            {
                _MF_PERFORM_1261562_26(ref _MF_LCDATA);
            }
            if (!sz())
            {
                _MF_PERFORM_1261562_1(ref _MF_LCDATA);
                return true;
            }
            return false;
        }

        /// <summary>
        /// An option ("-name" or "-name:value"; _31 makes "=" a ":"). A known one is applied and
        /// marked taken (1288 = 'y'); an unknown one is reported and ends the scan with true.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_WSBLOCK[0] != 45)
            {
                return false;
            }
            _MF_PERFORM_1261562_31(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_WSBLOCK, 256, 255);
            mw = QuabeVex.COBOL.Runtime.CharAPI.CBL_TOLOWER(new Reference(_MF_WSBLOCK, 256, 255, -1744830464), 255u);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptJunit, 255, 6) == 0)
            {
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 1551] = 121;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptMarkdown, 255, 9) == 0)
            {
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 1552] = 121;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptTimings, 255, 8) == 0)
            {
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 1553] = 121;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptSilkcent, 255, 9) == 0)
            {
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 1555] = 121;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptTrx, 255, 4) == 0)
            {
                // The trx (Visual Studio test results) file; aay writes it when 1556 is 'y'.
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 1556] = 121;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptReport, 255, 7) == 0)
            {
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 1554] = 121;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptResults, 255, 8) == 0)
            {
                // The run's results file (_29 names it 4461: the fixture's name + .mfurun).
                _MF_LCDATA.bpu[_MF_LCDATA.bpv + 3160] = 121;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptOutdir, 8, 8) == 0 && mo > 8)
            {
                Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7117, 32, 255);
                Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7117, _MF_WSBLOCK, 8, mo - 8);
                Comp5.Store32bit(mo - 8, _MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372);
                _MF_PERFORM_1261562_22(ref _MF_LCDATA);
                // The result writers name their files $MFURUN_OUTDIR/..., as _15 sets it for the default.
                EnvVar.SetName("MFURUN_OUTDIR", this);
                EnvVar.SetEnvVar(Helper.MoveAlphaToString(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7117, (int)Comp5.Load32bitU(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 7372, 4), this), this);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptTcp, 5, 5) == 0 && mo > 5)
            {
                // The TCP event stream: "host:port" (an empty host is 127.0.0.1); _20 registers it.
                quadaro_ev_tcp tcp = (quadaro_ev_tcp)Control.Load(typeof(quadaro_ev_tcp).TypeHandle, this);
                tcp.quadaro_ext_tcp(new Reference(_MF_WSBLOCK, 5, mo - 5, -1744830464), mo - 5);
                tcpEventsAsked = true;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptJsonLog, 9, 9) == 0 && mo > 9)
            {
                // The JSON log of the run's events, named at results+3437 where quadaro_ev_logjson reads it; _20 registers it.
                Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 3437, 32, 255);
                Alphanumeric.CopyBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 3437, _MF_WSBLOCK, 9, Math.Min(mo - 9, 255));
                jsonEventsAsked = true;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptPipe, 6, 6) == 0 && mo > 6)
            {
                // The named-pipe event stream; _20 registers it.
                quadaro_ev_dnpipe pipe = (quadaro_ev_dnpipe)Control.Load(typeof(quadaro_ev_dnpipe).TypeHandle, this);
                pipe.quadaro_ext_pipe(new Reference(_MF_WSBLOCK, 6, mo - 6, -1744830464), mo - 6);
                pipeEventsAsked = true;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 256, _MF_LITBLOCK, OptTimeout, 9, 9) == 0 && mo > 9)
            {
                Alphanumeric.InitBlock(_MF_WSBLOCK, 1552, 32, 255);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 1552, _MF_WSBLOCK, 9, mo - 9);
                mp = mo - 9;
                _MF_PERFORM_1261562_36(ref _MF_LCDATA);
                _MF_PERFORM_1261562_37(ref _MF_LCDATA);
            }
            else
            {
                Alphanumeric.InitBlock(_MF_LCDATA.bpu, _MF_LCDATA.bpv + 372, 32, 80);
                _MF_PERFORM_1261562_1(ref _MF_LCDATA);
                return true;
            }
            _MF_WSBLOCK[1288] = 121;
            return false;
        }

        /// <summary>
        /// Any other argument names a test program: it is scanned (_9) for its drive, path and
        /// extension, which _26 reads. False: go on.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_1261562_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (sz())
            {
                return false;
            }
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_WSBLOCK, 1816, 255);
            mq = mo;
            return false;
        }
    }
}
