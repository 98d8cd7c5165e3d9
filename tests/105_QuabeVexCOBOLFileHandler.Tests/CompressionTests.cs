using System;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class CompressionTests
    {
        static CompressionTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads the file handler.
            GC.KeepAlive(typeof(cbldc001));
        }

        // CALL entry USING record length target target-length direction (0 compresses, 1 expands).
        // The expansion is handed the expected packed bytes and their length.
        private static byte[] Call(RuntimeSessionManager session, string entry, bool wide, byte[] source, byte direction, int capacity = 100, int status = 0)
        {
            Reference target = new Reference(100);
            object[] args = wide
                ? new object[] { new Reference(source, 0, source.Length), (uint)source.Length, target, (uint)capacity, direction }
                : new object[] { new Reference(source, 0, source.Length), (ushort)source.Length, target, (ushort)capacity, direction };
            Assert.Equal(status, session.Execute(entry, args));
            return target.GetBytes(100);
        }

        private static readonly byte[] Record = Encoding.ASCII.GetBytes("AB    00000\0\0\0CCCCC\u0001\u0002xy");

        [Theory]
        // Literals as they are, 4 spaces 83, 5 zeros C4, 3 NULs A2, 5 Cs E4 43, a group of 4 bytes 03 ...
        [InlineData("CBL_DATA_COMPRESS_001", false, "41-42-83-C4-A2-E4-43-03-01-02-78-79")]
        [InlineData("CBL_DATA_COMPRESS_101", true, "41-42-83-C4-A2-E4-43-03-01-02-78-79")]
        // A literal block of 2 (02 A B), runs as 0x80 + count and the byte, a literal block of 4.
        [InlineData("CBL_DATA_COMPRESS_003", false, "02-41-42-84-20-85-30-83-00-85-43-04-01-02-78-79")]
        [InlineData("CBL_DATA_COMPRESS_103", true, "02-41-42-84-20-85-30-83-00-85-43-04-01-02-78-79")]
        public void RecordIsCompressedAndExpandedBack(string entry, bool wide, string packed)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] compressed = Call(session, entry, wide, Record, 0);
                byte[] expected = Array.ConvertAll(packed.Split('-'), h => Convert.ToByte(h, 16));
                Assert.Equal(packed, BitConverter.ToString(compressed, 0, expected.Length));

                byte[] expanded = Call(session, entry, wide, expected, 1);
                Assert.Equal(Record, new ArraySegment<byte>(expanded, 0, Record.Length));
            }
        }

        // A record ending in a run of 4 spaces packs to 02 'A' 'B' 84 20: its last record is two
        // bytes long and ends the exactly sized input.
        [Theory]
        [InlineData("CBL_DATA_COMPRESS_003", false)]
        [InlineData("CBL_DATA_COMPRESS_103", true)]
        public void RecordEndingInAShortRunIsExpandedFromAnExactBuffer(string entry, bool wide)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] expanded = Call(session, entry, wide, new byte[] { 0x02, 0x41, 0x42, 0x84, 0x20 }, 1);
                Assert.Equal("AB    ", Encoding.ASCII.GetString(expanded, 0, 6));
            }
        }

        // An input length of zero gives nothing, either way: the byte past the input (here "A")
        // is not read and written out.
        [Theory]
        [InlineData("CBL_DATA_COMPRESS_001", false, 0)]
        [InlineData("CBL_DATA_COMPRESS_001", false, 1)]
        [InlineData("CBL_DATA_COMPRESS_101", true, 0)]
        [InlineData("CBL_DATA_COMPRESS_101", true, 1)]
        public void EmptyInputGivesNothing(string entry, bool wide, byte direction)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference source = new Reference(Encoding.ASCII.GetBytes("ABC"), 0, 3);
                Reference target = new Reference(100);
                object[] args = wide
                    ? new object[] { source, 0u, target, 100u, direction }
                    : new object[] { source, (ushort)0, target, (ushort)100, direction };
                Assert.Equal(0, session.Execute(entry, args));
                Assert.Equal(0, Convert.ToInt32(args[3]));
                Assert.Equal(0, target.GetBytes(1)[0]);
            }
        }

        // A target too small for the result gives status 1; only what fits is written.
        [Theory]
        [InlineData("CBL_DATA_COMPRESS_001", false)]
        [InlineData("CBL_DATA_COMPRESS_003", false)]
        [InlineData("CBL_DATA_COMPRESS_101", true)]
        [InlineData("CBL_DATA_COMPRESS_103", true)]
        public void OutputThatDoesNotFitGivesStatusOne(string entry, bool wide)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] packed = Call(session, entry, wide, Record, 0, 4, 1);
                Assert.Equal(0, packed[4]);
            }
        }
    }
}
