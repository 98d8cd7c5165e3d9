using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class ReadPositionTests
    {
        static ReadPositionTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        /// <summary>
        /// Clears all 80 bytes before filling the first 20, so nothing from the previous record is
        /// left in the key or the rest of the area.
        /// </summary>
        private static string Key(RuntimeSessionManager session, byte[] fcd, byte[] record, string text, int function)
        {
            Array.Clear(record, 0, record.Length);
            Encoding.ASCII.GetBytes(text.PadRight(20)).CopyTo(record, 0);
            return Call(session, fcd, function);
        }

        [Fact]
        public void ReadNextAfterReadByKeyGivesTheFollowingRecord()
        {
            string path = Path.Combine(Path.GetTempPath(), "readposition_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                // One key of one part, bytes 0-4 of the 20-byte record (format 8, dynamic access).
                byte[] keys = new byte[34];
                // The key block is set the same way as in OpenPathTests, with only the five key
                // bytes at the start of the record used as the key.
                keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128; fcd[9] = 8;
                fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
                Assert.Equal("00", Call(session, fcd, 0x01));
                foreach (string data in new[] { "00001A", "00002B", "00003C" })
                {
                    Assert.Equal("00", Key(session, fcd, record, data, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                // Reopened input after the writes, so any position READ NEXT uses can only come
                // from the keyed read.
                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal("00", Key(session, fcd, record, "00002", 0xF6));  // READ by key
                // READ NEXT continues after the record the keyed read found: key 00002 gives
                // 00003C, not the first record, 00001A.
                Assert.Equal("00", Call(session, fcd, 0xF5));                  // READ NEXT
                Assert.Equal("00003C", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }
    }
}
