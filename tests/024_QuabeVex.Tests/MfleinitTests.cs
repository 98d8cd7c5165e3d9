/*
 * Checks that MFLEINIT_TERM undoes what MF_PIPI built. After set-up and a heap created with
 * CEECRHP, the term call returns 0. The set-up byte and a two-byte field of the MF-LE-EXTERNAL
 * record go back to zero, and the created heap can no longer be used.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.SEE.LE370.Tests
{
    /// <summary>MFLEINIT_TERM after MF_PIPI's set-up, in one run unit.</summary>
    public class MfleinitTests
    {
        [Fact]
        public void TermEndsTheEnvironmentThatMfPipiSetUp()
        {
            typeof(MFLEINIT).Assembly.GetTypes();
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                session.Execute("MF_PIPI", new object[] { new Reference(new byte[] { 0, 2 }), new Reference(new byte[2]), new Reference(new byte[2]), new Reference(new byte[2]) });
                Reference heap = new Reference(new byte[4]);
                Reference fc = new Reference(new byte[12]);
                // The size field 0, 0, 0x13, 0x88 is 5000 in big-endian, the same request
                // HeapTests builds with Binary4(5000).
                session.Execute("CEECRHP", new object[] { heap, new Reference(new byte[] { 0, 0, 0x13, 0x88 }), new Reference(new byte[4]), new Reference(new byte[4]), fc });
                Assert.Equal(new byte[] { 0, 0, 0, 1 }, heap.Bytes);

                Assert.Equal(0, session.Execute("MFLEINIT_TERM", new object[0]));

                // The shared record is fetched by name and its length, 24797 bytes, through a
                // program a instance; ProgramATests reads byte 1 as 232 right after MF_PIPI.
                byte[] le = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, new a()).Bytes;
                Assert.Equal(0, le[1]);                          // no longer set up
                Assert.Equal(new byte[] { 0, 0 }, new[] { le[790], le[791] });   // heap file closed
                // heap 1 was discarded: CEEGTST on it gives CEE0P3
                Reference address = new Reference(new byte[4]);
                session.Execute("CEEGTST", new object[] { heap, new Reference(new byte[] { 0, 0, 0, 64 }), address, fc });
                Assert.Equal(new byte[] { 0, 3, 0x03, 0x23 }, new[] { fc.Bytes[0], fc.Bytes[1], fc.Bytes[2], fc.Bytes[3] });
            }
        }
    }
}
