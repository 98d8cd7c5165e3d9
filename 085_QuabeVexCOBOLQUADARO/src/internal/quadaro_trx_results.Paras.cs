using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Xmlgen;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The trx (Visual Studio test results) writer's drivers (_48 the body of aob, _47 the body of
    /// quadaro_trx_prepare), the paragraphs that no file held (_22, _31-_33, _35, _40) and its
    /// literal pool. The pool's texts are the trx element and attribute names, each of the length
    /// its readers pass; the raw "&lt;X&gt;&lt;/X&gt;" lines are cut by _15, which keeps the
    /// closing tag on its stack until _12 writes it.
    /// </summary>
    public partial class quadaro_trx_results
    {
        static quadaro_trx_results()
        {
            byte[] pool = new byte[1813];
            Alphanumeric.InitBlock(pool, 0, 32, 1597);
            // The file's name: $MFURUN_OUTDIR/ + the fixture without its extension + .trx.
            Put(pool, 0, "$MFURUN_OUTDIR/"); Put(pool, 15, ".trx");
            // _31: the message of a crashed test; _32/_33: the captured output elements.
            Put(pool, 19, "Crashed"); Put(pool, 59, "StdOut"); Put(pool, 65, "StdErr");
            Put(pool, 42, "<Output></Output>");
            // The counters (_39), in the slots _3 fills (259776 + 4 * n).
            Put(pool, 81, "Counters");
            pool[89] = 0x49; pool[90] = 0x40;            // 9(11)
            Put(pool, 91, ".,");
            Put(pool, 94, "total"); Put(pool, 99, "error"); Put(pool, 104, "failed"); Put(pool, 110, "timeout");
            Put(pool, 117, "aborted"); Put(pool, 124, "inconclusive"); Put(pool, 136, "passedButRunAborted");
            Put(pool, 155, "notRunnable"); Put(pool, 166, "notExecuted"); Put(pool, 177, "executed");
            Put(pool, 185, "disconnected"); Put(pool, 197, "warning"); Put(pool, 204, "passed");
            Put(pool, 210, "completed"); Put(pool, 219, "inProgress"); Put(pool, 229, "pending");
            Put(pool, 236, "/Counters");
            Put(pool, 245, "ResultSummary"); Put(pool, 259, "outcome"); Put(pool, 266, "errorMessage");
            Put(pool, 278, "/ResultSummary"); Put(pool, 292, "Completed"); Put(pool, 301, "Failed");
            Put(pool, 307, "ResultFile"); Put(pool, 317, "path"); Put(pool, 321, "/ResultFile");
            Put(pool, 334, "<ResultFiles></ResultFiles>");
            Put(pool, 452, "Message"); Put(pool, 459, "ErrorInfo"); Put(pool, 468, "StackTrace");
            Put(pool, 478, "/ErrorInfo"); Put(pool, 488, "<TextMessages></TextMessages>");
            // UnitTestResult (_29) and the outcomes (_28).
            Put(pool, 517, "UnitTestResult"); Put(pool, 531, "executionId"); Put(pool, 542, "testId");
            Put(pool, 548, "testName"); Put(pool, 556, "computerName"); Put(pool, 568, "duration");
            Put(pool, 576, "startTime"); Put(pool, 585, "endTime"); Put(pool, 592, "testType");
            Put(pool, 600, "testListId"); Put(pool, 610, "/UnitTestResult");
            Put(pool, 625, "Timeout"); Put(pool, 632, "Inconclusive"); Put(pool, 644, "Passed");
            Put(pool, 650, "Error"); Put(pool, 655, "NotExecuted"); Put(pool, 666, "NotRunnable");
            // The unit test type and the two standard test lists of a trx file.
            Put(pool, 677, "13cdc9d9-ddb5-4fa4-a97d-d965ccfc6d4b");
            Put(pool, 713, "<Results></Results>");
            Put(pool, 732, "8c84fa94-04c1-424b-9868-57a2d4851a1d");
            Put(pool, 768, "TestEntry"); Put(pool, 777, "parentExecutionId"); Put(pool, 794, "testEntryName");
            Put(pool, 807, "/TestEntry"); Put(pool, 817, "<TestEntries></TestEntries>");
            Put(pool, 844, "TestList"); Put(pool, 852, "id"); Put(pool, 854, "name"); Put(pool, 858, "enabled");
            Put(pool, 865, "parentListId"); Put(pool, 877, "/TestList"); Put(pool, 886, "<TestLists></TestLists>");
            Put(pool, 909, "Results Not in a List"); Put(pool, 930, "All Loaded Results");
            Put(pool, 948, "19431567-8539-422a-85d7-44ee4e166bda");
            Put(pool, 984, "TestMethod"); Put(pool, 994, "codeBase"); Put(pool, 1002, "className");
            Put(pool, 1011, "isValid"); Put(pool, 1018, "adapterTypeName"); Put(pool, 1033, "/TestMethod");
            Put(pool, 1044, "Execution"); Put(pool, 1053, "/Execution"); Put(pool, 1063, "Description");
            // _22: the test's traits as its category.
            Put(pool, 1074, "<TestCategory></TestCategory>"); Put(pool, 1103, "TestCategoryItem");
            Put(pool, 1119, "TestCategory"); Put(pool, 1131, "/TestCategoryItem");
            Put(pool, 1156, "Owner"); Put(pool, 1161, "/Owner"); Put(pool, 1167, "UnitTest");
            pool[1175] = 0;                              // a field of low-values is left out as well
            Put(pool, 1176, "storage"); Put(pool, 1183, "priority"); Put(pool, 1191, "/UnitTest");
            Put(pool, 1200, "<Owners></Owners>"); Put(pool, 1217, "<TestDefinitions></TestDefinitions>");
            Put(pool, 1252, "Deployment"); Put(pool, 1262, "runDeploymentRoot"); Put(pool, 1279, "/Deployment");
            Put(pool, 1290, "TestSettings"); Put(pool, 1302, "/TestSettings");
            // After "yyyy-mm-ddThh:mm:ss.ffffff" (_16): one more digit of the fraction; the time is local.
            Put(pool, 1349, "0");
            Put(pool, 1355, "Times"); Put(pool, 1360, "creation"); Put(pool, 1368, "queuing"); Put(pool, 1375, "start");
            Put(pool, 1380, "finish"); Put(pool, 1386, "/Times");
            Put(pool, 1392, "</"); Put(pool, 1394, ">");
            Put(pool, 1395, "TestRun"); Put(pool, 1402, "runUser"); Put(pool, 1409, "xmlns"); Put(pool, 1414, "/TestRun");
            Put(pool, 1422, "http://microsoft.com/schemas/VisualStudio/TeamTest/2010");
            Alphanumeric.InitBlock(pool, 1477, 0, 4);    // a zero count
            Alphanumeric.InitBlock(pool, 1481, 48, 37);  // 9(33)V9(4) zero
            pool[1518] = 0x4F; pool[1519] = 0x4F; pool[1520] = 0x40; pool[1521] = 0xE0; pool[1522] = 0x43; // 9(33).9(4)
            Put(pool, 1523, "@");
            Put(pool, 1524, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            Put(pool, 1595, "00");
            quadaro_junit_results.LineSequentialFcd(pool, 1597, 63488);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_trx_results).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        private void PutGuid(byte[] area, int offset)
        {
            Helper.MoveStringToAlpha(area, offset, 36, Guid.NewGuid().ToString(), this);
        }

        /// <summary>
        /// quadaro_trx_prepare: gives each test that has none its test id (8761) and execution id
        /// (8797), which the results, definitions and entries of the trx file join on.
        /// </summary>
        private void _MF_PERFORM_1261562_47(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            uint count = Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 8466, 4);
            for (_MF_LCDATA.cka = 1; _MF_LCDATA.cka <= count; _MF_LCDATA.cka++)
            {
                int row = _MF_LCDATA.cjt + CheckedSubscript(_MF_LCDATA.cka - 1, 1024) * 77336;
                foreach (int field in new[] { 8761, 8797 })
                {
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.cjs, row + field, _MF_LITBLOCK, 258, 36, 1) == 0)
                    {
                        PutGuid(_MF_LCDATA.cjs, row + field);
                    }
                }
            }
            _MF_LCDATA._MF_RETTEMP = 0;
        }

        /// <summary>
        /// aob: writes $MFURUN_OUTDIR/NAME.trx (NAME: the fixture without its extension): the run
        /// (_14) with its times (_5), settings (_18/_19), results (_10), definitions (_7), entries
        /// (_9), lists (_8) and summary (_11). Returns 0 written, 1 the file could not be opened.
        /// </summary>
        private void _MF_PERFORM_1261562_48(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] results = _MF_LCDATA.cjs;
            int header = _MF_LCDATA.cjt;
            string fixture = Helper.MoveAlphaToString(results, header + 5609, (int)Comp5.Load32bitU(results, header + 5864, 4));
            int dot = fixture.LastIndexOf('.');
            Alphanumeric.InitBlock(ws, 391592, 32, 265);
            Helper.MoveStringToAlpha(ws, 391592, 265, Helper.MoveAlphaToString(_MF_LITBLOCK, 0, 15) + (dot > 0 ? fixture.Substring(0, dot) : fixture) + Helper.MoveAlphaToString(_MF_LITBLOCK, 15, 4), this);
            _MF_PERFORM_1261562_0(ref _MF_LCDATA);
            if (!aof())
            {
                _MF_LCDATA._MF_RETTEMP = 1;
                return;
            }
            // The run's finish time (1507), in the form quadaro_init gave its start (1490).
            QuabeVex.COBOL.Runtime.DateTimeAPI.CBL_DATETIME(0, new Reference(results, header + 1507, 17, -1744830464));
            _MF_PERFORM_1261562_1(ref _MF_LCDATA);
            // The run's name (_2) takes the date and time of the current test, the first if none is.
            uint count = Comp5.Load32bitU(results, header + 8466, 4);
            if (Comp5.Load32bitS(results, header + 1524, 4) == 0 && count != 0)
            {
                Comp5.Store32bit(1, results, header + 1524);
            }
            if (count != 0)
            {
                _MF_PERFORM_1261562_2(ref _MF_LCDATA);
            }
            PutGuid(ws, 259056);
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1422, ws, 259152, 55, 128);
            Alphanumeric.InitBlock(ws, 259776, 0, 64);
            _MF_PERFORM_1261562_3(ref _MF_LCDATA);
            _MF_PERFORM_1261562_14(ref _MF_LCDATA);
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
            // The settings are named after the run, as is their deployment folder.
            PutGuid(ws, 259416);
            Alphanumeric.MoveAlphaToAlpha(ws, 259092, ws, 259452, 40, 80);
            Alphanumeric.MoveAlphaToAlpha(ws, 259092, ws, 259536, 40, 80);
            _MF_PERFORM_1261562_18(ref _MF_LCDATA);
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            _MF_PERFORM_1261562_19(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
            _MF_PERFORM_1261562_10(ref _MF_LCDATA);
            _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            _MF_PERFORM_1261562_8(ref _MF_LCDATA);
            _MF_PERFORM_1261562_11(ref _MF_LCDATA);
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
            anz(128, ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = 0;
        }

        /// <summary>The test's traits (9826, length 9954) as its category, after its owners.</summary>
        private void _MF_PERFORM_1261562_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int row = _MF_LCDATA.cjt + CheckedSubscript(_MF_LCDATA.cka - 1, 1024) * 77336;
            int length = (int)Comp5.Load32bitU(_MF_LCDATA.cjs, row + 9954, 4);
            if (length == 0)
            {
                return;
            }
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1074, ws, 132080, 29, 63488);
            amz = 29;
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            Alphanumeric.InitBlock(ws, 391464, 32, 128);
            quadaro_nls nls = (quadaro_nls)(_MF_CIPTR_21 ?? (_MF_CIPTR_21 = Control.Load(typeof(quadaro_nls).TypeHandle, this)));
            ang = nls.quadaro_picx2utf8(new Reference(_MF_LCDATA.cjs, row + 9826, 128, -1744830464), length, new Reference(ws, 391464, 128, -1744830464), 128);
            int xmlLength = 0;
            amz = 0;
            Alphanumeric.InitBlock(ws, 132080, 32, 63488);
            LoadXmlChecker().MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            GenerateXmlMarker(1103, 16, 8, ref xmlLength);
            if (anb == 0 && GenerateXmlField(1119, 12, 391464, 128, 64, ref xmlLength))
            {
                GenerateXmlMarker(1131, 17, 264, ref xmlLength);
            }
            amz = xmlLength;
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }

        /// <summary>A crashed test that recorded no failure text gets an error naming the crash.</summary>
        private void _MF_PERFORM_1261562_31(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int row = _MF_LCDATA.cjt + CheckedSubscript(_MF_LCDATA.cka - 1, 1024) * 77336;
            if (Comp5.Load32bitU(_MF_LCDATA.cjs, row + 84241, 4) != 0)
            {
                return;
            }
            Alphanumeric.InitBlock(_MF_WSBLOCK, 264408, 32, 63488);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 264408, _MF_LITBLOCK, 19, 7);
            _MF_PERFORM_1261562_42(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        }

        /// <summary>The test's console output (file 8837, name length 9092) as StdOut.</summary>
        private void _MF_PERFORM_1261562_32(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            WriteCapturedOutput(ref _MF_LCDATA, 8837, 9092, 59);
        }

        /// <summary>The test's error output (file 9096, name length 9351) as StdErr.</summary>
        private void _MF_PERFORM_1261562_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            WriteCapturedOutput(ref _MF_LCDATA, 9096, 9351, 65);
        }

        /// <summary>
        /// Reads the captured file $MFURUN_OUTDIR/NAME through the second file (record at 0) and
        /// writes its lines, each ended by a line feed, as one element; a file that cannot be
        /// opened writes nothing.
        /// </summary>
        private void WriteCapturedOutput(ref _MF_LCTYPE_1 _MF_LCDATA, int nameField, int lengthField, int elementName)
        {
            byte[] ws = _MF_WSBLOCK;
            int row = _MF_LCDATA.cjt + CheckedSubscript(_MF_LCDATA.cka - 1, 1024) * 77336;
            int nameLength = Math.Min((int)Comp5.Load32bitU(_MF_LCDATA.cjs, row + lengthField, 4), 250);
            if (nameLength <= 0)
            {
                return;
            }
            Alphanumeric.InitBlock(ws, 391864, 32, 265);
            Alphanumeric.CopyBlock(ws, 391864, _MF_LITBLOCK, 0, 15);
            Alphanumeric.CopyBlock(ws, 391864 + 15, _MF_LCDATA.cjs, row + nameField, nameLength);
            ws[392384 + 28] = 0;
            Comp5.Store64bit(Reference.GetPointer64(ws, 391864, 0, this), ws, 392384 + 168);
            Comp5.Store64bit(Reference.GetPointer64(ws, 0, 0, this), ws, 392384 + 160);
            aoa(0, ref _MF_LCDATA);
            if (!aoe())
            {
                return;
            }
            Alphanumeric.InitBlock(ws, 264408, 32, 63488);
            int used = 0;
            while (true)
            {
                Alphanumeric.InitBlock(ws, 0, 32, 63488);
                aoa(245, ref _MF_LCDATA);
                if (ws[126984] != 48)
                {
                    break;
                }
                int lineLength = 63488;
                while (lineLength > 0 && ws[lineLength - 1] == 32)
                {
                    lineLength--;
                }
                lineLength = Math.Min(lineLength, 63488 - used - 1);
                if (lineLength < 0)
                {
                    break;
                }
                Buffer.BlockCopy(ws, 0, ws, 264408 + used, lineLength);
                used += lineLength;
                ws[264408 + used++] = 10;
            }
            aoa(128, ref _MF_LCDATA);
            if (used == 0)
            {
                return;
            }
            int xmlLength = 0;
            amz = 0;
            Alphanumeric.InitBlock(ws, 132080, 32, 63488);
            LoadXmlChecker().MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            LoadXmlChecker().MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, elementName, 6), new Reference(ws, 264408, used), new Reference(ws, 132080, 63488), ref xmlLength, 264, ref anb);
            amz = xmlLength;
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        }

        /// <summary>The file named at 130024 as a full path: its length at 131049 (two bytes, high first), the path from 131051.</summary>
        private void _MF_PERFORM_1261562_35(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int nameLength = 1024;
            while (nameLength > 0 && ws[130024 + nameLength - 1] == 32)
            {
                nameLength--;
            }
            string path = System.IO.Path.GetFullPath(System.Text.Encoding.ASCII.GetString(ws, 130024, nameLength));
            int length = Math.Min(path.Length, 1024 - 3);
            System.Text.Encoding.ASCII.GetBytes(path, 0, length, ws, 131051);
            ws[131049] = (byte)(length >> 8);
            ws[131050] = (byte)length;
        }

        /// <summary>The run's own results file (4461), when one is named, among the summary's result files.</summary>
        private void _MF_PERFORM_1261562_40(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 4461, _MF_LITBLOCK, 258, 255, 1) == 0)
            {
                return;
            }
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 334, ws, 132080, 27, 63488);
            amz = 27;
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 4461, ws, 130024, 255, 1024);
            _MF_PERFORM_1261562_35(ref _MF_LCDATA);
            Alphanumeric.InitBlock(ws, 263384, 32, 1024);
            Alphanumeric.MoveAlphaToAlpha(ws, 131051, ws, 263384, (ws[131049] << 8) + ws[131050], 1024);
            _MF_PERFORM_1261562_36(ref _MF_LCDATA);
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }
    }
}
