/*
 * Registers a file-handler redirection for a file-name prefix, sends FCD requests through EXTFH,
 * and reads GARDELIO's last error back through C$RERR and C$RERRNAME. Each test fills a 216-byte
 * FCD by hand, with pointers to a record buffer and to the file name stored at offsets 160 and
 * 168, and reads the two status bytes at its start after each call. PFXHANDLER serves as the
 * handler the prefix is redirected to and counts its calls in a static field.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.FileHandler.Tests
{
    // A file handler that a program registers for a name prefix: it takes the request and answers "00".
    [Callable]
    [Settings(16387, 6148, 0)]
    public class PFXHANDLER : IObjectControl
    {
        /// <summary>
        /// The field is static, so the count spans every call in the process; the prefix test
        /// expects it to reach exactly one.
        /// </summary>
        internal static int Requests;
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _PFXHANDLER(Reference opcode, Reference fcd)
        {
            Requests++;
            // Writes "00" into the first two bytes of the FCD, where the tests read the status.
            fcd.Bytes[fcd.Index] = (byte)'0';
            fcd.Bytes[fcd.Index + 1] = (byte)'0';
            return 0;
        }

        public void _MF_CANCEL()
        {
        }
    }

    public class ArFileRoutinesTests
    {
        // CALL "XFH_REG_PREFIX_REDIR" hands every file whose name starts with the prefix to the
        // registered handler; after CALL "XFH_DEREG_PREFIX_REDIR" GARDELIO opens such a file itself.
        [Fact]
        public void FilesUnderARegisteredPrefixGoToItsHandler()
        {
            string path = "arprefix_" + Guid.NewGuid().ToString("N") + ".txt";
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                Reference prefix = new Reference(Encoding.ASCII.GetBytes("arprefix_".PadRight(25)), 0, 25);
                byte[] pointer = new byte[8];
                // The handler is named by a 64-bit procedure pointer, resolved against the loaded
                // GARDELIO instance and stored as COMP-5 in eight bytes.
                Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("PFXHANDLER", handler), pointer, 0);
                Assert.Equal(0, session.Execute("XFH_REG_PREFIX_REDIR", new object[] { prefix, (byte)9, new Reference(pointer, 0, 8) }));

                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                // Byte 55 holds the name's length and byte 99 the record length, which matches the
                // 80-byte buffer.
                fcd[3] = 216; fcd[4] = 1; fcd[7] = 128; fcd[55] = (byte)name.Length; fcd[99] = 80;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Reference openOutput = new Reference(new byte[] { 0xFA, 0x01 }, 0, 2);
                session.Execute("EXTFH", new object[] { openOutput, new Reference(fcd, 0, 216) });
                Assert.Equal(1, PFXHANDLER.Requests);
                // The handler took the open, so nothing was created on disk.
                Assert.False(File.Exists(path));

                Assert.Equal(0, session.Execute("XFH_DEREG_PREFIX_REDIR", new object[] { prefix }));
                // Byte 7 is set back to the value it had before the first open, so the second open
                // starts from the same FCD state.
                fcd[7] = 128;
                session.Execute("EXTFH", new object[] { openOutput, new Reference(fcd, 0, 216) });
                Assert.Equal("00", Encoding.ASCII.GetString(fcd, 0, 2));
                session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, 0x80 }, 0, 2), new Reference(fcd, 0, 216) });
                // After deregistration the open and the FA80 request go to GARDELIO, which creates
                // the file; the counter stays at one.
                Assert.Equal(1, PFXHANDLER.Requests);
                Assert.True(File.Exists(path));
            }
            // The name has no directory, so the file is removed from the current directory after
            // the session ends.
            File.Delete(path);
        }

        // C$RERR and C$RERRNAME reach GARDELIO's MF_AR_RERR_A/MF_AR_RERRNAME through 030's ARUtils:
        // after a failed OPEN they give its status and the file's name.
        [Fact]
        public void LastErrorNamesTheFileAndItsStatus()
        {
            string path = Path.Combine(Path.GetTempPath(), "arfile-missing_" + Guid.NewGuid().ToString("N") + ".dat");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                fcd[3] = 216; fcd[4] = 1; fcd[7] = 128; fcd[55] = (byte)name.Length; fcd[99] = 80;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, 0x00 }, 0, 2), new Reference(fcd, 0, 216) });
                // Opening the missing file leaves status 35.
                Assert.Equal("35", Encoding.ASCII.GetString(fcd, 0, 2));

                Reference fileName = new Reference(new byte[256], 0, 256);
                Assert.Equal(0, session.Execute("C$RERRNAME", new object[] { fileName }));
                // Trailing NULs and spaces are trimmed, since the name fills only part of the
                // 256-byte buffer.
                Assert.Equal(path, Encoding.ASCII.GetString(fileName.Bytes).TrimEnd('\0', ' '));
                Reference status = new Reference(new byte[2], 0, 2);
                Assert.Equal(0, session.Execute("C$RERR", new object[] { status }));
                Assert.Equal("35", Encoding.ASCII.GetString(status.Bytes));
                // The FCD holds only pointer handles to these arrays, so they are kept reachable
                // until after the calls that use them.
                GC.KeepAlive(record);
                GC.KeepAlive(name);
            }
        }
    }
}
