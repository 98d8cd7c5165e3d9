using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.AcceptDisplay.Tests
{
    /// <summary>
    /// X"AF" from a program goes through 030's ADISAPI to ADIS's entry. A function that ADIS does
    /// not handle gives return code 1; a call that found no entry would give 0 (the do-nothing
    /// program). Function 26 (get a key) waits for the keyboard, so it is run in a terminal only.
    /// </summary>
    public class AdisEntryTests
    {
        [Settings(0, 0, 0)]
        private class Caller : IObjectControl
        {
            private ObjectControl _MF_control;
            public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }

            public int Xaf(byte function)
            {
                RunUnitThread thread = Control.ProgramEnter(this);
                try
                {
                    return ADISAPI.CBL_XAF(new Reference(new byte[] { function }), new Reference(new byte[2]));
                }
                finally
                {
                    Control.ProgramExit(thread);
                }
            }
        }

        [Fact]
        public void XafReachesTheAdisEntry()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
                Assert.Equal(1, new Caller().Xaf(99));
        }
    }
}
