/*
 * Drives FileAccessManager through a main source that brings in a copy file, and through lines
 * longer than the caller's buffer. Each run writes its files under a fresh name in the temp
 * directory and deletes them at the end. The calls go in a set order: start, add an entry, make it
 * current with acpson, read lines, and close; a copy file is added and made current while the main
 * source is open, tidied when it ends, and then the main source is read again.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

public class FileAccessManagerTests
{
    private static Reference Text(string s)
    {
        // The text goes in as its ASCII bytes, one byte for each character.
        return new Reference(Encoding.ASCII.GetBytes(s));
    }

    // The main source brings in a copy file: its lines are read in its place, then the main source
    // goes on after the COPY line.
    [Fact]
    public void ReadsSourceLinesThroughACopyFile()
    {
        // A GUID in the name keeps each run's directory apart from any other's.
        string dir = Path.Combine(Path.GetTempPath(), "acp_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "MAIN.CBL"), "       COPY REC.\r\n       STOP RUN.\r\n");
        File.WriteAllText(Path.Combine(dir, "REC.CPY"), "       01 REC PIC X.\n");
        var acp = new FileAccessManager();
        // For a size of 32 + 3 * 320 = 992 bytes acpstart answers 3; the file item below is made
        // that same size.
        Assert.Equal(3L, acp.mfchk_acpstart(32 + 3 * 320));
        var file = new Reference(32 + 3 * 320);
        var main = new Reference(4);
        var copy = new Reference(4);
        Reference lib = Text(dir);
        // The name is followed by a space, and the library is passed as the directory's bytes with
        // their length.
        acp.mfchk_acpadd(file, main, Text("MAIN.CBL "), 0, lib, (uint)dir.Length, 0, 0);
        acp.mfchk_acpson(file, main);
        var buffer = new Reference(80);
        uint length = 80, line = 0, limit = 0;

        // length goes in as the buffer's room, 80, and comes back as the line's length; the "\r\n"
        // of MAIN.CBL is not part of the line.
        acp.mfchk_acpreadline(file, main, new Reference(256), ref length, buffer, ref line, ref limit);
        Assert.Equal("       COPY REC.", Encoding.ASCII.GetString(buffer.Bytes, 0, (int)length));
        acp.mfchk_acpadd(file, copy, Text("REC.CPY "), 0, lib, (uint)dir.Length, 1, 0);
        acp.mfchk_acpson(file, copy);
        // acpcopy answers 1 while the copy file is being read and 0 once acptidy has closed it.
        Assert.Equal(1L, acp.mfchk_acpcopy(file));
        // length is in and out, so it is set back to the room before each read; otherwise the last
        // line's length would limit the next one.
        length = 80;
        acp.mfchk_acpreadline(file, copy, new Reference(256), ref length, buffer, ref line, ref limit);
        Assert.Equal("       01 REC PIC X.", Encoding.ASCII.GetString(buffer.Bytes, 0, (int)length));
        length = 80;
        acp.mfchk_acpreadline(file, copy, new Reference(256), ref length, buffer, ref line, ref limit);
        // Past the copy file's last line the read gives length 0.
        Assert.Equal(0u, length);
        acp.mfchk_acptidy(file, copy);
        Assert.Equal(0L, acp.mfchk_acpcopy(file));

        length = 80;
        acp.mfchk_acpreadline(file, main, new Reference(256), ref length, buffer, ref line, ref limit);
        Assert.Equal("       STOP RUN.", Encoding.ASCII.GetString(buffer.Bytes, 0, (int)length));
        // line stands at 2 after the main source's second line, although a copy line was read in
        // between.
        Assert.Equal(2u, line);
        ushort code = 4;
        uint value = 0;
        acp.mfchk_acpspy(file, ref code, ref value);
        Assert.Equal(3u, value);
        acp.mfchk_acpclose(file);
        Directory.Delete(dir, true);
    }

    // A line longer than the buffer goes on in the next read; a line end just past the buffer, or
    // split by it, is not read as an empty line.
    [Theory]
    [InlineData(6u, "ABCDEF|G")]
    [InlineData(7u, "ABCDEF|G")]
    [InlineData(3u, "ABC|DEF|G")]
    public void LinesLongerThanTheBufferGoOn(uint room, string expected)
    {
        string path = Path.Combine(Path.GetTempPath(), "acp_" + Guid.NewGuid().ToString("N") + ".cbl");
        // The first line ends in "\r\n" and the second in "\n" only, so both line ends are read.
        File.WriteAllText(path, "ABCDEF\r\nG\n");
        var acp = new FileAccessManager();
        var file = new Reference(32 + 320);
        var entry = new Reference(4);
        // The path is whole, so no library is given: a 1-byte item and length 0.
        acp.mfchk_acpadd(file, entry, Text(path + " "), 0, new Reference(1), 0, 0, 0);
        var lines = new System.Collections.Generic.List<string>();
        var buffer = new Reference(10);
        uint length = room, line = 0, limit = 0;
        // Reads until a read gives length 0, setting length back to room before each one. With
        // room 3, "ABCDEF" comes as "ABC" and "DEF"; with room 6 the "\r\n" just past the buffer,
        // and with room 7 the one split by it, is not read as an empty line.
        for (acp.mfchk_acpreadline(file, entry, new Reference(1), ref length, buffer, ref line, ref limit); length > 0; length = room,
            acp.mfchk_acpreadline(file, entry, new Reference(1), ref length, buffer, ref line, ref limit))
        {
            lines.Add(Encoding.ASCII.GetString(buffer.Bytes, 0, (int)length));
        }
        acp.mfchk_acpclose(file);
        File.Delete(path);
        Assert.Equal(expected, string.Join("|", lines));
    }
}
