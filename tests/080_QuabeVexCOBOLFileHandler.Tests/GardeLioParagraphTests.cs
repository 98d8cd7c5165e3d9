using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class GardeLioParagraphTests
    {
        static GardeLioParagraphTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        private static byte[] Fcd(byte[] record, byte[] name, byte[] keys, byte format)
        {
            byte[] fcd = new byte[216];
            IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128; fcd[9] = format;
            fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
            Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
            return fcd;
        }

        // An existing indexed file opened with FCD format 0 (the default) is read as its header
        // says (format 8 here), in key order and by key.
        [Fact]
        public void FormatZeroOpenReadsAnExistingIndexedFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "formatzero_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] keys = new byte[34];
                keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
                byte[] fcd = Fcd(record, name, keys, 8);
                Assert.Equal("00", Call(session, fcd, 0x01));
                foreach (string data in new[] { "00002BRAVO", "00001ALPHA" })
                {
                    Encoding.ASCII.GetBytes(data.PadRight(20)).CopyTo(record, 0);
                    Assert.Equal("00", Call(session, fcd, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));

                fcd = Fcd(record, name, keys, 0);
                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal(8, fcd[9]);
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00001ALPHA".PadRight(20), Encoding.ASCII.GetString(record, 0, 20));
                Array.Clear(record, 0, record.Length);
                Encoding.ASCII.GetBytes("00002").CopyTo(record, 0);
                Assert.Equal("00", Call(session, fcd, 0xF6));
                Assert.Equal("00002BRAVO".PadRight(20), Encoding.ASCII.GetString(record, 0, 20));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }
    }
}
