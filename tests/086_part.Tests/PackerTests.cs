/*
 * Reads a three-line file through EXTFH inside a runtime session, marks the checker's place with
 * packer after the first record, reads two more, and rewinds to the mark. The next read must give
 * the second record again. The record area and the file name are passed to EXTFH as pointer items
 * stored in the 216-byte block, so they must stay alive for the whole session.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

public class PackerTests
{
    /// <summary>
    /// The first item holds 0xFA and the function; the block's first two bytes come back as the
    /// status, "00" when the call worked.
    /// </summary>
    private static string Call(RuntimeSessionManager session, byte[] fcd, int function)
    {
        session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, (byte)function }, 0, 2), new Reference(fcd, 0, 216) });
        return Encoding.ASCII.GetString(fcd, 0, 2);
    }

    // The checker marks its place after one record, reads on, then is taken back to the mark: the
    // next read gives the second record again.
    [Fact]
    public void RewindGoesBackToTheMarkedRecord()
    {
        // The session and its pointer items stay on a thread of their own.
        OwnThread.Run(() =>
        {
            string path = Path.Combine(Path.GetTempPath(), "packer_" + Guid.NewGuid().ToString("N") + ".cbl");
            File.WriteAllText(path, "LINE 1\nLINE 2\nLINE 3\n");
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                byte[] record = new byte[80];
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] fcd = new byte[216];
                // The handler is used to turn the record and name arrays into 64-bit pointers
                // stored at bytes 160 and 168 of the block.
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[7] = 128;
                // fcd[55] takes the name's length.
                fcd[55] = (byte)name.Length; fcd[99] = 80;
                Comp5.Store64bit(Reference.GetPointer64(record, 0, 0, handler), fcd, 160);
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                var parsed = new Reference(4);
                var pk = new packer();
                // This call comes before the reads; each 0xF5 call after it reads one record.
                Assert.Equal("00", Call(session, fcd, 0x00));
                Assert.Equal("00", Call(session, fcd, 0xF5));
                // parsed is set to 1 before the mark and still reads 1 after the rewind.
                parsed.Put4CompX(1u);
                pk.mfchk_markfile(new Reference(fcd, 0, 216), parsed);
                Assert.Equal("00", Call(session, fcd, 0xF5));
                Assert.Equal("00", Call(session, fcd, 0xF5));
                pk.mfchk_rewindfile(new Reference(fcd, 0, 216), parsed);
                Assert.Equal(1u, parsed.Get4CompX());
                Assert.Equal("00", Call(session, fcd, 0xF5));
                // fcd[91] gives the length of the record just read.
                Assert.Equal("LINE 2", Encoding.ASCII.GetString(record, 0, fcd[91]));
                Assert.Equal("00", Call(session, fcd, 0x80));
            }
            // The file is deleted only once the session has ended.
            File.Delete(path);
        });
    }
}
