using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class ExtfhTests
    {
        static ExtfhTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads the file handler.
            GC.KeepAlive(typeof(GARDELIO));
        }

        // One request through CALL "EXTFH" with an FCD3 (216 bytes); gives back the file status.
        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        [Fact]
        public void LineSequentialFileRoundTrips()
        {
            string path = Path.Combine(Path.GetTempPath(), "linesequential_" + Guid.NewGuid().ToString("N") + ".txt");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[7] = 128;   // FCD3, line sequential, closed
                fcd[55] = (byte)name.Length; fcd[99] = 80;  // name length, maximum record length
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Assert.Equal("00", Call(session, fcd, 0x01));
                foreach (string line in new[] { "FIRST LINE", "LINE 2" })
                {
                    Encoding.ASCII.GetBytes(line.PadRight(80)).CopyTo(record, 0);
                    fcd[91] = 80;   // the trailing spaces are not written
                    Assert.Equal("00", Call(session, fcd, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
                Assert.Equal("FIRST LINE" + Environment.NewLine + "LINE 2" + Environment.NewLine, File.ReadAllText(path));
                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("FIRST LINE", Encoding.ASCII.GetString(record, 0, fcd[91]));
                Array.Clear(record, 0, 80);
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("LINE 2", Encoding.ASCII.GetString(record, 0, fcd[91]));
                Assert.Equal("LINE 2".PadRight(80), Encoding.ASCII.GetString(record));
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            File.Delete(path);
        }

        [Fact]
        public void FileLeftOpenIsClosedAtRunUnitEnd()
        {
            string path = Path.Combine(Path.GetTempPath(), "leftopen_" + Guid.NewGuid().ToString("N") + ".txt");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = Encoding.ASCII.GetBytes("KEPT LINE".PadRight(80));
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[7] = 128;
                fcd[55] = (byte)name.Length; fcd[99] = 80; fcd[91] = (byte)record.Length;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Assert.Equal("00", Call(session, fcd, 0x01));
                Assert.Equal("00", Call(session, fcd, 0xF3));
                session.StopRun(0);
            }
            Assert.Equal("KEPT LINE" + Environment.NewLine, File.ReadAllText(path));
            File.Delete(path);
        }

        [Fact]
        public void OpenInputOfMissingFileGivesStatus35()
        {
            string path = Path.Combine(Path.GetTempPath(), "missing_" + Guid.NewGuid().ToString("N") + ".txt");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[7] = 128;
                fcd[55] = (byte)name.Length; fcd[99] = 80;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Assert.Equal("35", Call(session, fcd, 0x00));
                Assert.Equal(128, fcd[7]);
            }
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void RelativeWriteToRecordThatExistsGivesStatus22()
        {
            string path = Path.Combine(Path.GetTempPath(), "relativewrite_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];   // the write puts the record mark after the record
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 3; fcd[6] = 8; fcd[7] = 128;   // relative, dynamic access
                fcd[55] = (byte)name.Length; fcd[91] = 20; fcd[95] = 20; fcd[99] = 20;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Assert.Equal("00", Call(session, fcd, 0x01));
                foreach (var write in new[] { Tuple.Create(1, "ONE", "00"), Tuple.Create(2, "TWO", "00"), Tuple.Create(1, "AGAIN", "22") })
                {
                    Encoding.ASCII.GetBytes(write.Item2.PadRight(20)).CopyTo(record, 0);
                    fcd[151] = (byte)write.Item1;   // relative record number (FCD +144, 8 bytes)
                    Assert.Equal(write.Item3, Call(session, fcd, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            Assert.StartsWith("ONE ", File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
