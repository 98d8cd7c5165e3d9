/*
 * Turns a saved results file into MFUTestResult objects. quadaro_nat2res_OP puts the file name in
 * working storage, has quadaro_stateman load the state into the external MFU-TEST-RESULTS area,
 * then reads the test-case count at offset 8466 and walks that many 77336-byte rows. In each row
 * the character at 8571 selects the run state and the one at 8572 the active state; the private
 * helpers each test one of these for a row index and throw COBOLSubscriptOverflowException outside
 * 0 to 1023. Working storage is set up on the first call per instance and again after _MF_CANCEL.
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
    public class quadaro_nat2res : IObjectControl
    {
        private int qq_first_busy_idx;

        private int qq_busy_idx;

        private int hw_xmlnum;

        /// <summary>
        /// Loop index over the rows; after a full pass it holds the row count until the next call
        /// or initialisation.
        /// </summary>
        private int curr_tstsuite_idx;

        private uint curr_scenar_num;

        private int last_xmlnode_idx;

        /// <summary>
        /// Status code from quadaro_load_state; anything but 0 aborts the call with the code in the
        /// exception message.
        /// </summary>
        internal long quadaro_nat2res_result;

        /// <summary>
        /// Caches the quadaro_stateman instance from Control.Load, so only the first call on an
        /// instance loads it.
        /// </summary>
        protected internal IObjectControl _MF_CIPTR_1;

        protected internal IObjectControl _MF_CIPTR_2;

        protected internal IObjectControl _MF_CIPTR_3;

        /// <summary>
        /// 0 until first initialisation and 1 afterwards; _MF_CANCEL sets it back to 0.
        /// </summary>
        private int _MF_FIRST_TIME_1 = 0;

        /// <summary>
        /// 1648 bytes, space-filled on first initialisation; the first 255 hold the results file
        /// name passed to quadaro_stateman.
        /// </summary>
        private byte[] _MF_WSBLOCK;

        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>Provides generic access to the associated ObjectControl instance.</summary>
        public virtual ObjectControl _MF_CONTROL
        {
            get;
            set;
        }

        /// <summary>
        /// Tests the run-status character of row _MF_SUB_1, at area offset 8571 + index × 77336,
        /// for '2' (byte 50); for index 2 that is byte 163243 past the area start. This one maps to
        /// Passed.
        /// </summary>
        [SpecialName]
        private bool _MF_TEST_ddPC(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN part-xmlnode-type (IDX-CHAR : 1) = '2' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8571 + _MF_SUB_1 * 77336] == 50;
        }

        /// <summary>
        /// Same byte as _MF_TEST_ddPC, tested for '3' (51), which maps to Failed.
        /// </summary>
        [SpecialName]
        private bool _MF_TEST_ddPC1(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN part-xmlnode-type (IDX-CHAR : 1) = '3' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8571 + _MF_SUB_1 * 77336] == 51;
        }

        /// <summary>
        /// Same byte tested for '6' (54), which maps to Inconclusive.
        /// </summary>
        [SpecialName]
        private bool _MF_TEST_ddPC2(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* IF part-xmlnode-type (IDX-CHAR : 1) = '6' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8571 + _MF_SUB_1 * 77336] == 54;
        }

        /// <summary>
        /// The step_endofdat helpers read the byte right after the run status, at 8572 + index ×
        /// 77336, and test it for '1' to '6'; this one, for '1', maps to Running.
        /// </summary>
        [SpecialName]
        private bool step_endofdat_ddPC0(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN '1' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8572 + _MF_SUB_1 * 77336] == 49;
        }

        [SpecialName]
        private bool step_endofdat_ddPC(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN '2' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8572 + _MF_SUB_1 * 77336] == 50;
        }

        [SpecialName]
        private bool step_endofdat_ddPC1(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN '3' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8572 + _MF_SUB_1 * 77336] == 51;
        }

        [SpecialName]
        private bool step_endofdat_ddPC2(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN '4' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8572 + _MF_SUB_1 * 77336] == 52;
        }

        [SpecialName]
        private bool step_endofdat_ddPC3(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN '5' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8572 + _MF_SUB_1 * 77336] == 53;
        }

        [SpecialName]
        private bool step_endofdat_ddPC4(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            /* WHEN '6' */
            if (_MF_SUB_1 >= 1024 || _MF_SUB_1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }

            return _MF_ADDR[_MF_ADDO + 8572 + _MF_SUB_1 * 77336] == 54;
        }

        /// <summary>
        /// Loads a results file (the state file quadaro_save_state writes) into the shared
        /// MFU-TEST-RESULTS area through quadaro_stateman and returns the result of each test, keyed
        /// by test name. A file that cannot be loaded raises QuadaRoInternalException.
        /// </summary>
        [Callable]
        public System.Collections.Generic.IDictionary<string, MFUTestResult> quadaro_nat2res_OP(string tcFilename)
        {
            System.Collections.Generic.IDictionary<string, MFUTestResult> ret_val_1;
            RunUnitThread protect = default;
            try
            {
                // Every exit, including the exception for an unreadable file, goes through the
                // ProgramExit in finally.
                protect = Control.ProgramEnter(this);
                // Runs before the file name is moved in, so the first-time space fill cannot
                // overwrite it.
                _MF_INITDAT_00133FFA();
                byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
                // Resolves the area by the same name the fixture readers fill, so both sides use
                // the same offsets.
                Reference results = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
                quadaro_stateman stateman = (quadaro_stateman)(_MF_CIPTR_1 = _MF_CIPTR_1 ?? Control.Load(typeof(quadaro_stateman).TypeHandle, this));
                Helper.MoveStringToAlpha(_MF_WSBLOCK, 0, 255, tcFilename, this);
                // Passes the 255-byte name field and 0; only the returned code is checked before
                // the area is read.
                this.quadaro_nat2res_result = stateman.quadaro_load_state(new Reference(_MF_WSBLOCK, 0, 255), 0);
                if (this.quadaro_nat2res_result != 0)
                {
                    throw new QuadaRoInternalException("Unable to read results file " + tcFilename + " (" + this.quadaro_nat2res_result + ")");
                }
                byte[] data = results.Bytes;
                int area = results.Index;
                ret_val_1 = new System.Collections.Generic.Dictionary<string, MFUTestResult>();
                // Unsigned 4-byte count at 8466, the field the fixture readers set to 0 before
                // parsing; a count of zero gives an empty dictionary.
                uint count = Comp5.Load32bitU(data, area + 8466, 4);
                for (curr_tstsuite_idx = 0; curr_tstsuite_idx < count; curr_tstsuite_idx++)
                {
                    // Row base for the direct reads below; the helpers compute the same address
                    // themselves from area and index.
                    int row = area + curr_tstsuite_idx * 77336;
                    // Entries flagged 'y' at 8576 are not tests (see quadaro_nm_addtc).
                    if (data[row + 8576] == 121)
                    {
                        continue;
                    }
                    // Stays NeitherPassedOrFailed when the status is none of '2', '3', '6', '4' or
                    // '5', for example a space.
                    MFURunState runState = MFURunState.NeitherPassedOrFailed;
                    if (_MF_TEST_ddPC(data, area, curr_tstsuite_idx))
                    {
                        runState = MFURunState.Passed;
                    }
                    else if (_MF_TEST_ddPC1(data, area, curr_tstsuite_idx))
                    {
                        runState = MFURunState.Failed;
                    }
                    else if (_MF_TEST_ddPC2(data, area, curr_tstsuite_idx))
                    {
                        runState = MFURunState.Inconclusive;
                    }
                    else if (data[row + 8571] == 52)
                    {
                        runState = MFURunState.Aborted;
                    }
                    else if (data[row + 8571] == 53)
                    {
                        runState = MFURunState.Errored;
                    }
                    // Stays Prepared when the byte at 8572 is none of '1' to '6'.
                    MFUActiveState activeState = MFUActiveState.Prepared;
                    if (step_endofdat_ddPC0(data, area, curr_tstsuite_idx))
                    {
                        activeState = MFUActiveState.Running;
                    }
                    else if (step_endofdat_ddPC(data, area, curr_tstsuite_idx))
                    {
                        activeState = MFUActiveState.Completed;
                    }
                    else if (step_endofdat_ddPC1(data, area, curr_tstsuite_idx))
                    {
                        activeState = MFUActiveState.Skipped;
                    }
                    else if (step_endofdat_ddPC2(data, area, curr_tstsuite_idx))
                    {
                        activeState = MFUActiveState.Crashed;
                    }
                    else if (step_endofdat_ddPC3(data, area, curr_tstsuite_idx))
                    {
                        activeState = MFUActiveState.Missing;
                    }
                    else if (step_endofdat_ddPC4(data, area, curr_tstsuite_idx))
                    {
                        activeState = MFUActiveState.NotRun;
                    }
                    // Name text starts at 8589 with its length held as a 4-byte value at 8669; it
                    // becomes the dictionary key, so a later row with the same name replaces an
                    // earlier one.
                    string name = Helper.MoveAlphaToString(data, row + 8589, (int)Comp5.Load32bitU(data, row + 8669, 4), this);
                    // The message text (325 bytes at 84245, its length at 84570) is the failure
                    // message of a failed or inconclusive test and the error message of an
                    // aborted or errored one.
                    string message = Helper.MoveAlphaToString(data, row + 84245, (int)Comp5.Load32bitU(data, row + 84570, 4), this);
                    // The single message field is routed by run state: Failed and Inconclusive get
                    // it as failure text, Aborted and Errored as error text, and every other state
                    // gets empty strings for both.
                    bool isError = runState == MFURunState.Aborted || runState == MFURunState.Errored;
                    bool isFailure = runState == MFURunState.Failed || runState == MFURunState.Inconclusive;
                    // The two fixed 255-byte fields are trimmed of trailing spaces, the field at
                    // 9355 uses the length stored at 9610, and the value at 85198 is read as a
                    // double; -1 is passed as a fixed value.
                    ret_val_1[name] = new MFUTestResult(name, runState, activeState, -1L,
                        Helper.MoveAlphaToString(data, row + 84574, 255, this).TrimEnd(),
                        Helper.MoveAlphaToString(data, row + 84829, 255, this).TrimEnd(),
                        Helper.MoveAlphaToString(data, row + 9355, (int)Comp5.Load32bitU(data, row + 9610, 4), this),
                        BigDecimal.LoadDouble(data, row + 85198),
                        isFailure ? message : "", isError ? message : "");
                }
            }
            finally
            {
                Control.ProgramExit(protect);
            }

            // Returned only after ProgramExit has run.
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
                // Fills all 1648 bytes with spaces (32) and zeroes the counters and result, once
                // per initialisation cycle.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 1648);
                qq_first_busy_idx = 0;
                qq_busy_idx = 0;
                hw_xmlnum = 0;
                curr_tstsuite_idx = 0;
                curr_scenar_num = 0u;
                last_xmlnode_idx = 0;
                /* MOVE 0 TO quadaro_nat2res-result */
                this.quadaro_nat2res_result = 0L;
            }
        }

        /// <summary>
        /// Resets the first-time flag so the next call space-fills working storage and zeroes the
        /// counters again.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public quadaro_nat2res()
        {
            this._MF_FIRST_TIME_1 = 0;
            // Allocated at the size that initialisation fills.
            _MF_WSBLOCK = new byte[1648];
        }

        static quadaro_nat2res()
        {
            // Registers the type with Control once, before any instance or call.
            Control.Init(typeof(quadaro_nat2res).TypeHandle);
        }
    }
}
