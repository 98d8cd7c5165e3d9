/*
 * Round-trips record sequential and relative files through EXTFH and checks the two-byte status
 * after each request. Put loads the record area and the length bytes before a write, rewrite or
 * keyed request. After a read, Got returns as many bytes as those length bytes hold. Each test
 * opens output and writes, reopens to read and change records, and reads through to the end status
 * "10".
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class SequentialRelativeTests
    {
        static SequentialRelativeTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        /// <summary>
        /// Returns FCD bytes 0-1 as ASCII, which is where EXTFH leaves the status.
        /// </summary>
        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        // Puts the record in the area, its length at FCD +88 (big-endian), and runs the request.
        private static string Put(RuntimeSessionManager session, byte[] fcd, byte[] record, string data, int function)
        {
            // Clearing first keeps bytes of a longer earlier record out of a shorter one.
            Array.Clear(record, 0, record.Length);
            Encoding.ASCII.GetBytes(data).CopyTo(record, 0);
            // Only the low byte is set, so records here are at most 255 bytes. An empty string
            // sends length 0, as the keyed reads do.
            fcd[90] = 0; fcd[91] = (byte)data.Length;
            return Call(session, fcd, function);
        }

        private static string Got(byte[] fcd, byte[] record)
        {
            // The handler sets bytes 90-91 on a read. So this yields 20 characters for a fixed
            // record and the written length for a variable one.
            return Encoding.ASCII.GetString(record, 0, (fcd[90] << 8) | fcd[91]);
        }

        // An FCD3 for a 20-byte record file (the area is longer: a variable-length write puts the record mark after it).
        private static byte[] NewFcd(byte[] name, byte[] record, int organization, int access, int recordingMode)
        {
            byte[] fcd = new byte[216];
            IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            fcd[3] = 216; fcd[4] = 1; fcd[5] = (byte)organization; fcd[6] = (byte)access; fcd[7] = 128; fcd[8] = (byte)recordingMode;
            fcd[55] = (byte)name.Length; fcd[95] = (byte)(recordingMode == 0 ? 20 : 1); fcd[99] = 20;
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
            return fcd;
        }

        [Theory]
        [InlineData(0)]   // fixed-length records
        [InlineData(1)]   // variable-length records (file header, length before each record)
        public void RecordSequentialFileRoundTrips(int recordingMode)
        {
            string path = Path.Combine(Path.GetTempPath(), "seqrelative_" + Guid.NewGuid().ToString("N") + ".dat");
            // In mode 0 "FIRST" comes back padded with 15 spaces to 20 bytes. In mode 1 it comes
            // back as the 5 bytes written.
            Func<string, string> stored = data => recordingMode == 0 ? data.PadRight(20) : data;
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = NewFcd(name, record, 1, 0, recordingMode);
                Assert.Equal("00", Call(session, fcd, 0x01));
                Assert.Equal("47", Call(session, fcd, 0xF5));   // no READ on a file open output
                Assert.Equal("00", Put(session, fcd, record, stored("FIRST"), 0xF3));
                Assert.Equal("00", Put(session, fcd, record, stored("SECOND RECORD"), 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));
                Assert.Equal("00", Call(session, fcd, 0x03));   // OPEN EXTEND appends
                Assert.Equal("00", Put(session, fcd, record, stored("THIRD"), 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x02));
                Assert.Equal("43", Put(session, fcd, record, stored("NO READ"), 0xF4));   // REWRITE needs a READ first
                Assert.Equal("00", Call(session, fcd, 0xF5));
                // The second read lands on SECOND RECORD, which the rewrite that follows replaces.
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal(stored("SECOND RECORD"), Got(fcd, record));
                Assert.Equal("00", Put(session, fcd, record, stored("SECOND, CHANGED"), 0xF4));
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal("49", Call(session, fcd, 0xF4));   // no REWRITE on a file open input
                // This pass sees the rewritten text in place of the second record, and the EXTEND
                // record last.
                foreach (string data in new[] { "FIRST", "SECOND, CHANGED", "THIRD" })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(stored(data), Got(fcd, record));
                }
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }

        [Fact]
        public void RelativeFileRoundTrips()
        {
            string path = Path.Combine(Path.GetTempPath(), "seqrelative_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = NewFcd(name, record, 3, 8, 0);   // relative, dynamic access
                // Sets only the last byte of the 8-byte relative record number, so keys run from 0
                // to 255. It then sends the data padded to 20 bytes.
                Func<int, string, int, string> keyed = (key, data, function) =>
                {
                    fcd[151] = (byte)key;   // relative record number (FCD +144, 8 bytes)
                    return Put(session, fcd, record, data.PadRight(20), function);
                };
                Assert.Equal("00", Call(session, fcd, 0x01));
                // Records go in as 3, 1, 2, and their relative numbers, not the write order,
                // decide where each lands.
                Assert.Equal("00", keyed(3, "THREE", 0xF3));
                Assert.Equal("00", keyed(1, "ONE", 0xF3));
                Assert.Equal("00", keyed(2, "TWO", 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x02));
                // The length goes out as 0, yet Got yields 20 characters, because the read sets
                // the length bytes.
                Assert.Equal("00", keyed(2, "", 0xF6));
                Assert.Equal("TWO".PadRight(20), Got(fcd, record));
                // Record 7 was never written, so the keyed read answers "23".
                Assert.Equal("23", keyed(7, "", 0xF6));
                Assert.Equal("00", keyed(2, "TWO, CHANGED", 0xF4));
                // The 0xF7 request removes record 1, so the keyed read right after it answers
                // "23".
                Assert.Equal("00", keyed(1, "", 0xF7));
                Assert.Equal("23", keyed(1, "", 0xF6));
                // With record 1 gone, START positions on record 2, so the reads give records 2 and
                // 3 and then "10".
                Assert.Equal("00", keyed(1, "", 0xEB));   // START not less than 1
                foreach (string data in new[] { "TWO, CHANGED", "THREE" })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(data.PadRight(20), Got(fcd, record));
                }
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }
    }
}
