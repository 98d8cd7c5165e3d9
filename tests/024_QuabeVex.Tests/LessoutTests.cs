/*
 * Drives LESSOUTA by name in three calls: request 1 opens the print file named by the text,
 * request 2 writes the text as a line, request 3 closes it. Each call passes a two-byte request
 * code, a two-byte length and ASCII text.
 */
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>LESSOUTA: open, write and close of its print file, CALLed by name through a run unit.</summary>
    public class LessoutTests
    {
        private static object[] Request(int request, string text)
        {
            return new object[] { new Reference(new byte[] { 0, (byte)request }), new Reference(new byte[] { 0, (byte)text.Length }), new Reference(Encoding.ASCII.GetBytes(text)) };
        }

        [Fact]
        public void TheLineIsWrittenToThePrintFile()
        {
            typeof(LESSOUTA).Assembly.GetTypes();
            // Deleting first keeps a file from an earlier run out of the check; the contents are
            // read only after the session has ended.
            File.Delete("PRTOUT");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                session.Execute("LESSOUTA", Request(1, "PRTOUT"));
                session.Execute("LESSOUTA", Request(2, "HELLO"));
                session.Execute("LESSOUTA", Request(3, " "));
            }
            Assert.Equal("HELLO" + System.Environment.NewLine, File.ReadAllText("PRTOUT"));
            File.Delete("PRTOUT");
        }
    }
}
