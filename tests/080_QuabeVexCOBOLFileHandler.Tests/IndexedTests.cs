using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class IndexedTests
    {
        static IndexedTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        private static string Key(RuntimeSessionManager session, byte[] fcd, byte[] record, string text, int function)
        {
            Array.Clear(record, 0, record.Length);
            Encoding.ASCII.GetBytes(text.PadRight(20)).CopyTo(record, 0);
            return Call(session, fcd, function);
        }

        [Fact]
        public void IndexedFileRoundTrips()
        {
            string path = Path.Combine(Path.GetTempPath(), "indexed_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                // Key definition block: one key of one part, bytes 0-4 of the record.
                byte[] keys = new byte[34];
                keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128; fcd[9] = 8;  // indexed, dynamic, format 8
                fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
                Assert.Equal("00", Call(session, fcd, 0x01));
                foreach (string data in new[] { "00003CHARLIE", "00001ALPHA", "00002BRAVO" })
                {
                    Assert.Equal("00", Key(session, fcd, record, data, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x02));
                Assert.Equal("00", Key(session, fcd, record, "00002", 0xF6));
                Assert.Equal("00002BRAVO".PadRight(20), Encoding.ASCII.GetString(record, 0, 20));
                Assert.Equal("23", Key(session, fcd, record, "00009", 0xF6));
                Assert.Equal("22", Key(session, fcd, record, "00001AGAIN", 0xF3));
                Assert.Equal("00", Key(session, fcd, record, "00002BRAVO-NEW", 0xF4));
                Assert.Equal("00", Key(session, fcd, record, "00001", 0xF7));
                Assert.Equal("23", Key(session, fcd, record, "00001", 0xF6));
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x00));
                foreach (string data in new[] { "00002BRAVO-NEW", "00003CHARLIE" })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(data.PadRight(20), Encoding.ASCII.GetString(record, 0, 20));
                }
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }

        // The FCD of ExtfhTests' indexed file (format 8, one key at 0 for 5, records of 20 bytes
        // unless given), opened for output; the name and key block it points at stay with the test.
        private byte[] name, keys;

        private byte[] NewFile(RuntimeSessionManager session, string path, byte[] record, int length = 20, int format = 8)
        {
            name = Encoding.ASCII.GetBytes(path);
            keys = new byte[34];
            keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
            byte[] fcd = new byte[216];
            IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128; fcd[9] = (byte)format;
            fcd[55] = (byte)name.Length;
            foreach (int at in new[] { 90, 94, 98 }) { fcd[at] = (byte)(length >> 8); fcd[at + 1] = (byte)length; }
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
            Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
            Assert.Equal("00", Call(session, fcd, 0x01));
            return fcd;
        }

        [Fact]
        public void StartPositionsTheNextRead()
        {
            string path = Path.Combine(Path.GetTempPath(), "indexedkeys_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] fcd = NewFile(session, path, record);
                foreach (string data in new[] { "00003C", "00001A", "00005E", "00002B" })
                {
                    Assert.Equal("00", Key(session, fcd, record, data, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal("00", Key(session, fcd, record, "00002", 0xEA));  // START greater
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00003C", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00005E", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Key(session, fcd, record, "00004", 0xEB));  // START not less
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00005E", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Key(session, fcd, record, "00003", 0xFE));  // START less
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00002B", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("23", Key(session, fcd, record, "00004", 0xE8));  // START equal
                Assert.Equal("23", Key(session, fcd, record, "00005", 0xEA));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }

        [Fact]
        public void ManyKeysInRandomOrderReadBackInOrder()
        {
            // 200 keys of 11-byte entries overflow a 512-byte node: the index splits into levels.
            string path = Path.Combine(Path.GetTempPath(), "indexedkeys_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] fcd = NewFile(session, path, record);
                Random random = new Random(5);
                int[] order = new int[200];
                for (int i = 0; i < order.Length; i++) order[i] = i;
                for (int i = order.Length - 1; i > 0; i--) { int j = random.Next(i + 1); int t = order[i]; order[i] = order[j]; order[j] = t; }
                foreach (int k in order)
                {
                    Assert.Equal("00", Key(session, fcd, record, k.ToString("D5") + "REC", 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x00));
                for (int k = 0; k < order.Length; k++)
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(k.ToString("D5") + "REC", Encoding.ASCII.GetString(record, 0, 8));
                }
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Key(session, fcd, record, "00123", 0xF6));
                Assert.Equal("00123REC", Encoding.ASCII.GetString(record, 0, 8));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }

        [Fact]
        public void StartFirstAndLast()
        {
            string path = Path.Combine(Path.GetTempPath(), "indexedstart_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] fcd = NewFile(session, path, record);
                foreach (string data in new[] { "00003C", "00001A", "00005E", "00002B" })
                {
                    Assert.Equal("00", Key(session, fcd, record, data, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal("00", Key(session, fcd, record, "00003", 0xF6));
                Assert.Equal("00", Call(session, fcd, 0xEC));  // START FIRST
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00001A", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, fcd, 0xED));  // START LAST
                foreach (string data in new[] { "00005E", "00003C" })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF9));  // READ PREVIOUS
                    Assert.Equal(data, Encoding.ASCII.GetString(record, 0, 6));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }

        [Fact]
        public void RequestWithNoClassLeavesTheFileUsable()
        {
            // x"FA0F" has no request class: 74 answers 9/100,
            // and the file is not marked as corrupt (9/041) for the requests after it.
            string path = Path.Combine(Path.GetTempPath(), "indexedstart_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] fcd = NewFile(session, path, record);
                Assert.Equal("00", Key(session, fcd, record, "00001A", 0xF3));
                Assert.Equal("00", Key(session, fcd, record, "00002B", 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal("9d", Call(session, fcd, 0x0F));
                foreach (string data in new[] { "00001A", "00002B" })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(data, Encoding.ASCII.GetString(record, 0, 6));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }
    
        [Theory]
        [InlineData(8)]
        [InlineData(0)]
        public void RecordsOf4096BytesWriteReadAndRewrite(int format)
        {
            // From 4095 bytes on a record has a 4-byte header, and in format 8 so has each index
            // node: the node's used end (header +172) is the node size less that header.
            string path = Path.Combine(Path.GetTempPath(), "longrecords_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[4096];
                byte[] fcd = NewFile(session, path, record, 4096, format);
                foreach (string data in new[] { "00002B", "00001A" })
                {
                    Assert.Equal("00", Key(session, fcd, record, data.PadRight(4096, 'x'), 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x02));
                Assert.Equal("00", Key(session, fcd, record, "00002", 0xF6));
                Assert.Equal("00002B".PadRight(4096, 'x'), Encoding.ASCII.GetString(record));
                Assert.Equal("00", Key(session, fcd, record, "00001A-NEW".PadRight(4096, 'y'), 0xF4));
                Assert.Equal("00", Call(session, fcd, 0xEC));
                foreach (string data in new[] { "00001A-NEW".PadRight(4096, 'y'), "00002B".PadRight(4096, 'x') })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(data, Encoding.ASCII.GetString(record));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
            File.Delete(Path.ChangeExtension(path, ".idx"));
        }

        [Fact]
        public void FormatOneFileWrittenThroughExtfhReadsBackInKeyOrder()
        {
            // A record of format 1 ends with its mark (725), which had no room after a record
            // area of the record's length.
            string path = Path.Combine(Path.GetTempPath(), "formatone_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[20];
                byte[] fcd = NewFile(session, path, record, 20, 1);
                foreach (string data in new[] { "00003C", "00001A", "00002B" })
                {
                    Assert.Equal("00", Key(session, fcd, record, data, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x00));
                foreach (string data in new[] { "00001A", "00002B", "00003C" })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(data, Encoding.ASCII.GetString(record, 0, 6));
                }
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
            File.Delete(Path.ChangeExtension(path, ".idx"));
        }

        [Theory]
        [InlineData(3)]
        [InlineData(1)]
        public void RewriteAndRefusedWriteLeaveNoLiveSlotInTheDataFile(int format)
        {
            // The slot a record leaves (a REWRITE that moves it, a WRITE refused with 22) is freed
            // in the data file (403): -F found it live and not in the index, RC 4.
            string path = Path.Combine(Path.GetTempPath(), "freeslots_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[20];
                byte[] fcd = NewFile(session, path, record, 20, format);
                Assert.Equal("00", Key(session, fcd, record, "00001A", 0xF3));
                Assert.Equal("00", Key(session, fcd, record, "00002B", 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));
                Assert.Equal("00", Call(session, fcd, 0x02));
                Assert.Equal("00", Key(session, fcd, record, "00001A-NEW", 0xF4));
                Assert.Equal("22", Key(session, fcd, record, "00002C", 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            RuntimeSessionManager check = new RuntimeSessionManager(false);
            using (check.Enter())
            {
                byte[] command = Encoding.ASCII.GetBytes(("-F " + path).PadRight(600));
                Assert.Equal(0, check.Execute("ep", new object[] { new Reference(command, 0, 600), new Reference(new byte[2], 0, 2) }));
            }
            File.Delete(path);
            File.Delete(Path.ChangeExtension(path, ".idx"));
        }

        [Fact]
        public void DeleteOfTheRecordLastReadFreesItsKey()
        {
            // The short path of a search answers "found" for the current record's key only while
            // its index entry is still there.
            string path = Path.Combine(Path.GetTempPath(), "deletekey_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] fcd = NewFile(session, path, record);
                Assert.Equal("00", Key(session, fcd, record, "00001A", 0xF3));
                Assert.Equal("00", Key(session, fcd, record, "00002B", 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));

                Assert.Equal("00", Call(session, fcd, 0x02));
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Key(session, fcd, record, "00002", 0xF7));
                Assert.Equal("00", Key(session, fcd, record, "00002C", 0xF3));
                Assert.Equal("00", Key(session, fcd, record, "00002", 0xF6));
                Assert.Equal("00002C", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }
    }
}
