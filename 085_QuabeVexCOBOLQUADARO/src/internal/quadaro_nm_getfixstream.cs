/*
 * Builds a fixture from a TextReader instead of a file. Each call zeroes the test-case and group
 * counts in the shared MFU-TEST-RESULTS area, passes every line to quadaro_ini_conf_reader between
 * quadaro_ini_init and quadaro_ini_end, then creates an MFUTestFixture rooted at the current
 * directory and fills it with the cases quadaro_nm_addtc lists. With no open step, the validity
 * argument is always true and the file-name arguments are empty strings.
 */
#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using IO = QuabeVex.COBOL.FileHandler;
    using QuabeVex.COBOL.QUADARO.Ide;

    /// <summary>
    /// Same layout as quadaro_nm_getfixture but with no working-storage block, so initialisation
    /// only sets the flag and clears the result.
    /// </summary>
    [Settings(49155, 7172, 0)]
    [Charset("ASCII")]
    [Callable]
    public class quadaro_nm_getfixstream : IObjectControl
    {
        /// <summary>
        /// Cleared on initialisation; this class does not set it otherwise.
        /// </summary>
        internal long quadaro_nm_getfixture_result;

        protected internal IObjectControl _MF_CIPTR_1;

        protected internal IObjectControl _MF_CIPTR_2;

        protected internal IObjectControl _MF_CIPTR_3;

        protected internal IObjectControl _MF_CIPTR_4;

        protected internal IObjectControl _MF_CIPTR_5;

        protected internal IObjectControl _MF_CIPTR_6;

        private int _MF_FIRST_TIME_1 = 0;

        /// <summary>Provides generic access to the associated ObjectControl instance.</summary>
        public virtual ObjectControl _MF_CONTROL
        {
            get;
            set;
        }

        /// <summary>
        /// True when the byte at area offset 2898 is '8' (56); the result is passed to the fixture
        /// right after the validity flag.
        /// </summary>
        [SpecialName]
        private bool _MF_TEST_ddPx(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 2898] == 56;
        }

        /// <summary>
        /// Reads .mfu text from the reader (which stays open) into the shared MFU-TEST-RESULTS area
        /// through quadaro_ini_conf_reader and returns it as a fixture whose test cases
        /// quadaro_nm_addtc builds.
        /// </summary>
        [Callable]
        public IMFUTestFixture quadaro_nm_getfixstream_OP(System.IO.TextReader stream)
        {
            IMFUTestFixture ret_val_1;
            RunUnitThread protect = default;
            try
            {
                protect = Control.ProgramEnter(this);
                _MF_INITDAT_00133FFA();
                Reference results = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
                // Both programs are loaded on the first call and cached in the _MF_CIPTR fields
                // for later calls on this instance.
                quadaro_ini_conf_reader conf = (quadaro_ini_conf_reader)(_MF_CIPTR_1 = _MF_CIPTR_1 ?? Control.Load(typeof(quadaro_ini_conf_reader).TypeHandle, this));
                quadaro_nm_addtc addtc = (quadaro_nm_addtc)(_MF_CIPTR_2 = _MF_CIPTR_2 ?? Control.Load(typeof(quadaro_nm_addtc).TypeHandle, this));
                // Offsets 8466 and 79200630 are reset before parsing so cases from an earlier
                // fixture in the shared area are not counted again.
                Comp5.Store32bit(0, results.Bytes, results.Index + 8466);
                Comp5.Store32bit(0, results.Bytes, results.Index + 79200630);
                conf.quadaro_ini_init(results);
                string line;
                // Reads until ReadLine returns null at end of stream; an empty reader still gets
                // the init and end calls.
                while ((line = stream.ReadLine()) != null)
                {
                    conf.quadaro_ini_readline(results, line);
                }
                conf.quadaro_ini_end();
                string directory = System.Environment.CurrentDirectory;
                // The platform is chosen from the path separator: '/' gives Unix, anything else
                // Windows.
                MFUTestFixture fixture = new MFUTestFixture(true, "", directory, System.Environment.MachineName, "", null, true, _MF_TEST_ddPx(results.Bytes, results.Index), "", directory, 0, 0, 0, false, System.IO.Path.DirectorySeparatorChar == '/' ? OSPlatForm.Unix : OSPlatForm.Windows);
                // The fixture is created first because quadaro_nm_addtc takes it as an argument
                // for the cases it builds.
                fixture.ReplaceTestCases(addtc.list_of_imfutestcase_1(fixture));
                ret_val_1 = fixture;
            }
            finally
            {
                Control.ProgramExit(protect);
            }

            return ret_val_1;
        }

        [SpecialName]
        private void _MF_INITDAT_00133FFA()
        {
            /* IF _MF_FIRST_TIME_1 = 0 */
            if (_MF_FIRST_TIME_1 == 0)
            {
                /* MOVE 1 TO _MF_FIRST_TIME_1 */
                _MF_FIRST_TIME_1 = 1;
                /* MOVE 0 TO quadaro_nm_getfixture-result */
                this.quadaro_nm_getfixture_result = 0L;
            }
        }

        /// <summary>
        /// Clears the flag without first testing it, which has the same effect as the tested form
        /// in the other programs.
        /// </summary>
        public void _MF_CANCEL()
        {
            this._MF_FIRST_TIME_1 = 0;
        }

        public quadaro_nm_getfixstream()
        {
            this._MF_FIRST_TIME_1 = 0;
        }

        static quadaro_nm_getfixstream()
        {
            Control.Init(typeof(quadaro_nm_getfixstream).TypeHandle);
        }
    }
}
