/*
 * Calls MFU_ASSERT_FAIL inside a run unit after writing a running-test number into the
 * MFU-TEST-RESULTS area, then checks the state byte and the message kept in that area.
 */
using System;
using System.Text;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

// Job: a test program CALLs MFU-ASSERT-FAIL; the running test (number at 8470 of the results
// area) is marked failed and keeps the message.
public class ApiMsgTests
{
    [Theory]
    [InlineData(1L, 0, (byte)'3', "values differ")]
    [InlineData(0L, 1, (byte)' ', "")]
    public void AssertFail_FailsTheRunningTestWithItsMessage(long running, int expectedReturn, byte expectedState, string expectedMessage)
    {
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            var program = (QuabeVex.COBOL.Program.IObjectControl)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_api_msg), true);
            var area = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, program);
            byte[] b = area.Bytes;
            int i = area.Index;
            // A running number of 1 puts the state and message at the offsets that SetTest in
            // IdeApiTests uses for row 0. With 0, the call returns 1 and leaves the blank state
            // and a zero message length.
            BitConverter.GetBytes(running).CopyTo(b, i + 8470);
            b[i + 8571] = (byte)' ';
            Alphanumeric message = new Alphanumeric(13, "values differ");
            // The 13 passed with the reference equals the 13 characters of "values differ".
            Assert.Equal(expectedReturn, runUnit.Call("MFU_ASSERT_FAIL", message.Reference, 13));
            Assert.Equal(expectedState, b[i + 8571]);
            Assert.Equal(expectedMessage, Encoding.ASCII.GetString(b, i + 84245, BitConverter.ToInt32(b, i + 84570)));
        }
    }
}
