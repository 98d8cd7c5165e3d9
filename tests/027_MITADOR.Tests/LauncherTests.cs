using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using MITADOR.OTHERS;
using WELTETEC.SESSION;
using Xunit;

namespace MITADOR.Tests
{
    // A compiled-COBOL-style program as the menu runs them: it gets the call record, the parameter
    // and the menu levels, writes the printer into the call record and answers "S".
    [Callable, Settings(0, 4, 0), Charset("ASCII")]
    public class ZURLTEST : IObjectControl
    {
        public ObjectControl _MF_CONTROL { get; set; }

        [Callable]
        public int _ZURLTEST(Reference lla, Reference param, Reference niveles)
        {
            Helper.MoveStringToAlpha(lla.Bytes, lla.Index + 526, 100,
                "LPT1 " + Helper.MoveAlphaToString(niveles.Bytes, niveles.Index, 20, null).Trim(), null);
            param.Bytes[param.Index] = (byte)'S';
            return 0;
        }
    }

    [Collection("FENSATIXSession")] // the session is static: one class at a time
    public class LauncherTests
    {
        [Fact]
        public void ExecuteCallRunsProgramByNameWithTheSession()
        {
            Assert.True(FENSATIXSession.LoadLLAFromString("SY57 01\\ADMIN".PadRight(3072)));
            Assert.Equal("S", FENSATIXLauncher.ExecuteCall("ZURLTEST", "014000", "0102"));
            Assert.Equal("LPT1 0102", FENSATIXSession.FindKey("IMPRESOR"));
            Assert.Equal("01\\", FENSATIXSession.FindKey("EMP"));
        }

        [Fact]
        public void ExecuteCallOfUnknownProgramFails()
        {
            var e = Assert.Throws<COBOLProgramNotFound>(() => FENSATIXLauncher.ExecuteCall("NOSUCHPROG", "000000", "0"));
            Assert.Equal(173, e.ErrorNumber);
        }
    }
}
