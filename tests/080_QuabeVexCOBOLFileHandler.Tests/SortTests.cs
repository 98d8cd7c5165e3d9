/*
 * Drives the EXTSM sort through a sort FCD whose key block and record area are given by address.
 * Records go in one 0xF3 at a time and come back by 0xF5 until "10", or a USING and a GIVING file
 * are named through a files block. The sort opens with 0x01, 0x80 ends the release of records, and
 * 0x88 ends the sort. One test releases 50000 records to force the runs that are merged back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class SortTests
    {
        static SortTests()
        {
            GC.KeepAlive(typeof(EXTSM));
        }

        // CALL "EXTSM" USING request, sort-FCD; gives back the status.
        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTSM", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        // 10-byte records, one key: 3 bytes at offset 2. A component without flag comes back
        // ascending and one with flag x"40" (its bytes inverted by 346_132) descending; equal keys
        // keep their release order.
        [Theory]
        [InlineData(0x00, "CCAAA1,AABBB2,BBCCC3,DDCCC4")]
        [InlineData(0x40, "BBCCC3,DDCCC4,AABBB2,CCAAA1")]
        public void RecordsComeBackInKeyOrder(byte flags, string expected)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                IObjectControl owner = Control.Load(typeof(EXTSM).TypeHandle, (IObjectControl)null);
                byte[] record = new byte[10];
                // Key definition block: global part (key count at 6), one key (16 bytes: one
                // component, at offset 30), the component (flags, type, offset 3-5, length 7-9).
                byte[] keys = new byte[40];
                // The 1 here is the low byte of the key count at 6. Bytes 15 and 17 give the key
                // one component at offset 30.
                keys[7] = 1;
                keys[14 + 1] = 1; keys[14 + 3] = 30;
                // Offset 2 and length 3 sort on bytes 2-4, so AABBB2 sorts on BBB, CCAAA1 on AAA,
                // and BBCCC3 and DDCCC4 on CCC. Ascending, that gives CCAAA1, AABBB2, BBCCC3,
                // DDCCC4, with the equal CCC pair kept in release order.
                keys[30] = flags; keys[30 + 5] = 2; keys[30 + 9] = 3;
                byte[] fcd = new byte[216];
                // The 10 at bytes 95 and 99 matches the 10-byte record area.
                fcd[3] = 216; fcd[4] = 1; fcd[99] = 10; fcd[95] = 10;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, owner), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, owner), fcd, 184);
                // Each 0xF3 releases the record area as it stands, so the area is refilled before
                // every call.
                Assert.Equal("00", Call(session, fcd, 0x01));
                foreach (string data in new[] { "AABBB2    ", "BBCCC3    ", "CCAAA1    ", "DDCCC4    " })
                {
                    Encoding.ASCII.GetBytes(data).CopyTo(record, 0);
                    Assert.Equal("00", Call(session, fcd, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
                List<string> back = new List<string>();
                // The loop returns records while the status is "00", and the check after it makes
                // sure it stopped on end of data, not on an error.
                while (Call(session, fcd, 0xF5) == "00")
                {
                    back.Add(Encoding.ASCII.GetString(record, 0, 6));
                }
                Assert.Equal("10", Encoding.ASCII.GetString(fcd, 0, 2));
                Assert.Equal(expected, string.Join(",", back));
                Assert.Equal("00", Call(session, fcd, 0x88));
                // The key block is reached only through its address at 184, so it is kept alive
                // until the last call.
                GC.KeepAlive(keys);
            }
        }
        // 50000 records do not fit the 1 MB tree: it is written out as a run and a second tree is
        // built, whose first node must become its root; the runs are merged back.
        [Fact]
        public void RecordsBeyondTheTreeAreSortedThroughRuns()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                IObjectControl owner = Control.Load(typeof(EXTSM).TypeHandle, (IObjectControl)null);
                byte[] record = new byte[10];
                byte[] keys = new byte[40];
                keys[7] = 1;
                keys[14 + 1] = 1; keys[14 + 3] = 30;
                // Only the length is set, so the key is 6 bytes from offset 0, the whole numeric
                // prefix.
                keys[30 + 9] = 6;
                byte[] fcd = new byte[216];
                fcd[3] = 216; fcd[4] = 1; fcd[99] = 10; fcd[95] = 10;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, owner), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, owner), fcd, 184);
                Assert.Equal("00", Call(session, fcd, 0x01));
                // Seed 3 gives the same 50000 keys on every run, so a failure repeats.
                Random random = new Random(3);
                for (int i = 0; i < 50000; i++)
                {
                    // Six zero-padded digits plus "abcd" fill exactly 10 bytes. Keys may repeat,
                    // which the order check allows.
                    Encoding.ASCII.GetBytes(random.Next(1000000).ToString("D6") + "abcd").CopyTo(record, 0);
                    Assert.Equal("00", Call(session, fcd, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
                int count = 0;
                string previous = "";
                while (Call(session, fcd, 0xF5) == "00")
                {
                    string key = Encoding.ASCII.GetString(record, 0, 6);
                    // Starting from an empty string, ordinal comparison requires each key to be no
                    // less than the one before.
                    Assert.True(string.CompareOrdinal(previous, key) <= 0);
                    previous = key;
                    count++;
                }
                // The sort must return exactly as many records as were released.
                Assert.Equal(50000, count);
                Assert.Equal("00", Call(session, fcd, 0x88));
                GC.KeepAlive(keys);
            }
        }

        // An FCD3 of a line-sequential file with 10-byte records, closed. The run unit holds the
        // record and name areas only through their addresses, so the caller keeps them alive.
        private static byte[] FileFcd(IObjectControl owner, byte[] name, byte[] record)
        {
            byte[] fcd = new byte[216];
            fcd[3] = 216; fcd[4] = 1; fcd[7] = 128;
            fcd[55] = (byte)name.Length; fcd[99] = 10;
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, owner), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, owner), fcd, 168);
            return fcd;
        }

        [Fact]
        public void FileIsSortedUsingGiving()
        {
            string input = Path.Combine(Path.GetTempPath(), "sort_in_" + Guid.NewGuid().ToString("N") + ".txt");
            string output = Path.Combine(Path.GetTempPath(), "sort_out_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(input, "AABBB2\nBBCCC3\nCCAAA1\nDDCCC4\n");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                IObjectControl owner = Control.Load(typeof(EXTSM).TypeHandle, (IObjectControl)null);
                byte[] record = new byte[10], inRecord = new byte[10], outRecord = new byte[10];
                byte[] keys = new byte[40];
                keys[7] = 1;
                keys[14 + 1] = 1; keys[14 + 3] = 30;
                keys[30 + 5] = 2; keys[30 + 9] = 3;
                byte[] inName = Encoding.ASCII.GetBytes(input), outName = Encoding.ASCII.GetBytes(output);
                byte[] inFcd = FileFcd(owner, inName, inRecord), outFcd = FileFcd(owner, outName, outRecord);
                inFcd[99] = 6;  // 6-byte records: the GIVING file's 10 are padded with spaces (346_77)
                // The files block holds two 8-byte addresses, the input FCD at 0 and the GIVING
                // FCD at 8, and the sort FCD points to it at 200.
                byte[] files = new byte[16];
                Comp5.Store64bit(Reference.GetPointer64(inFcd, 0, 0, owner), files, 0);
                Comp5.Store64bit(Reference.GetPointer64(outFcd, 0, 0, owner), files, 8);
                byte[] fcd = new byte[216];
                fcd[3] = 216; fcd[4] = 1; fcd[99] = 10; fcd[95] = 10;
                fcd[64] = 1; fcd[65] = 1;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, owner), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, owner), fcd, 184);
                Comp5.Store64bit(Reference.GetPointer64(files, 0, 0, owner), fcd, 200);
                // The test releases and returns nothing itself. The output file is complete after
                // just 0x01 and 0x88.
                Assert.Equal("00", Call(session, fcd, 0x01));
                Assert.Equal("00", Call(session, fcd, 0x88));
                // Every area here is reached only through stored addresses, so one KeepAlive
                // covers them all until the sort is done.
                GC.KeepAlive(new object[] { inName, outName, inRecord, outRecord, record, keys, inFcd, outFcd, files });
            }
            // Dropping carriage returns makes the check independent of the line ends written.
            // Sorted on bytes 2-4, the order is AAA, BBB, then the CCC pair in input order.
            Assert.Equal("CCAAA1\nAABBB2\nBBCCC3\nDDCCC4\n", File.ReadAllText(output).Replace("\r", ""));
            File.Delete(input);
            File.Delete(output);
        }
    }
}
