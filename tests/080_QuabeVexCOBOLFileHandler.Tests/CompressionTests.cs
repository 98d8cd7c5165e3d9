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
            GC.KeepAlive(typeof(CBLDC003));
        }

        // CALL entry USING record length target target-length mode (0 compresses, 1 expands).
        private static byte[] Call(RuntimeSessionManager session, string entry, bool wide, byte[] source, byte mode)
        {
            Reference target = new Reference(100);
            object[] args = wide
                ? new object[] { new Reference(source, 0, source.Length), (uint)source.Length, target, 100u, mode }
                : new object[] { new Reference(source, 0, source.Length), (ushort)source.Length, target, (ushort)100, mode };
            Assert.Equal(0, session.Execute(entry, args));
            return target.GetBytes(100);
        }

        // CBLDC003's entry hb (16-bit lengths) and CBLDC103's hy (32-bit): a literal block of 2,
        // runs as 0x80 + count and the byte, a literal block of 4.
        [Theory]
        [InlineData("hb", false)]
        [InlineData("hy", true)]
        public void RecordIsCompressedAndExpandedBack(string entry, bool wide)
        {
            byte[] record = Encoding.ASCII.GetBytes("AB    00000\0\0\0CCCCC\u0001\u0002xy");
            const string packed = "02-41-42-84-20-85-30-83-00-85-43-04-01-02-78-79";
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] compressed = Call(session, entry, wide, record, 0);
                Assert.Equal(packed, BitConverter.ToString(compressed, 0, 16));
                byte[] expanded = Call(session, entry, wide, Array.ConvertAll(packed.Split('-'), h => Convert.ToByte(h, 16)), 1);
                Assert.Equal(record, new ArraySegment<byte>(expanded, 0, record.Length));
            }
        }

        // A record ending in a run of 4 spaces packs to 02 'A' 'B' 84 20: its last record is two
        // bytes long and ends the exactly sized input.
        [Theory]
        [InlineData("hb", false)]
        [InlineData("hy", true)]
        public void RecordEndingInAShortRunIsExpandedFromAnExactBuffer(string entry, bool wide)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] expanded = Call(session, entry, wide, new byte[] { 0x02, 0x41, 0x42, 0x84, 0x20 }, 1);
                Assert.Equal("AB    ", Encoding.ASCII.GetString(expanded, 0, 6));
            }
        }

        // CBLDC005's entry jv: compressing nothing gives nothing, and expanding that nothing must
        // not decode the byte left in the buffer (here a run code of 6 spaces).
        [Fact]
        public void EmptyInputExpandsToNothing()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference target = new Reference(100);
                object[] args = { new Reference(new byte[] { 0x84, 0x20 }, 0, 0), (ushort)0, target, (ushort)100, (byte)1 };
                Assert.Equal(0, session.Execute("jv", args));
                Assert.Equal(new byte[6], target.GetBytes(6));
            }
        }

        // CBLDC001's entry ft and cbldc101's gk: an input length of zero gives nothing, either
        // way; the byte past the input (here "A") is not read and written out.
        [Theory]
        [InlineData("ft", false, 0)]
        [InlineData("ft", false, 1)]
        [InlineData("gk", true, 0)]
        [InlineData("gk", true, 1)]
        public void EmptyInputGivesNothing(string entry, bool wide, byte mode)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference source = new Reference(Encoding.ASCII.GetBytes("ABC"), 0, 3);
                Reference target = new Reference(100);
                object[] args = wide
                    ? new object[] { source, 0u, target, 100u, mode }
                    : new object[] { source, (ushort)0, target, (ushort)100, mode };
                Assert.Equal(0, session.Execute(entry, args));
                Assert.Equal(0, Convert.ToInt32(args[3]));
                Assert.Equal(0, target.GetBytes(1)[0]);
            }
        }
    }
}
