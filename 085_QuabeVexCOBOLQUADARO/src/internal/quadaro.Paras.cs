using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The paragraphs of quadaro (the run of one test fixture) that no file held, and its literal
    /// pool. The run-wide counters are the ones the result writers read: 8494 run, 8502 passed,
    /// 8510 not run, 8518 inconclusive, 8526 failed, 8534 in error, 8558 elapsed seconds.
    /// </summary>
    public partial class quadaro
    {
        static quadaro()
        {
            byte[] pool = new byte[248];
            Alphanumeric.InitBlock(pool, 0, 32, pool.Length);
            Put(pool, 0, "quadaro_no_such_entry");
            Put(pool, 22, ".dll");
            Put(pool, 28, "\"");
            pool[29] = 4; pool[30] = 0;
            Put(pool, 31, "/");
            Array.Clear(pool, 32, 12);
            Put(pool, 44, "A failure was expected, but the test passed");
            Put(pool, 105, "$MFURUN_OUTDIR/");
            Put(pool, 120, "-error.txt");
            Put(pool, 130, "mfuoutput.txt");
            Put(pool, 143, "-output.txt");
            Put(pool, 245, "J");
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, pool.Length - offset), pool, offset);
        }

        /// <summary>The MFU-NLS text of the (0-based) slot, up to its three-blank end.</summary>
        private static string NlsText(ref _MF_LCTYPE_1 _MF_LCDATA, int slot)
        {
            string text = Helper.MoveAlphaToString(_MF_LCDATA.nlsBytes, _MF_LCDATA.nlsOffset + slot * 80, 80);
            int end = text.IndexOf("   ", StringComparison.Ordinal);
            return end < 0 ? text.TrimEnd() : text.Substring(0, end);
        }

        private static string TestName(ref _MF_LCTYPE_1 _MF_LCDATA, int index)
        {
            int length = (int)Comp5.Load32bitU(_MF_LCDATA.resultsBytes, TestEntryOffset(_MF_LCDATA.resultsOffset + 8669, index), 4);
            return Helper.MoveAlphaToString(_MF_LCDATA.resultsBytes, TestEntryOffset(_MF_LCDATA.resultsOffset + 8589, index), Math.Min(length, 80));
        }

        private static void AddCounter(ref _MF_LCTYPE_1 _MF_LCDATA, int field)
        {
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + field, 8) + 1, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + field);
        }

        /// <summary>The current directory into local 11584 and directoryLength.</summary>
        [SpecialName]
        private void _MF_PERFORM_1370233_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            string directory = Environment.CurrentDirectory;
            Helper.MoveStringToAlpha(_MF_LCDATA._MF_LCBLOCK, 11584, 1024, directory, this);
            _MF_LCDATA.directoryLength = Math.Min(directory.Length, 1024);
        }

        /// <summary>
        /// One of a test's files (kind at 1394, name at 9528): a name that is given is located
        /// (_20) and quoted when it holds blanks (_21), into 10553 (length) and 10555.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1370233_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LCBLOCK, 9528, _MF_LITBLOCK, 27, 1024, 1) != 0)
            {
                this._MF_PERFORM_1370233_20(ref _MF_LCDATA);
                this._MF_PERFORM_1370233_21(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// quadaro_load_fixture: the fixture named by the command line (directory 5872/6127, name
        /// 5609/5864) is loaded (quadaro_preload, _24), and each of its entry points whose name
        /// starts with MFUT becomes a test entry, prepared to run. 173: it could not be loaded.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1370233_25(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] results = _MF_LCDATA.resultsBytes;
            int header = _MF_LCDATA.resultsOffset;
            string directory = Helper.MoveAlphaToString(results, header + 5872, (int)Comp5.Load32bitU(results, header + 6127, 4));
            string name = Helper.MoveAlphaToString(results, header + 5609, (int)Comp5.Load32bitU(results, header + 5864, 4));
            string path = directory + name;
            _MF_LCDATA.programNameBytes = results;
            _MF_LCDATA.programNameOffset = header + 5609;
            int dot = name.LastIndexOf('.');
            _MF_LCDATA.programNameLength = (uint)(dot > 0 ? dot : name.Length);
            Comp5.Store32bit(0, results, header + 8466);
            this._MF_PERFORM_1370233_24(ref _MF_LCDATA);
            List<string> programs = new List<string>();
            if (_MF_LCDATA._MF_RETTEMP != 0 || QuabeVex.COBOL.Program.CheckerSupport.CBL_DOTNET_GETPROGRAMS(path, true, programs) != 0)
            {
                ConsoleIO.WriteLine(NlsText(ref _MF_LCDATA, 13) + " " + path);
                _MF_LCDATA._MF_RETTEMP = 173;
                return;
            }
            foreach (string program in programs)
            {
                uint count = Comp5.Load32bitU(results, header + 8466, 4);
                if (!program.StartsWith("MFUT", StringComparison.Ordinal) || count >= 1024)
                {
                    continue;
                }
                Comp5.Store32bit((int)count + 1, results, header + 8466);
                int row = header + (int)count * 77336;
                Alphanumeric.InitBlock(results, row + 8566, 32, 77336);
                foreach (int field in new int[] { 8669, 8753, 8757, 9092, 9351, 9610, 9822, 9954, 10982, 12018, 12158, 12162, 12296, 75789, 76237, 84241, 84570, 85210, 85346, 85729, 85813, 85897 })
                {
                    Comp5.Store32bit(0, results, row + field);
                }
                foreach (int field in new int[] { 10986, 12022, 85198 })
                {
                    Comp5.Store64bit(0L, results, row + field);
                }
                results[row + 8571] = 49;
                results[row + 8572] = 55;
                results[row + 8576] = 110;
                Helper.MoveStringToAlpha(results, row + 8589, 80, program, this);
                Comp5.Store32bit(Math.Min(program.Length, 80), results, row + 8669);
            }
            _MF_LCDATA._MF_RETTEMP = 0;
        }

        /// <summary>
        /// quadaro_upd_globals: after test testNumber ran, its expected-failure settings are
        /// applied (_17), the run's counters are updated, and its outcome is shown.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1370233_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int index = (int)_MF_LCDATA.testNumber - 1;
            this._MF_PERFORM_1370233_17(ref _MF_LCDATA);
            AddCounter(ref _MF_LCDATA, 8494);
            byte state = _MF_LCDATA.resultsBytes[TestEntryOffset(_MF_LCDATA.resultsOffset + 8571, index)];
            int verdict = 8;
            switch (state)
            {
                case 50: AddCounter(ref _MF_LCDATA, 8502); verdict = 9; break;
                case 51: AddCounter(ref _MF_LCDATA, 8526); break;
                case 54: AddCounter(ref _MF_LCDATA, 8518); verdict = 17; break;
                default: AddCounter(ref _MF_LCDATA, 8534); verdict = 12; break;
            }
            double milliseconds = BigDecimal.LoadDouble(_MF_LCDATA.resultsBytes, TestEntryOffset(_MF_LCDATA.resultsOffset + 85198, index));
            BigDecimal.StoreDouble(BigDecimal.LoadDouble(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8558) + milliseconds / 1000d, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8558);
            string line = NlsText(ref _MF_LCDATA, 11) + " " + TestName(ref _MF_LCDATA, index) + " " + NlsText(ref _MF_LCDATA, verdict);
            int messageLength = (int)Comp5.Load32bitU(_MF_LCDATA.resultsBytes, TestEntryOffset(_MF_LCDATA.resultsOffset + 84570, index), 4);
            if (state != 50 && messageLength > 0)
            {
                line += " (" + Helper.MoveAlphaToString(_MF_LCDATA.resultsBytes, TestEntryOffset(_MF_LCDATA.resultsOffset + 84245, index), Math.Min(messageLength, 325)) + ")";
            }
            ConsoleIO.WriteLine(line);
            // Event 101, a test ended (the layout the console and JSON log handlers read): its
            // number, result (8571) and state (8572), name, message and time (ms, 4 decimals).
            byte[] payload = NewEventData();
            Display.Store64bitUU((ulong)_MF_LCDATA.testNumber, payload, 0, 18);
            payload[18] = state;
            payload[472] = 48;
            payload[19] = _MF_LCDATA.resultsBytes[TestEntryOffset(_MF_LCDATA.resultsOffset + 8572, index)];
            Alphanumeric.CopyBlock(payload, 20, _MF_LCDATA.resultsBytes, TestEntryOffset(_MF_LCDATA.resultsOffset + 8589, index), 80);
            Alphanumeric.CopyBlock(payload, 109, _MF_LCDATA.resultsBytes, TestEntryOffset(_MF_LCDATA.resultsOffset + 84245, index), Math.Min(messageLength, 325));
            BigDecimal.StoreDisplayU(BigDecimal.LoadDouble(Math.Round(milliseconds * 10000d)), payload, 434, 38, 0);
            SendEvent(101, payload);
            _MF_LCDATA._MF_RETTEMP = 0;
        }

        /// <summary>A blank 4096-byte event payload whose numeric fields (the test number at 0, and 473 and 492 of event 101) are zero.</summary>
        private static byte[] NewEventData()
        {
            byte[] payload = new byte[4096];
            Alphanumeric.InitBlock(payload, 0, 32, 4096);
            foreach (int field in new[] { 0, 473, 492 })
            {
                Alphanumeric.InitBlock(payload, field, 48, field == 492 ? 10 : 18);
            }
            return payload;
        }

        /// <summary>Hands one run event to the registered event handlers (quadaro_event, QUADARO_API_EVENTS).</summary>
        private void SendEvent(int eventId, byte[] payload)
        {
            quadaro_event events = (quadaro_event)Control.Load(typeof(quadaro_event).TypeHandle, this);
            events.QUADARO_API_EVENTS(eventId, 0, new Reference(payload, 0, 4096, -1744830464));
        }

        /// <summary>
        /// quadaro_send_endtestrun: the run's end. Its event (5) goes to the handlers registered by
        /// quadaro_initevhandlers; the console handler (quadaro_ev_console) shows it as the summary of the run.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1370233_27(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Event 5, the run ended (the layout that the console and JSON log handlers read): tests
            // run, passed, failed, in error, inconclusive, skipped (18 digits each, from 18) and the
            // seconds (38 digits, 4 decimals, at 126).
            byte[] payload = NewEventData();
            int position = 18;
            foreach (int counter in new[] { 8494, 8502, 8526, 8534, 8518, 8510 })
            {
                Display.Store64bitUU(Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + counter, 8), payload, position, 18);
                position += 18;
            }
            BigDecimal.StoreDisplayU(BigDecimal.LoadDouble(Math.Round(BigDecimal.LoadDouble(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8558) * 10000d)), payload, 126, 38, 0);
            Alphanumeric.InitBlock(payload, 165, 48, 18);
            SendEvent(5, payload);
            _MF_LCDATA._MF_RETTEMP = 0;
        }

        /// <summary>quadaro_abort: the test that was running is marked crashed and the run is reported aborted.</summary>
        [SpecialName]
        private void _MF_PERFORM_1370233_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            long running = (long)Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8);
            if (running >= 1 && running <= 1024)
            {
                _MF_LCDATA.resultsBytes[TestEntryOffset(_MF_LCDATA.resultsOffset + 8572, (int)running - 1)] = 52;
            }
            ConsoleIO.WriteLine(NlsText(ref _MF_LCDATA, 29));
            _MF_LCDATA._MF_RETTEMP = 1;
        }

        /// <summary>
        /// aay, the run of the fixture that the command line named: load it (_25), prepare its
        /// tests (quadaro_processend), run them all (_12), count those not run (_1), write the
        /// markdown results and the results file (4461) when asked, end the run (_27). Returns 1 when a test did not pass.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1370233_29(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            foreach (int counter in new[] { 8494, 8502, 8510, 8518, 8526, 8534, 8558, 8470 })
            {
                Comp5.Store64bit(0L, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + counter);
            }
            this._MF_PERFORM_1370233_25(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_RETTEMP != 0)
            {
                return;
            }
            quadaro_cmdline commandLine = (quadaro_cmdline)(this._MF_CIPTR_1 ?? (this._MF_CIPTR_1 = Control.Load(typeof(quadaro_cmdline).TypeHandle, this)));
            if (commandLine.quadaro_processend() != 0)
            {
                _MF_LCDATA._MF_RETTEMP = 1;
                return;
            }
            if (Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4) == 0u)
            {
                ConsoleIO.WriteLine(NlsText(ref _MF_LCDATA, 72) + ": " + NlsText(ref _MF_LCDATA, 5));
            }
            // Event 1, the run starts (the layout the JSON log handler reads): the fixture (7), the
            // current directory (262), the number of tests (772, 18 digits) and the machine name (808).
            byte[] payload = NewEventData();
            Alphanumeric.InitBlock(payload, 0, 48, 3);
            Alphanumeric.InitBlock(payload, 772, 48, 36);
            Alphanumeric.InitBlock(payload, 975, 48, 6);
            Alphanumeric.CopyBlock(payload, 7, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 5609, 255);
            Alphanumeric.CopyBlock(payload, 262, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 462, 255);
            Display.Store64bitUU(Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4), payload, 772, 18);
            Alphanumeric.CopyBlock(payload, 808, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 4971, 128);
            SendEvent(1, payload);
            this._MF_PERFORM_1370233_12(ref _MF_LCDATA);
            this._MF_PERFORM_1370233_1(ref _MF_LCDATA);
            if (this.IsOption1552Yes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                quadaro_markdown markdown = (quadaro_markdown)(this._MF_CIPTR_2 ?? (this._MF_CIPTR_2 = Control.Load(typeof(quadaro_markdown).TypeHandle, this)));
                this.returnCode = markdown.quadaro_markdown_results(new Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 79365058, -1744830464));
            }
            if (this.IsOption1553Yes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                quadaro_timings timings = (quadaro_timings)Control.Load(typeof(quadaro_timings).TypeHandle, this);
                this.returnCode = timings.quadaro_timings_results(new Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 79365058, -1744830464));
            }
            if (this.IsOption1554Yes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                quadaro_report report = (quadaro_report)Control.Load(typeof(quadaro_report).TypeHandle, this);
                this.returnCode = report.aup(new Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 79365058, -1744830464));
            }
            if (this.IsOption1555Yes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                quadaro_silkcent_results silkcent = (quadaro_silkcent_results)Control.Load(typeof(quadaro_silkcent_results).TypeHandle, this);
                this.returnCode = silkcent.quadaro_silkcent_result(new Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 79365058, -1744830464));
            }
            if (this.IsOption1556Yes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                quadaro_trx_results trx = (quadaro_trx_results)Control.Load(typeof(quadaro_trx_results).TypeHandle, this);
                trx.quadaro_trx_prepare(new Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 79365058, -1744830464));
                this.returnCode = trx.aob(new Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 79365058, -1744830464));
            }
            if ((this.IsFlag3160Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset) || this.IsFlag3161Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
                && Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 4461, _MF_LITBLOCK, 27, 255, 1) != 0)
            {
                // The results file that the IDE reads back (MFUResultsProcessor), named at 4461.
                quadaro_stateman stateman = (quadaro_stateman)(this._MF_CIPTR_3 ?? (this._MF_CIPTR_3 = Control.Load(typeof(quadaro_stateman).TypeHandle, this)));
                this.returnCode = stateman.quadaro_save_state(new Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 4461, 255, -1744830464));
            }
            this._MF_PERFORM_1370233_27(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8526, 8) + Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8534, 8) == 0 ? 0 : 1;
        }
    }
}
