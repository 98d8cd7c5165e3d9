/*
 * Drives the COBOL run-time through RuntimeSessionManager. It uses a hand-written TESTPROG in the
 * compiler's layout, plus library routines for case conversion, memory, byte-stream files and
 * CBL_CALL. Each test makes its own session and works inside session.Enter(). Execute finds
 * programs and routines by name and passes the object array as their arguments, so a Reference
 * given to a routine comes back holding whatever the routine wrote. TESTPROG's run counter lives
 * in its working storage and lasts between calls until a Cancel clears its first-time flag.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Tests
{
    /// <summary>
    /// A program laid out as the compiler lays one out: working storage kept between calls and
    /// initialised on the first call after a CANCEL. Its main entry upper-cases the text it is
    /// given through CALL "CBL_TOUPPER" and returns how many times it ran since it was loaded.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class TESTPROG : IObjectControl
    {
        private ObjectControl _MF_control;
        /// <summary>
        /// Zero means working storage has not been set up since the program was loaded or last
        /// cancelled; the main entry sets it to 1 after zeroing the counter.
        /// </summary>
        private int _MF_FIRST_TIME_1;
        /// <summary>
        /// Four bytes of working storage holding the run count as a 32-bit COMP-5 value.
        /// </summary>
        private byte[] _MF_WSBLOCK = new byte[4];

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _TESTPROG(Reference text)
        {
            // Starts as default so the finally block can still pass it to ProgramExit if
            // ProgramEnter itself throws.
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                if (_MF_FIRST_TIME_1 == 0)
                {
                    _MF_FIRST_TIME_1 = 1;
                    Comp5.Store32bit(0, _MF_WSBLOCK, 0);
                }
                // Upper-cases the caller's bytes in place over their full length, so the caller's
                // Reference sees the change (the test expects "ABC-1Z").
                Control.Call(0u, "CBL_TOUPPER", new object[] { text, (uint)text.Length }, this);
                // Example: the first call after load zeroes the block, reads 0 and returns 1, and
                // the next call reads 1 and returns 2. After _MF_CANCEL the flag is 0 again, so
                // the block is zeroed and the count restarts at 1.
                int count = (int)Comp5.Load32bitS(_MF_WSBLOCK, 0, 4) + 1;
                Comp5.Store32bit(count, _MF_WSBLOCK, 0);
                return count;
            }
            finally
            {
                // Runs on every exit, normal or thrown, so each ProgramEnter is paired with a
                // ProgramExit.
                Control.ProgramExit(thread);
            }
        }

        [Callable]
        public int ENDRUN(int returnCode)
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                // In the test this surfaces as a COBOLStopRunException carrying the code, wrapped
                // in a TargetInvocationException by Execute, so return 0 is not reached on that
                // path.
                Control.StopRun(returnCode, this);
                return 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        /// <summary>A routine that hands back a native pointer through a by-reference parameter.</summary>
        [Callable]
        public int SETPTR(ref IntPtr pointer)
        {
            // The value is above 2^32, so a caller that copied back only four bytes would lose its
            // top part; the CBL_CALL test reads back all eight.
            pointer = new IntPtr(0x123456789L);
            return 0;
        }

        public void _MF_CANCEL()
        {
            // Only the first-time flag is cleared here; the counter bytes are zeroed again by the
            // next call to the main entry.
            _MF_FIRST_TIME_1 = 0;
        }
    }

    public class CallTests
    {
        /// <summary>
        /// The Reference covers the whole byte array, so a routine that writes through it changes
        /// bytes the test can read back with Ascii.
        /// </summary>
        private static Reference Text(string s)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(s);
            return new Reference(bytes, 0, bytes.Length);
        }

        private static string Ascii(Reference r)
        {
            return Encoding.ASCII.GetString(r.Bytes, r.Index, r.Length);
        }

        [Fact]
        public void CallOfAProgramRunsItAndCancelStartsItAgain()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference text = Text("abc-1z");
                Assert.Equal(1, session.Execute("TESTPROG", new object[] { text }));
                Assert.Equal("ABC-1Z", Ascii(text));
                Assert.Equal(2, session.Execute("TESTPROG", new object[] { Text("x") }));
                session.Cancel("TESTPROG");
                Assert.Equal(1, session.Execute("TESTPROG", new object[] { Text("x") }));
            }
        }

        [Fact]
        public void StopRunEndsTheRunUnitWithItsReturnCode()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => session.Execute("ENDRUN", new object[] { 7 }));
                Assert.Equal(7, Assert.IsType<COBOLStopRunException>(e.InnerException).ReturnCode);
                // After STOP RUN the run unit is over, so any further Execute in the same session
                // is expected to throw.
                Assert.ThrowsAny<Exception>(() => session.Execute("TESTPROG", new object[] { Text("x") }));
            }
        }

        [Fact]
        public void StringRoutineChangesTheBytesItIsGiven()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference text = Text("mixed Case 42");
                // The length argument 5 limits the change to the first five bytes: "mixed" becomes
                // "MIXED" and " Case 42" stays as given.
                Assert.Equal(0, session.Execute("CBL_TOUPPER", new object[] { text, 5u }));
                Assert.Equal("MIXED Case 42", Ascii(text));
            }
        }

        // A pointer item that was never set holds spaces, as working storage starts: no block
        // has that address, so CBL_FREE_MEM answers 1 (a rebuild's end frees such a pointer).
        [Fact]
        public void FreeOfAnAddressThatNoBlockHasAnswersOne()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Assert.Equal(1, MemoryAPI.CBL_FREE_MEM((IntPtr)0x2020202020202020L));
            }
        }

        [Fact]
        public void FileRoutinesWriteAndReadAFile()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            string path = Path.Combine(Path.GetTempPath(), "calltests_" + Guid.NewGuid().ToString("N") + ".dat");
            // The name ends with a trailing space; the file itself lands at path without it, as
            // the later File.Delete(path) and the final existence check show.
            Reference name = Text(path + " ");
            Reference handle = new Reference(4);
            Reference offset = new Reference(8);
            Reference count = new Reference(4);
            // Five, the length of HELLO, serves as the byte count for both the write and the read,
            // and the offset stays zero.
            count.Put4CompX(5u);
            using (session.Enter())
            {
                try
                {
                    Assert.Equal(0, session.Execute("CBL_CREATE_FILE", new object[] { name, (byte)2, (byte)3, (byte)0, handle }));
                    Assert.Equal(0, session.Execute("CBL_WRITE_FILE", new object[] { handle, offset, count, (byte)0, Text("HELLO") }));
                    Assert.Equal(0, session.Execute("CBL_CLOSE_FILE", new object[] { handle }));

                    Reference details = new Reference(16);
                    Assert.Equal(0, session.Execute("CBL_CHECK_FILE_EXIST", new object[] { name, details }));
                    // The details block starts with the file size as an 8-byte COMP-X value, here
                    // the five bytes written.
                    Assert.Equal(5UL, details.Get8CompX());

                    Assert.Equal(0, session.Execute("CBL_OPEN_FILE", new object[] { name, (byte)1, (byte)3, (byte)0, handle }));
                    Reference back = new Reference(5);
                    Assert.Equal(0, session.Execute("CBL_READ_FILE", new object[] { handle, offset, count, (byte)0, back }));
                    Assert.Equal("HELLO", Ascii(back));
                    session.Execute("CBL_CLOSE_FILE", new object[] { handle });
                }
                finally
                {
                    // Deleting in finally keeps a failed assertion from leaving the temp file
                    // behind; the check below then expects a non-zero answer for the missing file.
                    File.Delete(path);
                }
                Assert.NotEqual(0, session.Execute("CBL_CHECK_FILE_EXIST", new object[] { name, new Reference(16) }));
            }
        }

        [Fact]
        public void StopRunClosesAFileLeftOpen()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            string path = Path.Combine(Path.GetTempPath(), "calltests_" + Guid.NewGuid().ToString("N") + ".dat");
            Reference count = new Reference(4);
            count.Put4CompX(5u);
            using (session.Enter())
            {
                Reference handle = new Reference(4);
                Assert.Equal(0, session.Execute("CBL_CREATE_FILE", new object[] { Text(path + " "), (byte)2, (byte)0, (byte)0, handle }));
                // The handle is never closed. The file only has to hold HELLO after the session's
                // StopRun, which runs after leaving Enter.
                Assert.Equal(0, session.Execute("CBL_WRITE_FILE", new object[] { handle, new Reference(8), count, (byte)0, Text("HELLO") }));
            }
            session.StopRun(0);
            try
            {
                Assert.Equal("HELLO", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CblCallWritesBackAPointerAboveFourGigabytes()
        {
            // Skipped in 32-bit processes, where a pointer cannot go past four bytes.
            if (IntPtr.Size != 8)
            {
                return;
            }
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // TESTPROG is a 64-bit program, so argument vector entries and pointers are 8 bytes.
                session.Execute("TESTPROG", new object[] { Text("x") });
                Reference pointer = new Reference(8);
                Reference argvec = new Reference(8);
                // The argument vector holds one entry: a pointer to the 8-byte pointer item,
                // stored in the current run unit's pointer format.
                argvec.PutPointer(pointer, QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit());
                // SETPTR is named with a trailing space, and the count 1 tells CBL_CALL to take
                // one parameter from argvec.
                Assert.Equal(0, CallAPI.CBL_CALL(Text("SETPTR "), 0u, 1u, Reference.getNull(), argvec));
                Assert.Equal(0x123456789UL, pointer.Get8Comp5());
            }
        }

        [Fact]
        public void CallOfAnUnknownNameRaisesProgramNotFound()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // An unknown name throws instead of returning a code, and the exception carries
                // error number 173.
                COBOLRuntimeException e = Assert.Throws<COBOLProgramNotFound>(() => session.Execute("NOSUCHPROGRAM", new object[0]));
                Assert.Equal(173, e.ErrorNumber);
            }
        }
    }
}
