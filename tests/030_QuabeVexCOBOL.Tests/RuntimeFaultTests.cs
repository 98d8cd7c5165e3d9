/*
 * Checks run-time paths that cross program boundaries. The first is a nested CALL whose
 * by-reference argument comes back through the argument array. The second is a virtual heap file
 * opened from host code after a program has run. The third is I$IO handing its key number to a
 * read routine found by assembly name. FAULTPROG supplies both the nested entry and the read
 * routine, and each test works in its own session.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    /// <summary>
    /// A program whose main entry CALLs its nested program SETBYTE, which sets a by-reference byte,
    /// and returns the byte it gets back. MF_SLR_IIO_READ stands in the SLR library's place and
    /// returns the key number that I$IO read by key hands it.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class FAULTPROG : IObjectControl
    {
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _FAULTPROG()
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                // The nested call writes SETBYTE's ref parameter back into this array, so args[0]
                // goes from 1 to 7 and 7 is returned.
                object[] args = { (byte)1 };
                Control.Call(new NestedProgram(), 0u, "SETBYTE", args, this);
                return (byte)args[0];
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        [Callable]
        private int SETBYTE(ref byte value)
        {
            value = 7;
            return 0;
        }

        [Callable]
        public static long MF_SLR_IIO_READ(Reference handle, Reference record, Reference recordSize, Reference keyNumber)
        {
            // Hands back the key number it receives, so the result of the I$IO call shows which
            // value arrived in that slot.
            return keyNumber.Get4Comp5();
        }

        public void _MF_CANCEL()
        {
        }
    }

    public class RuntimeFaultTests
    {
        private static Reference Num(uint n)
        {
            Reference r = new Reference(new byte[4], 0, 4, 0);
            r.Put4CompX(n);
            return r;
        }

        [Fact]
        public void NestedProgramHandsBackAByReferenceArgument()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
                Assert.Equal(7, session.Execute("FAULTPROG", new object[0]));
        }

        [Fact]
        public void VirtualFileOpensOutsideAProgramAfterOneHasRun()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                session.Execute("FAULTPROG", new object[0]);
                ushort id = 0;
                // Called from host code with no program active; the test expects a zero answer and
                // a non-zero id, then closes the file.
                Assert.Equal(0, HeapAPI.CBL_OPEN_VFILE(ref id, new Reference(2)));
                Assert.NotEqual(0, id);
                HeapAPI.CBL_CLOSE_VFILE(id);
            }
        }

        [Fact]
        public void ReadByKeyPassesTheKeyNumber()
        {
            // I$IO finds its read routine in the SLR library by assembly name; this assembly answers for it.
            ResolveEventHandler slr = (s, e) => e.Name.StartsWith("QuabeVex.COBOL.Runtime.SLR,") ? typeof(FAULTPROG).Assembly : null;
            // The trailing comma in the match limits it to the SLR assembly's exact simple name;
            // any other name gets null and resolves as usual.
            AppDomain.CurrentDomain.AssemblyResolve += slr;
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            try
            {
                // Of the four numbers passed, the test expects the last one, 2, to come back as
                // the key number.
                using (session.Enter())
                    Assert.Equal(2, session.Execute("I$IO", new object[] { new Reference[] { Num(5), Num(9), Num(1234), Num(2) } }));
            }
            finally
            {
                // Removed in finally so the handler does not answer for later tests in the same
                // AppDomain.
                AppDomain.CurrentDomain.AssemblyResolve -= slr;
            }
        }
    }
}
