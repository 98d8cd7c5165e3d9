/*
 * Exercises the run unit's heap calls end to end: each test opens a fresh session, lets MF_PIPI
 * set up the environment, then drives CEEGTST, CEEFRST, CEECRHP, CEEDSHP and CEECZST and checks
 * the 12-byte feedback code each call writes. An all-zero feedback code means success. A failure
 * is checked by its first bytes, a two-byte severity then a two-byte message number. Addresses and
 * heap ids come back in 4-byte fields that later calls take as input.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>The heap services after MF_PIPI's set-up, in one run unit.</summary>
    public class HeapTests
    {
        /// <summary>
        /// Builds a 4-byte big-endian binary field, high byte first: 5000 gives 0, 0, 0x13, 0x88
        /// and 100 gives 0, 0, 0, 100.
        /// </summary>
        private static Reference Binary4(int value)
        {
            return new Reference(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        private static void Run(System.Action<RuntimeSessionManager> calls)
        {
            // Loads every type of the assembly that holds CEEGTST before the session is created.
            typeof(CEEGTST).Assembly.GetTypes();
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] options = new byte[2];
                // MF_PIPI runs before any heap call, here with an option string of length zero.
                session.Execute("MF_PIPI", new object[] { new Reference(new byte[] { 0, 2 }), new Reference(options), new Reference(new byte[] { 0, 0 }), new Reference(new byte[2]) });
                calls(session);
            }
        }

        [Fact]
        public void Heap0StorageIsObtainedAndFreed()
        {
            Run(session =>
            {
                Reference address = new Reference(new byte[4]);
                Reference fc = new Reference(new byte[12]);
                // Heap id 0 asks for 100 bytes; success leaves fc all zero and puts a non-zero
                // address into the 4-byte field.
                session.Execute("CEEGTST", new object[] { Binary4(0), Binary4(100), address, fc });
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.NotEqual(new byte[4], address.Bytes);
                fc = new Reference(new byte[12]);
                session.Execute("CEEFRST", new object[] { address, fc });
                Assert.Equal(new byte[12], fc.Bytes);
                // the same address a second time is no longer heap storage (CEE0PA)
                session.Execute("CEEFRST", new object[] { address, fc });
                // Only the first four bytes are compared: severity 3 and message number 0x032A.
                Assert.Equal(new byte[] { 0, 3, 0x03, 0x2A }, new[] { fc.Bytes[0], fc.Bytes[1], fc.Bytes[2], fc.Bytes[3] });
            });
        }

        [Fact]
        public void ACreatedHeapGivesStorageAndIsDiscarded()
        {
            Run(session =>
            {
                Reference heap = new Reference(new byte[4]);
                Reference fc = new Reference(new byte[12]);
                // Creating a heap with initial size 5000 and zeros in the other two fields hands
                // back id 1 in the first field, which is then passed to CEEGTST and CEEDSHP.
                session.Execute("CEECRHP", new object[] { heap, Binary4(5000), Binary4(0), Binary4(0), fc });
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.Equal(new byte[] { 0, 0, 0, 1 }, heap.Bytes);
                Reference address = new Reference(new byte[4]);
                session.Execute("CEEGTST", new object[] { heap, Binary4(64), address, fc });
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.NotEqual(new byte[4], address.Bytes);
                session.Execute("CEEDSHP", new object[] { heap, fc });
                Assert.Equal(new byte[12], fc.Bytes);
                // the heap is gone: CEE0P3
                session.Execute("CEEGTST", new object[] { heap, Binary4(64), address, fc });
                // After CEEDSHP the id that worked before is refused with message number 0x0323.
                Assert.Equal(new byte[] { 0, 3, 0x03, 0x23 }, new[] { fc.Bytes[0], fc.Bytes[1], fc.Bytes[2], fc.Bytes[3] });
            });
        }

        [Fact]
        public void StorageIsReallocated()
        {
            Run(session =>
            {
                Reference address = new Reference(new byte[4]);
                Reference fc = new Reference(new byte[12]);
                session.Execute("CEEGTST", new object[] { Binary4(0), Binary4(64), address, fc });
                // Cloned so the comparisons keep the first address even if the resize calls write
                // a new one into the same array.
                byte[] first = (byte[])address.Bytes.Clone();
                // smaller: cut in place
                session.Execute("CEECZST", new object[] { address, Binary4(16), fc });
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.Equal(first, address.Bytes);
                // larger: moved to new storage of the same heap
                session.Execute("CEECZST", new object[] { address, Binary4(100000), fc });
                Assert.Equal(new byte[12], fc.Bytes);
                Assert.NotEqual(first, address.Bytes);
                // The moved block is freed through the address CEECZST returned.
                session.Execute("CEEFRST", new object[] { address, fc });
                Assert.Equal(new byte[12], fc.Bytes);
            });
        }

        [Theory]
        [InlineData(7, 100, 0x23)]  // no such heap: CEE0P3
        [InlineData(0, 0, 0x28)]    // a size that is not positive: CEE0P8
        public void BadRequestsGiveTheirFeedbackCode(int heap, int size, byte message)
        {
            Run(session =>
            {
                Reference address = new Reference(new byte[4]);
                Reference fc = new Reference(new byte[12]);
                // No heap 7 exists in a fresh run unit and size 0 is not positive, so bytes 0 to 7
                // of fc carry severity 3, the message number from the data row and the facility
                // bytes, and the address field stays all zero.
                session.Execute("CEEGTST", new object[] { Binary4(heap), Binary4(size), address, fc });
                Assert.Equal(new byte[] { 0, 3, 0x03, message, 0x59, 0xC3, 0xC5, 0xC5 }, new[] { fc.Bytes[0], fc.Bytes[1], fc.Bytes[2], fc.Bytes[3], fc.Bytes[4], fc.Bytes[5], fc.Bytes[6], fc.Bytes[7] });
                Assert.Equal(new byte[4], address.Bytes);
            });
        }
    }
}
