using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    // A compiled-COBOL-style caller, not verifiable (the settings of the 105 programs):
    // CALL "CBL_ASC_2_EBC" USING SRC DST LEN from inside a program.
    [Callable]
    [Settings(16387, 6148, 0)]
    public class CONVPROG : IObjectControl
    {
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _CONVPROG(Reference source, Reference target)
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                return Control.Call(0u, "CBL_ASC_2_EBC", new object[] { source, target, source.Length }, this);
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

    public class FileHandlerLoadTests
    {
        // Nothing here loads a file handler beforehand: the run unit late-loads
        // "QuabeVex.COBOL.FileHandler" by name to find _CODESET, which it hands on to 080's build.
        [Fact]
        public void RunUnitLoadsTheFileHandlerByNameForCodeSetConversion()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference ascii = new Reference(Encoding.ASCII.GetBytes("AB 9"), 0, 4);
                Reference ebcdic = new Reference(4);
                session.Execute("CONVPROG", new object[] { ascii, ebcdic });
                Assert.Equal(new byte[] { 0xC1, 0xC2, 0x40, 0xF9 }, ebcdic.GetBytes(4));
            }
        }
    }
}
