/*
 * Calls mfjtool and MFJSUB entry points inside a runtime session and checks their return codes and
 * the files they write. Input and output files are named through process-wide DD_ environment
 * variables pointing into a fresh temporary directory per test. Because those variables are
 * shared, the assembly disables parallel test runs. Arguments are References over ASCII ddnames
 * padded to eight characters, zeroed or big-endian 8-byte numbers, and short byte groups. Results
 * are read back from toolmsg.txt and outdd.txt.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class MfjtoolTests
    {
        static MfjtoolTests()
        {
            // The run unit finds programs in the loaded assemblies.
            GC.KeepAlive(typeof(mfjtool));
            GC.KeepAlive(typeof(GARDELIO));
        }

        // Each ddname names its file through DD_ddname; TOOLMSG gets the report lines.
        private static string Dir(params string[] files)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mfjtool-tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // All five variables are reset on every call to point at lower-case .txt files in the
            // new directory, so a later test never reads an earlier test's files.
            foreach (string dd in new[] { "INDD", "OUTDD", "DISCDD", "TOOLMSG", "TOOLIN" })
                Environment.SetEnvironmentVariable("DD_" + dd, Path.Combine(dir, dd.ToLowerInvariant() + ".txt"));
            // files is read as name, content pairs and must hold an even count; Dir("indd.txt",
            // "A\n") writes one file.
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1]);
            return dir;
        }

        /// <summary>
        /// The length is taken from the string, so ddnames are passed padded to eight characters,
        /// as in "INDD    ".
        /// </summary>
        private static Reference Text(string text) => new Reference(Encoding.ASCII.GetBytes(text), 0, text.Length);

        private static Reference Bytes(params byte[] bytes) => new Reference(bytes, 0, bytes.Length);

        /// <summary>
        /// Carriage returns and trailing newlines or NUL bytes are dropped before splitting, so "A
        /// 1\r\nB 1\n" gives two lines and no empty last entry.
        /// </summary>
        private static string[] Lines(string dir, string file) =>
            File.ReadAllText(Path.Combine(dir, file)).Replace("\r", "").TrimEnd('\n', '\0').Split('\n');

        [Fact]
        public void CountGivesTheRecordCountLine()
        {
            string dir = Dir("indd.txt", "FIRST\nSECOND\nTHIRD\n");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // ICECOUNT gets nine arguments: the ddname and eight zeroed 8-byte groups.
                object[] args = new object[9];
                args[0] = Text("INDD    ");
                for (int i = 1; i < 9; i++) args[i] = Bytes(new byte[8]);
                Assert.Equal(0, session.Execute("ICECOUNT", args));
            }
            // Three input lines give a count of 3, written as 15 zero-padded digits.
            Assert.Equal(new[] { "RECORD COUNT: 000000000000003" }, Lines(dir, "toolmsg.txt"));
        }

        // SELECT FROM(INDD) TO(OUTDD) ON(1,1,CH) FIRST: sorted on the key, the first of each key.
        [Fact]
        public void SelectFirstWritesTheFirstRecordOfEachKey()
        {
            string dir = Dir("indd.txt", "B 1\nA 1\nB 2\nC 1\nA 2\n");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                object[] args = {
                    Text("INDD    "), Text("OUTDD   "),
                    Bytes(0, 1, 0, 0, 0, 1, 0, 0, 0, 1, (byte)'C', (byte)'H'),
                    Bytes(new byte[8]), Bytes(new byte[8]), Bytes(6, 0), Bytes(new byte[8]),
                    Text("        "), Bytes(new byte[8]), Bytes(1, 0, 0, 0, 0) };
                Assert.Equal(0, session.Execute("ICESELE", args));
            }
            // Sorted on the first byte, the input B 1, A 1, B 2, C 1, A 2 groups into A, B and C.
            // A 1 precedes A 2 in the input and is the one kept, so input order must hold within a
            // key.
            Assert.Equal(new[] { "A 1", "B 1", "C 1" }, Lines(dir, "outdd.txt"));
            Assert.Equal(new[] { "RECORDS SELECTED: 000000000000003" }, Lines(dir, "toolmsg.txt"));
        }

        /// <summary>
        /// Stores the value as 8 big-endian bytes, filled from the last byte backward: Number(5) is
        /// seven zeros then 05, and Number(50) ends in 0x32.
        /// </summary>
        private static Reference Number(long value)
        {
            byte[] bytes = new byte[8];
            for (int i = 7; i >= 0; i--, value >>= 8) bytes[i] = (byte)value;
            return Bytes(bytes);
        }

        // The first report line of an operator on ON(3,3,format) with HIGHER(5) and LOWER(50);
        // "00x" is a zoned -8 (x: a negative sign over the 8).
        [Theory]
        [InlineData("ICEUNIQ", "CH", 0, "UNIQUE COUNT: 000000000000005")]
        [InlineData("ICERANGE", "ZD", 3, "VALUES IN RANGE: 000000000000002")]
        [InlineData("ICESTATS", "ZD", 0, "MINIMUM: -000000000000008")]
        public void OperatorGivesItsReportLine(string entry, string format, byte flags, string line)
        {
            // With the field at column 3 for 3 bytes, the keys are 012, 003, 00x, 100 and 007,
            // which are the zoned values 12, 3, -8, 100 and 7. All five differ for UNIQUE, only 12
            // and 7 lie between 5 and 50 for RANGE, and -8 is the minimum.
            string dir = Dir("indd.txt", "B 012\nA 003\nB 00x\nC 100\nA 007\n");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                object[] args = {
                    Text("INDD    "), Text("OUTDD   "),
                    Bytes(0, 1, 0, 0, 0, 3, 0, 0, 0, 3, (byte)format[0], (byte)format[1]),
                    Number(5), Number(50), Bytes(flags, 0), Bytes(new byte[8]), Bytes(new byte[8]), Bytes(0, 0, 0, 0, 0) };
                Assert.Equal(0, session.Execute(entry, args));
            }
            // Only the first report line is compared.
            Assert.Equal(line, Lines(dir, "toolmsg.txt")[0]);
        }

        // VERIFY without an ON field ends with 12; calls from two threads on one instance each get it.
        [Fact]
        public void ConcurrentCallsEachGetTheirOwnReturnCode()
        {
            Dir("indd.txt", "A\n");
            mfjtool tool = new mfjtool();
            int wrong = 0;
            // Each thread makes 200 calls on the shared instance and counts any result other than
            // 12 with an atomic increment, so a return code set by one call and read by another
            // would show up.
            ThreadStart verify = () =>
            {
                for (int i = 0; i < 200; i++)
                    if (tool.ICEVERI(Text("INDD    "), Text("        "), Bytes(0, 0, 0, 0), Bytes(new byte[8]), Bytes(new byte[8]),
                                     Bytes(0, 0), Bytes(new byte[8]), Bytes(new byte[8]), Bytes(0, 0, 0, 0, 0)) != 12)
                        Interlocked.Increment(ref wrong);
            };
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // The second thread is started and joined within the session block while the main
                // thread runs the same loop.
                Thread other = new Thread(verify);
                other.Start();
                verify();
                other.Join();
            }
            Assert.Equal(0, wrong);
        }
    }
}

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class MfjsubTests
    {
        static MfjsubTests()
        {
            // Loads MFJSUB and GARDELIO so that MFJSUB1 can be found by name.
            GC.KeepAlive(typeof(MFJSUB));
            GC.KeepAlive(typeof(GARDELIO));
        }

        // CALL "MFJSUB1" checks the sort control statements of SYSIN: 0 when they parse, 16 when not.
        [Theory]
        [InlineData(" SORT FIELDS=(1,5,CH,A),EQUALS\n INCLUDE COND=((6,1,CH,EQ,C'X'),OR,(7,2,ZD,GT,10))\n END\n", 0)]
        [InlineData(" SORT FIELDS=(1,5,CH,A),\n   FORMAT=CH,SKIPREC=2\n", 0)]
        [InlineData(" SORT FIELDS=(1,5,CH,A),SKIPREC=X\n", 16)]
        [InlineData(" SORT FIELDS=(1,5,CH,A\n", 16)]
        public void SortStatementsAreChecked(string statements, int expected)
        {
            // Each case gets a file of its own, named through DD_SYSIN for MFJSUB1 to read its
            // statements from.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mfjtool-tests_" + Guid.NewGuid().ToString("N") + ".txt");
            System.IO.File.WriteAllText(path, statements);
            Environment.SetEnvironmentVariable("DD_SYSIN", path);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // The cases give 0 for a statement set ending in END and for a statement continued
                // after a trailing comma, and 16 for a non-numeric SKIPREC and for an unclosed
                // field list.
                Assert.Equal(expected, session.Execute("MFJSUB1", new object[] { (byte)0 }));
            }
            System.IO.File.Delete(path);
        }
    }
}
