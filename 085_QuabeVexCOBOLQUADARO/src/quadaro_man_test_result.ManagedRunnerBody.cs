using QuabeVex.COBOL.QUADARO.Ide;
namespace QuabeVex.COBOL.QUADARO
{
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;

    public partial class quadaro_man_test_result
    {
        /// <summary>
        /// The body of QUADARO_MANAGED_RUNNER: the managed runner hands in the result of one managed
        /// test and the test's number (1-based, the form of the running-test number at 8470), and
        /// the result is put into that test's 77336-byte entry of MFU-TEST-RESULTS, where the
        /// writers and quadaro_nat2res read it: the run state at 8571 and the active state at 8572
        /// as their digits, the failure or error message at 84245 (at most 325 bytes, its length
        /// at 84570) and the time taken at 85198. An entry already marked crashed ('4' at 8572)
        /// keeps what was recorded for it. A number outside
        /// 1..1024 raises the subscript overflow, as the entry's condition test does. Returns 0.
        /// </summary>
        [SpecialName]
        private long tz(MFUTestResult res, ulong argument)
        {
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_INITDAT_00133FFA();
                Reference results = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
                byte[] data = results.Bytes;
                int area = results.Index;
                int sub = (int)argument - 1;
                if (!IsResultEntryFlagFour(data, area, sub))
                {
                    int row = area + sub * 77336;
                    data[row + 8571] = (byte)('0' + (int)res.FinalState);
                    data[row + 8572] = (byte)('0' + (int)res.ActiveState);
                    string message = string.IsNullOrEmpty(res.FailureMessage) ? res.ErrorMessage ?? "" : res.FailureMessage;
                    int length = System.Math.Min(message.Length, 325);
                    Helper.MoveStringToAlpha(data, row + 84245, 325, message.Substring(0, length), this);
                    Comp5.Store32bit(length, data, row + 84570);
                    BigDecimal.StoreDouble(res.TimetakenInMS, data, row + 85198);
                }
                returnValue = 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
            return returnValue;
        }
    }
}
