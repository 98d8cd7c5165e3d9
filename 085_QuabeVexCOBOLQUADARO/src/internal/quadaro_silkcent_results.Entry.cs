using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The test-management (silkcent) XML writer's entry, its _22 and its literal pool, which no file
    /// held. The entry's name, the file's name and the element names are not in the repo: each
    /// text is chosen to fit the length its readers copy, and to keep the tags balanced on every
    /// line, as the indentation (_27/_28: an opening "&lt;" raises it, "&lt;/" lowers it; "&lt;?"
    /// and "&lt;!" do neither) requires.
    /// </summary>
    public partial class quadaro_silkcent_results
    {
        static quadaro_silkcent_results()
        {
            byte[] pool = new byte[1247];
            Alphanumeric.InitBlock(pool, 0, 32, 1031);
            Put(pool, 0, "</Suite>");
            Put(pool, 12, "$MFURUN_OUTDIR/");
            Put(pool, 27, "<Message>Errors</Message>");
            Put(pool, 52, "<Severity>Info</Severity>");
            Put(pool, 77, "<Message>Output</Message>");
            Put(pool, 102, "<Detail>");
            Put(pool, 110, "<Text><![CDATA[");
            Put(pool, 125, "]]></Text>");
            Put(pool, 135, "</Detail>");
            Put(pool, 144, "<Message>Stack trace</Message>");
            Put(pool, 175, "<Summary><![CDATA[");
            Put(pool, 197, "]]></Summary>");
            Put(pool, 210, "<Executed>true</Executed>");
            Put(pool, 240, "<Severity>Error</Severity>");
            Put(pool, 266, "<Message>Crashed</Message>");
            Put(pool, 293, "<Severity>Error</Severity>");
            Put(pool, 323, "<Message>Failed</Message>");
            Put(pool, 351, "</Incident>");
            Put(pool, 362, "<TestName></TestName>");
            Put(pool, 383, "<Incident>");
            Put(pool, 393, "<Severity>Warning</Severity>");
            Put(pool, 423, "<Message>No entry point</Message>");
            Put(pool, 458, "<Message>Test skipped</Message>");
            Put(pool, 493, "<Text></Text>");
            Put(pool, 506, "    <Test Name=\"");
            Put(pool, 522, "\" Suite=\"");
            Put(pool, 531, ".");
            Put(pool, 532, "\">");
            Put(pool, 534, "<Timestamp></Timestamp>");
            Put(pool, 557, "<Taken></Taken>");
            Put(pool, 572, "<Status>Passed</Status>");
            Put(pool, 601, "<Description></Description>");
            Put(pool, 628, "</Test>");
            // The edit descriptor of the times (9(33).9(4), as the junit writer has it), its point and comma.
            pool[635] = 0x4F; pool[636] = 0x4F; pool[637] = 0x40; pool[638] = 0xE0; pool[639] = 0x43;
            Put(pool, 640, ".,");
            Put(pool, 643, "</<?<!");
            Put(pool, 649, "        <Suite Name=\"");
            Put(pool, 670, "<RunCount></RunCount>");
            Put(pool, 691, "<SkippedCount></SkippedCount>");
            Put(pool, 720, "<ErrorCount></ErrorCount>");
            Put(pool, 745, "<FailureCount></FailureCount>");
            Put(pool, 774, "                     <Host Name=\"");
            Put(pool, 807, "\"></Host>");
            Put(pool, 818, "000");
            Alphanumeric.InitBlock(pool, 821, 48, 37);
            Put(pool, 858, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            Put(pool, 896, "<!-- Results of a test run, one Suite element per test program -->");
            Put(pool, 1029, "00");
            quadaro_junit_results.LineSequentialFcd(pool, 1031, 63488);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_silkcent_results).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        /// <summary>
        /// Runs before a line of text is written inside CDATA: control bytes other than tab become
        /// spaces, because XML does not allow them (as the junit writer's _21 does).
        /// </summary>
        private void _MF_PERFORM_1261562_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            for (int position = 63496; position < 63496 + 63488; position++)
            {
                if (ws[position] < 32 && ws[position] != 9)
                {
                    ws[position] = 32;
                }
            }
        }

        /// <summary>
        /// Writes the run's results as XML to $MFURUN_OUTDIR/NAME-silkcent.xml (NAME: the fixture
        /// without its extension): the header (_2), the totals (_3; the number of tests at 127112),
        /// then the suite with each test (_4). Returns 0 written, 1 the file could not be opened.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public long quadaro_silkcent_result(Reference results)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 16);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                _MF_LCDATA.testTable = results.Bytes;
                _MF_LCDATA.testTableOffset = results.Index;
                byte[] ws = _MF_WSBLOCK;
                string fixture = Helper.MoveAlphaToString(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 5609, (int)Comp5.Load32bitU(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 5864, 4));
                int dot = fixture.LastIndexOf('.');
                Alphanumeric.InitBlock(ws, 255888, 32, 265);
                Helper.MoveStringToAlpha(ws, 255888, 265, "$MFURUN_OUTDIR/" + (dot > 0 ? fixture.Substring(0, dot) : fixture) + "-silkcent.xml", this);
                ws[256432 + 28] = 0;
                OutputFileOperation(1, ref _MF_LCDATA);
                if (!_MF_LEVEL_88_CONDITION_ONLY_output_file_ok())
                {
                    _MF_LCDATA._MF_RETTEMP = 1;
                    return 1;
                }
                indentLevel = 1;
                Alphanumeric.InitBlock(ws, 63496, 32, 63488);
                _MF_PERFORM_1261562_2(ref _MF_LCDATA);
                Display.Store32bitUU(Comp5.Load32bitU(_MF_LCDATA.testTable, _MF_LCDATA.testTableOffset + 8466, 4) % 1000u, ws, 127112, 3);
                _MF_PERFORM_1261562_3(ref _MF_LCDATA);
                _MF_PERFORM_1261562_4(ref _MF_LCDATA);
                OutputFileOperation(128, ref _MF_LCDATA);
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
