/*
 * Calls the three test-case entry points inside a run unit and checks the external areas they use,
 * each found by name and size through a quadaro_init instance.
 */
using System;
using System.Text;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

// Job: a test program CALLs MFU-GET-TESTCASE, MFU-SET-TESTCASE-DESCRIPTION and MFU-SET-TESTCASE-RETC;
// they read and write the shared test-case name, description and globals areas.
public class InitApiTests
{
    [Fact]
    public void TestProgramReadsItsNameAndSetsDescriptionAndReturnCode()
    {
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            var program = (QuabeVex.COBOL.Program.IObjectControl)runUnit.GetInstance(typeof(QuabeVex.COBOL.QUADARO.@internal.quadaro_init), true);
            var name = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-MD-TESTCASE", 31, program);
            // The name is padded with spaces to fill all 31 bytes. MFU_GET_TESTCASE copies it into
            // target, which is compared after trimming.
            Encoding.ASCII.GetBytes("MFUT-ADD".PadRight(31)).CopyTo(name.Bytes, name.Index);
            Alphanumeric target = new Alphanumeric(31, "");
            Assert.Equal(0, runUnit.Call("MFU_GET_TESTCASE", target.Reference));
            Assert.Equal("MFUT-ADD", Encoding.ASCII.GetString(target.Bytes, target.Offset, 31).TrimEnd());

            Assert.Equal(0, runUnit.Call("MFU_SET_TESTCASE_DESCRIPTION", new Alphanumeric(128, "adds two numbers").Reference));
            var description = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-MD-TESTCASE-DESCRIPTION", 128, program);
            Assert.Equal("adds two numbers", Encoding.ASCII.GetString(description.Bytes, description.Index, 128).TrimEnd());

            // The return code 12 is read back as a 32-bit integer at offset 2694 of MFU-GLOBALS.
            Assert.Equal(0, runUnit.Call("MFU_SET_TESTCASE_RETC", 12));
            var globals = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBALS", 268318, program);
            Assert.Equal(12, BitConverter.ToInt32(globals.Bytes, globals.Index + 2694));
        }
    }
}
