using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class OpenPathTests
    {
        static OpenPathTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        /// <summary>
        /// Sends x"FA" and the function byte as the two-byte request, with all 216 FCD bytes. The
        /// status comes back as two ASCII characters at FCD +0, such as "00".
        /// </summary>
        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        // An indexed file of format 8, one key at 0 for 5, 20-byte records, not open yet.
        private static byte[] Fcd(byte[] record, byte[] name, byte[] keys)
        {
            // Byte 9 holds the file format. Here it is 8; SeparateIndexTests leaves it 0 to get
            // format 0.
            byte[] fcd = new byte[216];
            IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128; fcd[9] = 8;
            // The name length is a single byte, so the path must stay under 256 bytes. The record
            // area is 80 bytes although the records are 20.
            fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
            keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
            // The FCD stores 64-bit addresses: the record area at +160, the name at +168 and the
            // key block at +184. A READ therefore lands in this same record array, which the tests
            // then inspect.
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
            Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
            return fcd;
        }

        // A request on a file that is not open gets the status of its kind (346_77: 1208 and
        // the table at 4649/4777): READ 47, WRITE 48, REWRITE 49, CLOSE and UNLOCK 42.
        [Theory]
        [InlineData(0xF5, "47")]
        [InlineData(0xF3, "48")]
        [InlineData(0xF4, "49")]
        [InlineData(0x80, "42")]
        [InlineData(0x0E, "42")]
        public void RequestOnAFileNotOpenGivesItsStatus(int function, string status)
        {
            // A fresh name on each run means no file from an earlier run can be found.
            string path = Path.Combine(Path.GetTempPath(), "openpath_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] fcd = Fcd(record, Encoding.ASCII.GetBytes(path), new byte[34]);
                Assert.Equal(status, Call(session, fcd, function));
            }
            // The path was never opened, so a refused request must leave no file behind.
            Assert.False(File.Exists(path));
        }

        // OPEN I-O of a missing indexed file that FCD +21 does not mark as not optional (x"20")
        // creates it ("05"); the new file takes writes and keyed reads at once.
        [Fact]
        public void OpenIOOfAMissingIndexedFileCreatesIt()
        {
            string path = Path.Combine(Path.GetTempPath(), "openpath_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] keys = new byte[34];
                byte[] fcd = Fcd(record, name, keys);
                // The OPEN answers "05" rather than "00" because the file had to be created.
                Assert.Equal("05", Call(session, fcd, 0x02));
                // The records are written out of key order, so the keyed read below must go
                // through the index.
                foreach (string data in new[] { "00002B", "00001A" })
                {
                    Encoding.ASCII.GetBytes(data.PadRight(20)).CopyTo(record, 0);
                    Assert.Equal("00", Call(session, fcd, 0xF3));
                }
                // Only the five key bytes are set and the rest is cleared, so the record that
                // comes back can only have come from the file.
                Array.Clear(record, 0, record.Length);
                Encoding.ASCII.GetBytes("00002").CopyTo(record, 0);
                Assert.Equal("00", Call(session, fcd, 0xF6));
                Assert.Equal("00002B", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }

        // x"FA0E" (UNLOCK, which I$IO UNLOCK sends) is class 13 and answers "00" on an open file.
        [Fact]
        public void UnlockOfAnOpenFileAnswers00()
        {
            string path = Path.Combine(Path.GetTempPath(), "openpath_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] keys = new byte[34];
                byte[] fcd = Fcd(record, name, keys);
                Assert.Equal("00", Call(session, fcd, 0x01));
                Encoding.ASCII.GetBytes("00001A".PadRight(20)).CopyTo(record, 0);
                Assert.Equal("00", Call(session, fcd, 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));
                // The file is reopened I-O with a record already in it. After UNLOCK, READ NEXT
                // still gives the first record, so UNLOCK leaves the position where OPEN set it.
                Assert.Equal("00", Call(session, fcd, 0x02));
                Assert.Equal("00", Call(session, fcd, 0x0E));
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00001A", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }
    }
}
