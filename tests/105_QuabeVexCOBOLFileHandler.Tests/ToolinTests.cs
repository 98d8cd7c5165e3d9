using System;
using System.IO;
using QuabeVex.COBOL.Runtime;
using Xunit;

// The TOOLIN run and MfjtoolTests name their files through the same process-wide DD_ variables.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class ToolinTests
    {
        static ToolinTests()
        {
            // The run unit finds programs in the loaded assemblies; the job-step resource manager
            // is the host's stand-in.
            GC.KeepAlive(typeof(mfjtool));
            GC.KeepAlive(typeof(GARDELIO));
            GC.KeepAlive(typeof(JesJobStep.JesJobStepResourceManager));
        }

        // TOOLIN's statements are listed on TOOLMSG while TO is written, each operator adding its
        // report; a statement that is no operator gives 12.
        [Fact]
        public void ToolinRunListsItsStatementsAndReports()
        {
            string dir = Path.Combine(Path.GetTempPath(), "toolin-tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string dd in new[] { "TOOLIN", "TOOLMSG", "INDD", "OUTDD" })
                Environment.SetEnvironmentVariable("DD_" + dd, Path.Combine(dir, dd.ToLowerInvariant() + ".txt"));
            File.WriteAllText(Path.Combine(dir, "indd.txt"), "B 1\nA 1\nB 2\n");
            File.WriteAllText(Path.Combine(dir, "toolin.txt"), "* COUNT AND SELECT\n  COUNT FROM(INDD)\n  SELECT FROM(INDD) TO(OUTDD) -\n    ON(1,1,CH) FIRST\n  BOGUS X\n");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Assert.Equal(12, session.Execute("mfjtool", new object[0]));
            }
            Assert.Equal("A 1\nB 1\n", File.ReadAllText(Path.Combine(dir, "outdd.txt")).Replace("\r", ""));
            // The first line starts a page (x"E6"); the others follow it.
            Assert.Equal(new[] { "COUNT FROM(INDD)", "RECORD COUNT: 000000000000003", "SELECT FROM(INDD) TO(OUTDD) ON(1,1,CH) FIRST",
                "RECORDS SELECTED: 000000000000002", "BOGUS X", "INVALID OPERATOR BOGUS" },
                File.ReadAllText(Path.Combine(dir, "toolmsg.txt")).Split(new[] { '\f', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            Directory.Delete(dir, true);
        }
    }
}
