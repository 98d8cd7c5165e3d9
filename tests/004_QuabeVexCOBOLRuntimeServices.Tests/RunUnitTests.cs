/*
 * Exercises RunUnit from the runtime services library: it calls runtime routines by name with
 * typed data items, refuses unknown programs and stopped run units, reports a program
 * constructor's exception, and builds padded Alphanumeric items. Calls into the run unit are made
 * between runUnit.Enter() and the end of its using block.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

namespace QuabeVex.COBOL.RuntimeServices.Tests
{
    public class RunUnitTests
    {
        [Fact]
        public void CallWithTypedParametersRunsTheRoutine()
        {
            // A unique temp file name per run, deleted in finally even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "rununit_tests_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (RunUnit runUnit = new RunUnit())
                using (runUnit.Enter())
                {
                    // One byte longer than the path, so space padding, as the last test shows,
                    // leaves a space after the name.
                    Alphanumeric name = new Alphanumeric(path.Length + 1, path);
                    // Starts at 0 and receives the handle that the write and close calls then pass
                    // back.
                    CompX handle = new CompX(4, "0");
                    Assert.Equal(0, runUnit.Call("CBL_CREATE_FILE", name.Reference, (byte)2, (byte)0, (byte)0, handle.Reference));

                    CompX offset = new CompX(8, "0");
                    CompX count = new CompX(4, "5");
                    Alphanumeric text = new Alphanumeric(5, "HELLO");
                    // Writes the 5 bytes of text at offset 0 of the file.
                    Assert.Equal(0, runUnit.Call("CBL_WRITE_FILE", handle.Reference, offset.Reference, count.Reference, (byte)0, text.Reference));
                    Assert.Equal(0, runUnit.Call("CBL_CLOSE_FILE", handle.Reference));
                }
                // Read after the run unit is disposed, by which point the file has been closed.
                Assert.Equal("HELLO", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UnknownProgramAndStoppedRunUnitAreRefused()
        {
            RunUnit runUnit = new RunUnit();
            using (runUnit.Enter())
            {
                COBOLRuntimeException e = Assert.Throws<QuabeVex.COBOL.Program.COBOLProgramNotFound>(() => runUnit.Call("NOSUCHPROGRAM"));
                Assert.Equal(173, e.ErrorNumber);
            }
            // StopRun is called outside Enter; afterwards Active is false and Call throws
            // ArgumentException instead of running the routine.
            runUnit.StopRun();
            Assert.False(runUnit.Active);
            Assert.Throws<ArgumentException>(() => runUnit.Call("CBL_TOUPPER"));
        }

        public class FailingProgram : QuabeVex.COBOL.Program.IObjectControl
        {
            public FailingProgram() { throw new InvalidOperationException("no start"); }
            public QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get; set; }
        }

        [Fact]
        public void RunUnitOfAProgramThatFailsToStartThrowsTheCause()
        {
            // The constructor's exception comes back wrapped, with the InvalidOperationException
            // as InnerException.
            Exception e = Assert.ThrowsAny<Exception>(() => new Generic.RunUnit<FailingProgram>());
            Assert.IsType<InvalidOperationException>(e.InnerException);
        }

        [Theory]
        [InlineData(5, "abc", "61-62-63-20-20")]
        [InlineData(2, "abc", "61-62")]
        public void AlphanumericPadsWithSpacesOrTruncates(int length, string value, string bytes)
        {
            Alphanumeric item = new Alphanumeric(length, value);
            // Reads from item.Offset for the given length, so only the item's own bytes are
            // compared.
            Assert.Equal(bytes, BitConverter.ToString(item.Bytes, item.Offset, length));
        }
    }
}
