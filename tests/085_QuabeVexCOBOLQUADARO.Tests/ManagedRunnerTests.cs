using System;
using System.Text;
using QuabeVex.COBOL.QUADARO;
using QuabeVex.COBOL.QUADARO.Ide;
using QuabeVex.COBOL.RuntimeServices;
using Xunit;

// Job: the managed runner reports a .NET test's result through QUADARO_MANAGED_RUNNER; the test's
// entry in the results area takes its state and message, and an entry marked crashed keeps its own.
public class ManagedRunnerTests
{
    [Theory]
    [InlineData((byte)'1', (byte)'3', "expected 2 got 3")]
    [InlineData((byte)'4', (byte)' ', "")]
    public void ManagedRunner_StoresTheResultInTheTestsEntry(byte activeBefore, byte expectedState, string expectedMessage)
    {
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            var program = (quadaro_man_test_result)runUnit.GetInstance(typeof(quadaro_man_test_result), true);
            var area = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, program);
            byte[] b = area.Bytes;
            int row = area.Index + 77336;
            b[row + 8571] = (byte)' ';
            b[row + 8572] = activeBefore;
            var result = new MFUTestResult("AddsTwo", MFURunState.Failed, MFUActiveState.Completed, 0, "", "", "", 12.5, "expected 2 got 3", "");
            Assert.Equal(0, program.QUADARO_MANAGED_RUNNER(result, 2));
            Assert.Equal(expectedState, b[row + 8571]);
            Assert.Equal(expectedMessage, Encoding.ASCII.GetString(b, row + 84245, BitConverter.ToInt32(b, row + 84570)));
        }
    }
}
