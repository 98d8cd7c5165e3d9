/*
 * Exercises the Net run-time platform as a run unit uses it. NATIVECALL loads a native library,
 * makes a procedure pointer for a named entry and calls it. The other tests cover a dynamic-method
 * call with a pointer argument, environment variables seen by native code, the pipe device,
 * device-name rules and thread locks. The session tests create a RuntimeSessionManager and enter
 * it before Execute, while the rest call the platform classes directly. libc, libc.so.6 and the
 * "Linux" output of uname tie these tests to a Linux host.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Runtime.Net.Tests
{
    /// <summary>
    /// A program laid out as the compiler lays one out: it loads the native library it is given,
    /// sets a procedure pointer to the entry it is given and calls it with the text.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class NATIVECALL : IObjectControl
    {
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _NATIVECALL(Reference library, Reference entry, Reference text)
        {
            // Declared before try so the finally block can pass it to ProgramExit even if
            // ProgramEnter throws.
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                // A nonzero load code is returned negated, so the missing library in the test
                // data, expected as -13, comes from a load code of 13.
                int rc = Control.Call(0u, "CBL_DOTNET_LOAD_NATIVEDLL", new object[] { library }, this);
                if (rc != 0)
                    return -rc;
                // The entry name is read as ASCII from exactly the reference's span; a zero handle
                // means no such entry, and -173 is returned.
                long pointer = ProcedurePointer.GetProcedurePointer64Handle(Encoding.ASCII.GetString(entry.Bytes, entry.Index, entry.Length), this);
                if (pointer == 0)
                    return -173;
                // The native function's return value becomes the program's, so strlen of "hello
                // world\0" gives 11.
                return Control.Call(0u, pointer, new object[] { text }, this);
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }
    }

    /// <summary>
    /// The Net platform as a run unit meets it: native libraries and procedure pointers, the
    /// environment, and devices.
    /// </summary>
    public class NetPlatformTests
    {
        [DllImport("libc")]
        private static extern IntPtr getenv(string name);

        /// <summary>
        /// The reference covers exactly the string's bytes, so library names end in a blank and the
        /// text ends in \0 only because the test data put them there.
        /// </summary>
        private static Reference Text(string s)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(s);
            return new Reference(bytes, 0, bytes.Length);
        }

        [Theory]
        [InlineData("libc.so.6 ", "strlen", 11)]
        [InlineData("libnosuchlibrary ", "strlen", -13)]
        [InlineData("libc.so.6 ", "nosuchentry", -173)]
        public void NativeProcedureIsCalledThroughAProcedurePointer(string library, string entry, int expected)
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Assert.Equal(expected, session.Execute("NATIVECALL", new object[] { Text(library), Text(entry), Text("hello world\0") }));
            }
        }

        public static long PointerValue(IntPtr pointer)
        {
            return pointer.ToInt64();
        }

        [Fact]
        public void APointerArgumentReachesTheMethodAsItsValue()
        {
            // The delegate takes a target and an argument array, and the target is null because
            // PointerValue is static; the IntPtr arrives as its value, so 1234 comes back as a
            // long.
            DynamicMethodDelegate call = new QuabeVex.COBOL.Runtime.Net.PlatformAbstraction().CreateDynamicMethod(typeof(NetPlatformTests).GetMethod("PointerValue"));
            Assert.Equal(1234L, call(null, new object[] { new IntPtr(1234) }));
        }

        [Fact]
        public void EnvironmentSetThroughThePlatformReachesNativeCode()
        {
            // The value is read back both through the platform and through libc getenv, so it
            // reaches the process environment that native code reads, not only a managed copy.
            Assert.True(RuntimePlatform.SetEnvironmentVariable("TESTS_NET_PLATFORM", "set"));
            Assert.Equal("set", RuntimePlatform.GetEnvironmentVariable("TESTS_NET_PLATFORM"));
            Assert.Equal("set", Marshal.PtrToStringAnsi(getenv("TESTS_NET_PLATFORM")));
        }

        [Fact]
        public void PipeDeviceReadsTheCommandsOutput()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Reference handle = new Reference(4);
                // A name starting with '<' opens the output of the command after it for reading;
                // the handle comes back in the 4-byte reference.
                Assert.Equal(0, session.Execute("CBL_OPEN_FILE", new object[] { Text("<uname\0"), (byte)1, (byte)0, (byte)0, handle }));
                Reference offset = new Reference(8);
                // The count is a 4-byte big-endian 5 read from offset 0 (an 8-byte zero), so the
                // first five bytes of uname's output land in back.
                Reference count = new Reference(new byte[] { 0, 0, 0, 5 }, 0, 4);
                Reference back = new Reference(5);
                Assert.Equal(0, session.Execute("CBL_READ_FILE", new object[] { handle, offset, count, (byte)0, back }));
                Assert.Equal("Linux", Encoding.ASCII.GetString(back.Bytes, back.Index, 5));
                session.Execute("CBL_CLOSE_FILE", new object[] { handle });
            }
        }

        /// <summary>
        /// A device name counts bare, with a trailing colon, after a one-letter folder, after a
        /// leading colon, or as a '|' command. It does not count under a longer folder, when it is
        /// only the start of a longer name such as NULL.TXT, or for a name like CONFIG.
        /// </summary>
        [Theory]
        [InlineData("NUL", true)]
        [InlineData("NUL:", true)]
        [InlineData("d/NUL", true)]
        [InlineData("dir/NUL", false)]
        [InlineData(":CO", true)]
        [InlineData("|sort -r", true)]
        [InlineData("NULL.TXT", false)]
        [InlineData("CONFIG", false)]
        public void DeviceNamesFollowTheDeviceMapRules(string name, bool isDevice)
        {
            Assert.Equal(isDevice, RuntimePlatform.IsValidDevice(name));
        }

        [Fact]
        public void AThreadLockIsTakenAgainAfterItWasLeft()
        {
            QuabeVex.COBOL.Runtime.Common.ISafeThreadLock threadLock = RuntimePlatform.GetThreadLock();
            object monitor = new object();
            // Enters and exits are balanced, two of each: between them the monitor is held again
            // after being released once, and after the last exit this thread no longer holds it.
            threadLock.MonitorEnter(monitor);
            threadLock.MonitorExit(monitor);
            threadLock.MonitorEnter(monitor);
            Assert.True(System.Threading.Monitor.IsEntered(monitor));
            threadLock.MonitorExit(monitor);
            Assert.False(System.Threading.Monitor.IsEntered(monitor));
        }
    }
}
