using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class FileOpsTests
    {
        static FileOpsTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        // A closed line-sequential FCD3 for the file at path, with an 80-byte record area.
        private static byte[] Fcd(string path, byte[] record, byte[] name)
        {
            byte[] fcd = new byte[216];
            IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
            fcd[3] = 216; fcd[4] = 1; fcd[7] = 128;
            fcd[55] = (byte)name.Length; fcd[99] = 80;
            Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
            Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
            return fcd;
        }

        [Fact]
        public void DeleteFileRemovesTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "fileops_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, "OLD LINE" + Environment.NewLine);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = Fcd(path, record, name);
                Assert.Equal("00", Call(session, fcd, 0xF8));
            }
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void OpenExtendOfMissingFileCreatesIt()
        {
            string path = Path.Combine(Path.GetTempPath(), "fileops_" + Guid.NewGuid().ToString("N") + ".txt");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = Encoding.ASCII.GetBytes("FIRST LINE".PadRight(80));
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = Fcd(path, record, name);
                fcd[91] = 10;
                Assert.Equal("05", Call(session, fcd, 0x03));
                Assert.Equal("00", Call(session, fcd, 0xF3));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            Assert.Equal("FIRST LINE" + Environment.NewLine, File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
