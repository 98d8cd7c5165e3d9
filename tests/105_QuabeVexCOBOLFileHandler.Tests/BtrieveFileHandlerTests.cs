using System;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    // The Btrieve file handler as a callable file handler (opcode, FCD3). The Btrieve engine is
    // native and not on this machine, so a request reaches the engine call and ends there.
    public class BtrieveFileHandlerTests
    {
        static BtrieveFileHandlerTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads the file handler.
            GC.KeepAlive(typeof(BtrieveFileHandler));
        }

        private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
        {
            session.Execute("InvokeBtrieve", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
            return Encoding.ASCII.GetString(fcd, 0, 1) + fcd[1];
        }

        [Fact]
        public void OpenReachesTheEngineAndStateErrorsNeedNone()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes("/tmp/btrieve-tests.btr");
                byte[] fcd = new byte[216];
                IObjectControl handler = Control.Load(typeof(BtrieveFileHandler).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[7] = 128;
                fcd[55] = (byte)name.Length; fcd[99] = 80;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                // A closed file: CLOSE and WRITE get 9/142 and 9/148 without an engine call.
                Assert.Equal("9142", Call(session, fcd, 0x80));
                Assert.Equal("9148", Call(session, fcd, 0xF3));
                // OPEN calls the engine: status 20 (not running) gives "30" and stays closed.
                Assert.Equal("348", Call(session, fcd, 0x00));
                Assert.Equal(20, session.Execute("x2b_status", new object[0]));
                Assert.Equal(128, fcd[7]);
            }
        }
    }
}
