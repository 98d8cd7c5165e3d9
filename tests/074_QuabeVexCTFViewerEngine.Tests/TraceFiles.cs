using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

// The tracing configuration comes from the process's MFTRACE_CONFIG, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuabeVex.CTF.Viewer.Engine.Tests
{
    /// <summary>
    /// A program laid out as the compiler lays one out; the run-time tracer (MF.RTS, PGM) reports
    /// its entry and exit.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class VIEWPROG : IObjectControl
    {
        public virtual ObjectControl _MF_CONTROL { get; set; }

        [Callable]
        public int _VIEWPROG(Reference text)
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

    /// <summary>
    /// .ctb files written by the binary emitter (BINFILE) of a traced run unit that calls VIEWPROG:
    /// one with the run-unit ids the emitter writes by default, one without (RUNUNITID false), the
    /// record layout the first-generation viewer (026) reads.
    /// </summary>
    public static class TraceFiles
    {
        private static string _ctb;
        private static string _ctbWithoutRunUnitIds;

        public static string Ctb
        {
            get { return _ctb ?? (_ctb = Write(true)); }
        }

        public static string CtbWithoutRunUnitIds
        {
            get { return _ctbWithoutRunUnitIds ?? (_ctbWithoutRunUnitIds = Write(false)); }
        }

        private static string Write(bool runUnitIds)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ctfengine-trace-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string config = Path.Combine(dir, "ctf.cfg");
            File.WriteAllLines(config, new[] {
                "mftrace.dest = binfile",
                "mftrace.level.mf.rts = info",
                "mftrace.comp.mf.rts#pgm = true",
                "mftrace.emitter.binfile#location = " + dir,
                "mftrace.emitter.binfile#rununitid = " + (runUnitIds ? "true" : "false"),
            });
            Environment.SetEnvironmentVariable("MFTRACE_CONFIG", config);
            Environment.SetEnvironmentVariable("MFTRACE_LOGS", dir);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            session.Execute("VIEWPROG", new object[] { new Reference(Encoding.ASCII.GetBytes("abc")) });
            try { session.StopRun(0); } catch (Exception) { }
            Environment.SetEnvironmentVariable("MFTRACE_CONFIG", null);
            // The viewer's own run-unit entries would go on being traced into the process's file,
            // so the trace is read from a copy taken now.
            string copy = Path.Combine(dir, "viewprog.ctb");
            File.Copy(Directory.GetFiles(dir, "*.binfile.*.ctb")[0], copy);
            return copy;
        }
    }
}
