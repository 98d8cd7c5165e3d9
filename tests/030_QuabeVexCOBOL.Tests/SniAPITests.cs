/*
 * Checks that CBL_SNI_ACCEPT_JV looks up a job variable by name in the file named by VCJV. It
 * copies the variable's value into the caller's buffer, up to the length given in a four-byte
 * field written with Put4CompX.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class SniAPITests
    {
        [Fact]
        public void AcceptOfAJobVariableReadsItsValue()
        {
            // A record is the 7-byte name, one separator and 256 bytes of data.
            string path = Path.Combine(Path.GetTempPath(), "jv_" + Guid.NewGuid().ToString("N") + ".dat");
            // "JOBVAR1" fills the seven-byte name exactly, so the value starts after one separator
            // at offset 8. PadRight(264) fills the rest of the 256-byte data with spaces.
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes("JOBVAR1 HELLO".PadRight(264)));
            Environment.SetEnvironmentVariable("VCJV", path);
            Reference length = new Reference(4);
            length.Put4CompX(5u);
            Reference value = new Reference(5);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            try
            {
                using (session.Enter())
                    Assert.Equal(0, SniAPI.CBL_SNI_ACCEPT_JV(new Reference(Encoding.ASCII.GetBytes("JOBVAR1"), 0), length, value));
                // Only the five bytes named by the length field are compared.
                Assert.Equal("HELLO", Encoding.ASCII.GetString(value.Bytes, value.Index, 5));
            }
            finally
            {
                // The variable and file are removed even when the assertion fails, so no later
                // test reads this record.
                Environment.SetEnvironmentVariable("VCJV", null);
                File.Delete(path);
            }
        }
    }
}
