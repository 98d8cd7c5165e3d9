using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The timings writer's entry and its literal pool, which no file held. The entry's name and
    /// the file's name are not in the repo; they are chosen after the markdown writer (one file in
    /// $MFURUN_OUTDIR per run): NAME-timings.csv, one line per test (name, time, description,
    /// status), after a heading line.
    /// </summary>
    public partial class quadaro_timings
    {
        static quadaro_timings()
        {
            byte[] pool = new byte[419];
            Alphanumeric.InitBlock(pool, 0, 32, 103);
            // 0: between the status and the result; 3: the end marker (three blanks, as in MFU-NLS).
            Put(pool, 0, " - ");
            // The time's edit descriptor 9(30).9(4), as the markdown writer has it.
            pool[6] = 0x4F; pool[7] = 0x4D; pool[8] = 0xE0; pool[9] = 0x43;
            Put(pool, 10, ".,");
            Put(pool, 13, ",");
            Put(pool, 101, "00");
            quadaro_junit_results.LineSequentialFcd(pool, 103, 63488);
            Put(pool, 319, "RunningCompletedSkippedCrashedMissingNot runPrepared");
            Put(pool, 371, "UnknownPassedFailedTest abortedErrorInconclusive");
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_timings).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        /// <summary>
        /// Writes the run's timings to $MFURUN_OUTDIR/NAME-timings.csv (NAME: the fixture without
        /// its extension): the heading (_1), then one line for each test (_2). Returns 0 written,
        /// 1 the file could not be opened.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public long quadaro_timings_results(Reference results)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 16);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                _MF_LCDATA.ajt = results.Bytes;
                _MF_LCDATA.aju = results.Index;
                byte[] ws = _MF_WSBLOCK;
                string fixture = Helper.MoveAlphaToString(_MF_LCDATA.ajt, _MF_LCDATA.aju + 5609, (int)Comp5.Load32bitU(_MF_LCDATA.ajt, _MF_LCDATA.aju + 5864, 4));
                int dot = fixture.LastIndexOf('.');
                Alphanumeric.InitBlock(ws, 191200, 32, 265);
                Helper.MoveStringToAlpha(ws, 191200, 265, "$MFURUN_OUTDIR/" + (dot > 0 ? fixture.Substring(0, dot) : fixture) + "-timings.csv", this);
                ajg(1, ref _MF_LCDATA);
                if (!aji())
                {
                    _MF_LCDATA._MF_RETTEMP = 1;
                    return 1;
                }
                _MF_PERFORM_1270235_1(ref _MF_LCDATA);
                uint count = Comp5.Load32bitU(_MF_LCDATA.ajt, _MF_LCDATA.aju + 8466, 4);
                for (aje = 1; aje <= count; aje++)
                {
                    _MF_PERFORM_1270235_2(ref _MF_LCDATA);
                }
                ajg(128, ref _MF_LCDATA);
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
