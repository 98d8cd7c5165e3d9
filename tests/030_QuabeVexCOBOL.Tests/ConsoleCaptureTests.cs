/*
 * Checks that console capture to files belongs to the run unit, not to the process. The init call
 * is made once, before any session is entered. Each of two sessions then opens its own output and
 * error files while entered, and the writes made during a session's turn go only to that session's
 * files, even when the sessions take turns. Each session closes its own capture while entered, and
 * only then are the files read back.
 */
using System.IO;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class ConsoleCaptureTests
    {
        [Fact]
        public void EachRunUnitCapturesOnlyItsOwnLine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "capture-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            RuntimeSessionManager a = new RuntimeSessionManager(false);
            RuntimeSessionManager b = new RuntimeSessionManager(false);
            ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTUREINIT();
            using (a.Enter())
            {
                ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTURE2FILE(Path.Combine(dir, "a.out"), Path.Combine(dir, "a.err"));
                ConsoleIO.Write("a1 ");
                ConsoleIO.WriteError("e1 ");
            }
            using (b.Enter())
            {
                ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTURE2FILE(Path.Combine(dir, "b.out"), Path.Combine(dir, "b.err"));
                ConsoleIO.WriteLine("b");
                ConsoleIO.WriteErrorLine("f");
                ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTURE2FILECLOSE();
            }
            // Session a is entered again after b has closed its files, so its capture, opened in
            // the first block, must still be open and take the second pair of writes.
            using (a.Enter())
            {
                ConsoleIO.WriteLine("a2");
                ConsoleIO.WriteErrorLine("e2");
                ConsoleCapture.CBL_DOTNET_CONSOLEIOCAPTURE2FILECLOSE();
            }
            Assert.Equal("b", File.ReadAllText(Path.Combine(dir, "b.out")).TrimEnd());
            Assert.Equal("f", File.ReadAllText(Path.Combine(dir, "b.err")).TrimEnd());
            // The text written before and after b's turn is joined in a's files, showing that none
            // of b's writes reached them and none of a's reached b's.
            Assert.Equal("a1 a2", File.ReadAllText(Path.Combine(dir, "a.out")).TrimEnd());
            Assert.Equal("e1 e2", File.ReadAllText(Path.Combine(dir, "a.err")).TrimEnd());
            Directory.Delete(dir, true);
        }
    }
}
