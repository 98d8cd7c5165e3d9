/*
 * Opens several line-sequential files through EXTFH at the same time and writes to them in turn,
 * so that each file's FCD must keep its own open file. The second test opens 17 files, one more
 * than the handler's tables start with, and writes to every file only after the last open. After
 * the session each file must hold exactly its own lines.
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
    public class TwoFilesTests
    {
        static TwoFilesTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        /// <summary>
        /// Returns FCD bytes 0-1, where EXTFH leaves the status, as ASCII.
        /// </summary>
        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        [Fact]
        public void TwoLineSequentialFilesOpenAtOnceEachGetTheirLines()
        {
            // GetTempFileName creates each file empty, and the checks after the session show that
            // opening for output leaves only the lines written.
            string[] paths = { Path.GetTempFileName(), Path.GetTempFileName() };
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                byte[][] records = new byte[2][], fcds = new byte[2][];
                for (int i = 0; i < 2; i++)
                {
                    byte[] name = Encoding.ASCII.GetBytes(paths[i]);
                    records[i] = new byte[20];
                    fcds[i] = new byte[216];
                    fcds[i][3] = 216; fcds[i][4] = 1; fcds[i][7] = 128;   // FCD3, line sequential, closed
                    // Byte 91 is the low byte of the record length at +88, here 20, which matches
                    // the record area.
                    fcds[i][55] = (byte)name.Length; fcds[i][91] = 20; fcds[i][99] = 20;
                    Comp5.Store64bit(Reference.GetPointer64(records[i], 0, 0, handler), fcds[i], 160);
                    Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcds[i], 168);
                    Assert.Equal("00", Call(session, fcds[i], 0x01));
                }
                foreach (string line in new[] { "A1", "B1", "A2", "B2" })
                {
                    // The letter picks the file, A to 0 and B to 1, so the writes alternate
                    // between the two open files.
                    int i = line[0] - 'A';
                    Encoding.ASCII.GetBytes(line.PadRight(20)).CopyTo(records[i], 0);
                    Assert.Equal("00", Call(session, fcds[i], 0xF3));
                }
                Assert.Equal("00", Call(session, fcds[0], 0x80));
                Assert.Equal("00", Call(session, fcds[1], 0x80));
            }
            // Records were padded to 20 bytes with spaces, yet each line holds only its text, so
            // the trailing spaces are not written.
            Assert.Equal("A1" + Environment.NewLine + "A2" + Environment.NewLine, File.ReadAllText(paths[0]));
            Assert.Equal("B1" + Environment.NewLine + "B2" + Environment.NewLine, File.ReadAllText(paths[1]));
            File.Delete(paths[0]);
            File.Delete(paths[1]);
        }

        // The engine's tables of file blocks start with 16 entries and double when full: the
        // entries of the files already open are carried over, so the first file still writes.
        [Fact]
        public void SeventeenFilesOpenAtOnceEachGetTheirLines()
        {
            // With 17 files, the last open runs past the 16 starting entries.
            string[] paths = new string[17];
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                byte[][] records = new byte[17][], fcds = new byte[17][];
                for (int i = 0; i < 17; i++)
                {
                    paths[i] = Path.GetTempFileName();
                    byte[] name = Encoding.ASCII.GetBytes(paths[i]);
                    records[i] = new byte[20];
                    fcds[i] = new byte[216];
                    fcds[i][3] = 216; fcds[i][4] = 1; fcds[i][7] = 128;
                    fcds[i][55] = (byte)name.Length; fcds[i][91] = 20; fcds[i][99] = 20;
                    Comp5.Store64bit(Reference.GetPointer64(records[i], 0, 0, handler), fcds[i], 160);
                    Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcds[i], 168);
                    Assert.Equal("00", Call(session, fcds[i], 0x01));
                }
                // The files are written only after all 17 are open, so file 0 writes through an
                // entry carried over when the tables grew.
                for (int i = 0; i < 17; i++)
                {
                    Encoding.ASCII.GetBytes(("LINE" + i).PadRight(20)).CopyTo(records[i], 0);
                    Assert.Equal("00", Call(session, fcds[i], 0xF3));
                }
                for (int i = 0; i < 17; i++)
                {
                    Assert.Equal("00", Call(session, fcds[i], 0x80));
                }
            }
            for (int i = 0; i < 17; i++)
            {
                // LINE0 to LINE16 show that each file got only its own record, without padding.
                Assert.Equal("LINE" + i + Environment.NewLine, File.ReadAllText(paths[i]));
                File.Delete(paths[i]);
            }
        }
    }
}
