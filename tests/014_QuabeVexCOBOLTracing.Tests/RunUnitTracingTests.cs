using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

// The tracing configuration comes from the process's MFTRACE_CONFIG, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuabeVex.COBOL.Tracing.Tests
{
    /// <summary>
    /// A program laid out as the compiler lays one out; its entry and exit are what the run-time
    /// tracer (MF.RTS, property PGM) reports.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class TRACEPROG : IObjectControl
    {
        public virtual ObjectControl _MF_CONTROL { get; set; }

        [Callable]
        public int _TRACEPROG(Reference text)
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                Control.Call(0u, "CBL_TOUPPER", new object[] { text, (uint)text.Length }, this);
                return 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }
    }

    public class RunUnitTracingTests
    {
        [Fact]
        public void RunUnitWithTracingConfiguredWritesLogAndCtb()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rununit-trace-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string config = Path.Combine(dir, "ctf.cfg");
            File.WriteAllLines(config, new[] {
                "mftrace.dest = textfile binfile",
                "mftrace.level.mf.rts = info",
                "mftrace.comp.mf.rts#pgm = true",
                "mftrace.emitter.textfile#location = " + dir,
                "mftrace.emitter.binfile#location = " + dir,
            });
            Environment.SetEnvironmentVariable("MFTRACE_CONFIG", config);
            Environment.SetEnvironmentVariable("MFTRACE_LOGS", dir);

            // A host that makes COBOL data outside its session also makes the process's default
            // run unit, which traces into the same files as the session, from before it.
            Assert.NotNull(RuntimeSessionManager.DefaultRunUnit);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            session.Execute("TRACEPROG", new object[] { new Reference(Encoding.ASCII.GetBytes("abc")) });
            try { session.StopRun(0); } catch (Exception) { }

            string[] logs = Directory.GetFiles(dir, "*.log");
            string[] ctbs = Directory.GetFiles(dir, "*.ctb");
            Assert.Single(logs);
            Assert.Single(ctbs);
            string text = Encoding.ASCII.GetString(ReadShared(logs[0]));
            Assert.StartsWith("# -MFTRACE Text Emitter-", text);
            Assert.Contains("TRACEPROG", text);
            Assert.Contains("MF.RTS", text);
            // The binary file starts with its header record: a 2-byte length, type 0, "MFTRACE ".
            byte[] bin = ReadShared(ctbs[0]);
            Assert.Equal(0, (bin[2] << 8) | bin[3]);
            Assert.Equal("MFTRACE ", Encoding.ASCII.GetString(bin, 4, 8));
            Assert.Contains("TRACEPROG", Encoding.ASCII.GetString(bin));
        }

        private static byte[] ReadShared(string path)
        {
            using (var s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var m = new MemoryStream())
            {
                s.CopyTo(m);
                return m.ToArray();
            }
        }
    }
}
