using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    public class RunUnitTests
    {
        [Fact]
        public void NestedProgramStillRunsAfterACallFromTheHost()
        {
            // CBL_CALL from the host looks for a nested program while no program is active.
            byte[] name = Encoding.ASCII.GetBytes("FAULTPROG ");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Assert.Equal(7, CallAPI.CBL_CALL(new Reference(name, 0, name.Length), 0u, 0u, 0u, Reference.getNull()));
                Assert.Equal(7, session.Execute("FAULTPROG", new object[0]));
            }
        }
    }
}
