/*
 * Checks that CEEMOUT writes to the file named by MF_PIPI's MSGFILE option, and checks its
 * feedback for a destination it refuses. Strings travel as EBCDIC (code page 37) behind a two-byte
 * big-endian length whose high byte is left zero, so texts are at most 255 characters.
 */
using System.IO;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>CEEMOUT after MF_PIPI's set-up, in one run unit.</summary>
    public class MessageTests
    {
        private static readonly System.Text.Encoding Ebcdic = System.Text.Encoding.GetEncoding(37);

        private static Reference EbcdicVString(string text)
        {
            byte[] bytes = new byte[text.Length + 2];
            bytes[1] = (byte)text.Length;
            Ebcdic.GetBytes(text, 0, text.Length, bytes, 2);
            return new Reference(bytes);
        }

        private static void Run(System.Action<RuntimeSessionManager> calls)
        {
            typeof(CEEMOUT).Assembly.GetTypes();
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // MSGFILE(MSGOUT) names the file that the first test later reads as MSGOUT.
                session.Execute("MF_PIPI", new object[] { new Reference(new byte[] { 0, 2 }), EbcdicVString("MSGFILE(MSGOUT)"), new Reference(new byte[] { 0, 0 }), new Reference(new byte[2]) });
                calls(session);
            }
        }

        [Fact]
        public void TheMessageIsWrittenToTheMsgfileFile()
        {
            File.Delete("MSGOUT");
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                // Destination 2, a 4-byte big-endian field, writes to the message file; an
                // all-zero fc means success.
                session.Execute("CEEMOUT", new object[] { EbcdicVString("HELLO"), new Reference(new byte[] { 0, 0, 0, 2 }), fc });
                Assert.Equal(new byte[12], fc.Bytes);
                // a CANCEL closes the message file
                session.Cancel("CEEMOUT");
            });
            // StartsWith allows for whatever line ending follows the text; the file is read only
            // after the run unit has ended.
            Assert.StartsWith("HELLO", File.ReadAllText("MSGOUT"));
            File.Delete("MSGOUT");
        }

        [Fact]
        public void ABadDestinationGivesCee0E2()
        {
            Run(session =>
            {
                Reference fc = new Reference(new byte[12]);
                // Destination 7 is refused, and the whole 12-byte fc is compared, its last four
                // bytes zero.
                session.Execute("CEEMOUT", new object[] { EbcdicVString("HELLO"), new Reference(new byte[] { 0, 0, 0, 7 }), fc });
                // severity 3, message 450, facility CEE (EBCDIC)
                Assert.Equal(new byte[] { 0, 3, 0x01, 0xC2, 0x59, 0xC3, 0xC5, 0xC5, 0, 0, 0, 0 }, fc.Bytes);
            });
        }
    }
}
