/*
 * Reads a .mfu file into a fixture for MFUDiscovery.GetFixtureFromMFUFile. One block of local
 * storage holds the null-terminated file name at 0, the readline handle at 255 and the line buffer
 * at 2599. The shared area's counts are zeroed first; then, only if quadaro_fh_open_readline
 * returns 0, each line is passed to quadaro_ini_conf_reader and the file is closed. The fixture is
 * built in both cases, with paths derived from the full path of the name, and test cases are added
 * only when the open succeeded.
 */
#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using IO = QuabeVex.COBOL.FileHandler;
    using QuabeVex.COBOL.QUADARO.Ide;
    
    [Settings(49155, 7172, 0)]
    [Charset("ASCII")]
    [Callable]
    public class quadaro_nm_getfixture : IObjectControl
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

        protected internal IObjectControl _MF_CIPTR_7;

        private int _MF_FIRST_TIME_1 = 0;

        /// <summary>
        /// 16 bytes of working storage, space-filled on first initialisation.
        /// </summary>
        private byte[] _MF_WSBLOCK;

        /// <summary>Provides generic access to the associated ObjectControl instance.</summary>
        public virtual ObjectControl _MF_CONTROL
        {
            get;
            set;
        }

        /// <summary>
        /// Same check as in quadaro_nm_getfixstream: byte 2898 of the area equal to '8' (56).
        /// </summary>
        [SpecialName]
        private bool _MF_TEST_ddPa(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 2898] == 56;
        }

        /// <summary>
        /// Reads a .mfu file into the shared MFU-TEST-RESULTS area, line by line through
        /// quadaro_fh_reader and quadaro_ini_conf_reader, and returns it as a fixture whose test
        /// cases quadaro_nm_addtc builds. A file that cannot be opened gives a fixture that is not
        /// valid and has no test cases.
        /// </summary>
        [Callable]
        public IMFUTestFixture quadaro_nm_getfixture_OP(string tcFilename, bool fromMFU)
        {
            IMFUTestFixture ret_val_1;
            RunUnitThread protect = default;
            try
            {
                protect = Control.ProgramEnter(this);
                // File name (255), readline handle block (2344) and line buffer (63488).
                byte[] buffer = Control.AllocateLocalStorage(protect, 66087);
                _MF_INITDAT_00133FFA();
                Reference results = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
                quadaro_fh_reader reader = (quadaro_fh_reader)(_MF_CIPTR_1 = _MF_CIPTR_1 ?? Control.Load(typeof(quadaro_fh_reader).TypeHandle, this));
                quadaro_ini_conf_reader conf = (quadaro_ini_conf_reader)(_MF_CIPTR_2 = _MF_CIPTR_2 ?? Control.Load(typeof(quadaro_ini_conf_reader).TypeHandle, this));
                quadaro_nm_addtc addtc = (quadaro_nm_addtc)(_MF_CIPTR_3 = _MF_CIPTR_3 ?? Control.Load(typeof(quadaro_nm_addtc).TypeHandle, this));
                // A new fixture starts with no test cases and no groups.
                Comp5.Store32bit(0, results.Bytes, results.Index + 8466);
                Comp5.Store32bit(0, results.Bytes, results.Index + 79200630);
                // The name is passed null-terminated: quadaro_fh_reader quotes a space-padded
                // name, and the runtime ends an unquoted name at its first space or null.
                Alphanumeric.InitBlock(buffer, 0, (byte)0, 255);
                // At most 254 characters are copied so the 255-byte field keeps at least one
                // trailing null; a 300-character name is passed as its first 254, while the path
                // functions below still use the full string.
                int nameLength = System.Math.Min(tcFilename.Length, 254);
                Helper.MoveStringToAlpha(buffer, 0, nameLength, tcFilename, this);
                // Any nonzero return from the open counts as failure, and the call then skips
                // parsing and closing.
                bool isValid = reader.quadaro_fh_open_readline(new Reference(buffer, 0, 255), nameLength, new Reference(buffer, 255, 2344)) == 0;
                if (isValid)
                {
                    conf.quadaro_ini_init(results);
                    // lineLength is passed by reference and overwritten with each line's length,
                    // so it is reset to the 63488-byte capacity after every line; the loop stops
                    // at the first nonzero return.
                    int lineLength = 63488;
                    while (reader.quadaro_fh_get_readline(new Reference(buffer, 255, 2344), new Reference(buffer, 2599, 63488), ref lineLength) == 0)
                    {
                        conf.quadaro_ini_readline(results, Helper.MoveAlphaToString(buffer, 2599, lineLength, this));
                        lineLength = 63488;
                    }
                    conf.quadaro_ini_end();
                    // Closed only on the path where the open succeeded.
                    reader.quadaro_fh_close_readline(new Reference(buffer, 255, 2344));
                }
                // GetFullPath resolves a relative name against the current directory; for
                // tests/a.mfu under /work this gives /work/tests/a.mfu, directory /work/tests and,
                // through ChangeExtension(null), base name /work/tests/a.
                string fullName = System.IO.Path.GetFullPath(tcFilename);
                string directory = System.IO.Path.GetDirectoryName(fullName);
                // The validity flag comes from the open result, and tcFilename is passed as given
                // rather than as the full path.
                MFUTestFixture fixture = new MFUTestFixture(fromMFU, "", directory, System.Environment.MachineName, System.IO.Path.ChangeExtension(fullName, null), null, isValid, _MF_TEST_ddPa(results.Bytes, results.Index), tcFilename, directory, 0, 0, 0, false, System.IO.Path.DirectorySeparatorChar == '/' ? OSPlatForm.Unix : OSPlatForm.Windows);
                if (isValid)
                {
                    fixture.ReplaceTestCases(addtc.list_of_imfutestcase_1(fixture));
                }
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
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            /* IF _MF_FIRST_TIME_1 = 0 */
            if (_MF_FIRST_TIME_1 == 0)
            {
                /* MOVE 1 TO _MF_FIRST_TIME_1 */
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 16);
                /* MOVE 0 TO quadaro_nm_getfixture-result */
                this.quadaro_nm_getfixture_result = 0L;
            }
        }

        /// <summary>
        /// Resets the flag so the next call space-fills working storage again.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public quadaro_nm_getfixture()
        {
            this._MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[16];
        }

        /// <summary>
        /// Registers the type with Control once, before first use.
        /// </summary>
        static quadaro_nm_getfixture()
        {
            Control.Init(typeof(quadaro_nm_getfixture).TypeHandle);
        }
    }
}
