/*
 * Checks that writes logged through TRANSLOG can be replayed into a data file. WriteLogged drives
 * a line-sequential file through EXTFH with a hand-built FCD and mirrors each WRITE with a
 * TLOGWRTE call, in the order config, init, open, writes, commit, one more logged write, close,
 * term. The test then deletes the data file, calls a restore entry with the log's name and
 * compares what it rebuilds.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class TranslogTests
    {
        static TranslogTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads both file handlers.
            GC.KeepAlive(typeof(GARDELIO));
            GC.KeepAlive(typeof(TRANSLOG));
        }

        private static byte[] Name(string s)
        {
            // TRANSLOG entries take names as 256-byte space-padded fields, so an empty string
            // becomes all spaces.
            return Encoding.ASCII.GetBytes(s.PadRight(256));
        }

        // A line-sequential file written through EXTFH, each WRITE logged by TRANSLOG; lines after
        // the last commit are left uncommitted. Gives back the log's name.
        private static string WriteLogged(RuntimeSessionManager session, string data, string[] committed, string uncommitted)
        {
            string log = data + ".tlog";
            byte[] record = new byte[80];
            byte[] name = Encoding.ASCII.GetBytes(data);
            byte[] fcd = new byte[216];
            IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            TRANSLOG tlog = (TRANSLOG)Control.Load(typeof(TRANSLOG).TypeHandle, (IObjectControl)null);
            fcd[3] = 216; fcd[4] = 1; fcd[7] = 128;
            fcd[55] = (byte)name.Length; fcd[99] = 80;
            // Offsets 160 and 168 get 64-bit pointers to the record buffer and the name, whose
            // length goes in byte 55.
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
            Assert.Equal(0, tlog.TLOGCFG(new Reference(Name(log)), new Reference(new byte[] { 1 })));
            Assert.Equal(0, tlog.TLOGINIT());
            // Both start at zero and go by reference, so whatever TLOGOPEN leaves in pid reaches
            // every later write and the commit.
            uint pid = 0, dlvl = 0;
            Assert.Equal(0, tlog.TLOGOPEN(new Reference(Name(data)), new Reference(Name("")), new Reference(new byte[] { 0 }), ref pid));
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, 0x01 }, 0, 2), new Reference(fcd, 0, 216) });
            foreach (string line in committed)
            {
                Encoding.ASCII.GetBytes(line.PadRight(80)).CopyTo(record, 0);
                // Byte 91 is set to 80 before each WRITE (0xF3), and the same padded 80-byte
                // record is then logged.
                fcd[91] = 80;
                session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, 0xF3 }, 0, 2), new Reference(fcd, 0, 216) });
                ulong length = 80;
                Assert.Equal(0, tlog.TLOGWRTE(ref pid, new Reference(Name(data)), new Reference(record), ref dlvl, ref length));
            }
            Assert.Equal(0, tlog.TLOGCOMM(ref pid));
            // This line is logged after the commit but never written through EXTFH, so the data
            // file lacks it.
            Encoding.ASCII.GetBytes(uncommitted.PadRight(80)).CopyTo(record, 0);
            ulong last = 80;
            Assert.Equal(0, tlog.TLOGWRTE(ref pid, new Reference(Name(data)), new Reference(record), ref dlvl, ref last));
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, 0x80 }, 0, 2), new Reference(fcd, 0, 216) });
            Assert.Equal(0, tlog.TLOGTERM());
            return log;
        }

        // XFH_TLOGREST does again what a commit ended; the forced XFH_TLOGRESTF does all.
        [Theory]
        [InlineData("XFH_TLOGREST", "FIRST LINE|LINE 2|")]
        [InlineData("XFH_TLOGRESTF", "FIRST LINE|LINE 2|NOT COMMITTED|")]
        public void LoggedWritesAreRestoredIntoTheFile(string entry, string restored)
        {
            // A unique temp name keeps runs apart; the log is that name plus ".tlog".
            string data = Path.Combine(Path.GetTempPath(), "translog-tests_" + Guid.NewGuid().ToString("N") + ".txt");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            string log;
            using (session.Enter())
            {
                log = WriteLogged(session, data, new[] { "FIRST LINE", "LINE 2" }, "NOT COMMITTED");
                Assert.Equal("FIRST LINE" + Environment.NewLine + "LINE 2" + Environment.NewLine, File.ReadAllText(data));
                // Deleting the file makes the restore rebuild it from the log alone.
                File.Delete(data);
                // rbldmain's form of the call: the name's length (COMP-5), then the name.
                byte[] area = new byte[516];
                byte[] logName = Encoding.ASCII.GetBytes(log);
                // The area is a 4-byte COMP-5 length followed by the name.
                Comp5.Store32bit(logName.Length, area, 0);
                logName.CopyTo(area, 4);
                Assert.Equal(0, session.Execute(entry, new object[] { new Reference(area, 0, 516) }));
            }
            // XFH_TLOGREST gives back the two committed lines; XFH_TLOGRESTF also replays the
            // uncommitted one.
            Assert.Equal(restored.Replace("|", Environment.NewLine), File.ReadAllText(data));
            File.Delete(data);
            File.Delete(log);
        }

        [Fact]
        public void MissingLogGivesStatus35()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] area = new byte[516];
                byte[] logName = Encoding.ASCII.GetBytes(Path.Combine(Path.GetTempPath(), "translog-tests_none.tlog"));
                Comp5.Store32bit(logName.Length, area, 0);
                logName.CopyTo(area, 4);
                // A log name no test writes gives status 35.
                Assert.Equal(35, session.Execute("XFH_TLOGREST", new object[] { new Reference(area, 0, 516) }));
            }
        }
    }
}
