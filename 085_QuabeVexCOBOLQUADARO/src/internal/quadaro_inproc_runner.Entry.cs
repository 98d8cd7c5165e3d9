using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The parts of quadaro_inproc_runner that were missing: the program's entry, the run of one test
    /// (_10, performed by _9) and the call of the test entry point (_24, also performed per data row
    /// by _25), and the literal pool.
    /// The entry takes the two areas that its per-call data names: the run's options (the 8566-byte
    /// header of MFU-TEST-RESULTS, with the running test's number at 8470) and the test's own 77336-byte
    /// entry (name at 23, its length at 103, run state at 5, active state at 6, time taken at 76632).
    /// quadaro_runner passes both, as it received them from quadaro.
    /// The pool: 0 (40 bytes) and 405 (46) are the two failure messages of _6 and _8; the hook-name
    /// prefixes (40, 260, 384, 385), the return-code picture (326, 329), the CODESET table (332) and
    /// the data-value codes (804-821) are not known from the repository and are blank.
    /// </summary>
    public partial class quadaro_inproc_runner
    {
        static quadaro_inproc_runner()
        {
            byte[] pool = new byte[822];
            Alphanumeric.InitBlock(pool, 0, 32, pool.Length);
            System.Text.Encoding.ASCII.GetBytes("The test entry point could not be found", 0, 39, pool, 0);
            System.Text.Encoding.ASCII.GetBytes("The test entry point ended with an exception", 0, 44, pool, 405);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_inproc_runner).TypeHandle);
        }

        [QuabeVex.COBOL.Info.Callable]
        public long _quadaro_inproc_runner(Reference l_addr_to_trr_options, Reference l_addr_to_trr_results)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread _MF_RUTHREAD = null;
            try
            {
                _MF_RUTHREAD = Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUTHREAD, 4840);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                _MF_LCDATA.contextBytes = l_addr_to_trr_options.Bytes;
                _MF_LCDATA.contextIndex = l_addr_to_trr_options.Index;
                _MF_LCDATA.metadataBytes = l_addr_to_trr_results.Bytes;
                _MF_LCDATA.metadataIndex = l_addr_to_trr_results.Index;
                _MF_PERFORM_1270235_9(ref _MF_LCDATA);
                _MF_LCDATA._MF_RETTEMP = callResult;
            }
            finally
            {
                Control.ProgramExit(_MF_RUTHREAD);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }

        /// <summary>
        /// Runs one test: the hooks before it, the test itself (once, or per data row (_25) when MFU-DD holds
        /// a data file's name, its length at 383), the hook after it; a test that recorded no outcome has passed.
        /// Then the test is marked completed, its return code and the ignored messages are reported
        /// and the time taken is stored.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_LCDATA.tempDouble1 = DateTime.Now.Ticks / 10000.0;
            // The start time (results 85084), which the reports show as the test's timestamp.
            Helper.MoveStringToAlpha(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 76518, 19, DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss"), this);
            _MF_PERFORM_1270235_21(ref _MF_LCDATA);
            _MF_PERFORM_1270235_18(ref _MF_LCDATA);
            _MF_PERFORM_1270235_23(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_LCDATA.ddBytes, _MF_LCDATA.ddIndex + 383, 4) == 0)
            {
                _MF_PERFORM_1270235_24(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_1270235_25(ref _MF_LCDATA);
            }
            _MF_PERFORM_1270235_26(ref _MF_LCDATA);
            // No outcome recorded by the test (still '1', as the entry was set up, or blank): passed.
            if (_MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 5] == 49 || _MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 5] == 32)
            {
                _MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 5] = 50;
            }
            _MF_PERFORM_1270235_7(ref _MF_LCDATA);
            _MF_PERFORM_1270235_14(ref _MF_LCDATA);
            // The failure text of a test that is expected to fail (results 85206) is shown as ignored.
            if (_MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 76640] == 121)
            {
                _MF_PERFORM_1270235_4(ref _MF_LCDATA);
            }
            _MF_LCDATA.tempDouble2 = DateTime.Now.Ticks / 10000.0;
            BigDecimal.StoreDouble(_MF_LCDATA.tempDouble2 - _MF_LCDATA.tempDouble1, _MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 76632);
        }

        /// <summary>
        /// Calls the test entry point named in the test's entry. Its return code is kept at 67227
        /// (8 bytes, binary), where _14 reports it. A test program or entry point that cannot be found
        /// fails the test with the first message (_6); an exception out of the test fails it with the
        /// second (_8). An interrupt from the timeout guard is left to the guard's thread.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            string entryName = Helper.MoveAlphaToString(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 23, (int)Comp5.Load32bitU(_MF_LCDATA.metadataBytes, _MF_LCDATA.metadataIndex + 103, 4), this);
            _MF_LCDATA.tempUlong = 0;
            try
            {
                callResult = Control.Call(0, entryName, new object[0], this);
                _MF_LCDATA.tempUlong = (ulong)callResult;
            }
            catch (COBOLProgramNotFound)
            {
                _MF_PERFORM_1270235_6(ref _MF_LCDATA);
            }
            catch (COBOLRuntimeException e) when (e.ErrorNumber == 173)
            {
                _MF_PERFORM_1270235_6(ref _MF_LCDATA);
            }
            catch (Exception e) when (!(e is System.Threading.ThreadInterruptedException || e is System.Threading.ThreadAbortException))
            {
                _MF_PERFORM_1270235_8(ref _MF_LCDATA);
            }
            for (int i = 7; i >= 0; i--)
            {
                _MF_LCDATA.metadataBytes[_MF_LCDATA.metadataIndex + 67227 + i] = (byte)(_MF_LCDATA.tempUlong >> (8 * (7 - i)));
            }
        }
    }
}
