using System;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class StatusMapTests
    {
        static StatusMapTests()
        {
            GC.KeepAlive(typeof(msstat));
        }

        // CALL "prog" USING an FCD-sized record holding 9/code: byte 4 the FCD version, byte 5
        // the organization (1 sequential, 2 indexed), byte 27 the flags (x"80" EBCDIC); gives
        // back the status and the four bytes at 70, in hex.
        [Theory]
        [InlineData("msstat", 68, 0, 2, 0, "39-44", "00-00-00-00")]            // no counterpart: stays 9/068
        [InlineData("msstat", 7, 0, 1, 0, "33-34", "00-00-00-00")]             // disk full "34"
        [InlineData("msstat", 7, 0, 2, 0, "32-34", "00-00-00-00")]             // on an indexed file "24"
        [InlineData("acustat", 68, 0, 2, 0, "39-39", "00-00-00-00")]           // record locked "99"
        [InlineData("rmstat", 13, 1, 2, 0, "33-35", "00-00-00-00")]            // file not found "35"
        [InlineData("rmstat", 24, 1, 2, 0, "33-30", "00-18-39-2F")]            // "30", 9/024 kept at 70
        [InlineData("hoststat", 144, 0, 1, 0, "33-34", "00-00-00-00")]         // boundary violation "34"
        [InlineData("hoststat", 144, 0, 2, 0, "32-34", "00-00-00-00")]         // ... of an indexed file "24"
        [InlineData("hoststat", 65, 0, 1, 0, "39-30", "00-00-00-00")]          // "93" on a sequential file: "90"
        [InlineData("hoststat", 13, 0, 2, 0x80, "39-F6", "00-00-00-00")]       // "96", EBCDIC second byte
        public void ExtendedStatusTakesTheConventionsCode(string program, int code, byte version, byte organization, byte flags, string status, string area)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] fcd = new byte[80];
                fcd[0] = (byte)'9';
                fcd[1] = (byte)code;
                fcd[4] = version;
                fcd[5] = organization;
                fcd[27] = flags;
                string entry = program == "hoststat" ? "_MF_FILE_STATUS_MAP" : "AA000_MSTATUS";
                session.Execute(typeof(msstat).Assembly.Location + "!" + program + "." + entry, new object[] { new Reference(fcd, 0, 80) });
                Assert.Equal(status, BitConverter.ToString(fcd, 0, 2));
                Assert.Equal(area, BitConverter.ToString(fcd, 70, 4));
            }
        }
    }
}
