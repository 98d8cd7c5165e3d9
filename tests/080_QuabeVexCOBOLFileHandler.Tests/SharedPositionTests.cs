/*
 * Tests an indexed file opened through two FCDs at once, and an optional indexed file that is
 * missing at OPEN INPUT. Fcd builds a closed FCD that points at a shared record, name and key
 * area, and Write pads a record to 20 bytes before the 0xF3 request. The tests keep the name and
 * key arrays alive, because the FCDs reach them only through stored addresses.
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
    public class SharedPositionTests
    {
        static SharedPositionTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        // An indexed file, one key at 0 for 5, 20-byte records, not open yet.
        private static byte[] Fcd(byte[] record, byte[] name, byte[] keys, int format)
        {
            byte[] fcd = new byte[216];
            IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128; fcd[9] = (byte)format;
            fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
            keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
            Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
            return fcd;
        }

        private static string Write(RuntimeSessionManager session, byte[] fcd, byte[] record, string data)
        {
            Array.Clear(record, 0, record.Length);
            Encoding.ASCII.GetBytes(data.PadRight(20)).CopyTo(record, 0);
            return Call(session, fcd, 0xF3);
        }

        // Two FCDs open on one file share its entry, but each reads on from its own place: the
        // path 461 kept for A is put back (300) after B's write has walked the index.
        [Fact]
        public void ReadNextKeepsItsPlaceWhenAnotherOpenWrites()
        {
            string path = Path.Combine(Path.GetTempPath(), "sharedposition_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // B has its own record area, so A's area changes only through A's reads, and the
                // check after B's write shows A's own next record.
                byte[] record = new byte[80], other = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] keys = new byte[34];
                byte[] a = Fcd(record, name, keys, 8), b = Fcd(other, name, keys, 8);
                Assert.Equal("00", Call(session, a, 0x01));
                foreach (string data in new[] { "00001A", "00002B", "00003C" })
                {
                    Assert.Equal("00", Write(session, a, record, data));
                }
                Assert.Equal("00", Call(session, a, 0x80));
                // A reopens input and reads 00001A, so its place is before 00002B when B writes
                // 00004D.
                Assert.Equal("00", Call(session, a, 0x00));
                Assert.Equal("00", Call(session, a, 0xF5));
                Assert.Equal("00", Call(session, b, 0x02));
                Assert.Equal("00", Write(session, b, other, "00004D"));
                Assert.Equal("00", Call(session, a, 0xF5));
                Assert.Equal("00002B", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, b, 0x80));
                Assert.Equal("00", Call(session, a, 0x80));
                // The FCDs hold these arrays only through their addresses, so these calls keep
                // them reachable until every request is done.
                GC.KeepAlive(name);
                GC.KeepAlive(keys);
            }
            File.Delete(path);
        }

        // OPEN INPUT of a missing file that FCD +21 marks optional (x"80") answers "05", makes no
        // file, and the first READ NEXT is at the end ("10").
        [Theory]
        [InlineData(0)]
        [InlineData(8)]
        public void OpenInputOfAMissingOptionalIndexedFile(int format)
        {
            string path = Path.Combine(Path.GetTempPath(), "sharedposition_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] keys = new byte[34];
                byte[] fcd = Fcd(record, name, keys, format);
                // The GUID path ensures the file does not exist when OPEN INPUT runs.
                fcd[21] = 0x80;
                Assert.Equal("05", Call(session, fcd, 0x00));
                Assert.Equal("10", Call(session, fcd, 0xF5));
                // Closing the never-created file still answers "00", and the check after the
                // session shows nothing was written to disk.
                Assert.Equal("00", Call(session, fcd, 0x80));
                GC.KeepAlive(name);
                GC.KeepAlive(keys);
            }
            Assert.False(File.Exists(path));
        }
    }
}
