using System;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    public class CodesetTests
    {
        static CodesetTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads the file handler.
            GC.KeepAlive(typeof(CODESET));
        }

        [Fact]
        public void CodesetTurnsAsciiIntoEbcdicAndBack()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference ascii = new Reference(Encoding.ASCII.GetBytes("HELLO 1"), 0, 7);
                Reference ebcdic = new Reference(7);
                Reference back = new Reference(7);
                session.Execute("CBL_ASC_2_EBC", new object[] { ascii, ebcdic, 7 });
                Assert.Equal(new byte[] { 0xC8, 0xC5, 0xD3, 0xD3, 0xD6, 0x40, 0xF1 }, ebcdic.GetBytes(7));
                session.Execute("CBL_EBC_2_ASC", new object[] { ebcdic, back, 7 });
                Assert.Equal("HELLO 1", Encoding.ASCII.GetString(back.GetBytes(7)));
            }
        }

        [Fact]
        public void CodesetHandsOutItsTranslationTables()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference table = new Reference(256);
                session.Execute("CBL_GET_A2E_TABLE", new object[] { table });
                Assert.Equal(0xC1, table.Bytes[table.Index + 'A']);
                session.Execute("CBL_GET_E2A_TABLE", new object[] { table });
                Assert.Equal((byte)'A', table.Bytes[table.Index + 0xC1]);
            }
        }
    }
}
