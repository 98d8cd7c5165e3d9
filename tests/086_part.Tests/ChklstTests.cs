using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

public class ChklstTests
{
    private static Reference Text(string s)
    {
        return new Reference(Encoding.ASCII.GetBytes(s));
    }

    // A listing: two source lines, then the message chkerr recorded for the second, written through
    // GARDELIO as a line-sequential file and read back as text.
    [Fact]
    public void ListingHoldsSourceLinesAndTheirMessage()
    {
        string path = Path.Combine(Path.GetTempPath(), "chklst_" + Guid.NewGuid().ToString("N") + ".lst");
        var listing = new chklst();
        var errors = new chkerr();
        listing.mfchk_initlst();
        byte status = 0, mode = 0;
        listing.mfchk_openlst(Text(path + " "), ref status, ref mode);
        Assert.Equal((byte)'0', status);

        errors.mfchk_initerr();
        var handle = new Reference(8);
        listing.mfchk_getlsthandle(handle);
        errors.mfchk_setlh(handle);

        // chkerr keeps the scanner block's address (a weak entry in the run unit): it stays alive.
        var scanner = new Reference(new byte[] { 0, 0, 0, 2, 0, 24 });
        uint position = 0, skip = 0;
        string[] source = { "       PROCEDURE DIVISION.", "           ADD 1 TO COUNT-X." };
        for (uint n = 1; n <= 2; n++)
        {
            uint length = (uint)source[n - 1].Length;
            if (n == 2)
            {
                // Message 12, level E, insert "COUNT-X", at line 2, column 24.
                errors.mfchk_initscanerr(scanner);
                byte stop = 0;
                var insert = new Reference(8);
                insert.Bytes[0] = 7;
                Encoding.ASCII.GetBytes("COUNT-X", 0, 7, insert.Bytes, 1);
                errors.mfchk_warnmessage(new Reference(new byte[] { 0, 12, 2 }), insert, ref stop);
                errors.mfchk_pointpages();
            }
            uint number = n;
            listing.mfchk_writelstsrc(Text(source[n - 1]), ref position, ref number, ref length, ref skip);
        }
        listing.mfchk_closelst(ref status);
        Assert.Equal((byte)'0', status);
        GC.KeepAlive(scanner);

        // GARDELIO ends each record with its terminator literal, which 080 does not set yet (two NULs).
        string[] lines = File.ReadAllText(path).Split(new[] { "\r\n", "\n", "\0\0" }, StringSplitOptions.RemoveEmptyEntries);
        File.Delete(path);
        Assert.Equal(3, lines.Length);
        Assert.Equal("000001    " + source[0], lines[0]);
        Assert.Equal("000002    " + source[1], lines[1]);
        Assert.StartsWith("** COBCH0012-E", lines[2]);
        Assert.EndsWith("COUNT-X", lines[2]);
    }
}
