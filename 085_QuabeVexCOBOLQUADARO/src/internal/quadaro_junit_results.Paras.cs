using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    // The paragraphs and the literal pool of the JUnit writer that the class calls and reads, and
    // that are written nowhere else.
    public partial class quadaro_junit_results
    {
        /// <summary>
        /// One report per suite (detail mode): for each suite in the table at 79200630, its tests are
        /// totalled (_6), and one file TEST-suite.xml is written with the suite header and each of
        /// its tests, which are then marked as reported.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            uint suites = Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 79200630, 4);
            uint tests = Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 8466, 4);
            for (_MF_LCDATA.suiteNumber = 1; _MF_LCDATA.suiteNumber <= suites; _MF_LCDATA.suiteNumber++)
            {
                _MF_PERFORM_1261562_6(ref _MF_LCDATA);
                int first = 0;
                for (testIndex = 1; testIndex <= tests && first == 0; testIndex++)
                {
                    if (Comp5.Load32bitU(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 8757), 4) == _MF_LCDATA.suiteNumber)
                    {
                        first = testIndex;
                    }
                }

                if (first == 0)
                {
                    continue;
                }

                testIndex = first;
                int suiteName = SuiteField(ref _MF_LCDATA, 79200634);
                int suiteNameLength = (int)Comp5.Load32bitU(_MF_LCDATA.resultData, SuiteField(ref _MF_LCDATA, 79200714), 4);
                Alphanumeric.InitBlock(WS_BLOCK, 194760, (byte)32, 265);
                int position = Append(WS_BLOCK, 194760, 0, _MF_LITBLOCK, 39, 15);
                position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 54, 5);
                position = Append(WS_BLOCK, 194760, position, _MF_LCDATA.resultData, suiteName, Math.Min(255 - position, suiteNameLength));
                Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 60, 5);
                _MF_PERFORM_1261562_15(ref _MF_LCDATA);
                _MF_PERFORM_1261562_7(ref _MF_LCDATA);
                for (testIndex = first; testIndex <= tests; testIndex++)
                {
                    if (Comp5.Load32bitU(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 8757), 4) == _MF_LCDATA.suiteNumber
                        && !IsExcluded(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
                    {
                        _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                        _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 85208), _MF_LITBLOCK, 3, 2);
                    }
                }

                _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// One report for the whole run (single result mode): the totals of all tests (_14), one
        /// file TEST-package.xml with the run's header, and each test not excluded.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            ref byte[] WS_BLOCK = ref _MF_WSBLOCK;
            uint tests = Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 8466, 4);
            if (tests == 0)
            {
                return;
            }

            _MF_PERFORM_1261562_14(ref _MF_LCDATA);
            Display.Store32bitUU(tests % 1000, WS_BLOCK, 127112, 3);
            packageLength = Comp5.Load32bitU(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6670, 4);
            System.Buffer.BlockCopy(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset + 6542, WS_BLOCK, 192568, 128);
            Alphanumeric.InitBlock(WS_BLOCK, 128952, (byte)32, 128);
            System.Buffer.BlockCopy(WS_BLOCK, 192568, WS_BLOCK, 128952, 128);
            nameLength = (int)packageLength;
            Alphanumeric.InitBlock(WS_BLOCK, 194760, (byte)32, 265);
            int position = Append(WS_BLOCK, 194760, 0, _MF_LITBLOCK, 39, 15);
            position = Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 54, 5);
            position = Append(WS_BLOCK, 194760, position, WS_BLOCK, 192568, Math.Min(128, (int)packageLength));
            Append(WS_BLOCK, 194760, position, _MF_LITBLOCK, 60, 5);
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            testIndex = 1;
            _MF_PERFORM_1261562_7(ref _MF_LCDATA);
            for (testIndex = 1; testIndex <= tests; testIndex++)
            {
                if (!IsExcluded(_MF_LCDATA.resultData, _MF_LCDATA.resultOffset, testIndex - 1))
                {
                    System.Buffer.BlockCopy(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 8589), WS_BLOCK, 128872, 80);
                    _MF_PERFORM_1261562_8(ref _MF_LCDATA);
                    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(_MF_LCDATA.resultData, TestField(ref _MF_LCDATA, 85208), _MF_LITBLOCK, 3, 2);
                }
            }

            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
        }

        /// <summary>Opens the report named at 194760 for output (_3) and writes the XML declaration (_5).</summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1261562_3(ref _MF_LCDATA);
            _MF_PERFORM_1261562_5(ref _MF_LCDATA);
        }

        /// <summary>
        /// Makes the record at 63496 fit for the character data it is written into: control bytes
        /// other than tab, which XML does not allow, become spaces.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] record = _MF_WSBLOCK;
            for (int i = 63496; i < 63496 + 63488; i++)
            {
                if (record[i] < 32 && record[i] != 9)
                {
                    record[i] = 32;
                }
            }
        }

        /// <summary>
        /// The attachment path of the captured file named at 192704 (up to its first space): its full
        /// path, with its length as two big-endian bytes at 193729 and the text at 193731.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_1261562_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            string name = System.Text.Encoding.ASCII.GetString(ws, 192704, LengthToSpace(ws, 192704, 1024));
            string path = System.IO.Path.GetFullPath(name);
            int length = Math.Min(path.Length, 1024 - 3);
            System.Text.Encoding.ASCII.GetBytes(path, 0, length, ws, 193731);
            ws[193729] = (byte)(length >> 8);
            ws[193730] = (byte)length;
        }

        /// <summary>
        /// The literal pool, at the offsets its readers use. The file names are
        /// "$MFURUN_OUTDIR/" + "TEST-" + name + ".xml"; the XML texts are the JUnit elements and
        /// attributes in the order the writers join them; 469 is the edit descriptor of the time
        /// (9(33).9(4)), 474 its decimal point and comma; 654 the good file status; 656 the style
        /// code (managed class) of a test whose class is its suite; 658 the line-sequential FCD.
        /// </summary>
        static quadaro_junit_results()
        {
            byte[] pool = new byte[658 + 216];
            for (int i = 0; i < 658; i++)
            {
                pool[i] = 32;
            }

            Put(pool, 0, "001");
            Put(pool, 3, "yy");
            Put(pool, 39, "$MFURUN_OUTDIR/");
            Put(pool, 54, "TEST-");
            Put(pool, 59, ".");
            Put(pool, 60, ".xml ");
            Put(pool, 65, "000");
            Put(pool, 68, "<!-- no output file -->  ");
            Put(pool, 93, " <system-out><![CDATA[");
            Put(pool, 115, "]]></system-out>");
            Put(pool, 131, " <system-err><![CDATA[");
            Put(pool, 153, "]]></system-err>");
            Put(pool, 169, "</testsuite>");
            Put(pool, 181, " : ");
            Put(pool, 184, "<!-- no error file -->   ");
            Put(pool, 212, "[[ATTACHMENT|");
            Put(pool, 225, "]]");
            Put(pool, 227, "<system-out><![CDATA[");
            Put(pool, 248, "<!-- no output file -->  ");
            Put(pool, 274, " <skipped/>");
            Put(pool, 285, " <error type=\"error\" message=\"");
            Put(pool, 319, "\">");
            Put(pool, 321, "<![CDATA[");
            Put(pool, 330, "]]>");
            Put(pool, 333, " </error>");
            Put(pool, 342, " <failure message=\"");
            Put(pool, 361, "\" type=\"junit.framework.AssertionFailedError\">");
            Put(pool, 407, " </failure>");
            Put(pool, 418, " <testcase name=\"");
            Put(pool, 435, "\" ");
            Put(pool, 437, " classname=\"");
            Put(pool, 449, "\" time=\"");
            Put(pool, 457, " </testcase>");
            pool[469] = 0x4F; pool[470] = 0x4F; pool[471] = 0x40; pool[472] = 0xE0; pool[473] = 0x43;
            Put(pool, 474, ".,");
            Put(pool, 477, "<testsuite tests=\"");
            Put(pool, 495, "\" failures=\"");
            Put(pool, 507, "\" errors=\"");
            Put(pool, 517, "\" name=\"");
            Put(pool, 525, "\" hostname=\"");
            Put(pool, 537, "\" timestamp=\"");
            Put(pool, 550, "\" skipped=\"");
            Put(pool, 561, new string('0', 37));
            Put(pool, 598, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            Put(pool, 654, "00");
            Put(pool, 656, "MC");
            LineSequentialFcd(pool, 658, 63488);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_junit_results).TypeHandle);
        }

        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }

        /// <summary>
        /// An FCD3 (216 bytes) for a closed line-sequential file with 265-byte names and records of
        /// the given length.
        /// </summary>
        internal static void LineSequentialFcd(byte[] pool, int offset, int recordLength)
        {
            pool[offset + 3] = 216;
            pool[offset + 4] = 1;
            pool[offset + 7] = 128;
            pool[offset + 54] = 265 >> 8;
            pool[offset + 55] = 265 & 255;
            for (int i = 0; i < 4; i++)
            {
                pool[offset + 91 - i] = (byte)(recordLength >> (8 * i));
                pool[offset + 99 - i] = (byte)(recordLength >> (8 * i));
            }
        }
    }
}
