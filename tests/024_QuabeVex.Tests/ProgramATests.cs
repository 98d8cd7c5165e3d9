/*
 * Calls MF_PIPI with an EBCDIC option string and checks the MF-LE-EXTERNAL record it fills: the
 * byte at offset 1 and the two-byte fields at offsets 642 and 714.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>Program a's entry MF_PIPI, which sets up the shared MF-LE-EXTERNAL record.</summary>
    public class ProgramATests
    {
        [Fact]
        public void MfPipiSetsUpTheLeRecordFromTheOptionString()
        {
            typeof(a).Assembly.GetTypes();
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] text = System.Text.Encoding.GetEncoding(37).GetBytes("ALL31(OFF) RPTSTG(ON)");
                // The options become a length-prefixed string: the second byte holds the text
                // length, the first stays zero, and the EBCDIC text follows from offset 2.
                byte[] options = new byte[text.Length + 2];
                options[1] = (byte)text.Length;
                text.CopyTo(options, 2);
                // caller status 2 (ALL31 defaults to ON), the options, no +24 text, no answer field
                session.Execute("MF_PIPI", new object[] { new Reference(new byte[] { 0, 2 }), new Reference(options), new Reference(new byte[] { 0, 0 }), new Reference(new byte[2]) });
                byte[] le = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, new a()).Bytes;
                Assert.Equal(232, le[1]);
                Assert.Equal(new byte[] { 0xF0, 0xF1 }, new[] { le[714], le[715] });
                Assert.Equal(new byte[] { 0xF8, 0xF0 }, new[] { le[642], le[643] });
            }
        }
    }
}
