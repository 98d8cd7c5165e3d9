using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The markdown results writer's entry, its row writer (_5) and its literal pool, which no file
    /// held. The entry's name, the report's name and the order of its sections are not in the
    /// repo; they are chosen after the junit writer (one file in $MFURUN_OUTDIR per run).
    /// </summary>
    public partial class quadaro_markdown
    {
        static quadaro_markdown()
        {
            byte[] pool = new byte[817];
            Alphanumeric.InitBlock(pool, 0, 32, 501);
            Put(pool, 0, "## ");
            // The time's edit descriptor, 9(30).9(4) (runs of 16 and 14 digits, the point, 4 digits).
            pool[6] = 0x4F; pool[7] = 0x4D; pool[8] = 0xE0; pool[9] = 0x43;
            Put(pool, 10, ".,");
            Put(pool, 13, "$MFURUN_OUTDIR/");
            Put(pool, 28, "### ");
            Put(pool, 35, "000000000");
            Put(pool, 44, "0");
            Put(pool, 45, " - ");
            Put(pool, 356, "-");
            Put(pool, 357, " | ");
            Put(pool, 360, " - ");
            Put(pool, 363, "- ");
            Put(pool, 382, "##");
            Put(pool, 384, "# ");
            Put(pool, 386, "Results of test run: ");
            Put(pool, 407, "managed code,");
            Put(pool, 476, "00");
            quadaro_junit_results.LineSequentialFcd(pool, 501, 63488);
            Put(pool, 717, "RunningCompletedSkippedCrashedMissingNot runPrepared");
            Put(pool, 769, "UnknownPassedFailedTest abortedErrorInconclusive");
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_markdown).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        /// <summary>The table row (| label | value, 127248..) becomes the line and is written; the row is then cleared.</summary>
        private void _MF_PERFORM_1270235_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 127248, ws, 0, 63488);
            _MF_PERFORM_1270235_4(ref _MF_LCDATA);
            Alphanumeric.InitBlock(ws, 127251, 32, 23);
            Alphanumeric.InitBlock(ws, 127277, 32, 63458);
        }

        /// <summary>
        /// Writes the run's results as markdown to $MFURUN_OUTDIR/NAME.md (NAME: the fixture without
        /// its extension): the heading (_0), the summary table (_3), the table of tests (_1), then for
        /// each test with a failure text, its name and that text (_10). Returns the file status
        /// check: 0 written, 1 the file could not be opened.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public long quadaro_markdown_results(Reference results)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 4448);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                _MF_LCDATA.resultBytes = results.Bytes;
                _MF_LCDATA.resultOffset = results.Index;
                byte[] ws = _MF_WSBLOCK;
                int header = _MF_LCDATA.resultOffset;
                string fixture = Helper.MoveAlphaToString(_MF_LCDATA.resultBytes, header + 5609, (int)Comp5.Load32bitU(_MF_LCDATA.resultBytes, header + 5864, 4));
                int dot = fixture.LastIndexOf('.');
                Alphanumeric.InitBlock(ws, 256304, 32, 265);
                Alphanumeric.CopyBlock(ws, 256304, _MF_LITBLOCK, 13, 15);
                Helper.MoveStringToAlpha(ws, 256319, 250, (dot > 0 ? fixture.Substring(0, dot) : fixture) + ".md", this);
                CallOutputFile(1, ref _MF_LCDATA);
                if (!IsOutputStatusOk())
                {
                    _MF_LCDATA._MF_RETTEMP = 1;
                    return 1;
                }
                _MF_PERFORM_1270235_0(ref _MF_LCDATA);
                _MF_PERFORM_1270235_3(ref _MF_LCDATA);
                _MF_PERFORM_1270235_1(ref _MF_LCDATA);
                uint count = Comp5.Load32bitU(_MF_LCDATA.resultBytes, header + 8466, 4);
                for (_MF_LCDATA.testIndex = 1; _MF_LCDATA.testIndex <= count; _MF_LCDATA.testIndex++)
                {
                    int entry = header + ((int)_MF_LCDATA.testIndex - 1) * 77336;
                    if (Comp5.Load32bitU(_MF_LCDATA.resultBytes, entry + 84241, 4) == 0u)
                    {
                        continue;
                    }
                    Alphanumeric.InitBlock(ws, 0, 32, 63488);
                    Alphanumeric.CopyBlock(ws, 0, _MF_LITBLOCK, 0, 3);
                    Alphanumeric.CopyBlock(ws, 3, _MF_LCDATA.resultBytes, entry + 8589, Math.Min((int)Comp5.Load32bitU(_MF_LCDATA.resultBytes, entry + 8669, 4), 80));
                    _MF_PERFORM_1270235_4(ref _MF_LCDATA);
                    _MF_PERFORM_1270235_10(ref _MF_LCDATA);
                }
                CallOutputFile(128, ref _MF_LCDATA);
                _MF_LCDATA._MF_RETTEMP = 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
    }
}
