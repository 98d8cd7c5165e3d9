/*
 * Runs a small callable program through a session and checks that printer output goes to the file
 * named by COBPRINTER, one line per write. The program enters the runtime with
 * Control.ProgramEnter and leaves it in a finally block. This releases the run-unit thread even
 * when a write throws.
 */
using System;
using System.IO;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    /// <summary>A program that writes two lines upon the printer.</summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class PRINTPROG : IObjectControl
    {
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _PRINTPROG()
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                ConsoleIO.WriteLinePrinter("FIRST LINE", this);
                ConsoleIO.WriteLinePrinter("TWO", this);
                return 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        public void _MF_CANCEL()
        {
        }
    }

    public class ConsoleIOTests
    {
        [Fact]
        public void PrinterLinesFollowEachOther()
        {
            string file = Path.Combine(Path.GetTempPath(), "printer-" + Guid.NewGuid().ToString("N") + ".txt");
            // COBPRINTER is set before the session is created, and it is cleared in the finally
            // block so that later tests do not write to a deleted file.
            Environment.SetEnvironmentVariable("COBPRINTER", file);
            try
            {
                RuntimeSessionManager session = new RuntimeSessionManager(false);
                using (session.Enter())
                    session.Execute("PRINTPROG", new object[0]);
                // Both lines appear in order, each ended by CRLF, so the second write appends to
                // the file rather than replacing it.
                Assert.Equal("FIRST LINE\r\nTWO\r\n", File.ReadAllText(file));
            }
            finally
            {
                Environment.SetEnvironmentVariable("COBPRINTER", null);
                File.Delete(file);
            }
        }
    }
}
