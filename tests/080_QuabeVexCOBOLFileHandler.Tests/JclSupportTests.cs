using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class JclSupportTests
    {
        static JclSupportTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        // mfjs1500 (the JCL message writer) creates the message file it is given through
        // GARDELIO.EXTFH (OPEN OUTPUT) and closes it again (CLOSE) at TERM_MESSAGE.
        [Fact]
        public void MessageFileIsOpenedThroughTheFileHandler()
        {
            string path = Path.Combine(Path.GetTempPath(), "jcl_" + Guid.NewGuid().ToString("N") + ".txt");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                mfjs1500 messages = (mfjs1500)Control.Load(typeof(mfjs1500).TypeHandle, (IObjectControl)null);
                byte echo = 1;
                uint width = 0;
                byte[] name = Encoding.ASCII.GetBytes(path.PadRight(81));
                Assert.Equal(0, messages.INIT_MESSAGE(ref echo, new Reference(name, 0, 81), ref width));
                Assert.True(File.Exists(path));
                Assert.Equal(0, messages.TERM_MESSAGE(ref echo));
                Assert.Equal("", File.ReadAllText(path));
            }
            File.Delete(path);
        }
        // MFJS1050 evaluates a sort INCLUDE/OMIT condition on a record: here field 1-3 as zoned
        // decimal equal to the constant 005, where leading spaces of the field count as zeros.
        [Theory]
        [InlineData("  5ABC", 1)]
        [InlineData("  6ABC", 0)]
        public void IncludeConditionComparesZonedField(string data, byte expected)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                MFJS1050 condition = (MFJS1050)Control.Load(typeof(MFJS1050).TypeHandle, (IObjectControl)null);
                byte[] tree = new byte[8 + 153];
                tree[0] = 8; tree[4] = 1;                    // root node at 8, evaluate it
                tree[8] = 20;                                // field EQ constant
                tree[12] = 1; tree[16] = 3; tree[20] = 192;  // position 1, length 3, zoned decimal
                tree[28] = 3; tree[32] = 192;
                Encoding.ASCII.GetBytes("005").CopyTo(tree, 33);
                byte[] record = Encoding.ASCII.GetBytes(data);
                uint size = (uint)record.Length;
                byte ebcdic = 0, result = 9, convert = 0;
                condition.agy(new Reference(tree, 0, tree.Length), new Reference(record, 0, record.Length), ref size, ref ebcdic, ref result, new Reference(new byte[8], 0, 8), ref convert, new Reference(new byte[32], 0, 32));
                Assert.Equal(expected, result);
            }
        }

        // mfjs1080 builds an output record from its control entries: here one sequence-number
        // entry (code 130) at column 1, edited to 6 positions.
        [Fact]
        public void OutputRecordGetsTheSequenceNumber()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                mfjs1080 build = (mfjs1080)Control.Load(typeof(mfjs1080).TypeHandle, (IObjectControl)null);
                byte[] control = new byte[37];
                control[4] = 37;                                      // control length; entries from 9
                control[9] = 28; control[13] = 130; control[17] = 1;  // entry length, code, column
                byte[] output = new byte[20];
                uint length = 10, maximum = 20, mode = 0, sequence = 42;
                byte ebcdic = 0, lengthOnly = 0, sign = 0;
                build.ago(new Reference(control, 0, 37), new Reference(Encoding.ASCII.GetBytes("ABCDEFGHIJ"), 0, 10), new Reference(new byte[20], 0, 20), new Reference(output, 0, 20),
                    ref length, ref maximum, ref ebcdic, new Reference(new byte[8], 0, 8), ref mode, new Reference(new byte[22], 0, 22), ref sequence,
                    new Reference(new byte[1], 0, 1), new Reference(new byte[] { 32 }, 0, 1), ref lengthOnly, new Reference(new byte[8], 0, 8), ref sign);
                Assert.Equal(6u, length);
                Assert.Equal("    42", Encoding.ASCII.GetString(output, 0, 6));
            }
        }

        // A time stamp entry (code 129) in the 12-hour form ("12" at entry +20, ":" at +22) takes
        // 12 off an afternoon hour only, and puts " AM" before noon and " PM" from noon on.
        [Theory]
        [InlineData("053000", "05:30:00 AM")]
        [InlineData("173000", "05:30:00 PM")]
        public void TimeStampInTwelveHourFormGetsItsHourAndSuffix(string time, string expected)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                mfjs1080 build = (mfjs1080)Control.Load(typeof(mfjs1080).TypeHandle, (IObjectControl)null);
                byte[] control = new byte[37];
                control[4] = 37;
                control[9] = 28; control[13] = 129; control[17] = 1;  // entry length, code, column
                control[29] = (byte)'1'; control[30] = (byte)'2'; control[31] = (byte)':';
                byte[] dateTime = Encoding.ASCII.GetBytes("2024010100000000" + time);
                byte[] output = new byte[20];
                uint length = 10, maximum = 20, mode = 0, sequence = 0;
                byte ebcdic = 0, lengthOnly = 0, sign = 0;
                build.ago(new Reference(control, 0, 37), new Reference(Encoding.ASCII.GetBytes("ABCDEFGHIJ"), 0, 10), new Reference(new byte[20], 0, 20), new Reference(output, 0, 20),
                    ref length, ref maximum, ref ebcdic, new Reference(new byte[8], 0, 8), ref mode, new Reference(dateTime, 0, 22), ref sequence,
                    new Reference(new byte[1], 0, 1), new Reference(new byte[] { 32 }, 0, 1), ref lengthOnly, new Reference(new byte[8], 0, 8), ref sign);
                Assert.Equal(expected, Encoding.ASCII.GetString(output, 0, 11));
            }
        }

        // ESDSSUB keeps an entry-sequenced file as an indexed file keyed on each record's RBA: an
        // OPEN OUTPUT creates it with the 4-byte RBA in front of every record, and the caller's FCD
        // comes back with its own organization and lengths.
        [Fact]
        public void EsdsIsCreatedAsAnIndexedFileWithItsRbaKey()
        {
            string path = Path.Combine(Path.GetTempPath(), "jcl_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                ESDSSUB esds = (ESDSSUB)Control.Load(typeof(ESDSSUB).TypeHandle, (IObjectControl)null);
                byte[] record = new byte[20];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 1; fcd[7] = 128; fcd[9] = 15;   // sequential, ESDS format 15
                fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, esds), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, esds), fcd, 168);
                Assert.Equal("00", Esds(esds, fcd, 0x01));
                Assert.Equal(1, fcd[5]);
                Assert.Equal(20, fcd[99]);
                Assert.Equal("00", Esds(esds, fcd, 0x80));
                byte[] header = File.ReadAllBytes(path);
                Assert.Equal(2, header[0x27]);    // organization: indexed
                Assert.Equal(24, header[0x39]);   // longest record: 20 + the 4-byte RBA
                GC.KeepAlive(name);
                GC.KeepAlive(record);
            }
            File.Delete(path);
        }

        // Each ESDS WRITE gets the RBA after the last record's; the records come back in entry
        // order (READ NEXT) and by their RBA (FCD +25 bit 64, RBA at +128). Format 16 keeps an
        // 8-byte RBA in the data file's index, format 15 a 4-byte one in an index file of its own.
        [Theory]
        [InlineData(16)]
        [InlineData(15)]
        public void EsdsRecordsAreReadInEntryOrderAndByRba(byte format)
        {
            string path = Path.Combine(Path.GetTempPath(), "esds_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                ESDSSUB esds = (ESDSSUB)Control.Load(typeof(ESDSSUB).TypeHandle, (IObjectControl)null);
                byte[] record = new byte[20];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 1; fcd[7] = 128; fcd[9] = format;   // sequential, ESDS
                fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, esds), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, esds), fcd, 168);
                Assert.Equal("00", Esds(esds, fcd, 0x01));
                foreach (string text in new[] { "AAA", "BBB", "CCC" })
                {
                    Encoding.ASCII.GetBytes(text.PadRight(20)).CopyTo(record, 0);
                    Assert.Equal("00", Esds(esds, fcd, 0xF3));
                }
                Assert.Equal(40, fcd[135]);
                Assert.Equal("00", Esds(esds, fcd, 0x80));
                Assert.Equal("00", Esds(esds, fcd, 0x00));
                string read = "";
                while (Esds(esds, fcd, 0xF5) == "00")
                {
                    read += Encoding.ASCII.GetString(record, 0, 3) + fcd[135] + " ";
                }
                Assert.Equal("AAA0 BBB20 CCC40 ", read);
                Assert.Equal("10", Encoding.ASCII.GetString(fcd, 0, 2));
                fcd[25] |= 64;
                fcd[135] = 20;
                Assert.Equal("00", Esds(esds, fcd, 0xF6));
                Assert.Equal("BBB", Encoding.ASCII.GetString(record, 0, 3));
                fcd[135] = 60;
                Assert.Equal("23", Esds(esds, fcd, 0xF6));
                Assert.Equal("00", Esds(esds, fcd, 0x80));
                GC.KeepAlive(name);
                GC.KeepAlive(record);
            }
            File.Delete(path);
            File.Delete(Path.ChangeExtension(path, ".idx"));
        }

        // An ESDS written in one run opens in a later one, its FCD set again as the program sets
        // it (the open's request for the file's keys threw in GARDELIO 346_106): OPEN INPUT reads
        // the records in entry order and by RBA, OPEN EXTEND adds one after them, which the run
        // after it reads last, and OPEN I-O opens it.
        [Theory]
        [InlineData(15)]
        [InlineData(16)]
        public void EsdsWrittenInOneRunOpensInALaterRun(byte format)
        {
            string path = Path.Combine(Path.GetTempPath(), "esdslater_" + Guid.NewGuid().ToString("N") + ".dat");
            InRun(path, format, (request, record, fcd) =>
            {
                Assert.Equal("00", request(0x01));
                foreach (string text in new[] { "E0001", "E0002", "E0003" })
                {
                    Encoding.ASCII.GetBytes((text + " ").PadRight(39, '.') + "|").CopyTo(record, 0);
                    Assert.Equal("00", request(0xF3));
                }
                Assert.Equal("00", request(0x80));
            });
            InRun(path, format, (request, record, fcd) =>
            {
                Assert.Equal("E0001|E0002|E0003|", ReadAll(request, record));
                Assert.Equal("00", request(0x00));
                fcd[25] |= 64;
                fcd[135] = 40;
                Assert.Equal("00", request(0xF6));
                Assert.Equal("E0002", Encoding.ASCII.GetString(record, 0, 5));
                Assert.Equal("00", request(0x80));
                fcd[25] &= 191;
                Assert.Equal("00", request(0x03));
                Encoding.ASCII.GetBytes("E0004").CopyTo(record, 0);
                Assert.Equal("00", request(0xF3));
                Assert.Equal("00", request(0x80));
            });
            InRun(path, format, (request, record, fcd) =>
            {
                Assert.Equal("E0001|E0002|E0003|E0004|", ReadAll(request, record));
                Assert.Equal("00", request(0x02));
                Assert.Equal("00", request(0x80));
            });
            File.Delete(path);
            File.Delete(Path.ChangeExtension(path, ".idx"));
        }

        // One run unit with a new ESDS FCD over the file (40-byte records), as a program sets it.
        private static void InRun(string path, byte format, Action<Func<int, string>, byte[], byte[]> work)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                ESDSSUB esds = (ESDSSUB)Control.Load(typeof(ESDSSUB).TypeHandle, (IObjectControl)null);
                byte[] record = new byte[40];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 1; fcd[7] = 128; fcd[9] = format;   // sequential, ESDS
                fcd[55] = (byte)name.Length; fcd[95] = 40; fcd[99] = 40; fcd[91] = 40;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, esds), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, esds), fcd, 168);
                work(function => Esds(esds, fcd, function), record, fcd);
                GC.KeepAlive(name);
                GC.KeepAlive(record);
            }
        }

        // OPEN INPUT, the first 5 bytes and the 40th of each record read in order until "10", CLOSE.
        private static string ReadAll(Func<int, string> request, byte[] record)
        {
            string read = "";
            Assert.Equal("00", request(0x00));
            while (request(0xF5) == "00")
            {
                read += Encoding.ASCII.GetString(record, 0, 5) + (char)record[39];
            }
            Assert.Equal("00", request(0x80));
            return read;
        }

        private static string Esds(ESDSSUB esds, byte[] fcd, int function)
        {
            esds.ESDSFH_FUNC(new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216));
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }
    }
}
