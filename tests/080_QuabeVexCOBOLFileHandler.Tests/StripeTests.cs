/*
 * Calls BSIO's stripe methods directly on a loaded instance rather than through the session's call
 * by name. Open wraps create and open and decodes the returned 4-byte handle. The test writes and
 * reads a disk file, then reopens it with the in-memory flag, so that a write reaches disk only at
 * close.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class StripeTests
    {
        static StripeTests()
        {
            GC.KeepAlive(typeof(BSIO));
        }

        /// <summary>
        /// Pads with spaces to a fixed width. The file names here use 260.
        /// </summary>
        private static Reference Text(string text, int length)
        {
            return new Reference(Encoding.ASCII.GetBytes(text.PadRight(length)), 0, length);
        }

        /// <summary>
        /// Passes the name, two one-byte 3s, a zero byte, the in-memory flag and a 4-byte handle
        /// area, and asserts return code 0. It then reads the handle big-endian as the number the
        /// read, write and length calls take.
        /// </summary>
        private static uint Open(BSIO io, string name, byte inMemory, byte[] handle, bool create)
        {
            Reference[] args = { Text(name, 260), new Reference(new byte[] { 3 }, 0, 1), new Reference(new byte[] { 3 }, 0, 1),
                new Reference(new byte[1], 0, 1), new Reference(new byte[] { inMemory }, 0, 1), new Reference(handle, 0, 4) };
            int rc = create ? io.STRIPE_CREATE_FILE(args[0], args[1], args[2], args[3], args[4], args[5])
                : io.STRIPE_OPEN_FILE(args[0], args[1], args[2], args[3], args[4], args[5]);
            Assert.Equal(0, rc);
            return (uint)(handle[0] << 24 | handle[1] << 16 | handle[2] << 8 | handle[3]);
        }

        // A file created through BSIO is written, read back at an offset, measured and closed;
        // opened again held in a memory file, a write lands on disk only at the close.
        [Fact]
        public void StripeFileIsWrittenReadAndWrittenBackFromMemory()
        {
            // The name is fixed, so any copy left by an earlier run is deleted first.
            string name = Path.Combine(Path.GetTempPath(), "bsio_stripe.dat");
            File.Delete(name);
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                BSIO io = (BSIO)Control.Load(typeof(BSIO).TypeHandle, (IObjectControl)null);
                Assert.Equal(0, io.STRIPE_INITIALIZE(Text("", 260), new Reference(new byte[4], 0, 4)));
                byte[] handle = new byte[4];
                uint file = Open(io, name, 0, handle, true);
                byte[] data = Encoding.ASCII.GetBytes("HELLO STRIPED WORLD");
                Assert.Equal(0, io.STRIPE_FILE_WRITE(file, 0, (uint)data.Length, new Reference(data, 0, data.Length)));
                byte[] part = new byte[7];
                // Offset 6 skips "HELLO ", so the 7 bytes read are "STRIPED".
                Assert.Equal(0, io.STRIPE_FILE_READ(file, 6, 7, new Reference(part, 0, 7)));
                Assert.Equal("STRIPED", Encoding.ASCII.GetString(part));
                byte[] size = new byte[8];
                Assert.Equal(0, io.STRIPE_FILE_LENGTH(file, new Reference(size, 0, 8)));
                // BitConverter reads the 8 bytes in the machine's byte order, and 19 is the length
                // of the text written.
                Assert.Equal(19L, BitConverter.ToInt64(size, 0));
                Assert.Equal(0, io.STRIPE_CLOSE_FILE(new Reference(handle, 0, 4)));

                file = Open(io, name, 1, handle, false);
                Assert.Equal(2, handle[1]);
                byte[] more = Encoding.ASCII.GetBytes("!!");
                // Offset 19 is the end of the file, so this appends. The next check shows the disk
                // copy unchanged until the close.
                Assert.Equal(0, io.STRIPE_FILE_WRITE(file, 19, 2, new Reference(more, 0, 2)));
                Assert.Equal("HELLO STRIPED WORLD", File.ReadAllText(name));
                Assert.Equal(0, io.STRIPE_CLOSE_FILE(new Reference(handle, 0, 4)));
                Assert.Equal("HELLO STRIPED WORLD!!", File.ReadAllText(name));
                Assert.Equal(0, io.STRIPE_DELETE_FILE(Text(name, 260)));
                Assert.False(File.Exists(name));
            }
        }
    }
}
