using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The text report's paragraphs that no file held: _17 (aup's body: the whole report), _1 (write
    /// the label/value row) and _3 (write the line), and its literal pool. The report is the file
    /// that quadaro_cmdline names at results+3692 (the fixture's name + ".report.txt"), in
    /// $MFURUN_OUTDIR as the other writers' files. The wording of the pool's texts is not in the
    /// repo; each is chosen to fit its slot.
    /// </summary>
    public partial class quadaro_report
    {
        static quadaro_report()
        {
            byte[] pool = new byte[895];
            Alphanumeric.InitBlock(pool, 0, 32, 579);
            Put(pool, 3, " : ");
            // The time's edit descriptor 9(30).9(4), as the markdown writer has it.
            pool[6] = 0x4F; pool[7] = 0x4D; pool[8] = 0xE0; pool[9] = 0x43;
            Put(pool, 10, ".,");
            Put(pool, 13, "$MFURUN_OUTDIR/");
            Put(pool, 28, ":    ");
            Put(pool, 35, "000000000");
            Put(pool, 226, "UNIX");
            Put(pool, 395, "Win32");
            Put(pool, 400, "Report of the run");
            Put(pool, 417, " with managed code - ");
            Put(pool, 446, " - ");
            Put(pool, 449, "Platform word size (32 or 64 bits) is:   ");
            Put(pool, 554, "00");
            // Test-entry kind codes (compared with the entry's first bytes); their paths are not run.
            Put(pool, 556, "MCMTJJCJCDDDDJDMDMoes");
            quadaro_junit_results.LineSequentialFcd(pool, 579, 63488);
            Put(pool, 795, "RunningCompletedSkippedCrashedMissingNot runPrepared");
            Put(pool, 847, "UnknownPassedFailedTest abortedErrorInconclusive");
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_report).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        /// <summary>The label/value row (127328: blank, label, " : ", value) becomes the line and is written; the row is then cleared (_6).</summary>
        private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK, 127328, _MF_WSBLOCK, 0, 63488, 63488);
            _MF_PERFORM_1270235_3(ref _MF_LCDATA);
            _MF_PERFORM_1270235_6(ref _MF_LCDATA);
        }

        /// <summary>Writes the line (working storage 0) and blanks it; a failed write is kept in aum.</summary>
        private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            aun(243, ref _MF_LCDATA);
            if (!aut())
            {
                aum = 1;
            }
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 63488);
        }

        /// <summary>
        /// The report: its file is named from results+3692 and opened; then the title (_0), the
        /// settings (_2), the summary (_5) and, for each test, a line with its name and "status -
        /// result" (the names at 126984 and 127128, as the timings writer builds them), its failure
        /// text (_9) and its captured output, error and trace files (_10, _11, _12). Returns 1 when
        /// the file cannot be opened or written.
        /// </summary>
        private bool _MF_PERFORM_1270235_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            aum = 0;
            Alphanumeric.InitBlock(ws, 192544, 32, 265);
            Alphanumeric.CopyBlock(ws, 192544, _MF_LITBLOCK, 13, 15);
            Alphanumeric.CopyBlock(ws, 192544 + 15, _MF_LCDATA.coh, _MF_LCDATA.coi + 3692, 250);
            ws[193088 + 28] = 0;
            aun(1, ref _MF_LCDATA);
            if (!aut())
            {
                _MF_LCDATA._MF_RETTEMP = 1;
                return true;
            }
            Alphanumeric.InitBlock(ws, 0, 32, 63488);
            _MF_PERFORM_1270235_6(ref _MF_LCDATA);
            _MF_PERFORM_1270235_0(ref _MF_LCDATA);
            _MF_PERFORM_1270235_2(ref _MF_LCDATA);
            _MF_PERFORM_1270235_5(ref _MF_LCDATA);
            _MF_PERFORM_1270235_3(ref _MF_LCDATA);
            uint count = Comp5.Load32bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8466, 4);
            for (_MF_LCDATA.com = 1; _MF_LCDATA.com <= count; _MF_LCDATA.com++)
            {
                int entry = _MF_LCDATA.coi + (_MF_LCDATA.com - 1) * 77336;
                int nameLength = System.Math.Min((int)Comp5.Load32bitU(_MF_LCDATA.coh, entry + 8669, 4), 25);
                Alphanumeric.CopyBlock(ws, 127329, _MF_LCDATA.coh, entry + 8589, nameLength);
                int active = _MF_LCDATA.coh[entry + 8572] - 49;
                int position = 127357;
                if (active >= 0 && active < 7)
                {
                    position += AppendName(ws, position, 126984 + active * 20);
                    int result = _MF_LCDATA.coh[entry + 8571] - 49;
                    if (active == 1 && result >= 0 && result < 6)
                    {
                        Alphanumeric.CopyBlock(ws, position, _MF_LITBLOCK, 446, 3);
                        AppendName(ws, position + 3, 127128 + result * 20);
                    }
                }
                _MF_PERFORM_1270235_1(ref _MF_LCDATA);
                _MF_PERFORM_1270235_9(ref _MF_LCDATA);
                _MF_PERFORM_1270235_10(ref _MF_LCDATA);
                _MF_PERFORM_1270235_11(ref _MF_LCDATA);
                _MF_PERFORM_1270235_12(ref _MF_LCDATA);
            }
            aun(128, ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = aum;
            return true;
        }

        /// <summary>Copies a 20-byte status or result name up to its first blank; returns the bytes copied.</summary>
        private static int AppendName(byte[] ws, int target, int name)
        {
            int length = 0;
            while (length < 20 && ws[name + length] != 32)
            {
                length++;
            }
            Alphanumeric.CopyBlock(ws, target, ws, name, length);
            return length;
        }
    }
}
