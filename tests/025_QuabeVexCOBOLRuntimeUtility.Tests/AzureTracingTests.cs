/*
 * Traces one run unit to two Azure tables and then runs the CtfAzure utility against them. A
 * minimal callable program runs under a trace configuration that names a binary and a text storage
 * emitter. The platform-emitter slot points at the assembly holding those emitters, and the tables
 * live in the development storage account. The traced run happens once per process, guarded by a
 * lock and a flag. The utility runs as a separate mono process, and the tests check its exit code
 * and output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Runtime.Utility.Tests
{
    /// <summary>
    /// Only enters and leaves the run-unit control and returns 0, so the trace holds a program
    /// event under its name.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class AZUREPROG : IObjectControl
    {
        public virtual ObjectControl _MF_CONTROL { get; set; }

        [Callable]
        public int _AZUREPROG()
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                return 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }
    }

    /// <summary>
    /// A run unit traced with 052's emitters in the platform-emitter slot (as an Azure deployment has
    /// them), then CtfAzure run on the two tables they wrote.
    /// </summary>
    public class AzureTracingTests
    {
        /// <summary>
        /// A time-of-day stamp to the millisecond gives each suite run its own table names, so
        /// tables from earlier runs are not read.
        /// </summary>
        private static readonly string Suffix = DateTime.UtcNow.ToString("HHmmssfff");
        private static readonly string BinTable = "TestsBin" + Suffix;
        private static readonly string TextTable = "TestsText" + Suffix;
        private static readonly object TraceOnce = new object();
        private static bool traced;

        private static void TraceRunUnitToTables()
        {
            // The lock makes concurrent callers wait, and the flag turns every later call into a
            // no-op.
            lock (TraceOnce)
            {
                if (traced)
                    return;
                string dir = Path.Combine(Path.GetTempPath(), "azuretracing-tests" + Suffix);
                Directory.CreateDirectory(dir);
                string config = Path.Combine(dir, "ctf.cfg");
                // Sends info-level mf.rts events, program events included, to both emitters and
                // names each emitter's table.
                File.WriteAllLines(config, new[] {
                    "mftrace.dest = binstorage textstorage",
                    "mftrace.level.mf.rts = info",
                    "mftrace.comp.mf.rts#pgm = true",
                    "mftrace.emitter.binstorage#tablename = " + BinTable,
                    "mftrace.emitter.textstorage#tablename = " + TextTable,
                });
                // The variable and the reflected platform-emitter field are both set before the
                // session exists.
                Environment.SetEnvironmentVariable("MFTRACE_CONFIG", config);
                Assembly azureEmitters = typeof(QuabeVex.COBOL.Tracing.TextTraceEventEntity).Assembly;
                typeof(QuabeVex.COBOL.Tracing.ConsolidatedTracing)
                    .GetField("g_platformAssembly", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, azureEmitters);

                RuntimeSessionManager session = new RuntimeSessionManager(false);
                session.Execute("AZUREPROG", new object[0]);
                // Any exception from ending the run unit is ignored; the tables are checked
                // instead.
                try { session.StopRun(0); } catch (Exception) { }
                // The emitters write their entities on their own threads: wait until the program's
                // events are in the text table and the binary table has stopped growing.
                int last = -1;
                // Polls up to 60 times at 500 ms, about 30 seconds. It stops once the binary table
                // is non-empty, its row count matches the previous poll and the text table
                // mentions AZUREPROG. traced is set after the loop either way.
                for (int i = 0; i < 60; i++)
                {
                    int now = Rows(BinTable);
                    if (now > 0 && now == last && TextHas("AZUREPROG"))
                        break;
                    last = now;
                    System.Threading.Thread.Sleep(500);
                }
                traced = true;
            }
        }

        private static bool TextHas(string text)
        {
            CloudTable table = Table(TextTable);
            // A missing table counts as no match; an entity without TextTraceEvent is skipped, and
            // a null value reads as empty.
            return table.Exists() && table.ExecuteQuery(new TableQuery()).Any(e =>
                e.Properties.ContainsKey("TextTraceEvent") && (e.Properties["TextTraceEvent"].StringValue ?? "").Contains(text));
        }

        private static int Rows(string name)
        {
            CloudTable table = Table(name);
            return table.Exists() ? table.ExecuteQuery(new TableQuery()).Count() : 0;
        }

        private static CloudTable Table(string name)
        {
            // The local storage emulator's well-known endpoint and credentials.
            CloudStorageAccount account = CloudStorageAccount.DevelopmentStorageAccount;
            return new CloudTableClient(account.TableEndpoint, account.Credentials).GetTableReference(name);
        }

        private static int CtfAzure(out string output, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuabeVexCOBOLRuntimeUtility.exe");
            // The arguments are joined with spaces into one command line, so a single string such
            // as "list -account: -key: -table:x" reaches the utility as several arguments.
            // Standard output is read to the end before standard error, and both go into output.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(psi))
            {
                output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void AzureEmittersWriteTheRunUnitsEventsAsEntities()
        {
            TraceRunUnitToTables();
            Assert.True(Table(BinTable).Exists());
            Assert.True(Table(TextTable).Exists());
            string all = "";
            foreach (DynamicTableEntity e in Table(TextTable).ExecuteQuery(new TableQuery<DynamicTableEntity>()))
                all += e.Properties["TextTraceEvent"].StringValue + "\n";
            Assert.Contains("# -MFTRACE Text Emitter-", all);
            Assert.Contains("MF.RTS", all);
            Assert.Contains("AZUREPROG", all);
        }

        [Fact]
        public void ListShowsBothTraceTables()
        {
            TraceRunUnitToTables();
            string output;
            // -account: and -key: are passed with empty values in every utility call here.
            int rc = CtfAzure(out output, "list", "-account:", "-key:");
            Assert.True(rc == 0, output);
            // The trailing space makes this fail if the table name appears only as the prefix of a
            // longer name.
            Assert.Contains(BinTable + " ", output);
            Assert.Contains("BINSTORAGE", output);
            Assert.Contains(TextTable + " ", output);
            Assert.Contains("TEXTSTORAGE", output);
        }

        [Fact]
        public void ExtractRebuildsTheBinaryFileWithItsHeader()
        {
            TraceRunUnitToTables();
            string file = Path.Combine(Path.GetTempPath(), "azuretracing-extract" + Suffix + ".ctb");
            string output;
            Assert.Equal(0, CtfAzure(out output, "extract", "-account:", "-key:", "-table:" + BinTable, "-file:" + file, "-tracetype:binstorage"));
            byte[] bin = File.ReadAllBytes(file);
            // The header record comes first: 2-byte length, 2-byte type 0, then the signature.
            Assert.Equal(0, bin[2] << 8 | bin[3]);
            Assert.Equal("MFTRACE ", Encoding.ASCII.GetString(bin, 4, 8));
        }

        [Fact]
        public void ExtractWithoutTraceTypeWritesTheTextTable()
        {
            TraceRunUnitToTables();
            string file = Path.Combine(Path.GetTempPath(), "azuretracing-extract" + Suffix + ".log");
            string output;
            // Without -tracetype the table is written out as text lines, the text emitter's header
            // line first.
            Assert.Equal(0, CtfAzure(out output, "extract", "-account:", "-key:", "-table:" + TextTable, "-file:" + file));
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("# -MFTRACE Text Emitter-", lines[0]);
            Assert.Contains(lines, l => l.Contains("MF.RTS") && l.Contains("AZUREPROG"));
        }

        [Fact]
        public void DeleteRemovesTheTable()
        {
            string name = "TestsDel" + Suffix;
            Table(name).CreateIfNotExists();
            string output;
            // The first delete exits 0; a second delete of the same name exits 255 and reports
            // that the table does not exist.
            Assert.Equal(0, CtfAzure(out output, "delete", "-account:", "-key:", "-table:" + name));
            Assert.False(Table(name).Exists());
            Assert.Equal(255, CtfAzure(out output, "delete", "-account:", "-key:", "-table:" + name));
            Assert.Contains("does not exist", output);
        }

        [Theory]
        [InlineData("bogus")]
        [InlineData("list -account: -key: -table:x")]
        [InlineData("extract -account: -key: -table:x")]
        [InlineData("extract -account: -key: -table:x -file:y -tracetype:other")]
        public void BadCommandLinePrintsTheUsage(string args)
        {
            string output;
            // The cases are an unknown command, list with a -table: option, extract without
            // -file:, and an unknown trace type; each exits 255 and prints the usage line.
            Assert.Equal(255, CtfAzure(out output, args));
            Assert.Contains("CtfAzure {list|extract|delete}", output);
        }
    }
}
