using System.IO;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Printing;
using Xunit;

namespace QuabeVex.COBOL.Runtime.Printing.Tests
{
    public class PcPrinterTests
    {
        [Fact]
        public void OpenWithoutAnInstalledPrinterFails()
        {
            // This machine has no printer installed, so the document's printer is not valid.
            Assert.Equal(1, new PcPrinter("printer test").Open(0, 0, "printer test"));
        }

        [Fact]
        public void RuntimePrinterOpenUsesThisModule()
        {
            // CALL "PC_WIN_OPEN_PRINTER_EXT" as a program makes it; the runtime opens its printer
            // through PC_PRINTER_OPEN. The runtime's own printer ignores the parent-window option,
            // this module's printer refuses it with 22.
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference name = new Reference(new byte[] { (byte)'K', (byte)'0', (byte)'3', (byte)'b', 0 });
                Assert.Equal((ushort)22, session.Execute("PC_WIN_OPEN_PRINTER_EXT", new object[] { (ushort)0, name, (ushort)32 }));
            }
        }

        [Fact]
        public void OpenRefusesAParentWindow()
        {
            Assert.Equal(22, new PcPrinter("printer test").Open(32, 0, "printer test"));
        }

        [Theory]
        [InlineData(4, 22)]     // portrait
        [InlineData(8, 22)]     // landscape
        [InlineData(16, 22)]    // status dialog
        public void RawFileRefusesPageFlags(int flags, int status)
        {
            Assert.Equal(status, new PcPrinter().WriteRawFile(flags, "Tests", "any", "any.prn"));
        }

        [Fact]
        public void RawFileThatCannotBeReadFails()
        {
            Assert.Equal(1, RawPrinterUtils.SendFileToPrinter("Tests", "any", Path.Combine(Path.GetTempPath(), "missing-print-file.prn")));
        }
    }
}
