using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// quadaro_main's entry (068's launcher calls it) and its literal pool, which no file held.
    /// </summary>
    public partial class quadaro_main
    {
        static quadaro_main()
        {
            byte[] pool = new byte[125];
            Alphanumeric.InitBlock(pool, 0, 32, pool.Length);
            Array.Clear(pool, 14, 8);
            pool[22] = 34;
            System.Text.Encoding.ASCII.GetBytes("help ", 0, 5, pool, 45);
            System.Text.Encoding.ASCII.GetBytes(".dll.mfu.jcl.gnt.int", 0, 20, pool, 105);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_main).TypeHandle);
        }

        /// <summary>
        /// The program's main entry (the _PROG form, as C# cannot name a method after its class;
        /// 068's quadaro_manmain.b calls it). Runs the test programs named on the command line: the options (arguments that start with
        /// '-' or '@') and one test program at a time go to quadaro_cmdline (mx), then quadaro.aay
        /// runs that program's tests. Returns the highest return code of the runs.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable]
        public long _quadaro_main()
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 9488);
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);
                returnCode = 0;
                ((quadaro_nls)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(quadaro_nls).TypeHandle, this)))).quadaro_uni2ascii();
                ((quadaro_init)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(quadaro_init).TypeHandle, this)))).beu(0u);
                SetUpRun(ref _MF_LCDATA);
                _MF_PERFORM_1261562_1(ref _MF_LCDATA);
                _MF_PERFORM_1261562_2(ref _MF_LCDATA);
                _MF_PERFORM_1261562_0(ref _MF_LCDATA);
                if (testCount == 0)
                {
                    ConsoleIO.WriteLine(NlsText(ref _MF_LCDATA, 72) + ": " + NlsText(ref _MF_LCDATA, 5));
                    returnCode = 1;
                }
                quadaro_cmdline commandLine = (quadaro_cmdline)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(quadaro_cmdline).TypeHandle, this)));
                quadaro runner = (quadaro)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(quadaro).TypeHandle, this)));
                byte[] table = new byte[128 * 255];
                for (_MF_LCDATA.argLoopIndex = 1; _MF_LCDATA.argLoopIndex <= argCount; _MF_LCDATA.argLoopIndex++)
                {
                    byte first = _MF_WSBLOCK[(_MF_LCDATA.argLoopIndex - 1) * 255];
                    if (first == 0x2D || first == 0x40)
                    {
                        continue;
                    }
                    // The options, then this test program, as one argument table.
                    int slots = 0;
                    for (int argument = 1; argument <= argCount; argument++)
                    {
                        byte start = _MF_WSBLOCK[(argument - 1) * 255];
                        if (start == 0x2D || start == 0x40 || argument == _MF_LCDATA.argLoopIndex)
                        {
                            Buffer.BlockCopy(_MF_WSBLOCK, (argument - 1) * 255, table, slots++ * 255, 255);
                        }
                    }
                    ClearFixture(ref _MF_LCDATA);
                    long result = commandLine.mx(new Reference(table, 0, slots * 255, -1744830464), slots, 255);
                    if (result == 0)
                    {
                        result = commandLine.quadaro_initevhandlers();
                    }
                    if (result == 0)
                    {
                        result = runner.aay(new Reference(_MF_WSBLOCK, 32896, 8192, -1744830464), 0);
                    }
                    returnCode = Math.Max(returnCode, result);
                }
                _MF_LCDATA._MF_RETTEMP = returnCode;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// The run-wide part of MFU-TEST-RESULTS that the readers check or print: the layout
        /// version and header size (as quadaro_stateman checks them), the current directory (462,
        /// its length at 1486: the default results directory and the prefix taken off test names),
        /// the machine name (4971), the class prefix and package lengths (0) and the XML encoding of the reports (8014, 'u' = UTF-8).
        /// </summary>
        private void SetUpRun(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] results = _MF_LCDATA.testResultsData;
            int header = _MF_LCDATA.testResultsOffset;
            Comp5.Store32bit(4, results, header);
            Comp5.Store32bit(8566, results, header + 4);
            string directory = Environment.CurrentDirectory + "/";
            Helper.MoveStringToAlpha(results, header + 462, 1024, directory, this);
            Comp5.Store32bit(Math.Min(directory.Length, 1024), results, header + 1486);
            Helper.MoveStringToAlpha(results, header + 4971, 128, Environment.MachineName, this);
            results[header + 8014] = 117;
            Comp5.Store32bit(0, results, header + 7372);
            // No run-wide timeout (7071) and no interrupted test to resume (8486).
            Comp5.Store64bit(0L, results, header + 7071);
            Comp5.Store64bit(0L, results, header + 8486);
            // The timeout guard's poll interval in ms (8452, four digits).
            System.Text.Encoding.ASCII.GetBytes("0100", 0, 4, results, header + 8452);
            // No settings lists to show (7376, 7385, 7757).
            Alphanumeric.InitBlock(results, header + 7376, 32, 8);
            Alphanumeric.InitBlock(results, header + 7385, 32, 255);
            // The platform the report names ('l': UNIX).
            results[header + 7384] = Environment.OSVersion.Platform == PlatformID.Unix ? (byte)108 : (byte)32;
            Alphanumeric.InitBlock(results, header + 7757, 32, 255);
            // No class prefix (6410, its length at 6538) and no package name (6542, 6670).
            Comp5.Store32bit(0, results, header + 6538);
            Comp5.Store32bit(0, results, header + 6670);
        }

        /// <summary>Each test program starts with the fixture part of the header blank.</summary>
        private static void ClearFixture(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] results = _MF_LCDATA.testResultsData;
            int header = _MF_LCDATA.testResultsOffset;
            foreach (int field in new[] { 3692, 4461, 5099, 5609, 5872, 6132 })
            {
                Alphanumeric.InitBlock(results, header + field, 32, 255);
            }
            foreach (int field in new[] { 5864, 6127, 6387 })
            {
                Comp5.Store32bit(0, results, header + field);
            }
            results[header + 6409] = 32;
        }

        private static string NlsText(ref _MF_LCTYPE_1 _MF_LCDATA, int slot)
        {
            string text = Helper.MoveAlphaToString(_MF_LCDATA.nlsData, _MF_LCDATA.nlsOffset + slot * 80, 80);
            int end = text.IndexOf("   ", StringComparison.Ordinal);
            return end < 0 ? text.TrimEnd() : text.Substring(0, end);
        }
    }
}
