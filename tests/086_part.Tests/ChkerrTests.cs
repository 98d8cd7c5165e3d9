using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

public class ChkerrTests
{
    private readonly chkerr errors = new chkerr();

    private static Reference Bytes(params byte[] bytes)
    {
        return new Reference(bytes);
    }

    private static Reference Insert(string text)
    {
        var insert = new Reference(1 + text.Length);
        insert.Bytes[0] = (byte)text.Length;
        Encoding.ASCII.GetBytes(text, 0, text.Length, insert.Bytes, 1);
        return insert;
    }

    private static string Text(Reference r, int offset, int length)
    {
        return Encoding.ASCII.GetString(r.Bytes, r.Index + offset, length);
    }

    [Fact]
    public void ErrorsAreListedAndReadBack()
    {
        errors.mfchk_initerr();
        // The scanner is at line 12, column 8.
        // chkerr keeps the scanner block's address; the run unit finds it through a weak entry, so
        // the block stays alive to the end of the test.
        Reference scanner = Bytes(0, 0, 0, 12, 0, 8);
        errors.mfchk_initscanerr(scanner);
        byte stop = 0;
        // Message 12, level E, insert "COUNT-X".
        errors.mfchk_warnmessage(Bytes(0, 12, 2), Insert("COUNT-X"), ref stop);
        Assert.Equal(0, stop);
        errors.mfchk_errfileio(new Reference(Encoding.ASCII.GetBytes("MISSING.CBL ")), new Reference(Encoding.ASCII.GetBytes("35")));

        Assert.Equal(2L, errors.mfchk_starterrbrowse());
        var record = new Reference(96);
        Assert.Equal(0L, errors.mfchk_readerrnext(record));
        Assert.Equal(new byte[] { 0, 12, 2, (byte)'E', 0, 0, 0, 12, 0, 8, 0, 7 }, record.GetBytes(12));
        Assert.Equal("COUNT-X", Text(record, 12, 7));
        Assert.Equal(0L, errors.mfchk_readerrnext(record));
        Assert.Equal(new byte[] { 0, 4, 3, (byte)'S' }, record.GetBytes(4));
        Assert.Equal("MISSING.CBL 35", Text(record, 12, record.Bytes[11]));
        Assert.Equal(1L, errors.mfchk_readerrnext(record));

        // One E and one S counted; the highest level met is S (3 + 1).
        var counts = new Reference(22);
        errors.mfchk_getmsgcounts(counts);
        Assert.Equal(new uint[] { 0, 0, 1, 1 }, new[] { counts.Get4CompX(0), counts.Get4CompX(4), counts.Get4CompX(8), counts.Get4CompX(12) });
        Assert.Equal(4, counts.Bytes[20]);

        // A fatal error stops the check now; a new list starts empty.
        // The run unit finds items by address through weak entries: the arguments stay alive over the call.
        Reference fatal = Bytes(0, 9, 1), none = Insert("");
        errors.mfchk_errfatal(fatal, none);
        System.GC.KeepAlive(fatal);
        System.GC.KeepAlive(none);
        byte stopType = 0;
        errors.mfchk_getstoptype(ref stopType);
        Assert.Equal(2, stopType);
        errors.mfchk_initerr();
        Assert.Equal(0L, errors.mfchk_starterrbrowse());
        System.GC.KeepAlive(scanner);
    }

    // The flagger records a message only when the flag level chosen by option 15 does not hold the
    // construct (its bit in the flag word is clear); the code then comes from the first bit set.
    [Theory]
    [InlineData(0, 0)]   // flagging off
    [InlineData(1, 2)]   // level 1 clear, bit 2 set: flagged with code 2
    [InlineData(2, 0)]   // level 2 holds it: not flagged
    public void FlaggerRecordsWhatTheChosenLevelLacks(byte level, long code)
    {
        errors.mfchk_initerr();
        Reference options = ExternalData.GetExternalData("OPTION-SETTINGS", 20761, errors);
        options.Bytes[options.Index + 15] = level;
        Reference message = Bytes(0, 30, 1, 0x40, 0x00);
        Assert.Equal(code, errors.mfchk_flagselect(message));
        errors.mfchk_flagger(message, Insert(""));
        Assert.Equal(code == 0 ? 0L : 1L, errors.mfchk_starterrbrowse());
    }
}
