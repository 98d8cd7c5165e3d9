using System.Threading;
using QuabeVex.VSCodeJIT.Shared;
using Xunit;

namespace QuabeVex.VSCodeJIT.Shared.Tests
{
    public class JITDebugTests
    {
        /// <summary>
        /// "%P1A" names process 0x1A. The editor is started with "code ." and the attach counts as
        /// done once the debugger's mutex COBANIM_VSCODEBDG_26 exists (here made by the test, as
        /// the adapter makes it on a JIT attach).
        /// </summary>
        [Fact]
        public void JitAttachStartsTheEditorAndReturnsOnceTheDebuggerMutexExists()
        {
            using (new Mutex(false, "COBANIM_VSCODEBDG_26"))
            {
                Assert.Equal(1, JITDebug.Execute(new[] { "%P1A", "/core", "x.cob" }));
            }
        }

        [Theory]
        [InlineData(new string[0], -1)]
        [InlineData(new[] { "%PXYZ" }, 0)]
        [InlineData(new[] { "1234" }, 0)]
        public void BadArgumentsAreRefusedWithoutStartingTheEditor(string[] args, int expected)
        {
            Assert.Equal(expected, JITDebug.Execute(args));
        }

        [Theory]
        [InlineData("%P10", true)]
        [InlineData("%p10", true)]
        [InlineData("/r", false)]
        public void IsJITArgumentTakesPercentPInAnyCase(string argument, bool expected)
        {
            Assert.Equal(expected, JITDebug.IsJITArgument(argument));
        }
    }
}
