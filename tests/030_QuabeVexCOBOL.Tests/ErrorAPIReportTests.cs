/*
 * Checks how CBL_ERROR_API_REPORT turns an API return code into a runtime error. Inside an entered
 * session each code shown makes the call throw COBOLRuntimeException, and the test compares that
 * exception's ErrorNumber.
 */
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class ErrorAPIReportTests
    {
        /// <summary>
        /// Returns the error number raised for the given code. A four-byte reason text is passed,
        /// and a fresh session is entered for each call.
        /// </summary>
        private static int RaisedError(int returnCode)
        {
            byte[] reason = Encoding.ASCII.GetBytes("why ");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
                return Assert.Throws<COBOLRuntimeException>(() => ErrorAPIReport.CBL_ERROR_API_REPORT(returnCode, new Reference(reason, 0, reason.Length))).ErrorNumber;
        }

        [Fact]
        public void ThreadingCodesMapToTheirRuntimeErrors()
        {
            Assert.Equal(173, RaisedError(1011)); // program not found
            Assert.Equal(1014, RaisedError(1014)); // deadlock: past the map, raised unchanged
        }
    }
}
