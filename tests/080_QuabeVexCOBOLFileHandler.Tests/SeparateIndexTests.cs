/*
 * Checks that the EXTFH handler keeps the index of an indexed file in a second file named after
 * the data file with the ".idx" extension. One theory case sends the full path and the other sends
 * only the file name, which resolves against the current directory the test sets to the temp
 * folder. Dispose puts the directory back after each test.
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
    public class SeparateIndexTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this captures the directory from before
        /// that test changed it.
        /// </summary>
        private readonly string directory = Environment.CurrentDirectory;

        /// <summary>
        /// Without this, later tests in the process would resolve relative paths against the temp
        /// folder.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = directory;
        }

        /// <summary>
        /// Referring to GARDELIO loads its assembly before the first test of the class runs.
        /// </summary>
        static SeparateIndexTests()
        {
            GC.KeepAlive(typeof(GARDELIO));
        }

        /// <summary>
        /// Sends the request block {0xFA, function} and the 216-byte FCD to EXTFH. It then returns
        /// FCD bytes 0-1 as ASCII, where the handler leaves the status, such as "00" or "10".
        /// </summary>
        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 2);
        }

        // An indexed file created with FCD format 0 (the default) and no index name at FCD +176
        // gets its index in a file of its own, named after the data file with ".idx". It takes
        // keyed writes, reopened i-o one more, and is read back by key and in key order. A name
        // without a directory (in the current directory) gets its index beside it as well.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FormatZeroFileHasItsIndexInAFileOfItsOwn(bool bareName)
        {
            string path = Path.Combine(Path.GetTempPath(), "separateindex_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Environment.CurrentDirectory = Path.GetTempPath();
                byte[] record = new byte[80];
                // A bare name resolves against the current directory just set to the temp folder,
                // so both cases put the files where the checks after the session look for them.
                byte[] name = Encoding.ASCII.GetBytes(bareName ? Path.GetFileName(path) : path);
                byte[] keys = new byte[34];
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                // These are the same settings as SharedPositionTests.Fcd, an indexed file with one
                // 5-byte key at offset 0 and 20-byte records, except that byte 9 stays 0.
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128;
                fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
                keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
                Assert.Equal("00", Call(session, fcd, 0x01));
                // Keys go in as 2, 1, 3, so the sequential pass later proves that the index sets
                // the order, not the write order.
                foreach (string data in new[] { "00002B", "00001A", "00003C" })
                {
                    Encoding.ASCII.GetBytes(data.PadRight(20)).CopyTo(record, 0);
                    Assert.Equal("00", Call(session, fcd, 0xF3));
                }
                Assert.Equal("00", Call(session, fcd, 0x80));
                Assert.Equal("00", Call(session, fcd, 0x02));
                Encoding.ASCII.GetBytes("00004D".PadRight(20)).CopyTo(record, 0);
                Assert.Equal("00", Call(session, fcd, 0xF3));
                // Only the key "00002" is left in the cleared area, so the full "00002B" read back
                // must come from the file.
                Array.Clear(record, 0, record.Length);
                Encoding.ASCII.GetBytes("00002").CopyTo(record, 0);
                Assert.Equal("00", Call(session, fcd, 0xF6));
                Assert.Equal("00002B", Encoding.ASCII.GetString(record, 0, 6));
                Assert.Equal("00", Call(session, fcd, 0x80));
                Assert.Equal("00", Call(session, fcd, 0x00));
                // The four records come back in ascending key order, including 00004D added after
                // the i-o reopen.
                foreach (string data in new[] { "00001A", "00002B", "00003C", "00004D" })
                {
                    Assert.Equal("00", Call(session, fcd, 0xF5));
                    Assert.Equal(data, Encoding.ASCII.GetString(record, 0, 6));
                }
                Assert.Equal("10", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            // ChangeExtension turns "x.dat" into "x.idx" in the same folder, the name under which
            // the index must exist.
            string index = Path.ChangeExtension(path, ".idx");
            Assert.True(File.Exists(path));
            Assert.True(File.Exists(index));
            File.Delete(path);
            File.Delete(index);
        }
    }
}
