/*
 * Points the MFLE_CFG environment variable at a temporary two-record file, then calls br.MFLE_CFG
 * with functions 0, 2 and 1 in turn on one reader, which keeps its position between calls. Names
 * and records are exchanged in EBCDIC code page 37.
 */
using System.IO;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>MFLE_CFG, the LE configuration file reader.</summary>
    public class ConfigTests
    {
        private static readonly System.Text.Encoding Ebcdic = System.Text.Encoding.GetEncoding(37);

        [Fact]
        public void RecordsAreReadInOrderAndFoundByName()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "HEAP 1\nTRACE ON\n");
            System.Environment.SetEnvironmentVariable("MFLE_CFG", path);
            try
            {
                RuntimeSessionManager session = new RuntimeSessionManager(false);
                using (session.Enter())
                {
                    br reader = new br();
                    // The name is padded with spaces to 20 characters.
                    byte[] name = Ebcdic.GetBytes("TRACE               ");
                    byte[] record = new byte[256];
                    ushort function = 0, status = 0;
                    // Function 0 returns the first record, HEAP 1, even though the name given is
                    // TRACE.
                    reader.MFLE_CFG(ref function, new Reference(name), new Reference(record), ref status);
                    Assert.Equal(0, status);
                    Assert.Equal("HEAP 1", Ebcdic.GetString(record).TrimEnd(' ', '\0'));
                    // find (2) starts again at the first record
                    function = 2;
                    reader.MFLE_CFG(ref function, new Reference(name), new Reference(record), ref status);
                    Assert.Equal("TRACE ON", Ebcdic.GetString(record).TrimEnd(' ', '\0'));
                    // read-next (1) after the last record gives status 9
                    function = 1;
                    reader.MFLE_CFG(ref function, new Reference(name), new Reference(record), ref status);
                    Assert.Equal(9, status);
                }
            }
            finally
            {
                // The variable is process-wide, so it is cleared even when an assertion fails.
                System.Environment.SetEnvironmentVariable("MFLE_CFG", null);
                File.Delete(path);
            }
        }
    }
}
